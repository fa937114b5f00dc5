/*
 * Popup that lists one well's daily production rows for a date range given in the query string,
 * and lets the user click a row's date to hand values back to the page that opened it. On the
 * first request Page_Load reads yearmon and wellname, BindData gets SQL and parameters from
 * BuildSQL, runs them through DBAccess against Config.EDMConnStr and binds dg1, and only then are
 * click handlers attached to each bound row. Postbacks do none of this.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using OPC.Entity;
using OPC.Utility;
using System.Data.OleDb;


namespace OPC.Forms
{
	///<summary>
	///全月弹出页
	///</summary>
	public class WellProMonthlyPopup : System.Web.UI.Page
	{
		protected DataSet ds1;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected DataGrid dg1;
		protected DataTable dt1;
		/// <summary>
		/// Set only on the first request; they are not kept across postbacks.
		/// </summary>
		private string strYearMon;
        private string strWellName;


		protected override void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}
		
		
		private void InitializeComponent()
		{
			this.ds1 = new DataSet();
			this.dt1 = new DataTable();
			((System.ComponentModel.ISupportInitialize)(this.ds1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dt1)).BeginInit();
			this.ds1.DataSetName = "NewDataSet";
			this.ds1.Locale = new System.Globalization.CultureInfo("zh-CN");
			this.ds1.Tables.AddRange(new DataTable[] {this.dt1});
			this.dt1.TableName = "dt1";
			this.Load += new System.EventHandler(this.Page_Load);
			((System.ComponentModel.ISupportInitialize)(this.ds1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dt1)).EndInit();

		}

		
		/// <summary>
		/// 功能：页面加载
		/// 初始化数据
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!Page.IsPostBack)
			{
				strYearMon = Request.QueryString["yearmon"];
				strWellName = Request.QueryString["wellname"];

				BindData();
				// Must follow BindData, because dg1.Items holds rows only after DataBind.
				addDgClientClickEventHandler();
			}
		}

		/// <summary>
        /// 功能：绑定DataGrid点击的行值
		/// </summary>
        private void addDgClientClickEventHandler()
        {
            string strOnClickVal;
            string strProOilDay;
            string strProWaterDay;
            string strRemarks;
            string strProGasDay;

			// Each row template has to contain all five labels; a missing one makes the cast or
			// Text access throw.
			foreach(DataGridItem dgItem in dg1.Items)
			{
                Label lblProdDate = (Label)dgItem.FindControl("lblProdDate");                
				strProOilDay = ((Label)dgItem.FindControl("lblProOilDay")).Text.Trim();
				strProWaterDay = ((Label)dgItem.FindControl("lblProWaterDay")).Text.Trim();
                strProGasDay = ((Label)dgItem.FindControl("lblProGasDay")).Text.Trim();
				strRemarks = ((Label)dgItem.FindControl("lblRemarks")).Text.Trim();
				// Line breaks are removed so the remark fits in the single-line JavaScript string
				// literal built below.
				strRemarks = strRemarks.Replace("\r","").Replace("\n","");	
                strOnClickVal = strProOilDay + "@" + strProWaterDay
                    + "@" + strRemarks+"@"+ strProGasDay;

                // JavaScriptStringEncode escapes quotes and backslashes, so the value stays inside
                // the single-quoted argument to setReturnValue.
                lblProdDate.Attributes.Add("onclick", "return setReturnValue('" + HttpUtility.JavaScriptStringEncode(strOnClickVal) + "');");

                lblProdDate.Attributes.Add("onmouseenter", "this.style.textDecorationUnderline=true;return SetCursorHand();");
                lblProdDate.Attributes.Add("onmouseleave", "this.style.textDecorationUnderline=false;return SetCursorDefault();");
            }
            
            
        }


		/// <summary>
		/// 根据日期和井号组SQL记录集
		/// </summary>
		/// <param name="strDate"></param>
		/// <param name="wellname"></param>
		/// <param name="parameters"></param>
		/// <returns></returns>
        private string BuildSQL(string strDate, string wellname, out OleDbParameter[] parameters)
        {
            string strSQL;

            // Daily volumes (a) are outer-joined with daily status (s) through Oracle (+), so days
            // with no status row still appear with empty tubing, casing and line pressures. Wells
            // must have purpose X1 or a purpose starting with 1, and their description must equal
            // the first ? parameter. Each correlated subquery takes the latest liquid-level or
            // pressure test on or before that production date.
            strSQL = @"SELECT * FROM(select a.prod_date 生产日期,
                                                      a.prod_time 生产时间,
                                                      a.liq_prod_daily 日产液量,
                                                      a.oil_prod_daily 日产油量,
                                                      a.water_prod_daily 日产水量,
                                                      a.water_cut 含水,
                                                      a.gas_prod_daily 日产气量,
                                                      (select dynamic_liq_level
                                                         from temp_well_mech_liq_lev
                                                        where well_id = a.well_id
                                                          and test_date = (select max(test_date)
                                                                             from temp_well_mech_liq_lev
                                                                            where well_id = a.well_id and test_date <= a.prod_date)) 动液面,
                                                      (select static_liq_lev
                                                         from temp_well_mech_liq_lev
                                                        where well_id = a.well_id
                                                          and test_date = (select max(test_date)
                                                                             from temp_well_mech_liq_lev
                                                                            where well_id = a.well_id and test_date <= a.prod_date)) 静液面,
                                                      (select flow_pres
                                                         from temp_well_mech_pressure
                                                        where well_id = a.well_id
                                                          and test_date = (select max(test_date)
                                                                             from temp_well_mech_pressure
                                                                            where well_id = a.well_id and test_date <= a.prod_date)) 流压,
                                                      (select static_pressure
                                                         from temp_well_mech_pressure
                                                        where well_id = a.well_id
                                                          and test_date = (select max(test_date)
                                                                             from temp_well_mech_pressure
                                                                            where well_id = a.well_id and test_date <= a.prod_date)) 静压,
                                                      s.tubing_pres 油压,
                                                      s.casing_pres 套压,
                                                      s.main_line_pres 干压,
                                                      a.remarks 备注
                                                 from pc_pro_well_vol_daily    a,
                                                      pc_pro_well_status_daily s,
                                                      cd_well_source           w
                                                where (w.well_purpose = 'X1' or w.well_purpose like '1%')
                                                  and w.well_id = a.well_id
                                                  and a.well_id = s.well_id(+)
                                                  and a.prod_date = s.prod_date(+)
                                                  and w.well_desc = ?
														
                                                        ";

            // A value of 8 characters is taken as a full yyyymmdd date and covers the 30 days
            // before it up to that date; any other value is taken as yyyymm, gets "01" appended to
            // form the first day, and covers that whole month through last_day. A missing yearmon
            // throws here, and BindData catches it.
            if(strDate.Length == 8)
            {
                strSQL = strSQL + @"and a.prod_date between to_date(?, 'yyyymmdd') - 30 and
                    to_date(?, 'yyyy-mm-dd')
                        ";
            }
            else
            {
                strDate = strDate + "01";
                strSQL = strSQL + @"and a.prod_date between to_date(?, 'yyyymmdd') and
                        last_day(to_date(?, 'yyyy-mm-dd'))
              ";
            }
			
			// Closes the outer SELECT, ordering rows by production date.
			strSQL = strSQL + @" order by a.prod_date)
        	   
				   ";

            // OleDb placeholders are positional, so this order has to match the ? marks: well,
            // then start, then end. Both date marks get the same string, and a missing well name
            // becomes an empty string.
            parameters = new OleDbParameter[] {
                new OleDbParameter("wellname", wellname ?? ""),
                new OleDbParameter("startdate", strDate),
                new OleDbParameter("enddate", strDate) };

            return strSQL;
        }

		/// <summary>
		/// 功能：根据日期和井号绑定DtaTatable
		/// </summary>
		private void BindData()
		{
			try
			{
				OleDbParameter[] parameters;
				string strSQL = BuildSQL(strYearMon, strWellName, out parameters);

				
				// dt1 is replaced by the returned table, so the grid binds to that table rather
				// than the one added to ds1 in InitializeComponent.
				dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text,
					strSQL, parameters);

				
				dg1.DataSource = dt1;
				dg1.DataBind();
			}		
			catch(Exception e)
			{
				// Any failure while building, querying or binding ends here; dg1 then has no rows,
				// so no click handlers are attached.
				MessageBox.Show(e.Message);
			}

        }

        

	}
}
