/*
 * Shows a one-day production summary for producing wells under one organisation. On first load the
 * page reads the organisation ID and the date from the query string, writes them into a fixed
 * Oracle query, and binds the result to dg1. The query sorts each well into an opening-state
 * category based on its production time. It also adds a subtotal row for each category and one
 * grand-total row. The two labels get client-side hover and click script on every request, and the
 * second grid is hidden on first load.
 */
using System;
using OPC.Utility;
using System.Web.UI.HtmlControls;

namespace DataTemp.WebForms
{
	/// <summary>
	/// Pop_Moni_Daily_Form 的摘要说明。
	/// </summary>
	public class Pop_Moni_Daily_Form : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataGrid dg1;
		/// <summary>
		/// Holds the table last bound to dg1. It is filled only on the first request, so on a
		/// postback it stays null.
		/// </summary>
		protected System.Data.DataTable dt1=null;
		protected System.Web.UI.WebControls.DataGrid dg2;
    
		protected System.Web.UI.WebControls.Label lblPro;
		protected System.Web.UI.WebControls.Label lblInj;
		/// <summary>
		/// These three query-string values are read only when the request is not a postback. Each
		/// request gets a new page instance, so on a postback they start out empty again.
		/// </summary>
		string strOrg =string.Empty;
		string strDate=string.Empty;
		string strOrgID=string.Empty;
		protected System.Web.UI.HtmlControls.HtmlGenericControl divInj;
		protected System.Web.UI.HtmlControls.HtmlGenericControl divPro;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			this.lblPro.Attributes.Add("onmouseenter","this.style.textDecorationUnderline=true;return SetCursorHand();");
			this.lblPro.Attributes.Add("onmouseleave","this.style.textDecorationUnderline=false;return SetCursorDefault();");

			this.lblInj.Attributes.Add("onmouseenter","this.style.textDecorationUnderline=true;return SetCursorHand();");
			this.lblInj.Attributes.Add("onmouseleave","this.style.textDecorationUnderline=false;return SetCursorDefault();");

			this.lblPro.Attributes.Add("onclick","OnClickPro();");
			this.lblInj.Attributes.Add("onclick","OnClickInj();");

