/*
 * Shows the error message that Global.Application_Error cached under the session id, found through
 * the id request value, together with the current server time.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using OPC;
using OPC.AppCode;



namespace OPC.AppCode
{
	public class CustomError : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label description;
		protected System.Web.UI.WebControls.Label dateTimeLabel;

		#region 系统代码
		/// <summary>
		/// Returns early, leaving both labels as the markup has them, when id is absent or its
		/// cache entry has passed its two-minute expiry.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			//错误不存在显示原文
			if(Request["id"]==null || Cache[Request["id"]]==null) 
				return;
			
			if(!IsPostBack)//非页面回传
			{
				description.Text = Cache[Request["id"]].ToString();
				dateTimeLabel.Text = DateTime.Now.ToString();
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
		#endregion
	}
}
