/*
 * Edits the rpt_formate text of one pc_rpt_source row, which is chosen by the rpt_id query string
 * on first load and then kept in ViewState. bindData copies the stored format and name into the
 * text box, the name label and the preview label. BtnUpdate writes the text box back through a
 * parameter and calls bindData again, so the page shows what was stored. The preview button runs
 * preView in the browser without a postback.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using OPC.RptWebForms;
using OPC.Utility;

namespace OPC.RptWebForms
{
	/// <summary>
	/// Pc_Rpt_Source_Formate_Manage 的摘要说明。
	/// </summary>
	public class Pc_Rpt_Source_Formate_Manage : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label rpt_name;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.TextBox TBRptFormat;
		protected System.Web.UI.WebControls.Button BtnUpdate;
		protected System.Web.UI.WebControls.Button BtnClose;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label LBView;
		protected System.Web.UI.HtmlControls.HtmlInputButton BtnView;

		protected DataTable dt=null;
		private void Page_Load(object sender, System.EventArgs e)
		{
			// A plain field, so it is set again on every request before the handlers use it.
			this.connStr = OPC.Utility.Config.EDMConnStr;
			if(!Page.IsPostBack)
			{
				// rpt_id is read only on the first load, where it must be present. Postbacks take
				// the id from ViewState.
				rptID = Request["rpt_id"].ToString().Trim();
				bindData();
			}
			BtnView.Attributes.Add("onclick","preView()");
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
			this.BtnUpdate.Click += new System.EventHandler(this.BtnUpdate_Click);
			this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
		private string connStr = String.Empty;
		#region Global
		private string rptID
		{
			get{return (string)ViewState["rptID"];}
			set{ViewState["rptID"] = value;}
		}
		#endregion
		private void bindData()
		{
			string sql = string.Empty;

			//***读取报表数据
			sql = " select rpt_formate,rpt_name from pc_rpt_source where rpt_id = '" + rptID.Replace("'","''") +"'";
			// If no row matches, the controls keep their previous contents.
			dt = OPC.Utility.DBAccess.ExecuteDataTable(connStr,CommandType.Text,sql);
			int orginNum = 0;
			orginNum = dt.Rows.Count;

			if(dt.Rows.Count>0)
			{
				TBRptFormat.Text = dt.Rows[0][0].ToString();
				rpt_name.Text  = dt.Rows[0][1].ToString();
				// A Label writes its text without encoding, so the stored format renders as markup
				// in the preview.
				LBView.Text = dt.Rows[0][0].ToString();
			}
		}

		private void BtnUpdate_Click(object sender, System.EventArgs e)
		{
			string sql = string.Empty;
			OleDbParameter[] ps;

			//***更新web报表模板
			sql = " update pc_rpt_source  set rpt_formate=:HeadHtml where rpt_id = '" + rptID.Replace("'","''") +"'";

			ps = new OleDbParameter[1];
			ps[0] = new OleDbParameter("HeadHtml",OleDbType.LongVarWChar);
			ps[0].Value = this.TBRptFormat.Text.Trim();

			OPC.Utility.DBAccess.ExecuteScalar(connStr,CommandType.Text,sql,ps);

			bindData();
		}

		private void BtnClose_Click(object sender, System.EventArgs e)
		{
			// Writes a script that closes the browser window into the response.
			Response.Write("<script language:javascript>javascript:window.close();</script>");
			return;
		}
	
	}
}
