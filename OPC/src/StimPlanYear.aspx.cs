/*
 * Runs a yearly plan page for well treatments and new wells: it lists plan rows for one year and
 * lets next year's rows be edited, inserted and deleted. Page_Load sets org_ID on every request
 * and, on first load, fills ddlYear and calls BindData. BindData runs the scoped query, toggles
 * the edit columns and footer, and stores the shown year in ViewState["BoundYear"]. The footer's
 * cascading dropdowns (entity type, entity name, driving type, treatment subtype) are filled
 * through ft_ddlEntityType_SelectedIndexChanged. Grid commands write to PC_STIM_PLAN_YEAR and then
 * call BindData again so the grid matches the table.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Data.OleDb;
using OPC.Utility;
using TWSBLogic;

namespace OPC
{
	/// <summary>
	/// Yearly well-treatment and new-well plan page. Every query is scoped to org_ID; updates and
	/// deletes are keyed by the year the grid shows, inserts by the year selected in ddlYear.
	/// </summary>
	public class StimPlanYear : OPC.IPage
	{
		protected System.Web.UI.WebControls.DataGrid dg1;
		protected System.Web.UI.WebControls.Button btnQuery;
		protected System.Web.UI.WebControls.Label lblHead;
		protected System.Web.UI.WebControls.DropDownList ddlYear;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.DropDownList ddlDrivingTypeCode;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.DropDownList ddlEntityID;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.DropDownList ddlEntityType;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Button btnInsert;
		protected System.Web.UI.WebControls.Label Label7;
		protected System.Web.UI.WebControls.Label Label6;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.DropDownList ddlStimKeyID;
		protected System.Web.UI.WebControls.TextBox txtWellNum;
		protected System.Web.UI.WebControls.TextBox txtIncrOilYear;
		protected System.Web.UI.WebControls.TextBox txtRemarks;
		protected System.Data.DataSet ds1;
		protected System.Data.DataTable dt1;
		protected System.Data.DataTable dtEntityName;
		protected System.Data.DataTable dtDrivingTypeCode;
		protected System.Data.DataTable dtStimuSubType;

		/// <summary>
		/// Reset to empty on every request and set in Page_Load; ASP.NET raises Load before
		/// postback control events, so the click and grid handlers see the current user's org.
		/// </summary>
		string org_ID = "";
			
		/// <summary>
		/// When OrgID is empty and an error text is present, returns before org_ID or the year list
		/// is set. With an empty OrgID and no error text, it goes on with org_ID left empty.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			UserInfo userInfo = new Config().GetCurUser();
			if (userInfo.OrgID == "" && userInfo.Error.Length > 0)
			{
				return;
			}
			org_ID = userInfo.OrgID;	

			// The year list and first binding are built only on the first request; postbacks keep
			// the list and grid state from ViewState.
			if (!Page.IsPostBack) 
			{
				int nMinYear=0;
				int nMaxYear=DateTime.Now.Year;
				// The minimum year comes from the whole table, not only rows for org_ID; the
				// column is read as a string and parsed with Convert.ToInt16.
				string sql="select min(RPT_YEAR) from PC_STIM_PLAN_YEAR";
				OleDbDataReader rd=DBAccess.ExecuteReader(Config.EDMConnStr,CommandType.Text,sql);
				while(rd.Read())
				{
					if(!rd.IsDBNull(0))
					{
						nMinYear=Convert.ToInt16(rd.GetString(0));
					}
				}
				rd.Close();
				if(nMinYear!=0)
				{
					// Lists years from next year down to one year before the earliest stored year,
					// newest first. Example: earliest 2015, current 2024 gives 2025, 2024 … 2014.
					for(int i=nMaxYear+1;i>=nMinYear-1;i--)
					{
						ListItem item=new ListItem(i.ToString(),i.ToString());
						ddlYear.Items.Add(item);
					}
				}
				else
				{
					// With no rows (the minimum stays 0), only next year and the current year are
					// offered.
					for(int i=nMaxYear+1;i>=nMaxYear;i--)
					{
						ListItem item=new ListItem(i.ToString(),i.ToString());
						ddlYear.Items.Add(item);
					}
				}

				// Next year is selected by default, and BindData shows the edit columns and footer
				// only for that year.
				ddlYear.SelectedValue = Convert.ToString(nMaxYear+1);

				BindData();
			}
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.ds1 = new System.Data.DataSet();
			this.dt1 = new System.Data.DataTable();
			this.dtEntityName = new System.Data.DataTable();
			this.dtDrivingTypeCode = new System.Data.DataTable();
			this.dtStimuSubType = new System.Data.DataTable();
			((System.ComponentModel.ISupportInitialize)(this.ds1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dt1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtEntityName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtDrivingTypeCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtStimuSubType)).BeginInit();
			this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
			// 
			// ds1
			// 
			this.ds1.DataSetName = "NewDataSet";
			this.ds1.Locale = new System.Globalization.CultureInfo("zh-CN");
			this.ds1.Tables.AddRange(new System.Data.DataTable[] {
																	 this.dt1,
																	 this.dtEntityName,
																	 this.dtDrivingTypeCode,
																	 this.dtStimuSubType});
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
			// 
			// dtStimuSubType
			// 
			this.dtStimuSubType.TableName = "dtStimuSubType";
			// 
			// dg1
			// 
			this.dg1.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dg1_ItemCommand);
			this.dg1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.dg1_PageIndexChanged);
			this.dg1.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dg1_ItemDataBound);
			this.Load += new System.EventHandler(this.Page_Load);
			((System.ComponentModel.ISupportInitialize)(this.ds1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dt1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtEntityName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtDrivingTypeCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtStimuSubType)).EndInit();

		}
		#endregion

		/// <summary>
		/// Loads the rows for the selected year into dg1, shows the edit columns and insert footer
		/// only for next year, keeps the page index in range, and records the bound year for the
		/// Update and Delete commands. Errors are passed to AppFun.ErrorMsgTrans rather than
		/// thrown.
		/// </summary>
		private void BindData()
		{
			int year; 
			// The inner view e joins the org subtree, the org's projects and its group units into
			// one entity list; rows whose entity, driving type or subtype code has no match are
			// left out by the inner joins.
			string strQuery = "select s.ENTITY_TYPE,decode(s.entity_type,'1','组织单元','2','地质单元','3','组合单元') description,s.ENTITY_ID,e.ENTITY_NAME,s.DRIVING_TYPE_CODE,dt.description dtdescription,s.STIM_KEY_ID,st.description as STIMU_SUB_TYPE,s.WELL_NUM,s.INCR_OIL_YEAR,s.REMARKS from PC_STIM_PLAN_YEAR s,pk.PC_PK_DRIVER_TYPE dt,pk.PC_PK_STIMU_TYPE st,(SELECT ENTITY_ID,ENTITY_TYPE,ENTITY_NAME FROM(select ORG_ID as ENTITY_ID,1 as ENTITY_TYPE,TRANSLATE (ORG_NAME USING CHAR_CS) AS ENTITY_NAME from pc_organization_t where org_id in (select org_id from pc_organization_t  start with org_id = ? connect by prior org_id = parent_id)  UNION ALL  select b.PROJECT_ID,2,TRANSLATE(b.PROJECT_NAME USING CHAR_CS) FROM CD_PROJECT_SOURCE b,pc_project_assoc b1                          where b1.org_id=?                           AND b.project_id=b1.project_id UNION ALL  select GROUP_UNIT_ID,3,TRANSLATE(GROUP_UNIT_NAME USING CHAR_CS) FROM PC_GROUP_UNIT_SOURCE                          where org_id =?)) e where trim(s.DRIVING_TYPE_CODE) = dt.code and trim(s.STIM_KEY_ID) = st.code and s.ENTITY_ID = e.ENTITY_ID and RPT_YEAR = ? order by ENTITY_TYPE,ENTITY_ID,DRIVING_TYPE_CODE,STIM_KEY_ID";
			// OleDb binds "?" markers by position, not name, so these must stay in query order:
			// three org IDs for the three sub-selects, then the report year.
			OleDbParameter[] queryParms = new OleDbParameter[] {
																	new OleDbParameter("ORG_ID1", org_ID),
																	new OleDbParameter("ORG_ID2", org_ID),
																	new OleDbParameter("ORG_ID3", org_ID),
																	new OleDbParameter("RPT_YEAR", ddlYear.SelectedValue)};

			try
			{
				// 更新标题栏
				lblHead.Text = ddlYear.SelectedValue + "年  措施（新井）年计划";
			
				// Example: if the current year is 2024, only 2025 makes the difference 1 and
				// enables columns 12 and 13 and the footer; every other year is read-only.
				year = Convert.ToInt16(ddlYear.SelectedValue); 

				// 如果是明年计划，显示第12、13列和插入行
				if (year-DateTime.Now.Year ==1 )
				{
					dg1.Columns[12].Visible = true;
					dg1.Columns[13].Visible = true;
					dg1.ShowFooter = true;
				}
				else
				{
					dg1.Columns[12].Visible = false;
					dg1.Columns[13].Visible = false;
					dg1.ShowFooter = false;
				}

				dt1.Clear();

				// The query result replaces dt1, so the designer table cleared above is no longer
				// the grid's source.
				dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,strQuery,queryParms);

				dg1.DataSource = dt1;

				//假如当前页已超出记录范围（如最后一页的记录已删除），则按前一页索引 
				if (dg1.CurrentPageIndex > 0 && dg1.CurrentPageIndex * 10 >= dt1.Rows.Count) 
				{ 
					// Assumes a page size of 10. Example: page index 2 with 20 rows left after a
					// delete gives 2*10 >= 20, so it steps back to page 1.
					dg1.CurrentPageIndex-=1; 
				} 

				//没有分页时返回首页 
				else if (dg1.PageCount == 0) 
				{ 
					dg1.CurrentPageIndex = 0; 
				}

				dg1.DataBind();
				// Update and Delete key on this year, not ddlYear's current value, so changing the
				// dropdown without querying cannot redirect writes to another year.
				ViewState["BoundYear"] = ddlYear.SelectedValue;
			}
			catch (Exception ex)
			{
				AppFun.ErrorMsgTrans(ex.Message, null);
			}
		}


		/// <summary>
		/// Start of the footer cascade: refills the entity name list for the chosen type and year
		/// from PC_PROD_PLAN_YEAR, then refills the dependent lists through
		/// ft_ddlEntityName_OnSelectedIndexChanged. Also called directly from dg1_ItemDataBound
		/// with a null EventArgs.
		/// </summary>
		protected void ft_ddlEntityType_SelectedIndexChanged(object sender, EventArgs e)
		{
			string strSql = "";
			string year = ddlYear.SelectedValue;

			DropDownList ddlEntityType = (DropDownList)sender;
			DropDownList ddlEntityName = (DropDownList)ddlEntityType.Parent.FindControl("ft_ddlEntityName");

			// An empty type selection leaves the name, driving type and subtype lists untouched.
			if (ddlEntityType.SelectedValue == "")
			{
				return;
			}
			switch (ddlEntityType.SelectedValue)
			{
				case "1":   //组织单元
					strSql = @"select distinct a.entity_id, b.org_name entity_name,b.report_sequ_num
							  from PC_PROD_PLAN_YEAR a, pc_organization_t b
							 where a.entity_id = b.org_id
                               and b.org_id in (select org_id from pc_organization_t  start with org_id = ? connect by prior org_id = parent_id)    and a.entity_type = '1'                                and a.RPT_YEAR = ?
                order by b.report_sequ_num                            ";
					break;
				case "2":   //地质单元
					strSql = @"select a.entity_id, b.PROJECT_NAME entity_name 
							  from PC_PROD_PLAN_YEAR a, CD_PROJECT_SOURCE b ,pc_project_assoc b1
							 where a.entity_id = b.PROJECT_ID
                             AND b1.org_id=?
                             AND b.project_id=b1.project_id 
                               and a.entity_type = '2'                                    and a.RPT_YEAR = ?
                    order by b.PROJECT_NAME                                   ";
					break;
				case "3":   //组合单元
					strSql=	@"select a.entity_id, b.GROUP_UNIT_NAME entity_name 
							  from PC_PROD_PLAN_YEAR a, PC_GROUP_UNIT_SOURCE b 
							 where a.entity_id = b.GROUP_UNIT_ID
                           and   b.org_id = ?
   and a.entity_type = '3'                                       and a.RPT_YEAR = ?
                       order by b.GROUP_UNIT_NAME                                   ";
					break;
			}

			// Every query above has the org marker before the year marker, so this single
			// positional order serves all three cases.
			OleDbParameter[] entityParms = new OleDbParameter[] {
																	 new OleDbParameter("ORG_ID", org_ID),
																	 new OleDbParameter("RPT_YEAR", year)};

			try
			{
				dtEntityName = DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,strSql,entityParms);
				ddlEntityName.DataTextField = "ENTITY_NAME";
				ddlEntityName.DataValueField = "ENTITY_ID";
				ddlEntityName.DataSource = dtEntityName;
				ddlEntityName.DataBind();

				// Called directly because a DataBind does not raise SelectedIndexChanged; this
				// keeps the driving type list in step with the first listed entity.
				ft_ddlEntityName_OnSelectedIndexChanged(ddlEntityName, null); 
			}
			catch (Exception ex)
			{
				AppFun.ErrorMsgTrans(ex.Message, null);
			}
		}

		/// <summary>
		/// Fills the footer's driving type list from plan rows for the selected entity and year,
		/// and refills the treatment subtype list, which does not depend on the selection.
		/// </summary>
		protected void ft_ddlEntityName_OnSelectedIndexChanged(object sender, EventArgs e)
		{
			string year = ddlYear.SelectedValue;

			DropDownList ddlEntityName = (DropDownList)sender;
			DropDownList ddlDrivingTypeCode = (DropDownList)ddlEntityName.Parent.FindControl("ft_ddlDrivingTypeCode");
			DropDownList ddlStimuSubType = (DropDownList)ddlEntityName.Parent.FindControl("ft_ddlStimuSubType");

			// Only driving types already present in PC_PROD_PLAN_YEAR for this entity and year are
			// offered, so an insert can only reference an existing plan combination.
			string strSql = "select a.driving_type_code code, b.description"+
				"		  from PC_PROD_PLAN_YEAR a, PC_PK_DRIVER_TYPE b"+
				"		 where trim(a.driving_type_code) = b.code"+
				"		   and a.RPT_YEAR = ?"+
				"		   and a.entity_id = ?"+
				" order by b.description                          ";
			// Positional order: year first, then entity, matching the two markers in the query.
			OleDbParameter[] drivingParms = new OleDbParameter[] {
																	  new OleDbParameter("RPT_YEAR", year),
																	  new OleDbParameter("ENTITY_ID", ddlEntityName.SelectedValue)};

			string strSql1 = "select code,description from pk.PC_PK_STIMU_TYPE order by description";

			try
			{
				dtDrivingTypeCode = DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,strSql,drivingParms);
				ddlDrivingTypeCode.DataTextField = "description";
				ddlDrivingTypeCode.DataValueField = "code";
				ddlDrivingTypeCode.DataSource = dtDrivingTypeCode;
				ddlDrivingTypeCode.DataBind();

				dtStimuSubType = DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,strSql1);
				ddlStimuSubType.DataTextField = "description";
				ddlStimuSubType.DataValueField = "code";
				ddlStimuSubType.DataSource = dtStimuSubType;
				ddlStimuSubType.DataBind();
			}
			catch (Exception ex)
			{
				AppFun.ErrorMsgTrans(ex.Message, null);
			}

		}

		// 查询措施年计划
		private void btnQuery_Click(object sender, System.EventArgs e)
		{
            // Going back to the first page keeps a new year from opening on a page index beyond
            // its rows.
            dg1.CurrentPageIndex = 0;  
			BindData();
		}

		// datagrid 当前页索引变化时触发
		private void dg1_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
		{
			// 清空编辑行索引
			dg1.EditItemIndex = -1;  
			// The edit index above is cleared first, so the row being edited is not carried over
			// to the same position on another page.
			dg1.CurrentPageIndex = e.NewPageIndex;
			BindData();
		}

		// 绑定行内的数据类控件
		private void dg1_ItemDataBound(object sender, DataGridItemEventArgs e)
		{
			try
			{
				// 设置序号
				if (e.Item.ItemIndex != -1)
				{
					// Row numbers continue across pages using the page size of 10. Example: page
					// index 2, item 3 shows 24. Header and footer have ItemIndex -1 and are
					// skipped.
					e.Item.Cells[0].Text = Convert.ToString(dg1.CurrentPageIndex*10 + 
						e.Item.ItemIndex + 1);
				}
			    
				// 插入行默认绑定行政单元类型
				if (e.Item.ItemType == ListItemType.Footer) 
				{ 
					DropDownList ddlEntityType1 = (DropDownList) e.Item.FindControl("ft_ddlEntityType"); 

					// The footer's dropdowns are refilled at every binding, so each rebind resets
					// the insert row's choices.
					ft_ddlEntityType_SelectedIndexChanged(ddlEntityType1, null); 
				}		
			} 
			catch (Exception ex)
			{
				AppFun.ErrorMsgTrans(ex.Message, null);
			}
		}

		// 操作按钮（编辑、更新、取消、插入、删除）
		private void dg1_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			string strSql = "";

			switch (e.CommandName)
			{
				case "Edit":
					// DataSetIndex counts across all pages; the modulo turns it into an index
					// within the page. Example: row 23 gives 3 on page 2.
					dg1.EditItemIndex = e.Item.DataSetIndex%10;
					BindData();
					break;

				// The key values are read from bound cells 1, 3, 5 and 7 as plain text, and the
				// editable values from the row's text boxes. The parameters must follow the order
				// of the SET and WHERE markers.
				case "Update":
					// 更新数据库
					string entityType = e.Item.Cells[1].Text;
					string entityID = e.Item.Cells[3].Text;
					string drivingTypeCode = e.Item.Cells[5].Text;
					string stimuKeyID = e.Item.Cells[7].Text;
					string wellNum = ((TextBox)(e.Item.FindControl("txtWellNum"))).Text;
					string incrOilYear = ((TextBox)(e.Item.FindControl("txtIncrOilYear"))).Text;
					string remarks = ((TextBox)(e.Item.FindControl("txtRemarks"))).Text;

					// 更新指定的记录
					strSql = "Update PC_STIM_PLAN_YEAR set WELL_NUM = ?";
					strSql = strSql +",INCR_OIL_YEAR = ?";
					strSql = strSql +",REMARKS = ?";
					strSql = strSql +" where ENTITY_TYPE = ? and ";
					strSql = strSql +"ENTITY_ID = ? and ";
					strSql = strSql +"DRIVING_TYPE_CODE = ? and ";
					strSql = strSql +"RPT_YEAR = ? and ";
					strSql = strSql +"STIM_KEY_ID = ?";
					OleDbParameter[] updateParms = new OleDbParameter[] {
																			new OleDbParameter("WELL_NUM", wellNum),
																			new OleDbParameter("INCR_OIL_YEAR", incrOilYear),
																			new OleDbParameter("REMARKS", remarks),
																			new OleDbParameter("ENTITY_TYPE", entityType),
																			new OleDbParameter("ENTITY_ID", entityID),
																			new OleDbParameter("DRIVING_TYPE_CODE", drivingTypeCode),
																			new OleDbParameter("RPT_YEAR", Convert.ToString(ViewState["BoundYear"])),
																			new OleDbParameter("STIM_KEY_ID", stimuKeyID)};
					try
					{
						DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.Text,strSql,updateParms);
					}
					catch (Exception ex)
					{
						AppFun.ErrorMsgTrans(ex.Message, null);
					}

					// Leaves edit mode even if the update failed, then rebinds to show what the
					// table holds.
					dg1.EditItemIndex = -1;
					BindData();
					break;

				case "Cancel":
					dg1.EditItemIndex = -1;
					BindData();
					break;
                
				case "Insert":
					// The insert row takes its key from the footer dropdowns and its year from
					// ddlYear's current value, not from the bound year.
					string entityType1 = ((DropDownList)e.Item.FindControl("ft_ddlEntityType")).SelectedValue;
					string entityID1 = ((DropDownList)e.Item.FindControl("ft_ddlEntityName")).SelectedValue;
					string drivingTypeCode1 = ((DropDownList)e.Item.FindControl("ft_ddlDrivingTypeCode")).SelectedValue;
					string stimuKeyID1 = ((DropDownList)e.Item.FindControl("ft_ddlStimuSubType")).SelectedValue;
					string wellNum1 = ((TextBox)(e.Item.FindControl("ft_txtWellNum"))).Text;
					string incrOilYear1 = ((TextBox)(e.Item.FindControl("ft_txtIncrOilYear"))).Text;
					string remarks1 = ((TextBox)(e.Item.FindControl("ft_txtRemarks"))).Text;

					strSql = "insert into PC_STIM_PLAN_YEAR (ENTITY_TYPE,"+
						"ENTITY_ID,"+
						"DRIVING_TYPE_CODE,RPT_YEAR,STIM_KEY_ID,WELL_NUM,INCR_OIL_YEAR,REMARKS) "+
						"values (?,?,?,?,?,?,?,?)";
					OleDbParameter[] insertParms = new OleDbParameter[] {
																			new OleDbParameter("ENTITY_TYPE", entityType1),
																			new OleDbParameter("ENTITY_ID", entityID1),
																			new OleDbParameter("DRIVING_TYPE_CODE", drivingTypeCode1),
																			new OleDbParameter("RPT_YEAR", ddlYear.SelectedValue),
																			new OleDbParameter("STIM_KEY_ID", stimuKeyID1),
																			new OleDbParameter("WELL_NUM", wellNum1),
																			new OleDbParameter("INCR_OIL_YEAR", incrOilYear1),
																			new OleDbParameter("REMARKS", remarks1)};
					try
					{
						// The check runs inside the try, and its return skips BindData, so the
						// grid stays as it was.
						if (dg1.EditItemIndex != -1)
						{
							MessageBox.Show("有数据行处于编辑状态，不能插入!");
							return;
						}

						DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.Text,strSql,insertParms);
					}
					catch (Exception ex)
					{
						AppFun.ErrorMsgTrans(ex.Message, "配产配注年计划");
					}

					BindData();
					break;

				case "Delete":
					// Deleting is blocked while any row is in edit mode; the return skips the
					// rebind.
					if (dg1.EditItemIndex != -1)
					{
						MessageBox.Show("有数据行处于编辑状态，不能删除!");
						return;
					}

					entityType = e.Item.Cells[1].Text;
					entityID = e.Item.Cells[3].Text;
					drivingTypeCode = e.Item.Cells[5].Text;
					stimuKeyID = e.Item.Cells[7].Text;

					// All five key columns are matched, so every stored row with the same key
					// values is removed.
					strSql = "delete from PC_STIM_PLAN_YEAR where ENTITY_TYPE = ? and ENTITY_ID = ? and DRIVING_TYPE_CODE = ? and RPT_YEAR = ? and STIM_KEY_ID = ?";
					OleDbParameter[] deleteParms = new OleDbParameter[] {
																			new OleDbParameter("ENTITY_TYPE", entityType),
																			new OleDbParameter("ENTITY_ID", entityID),
																			new OleDbParameter("DRIVING_TYPE_CODE", drivingTypeCode),
																			new OleDbParameter("RPT_YEAR", Convert.ToString(ViewState["BoundYear"])),
																			new OleDbParameter("STIM_KEY_ID", stimuKeyID)};

					try
					{
						DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.Text,strSql,deleteParms);

						dg1.EditItemIndex = -1;

					}
					catch (Exception ex)
					{
						AppFun.ErrorMsgTrans(ex.Message, null);
					}

					BindData();
					break;
			}
		}
	}
}
