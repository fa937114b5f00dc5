/*
 * Writes an HTML page with two columns of links to files in the ErrLog folder: daily info files
 * matching *info.txt on the left, and error logs matching *.log on the right. Each link opens
 * ShowLog.aspx in a new window with the file name as fName.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using OPC.Utility;

namespace OPC 
{
	/// <summary>
	/// Summary description for ListLog.
	/// </summary>
	public class ListLog : System.Web.UI.Page
	{

		private void Page_Load(object sender, System.EventArgs e)
		{
			string str = "<table border=0 cellspacing=0 cellpadding=1 width=400 style='Font-size: 10pt;'>";
				str += "<tr align=center><td colspan=2 style='Font-size: 12pt;'>系统日志</td></tr></table><br>";

				str += "<table border=1 cellspacing=0 cellpadding=1  width=400 style='Font-size: 10pt;'>";
				str += "<tr align=center><td width=200>登录信息</td><td width=200>错误信息</td></tr>";

				str = str + "<tr valign=top><td>"+ GetInfo("*info.txt") + "</td>";
					
				str = str + "<td>" + GetInfo("*.log") + "</td>";

				str = str + "</tr>";
				
				str += "</table>";

				Response.Write(str);
		}

		private string GetInfo(string FilePattern)
		{
			string sPath =	Request.PhysicalApplicationPath	+ @"ErrLog\";

			string strFiles = "";
			try
			{
				System.IO.DirectoryInfo oDirectory = new System.IO.DirectoryInfo(sPath);
				System.IO.FileInfo[] oFiles =    oDirectory.GetFiles(FilePattern);
				// Walks the array from the end, so links are listed in the reverse of the order
				// GetFiles returns them.
				for(int i=oFiles.Length-1;i>-1 ; i--)
				    strFiles = strFiles + "<p><a href=ShowLog.aspx?fName="+oFiles[i].Name+" target=_blank>"+oFiles[i].Name+"</a></p>";
			}
			catch(Exception ex)
			{
				// A missing ErrLog folder or any other read failure ends here, and the column is
				// left empty.
				MessageBox.Show(ex.Message);
			}

			return strFiles;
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
