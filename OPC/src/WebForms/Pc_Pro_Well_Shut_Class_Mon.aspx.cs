/*
 * Shows a monthly table of shut-in well statistics grouped by entity, with paging, filtering, and
 * in-place editing and deletion. On the first request BindDDList fills the year, entity type and
 * three code filter lists from values present in pc_pro_well_shut_class_mon. BindGridData then
 * queries the rows for the chosen month and entity type. The query button, paging and the grid
 * commands rebind through BindGridData, which also records the bound month in view state so that
 * Update and Delete act on the month on screen. While binding, the header row is rebuilt into a
 * two-row layout, and new rows are entered on a separate page reached by the add button.
 */
namespace OPC.WebForms {
	using System;
	using System.Drawing;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using webCtrl;
	using System.Data;
	using System.Data.OleDb;
	using OPC.Utility;

	/// <summary>
	/// Holds the page's declared controls and the handlers wired in InitializeComponent; all data
	/// access goes through DBAccess with Config.EDMConnStr.
	/// </summary>
	public class Pc_Pro_Well_Shut_Class_Mon: System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label lblHead;
		protected System.Web.UI.WebControls.Button btnQuery;
		protected System.Web.UI.WebControls.DropDownList ddlEntityType;
		protected System.Web.UI.WebControls.DropDownList ddlOilMethod;
		protected System.Web.UI.WebControls.DropDownList ddlDrivingType;
		protected System.Web.UI.WebControls.DropDownList ddlShutReason;
		protected System.Web.UI.WebControls.DataGrid dg;
		protected System.Web.UI.WebControls.DropDownList ddlNY;
		protected System.Web.UI.WebControls.Button btnAdd;

