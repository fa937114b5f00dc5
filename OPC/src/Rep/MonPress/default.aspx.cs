/*
 * Reads the report month from the RepDate query value; without one it uses the current year and
 * month as yyyyMM, with the month padded to two digits. Tab is always "v.aspx". Both public fields
 * are exposed to the page.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace opc.Rep.MonPress
{
	/// <summary>
	/// default 的摘要说明。
	/// </summary>
	public class _default : System.Web.UI.Page
	{
		public string Tab;
		public string RepDate;

		private void Page_Load(object sender, System.EventArgs e)
		{
			if( Request.QueryString["RepDate"]!=null ) Tab=Request.QueryString["RepDate"].Trim();
			Tab="v.aspx";
			if( Request.QueryString["RepDate"]!=null ) RepDate=Request.QueryString["RepDate"].Trim();
			if( Request.QueryString["RepDate"]==null ) RepDate=System.DateTime.Now.Year.ToString()+System.DateTime.Now.Month.ToString("00");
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
