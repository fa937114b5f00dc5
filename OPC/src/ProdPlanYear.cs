/*
 * Lists, edits, inserts and deletes the yearly plan rows in PC_PROD_PLAN_YEAR for the current
 * user's organization and a chosen report year. Page_Load reads the organization ID, fills the
 * year list on the first request, and calls BindData. BindData runs a join query and binds it to
 * dg1. Each grid event (query, paging, edit, update, cancel, insert, delete) changes the grid
 * state and then calls BindData again. BindData saves the year it bound in ViewState. Update and
 * Delete use that saved year, while Insert uses the year drop-down.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
using OPC.Utility;

namespace OPC
{
	public class ProdPlanYear : IPage
	{
		/// <summary>
		/// Paged grid. The row numbering, page correction and edit index all assume 10 rows per
		/// page.
		/// </summary>
		protected System.Web.UI.WebControls.DataGrid dg1;
		protected System.Web.UI.WebControls.Label lblHead;
		/// <summary>
		/// DataSet that InitializeComponent registers dt1, dtEntityName and dtDrivingTypeCode in.
		/// The later queries replace those fields with new tables, so the fields no longer point at
		/// the registered ones.
		/// </summary>
		protected System.Data.DataSet ds1;
		protected System.Data.DataTable dt1;
		protected System.Data.DataTable dtEntityName;
		protected System.Web.UI.WebControls.DropDownList ddlMon;
		protected System.Web.UI.WebControls.Button btnQuery;
		protected System.Web.UI.WebControls.DropDownList ddlYear;
		protected System.Data.DataTable dtDrivingTypeCode;
		/// <summary>
		/// Set on every request from the current user and bound into each entity query in place of
		/// its org_id placeholders.
		/// </summary>
		string org_ID = "";

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Returns early only when the organization ID is empty and an error text is present.
			// An empty ID with no error carries on with org_ID empty.
			UserInfo user = new Config().GetCurUser();
			if ( (user.OrgID == "") && (user.Error.Length>0))
			{
				return;
			}
			org_ID = user.OrgID;

			// 在此处放置用户代码以初始化页面
			if (!this.Page.IsPostBack)
			{

				// Stays 0 when the table has no rows, because min() then yields a single NULL that
				// the IsDBNull check skips.
				int minRpt = 0;
				int curYear = DateTime.Now.Year;
				string strSQL = "select min(RPT_YEAR) from PC_PROD_PLAN_YEAR";
	
				// RPT_YEAR is read with GetString, so the minimum is compared as text before
				// Convert.ToInt16 parses it.
				OleDbDataReader reader = DBAccess.ExecuteReader(Config.EDMConnStr,CommandType.Text ,strSQL, new OleDbParameter[]{});
				while(reader.Read()) 
				{
					if( !reader.IsDBNull(0) )
						minRpt = Convert.ToInt16(reader.GetString(0));
				}
				reader.Close();					

				if(minRpt != 0)
				{
					// Lists years from next year down to one year before the earliest stored year.
					// For example, if the earliest year is three years ago, the list holds six
					// entries.
					for(int i = curYear+1;i >= minRpt - 1; i--)
					{
						ListItem li = new ListItem(i.ToString(), i.ToString());
						ddlYear.Items.Add(li);		
					}
				}
				else
				{
					// With no stored years the list holds only next year and the current year.
					for(int i = curYear+1;i >= curYear ; i--)
					{
						ListItem li = new ListItem(i.ToString(), i.ToString());
						ddlYear.Items.Add(li);		
					}
				}

				// Defaults to next year. BindData then shows columns 17 and 18 and the footer.
				ddlYear.SelectedValue = Convert.ToString(curYear+1);

				// Binds only on the first request. Postbacks rebind through their event handlers.
				this.BindData();
			}
		}

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// InitializeComponent attaches Page_Load and the grid handlers before base.OnInit, so they
		/// are in place before the Load event fires.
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
		/// Rebuilds the grid for the selected year, sets its heading and column visibility, and
		/// records the bound year. Every grid handler calls this after changing state.
		/// </summary>
		private void BindData()
		{
			string strSQL;
			int IYear;

			// The inline view e gathers three kinds of entity: organization units in the subtree
			// under org_ID (CONNECT BY on parent_id), projects linked to org_ID, and group units
			// of org_ID. These are tagged 1, 2 and 3, and decode turns the tag into a description.
			// Plan rows match on ENTITY_ID and on the trimmed drive code.
			strSQL = "select p.ENTITY_TYPE,decode(p.entity_type,'1','组织单元','2','地质单元','3','组合单元') description,p.ENTITY_ID,e.ENTITY_NAME,p.DRIVING_TYPE_CODE,dt.description dtdescription,to_char(p.COMPILE_DATE,'yyyy-mm-dd') as COMPILE_DATE,p.CALIBRATION_GAS_RATE,p.CALIBRATION_OIL_RATE,p.PROD_OIL_YEAR,p.INJ_WATER_YEAR,p.NEW_WELL_PROD_OIL_YEAR,p.INCR_OIL_YEAR,p.WATER_CUT_MID_YEAR,p.WATER_CUT_END_YEAR,p.REMARKS from PC_PROD_PLAN_YEAR p,pk.PC_PK_DRIVER_TYPE dt,(SELECT ENTITY_ID,ENTITY_TYPE,ENTITY_NAME FROM(select ORG_ID as ENTITY_ID,1 as ENTITY_TYPE,TRANSLATE (ORG_NAME USING CHAR_CS) AS ENTITY_NAME from pc_organization_t where org_id in (select org_id from pc_organization_t  start with org_id = ? connect by prior org_id = parent_id)  UNION ALL  select b.PROJECT_ID,2,TRANSLATE(b.PROJECT_NAME USING CHAR_CS) FROM CD_PROJECT_SOURCE b,pc_project_assoc b1                          where b1.org_id=?                           AND b.project_id=b1.project_id UNION ALL  select GROUP_UNIT_ID,3,TRANSLATE(GROUP_UNIT_NAME USING CHAR_CS) FROM PC_GROUP_UNIT_SOURCE                          where org_id =?)) e where trim(p.DRIVING_TYPE_CODE) = dt.code and p.ENTITY_ID = e.ENTITY_ID and p.RPT_YEAR = ? order by ENTITY_TYPE,ENTITY_ID,DRIVING_TYPE_CODE";
			// Bound by position: the three org_ID values fill the three subqueries in order, and
			// the year fills the final RPT_YEAR placeholder.
			OleDbParameter[] sqlParams = new OleDbParameter[]{
				new OleDbParameter("ORG_ID1", org_ID),
				new OleDbParameter("ORG_ID2", org_ID),
				new OleDbParameter("ORG_ID3", org_ID),
				new OleDbParameter("RPT_YEAR", ddlYear.SelectedValue)};

			try
			{					
				lblHead.Text = ddlYear.SelectedValue + "年  配产配注年计划";
				IYear = Convert.ToInt16(ddlYear.SelectedValue);
				// Columns 17 and 18 and the footer appear only when the selected year is exactly
				// one past the current year.
				if(IYear - DateTime.Now.Year == 1)
				{
					dg1.Columns[17].Visible = true;
					dg1.Columns[18].Visible = true;
					dg1.ShowFooter = true;
				}
				else
				{
					dg1.Columns[17].Visible = false;
					dg1.Columns[18].Visible = false;
					dg1.ShowFooter = false;
				}

				dt1.Clear();
				dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strSQL, sqlParams);
				dg1.DataSource = this.dt1;
					
				//调整DataGrid页面的当前页，防止数据已经不存在的情况
				if(dg1.CurrentPageIndex>0 && dg1.CurrentPageIndex*10 >= dt1.Rows.Count)
					dg1.CurrentPageIndex--;
				else
					if(dg1.PageCount==0) 
					dg1.CurrentPageIndex =0;
				dg1.DataBind();
				// Update and Delete target this year, not the drop-down, so a year changed without
				// pressing Query cannot redirect their writes.
				ViewState["BoundYear"] = ddlYear.SelectedValue;
			}
			catch(Exception ex)
			{
				// On failure the grid is not rebound, and the error goes to AppFun.ErrorMsgTrans.
				AppFun.ErrorMsgTrans(ex.Message,null);
			}

		}

		//Footer Item 改变事件-----某一组织单元
		protected void ft_ddlEntityType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string sqlTmp="";
			DropDownList ddlEntityType = (DropDownList) sender;
			// Finds the entity-name list in the same parent control as the type list that raised
			// the event.
			DropDownList ft_ddlEntityName = (DropDownList) ddlEntityType.Parent.FindControl("ft_ddlEntityName");

			// An empty type leaves the name list unchanged.
			if(ddlEntityType.SelectedValue=="")
				return;

			switch(ddlEntityType.SelectedValue)
			{
				case "1":
					// Each query binds its single placeholder to org_ID. Type 1 takes the whole
					// organization subtree in report sequence order; types 2 and 3 sort by pinyin
					// name.
					sqlTmp ="select ORG_ID ENTITY_ID,ORG_NAME ENTITY_NAME from pc_organization_t where org_id in (select org_id from pc_organization_t  start with org_id = ? connect by prior org_id = parent_id)  order by report_sequ_num";
					break;
				case "2":
					sqlTmp = "select PROJECT_ID ENTITY_ID,PROJECT_NAME ENTITY_NAME from CD_PROJECT_SOURCE b,pc_project_assoc b1  where  b1.org_id=?    AND b.project_id=b1.project_id order by NLSSORT(PROJECT_NAME,'NLS_SORT=SCHINESE_PINYIN_M')";
					break;
				case "3":
					sqlTmp = "select GROUP_UNIT_ID ENTITY_ID,GROUP_UNIT_NAME ENTITY_NAME from PC_GROUP_UNIT_SOURCE  where  org_id  = ? order by NLSSORT(GROUP_UNIT_NAME,'NLS_SORT=SCHINESE_PINYIN_M')";
					break;
				default:
					break;

			}

			try
			{
				// The IDs and names loaded here supply the value and text of ft_ddlEntityName,
				// which Insert later reads as ENTITY_ID.
				this.dtEntityName = DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,sqlTmp,new OleDbParameter[]{ new OleDbParameter("ORG_ID", org_ID) });
				
				ft_ddlEntityName.DataTextField = "ENTITY_NAME";
				ft_ddlEntityName.DataValueField = "ENTITY_ID";
				ft_ddlEntityName.DataSource =dtEntityName;
				ft_ddlEntityName.DataBind();

			}
			catch(Exception ex)
			{
				AppFun.ErrorMsgTrans(ex.Message,null);
			}
		}

		/// <summary>
		/// Loads the drive-type codes and descriptions, sorted by description, into
		/// dtDrivingTypeCode. The table is replaced on every call.
		/// </summary>
		private void InitDropDown()
		{
			string sqlTmp="select code,description from pk.PC_PK_DRIVER_TYPE where code is not null order by description";

			try
			{
				this.dtDrivingTypeCode = DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,sqlTmp);
			}
			catch(Exception ex)
			{
				AppFun.ErrorMsgTrans(ex.Message,null);
			}
		}

		//查询
		private void btnQuery_Click(object sender, System.EventArgs e)
		{
			// Starts the newly queried year at its first page.
			dg1.CurrentPageIndex = 0;
			BindData();
		}
		//翻页
		private void dg1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			// Leaves edit mode, because the edit index is relative to the page and would point at
			// another row after the page changes.
			dg1.EditItemIndex = -1;
			dg1.CurrentPageIndex = e.NewPageIndex;
			BindData();
		}

		//绑定数据时
		private void dg1_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			try
			{
				if (e.Item.ItemIndex != -1)
				{
					// Header and footer have ItemIndex -1 and keep their text. Data rows get a
					// running number: on page 2, item 3 shows 2*10+3+1 = 24.
					e.Item.Cells[0].Text = Convert.ToString(dg1.CurrentPageIndex*10 + e.Item.ItemIndex + 1);
				}
				// Walks every row already added to dg1.Items and attaches the client-side calendar
				// popup to each edit row's compile-date box.
				foreach(DataGridItem dgi in dg1.Items)
				{
					TextBox txtCalendar = (TextBox)dgi.FindControl("txtCompileDate");
					if(txtCalendar != null)
					{
						txtCalendar.Attributes.Add("onclick", "showCalendar(this,this,'yyyymmdd','cn',0,1);");
					}
				}
				// Runs for every bound item, reloading the drive-type table each time.
				this.InitDropDown();
				if(e.Item.ItemType == ListItemType.Footer)
				{
					DropDownList dropDownList = (DropDownList)e.Item.FindControl("ft_ddlEntityType"); 
					// Fills the footer's entity-name list to match the type list's initial
					// selection. Null EventArgs is accepted because the handler does not read it.
					ft_ddlEntityType_SelectedIndexChanged(dropDownList,null);
				}
			}
			catch(Exception ex)
			{
				AppFun.ErrorMsgTrans(ex.Message,null);
			}
		}

		//点击DataGrid事件 编辑/更新/插入/删除/取消
		private void dg1_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{

			string strSQL="";
			string strENTITY_TYPE,strENTITY_ID,strDRIVING_TYPE_CODE,strCOMPILE_DATE,strCALIBRATION_GAS_RATE,strCALIBRATION_OIL_RATE,strPROD_OIL_YEAR,strINJ_WATER_YEAR,strNEW_WELL_PROD_OIL_YEAR,strINCR_OIL_YEAR,strCWATER_CUT_MID_YEAR,strCWATER_CUT_END_YEAR,strREMARKS ;
			OleDbParameter[] sqlParams;

			switch (e.CommandName)
			{
				case "Edit":
					// DataSetIndex counts rows across all pages, so % 10 turns it into an index
					// within the page. For example, row 23 becomes 3 on page 2.
					dg1.EditItemIndex = e.Item.DataSetIndex % 10;
					this.BindData();
					break;
				case "Update":
					// Key values come from grid cells 3, 1 and 5 (entity ID, entity type, drive
					// code). The edited values come from the row's text boxes.
					strENTITY_ID = e.Item.Cells[3].Text; 
					strENTITY_TYPE = e.Item.Cells[1].Text;
					strDRIVING_TYPE_CODE = e.Item.Cells[5].Text;
					strCOMPILE_DATE = ((TextBox)e.Item.FindControl("txtCompileDate")).Text;
					strCALIBRATION_GAS_RATE = ((TextBox)e.Item.FindControl("txtCalibrationGasRate")).Text;
					strCALIBRATION_OIL_RATE = ((TextBox)e.Item.FindControl("txtCalibrationOilRate")).Text;
					strPROD_OIL_YEAR = ((TextBox)e.Item.FindControl("txtProdOilYear")).Text;
					strINJ_WATER_YEAR = ((TextBox)e.Item.FindControl("txtInjWaterYear")).Text;
					strNEW_WELL_PROD_OIL_YEAR = ((TextBox)e.Item.FindControl("txtNewWellProdOilYear")).Text;
					strINCR_OIL_YEAR = ((TextBox)e.Item.FindControl("txtIncrOilYear")).Text;	
					strCWATER_CUT_MID_YEAR = ((TextBox)e.Item.FindControl("txtWaterCutMidYear")).Text;						 							
					strCWATER_CUT_END_YEAR = ((TextBox)e.Item.FindControl("txtWaterCutEndYear")).Text;	
					strREMARKS = ((TextBox)e.Item.FindControl("txtRemarks")).Text;										 

					// The SET list writes the key columns back with the same values the WHERE
					// clause matches on.
					strSQL = "Update PC_PROD_PLAN_YEAR set ENTITY_ID = ?";
					strSQL = strSQL + ",ENTITY_TYPE = ?";
					strSQL = strSQL + ",DRIVING_TYPE_CODE = ?";
					strSQL = strSQL + ",RPT_YEAR = ?";
					strSQL = strSQL + ",COMPILE_DATE = to_date(?,'yyyy-mm-dd')";
					strSQL = strSQL + ",CALIBRATION_GAS_RATE = ?";
					strSQL = strSQL + ",CALIBRATION_OIL_RATE = ?";
					strSQL = strSQL + ",PROD_OIL_YEAR = ?";
					strSQL = strSQL + ",INJ_WATER_YEAR = ?";
					strSQL = strSQL + ",NEW_WELL_PROD_OIL_YEAR = ?";
					strSQL = strSQL + ",INCR_OIL_YEAR = ?";
					strSQL = strSQL + ",WATER_CUT_MID_YEAR = ?";
					strSQL = strSQL + ",WATER_CUT_END_YEAR = ?";
					strSQL = strSQL + ",REMARKS = ?";

					// The WHERE clause matches on entity, type, drive code and RPT_YEAR, so only
					// the displayed year's row receives these values.
					strSQL = strSQL + " where ENTITY_ID = ?";
					strSQL = strSQL + " and ENTITY_TYPE = ?";
					strSQL = strSQL + " and DRIVING_TYPE_CODE = ?";
					strSQL = strSQL + " and RPT_YEAR = ?";
					// Positional binding: the first fourteen values fill the SET list in order and
					// the last four repeat the key for the WHERE clause, so adding a column means
					// inserting its parameter at the matching position.
					sqlParams = new OleDbParameter[]{
						new OleDbParameter("ENTITY_ID", strENTITY_ID),
						new OleDbParameter("ENTITY_TYPE", strENTITY_TYPE),
						new OleDbParameter("DRIVING_TYPE_CODE", strDRIVING_TYPE_CODE),
						new OleDbParameter("RPT_YEAR", Convert.ToString(ViewState["BoundYear"])),
						new OleDbParameter("COMPILE_DATE", strCOMPILE_DATE),
						new OleDbParameter("CALIBRATION_GAS_RATE", strCALIBRATION_GAS_RATE),
						new OleDbParameter("CALIBRATION_OIL_RATE", strCALIBRATION_OIL_RATE),
						new OleDbParameter("PROD_OIL_YEAR", strPROD_OIL_YEAR),
						new OleDbParameter("INJ_WATER_YEAR", strINJ_WATER_YEAR),
						new OleDbParameter("NEW_WELL_PROD_OIL_YEAR", strNEW_WELL_PROD_OIL_YEAR),
						new OleDbParameter("INCR_OIL_YEAR", strINCR_OIL_YEAR),
						new OleDbParameter("WATER_CUT_MID_YEAR", strCWATER_CUT_MID_YEAR),
						new OleDbParameter("WATER_CUT_END_YEAR", strCWATER_CUT_END_YEAR),
						new OleDbParameter("REMARKS", strREMARKS),
						new OleDbParameter("W_ENTITY_ID", strENTITY_ID),
						new OleDbParameter("W_ENTITY_TYPE", strENTITY_TYPE),
						new OleDbParameter("W_DRIVING_TYPE_CODE", strDRIVING_TYPE_CODE),
						new OleDbParameter("W_RPT_YEAR", Convert.ToString(ViewState["BoundYear"]))};
					try
					{
						DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.Text,strSQL,sqlParams);
					}
					catch(Exception ex)
					{
						AppFun.ErrorMsgTrans(ex.Message,null);
					}
					// Edit mode ends and the grid rebinds even when the update failed.
					dg1.EditItemIndex = -1;
					this.BindData();
					break;
				case "Cancel":
					dg1.EditItemIndex = -1;
					this.BindData();
					break;
				case "Insert":

					// Values come from the footer's controls. The year here comes from ddlYear
					// rather than the saved BoundYear.
					strENTITY_TYPE = ((DropDownList)e.Item.FindControl("ft_ddlEntityType")).SelectedValue;
					strENTITY_ID = ((DropDownList)e.Item.FindControl("ft_ddlEntityName")).SelectedValue; 
					strDRIVING_TYPE_CODE = ((DropDownList)e.Item.FindControl("ft_ddlDrivingTypeCode")).SelectedValue;
					strCOMPILE_DATE = ((TextBox)e.Item.FindControl("ft_txtCompileDate")).Text;
					strCALIBRATION_GAS_RATE = ((TextBox)e.Item.FindControl("ft_txtCalibrationGasRate")).Text;
					strCALIBRATION_OIL_RATE = ((TextBox)e.Item.FindControl("ft_txtCalibrationOilRate")).Text;
					strPROD_OIL_YEAR = ((TextBox)e.Item.FindControl("ft_txtProdOilYear")).Text;
					strINJ_WATER_YEAR = ((TextBox)e.Item.FindControl("ft_txtInjWaterYear")).Text;
					strNEW_WELL_PROD_OIL_YEAR = ((TextBox)e.Item.FindControl("ft_txtNewWellProdOilYear")).Text;
					strINCR_OIL_YEAR = ((TextBox)e.Item.FindControl("ft_txtIncrOilYear")).Text;
					strCWATER_CUT_MID_YEAR = ((TextBox)e.Item.FindControl("ft_txtWaterCutMidYear")).Text;						 							
					strCWATER_CUT_END_YEAR = ((TextBox)e.Item.FindControl("ft_txtWaterCutEndYear")).Text;	
					strREMARKS = ((TextBox)e.Item.FindControl("ft_txtRemarks")).Text;						 
					strSQL = "insert into PC_PROD_PLAN_YEAR (ENTITY_TYPE,ENTITY_ID,DRIVING_TYPE_CODE,RPT_YEAR,COMPILE_DATE,CALIBRATION_GAS_RATE,CALIBRATION_OIL_RATE,PROD_OIL_YEAR,INJ_WATER_YEAR,NEW_WELL_PROD_OIL_YEAR,INCR_OIL_YEAR,WATER_CUT_MID_YEAR,WATER_CUT_END_YEAR,REMARKS) values (" ;
					strSQL = strSQL + "?,?,?,?,to_date(?,'yyyy-mm-dd')";
					strSQL = strSQL + ",?,?,?";
					strSQL = strSQL + ",?,?";
					strSQL = strSQL + ",?,?";
					strSQL = strSQL + ",?,?)";
					sqlParams = new OleDbParameter[]{
						new OleDbParameter("ENTITY_TYPE", strENTITY_TYPE),
						new OleDbParameter("ENTITY_ID", strENTITY_ID),
						new OleDbParameter("DRIVING_TYPE_CODE", strDRIVING_TYPE_CODE),
						new OleDbParameter("RPT_YEAR", ddlYear.SelectedValue),
						new OleDbParameter("COMPILE_DATE", strCOMPILE_DATE),
						new OleDbParameter("CALIBRATION_GAS_RATE", strCALIBRATION_GAS_RATE),
						new OleDbParameter("CALIBRATION_OIL_RATE", strCALIBRATION_OIL_RATE),
						new OleDbParameter("PROD_OIL_YEAR", strPROD_OIL_YEAR),
						new OleDbParameter("INJ_WATER_YEAR", strINJ_WATER_YEAR),
						new OleDbParameter("NEW_WELL_PROD_OIL_YEAR", strNEW_WELL_PROD_OIL_YEAR),
						new OleDbParameter("INCR_OIL_YEAR", strINCR_OIL_YEAR),
						new OleDbParameter("WATER_CUT_MID_YEAR", strCWATER_CUT_MID_YEAR),
						new OleDbParameter("WATER_CUT_END_YEAR", strCWATER_CUT_END_YEAR),
						new OleDbParameter("REMARKS", strREMARKS)};
	
					try
					{
						// While a row is being edited, the break leaves the switch from inside the
						// try, so no insert runs and BindData is skipped.
						if(dg1.EditItemIndex!=-1)
						{
							MessageBox.Show("有数据行处于编辑状态，不能插入!");
							break;
						}
						DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.Text,strSQL,sqlParams);
					}
					catch(Exception ex)
					{
						AppFun.ErrorMsgTrans(ex.Message,null);
					}
					this.BindData(); 
					break;
				case "Delete":
					// Deletion is refused while any row is in edit mode, and the grid is not
					// rebound.
					if(dg1.EditItemIndex!=-1)
					{
						MessageBox.Show("有数据行处于编辑状态，不能删除!");
						break;
					}
					// The key comes from the same cells as Update, combined with the saved
					// BoundYear, so only the displayed year's row is removed.
					strENTITY_TYPE = e.Item.Cells[1].Text;
					strENTITY_ID = e.Item.Cells[3].Text;
					strDRIVING_TYPE_CODE = e.Item.Cells[5].Text;
					strSQL="delete from PC_PROD_PLAN_YEAR where ENTITY_TYPE=? and ENTITY_ID = ? and DRIVING_TYPE_CODE = ? and RPT_YEAR = ?";
					sqlParams = new OleDbParameter[]{
						new OleDbParameter("ENTITY_TYPE", strENTITY_TYPE),
						new OleDbParameter("ENTITY_ID", strENTITY_ID),
						new OleDbParameter("DRIVING_TYPE_CODE", strDRIVING_TYPE_CODE),
						new OleDbParameter("RPT_YEAR", Convert.ToString(ViewState["BoundYear"]))};
					try
					{
						DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.Text,strSQL,sqlParams);
						dg1.EditItemIndex = -1;
                    }
					catch(Exception ex)
					{
						// Passes a context text along with the error message.
						AppFun.ErrorMsgTrans(ex.Message,"措施（新井）年计划和注入驱油剂年计划数据");
					}
					this.BindData();
					break;
				default:
					break;
			}

		}

		/// <summary>
		/// Gives the footer's compile-date box the same calendar popup that the item-bound handler
		/// attaches to edit rows.
		/// </summary>
		protected void ft_txtCompileDate_PreRender(object sender, System.EventArgs e)
		{
			TextBox txtCalendar = (TextBox)sender; 
			txtCalendar.Attributes.Add("onclick","showCalendar(this,this,'yyyymmdd','cn',0,1);");
		}




	}
}
