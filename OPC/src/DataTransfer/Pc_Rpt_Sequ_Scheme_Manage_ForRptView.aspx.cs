/*
 * Lists, edits, adds and deletes the report sequence schemes of one organization in a paged
 * DataGrid. The org id is read from the org_id query string on first arrival and then kept in
 * ViewState, so postbacks reuse it, while the connection string is reset on every request. Every
 * grid event first sets the grid's edit index or page index and then calls BindGridData, which
 * queries the table again, so the grid state is applied to fresh rows. ItemDataBound adds client
 * script to each row, and the back button returns to Pc_Rpt_Header_Manage.aspx, which links here
 * with org_id.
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

namespace OPC.DataTransfer
{
	/// <summary>
	/// Pc_Rpt_Sequ_Scheme_Manage_ForRptView 的摘要说明。
	/// </summary>
	public class Pc_Rpt_Sequ_Scheme_Manage_ForRptView : IPage
	{
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.DataGrid PcRptCaseGrid;
		protected System.Web.UI.WebControls.Button BtnBack;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// connStr is a plain field, so it is empty on each new request and must be set here
			// before any event handler runs.
			this.connStr = OPC.Utility.Config.EDMConnStr;
			// On the first visit the request must carry org_id, because ToString is called on the
			// value. After that, ViewState supplies it and the query string is no longer read.
			if (this.orgid ==null || this.orgid.Length <= 0)
			{
				this.orgid = Request["org_id"].ToString();
			}
			// Only the first load binds here. On a postback the grid rebuilds from its ViewState,
			// and each handler rebinds after changing edit or page state.
			if(!Page.IsPostBack)
			{
				BindGridData();
			}		
		}

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// InitializeComponent runs before base.OnInit so that every handler, Page_Load included,
		/// is attached before the Load event fires.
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
			this.PcRptCaseGrid.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.PcRptCaseGrid_ItemCommand);
			this.PcRptCaseGrid.PageIndexChanged +=new DataGridPageChangedEventHandler(PcRptCaseGrid_Page);
			this.PcRptCaseGrid.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.PcRptCaseGrid_CancelCommand);
			this.PcRptCaseGrid.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.PcRptCaseGrid_EditCommand);
			this.PcRptCaseGrid.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.PcRptCaseGrid_UpdateCommand);
			this.PcRptCaseGrid.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.PcRptCaseGrid_ItemDataBound);
			this.BtnBack.Click += new System.EventHandler(this.BtnBack_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
		private string connStr = String.Empty;
		/// <summary>
		/// Holds the last queried table only for the current request; nothing keeps it across
		/// postbacks.
		/// </summary>
		private System.Data.DataTable dt = null;
		private string searchCondition = String.Empty;

		#region global
		/// <summary>
		/// Kept in ViewState so that the org chosen on the first request survives every postback.
		/// </summary>
		private string orgid
		{
			get{return (string)ViewState["orgid"];}
			set{ViewState["orgid"] = value;}
		}
		private string rptID
		{
			get{return (string)ViewState["rptID"];}
			set{ViewState["rptID"] = value;}
		}
		#endregion

		#region DataGrid Event Handlers
		private void BindGridData()
		{
			string sql = string.Empty;

			// Shows only schemes of this org that are not of type 1, have no group and have a
			// non-empty name, ordered by rpt_sequ_num. Single quotes in the org id are doubled so
			// the value stays inside the SQL literal.
			sql = "select rpt_sequ_id,rpt_sequ_num,rpt_sequ_name,rownum from pc_rpt_sequ_scheme where scheme_type!=1 and org_id='"+orgid.Replace("'","''")+"' and rpt_grp_id is null and length(rpt_sequ_name)>0 order by rpt_sequ_num ";
			dt = OPC.Utility.DBAccess.ExecuteDataTable(this.connStr,CommandType.Text,sql,null);
			this.PcRptCaseGrid.DataSource = dt;
			this.PcRptCaseGrid.DataBind();
		}

		private void PcRptCaseGrid_ItemDataBound(object sender, DataGridItemEventArgs e)
		{
			TableCell tc;
			// Takes the sixth cell of every item, header and footer included, so the grid must
			// have at least six columns. The loop matches the exact type name, so only plain
			// Button controls get the small style.
			tc = (TableCell)e.Item.Controls[5];                        

			WebControl webc = null;
			for(int i=0;i<tc.Controls.Count;i++)
			{
				if(tc.Controls[i].GetType().FullName == "System.Web.UI.WebControls.Button")
				{
					webc = (WebControl)tc.Controls[i];
					webc.Attributes.Add("style","FONT-SIZE: 9pt; HEIGHT: 18px");
				}
			}

			if(e.Item.FindControl("BtnDel") != null)
			{
				Button del = (Button)e.Item.FindControl("BtnDel");
				// If ConfirmExecute returns false, the click returns false and the delete postback
				// is cancelled.
				del.Attributes.Add("onclick","return ConfirmExecute()");
			}

			if(e.Item.FindControl("LBRptManage") != null)
			{
				Label lb = (Label)e.Item.FindControl("LBRptManage");
				string score = string.Empty;

				score = ((Label)e.Item.FindControl("rptSequId")).Text.Trim();
				lb.Attributes.Add("onmouseenter", "this.style.textDecorationUnderline=true;return SetCursorHand();");
				lb.Attributes.Add("onmouseleave", "this.style.textDecorationUnderline=false;return SetCursorDefault();");
				// Passes the scheme id from the row's rptSequId label and the org id to showOrg.
				// The org id is JavaScript-encoded for the single-quoted literal.
				lb.Attributes.Add("onclick", "return showOrg('" + score +"','" + HttpUtility.JavaScriptStringEncode(orgid) + "')");
			}
		}

		private void PcRptCaseGrid_UpdateCommand(object source, DataGridCommandEventArgs e)
		{
			string sql			= string.Empty;                  
			string rptSequName  = string.Empty;
			string rptSequID	= string.Empty;
			string rptSequNum   = String.Empty;

			rptSequID     = ((Label)e.Item.FindControl("rptSequId")).Text.Trim();
			rptSequName   = ((TextBox)e.Item.FindControl("rptSequName_Edit")).Text.Trim();     
			rptSequNum    = ((TextBox)e.Item.FindControl("rptSequNum_Edit")).Text.Trim();     
			// On an empty name or a number that int.Parse rejects (for example "1a"), the handler
			// returns with the row still in edit mode and nothing written.
			if(rptSequName.Length <= 0)
			{
				OPC.Utility.MessageBox.Show("方案名称不能为空！");
				return;
			}
			try
			{
				int.Parse(rptSequNum);
			}
			catch
			{
				OPC.Utility.MessageBox.Show("类型必须为数字!");
				return;
			}
			
			// The WHERE clause repeats the list filters (non-empty name, type not 1), so only a
			// row the grid can show is changed. The number is written as the trimmed text that
			// passed int.Parse.
			sql = " update pc_rpt_sequ_scheme set rpt_sequ_name='"+rptSequName.Replace("'","''")+"', rpt_sequ_num='"+rptSequNum+"' where  length(rpt_sequ_name)>0   and  rpt_sequ_id = '" + EscapeSql(rptSequID) +"'  and  scheme_type!=1 ";

			OPC.Utility.DBAccess.ExecuteDataTable(connStr,CommandType.Text,sql);
			
			// Leaving edit mode before rebinding makes the row render read-only again with the
			// saved values.
			PcRptCaseGrid.EditItemIndex = -1;

			BindGridData();
		}

		private void PcRptCaseGrid_EditCommand(object source, DataGridCommandEventArgs e)
		{
			// ItemIndex is relative to the current page, which is also what EditItemIndex expects.
			this.PcRptCaseGrid.EditItemIndex = e.Item.ItemIndex;
			BindGridData();
		}

		private void PcRptCaseGrid_CancelCommand(object source, DataGridCommandEventArgs e)
		{
			this.PcRptCaseGrid.EditItemIndex = -1;
			BindGridData();
		}

		protected void PcRptCaseGrid_Page(Object sender,DataGridPageChangedEventArgs e) 
		{
			// Clearing the edit index keeps an open edit row from appearing on a different page.
			this.PcRptCaseGrid.EditItemIndex = -1;
			this.PcRptCaseGrid.CurrentPageIndex = e.NewPageIndex;
			this.BindGridData();
		}

		/// <summary>
		/// Fires for every command the grid raises, but acts only on Insert and Delete.
		/// </summary>
		private void PcRptCaseGrid_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			//***新增比较方案
			if(e.CommandName == "Insert")
			{
				string sql			= string.Empty;                  
				string rptSequName  = string.Empty;
				string acctYear     = string.Empty;
				string rptSequNum   = String.Empty;


				rptSequName   = ((TextBox)e.Item.FindControl("rptSequName_Input")).Text.Trim();
				rptSequNum    = ((TextBox)e.Item.FindControl("rptSequNum_Input")).Text.Trim();
				if(rptSequName.Length <= 0)
				{
					OPC.Utility.MessageBox.Show("方案名称不能为空！");
					return;
				}
				try
				{
					int.Parse(rptSequNum);
				}
				catch
				{
					OPC.Utility.MessageBox.Show("类型必须为数字!");
					return;
				}

				// The key comes from the database function generate_key(10). The new row gets
				// scheme_type 0, so it passes the list filter, and it is stamped with sysdate, the
				// current user name and this org.
				sql = " insert into pc_rpt_sequ_scheme (rpt_sequ_id,rpt_sequ_name,rpt_sequ_num, scheme_type,create_user_id,create_date,org_id) values (generate_key(10),'"+rptSequName.Replace("'","''")+"','"+rptSequNum+"',0 ,'"+EscapeSql(this.UserName)+"',sysdate,'"+this.orgid.Replace("'","''")+"')";
				
				OPC.Utility.DBAccess.ExecuteDataTable(connStr,CommandType.Text,sql);
				
				BindGridData();
			}
			//***删除比较方案
			if(e.CommandName == "Delete")
			{
				string sql			= string.Empty;                  
				string rptSequId    = string.Empty;


				rptSequId = ((Label)e.Item.FindControl("rptSequId")).Text.Trim();
				// Relation rows are removed before the scheme itself, so no
				// PC_RPT_HEADER_SCHEME_RELATION row is left pointing at a deleted scheme id.
				sql = "delete from  PC_RPT_HEADER_SCHEME_RELATION   where rpt_sequ_id = '" + EscapeSql(rptSequId) +"'";
				OPC.Utility.DBAccess.ExecuteDataTable(connStr,CommandType.Text,sql);
			
				sql = "delete from pc_rpt_sequ_scheme  where rpt_sequ_id = '" + EscapeSql(rptSequId) +"'";
				OPC.Utility.DBAccess.ExecuteDataTable(connStr,CommandType.Text,sql);


				// Returning to page 0 keeps the page index valid after a delete leaves fewer
				// pages, for example when the last row of the last page is deleted.
				PcRptCaseGrid.CurrentPageIndex=0;
				BindGridData();
			}
		}
		#endregion

		#region Button Event Handlers
		private void BtnBack_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("Pc_Rpt_Header_Manage.aspx");
		}

		private static string EscapeSql(string value)
		{
			// A null value gives an empty string. Each single quote is doubled, so ab'c becomes
			// ab''c inside a SQL literal.
			return value == null ? String.Empty : value.Replace("'","''");
		}
		#endregion
	}
}
