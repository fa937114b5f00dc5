/*
 *目的：查看pc_Log表中sql内容
 * */
namespace OPC.RptWebForms
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	public class Pc_ViewLogSql : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlTextArea TEXTAREA1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// targetDB comes from the DB parameter, as on the log list page, and selects which
			// database GetLogSql reads.
			string id = "";
			string targetDB = "";
			if(Request["DB"]!=null)
			{
				targetDB = Request["DB"].ToString();
			}
			// Query string keys are case-insensitive, so the check on id and the read of Id see
			// the same value; without it the page returns and the text area stays empty.
			if(Request["id"]!=null)//接收Id主建
				id = Request["Id"].ToString();
			else
				return;
			// The stored SQL text of that log entry is shown in the text area.
			string sql =new LoadData().GetLogSql(id,targetDB).ToString();
			TEXTAREA1.Value = sql;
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
