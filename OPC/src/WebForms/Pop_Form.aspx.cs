/*
 * Acts as a dialog page. On first load, the body's onload script copies the parent window's
 * dialogArguments into TextBox1. On postback, the page writes a script that returns the edited
 * text to the parent window and closes it.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace OPC.WebForms
{
	/// <summary>
	/// Pop_Form 的摘要说明。
	/// </summary>
	public class Pop_Form : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox TextBox1;
		protected System.Web.UI.HtmlControls.HtmlControl PopBody;
		protected System.Web.UI.WebControls.Button Button1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!this.IsPostBack)
			{
				PopBody.Attributes.Add("onload","document.Form1.TextBox1.value=window.parent.dialogArguments");
			}
			else
			{
				string sScriptBlocks = "<script> \n";  
				// Backslashes are escaped first, so the backslashes added for quotes are not
				// doubled again. Then ' becomes \' and < becomes \x3c, so It's is written as
				// 'It\'s' and the text cannot close the script block.
				sScriptBlocks = sScriptBlocks + "window.parent.returnValue='" + this.TextBox1.Text.Replace("\\","\\\\").Replace("'","\\'").Replace("<","\\x3c") + "' \n" ;
				sScriptBlocks = sScriptBlocks + "window.parent.close() \n" ; 
				sScriptBlocks = sScriptBlocks + "</script> \n" ;

					if (!this.IsClientScriptBlockRegistered("clientScript"))
					{ 
						this.RegisterClientScriptBlock("clientScript", sScriptBlocks) ;
					}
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
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
	}
}
