/*
 * Builds, on the first request, the address of the report assignment page for the rptSequId query
 * value and exposes it through the public url property.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using OPC.RptWebForms;

namespace OPC.RptWebForms
{
	/// <summary>
	/// SchemeTypeOrgRelManageForRptViewFrame 的摘要说明。
	/// </summary>
	public class SchemeTypeOrgRelManageForRptViewFrame : System.Web.UI.Page
	{
		/// <summary>
		/// Kept in ViewState so it survives postbacks, whereas the public rptSequId field is set
		/// only on the first request and is empty afterwards.
		/// </summary>
		public string url
		{
			get {return (string)ViewState["url"];}
			set {ViewState["url"] = value;}
		}
		public string rptSequId = string.Empty;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if (!IsPostBack)
			{
				rptSequId = Request["rptSequId"].ToString().Trim();
				url = "SchemeTypeRptRelManageForRptView.aspx?rptSequId="+rptSequId ;
			} 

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
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion


	}
}
