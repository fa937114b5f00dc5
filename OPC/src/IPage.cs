/*
 * Every page that derives from this class stops with an exception when the session yields no user.
 * Otherwise the page reads the user's organization ids, level and name from the session each time
 * one of the properties is accessed.
 */
using System;
using System.Data.OleDb;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using TWSBLogic.Entity;
namespace OPC
{
	/// <summary>
	/// Base page for pages that need the logged-in user. Before the page's Load it builds Session["User"]
	/// from Session["TWUSER"], so derived pages can read the user through the properties below.
	/// </summary>
	public class IPage :System.Web.UI.Page
	{
	
		private string orgids ="";

		private string username ="";

		private int orgLevel = 0;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Applies to every derived page and allows a request such as a long import to run for
			// up to 3600 seconds.
			Server.ScriptTimeout=3600;
			
			// The conversion runs once per session; later requests find User already set and reuse
			// the stored UserInfo.
			if(Session["User"] == null && Session["TWUSER"]!=null )
			{
				OPC.Utility.UserInfo timsuser=null;
                TWUser twuser = (TWUser)Session["TWUSER"];

                // A derived page may overwrite this value in its own Load handler, as DataTransfer
                // does.
                Session["SessionSpace"] = twuser.CurrentWorkspace.ID;

				timsuser = new OPC.Utility.UserInfo(twuser.UserID.ToString());
                timsuser.WksID = twuser.CurrentWorkspace.ID;
                timsuser.UserName = twuser.LoginUserName;
				Session["User"]=timsuser;
			}
		
			//如果还没有创建用户信息对像，则抛出异常
			if(Session["User"] == null)
			{
				throw new System.Exception("用户信息不存在，请刷新页面，或重新登录。");
			}
			
			OPC.Utility.UserInfo User =(OPC.Utility.UserInfo) Session["User"];
			// An empty OrgID together with an error text shows the error, but the page still
			// continues.
			if(User.OrgID == ""&&User.Error.Length>0)
			{
				OPC.Utility.MessageBox.Show(User.Error);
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.PreLoad += new System.EventHandler(this.Page_Load);
		}
		#endregion

		#region 属性
		public string OrgIDs
		{
			get{
				// Each getter re-reads the session and caches the value in its field. Without a
				// user, it returns the last cached value, or the initial empty string or 0.
				if(Session["User"] != null)
				{
					OPC.Utility.UserInfo User = (OPC.Utility.UserInfo)Session["User"];
					orgids = User.TeamIDs;
				}
				return orgids;
			}
		}
		public int OrgLevel
		{
			get{
				if(Session["User"] != null)
				{
					OPC.Utility.UserInfo User = (OPC.Utility.UserInfo)Session["User"];
					orgLevel = User.OrgLevel;
				}
				return orgLevel;
			}
		}
		
		public string UserName
		{
			get{
				if(Session["User"] != null)
				{
					OPC.Utility.UserInfo User = (OPC.Utility.UserInfo)Session["User"];
					username = User.UserName;
				}
				return username;
			}
		}
		
		#endregion
	}
}
