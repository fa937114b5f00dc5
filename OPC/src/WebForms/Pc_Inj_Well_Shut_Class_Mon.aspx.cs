/*
 * Shows and edits the monthly summary rows of PC_INJ_WELL_DOWN_CLASS_MON, each keyed by entity,
 * injection method, driving type, shut-in reason and month. On the first request Page_Load fills
 * the filter lists from lookup tables joined to that table and then loads the grid. The Query
 * button, paging and row commands all re-run BindGridData with the current list selections. The
 * shared dt field holds whichever query ran last, and view state keeps the month the grid was
 * loaded for, so Update and Delete act on that month. New rows are entered on a separate page
 * reached by a redirect.
 */
#region Using Directives
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.Common;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using OPC.Utility;
using OPC.Entity;
#endregion Using Directives

namespace OPC.WebForms{
	public class Pc_Inj_Well_Shut_Class_Mon : System.Web.UI.Page{
		protected System.Web.UI.WebControls.Label lblHead;
		protected System.Web.UI.WebControls.Button btnQuery;
		protected System.Web.UI.WebControls.DropDownList ddlEntityType;
		protected System.Web.UI.WebControls.DropDownList ddlOilMethod;
		protected System.Web.UI.WebControls.DropDownList ddlDrivingType;
		protected System.Web.UI.WebControls.DropDownList ddlShutReason;
		protected System.Web.UI.WebControls.DataGrid dg;
		protected System.Web.UI.WebControls.DropDownList ddlNY;
		protected System.Web.UI.WebControls.Button btnAdd;

		// 分公司数据表
		DataTable dt = new DataTable();
		#region Web 窗体设计器生成的代码
		private string orgids = "";		   //作业区
		private string org_ID = "";       //分公司

