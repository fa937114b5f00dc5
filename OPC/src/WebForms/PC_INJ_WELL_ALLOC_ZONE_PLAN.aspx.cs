/*
 * Declares the controls for a grid page filtered by year, month and organisation, but wires only
 * Load to an empty Page_Load, so this code binds nothing.
 */
using System;
using System.Data.OleDb;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using OPC.Entity;
using OPC.Utility;

namespace OPC.WebForms
{
	public class PC_INJ_WELL_ALLOC_ZONE_PLAN : System.Web.UI.Page
	{

		protected System.Web.UI.WebControls.DataGrid dg;
		protected System.Web.UI.WebControls.Button btnQuery;
		protected System.Web.UI.WebControls.DropDownList ddlYear;
		protected System.Web.UI.WebControls.DropDownList ddlOrg;
		protected System.Web.UI.WebControls.DropDownList ddlMon;
		protected System.Web.UI.WebControls.Label lblHead;




		/// <summary>
		/// Empty, so the grid, lists and header keep only what the markup gives them.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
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
