/*
 * Takes a level name from the request and returns the string LoadData.loadQKDY2Str builds for it
 * and the Db value. When Level is missing or empty it returns "0". The response is sent as
 * text/xml with caching disabled, and the request ends after the write.
 */
using System;
using System.Xml;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace OPC.RptWebForms
{
	/// <summary>
	/// GetData2Xml 的摘要说明。
	/// </summary>
	public class GetData2Xml :System.Web.UI.Page
	{
		
		private string level=null;
		private string DB=null;
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Expires = 0 and NoCache make every request fetch fresh data instead of a cached
			// copy.
			Response.ContentType = "text/xml";
			Response.Cache.SetCacheability(HttpCacheability.NoCache);
			Response.Expires = 0;

			if(Request["Db"]!=null)
			{
				DB=Request["Db"].ToString();//数据库
			}
			if(Request["Level"]!=null)
			{
				level=Request["Level"].ToString();//生层的层位名称
			}
			string xmlStr="";
			XmlDocument xmlDoc = new XmlDocument();
			if(level!=null && level.Length!=0)
			{
				xmlStr=new LoadData().loadQKDY2Str(level, DB);
			}
			else
			{
				XmlElement elem=xmlDoc.CreateElement("Result");
				elem.InnerText="0";
				
				xmlDoc.AppendChild(elem);
				xmlStr="0";
				
			}
			Response.ClearContent();
			Response.ClearHeaders();
			Response.Clear();

			Response.Write(xmlStr);
			Response.End();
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
