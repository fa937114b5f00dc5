/*
 * Edits the single item_change text of one pc_rpt_item row, identified by the itemId query value
 * kept in view state. On first load, bindData reads the value and shows either Add alone (nothing
 * stored) or Update and Delete (value stored). Every button handler writes through the shared
 * LoadData instance and then calls bindData again, so the buttons follow the new state. Add and
 * Update issue the same UPDATE, because the row itself always exists and only the column is set;
 * Delete sets the column back to null.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using OPC.Utility;

namespace OPC.RptWebForms
{
	/// <summary>
	/// Pc_Item_Change_Manage 的摘要说明。
	/// </summary>
	public class Pc_Item_Change_Manage : System.Web.UI.Page
	{
		#region 声明控件
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Button BtnAdd;
		protected System.Web.UI.WebControls.Button BtnUpdate;
		protected System.Web.UI.WebControls.Button BtnClose;
		protected System.Web.UI.WebControls.Button BtnDelete;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.TextBox TBtblName;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.TextBox TBfldName;
		protected System.Web.UI.WebControls.TextBox txtItemChange;
		protected System.Web.UI.WebControls.TextBox TBitemSource;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.DropDownList DLsourceType;
		#endregion

		#region 变量声明
		private string connStr=string.Empty;
		private DataTable dt=null;
		private string searchCondition=string.Empty;
		LoadData loadData=new LoadData();
		#endregion		
		
		#region 属性
		/// <summary>
		/// 数据项标识
		/// </summary>
		private string itemID
		{
			// Kept in view state because the query string is read only on the first request, and
			// the postback handlers rely on this value.
			get{	return (string)ViewState["itemID"];	}
			set{	ViewState["itemID"]=value;	}
		}
		#endregion

		#region PAGE 加载
		private void Page_Load(object sender, System.EventArgs e)
		{
			connStr=OPC.Utility.Config.EDMConnStr;
			if(!Page.IsPostBack)
			{				
				itemID=Request["itemId"].ToString().Trim();
				bindData();
			}
		}
		#endregion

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
			this.BtnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
			this.BtnUpdate.Click += new System.EventHandler(this.BtnUpdate_Click);
			this.BtnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
			this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		/// <summary>
		/// SQL字符串转义
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		private string SqlText(string value)
		{
			// Doubles each single quote so the value stays inside its quoted SQL literal, e.g.
			// ab'c becomes ab''c; null passes through unchanged.
			return value==null?value:value.Replace("'","''");
		}

		/// <summary>
		/// 数据初始化
		/// </summary>
		private void bindData()
		{
			string strSql=string.Empty;
			// Rows with a null item_change are excluded, so an empty result means nothing is
			// defined yet and only the Add button is offered.
			strSql=" select item_id,item_change from pc_rpt_item where item_id = '"+SqlText(itemID)+"' and item_change is not null";
			dt=loadData.LoadDataBySQL(strSql);
			if(dt.Rows.Count>0)
			{
				// Column 1 is item_change, the second selected column.
				txtItemChange.Text=dt.Rows[0][1].ToString();
				BtnAdd.Visible=false;
				BtnUpdate.Visible=true;
				BtnDelete.Visible=true;

			}
			else
			{
				BtnAdd.Visible=true;
				BtnUpdate.Visible=false;
				BtnDelete.Visible=false;
			}
		}

		/// <summary>
		/// 添加数据项刷新定义
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BtnAdd_Click(object sender, EventArgs e)
		{
			string strSql=string.Empty;
			string temp=txtItemChange.Text.Trim();
			// Whitespace-only text trims to empty and is rejected before any SQL runs.
			if(temp.Length<=0)
			{
				MessageBox.Show("数据项刷新定义不能为空！");
				return;
			}

			// Same quote doubling as SqlText, applied inline.
			temp=temp.Replace("'","''");
			strSql=" update  pc_rpt_item set item_change='"+temp+"' where item_id = '"+SqlText(itemID)+"'";
			loadData.ExecuteNonQuery(strSql);
			bindData();		
		}
		/// <summary>
		///关闭
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BtnClose_Click(object sender, System.EventArgs e)
		{
			Response.Write("<script language:javascript>javascript:window.close();</script>");
		}

		/// <summary>
		///更新
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BtnUpdate_Click(object sender, EventArgs e)
		{
			string strSql=string.Empty;
			string temp=txtItemChange.Text.Trim();
			if(temp.Length<=0)
			{
				MessageBox.Show("数据项刷新定义不能为空！");
				return;
			}

			temp=temp.Replace("'","''");
			strSql=" update  pc_rpt_item  set item_change='"+temp+"' where item_id = '"+SqlText(itemID)+"'";
			loadData.ExecuteNonQuery(strSql);
			bindData();	
		}

		/// <summary>
		///删除
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BtnDelete_Click(object sender, System.EventArgs e)
		{
			string strSql=string.Empty;
			// Clearing to null makes the following bindData find no row and switch back to the Add
			// button.
			strSql=" update  pc_rpt_item  set item_change=null where item_id = '"+SqlText(itemID)+"'";
			loadData.ExecuteNonQuery(strSql);
			bindData();	
		}
	}
}
