/*
 * Page whose Load handler is wired but empty; it does nothing beyond serving its markup and
 * exposing the title label.
 */
using System;
using System.Data.OleDb;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using OPC.Utility;
namespace OPC.NewF.WebForms
{
	public class pc_pump_diagnostic_index : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label title;

		private void Page_Load(object sender, System.EventArgs e)
		{
	
		}
	
		protected override void OnInit(EventArgs e)
		{			
			InitializeComponent();			
			base.OnInit(e);
		}		
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
	}
}
