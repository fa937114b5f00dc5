/*
 * Lists and edits well assignation rows: a DataGrid shows PC_WELL_ASSIGNATION joined to well and
 * project tables, limited to the current user's organisations and to optional search filters. On
 * every request OnInit loads the user's org id and fills the unit drop-down, then Page_Load reads
 * the org id list and binds the grid on the first view only. Search, paging, edit, cancel, update,
 * insert and delete handlers all end in BindGridData, which rebuilds the filter clauses together
 * with their positional OleDb parameters and rebinds. Per-row drop-downs are filled in
 * ItemDataBound while the grid binds.
 */
namespace OPC
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Data.OleDb;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using OPC.Utility;
	using OPC.Entity;
	/// <summary>
	///		Summary description for PcWellAssign.
	/// </summary>
	public class Pc_Well_Assignation : IPage
	{
        protected System.Web.UI.WebControls.Label lbAssignID;
        protected System.Web.UI.WebControls.TextBox tbAssignID;
        protected System.Web.UI.WebControls.Label lbAssign_Date;
        protected System.Web.UI.WebControls.DataGrid PcWellAssignGrid;
        protected System.Web.UI.WebControls.TextBox webCalender;
        protected System.Web.UI.WebControls.TextBox tbWellName;
        protected System.Web.UI.WebControls.Label lbWellName;
        protected System.Web.UI.WebControls.TextBox tbWellID;
        protected System.Web.UI.WebControls.Label lbWellID;
        protected System.Web.UI.WebControls.Button btSearch;
        protected System.Web.UI.WebControls.DropDownList dlAssign_Unit;
        protected System.Web.UI.WebControls.Label lbAssign_Unit;
        protected System.Web.UI.WebControls.Label lbTitle;
        /// <summary>
        /// The user's TeamIDs, placed verbatim inside the IN (...) lists of BindGridData and
        /// BindWellName, so it must already be a list the database accepts there.
        /// </summary>
        private string orgids = "";
		/// <summary>
		/// Filter clauses start empty for each request's page instance and are set only by
		/// BuildSearchCondition; each clause's ? placeholder pairs with one entry in
		/// searchParameters.
		/// </summary>
		private string assignidCondition = "";
		private string wellidCondition = "";
		private string wellnameCondtion = "";
		private string assignUnitConditon = "";
        /// <summary>
        /// OleDb binds ? placeholders by position, not by name, so entries must be added in the
        /// same order the clauses are appended in BindGridData: assign id, well id, well name,
        /// unit.
        /// </summary>
        private List<OleDbParameter> searchParameters = new List<OleDbParameter>();
        private System.Data.DataTable dt;
        /// <summary>
        /// Single org id used by BindProjects; it is set in OnInit because the unit list is filled
        /// there, before Page_Load runs.
        /// </summary>
        private string org_ID = "";

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here
            PcWellAssignGrid.Height=25;
			webCalender.Attributes.Add("onclick","showCalendar(this,this,'yyyymmdd','cn',0,1);");

            UserInfo userInfo = new Config().GetCurUser();

            // When the user lookup gives no org id and reports an error, the page stops here:
            // orgids stays empty and no grid is bound.
            if (userInfo.OrgID == "" && userInfo.Error.Length > 0)
            {
                return;
            }

            org_ID = userInfo.OrgID;
            orgids = userInfo.TeamIDs;

            // Only the first view binds here; on postbacks the event handlers, which run after
            // Page_Load, do the binding.
            if (!Page.IsPostBack)
            {
                //初始化title
                lbTitle.Text = "<FONT face=黑体 size=4>单井劈分表厂内</FONT>";

                BindGridData();

                // Cleared after DataBind has already built the rows; every later bind sets
                // DataSource again before ItemDataBound reads it back as a DataTable.
                PcWellAssignGrid.DataSource = null;
			}
	
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
            // Read here rather than in Page_Load because InitializeAssignUnit, called next,
            // queries projects by org_ID.
            org_ID = new Config().GetCurUser().OrgID;
            // Filling the list during init on every request means the items exist before the
            // posted selection is applied, so SelectedIndex is meaningful in BuildSearchCondition.
            InitializeAssignUnit();
			base.OnInit(e);
		}
		
		/// <summary>
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.btSearch.Click += new EventHandler(btSearch_Click);
			this.PcWellAssignGrid.ItemCommand +=new DataGridCommandEventHandler(PcWellAssignGrid_ItemCommand);
			this.PcWellAssignGrid.PageIndexChanged +=new DataGridPageChangedEventHandler(this.PcWellAssignGrid_Page);
			this.PcWellAssignGrid.CancelCommand +=new DataGridCommandEventHandler(this.PcWellAssignGrid_CancelCommand);
			this.PcWellAssignGrid.EditCommand +=new DataGridCommandEventHandler(this.PcWellAssignGrid_EditCommand);
			this.PcWellAssignGrid.UpdateCommand +=new DataGridCommandEventHandler(this.PcWellAssignGrid_UpdateCommand);
			this.PcWellAssignGrid.ItemDataBound +=new DataGridItemEventHandler(this.PcWellAssignGrid_ItemDataBound);
            this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		/// <summary>
		/// Builds the optional filters from the search boxes; blank boxes add nothing. Example:
		/// well id W1 and name ab give " And a.WELL_ID = ? And d.WELL_COMMON_NAME like ?" with
		/// parameters W1 and %ab%, a substring match.
		/// </summary>
		private void BuildSearchCondition()
		{
            // Cleared so a repeated call adds no duplicate parameters; the clause strings are just
            // overwritten.
            searchParameters.Clear();

            if (tbAssignID.Text.Trim().Length > 0)
			{
                assignidCondition =" And a.ASSIGN_ID = ?";
                searchParameters.Add(new OleDbParameter("ASSIGN_ID", tbAssignID.Text.Trim()));
			}

            if (tbWellID.Text.Trim().Length > 0)
			{
				wellidCondition =" And a.WELL_ID = ?";
                searchParameters.Add(new OleDbParameter("WELL_ID", tbWellID.Text.Trim()));
			}

			if (tbWellName.Text.Trim().Length > 0)
			{
				wellnameCondtion =" And d.WELL_COMMON_NAME like ?";
                searchParameters.Add(new OleDbParameter("WELL_COMMON_NAME", "%" + tbWellName.Text.Trim() + "%"));
			}

            // Index 0 is the inserted all-units entry with value ALL, so only a real project adds
            // a filter.
            if (dlAssign_Unit.SelectedIndex> 0)
			{
                assignUnitConditon = " And a.assign_geo_unit_id = ?";
                searchParameters.Add(new OleDbParameter("ASSIGN_GEO_UNIT_ID", dlAssign_Unit.SelectedItem.Value));
			}
		}
		
		/// <summary>
		/// Binds the search list to the org's projects and puts the all-units entry at index 0.
		/// </summary>
		private void InitializeAssignUnit()
		{
            dlAssign_Unit.DataSource = this.BindProjects();
            dlAssign_Unit.DataTextField = "project_name";
            dlAssign_Unit.DataValueField = "project_id";
            dlAssign_Unit.DataBind();
            dlAssign_Unit.Items.Insert(0,new ListItem("全部","ALL"));
		}
	
		/// <summary>
		/// Paging keeps the current filters because BindGridData reads the search boxes again on
		/// each postback.
		/// </summary>
		protected void PcWellAssignGrid_Page(Object source, DataGridPageChangedEventArgs e)
		{
            PcWellAssignGrid.CurrentPageIndex = e.NewPageIndex;
            BindGridData();
		}

		/// <summary>
		/// Runs the joined query for the user's orgs plus any filters, clamps the page index to the
		/// result size, then binds, which raises ItemDataBound for each row.
		/// </summary>
		private void BindGridData()
		{
            this.BuildSearchCondition();
  
			//设置查询语句
            string cmdTxt = "select RowNum,a.ASSIGN_ID,a.well_id,d.well_common_name,a.ASSIGN_DATE, a.ASSIGN_TYPE,a.assign_geo_unit_id,p.project_name as project_name,a.assign_proportion " +
                " from PC_WELL_ASSIGNATION a,cd_well_source d,cd_project_source p where a.well_id = d.well_id And a.assign_geo_unit_id = p.project_id And d.Org_id in ("+orgids +")"
                + assignidCondition  
                + wellidCondition 
                + wellnameCondtion 
                + assignUnitConditon;

            // Passes null instead of an empty array when no filter is set.
            dt = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, cmdTxt, searchParameters.Count > 0 ? searchParameters.ToArray() : null);
            // The kept page index is pulled back to the last page that still has rows.
            if (PcWellAssignGrid.CurrentPageIndex > 0 && PcWellAssignGrid.CurrentPageIndex * PcWellAssignGrid.PageSize >= dt.Rows.Count)
            {
                // Example: PageSize 10, page index 2 holds row 21; deleting that row leaves 20
                // rows, 2*10 >= 20, so the index becomes 19/10 = 1. With no rows, (0-1)/10 is 0 in
                // integer division and Max keeps 0.
                PcWellAssignGrid.CurrentPageIndex = Math.Max(0, (dt.Rows.Count - 1) / PcWellAssignGrid.PageSize);
            }
            PcWellAssignGrid.DataSource=dt;
            PcWellAssignGrid.DataBind();
		}

		private void btSearch_Click(object sender, System.EventArgs e)
		{
			// The filtered results open at their first page whatever page was shown before.
			PcWellAssignGrid.CurrentPageIndex = 0;
			BindGridData();
		}
		
		//修改列表数据
		private void PcWellAssignGrid_EditCommand(object source, DataGridCommandEventArgs e)
		{
			// ItemIndex counts from the top of the current page, which is what EditItemIndex
			// expects; the rebind renders that row with its edit template.
			PcWellAssignGrid.EditItemIndex=e.Item.ItemIndex;
			BindGridData();
		}
		//取消列表修改
		private void PcWellAssignGrid_CancelCommand (object source, DataGridCommandEventArgs e)
		{
			PcWellAssignGrid.EditItemIndex=-1;
			BindGridData();
		}
		//更新已修改的数据
		private void PcWellAssignGrid_UpdateCommand(object source, DataGridCommandEventArgs e)
		{
			// Keys come from the edited row's labels; fields not assigned below keep whatever a
			// new WellAssignation holds when UpdateWellAssignation receives it.
			WellAssignation objWellAssignation = new WellAssignation();

            objWellAssignation.ASSIGN_ID = ((Label)e.Item.FindControl("lbbAssign_ID")).Text.Trim();
			objWellAssignation.WELL_ID = ((Label)e.Item.FindControl("lbbWell_id")).Text.Trim();

			// Length is tested before Trim, so a whitespace-only type still assigns an empty
			// string.
			if(((TextBox)e.Item.FindControl("tbbASSIGN_TYPE")).Text.Length>0)
			{
				objWellAssignation.ASSIGN_TYPE = ((TextBox)e.Item.FindControl("tbbASSIGN_TYPE")).Text.Trim();
			}
            // "null" is the value of the blank placeholder added in ItemDataBound; choosing it
            // leaves the unit unassigned.
            if (((System.Web.UI.WebControls.DropDownList)e.Item.FindControl("dppProject_Name")).SelectedItem.Value != "null")
			{
                objWellAssignation.ASSIGN_GEO_UNIT_ID  = ((System.Web.UI.WebControls.DropDownList)e.Item.FindControl("dppProject_Name")).SelectedItem.Value.Trim();
			}

			try
			{
				// Accepted range is 0 to 1 inclusive: 0.35 passes, 1.2 fails the range test, abc
				// throws and lands in the catch. double.Parse uses the server's current culture
				// for the decimal separator. On failure the method returns with the row still in
				// edit mode and nothing saved.
				objWellAssignation.ASSIGN_PROPORTION  = double.Parse((((TextBox)e.Item.FindControl("tbbassign_proportion")).Text.Trim()));
				if(objWellAssignation.ASSIGN_PROPORTION <0 || objWellAssignation.ASSIGN_PROPORTION >1)
				{
					MessageBox.Show("输入数据劈分比例有误!");
					return;
				}
			}
			catch
			{
				MessageBox.Show("输入数据劈分比例有误!");
				return;
			}
            	
			WellAssignationBBL objUpdateWellAssignation = new WellAssignationBBL();
            objUpdateWellAssignation.UpdateWellAssignation(objWellAssignation);

            // Edit mode ends only after the save call, and the rebind shows the stored values.
            PcWellAssignGrid.EditItemIndex = -1;

			BindGridData();
		}

		//列表数据绑定
		private void PcWellAssignGrid_ItemDataBound(object sender,DataGridItemEventArgs e)
		{
			if (e.Item.ItemType == ListItemType.EditItem)
			{
				System.Web.UI.WebControls.DropDownList dppProjects = (System.Web.UI.WebControls.DropDownList)e.Item.FindControl("dppProject_Name");
				dppProjects.DataSource=this.BindProjects();
				dppProjects.DataTextField="project_name";
				dppProjects.DataValueField="project_id";
				dppProjects.DataBind();
                dppProjects.Items.Insert(0, new ListItem("", "null"));

                foreach (ListItem li in dppProjects.Items)
                {
                    // DataSetIndex counts across the whole table, not the page, so it finds the
                    // bound row on later pages too. Matching is by name: with duplicate project
                    // names the first wins, and with no match the blank entry stays selected.
                    if ((li.Text == ((DataTable)PcWellAssignGrid.DataSource).Rows[e.Item.DataSetIndex]["project_name"].ToString()))
                    {
                        li.Selected = true;
                        return;
                    }
                }
			}
            else if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            { 
                // Ordinary rows carry the insert controls. Each such row runs both list queries,
                // so a page of 10 rows issues 20 queries.
                System.Web.UI.WebControls.DropDownList dpWellName = (System.Web.UI.WebControls.DropDownList)e.Item.FindControl("dpWell_Name");

                dpWellName.DataSource = this.BindWellName();
                dpWellName.DataTextField = "Well_Common_Name";
                dpWellName.DataValueField = "Well_ID";
                dpWellName.DataBind();
                
                System.Web.UI.WebControls.DropDownList dppProject = (System.Web.UI.WebControls.DropDownList)e.Item.FindControl("dppProject");
                dppProject.DataSource = this.BindProjects();
                dppProject.DataTextField = "project_name";
                dppProject.DataValueField = "project_id";
                dppProject.DataBind();

                TextBox tbADateInput = (TextBox)e.Item.FindControl("tbADate_Input");
                tbADateInput.Attributes.Add("onclick", "showCalendar(this,this,'yyyymmdd','cn',0,1);");
            }
		}
		
        /// <summary>
        /// Projects linked to org_ID through PC_PROJECT_ASSOC that have a description_supplement;
        /// org_ID is placed in the SQL as a quoted literal.
        /// </summary>
        private DataTable BindProjects()
		{
            string sqlMam = "select c.project_id, d.project_name from PC_PROJECT_ASSOC c ,cd_project_source d";
            sqlMam += " where ";
            sqlMam += "  d.description_supplement is not null";
            sqlMam += " and c.project_id=d.project_id";
            sqlMam = sqlMam + " And c.org_id = '" + org_ID + "'";
          
            return DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, sqlMam);
		}

        /// <summary>
        /// Wells of all the user's orgs, for the per-row insert list.
        /// </summary>
        private DataTable BindWellName()
        {
            string cmdTxt = "Select Well_ID,Well_Common_Name From CD_Well_Source Where Org_ID in ("+orgids+")";
            return DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, cmdTxt);

        }

        private DataTable BindGeoUnit()
		{
            string cmdTxt = "SELECT project_id,project_name FROM CD_PROJECT_SOURCE Order by project_name";
            return DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, cmdTxt);
		}
		
		//更新列表数据
        private void PcWellAssignGrid_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            //保存新添加的井信息
            if (e.CommandName == "Insert")
            {
                // Only Insert and Delete are handled here; Insert reads the controls of the row
                // whose button was pressed, and the grid's edit, update and cancel commands go to
                // their own handlers.
                WellAssignation objWellAssignation = new WellAssignation();
   
                objWellAssignation.WELL_ID = ((System.Web.UI.WebControls.DropDownList)e.Item.FindControl("dpWell_Name")).SelectedValue.Trim();
                objWellAssignation.ASSIGN_TYPE = ((System.Web.UI.WebControls.TextBox)e.Item.FindControl("tbAType_Input")).Text.Trim();
     
                try
                {
                    // Convert.ToDateTime parses with the current culture; an empty or unparsable
                    // date shows a message and saves nothing.
                    objWellAssignation.ASSIGN_DATE = Convert.ToDateTime(((System.Web.UI.WebControls.TextBox)e.Item.FindControl("tbADate_Input")).Text.Trim());
                }
                catch
                {
                    MessageBox.Show("输入劈分时间有误!");
                    return;
                }

                // This list has no placeholder, so the first project is sent when the user picks
                // none.
                objWellAssignation.ASSIGN_GEO_UNIT_ID = ((System.Web.UI.WebControls.DropDownList)e.Item.FindControl("dppProject")).SelectedValue.Trim();

                try
                {
                    objWellAssignation.ASSIGN_PROPORTION = double.Parse((((TextBox)e.Item.FindControl("tbAProportion_Input")).Text.Trim()));
                    if (objWellAssignation.ASSIGN_PROPORTION < 0 || objWellAssignation.ASSIGN_PROPORTION > 1)
                    {
                        MessageBox.Show("输入数据劈分比例有误!");
                        return;
                    }
                }
                catch
                {
                    MessageBox.Show("输入数据劈分比例有误!");
                    return;
                }

                WellAssignationBBL objAddWellAssignation = new WellAssignationBBL();
                objAddWellAssignation.AddWellAssignation(objWellAssignation);

                this.BindGridData();
            }
            //删除井信息
            if (e.CommandName == "Delete")
            {
                // Delete is keyed on the row's assign id and well id labels; after it, the clamp
                // in BindGridData steps back a page if the last row of the last page went.
                WellAssignation objWellAssignation = new WellAssignation();

                objWellAssignation.ASSIGN_ID = ((Label)e.Item.FindControl("lbbAssign_ID")).Text.Trim();
                objWellAssignation.WELL_ID = ((Label)e.Item.FindControl("lbbWell_id")).Text.Trim();

                WellAssignationBBL objDelWellAssignation = new WellAssignationBBL();
                objDelWellAssignation.DeleteWellAssignation(objWellAssignation);

                this.BindGridData();
            }
         }

	}
}