		/// <summary>
		/// InitializeComponent attaches the click, grid and Load handlers before base.OnInit runs,
		/// so they are in place before the page raises Load.
		/// </summary>
		protected override void OnInit(EventArgs e){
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
		private void InitializeComponent(){        
			this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
			this.dg.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.OnItemCommand);       
			this.dg.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.dg_Page);
			this.dg.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dg_ItemDataBound);
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		/// <summary>
		/// Runs on every request because page fields start fresh each time. org_ID must be set here
		/// before any binding, as BindGridData uses it as the root of the organisation name lookup.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e){           
			UserInfo userInfo = new Config().GetCurUser();
			// When the user lookup gives no org and reports an error, the page stops here and
			// leaves the lists and the grid unbound.
			if (userInfo.OrgID == "" && userInfo.Error.Length > 0){
				return;
			}
			org_ID = userInfo.OrgID;
			orgids = userInfo.TeamIDs; 
			// Lists and grid are bound only on the first request. On postbacks their contents come
			// back from view state, which keeps the user's filter selections.
			if (!Page.IsPostBack){    
				BindDDList();         
				BindGridData();
				dg.DataSource = null;
			}
		}

		/// <summary>
		/// Fills the filter lists one after another through the shared dt field, and each query
		/// replaces the table before binding. The month list must be bound before the entity-type
		/// list, because that last query takes ddlNY's selected value as its parameter.
		/// </summary>
		private void BindDDList(){

			// 注水方式
			string SelectSql =
				"SELECT distinct         k.code         " +
				"         ,k.description   "+
				"FROM  pk.PC_PK_INJ_METHOD k       "+
				"       ,pc_inj_well_down_class_mon b "+
				"where k.code=b.inj_type " +
				"order by k.code";


			if (dt != null){ //如果已经查询过，先清空
				dt.Clear();
			}
			// Each lookup joins its pk code table to the monthly table, so only codes that occur
			// there are listed. DISTINCT removes the repeats the join produces.
			dt = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, SelectSql);
			// The "all" row inserted at position 0 becomes the default selection, and BindGridData
			// treats the value "all" as no filter. When the query returns no rows the list is left
			// unbound and gets no "all" entry.
			if (dt != null && dt.Rows.Count > 0){
				DataRow dr = dt.NewRow();
				dr[0] = "all";
				dr[1] = "所有注水方式";
				dt.Rows.InsertAt(dr, 0);
				ddlOilMethod.DataSource = dt;
				ddlOilMethod.DataTextField = "description";
				ddlOilMethod.DataValueField = "code";
				ddlOilMethod.DataBind();
			}

			//驱动方式
			SelectSql ="	SELECT distinct "+
				" code"+
				"		    ,description  "+
				"	FROM pk.PC_PK_DRIVER_TYPE  k"+
				"	       ,pc_inj_well_down_class_mon b"+
				"	where k.code=b.driving_type_code"+
				"	order by code";

			if (dt != null){ //如果已经查询过，先清空
				dt.Clear();
			}
			dt = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, SelectSql);
			if (dt != null && dt.Rows.Count > 0){
				DataRow dr = dt.NewRow();
				dr[0] = "all";
				dr[1] = "所有驱动方式";
				dt.Rows.InsertAt(dr, 0);
				ddlDrivingType.DataSource = dt;
				ddlDrivingType.DataTextField = "description";
				ddlDrivingType.DataValueField = "code";
				ddlDrivingType.DataBind();
			}

			//停井原因
			SelectSql ="	SELECT distinct "+
				" code"+
				"	       ,description  "+
				"	FROM pk.PC_PK_SHUTIN_TYPE  k"+
				"	       ,pc_inj_well_down_class_mon b"+
				"	  where k.code=b.shutin_reason"+
				"	order by code";

			if (dt != null){ //如果已经查询过，先清空
				dt.Clear();
			}
			dt = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, SelectSql);
			if (dt != null && dt.Rows.Count > 0){
				DataRow dr = dt.NewRow();
				dr[0] = "all";
				dr[1] = "所有关井原因";
				dt.Rows.InsertAt(dr, 0);
				ddlShutReason.DataSource = dt;
				ddlShutReason.DataTextField = "description";
				ddlShutReason.DataValueField = "code";
				ddlShutReason.DataBind();
			}

			// 年月
			SelectSql =
				"select distinct year_mon from pc_inj_well_down_class_mon " +
				" order by 1 desc";

			if (dt != null){ //如果已经查询过，先清空
				dt.Clear();
			}
			// Months come back newest first, so the default selection is the latest month stored
			// in the table.
			dt = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, SelectSql);
			if (dt != null && dt.Rows.Count > 0){
				ddlNY.DataSource = dt;
				ddlNY.DataTextField = "year_mon";
				ddlNY.DataValueField = "year_mon";
				ddlNY.DataBind();
			}
			else{
				ListItem newItem = new ListItem();
				newItem.Text = System.DateTime.Now.ToString("yyyyMM");
				newItem.Value = newItem.Text;
				ddlNY.Items.Insert(0,newItem);
			}

			// 实体类型
			SelectSql =
				"SELECT entity_type         , CASE               "+
				"         WHEN entity_type=1 THEN '行政单位'              "+
				"         WHEN entity_type=2 THEN '地质单元'              "+
				"         ELSE '组合单元'           "+
				"       END   entity_type_name    "+
				"FROM (SELECT DISTINCT t.entity_type                  "+
				"         FROM pc_inj_well_down_class_mon t "+
				"        WHERE t.year_mon=?)";

			if (dt != null){ //如果已经查询过，先清空
				dt.Clear();
			}
			// Offers only the entity types present for the selected month. Code 1, code 2 and any
			// other value each get their own display name through the CASE.
			dt = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, SelectSql,
				new OleDbParameter[]{ new OleDbParameter("year_mon", ddlNY.SelectedValue.Trim()) });
			if (dt != null && dt.Rows.Count > 0){
				ddlEntityType.DataSource = dt;
				ddlEntityType.DataTextField = "entity_type_name";
				ddlEntityType.DataValueField = "entity_type";
				ddlEntityType.DataBind();
			}
		}


		private void btnQuery_Click(object sender, System.EventArgs e){
			// The grid restarts at the first page because new filters can give fewer pages than
			// the current page index.
			this.dg.CurrentPageIndex= 0;
			BindGridData();
		}

		/// <summary>
		/// Builds the grid query from the current selections, binds it and records the month it
		/// used. Each optional filter adds one clause and one parameter, and only when its list is
		/// not on "all".
		/// </summary>
		private void BindGridData(){
			string swhere = "";
			string dwhere="";
			string owhere="";
			List<OleDbParameter> filterParams = new List<OleDbParameter>();

			if(this.ddlOilMethod.SelectedValue!="all")
			{
				swhere = " And a.inj_type = ?";
				filterParams.Add(new OleDbParameter("inj_type", ddlOilMethod.SelectedValue.Trim()));
			}


			if(this.ddlDrivingType.SelectedValue!="all")
			{
				dwhere = " And a.driving_type_code = ?";
				filterParams.Add(new OleDbParameter("driving_type_code", ddlDrivingType.SelectedValue.Trim()));
			}


			if(this.ddlShutReason.SelectedValue!="all")
			{
				owhere = " And a.shutin_reason = ?";
				filterParams.Add(new OleDbParameter("shutin_reason", ddlShutReason.SelectedValue.Trim()));
			}



			// The entity_name subquery unions three sources tagged 1, 2 and 3: the user's
			// organisation with every descendant via CONNECT BY, then projects, then group units.
			// It picks the entry whose tag and id match the row's entity_type and entity_id, so a
			// type-1 row outside the user's organisation tree gets a null name. The description
			// lookups compare trimmed codes on both sides. The outer ORDER BY uses the first and
			// fourth select columns, ROWNUM and entity_id.
			string SelectSql =
				"SELECT *   FROM(SELECT ROWNUM "+
				 "              ,a.entity_type "+
				"              ,CASE   "+
				 "                WHEN a.entity_type=1 THEN '单位'  "+
				 "                WHEN a.entity_type=2 THEN '单元'  "+
				 "                ELSE '组合单元'  "+
				 "              END type_name "+
				"              ,a.entity_id "+
				"              ,(SELECT ent.org_name   "+
				 "                 FROM (SELECT 1 enttype,t.org_id,t.org_name "+
				 "                         FROM PC_ORGANIZATION_T t"+
				 "                         START WITH t.org_id=? "+
				 "                         CONNECT BY PRIOR t.org_id=t.parent_id"+
				 "                        UNION ALL  "+
				 "                         SELECT 2"+
				 "                              ,b.project_id "+
				 "                              ,b.project_name "+
				 "                            FROM CD_PROJECT_SOURCE b "+
				 "                         UNION ALL  "+
				 "                         SELECT 3"+
				 "                              ,c.group_unit_id "+
				 "                              ,c.group_unit_name"+
				 "                            FROM PC_GROUP_UNIT_SOURCE c ) ent  "+
				 "                 WHERE ent.enttype = a.entity_type "+
				 "                   AND ent.org_id = a.entity_id "+
				 "                 ) entity_name "+
				 "              ,a.driving_type_code "+
				"              ,(SELECT description  "+
					"                  FROM  pk.PC_PK_DRIVER_TYPE pmeth " +
					"                   WHERE TRIM(pmeth.code)=TRIM(a.driving_type_code)) dname " +
				"                    ,a.inj_type "+
				"              ,(SELECT description  "+
					"                  FROM   pk.PC_PK_INJ_METHOD  pmeth"+
					"                   WHERE TRIM(pmeth.code)=TRIM(a.inj_type)) iname "+
				"                     ,a.shutin_reason "+
				"              ,(SELECT description  "+
					"                  FROM   pk.PC_PK_SHUTIN_TYPE pmeth" +
					"                   WHERE TRIM(pmeth.code)=TRIM(a.shutin_reason)) sname " +
				"                    ,SHUTIN_WELL_NUM "+
				"              ,INFL_INJ_VOL_DAILY "+
				"              ,INFL_INJ_VOL_MON "+
				"              ,INFL_INJ_VOL_YEAR "+
				"          FROM PC_INJ_WELL_DOWN_CLASS_MON a  "+
				"          WHERE a.entity_type=? "+
				"            AND a.year_mon=?" +

				swhere+
				dwhere+
				owhere+


				"          ORDER BY  1,4 "+
				"        )";

			// OleDb binds "?" placeholders by position, so this list must follow the text. org_id
			// in the name subquery comes first, then entity_type and year_mon, then the optional
			// filters in the order swhere, dwhere and owhere are appended. Example: with only a
			// shut-in reason chosen, the array holds org_id, entity_type, year_mon, shutin_reason.
			List<OleDbParameter> selectParams = new List<OleDbParameter>();
			selectParams.Add(new OleDbParameter("org_id", (object)this.org_ID ?? DBNull.Value));
			selectParams.Add(new OleDbParameter("entity_type", ddlEntityType.SelectedValue.Trim()));
			// Uses the selected item's text. For ddlNY, text and value are the same month string.
			selectParams.Add(new OleDbParameter("year_mon", this.ddlNY.SelectedItem.Text.Trim()));
			selectParams.AddRange(filterParams);

			dt = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, SelectSql, selectParams.ToArray());
			this.dg.DataSource = this.dt;
			this.dg.DataBind();
			// The month is saved after binding, so Update and Delete use the month the grid rows
			// came from, even if the month list has since changed without a new query.
			ViewState["BoundYearMon"] = this.ddlNY.SelectedItem.Text.Trim();

		}

		/// <summary>
		/// Handles the grid's row buttons. Every branch ends by rebinding the grid, except a Delete
		/// that is refused while a row is in edit mode.
		/// </summary>
		private void OnItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e) {
			string updateSql = "";
			string DeleteSql = "";

			string typeid = "";
			string prodid = "";
			string pmid = "";
			string pdid = "";
			string rsid = "";


			string wellnum = "";
			string daily_o = "";
			string daily_l = "";
			string mon_o = "";

			switch (e.CommandName){
				case "Edit":
					// Maps the row's index in the whole result to its index on the current page,
					// for pages of ten rows: a DataSetIndex of 23 gives EditItemIndex 3.
					this.dg.EditItemIndex = e.Item.DataSetIndex % 10;
					this.BindGridData();
					break;

				case "Update":
					try
					{
						// The five key values come from labels in the edited row and, with the
						// bound month, fill the six key columns of the WHERE clause. The four new
						// values are passed as the text typed in the boxes.
						typeid = ((Label)e.Item.FindControl("lbEntityTypeID")).Text;
						prodid = ((Label)e.Item.FindControl("lbEntityID")).Text;
						pmid = ((Label)e.Item.FindControl("lbInjMethod")).Text;
						pdid = ((Label)e.Item.FindControl("lbDrivingTypeCode")).Text;
						rsid = ((Label)e.Item.FindControl("lbShutReason")).Text;

						wellnum = ((TextBox)e.Item.FindControl("tbShutWellNum")).Text;
						daily_o = ((TextBox)e.Item.FindControl("tbInflInjDaily")).Text;
						daily_l = ((TextBox)e.Item.FindControl("tbInflInjMon")).Text;
						mon_o = ((TextBox)e.Item.FindControl("tbInfoInjYear")).Text;


						updateSql = "Update PC_INJ_WELL_DOWN_CLASS_MON set shutin_well_num = ?, "+
							"INFL_INJ_VOL_DAILY = ?, "+
							"INFL_INJ_VOL_MON = ?, "+
							"INFL_INJ_VOL_YEAR = ?"+
							" where  entity_type= ? and entity_id = ?" +
							" and inj_type = ? and driving_type_code = ?" +
							" and shutin_reason = ? and year_mon = ?";
						// Order matches the placeholders: the four edited values, then the six
						// key columns of the WHERE clause.
						OleDbParameter[] updateParams = new OleDbParameter[]{
							new OleDbParameter("shutin_well_num", wellnum),
							new OleDbParameter("infl_inj_vol_daily", daily_o),
							new OleDbParameter("infl_inj_vol_mon", daily_l),
							new OleDbParameter("infl_inj_vol_year", mon_o),
							new OleDbParameter("entity_type", typeid),
							new OleDbParameter("entity_id", prodid),
							new OleDbParameter("inj_type", pmid),
							new OleDbParameter("driving_type_code", pdid),
							new OleDbParameter("shutin_reason", rsid),
							new OleDbParameter("year_mon", Convert.ToString(ViewState["BoundYearMon"]))
						};
						DBAccess.ExecuteNonQuery(Config.EDMConnStr, CommandType.Text, updateSql, updateParams);
					}
					catch (Exception ex)
					{
						// A failure is passed to AppFun.ErrorMsgTrans. Either way the row then
						// leaves edit mode and the grid is reloaded.
						AppFun.ErrorMsgTrans(ex.Message);
					}
			
					this.dg.EditItemIndex = -1;
					this.BindGridData();
					break;

				case "Cancel":   
					this.dg.EditItemIndex = -1;
					this.BindGridData();
					break;

				case "Delete":
					// Deleting is refused while any row is in edit mode. The message is shown and
					// the grid is not reloaded.
					if (this.dg.EditItemIndex != -1)
					{
						MessageBox.Show("有数据行处于编辑状态，不能删除!");
						break;
					}
					typeid = ((Label)e.Item.FindControl("lbEntityTypeID")).Text;
					prodid = ((Label)e.Item.FindControl("lbEntityID")).Text;
					pmid = ((Label)e.Item.FindControl("lbInjMethod")).Text;
					pdid = ((Label)e.Item.FindControl("lbDrivingTypeCode")).Text;
					rsid = ((Label)e.Item.FindControl("lbShutReason")).Text;

					DeleteSql = "delete from PC_INJ_WELL_DOWN_CLASS_MON  where  entity_type= ? and entity_id = ?" +
						" and inj_type = ? and driving_type_code = ?" +
						" and shutin_reason = ? and year_mon = ?";
					OleDbParameter[] deleteParams = new OleDbParameter[]{
						new OleDbParameter("entity_type", typeid),
						new OleDbParameter("entity_id", prodid),
						new OleDbParameter("inj_type", pmid),
						new OleDbParameter("driving_type_code", pdid),
						new OleDbParameter("shutin_reason", rsid),
						new OleDbParameter("year_mon", Convert.ToString(ViewState["BoundYearMon"]))
					};
					try
					{
						DBAccess.ExecuteNonQuery(Config.EDMConnStr, CommandType.Text, DeleteSql, deleteParams);
						// If the deleted row was the only one on a page past the first, the grid
						// steps back one page so it does not rebind to an empty page. Example: a
						// lone row on page index 2 leaves the grid on index 1.
						if (this.dg.Items.Count == 1 && this.dg.CurrentPageIndex > 0)
							this.dg.CurrentPageIndex--;
						this.dg.EditItemIndex = -1;
						BindGridData();
					}
					catch (Exception ex)
					{
						AppFun.ErrorMsgTrans(ex.Message);
					}
					break;
			}
		}

		private void EditBox(System.Web.UI.WebControls.DataGridCommandEventArgs e, bool T)
		{
			TextBox tbox = new TextBox();
			tbox = ((TextBox)(e.Item.FindControl("tbShutWellNum")));
			tbox.Visible = T;
			tbox = ((TextBox)(e.Item.FindControl("tbInflOilDaily")));
			tbox.Visible = T;
			tbox = ((TextBox)(e.Item.FindControl("tbInflLiqDaily")));
			tbox.Visible = T;
			tbox = ((TextBox)(e.Item.FindControl("tbInflOilMon")));
			tbox.Visible = T;
			tbox = ((TextBox)(e.Item.FindControl("tbInflLiqMon")));
			tbox.Visible = T;
			tbox = ((TextBox)(e.Item.FindControl("tbInfoOilYear")));
			tbox.Visible = T;
			tbox = ((TextBox)(e.Item.FindControl("tbInflLiqYear")));
			tbox.Visible = T;
			tbox = ((TextBox)(e.Item.FindControl("tbAllocOilDaily")));
			tbox.Visible = T;
			tbox = ((TextBox)(e.Item.FindControl("tbAllocLiqDaily")));
			tbox.Visible = T;
			tbox = ((TextBox)(e.Item.FindControl("tbAllocOilMon")));
			tbox.Visible = T;
			tbox = ((TextBox)(e.Item.FindControl("tbAllocLiqMon")));
			tbox.Visible = T;
			tbox = ((TextBox)(e.Item.FindControl("tbAllocOilYear")));
			tbox.Visible = T;
			tbox = ((TextBox)(e.Item.FindControl("tbAllocLiqYear")));
			tbox.Visible = T;
			

			System.Web.UI.WebControls.Label lbl = new System.Web.UI.WebControls.Label();
			lbl = ((Label)(e.Item.FindControl("lbShutWellNum")));
			lbl.Visible = !T;
			lbl = ((Label)(e.Item.FindControl("lbInflOilDaily")));
			lbl.Visible = !T;
			lbl = ((Label)(e.Item.FindControl("lbInflLiqDaily")));
			lbl.Visible = !T;
			lbl = ((Label)(e.Item.FindControl("lbInflOilMon")));
			lbl.Visible = !T;
			lbl = ((Label)(e.Item.FindControl("lbInflLiqMon")));
			lbl.Visible = !T;
			lbl = ((Label)(e.Item.FindControl("lbInfoOilYear")));
			lbl.Visible = !T;
			lbl = ((Label)(e.Item.FindControl("lbInflLiqYear")));
			lbl.Visible = !T;
			lbl = ((Label)(e.Item.FindControl("lbAllocOilDaily")));
			lbl.Visible = !T;
			lbl = ((Label)(e.Item.FindControl("lbAllocLiqDaily")));
			lbl.Visible = !T;
			lbl = ((Label)(e.Item.FindControl("lbAllocOilMon")));
			lbl.Visible = !T;
			lbl = ((Label)(e.Item.FindControl("lbAllocLiqMon")));
			lbl.Visible = !T;
			lbl = ((Label)(e.Item.FindControl("lbAllocOilYear")));
			lbl.Visible = !T;
			lbl = ((Label)(e.Item.FindControl("lbAllocLiqYear")));
			lbl.Visible = !T;
		}


		private void dg_ItemDataBound(object sender, DataGridItemEventArgs e) {
		}


		private void dg_Page(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e) {
			// The edit index is a position within a page, so edit mode is cleared before the grid
			// switches pages.
			this.dg.EditItemIndex = -1;
			this.dg.CurrentPageIndex = e.NewPageIndex;
			this.BindGridData();
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			// New rows are added on a separate page, which this page opens through a redirect.
			Response.Redirect("Pc_Inj_Well_Shut_Class_Mon_Add.aspx");
		}
		
	}
}
