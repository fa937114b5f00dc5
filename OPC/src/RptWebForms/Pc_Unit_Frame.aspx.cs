/*
 * Hosts a popup whose frame element frmPopup is pointed, on the first request, at one of three
 * management pages chosen from the query string. The chosen address is kept in view state through
 * the url property.
 */
namespace OPC.RptWebForms
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	public class Pc_Unit_Frame : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlGenericControl frmPopup;
		public string url 
		{
			get
			{
				return(String)this.ViewState["url"];
			}
			set
			{
				this.ViewState["url"]=value;
			}
		}

		public string itemID = "";
		public string rpt_id = "";
		private void Page_Load(object sender, System.EventArgs e)
		{

			if (!IsPostBack)
			{

				// The checks are independent, so if several parameters arrive, the last matching
				// one sets url and the frame size; rpt_id wins over both item parameters.
				if(Request["itemIdS"] != null)
				{
					this.itemID = Request["itemIdS"].ToString().Trim();
					this.url = "Pc_Item_Source_Manage.aspx?itemId=" + itemID;
					this.frmPopup.Attributes.Add("style","Width:640;Height:480");
				}

				if(Request["itemIdR"] != null)
				{
					this.itemID = Request["itemIdR"].ToString().Trim();
					this.url = "Pc_Item_Change_Manage.aspx?itemId=" + itemID;
					this.frmPopup.Attributes.Add("style","Width:640;Height:480");
				}

				if(Request["rpt_id"] != null)
				{
					this.rpt_id = Request["rpt_id"].ToString().Trim();
                    this.url = "Pc_Rpt_Source_Formate_Manage.aspx?rpt_id=" + rpt_id;
					this.frmPopup.Attributes.Add("style","Width:710;Height:500");
				}

				// The frame's src is set only on the first request, to whichever url the checks
				// above chose.
				this.frmPopup.Attributes.Add("src", url);
			}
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
