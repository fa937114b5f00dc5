/*
 * Lists, adds, edits and deletes the entries of PC_UNCONSTRUCTE_WELL_MGT for the current user's
 * organization through a paged DataGrid. Page_Load reads the user's org ID into org_ID, which
 * every query then uses. On the first request it fills the entity-type list, loads the matching
 * entities and binds the grid. After each insert, update, cancel, delete or page change, BindData
 * reloads the grid from the database. Each query error is handed to AppFun.ErrorMsgTrans and is
 * not rethrown.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
using OPC.Utility;

namespace OPC
{
	/// <summary>
	/// 非建井筛孔工程 的摘要说明。
	/// </summary>
	public class unconstruct : IPage
	{
		protected System.Web.UI.WebControls.DataGrid dg1;
		protected System.Web.UI.WebControls.Button btnInsert;
		protected System.Web.UI.WebControls.Label lblHead;
		protected System.Data.DataSet ds1;
		protected System.Web.UI.WebControls.DropDownList ddlEntityType;
		protected System.Web.UI.WebControls.DropDownList ddlEntityID;
		protected System.Web.UI.WebControls.TextBox txtSerial;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label Label3;
		/// <summary>
		/// Holds the rows last bound to dg1. Each call to BindData replaces it with a new table.
		/// </summary>
		protected System.Data.DataTable dt1;
		
  
		/// <summary>
		/// Set again on every request in Page_Load before any handler runs; every SQL statement
		/// here is built from it.
		/// </summary>
		string org_ID="";
		#region Web 窗体设计器生成的代码
		private void Page_Load(object sender, System.EventArgs e)
		{
			//在此处放置用户代码以初始化页面
			UserInfo u=new OPC.Utility.Config().GetCurUser();

			// Stops only when there is no org ID and an error is reported. An empty org ID with no
			// error goes through and is used as it is.
			if(u.OrgID==""&&u.Error.Length>0)
			{
				return;
			}
			else
			{
				org_ID=u.OrgID;
			}

			if (!Page.IsPostBack)
			{

				InitDropDown();
				// Called directly so that ddlEntityID is filled for the default type (index 0) on
				// first display, since no change event fires then.
				ddlEntityType_SelectedIndexChanged(null,null);
				BindData();
			}
		}

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		protected override void OnInit(EventArgs e)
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
			((System.ComponentModel.ISupportInitialize)(this.ds1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dt1)).BeginInit();
			this.ddlEntityType.SelectedIndexChanged += new System.EventHandler(this.ddlEntityType_SelectedIndexChanged);
			this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
			this.dg1.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dg1_ItemCommand);
			this.dg1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.dg1_PageIndexChanged);
			this.dg1.ItemDataBound +=new DataGridItemEventHandler(dg1_ItemDataBound);
			// 
			// ds1	
			// 
			this.ds1.DataSetName = "NewDataSet";
			this.ds1.Locale = new System.Globalization.CultureInfo("zh-CN");
			this.ds1.Tables.AddRange(new System.Data.DataTable[] {
																	 this.dt1});
			// 
			// dt1
			// 
			this.dt1.TableName = "dt1";
			this.Load += new System.EventHandler(this.Page_Load);
			((System.ComponentModel.ISupportInitialize)(this.ds1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dt1)).EndInit();

		}
		#endregion

		#region 绑定数据
		private void BindData()
		{
			// The inner union gathers organizations under @@DWDM@@ in the tree (type 1), projects
			// linked to that org (type 2) and group units of that org (type 3). decode turns the
			// type code into its label.
			string sSQL="select v.ENTITY_TYPE,decode(v.entity_type,'1','组织单元','2','地质单元','3','组合单元') description,v.ENTITY_ID,e.ENTITY_NAME,v.DISP_SEQ from PC_UNCONSTRUCTE_WELL_MGT v,(SELECT ENTITY_ID,ENTITY_TYPE,ENTITY_NAME FROM"+
"(select ORG_ID as ENTITY_ID,1 as ENTITY_TYPE,TRANSLATE (ORG_NAME USING CHAR_CS) AS ENTITY_NAME from pc_organization_t where org_id in "+
"(select org_id from pc_organization_t " +
" start with org_id = '@@DWDM@@' connect by prior org_id = parent_id) " +
" UNION ALL  select b.PROJECT_ID,2,TRANSLATE(b.PROJECT_NAME USING CHAR_CS) FROM CD_PROJECT_SOURCE b,pc_project_assoc b1 "+
"                          where b1.org_id='@@DWDM@@' " +
"                           AND b.project_id=b1.project_id UNION ALL select GROUP_UNIT_ID,3,TRANSLATE(GROUP_UNIT_NAME USING CHAR_CS) FROM PC_GROUP_UNIT_SOURCE "+
"                          where org_id ='@@DWDM@@')) e where v.ENTITY_ID = e.ENTITY_ID order by DISP_SEQ,ENTITY_TYPE,ENTITY_ID";
			sSQL=sSQL.Replace("@@DWDM@@",org_ID);
			try
			{
				// Empties the previous table before the variable is replaced by the new query
				// result.
				dt1.Clear();
				
					dt1=(System.Data.DataTable)OPC.Utility.DBAccess.ExecuteDataTable(OPC.Utility.Config.EDMConnStr,System.Data.CommandType.Text,sSQL);
					this.dg1.DataSource=dt1;
					this.dg1.DataBind();
				
			}
			catch(Exception exp)
			{
				AppFun.ErrorMsgTrans(exp.Message, null); 
			}
		}
		#endregion

		protected void ddlEntityType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The order must match the items added in InitDropDown: index 0 is organizations, 1
			// projects, 2 group units. The first query keeps only rows at level 2 of the tree
			// under org_ID.
			string[] SqlArr= {
				 "select * from (select org_id,org_name,parent_id,tight_group_id,level as Org_Level from pc_organization_t start with org_id = '"+org_ID+"' connect by prior org_id = parent_id ) where Org_Level = 2 order by org_name",
				 "select project_id,project_name from CD_PROJECT_SOURCE where  tight_group_id in (select tight_group_id " +
"                           from pc_organization_t " +
"                           start with org_id = '"+org_ID+"' connect by prior org_id = parent_id) " +
"                            and project_name is not null " +
"   order by project_name",
				 "select group_unit_id,group_unit_name from pc_group_unit_source " +
" where  org_id in (select org_id " +
"                           from pc_organization_t " +
"                           start with org_id = '"+org_ID+"' connect by prior org_id = parent_id) " +
"  order by group_unit_name"};

			try
			{
				
					ddlEntityID.Items.Clear();
					// SelectedIndex chooses the query. With no selection it is -1, and the index
					// error goes to the outer catch.
					System.Data.OleDb.OleDbDataReader dataReader=(System.Data.OleDb.OleDbDataReader)OPC.Utility.DBAccess.ExecuteReader(OPC.Utility.Config.EDMConnStr,System.Data.CommandType.Text,SqlArr[ddlEntityType.SelectedIndex]);
					
					try
					{
					while(dataReader.Read())
					{
						ListItem li =new ListItem();
						// Column 1 is the display name and column 0 the ID. With select * in the
						// first query these are org_name and org_id.
						li.Text=dataReader.GetString(1);
						li.Value=dataReader.GetString(0);
						ddlEntityID.Items.Add(li);
					}
					}
					finally
					{
					// Closes the reader even when reading a row throws.
					dataReader.Close();
					}
				
			}
			catch(Exception exp)
			{
				AppFun.ErrorMsgTrans(exp.Message, null);
			}
		}

		private void InitDropDown()
		{
			try
			{
				ddlEntityType.Items.Clear();
				// The values 1, 2 and 3 are the ENTITY_TYPE codes stored in the table and decoded
				// in BindData.
				ListItem li1 =new ListItem("单位组织机构","1");
				ListItem li2 =new ListItem("地质单元信息","2");
				ListItem li3 =new ListItem("组合单元信息","3");
				this.ddlEntityType.Items.Add(li1);
				this.ddlEntityType.Items.Add(li2);
				this.ddlEntityType.Items.Add(li3);
			}
			catch(Exception exp)
			{
				AppFun.ErrorMsgTrans(exp.Message, null);
			}
		}

		private void btnInsert_Click(object sender, System.EventArgs e)
		{//添加

				// OleDb binds '?' placeholders by position, so the order of parms must match the
				// column list. IS_ENTRY is always written as 'y'.
				string sql="insert into PC_UNCONSTRUCTE_WELL_MGT (ENTITY_TYPE,ENTITY_ID,IS_ENTRY,DISP_SEQ) values (?,?,'y',?)";
				OleDbParameter[] parms=new OleDbParameter[] {
					new OleDbParameter("ENTITY_TYPE",this.ddlEntityType.SelectedValue),
					new OleDbParameter("ENTITY_ID",this.ddlEntityID.SelectedValue),
					new OleDbParameter("DISP_SEQ",this.txtSerial.Text)};
					// Refuses to insert while a grid row is being edited, because the rebind would
					// lose the edit.
					if(this.dg1.EditItemIndex!=-1)
					{
						MessageBox.Show("有数据行处于编辑状态，不能插入!");
						return;
					}
				try
				{
					DBAccess.ExecuteNonQuery(OPC.Utility.Config.EDMConnStr,CommandType.Text,sql,parms);
					BindData();
				}
				catch(Exception exp)
				{AppFun.ErrorMsgTrans(exp.Message, null);
					
				}
		}

		private void dg1_ItemDataBound(object sender, DataGridItemEventArgs e)
		{
			// ItemIndex is -1 for header, footer and pager items.
			if(e.Item.ItemIndex!=-1)
			{
				//首先判断是否为数据项，而不是页眉页脚等
				e.Item.Cells[0].Text=Convert.ToString(dg1.CurrentPageIndex*10+(e.Item.ItemIndex+1)); 
				//表格序号是每页的开始序号加上当前项的项数，注意ItemIndex是从零开始的，所以要加一
			}
		}

		private void dg1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			// Leaves edit mode so that the row index used for editing does not carry over to the
			// new page.
			this.dg1.EditItemIndex=-1;
			this.dg1.CurrentPageIndex=e.NewPageIndex;
			BindData();
		}

		private void dg1_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			string sql="";
			string id="";
			string entitytype="";
			string dispSeq="";
			switch(e.CommandName)
			{
				case "Edit":
					// Turns the index in the whole data source into a row on the current page,
					// assuming ten rows per page as in dg1_ItemDataBound. For example,
					// DataSetIndex 23 gives row 3.
					this.dg1.EditItemIndex=e.Item.DataSetIndex%10;//这里有分页所以要重新计算index
					BindData();
					break;
				case "Update":
					try
					{
						// Cell 1 holds the type code and cell 3 the entity ID. Cell 0 is
						// overwritten with the row number in dg1_ItemDataBound.
						entitytype=e.Item.Cells[1].Text;
						id=e.Item.Cells[3].Text;
						dispSeq= ((TextBox)e.Item.FindControl("txtDispSeq")).Text;
						sql="Update PC_UNCONSTRUCTE_WELL_MGT set disp_seq = ?";
						sql+=" where  entity_type= ?";
						sql+=" and entity_id = ?";
						// The parameters follow the order of the placeholders: disp_seq first,
						// then the two keys.
						OleDbParameter[] updateParms=new OleDbParameter[] {
							new OleDbParameter("DISP_SEQ",dispSeq),
							new OleDbParameter("ENTITY_TYPE",entitytype),
							new OleDbParameter("ENTITY_ID",id)};
						DBAccess.ExecuteNonQuery(OPC.Utility.Config.EDMConnStr,CommandType.Text,sql,updateParms);
					}
					catch(Exception exp)
					{
						AppFun.ErrorMsgTrans(exp.Message, null);
					}
					// Runs even when the update fails, so the grid always leaves edit mode.
					this.dg1.EditItemIndex=-1;
					BindData();
					break;
				case "Cancel":
					this.dg1.EditItemIndex=-1;
					BindData();
					break;
				case "Delete":
					if(this.dg1.EditItemIndex!=-1)
					{
						MessageBox.Show("有数据行处于编辑状态，不能删除!");
						return;
					}
					entitytype=e.Item.Cells[1].Text;
					id=e.Item.Cells[3].Text;
					sql="delete from PC_UNCONSTRUCTE_WELL_MGT where ENTITY_TYPE = ? and ENTITY_ID=?";
					OleDbParameter[] deleteParms=new OleDbParameter[] {
						new OleDbParameter("ENTITY_TYPE",entitytype),
						new OleDbParameter("ENTITY_ID",id)};
					try
					{
						dt1.Clear();
						DBAccess.ExecuteNonQuery(OPC.Utility.Config.EDMConnStr,CommandType.Text,sql,deleteParms);
						// When the last row on a page other than the first is deleted, the grid
						// moves back one page so it does not bind to a page that is now empty.
						if(this.dg1.Items.Count==1&&this.dg1.CurrentPageIndex>0)
							this.dg1.CurrentPageIndex--;
						this.dg1.EditItemIndex=-1;
						BindData();
					}
					catch(Exception exp)
					{
						AppFun.ErrorMsgTrans(exp.Message, null);
					}
					break;
				default:
					break;
			}
		}
	}
	
}
