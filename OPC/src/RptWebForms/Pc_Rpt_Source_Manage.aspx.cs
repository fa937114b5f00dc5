/*
 * Lists report definitions from pc_rpt_source in a paged, editable DataGrid and lets the user
 * filter by name, add, edit and delete them. Every handler that changes the grid first sets the
 * page or edit index and then calls BindGridData. BindGridData builds the query from the name box,
 * stores the rows in dt and binds the grid. ItemDataBound runs during that bind and reads dt, so
 * dt must be assigned before DataBind. Each row links to the report's item page and opens
 * Pc_Unit_Frame in a popup for the report's format.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using OPC.Utility ;


namespace OPC.RptWebForms
{
	public class Pc_Rpt_Source_Manage : System.Web.UI.Page
	{
        string connStr=string.Empty;

        protected System.Web.UI.WebControls.Label Label5;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.TextBox TBSearchName;
        protected System.Web.UI.WebControls.Button BtnSearch;
        protected System.Web.UI.WebControls.Button BtnViewAll;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.DataGrid PcRptGrid;

        /// <summary>
        /// Rows of the last query, kept so PcRptGrid_ItemDataBound can look up the edited row's
        /// rpt_type by DataSetIndex; BindGridData sets it just before the grid binds.
        /// </summary>
        private DataTable dt = null;
        /// <summary>
        /// Base WHERE clause; 1=1 lets every filter be appended as " and ...". A new page object
        /// serves each request, so the field starts from this value each time and
        /// BindSearchCondition appends to it.
        /// </summary>
        private string searchCondition = " where 1=1 ";


        LoadData loadData = new LoadData();

        #region 处理页面事件
        private void Page_Load(object sender, System.EventArgs e)
        {
            // Binds only on the first request; after that, each handler that changes the grid
            // rebinds it.
            if (this.Page.IsPostBack == false)
            {

                this.BindGridData();
                // DataBind has already created the rows, so clearing the source afterwards leaves
                // the rendered grid unchanged.
                this.PcRptGrid.DataSource = null;
            }
        }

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
            this.BtnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
            this.BtnViewAll.Click += new System.EventHandler(this.BtnViewAll_Click);
            this.PcRptGrid.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.PcRptGrid_ItemCommand);
            this.PcRptGrid.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.PcRptGrid_Page);
            this.PcRptGrid.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.PcRptGrid_CancelCommand);
            this.PcRptGrid.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.PcRptGrid_EditCommand);
            this.PcRptGrid.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.PcRptGrid_UpdateCommand);
            this.PcRptGrid.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.PcRptGrid_ItemDataBound);
            this.PcRptGrid.SelectedIndexChanged += new System.EventHandler(this.PcRptGrid_SelectedIndexChanged);

            this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

        #region 自定义函数

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. a'b
        /// becomes a''b; null passes through as null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private void BindSearchCondition()
        {            
            // Blank or whitespace-only input adds no filter; input ab'c turns the condition into "
            // where 1=1  and rpt_name like '%ab''c%' ".
            if (this.TBSearchName.Text.Trim().Length > 0)
            {
                this.searchCondition += " and rpt_name like '%" + SqlText(this.TBSearchName.Text.Trim()) + "%' ";
            }   

        }

        private void BindGridData()
        {
            BindSearchCondition();

            // The inner query sorts by name and the outer one adds Oracle's rownum over that
            // sorted subquery, so the row number follows name order.
            string strSql = "select rownum,  rpt_id,rpt_name,rpt_code,rpt_procedure,rpt_type,rpt_type_name from (";
            // decode maps rpt_type 1 to 5 to its display label and any other value to an empty
            // string.
            strSql += "select rpt_id,rpt_name,rpt_code,rpt_procedure,rpt_type,decode(rpt_type,1,'年报',2,'半年报',3,'季报',4,'月报',5,'五年计划','') as rpt_type_name from pc_rpt_source ";
            strSql += searchCondition;
            // Rows of type 0 never show; this clause is appended after the name filter, which is
            // why searchCondition must already begin with WHERE.
            strSql += " and RPT_TYPE != 0";
            strSql += " order by RPT_NAME)";

            // dt must be set before DataBind, because ItemDataBound reads it while the rows are
            // being created.
            this.dt = loadData . LoadDataBySQL(strSql);
            this.PcRptGrid.DataSource = dt;
            this.PcRptGrid.DataBind();


        }

        #endregion

        //显示表格时在表格状态修改点击显示下拉列表，自动选择当前选择的值
        private void PcRptGrid_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
        {
            // Only the row in edit mode has the type list; the option whose value equals the row's
            // stored rpt_type is selected. The row is found through DataSetIndex, its position in
            // dt across all pages.
            if (e.Item.ItemType == ListItemType.EditItem)
            {
                DropDownList rptTypeModifyDDL = (DropDownList)e.Item.FindControl("rptTypeModifyDropList");

                foreach (ListItem li in rptTypeModifyDDL.Items)
                {
                    if (li.Value == dt.Rows[e.Item.DataSetIndex]["rpt_type"].ToString())
                    {
                        li.Selected = true;

                    }
                }
            }

            // Rows that show the name get it rewritten as a link to Pc_Item_Manage.aspx for that
            // report; the name is HTML-encoded so its text cannot break the markup.
            if (e.Item.FindControl("rptName") != null)
            {
                Label rptName = (Label)e.Item.FindControl("rptName");
                string rptId = string.Empty;

                rptId = ((Label)e.Item.FindControl("rptId")).Text.Trim();
                string strRptName = rptName.Text;
                string lnkTarget = string.Empty;

                lnkTarget = "Pc_Item_Manage.aspx?rpt_id=" + rptId;
                rptName.Text = "<a href=" + lnkTarget + ">" + HttpUtility.HtmlEncode(strRptName) + "</a>";
            }

            if (e.Item.FindControl("LBFormate") != null)
            {
                Label LBFormate = (Label)e.Item.FindControl("LBFormate");
                string rpt_id;
                string popUrl;
                rpt_id = ((Label)e.Item.FindControl("rptId")).Text.Trim();
                popUrl = "Pc_Unit_Frame.aspx?rpt_id=" + rpt_id;//模版路径

                // Clicking the format label calls popup with Pc_Unit_Frame.aspx?rpt_id=..., and
                // that page loads the report's format page in a 710 by 500 frame.
                LBFormate.Attributes.Add("onmouseenter", "return SetCursorHand();");
                LBFormate.Attributes.Add("onmouseleave", "return SetCursorDefault();");
                LBFormate.Attributes.Add("onclick", "return popup('" + popUrl + "')"); 

            }

        }

        ///修改功能
        private void PcRptGrid_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {

            string strSql = string.Empty;

            string rptName = string.Empty;
            string rptCode = string.Empty;
            string rptType = string.Empty;
            string rptId = string.Empty;
            string rptProcedure = string.Empty;

            // Values come from the edit templates; the id comes from the row's label, so it is the
            // key of the row being edited.
            rptName = ((TextBox)e.Item.FindControl("rptName_Edit")).Text.Trim();
            rptCode = ((TextBox)e.Item.FindControl("rptCode_Edit")).Text.Trim();
            rptType = ((DropDownList)e.Item.FindControl("rptTypeModifyDropList")).SelectedValue.Trim();
            rptId = ((Label)e.Item.FindControl("rptId")).Text.Trim();
            rptProcedure = ((TextBox)e.Item.FindControl("rptProcedure_Edit")).Text.Trim();
            // On an empty name or no type the method returns before any SQL runs, leaving the row
            // in edit mode.
            if (rptName.Length <= 0)
            {
                MessageBox.Show("报表名称不能为空！");
                return;
            }
            if (rptType.Length == 0)
            {
                MessageBox.Show("请选择报表类型！");
                return;
            }
            strSql = " update pc_rpt_source set rpt_name='" + SqlText(rptName) + "',rpt_code='" + SqlText(rptCode) + "',rpt_type='" + SqlText(rptType) + "'";
            // An empty procedure box stores NULL rather than an empty string; any other text is
            // quoted.
            strSql+=",rpt_procedure=" +(rptProcedure==""? "null":"'"+SqlText(rptProcedure)+"'");
            strSql += " where rpt_id = '" + SqlText(rptId) + "'";

            loadData.ExecuteNonQuery(strSql);

            // Leaving edit mode before the rebind makes the row render read-only with the saved
            // values.
            this.PcRptGrid.EditItemIndex = -1;
            this.BindGridData();

        }

        ///修改功能
        private void PcRptGrid_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            // ItemIndex is the row's position on the current page, which is what EditItemIndex
            // expects.
            this.PcRptGrid.EditItemIndex = e.Item.ItemIndex;
            this.BindGridData();
        }

        //按取消按钮操作
        private void PcRptGrid_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            this.PcRptGrid.EditItemIndex = -1;
            this.BindGridData();
        }

        //换页功能
        protected void PcRptGrid_Page(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            // Edit mode is dropped on paging because the edit index refers to a row position on
            // the old page.
            this.PcRptGrid.EditItemIndex = -1;
            this.PcRptGrid.CurrentPageIndex = e.NewPageIndex;
            this.BindGridData();
        }


        //删除、插入功能

        private void PcRptGrid_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            if (e.CommandName == "Insert")
            {
                string rptName = string.Empty;
                string rptCode = string.Empty;
                string rptType = string.Empty;
                string strSql = string.Empty;
                string rptProcedure = string.Empty;
                // Insert reads the input controls of the item that raised the command and checks
                // them the same way an update does.
                rptName = ((TextBox)e.Item.FindControl("rptName_Input")).Text.Trim();
                rptCode = ((TextBox)e.Item.FindControl("rptCode_Input")).Text.Trim();
                rptType = ((DropDownList)e.Item.FindControl("rptTypeDropList")).SelectedValue.Trim();
                rptProcedure = ((TextBox)e.Item.FindControl("rptProcedure_Input")).Text.Trim();
                if (rptName.Length <= 0)
                {
                    MessageBox.Show("报表名称不能为空！");
                    return;
                }
                if (rptType.Length == 0)
                {
                    MessageBox.Show("请选择报表类型！");
                    return;
                }

                strSql = "insert into  pc_rpt_source (rpt_id,rpt_name,rpt_code,rpt_type,rpt_procedure)";
                // The new id is one above the current maximum, left-padded with zeros to ten
                // characters: a maximum of 0000000041 gives 42, then 0000000042. The lookup sits
                // inside the INSERT, so both happen in one statement.
                strSql += " values((select ltrim(rtrim(lpad((max(rpt_id)+1),10,0))) from pc_rpt_source),'" + SqlText(rptName) + "','" + SqlText(rptCode) + "','" + SqlText(rptType) + "',"+(rptProcedure==""? "null":"'"+SqlText(rptProcedure)+"'")+") ";
                loadData.ExecuteNonQuery(strSql);

                BindGridData();
            }
            //删除报表内容同时删除报表关联数据
            if (e.CommandName == "Delete")
            {

                string strSql = string.Empty;
                string rpt_id = string.Empty;
                rpt_id = ((Label)e.Item.FindControl("rptId")).Text.Trim();

                // Dependent rows go first: events, then item sources, then items, then the report.
                // Item sources must be removed while pc_rpt_item still holds the report's items,
                // because their subquery finds them through that table.
                strSql = "delete from pc_rpt_item_event where rpt_id = '" + SqlText(rpt_id) + "'";
                loadData.ExecuteNonQuery(strSql);

                strSql = "delete from pc_rpt_item_Source  where item_id in (select item_id from pc_rpt_item where rpt_id='" + SqlText(rpt_id) + "')";
                loadData.ExecuteNonQuery(strSql);

                strSql = "delete from pc_rpt_item  where item_id  in (select item_id from pc_rpt_item where rpt_id='" + SqlText(rpt_id) + "')";
                loadData.ExecuteNonQuery(strSql);

                strSql = "delete from pc_rpt_source  where rpt_id = '" + SqlText(rpt_id) + "'";
                loadData.ExecuteNonQuery(strSql);

                // Returns to page 0 because removing a row can leave the current page index past
                // the last page.
                PcRptGrid.CurrentPageIndex = 0;
                BindGridData();


            }
        }

        //按查询按钮操作
        private void BtnSearch_Click(object sender, System.EventArgs e)
        {
            // A narrower result may have fewer pages, so the search starts at page 0.
            this.PcRptGrid.CurrentPageIndex = 0;
            this.BindGridData();
        }       

       
        private void PcRptGrid_SelectedIndexChanged(object sender, System.EventArgs e) {         
        }

        private void BtnViewAll_Click(object sender, System.EventArgs e)
        {
            this.PcRptGrid.CurrentPageIndex = 0;
            // Clearing the box makes BindSearchCondition add no name filter, so all reports of
            // nonzero type show.
            this.TBSearchName.Text = "";
            this.BindGridData();
        }

    }
}
