/*
 * Shows one level of the region tree as a grid, with computed, entered and difference values for
 * oil-bearing area, geologic reserves and recoverable reserves. Page_Load reads ProjectId and Year
 * from the query string and fills in defaults. DataBind gets its rows from
 * GetNodeData.GetDataTable. DataGrid1_ItemDataBound replaces the header with a two-row layout, and
 * SetValueColor is available to the markup to highlight nonzero values.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;

namespace OPC.WebForms.Geologic
{
	/// <summary>
	/// DataView 的摘要说明。
	/// </summary>
	public class DataView : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataGrid DataGrid1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Expires = 0 asks browsers not to reuse a cached copy, so each visit shows fresh
			// data.
			Response.Expires = 0;
			string sProjectId = this.Page.Request.QueryString["ProjectId"];
			string sYear = this.Page.Request.QueryString["Year"];
			if (sProjectId == null)
			{
				// An empty ProjectId makes GetDataTable select the top-level groups.
				sProjectId = "";
			}
			
			if(sYear==null||sYear=="")
			{
				// Defaults to the current year followed by "12", matching the yyyymm format that
				// GetDataTable compares against.
				sYear = System.DateTime.Now.Year.ToString()+"12";
			}
			DataBind(sProjectId,sYear);
		}

		/// <summary>
		/// Compares the string form to "0": "0" stays plain, and anything else is wrapped in red,
		/// including "0.0" and the empty string that Convert.ToString gives for null.
		/// </summary>
		protected string SetValueColor(object val)
		{
			string tmpStr = System.Convert.ToString(val).ToString();
			string returnVal = tmpStr;
			if(tmpStr!="0")
			{
				returnVal = "<font color=red>"+returnVal+"</font>";
			}
			return returnVal;
		}

		private void DataBind(string sProject,string sDate)
		{
			// A GetNodeData page object is created here only to run its query; it is never
			// processed as a page.
			this.DataGrid1.DataSource= new OPC.WebForms.deeptree.GetNodeData().GetDataTable(sProject,sDate);
			this.DataGrid1.DataBind();
		}

		#region Web Form 设计器生成的代码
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
			this.DataGrid1.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.DataGrid1_ItemDataBound);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void DataGrid1_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			if  (e.Item.ItemType==ListItemType.Header  )
			{
				System.Web.UI.WebControls.DataGridItem titleTableItem =e.Item;
				// The header row is emptied and rebuilt as a single cell whose text closes its own
				// td and opens the remaining cells plus a second header row.
				titleTableItem.Cells.Clear();
				titleTableItem.Cells.Clear();
				System.Web.UI.WebControls.TableCell  cn0=new System.Web.UI.WebControls.TableCell();
				// RowSpan 2 lets this cell and the "区块名称" cell span both header rows, while each
				// measure heading spans three sub-columns below it.
				cn0.RowSpan=2;
				cn0.HorizontalAlign=System.Web.UI.WebControls.HorizontalAlign.Center;
				titleTableItem.Cells.Add(cn0);

                string str = "序号</td><td rowspan='2' align='center' >区块名称</td><td align='center' colspan='3'>含油面积</td><td align='center' colspan='3'>地质储量</td><td align='center' colspan='3'>可采储量</td></tr><tr  align='center' style='color:Yellow;background-color:#7481BA;font-weight:bold'><td>计算值</td><td>录入值</td><td>差值</td><td>计算值</td><td>录入值</td><td>差值</td><td>计算值</td><td>录入值</td><td>差值</td></tr>";
				e.Item.Cells[0].Text=str;
			}

		}
	}
}
