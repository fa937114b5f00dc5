/*
 * Lists and edits the case types in pc_rpt_case_type for the one report whose id arrives as RepID
 * and is kept in view state. BindGridData is the only refresh path: it adds an optional name
 * filter, selects that report's rows with disp_seq above zero ordered by disp_seq, and binds the
 * DataGrid. Each handler first sets the grid's edit or page index and then calls it. Insert and
 * Delete arrive through ItemCommand by command name, while Edit, Update and Cancel have their own
 * grid events. All SQL runs through DBAccess.ExecuteDataTable on the EDM connection string.
 */
namespace OPC.RptWebForms {
	using System;
	using System.Data;
	using System.Web.UI.WebControls;
	using OPC.Utility;
	using System.Data.OleDb;


	/// <summary>
	///		Summary description for Pc_Rpt_Case_Type_Manage.
	/// </summary>
	public class Pc_Rpt_Case_Type_Manage : System.Web.UI.Page {
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox TBSearchName;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Button BtnSearch;
		protected System.Web.UI.WebControls.Button BtnViewAll;
		protected System.Web.UI.WebControls.DataGrid PcRptCaseGrid;
		protected System.Web.UI.WebControls.Button BtnBack;
		
		#region Web 窗体设计器生成的代码
		protected override void OnInit(EventArgs e) {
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
		private void InitializeComponent() {    
			this.BtnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
			this.BtnViewAll.Click += new System.EventHandler(this.BtnViewAll_Click);
			this.BtnBack.Click += new System.EventHandler(this.BtnBack_Click);
			this.PcRptCaseGrid.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.PcRptCaseGrid_ItemCommand);
			this.PcRptCaseGrid.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.PcRptCaseGrid_Page);
			this.PcRptCaseGrid.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.PcRptCaseGrid_CancelCommand);
			this.PcRptCaseGrid.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.PcRptCaseGrid_EditCommand);
			this.PcRptCaseGrid.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.PcRptCaseGrid_UpdateCommand);
			this.PcRptCaseGrid.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.PcRptCaseGrid_ItemDataBound);
			
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		string connStr = string.Empty;
		DataTable dt = null;
		string searchCondition = string.Empty;

		/// <summary>
		/// Set only on the first load and read back from view state on every postback, so every SQL
		/// statement is scoped to this report.
		/// </summary>
		private string rptID
		{
			get{return (string) ViewState["rptID"];}
			set{ViewState["rptID"]=value;}
		}

		private static string EscapeSql(string value)
		{
			return value == null ? string.Empty : value.Replace("'","''");
		}
			

		private void Page_Load(object sender, System.EventArgs e) {
			connStr = Config.EDMConnStr;
			if (!Page.IsPostBack) {
				rptID = Request["RepID"].ToString().Trim();
				// With an empty id the page shows a message and redirects; Response.Redirect ends
				// the response, so BindGridData is not reached.
				if (rptID.Length<=0) 
				{
					MessageBox.Show("未获得报表ID，请重新选择！");
					Response.Redirect("Pc_Rpt_Source_Manage.aspx");
				}
				BindGridData();
			}
		}
		
		/// <summary>
		/// searchCondition starts empty on each request, so one call adds the clause once; for
		/// example, the text ab adds " and case_type_name like '%ab%' ".
		/// </summary>
		private void BindSearchCondition() 
		{
			if (TBSearchName.Text.Trim().Length > 0) 
			{
				searchCondition = searchCondition +" and case_type_name like '%" + EscapeSql(TBSearchName.Text.Trim()) + "%' ";
			}
		}

		private void BindGridData() {
			BindSearchCondition();
			// Rows whose disp_seq is zero or negative, including the -1 that insert and update
			// accept, are left out of the grid.
			string sqlSt = "select disp_seq,case_type_id,case_type_name,rpt_id,rownum from pc_rpt_case_type where " 
				+ " disp_seq>0 and rpt_id = '"+EscapeSql(rptID)+"'  ";
			sqlSt +=searchCondition;
			sqlSt +=" order by disp_seq ";
			dt = DBAccess.ExecuteDataTable(connStr,CommandType.Text,sqlSt,null);
			PcRptCaseGrid.DataSource = dt;
			PcRptCaseGrid.DataBind();
		}


		private void PcRptCaseGrid_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e) {
			switch (e.Item.ItemType) {
				case ListItemType.EditItem:
					break;
				case ListItemType.AlternatingItem:
					break;
			}
		}

		private void PcRptCaseGrid_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e) {
			string strSQL = string.Empty;
			
			string  caseTypeName = string.Empty;
			string  caseTypeId = string.Empty;
			string  dispSeq = string.Empty;
			
			// The id comes from a label and the new values from the _Edit text boxes of the row
			// being edited.
			caseTypeId =((Label)e.Item.FindControl("caseTypeId")).Text.Trim();
			caseTypeName = ((TextBox)e.Item.FindControl("caseTypeName_Edit")).Text.Trim();
			dispSeq = ((TextBox)e.Item.FindControl("dispSeq_Edit")).Text.Trim();
					
			if (caseTypeName.Length<=0) 
			{
				MessageBox.Show("字段名称不能为空！");
				return;
			}
			// The value -1 passes without parsing, and any other value must parse as an int: 3 is
			// accepted, while abc or an empty box is rejected.
			if (!dispSeq.Equals("-1")) 
			{
				try
				{
					int.Parse(dispSeq);
				}
				catch 
				{
					MessageBox.Show("类型必须为数字!");
					return;
				}
			}

			strSQL = " update pc_rpt_case_type set case_type_name='"+EscapeSql(caseTypeName)+"', disp_seq='"+EscapeSql(dispSeq)+"' " 
				+ " where case_type_id = '"+EscapeSql(caseTypeId)+"' ";

			DBAccess.ExecuteDataTable(connStr,CommandType.Text,strSQL);
			// Resetting the edit index before rebinding returns the grid to read-only display.
			PcRptCaseGrid.EditItemIndex = -1;
			BindGridData();
		}

		private void PcRptCaseGrid_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e) {
			// ItemIndex is the row's position within the current page, which is why paging and
			// delete both reset indexes.
			PcRptCaseGrid.EditItemIndex = e.Item.ItemIndex;
			BindGridData();
		}

		private void PcRptCaseGrid_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e) {
			PcRptCaseGrid.EditItemIndex = -1;
			BindGridData();
		}
		
		/// <summary>
		/// Edit mode is cleared because the edit index names a position on the old page.
		/// </summary>
		protected void PcRptCaseGrid_Page(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e) {
			 PcRptCaseGrid.EditItemIndex = -1;
			 PcRptCaseGrid.CurrentPageIndex = e.NewPageIndex;
			 BindGridData();
		}

		private void PcRptCaseGrid_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e) {

			string strSQL;

			string  caseTypeName;
			string  caseTypeId;
			string  dispSeq;
			
			if (e.CommandName== "Insert") 
			{
				strSQL = string.Empty;
				caseTypeName = string.Empty;
				dispSeq = string.Empty;

				caseTypeName = ((TextBox)e.Item.FindControl("caseTypeName_Input")).Text.Trim();
				dispSeq = ((TextBox)e.Item.FindControl("dispSeq_Input")).Text.Trim();
				
				if (caseTypeName.Length<=0) 
				{
					MessageBox.Show("名称不能为空！");
					return;
				}
				if (!dispSeq.Equals("-1")) 
				{
					try
					{
						int.Parse(dispSeq);
					}
					catch 
					{
						MessageBox.Show("类型必须为数字!");
						return;
					}
				}
				
				// The new id is the largest case_type_id in the whole table plus one, left-padded
				// with zeros to ten characters: from 0000000041 the subquery yields 0000000042. On
				// an empty table, max returns null and so does the new id.
				strSQL = " insert into pc_rpt_case_type (rpt_id,case_type_id,case_type_name,disp_seq) values "
					+ " ('"+EscapeSql(rptID)+"',(select ltrim(rtrim(lpad((max(case_type_id)+1),10,0))) from pc_rpt_case_type),"
					+ " '"+EscapeSql(caseTypeName)+"','"+EscapeSql(dispSeq)+"' )";
			
				DBAccess.ExecuteDataTable(connStr,CommandType.Text,strSQL);

				BindGridData();
			}

			// The command names differ, so at most one of the two branches runs per command.
			if (e.CommandName== "Delete") 
			{
				strSQL = string.Empty;
				caseTypeId = string.Empty;

				caseTypeId = ((Label)e.Item.FindControl("caseTypeId")).Text.Trim();
				
				strSQL = "delete from pc_rpt_case_type  where case_type_id = '"+EscapeSql(caseTypeId)+"'";
				DBAccess.ExecuteDataTable(connStr,CommandType.Text,strSQL);
				
				// Returning to the first page keeps the grid from pointing at a page the smaller
				// result may no longer have.
				PcRptCaseGrid.CurrentPageIndex = 0;
				BindGridData();
			}
		}

		private void BtnBack_Click(object sender, System.EventArgs e) 
		{
			Response.Redirect("Pc_Rpt_Source_Manage.aspx");
		}

		private void BtnSearch_Click(object sender, System.EventArgs e) {
			// A new filter can shrink the result, so paging restarts at the first page.
			PcRptCaseGrid.CurrentPageIndex = 0;
			BindGridData();
		}

		private void BtnViewAll_Click(object sender, System.EventArgs e) {
			PcRptCaseGrid.CurrentPageIndex = 0;
			// The box is cleared before rebinding, so BindSearchCondition adds no filter.
			TBSearchName.Text = "";
			BindGridData();
		}
	}
}
