/*
 * Manages the PC_GROUP_UNIT_SOURCE table through one paged DataGrid: it lists rows filtered by
 * name, group type and organisation, inserts from the footer row, edits rows in place, and deletes
 * a unit together with its item links. Page_Load works out the user's role and connection
 * settings, fills the two filter dropdowns, then calls BindGridData, which rebuilds the WHERE
 * clause through BindSearchCodiction and binds the query result. Every grid event changes the page
 * or edit index and then rebinds. ItemDataBound then runs once per row to hide buttons, fill the
 * edit and footer dropdowns and wire the sub-unit link. Role, connection string and connection
 * type live in ViewState so they survive postbacks.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Data.OleDb;

using OPC.Utility;

namespace OPC.RptWebForms
{
	/// <summary>
	/// Pc_Group_Unit_Source_Manage 机组对比数据源配置页面
	/// </summary>
	public class Pc_Group_Unit_Source_Manage :IPage
	{
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox TBSearchName;
		protected System.Web.UI.WebControls.Button BtnSearch;
		protected System.Web.UI.WebControls.Button BtnViewAll;
		/// <summary>
		/// Result of the last grid query, which becomes the grid's DataSource; the delete branch of
		/// ItemCommand reuses it for its child-unit check, replacing the grid rows until the next
		/// BindGridData.
		/// </summary>
		private DataTable dt;
		protected System.Web.UI.WebControls.ListBox LBUnitGroup;
		protected System.Web.UI.WebControls.Button BtnUnitGroup_AddAll;
		protected System.Web.UI.WebControls.Button BtnUnitGroup_Add;
		protected System.Web.UI.WebControls.Button BtnUnitGroup_Delete;
		protected System.Web.UI.WebControls.Button BtnUnitGroup_DeleteAll;
		protected System.Web.UI.WebControls.ListBox LBUnitGroup_Added;
		protected System.Web.UI.WebControls.Button BtnSave;
		protected System.Web.UI.WebControls.DropDownList DPListGroupType;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.DataGrid PcGroupUnitSourceGrid;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.DropDownList DPListOrg;

		/// <summary>
		/// Rebuilt from scratch by BindSearchCodiction on every bind, so filters never pile up
		/// across postbacks.
		/// </summary>
		private string searchCondition = string.Empty;
		private string userName = "";
		/// <summary>
		/// Starts as the user's own org in Page_Load but is overwritten with the org filter
		/// dropdown's value in BindSearchCodiction; the user's own org stays in OPCID.
		/// </summary>
		private string orgid = string.Empty;

        #region 页面事件处理
        #region Page_Load
        private void Page_Load(object sender, System.EventArgs e)
		{
			// These four settings are assigned on every request, postbacks included, before any
			// handler queries the database with connStr.
			UserInfo userInfo = new Config().GetCurUser();
			this.orgid = userInfo.OrgID;
			this.OPCID = orgid;
            this.connType = "2"; //定义类型-配置
            this.connStr  = Config.EDMConnStr;

			if ( !this.Page.IsPostBack )
			{
				// A user whose organisation has a non-empty parent_id is treated as a plant user
				// ("2"); a top-level org with no parent gives "1". userType is set only on the
				// first load and comes back from ViewState on postbacks.
				string sqlStat = " select parent_id from pc_organization_t where org_id ='"+this.orgid+"'";
				object obj = DBAccess.ExecuteScalar(Config.EDMConnStr,CommandType.Text,sqlStat);
				if(obj != null && obj.ToString().Trim().Length > 0 )
				{
					this.userType = "2";//采油厂用户
				}
				else
				{
					this.userType ="1";//油田公司用户
				}
				userName = this.UserName;	
				// Group types feed the type filter; the "--全部--" item with value "" added at index
				// 0 means no type filter in BindSearchCodiction.
				sqlStat = "select trim(code) as code,description from pk.pc_pk_group_unit_source ";
				DPListGroupType.DataSource = DBAccess.ExecuteDataTable( this.connStr, CommandType.Text, sqlStat);
				DPListGroupType.DataTextField  = "description";
				DPListGroupType.DataValueField = "code";
				DPListGroupType.DataBind();	
				DPListGroupType.Items.Insert(0,new ListItem("--全部--",""));

				// Organisations at level 10 get a "..." prefix so they appear indented under
				// higher levels once sorted by org_level. Plant users see only their own org here.
				sqlStat = "select org_id,decode(org_level,'10','...','')||org_name as org_name from pc_organization where org_level<=10 "; 
				if(userType.Equals("2"))
				{
					sqlStat += " and ( org_id = '"+this.OPCID+"' )";
				}
				sqlStat += " order by org_level";
				DPListOrg.DataSource = DBAccess.ExecuteDataTable( this.connStr, CommandType.Text, sqlStat);
				DPListOrg.DataTextField  = "org_name";
				DPListOrg.DataValueField = "org_id";
				DPListOrg.DataBind();	
				DPListOrg.Items.Insert(0,new ListItem("--全部--",""));

                // Selecting the "all" item before the first BindGridData keeps the initial list
                // unfiltered by type.
                DPListGroupType.Items[0].Selected = true;       
				BindGridData();
                // ItemDataBound reads the rows through the grid's DataSource during DataBind, so
                // the source is only needed while binding. After this it is null, and a DataBind
                // not preceded by BindGridData would make those casts yield null and fail on
                // .Rows.
                PcGroupUnitSourceGrid.DataSource = null;
            }
        }
        #endregion
        #endregion

        #region Web 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法
        /// 使用代码编辑器修改此方法的内容
        /// </summary>
        protected override void OnInit(EventArgs e)
		{
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            // InitializeComponent runs before base.OnInit, so all handlers, Page_Load included,
            // are attached before the Load and postback events fire.
            base.OnInit(e);
        }
		/// <summary>
		/// Wires every handler, including Page_Load itself; a handler not registered here never
		/// runs.
		/// </summary>
		private void InitializeComponent()
		{   
			this.DPListGroupType.SelectedIndexChanged += new System.EventHandler(this.DPListGroupType_SelectedIndexChanged);
			this.DPListOrg.SelectedIndexChanged += new System.EventHandler(this.DPListOrg_SelectedIndexChanged);
			this.BtnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
			this.BtnViewAll.Click += new System.EventHandler(this.BtnViewAll_Click);

            this.PcGroupUnitSourceGrid.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.PcGroupUnitSourceGrid_ItemCommand);
            this.PcGroupUnitSourceGrid.Disposed += new System.EventHandler(this.PcGroupUnitSourceGrid_Disposed);
            this.PcGroupUnitSourceGrid.PageIndexChanged += new DataGridPageChangedEventHandler(this.PcGroupUnitSourceGrid_Page);
            this.PcGroupUnitSourceGrid.CancelCommand+= new System.Web.UI.WebControls.DataGridCommandEventHandler (this.PcGroupUnitSourceGrid_CancelCommand);
            this.PcGroupUnitSourceGrid.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler (this.PcGroupUnitSourceGrid_EditCommand);
            this.PcGroupUnitSourceGrid.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler (this.PcGroupUnitSourceGrid_UpdateCommand);
            this.PcGroupUnitSourceGrid.ItemDataBound += new DataGridItemEventHandler(this.PcGroupUnitSourceGrid_ItemDataBound);
            this.Load += new System.EventHandler(this.Page_Load);

        }
        #endregion

        #region ViewState
        /// <summary>
        /// Values kept in ViewState survive postbacks for this page; they read as null until first
        /// assigned.
        /// </summary>
        private string connStr
		{
			get{return (string)ViewState["connStr"];}
			set{ViewState["connStr"] = value;}
		}
        private string connType//连接数据类型 1-计算/2-配置/3-导入
        {
            get { return (string)ViewState["connType"]; }
            set { ViewState["connType"] = value; }
        }

        private string userType//登录用户所属单位类型  1-油田公司 2-采油厂
        {
            get { return (string)ViewState["userType"]; }
            set { ViewState["userType"] = value; }
        }
        private string OPCID//虚构单位根id
        {
            get { return (string)ViewState["OPCID"]; }
            set { ViewState["OPCID"] = value; }
        }
        private string groupType//机型类别
        {
            get { return (string)ViewState["groupType"]; }
            set { ViewState["groupType"] = value; }
        }
        #endregion

        #region 自定义方法
        #region SqlEscape
        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal, e.g. O'Brien
        /// becomes O''Brien; null passes through as null.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion

        #region BindSearchCodiction()
        /// <summary>
        /// Builds the WHERE clause for BindGridData. The (+) marks are Oracle outer joins, so a
        /// unit with no type, parent, policy or org still appears with those columns empty.
        /// Example: name "A", type "X", org "" gives the join clause plus " and p.group_unit_name
        /// like '%A%' and p.group_type = 'X'".
        /// </summary>
        private void BindSearchCodiction()
		{
		  // Filters are read straight from the controls on each bind, so the current selections
		  // always apply even when the change handlers were not the trigger.
		  groupType = DPListGroupType.SelectedValue;		  
		  orgid = DPListOrg.SelectedValue;
		  searchCondition=" where p.group_type=t.code(+) and p.parent_group_unit_id=s.group_unit_id(+) and p.policy_id=m.policy_id(+) and p.org_id=o.org_id(+) ";			
		  if(this.TBSearchName.Text.Trim().Length>0)
		  {
			  searchCondition=searchCondition+" and p.group_unit_name like '%"+SqlEscape(this.TBSearchName.Text.Trim())+"%'";
		  }
			if(groupType!=null && !groupType.Equals(""))
			{
				searchCondition=searchCondition+" and p.group_type = '"+SqlEscape(groupType)+"'";
			}		  
		  if(orgid!=null && orgid.Length>0)			 
		  {
			searchCondition=searchCondition+"  and p.org_id= '"+SqlEscape(orgid)+"' ";
		  }

         
			// Plant users are further limited to rows owned by their own org or by its parent org,
			// on top of any dropdown filter.
			if( userType!=null && userType.Equals("2") )//采油厂
			{
				searchCondition += " and ( p.org_id = '"+this.OPCID+"'  or p.org_id = (  select parent_id from pc_organization_t where org_id = '"+this.OPCID+"') )";
			}
		}
		#endregion

		#region BindDataGrid 绑定DataGrid
		/// <summary>
		/// Must run before any grid render that depends on data, since it both fetches rows and
		/// calls DataBind, which fires ItemDataBound for every row using the current EditItemIndex
		/// and CurrentPageIndex.
		/// </summary>
		private void BindGridData()
		{
			BindSearchCodiction();
			// rownum numbers rows in the order returned; level_name turns grp_unit_level 1, 2 or 3
			// into a label, and any other value gives null.
			string sqlStatement="select rownum,p.group_unit_id,p.policy_id,p.group_unit_name,p.group_unit_code,t.description as group_type_name,p.group_type , p.parent_group_unit_id,p.grp_unit_level,p.aggregate_level,p.org_id "
                +" ,s.group_unit_name as parent_name "
                +" ,m.customer_name  as policy_name "
                +" ,o.org_name  as org_name "
                +" , decode(p.grp_unit_level,1,'采油厂级',2,'油田公司级',3,'股份公司级') as level_name "
                +" from  PC_GROUP_UNIT_SOURCE p,pk.pc_pk_group_unit_source t,pc_group_unit_source s,cd_policy m,pc_organization_t o "
                +searchCondition;
            
			dt = DBAccess.ExecuteDataTable(this.connStr,CommandType.Text,sqlStatement);

			this.PcGroupUnitSourceGrid.DataSource = dt;
			this.PcGroupUnitSourceGrid.DataBind();						
		}
		#endregion

        #region PcGroupUnitSourceGrid_ItemDataBound ItemDataBound
        /// <summary>
        /// Runs once per grid row during DataBind. It reads row values from the grid's DataSource
        /// cast to DataTable, indexed by e.Item.DataSetIndex, so it only works while BindGridData's
        /// table is the source.
        /// </summary>
        private void PcGroupUnitSourceGrid_ItemDataBound(object sender, DataGridItemEventArgs e)
		{	
			//显示内容不换行
			if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem 
				||e.Item.ItemType == ListItemType.EditItem||e.Item.ItemType == ListItemType.SelectedItem)
			{  
				((TableRow)e.Item).Cells[10].Attributes.Add("style","word-break:keep-all;word-wrap:normal"); 
			}

            #region 按钮的样式&&权限
            // Walks the controls of that cell and acts only on Button instances, matched by full
            // type name.
            TableCell cell = (TableCell)e.Item.Controls[11];
			for(int i =0;i < cell.Controls.Count;i++)
			{
				WebControl webCtrl = null;
                if (cell.Controls[i].GetType().FullName == "System.Web.UI.WebControls.Button")			
				{
                    webCtrl = (WebControl)cell.Controls[i];
					// A plant user under connection type "2" may only change rows owned by their
					// own org. For any other row, every button in the cell and the BtnDel button
					// are hidden.
					if(!((DataTable)this.PcGroupUnitSourceGrid.DataSource).Rows[e.Item.DataSetIndex]["org_id"].ToString().Equals(this.OPCID) && userType.Equals("2")&& connType.Equals("2"))
					{//采油厂用户仅可编辑本单位下机组
						webCtrl.Visible = false;
						((Button)e.Item.FindControl("BtnDel")).Visible = false;							
					}
					else
					{
						webCtrl.Attributes.Add("style","FONT-SIZE: 9pt; HEIGHT: 18px");
					}					
				}				
            }
            #endregion

            #region 编辑状态
            // Only the row whose index equals EditItemIndex takes this branch; each dropdown is
            // filled fresh and then preselects the value stored in the bound row.
            if(e.Item.ItemType == ListItemType.EditItem)
			{
				#region 运营中心
                DropDownList OrgDropListEdit = (DropDownList)e.Item.FindControl("orgDropList_Edit");
				// Lists organisations in the first two levels of the org tree, keeping lv <= 2;
				// plant users get only their own org, so they cannot move a unit to another org.
				string sqlState = "select org_id, org_name from (select org_id,org_name,level as lv from pc_organization_t start with parent_id is null connect by prior org_id=parent_id) where lv<=2 ";
				if(userType.Equals("2"))
				{
					sqlState += " and org_id = '"+this.OPCID+"'";
				}
				OrgDropListEdit.DataSource = DBAccess.ExecuteDataTable( this.connStr, CommandType.Text, sqlState);
				OrgDropListEdit.DataTextField  = "org_name";
				OrgDropListEdit.DataValueField = "org_id";
				OrgDropListEdit.DataBind();	

				foreach(ListItem item in OrgDropListEdit.Items )
				{
					if( item.Value == ((DataTable)this.PcGroupUnitSourceGrid.DataSource).Rows[e.Item.DataSetIndex]["org_id"].ToString() )
					{
						item.Selected = true;
					}
				}
				#endregion

				#region 公司
				DropDownList PolicyDropListEdit = (DropDownList)e.Item.FindControl("policyDropList_Edit");
				sqlState= " select customer_name,policy_id from cd_policy ";
				PolicyDropListEdit.DataSource = DBAccess.ExecuteDataTable( this.connStr, CommandType.Text, sqlState);
				PolicyDropListEdit.DataTextField  = "customer_name";
				PolicyDropListEdit.DataValueField = "policy_id";
				PolicyDropListEdit.DataBind();		
				ListItem item1 =new ListItem();
				item1 =new ListItem("--公司--","");
				PolicyDropListEdit.Items.Insert(0,item1);
				
				foreach(ListItem item in PolicyDropListEdit.Items)
				{
					if( item.Value == ((DataTable)this.PcGroupUnitSourceGrid.DataSource).Rows[e.Item.DataSetIndex]["policy_id"].ToString() )
					{
						item.Selected = true;
					}
				}
				#endregion

				#region 父单元
				DropDownList ParentDropListEdit = (DropDownList)e.Item.FindControl("parentDropList_Edit");
				// Lists all units as an indented tree: Oracle's lpad gives (lv-1)*4 dots, e.g. 0
				// at level 1, 4 at level 2 and 8 at level 3. The NOT IN subquery removes the
				// edited unit and all of its descendants, so a unit can never be given itself or
				// its own child as parent.
				sqlState= "  select  concat(lpad('.',(c.lv-1)*4,'.....'),c.group_unit_name) as unit_name ,c.group_unit_id as unit_id from "
                +" ( select LEVEL as lv,group_unit_id, group_unit_name from PC_GROUP_UNIT_SOURCE start with parent_group_unit_id is null " 
                +" connect by prior  group_unit_id =parent_group_unit_id ) c "
				+" where group_unit_id not in ( select group_unit_id from PC_GROUP_UNIT_SOURCE start with group_unit_id = '"+SqlEscape(((DataTable)this.PcGroupUnitSourceGrid.DataSource).Rows[e.Item.DataSetIndex]["group_unit_id"].ToString())+"' "
				+" connect by prior group_unit_id = parent_group_unit_id )";
				ParentDropListEdit.DataSource = DBAccess.ExecuteDataTable( this.connStr, CommandType.Text, sqlState);
				ParentDropListEdit.DataTextField  = "unit_name";
				ParentDropListEdit.DataValueField = "unit_id";
				ParentDropListEdit.DataBind();	
				item1=new ListItem();
				item1=new ListItem("--父单元--","");
				ParentDropListEdit.Items.Insert(0,item1);

				foreach(ListItem item in ParentDropListEdit.Items)
				{
					if( item.Value == ((DataTable)this.PcGroupUnitSourceGrid.DataSource).Rows[e.Item.DataSetIndex]["parent_group_unit_id"].ToString() )
					{
						item.Selected = true;
					}
				}
				#endregion

				#region 机组对比方式
				DropDownList GroupTypeDropListEdit = (DropDownList)e.Item.FindControl("groupTypeDropList_Edit");
				sqlState= "  select code,description from pk.pc_pk_group_unit_source ";
				GroupTypeDropListEdit.DataSource = DBAccess.ExecuteDataTable( this.connStr, CommandType.Text, sqlState);
				GroupTypeDropListEdit.DataTextField  = "description";
				GroupTypeDropListEdit.DataValueField = "code";
				GroupTypeDropListEdit.DataBind();	
				item1=new ListItem();
				item1=new ListItem("--类型--","");
				GroupTypeDropListEdit.Items.Insert(0,item1);

				foreach(ListItem item in GroupTypeDropListEdit.Items)
				{
					if( item.Value == ((DataTable)this.PcGroupUnitSourceGrid.DataSource).Rows[e.Item.DataSetIndex]["group_type"].ToString() )
					{
						item.Selected = true;
					}
				}
				#endregion

				#region 机组级别
				// Oilfield users may pick any of the three levels, while plant users get only
				// level 1. If userType is neither, the list stays empty and the selected value is
				// "".
				DropDownList GrpUnitLevelEdit = (DropDownList)e.Item.FindControl("grpUnitLevel_Edit");
				if(this.userType !=null && this.userType.Equals("1"))
				{//油田用户
					GrpUnitLevelEdit.Items.Add(new ListItem("采油厂级","1"));
					GrpUnitLevelEdit.Items.Add(new ListItem("油田公司级","2"));
					GrpUnitLevelEdit.Items.Add(new ListItem("股份公司级","3"));
				}
				else if( this.userType !=null && this.userType.Equals("2"))
				{//采油厂用户					
					GrpUnitLevelEdit.Items.Add(new ListItem("采油厂级","1"));                   
				}
				
				foreach(ListItem item in GrpUnitLevelEdit.Items)
				{
					if( item.Value == ((DataTable)this.PcGroupUnitSourceGrid.DataSource).Rows[e.Item.DataSetIndex]["grp_unit_level"].ToString() )
					{
						item.Selected = true;
						// This return leaves the whole handler, not just the loop, so when a level
						// matches, the link wiring at the end is skipped for the edit row.
						return;
					}
				}
				#endregion
            }
            #endregion

            // The footer holds the insert form; its dropdowns are filled on every bind with no
            // preselection except the group type.
            if(e.Item.ItemType == ListItemType.Footer)
			{				
				#region 运营中心
				DropDownList OrgDropListInput = (DropDownList)e.Item.FindControl("orgDropList_Input");
				string sqlState = "select org_id, org_name from (select org_id,org_name,level as lv from pc_organization_t start with parent_id is null connect by prior org_id=parent_id) where lv<=2 ";
				if(userType.Equals("2"))
				{
					sqlState += " and org_id = '"+this.OPCID+"'";
				}
				OrgDropListInput.DataSource = DBAccess.ExecuteDataTable( this.connStr, CommandType.Text, sqlState);
				OrgDropListInput.DataTextField  = "org_name";
				OrgDropListInput.DataValueField = "org_id";
				OrgDropListInput.DataBind();	
				#endregion

				#region 公司
                DropDownList PolicyDropListInput = (DropDownList)e.Item.FindControl("policyDropList_Input");
				sqlState= " select customer_name,policy_id from cd_policy ";
				PolicyDropListInput.DataSource = DBAccess.ExecuteDataTable( this.connStr, CommandType.Text, sqlState);
				PolicyDropListInput.DataTextField  = "customer_name";
				PolicyDropListInput.DataValueField = "policy_id";
				PolicyDropListInput.DataBind();
				ListItem item1=new ListItem();
				item1=new ListItem("--公司--","");
				PolicyDropListInput.Items.Insert(0,item1);
				#endregion

				#region 父单元
                DropDownList ParentDropListInput = (DropDownList)e.Item.FindControl("parentDropList_Input");
				// Same indented unit tree as the edit row, but with no exclusion because a new
				// unit has no descendants yet.
				sqlState= "  select  concat(lpad('.',(c.lv-1)*4,'.....'),c.group_unit_name) as unit_name ,c.group_unit_id as unit_id from "
                +" ( select LEVEL as lv,group_unit_id, group_unit_name from PC_GROUP_UNIT_SOURCE start with parent_group_unit_id is null " 
                +" connect by prior  group_unit_id =parent_group_unit_id ) c";
				ParentDropListInput.DataSource = DBAccess.ExecuteDataTable( this.connStr, CommandType.Text, sqlState);
				ParentDropListInput.DataTextField  = "unit_name";
				ParentDropListInput.DataValueField = "unit_id";
				ParentDropListInput.DataBind();
				item1=new ListItem();
				item1=new ListItem("--父单元--","");
				ParentDropListInput.Items.Insert(0,item1);
				#endregion

				#region 机组对比方式 
                DropDownList GroupTypeDropListInput = (DropDownList)e.Item.FindControl("groupTypeDropList_Input");
				sqlState= "  select code,description from pk.pc_pk_group_unit_source ";
				GroupTypeDropListInput.DataSource = DBAccess.ExecuteDataTable( this.connStr, CommandType.Text, sqlState);
				GroupTypeDropListInput.DataTextField  = "description";
				GroupTypeDropListInput.DataValueField = "code";
				GroupTypeDropListInput.DataBind();	
				item1=new ListItem();
				item1=new ListItem("--类型--","");
				GroupTypeDropListInput.Items.Insert(0,item1);
				// When the page filter has a group type, the footer preselects it and disables the
				// dropdown, so new units are created with the filtered type.
				string grouptype = DPListGroupType.SelectedValue.ToString();
				if(grouptype.Length>0)
				{
					foreach(ListItem item in GroupTypeDropListInput.Items)
					{
						if( item.Value == grouptype)
						{
							item.Selected = true;
							((WebControl)GroupTypeDropListInput).Enabled=false;
						}
					}
				}
				#endregion

				#region 机组级别
				// Same role rule as the edit row: oilfield users get three levels, plant users
				// only level 1.
				DropDownList GrpUnitLevelInput = (DropDownList)e.Item.FindControl("grpUnitLevel_Input");
				if(this.userType !=null && this.userType.Equals("1"))
				{//油田用户
					GrpUnitLevelInput.Items.Add(new ListItem("采油厂级","1"));
					GrpUnitLevelInput.Items.Add(new ListItem("油田公司级","2"));
					GrpUnitLevelInput.Items.Add(new ListItem("股份公司级","3"));
				}
				else if(this.userType !=null && this.userType.Equals("2"))
				{//采油厂用户					
					GrpUnitLevelInput.Items.Add(new ListItem("采油厂级","1"));
				}
				#endregion
            }

            #region 创建链接
            // Only rows whose template holds LBEditSub get the link; the unit id is read from the
            // row's groupUnitId label, not from the DataTable.
            if ((Control)e.Item.FindControl("LBEditSub") != null)
            {
                System.Web.UI.WebControls.Label LBEditSub = (System.Web.UI.WebControls.Label)e.Item.FindControl("LBEditSub");
                string machineID = string.Empty;
                //单元ID
                machineID = ((System.Web.UI.WebControls.Label)e.Item.FindControl("groupUnitId")).Text.Trim();
                //网页绑定事件
                LBEditSub.Attributes.Add("onmouseenter", "this.style.textDecorationUnderline=true;return SetCursorHand();");
                LBEditSub.Attributes.Add("onmouseleave", "this.style.textDecorationUnderline=false;return SetCursorDefault();");
                // Passes the unit id and the current connType to the client-side showSub function
                // when the label is clicked.
                LBEditSub.Attributes.Add("onclick", "return showSub('" + machineID + "','" + connType + "')");//显示子单元信息
            }
            #endregion
		}
		#endregion

        #region PcGroupUnitSourceGrid_UpdateCommand Update
        /// <summary>
        /// Reads the edited values from the edit-row controls and writes them back to the row with
        /// the same group_unit_id, stamping the current user and sysdate. Validation failures show
        /// a message and keep the row in edit mode.
        /// </summary>
        private void PcGroupUnitSourceGrid_UpdateCommand(object source, DataGridCommandEventArgs e)
        {
            string sqlStatement = string.Empty;
            
            //定义变量
            string groupUnitId = string.Empty;
            string policyId = string.Empty;
            string groupUnitName = string.Empty;
            string groupUnitCode = string.Empty;
            string groupType = string.Empty;
            string orgID = string.Empty;
            string grpUnitLevel = string.Empty;
            string aggregateLevel = string.Empty;
            string parentGroupUnitId = string.Empty;


            //单元ID
            groupUnitId = ((System.Web.UI.WebControls.Label)e.Item.FindControl("groupUnitId")).Text.Trim();
            //公司
            policyId = ((System.Web.UI.WebControls.DropDownList)e.Item.FindControl("policyDropList_Edit")).SelectedValue.Trim();
            //机组名称
            groupUnitName = ((System.Web.UI.WebControls.TextBox)e.Item.FindControl("groupUnitName_Edit")).Text.Trim();
            //机组代码
            groupUnitCode = ((System.Web.UI.WebControls.TextBox)e.Item.FindControl("groupUnitCode_Edit")).Text.Trim();
            //机型类别
            groupType = ((System.Web.UI.WebControls.DropDownList)e.Item.FindControl("groupTypeDropList_Edit")).SelectedValue.Trim();                   
            //运营中心
            orgID = ((System.Web.UI.WebControls.DropDownList)e.Item.FindControl("orgDropList_Edit")).SelectedValue.Trim();
            //机组级别
            grpUnitLevel = ((System.Web.UI.WebControls.DropDownList)e.Item.FindControl("grpUnitLevel_Edit")).SelectedValue.Trim();
            //汇总级别
            aggregateLevel = ((System.Web.UI.WebControls.TextBox)e.Item.FindControl("aggregateLevel_Edit")).Text.Trim();
            //父机组
            parentGroupUnitId = ((System.Web.UI.WebControls.DropDownList)e.Item.FindControl("parentDropList_Edit")).SelectedValue.Trim();
            
            if (groupUnitName.Length <= 0)
            {
                OPC.Utility.MessageBox.Show("单元名称不能为空!");
                return;
            }

            //正则表达式：数字
            string regExp = @"^\d{0,10}$";
            // The pattern allows zero to ten digits: "" and "123" pass, "12a" and any 11-digit
            // value fail, so an empty aggregate level is accepted.
            if (!System.Text.RegularExpressions.Regex.IsMatch(aggregateLevel, regExp))
            {
                OPC.Utility.MessageBox.Show("汇总级别必须为数字！");
                return;
            }

            sqlStatement = " update pc_group_unit_source set group_unit_name='" + SqlEscape(groupUnitName)
                + "',policy_id='" + SqlEscape(policyId)
                + "',group_unit_code='" + SqlEscape(groupUnitCode) 
                + "',group_type = '" + SqlEscape(groupType)
                + "',org_id='" + SqlEscape(orgID)
                + "',parent_group_unit_id = '" + SqlEscape(parentGroupUnitId)
                + "',grp_unit_level = '" + SqlEscape(grpUnitLevel)
                + "',aggregate_level = '" + SqlEscape(aggregateLevel)
                + "' , update_user_id='" + SqlEscape(this.UserName)
                + "',update_date=sysdate where group_unit_id = '" + SqlEscape(groupUnitId) + "' ";

            DBAccess.ExecuteNonQuery(this.connStr, CommandType.Text, sqlStatement);
            // Leaving edit mode before rebinding makes the updated row render as a normal item
            // again.
            this.PcGroupUnitSourceGrid.EditItemIndex = -1;
            this.BindGridData();
            this.PcGroupUnitSourceGrid.DataSource = null;
		}
		#endregion

		#region PcGroupUnitSourceGrid_EditCommand Edit
		private void PcGroupUnitSourceGrid_EditCommand(object source, DataGridCommandEventArgs e)
		{
			// ItemIndex is relative to the current page, which is what EditItemIndex expects; the
			// rebind renders that row through the edit template and fills its dropdowns.
			this.PcGroupUnitSourceGrid.EditItemIndex = e.Item.ItemIndex;
			this.BindGridData();
		}
		#endregion

		#region PcGroupUnitSourceGrid_CancelCommand Cancel
		private void PcGroupUnitSourceGrid_CancelCommand(object source, DataGridCommandEventArgs e)
		{
			// -1 means no row is in edit mode.
			this.PcGroupUnitSourceGrid.EditItemIndex = -1;
			this.BindGridData();
		}
		#endregion

		#region PcGroupUnitSourceGrid_Page
		protected void PcGroupUnitSourceGrid_Page(object source,DataGridPageChangedEventArgs e)
		{
			// Edit mode is cleared so the same page-relative index does not open a different row
			// on the new page.
			this.PcGroupUnitSourceGrid.EditItemIndex = -1;
			PcGroupUnitSourceGrid.CurrentPageIndex = e.NewPageIndex;
			BindGridData();
		}
		#endregion

        #region PcGroupUnitSourceGrid ItemCommand
        private void PcGroupUnitSourceGrid_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            #region 插入
            // Insert reads the footer controls, runs the same checks as update, and adds a row
            // whose key comes from generate_key(10), recording the creator and sysdate.
            if (e.CommandName == "Insert")//Command Name
            {                
                string sqlStatement = string.Empty;
                
                string policyId = string.Empty;
                string groupUnitName = string.Empty;
                string groupUnitCode = string.Empty;
                string groupType = string.Empty;
                string orgID = string.Empty;
                string grpUnitLevel = string.Empty;
                string aggregateLevel = string.Empty;
                string parentGroupUnitId = string.Empty;

                //公司
                policyId = ((System.Web.UI.WebControls.DropDownList)e.Item.FindControl("policyDropList_Input")).SelectedValue.Trim();
                //机组名称
                groupUnitName = ((System.Web.UI.WebControls.TextBox)e.Item.FindControl("groupUnitName_Input")).Text.Trim();
                //机组代码
                groupUnitCode = ((System.Web.UI.WebControls.TextBox)e.Item.FindControl("groupUnitCode_Input")).Text.Trim();
                //机型类别
                groupType = ((System.Web.UI.WebControls.DropDownList)e.Item.FindControl("groupTypeDropList_Input")).SelectedValue.Trim();                   
                //运营中心
                orgID = ((System.Web.UI.WebControls.DropDownList)e.Item.FindControl("orgDropList_Input")).SelectedValue.Trim();
                //机组级别
                grpUnitLevel = ((System.Web.UI.WebControls.DropDownList)e.Item.FindControl("grpUnitLevel_Input")).SelectedValue.Trim();
                //汇总级别
                aggregateLevel = ((System.Web.UI.WebControls.TextBox)e.Item.FindControl("aggregateLevel_Input")).Text.Trim();
                //父机组
                parentGroupUnitId = ((System.Web.UI.WebControls.DropDownList)e.Item.FindControl("parentDropList_Input")).SelectedValue.Trim();
                
                if (groupUnitName.Length <= 0)
                {
                    OPC.Utility.MessageBox.Show("单元名称不能为空!");
                    return;
                }

                //正则表达式：数字
                string regExp = @"^\d{0,10}$";
                if (!System.Text.RegularExpressions.Regex.IsMatch(aggregateLevel, regExp))
                {
                    OPC.Utility.MessageBox.Show("汇总级别必须为数字！");
                    return;
                }


                sqlStatement = "insert into  PC_GROUP_UNIT_SOURCE (group_unit_id,policy_id,group_unit_name,group_unit_code,group_type,parent_group_unit_id,grp_unit_level,aggregate_level,org_id "
                + ",create_user_id,create_date) "
                + "values(generate_key(10),'"+ SqlEscape(policyId) + "','" + SqlEscape(groupUnitName)
                + "','" + SqlEscape(groupUnitCode) + "','" + SqlEscape(groupType)
                + "','" + SqlEscape(parentGroupUnitId) + "','" + SqlEscape(grpUnitLevel)
                + "','" + SqlEscape(aggregateLevel) + "','" + SqlEscape(orgID)
                + "','" + SqlEscape(this.UserName) + "',sysdate ) ";


                DBAccess.ExecuteNonQuery(this.connStr, CommandType.Text, sqlStatement);

                this.BindGridData();
                this.PcGroupUnitSourceGrid.DataSource = null;
            }
            #endregion

            #region 删除
            // A unit that still has child units is refused. Otherwise its item links are removed
            // first, whether it appears there as the group or as a sub-unit, and then the unit row
            // itself.
            if (e.CommandName == "Delete")//Command Name
            {
                string sqlStatement = string.Empty;
                string groupUnitId = string.Empty;

                //单元ID
                groupUnitId = ((System.Web.UI.WebControls.Label)e.Item.FindControl("groupUnitId")).Text.Trim();

                string sqlstr = string.Empty;
                sqlstr = " select group_unit_id from pc_group_unit_source where parent_group_unit_id ='" + SqlEscape(groupUnitId) + "'";
                dt = DBAccess.ExecuteDataTable(this.connStr, CommandType.Text, sqlstr);
                if (dt.Rows.Count > 0)
                {
                    OPC.Utility.MessageBox.Show("该单元下有子单元，不能删除!");
                    return;                }

                #region 关联表删除
                sqlStatement = "delete from pc_group_unit_item where group_unit_id = '" + SqlEscape(groupUnitId) + "'";
                DBAccess.ExecuteNonQuery(this.connStr, CommandType.Text, sqlStatement);

                sqlStatement = "delete from pc_group_unit_item where sub_unit_id = '" + SqlEscape(groupUnitId) + "'";
                DBAccess.ExecuteNonQuery(this.connStr, CommandType.Text, sqlStatement);

                sqlStatement = "delete from pc_group_unit_source where group_unit_id = '" + SqlEscape(groupUnitId) + "'";
                DBAccess.ExecuteNonQuery(this.connStr, CommandType.Text, sqlStatement);
                #endregion
                // Going back to the first page avoids pointing at a page that may no longer exist
                // after the row count drops.
                this.PcGroupUnitSourceGrid.CurrentPageIndex = 0;
                BindGridData();
            }
            #endregion
        }
        #endregion

		#region BtnSearch_Click
		private void BtnSearch_Click(object sender, System.EventArgs e)
		{
			// Resetting to the first page keeps the page index valid when the new filter returns
			// fewer rows.
			this.PcGroupUnitSourceGrid.CurrentPageIndex = 0;
			BindGridData();
		}
		#endregion

		#region BtnViewAll_Click
		private void BtnViewAll_Click(object sender, System.EventArgs e)
		{
			this.PcGroupUnitSourceGrid.CurrentPageIndex = 0;
			// Clears only the name text; the type and org dropdowns keep their selections and
			// still filter the result.
			this.TBSearchName.Text="";
			BindGridData();
		}
		#endregion

		#region  DPListYear_SelectedIndexChanged
		private void DPListYear_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.PcGroupUnitSourceGrid.CurrentPageIndex = 0;
			BindGridData();
		}
		#endregion

		#region  DPListGroupType_SelectedIndexChanged
		private void DPListGroupType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Stores the new type in ViewState, although BindSearchCodiction reads the dropdown
			// again anyway.
			groupType = this.DPListGroupType.SelectedValue;
			this.PcGroupUnitSourceGrid.CurrentPageIndex = 0;
			BindGridData();
			this.PcGroupUnitSourceGrid.DataSource = null;
		}
		#endregion

		#region  DPListOrg_SelectedIndexChanged
		private void DPListOrg_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The org filter is read from DPListOrg inside BindSearchCodiction, so rebinding from
			// the first page is all that is needed here.
			this.PcGroupUnitSourceGrid.CurrentPageIndex = 0;
			BindGridData();
			this.PcGroupUnitSourceGrid.DataSource = null;
		}
		#endregion

		#region PcGroupUnitSourceGrid_Disposed
		private void PcGroupUnitSourceGrid_Disposed(object sender, EventArgs e)
		{
		}
		#endregion

        #endregion
    }
}
