/*
 * Shows and edits monthly production plan rows for the current user's organization in a paged
 * DataGrid, one plan month at a time. Page_Load reads the user's org ID on every request, and on
 * the first request fills the year and month selectors and calls BindData. BindData runs the
 * joined query for the selected month and rebinds dg1. Paging, query, edit, update, cancel, insert
 * and delete handlers mostly finish by calling BindData again. Because the org ID is a field set
 * in Page_Load, every later query on the request depends on Page_Load having run first.
 */
namespace OPC
{
	using System.Data.OleDb;
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using OPC.Utility;

	/// <summary>
	///	prodplan 的摘要说明。
	/// </summary>
	public class prodplan : IPage
	{
		/// <summary>
		/// Rows per grid page, used to turn page-relative indexes into row numbers and back; it has
		/// to match dg1's page size for those sums to line up.
		/// </summary>
		const int PAGEROW = 20;
		protected System.Web.UI.WebControls.Label lblHead;
		protected System.Web.UI.WebControls.Button btnQuery;
		protected System.Web.UI.WebControls.DataGrid dg1;
		protected System.Data.DataSet ds1;
		protected System.Data.DataTable dt1;
		protected System.Data.DataTable dtEntityName;
		protected System.Data.DataTable dtDrivingTypeCode;
		protected System.Web.UI.WebControls.TextBox lblPlanStimOilProdIncr;
		protected System.Web.UI.WebControls.TextBox lblPlanWaterWellStimWell;
		protected System.Web.UI.WebControls.DropDownList ddlYear;
		protected System.Web.UI.WebControls.DropDownList ddlMon;
		protected System.Web.UI.WebControls.HyperLink HyperLink2;

		string orgids = "";
		/// <summary>
		/// Org ID of the current user; it is the root of the organization subtree and the
		/// association filter in every entity query, and it stays empty if Page_Load returns early.
		/// </summary>
		string org_ID = "";

