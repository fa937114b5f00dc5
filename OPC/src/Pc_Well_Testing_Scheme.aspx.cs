/*
 * Lets a user browse, filter, edit, add and delete well-testing schemes limited to the org IDs of
 * the current user. Every request first resolves that user. The first request fills the
 * monitoring-code filter and binds the grid. After that, the paging, search, edit, cancel, update
 * and item-command handlers change grid state and call BindGridData again. BindGridData rebuilds
 * the SQL filter fragments from the current control values each time. ItemDataBound fills the
 * lookup lists of the row being edited. Saves and deletes go through WellTestingSchemeBBL, and
 * each one is followed by a rebind.
 */
using System;
using System.Data;
using OPC.Utility;
using OPC.Entity;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace OPC
{
	/// <summary>
	/// Pc_Well_Testing_Scheme 的摘要说明。
	/// </summary>
	public class Pc_Well_Testing_Scheme : IPage
	{
		protected System.Web.UI.WebControls.TextBox tbWellName;
		protected System.Web.UI.WebControls.Label lbWellName;
		protected System.Web.UI.WebControls.TextBox tbWellID;
		protected System.Web.UI.WebControls.Label lbWellID;
		protected System.Web.UI.WebControls.DataGrid PcWellTestingGrid;
		protected System.Web.UI.WebControls.TextBox tbWellBoreName;
		protected System.Web.UI.WebControls.Label lbWellboreName;
		protected System.Web.UI.WebControls.TextBox tbWellboreID;
		protected System.Web.UI.WebControls.Label lbWellboreID;
		protected System.Web.UI.WebControls.Button btSearch;
		protected System.Web.UI.WebControls.DropDownList dlMonitoringCode;
		protected System.Web.UI.WebControls.Label lbMonitoringCode;
		protected System.Web.UI.WebControls.DropDownList dlYear;
		protected System.Web.UI.WebControls.Label lbYear;
		protected System.Web.UI.WebControls.Label lbTitle;
        /// <summary>
        /// Holds the current user's team org IDs, which are pasted unquoted into the IN lists of
        /// the grid and well-name queries.
        /// </summary>
        string orgids = "";
		/// <summary>
		/// These filter fragments start empty on each request and are set only by
		/// BuildSearchCondition. Each one begins with " And", so it can be appended straight after
		/// the fixed WHERE clause.
		/// </summary>
		string wellidCondition = "";
		string wellnameCondtion = "";
		string wellboreidCondition = "";
		string wellborenameCondtion = "";
		string yearCondition = "";
		string monitoringcodeCondition = "";


        //描述: 试井方案数据录入模块
        System.Data.DataTable dt = null;
		string org_ID = "" ;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			PcWellTestingGrid.Height = 25 ;
			UserInfo Userf4 = new Config().GetCurUser();
			// When the user lookup returns no org and reports an error, the page returns here.
			// This happens before orgids is set and before anything is bound.
			if(Userf4.OrgID == "" && Userf4.Error.Length > 0)
			{
				return;
			}
            
			org_ID = Userf4.OrgID ;
            orgids = Userf4.TeamIDs;
			// Only the first request fills the filter list and the grid. Postbacks rely on the
			// event handlers to rebind.
			if(!this.IsPostBack)
			{
				InitializeMonitoringCode();
				BindGridData();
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
			this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
			this.PcWellTestingGrid.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.PcWellTestingGrid_ItemCommand);
			this.PcWellTestingGrid.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.PcWellTestingGrid_PageIndexChanged);
			this.PcWellTestingGrid.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.PcWellTestingGrid_CancelCommand);
			this.PcWellTestingGrid.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.PcWellTestingGrid_EditCommand);
			this.PcWellTestingGrid.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.PcWellTestingGrid_UpdateCommand);
			this.PcWellTestingGrid.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.PcWellTestingGrid_ItemDataBound);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion



        /// <summary>
        /// 初始化监测方式的选择
        /// </summary>
		private void InitializeMonitoringCode()
		{
			dlMonitoringCode.DataSource = this.BindMonitoringCode(); 
			dlMonitoringCode.DataTextField = "Monitoring_Value"; 
			dlMonitoringCode.DataValueField = "monitoring_code";
			dlMonitoringCode.DataBind();
			// The ALL entry is inserted after DataBind because DataBind replaces the list's items.
			// BuildSearchCondition treats ALL as "no filter".
			dlMonitoringCode.Items.Insert(0,new ListItem("全部","ALL"));
			dlMonitoringCode.Items[0].Selected = true;
		}

        /// <summary>
        /// 建立查询条件
        /// </summary>
		private void BuildSearchCondition()
		{
			// Each filled box adds one clause, with quotes doubled so the text stays inside its
			// literal. IDs must match exactly, while names match as substrings. For example, the
			// name A'B gives " And d.WELL_COMMON_NAME like '%A''B%'".
			if(this.tbWellID.Text.Trim().Length>0)
			{
				wellidCondition = " And s.WELL_ID = '" + this.tbWellID.Text.Trim().Replace("'", "''") + "'"; 
			}
			if(this.tbWellboreID.Text.Trim().Length>0)
			{
				wellboreidCondition = " And s.wellbore_id = '" + this.tbWellboreID.Text.Trim().Replace("'", "''") + "'"; 
			}
			if(this.tbWellName.Text.Trim().Length>0)
			{
				wellnameCondtion = " And d.WELL_COMMON_NAME like '%" + this.tbWellName.Text.Trim().Replace("'", "''") + "%'"; 
			}
			if(this.tbWellBoreName.Text.Trim().Length>0)
			{
				wellborenameCondtion = " And b.wellbore_name like '%" + this.tbWellBoreName.Text.Trim().Replace("'", "''") + "%'"; 
			}
			// Year and monitoring code add a clause only when their selected value is not the ALL
			// sentinel.
			if(this.dlYear.SelectedItem.Value != "ALL")
			{
				yearCondition = " And s.year = '" + this.dlYear.SelectedItem.Value.Replace("'", "''") + "'";
			}
			if(this.dlMonitoringCode.SelectedItem.Value != "ALL")
			{
				monitoringcodeCondition = " And s.monitoring_code = '" + this.dlMonitoringCode.SelectedItem.Value.Replace("'", "''") + "'";
			}
		}

        /// <summary>
        /// 数据表格绑定
        /// </summary>
		private void BindGridData()
		{	
			// Conditions are rebuilt on every bind. Paging, editing and updating therefore all use
			// whatever the filter controls hold at that moment.
			this.BuildSearchCondition();	
			// The four-table join links each scheme row to its well name, wellbore name and
			// monitoring-type description. RowNum adds a running number, and the org IN list
			// limits the rows.
			string strSql = "select RowNum,s.WELL_ID,d.well_common_name,s.wellbore_id,b.wellbore_name,s.year, s.monitoring_code,t.DESCRIPTION as Monitoring_Value,s.TESTING_FREQUENCY " +
				" from PC_WELL_TESTING_SCHEME s,CD_WELL_SOURCE d,CD_WELLBORE_T b,PK.PC_PK_WELL_TESTING_TYPE t " +
				" where s.well_id = d.well_id " +
				" And s.wellbore_id = b.wellbore_id And s.monitoring_code = t.key_id" +
                " And d.Org_id in (" + orgids + ")"
				+ wellidCondition + wellnameCondtion + wellboreidCondition + wellborenameCondtion + yearCondition + monitoringcodeCondition;		
			
			dt = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strSql, null);
			// The kept page index is pulled back to the last page that still has rows.
			if(PcWellTestingGrid.CurrentPageIndex > 0 && PcWellTestingGrid.CurrentPageIndex * PcWellTestingGrid.PageSize >= dt.Rows.Count)
			{
				// Example: with PageSize 10, 23 rows and page index 5, 5*10 >= 23, so the index
				// becomes (23-1)/10 = 2. With 0 rows, (0-1)/10 is 0 in integer division, so
				// Math.Max keeps the index at 0.
				PcWellTestingGrid.CurrentPageIndex = Math.Max(0, (dt.Rows.Count - 1) / PcWellTestingGrid.PageSize);
			}
			PcWellTestingGrid.DataSource = dt;
			this.PcWellTestingGrid.DataBind();
		}

        #region 翻页类方法
		private void PcWellTestingGrid_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			PcWellTestingGrid.CurrentPageIndex = e.NewPageIndex;
			this.BindGridData();
		}

		private void btSearch_Click(object sender, System.EventArgs e)
		{
			// A new search always starts on the first page, so a high page index from the previous
			// result is not carried over.
			this.PcWellTestingGrid.CurrentPageIndex = 0;
			this.BindGridData();
		}

		#endregion

        #region 修改类方法
        /// <summary>
        /// 编辑数据
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
		private void PcWellTestingGrid_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// Setting EditItemIndex and rebinding makes the grid render that row with its edit
			// template. That raises ItemDataBound for an EditItem, which fills its lists.
			PcWellTestingGrid.EditItemIndex = e.Item.ItemIndex;
			this.BindGridData();
		}        

        /// <summary>
        /// 释放编辑项
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
		private void PcWellTestingGrid_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// -1 leaves no row in edit mode after the rebind.
			PcWellTestingGrid.EditItemIndex = -1;
			this.BindGridData();
		}        

        /// <summary>
        /// 修改数据
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
		private void PcWellTestingGrid_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// The key columns come from the row's read-only labels, so an update changes only the
			// testing frequency of that scheme.
			PcWellTestingGrid.EditItemIndex = -1;
			WellTestingScheme WtsEntity = new WellTestingScheme();
			WtsEntity.WELL_ID = ((System.Web.UI.WebControls.Label)e.Item.FindControl("lbbWell_id")).Text.Trim();
			WtsEntity.WELL_BORE_ID = ((System.Web.UI.WebControls.Label)e.Item.FindControl("lbbWellbore_id")).Text.Trim();
			WtsEntity.YEAR = ((System.Web.UI.WebControls.Label)e.Item.FindControl("lbbYear")).Text.Trim();
			WtsEntity.MONITORING_CODE = ((System.Web.UI.WebControls.Label)e.Item.FindControl("lbbMonitoring_Code")).Text.Trim();
			try
			{
				// int.Parse rejects decimals and blanks, so "2.5" or "" throws and is caught
				// below. Only whole numbers reach the double property, and negatives are refused
				// separately.
				WtsEntity.TESTING_FREQUENCY = (double)int.Parse(((System.Web.UI.WebControls.TextBox)e.Item.FindControl("tbbTESTING_FREQUENCY")).Text);
                if (WtsEntity.TESTING_FREQUENCY < 0)
                {
                    MessageBox.Show("测试频率输入有误!");
                    return;
                }
			}
			catch
			{
				MessageBox.Show("测试频率输入有误!");
				return;
			}
			// Reached only with a valid frequency. The rebind then shows the stored value with no
			// row in edit mode.
			new WellTestingSchemeBBL().UpdateTestingScheme(WtsEntity);
			this.BindGridData();
		}

        #endregion
        #region 新增类方法
        /// <summary>
		/// 数据表绑定,控制数据表绑定事件,初始化下拉框
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PcWellTestingGrid_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			// Only the row being edited gets its lists filled. Other item types pass through
			// unchanged.
			if(e.Item.ItemType == ListItemType.EditItem)
			{
				System.Web.UI.WebControls.DropDownList dpWell_Name = (System.Web.UI.WebControls.DropDownList)e.Item.FindControl("dpWell_Name") ;
				dpWell_Name.DataSource = this.BindWellName(); 
				dpWell_Name.DataTextField = "Well_Common_Name" ; 
				dpWell_Name.DataValueField = "Well_ID";
				dpWell_Name.DataBind() ;

				System.Web.UI.WebControls.DropDownList dpWellBore_Name = (System.Web.UI.WebControls.DropDownList)e.Item.FindControl("dpWellBore_Name") ;
				// Right after binding, the well list's SelectedValue is its first item, so the
				// wellbore list starts with that well's wellbores.
				// dpWell_Name_SelectedIndexChanged refreshes it when the well changes.
				dpWellBore_Name.DataSource = this.BindWellBoreName(dpWell_Name.SelectedValue.Trim()); 
				dpWellBore_Name.DataTextField = "wellbore_name"; 
				dpWellBore_Name.DataValueField = "wellbore_id";
				dpWellBore_Name.DataBind();

				System.Web.UI.WebControls.DropDownList dpMonitoring_Code = (System.Web.UI.WebControls.DropDownList)e.Item.FindControl("dpMonitoring_Code") ;
				dpMonitoring_Code.DataSource = this.BindMonitoringCode(); 
				dpMonitoring_Code.DataTextField = "Monitoring_Value"; 
				dpMonitoring_Code.DataValueField = "monitoring_code";
				dpMonitoring_Code.DataBind();

				System.Web.UI.WebControls.DropDownList dpYear = (System.Web.UI.WebControls.DropDownList)e.Item.FindControl("dpYear");
				this.InitialYearList(dpYear);
			}	
		}

		private void InitialYearList(System.Web.UI.WebControls.DropDownList yearList)
		{
			// Builds ten entries, from five years before the current year to four years after,
			// with the current year selected. If the current year is Y, the items run Y-5 through
			// Y+4.
			for(int i=-5;i<5;i++)
			{
				int year = DateTime.Now.Year + i;
				System.Web.UI.WebControls.ListItem item= new System.Web.UI.WebControls.ListItem(year.ToString(), year.ToString());

				if(i==0) item.Selected = true;

                yearList.Items.Add(item);
			}
		}

        /// <summary>
        /// 井名绑定
        /// </summary>
        /// <returns></returns>
        private DataTable BindWellName()
		{
			// Wells offered in the edit row are limited to the same org IDs as the grid.
			string strSql = "Select Well_ID,Well_Common_Name From CD_Well_Source Where Org_ID in (" + orgids + ")";

			return  DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,strSql,null)   ;
		}

        /// <summary>
        /// 井桶名绑定
        /// </summary>
        /// <param name="well_id"></param>
        /// <returns></returns>
		private DataTable BindWellBoreName(string well_id)
		{
			// A null ID is treated as an empty string. Oracle treats '' as NULL, so that query
			// returns no wellbores.
			string strSql = "Select wellbore_id,wellbore_name from cd_wellbore_t Where well_id = '" + (well_id ?? "").Replace("'", "''") + "'";

			return DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,strSql,null)   ;
		}

        /// <summary>
        /// 监测方式绑定
        /// </summary>
        /// <returns></returns>
		private DataTable BindMonitoringCode()
		{
			// Both the filter list and the edit-row list use this query, so they show the codes in
			// the same Key_ID order.
			string strSql = "select Key_ID as monitoring_code,DESCRIPTION as Monitoring_Value from PK.PC_PK_WELL_TESTING_TYPE Order by Key_ID";

			return DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,strSql,null)   ;
		}
		
        /// <summary>
        /// 自动绑定井桶名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		protected void dpWell_Name_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// sender is the well list inside one grid row. Looking up the wellbore list through
			// its Parent keeps the refresh inside that same row.
			DropDownList dpWell_Name = sender as DropDownList;
			if(dpWell_Name != null)
			{
				DropDownList dpWellBore_Name = (DropDownList)dpWell_Name.Parent.FindControl("dpWellBore_Name") ;
				dpWellBore_Name.DataSource = this.BindWellBoreName(dpWell_Name.SelectedValue.Trim()); 
				dpWellBore_Name.DataTextField = "wellbore_name"; 
				dpWellBore_Name.DataValueField = "wellbore_id";
				dpWellBore_Name.DataBind(); 
			}
		}
		
        /// <summary>
        /// 插入数据 ，删除数据表格中选定的数据
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
		private void PcWellTestingGrid_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			if(e.CommandName == "Insert") 
			{
				WellTestingScheme WtsEntity = new WellTestingScheme();
				try
				{
					// If the control is missing, reading SelectedValue throws. An empty selection
					// is refused as well. Both cases show the message and stop before anything is
					// saved.
					WtsEntity.WELL_ID = ((System.Web.UI.WebControls.DropDownList)e.Item.FindControl("dpWell_Name")).SelectedValue;
					if(WtsEntity.WELL_ID == "")
					{
						MessageBox.Show("请输入井名!");
                        return;
					}
				}
				catch
				{
					MessageBox.Show("请输入井名!");
                    return;
				}
				try
				{
					WtsEntity.WELL_BORE_ID = ((System.Web.UI.WebControls.DropDownList)e.Item.FindControl("dpWellBore_Name")).SelectedValue;
					if(WtsEntity.WELL_BORE_ID == "")
					{
						MessageBox.Show("请输入井桶名!");
                        return;
					}
				}
				catch
				{
					MessageBox.Show("请输入井桶名!");
                    return;
				}
				// Year and monitoring code are taken as selected, without the empty-value checks
				// used for well and wellbore.
				WtsEntity.YEAR = ((System.Web.UI.WebControls.DropDownList)e.Item.FindControl("dpYear")).SelectedValue;
				WtsEntity.MONITORING_CODE = ((System.Web.UI.WebControls.DropDownList)e.Item.FindControl("dpMonitoring_Code")).SelectedValue;
				try 
				{
					// The frequency follows the same rule as in UpdateCommand: it must be a whole,
					// non-negative number, otherwise the message is shown and nothing is added.
					WtsEntity.TESTING_FREQUENCY = (double)int.Parse(((System.Web.UI.WebControls.TextBox)e.Item.FindControl("tbTesting_Frequency")).Text);
                    if (WtsEntity.TESTING_FREQUENCY < 0)
                    {
                        MessageBox.Show("测试频率输入有误!");
                        return;
                    }
				}
				catch
				{
					MessageBox.Show("测试频率输入有误!");
                    return;
				}
								
				// The new scheme is saved and the grid is rebound so the added row appears.
				new WellTestingSchemeBBL().AddWellTestingScheme(WtsEntity);
				this.BindGridData();			
			}
			// Delete identifies the scheme by the four key labels of the clicked row.
			if(e.CommandName == "Delete")
			{
				WellTestingScheme WtsEntity = new WellTestingScheme();
				WtsEntity.WELL_ID = ((System.Web.UI.WebControls.Label)e.Item.FindControl("lbbWell_id")).Text.Trim();
				WtsEntity.WELL_BORE_ID = ((System.Web.UI.WebControls.Label)e.Item.FindControl("lbbWellbore_id")).Text.Trim();
				WtsEntity.YEAR = ((System.Web.UI.WebControls.Label)e.Item.FindControl("lbbYear")).Text.Trim();
				WtsEntity.MONITORING_CODE = ((System.Web.UI.WebControls.Label)e.Item.FindControl("lbbMonitoring_Code")).Text.Trim();
				try
				{
					new WellTestingSchemeBBL().DeleteTestingScheme(WtsEntity);
					// The rebind runs only if the delete succeeds. A failure shows a message and
					// leaves the grid as it was rendered.
					this.BindGridData();
				}
				catch
				{
					MessageBox.Show("删除数据出错!");
				}
				

			}
		}
		#endregion

	}
}