		/// <summary>
		/// Shared result table: BindDDList reuses it for each lookup query and BindGridData
		/// replaces it with the grid rows, so after a bind it holds whatever query ran last.
		/// </summary>
		private System.Data.DataTable dt = new System.Data.DataTable();
		private string orgids="";
		/// <summary>
		/// The current user's organisation id; BindGridData uses it as the root of the organisation
		/// tree from which administrative entity names are resolved.
		/// </summary>
		private string org_ID = "";

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			UserInfo ui = new Config().GetCurUser();
			// When the user has no organisation and the lookup reported an error, the page stops
			// here, so on a first request none of the lists or the grid are bound.
			if(ui.OrgID == "" && ui.Error.Length > 0)
			{
				return;
			}
			this.org_ID=ui.OrgID;
			this.orgids=ui.TeamIDs;
			// Lists and grid are bound only on the first request; on postbacks the event handlers
			// rebind the grid when needed.
			if( !IsPostBack )
			{
				// BindDDList must run first because BindGridData reads the selected year, entity
				// type and filter values from the lists it fills.
				BindDDList();
				BindGridData();
				// The grid has already been bound above, so clearing the data source here does not
				// change the rows rendered for this request.
				this.dg.DataSource = null;
			}
		}

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// InitializeComponent runs before base.OnInit so the Load handler and the control handlers
		/// are attached before the page raises those events.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
			this.dg.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.OnItemCommand);
			this.dg.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.dg_Page);
			this.dg.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dg_ItemDataBound);
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		/// <summary>
		/// Fills the five selection lists. The three code lists join their code table to
		/// pc_pro_well_shut_class_mon, so they offer only codes that occur in the data. Each is
		/// headed by an "all" entry that BindGridData treats as no filter.
		/// </summary>
		private void BindDDList()
		{
			//采油方式
			string strSql = @"SELECT distinct
         k.code
         ,k.description
   FROM pk.PC_PK_PROD_METHOD k
       ,pc_pro_well_shut_class_mon b
where k.code=b.oil_prod_method
order by k.code";
            // Empties the previous result before the next query replaces the reference with a new
            // table.
            if(dt != null)
            {
            	dt.Clear();
            }
			dt  = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strSql);

			// With no matching codes the list is left unbound and the "all" entry is not added.
			if(dt != null && dt.Rows.Count > 0)
			{
				DataRow dr = null;

				// The placeholder goes in at index 0 so it becomes the default selection; column 0
				// is code and column 1 is description, matching the value and text fields bound
				// below.
				dr = dt.NewRow();
				dr[0] = "all";
				dr[1] = "所有采油方式";
				dt.Rows.InsertAt(dr, 0);

				this.ddlOilMethod.DataSource = dt;
				this.ddlOilMethod.DataTextField = "description";
				this.ddlOilMethod.DataValueField = "code";
				this.ddlOilMethod.DataBind();
			}

			//驱动方式
			strSql = @"
	SELECT distinct code
		    ,description  
	FROM pk.PC_PK_DRIVER_TYPE  k
	       ,pc_pro_well_shut_class_mon b
	where k.code=b.driving_type_code
	order by code";
            if(dt != null)
            {
            	dt.Clear();
            }
			dt  = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strSql);

			if(dt != null && dt.Rows.Count > 0)
			{
				DataRow dr = null;

				dr = dt.NewRow();
				dr[0] = "all";
				dr[1] = "所有驱动方式";
				dt.Rows.InsertAt(dr, 0);

				this.ddlDrivingType.DataSource = dt;
				this.ddlDrivingType.DataTextField = "description";
				this.ddlDrivingType.DataValueField = "code";
				this.ddlDrivingType.DataBind();
			}

			strSql = @"
	SELECT distinct code
	       ,description  
	FROM pk.PC_PK_SHUTIN_TYPE  k
	       ,pc_pro_well_shut_class_mon b
	  where k.code=b.shutin_reason
	order by code";
            if(dt != null)
            {
            	dt.Clear();
            }
			dt  = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strSql);

			if(dt != null && dt.Rows.Count > 0)
			{
				DataRow dr = null;

				dr = dt.NewRow();
				dr[0] = "all";
				dr[1] = "所有关井原因";
				dt.Rows.InsertAt(dr, 0);

				this.ddlShutReason.DataSource = dt;
				this.ddlShutReason.DataTextField = "description";
				this.ddlShutReason.DataValueField = "code";
				this.ddlShutReason.DataBind();
			}

			//年月
			strSql = @"select distinct year_mon from pc_pro_well_shut_class_mon order by 1 desc";
            if(dt != null)
            {
            	dt.Clear();
            }
			dt  = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strSql);

			if(dt != null && dt.Rows.Count > 0)
			{
				this.ddlNY.DataSource = dt;
				this.ddlNY.DataTextField = "year_mon";
				this.ddlNY.DataValueField = "year_mon";
				this.ddlNY.DataBind();
			}
			else
			{
				// With no data the list still gets one entry, the current month as a six-digit
				// yyyyMM value, so the entity-type query and the grid query have a year to filter
				// on.
				ListItem li = new ListItem();
				li.Text = System.DateTime.Now.ToString("yyyyMM");
				li.Value = li.Text;
				this.ddlNY.Items.Insert(0,li);
			}

			//实体类型
			strSql = @"SELECT entity_type
         , CASE 
              WHEN entity_type=1 THEN '行政单位'
              WHEN entity_type=2 THEN '地质单元'
              ELSE '组合单元'
           END   entity_type_name
    FROM (SELECT DISTINCT t.entity_type
                 FROM pc_pro_well_shut_class_mon t
                 WHERE t.year_mon=?)";
            if(dt != null)
            {
            	dt.Clear();
            }
			// The year list must be bound before this query because its selected value supplies
			// the single '?' parameter.
			dt  = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strSql,
				new OleDbParameter("year_mon", this.ddlNY.SelectedValue.Trim()));

			if(dt != null && dt.Rows.Count > 0)
			{
				this.ddlEntityType.DataSource = dt;
				this.ddlEntityType.DataTextField = "entity_type_name";
				this.ddlEntityType.DataValueField = "entity_type";
				this.ddlEntityType.DataBind();
			}
		}

		/// <summary>
		/// Returns to the first page before rebinding, since new filters can leave fewer pages than
		/// the current index.
		/// </summary>
		private void btnQuery_Click(object sender, System.EventArgs e)
		{
			this.dg.CurrentPageIndex = 0;
			BindGridData();
		}

		/// <summary>
		/// Queries the rows of the selected month and entity type, narrowed by any code filter not
		/// set to "all". It binds them to the grid and remembers the bound month for Update and
		/// Delete.
		/// </summary>
		private void BindGridData()
		{
			string strWhereOilMethod="";
			string strWhereDrivingType="";
			string strWhereShutReason="";
			// Optional filter parameters are collected in the same order as their clauses are
			// appended to the SQL text below.
			System.Collections.ArrayList filterParams = new System.Collections.ArrayList();

			// Example: with oil method "all" and a chosen driving type and shut-in reason, two
			// clauses are appended and two parameters added, driving type first.
			if( this.ddlOilMethod.SelectedValue != "all" )
			{
				strWhereOilMethod = " And a.oil_prod_method = ?";
				filterParams.Add(new OleDbParameter("oil_prod_method", this.ddlOilMethod.SelectedValue.Trim()));
			}

			if( this.ddlDrivingType.SelectedValue != "all" )
			{
				strWhereDrivingType = " And a.driving_type_code = ?";
				filterParams.Add(new OleDbParameter("driving_type_code", this.ddlDrivingType.SelectedValue.Trim()));
			}

			if( this.ddlShutReason.SelectedValue != "all" )
			{
				strWhereShutReason = " And a.shutin_reason = ?";
				filterParams.Add(new OleDbParameter("shutin_reason", this.ddlShutReason.SelectedValue.Trim()));
			}

			// The entity name subquery searches three sources tagged 1, 2 and 3 to match
			// entity_type: the organisation tree below the user's organisation, projects and group
			// units. An administrative row whose entity_id lies outside that tree gets a null
			// name. Ids are compared after TRIM on both sides, and rows sort by select-list
			// positions 1 and 3, rownum then type_name.
			string strSql = @"SELECT *
   FROM (
  SELECT rownum ,
                          a.entity_type,
                          CASE 
                               WHEN a.entity_type=1 THEN '行政单位'
                              WHEN a.entity_type=2 THEN '地质单元'
                              ELSE '组合单元'
                          END type_name   ,
                          (SELECT  org_name
                              FROM(SELECT 1 enttype,t.org_id,t.org_name
                                           FROM PC_ORGANIZATION_T t
                                           START WITH t.org_id=?
                                           CONNECT BY PRIOR t.org_id=t.parent_id
                                          UNION ALL
                                           SELECT 2
                                                ,b.project_id
                                                ,b.project_name
                                              FROM CD_PROJECT_SOURCE b
                                           UNION ALL
                                           SELECT 3
                                                ,c.group_unit_id
                                                ,c.group_unit_name
                                              FROM PC_GROUP_UNIT_SOURCE c ) ent
                              WHERE ent.enttype=a.entity_type
                                  AND TRIM(ent.org_id)=TRIM(a.entity_id)
                                          )     entity_name,
                               a.entity_id,
                          (SELECT description
                              FROM pk.PC_PK_PROD_METHOD pmeth
                               WHERE TRIM(pmeth.code)=TRIM(a.oil_prod_method)) mname ,
                          a.oil_prod_method,
                          (SELECT description
                              FROM  pk.PC_PK_DRIVER_TYPE pmeth
                               WHERE TRIM(pmeth.code)=TRIM(a.driving_type_code)) dname ,
                          a.driving_type_code,
                          (SELECT description
                              FROM   pk.PC_PK_SHUTIN_TYPE pmeth
                               WHERE TRIM(pmeth.code)=TRIM(a.shutin_reason)) sname ,
                          a.shutin_reason,
                          a.shutin_well_num,
                          a.infl_oil_prod_daily,
                          a.infl_liq_prod_daily,
                          a.infl_oil_prod_mon,
                          a.infl_liq_prod_mon,
                          a.infl_oil_prod_year,
                          a.infl_liq_prod_year,
                          a.infl_alloc_oil_daily,
                          a.infl_alloc_liq_daily,
                          a.infl_alloc_oil_mon,
                          a.infl_alloc_liq_mon,
                          a.infl_alloc_oil_year,
                          a.infl_alloc_liq_year
                  from pc_pro_well_shut_class_mon a
                  where a.year_mon = ?
                     and a.entity_type = ?" +
				strWhereOilMethod + strWhereDrivingType + strWhereShutReason +@"
                  ORDER BY  1,3
                  )";

			// OLE DB binds '?' markers by position, so this order follows the SQL text: org_id for
			// the START WITH inside the subquery comes first, then year_mon and entity_type, then
			// the optional filters.
			System.Collections.ArrayList prms = new System.Collections.ArrayList();
			prms.Add(new OleDbParameter("org_id", org_ID));
			// Uses the item text, which equals its value because the year list binds year_mon to
			// both.
			prms.Add(new OleDbParameter("year_mon", this.ddlNY.SelectedItem.Text.Trim()));
			prms.Add(new OleDbParameter("entity_type", this.ddlEntityType.SelectedValue.Trim()));
			prms.AddRange(filterParams);

			dt  = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strSql,
				(OleDbParameter[])prms.ToArray(typeof(OleDbParameter)));

			this.dg.DataSource = dt;
			this.dg.DataBind();
			// The bound month is kept in view state so later Update and Delete commands target the
			// month the grid shows, even if the year list has been changed since.
			ViewState["BoundYearMon"] = this.ddlNY.SelectedItem.Text.Trim();
		}

		/// <summary>
		/// Handles the grid's row buttons by CommandName; each branch that completes rebinds
		/// through BindGridData so the grid reflects the new edit state or data.
		/// </summary>
		private void OnItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
            string strSql = "";

			switch (e.CommandName)
			{
				case "Edit":
					// DataSetIndex counts rows across all pages. The remainder by ten gives the
					// row's position on its page when pages hold ten rows; for example, 23 gives
					// 3, the fourth row of the third page.
					this.dg.EditItemIndex = e.Item.DataSetIndex % 10;
					BindGridData();
					break;
				case "Update":
					try
					{
						// Key values come from labels in the edited row, so the WHERE clause uses
						// the row's shown key while the numbers come from the text boxes.
						string tmp_shut_infl_entity_type = ((Label)e.Item.FindControl("lbEntityTypeID")).Text;
						string tmp_shut_infl_entity_id = ((Label)e.Item.FindControl("lbEntityID")).Text;
						string tmp_oil_prod_method = ((Label)e.Item.FindControl("lbProdMethod")).Text;
						string tmp_driving_type_code = ((Label)e.Item.FindControl("lbDrivingTypeCode")).Text;
						string tmp_shutin_reason = ((Label)e.Item.FindControl("lbShutReason")).Text;

						// Values are passed to the database as entered text, with no conversion
						// here.
						string tmp_shutin_well_num = ((TextBox)e.Item.FindControl("tbShutWellNum")).Text;
						string tmp_infl_oil_prod_daily = ((TextBox)e.Item.FindControl("tbInflOilDaily")).Text;
						string tmp_infl_liq_prod_daily = ((TextBox)e.Item.FindControl("tbInflLiqDaily")).Text;
						string tmp_infl_oil_prod_mon = ((TextBox)e.Item.FindControl("tbInflOilMon")).Text;
						string tmp_infl_liq_prod_mon = ((TextBox)e.Item.FindControl("tbInflLiqMon")).Text;
						string tmp_infl_oil_prod_year = ((TextBox)e.Item.FindControl("tbInfoOilYear")).Text;
						string tmp_infl_liq_prod_year = ((TextBox)e.Item.FindControl("tbInflLiqYear")).Text;
						string tmp_infl_alloc_oil_daily = ((TextBox)e.Item.FindControl("tbAllocOilDaily")).Text;
						string tmp_infl_alloc_liq_daily = ((TextBox)e.Item.FindControl("tbAllocLiqDaily")).Text;
						string tmp_infl_alloc_oil_mon = ((TextBox)e.Item.FindControl("tbAllocOilMon")).Text;
						string tmp_infl_alloc_liq_mon = ((TextBox)e.Item.FindControl("tbAllocLiqMon")).Text;
						string tmp_infl_alloc_oil_year = ((TextBox)e.Item.FindControl("tbAllocOilYear")).Text;
						string tmp_infl_alloc_liq_year = ((TextBox)e.Item.FindControl("tbAllocLiqYear")).Text;

						// A row is identified by entity_type, entity_id, oil_prod_method,
						// driving_type_code and shutin_reason within the year_mon the grid shows,
						// so only that month's row is updated.
						strSql = "Update pc_pro_well_shut_class_mon " + 
                                      "set shutin_well_num = ?, infl_oil_prod_daily = ?, infl_liq_prod_daily = ?, " +
                                      "infl_oil_prod_mon = ?, infl_liq_prod_mon = ?, infl_oil_prod_year = ?, " +
                                      "infl_liq_prod_year = ?, infl_alloc_oil_daily = ?, infl_alloc_liq_daily = ?, " + 
                                      "infl_alloc_oil_mon = ?, infl_alloc_liq_mon = ?, infl_alloc_oil_year = ?, " +
                                      "infl_alloc_liq_year = ? " +
					  " where  entity_type= ? and entity_id = ? and " +
                                      "oil_prod_method = ? and driving_type_code = ? and shutin_reason = ? and year_mon = ?";

						// These parameters follow the "?" order of the UPDATE text: the thirteen
						// SET values first, then the six key columns of the WHERE clause.
						// Reordering either list silently writes values to the wrong columns.
						OleDbParameter[] updateParams = new OleDbParameter[] {
							new OleDbParameter("shutin_well_num", tmp_shutin_well_num),
							new OleDbParameter("infl_oil_prod_daily", tmp_infl_oil_prod_daily),
							new OleDbParameter("infl_liq_prod_daily", tmp_infl_liq_prod_daily),
							new OleDbParameter("infl_oil_prod_mon", tmp_infl_oil_prod_mon),
							new OleDbParameter("infl_liq_prod_mon", tmp_infl_liq_prod_mon),
							new OleDbParameter("infl_oil_prod_year", tmp_infl_oil_prod_year),
							new OleDbParameter("infl_liq_prod_year", tmp_infl_liq_prod_year),
							new OleDbParameter("infl_alloc_oil_daily", tmp_infl_alloc_oil_daily),
							new OleDbParameter("infl_alloc_liq_daily", tmp_infl_alloc_liq_daily),
							new OleDbParameter("infl_alloc_oil_mon", tmp_infl_alloc_oil_mon),
							new OleDbParameter("infl_alloc_liq_mon", tmp_infl_alloc_liq_mon),
							new OleDbParameter("infl_alloc_oil_year", tmp_infl_alloc_oil_year),
							new OleDbParameter("infl_alloc_liq_year", tmp_infl_alloc_liq_year),
							new OleDbParameter("entity_type", tmp_shut_infl_entity_type),
							new OleDbParameter("entity_id", tmp_shut_infl_entity_id),
							new OleDbParameter("oil_prod_method", tmp_oil_prod_method),
							new OleDbParameter("driving_type_code", tmp_driving_type_code),
							new OleDbParameter("shutin_reason", tmp_shutin_reason),
							new OleDbParameter("year_mon", Convert.ToString(ViewState["BoundYearMon"]))
						};

						DBAccess.ExecuteNonQuery(Config.EDMConnStr, CommandType.Text, strSql, updateParams);
					}
					catch(Exception ex)
					{
						// On failure the error is shown and execution continues, so the row still
						// leaves edit mode and the grid is rebound with the stored values.
						AppFun.ErrorMsgTrans(ex.Message,null);
					}

					this.dg.EditItemIndex = -1;
					BindGridData();
					break;
				case "Cancel":
					this.dg.EditItemIndex = -1;
					BindGridData();
					break;
				case "Delete":
					// Deleting is refused while any row is being edited, and the handler returns
					// without rebinding.
					if(this.dg.EditItemIndex != -1)
					{
						MessageBox.Show("有数据行处于编辑状态，不能删除!");
						return;
					}

					string tmp_infl_entity_type = ((Label)e.Item.FindControl("lbEntityTypeID")).Text;
					string tmp_infl_entity_id = ((Label)e.Item.FindControl("lbEntityID")).Text;
					string tmp_infl_oil_prod_method = ((Label)e.Item.FindControl("lbProdMethod")).Text;
					string tmp_infl_driving_type_code = ((Label)e.Item.FindControl("lbDrivingTypeCode")).Text;
					string tmp_infl_shutin_reason = ((Label)e.Item.FindControl("lbShutReason")).Text;

					// This uses the same key as the update, including year_mon, so only the
					// shown month's row is deleted.
					strSql = "delete from pc_pro_well_shut_class_mon " +
						" where  entity_type= ? and entity_id = ? and " +
						"oil_prod_method = ? and driving_type_code = ? and shutin_reason = ? and year_mon = ?";

					OleDbParameter[] deleteParams = new OleDbParameter[] {
						new OleDbParameter("entity_type", tmp_infl_entity_type),
						new OleDbParameter("entity_id", tmp_infl_entity_id),
						new OleDbParameter("oil_prod_method", tmp_infl_oil_prod_method),
						new OleDbParameter("driving_type_code", tmp_infl_driving_type_code),
						new OleDbParameter("shutin_reason", tmp_infl_shutin_reason),
						new OleDbParameter("year_mon", Convert.ToString(ViewState["BoundYearMon"]))
					};

					try
					{
						DBAccess.ExecuteNonQuery(Config.EDMConnStr, CommandType.Text, strSql, deleteParams);

						// If the deleted row was the only one on a later page, the index steps
						// back a page so the rebind does not land past the last page; for example,
						// index 2 with one item becomes 1.
						if (this.dg.Items.Count == 1 && this.dg.CurrentPageIndex > 0)
							this.dg.CurrentPageIndex--;
						this.dg.EditItemIndex = -1;
						BindGridData();
					}
					catch(Exception ex)
					{
						// On failure nothing is rebound, and the page index and edit state stay as
						// they were.
						AppFun.ErrorMsgTrans(ex.Message,null);
					}
					break;
			}
		}

		/// <summary>
		/// Switches a row between edit and display mode: T true shows the thirteen text boxes and
		/// hides their matching labels, and false does the reverse. Each named control must be
		/// present in the item, since a missing one makes FindControl return null and the Visible
		/// assignment throws.
		/// </summary>
		private void EditBox(System.Web.UI.WebControls.DataGridCommandEventArgs e,bool T)
		{
			TextBox t = new TextBox();

			t = (TextBox)(e.Item.FindControl("tbShutWellNum"));
			t.Visible = T;

			t = (TextBox)(e.Item.FindControl("tbInflOilDaily"));
			t.Visible = T;

			t = (TextBox)(e.Item.FindControl("tbInflLiqDaily"));
			t.Visible = T;

			t = (TextBox)(e.Item.FindControl("tbInflOilMon"));
			t.Visible = T;

			t = (TextBox)(e.Item.FindControl("tbInflLiqMon"));
			t.Visible = T;

			t = (TextBox)(e.Item.FindControl("tbInfoOilYear"));
			t.Visible = T;

			t = (TextBox)(e.Item.FindControl("tbInflLiqYear"));
			t.Visible = T;

			t = (TextBox)(e.Item.FindControl("tbAllocOilDaily"));
			t.Visible = T;

			t = (TextBox)(e.Item.FindControl("tbAllocLiqDaily"));
			t.Visible = T;

			t = (TextBox)(e.Item.FindControl("tbAllocOilMon"));
			t.Visible = T;

			t = (TextBox)(e.Item.FindControl("tbAllocLiqMon"));
			t.Visible = T;

			t = (TextBox)(e.Item.FindControl("tbAllocOilYear"));
			t.Visible = T;

			t = (TextBox)(e.Item.FindControl("tbAllocLiqYear"));
			t.Visible = T;

			// Labels use the same suffixes as the text boxes, including lbInfoOilYear.
			System.Web.UI.WebControls.Label l = new Label();
			l = (Label)(e.Item.FindControl("lbShutWellNum"));
			l.Visible = !T;

			l = (Label)(e.Item.FindControl("lbInflOilDaily"));
			l.Visible = !T;

			l = (Label)(e.Item.FindControl("lbInflLiqDaily"));
			l.Visible = !T;

			l = (Label)(e.Item.FindControl("lbInflOilMon"));
			l.Visible = !T;

			l = (Label)(e.Item.FindControl("lbInflLiqMon"));
			l.Visible = !T;

			l = (Label)(e.Item.FindControl("lbInfoOilYear"));
			l.Visible = !T;

			l = (Label)(e.Item.FindControl("lbInflLiqYear"));
			l.Visible = !T;

			l = (Label)(e.Item.FindControl("lbAllocOilDaily"));
			l.Visible = !T;

			l = (Label)(e.Item.FindControl("lbAllocLiqDaily"));
			l.Visible = !T;

			l = (Label)(e.Item.FindControl("lbAllocOilMon"));
			l.Visible = !T;

			l = (Label)(e.Item.FindControl("lbAllocLiqMon"));
			l.Visible = !T;

			l = (Label)(e.Item.FindControl("lbAllocOilYear"));
			l.Visible = !T;

			l = (Label)(e.Item.FindControl("lbAllocLiqYear"));
			l.Visible = !T;
		}

		/// <summary>
		/// Rebuilds only the header row, into two rows; data rows are left as bound.
		/// </summary>
		private void dg_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			if(e.Item.ItemType == ListItemType.Header)
			{
				// Cells 0 to 11 span both header rows; they are the columns with no oil/liquid
				// split.
				e.Item.Cells[0].RowSpan = 2;
				e.Item.Cells[1].RowSpan = 2;
				e.Item.Cells[2].RowSpan = 2;
				e.Item.Cells[3].RowSpan = 2;
				e.Item.Cells[4].RowSpan = 2;
				e.Item.Cells[5].RowSpan = 2;
				e.Item.Cells[6].RowSpan = 2;
				e.Item.Cells[7].RowSpan = 2;
				e.Item.Cells[8].RowSpan = 2;
				e.Item.Cells[9].RowSpan = 2;
				e.Item.Cells[10].RowSpan = 2;
				e.Item.Cells[11].RowSpan = 2;
				e.Item.Cells[12].ColumnSpan = 2;

				// The text closes cell 12 early and emits the rest of the first header row as raw
				// markup. That markup holds five more two-column group headings, after cell 12's
				// own, for monthly and yearly-cumulative affected output and the three
				// back-allocated figures. Two empty cells span both rows, then the row ends and
				// the second row starts with the first group's oil and liquid sub-headings. The
				// cell's own closing tag closes the last open td.
				e.Item.Cells[12].Text = "影响日产</td>"+
										"<td colspan=2 align='center' nowrap>影响月产</td>"+
										"<td colspan=2 align='center'nowrap>影响年累产</td>"+
					                    "<td colspan=2 align='center' nowrap>影响回配日产</td>"+
										"<td colspan=2 align='center' nowrap>影响回配月产</td>"+
						                "<td colspan=2 align='center' nowrap>影响回配年累产</td>"+
						                "<td RowSpan = 2></td>"+
						                "<td RowSpan = 2></td></tr>"+
						                "<br><tr bgColor='#7481ba' align='center'><td style='COLOR: yellow' width=40px>油量</td>"+
						                "<td style='COLOR: yellow' width=40px nowrap>液量";
				// Cells 13 to 17 each render one oil and one liquid sub-heading in the second row
				// by the same early-close method, giving the remaining five pairs.
				e.Item.Cells[13].Text = "油量</td><td style='COLOR: yellow' nowrap>液量";
				e.Item.Cells[14].Text = "油量</td><td style='COLOR: yellow'>液量";
				e.Item.Cells[15].Text = "油量</td><td style='COLOR: yellow'>液量";
				e.Item.Cells[16].Text = "油量</td><td style='COLOR: yellow'>液量";
				e.Item.Cells[17].Text = "油量</td><td style='COLOR: yellow'>液量";

				e.Item.Cells[5].ForeColor = Color.Yellow;
				e.Item.Cells[6].ForeColor = Color.Yellow;
				e.Item.Cells[7].ForeColor = Color.Yellow;
				e.Item.Cells[8].ForeColor = Color.Yellow;
				e.Item.Cells[9].ForeColor = Color.Yellow;
				e.Item.Cells[10].ForeColor = Color.Yellow;
				e.Item.Cells[11].ForeColor = Color.Yellow;
				e.Item.Cells[12].ForeColor = Color.Yellow;
				e.Item.Cells[13].ForeColor = Color.Yellow;
				e.Item.Cells[14].ForeColor = Color.Yellow;
				e.Item.Cells[15].ForeColor = Color.Yellow;
				e.Item.Cells[16].ForeColor = Color.Yellow;
				e.Item.Cells[17].ForeColor = Color.Yellow;
				e.Item.Cells[18].ForeColor = Color.Yellow;
				e.Item.Cells[19].ForeColor = Color.Yellow;
				e.Item.Cells[20].ForeColor = Color.Yellow;
				e.Item.Cells[21].ForeColor = Color.Yellow;
				e.Item.Cells[22].ForeColor = Color.Yellow;
				e.Item.Cells[23].ForeColor = Color.Yellow;

				// Cells 18 to 25 are hidden because the injected markup already fills their header
				// positions: cells 12 to 17 render the twelve sub-headings, and the two empty
				// cells take the place of the last two columns.
				e.Item.Cells[18].Visible = false;
				e.Item.Cells[19].Visible = false;
				e.Item.Cells[20].Visible = false;
				e.Item.Cells[21].Visible = false;
				e.Item.Cells[22].Visible = false;
				e.Item.Cells[23].Visible = false;
				e.Item.Cells[24].Visible = false;
				e.Item.Cells[25].Visible = false;
			}
		}

		/// <summary>
		/// Leaves edit mode before switching pages, since the edit index is a position on the page
		/// and would otherwise mark a row on the new page.
		/// </summary>
		private void dg_Page(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			this.dg.EditItemIndex = -1;
			this.dg.CurrentPageIndex = e.NewPageIndex;
			BindGridData();
		}

		/// <summary>
		/// Leaves this page for the entry form; nothing here is saved or rebound first.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("Pc_Pro_Well_Shut_Class_Mon_Add.aspx");
		}
	}
}