		private void Page_Load(object sender, System.EventArgs e)
		{
			// This runs on every request, including postbacks, so org_ID and orgids are set before
			// any event handler needs them.
			Config config = new Config();
			
			UserInfo ui = config.GetCurUser();
			// Only an empty org ID together with a reported error stops the load; nothing is bound
			// in that case.
			if (ui.OrgID == "" && ui.Error.Length > 0)
			{
				return;
			}
			this.org_ID = ui.OrgID;
			this.orgids = ui.TeamIDs;  
			if (!IsPostBack) 
			{
				int minDate = 0;

				int curYear = DateTime.Now.Year;
				string strSql;
				// Takes the smallest four-character year prefix of YEAR_MON stored in the plan
				// table, as the lowest year to offer.
				strSql = @"select min(substr(year_mon,0,4)) from PC_PROD_PLAN_MON";

				OleDbDataReader drReader;
				drReader = DBAccess.ExecuteReader(Config.EDMConnStr,CommandType.Text,strSql,new OleDbParameter[0]);
				while(drReader.Read())
				{
					if(!drReader.IsDBNull(0))
					{
						// A NULL result, for example from an empty table, leaves minDate at zero
						// and selects the fallback range below.
						minDate = Convert.ToInt16(drReader.GetString(0));
					}
				}
				drReader.Close();

				if(minDate != 0)
				{
					// Years are listed newest first, from next year down to the earliest stored
					// year. For example, with current year Y and earliest stored year Y-3 the list
					// is Y+1, Y, Y-1, Y-2, Y-3.
					for(int year =curYear+1;year>=minDate;year--)
					{
						ListItem item = new ListItem(year.ToString(),year.ToString());
						ddlYear.Items.Add(item);
					}
				}
				else
				{
					// With no stored plans the list is just next year, this year and last year.
					for(int year =curYear+1;year>= curYear-1;year--)
					{
						ListItem item = new ListItem(year.ToString(),year.ToString());
						ddlYear.Items.Add(item);
					}
				}
				// The default selection is the month after the current one. In December that rolls
				// over to January of next year.
				if(System.DateTime.Now.Month==12)
				{
					ddlYear.SelectedValue = Convert.ToString(curYear+1);
					ddlMon.SelectedValue="01";
				}
				else
				{
					ddlYear.SelectedValue = curYear.ToString();
					// This sets an index, not a value, so it selects the item one position after
					// the current month's number counted from zero. If the list holds months 01 to
					// 12 in order, March (3) selects "04".
					ddlMon.SelectedIndex = System.DateTime.Now.Month;
				}
				
				BindData();
			}
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(System.EventArgs e)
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
			this.dtEntityName = new System.Data.DataTable();
			this.dtDrivingTypeCode = new System.Data.DataTable();
			((System.ComponentModel.ISupportInitialize)(this.ds1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dt1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtEntityName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtDrivingTypeCode)).BeginInit();
			this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
			this.dg1.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dg1_ItemCommand);
			this.dg1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.dg1_PageIndexChanged);
			this.dg1.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dg1_ItemDataBound);
			// 
			// ds1
			// 
			this.ds1.DataSetName = "NewDataSet";
			this.ds1.Locale = new System.Globalization.CultureInfo("zh-CN");
			this.ds1.Tables.AddRange(new System.Data.DataTable[] {
																	 this.dt1,
																	 this.dtEntityName,
																	 this.dtDrivingTypeCode});
			// 
			// dt1
			// 
			this.dt1.TableName = "dt1";
			// 
			// dtEntityName
			// 
			this.dtEntityName.TableName = "dtEntityName";
			// 
			// dtDrivingTypeCode
			// 
			this.dtDrivingTypeCode.TableName = "dtDrivingTypeCode";
			this.Load += new System.EventHandler(this.Page_Load);
			((System.ComponentModel.ISupportInitialize)(this.ds1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dt1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtEntityName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtDrivingTypeCode)).EndInit();

		}
		#endregion

		/// <summary>
		/// Builds positional OleDb parameters named p0, p1 and so on. OleDb binds "?" markers by
		/// position, so the order of values must follow the order of markers in the SQL. A null
		/// value becomes DBNull.
		/// </summary>
		private static OleDbParameter[] MakeParams(params string[] values)
		{
			OleDbParameter[] parms = new OleDbParameter[values.Length];
			for (int idx = 0; idx < values.Length; idx++)
			{
				parms[idx] = new OleDbParameter("p" + idx, values[idx] == null ? (object)DBNull.Value : values[idx]);
			}
			return parms;
		}

		private void BindData()
		{
			string yearmon = "";
			// The month key is the year text followed by the month text, so its format depends on
			// the month list's values, for example "01".
			yearmon = ddlYear.SelectedValue + ddlMon.SelectedValue;

			// The four "?" markers are filled in order: org_ID for the organization subtree,
			// org_ID for project associations, org_ID for group units, and then the month key.
			string sqlstring = @"select p.ENTITY_TYPE,decode(p.entity_type,'1','组织单元','2','地质单元','3','组合单元') description,p.ENTITY_ID,e.ENTITY_NAME,p.DRIVING_TYPE_CODE,dt.DESCRIPTION dtdescription,PLAN_OIL_PROD_MON,PLAN_LIGHT_HYD_PROD_MON,PLAN_GAS_PROD_MON,PLAN_GAS_SUPPLY_MON,PLAN_GAS_EXPORT_MON,PLAN_GAS_RETURN_MON,PLAN_WATER_INJ_MON,PLAN_LIQ_PROD_MON,PLAN_NEW_PROD_WELL_NUM,PLAN_NEW_WELL_OIL_PROD_MON,PLAN_OIL_WELL_STIM_WELL_NUM,PLAN_STIM_OIL_PROD_INCR_MON,PLAN_INJ_CONVER_WELL_NUM,PLAN_INJ_CONVER_WATER_INJ_MON,PLAN_WATER_WELL_STIM_WELL_NUM,PLAN_STIM_WATER_INJ_INCR_MON,PLAN_DRILL_INFL_INJ_MON,REMARKS from PC_PROD_PLAN_MON p,pk.PC_PK_DRIVER_TYPE dt,(SELECT ENTITY_ID,ENTITY_TYPE,ENTITY_NAME FROM(select ORG_ID as ENTITY_ID,1 as ENTITY_TYPE,TRANSLATE (ORG_NAME USING CHAR_CS) AS ENTITY_NAME from pc_organization_t where org_id in (select org_id from pc_organization_t start with org_id = ? connect by prior org_id = parent_id)  UNION ALL select b.PROJECT_ID,2,TRANSLATE(b.PROJECT_NAME USING CHAR_CS) FROM CD_PROJECT_SOURCE b,pc_project_assoc b1                          where b1.org_id=?                           AND b.project_id=b1.project_id UNION ALL select GROUP_UNIT_ID,3,TRANSLATE(GROUP_UNIT_NAME USING CHAR_CS) FROM PC_GROUP_UNIT_SOURCE                          where org_id =?)) e where trim(p.DRIVING_TYPE_CODE) = dt.CODE and p.ENTITY_ID = e.ENTITY_ID and YEAR_MON = ? order by ENTITY_TYPE";	      

			try
			{		
				string curyear;
				string curmon;
				curyear = ddlYear.SelectedValue;
				curmon = ddlMon.SelectedValue;
				lblHead.Text = curyear + "年" + curmon +"月 产量运行月计划";
				// The displayed month is stored here so Update and Delete use the month the grid
				// showed, even if the selectors have been changed since.
				ViewState["YearMon"] = yearmon;
				int iyear = Convert.ToInt16(curyear);
				int  imon = Convert.ToInt16(curmon);
				// Columns 25 and 26 and the footer are shown only for the current month or the
				// next one. In December that means December of this year or January of next year.
				if(System.DateTime.Now.Month==12)
				{
					if(iyear == DateTime.Now.Year+1 && imon ==1 || iyear == DateTime.Now.Year && imon ==12)
					{
						dg1.Columns[25].Visible = true;
						dg1.Columns[26].Visible = true;
						this.dg1.ShowFooter = true;
					}
					else
					{
						dg1.Columns[25].Visible = false;
						dg1.Columns[26].Visible = false;
						dg1.ShowFooter = false;
					}
				}
				else if(iyear == DateTime.Now.Year && imon == DateTime.Now.Month || iyear == DateTime.Now.Year && imon == DateTime.Now.Month+1)
				{
					dg1.Columns[25].Visible = true;
					dg1.Columns[26].Visible = true;
					this.dg1.ShowFooter = true;
				}
				else
				{
					dg1.Columns[25].Visible = false;
					dg1.Columns[26].Visible = false;
					dg1.ShowFooter = false;
				}

				dt1.Clear();
				// The query returns a new table, and this field is replaced by it.
				dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, sqlstring, MakeParams(org_ID, org_ID, org_ID, yearmon));						 
				this.dg1.DataSource = dt1;
				
				// After a delete empties the last page, this steps back one page. Example: 41 rows
				// on page index 2, delete one, 2 * 20 >= 40, so the grid moves to page index 1.
				if (dg1.CurrentPageIndex > 0 && dg1.CurrentPageIndex * PAGEROW >= dt1.Rows.Count)
				{
					dg1.CurrentPageIndex --;
				}
				else if (dg1.PageCount == 0)
				{
					dg1.CurrentPageIndex = 0;
				}
				this.dg1.DataBind();
			}
			catch(Exception ex)
			{
				// On any failure the message goes to ErrorMsgTrans and the grid is not rebound.
				AppFun.ErrorMsgTrans(ex.Message, null);
			}
		}	 

		/// <summary>
		/// Fills the footer's entity-name list with the entities of the chosen type. It is also
		/// called directly from dg1_ItemDataBound with a null event argument, which this method
		/// never reads.
		/// </summary>
		protected void ft_ddlEntityType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//实体类型list dropdownlist 事件
			string sqlstring = "";  

			DropDownList ddlEntityType = (DropDownList) sender;
			// The name list is found through the type list's parent container, so both controls
			// must share that parent.
			DropDownList ddlEntityName = (DropDownList) ddlEntityType.Parent.FindControl("ft_ddlEntityName");

			// An empty entity type leaves the name list as it is.
			if (ddlEntityType.SelectedValue == "") 
			{
				return;
			}

			// Types 1, 2 and 3 match the entity types the grid query builds: the organization
			// subtree, projects associated with the org, and group units of the org.
			switch (ddlEntityType.SelectedValue)
			{
				case "1":
					sqlstring = "select ORG_ID ENTITY_ID,ORG_NAME ENTITY_NAME from pc_organization_t where org_id in (select org_id from pc_organization_t  start with org_id = ? connect by prior org_id = parent_id)  order by report_sequ_num";
					break;
				case "2":
					sqlstring = "select PROJECT_ID ENTITY_ID,PROJECT_NAME ENTITY_NAME from CD_PROJECT_SOURCE b,pc_project_assoc b1 " +
						" where  b1.org_id=?   " +
						" AND b.project_id=b1.project_id order by NLSSORT(PROJECT_NAME,'NLS_SORT=SCHINESE_PINYIN_M')";
					break;
				case "3":
					sqlstring = "select GROUP_UNIT_ID ENTITY_ID,GROUP_UNIT_NAME ENTITY_NAME from PC_GROUP_UNIT_SOURCE " +
						" where  org_id  = ? order by NLSSORT(GROUP_UNIT_NAME,'NLS_SORT=SCHINESE_PINYIN_M')";				
					break;
			}

			try
			{
				// Each of the three queries has one "?" marker, which takes org_ID.
				dtEntityName = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, sqlstring, MakeParams(org_ID));
				ddlEntityName.DataTextField = "ENTITY_NAME";
				ddlEntityName.DataValueField = "ENTITY_ID";
				ddlEntityName.DataSource = dtEntityName;
				ddlEntityName.DataBind();
			}
			catch(Exception ex)
			{
				AppFun.ErrorMsgTrans(ex.Message, null);
			}
		}
		/// <summary>
		/// Reloads the driver-type code table into dtDrivingTypeCode, ordered by code. It only sets
		/// the field and binds no control itself.
		/// </summary>
		private void InitDropDown()
		{


			string sqlstring = "select CODE,DESCRIPTION from PC_PK_DRIVER_TYPE order by CODE";
			try
			{
				dtDrivingTypeCode = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, sqlstring, new OleDbParameter[0]);
			}
			catch(Exception ex)
			{
				AppFun.ErrorMsgTrans(ex.Message, null);
			}
		}


		private void dg1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			// Edit mode is cleared before the page changes, so the edit index cannot point at a
			// row on a different page.
			dg1.EditItemIndex = -1;
			dg1.CurrentPageIndex = e.NewPageIndex;
			this.BindData();
		}

		private void dg1_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			try
			{
				// Header and footer items have ItemIndex -1 and get no row number. Data rows are
				// numbered across pages, for example page index 2, item 4 gives 2 * 20 + 4 + 1 =
				// 45.
				if (e.Item.ItemIndex != -1)
				{
					e.Item.Cells[0].Text = Convert.ToString(dg1.CurrentPageIndex * PAGEROW + e.Item.ItemIndex + 1);
				}
				InitDropDown();
				
				// The footer's name list is filled from its type list each time the footer is
				// bound, so the insert row always starts with matching choices.
				if (e.Item.ItemType == ListItemType.Footer)
				{
					DropDownList ddlEntityType = (DropDownList) e.Item.FindControl("ft_ddlEntityType");
					ft_ddlEntityType_SelectedIndexChanged(ddlEntityType,null);
				}
			}
			catch(Exception ex)
			{
				AppFun.ErrorMsgTrans(ex.Message, null);
			}
		}

		private void btnQuery_Click(object sender, System.EventArgs e)
		{
			// A new query starts again at the first page, because the old page index may be past
			// the end of the new result.
			dg1.CurrentPageIndex = 0;
			this.BindData();
		}

		private void dg1_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			string strSql = "";
			string yearmon;
			yearmon = ddlYear.SelectedValue + ddlMon.SelectedValue;

			switch (e.CommandName)
			{
				case "Edit":
					// DataSetIndex counts across all pages, and the modulo turns it into a row on
					// the current page. For example, 45 % 20 = 5.
					dg1.EditItemIndex = e.Item.DataSetIndex % PAGEROW;
					BindData();
					break;
				case "Update":
					//修改记录
					string ENTITY_TYPE;
					string ENTITY_ID;
					string DRIVING_TYPE_CODE;
					// The key of the row is read from the displayed text of cells 1, 3 and 5, so
					// those columns must stay read-only in edit mode and stay at these positions.
					ENTITY_TYPE = e.Item.Cells[1].Text;
					ENTITY_ID = e.Item.Cells[3].Text;
					DRIVING_TYPE_CODE = e.Item.Cells[5].Text;

					string txtPlanOilProd;//计划内原油产量
					string txtPlanLightHydProd;//计划内轻烃产量
					string txtPlanGasProd;//计划内气产量
					string txtPlanGasSupply;//计划气供量
					string txtPlanGasExport;//计划外净输气量
					string txtPlanGasReturn;//计划气返输量
					string txtPlanWaterInj;//计划注水量
					string txtPlanLiqProd;//计划内液产量
					string txtPlanNewProdWell;//计划新开采井
					string txtPlanNewWellOilProd;//计划新井年产油
					string txtPlanStimOilProdIncr;//作业增油量
					string txtPlanStimOilProdIncrMon;//作业增油量
					string txtPlanInjConverWaterInj;//注入井转注
					string txtPlanInjConverWaterInjMon;//注入井转注
					string txtPlanWaterWellStimWell;//增注井作业数
					string txtPlanStimWaterInjIncr;//作业增注
					string txtPlanDrillInflInj;//钻井液侵入量
					string txtRemarks;//备注

					// Every value is sent as the text box's string. Blank or non-numeric input is
					// passed as text and left for the database to accept or reject.
					txtPlanOilProd=((TextBox)e.Item.FindControl("txtPlanOilProd")).Text;
					txtPlanLightHydProd=((TextBox)e.Item.FindControl("txtPlanLightHydProd")).Text;
					txtPlanGasProd=((TextBox)e.Item.FindControl("txtPlanGasProd")).Text;
					txtPlanGasSupply=((TextBox)e.Item.FindControl("txtPlanGasSupply")).Text;
					txtPlanGasExport=((TextBox)e.Item.FindControl("txtPlanGasExport")).Text;
					txtPlanGasReturn=((TextBox)e.Item.FindControl("txtPlanGasReturn")).Text;
					txtPlanWaterInj=((TextBox)e.Item.FindControl("txtPlanWaterInj")).Text;
					txtPlanLiqProd=((TextBox)e.Item.FindControl("txtPlanLiqProd")).Text;
					txtPlanNewProdWell=((TextBox)e.Item.FindControl("txtPlanNewProdWell")).Text;
					txtPlanNewWellOilProd=((TextBox)e.Item.FindControl("txtPlanNewWellOilProd")).Text;
					txtPlanStimOilProdIncr=((TextBox)e.Item.FindControl("txtPlanStimOilProdIncr")).Text;
					txtPlanStimOilProdIncrMon=((TextBox)e.Item.FindControl("txtPlanStimOilProdIncrMon")).Text;
					txtPlanInjConverWaterInj=((TextBox)e.Item.FindControl("txtPlanInjConverWaterInj")).Text;
					txtPlanInjConverWaterInjMon=((TextBox)e.Item.FindControl("txtPlanInjConverWaterInjMon")).Text;
					txtPlanWaterWellStimWell=((TextBox)e.Item.FindControl("txtPlanWaterWellStimWell")).Text;
					txtPlanStimWaterInjIncr=((TextBox)e.Item.FindControl("txtPlanStimWaterInjIncr")).Text;
					txtPlanDrillInflInj=((TextBox)e.Item.FindControl("txtPlanDrillInflInj")).Text;
					txtRemarks=((TextBox)e.Item.FindControl("txtRemarks")).Text;

					//update
					strSql = "Update PC_PROD_PLAN_MON set ";
					strSql = strSql + "PLAN_OIL_PROD_MON = ?,";//计划内原油产量
					strSql = strSql + "PLAN_LIGHT_HYD_PROD_MON = ?,";//计划内轻烃产量
					strSql = strSql + "PLAN_GAS_PROD_MON = ?,";//计划内气产量
					strSql = strSql + "PLAN_GAS_SUPPLY_MON = ?,";//计划气供量
					strSql = strSql + "PLAN_GAS_EXPORT_MON = ?,";//计划外净输气量
					strSql = strSql + "PLAN_GAS_RETURN_MON = ?,";//计划气返输量
					strSql = strSql + "PLAN_WATER_INJ_MON = ?,";//计划注水量
					strSql = strSql + "PLAN_LIQ_PROD_MON = ?,";//计划内液产量
					strSql = strSql + "PLAN_NEW_PROD_WELL_NUM = ?,";//计划新开采井
					strSql = strSql + "PLAN_NEW_WELL_OIL_PROD_MON = ?,";//计划新井年产油
					strSql = strSql + "PLAN_OIL_WELL_STIM_WELL_NUM = ?,";//作业增油量
					strSql = strSql + "PLAN_STIM_OIL_PROD_INCR_MON = ?,";//作业增油量
					strSql = strSql + "PLAN_INJ_CONVER_WELL_NUM = ?,";//注入井转注
					strSql = strSql + "PLAN_INJ_CONVER_WATER_INJ_MON = ?,";//注入井转注
					strSql = strSql + "PLAN_WATER_WELL_STIM_WELL_NUM = ?,";//增注井作业数
					strSql = strSql + "PLAN_STIM_WATER_INJ_INCR_MON = ?,";//作业增注
					strSql = strSql + "PLAN_DRILL_INFL_INJ_MON = ?,";//钻井液侵入量
					strSql = strSql + "REMARKS = ?";//备注

					strSql = strSql + " where ";
					strSql = strSql + "ENTITY_TYPE = ? and ";
					strSql = strSql + "ENTITY_ID = ? and ";
					strSql = strSql + "DRIVING_TYPE_CODE = ? and ";
					strSql = strSql + "YEAR_MON = ?";
					// YEAR_MON is the month last displayed in the grid.
					yearmon = (string)ViewState["YearMon"];
					try
					{
						// Eighteen SET values come first and the four key values last, matching
						// the order of the "?" markers.
						DBAccess.ExecuteNonQuery(Config.EDMConnStr, CommandType.Text, strSql, MakeParams(
							txtPlanOilProd, txtPlanLightHydProd, txtPlanGasProd, txtPlanGasSupply, txtPlanGasExport, txtPlanGasReturn,
							txtPlanWaterInj, txtPlanLiqProd, txtPlanNewProdWell, txtPlanNewWellOilProd, txtPlanStimOilProdIncr, txtPlanStimOilProdIncrMon,
							txtPlanInjConverWaterInj, txtPlanInjConverWaterInjMon, txtPlanWaterWellStimWell, txtPlanStimWaterInjIncr, txtPlanDrillInflInj, txtRemarks,
							ENTITY_TYPE, ENTITY_ID, DRIVING_TYPE_CODE, yearmon));
					}
					catch(Exception ex)
					{
						AppFun.ErrorMsgTrans(ex.Message, null);
					}

					// Edit mode ends and the grid is rebound whether or not the update succeeded.
					dg1.EditItemIndex = -1;
					BindData();
					break;
				case "Cancel":
					//取消修改
					dg1.EditItemIndex = -1;
					BindData();
					break;
				case "Insert":
					//Insert into
					string ft_ENTITY_TYPE ;
					string ft_ENTITY_ID;
					string ft_DRIVING_TYPE_CODE;     
					string ft_txtPlanOilProd;//计划内原油产量
					string ft_txtPlanLightHydProd;//计划内轻烃产量
					string ft_txtPlanGasProd;//计划内气产量
					string ft_txtPlanGasSupply;//计划气供量
					string ft_txtPlanGasExport;//计划外净输气量
					string ft_txtPlanGasReturn;//计划气返输量
					string ft_txtPlanWaterInj;//计划注水量
					string ft_txtPlanLiqProd;//计划内液产量
					string ft_txtPlanNewProdWell;//计划新开采井
					string ft_txtPlanNewWellOilProd;//计划新井年产油
					string ft_txtPlanStimOilProdIncr;//作业增油量
					string ft_txtPlanStimOilProdIncrMon;//作业增油量
					string ft_txtPlanInjConverWaterInj;//注入井转注
					string ft_txtPlanInjConverWaterInjMon;//注入井转注
					string ft_txtPlanWaterWellStimWell;//增注井作业数
					string ft_txtPlanStimWaterInjIncr;//作业增注
					string ft_txtPlanDrillInflInj;//钻井液侵入量
					string ft_txtRemarks;//备注

					// The new row's key comes from the footer's dropdowns, and the plan values
					// come from the footer text boxes.
					ft_ENTITY_TYPE = ((DropDownList)e.Item.FindControl("ft_ddlEntityType")).SelectedValue;
					ft_ENTITY_ID = ((DropDownList)e.Item.FindControl("ft_ddlEntityName")).SelectedValue;
					ft_DRIVING_TYPE_CODE = ((DropDownList)e.Item.FindControl("ft_ddlDrivingTypeCode")).SelectedValue;
					ft_txtPlanOilProd=((TextBox)e.Item.FindControl("ft_txtPlanOilProd")).Text;
					ft_txtPlanLightHydProd=((TextBox)e.Item.FindControl("ft_txtPlanLightHydProd")).Text;
					ft_txtPlanGasProd=((TextBox)e.Item.FindControl("ft_txtPlanGasProd")).Text;
					ft_txtPlanGasSupply=((TextBox)e.Item.FindControl("ft_txtPlanGasSupply")).Text;
					ft_txtPlanGasExport=((TextBox)e.Item.FindControl("ft_txtPlanGasExport")).Text;
					ft_txtPlanGasReturn=((TextBox)e.Item.FindControl("ft_txtPlanGasReturn")).Text;
					ft_txtPlanWaterInj=((TextBox)e.Item.FindControl("ft_txtPlanWaterInj")).Text;
					ft_txtPlanLiqProd=((TextBox)e.Item.FindControl("ft_txtPlanLiqProd")).Text;
					ft_txtPlanNewProdWell=((TextBox)e.Item.FindControl("ft_txtPlanNewProdWell")).Text;
					ft_txtPlanNewWellOilProd=((TextBox)e.Item.FindControl("ft_txtPlanNewWellOilProd")).Text;
					ft_txtPlanStimOilProdIncr=((TextBox)e.Item.FindControl("ft_txtPlanStimOilProdIncr")).Text;
					ft_txtPlanStimOilProdIncrMon=((TextBox)e.Item.FindControl("ft_txtPlanStimOilProdIncrMon")).Text;
					ft_txtPlanInjConverWaterInj=((TextBox)e.Item.FindControl("ft_txtPlanInjConverWaterInj")).Text;
					ft_txtPlanInjConverWaterInjMon=((TextBox)e.Item.FindControl("ft_txtPlanInjConverWaterInjMon")).Text;
					ft_txtPlanWaterWellStimWell=((TextBox)e.Item.FindControl("ft_txtPlanWaterWellStimWell")).Text;
					ft_txtPlanStimWaterInjIncr=((TextBox)e.Item.FindControl("ft_txtPlanStimWaterInjIncr")).Text;
					ft_txtPlanDrillInflInj=((TextBox)e.Item.FindControl("ft_txtPlanDrillInflInj")).Text;
					ft_txtRemarks=((TextBox)e.Item.FindControl("ft_txtRemarks")).Text;

					// The column list starts with the four key columns and then the eighteen plan
					// values. The parameters below follow the same order, 22 in all.
					strSql = "insert into pc_prod_plan_mon (ENTITY_TYPE, ENTITY_ID, DRIVING_TYPE_CODE,YEAR_MON, PLAN_OIL_PROD_MON,PLAN_LIGHT_HYD_PROD_MON,PLAN_GAS_PROD_MON,PLAN_GAS_SUPPLY_MON,PLAN_GAS_EXPORT_MON,PLAN_GAS_RETURN_MON,PLAN_WATER_INJ_MON,PLAN_LIQ_PROD_MON,PLAN_NEW_PROD_WELL_NUM,PLAN_NEW_WELL_OIL_PROD_MON,PLAN_OIL_WELL_STIM_WELL_NUM,PLAN_STIM_OIL_PROD_INCR_MON,PLAN_INJ_CONVER_WELL_NUM,PLAN_INJ_CONVER_WATER_INJ_MON,PLAN_WATER_WELL_STIM_WELL_NUM,PLAN_STIM_WATER_INJ_INCR_MON,PLAN_DRILL_INFL_INJ_MON,REMARKS) values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
					try
					{
						//有数据行处于编辑状态，不能插入
						if (dg1.EditItemIndex != -1)
						{
							MessageBox.Show("有数据行处于编辑状态，不能插入!");
							return;
						}

						// Unlike Update and Delete, the month here is taken from the current
						// selectors, not from ViewState.
						DBAccess.ExecuteNonQuery(Config.EDMConnStr, CommandType.Text, strSql, MakeParams(
							ft_ENTITY_TYPE, ft_ENTITY_ID, ft_DRIVING_TYPE_CODE, yearmon,
							ft_txtPlanOilProd, ft_txtPlanLightHydProd, ft_txtPlanGasProd, ft_txtPlanGasSupply, ft_txtPlanGasExport, ft_txtPlanGasReturn,
							ft_txtPlanWaterInj, ft_txtPlanLiqProd, ft_txtPlanNewProdWell, ft_txtPlanNewWellOilProd, ft_txtPlanStimOilProdIncr, ft_txtPlanStimOilProdIncrMon,
							ft_txtPlanInjConverWaterInj, ft_txtPlanInjConverWaterInjMon, ft_txtPlanWaterWellStimWell, ft_txtPlanStimWaterInjIncr, ft_txtPlanDrillInflInj, ft_txtRemarks));
						BindData();
					}
					catch(Exception ex)
					{
						AppFun.ErrorMsgTrans(ex.Message, null);
					}
					this.BindData();
					break;
				case "Delete":

					// Deleting is also refused while any row is in edit mode.
					if (dg1.EditItemIndex != -1)
					{
						MessageBox.Show("有数据行处于编辑状态，不能删除!");
						return;
					}
					
					string deletesql = "";

					string ENTITY_TYPE1;
					string ENTITY_ID1;
					string DRIVING_TYPE_CODE1;
					ENTITY_TYPE1 = e.Item.Cells[1].Text;
					ENTITY_ID1 = e.Item.Cells[3].Text;
					DRIVING_TYPE_CODE1 = e.Item.Cells[5].Text;

					// The row's key comes from the same cells as in Update, and the month comes
					// from ViewState.
					yearmon = (string)ViewState["YearMon"];
					deletesql = "delete from PC_PROD_PLAN_MON where ENTITY_TYPE = ? and ENTITY_ID = ? and DRIVING_TYPE_CODE = ? and YEAR_MON = ?" ;  
					
					try
					{
						DBAccess.ExecuteNonQuery(Config.EDMConnStr, CommandType.Text, deletesql, MakeParams(ENTITY_TYPE1, ENTITY_ID1, DRIVING_TYPE_CODE1, yearmon));
						dg1.EditItemIndex = -1 ;				
					}
					catch(Exception ex)
					{
						// The extra text passed to the error handler names the related monthly
						// plans, which may be why a delete fails.
						AppFun.ErrorMsgTrans(ex.Message, "产量构成运行月计、注入量构成运行月计划和注入驱油剂月计划");
					}
					this.BindData();
					break;
			}
		}
	}
}
