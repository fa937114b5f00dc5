/*
 * Runs an ASP.NET page that lists, filters, edits, adds and deletes rows of pc_organization_t, a
 * tree of organizations at levels 10, 20 and 30. On the first request Page_Load fills the two
 * filter dropdowns and binds the grid. Each later action changes the grid state (edit row, page
 * index) and then calls BindGridData. BindGridData rebuilds the WHERE clause and its positional
 * parameters from the filter controls each time. PcOrgGrid_ItemDataBound fills the per-row level
 * and parent dropdowns. The two cascade handlers reload a row's parent list when its level
 * changes: level 20 offers level-10 parents, level 30 offers level-20 parents, and level 10 offers
 * none.
 */
namespace OPC.WebForms
{
	using System;
	using System.Collections;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Data.OleDb;
    using OPC.Utility;

	/// <summary>
    /// PC_ORGANIZATION 的摘要说明。
	/// </summary>
	public class PC_ORGANIZATION_Manage : System.Web.UI.Page
	{
		
		#region 数据列表变量声明

        protected System.Web.UI.WebControls.DataGrid PcOrgGrid;				//定义DataGrid

		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox TBSearchName;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.DropDownList DPListSearchLevel;
		protected System.Web.UI.WebControls.Button BtnSearch;		//数据浏览
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Label Label4;
		/// <summary>
		/// Holds the table from the last BindGridData call, which is also the grid's DataSource
		/// while ItemDataBound reads rows from it.
		/// </summary>
		private System.Data.DataTable dt;
		protected System.Web.UI.WebControls.Button BtnViewAll;		//全部数据浏览
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.DropDownList DPListParentId;
		protected System.Web.UI.WebControls.Label Label6;

		#endregion

		#region 私用变量
		/// <summary>
		/// 查询条件
		/// </summary>
		private string searchCondition = string.Empty;
		/// <summary>
		/// 查询条件参数
		/// </summary>
		private ArrayList searchParams = new ArrayList();
		#endregion
		
		/// <summary>
		/// Team ids and org id of the current user, set on every request before any binding.
		/// </summary>
		private string orgids="";
		private string org_ID="";

		#region 启动

		private void Page_Load(object sender, System.EventArgs e)
		{
			Config conf = new Config();
			UserInfo userInfo = conf.GetCurUser();
			// Stops only when the user has no org id and an error message is present. In that case
			// nothing is bound, so the first request shows an empty grid.
			if(userInfo.OrgID=="" && userInfo.Error.Length>0)
			{
				return;
			}
			org_ID = userInfo.OrgID;
			orgids = userInfo.TeamIDs;

			if(!Page.IsPostBack)
			{
				// Only levels 10 and 20 can be parents in the cascades, so the parent filter lists
				// organizations below level 30.
				string strSql = "select org_id,  org_name  from  pc_organization_t where org_level<30";
				this.DPListParentId.DataSource = DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,strSql,null);
				this.DPListParentId.DataTextField = "org_name";
				this.DPListParentId.DataValueField = "org_id";
				this.DPListParentId.DataBind();
				ListItem item = new ListItem();
				// The empty-valued placeholder means "no parent filter", because
				// BindSearchCodiction skips empty selections.
				item = new ListItem("--父节点--","");
				this.DPListParentId.Items.Insert(0,item);

				// The placeholder's empty value disables the level filter. The other values match
				// the org_level codes that decode maps in BindGridData.
				this.DPListSearchLevel.Items.Add(new   ListItem("机构类别", ""));
				this.DPListSearchLevel.Items.Add(new   ListItem("一级", "10"));
				this.DPListSearchLevel.Items.Add(new   ListItem("二级", "20"));
				this.DPListSearchLevel.Items.Add(new   ListItem("三级", "30"));

				// Binding happens only on the first request. Later requests rebind inside the
				// event handlers after they change the page or edit index.
				BindGridData();
				PcOrgGrid.DataSource = null;
			}
		}

		#endregion

		#region 代码
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			// Handlers are attached before base.OnInit, so the Load handler is in place before the
			// Load event fires.
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    

