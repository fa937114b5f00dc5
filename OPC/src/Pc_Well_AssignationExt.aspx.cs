/*
 * Lists and edits PC_WELL_ASSIGNATION_EXT rows, each giving a share of a well to an organisation,
 * joined to well and organisation tables and limited to wells of the current user's orgs. OnInit
 * fills the organisation filter list on every request; Page_Load takes the org id list from the
 * base page and binds on the first view. Every handler ends in BindGridData, which rebuilds the
 * filter clauses and their positional parameters in matching order, clamps the page index and
 * rebinds. ItemDataBound fills per-row organisation and well lists from the same sources.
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
    using OPC.AppCode;
	/// <summary>
	///		Summary description for PcWellAssign.
	/// </summary>
    public class Pc_Well_AssignationExt : IPage
	{
        protected System.Web.UI.WebControls.Label lbAssignID;
        protected System.Web.UI.WebControls.TextBox tbAssignID;
        protected System.Web.UI.WebControls.Label lbAssign_Unit;
        protected System.Web.UI.WebControls.DropDownList dlAssign_Unit;
        protected System.Web.UI.WebControls.TextBox tbWellID;
        protected System.Web.UI.WebControls.Label lbWellID;
        protected System.Web.UI.WebControls.TextBox tbWellName;
        protected System.Web.UI.WebControls.Label lbWellName;
        protected System.Web.UI.WebControls.Button btSearch;
        protected System.Web.UI.WebControls.Label lbAssign_Date;
        protected System.Web.UI.WebControls.DataGrid PcWellAssignExtGrid;
        protected System.Web.UI.WebControls.TextBox webCalender;
		/// <summary>
		/// Org id list placed verbatim inside the IN (...) lists of BindGridData and BindWellName.
		/// </summary>
		private string orgids="";
		private string assignidCondition = "";
		private string wellidCondition = "";
		private string wellnameCondtion = "";
		private string assignUnitConditon = "";
        /// <summary>
        /// Positional OleDb parameters; they must be added in the order the clauses are appended:
        /// assign id, well id, well name, organisation.
        /// </summary>
        private List<OleDbParameter> searchParameters = new List<OleDbParameter>();
        private System.Data.DataTable dt;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here
            PcWellAssignExtGrid.Height=25;
			webCalender.Attributes.Add("onclick","showCalendar(this,this,'yyyymmdd','cn',0,1);");

            // Read on every request with no empty check, so whatever OrgIDs returns reaches the IN
            // (...) lists as is.
            orgids=this.OrgIDs;

			// Postbacks skip this and bind in the event handlers that follow Page_Load.
			if (!Page.IsPostBack)
			{
                //初始化title
                lbTitle.Text = "<FONT face=黑体 size=4>单井劈分表厂外</FONT>";

                BindGridData();
			
				// Reset after rendering; each later bind assigns DataSource again before
				// ItemDataBound reads it.
				PcWellAssignExtGrid.DataSource=null;
			}
	
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
            // Filled during init on every request so the posted selection lands on existing items
            // before BuildSearchCondition reads SelectedIndex.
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
			this.PcWellAssignExtGrid.ItemCommand +=new DataGridCommandEventHandler(PcWellAssignExtGrid_ItemCommand);
			this.PcWellAssignExtGrid.PageIndexChanged +=new DataGridPageChangedEventHandler(this.PcWellAssignExtGrid_Page);
			this.PcWellAssignExtGrid.CancelCommand +=new DataGridCommandEventHandler(this.PcWellAssignExtGrid_CancelCommand);
			this.PcWellAssignExtGrid.EditCommand +=new DataGridCommandEventHandler(this.PcWellAssignExtGrid_EditCommand);
			this.PcWellAssignExtGrid.UpdateCommand +=new DataGridCommandEventHandler(this.PcWellAssignExtGrid_UpdateCommand);
			this.PcWellAssignExtGrid.ItemDataBound +=new DataGridItemEventHandler(this.PcWellAssignExtGrid_ItemDataBound);
            this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		/// <summary>
		/// Adds a clause and a parameter only for non-blank inputs. Example: assign id 7 and a
		/// chosen organisation give " And a.ASSIGN_ID = ? And a.assign_org_id = ?" with parameters
		/// 7 and that ORG_ID.
		/// </summary>
		private void BuildSearchCondition()
		{
            // Cleared so a repeated call cannot append duplicate parameters.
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

            // Skips index 0, the all-organisations entry with value ALL.
            if (dlAssign_Unit.SelectedIndex > 0)
			{
                assignUnitConditon = " And a.assign_org_id = ?";
                searchParameters.Add(new OleDbParameter("ASSIGN_ORG_ID", dlAssign_Unit.SelectedItem.Value));
			}
		}
		
		/// <summary>
		/// The organisation list is bound and the all-organisations entry is placed at index 0.
		/// </summary>
		private void InitializeAssignUnit()
		{
            dlAssign_Unit.DataSource = this.BindOrgUnit();
            dlAssign_Unit.DataTextField = "ORG_NAME";
            dlAssign_Unit.DataValueField = "ORG_ID";
            dlAssign_Unit.DataBind();
            dlAssign_Unit.Items.Insert(0, new ListItem("全部", "ALL"));
		}
	
		/// <summary>
		/// Search boxes are read again in BindGridData, so paging keeps the current filters.
		/// </summary>
		protected void PcWellAssignExtGrid_Page(Object source, DataGridPageChangedEventArgs e)
		{
            PcWellAssignExtGrid.CurrentPageIndex = e.NewPageIndex;
            BindGridData();
		}

		/// <summary>
		/// Joins the assignation, well and organisation tables for the user's orgs, appends active
		/// filters, clamps the page index and binds.
		/// </summary>
		private void BindGridData()
		{
            this.BuildSearchCondition();
  
			//设置查询语句
            string cmdTxt = "select RowNum,a.ASSIGN_ID,a.well_id,d.well_common_name,a.ASSIGN_DATE, a.ASSIGN_TYPE,a.assign_org_id,p.org_name,a.assign_proportion " +
                " from PC_WELL_ASSIGNATION_EXT a,cd_well_source d,pc_organization_t p where a.well_id = d.well_id  And a.assign_org_id = p.org_id And d.Org_id in ("+orgids +")"
                + assignidCondition
                + wellidCondition 
                + wellnameCondtion 
                + assignUnitConditon;

			// Null is passed rather than an empty array when no filter is active.
			dt = DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,cmdTxt, searchParameters.Count > 0 ? searchParameters.ToArray() : null);
            // The kept page index is pulled back to the last page that still has rows.
            if (PcWellAssignExtGrid.CurrentPageIndex > 0 && PcWellAssignExtGrid.CurrentPageIndex * PcWellAssignExtGrid.PageSize >= dt.Rows.Count)
            {
                // Example: PageSize 15, page index 3 after a narrower result of 31 rows: 3*15 >=
                // 31, so the index becomes 30/15 = 2, the last page.
                PcWellAssignExtGrid.CurrentPageIndex = Math.Max(0, (dt.Rows.Count - 1) / PcWellAssignExtGrid.PageSize);
            }
			PcWellAssignExtGrid.DataSource=dt;
			PcWellAssignExtGrid.DataBind();
		}

		private void btSearch_Click(object sender, System.EventArgs e)
		{
            // A new search starts from page 0; other binds keep the page just shown.
            PcWellAssignExtGrid.CurrentPageIndex = 0;
			BindGridData();
		}
		
		//修改列表数据
		private void PcWellAssignExtGrid_EditCommand(object source, DataGridCommandEventArgs e)
		{
			// The page-relative ItemIndex switches that row to its edit template on the rebind.
			PcWellAssignExtGrid.EditItemIndex=e.Item.ItemIndex;
			BindGridData();
		}
		//取消列表修改
		private void PcWellAssignExtGrid_CancelCommand (object source, DataGridCommandEventArgs e)
		{
			PcWellAssignExtGrid.EditItemIndex=-1;
			BindGridData();
		}
		//更新已修改的数据
		private void PcWellAssignExtGrid_UpdateCommand(object source, DataGridCommandEventArgs e)
		{
			// Keys come from the edited row's labels; unassigned fields keep what a new
			// WellAssignationExt holds.
			WellAssignationExt objWellAssignationExt= new WellAssignationExt();

			objWellAssignationExt.ASSIGN_ID = ((Label)e.Item.FindControl("lbbAssign_ID")).Text.Trim();
			objWellAssignationExt.WELL_ID = ((Label)e.Item.FindControl("lbbWell_id")).Text.Trim();

			// A whitespace-only type passes this Length test and is stored as an empty string.
			if(((TextBox)e.Item.FindControl("tbbASSIGN_TYPE")).Text.Length>0)
			{
				objWellAssignationExt.ASSIGN_TYPE = ((TextBox)e.Item.FindControl("tbbASSIGN_TYPE")).Text.Trim();
			}
            // Picking the blank "null" placeholder from ItemDataBound leaves the organisation
            // unassigned.
            if (((System.Web.UI.WebControls.DropDownList)e.Item.FindControl("dppOrg_Name")).SelectedItem.Value != "null")
			{
                objWellAssignationExt.ASSIGN_ORG_ID = ((System.Web.UI.WebControls.DropDownList)e.Item.FindControl("dppOrg_Name")).SelectedItem.Value.Trim();
			}

			try
			{
				// Only 0 through 1 inclusive is saved: 0.5 passes, -0.1 fails, and a non-number
				// throws into the catch; either failure leaves the row in edit mode with nothing
				// written.
				objWellAssignationExt.ASSIGN_PROPORTION = double.Parse(((TextBox)e.Item.FindControl("tbbassign_proportion")).Text.Trim());
				if(objWellAssignationExt.ASSIGN_PROPORTION <0 || objWellAssignationExt.ASSIGN_PROPORTION>1 )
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

			WellAssignationExtBBL objUpdateWellAssignationExt = new WellAssignationExtBBL();
			objUpdateWellAssignationExt.UpdateWellAssignationExt(objWellAssignationExt);
			
			// Edit mode is left only after the save call.
			PcWellAssignExtGrid.EditItemIndex=-1;

			BindGridData();
		}

		//列表数据绑定
		private void PcWellAssignExtGrid_ItemDataBound(object sender,DataGridItemEventArgs e)
		{
			// Edit rows get the organisation list with a blank "null" entry at index 0, then
			// preselect by name.
			if (e.Item.ItemType == ListItemType.EditItem)
			{
                System.Web.UI.WebControls.DropDownList dppOrgs = (System.Web.UI.WebControls.DropDownList)e.Item.FindControl("dppOrg_Name");
                dppOrgs.DataSource = this.BindOrgUnit();
                dppOrgs.DataTextField = "ORG_NAME";
                dppOrgs.DataValueField = "ORG_ID";
                dppOrgs.DataBind();
                dppOrgs.Items.Insert(0, new ListItem("", "null"));

                foreach (ListItem li in dppOrgs.Items)
                {
                    // DataSetIndex is the row's position in the whole table, valid on any page;
                    // the first item whose text equals ORG_NAME is selected, otherwise the blank
                    // entry stays.
                    if ((li.Text == ((DataTable)PcWellAssignExtGrid.DataSource).Rows[e.Item.DataSetIndex]["ORG_NAME"].ToString()))
                    {
                        li.Selected = true;
                        return;
                    }
                }
			}
            else if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            { 
                // Ordinary rows carry insert controls, so each one runs the well and organisation
                // queries.
                System.Web.UI.WebControls.DropDownList dpWellName = (System.Web.UI.WebControls.DropDownList)e.Item.FindControl("dpWell_Name");

                dpWellName.DataSource = this.BindWellName();
                dpWellName.DataTextField = "Well_Common_Name";
                dpWellName.DataValueField = "Well_ID";
                dpWellName.DataBind();
                
                System.Web.UI.WebControls.DropDownList dppOrg = (System.Web.UI.WebControls.DropDownList)e.Item.FindControl("dppOrg");
                dppOrg.DataSource = this.BindOrgUnit();
                dppOrg.DataTextField = "ORG_NAME";
                dppOrg.DataValueField = "ORG_ID";
                dppOrg.DataBind();

                TextBox tbADateInput = (TextBox)e.Item.FindControl("tbADate_Input");
                tbADateInput.Attributes.Add("onclick", "showCalendar(this,this,'yyyymmdd','cn',0,1);");
            }
		}
		
        /// <summary>
        /// Delegates to EdmUserGroup.GetOrgTeams; the table must carry ORG_ID and ORG_NAME columns,
        /// which every binding on this page uses.
        /// </summary>
        private DataTable BindOrgUnit()
        {
            string sqlMam = "";
            return EdmUserGroup.GetOrgTeams(sqlMam);
        }

        private DataTable BindWellName()
        {
            // Wells of all the user's orgs for the per-row insert list.
            string cmdTxt = "Select Well_ID,Well_Common_Name From CD_Well_Source Where Org_ID in (" + orgids + ")";
            return DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, cmdTxt);

        }
		
		//更新列表数据
		private void PcWellAssignExtGrid_ItemCommand(object source, DataGridCommandEventArgs e)
		{
            //保存新添加的井信息
            if (e.CommandName == "Insert")
            {
                // Insert reads the controls of the row whose button was pressed; Edit, Update and
                // Cancel reach their own handlers.
                WellAssignationExt objWellAssignationExt = new WellAssignationExt();
                
                try
                {
                    // A list with no items gives an empty SelectedValue, so the check below stops
                    // the insert; the catch also covers a missing control.
                    objWellAssignationExt.WELL_ID = ((System.Web.UI.WebControls.DropDownList)e.Item.FindControl("dpWell_Name")).SelectedValue.Trim();
                    if (objWellAssignationExt.WELL_ID == "")
                    {
                        MessageBox.Show("请输入井名!");
                        return;
                    }
                }
                catch
                {
                    MessageBox.Show("请输入井名!");
                    return;
                }

                objWellAssignationExt.ASSIGN_TYPE = ((System.Web.UI.WebControls.TextBox)e.Item.FindControl("tbAType_Input")).Text.Trim();

                try
                {
                    // An empty or unparsable date, read with the current culture, shows a message
                    // and stops the insert.
                    objWellAssignationExt.ASSIGN_DATE = Convert.ToDateTime(((System.Web.UI.WebControls.TextBox)e.Item.FindControl("tbADate_Input")).Text.Trim());
                }
                catch
                {
                    MessageBox.Show("输入劈分时间有误!");
                    return;
                }

                // No placeholder here, so the first organisation is sent when none is picked.
                objWellAssignationExt.ASSIGN_ORG_ID = ((System.Web.UI.WebControls.DropDownList)e.Item.FindControl("dppOrg")).SelectedValue.Trim();

                try
                {
                    // Same 0 to 1 inclusive rule as in the update handler.
                    objWellAssignationExt.ASSIGN_PROPORTION = double.Parse((((TextBox)e.Item.FindControl("tbAProportion_Input")).Text.Trim()));
                    if (objWellAssignationExt.ASSIGN_PROPORTION < 0 || objWellAssignationExt.ASSIGN_PROPORTION > 1)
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

                WellAssignationExtBBL objAddWellAssignationExt = new WellAssignationExtBBL();
                objAddWellAssignationExt.AddWellAssignationExt(objWellAssignationExt);

                this.BindGridData();
            }
            //删除井信息
            if (e.CommandName == "Delete")
            {
                WellAssignationExt objWellAssignationExt = new WellAssignationExt();

                // Delete is keyed on the row's assign id and well id labels; the rebind's clamp
                // steps back a page if it emptied the last one.
                objWellAssignationExt.ASSIGN_ID = ((Label)e.Item.FindControl("lbbAssign_ID")).Text.Trim();
                objWellAssignationExt.WELL_ID = ((Label)e.Item.FindControl("lbbWell_id")).Text.Trim();

                WellAssignationExtBBL objDelWellAssignationExt = new WellAssignationExtBBL();
                objDelWellAssignationExt.DeleteWellAssignationExt(objWellAssignationExt);

                this.BindGridData();
            }
		}

        /// <summary>
        /// Title label, set on the first view in Page_Load.
        /// </summary>
        protected System.Web.UI.WebControls.Label lbTitle;
	}
}
