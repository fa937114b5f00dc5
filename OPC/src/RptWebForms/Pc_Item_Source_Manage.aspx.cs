/*
 * Edits the single source row stored in pc_rpt_item_Source for the item id passed in the request.
 * On first load the id is kept in view state, and bindData fills the text boxes and drop-down from
 * the first matching row. Add, Update and Delete each build one SQL string, run it through
 * LoadData, then call bindData again, so both the fields and the button set follow the table's new
 * state. Close writes a script that closes the browser window.
 */
namespace OPC.RptWebForms {
	using System;
	using System.Data;
	using System.Web.UI.WebControls;
	using OPC.Utility;
	using System.Data.OleDb;
	using TWSBLogic;

	/// <summary>
	///		Summary description for Pc_Item_Source_Manage.
	/// </summary>
	public class Pc_Item_Source_Manage : System.Web.UI.Page {
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.TextBox TBitemSource;
		protected System.Web.UI.WebControls.DropDownList DLsourceType;
		protected System.Web.UI.WebControls.Button BtnAdd;
		protected System.Web.UI.WebControls.Button BtnUpdate;
		protected System.Web.UI.WebControls.Button BtnClose;
		protected System.Web.UI.WebControls.Button BtnDelete;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.TextBox TBtblName;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.TextBox TBfldName;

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
			this.BtnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
			this.BtnUpdate.Click += new System.EventHandler(this.BtnUpdate_Click);
			this.BtnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
			this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		string connStr = string.Empty;
		DataTable dt = null;
		string searchCondition = string.Empty;
		/// <summary>
		/// Kept in view state because a new page instance handles every request; it is set only on
		/// the first load, so every postback handler depends on it.
		/// </summary>
		private string itemID
		{
			get{return (string) ViewState["itemID"];}
			set{ViewState["itemID"]=value;}  
		}

		LoadData loadData = new LoadData();

		/// <summary>
		/// Doubles each single quote so the value stays inside its quoted SQL literal, for example
		/// O'Neil becomes O''Neil; null becomes an empty string.
		/// </summary>
		private static string EscapeSql(string value)
		{
			return value == null ? string.Empty : value.Replace("'","''");
		}

		private void Page_Load(object sender, System.EventArgs e) {
			// 在此处放置用户代码以初始化页面
			connStr = Config.EDMConnStr;
			if (!Page.IsPostBack) {
				// The itemId parameter must be present, because calling ToString on a missing
				// value throws.
				itemID = Request["itemId"].ToString().Trim();
			
				bindData();
			}
		}

		private void bindData() {
			string strSQL =string.Empty ;
			strSQL =" select item_id,item_source,source_type,tbl_name,fld_name from pc_rpt_item_Source where item_id = '"+EscapeSql(itemID)+"'";
			dt = loadData.LoadDataBySQL(strSQL);
			// Columns are read by position in the select list (1 item_source, 2 source_type, 3
			// tbl_name, 4 fld_name), and only the first row is used.
			if ((dt.Rows).Count>0) 
			{
				TBitemSource.Text = dt.Rows[0][1].ToString() ;
				TBtblName.Text = dt.Rows[0][3].ToString() ;
				TBfldName.Text = dt.Rows[0][4].ToString() ;
				// Clearing first leaves at most the item whose value equals the trimmed stored
				// source_type marked as selected.
				DLsourceType.ClearSelection();
				foreach (ListItem Litem in DLsourceType.Items) 
				{
					if(Litem.Value == (dt.Rows[0][2].ToString().Trim())) 
					{
						Litem.Selected=true;
					}
				}
				
				// An existing row offers only Update and Delete; with no row, only Add is offered.
				BtnAdd.Visible = false;
				BtnUpdate.Visible = true;
				BtnDelete.Visible = true;
			}else 
			{
				BtnAdd.Visible = true;
				BtnUpdate.Visible = false;
				BtnDelete.Visible = false;
			}
		}

		private void BtnAdd_Click(object sender, System.EventArgs e) {
			string itemSource=string.Empty;
			string dllSource = string.Empty;
			string tblName = string.Empty;
			string  fldName = string.Empty;

			itemSource = TBitemSource.Text.Trim();
			dllSource = DLsourceType.SelectedValue;
			tblName = TBtblName.Text.Trim();
			fldName = TBfldName.Text.Trim();
			
			string strSQL = string.Empty;

			// Both checks return before any SQL is built, so invalid input never reaches the
			// database.
			if (itemSource.Length<=0) 
			{
				MessageBox.Show("数据项的源SQL不能为空！");
				return;
			}
			if (dllSource=="") 
			{
				MessageBox.Show("数据来源类型未选择！");
				return;
			}
			// Text box text is never null, so this direct replace matches what EscapeSql does for
			// the other values.
			itemSource = itemSource.Replace("'","''");

			strSQL = " insert into pc_rpt_item_Source (item_id,item_source,source_type,tbl_name,fld_name) "+
				"values ('"+EscapeSql(itemID)+"','"+itemSource+"','"+EscapeSql(dllSource)+"','"+EscapeSql(tblName)+"','"+EscapeSql(fldName)+"')";
			loadData.ExecuteNonQuery(strSQL);
			bindData();
		}

		private void BtnClose_Click(object sender, System.EventArgs e) 
		{
			Response.Write("<script language:javascript>javascript:window.close();</script>");
		}


		
		private void BtnUpdate_Click(object sender, System.EventArgs e) 
		{
			string itemSource=string.Empty;
			string dllSource=string.Empty;
			string tblName=string.Empty;
			string fldName=string.Empty;
			itemSource = TBitemSource.Text.Trim();
			dllSource=DLsourceType.SelectedValue;
			tblName=TBtblName.Text.Trim();
			fldName=TBfldName.Text.Trim();
			string strSQL = string.Empty;

			if (itemSource.Length <= 0) 
			{
				MessageBox.Show("数据源不能为空！");
				return;
			}
			if (dllSource=="") 
			{
				MessageBox.Show("数据来源类型未选择！");
				return;
			}
			itemSource = itemSource.Replace("'","''");
			// Updates every row with this item_id; no other key narrows the where clause.
			strSQL = " update  pc_rpt_item_Source  set item_source='"+itemSource+"', source_type = '"+EscapeSql(dllSource)+"',"
				+ "tbl_name='"+EscapeSql(tblName)+"',fld_name='"+EscapeSql(fldName)+"' where item_id = '"+EscapeSql(itemID)+"'";
			loadData.ExecuteNonQuery(strSQL);
			bindData();
		}

		private void BtnDelete_Click(object sender, System.EventArgs e) 
		{
			string itemSource=string.Empty;
			itemSource = TBitemSource.Text.Trim();
			string strSQL = string.Empty;
			// The source text must be non-empty to delete, although only itemID is used in the
			// where clause.
			if (itemSource.Length <= 0) 
			{
				MessageBox.Show("数据源不能为空！");
				return;
			}
			strSQL = " delete  pc_rpt_item_Source where item_id = '"+EscapeSql(itemID)+"'";

			loadData.ExecuteNonQuery(strSQL);
			// After the delete, bindData finds no row and shows Add again, but the text boxes keep
			// their old values because bindData sets them only when a row exists.
			bindData();
		}
	}
}
