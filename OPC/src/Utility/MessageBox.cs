using System;
using System.Web;
using System.Web.UI;

namespace OPC.Utility
{
	/// <summary>Shows a message to the user as a browser alert when the page loads.</summary>
	public class MessageBox
	{
		public static void Show(string message)
		{
			HttpContext context = HttpContext.Current;
			string script = "alert('" + HttpUtility.JavaScriptStringEncode(message) + "');";
			Page page = context.Handler as Page;
			if (page != null)
			{
				// Each message gets its own key, so several messages of one request all show.
				int count = context.Items["MessageBox"] == null ? 0 : (int)context.Items["MessageBox"];
				context.Items["MessageBox"] = count + 1;
				page.ClientScript.RegisterStartupScript(typeof(MessageBox), "MessageBox" + count, script, true);
			}
			else
			{
				context.Response.Write("<script type=\"text/javascript\">" + script + "</script>");
			}
		}
	}
}
