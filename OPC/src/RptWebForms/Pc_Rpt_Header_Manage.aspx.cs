/*
 * Manages report headers (pc_rpt_header rows at one report level) and, per organization, the link
 * from each header to a sequence scheme through PC_RPT_HEADER_SCHEME_RELATION. Page_Load reads the
 * current user on every request and keeps the org id in ViewState, defaulting it to the user's
 * org. BindGridData lists headers outer-joined to this org's relations and schemes, plus an
 * optional name filter. Insert and update first shift later sequence numbers to free a slot, then
 * write the header and replace the relation row. Delete removes this org's link and drops the
 * header only when no other org still links to it.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using OPC.Utility;
using OPC.RptWebForms;

namespace OPC.RptWebForms
{
	/// <summary>
	/// Pc_Rpt_Header_Manage 的摘要说明。
	/// </summary>
	public class Pc_Rpt_Header_Manage : IPage
	{
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox TBSearchName;
		protected System.Web.UI.WebControls.Button BtnSearch;
		protected System.Web.UI.WebControls.Button BtnViewAll;
		protected System.Web.UI.WebControls.DataGrid PcRptHeaderGrid;
		protected System.Web.UI.WebControls.Button BtnTransfer;
		/// <summary>
		/// The user's org level. Insert writes it as rpt_level, while listing and renumbering use
		/// rptlevel.
		/// </summary>
		private int orglevel=0;

		protected System.Web.UI.WebControls.DropDownList DpListOrg;
		protected System.Web.UI.WebControls.Label LbOrg;

		private void Page_Load(object sender, System.EventArgs e)
		{
			OPC.Utility.Config myConfig = new OPC.Utility.Config();	
			OPC.Utility.UserInfo curUser = myConfig.GetCurUser();
			// OPCID is the user's org and is used only as the default for orgid when ViewState
			// holds none.
			this.OPCID = curUser.OrgID;
			if(orgid==null || orgid.Length<=0)
			{
				orgid = OPCID;
			}
			this.userid = curUser.UserID;
			this.orglevel = curUser.OrgLevel;

			// rptlevel limits every header query and every renumbering to one report level.
			this.rptlevel = OrgLevel;
			// The org chooser and its label are hidden on every request.
			LbOrg.Visible =false;
			DpListOrg.Visible = false;

			if(!Page.IsPostBack)
			{
				BindGridData();
			}
		}

		#region Web 窗体设计器生成的代码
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
			this.BtnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
			this.BtnViewAll.Click += new System.EventHandler(this.BtnViewAll_Click);
			this.BtnTransfer.Click += new System.EventHandler(this.BtnTransfer_Click);
			this.PcRptHeaderGrid.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.PcRptHeaderGrid_ItemCommand);
			this.PcRptHeaderGrid.PageIndexChanged +=new DataGridPageChangedEventHandler(PcRptHeaderGrid_Page);
			this.PcRptHeaderGrid.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.PcRptHeaderGrid_CancelCommand);
			this.PcRptHeaderGrid.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.PcRptHeaderGrid_EditCommand);
			this.PcRptHeaderGrid.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.PcRptHeaderGrid_UpdateCommand);
			this.PcRptHeaderGrid.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.PcRptHeaderGrid_ItemDataBound);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
		private System.Data.DataTable dt = null;
		/// <summary>
		/// Starts empty on each request. Each BindSearchCondition call appends to it, so two binds
		/// in one request repeat the same filter.
		/// </summary>
		private string searchCondition = String.Empty;

		#region global
		LoadData loadData =new LoadData();
		private string userid = String.Empty;
		private string OPCID="";
		private int rptlevel = 1;

		private string orgid
		{
			get{return (string)ViewState["orgid"];}
			set{ViewState["orgid"] = value;}
		}
		#endregion

		#region 搜索条件处理
		private void BindSearchCondition()
		{
			if(TBSearchName.Text.Trim().Length > 0)
			{
				// For the text abc this appends " and a.rpt_name like '%abc%' ". Quotes are
				// doubled, while % and _ typed by the user still act as LIKE wildcards.
				searchCondition = searchCondition + " and a.rpt_name like '%" + TBSearchName.Text.Trim().Replace("'","''") + "%' ";
			}
		}
		#endregion

		#region DataGrid Event Handlers
		private void BindGridData()
		{
			BindSearchCondition();

			string sql = string.Empty;
			// The Oracle (+) outer joins keep every header of the level. A header with no relation
			// for this org still appears with empty scheme columns, and a relation whose scheme is
			// filtered out keeps its header row. DISTINCT removes duplicate joined rows.
			sql = @" select  distinct a.rpt_id,
       rpt_name,
       rpt_code,
       rpt_sequ_num,
       r.rpt_sequ_id,
       b.rpt_sequ_name 
  from (select * from  pc_rpt_header where rpt_level ="+rptlevel+@") 
     a, 
     (select rpt_sequ_name,rpt_sequ_id,org_id 
          from pc_rpt_sequ_scheme 
          where length(rpt_sequ_name) > 0 
            and org_id ='"+EscapeSql(orgid)+@"' 
                   ) b, 
                   ( select * from PC_RPT_HEADER_SCHEME_RELATION where  org_id='"+EscapeSql(orgid)+@"' ) r
  where  a.rpt_id=r.rpt_id(+) 
  and 
  r.rpt_sequ_id = b.rpt_sequ_id(+) ";
		
	
			// The filter is placed before ORDER BY because it extends the WHERE clause.
			sql = sql + searchCondition +" order by a.rpt_sequ_num";
			this.dt = loadData.LoadDataBySQL(sql);
			this.PcRptHeaderGrid.DataSource = dt;
			// DataBind throws when CurrentPageIndex is past the last page. For example, on page 3
			// a filter that leaves 5 rows at 10 per page makes the index invalid, so the grid is
			// bound again at page 0 and the message is shown.
			try
			{
				this.PcRptHeaderGrid.DataBind();
			}
			catch(Exception e)
			{
				this.PcRptHeaderGrid.CurrentPageIndex = 0;
				this.PcRptHeaderGrid.DataBind();
				MessageBox.Show(e.Message);
			}
		}
		private void PcRptHeaderGrid_ItemDataBound(object sender, DataGridItemEventArgs e)
		{
			// Fills the edit row's scheme list and selects the current scheme. DataSetIndex
			// indexes the whole table rather than the page. A header without a relation gives an
			// empty rpt_sequ_id, which matches the placeholder item's empty value.
			if(e.Item.ItemType == ListItemType.EditItem)
			{
				DropDownList DDLRptSequ = (DropDownList)e.Item.FindControl("DPListRptSequId_Edit");
				BindDDLDef(DDLRptSequ, "rpt_sequ_name", "rpt_sequ_id","pc_rpt_sequ_scheme"," where rpt_grp_id is null and org_id='"+EscapeSql(orgid)+"' and length(rpt_sequ_name)>0 and  scheme_type!=1 order by rpt_sequ_num ");
				foreach(ListItem li in DDLRptSequ.Items)
				{
					if(li.Value == ((DataTable)PcRptHeaderGrid.DataSource).Rows[e.Item.DataSetIndex]["rpt_sequ_id"].ToString()) 
					{
						li.Selected = true;
					}
				}
			}
			// The footer's list serves the insert row, and its placeholder stays selected by
			// default.
			if(e.Item.ItemType == ListItemType.Footer)
			{               
				DropDownList DDLRptSequ = (DropDownList)e.Item.FindControl("DPListRptSequId_Add");
				BindDDLDef(DDLRptSequ, "rpt_sequ_name", "rpt_sequ_id","pc_rpt_sequ_scheme"," where rpt_grp_id is null and org_id='"+EscapeSql(orgid)+"' and length(rpt_sequ_name)>0  and  scheme_type!=1 order by rpt_sequ_num ");
			}
		}
		private void PcRptHeaderGrid_UpdateCommand(object source, DataGridCommandEventArgs e)
		{
			string sql			= string.Empty;
			string rptName		= string.Empty;
			string rptCode		= string.Empty;
			string rptSequID	= string.Empty;
			string rptXH		= String.Empty;
			string rptId		= string.Empty;

			rptId      = ((Label)e.Item.FindControl("rptId")).Text.Trim();
			rptName    = ((TextBox)e.Item.FindControl("rptName_Edit")).Text.Trim();
			rptCode    = ((TextBox)e.Item.FindControl("rptCode_Edit")).Text.Trim();     
			rptXH      = ((TextBox)e.Item.FindControl("rptXH_Edit")).Text.Trim();     
			// Choosing the placeholder gives an empty value, which removes the header's scheme
			// link for this org.
			rptSequID  = ((DropDownList)e.Item.FindControl("DPListRptSequId_Edit")).SelectedValue;
			if(rptName.Length <= 0)
			{
				MessageBox.Show("字段名称不能为空！");
				return;
			}
			try
			{
				int.Parse(rptXH);
			}
			catch
			{
				MessageBox.Show("序号必须为数字!");
				return;
			}
			// Renumbering example: with numbers 1, 2 and 3 and a requested 2, a row already holds
			// 2, so every row at 2 or above is raised by one (1, 3, 4). The edited header then
			// takes 2. If no row holds the number, nothing shifts.
			sql=" select rpt_sequ_num from pc_rpt_header where rpt_level='"+rptlevel+"' and rpt_sequ_num="+rptXH;
			dt=loadData.LoadDataBySQL(sql);
			if(dt!=null&&dt.Rows.Count>0)
			{
				sql="update pc_rpt_header set rpt_sequ_num=rpt_sequ_num+1 where rpt_level='"+rptlevel+"' and rpt_sequ_num>="+rptXH;
				loadData.ExecuteNonQuery(sql);
			}
		
			sql=" update pc_rpt_header set rpt_name='"+rptName.Replace("'","''")+"', rpt_code='"+rptCode.Replace("'","''")+"',rpt_sequ_num="+rptXH;
			sql = sql + ",UPDATE_USER_ID='"+EscapeSql(this.userid)+"',UPDATE_DATE=sysdate";
			sql = sql +" where rpt_Id = '" + EscapeSql(rptId) +"' ";
			loadData.ExecuteNonQuery(sql);
			
			// The relation is replaced rather than updated: this org's row is deleted, and a new
			// one is inserted only when a scheme was chosen.
			sql = " delete from  PC_RPT_HEADER_SCHEME_RELATION where rpt_Id = '" + EscapeSql(rptId) +"' and org_id='"+EscapeSql(orgid)+"'";
			loadData.ExecuteNonQuery(sql);

			if(rptSequID.Trim().Length>0)
			{
				sql = @" insert into PC_RPT_HEADER_SCHEME_RELATION (RPT_ID,RPT_SEQU_ID,create_date,create_user_id,ORG_ID) values ('"+EscapeSql(rptId)+@"','"+EscapeSql(rptSequID)
					+@"',sysdate,'"+EscapeSql(userid)+@"','"+EscapeSql(orgid)+@"' )";
				loadData.ExecuteNonQuery(sql);
			}


			PcRptHeaderGrid.EditItemIndex = -1;
			BindGridData();
		}

		private void PcRptHeaderGrid_EditCommand(object source, DataGridCommandEventArgs e)
		{
			this.PcRptHeaderGrid.EditItemIndex = e.Item.ItemIndex;
			BindGridData();
		}

		private void PcRptHeaderGrid_CancelCommand(object source, DataGridCommandEventArgs e)
		{
			this.PcRptHeaderGrid.EditItemIndex = -1;
			BindGridData();
		}

		protected void PcRptHeaderGrid_Page(Object sender,DataGridPageChangedEventArgs e) 
		{
			this.PcRptHeaderGrid.EditItemIndex = -1;
			this.PcRptHeaderGrid.CurrentPageIndex = e.NewPageIndex;
			this.BindGridData();
		}

		private void PcRptHeaderGrid_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			if(e.CommandName == "Insert")
			{
				string sql			= string.Empty;                  
				string rptName      = string.Empty;
				string rptCode      = string.Empty;
				string newRptId     = string.Empty;
				string rptSequID	= string.Empty;
				string rptXH		= String.Empty;

				rptName  = ((TextBox)e.Item.FindControl("rptName_Input")).Text.Trim();
				rptCode  = ((TextBox)e.Item.FindControl("rptCode_Input")).Text.Trim();
				rptXH    = ((TextBox)e.Item.FindControl("rptXH_Input")).Text.Trim();
				rptSequID= ((DropDownList)e.Item.FindControl("DPListRptSequId_Add")).SelectedValue;

				if(rptName.Length <= 0)
				{
					MessageBox.Show("名称不能为空！");
					return;
				}
				try
				{
					int.Parse(rptXH);
				}
				catch
				{
					MessageBox.Show("序号必须为数字!");
					return;
				}
				sql=" select rpt_sequ_num from pc_rpt_header where rpt_level='"+rptlevel+"' and rpt_sequ_num="+rptXH;
				dt=loadData.LoadDataBySQL(sql);
				if(dt!=null&&dt.Rows.Count>0)
				{
					sql="update pc_rpt_header set rpt_sequ_num=rpt_sequ_num+1 where rpt_level='"+rptlevel+"' and rpt_sequ_num>="+rptXH;
					loadData.ExecuteNonQuery(sql);
				}

				sql = " select generate_key(10) from dual";
				// The key is fetched before the insert because the same id is needed again for the
				// relation row.
				newRptId = loadData.LoadDataBySQL(sql).Rows[0][0].ToString();

				sql = " insert into pc_rpt_header (rpt_id,rpt_name,rpt_code,create_date,create_user_id,rpt_level,rpt_sequ_num) values ('"
					+EscapeSql(newRptId)+"','"+rptName.Replace("'","''")+"','"+rptCode.Replace("'","''")+"',sysdate,'"+EscapeSql(userid)
					+"',"+orglevel+",? ) ";
				// rpt_sequ_num is bound as the positional ? parameter, parsed a second time from
				// text that already passed validation.
				DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.Text,sql,new System.Data.OleDb.OleDbParameter("rpt_sequ_num",int.Parse(rptXH)));

				if(rptSequID.Trim().Length>0)
				{
					sql = @" insert into PC_RPT_HEADER_SCHEME_RELATION (RPT_ID,RPT_SEQU_ID,create_date,create_user_id,ORG_ID) values ('"+EscapeSql(newRptId)+@"','"+EscapeSql(rptSequID)
						+@"',sysdate,'"+EscapeSql(userid)+@"','"+EscapeSql(orgid)+@"' )";
					loadData.ExecuteNonQuery(sql);
				}

				// The page index is left unchanged, so the grid stays on its current page.
				BindGridData();
			}
			if(e.CommandName == "Delete")
			{
				string sql			= string.Empty;                  
				string rptId        = string.Empty;
				string test			= string.Empty;

				rptId = ((Label)e.Item.FindControl("rptId")).Text.Trim();

				// This org's link is removed first, so the count below sees only links held by
				// other orgs.
				sql = " delete from  PC_RPT_HEADER_SCHEME_RELATION where rpt_id = '" + EscapeSql(rptId) +"' and org_id='"+EscapeSql(orgid)+"'";
				loadData.ExecuteNonQuery(sql);

				//检验该报表显示元于公用方案是否有对应关系
				int useNum = 0;
				test = " select count(*) from PC_RPT_HEADER_SCHEME_RELATION where rpt_id = '" + EscapeSql(rptId) +"' ";
				useNum = int.Parse(loadData.LoadDataBySQL(test).Rows[0][0].ToString());
				// If any other org still links to the header, the header is kept and only this
				// org's link stays deleted. With no links left, the header row is deleted.
				if(useNum >0 ) 
				{
					MessageBox.Show("公用报表显示单元，不能删除！");
				}
				else
				{
					sql = "delete from pc_rpt_header  where rpt_id = '" + EscapeSql(rptId) +"'";
					loadData.ExecuteNonQuery(sql);
				}
				PcRptHeaderGrid.CurrentPageIndex=0;
				BindGridData();
			}
		}
		#endregion

		#region Button Event Handlers
		private void BtnTransfer_Click(object sender, System.EventArgs e)
		{
			// ForRptView reads this org_id on its first load.
			Response.Redirect("Pc_Rpt_Sequ_Scheme_Manage_ForRptView.aspx?org_id=" +orgid);
		}

		private void BtnSearch_Click(object sender, System.EventArgs e)
		{
			// Takes the org from DpListOrg, then rebinds from page 0 so the TBSearchName filter
			// applies to the first page.
			orgid=DpListOrg.SelectedValue;
			PcRptHeaderGrid.CurrentPageIndex=0;
			BindGridData();
		}

		private void BtnViewAll_Click(object sender, System.EventArgs e)
		{
			this.PcRptHeaderGrid.CurrentPageIndex = 0;
			// Clearing the text before binding makes BindSearchCondition add no filter.
			this.TBSearchName.Text = "";
			this.BindGridData();
		}
		#endregion

		#region 公用函数
		private void BindDDLDef(DropDownList ddl, string textField, string valueField, string tableName, string condition)
		{
			DataTable tempdt = new DataTable();
			// Aliases the two columns as textField and valueField. Rows are read by position:
			// column 0 is the item text and column 1 its value. The condition is added as given,
			// so callers must double quotes in any values they embed.
			string sqlStr = "select  " + textField + " textField," + valueField + " valueField from " + tableName + 
				" " + condition;
			// The placeholder item has an empty value, which both save handlers treat as "no
			// scheme".
			ListItem lt = new ListItem("--选择方案--","");
			ddl.Items.Add(lt);
			tempdt = this.loadData.LoadDataBySQL(sqlStr);
			for(int i=0;i<tempdt.Rows.Count;i++)
			{
				ListItem li = new ListItem(tempdt.Rows[i][0].ToString(),tempdt.Rows[i][1].ToString());
				ddl.Items.Add(li);
			}
		}

		private static string EscapeSql(string value)
		{
			// A null value gives an empty string, and single quotes are doubled for a SQL literal.
			return value == null ? String.Empty : value.Replace("'","''");
		}
		#endregion

		private void DpListOrg_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			orgid=DpListOrg.SelectedValue;
			PcRptHeaderGrid.CurrentPageIndex=0;
			BindGridData();
		}
		
	}

}
