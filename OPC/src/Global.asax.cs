/*
 * Application-level event handlers; only Application_Error does any work. It pairs with
 * CustomError.aspx: the error message is cached under the session id and the request is
 * transferred to that page with the id, which reads the message back.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;

namespace OPC
{
	/// <summary>
	/// Global 的摘要说明。
	/// </summary>
	public class Global : System.Web.HttpApplication
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Creates the component container through InitializeComponent.
		/// </summary>
		public Global()
		{
			InitializeComponent();
		}	
		
		/// <summary>
		/// 应用程序的第一次请求的开始时激发
		/// </summary>
		/// <param name="sender">对象</param>
		/// <param name="e">事件(参数)</param>
		protected void Application_Start(Object sender, EventArgs e)
		{
			
		}
 
		//---------------------------------------------------
		/// <summary>
		/// 处理由应用程序的一个用户会话的开始引发的事件
		/// </summary>
		/// <param name="sender">对象</param>
		/// <param name="e">事件(参数)</param>
		protected void Session_Start(Object sender, EventArgs e)
		{
	
		}
		//---------------------------------------------------

		/// <summary>
		/// 由每个对 ASP.NET 应用程序的请求的开始激发
		/// </summary>
		/// <param name="sender">对象</param>
		/// <param name="e">事件(参数)</param>
		protected void Application_BeginRequest(Object sender, EventArgs e)
		{

		}

		/// <summary>
		/// 由每个对 ASP.NET 应用程序的请求的结尾激发
		/// </summary>
		/// <param name="sender">对象</param>
		/// <param name="e">事件(参数)</param>
		protected void Application_EndRequest(Object sender, EventArgs e)
		{

		}

		/// <summary>
		/// 尝试对当前用户进行验证时激发
		/// </summary>
		/// <param name="sender">对象</param>
		/// <param name="e">事件(参数)</param>
		protected void Application_AuthenticateRequest(Object sender, EventArgs e)
		{

		}
		/// <summary>
		/// 当发生未处理的错误时激发
		/// </summary>
		/// <param name="sender">对象</param>
		/// <param name="e">事件(参数)</param>
		protected void Application_Error(Object sender, EventArgs e)
		{	

			//捕获错误
			Exception objErr = Server.GetLastError().GetBaseException() ;
			
			//提示信息存入 Cache
			String strMessage = objErr.Message;
			// GetBaseException gives the innermost exception, whose message is cached with a
			// two-minute absolute expiry and no sliding window; a later error in the same session
			// replaces the entry. Local (loopback) requests, or any request while custom errors
			// are off, are not transferred, so the default error output is shown. Session state
			// has to be available for the failing request, since its id is the key.
			Context.Cache.Insert (Session.SessionID, strMessage, null
				, System.DateTime.Now.AddMinutes(2), System.TimeSpan.Zero);


			//判断是否为本机调试，如为本机调试(返回VS提示信息)，如不是则转到自定义错误页。
			if (  false == Context.Request.Url.IsLoopback && Context.IsCustomErrorEnabled )
			{ 
				//转移到 CustomError.aspx?id=SessionID
                Server.Transfer("..\\CustomError.aspx?id=" + Session.SessionID);
			} 

		}

		/// <summary>
		/// 当会话结束时激发
		/// </summary>
		/// <param name="sender">对象</param>
		/// <param name="e">事件(参数)</param>
		protected void Session_End(Object sender, EventArgs e)
		{
		
		}
 
		/// <summary>
		/// 应用程序正常关闭时激发
		/// </summary>
		/// <param name="sender">对象</param>
		/// <param name="e">事件(参数)</param>
		protected void Application_End(Object sender, EventArgs e)
		{

		}

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			}
		#endregion
	}
}
