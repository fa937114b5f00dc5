/*
 * Report start page. On the first request it writes Session["Orgids"] at the top of the response
 * and fills ddlReport with report ids and names from PC_RPT_SOURCE, sorted by name, through
 * LoadData. On every request the list gets an onchange hook that calls the client function
 * changeReport. The many HyperLink fields are tied to markup controls and are not set in this
 * code.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using OPC.Entity;
using OPC.Utility;
using OPC.RptWebForms;

namespace OPC
{
	/// <summary>
	///报表统计
	/// </summary>
	public class _default : System.Web.UI.Page
	{
		/// <summary>
		/// Each field is bound by ASP.NET to the markup control with the same ID.
		/// </summary>
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
		protected System.Web.UI.WebControls.HyperLink HyperLink2;
		protected System.Web.UI.WebControls.HyperLink HyperLink3;
		protected System.Web.UI.WebControls.HyperLink HyperLink5;
		protected System.Web.UI.WebControls.HyperLink HyperLink6;
		protected System.Web.UI.WebControls.HyperLink HyperLink7;
		protected System.Web.UI.WebControls.HyperLink HyperLink8;
		protected System.Web.UI.WebControls.HyperLink HyperLink9;
		protected System.Web.UI.WebControls.HyperLink HyperLink15;
		protected System.Web.UI.WebControls.HyperLink HyperLink16;
		protected System.Web.UI.WebControls.HyperLink HyperLink17;
		protected System.Web.UI.WebControls.HyperLink HyperLink18;
		protected System.Web.UI.WebControls.HyperLink HyperLink19;
		protected System.Web.UI.WebControls.HyperLink HyperLink20;
		protected System.Web.UI.WebControls.HyperLink HyperLink21;
		protected System.Web.UI.WebControls.HyperLink HyperLink22;
		protected System.Web.UI.WebControls.HyperLink HyperLink10;
		protected System.Web.UI.WebControls.HyperLink HyperLink11;
		protected System.Web.UI.WebControls.HyperLink HyperLink12;
		protected System.Web.UI.WebControls.HyperLink HyperLink13;
		protected System.Web.UI.WebControls.HyperLink HyperLink14;
		protected System.Web.UI.WebControls.HyperLink HyperLink23;
		protected System.Web.UI.WebControls.HyperLink HyperLink24;
		protected System.Web.UI.WebControls.HyperLink HyperLink25;
		protected System.Web.UI.WebControls.HyperLink HyperLink26;
		protected System.Web.UI.WebControls.HyperLink HyperLink27;
		protected System.Web.UI.WebControls.HyperLink HyperLink28;
		protected System.Web.UI.WebControls.HyperLink HyperLink29;
		protected System.Web.UI.WebControls.HyperLink HyperLink30;
		protected System.Web.UI.WebControls.HyperLink HyperLink31;
		protected System.Web.UI.WebControls.HyperLink HyperLink32;
		protected System.Web.UI.WebControls.HyperLink HyperLink33;
		protected System.Web.UI.WebControls.HyperLink HyperLink34;
		protected System.Web.UI.WebControls.HyperLink HyperLink35;
		protected System.Web.UI.WebControls.HyperLink HyperLink36;
		protected System.Web.UI.WebControls.HyperLink HyperLink37;
		protected System.Web.UI.WebControls.HyperLink HyperLink38;
		protected System.Web.UI.WebControls.HyperLink Hyperlink39;
		protected System.Web.UI.WebControls.HyperLink Hyperlink41;
		protected System.Web.UI.WebControls.DropDownList ddlReport;
		protected System.Web.UI.WebControls.HyperLink HyperLink40;
		protected System.Web.UI.WebControls.HyperLink HyperLink42;
		protected System.Web.UI.WebControls.HyperLink Hyperlink43;
		protected System.Web.UI.WebControls.HyperLink HyperLink4;

		/// <summary>
		/// 功能：页面加载
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!Page.IsPostBack)
			{
				// Response.Write here puts the text ahead of the rendered page markup.
				if(Session["Orgids"]!=null)
					Response.Write(Session["Orgids"]+"<BR>");
				
				/***---取ddlReport的数据源---***/
				string SqlRes = "select RPT_ID,RPT_NAME from PC_RPT_SOURCE Order by rpt_name";
				LoadData oLoadData = new LoadData();
				// When LoadDataBySQL returns null the list stays empty, with no error shown.
				DataTable oDataTable = oLoadData.LoadDataBySQL(SqlRes);
				if(oDataTable!=null)
				{
					ddlReport.DataSource = oDataTable;
					ddlReport.DataValueField = "RPT_ID";
					ddlReport.DataTextField = "RPT_NAME";
					// Bound only on the first request; on postbacks the items come back from view
					// state.
					ddlReport.DataBind();
				}
			}
			// Runs on every request outside the postback check; adding the same attribute key
			// again replaces its value, so only one handler is rendered.
			ddlReport.Attributes.Add("onchange", "changeReport(this)"); 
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