			if(!IsPostBack)
			{
				this.strOrg = this.Request.QueryString["orgnize"];
				this.strDate = this.Request.QueryString["date"];
				this.strOrgID =this.Request.QueryString["orgID"];

				this.BindDataGrid(strOrg,strDate);
				// dg2 is hidden only on the first load. On postbacks its visibility is whatever
				// the view state restores.
				this.dg2.Visible=false;
			}
		}

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// InitializeComponent attaches Page_Load to the Load event before base.OnInit runs the
		/// normal Init processing.
		/// </summary>
		protected override void OnInit(EventArgs e)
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
		private void BindDataGrid(string strOrg,string strDate)
		{
			// The inner query puts each well's daily row in category 0 when prod_time is null, 1
			// when it is 0, 2 when it is below 24, and 3 otherwise. So 12 hours gives 2 and 24
			// gives 3. ROLLUP over (category, well name) adds one row per category with a null
			// name and one row with both columns null. Wells are limited to the CONNECT BY subtree
			// of the given org and to the listed purpose codes. The outer query labels the
			// all-null row as the total. It shows the category name only on the first row of each
			// category, numbers the well rows, and gives subtotal rows the subtotal label.
			string sql = "SELECT CASE " 
				+"        WHEN a.jczt IS NULL AND a.jh IS NULL THEN TO_CHAR('<font color=red><b>合计</b></font>') " 
				+"        WHEN ROW_NUMBER() OVER (PARTITION BY a.jczt ORDER BY ROWNUM)=1 THEN TO_CHAR('<b>'||b.jcztmc||'</b>') " 
				+"        ELSE NULL " 
				+"      END jcztmc " 
				+"      ,CASE  " 
				+"        WHEN  a.jczt IS NULL OR a.jh IS NULL THEN NULL " 
				+"        ELSE ROW_NUMBER() OVER (PARTITION BY a.jczt ORDER BY ROWNUM) " 
				+"      END AS XH " 
				+"      ,CASE " 
				+"         WHEN a.jczt IS NOT NULL AND a.jh IS NULL THEN TO_CHAR('<font color=blue><b>小计</b></font>') " 
				+"        ELSE TO_CHAR(a.jh) " 
				+"      END jh " 
				+"      ,scsj " 
				+"      ,cyl1 " 
				+"      ,cyl " 
				+"      ,csl " 
				+"      ,hs " 
				+"      ,cql " 
				+"  FROM(SELECT CASE " 
				+"                   WHEN a.prod_time IS NULL THEN 0" 
				+"                  WHEN a.prod_time =0      THEN 1" 
				+"                  WHEN a.prod_time <24     THEN 2" 
				+"                  ELSE 3 " 
				+"              END   jczt" 
				+"               ,b.well_common_name          JH" 
				+"              ,ROUND(AVG(a.prod_time))     SCSJ" 
				+"              ,SUM(a.liq_prod_daily)       CYL1" 
				+"              ,SUM(a.oil_prod_daily)       CYL" 
				+"              ,SUM(a.water_prod_daily)     CSL" 
				+"              ,ROUND(AVG(a.water_cut),2)   HS" 
				+"              ,SUM(a.gas_prod_daily)       CQL " 
				+"          FROM pc_pro_well_vol_daily a" 
				+"              ,cd_well_source b" 
				+"          WHERE a.prod_date = TO_DATE('@@QSRQ@@','yyyy-mm-dd') " 
				+"            AND b.org_id IN (SELECT t.org_id" 
				+"                               FROM pc_organization_t t" 
				+"                               START WITH t.org_id = '@@DWDM@@' " 
				+"                               CONNECT BY PRIOR t.org_id = t.parent_id)" 
				+"            AND a.well_id=b.well_id" 
				+"            AND (b.well_purpose LIKE '1%' OR b.well_purpose='Z1A') "  
				+"           GROUP BY ROLLUP(CASE " 
				+"                                WHEN a.prod_time IS NULL THEN 0 " 
				+"                               WHEN a.prod_time =0      THEN 1 " 
				+"                               WHEN a.prod_time <24     THEN 2 " 
				+"                               ELSE 3 " 
				+"                           END " 
				+"                          ,b.well_common_name  " 
				+"                           " 
				+"                         )" 
				+"        ) a" 
				+"      ,(SELECT 0 jczt,'未处理井' jcztmc FROM dual " 
				+"        UNION ALL SELECT 1 jczt,'全天关井' jcztmc FROM dual\u3000" 
				+"         UNION ALL SELECT 2 jczt,'发生关井' jcztmc FROM dual\u3000" 
				+"         UNION ALL SELECT 3 jczt,'全天开井' jcztmc FROM dual\u3000" 
				+"        ) b" 
				+"  WHERE a.jczt = b.jczt(+) " 
				+"                       " 
				+"ORDER BY a.jczt";
				
			// Both placeholders are replaced as plain text. Doubling each single quote keeps the
			// value inside its SQL string literal, so O'X becomes O''X, and a null becomes an
			// empty string. The organisation placeholder takes the strOrgID field, not the strOrg
			// parameter. TO_DATE expects the date as yyyy-mm-dd.
			sql= sql.Replace("@@QSRQ@@",(strDate ?? "").Replace("'","''")).Replace("@@DWDM@@",(strOrgID ?? "").Replace("'","''"));
			// The (+) outer join keeps the grand-total row, whose null category matches no name
			// row. ORDER BY a.jczt puts that row last, because Oracle sorts nulls last in
			// ascending order.
			dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr,System.Data.CommandType.Text,sql,null);
			this.dg1.DataSource=dt1;
			this.dg1.DataBind();
		}
	}
}
