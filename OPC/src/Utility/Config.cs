using System;
using System.Configuration;
using System.Web;
using System.Xml;

namespace OPC.Utility
{
	/// <summary>
	/// Settings of the application. The connection of each workspace (twsconnstr, edmconnstr,
	/// OPCID) is a &lt;connection name="workspace id"&gt; entry of Config\Connection.Config,
	/// the file that EDMConntionConfig.aspx maintains; the settings shared by all workspaces
	/// (MainEDMConnStr, DBFConnStr, TWSWorkSpace) are appSettings of Web.config.
	/// </summary>
	public class Config
	{
		private static string configPath;

		/// <summary>
		/// Path of Connection.Config. Until a page sets it, it is Config\Connection.Config in the
		/// application's folder.
		/// </summary>
		public static string ConfigPath
		{
			get
			{
				if (configPath == null && HttpRuntime.AppDomainAppPath != null)
					configPath = HttpRuntime.AppDomainAppPath + "Config\\Connection.Config";
				return configPath;
			}
			set { configPath = value; }
		}

		/// <summary>Path of the error log file of the day.</summary>
		public static string LogPath;

		/// <summary>EDM (production data) connection of the current workspace.</summary>
		public static string EDMConnStr
		{
			get { return ReadConnection("edmconnstr"); }
		}

		/// <summary>TWS (portal) connection of the current workspace.</summary>
		public static string TWSConnStr
		{
			get { return ReadConnection("twsconnstr"); }
		}

		/// <summary>Organisation id of the oil production plant the current workspace serves.</summary>
		public static string OPCID
		{
			get { return ReadConnection("OPCID"); }
		}

		/// <summary>EDM connection shared by all workspaces.</summary>
		public static string MainEDMConnStr
		{
			get { return ConfigurationManager.AppSettings["MainEDMConnStr"]; }
		}

		/// <summary>ODBC connection to the DBF files; its SourceDB= part is their folder.</summary>
		public static string DBFConnStr
		{
			get { return ConfigurationManager.AppSettings["DBFConnStr"]; }
		}

		/// <summary>Connection to the portal's database that lists the workspaces.</summary>
		public static string TWSWorkSpace
		{
			get { return ConfigurationManager.AppSettings["TWSWorkSpace"]; }
		}

		/// <summary>
		/// Reads one child of the current workspace's connection entry; empty when the file has
		/// no entry for the workspace, or no file is set.
		/// </summary>
		private static string ReadConnection(string name)
		{
			if (ConfigPath == null || ConfigPath.Length == 0)
				return "";
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(ConfigPath);
			foreach (XmlNode connNode in doc.SelectNodes("//connection"))
			{
				if (connNode.Attributes["name"] != null && connNode.Attributes["name"].Value == CurrentWorkSpace())
				{
					XmlNode valueNode = connNode.SelectSingleNode(name);
					return valueNode == null ? "" : valueNode.InnerText.Trim();
				}
			}
			return "";
		}

		private static string CurrentWorkSpace()
		{
			HttpContext context = HttpContext.Current;
			if (context == null || context.Session == null || context.Session["SessionSpace"] == null)
				return "";
			return context.Session["SessionSpace"].ToString();
		}

		/// <summary>Id of the workspace the user entered from the portal.</summary>
		public string GetWorkSpace()
		{
			return CurrentWorkSpace();
		}

		/// <summary>
		/// The user of this session, built by IPage or Aspxfromasp. Without one, an empty user
		/// whose Error says so.
		/// </summary>
		public UserInfo GetCurUser()
		{
			HttpContext context = HttpContext.Current;
			if (context != null && context.Session != null && context.Session["User"] is UserInfo)
				return (UserInfo)context.Session["User"];
			UserInfo user = new UserInfo();
			user.Error = "用户信息不存在，请刷新页面，或重新登录。";
			return user;
		}

		/// <summary>Text for the login log: time, user and workspace.</summary>
		public string GetCurInfo()
		{
			UserInfo user = GetCurUser();
			return "Time: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
				+ "\r\nUser: " + user.UserID + " " + user.UserName
				+ "\r\nWorkSpace: " + GetWorkSpace();
		}
	}
}
