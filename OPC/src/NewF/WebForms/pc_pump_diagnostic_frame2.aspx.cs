/*
 * Lists pump diagnostic records in a paged DataGrid and lets the user delete one row or all
 * checked rows. Page_Load builds a SQL filter from the "condition" request value, or falls back to
 * the user's org ids and the current database month, and binds the grid only on the first request.
 * Paging and the delete commands each rebind through BindData. The row key comes from the grid
 * cells: the last cell holds the well id and the fourth cell holds the diagnostic date, and the
 * deletes and the client-side showUp call all read them from there. ItemDataBound adds confirm
 * prompts, select-all handlers and hover styling to each row.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;

using OPC.Utility;
using OPC.NewF.Entity;
namespace OPC.NewF.WebForms
{
	public class pc_pump_diagnostic_frame2 : IPage
	{
		protected System.Web.UI.WebControls.DataGrid dgList;
		protected System.Data.DataSet ds1;
		protected System.Data.DataTable dt1;
		/// <summary>
		/// Appended as-is after the join predicate in BindDataDgList, so any value must begin with
		/// a connective such as "and".
		/// </summary>
		private string condition;
		string orgids;
		private void Page_Load(object sender, System.EventArgs e)
		{
			orgids=OrgIDs;
			condition=Request["condition"];
			if(condition==null){
				condition="";
			}		
			//判断条件是否为空或者 空串
			if(condition==null|| condition.Equals("")){
				condition="and org_id in ("+orgids+")  and date_diagnostic between to_date('"+getCurrentDateYM()[0]+"','yyyy-mm') and to_date('"+getCurrentDateYM()[1]+"','yyyy-mm')";
			} 		
			
			// Postbacks keep the grid from view state, and the paging and command handlers rebind
			// it themselves.
			if(!this.Page.IsPostBack)
			{
				BindData();			}
		}

         /// <summary>
         /// Takes the date from the database server rather than the web server clock. It returns
         /// this month and next month as "yyyy-MM" strings, which match the 'yyyy-mm' to_date mask
         /// used in the filter.
         /// </summary>
         string[] getCurrentDateYM(){
           string sql = "select sysdate from dual";
           DateTime curr = (DateTime)DBAccess.ExecuteScalar(Config.EDMConnStr,CommandType.Text,sql);
           string[] dt = new string[2];
           dt[0] = curr.ToString("yyyy-MM");
           curr = curr.AddMonths(1);
           dt[1] = curr.ToString("yyyy-MM");
           return dt;
         }
		private void BindData()
		{
			BindDataDgList();
		}


		private void BindDataDgList()
		{			
			// The (+) outer join keeps diagnostic rows that have no matching well source, and nvl
			// falls back to well_desc when the common name is null.
			string sql = @"select p.well_id, date_diagnostic,balance_level,susp_max_load,susp_min_load,power_factor,stroke_loss,polished_rod_power,hydraulic_power,system_efficiency,electric_consumption_ton,p.remarks,nvl(c.well_common_name,c.well_desc)well_common_name from pc_pump_diagnostic p,cd_well_source c where p.well_id=c.well_id(+) "+condition+" order by p.well_id ";
			if(dt1!=null){
				dt1.Clear();
			}
			dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,sql);
			// The sequence number is assigned over the whole result set before paging, so it keeps
			// counting across pages instead of restarting at 1.
			dt1.Columns.Add("order_id");
			for(int i=0;i<dt1.Rows.Count;i++){
				dt1.Rows[i]["order_id"]=i+1;
			}
			this.dgList.DataSource = dt1;
			this.dgList.DataBind();
		}
		
	
		protected override void OnInit(EventArgs e)
		{			
			InitializeComponent();			
			base.OnInit(e);
		}		
		private void InitializeComponent()
		{    
			this.dgList.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgList_ItemCommand); 
			this.dgList.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.dgList_PageIndexChanged); 
			this.dgList.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dgList_ItemDataBound); 
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#region 列表页面的事件
		// 分页
		private void dgList_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
		{
			// The new index is set before rebinding so the freshly queried data is shown on the
			// requested page.
			this.dgList.CurrentPageIndex = e.NewPageIndex;
			BindData();
		}
		#endregion



		private void dgList_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			//============== 按访问的标准顺序,将子控件添加客户端方法 ======================
			this.initWebControl(sender,e);
			//=============== 信息列表记录行鼠标事件 =======================
			// 用户控件项
			if (e.Item.ItemIndex != -1)
			{	
				// 超链接列
				e.Item.Cells[1].Attributes.Add("onmouseenter","this.style.textDecorationUnderline=true;this.style.cursor='hand';");
				e.Item.Cells[1].Attributes.Add("onmouseleave","this.style.textDecorationUnderline=false;");			
			}
			if(e.Item.ItemType != ListItemType.Header)
			{				
				// Reads the row's background colour at bind time so mouse-leave can restore it
				// after the grey hover.
				e.Item.Attributes.Add("onmouseleave",			    
					"this.style.backgroundColor=\""+e.Item.Style["BACKGROUND-COLOR"]+"\"");
				e.Item.Attributes.Add("onmouseenter",			    
					"this.style.backgroundColor=\"#A9A9A9\"");
			}
		}




		private void dgList_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{			
			switch(e.CommandName)
			{    
				case "Delete"://删除
					delete(source,e);
					break;
				case "DeleteAll"://批量删除					
					deleteAll(source,e);
					break;				
				default:
					break;
			}
		}


		//单行删除
		private void delete(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// Both key parts must be non-empty. The date cell text must be in 'yyyy-mm-dd' form
			// for to_date to match the stored row.
			string handleKey = e.Item.Cells[e.Item.Cells.Count-1].Text.Trim();	
			string lab_time= e.Item.Cells[3].Text.Trim();			
			if(!handleKey.Equals("") && !lab_time.Equals("")){
				string strSql="delete from pc_pump_diagnostic where well_id=? and date_diagnostic=to_date(?,'yyyy-mm-dd')";
				DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.Text,strSql,new OleDbParameter[]{new OleDbParameter("well_id",handleKey),new OleDbParameter("date_diagnostic",lab_time)});
				BindData();						
			}
		}

		//批量删除
		private void deleteAll(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{		
			string strSql="";
			//被选中的数据行集合
			ArrayList al=new ArrayList();	
			//选中行主键实体
			Pc_pump_diagnostic pump_diagnostic;			
			// Every data item must contain a "chkOne" checkbox, because the cast result is used
			// without a null check.
			foreach(DataGridItem item in this.dgList.Items)
			{
				//得到行的复选框
				CheckBox check=(CheckBox)item.FindControl("chkOne");
				//如果复选框是选择状态,记录选择行的复合主键 
				if(check.Checked)
				{
					pump_diagnostic=new Pc_pump_diagnostic();
					pump_diagnostic.Well_id=item.Cells[item.Cells.Count-1].Text.Trim();
					pump_diagnostic.Date_diagnostic=item.Cells[3].Text.Trim();
					al.Add(pump_diagnostic);
				}				
			}
			//批量删除说明
			//使用事务管理，确保操作的完整性
			using(OleDbConnection Conn = new OleDbConnection(Config.EDMConnStr))
			{
				Conn.Open();
				// All deletes share one transaction, so a failure rolls back every checked row and
				// rethrows without rebinding. With nothing checked, an empty transaction commits
				// and the grid simply rebinds.
				OleDbTransaction Tran = Conn.BeginTransaction();
				try
				{
					for(int i=0;i<al.Count;i++)
					{
						strSql="delete from pc_pump_diagnostic where well_id=? and Date_diagnostic=to_date(?,'yyyy-mm-dd')";
						DBAccess.ExecuteNonQuery(Tran,CommandType.Text,strSql,new OleDbParameter[]{new OleDbParameter("well_id",((Pc_pump_diagnostic)al[i]).Well_id),new OleDbParameter("date_diagnostic",((Pc_pump_diagnostic)al[i]).Date_diagnostic)});
					}
					Tran.Commit();
				}
				catch
				{
					Tran.Rollback();
					throw	;
				}
				finally
				{
					Tran.Dispose();
				}
			}			
			BindData();	
		}


		/// <summary>
		/// Any exception from the cast or from initDataGridControl is swallowed. The affected row
		/// is then left without its client handlers rather than stopping the data binding.
		/// </summary>
		private void initWebControl(object sender, System.EventArgs e)
		{
			try
			{
				DataGridItemEventArgs grid_event_args = (DataGridItemEventArgs)e;
				this.initDataGridControl(sender,grid_event_args);
			}
			catch
			{} 
		}

		/// <summary>
		/// Each lookup is null-checked because each button or checkbox exists only in the header,
		/// footer or item template of a given row.
		/// </summary>
		private void initDataGridControl(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{			
			System.Web.UI.WebControls.Button delButton=null;
			System.Web.UI.WebControls.CheckBox cBox=null;
			//======================= 标题删除按钮事件 =========================
			delButton = (Button)e.Item.FindControl("btnDelete");
			if (delButton != null)
			{
				delButton.Attributes.Add("onclick","return confirm(\"您确实要删除此行数据吗?\")");
			}			
			//======================= 表尾删除按钮事件 ========================
			delButton = (Button)e.Item.FindControl("btnDeleteAll");
			if (delButton != null)
			{
				delButton.Attributes.Add("onclick","return confirm(\"您确实要删除选择的所有数据吗?\")");
			}	
						
			//======================= 标题复选框事件 =========================
			cBox =(CheckBox)e.Item.FindControl("chkAll_head");
			if (cBox != null)
			{
				cBox.Attributes.Add("onclick","selectAll(this)");
			}
			//======================= 表尾复选框事件 =========================
			cBox =(CheckBox)e.Item.FindControl("chkAll_foot");
			if (cBox != null)	
			{
				cBox.Attributes.Add("onclick","selectAll(this)");
			}
			if(e.Item.ItemType != ListItemType.Header)
			{				
				// showUp gets the well id and the date, JavaScript-encoded so that quotes in the
				// cell text cannot break the handler string.
				e.Item.Cells[2].Attributes.Add("onclick","showUp('"+HttpUtility.JavaScriptStringEncode(e.Item.Cells[e.Item.Cells.Count-1].Text.Trim())+"','"+HttpUtility.JavaScriptStringEncode(e.Item.Cells[3].Text.Trim())+"');");
				e.Item.Cells[2].Attributes.Add("style","cursor:hand;");
				e.Item.Cells[2].Attributes.Add("bgcolor","#E6E6FA");
			}		
		}
	}
}