			this.BtnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
			this.BtnViewAll.Click += new System.EventHandler(this.BtnViewAll_Click);
			this.PcOrgGrid.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.PcOrgGrid_ItemCommand);
			this.PcOrgGrid.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.PcOrgGrid_Page);
			this.PcOrgGrid.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.PcOrgGrid_CancelCommand);
			this.PcOrgGrid.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.PcOrgGrid_EditCommand);
			this.PcOrgGrid.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.PcOrgGrid_UpdateCommand);
			this.PcOrgGrid.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.PcOrgGrid_ItemDataBound);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		#region 建立查询字句
		/// <summary>
		/// 建立查询字句
		/// </summary>
		private void BindSearchCodiction()
		{
			// "1=1" lets every filter add an " and ..." clause whether or not an earlier one was
			// added. Params are cleared so that each rebuild starts fresh.
			searchCondition = " where 1=1 ";
			searchParams.Clear();

			if( this.TBSearchName.Text.Trim().Length>0 )
			{
                // OLE DB binds "?" placeholders by position, so each Add must come in the same
                // order as its clause. Example: name "abc" and level "20" give " and org_name like
                // ? and org_level = ?" with "%abc%" then "20".
                searchCondition = searchCondition + " and org_name like ?";
				searchParams.Add(new OleDbParameter("org_name", "%" + this.TBSearchName.Text.Trim() + "%"));
			}

			if( this.DPListSearchLevel.SelectedValue.Length>0 )
			{
				searchCondition = searchCondition + " and org_level = ?";
				searchParams.Add(new OleDbParameter("org_level", this.DPListSearchLevel.SelectedValue));
			}

			if( this.DPListParentId.SelectedValue.Length>0 )
			{
				searchCondition = searchCondition + " and parent_id = ? ";
				searchParams.Add(new OleDbParameter("parent_id", this.DPListParentId.SelectedValue));
			}
		}

		#endregion

		#region 加载服务器端绑定数据集合
		/// <summary>
		/// 加载服务器端绑定数据集合
		/// </summary>
		private void BindGridData()  
		{
			BindSearchCodiction();
			// The inner query labels levels through decode, looks up the parent's name with a
			// subquery, and sorts by report_sequ_num. The outer rownum then numbers rows in that
			// sorted order. parent_name is null when no organization has the parent_id.
			string strSql = @"select rownum , temp.org_id,level_name,org_name,org_code,org_level,parent_id,parent_name from 
(select RowNum,p.org_id,decode(org_level,'10','一级','20','二级','30','三级')  as level_name,org_name,org_code,org_level,parent_id,(select org_name from pc_organization_t where org_id =p.parent_id ) as parent_name from pc_organization_t p "+searchCondition+"  order by report_sequ_num ) temp";

			// Turns the ArrayList into the typed array the call expects. When no filter is set,
			// the array is empty.
			dt = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strSql, (OleDbParameter[])searchParams.ToArray(typeof(OleDbParameter)));
			PcOrgGrid.DataSource = dt;
			PcOrgGrid.DataBind();
		}
		#endregion

		#region 定义数据网格综合控制服务器事件
		/// <summary>
		/// 级别的级连
		/// </summary>
		protected void levelDropList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The sender's naming container is its grid row, so FindControl below finds sibling
			// controls in that same row. This handler serves the insert controls that ItemCommand
			// "Insert" reads.
			DataGridItem item = (DataGridItem)((DropDownList)sender).NamingContainer;
			DropDownList levelDropList = (DropDownList)item.FindControl("levelDropList") ;

			// A top-level organization has no parent, so the list is emptied down to the
			// placeholder. Any value other than 10, 20 or 30 leaves the list as it is.
			if( levelDropList.SelectedValue.Equals("10") )
			{
				DropDownList pIdDropList = (DropDownList)item.FindControl("pIdDropList");

				while( pIdDropList.Items.Count > 0 )
				{
					pIdDropList.Items.RemoveAt(0) ;
				}

				ListItem menuItem = new ListItem() ;
				menuItem = new ListItem("--父节点--","");
				pIdDropList.Items.Insert(0, menuItem) ;
		
			}

			if( levelDropList.SelectedValue.Equals("20") )
			{
				DropDownList pIdDropList = (DropDownList)item.FindControl("pIdDropList");

				string parentId_Sql = @"select org_id,org_name  from   pc_organization_t where org_level=10";

				// Level-20 organizations take level-10 parents. The placeholder is inserted after
				// binding so that it comes first.
				pIdDropList.DataSource = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, parentId_Sql, null);
                pIdDropList.DataTextField = "org_name";
                pIdDropList.DataValueField = "org_id";
				pIdDropList.DataBind();

				ListItem menuItem = new ListItem() ;
				menuItem = new ListItem("--父节点--","");
				pIdDropList.Items.Insert(0, menuItem) ;
		
			}

			if( levelDropList.SelectedValue.Equals("30") )
			{
				DropDownList pIdDropList = (DropDownList)item.FindControl("pIdDropList");

				string parentId_Sql = @"select org_id,org_name  from   pc_organization_t where org_level=20";

				pIdDropList.DataSource = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, parentId_Sql, null);
				pIdDropList.DataTextField = "org_name";
				pIdDropList.DataValueField = "org_id";
				pIdDropList.DataBind();

				ListItem menuItem = new ListItem() ;
				menuItem = new ListItem("--父节点--","");
				pIdDropList.Items.Insert(0, menuItem) ;			
			}

		}
		
		/// <summary>
		/// 机构级别的级连
		/// </summary>
		protected void orgLevelDropList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Same cascade as levelDropList_SelectedIndexChanged, but for the edit-row controls
			// that PcOrgGrid_UpdateCommand reads.
			DataGridItem item = (DataGridItem)((DropDownList)sender).NamingContainer;
			DropDownList orgLevelDropList = (DropDownList)item.FindControl("orgLevelDropList") ;

			if( orgLevelDropList.SelectedValue.Equals("10") )
			{
				DropDownList pIdModifyDropList = (DropDownList)item.FindControl("pIdModifyDropList");

				while( pIdModifyDropList.Items.Count > 0 )
				{
					pIdModifyDropList.Items.RemoveAt(0) ;
				}

				ListItem menuItem = new ListItem() ;
				menuItem = new ListItem("--父节点--","");
				pIdModifyDropList.Items.Insert(0, menuItem) ;
		
			}

			if( orgLevelDropList.SelectedValue.Equals("20") )
			{
				DropDownList pIdModifyDropList = (DropDownList)item.FindControl("pIdModifyDropList");

				string parentId_Sql = @"select org_id,org_name  from   pc_organization_t where org_level=10";

				pIdModifyDropList.DataSource = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, parentId_Sql, null);
				pIdModifyDropList.DataTextField = "org_name";
				pIdModifyDropList.DataValueField = "org_id";
				pIdModifyDropList.DataBind();

				ListItem menuItem = new ListItem() ;
				menuItem = new ListItem("--父节点--","");
				pIdModifyDropList.Items.Insert(0, menuItem) ;
		
			}

			if( orgLevelDropList.SelectedValue.Equals("30") )
			{
				DropDownList pIdModifyDropList = (DropDownList)item.FindControl("pIdModifyDropList");

				string parentId_Sql = @"select org_id,org_name  from   pc_organization_t where org_level=20";

				pIdModifyDropList.DataSource = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, parentId_Sql, null);
				pIdModifyDropList.DataTextField = "org_name";
				pIdModifyDropList.DataValueField = "org_id";
				pIdModifyDropList.DataBind();

				ListItem menuItem = new ListItem() ;
				menuItem = new ListItem("--父节点--","");
				pIdModifyDropList.Items.Insert(0, menuItem) ;			
			}

		}
		
		private void PcOrgGrid_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			// Only the row in edit mode gets the edit dropdowns, which are preset to the row's
			// stored level and parent.
			if(  e.Item.ItemType == ListItemType.EditItem )
			{
				//初始化机构等级下拉菜单
				DropDownList levelDropList = (DropDownList)e.Item.FindControl("orgLevelDropList") ;
				levelDropList.Items.Add(new   ListItem("一级", "10"));
				levelDropList.Items.Add(new   ListItem("二级", "20"));
				levelDropList.Items.Add(new   ListItem("三级", "30"));

				foreach( ListItem item in levelDropList.Items )
				{
					// Matches on text because level_name comes from decode with the same labels as
					// these items. DataSetIndex is the row's position in the whole bound table. If
					// nothing matches, a DropDownList falls back to its first item, level 10.
					if( item.Text == ((DataTable)this.PcOrgGrid.DataSource).Rows[e.Item.DataSetIndex]["level_name"].ToString())
					{
						item.Selected = true ;
					}
				}

				//初始化父节点下拉菜单
				DropDownList pIdDropList = (DropDownList)e.Item.FindControl("pIdModifyDropList") ;

				// The base query gets a level filter below. For level 10 no query runs and only
				// the placeholder is added.
				string parentId_Sql = @"select org_id, org_name  from pc_organization_t " ;
		
				if( levelDropList.SelectedValue.Equals("10") )
				{
					ListItem menuItem = new ListItem() ;
					menuItem = new ListItem("--父节点--","");
					pIdDropList.Items.Insert(0, menuItem) ;			
				}
			
				if( levelDropList.SelectedValue.Equals("20") )
				{
					parentId_Sql=parentId_Sql+" where org_level =10" ;

					pIdDropList.DataSource = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, parentId_Sql, null);
					pIdDropList.DataTextField = "org_name";
					pIdDropList.DataValueField = "org_id";
					pIdDropList.DataBind();

					ListItem menuItem = new ListItem() ;
					menuItem = new ListItem("--父节点--","");
					pIdDropList.Items.Insert(0, menuItem) ;
			
					foreach( ListItem item in pIdDropList.Items )
					{
						// Preselects the stored parent by value. If that parent is not in the
						// list, the placeholder stays selected as the first item.
						if( item.Value == ((DataTable)this.PcOrgGrid.DataSource).Rows[e.Item.DataSetIndex]["parent_id"].ToString() )
						{
							item.Selected = true ;
							break;
						}
					}
				}
			
				if( levelDropList.SelectedValue.Equals("30") )
				{
					parentId_Sql=parentId_Sql+" where org_level =20" ;

					pIdDropList.DataSource = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, parentId_Sql, null);
					pIdDropList.DataTextField = "org_name";
					pIdDropList.DataValueField = "org_id";
					pIdDropList.DataBind();

					ListItem menuItem = new ListItem() ;
					menuItem = new ListItem("--父节点--","");
					pIdDropList.Items.Insert(0, menuItem) ;			
					foreach( ListItem item in pIdDropList.Items )
					{
						if( item.Value == ((DataTable)this.PcOrgGrid.DataSource).Rows[e.Item.DataSetIndex]["parent_id"].ToString() )
						{
							item.Selected = true ;
							break;
						}
					}
				}
			
				
			}
			
			// Plain and alternating rows carry insert controls. Their parent list holds only the
			// placeholder until a level is chosen and the cascade handler reloads it.
			if(  e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem )
			{
				DropDownList pIdDropList = (DropDownList)e.Item.FindControl("pIdDropList") ;

				ListItem menuItem = new ListItem() ;
				menuItem = new ListItem("--父节点--","");
				pIdDropList.Items.Insert(0, menuItem) ;

				DropDownList levelDropList = (DropDownList)e.Item.FindControl("levelDropList") ;
				levelDropList.Items.Add(new   ListItem("一级", "10"));
				levelDropList.Items.Add(new   ListItem("二级", "20"));
				levelDropList.Items.Add(new   ListItem("三级", "30"));
			}
			
		}

		/// <summary>
		/// Saves the edit row. The hidden orgIds label supplies the org_id of the row being
		/// changed.
		/// </summary>
		private void PcOrgGrid_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			string strSql = string.Empty;
			string orgName = string.Empty;
			string orgCode = string.Empty;
			string orgLevel = string.Empty;
			string parentId = string.Empty;
			string org_Ids = string.Empty;

			orgName = ((TextBox)e.Item.FindControl("orgName_Edit")).Text.Trim() ;
			orgCode = ((TextBox)e.Item.FindControl("orgCode_Edit")).Text.Trim() ;
			orgLevel = ((DropDownList)e.Item.FindControl("orgLevelDropList")).SelectedValue.Trim() ;
			parentId = ((DropDownList)e.Item.FindControl("pIdModifyDropList")).SelectedValue.Trim() ;
			org_Ids = ((Label)e.Item.FindControl("orgIds")).Text.Trim() ;
			
			strSql = " update pc_organization_t set org_name=?,org_code=?,org_level=?,parent_id = ? where org_id = ? " ;

			// The parameters follow the order of the "?" marks: name, code, level, parent, then
			// id. An unchosen parent stores an empty string.
			DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strSql,
				new OleDbParameter("org_name", orgName),
				new OleDbParameter("org_code", orgCode),
				new OleDbParameter("org_level", orgLevel),
				new OleDbParameter("parent_id", parentId),
				new OleDbParameter("org_id", org_Ids));

			// Leaving edit mode before rebinding shows the saved row as a normal row.
			this.PcOrgGrid.EditItemIndex = -1 ;
			BindGridData();
		}

		private void PcOrgGrid_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// ItemIndex is relative to the page, the same scale as EditItemIndex. The rebind lets
			// ItemDataBound fill that row's edit dropdowns.
			this.PcOrgGrid.EditItemIndex = e.Item.ItemIndex ;
			BindGridData();
		}

		private void PcOrgGrid_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			this.PcOrgGrid.EditItemIndex = -1 ;
			BindGridData();
		}

		protected void PcOrgGrid_Page(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			// Edit mode is cancelled because the same index would point at a different row on the
			// new page.
			this.PcOrgGrid.EditItemIndex = -1 ;
			this.PcOrgGrid.CurrentPageIndex = e.NewPageIndex ;
			BindGridData() ;
		}

		private void PcOrgGrid_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			//此线路为某节点添加下级节点
			if( e.CommandName == "Insert" )
			{
				string strSql = string.Empty;
				string orgName = string.Empty;
				string orgCode = string.Empty;
				string orgLevel = string.Empty;
				string parentId = string.Empty;

				orgName = ((TextBox)e.Item.FindControl("orgName_Input")).Text.Trim() ;
				orgCode = ((TextBox)e.Item.FindControl("orgCode_Input")).Text.Trim() ;
				orgLevel = ((DropDownList)e.Item.FindControl("levelDropList")).SelectedValue.Trim() ;
				parentId = ((DropDownList)e.Item.FindControl("pIdDropList")).SelectedValue.Trim() ;
				
				// org_id and tight_group_id come from generate_key in the database. Only name,
				// code, level and parent are bound, in that order.
				strSql = "insert into  pc_organization_t (org_id,org_name,org_code,org_level,parent_id,tight_group_id) values(generate_key(10),?,?,?,?,generate_key(5) ) ";

				DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strSql,
					new OleDbParameter("org_name", orgName),
					new OleDbParameter("org_code", orgCode),
					new OleDbParameter("org_level", orgLevel),
					new OleDbParameter("parent_id", parentId));

				BindGridData();
			}

			if( e.CommandName == "Delete" )
			{
				string strSql = string.Empty;
				string currentOrgId = string.Empty;
				string hasChildren_Count = string.Empty;
				currentOrgId = ((Label)e.Item.FindControl("orgIds")).Text.Trim() ;
				hasChildren_Count = " select count(*) from  pc_organization_t where parent_id = ?" ;

				DataTable dt = null;
				// Counts the rows whose parent is this organization. For example, a result of "2"
				// shows the message and returns without deleting anything.
				dt=DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, hasChildren_Count, new OleDbParameter("parent_id", currentOrgId));
				string counts=dt.Rows[0][0].ToString();
				if(int.Parse(counts)>0)
				{
					MessageBox.Show("该节点下有一个或多个子节点，不能删除");
					return;
				}

				strSql = "delete from pc_organization_t where org_id = ?";

				DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strSql, new OleDbParameter("org_id", currentOrgId));

				// Items.Count still reflects the page before the delete. If the only row on a
				// later page was removed, the grid steps back one page so the rebind does not land
				// on an empty page.
				if( this.PcOrgGrid.Items.Count == 1 && this.PcOrgGrid.CurrentPageIndex > 0 )
				{
					this.PcOrgGrid.CurrentPageIndex-- ;
				}

				BindGridData();
			}
			
		}
		#endregion
		
		#region 上部Panel中定义的按钮事件
		/// <summary>
		/// 浏览
		/// </summary>

		private void BtnSearch_Click(object sender, System.EventArgs e)
		{
			// The filtered result may have fewer pages than the current index, so the grid
			// restarts at page 0.
			this.PcOrgGrid.CurrentPageIndex = 0;
			BindGridData();
		}
		
		private void BtnViewAll_Click(object sender, System.EventArgs e)
		{
			this.PcOrgGrid.CurrentPageIndex = 0;
			this.TBSearchName.Text = "";
			
			// Selecting each placeholder gives empty values, so BindSearchCodiction adds no
			// conditions and every row is listed.
			this.DPListParentId.ClearSelection() ;
			this.DPListParentId.Items[0].Selected = true ;	
		
			this.DPListSearchLevel.ClearSelection() ;
			this.DPListSearchLevel.Items[0].Selected = true ;	

			BindGridData() ;
		}
		#endregion
	}
}
