/*
 * Diagnostic page built on IPage that writes the current OrgIDs, the workspace from Config and
 * Config.ConfigPath as plain lines.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using OPC.Utility;

namespace OPC
{
	/// <summary>
	/// 显示当前组织、工区及连接配置信息
	/// </summary>
	public class RightsPage : IPage
	{
		private void Page_Load(object sender, System.EventArgs e)
		{
			Response.Write("OrgIDs: "+OrgIDs +"<BR>");
			Response.Write("WorkSpace:<BR>");
			Response.Write(new Config().GetWorkSpace()+"<BR>");
			Response.Write("ConfigPath:<BR>");
			Response.Write(Config.ConfigPath +"<BR>");
			// The two connection strings are never read here; only fixed asterisks are printed in
			// their place.
			Response.Write("TWSConnStr" + "******" +"<BR>");
			Response.Write("EDMConnStr" + "******" +"<BR>");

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
