/*
 * Shows monthly injection-well records for a chosen year, month and organization in a paged grid,
 * lets the user edit daily chemical volume, daily volume and remarks in bulk, and runs a stored
 * procedure to generate a month's records. Page_Load fills the three dropdowns on the first
 * request and calls BindData. BindData runs the query, stores the displayed year-month in
 * ViewState and enables Edit and Generate only for the current or previous month. Save, row update
 * and popup handlers read that ViewState value rather than the dropdowns, so BindData must have
 * run first. SetControlEnableStatus switches the page between browsing mode and bulk-editing mode.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
using OPC.Utility;
using System.Text;
using System.Collections.Generic;
using System.Globalization;
using TWSBLogic;
using webCtrl;

namespace OPC
{
	/// <summary>
	///		Web 窗体 WebForm1 的摘要说明。
	/// </summary>
	public class WebForm1 : IPage
	{
		/// <summary>
		/// Rows per grid page; the row numbering in dg1_ItemDataBound and the page-relative edit
		/// index in dg1_ItemCommand both assume the grid shows this many rows per page.
		/// </summary>
		private const  int PAGEROW = 20;

		protected  System.Web.UI.WebControls.DataGrid dg1;
		protected  System.Data.DataSet ds1;
		protected  System.Data.DataColumn dataColumn1;
		protected  System.Web.UI.WebControls.Button btnQuery;
		protected  System.Web.UI.WebControls.Button btnGenerate;
		protected  System.Web.UI.WebControls.Label lblHead;
		protected  System.Data.DataColumn dataColumn3;
		protected  System.Web.UI.WebControls.Button btnModify;
		protected  System.Web.UI.WebControls.DropDownList ddlOrg;
		protected  System.Web.UI.WebControls.Button btnSave;
		protected  System.Web.UI.WebControls.Button btnEdit;
		protected  System.Web.UI.WebControls.Button btnCancel;
		protected  System.Data.DataTable dt1;
		protected  System.Web.UI.WebControls.DropDownList ddlYear;
		protected  System.Web.UI.WebControls.DropDownList ddlMon;
		protected  System.Web.UI.WebControls.TextBox txtConfirmResult;

		/// <summary>
		/// Comma-separated list of quoted organization IDs, spliced directly into the IN clause
		/// that fills the organization dropdown.
		/// </summary>
		private string orgids  = "";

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
            this.ds1 = new System.Data.DataSet();
            this.dt1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ds1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dt1)).BeginInit();
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnGenerate.PreRender += new System.EventHandler(this.btnGenerate_PreRender);
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            this.dg1.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dg1_ItemCommand);
            this.dg1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.dg1_PageIndexChanged);
            this.dg1.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dg1_ItemDataBound);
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
            this.dt1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn3});
            this.dt1.TableName = "dt1";
            // 
            // dataColumn1
            // 
            this.dataColumn1.AutoIncrement = true;
            this.dataColumn1.AutoIncrementSeed = 1;
            this.dataColumn1.Caption = "序号";
            this.dataColumn1.ColumnName = "序号";
            this.dataColumn1.DataType = typeof(int);
            // 
            // dataColumn3
            // 
            this.dataColumn3.Caption = "井号";
            this.dataColumn3.ColumnName = "Well_ID";
            this.Load += new System.EventHandler(this.Page_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ds1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dt1)).EndInit();

		}

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Comes from the base page's OrgIDs property and must already be a quoted,
			// comma-separated list for the SQL built below.
			orgids = OrgIDs;
			// For a local request with a debugger attached, a fixed list of organization IDs
			// replaces the inherited one.
			if(Request.Url.IsLoopback && System.Diagnostics.Debugger.IsAttached)
			{
				orgids = "'brjdEaU4jW','U8qUkR47PR','fZv0vyI7rz','ooP0Lbmx9m','UcjRxTumlN'"+
                    ",'DOVbhKAMIw','oWqGusqvXq','yWSxarEa01','K3EPD1EJ9I','HK2RDlI7mN'"+
                    ",'I9es68mUSb','XgNg6TveBq','Ovr3AoFKHJ','o08V7er6Xn','wWhWx2Hvde'"+
                    ",'xsoF7BZIBE','gV6kc79HYF','yyZQsCw5fm','4Rls9NWY3d','ChspuGBZ1d'"+
                    ",'t79APFVIiJ','1AFfAyYEcK','NpA7AMkuWE','6bCVZ7LrNi','I4287tWeT9'"+
                    ",'nFD1MpmZkI','jvlwQFW7jr','jWeFMczWiq','VvAnEjR1SG','w00UbBhs8l'"+
                    ",'mRCQQW3FIh','9QBTG6hBQJ','Vzn2nkLIYi'";					
			}
			
			try
			{
				// Dropdowns are filled only on the first request; on postbacks they keep their
				// items and selections from view state.
				if(!this.Page.IsPostBack && !this.Page.IsPostBack)
				{
					int fromyear =0;
					int nowyear = DateTime.Now.Year;
					// Earliest year in the table, taken from the leading characters of year_mon,
					// whose values have the YYYYMM form that BindData builds.
					string sql = "select min(substr(year_mon,0,4)) from pc_well_inj_monthly";
					OleDbDataReader dr = DBAccess.ExecuteReader(Config.EDMConnStr,CommandType.Text,sql);
					while(dr.Read())
					{
						if(!dr.IsDBNull(0))
						{
							fromyear = Convert.ToInt16(dr.GetString(0));
						}
					}
					dr.Close();
					if(fromyear != 0)
					{
						// The list runs from the current year down to one year before the earliest
						// data; with data from 2015 and a current year of 2024 it holds 2024 down
						// to 2014.
						for(int i = nowyear ; i >= fromyear-1; i --)  
						{
							ListItem li = new ListItem(i.ToString(),i.ToString());
							ddlYear.Items.Add(li);
						}
					}
					else
					{
						// With an empty table the minimum is NULL, fromyear stays 0, and only the
						// current and previous years are offered.
						for(int i = nowyear ; i >= nowyear-1 ; i --)  
						{
							ListItem li = new ListItem(i.ToString(),i.ToString());
							ddlYear.Items.Add(li);
						}
					}
					// The default selection is the previous month, which in January is December of
					// the previous year.
					if(System.DateTime.Now.Month == 1)
					{
						ddlYear.SelectedValue=Convert.ToString(nowyear - 1);
						ddlMon.SelectedValue = "12";
					}
					else
					{
						ddlYear.SelectedValue = nowyear.ToString();
						// Assumes ddlMon lists January to December at indexes 0 to 11; in March,
						// Month is 3 and index 1 selects February.
						ddlMon.SelectedIndex = System.DateTime.Now.Month-2;
					}
					// Option values are ORG_ID and texts are ORG_NAME, ordered by the
					// organization's report sequence.
					sql = "SELECT ORG_ID,ORG_NAME FROM pc_organization_t WHERE ORG_ID IN ("+orgids+") Order by report_sequ_num";
					dr = DBAccess.ExecuteReader(Config.EDMConnStr,CommandType.Text,sql);
					while(dr.Read())
					{
						ListItem li = new ListItem(dr.GetString(1),dr.GetString(0));
						ddlOrg.Items.Add(li);					
					}
					dr.Close();
					BindData();
				}
			}
			catch(Exception E)
			{
				// Errors are passed to AppFun.ErrorMsgTrans instead of being rethrown, so the page
				// still renders.
				AppFun.ErrorMsgTrans(E.Message);
			}
		}

		private void BindData()
		{
			// Concatenates the selected year and month, for example "2024" and "03" into "202403";
			// btnGenerate_Click later splits this key at position 4, so month values must be two
			// characters.
			string currentYearMon = ddlYear.SelectedValue + ddlMon.SelectedValue;
			// Joins each monthly record to its well source and injection method; the display name
			// falls back to well_desc when well_common_name is NULL, and each water figure is
			// total volume minus chemical volume, so a daily volume of 50 with chemical 10 gives
			// 40.
			string sql = @"select a.WELL_ID,                                            case                                                              when b.well_common_name is null then                             b.well_desc                                                    else                                                             b.well_common_name                                           end well_common_name,                                           well_desc,                                                      c.description,                                                  PROD_DAYS,                                                      MAIN_LINE_PRES,                                                 VALVE_PRES,                                                     OIL_PRES,                                                       CASING_PRES,                                                    WH_IRON_CONTENT,                                                WH_IMPURITY,                                                    INJ_VOL_DAILY - INJ_CHEM_DAILY inj_water_daily,                 INJ_CHEM_DAILY,                                                 inj_vol_daily,                                                  INJ_VOL_MON - INJ_CHEM_MON inj_water_monthly,                   INJ_CHEM_MON,                                                   INJ_VOL_MON,                                                    INJ_VOL_YEAR - INJ_CHEM_YEAR inj_water_year,                    INJ_CHEM_YEAR,                                                  INJ_VOL_YEAR,                                                   INJ_VOL_CUM - INJ_CHEM_CUM inj_water_cum,                       INJ_CHEM_CUM,                                                   INJ_VOL_CUM,                                                    CHEM_CONC_WH,                                                   CHEM_VISCOSITY,                                                 a.REMARKS                                                  from PC_WELL_INJ_MONTHLY a,                                          cd_well_source b,                                               pk.PC_PK_INJ_METHOD c                                     where a.well_id = b.well_id                                       and a.inj_type = c.code                                         and a.year_mon = ?                           and b.org_id = ?                 order by well_common_name                                      ";
			// OleDb binds parameters by position, so this order must match the placeholders:
			// year_mon first, then org_id.
			OleDbParameter[] paramSel = new OleDbParameter[] {
				new OleDbParameter("year_mon", currentYearMon),
				new OleDbParameter("org_id", ddlOrg.SelectedValue)};
			
			try
			{
				string year = ddlYear.SelectedValue;
				string mon = ddlMon.SelectedValue;
				if(ddlOrg.SelectedItem != null)
				{
					lblHead.Text = year+"年"+mon+"月"+ddlOrg.SelectedItem.Text + " 注入井井史处理";
				}
				// Records the month actually shown so that later edits and saves target these rows
				// even if the dropdowns are changed afterwards.
				ViewState["YearMon"] = currentYearMon;

				int iYear = Convert.ToInt16(year);
				int iMon = Convert.ToInt16(mon);
				
				//判断是否为一月份
				if(System.DateTime.Now.Month == 1)
				{
					//当前月份是1月份
					if(iYear == System.DateTime.Now.Year - 1 && iMon == 12)
					{
						// Edit and Generate are allowed only for the current or previous month; in
						// January that means the previous December or this January.
						btnEdit.Enabled	= true;
						btnGenerate.Enabled = true;
					}
					else if(iYear == System.DateTime.Now.Year && iMon == 1)
					{
						btnEdit.Enabled	= true;
						btnGenerate.Enabled = true;
					}
					else
					{
						btnEdit.Enabled	= false;
						btnGenerate.Enabled = false;
					}
				}
				else
				{
					// Outside January, with a current date in March 2024, only 202403 and 202402
					// enable the buttons.
					if(iYear == System.DateTime.Now.Year && iMon == System.DateTime.Now.Month)
					{
						btnEdit.Enabled	= true;
						btnGenerate.Enabled = true;
					}
					else if(iYear == System.DateTime.Now.Year && iMon == System.DateTime.Now.Month -1 )
					{
						btnEdit.Enabled	= true;
						btnGenerate.Enabled = true;
					}
					else
					{
						btnEdit.Enabled	= false;
						btnGenerate.Enabled = false;
					}
				}

				// Replaces the table built in InitializeComponent with the query result.
				dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,sql,paramSel);
				dg1.DataSource = dt1;
				dg1.DataBind();
			}
			catch(Exception E)
			{
				AppFun.ErrorMsgTrans(E.Message);
			}		
		}

		private void btnQuery_Click(object sender, System.EventArgs e)
		{			
			// Returns to the first page because the new selection may have fewer pages than the
			// current page index.
			dg1.CurrentPageIndex = 0;
			BindData();
		}

		private void dg1_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			// Header and footer items have ItemIndex -1 and keep their text.
			if (e.Item.ItemIndex !=-1)
			{
				// Numbers rows across pages: on page index 2, item 4 shows 2*20+4+1 = 45.
				e.Item.Cells[0].Text = Convert.ToString(dg1.CurrentPageIndex*PAGEROW + e.Item.ItemIndex + 1);
			}
		}

		private void dg1_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// Year-month of the rows currently displayed, saved by BindData.
			string currentYearMon = (string)ViewState["YearMon"];
			switch(e.CommandName)
			{
				case "Edit"://编辑
					// DataSetIndex counts rows across the whole data source, while EditItemIndex
					// is relative to the page; row 47 becomes item 7 on its page.
					dg1.EditItemIndex = e.Item.DataSetIndex % PAGEROW ;
					BindData();
					break;
				case "Update"://更新
					string strCuttingsLogSheetSQL = "";
					string wellid="";
					string flowPres="";
					string staticPressure="";
					string remarks="";
                    try
                    {
						// Well ID is read from the text of the second cell of the edited row.
						wellid = e.Item.Cells[1].Text;
						flowPres = ((TextBox)e.Item.FindControl("txtFlowpres")).Text;
						staticPressure = ((TextBox)e.Item.FindControl("txtStaticPressure")).Text;
						remarks = ((TextBox)e.Item.FindControl("txtRemarks")).Text;
						strCuttingsLogSheetSQL = "Update pc_well_inj_monthly set flow_pres = ?";
						strCuttingsLogSheetSQL += ",static_pressure = ?";
						strCuttingsLogSheetSQL += ",remarks = ?";
						strCuttingsLogSheetSQL += @" where well_id = ? and year_mon = ?";
						// Values appear in the same order as the five placeholders in the UPDATE
						// statement.
						OleDbParameter[] paramUpd = new OleDbParameter[] {
							new OleDbParameter("flow_pres", flowPres),
							new OleDbParameter("static_pressure", staticPressure),
							new OleDbParameter("remarks", remarks),
							new OleDbParameter("well_id", wellid),
							new OleDbParameter("year_mon", currentYearMon)};
						DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.Text,strCuttingsLogSheetSQL,paramUpd);
					}
					catch(Exception E)
					{
						AppFun.ErrorMsgTrans(E.Message);
					}
					// The row leaves edit mode and the grid is rebound even when the update
					// failed.
					dg1.EditItemIndex = -1;	
					BindData();					
					break;
				case "Cancel"://取消
					dg1.EditItemIndex = -1;
					BindData();
					break;
			}		
		}

		// 翻页事件
		private void dg1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			// Saves the current page's text box values before the page changes; btnSave_Click also
			// returns the page to browsing mode.
			btnSave_Click(null,null);
			dg1.CurrentPageIndex = e.NewPageIndex;
			BindData();
		}

		private void btnGenerate_Click(object sender, System.EventArgs e)
		{
			// Nothing happens unless the confirmation field holds "OK".
			if(txtConfirmResult.Text != "OK")
			{
				return;
			}

			// Uses the dropdowns rather than ViewState, so it generates the selected month even if
			// the grid has not been queried for it.
			string currentYearMon = ddlYear.SelectedValue + ddlMon.SelectedValue;		
			// Selection and action controls stay disabled while the procedure runs; the finally
			// block turns them back on.
			btnGenerate.Enabled = false;
			btnEdit.Enabled = false;
			btnQuery.Enabled = false;
			ddlOrg.Enabled = false;
			ddlYear.Enabled = false;
			ddlMon.Enabled = false;
			try
			{
				int iYear = Convert.ToInt16(currentYearMon.Substring(0,4));
				string mon = currentYearMon.Substring(4,2);
				int iMon = Convert.ToInt16(mon);
				// Months between now and the selected month; in January 2024 with 202312 selected,
				// (2024-2023)*12 + 1 - 12 = 1, which is allowed.
				int monDiff = (System.DateTime.Now.Year - iYear) * 12 + System.DateTime.Now.Month - iMon;
				
				if(monDiff >= 0 && monDiff <= 1)
				{
					// Parameters are passed in positional order: the month, two counters set to 0,
					// and the organization ID.
					OleDbParameter[] paramIns = new OleDbParameter[4]; 
					for(int i=0; i < 4; i++)
					{
						paramIns[i] = new OleDbParameter();
					}
					paramIns[0].ParameterName = "select_month";
					paramIns[0].Value = currentYearMon;
					paramIns[1].ParameterName = "success_inserted_rows";
					paramIns[1].Value = 0;
					paramIns[2].ParameterName = "all_effected_rows";
					paramIns[2].Value = 0;
					paramIns[3].ParameterName = "org_id_in";
					paramIns[3].Value = ddlOrg.SelectedValue;
					DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.StoredProcedure,"REPL_PC_WELL_INJ_MON_TEAM",paramIns);
					MessageBox.Show("注入井井史生成成功！");

					BindData();
				}
				else
				{
					MessageBox.Show("只有本月和上月能够生成井史数据!");
				}
			}
			catch(Exception E)
			{
				AppFun.ErrorMsgTrans(E.Message);
			}
			finally
			{
				// All controls are re-enabled here whatever month is selected, overriding the
				// month check that BindData applied.
				btnGenerate.Enabled = true;
				btnEdit.Enabled = true;
				btnQuery.Enabled = true;
				ddlOrg.Enabled = true;
				ddlYear.Enabled = true;
				ddlMon.Enabled = true;
			}
		}

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			// Switches to editing mode, which also locks the dropdowns so the ViewState month
			// keeps matching the rows being edited.
			SetControlEnableStatus(true);
			// Must follow SetControlEnableStatus(true), because the handler is added only while
			// Save is enabled.
			addDgClientClickEventHandler();

			try
			{
				// Swaps each row's read-only labels for text boxes in the three editable fields.
				foreach (DataGridItem di in dg1.Items)
				{
					((Label)di.FindControl("lblInjChemDaily")).Visible = false;
					((TextBox)di.FindControl("txtInjChemDaily")).Visible = true;
					((Label)di.FindControl("lblInjVolDaily")).Visible = false;
					((TextBox)di.FindControl("txtInjVolDaily")).Visible = true;
					((Label)di.FindControl("lblRemarks")).Visible = false;
					((TextBox)di.FindControl("txtRemarks")).Visible = true;					
				}
			}
			catch(Exception E1)
			{
				AppFun.ErrorMsgTrans(E1.Message);
				// Any failure while swapping controls returns the page to browsing mode.
				SetControlEnableStatus(false);
			}
		}

		private void addDgClientClickEventHandler()
		{
			string currentYearMon = (string)ViewState["YearMon"];
			// Popups are attached only in editing mode.
			if(btnSave.Enabled)
			{
				foreach (DataGridItem di in dg1.Items)
				{
					Label lbl = (Label)di.FindControl("lblWellCommonName");
					// Well ID is read from the third cell.
					string wellid = di.Cells[2].Text.Trim();
					// Builds a call such as return popup(3,"W1","202403") for item 0, well W1 and
					// month 202403.
					lbl.Attributes.Add("onclick","return popup("+Convert.ToString(di.ItemIndex+3)+",\""+wellid+"\",\""+currentYearMon+"\");");
				}
			}

		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			string currentYearMon = (string)ViewState["YearMon"];
			try
			{
				// Issues one UPDATE for every row on the current page, whether or not its values
				// changed.
				foreach (DataGridItem di in dg1.Items)
				{
					string strCuttingsLogSheetSQL = "";
					string wellid="";
					string injChemDaily="";
					string injVolDaily="";
					string remarks="";
					OleDbConnection thisConnection = new OleDbConnection(Config.EDMConnStr);
					OleDbCommand thisCommand = new OleDbCommand();
					// Well ID is read from the second cell, as in the row update command.
					wellid = di.Cells[1].Text;
					injChemDaily = ((TextBox)di.FindControl("txtInjChemDaily")).Text;
					injVolDaily = ((TextBox)di.FindControl("txtInjVolDaily")).Text;
					remarks = ((TextBox)di.FindControl("txtRemarks")).Text;
					strCuttingsLogSheetSQL = "Update pc_well_inj_monthly set INJ_CHEM_DAILY = ?";
					strCuttingsLogSheetSQL += ",inj_vol_daily = ?";
					strCuttingsLogSheetSQL += ",remarks = ?";
					strCuttingsLogSheetSQL += @" where well_id = ? and year_mon = ?";
					// Values follow the placeholder order: chemical volume, volume, remarks, well
					// ID, year-month.
					OleDbParameter[] paramUpd = new OleDbParameter[] {
						new OleDbParameter("inj_chem_daily", injChemDaily),
						new OleDbParameter("inj_vol_daily", injVolDaily),
						new OleDbParameter("remarks", remarks),
						new OleDbParameter("well_id", wellid),
						new OleDbParameter("year_mon", currentYearMon)};
					DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.Text,strCuttingsLogSheetSQL,paramUpd);
				}

				// Rebinding reloads the saved values from the database.
				BindData();
			}
			catch(Exception E)
			{
				AppFun.ErrorMsgTrans(E.Message);
			}
			finally
			{
				// Browsing mode and labels are restored even when an update failed.
				SetControlEnableStatus(false);
				foreach (DataGridItem di in dg1.Items)
				{
					((Label)di.FindControl("lblInjChemDaily")).Visible = true;
					((TextBox)di.FindControl("txtInjChemDaily")).Visible = false;
					((Label)di.FindControl("lblInjVolDaily")).Visible = true;
					((TextBox)di.FindControl("txtInjVolDaily")).Visible = false;
					((Label)di.FindControl("lblRemarks")).Visible = true;
					((TextBox)di.FindControl("txtRemarks")).Visible = false;					
				}
			}
		}

		/// <summary>
		/// Discards unsaved edits by restoring the labels and reloading the rows from the database.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			SetControlEnableStatus(false);
			try
			{
				foreach (DataGridItem di in dg1.Items)
				{
					((Label)di.FindControl("lblInjChemDaily")).Visible = true;
					((TextBox)di.FindControl("txtInjChemDaily")).Visible = false;
					((Label)di.FindControl("lblInjVolDaily")).Visible = true;
					((TextBox)di.FindControl("txtInjVolDaily")).Visible = false;
					((Label)di.FindControl("lblRemarks")).Visible = true;
					((TextBox)di.FindControl("txtRemarks")).Visible = false;					
				}

				// Runs after SetControlEnableStatus, so BindData's month check has the last say on
				// Edit and Generate.
				BindData();
			}
			catch(Exception E1)
			{
				AppFun.ErrorMsgTrans(E1.Message);
			}
		}

		/// <summary>
		/// When true, only Save and Cancel stay active and every selection and action control is
		/// locked; when false, the reverse.
		/// </summary>
		private void SetControlEnableStatus(bool bStatus)
		{
			if(bStatus)
			{
				btnEdit.Enabled = false;
				btnSave.Enabled = true;
				btnCancel.Enabled = true;
				btnQuery.Enabled = false;
				btnGenerate.Enabled = false;
				ddlYear.Enabled = false;
				ddlMon.Enabled = false;
				ddlOrg.Enabled = false;
			}
			else
			{
				btnEdit.Enabled = true;
				btnSave.Enabled = false;
				btnCancel.Enabled = false;
				btnQuery.Enabled = true;
				btnGenerate.Enabled = true;
				ddlYear.Enabled = true;
				ddlMon.Enabled = true;
				ddlOrg.Enabled = true;
			}
		}

		private void btnGenerate_PreRender(object sender, System.EventArgs e)
		{
			string currentYearMon = ddlYear.SelectedValue + ddlMon.SelectedValue;
			// Adds a client-side confirmation to Generate; if PopupConfirm returns false, the
			// postback is cancelled.
			btnGenerate.Attributes.Add("OnClick","return PopupConfirm('确实要生成该月井史数据吗？'); ");
		}

		/// <summary>
		/// Protected so the grid template can wire it; hover styling is added only in editing mode,
		/// matching the click popups.
		/// </summary>
		protected void lblWellCommonName_OnPreRender(object sender, System.EventArgs e)
		{
			Label lbl = (Label)sender;
			if(btnSave.Enabled)
			{
				lbl.Attributes.Add("onmouseenter","this.style.textDecorationUnderline=true;return SetCursorHand();");
				lbl.Attributes.Add("onmouseleave","this.style.textDecorationUnderline=false;return SetCursorDefault();");
			}
		}
	}
}
