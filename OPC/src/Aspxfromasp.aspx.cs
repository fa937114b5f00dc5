/*
 * Copies all posted form fields into session state so that values sent by another page reach this
 * application's pages. When the session holds a workstation ID, it sets the session-space marker
 * and points the static Config paths at this application's connection config and a daily error
 * log. When a user ID is present, it stores a UserInfo in session. If the writeLog setting is "1",
 * it appends request info to a daily text file.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO.IsolatedStorage;
using OPC.Utility;


namespace OPC
{
	public class Aspxfromasp : System.Web.UI.Page
	{
        protected System.Web.UI.WebControls.Literal labInfo;
				
		private void Page_Load(object sender, System.EventArgs e)
		{
			NameValueCollection coll;
			coll = Request.Form;
            // Get names of all forms into a string array.
			string []  arr1 = coll.AllKeys ;
            

            // Each posted key overwrites any session value with the same name.
            for ( int i = 0 ; i < arr1 .Length ; i ++)
            {
                Session[arr1[i]] = Request[arr1[i]];
            }
			
			if(Session["ixWSID"]!=null)
            {
                Session["SessionSpace"] = Session["ixWSID"];
			    // These static paths are not reset when there is no ID, so they keep their earlier
			    // values.
			    Config.ConfigPath =Request.PhysicalApplicationPath + "\\Config\\Connection.Config";
                Config.LogPath = Request.PhysicalApplicationPath + "ErrLog\\" + System.DateTime.Now.ToString("yyyyMMdd") + ".log";
     		}
            else             
                Session["SessionSpace"] = null;

			/*
			 给user对象赋值：
			 因为有些页面是从TWS直接访问的，并不像PDO登录场合，在PDO登录的场合下，
			 user对象是从数据库查询得到的，现在TWS跳转时没有传递UserID，所以只能
			 从SESSION中取相关值。
			*/
			if( Session["ixUser_userID"] != null)
			{
				UserInfo user = new UserInfo( Session["ixUser_userID"].ToString().Trim() );
				// Session["User"] is only replaced when the UserID is non-empty; otherwise any
				// earlier value stays.
				if(user.UserID.Length>0)
				{
					user.UserIP = Request.UserHostAddress;        //用户IP
					if( Session["ixuser_username"]!=null)
						user.UserName = Session["ixuser_username"].ToString().Trim();
					
					if( Session["ixWSID"]!=null) 
						user.WksID = Session["ixWSID"].ToString().Trim();

					Session["User"] = user;
				}
			}
		
			/*
			//记录用户登录信息
			如果配置文件中有writeLog参数并且它的值为1则启动日志记数
			*/
			if( System.Configuration.ConfigurationSettings.AppSettings["writeLog"]!=null &&
				System.Configuration.ConfigurationSettings.AppSettings["writeLog"]=="1")
			{
				// Uses the same daily yyyyMMdd naming as the error log, with an "info.txt" suffix.
				string sPath = Request.PhysicalApplicationPath
						+ "ErrLog\\" + DateTime.Now.ToString("yyyyMMdd")
						+ "info.txt";

				string sInfo = new Config().GetCurInfo();
				sInfo = sInfo + "\r\nIP Address: " + Request.UserHostAddress;
					

				OPC.AppCode.EdmFun.WriteCurInfo (sPath, sInfo);
			}

		}
	

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			// InitializeComponent runs first so that Page_Load is wired before the base Init
			// raises events.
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
