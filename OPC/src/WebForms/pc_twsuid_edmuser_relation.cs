/*
 * Lets a user link a group from the TWS database to a set of organizations from the EDM database,
 * separately for each relation type chosen in dpRight. On the first request Page_Load fills the
 * group dropdown; changing the group or type, or pressing cancel, runs bindListBox, which fills
 * the left list from GetOrg's cached tree and moves the already-stored organizations to the right
 * list. Add and remove buttons move selected items between the two lists, and can bring descendant
 * organizations along through addChildOrg. Saving replaces every stored row for the group and type
 * with the right list's contents in one begin…end block. Every list item value has the form
 * tight_group_id@org_id, which ties together the tree, the stored rows and the save step.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Web;
using System.Web.Caching;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using OPC.Utility;

namespace OPC.WebForms
{
	/// <summary>
	/// pc_twsuid_edmuser_relation 的摘要说明。
	/// </summary>
	public class pc_twsuid_edmuser_relation : Page
	{
		protected System.Web.UI.WebControls.ListBox LbRelTightGroup;
		protected System.Web.UI.WebControls.DropDownList DlTwsGroupList;
		protected System.Web.UI.WebControls.Button BtnSaveRel;
		protected System.Web.UI.WebControls.Button btAdd;
		protected System.Web.UI.WebControls.Button btRemove;
		protected System.Web.UI.WebControls.ListBox LbAllTightGroup;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.DropDownList dpRight;
		protected System.Web.UI.WebControls.DropDownList dpOrg1;
		protected System.Web.UI.WebControls.DropDownList dpOrg2;
		protected System.Web.UI.WebControls.DropDownList dpOrg3;
		protected System.Web.UI.WebControls.Button BtnCancel;
		protected System.Web.UI.WebControls.CheckBox chkIncludeChildren;

	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面

			 UserInfo curUser =new Config().GetCurUser();
			// With an empty group id the page returns before filling anything, so the dropdown
			// stays empty.
			if(curUser.GroupID == "") 
				return;


			// On postbacks the dropdown items come back from view state, so filling it again would
			// duplicate them.
			if(!Page.IsPostBack)
			{
				// The leading item has an empty value, and bindListBox binds nothing when it is
				// selected.
				ListItem li = new ListItem("--TWS用户组--","");
				this.DlTwsGroupList.Items.Add(li);

                //设置组别
				string querySql = "select groupid, name from tbl_ixgroup  where type = 0 ";
				OleDbDataReader res = DBAccess.ExecuteReader(Config.TWSConnStr,CommandType.Text,querySql,new OleDbParameter[0]);
				while(res.Read())
				{
					li = new ListItem(res[1].ToString(),res[0].ToString());
					this.DlTwsGroupList.Items.Add(li);
				}
				res.Close();
			}			
				
		}

		/// <summary>
		/// Returns the organization tree visible to the current user, cached for 60 seconds under a
		/// key per OrgID. Each row has tight_org ("tight_group_id@org_id"), orgName indented by
		/// depth, and parent_id. An empty OrgID starts the tree at every root; otherwise it starts
		/// at the user's own organization.
		/// </summary>
		private DataTable GetOrg() 
		{
			UserInfo curUser =new Config().GetCurUser();
			string cacheKey = "ORG" + curUser.OrgID;

			if (Cache[cacheKey] == null)
			{
				// lpad grows the prefix by three characters per level: level 1 gets none, and
				// level 2 gets ".. " before the name.
				string querySql = @"select o.tight_group_id || '@' || o.org_id tight_org , lpad(' ', (level - 1) * 3, '.') || org_name orgName, parent_id";
				querySql += " from pc_organization_t o";
				OleDbParameter[] parms = new OleDbParameter[0];
				if (curUser.OrgID == "")
				{
					querySql += " start with o.parent_id is null";
				}
				else
				{
					querySql +=  " start with o.org_id=?";
					parms = new OleDbParameter[] { new OleDbParameter("org_id", curUser.OrgID) };
				}
				querySql += " connect by prior org_id = parent_id";
				DataTable dt =DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,querySql,parms);

				if (dt != null)
				{
					// The item has an absolute 60-second expiry and no sliding expiry. A null
					// result is not cached.
					Cache.Add(cacheKey,dt,null,DateTime.Now.AddSeconds(60),TimeSpan.Zero,CacheItemPriority.Default,null);
				}
			}

			// Returns null when the query returned null and nothing was cached.
			return (DataTable)Cache[cacheKey];
		}
		#region Web 窗体设计器生成的代码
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
			this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
			this.btRemove.Click += new System.EventHandler(this.btRemove_Click);
			this.BtnSaveRel.Click += new System.EventHandler(this.BtnSaveRel_Click);
			this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
			this.DlTwsGroupList.SelectedIndexChanged += new System.EventHandler(this.DlTwsGroupList_SelectedIndexChanged);
			this.dpRight.SelectedIndexChanged += new System.EventHandler(this.dpRight_SelectedIndexChanged);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void BtnSaveRel_Click(object sender, System.EventArgs e)
		{
			if(this.DlTwsGroupList.SelectedIndex == -1)
			{
				MessageBox.Show("先选择TWS用户组。");
				return;
			}

			string twsgroupid = this.DlTwsGroupList.SelectedItem.Value.ToString();
			string twsgroupname = this.DlTwsGroupList.SelectedItem.Text;

			string right = this.dpRight.SelectedValue;

			string tightgroupid = "";
			string orgid="";
			string orgname ="";

			// Type "1" allows at most one organization per group.
			if(right == "1" && this.LbRelTightGroup.Items.Count > 1)
			{
				MessageBox.Show("一个TWS用户组只能操作一个单位。");
				return;
			}
			
			ArrayList parms = new ArrayList();
			// Builds one block that deletes all rows for this group and type and then adds one
			// insert per related item. The placeholders are positional, so the parameters must be
			// added in exactly the order the ? marks appear.
			string querySql = "begin ";

			querySql += "delete from pc_twsuid_edmuser_relation where tws_group_id=? and tight_type=?;";
			parms.Add(new OleDbParameter("tws_group_id", twsgroupid));
			parms.Add(new OleDbParameter("tight_type", right));
			for(int i =0; i<this.LbRelTightGroup.Items.Count; i++)
			{
				// Items with an empty value produce no insert.
				if(this.LbRelTightGroup.Items[i].Value.Length > 0)
				{
					tightgroupid = this.LbRelTightGroup.Items[i].Value.Split('@')[0];
					orgid = this.LbRelTightGroup.Items[i].Value.Split('@')[1];
					// The description is the display text with every dot removed and then trimmed,
					// so ".. Sales" becomes "Sales".
					orgname = this.LbRelTightGroup.Items[i].Text.Replace(".","").Trim();
					querySql += " insert into  pc_twsuid_edmuser_relation (tws_group_id,tight_group_id,org_id,TWS_DESCRIPTION,TWS_GROUP_NAME,tight_type)";
					querySql += " values (?,?,?,?,?,?);";
					parms.Add(new OleDbParameter("tws_group_id", twsgroupid));
					parms.Add(new OleDbParameter("tight_group_id", tightgroupid));
					parms.Add(new OleDbParameter("org_id", orgid));
					parms.Add(new OleDbParameter("tws_description", orgname));
					parms.Add(new OleDbParameter("tws_group_name", twsgroupname));
					parms.Add(new OleDbParameter("tight_type", right));
				}
			}
			querySql += " end; ";
			// The block runs through ExecuteDataTable, and its result is ignored.
			DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,querySql,(OleDbParameter[])parms.ToArray(typeof(OleDbParameter)));

		}

		/// <summary>
		/// Moves the selected left-list items to the right list. Type "1" moves them only into an
		/// empty right list. Type "2" with the checkbox ticked also moves each item's descendants.
		/// For any other type nothing moves.
		/// </summary>
		private void btAdd_Click(object sender, System.EventArgs e)
		{
			string right = this.dpRight.SelectedValue;
			
			if(this.LbAllTightGroup.SelectedItem != null)
			{
				ListItem li = null;
				if (right == "1")
				{
					if (this.LbRelTightGroup.Items.Count >0)
					{
						MessageBox.Show("一个TWS用户组只能操作一个单位。");
					}else
					{
						// A do-while is used here because the check above guarantees at least one
						// selected item.
						do
						{
							li = this.LbAllTightGroup.SelectedItem;
							this.LbRelTightGroup.Items.Add(li);
							// Once the item is removed, SelectedIndex points at the next selected
							// item, or -1 when none remain, which ends the loop.
							this.LbAllTightGroup.Items.Remove(li);
						}while(this.LbAllTightGroup.SelectedIndex > -1);

					}

					return;
				}else if (right == "2")
				{
					//含子机构
					if (this.chkIncludeChildren.Checked == true)
					{
						while(this.LbAllTightGroup.SelectedIndex > -1)
						{
							li = this.LbAllTightGroup.SelectedItem;
							this.LbRelTightGroup.Items.Add(li);
							this.LbAllTightGroup.Items.Remove(li);
							// The parent is moved before its children, and the children are looked
							// up by the parent's value.
							addChildOrg(this.LbAllTightGroup,this.LbRelTightGroup,li.Value.ToString());
						
						}
						return;
					}

					do
					{
						li = this.LbAllTightGroup.SelectedItem;
						this.LbRelTightGroup.Items.Add(li);
						this.LbAllTightGroup.Items.Remove(li);
						
					}while(this.LbAllTightGroup.SelectedIndex > -1);
				}
			}
		}

		/// <summary>
		/// Takes the org_id after '@' and filters GetOrg's table for rows with that parent_id. Each
		/// matching child that is still in lstSrc moves to lstDes, and the method then recurses on
		/// that child. For "7@12" the filter is parent_id='12'. A child missing from lstSrc is
		/// skipped, and its own descendants are not visited.
		/// </summary>
		private void addChildOrg(ListBox lstSrc,ListBox lstDes,string parent_id)
		{
			if (parent_id == null || parent_id.Length ==0 )
				return;
			string[] orgId = parent_id.Split('@');
			
			DataTable dtOrg = this.GetOrg();
			
			System.Data.DataView dv= new System.Data.DataView(dtOrg);
			dv.RowFilter = "parent_id='" + orgId[1]+ "'";
			for (int i=0;i < dv.Count;i++)
			{
				ListItem li = lstSrc.Items.FindByValue(dv[i]["tight_org"].ToString());
				if (li == null)
					continue;
				lstDes.Items.Add(li);
				lstSrc.Items.Remove(li);
				addChildOrg(lstSrc,lstDes,li.Value);
			}
		}


		/// <summary>
		/// Mirrors btAdd_Click in the other direction. It moves descendants back only for type "2"
		/// with the checkbox ticked, and for every other type it moves just the selected items.
		/// </summary>
		private void btRemove_Click(object sender, System.EventArgs e)
		{
			string right = this.dpRight.SelectedValue;
			ListItem li = null;
			if (right == "2" && this.chkIncludeChildren.Checked == true)
			{
				while(this.LbRelTightGroup.SelectedIndex > -1)
				{
					li = this.LbRelTightGroup.SelectedItem;
					this.LbAllTightGroup.Items.Add(li);
					this.LbRelTightGroup.Items.Remove(li);
					addChildOrg(this.LbRelTightGroup,this.LbAllTightGroup,li.Value);
				}
				return;
			}

			while(this.LbRelTightGroup.SelectedIndex >= 0)
			{
				li = this.LbRelTightGroup.SelectedItem;
				this.LbAllTightGroup.Items.Add(li);
				this.LbRelTightGroup.Items.Remove(li);
			}


		}

		/// <summary>
		/// Selects every left item and reuses btAdd_Click. Type "1" is refused because it allows
		/// only one organization.
		/// </summary>
		private void btAddAll_Click(object sender, System.EventArgs e)
		{
			string right = this.dpRight.SelectedValue;
			
			if(right != "1")
			{
				foreach(ListItem item in LbAllTightGroup.Items)
					item.Selected = true;
				
				btAdd_Click(this.btAdd,System.EventArgs.Empty);

				// Items that btAdd_Click did not move are dropped from the left list.
				this.LbAllTightGroup.Items.Clear();
			}else
				MessageBox.Show("一个TWS用户组只能操作一个单位。");

		}

		private void btRemoveAll_Click(object sender, System.EventArgs e)
		{
			foreach(ListItem item in LbRelTightGroup.Items)
				item.Selected = true;
			
			// Reuses btRemove_Click after selecting every right-list item, then empties the right
			// list.
			btRemove_Click(this.btRemove,System.EventArgs.Empty);

			this.LbRelTightGroup.Items.Clear();


		}

		private void DlTwsGroupList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			bindListBox();
		}

		/// <summary>
		/// Rebuilds both lists from GetOrg and the stored rows for the selected group and type,
		/// discarding any unsaved moves.
		/// </summary>
		private void bindListBox()
		{
			//1.清空listbox 控件
			LbAllTightGroup.Items.Clear();
			LbRelTightGroup.Items.Clear();
			//2.绑定listbox 控件
			string twsList = this.DlTwsGroupList.SelectedItem.Value.ToString();
			// The stored rows are filtered by this type, so each type keeps its own set of
			// organizations.
			string right = this.dpRight.SelectedValue;
			if ( twsList.Length > 0) 
			{
				string querySql=String.Empty;
				DataTable dt = GetOrg();

				LbAllTightGroup.DataSource = dt;
				LbAllTightGroup.DataTextField ="orgName";
				LbAllTightGroup.DataValueField ="tight_org";
				LbAllTightGroup.DataBind();
				LbAllTightGroup.AutoPostBack = false;
			

				querySql="select tight_group_id || '@' || org_id from pc_twsuid_edmuser_relation";
				querySql += " where tws_group_id = ? and tight_type=?";
				OleDbParameter[] parms = new OleDbParameter[] { new OleDbParameter("tws_group_id", twsList), new OleDbParameter("tight_type", right) };
				OleDbDataReader res = DBAccess.ExecuteReader(Config.EDMConnStr,CommandType.Text,querySql,parms);
				while(res.Read())
				{
					// Stored values that are absent from the current user's tree are ignored.
					ListItem it = LbAllTightGroup.Items.FindByValue(res[0].ToString());
					if(it != null)
					{
						LbRelTightGroup.Items.Add(it);
						LbAllTightGroup.Items.Remove(it);
					}
				}
				res.Close();
			}
		}

		private void dpRight_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The include-children box is disabled for type "1", which holds only one
			// organization.
			this.chkIncludeChildren.Enabled =  this.dpRight.SelectedValue=="1"?false:true;

			bindListBox();
		}

		/// <summary>
		/// Cancel reloads the stored state, throwing away any moves made since the last bind.
		/// </summary>
		private void BtnCancel_Click(object sender, System.EventArgs e)
		{
			this.bindListBox();
		}

	


	}
}
