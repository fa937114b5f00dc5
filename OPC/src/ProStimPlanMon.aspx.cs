/*
 * Lists, edits, inserts and deletes rows of PC_PRO_STIM_PLAN_MON for one year-month, limited to
 * entities reachable from the signed-in user's organisation. Page_Load records the user's org in
 * org_ID, and on first load fills the year list, preselects the month after the current one and
 * calls BindData. Every later query, paging or grid command also ends in BindData, which
 * re-queries and rebinds dg1. BindData keeps the shown year-month in ViewState for Update and
 * Delete, and opens the edit columns and insert footer only when that month is the next calendar
 * month. Footer dropdowns cascade from entity type to entity name to driving type and sub type.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using OPC.Utility;
using OPC.Entity;

namespace OPC
{
	/// <summary>
	/// ProStimPlanMon 的摘要说明。
	/// </summary>
    public class ProStimPlanMon : IPage
    {
        // 分页显示常量：每页显示行数量
        private const int PAGEROW = 10;

        #region 声明控件与成员名称
        /// <summary>
        /// Grid of plan rows, paged at PAGEROW rows per page; BindData shows or hides columns 13
        /// and 14 and the footer to allow or block editing and inserting.
        /// </summary>
        protected System.Web.UI.WebControls.DataGrid dg1;
        protected System.Web.UI.WebControls.Label lblHead;

        // 作业计划列表
        protected System.Data.DataSet ds1;
        protected System.Data.DataTable dt1;
        protected System.Data.DataTable dtEntityName;
        protected System.Data.DataTable dtDrivingTypeCode;
        /// <summary>
        /// Organisation of the current user, set at the start of each request in Page_Load and
        /// passed as the org parameter to every entity query.
        /// </summary>
        private string org_ID = "";
        #endregion
        /// <summary>
        /// Year and month selection; their values are concatenated into the year-month key used by
        /// the queries and the insert, and the "01" set below shows months are two-character
        /// strings.
        /// </summary>
        protected System.Web.UI.WebControls.DropDownList ddlYear;
        protected System.Web.UI.WebControls.DropDownList ddlMon;

        protected System.Web.UI.WebControls.Button btnQuery;
        protected System.Data.DataTable dtStimuSubType;

        /// <summary>
        /// 页面加载事件
        /// </summary>
        private void Page_Load(object sender, System.EventArgs e)
        {
            //-----------------------------------------------------------
            // 获取当前登陆人员的信息
            // 

            UserInfo userInfo = new Config().GetCurUser();
            // Stops only when there is no org and an error was reported; nothing below runs then,
            // including first-load binding. With no org and no error the page carries on with an
            // empty org_ID.
            if (userInfo.OrgID == "" && userInfo.Error.Length > 0)
            {
                return;
            }

            this.org_ID = userInfo.OrgID;
            //----------------------------------------------------------

            if (!this.Page.IsPostBack)
            {
                // minYear stays 0 when the table has no rows or the query yields NULL, which
                // selects the fallback range below.
                int minYear = 0;
                int maxYear = DateTime.Now.Year;
                #region 年度下拉框的绑定

                // Oracle treats a substr start of 0 as 1, so this takes the first four characters
                // of each year-month, and min gives the earliest stored year.
                string yearSql = "select min(substr(year_mon,0,4)) from PC_PRO_STIM_PLAN_MON";

                OleDbDataReader dr_Year = DBAccess.ExecuteReader(Config.EDMConnStr, System.Data.CommandType.Text, yearSql);
                while (dr_Year.Read())
                {
                    if (!dr_Year.IsDBNull(0))
                    {
                        // Convert.ToInt16 throws if those four characters are not a number;
                        // nothing here catches it.
                        minYear = Convert.ToInt16(dr_Year.GetString(0));
                    }
                }
                // Closed by hand because the reader is not in a using block.
                dr_Year.Close();
                if (minYear != 0)
                {
                    // Years run newest first from next year down to the earliest stored year: with
                    // earliest Y0 and current year Y the items are Y+1, Y, ..., Y0.
                    for (int i = maxYear + 1; i >= minYear; i--)
                    {
                        ListItem item = new ListItem(i.ToString(), i.ToString());
                        this.ddlYear.Items.Add(item);
                    }
                }
                else
                {
                    // With no stored year the list is just Y+1, Y and Y-1 for current year Y.
                    for (int i = maxYear + 1; i >= maxYear - 1; i--)
                    {
                        ListItem item = new ListItem(i.ToString(), i.ToString());
                        this.ddlYear.Items.Add(item);
                    }
                }

                #endregion
                // The default is the month after today, the only month BindData opens for editing;
                // in December that is January of next year, which the list always holds because it
                // starts at Y+1.
                if (DateTime.Now.Month == 12)//如果是12月
                {
                    this.ddlYear.SelectedValue = Convert.ToString(maxYear + 1);
                    this.ddlMon.SelectedValue = "01";
                }
                else
                {
                    this.ddlYear.SelectedValue = maxYear.ToString();
                    // Selects by index, not value: an index equal to the current month is the next
                    // month when January sits at index 0, e.g. in March index 3 picks the fourth
                    // item.
                    this.ddlMon.SelectedIndex = DateTime.Now.Month;
                }
                // First load only; postbacks rebind from their own event handlers.
                BindData();
            }
        }

        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            // Handlers, Page_Load among them, are attached in InitializeComponent before the base
            // call, so they are in place before the load stage.
            base.OnInit(e);
        }
		
        #region InitializeComponent
		/// <summary>
		/// Creates the DataSet and its four tables and attaches the button, grid and Load handlers;
		/// the table fields are later reassigned from QueryTable results.
		/// </summary>
		private void InitializeComponent()
        {
            this.ds1 = new System.Data.DataSet();
            this.dt1 = new System.Data.DataTable();
            this.dtEntityName = new System.Data.DataTable();
            this.dtDrivingTypeCode = new System.Data.DataTable();
            this.dtStimuSubType = new System.Data.DataTable();
            ((System.ComponentModel.ISupportInitialize)(this.ds1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dt1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEntityName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDrivingTypeCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStimuSubType)).BeginInit();
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            this.dg1.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dg1_ItemCommand);
            this.dg1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.dg1_PageIndexChanged);
            this.dg1.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dg1_ItemDataBound);
            // 
            // ds1
            // 
            this.ds1.DataSetName = "NewDataSet";
            this.ds1.Locale = new System.Globalization.CultureInfo("zh-CN");
            this.ds1.Tables.AddRange(new System.Data.DataTable[] {
                                                                     this.dt1,
                                                                     this.dtEntityName,
                                                                     this.dtDrivingTypeCode,
                                                                     this.dtStimuSubType});
            // 
            // dt1
            // 
            this.dt1.TableName = "dt1";
            // 
            // dtEntityName
            // 
            this.dtEntityName.TableName = "dtEntityName";
            // 
            // dtDrivingTypeCode
            // 
            this.dtDrivingTypeCode.TableName = "dtDrivingTypeCode";
            // 
            // dtStimuSubType
            // 
            this.dtStimuSubType.TableName = "dtStimuSubType";
            this.Load += new System.EventHandler(this.Page_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ds1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dt1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEntityName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDrivingTypeCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStimuSubType)).EndInit();

        }
		#endregion

        /// <summary>
        /// Runs a parameterised select and returns a new DataTable; connection, command and adapter
        /// are disposed on return. OleDb binds parameters to the ? markers by position, not by
        /// name, so callers must pass them in marker order.
        /// </summary>
        private static DataTable QueryTable(string sql, params OleDbParameter[] parms)
        {
            using (OleDbConnection conn = new OleDbConnection(Config.EDMConnStr))
            using (OleDbCommand cmd = new OleDbCommand(sql, conn))
            using (OleDbDataAdapter adapter = new OleDbDataAdapter(cmd))
            {
                cmd.Parameters.AddRange(parms);
                DataTable table = new DataTable();
                // Fill opens the closed connection itself and closes it again after reading.
                adapter.Fill(table);
                return table;
            }
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindData()
        {
            string year = this.ddlYear.SelectedValue;
            string mon = this.ddlMon.SelectedValue;
            // Year-month key: the year followed by the two-character month, the form compared with
            // YEAR_MON in the query.
            string yearmon = year + mon;
            

            // Joins each plan row to its driving-type and sub-type descriptions, comparing trimmed
            // codes, and to a combined entity list: type 1 is the user's org and every org below
            // it via connect by, type 2 the projects linked to the org, type 3 its group units.
            // Rows whose entity is not in that list are not returned. The four markers are org,
            // org, org, then year-month.
            string sSelect =
                "select s.ENTITY_TYPE,decode(s.entity_type,'1','组织单元','2','地质单元','3','组合单元') description" +
                ",s.ENTITY_ID,e.ENTITY_NAME,s.DRIVING_TYPE_CODE,dt.description dtdescription,s.STIM_KEY_ID" +
                ",st.description STIMU_SUB_TYPE" +
                ",s.PLAN_STIM_WELL_NUM,s.PLAN_STIM_OIL_PROD_INCR_DAILY,s.PLAN_STIM_OIL_PROD_INCR_MON,s.REMARKS " +
                "from PC_PRO_STIM_PLAN_MON s,pk.PC_PK_DRIVER_TYPE dt,pk.PC_PK_STIMU_TYPE st,(" +
                "SELECT ENTITY_ID,ENTITY_TYPE,ENTITY_NAME FROM(" +
                "select ORG_ID as ENTITY_ID,1 as ENTITY_TYPE,TRANSLATE" +
                " (ORG_NAME USING CHAR_CS) AS ENTITY_NAME from pc_organization_t where org_id in" +
                " (select org_id from pc_organization_t " +
                " start with org_id = ? connect by prior org_id = parent_id) " +
                " UNION ALL  select b.PROJECT_ID,2,TRANSLATE(b.PROJECT_NAME USING CHAR_CS) FROM CD_PROJECT_SOURCE b,pc_project_assoc b1 " +
                "                         where b1.org_id=?  " +
                "                          AND b.project_id=b1.project_id UNION ALL  select GROUP_UNIT_ID,3,TRANSLATE(GROUP_UNIT_NAME USING CHAR_CS) FROM PC_GROUP_UNIT_SOURCE " +
                "                         where org_id =?" +
                ")) e where trim(s.DRIVING_TYPE_CODE) = dt.code and trim(s.STIM_KEY_ID) = st.code and s.ENTITY_ID = e.ENTITY_ID and YEAR_MON = ?"
                + " order by ENTITY_TYPE,ENTITY_ID,DRIVING_TYPE_CODE,STIM_KEY_ID";

            try
            {
                string year1 = this.ddlYear.SelectedValue;
                string mon1 = this.ddlMon.SelectedValue;
                this.lblHead.Text = year1 + "年" + mon1 + "月 产量构成运行月计划";
                // Kept across postbacks so Update and Delete address the month that was on screen,
                // even if the dropdowns have changed since.
                ViewState["YearMon"] = yearmon;

                //判断权限，如果当月为12月份，则1月份的当前计划能修改；
                //如果为非12月份,则下月的当前计划能修改
                #region 判断权限，当月的计划只能维护下月计划
                int currentYear = Convert.ToInt16(year1);
                // Editing is allowed only for the next calendar month; converting the month text
                // turns "01" into 1 for the comparisons below.
                int currentMon = Convert.ToInt16(mon1);
                if (DateTime.Now.Month == 12)
                {
                    // In December the next month is January of the following year.
                    if (currentYear == DateTime.Now.Year + 1 && currentMon == 1)
                    {
                        //设置用户能编辑列
                        dg1.Columns[13].Visible = true;
                        dg1.Columns[14].Visible = true;
                        dg1.ShowFooter = true;
                    }
                    else
                    {
                        //设置用户不能编辑列
                        dg1.Columns[13].Visible = false;
                        dg1.Columns[14].Visible = false;
                        dg1.ShowFooter = false;
                    }
                }
                else
                {
                    // Other months need the same year and the month plus one, e.g. in June only
                    // July of this year matches.
                    if (currentYear == DateTime.Now.Year && currentMon == (DateTime.Now.Month + 1))
                    {
                        //设置用户能编辑列
                        dg1.Columns[13].Visible = true;
                        dg1.Columns[14].Visible = true;
                        dg1.ShowFooter = true;
                    }
                    else
                    {
                        //设置用户不能编辑列
                        dg1.Columns[13].Visible = false;
                        dg1.Columns[14].Visible = false;
                        dg1.ShowFooter = false;
                    }
                }
            #endregion

                dt1.Clear();
                // Three org values, then the year-month, matching the marker order in sSelect.
                dt1 = QueryTable(sSelect,
                    new OleDbParameter("ORG_ID", org_ID),
                    new OleDbParameter("PROJECT_ORG_ID", org_ID),
                    new OleDbParameter("GROUP_ORG_ID", org_ID),
                    new OleDbParameter("YEAR_MON", yearmon));
                dg1.DataSource = dt1;
                //删除最后一条记录重新定位

                if (dg1.CurrentPageIndex > 0 && dg1.CurrentPageIndex * PAGEROW >= dt1.Rows.Count)
                {
                    // Steps back when the current page is now past the data: with 11 rows,
                    // deleting the single row on page index 1 leaves 10, and 1*10 >= 10 moves the
                    // grid to page 0. Only one page is stepped back.
                    dg1.CurrentPageIndex--;
                }
                else if (dg1.PageCount == 0)//重新分配后为0时，指向第一页
                {
                    dg1.CurrentPageIndex = 0;
                }

                // Binding raises dg1_ItemDataBound for every item, including the footer, which
                // reloads the footer dropdowns.
                dg1.DataBind();
            }
            catch (Exception ex)
            {
                // Query and binding errors are reported through AppFun.ErrorMsgTrans rather than
                // thrown.
                AppFun.ErrorMsgTrans(ex.Message);
            }
        }

        /// <summary>
        /// 实体类型改变时-更新相应的实体名称
        /// </summary>
        protected void ft_ddlEntityType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The sender is the footer's entity-type dropdown, both from its own change event and
            // from dg1_ItemDataBound with null arguments; sibling dropdowns are found through the
            // sender's parent.
            string sSelect = "";
            string year = this.ddlYear.SelectedValue;
            string mon = this.ddlMon.SelectedValue;
            string yearmon = year + mon;
            DropDownList ddlType = (DropDownList)sender;
            DropDownList ddlName = (DropDownList)ddlType.Parent.FindControl("ft_ddlEntityName");

            // An empty type leaves the entity-name list untouched and skips the cascade.
            if (ddlType.SelectedValue == "") return;
            else
            {
                switch (ddlType.SelectedValue)
                {
                    // Each branch lists entities of one type that have pc_prod_plan_mon rows for
                    // the selected month; type 1 covers the org and all orgs below it, distinct
                    // and ordered by report_sequ_num.
                    case "1":
                        sSelect = "select distinct a.entity_id, b.org_name entity_name,b.report_sequ_num" +
                            "               from pc_prod_plan_mon a, pc_organization_t b,pk.PC_PK_DRIVER_TYPE c " +
                            "                  where a.entity_id = b.org_id" +
                            "									    and a.entity_id in (select org_id from pc_organization_t " +
                            " start with org_id = ? connect by prior org_id = parent_id) " +
                            "   and a.entity_type = '1'" +
                            "								       and a.year_mon = ?" +
                            "						       and a.driving_type_code = c.code" +
                            "						     order by b.report_sequ_num" +
                            "							        ";
                        break;
                    // Projects linked to the user's org through pc_project_assoc, ordered by name.
                    case "2":
                        sSelect = "select a.entity_id, b.PROJECT_NAME entity_name" +
                            "               from pc_prod_plan_mon a, CD_PROJECT_SOURCE b ,pc_project_assoc b1" +
                            "             where a.entity_id = b.PROJECT_ID " +
                            " and b1.org_id=? " +
                            " and b.project_id=b1.project_id  " +
                            " and a.entity_type = '2'" +
                            "                                    and a.year_mon = ?" +
                            "                    order by b.PROJECT_NAME" +
                            "                                   ";
                        break;
                    case "3":
                        // Group units owned by the org. Every branch has its org marker before its
                        // year-month marker, so the same two parameters below fit all three.
                        sSelect = "select a.entity_id, b.GROUP_UNIT_NAME entity_name" +
                            "               from pc_prod_plan_mon a, PC_GROUP_UNIT_SOURCE b" +
                            "              where a.entity_id = b.GROUP_UNIT_ID" +
                            "                             and org_id = ? " +
                            "     and a.entity_type = '3'" +
                            "                                       and a.year_mon = ?" +
                            "                       order by b.GROUP_UNIT_NAME" +
                            "                                   ";
                        break;
                }
            }

            try
            {
                // Org first, then year-month, in the order of each branch's markers.
                dtEntityName = QueryTable(sSelect,
                    new OleDbParameter("ORG_ID", org_ID),
                    new OleDbParameter("YEAR_MON", yearmon));

                ddlName.DataTextField = "ENTITY_NAME";
                ddlName.DataValueField = "ENTITY_ID";
                ddlName.DataSource = dtEntityName;
                ddlName.DataBind();
                // Cascades at once so the driving-type and sub-type lists follow the entity now
                // selected; e is passed as null because the handler does not read it.
                ft_ddlEntityName_OnSelectedIndexChanged(ddlName, null);
            }
            catch (Exception ex)
            {
                AppFun.ErrorMsgTrans(ex.Message);
            }
        }

        /// <summary>
        /// 实体名称下拉框改变时触发的事件，用于更新驱动方式下拉框的值
        /// </summary>
        protected void ft_ddlEntityName_OnSelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Fills the remaining two footer dropdowns for the entity chosen in the sender,
            // reached from its change event or from the entity-type handler after the names are
            // rebound.
            string year = this.ddlYear.SelectedValue;
            string mon = this.ddlMon.SelectedValue;
            string yearmon = year + mon;
            DropDownList ddlEntityName = (DropDownList)sender;
            DropDownList ddlDrivingTypeCode = (DropDownList)ddlEntityName.Parent.FindControl("ft_ddlDrivingTypeCode");
            DropDownList ddlStimuSubType = (DropDownList)ddlEntityName.Parent.FindControl("ft_ddlStimuSubType");

            string sSelectDrivingTypeCode = "";
            string sSelectStimuSubType = "";

            // Driving types that already have pc_prod_plan_mon rows for this month and entity; the
            // list value is the stored code as is, while BindData joins on the trimmed code.
            sSelectDrivingTypeCode = "select a.driving_type_code code, b.description" +
                "		  from pc_prod_plan_mon a, PC_PK_DRIVER_TYPE b" +
                "								 where trim(a.driving_type_code) = b.code" +
                "									   and a.year_mon = ?" +
                "									   and a.entity_id = ?" +
                "				 order by b.description                          ";
            // Sub types are not filtered by entity or month; every code is listed.
            sSelectStimuSubType = "select code,description from pk.PC_PK_STIMU_TYPE order by description";

            try
            {
                // Year-month, then entity id, in marker order; an entity list with no items gives
                // an empty SelectedValue, which Oracle reads as NULL, so no driving types match.
                dtDrivingTypeCode = QueryTable(sSelectDrivingTypeCode,
                    new OleDbParameter("YEAR_MON", yearmon),
                    new OleDbParameter("ENTITY_ID", ddlEntityName.SelectedValue));
                ddlDrivingTypeCode.DataTextField = "description";
                ddlDrivingTypeCode.DataValueField = "code";
                ddlDrivingTypeCode.DataSource = dtDrivingTypeCode;
                ddlDrivingTypeCode.DataBind();

                // No parameters are needed for this query.
                dtStimuSubType = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, sSelectStimuSubType);
                ddlStimuSubType.DataTextField = "description";
                ddlStimuSubType.DataValueField = "code";
                ddlStimuSubType.DataSource = dtStimuSubType;
                ddlStimuSubType.DataBind();
            }
            catch (Exception ex)
            {
                AppFun.ErrorMsgTrans(ex.Message);
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        private void btnQuery_Click(object sender, System.EventArgs e)
        {
            // Back to the first page because the newly chosen month may have fewer pages.
            dg1.CurrentPageIndex = 0;
            BindData();
        }

        /// <summary>
        /// 页码变更
        /// </summary> 
        private void dg1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            // Edit mode ends before changing page, since the edit index is a position within a
            // page and would point at another row.
            dg1.EditItemIndex = -1;
            dg1.CurrentPageIndex = e.NewPageIndex;
            BindData();
        }

        private void dg1_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
        {
            try
            {
                // 设置序号值
                if (e.Item.ItemIndex != -1)
                {
                    // Running number across pages: page index 2, item 3 gives 2*10+3+1 = 24.
                    // Header and footer have ItemIndex -1 and are skipped.
                    e.Item.Cells[0].Text = Convert.ToString(dg1.CurrentPageIndex * PAGEROW + e.Item.ItemIndex + 1);
                }
                if (e.Item.ItemType == ListItemType.Footer)
                {
                    DropDownList ddlEntityType = (DropDownList)e.Item.FindControl("ft_ddlEntityType");
                    // Fills the new footer's entity, driving-type and sub-type lists from the
                    // entity type it starts with.
                    ft_ddlEntityType_SelectedIndexChanged(ddlEntityType, null);
                }
            }
            catch (Exception ex)
            {
                AppFun.ErrorMsgTrans(ex.Message);
            }
        }

        /// <summary>
        /// DataGrid的更新、删除、编辑
        /// </summary> 
        private void dg1_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            // Holds whichever statement the command builds: update, insert or delete.
            string sInsert = "";
            string year = this.ddlYear.SelectedValue;
            string mon = this.ddlMon.SelectedValue;
            // The dropdown value is used by Insert; Update and Delete replace it with the
            // ViewState value.
            string yearmon = year + mon;
            switch (e.CommandName)
            {
                case "Edit":
                    // DataSetIndex counts across all pages; modulo PAGEROW gives the row within
                    // the current page, e.g. 23 becomes 3.
                    dg1.EditItemIndex = e.Item.DataSetIndex % PAGEROW;
                    BindData();
                    break;

                case "Update":
                    // Key values are read from cells 1, 3, 5 and 7, so those grid columns must
                    // stay at these positions and hold type, entity id, driving code and sub-type
                    // key.
                    string entity_type = e.Item.Cells[1].Text;
                    string entity_id = e.Item.Cells[3].Text;
                    string driving_type_code = e.Item.Cells[5].Text;
                    string stim_key_id = e.Item.Cells[7].Text;

                    // Edited values come from the edit template's text boxes and are passed on as
                    // strings.
                    string updPlanStimWellNum = ((TextBox)e.Item.FindControl("txtPlanStimWellNum")).Text;
                    string updPlanStimProdIncrDaily = ((TextBox)e.Item.FindControl("txtPlanStimProdIncrDaily")).Text;
                    string updPlanStimOilProdIncrMon = ((TextBox)e.Item.FindControl("txtPlanStimOilProdIncrMon")).Text;
                    string updRemarks = ((TextBox)e.Item.FindControl("txtRemarks")).Text;

                    sInsert = "Update PC_PRO_STIM_PLAN_MON set PLAN_STIM_WELL_NUM = ?";
                    sInsert += ",PLAN_STIM_OIL_PROD_INCR_DAILY = ?";
                    sInsert += ",PLAN_STIM_OIL_PROD_INCR_MON = ?";
                    sInsert += ",REMARKS = ?";
                    sInsert += " where ENTITY_TYPE = ? and ";
                    sInsert += "ENTITY_ID = ? and ";
                    sInsert += "DRIVING_TYPE_CODE = ? and ";
                    sInsert += "YEAR_MON = ? and ";
                    sInsert += "STIM_KEY_ID = ?";
                    // YEAR_MON is the month last displayed in the grid.
                    yearmon = (string)ViewState["YearMon"];

                    // Order matches the markers: the four set values, then the five key columns.
                    OleDbParameter[] updParams = new OleDbParameter[] {
                        new OleDbParameter("PLAN_STIM_WELL_NUM", updPlanStimWellNum),
                        new OleDbParameter("PLAN_STIM_OIL_PROD_INCR_DAILY", updPlanStimProdIncrDaily),
                        new OleDbParameter("PLAN_STIM_OIL_PROD_INCR_MON", updPlanStimOilProdIncrMon),
                        new OleDbParameter("REMARKS", updRemarks),
                        new OleDbParameter("ENTITY_TYPE", entity_type),
                        new OleDbParameter("ENTITY_ID", entity_id),
                        new OleDbParameter("DRIVING_TYPE_CODE", driving_type_code),
                        new OleDbParameter("YEAR_MON", yearmon),
                        new OleDbParameter("STIM_KEY_ID", stim_key_id)};

                    try
                    {
                        DBAccess.ExecuteNonQuery(Config.EDMConnStr, CommandType.Text, sInsert, updParams);
                    }
                    catch (Exception ex)
                    {
                        AppFun.ErrorMsgTrans(ex.Message);
                    }

                    // Edit mode ends and the grid rebinds whether or not the update succeeded.
                    dg1.EditItemIndex = -1;
                    BindData();
                    break;

                case "Cancel":
                    dg1.EditItemIndex = -1;
                    BindData();
                    break;

                case "Insert":
                    // Insert reads the footer controls; the entity-name list's value is the entity
                    // id, so it fills ENTITY_ID.
                    string insEntityType = ((DropDownList)e.Item.FindControl("ft_ddlEntityType")).SelectedValue;
                    string insEntityName = ((DropDownList)e.Item.FindControl("ft_ddlEntityName")).SelectedValue;
                    string insDrivingTypeCode = ((DropDownList)e.Item.FindControl("ft_ddlDrivingTypeCode")).SelectedValue;
                    string insStimuSubType = ((DropDownList)e.Item.FindControl("ft_ddlStimuSubType")).SelectedValue;

                    string insPlanStimWellNum = ((TextBox)e.Item.FindControl("ft_txtPlanStimWellNum")).Text;
                    string insPlanStimProdIncrDaily = ((TextBox)e.Item.FindControl("ft_txtPlanStimProdIncrDaily")).Text;
                    string insPlanStimOilProdIncrMon = ((TextBox)e.Item.FindControl("ft_txtPlanStimOilProdIncrMon")).Text;
                    string insRemarks = ((TextBox)e.Item.FindControl("ft_txtRemarks")).Text;

                    sInsert = "insert into PC_PRO_STIM_PLAN_MON (ENTITY_TYPE,ENTITY_ID,DRIVING_TYPE_CODE,YEAR_MON,STIM_KEY_ID,"
                        + "PLAN_STIM_WELL_NUM,PLAN_STIM_OIL_PROD_INCR_DAILY,PLAN_STIM_OIL_PROD_INCR_MON,REMARKS) "
                        + "values (?,?,?,?,?,?,?,?,?)";

                    // Order follows the column list; YEAR_MON here is the current dropdown
                    // selection, not the ViewState value.
                    OleDbParameter[] insParams = new OleDbParameter[] {
                        new OleDbParameter("ENTITY_TYPE", insEntityType),
                        new OleDbParameter("ENTITY_ID", insEntityName),
                        new OleDbParameter("DRIVING_TYPE_CODE", insDrivingTypeCode),
                        new OleDbParameter("YEAR_MON", yearmon),
                        new OleDbParameter("STIM_KEY_ID", insStimuSubType),
                        new OleDbParameter("PLAN_STIM_WELL_NUM", insPlanStimWellNum),
                        new OleDbParameter("PLAN_STIM_OIL_PROD_INCR_DAILY", insPlanStimProdIncrDaily),
                        new OleDbParameter("PLAN_STIM_OIL_PROD_INCR_MON", insPlanStimOilProdIncrMon),
                        new OleDbParameter("REMARKS", insRemarks)};

                    try
                    {
                        // Insert is refused while a row is in edit mode; returning here also skips
                        // the rebind below.
                        if (dg1.EditItemIndex != -1)
                        {
                            MessageBox.Show("有数据行处于编辑状态，不能插入!");
                            return;
                        }

                        DBAccess.ExecuteNonQuery(Config.EDMConnStr, CommandType.Text, sInsert, insParams);
                    }
                    catch (Exception ex)
                    {
                        AppFun.ErrorMsgTrans(ex.Message, "产量运行月计划");
                    }

                    // Rebinds after a failed insert too, which rebuilds the footer.
                    BindData();
                    break;

                case "Delete":
                    // Delete is likewise refused while any row is in edit mode, without rebinding.
                    if (dg1.EditItemIndex != -1)
                    {
                        MessageBox.Show("有数据行处于编辑状态，不能删除!");
                        return;
                    }

                    // Same key cells as Update.
                    entity_type = e.Item.Cells[1].Text;
                    entity_id = e.Item.Cells[3].Text;
                    driving_type_code = e.Item.Cells[5].Text;
                    stim_key_id = e.Item.Cells[7].Text;

                    yearmon = (string)ViewState["YearMon"];
                    sInsert = "delete from PC_PRO_STIM_PLAN_MON where ENTITY_TYPE = ?"
                        + " and ENTITY_ID = ? and DRIVING_TYPE_CODE = ?"
                        + " and YEAR_MON = ? and STIM_KEY_ID = ?";

                    // Order matches the five markers of the delete statement.
                    OleDbParameter[] delParams = new OleDbParameter[] {
                        new OleDbParameter("ENTITY_TYPE", entity_type),
                        new OleDbParameter("ENTITY_ID", entity_id),
                        new OleDbParameter("DRIVING_TYPE_CODE", driving_type_code),
                        new OleDbParameter("YEAR_MON", yearmon),
                        new OleDbParameter("STIM_KEY_ID", stim_key_id)};

                    try
                    {
                        DBAccess.ExecuteNonQuery(Config.EDMConnStr, CommandType.Text, sInsert, delParams);
                        dg1.EditItemIndex = -1;

                    }
                    catch (Exception ex)
                    {
                        AppFun.ErrorMsgTrans(ex.Message);
                    }

                    // Rebinding after a delete lets BindData step back a page when the deleted row
                    // was the last on its page.
                    BindData();
                    break;
            }
        }
    }
}
