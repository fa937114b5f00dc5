/*
 * Shows report execution log rows in a sortable DataGrid, filtered by report, department, user and
 * date, and deletes the rows that match the same filters. The DB query value names the target
 * database and is passed to every LoadData loader. BuilderSqlWhere turns the chosen filters into a
 * chain of "AND ..." clauses, which LoadLog or the DELETE consumes. BindGridData loads and sorts
 * the rows. The last sort column is kept in session under LogGrid_Sort, so it survives postbacks
 * and a repeated click toggles the order.
 */
namespace OPC.RptWebForms
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;


	public class Pc_ShowLog : System.Web.UI.Page
	{
		protected string targetDB = "";
		protected System.Web.UI.WebControls.DropDownList DropRptInfo;
		protected System.Web.UI.WebControls.DropDownList DropDeptInfo;
		protected System.Web.UI.WebControls.DropDownList DropUserInfo;
		protected System.Web.UI.WebControls.DataGrid LogGrid;
		protected System.Web.UI.WebControls.TextBox TeDate;
		protected System.Web.UI.WebControls.TextBox TDate;
		protected System.Web.UI.WebControls.Button BDelete;
		protected System.Web.UI.WebControls.Button BQuery;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// This runs on every request, including postbacks, because targetDB is a field that
			// resets with each new page object.
			if(Request["DB"]!=null)
			{
				this.targetDB = Request["DB"].ToString();
			}
			if(this.Page.IsPostBack == false)
			{
				DataBindControl();
				string strWhere = this.BuilderSqlWhere();
				this.BindGridData(strWhere);
				this.TDate.Attributes.Add("onclick", "showCalendar(this,this,'yyyymmdd','cn',0,1);");
				// The onclick returns the script's result, so a false value cancels the delete
				// postback.
				this.BDelete.Attributes.Add("OnClick","return ConfirmExecute('确实要符合条件的日志信息?');");	
			}
		}

		#region 自定义函数

		private static string SqlText(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		private void BindGridData(string sWhere)
		{
			// EXCUTE_TIME is the default order until a header click stores a column in session.
			string strSort = "EXCUTE_TIME ";
			if(Session["LogGrid_Sort"] != null)
			{
				strSort = Convert.ToString(Session["LogGrid_Sort"]);
			}

			// Any failure while loading or binding is caught and ignored, so the grid is left as
			// it was.
			try
			{
			LoadData loadData=new LoadData();
            DataTable dtTemp = new DataTable();
            dtTemp=loadData.LoadLog(sWhere,targetDB);
            // The sort is set on the table's DefaultView, which is the view a DataGrid reads when
            // bound to a DataTable, so binding dv1.Table still shows the sorted order.
            DataView dv1 = dtTemp.DefaultView;
            dv1.Sort = strSort ;
            dtTemp = dv1.Table;
			this.LogGrid.DataSource = dtTemp;

            LogGrid.DataBind();
			}
			catch
			{
				
			}
            
		}

		private void BindGridData(string sWhere,string sort)
		{
			// A stored session column replaces the sort passed in; LogGrid_SortCommand clears the
			// session exactly when it passes a descending sort, so the descending sort takes
			// effect.
			if(Session["LogGrid_Sort"] != null)
			{
				sort = Convert.ToString(Session["LogGrid_Sort"]);
			}

			try
			{
				LoadData loadData=new LoadData();
				DataTable dtTemp = new DataTable();
				dtTemp=loadData.LoadLog(sWhere,targetDB);
				DataView dv1 = dtTemp.DefaultView;
				dv1.Sort = sort ;
				dtTemp = dv1.Table;
				this.LogGrid.DataSource = dtTemp;

				LogGrid.DataBind();
			}
			catch
			{
			} 
			
		}

		//组织查询条件
		private string BuilderSqlWhere(string s)
		{
            // Builds the same clauses as the overload below, but without the T. alias and without
            // a date filter.
            string strTemp ="";

			if(DropRptInfo.SelectedValue.Trim() != "")
				strTemp = strTemp + "AND REPID = '"+SqlText(DropRptInfo.SelectedValue)+"' ";
			if(DropDeptInfo.SelectedValue.Trim() != "")
				strTemp = strTemp + "AND ORG_ID = '"+SqlText(DropDeptInfo.SelectedValue)+"' ";
			if(DropUserInfo.SelectedValue.Trim() != "")
				strTemp = strTemp + "AND USER_NAME = '"+SqlText(DropUserInfo.SelectedValue)+"' ";

			return strTemp;
		}

		//组织查询条件
		private string BuilderSqlWhere()
		{
			// Each clause starts with "AND " so a caller can append the result after an existing
			// condition or strip the first four characters. With report R1 and user u chosen and
			// no date, the result is "AND T.REPID = 'R1' AND T.USER_NAME = 'u' ".
			string strTemp ="";

			if(DropRptInfo.SelectedValue.Trim() != "" )
				strTemp = strTemp + "AND T.REPID = '"+SqlText(DropRptInfo.SelectedValue)+"' ";
			if(DropDeptInfo.SelectedValue.Trim() != "" )
				strTemp = strTemp + "AND T.ORG_ID = '"+SqlText(DropDeptInfo.SelectedValue)+"' ";
			if(DropUserInfo.SelectedValue.Trim() != "" )
				strTemp = strTemp + "AND T.USER_NAME = '"+SqlText(DropUserInfo.SelectedValue)+"' ";
			// The date box must hold yyyy-MM-dd text, the form DataBindControl writes, because it
			// is compared with EXCUTE_TIME formatted as yyyy-mm-dd.
			if(TDate.Text.Trim() != "")
				strTemp = strTemp + "AND TO_CHAR(T.EXCUTE_TIME, 'yyyy-mm-dd') = '"+SqlText(TDate.Text.Trim())+"'";	
			return strTemp;
		}
		//数据绑定控件
		private void DataBindControl()
		{
			DataTable rDataTable = new LoadData().LoadRptInfo(targetDB);
			// Each list starts with a 不限 entry whose empty value BuilderSqlWhere reads as no
			// filter.
			ListItem ListTemp = new ListItem("不限","");
			this.DropRptInfo.Items.Add(ListTemp);
			if( rDataTable!= null && rDataTable.Rows.Count!=0)
			{
				foreach (DataRow row in rDataTable.Rows)
				{
					// The report and department lists use column 0 as text and column 1 as value;
					// the user list below uses column 0 for both, so the user filter matches on
					// that text.
					string ss=row[0].ToString().Trim();
					string sss=row[1].ToString().Trim();
					ListTemp = new ListItem(ss,sss);
					this.DropRptInfo.Items.Add(ListTemp);				
				}		
				
			}
			DataTable sDataTable = new LoadData().LoadDeptInfo(targetDB);
			ListTemp = new ListItem("不限","");
			this.DropDeptInfo.Items.Add(ListTemp);
			if( sDataTable!= null && sDataTable.Rows.Count!=0)
			{
				foreach (DataRow row in sDataTable.Rows)
				{
					string ss=row[0].ToString().Trim();
					string sss=row[1].ToString().Trim();
					ListTemp = new ListItem(ss,sss);
					this.DropDeptInfo.Items.Add(ListTemp);				
				}		
				
			}
			DataTable pDataTable = new LoadData().LoadUserInfo(targetDB);
			ListTemp = new ListItem("不限","");
			this.DropUserInfo.Items.Add(ListTemp);
			if( pDataTable!= null && pDataTable.Rows.Count!=0)
			{
				foreach (DataRow row in pDataTable.Rows)
				{
					string ss=row[0].ToString().Trim();
					string sss=row[0].ToString().Trim();
					ListTemp = new ListItem(ss,sss);
					this.DropUserInfo.Items.Add(ListTemp);				
				}		
				
			}
			// Because the date defaults to today, the first view shows only today's log rows.
			this.TDate.Text = DateTime.Now.ToString("yyyy-MM-dd"); 

		}


		#endregion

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
			this.DropRptInfo.SelectedIndexChanged += new System.EventHandler(this.DropRptInfo_SelectedIndexChanged);
			this.BQuery.Click += new System.EventHandler(this.BQuery_Click);
			this.BDelete.Click += new System.EventHandler(this.BDelete_Click);
			this.LogGrid.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.LogGrid_SortCommand);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void BQuery_Click(object sender, System.EventArgs e)
		{
			string strWhere = this.BuilderSqlWhere();
			this.BindGridData(strWhere);

		}
		protected void LogGrid_Page(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			// Leaves edit mode, moves to the chosen page and rebinds with the current filters,
			// which are read again from the controls.
			LogGrid.EditItemIndex = -1;
			LogGrid.CurrentPageIndex = e.NewPageIndex ;
			string strWhere = this.BuilderSqlWhere();
			this.BindGridData(strWhere);
		}
		private void DropRptInfo_SelectedIndexChanged(object sender, System.EventArgs e)
		{

		}
		private void BDelete_Click(object sender, System.EventArgs e)
		{
			string strWhere = this.BuilderSqlWhere();
			// Removes the leading "AND " so the first condition follows WHERE directly: "AND
			// T.ORG_ID = 'D1' " becomes "T.ORG_ID = 'D1' ". The alias T in the DELETE matches the
			// T. prefixes.
			if(strWhere.Length > 4)
			{
				strWhere=strWhere.Substring(4);
			}
			string strsql = "DELETE PC_RPT_LOG T WHERE " + strWhere;
			new LoadData().ExecuteNonQuery( strsql);

			// After the delete, the date is reset to today and the grid is rebound with the
			// resulting filters.
			TDate.Text = DateTime.Now.ToString("yyyy-MM-dd");
			strWhere = this.BuilderSqlWhere();
			this.BindGridData(strWhere);
		}

		private void LogGrid_SortCommand(object source, System.Web.UI.WebControls.DataGridSortCommandEventArgs e)
		{
			string strSort = e.SortExpression;
			// Clicking the stored column again sorts it descending and clears the session, so a
			// third click sorts ascending again; a different column is stored and sorted
			// ascending. For example, three clicks give EXCUTE_TIME, EXCUTE_TIME desc, then
			// EXCUTE_TIME.
			if(Session["LogGrid_Sort"] != null && strSort.Equals((string)Session["LogGrid_Sort"]) == true)
			{
				strSort = strSort + " desc";
				Session["LogGrid_Sort"] = null;
			}
			else
			{
				Session["LogGrid_Sort"] = e.SortExpression;
			}
			
			string strWhere = this.BuilderSqlWhere();
			this.BindGridData(strWhere,strSort);
		}
	}
}
