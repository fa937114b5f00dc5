/*
 * Writes a diagnostic dump into the response: every session key and value, the fields of the
 * TWUSER session object with its TWS and EDM group strings, the configured config and log paths,
 * and the current user's organization details from GetCurUser. Every value passes through Enc
 * before output.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using OPC.AppCode;
using OPC.Entity;
using OPC.Utility;

namespace OPC
{
	/// <summary>
	/// testSession 的摘要说明。
	/// </summary>
	public class testSession : System.Web.UI.Page
	{
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初试化页面
			Response.Write("Shared Session Variable Names/Values between Classic ASP and ASP.NET:<BR>");
			
			// Keys and values are read by the same index, so each key prints beside its own value.
			for(int x = 0; x < Session.Contents.Count; x++ )
			{
				Response.Write("Assigned to \"" + Enc(Session.Keys[x].ToString()) + "\"");
				Response.Write(" Value: " + Enc(Session[x].ToString()) + "<BR>");
			}

            // A missing entry gives null and skips the block below, while an entry of another type
            // makes the cast throw.
            TWSBLogic.Entity.TWUser twUser = (TWSBLogic.Entity.TWUser)Session["TWUSER"];
            if (twUser != null)
            {
            Response.Write("GroupList : " + Enc(twUser.GroupList) + "<br>");
            Response.Write("CurrentProjectId : " + Enc(twUser.CurrentProjectId) + "<br>");
            Response.Write("CurrentWorkspace  : " + Enc(twUser.CurrentWorkspace) + "<br>");
            Response.Write("DateFormatString  : " + Enc(twUser.DateFormatString) + "<br>");
            Response.Write("HomeDirectory   : " + Enc(twUser.HomeDirectory) + "<br>");
            Response.Write("HomeDirectory  : " + Enc(twUser.HomeDirectory) + "<br>");
            Response.Write("IsAuthenticated  : " + Enc(twUser.IsAuthenticated) + "<br>");
            Response.Write("IsWorkspaceAdministrator  : " + Enc(twUser.IsWorkspaceAdministrator) + "<br>");
            Response.Write("LoginUserName  : " + Enc(twUser.LoginUserName) + "<br>");
            Response.Write("OrgShortName   : " + Enc(twUser.OrgShortName) + "<br>");
            Response.Write("ProjectCollection   : " + Enc(twUser.ProjectCollection) + "<br>");
            Response.Write("UserID   : " + Enc(twUser.UserID) + "<br>");
            Response.Write("UserType   : " + Enc(twUser.UserType) + "<br>");
            Response.Write("UserUPN   : " + Enc(twUser.UserUPN) + "<br>");
          
            // The TWS group string for the user's id is passed on to map it to the EDM group
            // string, and both steps of that mapping are printed.
            string group = OPC.AppCode.TwsUserGroup.GetUserGroupStr(twUser.UserID.ToString());
            string group2 = OPC.AppCode.EdmUserGroup.GetOrgGroupStr(group);
            Response.Write("TWSGroup  : " + Enc(group) + "<br>");
            Response.Write("EDMGroup  : " + Enc(group2) + "<br>");
            }

			// 显示配置文件路径
            Response.Write("ConfigPath  : " + Enc(Config.ConfigPath)  + "<br>");

			// 显示错误日志文件路径
			Response.Write("ErrLogPath   : " + Enc(Config.LogPath)  + "<br>");

			// 显示用户信息
			OPC.Utility.Config ycfg = new Config();
			OPC.Utility.UserInfo currUserInfo = ycfg.GetCurUser();

			Response.Write("OrgID      : " + Enc(currUserInfo.OrgID)  + "<br>");
            Response.Write("OrgLevel   : " + Enc(currUserInfo.OrgLevel) + "<br>");
			Response.Write("OrgName    : " + Enc(currUserInfo.OrgName)  + "<br>");
			Response.Write("TeamIDs    : " + Enc(currUserInfo.TeamIDs)  + "<br>");
		}

		/// <summary>
		/// Convert.ToString turns null into an empty string and other values into their text, and
		/// HtmlEncode escapes markup characters, so &lt;b&gt; prints as &amp;lt;b&amp;gt;.
		/// </summary>
		private static string Enc(object value)
		{
			return HttpUtility.HtmlEncode(Convert.ToString(value));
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
