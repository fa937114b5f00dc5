/*
 * Assigns reports to one report sequence by setting pc_rpt_header.rpt_sequ_id, using an unassigned
 * list and an assigned list. The first load keeps the sequence id in ViewState, caches a pool of
 * candidate reports in Session, and binds both lists. The add and remove buttons only move items
 * between the lists on postbacks. Saving detaches every report of the sequence, then attaches each
 * assigned item again.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using OPC.RptWebForms;

namespace OPC.DataTransfer
{
	/// <summary>
	/// SchemeTypeRptRelManageForRptView 的摘要说明。
	/// </summary>
	public class SchemeTypeRptRelManageForRptView : System.Web.UI.Page 
	{
		protected System.Web.UI.WebControls.Label LblRptTitle;
		protected System.Web.UI.WebControls.ListBox LBRpt;
		protected System.Web.UI.WebControls.Button BtnRpt_AddAll;
		protected System.Web.UI.WebControls.Button BtnRpt_Add;
		protected System.Web.UI.WebControls.Button BtnRpt_Delete;
		protected System.Web.UI.WebControls.Button BtnRpt_DeleteAll;
		protected System.Web.UI.WebControls.Label LBSchemeType;
		LoadData loadData = new LoadData();


		protected System.Web.UI.WebControls.ListBox LBRpt_Added;
		private DataTable dtRpt ;
		private DataTable dtRpt_All ;
		
		protected System.Web.UI.WebControls.Button BtnSave;
		protected System.Web.UI.WebControls.Button BtnClose;
		private DataTable dtRpt_Added ;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!IsPostBack)
			{	
				//关闭窗口按扭
				BtnClose.Attributes.Add("onclick","return closeWindow()") ;
				rptSequId = EscapeSql(Request["rptSequId"].ToString()) ;
				//查找报表方案类型的名称
				DataTable dt = loadData.LoadDataBySQL("select rpt_sequ_name "
					+ " from pc_rpt_sequ_scheme where scheme_type!=1 and length(rpt_sequ_name )>0 "
					+ " and rpt_sequ_id= '" +rptSequId+ "' " ); 

				if(dt.Rows .Count > 0)
				{ 
					string rpt_seq_type_name = dt.Rows[0][0].ToString();
					this.LBSchemeType.Text = HttpUtility.HtmlEncode(rpt_seq_type_name) + "对应报表维护";
				}
				//绑定报表队列列表
				this.SetListBoxTable("rpt_name","rpt_id","pc_rpt_header"
					, "   and  (rpt_sequ_id is null  "
					+ "or rpt_sequ_id = '" + this.rptSequId + "') ",ref this.dtRpt_All);
				// The pool holds reports with no sequence plus this sequence's own, so AddAll and
				// DeleteAll never move a report that belongs to another sequence.
				Session.Add("dtRpt_All", dtRpt_All);

				//绑定未分配报表列表
				this.SetListBoxTable("rpt_name","rpt_id","pc_rpt_header"
					," and rpt_sequ_id is null " ,ref this.dtRpt );
				BindListBox(this.LBRpt,this.dtRpt);

			
				//绑定已分配报表
				SetListBoxTable("rpt_name","rpt_id","pc_rpt_header"
					, "  and rpt_sequ_id ='" + rptSequId + "'   " ,ref dtRpt_Added);
				BindListBox(LBRpt_Added,dtRpt_Added);
			}		 
			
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
			this.BtnRpt_AddAll.Command += new System.Web.UI.WebControls.CommandEventHandler(this.BtnRpt_Command);
			this.BtnRpt_Add.Command += new System.Web.UI.WebControls.CommandEventHandler(this.BtnRpt_Command);
			this.BtnRpt_Delete.Command += new System.Web.UI.WebControls.CommandEventHandler(this.BtnRpt_Command);
			this.BtnRpt_DeleteAll.Command += new System.Web.UI.WebControls.CommandEventHandler(this.BtnRpt_Command);
			this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);

			this.BtnClose.Click += new System.EventHandler(this.BtnBack_Click);

			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
		  
		private string rptSequId 
		{
			get {return (string)ViewState["rptSequId"];}
			set {ViewState["rptSequId"] = value;}
		}
		 

		/// <summary>
		/// List contents persist in view state; AddAll and DeleteAll rebind from the Session pool,
		/// and Add and Delete move selected items until removal leaves SelectedIndex at -1.
		/// </summary>
		private void BtnRpt_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
		{
			this.dtRpt_All = (DataTable) this.Session["dtRpt_All"] ;
			
			switch(e.CommandName)
			{
				case "AddAll" :
					BindListBox(LBRpt_Added,dtRpt_All);
					LBRpt.Items.Clear(); 
					break;				 
				case "Add":
					while(LBRpt.SelectedIndex >= 0)
					{
						this.LBRpt_Added.Items.Add(LBRpt.SelectedItem);
						LBRpt.Items.Remove(LBRpt.SelectedItem) ;
					}
					break;				  
				case "Delete":
					while(LBRpt_Added.SelectedIndex >= 0)
					{
						LBRpt.Items.Add(LBRpt_Added.SelectedItem);
						LBRpt_Added.Items.Remove(LBRpt_Added.SelectedItem) ;
					}
					break;
				case "DeleteAll":
					BindListBox(LBRpt,dtRpt_All);
					LBRpt_Added.Items.Clear(); 
					break;
				 

			}
		}
		
		/// <summary>
		/// Builds select text,value from table where text is not null, followed by the condition,
		/// which therefore has to begin with and.
		/// </summary>
		private void SetListBoxTable(string textField ,string  valueField ,string tableName,string condition,ref DataTable dt)
		{
			string sql = "select "  + textField + "," + valueField
				+ " from "+ tableName 
				+  " where "+ textField + " is not null "
				+ condition ;
			dt = this.loadData.LoadDataBySQL(sql);
		}

		private void SetListBoxTableBySql(string sql,ref DataTable dt)
		{
			dt = this.loadData.LoadDataBySQL(sql);
		}

		private void BindListBox(ListBox lb, DataTable dt)
		{
			if(dt != null && dt.Columns .Count >= 2)
			{
				lb.DataSource = dt;
				lb.DataTextField = dt.Columns[0].Caption;
				lb.DataValueField = dt.Columns[1].Caption;
				lb.DataBind();
			}
		}

		private static string EscapeSql(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// The assigned reports come from the list's server-side items restored from view state,
		/// not from the posted selection.
		/// </summary>
		private void BtnSave_Click(object sender, System.EventArgs e)
		{
			string strSQL = string.Empty;

			//清空报表队列关联字段
			strSQL = " update pc_rpt_header set rpt_sequ_id = '' where "
				+" rpt_sequ_id='" + rptSequId + "'";
			// Detaching everything first means reports moved back to the unassigned list end up
			// with an empty rpt_sequ_id.
			loadData.ExecuteNonQuery(strSQL) ;

			//更新报表队列关联字段
			for(int i=0;i<this.LBRpt_Added.Items.Count;i++)
			{
				strSQL = " update pc_rpt_header set rpt_sequ_id = '" 
					+ this.rptSequId + "' "
					+ " where   "
                    + "rpt_id='" + EscapeSql(this.LBRpt_Added.Items[i].Value) + "'";
				this.loadData.ExecuteNonQuery(strSQL) ;
				this.LBRpt_Added.Items[i].Selected = false ;
			}

		}

		/// <summary>
		/// Runs only if the closeWindow() handler attached on first load does not return false,
		/// since a false return cancels the postback; Server.Transfer renders SchemeTypeManage.aspx
		/// within this same request.
		/// </summary>
		private void BtnBack_Click(object sender, System.EventArgs e)
		{
			this.Server.Transfer("SchemeTypeManage.aspx");
		}
	}
}
