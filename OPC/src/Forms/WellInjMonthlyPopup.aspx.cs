/*
 * Shows one injection well's daily injection records in a grid, so that clicking a row's date
 * passes that day's values back to the page script that opened this popup. On the first request
 * Page_Load reads the month or day and the well name from the query string. BuildSQL turns them
 * into a parameterised query, BindData fills dg1 from it, and then addDgClientClickEventHandler
 * adds client-side click and hover handlers to each bound row. The handlers need the rows that
 * data binding creates, so they have to be added after BindData.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using webCtrl;
using OPC.Utility;
using OPC.Entity;
using TWSBLogic;

namespace OPC.Forms
{
    public class WellInjMonthlyPopup : System.Web.UI.Page
	{

 
		/// <summary>
		/// Designer-created DataSet that holds dt1; BindData later replaces dt1 with the query
		/// result, so the grid is bound to that new table and not to the one added here.
		/// </summary>
		protected System.Data.DataSet ds1;
		protected System.Web.UI.WebControls.DataGrid dg1;
		protected System.Data.DataTable dt1;

        /// <summary>
        /// Filled from the query string on the first request only, then read by BindData; neither
        /// field is kept across postbacks.
        /// </summary>
        string strYearMon;
        string strWellName;

		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			// InitializeComponent runs first so that Page_Load is already attached when the base
			// class raises Load.
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
            this.ds1 = new System.Data.DataSet();
            this.dt1 = new System.Data.DataTable();
            ((System.ComponentModel.ISupportInitialize)(this.ds1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dt1)).BeginInit();
            // 
            // ds1
            // 
            this.ds1.DataSetName = "NewDataSet";
            this.ds1.Locale = new System.Globalization.CultureInfo("zh-CN");
            this.ds1.Tables.AddRange(new System.Data.DataTable[] {
            this.dt1});
            // 
            // dt1
            // 
            this.dt1.TableName = "dt1";
            this.Load += new System.EventHandler(this.Page_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ds1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dt1)).EndInit();

		}

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Binding and handler setup happen only on the first GET; a postback reads neither the
			// query string nor the database again.
			if(!this.Page.IsPostBack)
			{
                 strYearMon = Request.QueryString["yearmon"];
				 strWellName = Request.QueryString["wellname"];
                
                // BindData must come before addDgClientClickEventHandler, because dg1.Items is
                // empty until DataBind has run.
                BindData();
                addDgClientClickEventHandler();
			}
		}
        /// <summary>
        /// 注入指标参数进入页面
        /// </summary>
        private void addDgClientClickEventHandler()
        {
            string injvol;
            string chemvol;
            string remark;

            string script;
            Label lblProdDate;

            // Each grid row gets its own handler, which carries a copy of that row's values.
            foreach (DataGridItem dgItem in dg1.Items)
            {
               
                lblProdDate = (Label)dgItem.FindControl("lblProdDate");
               
                injvol = ((Label)dgItem.FindControl("lblInjVolDaily")).Text.Trim();
                chemvol = ((Label)dgItem.FindControl("lblInjChemDaily")).Text.Trim();
                remark = ((Label)dgItem.FindControl("lblRemarks")).Text.Trim();
                // Line breaks are removed so the remark stays on one line inside the onclick
                // attribute; any other control characters are escaped in the next step.
                remark = remark.Replace("\r", "").Replace("\n", "");
                script = JsStringEncode(injvol + "@" + chemvol + "@" + remark);
                // The value goes to the script function setReturnValue, and its result is returned
                // as the click result.
                lblProdDate.Attributes.Add("onclick", "return setReturnValue(\"" + script + "\");");
                // The hover handlers only change the underline and the cursor, through the script
                // functions SetCursorHand and SetCursorDefault.
                lblProdDate.Attributes.Add("onmouseenter", "this.style.textDecorationUnderline=true;" +
                    "return SetCursorHand();");
                lblProdDate.Attributes.Add("onmouseleave", "this.style.textDecorationUnderline=false;" +
                    "return SetCursorDefault();");
                
            }
        }
        private static string JsStringEncode(string value)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(value.Length);
            foreach (char c in value)
            {
                // The escaped set is every control character below 0x20, both quote characters,
                // the backslash, the HTML-significant <, > and &, and the two Unicode line
                // separators, which JavaScript treats as line terminators.
                if (c < 0x20 || c == '"' || c == '\'' || c == '\\' || c == '<' || c == '>' || c == '&' || c == '\u2028' || c == '\u2029')
                {
                    sb.AppendFormat("\\u{0:x4}", (int)c);
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }
        private static OleDbParameter NewParam(string name, string value)
        {
            // A null value is sent as DBNull.Value, so a missing argument reaches the database as
            // SQL NULL.
            return new OleDbParameter(name, (object)value ?? DBNull.Value);
        }
        /// <summary>
        /// Builds a query for one well, found by its well_desc, that returns each daily injection
        /// row together with the latest allocation plan totals and the latest liquid-level and
        /// pressure tests dated on or before that day. Status rows are outer-joined with (+), so a
        /// day with no status record still appears, with empty pressure and remark columns.
        /// </summary>
        private string BuildSQL(string strDate, string wellname, out OleDbParameter[] parameters)
        {
            string strCondi = "select * from (" +
            "select a.inj_date 生产日期," +
                      "a.inj_date 生产时间," +
                                  "a.inj_vol_daily 日注入量," +
                               "a.chem_vol 日注母液量," +
            //取最近一次配注记录
                "(select sum(pz1.interval_alloc_inj_water_daily) " +
                                          "from pc_inj_well_alloc_zone_plan pz1 " +
                                                 "where pz1.well_id = a.well_id " +
                                                 "and implementation_start_date = " +
                                                     "(select MAX(implementation_start_date) " +
                                                                "from pc_inj_well_alloc_zone_plan " +
                                                               "where well_id = a.well_id " +
                                                        "and implementation_start_date <= a.inj_date)" +
                                "group by pz1.well_id, pz1.implementation_start_date) 配注水量, " +
                    "(select sum(pz1.inj_chem_daily) " +
                                          "from pc_inj_well_alloc_zone_plan pz1 " +
                                                 "where pz1.well_id = a.well_id " +
                                                 "and implementation_start_date = " +
                                                     "(select MAX(implementation_start_date) " +
                                                                "from pc_inj_well_alloc_zone_plan " +
                                                               "where well_id = a.well_id " +
                                                        "and implementation_start_date <= a.inj_date)" +
                                "group by pz1.well_id, pz1.implementation_start_date) 配注母液量, " +
                    "(select dynamic_liq_level " +
                                      "from temp_well_mech_liq_lev " +
                                     "where well_id = a.well_id " +
                                        "and test_date = (select max(test_date) " +
                                                   "from temp_well_mech_liq_lev " +
                                                   "where well_id = a.well_id and test_date <= a.inj_date)) 动液面, " +
                    "(select static_liq_lev " +
                                      "from temp_well_mech_liq_lev " +
                                     "where well_id = a.well_id " +
                                        "and test_date = (select max(test_date) " +
                                                   "from temp_well_mech_liq_lev " +
                                                  "where well_id = a.well_id and test_date <= a.inj_date)) 静液面, " +
                    "(select flow_pres " +
                                       "from temp_well_mech_pressure " +
                                      "where well_id = a.well_id " +
                                        "and test_date = (select max(test_date) " +
                                                   "from temp_well_mech_pressure " +
                                                   "where well_id = a.well_id and test_date <= a.inj_date)) 流压, " +
                    "(select static_pressure " +
                                       "from temp_well_mech_pressure " +
                                      "where well_id = a.well_id " +
                                        "and test_date = (select max(test_date) " +
                                                   "from temp_well_mech_pressure " +
                                                   "where well_id = a.well_id and test_date <= a.inj_date)) 静压, " +
                    "s.tubing_pres 油压," +
                                      "s.casing_pres 套压," +
                                      "s.main_line_pres 干压," +
                                      "S.remarks 备注" +
                                      " from pc_inj_well_vol_daily    a," +
                                  "pc_inj_well_status_daily s," +
                                  "cd_well_source           w" +  
                                " where w.well_id = a.well_id "+
                   "and a.well_id = s.well_id(+) " +
                   "and a.inj_date = s.inj_date(+) " +
                   "and w.well_desc = ?    " +
                "            ";
            // An eight-character value is read as one day, and the window covers the 30 days
            // before it up to that day.
            if (strDate.Length == 8)
            {
                strCondi += @"and a.inj_date between to_date(?, 'yyyymmdd') - 30 and 
                    to_date(?, 'yyyy-mm-dd')
                    ";
            }
            else
            {
                // Any other length is treated as a year-month: appending "01" gives the first day,
                // and the window runs from there to Oracle's last_day of that month.
                strDate += "01";
                strCondi += @"and a.inj_date between to_date(?, 'yyyymmdd') and 
                         last_day(to_date(?, 'yyyy-mm-dd')) 
               ";
            }
            strCondi += " order by a.inj_date   )" +
                                                        " ";
            // OLE DB binds "?" placeholders by position, not by name, so the array order must
            // match the SQL: well name, start date, end date. Both dates use the same strDate
            // value.
            parameters = new OleDbParameter[] {
                NewParam("wellname", wellname),
                NewParam("startdate", strDate),
                NewParam("enddate", strDate)};
            return strCondi;
        }
		/// <summary>
		/// Runs BuildSQL with the query-string fields, runs the query against the EDM connection
		/// and binds the resulting table to dg1.
		/// </summary>
		private void BindData()
		{
            OleDbParameter[] parameters;
            string strSQL = BuildSQL(strYearMon, strWellName, out parameters);

			try
			{
                
                dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strSQL, parameters);
				dg1.DataSource = dt1;
				dg1.DataBind();
			}
			catch(Exception exc)
			{
				// A query error is reported through MessageBox.Show, and the grid is left unbound.
				MessageBox.Show(exc.Message);
			}
		}


        
	}
}
