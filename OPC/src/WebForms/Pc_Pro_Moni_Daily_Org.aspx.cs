/*
 * Shows, for one organisation unit and one day taken from the query string, two grids of per-well
 * daily figures that are grouped by how long each well ran and carry subtotals and a grand total.
 * On the first request, Page_Load calls BindDataGrid. That method runs three Oracle queries over
 * the unit and every unit below it in pc_organization_t. The first query decides which buttons are
 * enabled and which grid starts visible, and the other two fill dg1 and dg2. On later postbacks
 * the button handlers only switch which grid is visible and which button is coloured red; they do
 * not run the queries again.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
using System.Data.SqlClient;

using Microsoft.Win32;

using OPC.Utility;

namespace OPC.WebForms
{
	/// <summary>
	/// Pc_pro_moni_daily_Org 的摘要说明。
	/// </summary>
	public class Pc_Pro_Moni_Daily_Org : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.Label lblHead;
        protected System.Web.UI.WebControls.Button btnPro;
        protected System.Web.UI.WebControls.Button btnInj;
        protected System.Web.UI.WebControls.DataGrid dg2;
        protected System.Web.UI.WebControls.Button btnBack;
        protected System.Web.UI.WebControls.DataGrid dg1;

        /// <summary>
        /// Working tables for the two grids. dt1 first holds the one-row result of the well-type
        /// query and is then replaced by the dg1 data.
        /// </summary>
        DataTable dt1 = new DataTable();
        DataTable dt2 = new DataTable();

		private void Page_Load(object sender, System.EventArgs e)
		{
            // Binding happens only on the first request, so clicks on the three buttons do not
            // query the database again.
            if (!IsPostBack)
            {
                string strDate = Request.QueryString["date"];
                string strOrg = Request.QueryString["orgId"];
                string strOrgName = Request.QueryString["orgName"];
                // The unit name and date from the query string are HTML-encoded before they are
                // put into the label text.
                lblHead.Text = HttpUtility.HtmlEncode(strOrgName) + " " + HttpUtility.HtmlEncode(strDate) + " 油水井日数据采集监控";
                BindDataGrid(strOrg,strDate);
            }
        }

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// InitializeComponent runs before base.OnInit, so the Load and Click handlers are attached
		/// before those events can fire.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
            this.btnPro.Click += new System.EventHandler(this.btnPro_Click);
            this.btnInj.Click += new System.EventHandler(this.btnInj_Click);
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
        private void BindDataGrid(string strOrg, string strDate)
        {
            // Each single quote is doubled so the value stays inside the quoted SQL literal it
            // replaces. A missing query-string value stays null.
            string safeOrg = strOrg == null ? null : strOrg.Replace("'", "''");
            string safeDate = strDate == null ? null : strDate.Replace("'", "''");
            #region 根据单位下的油井、注水井情况设置按钮及表格
            // Returns one number, bz = yj + 2*sj. yj is 1 if any well under the unit has a purpose
            // code starting with '1' or equal to 'Z1A', and 0 otherwise. sj is 1 or 0 in the same
            // way for codes starting with '3' or equal to 'Z3A'. For example, one match of each
            // kind gives 1 + 2*1 = 3. The START WITH ... CONNECT BY clause takes in the given unit
            // and all of its descendants.
            string sql = "SELECT yj+2*sj bz " +
                            " FROM(SELECT SIGN(COUNT(CASE " + //有油井标志  
                                                   " WHEN a.well_purpose LIKE '1%' OR a.well_purpose='Z1A'" +
                                                        "  THEN 1" +
                                                        " ELSE NULL" +
                                                    " END )" +
                                       ") yj" +
                                   " ,SIGN(COUNT(CASE" + //有注水井标志 
                                                   " WHEN a.well_purpose like '3%' OR a.well_purpose='Z3A' " +
                                                        " THEN 1" +
                                                        " ELSE NULL" +
                                                " END )" +
                                         ") sj" +
                                " FROM cd_well_source a" +
                                " WHERE a.org_id IN" +
                                    " (SELECT org_id" +
                                        " FROM pc_organization_t t" +
                                       " START WITH t.org_id='@@DWDM@@'" +
                                       " CONNECT BY PRIOR t.org_id=t.parent_id)" +
                               " )";
            sql = sql.Replace("@@DWDM@@", safeOrg);
            dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, sql);
            // The aggregate query has no GROUP BY, so it returns one row even when no well
            // matches. If there are no rows, the buttons and grids keep the settings they have in
            // the page markup.
            if (dt1.Rows.Count > 0)
            {
                DataRow dr = dt1.Rows[0];
                string temp = dr[0].ToString();
                // 3 means both kinds are present, so both buttons are enabled and dg1 is shown
                // first. 1 means only the '1'/'Z1A' kind is present.
                if (temp.Equals("3"))//有油井有注水井
                {
                    btnPro.Enabled = true;
                    btnInj.Enabled = true;
                    dg1.Visible = true;
                    dg2.Visible = false;
                    btnPro.ForeColor = Color.Red;
                    btnInj.ForeColor = Color.Black;
                }
                else if (temp.Equals("1"))//只有油井
                {
                    btnPro.Enabled = true;
                    btnInj.Enabled = false;
                    dg1.Visible = true;
                    dg2.Visible = false;
                    btnPro.ForeColor = Color.Red;
                    btnInj.ForeColor = Color.Black;
                }
                else//只有注水井
                {
                    // This branch handles bz = 2 and also bz = 0, so a unit with no matching wells
                    // shows dg2 with only btnInj enabled.
                    btnPro.Enabled = false;
                    btnInj.Enabled = true;
                    dg1.Visible = false;
                    dg2.Visible = true;
                    btnPro.ForeColor = Color.Black;
                    btnInj.ForeColor = Color.Red;
                }
            }
            #endregion
            #region 生产数据采集
            // The inner query puts each well's row for the date into a bucket jczt by prod_time:
            // NULL gives 0, 0 gives 1, less than 24 gives 2, and anything else gives 3. For
            // example, 20 falls in bucket 2 and 24 falls in bucket 3. GROUP BY ROLLUP(bucket, well
            // name) adds a subtotal row for each bucket, where jh is NULL, and one grand-total
            // row, where both values are NULL. The outer query gives the grand total the red 合计
            // label and the subtotal rows the blue 小计 label in jh. Only the first row of each
            // bucket gets the bucket's bold name, and XH numbers the well rows within a bucket.
            // The bucket names come from a four-row inline list that is outer-joined on jczt.
            // Ordering by a.jczt puts the grand-total row, whose jczt is NULL, last.
            string proSql = "SELECT CASE                                  "
                          + "       WHEN a.jczt IS NULL AND a.jh IS NULL THEN TO_CHAR('<font color=red><b>合计</b></font>')" +
                            "        WHEN ROW_NUMBER() OVER (PARTITION BY a.jczt ORDER BY ROWNUM)=1 THEN TO_CHAR('<b>'||b.jcztmc||'</b>')" +
                            "        ELSE NULL" +
                            "      END jcztmc " +
                            "     ,CASE" +
                            "       WHEN  a.jczt IS NULL OR a.jh IS NULL THEN NULL" +
                            "      ELSE ROW_NUMBER() OVER (PARTITION BY a.jczt ORDER BY ROWNUM)" +
                            "   END AS XH" +
                            " ,CASE" +
                            "      WHEN a.jczt IS NOT NULL AND a.jh IS NULL THEN TO_CHAR('<font color=blue><b>小计</b></font>')" +
                            "     ELSE TO_CHAR(a.jh)" +
                            "   END jh" +
                            " ,scsj" +
                            " ,cyl1" +
                            " ,cyl" +
                            " ,csl" +
                            " ,hs" +
                            " ,cql" +
                            " FROM(SELECT CASE" +
                            "                WHEN a.prod_time IS NULL THEN 0" +
                            "               WHEN a.prod_time =0      THEN 1" +
                            "               WHEN a.prod_time <24     THEN 2" +
                            "              ELSE 3" +
                            "           END   jczt" +
                            "        ,b.well_common_name          JH" +
                            "      ,ROUND(AVG(a.prod_time))     SCSJ" +
                            "      ,SUM(a.liq_prod_daily)       CYL1" +
                            "       ,SUM(a.oil_prod_daily)       CYL" +
                            "      ,SUM(a.water_prod_daily)     CSL" +
                            "      ,ROUND(AVG(a.water_cut),2)   HS" +
                            "      ,SUM(a.gas_prod_daily)       CQL" +
                            "  FROM pc_pro_well_vol_daily a" +
                            "      ,cd_well_source b" +
                            "  WHERE a.prod_date = TO_DATE('@@RQ@@','yyyy-mm-dd') " +  
                            "    AND b.org_id IN (SELECT t.org_id" +
                            "                       FROM pc_organization_t t" +
                            "                       START WITH t.org_id = '@@DWDM@@'" +
                            "                       CONNECT BY PRIOR t.org_id = t.parent_id)" +
                            "    AND a.well_id=b.well_id  " +
                            "  GROUP BY ROLLUP(CASE" +
                            "                        WHEN a.prod_time IS NULL THEN 0" +
                            "                       WHEN a.prod_time =0      THEN 1" +
                            "                       WHEN a.prod_time <24     THEN 2" +
                            "                       ELSE 3" +
                            "                   END" +
                            "                  ,b.well_common_name  " +
                            "                    )" +
                            "   ) a" +
                            "  ,(SELECT 0 jczt,'未处理井' jcztmc FROM dual " +
                            "    UNION ALL SELECT 1 jczt,'全天关井' jcztmc FROM dual " +
                            "    UNION ALL SELECT 2 jczt,'发生关井' jcztmc FROM dual " +
                            "    UNION ALL SELECT 3 jczt,'全天开井' jcztmc FROM dual " +
                            "   ) b" +
                            "  WHERE a.jczt = b.jczt(+) " +
                            "                ORDER BY a.jczt";
            // The date placeholder sits inside TO_DATE(...,'yyyy-mm-dd'), so the date query value
            // has to be in that form or Oracle rejects the query.
            proSql = proSql.Replace("@@RQ@@", safeDate).Replace("@@DWDM@@", safeOrg);
            // This overwrites the well-type result in dt1, which is no longer needed once the
            // buttons and grids are set up.
            dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, proSql, null);
            dg1.DataSource = dt1;
            dg1.DataBind();
            #endregion
            #region 注水数据采集
            // This query has the same shape and the same prod_time buckets as the one above. It
            // reads pc_inj_well_vol_daily instead, filters on inj_date, and sums the four
            // injection-side volume columns.
            string injSql = "SELECT CASE  " +
                        "         WHEN a.jczt IS NULL AND a.jh IS NULL THEN TO_CHAR('<font color=red><b>合计</b></font>')" +
                        "         WHEN ROW_NUMBER() OVER (PARTITION BY a.jczt ORDER BY ROWNUM)=1 THEN TO_CHAR('<b>'||b.jcztmc||'</b>')" +
                        "         ELSE NULL" +
                        "       END jcztmc " +
                        "     ,CASE" +
                        "       WHEN  a.jczt IS NULL OR a.jh IS NULL THEN NULL" +
                        "      ELSE ROW_NUMBER() OVER (PARTITION BY a.jczt ORDER BY ROWNUM)" +
                        "   END AS XH" +
                        " ,CASE" +
                        "      WHEN a.jczt IS NOT NULL AND a.jh IS NULL THEN TO_CHAR('<font color=blue><b>小计</b></font>')" +
                        "     ELSE TO_CHAR(a.jh)" +
                        "   END jh" +
                        " ,scsj" +
                        " ,zsl" +
                        " ,zql" +
                        " ,zmyl" +
                        " ,yll" +
                        " FROM(SELECT CASE" +
                        "                WHEN a.prod_time IS NULL THEN 0" +
                        "               WHEN a.prod_time =0      THEN 1" +
                        "               WHEN a.prod_time <24     THEN 2" +
                        "              ELSE 3" +
                        "           END   jczt" +
                        "        ,b.well_common_name          JH" +
                        "      ,ROUND(AVG(a.prod_time))     SCSJ" +
                        "      ,SUM(a.inj_vol_daily)        ZSL" +
                        "       ,SUM(a.gas_inj_vol_daily)    ZQL" +
                        "      ,SUM(a.chem_vol)             ZMYL" +
                        "      ,SUM(a.overflow_vol)         YLL" +
                        "  FROM pc_inj_well_vol_daily a" +
                        "      ,cd_well_source b" +
                        "  WHERE a.inj_date = TO_DATE('@@RQ@@','yyyy-mm-dd')" +
                        "    AND b.org_id IN (SELECT t.org_id" +
                        "                       FROM pc_organization_t t" +
                        "                       START WITH t.org_id = '@@DWDM@@'" +
                        "                       CONNECT BY PRIOR t.org_id = t.parent_id)" +
                        "    AND a.well_id=b.well_id " +
                        "  GROUP BY ROLLUP(CASE" +
                        "                        WHEN a.prod_time IS NULL THEN 0" +
                        "                       WHEN a.prod_time =0      THEN 1" +
                        "                       WHEN a.prod_time <24     THEN 2" +
                        "                       ELSE 3" +
                        "                   END" +
                        "                  ,b.well_common_name" +
                        "                    )  " +
                        "   ) a" +
                        "  ,(SELECT 0 jczt,'未处理井' jcztmc FROM dual " +
                        "    UNION ALL SELECT 1 jczt,'全天关井' jcztmc FROM dual " +
                        "    UNION ALL SELECT 2 jczt,'发生关井' jcztmc FROM dual " +
                        "    UNION ALL SELECT 3 jczt,'全天开井' jcztmc FROM dual " +
                        "   ) b" +
                        "  WHERE a.jczt = b.jczt(+) " +
                        "   ORDER BY a.jczt";
            injSql = injSql.Replace("@@RQ@@", safeDate).Replace("@@DWDM@@", safeOrg);
            // Both grids are bound on every first load, whichever branch ran above, so switching
            // grids later only needs a change of visibility.
            dt2 = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, injSql, null);
            dg2.DataSource = dt2;
            dg2.DataBind();
            #endregion
        }

        /// <summary>
        /// Shows dg1 and hides dg2. The red fore colour marks the button whose grid is currently
        /// shown.
        /// </summary>
        private void btnPro_Click(object sender, System.EventArgs e)
        {
            dg1.Visible = true;
            dg2.Visible = false;
            if (!btnInj.Enabled)
            {
                btnInj.Enabled = false;
            }
            btnPro.ForeColor = Color.Red;
            btnInj.ForeColor = Color.Black;
        }

        /// <summary>
        /// This mirrors btnPro_Click: it shows dg2 and makes btnInj the red button.
        /// </summary>
        private void btnInj_Click(object sender, System.EventArgs e)
        {
            dg1.Visible = false;
            dg2.Visible = true;
            if (!btnPro.Enabled)
            {
                btnPro.Enabled = false;
            }
            btnInj.ForeColor = Color.Red;
            btnPro.ForeColor = Color.Black;
        }

        /// <summary>
        /// Writes a script into the response that makes the browser go back two entries in its
        /// history. Going back two entries, not one, steps past the history entry this postback
        /// adds.
        /// </summary>
        private void btnBack_Click(object sender, System.EventArgs e)
        {
            Response.Write("<script language=javascript>history.go(-2);</script>");
        }
    }
}
