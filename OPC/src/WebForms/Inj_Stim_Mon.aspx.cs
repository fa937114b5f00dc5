/*
 * Lists the monthly injection-well stimulation records in PC_INJ_WELL_STIM_MON for a chosen year,
 * month, organization, site, stimulation type and well-name fragment, and lets the user edit,
 * delete or stage them. On the first request Page_Load fills the year and month lists, binds the
 * organization lists (BindDropDownList) and the site and type lists (BindUnitDropdownList), caches
 * the stimulation-type tables in Session (getStimDateTable), then fills the main grid dg
 * (BindData). The text of lbMark is the mode flag the handlers share: "1" selects the staging grid
 * dgTemp over PC_INJ_WELL_STIM_CUR, which btnInit_Click fills through the stored procedure
 * P_WELL_INJ_STIM_INIT, and any other value selects dg. Both grid queries restrict wells to the
 * organization returned by strOrgID and its whole subtree through a CONNECT BY clause. Saves write
 * the grid rows back with one statement per row.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Text;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.SessionState;
using OPC.AppCode;
using OPC.Utility;

namespace OPC.WebForms
{
    /// <summary>
    /// Page class holding both the main grid and the staging grid. Instance fields are rebuilt on
    /// every request, so state that must outlive a postback sits in control values, in lbMark, in
    /// ViewState["YearMon"] or in Session.
    /// </summary>
    public class Inj_Stim_Mon : IPage
    {
        /// <summary>
        /// Rows per page as this file reckons it; row numbering and page clamping use it. For
        /// example, item 3 on page index 1 is numbered 1 * 20 + 3 + 1 = 24.
        /// </summary>
        const int PAGEROW = 20;
        // 机构ID
        private string orgids = "";
        /// <summary>
        /// Second comma-separated entry of the user's TeamIDs, set in Page_Load. It is passed to
        /// BindDropDownList and to the add page's query string in btnAddStim_Click.
        /// </summary>
        private string org = "";
        /// <summary>
        /// The user's own OrgID. The "all" selections resolve to it in strOrgID, and it is the
        /// parent for the top-level organization queries.
        /// </summary>
        private string org_ID = "";

        protected System.Web.UI.WebControls.DataGrid dgTemp;
        protected System.Web.UI.WebControls.DataGrid dg;
        protected System.Web.UI.WebControls.Button btnInit;
        protected System.Web.UI.WebControls.Button btnAdd;
        protected System.Web.UI.WebControls.Button btnReturn;
        protected System.Web.UI.WebControls.Button btnCancel;
        protected System.Web.UI.WebControls.Button btnEdit;
        protected System.Web.UI.WebControls.Button btnSave;
        protected System.Web.UI.WebControls.Button btnQuery;
        protected System.Web.UI.WebControls.DropDownList ddlMon;
        protected System.Web.UI.WebControls.DropDownList ddlYear;
        protected System.Web.UI.WebControls.TextBox txtConfirmResult;
        protected System.Web.UI.WebControls.DropDownList ddlOrgKuang;
        protected System.Web.UI.WebControls.DropDownList ddlOrgDui;
        protected System.Web.UI.WebControls.DropDownList ddlOrgUnit;
        protected System.Web.UI.WebControls.Button btnAddStim;
        protected System.Web.UI.WebControls.DropDownList ddlStimType;
        protected System.Web.UI.WebControls.Label lbMark;
        protected System.Web.UI.WebControls.TextBox tbWellCommonName;

        protected System.Web.UI.WebControls.Button btnDel;
        /// <summary>
        /// Holds the rows last bound to a grid by BindData or BindTempData. dgTemp_ItemDataBound
        /// also overwrites it with the stimulation-type list for each row.
        /// </summary>
        DataTable dt;
        /// <summary>
        /// Scratch table reused by every drop-down binding. Each use clears it and then replaces it
        /// with a fresh query result before binding.
        /// </summary>
        DataTable dt1;
        public Inj_Stim_Mon()
        {
        }
        /// <summary>
        /// Top-level stimulation types, meaning the codes exactly two characters long.
        /// getStimDateTable also stores the table in Session, which is where later requests read
        /// it.
        /// </summary>
        DataTable mainStimDT;
        /// <summary>
        /// All injection and shared stimulation types, with the code column aliased cd. The Session
        /// copy is filtered by code prefix to fill each row's sub-type list.
        /// </summary>
        DataTable stimDT;
        protected System.Web.UI.WebControls.Label lblHead;

        /// <summary>
        /// InitializeComponent must run before base.OnInit so that Page_Load is attached to Load
        /// before that event fires. The other handlers also need to be attached before postback
        /// events are raised.
        /// </summary>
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
            this.ddlOrgKuang.SelectedIndexChanged += new System.EventHandler(this.ddlOrgKuang_SelectedIndexChanged);
            this.ddlOrgDui.SelectedIndexChanged += new System.EventHandler(this.ddlOrgDui_SelectedIndexChanged);
            this.ddlOrgUnit.SelectedIndexChanged += new System.EventHandler(this.ddlOrgUnit_SelectedIndexChanged);
            this.ddlStimType.SelectedIndexChanged += new System.EventHandler(this.ddlStimType_SelectedIndexChanged);
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnAddStim.Click += new System.EventHandler(this.btnAddStim_Click);
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnInit.PreRender += new System.EventHandler(this.btnInit_PreRender);
            this.btnInit.Click += new System.EventHandler(this.btnInit_Click);
            this.dg.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.dg_PageIndexChanged);
            this.dg.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dg_ItemDataBound);
            this.dgTemp.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.dgTemp_PageIndexChanged);
            this.dgTemp.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dgTemp_ItemDataBound);
            this.Load += new System.EventHandler(this.Page_Load);

        }

        /// <summary>
        /// 页面加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Page_Load(object sender, System.EventArgs e)
        {

            // When the user has no organization and an error is reported, the page stops here. In
            // that case no list or grid is bound.
            UserInfo user = new Config().GetCurUser();
            if (user.OrgID == "" && user.Error.Length > 0)
            {
                return;
            }
            org_ID = user.OrgID;
            orgids = user.TeamIDs;

            // orginLevel is fixed at "10", so the else branch parses it and org_Level is 10. That
            // value sends BindDropDownList into its orgLevel == 10 branch.
            int org_Level = 10;

            string orginLevel = "10";
            if (orginLevel == null || orginLevel == "")
            {
                org_Level = 00;
                orginLevel = "10";
            }
            else
            {
                org_Level = int.Parse(orginLevel);
            }
            // Unless TeamIDs is exactly the two-quote literal, index 1 of the comma split is
            // taken. The list therefore needs at least two entries, and this step runs outside the
            // try block.
            if (orgids != "''")
            {
                string[] idss;
                idss = orgids.Split(new char[] { ',' });
                org = idss[1];
            }

            // Client-side confirmation for bulk delete. btnDel_Click separately requires
            // txtConfirmResult to read "OK" before it deletes anything.
            btnDel.Attributes.Add("onclick", "return ConfirmExecute('确实要删除选中的记录吗？');");
            try
            {
                // The lists and grid are filled only on the first request. Postbacks keep their
                // items and selections through view state, so filter choices survive between
                // requests.
                if (!IsPostBack)
                {
                    int minYear = 0;//所有数据中开始的年份
                    int curYear = DateTime.Now.Year;
                    // Finds the earliest completion year in the monthly table, returned as text by
                    // to_char. The text is then converted to a number.
                    string MinYearSql = "select min(to_char(COMPLETION_DATE,'yyyy')) from PC_INJ_WELL_STIM_MON";

                    using (OleDbDataReader reader = DBAccess.ExecuteReader(Config.EDMConnStr, CommandType.Text, MinYearSql))
                    {
                        while (reader.Read())
                        {
                            // MIN over an empty table yields a single NULL row, so minYear stays 0
                            // and the fallback range below is used.
                            if (!reader.IsDBNull(0))
                            {
                                minYear = Convert.ToInt16(reader.GetString(0));
                            }
                        }
                        reader.Close();
                    }

                    if (minYear != 0)
                    {
                        // Years run from the current year Y down to one year before the earliest
                        // data, newest first. If the earliest year is Y-2, the list is Y, Y-1,
                        // Y-2, Y-3.
                        for (int i = curYear; i >= minYear - 1; i--)
                        {
                            ListItem NewItem = new ListItem(i.ToString(), i.ToString());
                            ddlYear.Items.Add(NewItem);

                        }
                    }
                    else
                    {
                        // With no data at all, only the current and previous years are offered.
                        for (int i = curYear; i >= curYear - 1; i--)
                        {
                            ListItem NewItem = new ListItem(i.ToString(), i.ToString());
                            ddlYear.Items.Add(NewItem);
                        }
                    }

                    // The default selection is the previous month. In January that means December
                    // of the previous year, so the year changes too.
                    if (DateTime.Now.Month == 1)
                    {
                        ddlYear.SelectedValue = (curYear - 1).ToString();
                        ddlMon.SelectedValue = "12";
                    }
                    else
                    {
                        ddlYear.SelectedValue = (curYear).ToString();
                        // Month m maps to index m-2. When ddlMon holds months 1 to 12 in order
                        // from index 0, this selects the previous month; March (3) gives index 1,
                        // February.
                        ddlMon.SelectedIndex = DateTime.Now.Month - 2;
                    }

                    // Order matters here. strOrgID reads the organization lists, so they must be
                    // bound first. The site and type lists depend on that ID, and the Session
                    // tables must exist before dg_ItemDataBound runs inside BindData.
                    BindDropDownList(org_Level, org);
                    BindUnitDropdownList();
                    getStimDateTable();
                    BindData();
                }

            }
            catch (Exception ex)
            {
                AppFun.ErrorMsgTrans(ex.Message);
            }

        }
        /// <summary>
        /// Runs the SQL and returns true when the first column of the first row, as text, is
        /// anything other than "0". No rows gives false. Any failure is rethrown as a new Exception
        /// carrying only the message.
        /// </summary>
        protected static bool ExeSqlExist(string SqlStr)
        {
            using (OleDbConnection conn = new OleDbConnection(Config.EDMConnStr))
            {
                using (OleDbCommand cmd = new OleDbCommand(SqlStr, conn))
                {
                    try
                    {
                        conn.Open();
                        OleDbDataReader sdr = cmd.ExecuteReader();
                        // Only the first row is read; any further rows are ignored.
                        if (sdr.HasRows)
                        {
                            sdr.Read();
                            string reader0 = sdr.GetValue(0).ToString();
                            if (reader0 != "0")
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                    finally
                    {
                        cmd.Dispose();
                        conn.Close();
                    }
                }
            }
        }
        /// <summary>
        /// 绑定机构下拉框
        /// </summary>
        /// <param name="orgLevel">机构级别</param>
        /// <param name="org">机构ID</param>
        private void BindDropDownList(int orgLevel, string org)
        {
            string strSql = string.Empty;
            // Compared against 2 below to choose between a two-level layout (ddlOrgKuang above
            // ddlOrgDui) and a one-level layout where only ddlOrgDui is shown.
            int orgMaxLevel = EdmFun.MaxOrgLevel(org_ID);//最大组织级别

            if (orgLevel == 10)                                                         //油田级用户
            {
                if (orgMaxLevel > 2)                                                    //状态1       上面为新油组织结构判断条件，如果新油
                {
                    // Fills ddlOrgKuang with the user's direct child organizations in report
                    // order. A row with value "all" is put at index 0, so after binding
                    // ddlOrgKuang starts on "all".
                    strSql = "select org_id,org_name from pc_organization_t where parent_id=? order by report_sequ_num ";
                    if (dt1 != null) { dt1.Clear(); }
                    dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr,
                            CommandType.Text, strSql, new OleDbParameter("parent_id", org_ID));
                    if (dt1 != null && dt1.Rows.Count > 0)              //状态2      不是新油组织结构，并且机构级别为油田级用户
                    {
                        DataRow drAll = dt1.NewRow();
                        drAll[0] = "all";
                        drAll[1] = "所有";
                        dt1.Rows.InsertAt(drAll, 0);
                        ddlOrgKuang.DataSource = dt1;
                        ddlOrgKuang.DataTextField = "org_name";
                        ddlOrgKuang.DataValueField = "org_id";
                        ddlOrgKuang.DataBind();
                    }

                    // Right after binding, the first item ("all") is selected. When the list had
                    // rows, this branch loads the teams below the user's unit into ddlOrgDui.
                    if (ddlOrgKuang.SelectedValue == "all")                //如果迁移台区选择所有则选择油矿下的所有采油厂
                    {
                        // The hierarchical walk starts from the rows whose parent is org_ID, which
                        // are LEVEL 1. Keeping LEVEL=2 therefore yields the grandchildren of the
                        // user's organization. ddlOrgDui then gets those with an "all" top row,
                        // which strOrgID resolves to org_ID.
                        strSql = "select a.org_id,a.org_name,LEVEL  from pc_organization_t a where Level=2 start with a.parent_id=? connect by prior a.org_id=a.parent_id order by a.report_sequ_num";
                        if (dt1 != null) { dt1.Clear(); }
                        dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr,
                                CommandType.Text, strSql, new OleDbParameter("parent_id", org_ID));
                        if (dt1 != null && dt1.Rows.Count > 0)          //状态3
                        {
                            DataRow drAll = dt1.NewRow();
                            drAll[0] = "all";
                            drAll[1] = "所有";
                            dt1.Rows.InsertAt(drAll, 0);
                            ddlOrgDui.DataSource = dt1;
                            ddlOrgDui.DataTextField = "org_name";
                            ddlOrgDui.DataValueField = "org_id";
                            ddlOrgDui.DataBind();
                            return;
                        }
                    }
                }
                else                                                                  //状态4       
                {
                    // One-level layout: children of org_ID go into ddlOrgDui, and ddlOrgKuang is
                    // hidden and emptied.
                    strSql = "select org_id,org_name from pc_organization_t where parent_id=? order by report_sequ_num ";
                    if (dt1 != null) { dt1.Clear(); }
                    dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr,
                            CommandType.Text, strSql, new OleDbParameter("parent_id", org_ID));
                    if (dt1 != null && dt1.Rows.Count > 0)
                    {
                        DataRow drAll = dt1.NewRow();
                        // The top row carries org_ID itself rather than "all". With ddlOrgKuang
                        // empty, strOrgID falls to its third branch and still returns the user's
                        // organization when this row is chosen.
                        drAll[0] = org_ID;
                        drAll[1] = "所有";
                        dt1.Rows.InsertAt(drAll, 0);
                        ddlOrgDui.DataSource = dt1;
                        ddlOrgDui.DataTextField = "org_name";
                        ddlOrgDui.DataValueField = "org_id";
                        ddlOrgDui.DataBind();

                    }
                    ddlOrgKuang.Visible = false;
                    ddlOrgKuang.Items.Clear();//清除所有的选项
                    return;
                }

            }
            else if (orgLevel == 20 || orgLevel == 30)                           //区块用户
            {
                // Looks up the parent of org. If no row is found, parent_id stays empty and the
                // parent lookup below binds nothing.
                string parent_id = string.Empty;
                string strSql1 = "Select Parent_ID from pc_organization_t Where Org_ID = ?";
                using (OleDbDataReader redr = DBAccess.ExecuteReader(Config.EDMConnStr, CommandType.Text, strSql1, new OleDbParameter("org_id", org)))
                {
                    if (redr.HasRows)
                    {
                        redr.Read();
                        parent_id = redr.GetString(0);
                    }
                }

                // ddlOrgKuang shows only the parent organization and is disabled, so strOrgID sees
                // a concrete value there instead of "all".
                strSql = "select org_id,org_name from pc_organization_t where org_id=?";
                if (dt1 != null) { dt1.Clear(); }
                dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr,
                        CommandType.Text, strSql, new OleDbParameter("org_id", parent_id));
                if (dt1 != null && dt1.Rows.Count > 0)
                {
                    ddlOrgKuang.DataSource = dt1;
                    ddlOrgKuang.DataTextField = "org_name";
                    ddlOrgKuang.DataValueField = "org_id";
                    ddlOrgKuang.DataBind();
                }
                ddlOrgKuang.Enabled = false;

                // Level 20 lists every child of that parent in ddlOrgDui with an "all" row on top.
                // With ddlOrgDui on "all", strOrgID returns the parent's ID from ddlOrgKuang.
                if (orgLevel == 20)                                                                         //状态
                {
                    strSql = "select org_id,org_name from pc_organization_t where parent_id=? order by report_sequ_num ";
                    if (dt1 != null) { dt1.Clear(); }

                    dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr,
                            CommandType.Text, strSql, new OleDbParameter("parent_id", parent_id));

                    if (dt1 != null && dt1.Rows.Count > 0)
                    {
                        DataRow drAll = dt1.NewRow();
                        drAll[0] = "all";
                        drAll[1] = "所有";
                        dt1.Rows.InsertAt(drAll, 0);
                        ddlOrgDui.DataSource = dt1;
                        ddlOrgDui.DataTextField = "org_name";
                        ddlOrgDui.DataValueField = "org_id";
                        ddlOrgDui.DataBind();

                        return;
                    }
                }
                else                                                                      //状态
                {
                    // Level 30 shows only org itself in ddlOrgDui. strOrgID then returns org
                    // through its third branch.
                    strSql = "select org_id,org_name from pc_organization_t where org_id=?";
                    if (dt1 != null) { dt1.Clear(); }
                    dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr,
                            CommandType.Text, strSql, new OleDbParameter("org_id", org));
                    if (dt1 != null && dt1.Rows.Count > 0)
                    {
                        ddlOrgDui.DataSource = dt1;
                        ddlOrgDui.DataTextField = "org_name";
                        ddlOrgDui.DataValueField = "org_id";
                        ddlOrgDui.DataBind();
                    }
                }
            }
        }
        /// <summary>
        /// 获取选择的组织机构ID
        /// </summary>
        /// <returns></returns>
        private string strOrgID()
        {
            // Resolves the scope for every query. Both lists on "all" give org_ID. A concrete
            // ddlOrgKuang value with ddlOrgDui on "all" gives the ddlOrgKuang value. Any concrete
            // ddlOrgDui value wins. If ddlOrgDui is empty, or on "all" while ddlOrgKuang is empty,
            // the result is an empty string.
            string strOrgID = string.Empty;
            if (ddlOrgKuang.SelectedValue == "all" && ddlOrgDui.SelectedValue == "all")                 //油矿和采油厂是所有
            {
                strOrgID = org_ID;
            }
            else if (ddlOrgKuang.SelectedValue != "all" && ddlOrgDui.SelectedValue == "all" && ddlOrgKuang.Items.Count > 0)    //油矿为某个油矿，采油厂为所有
            {
                strOrgID = ddlOrgKuang.SelectedValue;
            }
            else if (ddlOrgDui.SelectedValue != "all")
            {
                strOrgID = ddlOrgDui.SelectedValue;
            }
            return strOrgID;
        }
        /// <summary>
        /// 绑定管理区下拉框DropDonw列表
        /// </summary>
        private void BindUnitDropdownList()
        {
            string strOrgID = string.Empty;             //机构ID
            strOrgID = this.strOrgID();                 //机构ID函数

            string strSql = string.Empty;               //SQL语句
            //绑定所属管理区DropdownList
            try
            {
                if (dt1 != null) { dt1.Clear(); }
                // Sites that have at least one well inside the selected organization's subtree.
                // DISTINCT removes the repeats caused by several wells sharing one site.
                string sql = @"select distinct a.site_id, a.site_name 
                        from cd_site_source a, cd_well_source b 
                      where b.org_id in (select org_id
                                         from pc_organization_t t 
                             start with t.org_id = ?
                             connect by prior t.org_id = t.parent_id)
                       and a.site_id = b.site_id   
                       ";
                dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, sql, new OleDbParameter("org_id", strOrgID));
                // When no site matches, ddlOrgUnit keeps whatever items it held before. It is
                // neither cleared nor rebound.
                if (dt1 != null && dt1.Rows.Count > 0)
                {
                    DataRow drAll = dt1.NewRow();
                    drAll[0] = "all";
                    drAll[1] = "所有区块";
                    dt1.Rows.InsertAt(drAll, 0);
                    ddlOrgUnit.DataSource = dt1;
                    ddlOrgUnit.DataTextField = "site_name";
                    ddlOrgUnit.DataValueField = "site_id";
                    ddlOrgUnit.DataBind();
                }
                //绑定所属措施类型DropdownList
                string strOrgType = ddlYear.SelectedValue + ddlMon.SelectedValue;
                string strYearMonth = "";
                // In staging mode the type list comes from types present in the staging table for
                // that month; otherwise it comes from the monthly table.
                if (lbMark.Text.Trim() == "1")
                {
                    strYearMonth = @"select distinct s.code, s.description from PC_INJ_WELL_STIM_CUR p, pk.pc_pk_stimu_type s 
                        where trim(p.stim_key_id)=trim(s.code)
                        and to_char(COMPLETION_DATE, 'YYYYMM') = ? 
                        order by s.description ";
                }
                else
                {
                    strYearMonth = @"select distinct s.code, s.description from PC_INJ_WELL_STIM_MON p, pk.pc_pk_stimu_type s 
                        where trim(p.stim_key_id)=trim(s.code)
                        and to_char(COMPLETION_DATE, 'YYYYMM') = ? 
                        order by s.description ";
                }
                if (dt1 != null) { dt1.Clear(); }
                dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strYearMonth, new OleDbParameter("year_month", strOrgType));
                // With no types for the month, the list is reset to a single "all" entry. BindData
                // and BindTempData then add no type filter.
                if (dt1 != null && dt1.Rows.Count > 0)
                {
                    DataRow drstimAll = dt1.NewRow();
                    drstimAll[0] = "all";
                    drstimAll[1] = "所有措施";
                    dt1.Rows.InsertAt(drstimAll, 0);
                    ddlStimType.DataSource = dt1;
                    ddlStimType.DataTextField = "description";
                    ddlStimType.DataValueField = "code";
                    ddlStimType.DataBind();
                }
                else
                {
                    ddlStimType.Items.Clear();
                    ListItem li = new ListItem("所有措施", "all");
                    ddlStimType.Items.Insert(0, li);
                }

            }
            catch (Exception ex)
            {
                AppFun.ErrorMsgTrans(ex.Message);
            }
        }
        /// <summary>
        /// Builds and runs the filtered query on PC_INJ_WELL_STIM_MON for the selected month and
        /// binds dg. It also enables or locks editing depending on whether that month is still
        /// open. Each optional filter adds one "?" to the SQL and one parameter, in the same order.
        /// </summary>
        private void BindData()
        {
            try
            {
                string year = ddlYear.SelectedValue;                    //选择年份
                string mon = ddlMon.SelectedValue;                      //选择月份
                string strOrgID = string.Empty;                         //机构ID
                strOrgID = this.strOrgID();                             //机构ID函数

                if (ddlOrgDui.SelectedItem != null)
                {
                    lblHead.Text = year + "年" + mon + "月" + EdmFun.GetOrgName(strOrgID) + " 注入井措施数据查询";
                }

                // Editing is open only for the current month and the month before. If now is month
                // 5, months 5 and 4 of this year are editable. In January, January of this year
                // and December of the previous year are.
                int ly = Convert.ToInt16(year);
                int lm = Convert.ToInt16(mon);
                //限制只允许修改当月的数据
                if (DateTime.Now.Month == 1)
                {
                    if ((ly == (DateTime.Now.Year - 1) && lm == 12) || (ly == DateTime.Now.Year && lm == 1))
                    {
                        btnInit.Enabled = true;
                        btnEdit.Enabled = true;
                        dg.Columns[11].Visible = true;      //显示修改按钮所在列
                    }
                    else
                    {
                        btnInit.Enabled = false;
                        btnEdit.Enabled = false;
                        dg.Columns[11].Visible = false;      //不显示修改按钮所在列

                    }
                }
                else
                {
                    if ((ly == DateTime.Now.Year && lm == DateTime.Now.Month) || (ly == DateTime.Now.Year && lm == DateTime.Now.Month - 1))
                    {
                        btnInit.Enabled = true;
                        btnEdit.Enabled = true;
                        dg.Columns[11].Visible = true;      //显示修改按钮所在列
                    }
                    else
                    {
                        btnInit.Enabled = false;
                        btnEdit.Enabled = false;
                        dg.Columns[11].Visible = false;      //不显示修改按钮所在列

                    }
                }

                // A filter is added only when a specific type or site is chosen. trim on both
                // sides tolerates padded codes.
                string strStimType = "";            //选择措施类型
                if (ddlStimType.SelectedValue != "all")
                {
                    strStimType = " And trim(p.stim_key_id) = ?";
                }

                string strWellUnit = "";            //选择管理区块

                if (ddlOrgUnit.SelectedValue != "all")
                {
                    strWellUnit = " And trim(d.site_id) = ?";
                }
                //查询条件****************
                string strWellName = "";            //选择井名
                // Uppercases the text only to decide which well column to search. The value bound
                // later is the trimmed text as typed.
                if (tbWellCommonName.Text.Trim() != "")
                {
                    //查询条件****************
                    string strAZ = "ASDFGHJKLZXCVBNMQWERTYUIOP";
                    string str语音二字大写站点 = "AOEIUVH";
                    string str数字 = "0123456789";
                    string str查询井号 = tbWellCommonName.Text.ToUpper();
                    if (str查询井号.Trim().Length > 1)
                    {
                        // First character a letter, and the second a digit or outside "AOEIUVH",
                        // searches well_desc. So "A1" and "BX" search well_desc.
                        if (strAZ.IndexOf(str查询井号.Substring(0, 1).ToUpper()) >= 0
                            && (str数字.IndexOf(str查询井号.Substring(1, 1)) >= 0 || str语音二字大写站点.IndexOf(str查询井号.Substring(1, 1)) < 0))
                        {
                            //站内井位编号
                            strWellName = " and d.well_desc LIKE '%' || ? || '%' ";
                        }
                        //全局井筒编号
                        else if (strAZ.IndexOf(str查询井号.Substring(0, 1).ToUpper()) >= 0 && str数字.IndexOf(str查询井号.Substring(1, 1)) < 0)
                        {
                            // Reached only when the first character is a letter and the second is
                            // a non-digit inside "AOEIUVH". For example, "BA" searches
                            // well_legal_name.
                            strWellName = " and d.well_legal_name LIKE '%' || ? || '%' ";
                        }
                        else  //井名
                        {
                            // A first character outside A–Z, such as a Chinese character, falls
                            // through to well_common_name.
                            strWellName = " and d.well_common_name LIKE '%' || ? || '%' ";
                        }
                    }
                    else  //井号是单字
                    {
                        //站内井位编号
                        if (strAZ.IndexOf(str查询井号.Trim().ToUpper()) >= 0)
                        {
                            // A single letter searches well_desc; any other single character
                            // searches well_common_name.
                            strWellName = " and d.well_desc LIKE '%' || ? || '%' ";
                        }
                        else  //井名
                        {
                            strWellName = " and d.well_common_name LIKE '%' || ? || '%' ";
                        }
                    }
                }

                string strWellStimMon = ddlYear.SelectedValue + ddlMon.SelectedValue;
                // Joins monthly records to their type description and well data, keeps wells whose
                // organization is in the subtree rooted at the selected org, and sorts by pinyin
                // of the common well name. Dates come back as 'yyyy-mm-dd hh24:mi:ss' text, which
                // the date-matching code elsewhere relies on.
                string strSql = @"select p.STIM_ID,
                                   p.WELL_ID,
                                   d.well_common_name,
                                   d.well_desc,
                                   to_char(START_DATE, 'yyyy-mm-dd hh24:mi:ss') START_DATE,
                                   to_char(COMPLETION_DATE, 'yyyy-mm-dd hh24:mi:ss') COMPLETION_DATE,
                                   STIM_KEY_ID,
                                   s.description as stimu_type,
                                   INJ_PRESSURE_PRE_STIM,
                                   INITIAL_INCR_INJ_WATER_DAILY,
                                   INJ_PROD_PRE_STIM_DAILY
                              from PC_INJ_WELL_STIM_MON p, pk.pc_pk_stimu_type s, cd_well_source d
                             where to_char(COMPLETION_DATE, 'YYYYMM') = ? 
                   "
                                        + strWellName
                               + @"   And p.well_id = d.well_id 
                   "
                                        + strStimType
                                        + strWellUnit
                               + @"   And trim(s.code) = trim(p.stim_key_id) 
                                    And d.Org_id in (SELECT t.org_id
                                                     FROM pc_organization_t t
                                                     START WITH t.org_id = ?
                                                      CONNECT BY PRIOR t.org_id = t.parent_id)
                               ORDER BY NLSSORT(d.well_common_name,'NLS_SORT=SCHINESE_PINYIN_M')
                  ";
                // OleDb binds "?" placeholders by position, not by name. The list must follow
                // their order in the SQL: month, well name, type, site, then org.
                ArrayList prams = new ArrayList();
                prams.Add(new OleDbParameter("year_month", strWellStimMon));
                if (strWellName != "")
                {
                    prams.Add(new OleDbParameter("well_name", tbWellCommonName.Text.Trim()));
                }
                if (strStimType != "")
                {
                    prams.Add(new OleDbParameter("stim_key_id", ddlStimType.SelectedValue.Trim()));
                }
                if (strWellUnit != "")
                {
                    prams.Add(new OleDbParameter("site_id", ddlOrgUnit.SelectedValue.Trim()));
                }
                prams.Add(new OleDbParameter("org_id", strOrgID));
                dt = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strSql, (OleDbParameter[])prams.ToArray(typeof(OleDbParameter)));
                // Page clamping. With 45 rows and page index 3, 45/20 = 2 is less than 3, so the
                // index resets to 0. Zero rows also resets it.
                dg.DataSource = dt;
                // 当前页  等于 总记录数/Pagerow   时 重设当前页。
                if (dt.Rows.Count == 0 || (dt.Rows.Count) / PAGEROW < dg.CurrentPageIndex)
                {
                    dg.CurrentPageIndex = 0;
                }
                // Steps back one page when the row count is an exact multiple that lands one past
                // the last page. With 40 rows on index 2, 40 % 20 == 0 and 40 / 20 == 2, so the
                // index becomes 1.
                if ((dg.CurrentPageIndex > 0) && (dt.Rows.Count) % PAGEROW == 0 && (dt.Rows.Count) / PAGEROW == dg.CurrentPageIndex)
                {
                    dg.CurrentPageIndex -= 1;
                }
                dg.DataBind();
                // Remembers the month actually bound. btnDel_Click deletes within this month even
                // if the drop-downs have changed since.
                ViewState["YearMon"] = strWellStimMon;
            }
            catch (Exception ex)
            {
                AppFun.ErrorMsgTrans(ex.Message);
            }
        }

        /// <summary>
        /// 绑定临时表数据DataGrid
        /// </summary>
        private void BindTempData()
        {
            //************
            string strOrgID = string.Empty;          //机构ID
            // Same filters and well-name rules as BindData, but reading the staging table
            // PC_INJ_WELL_STIM_CUR and binding dgTemp. The heading is set before the try block.
            strOrgID = this.strOrgID();                        //机构ID函数
            if (ddlOrgDui.SelectedItem != null)
            {
                lblHead.Text = ddlYear.SelectedValue + "年" + ddlMon.SelectedValue + "月" + EdmFun.GetOrgName(strOrgID) + " 注入井措施数据保存";
            }
            //************
            //数据库操作类型
            try
            {
                string strWellStimMon = ddlYear.SelectedValue + ddlMon.SelectedValue;       //年月
                string strStimType = "";            //选择措施类型
                if (ddlStimType.SelectedValue != "all")
                {
                    strStimType = " And trim(p.stim_key_id) = ?";
                }

                //查询条件****************
                string strWellUnit = "";            //选择管理区块

                if (ddlOrgUnit.SelectedValue != "all")
                {
                    strWellUnit = " And trim(d.site_id) = ?";
                }
                string strWellName = "";
                if (tbWellCommonName.Text.Trim() != "")
                {
                    //查询条件****************
                    string strAZ = "ASDFGHJKLZXCVBNMQWERTYUIOP";
                    string str语音二字大写站点 = "AOEIUVH";
                    string str数字 = "0123456789";
                    string str查询井号 = tbWellCommonName.Text.ToUpper();
                    if (str查询井号.Trim().Length > 1)
                    {
                        if (strAZ.IndexOf(str查询井号.Substring(0, 1).ToUpper()) >= 0
                            && (str数字.IndexOf(str查询井号.Substring(1, 1)) >= 0 || str语音二字大写站点.IndexOf(str查询井号.Substring(1, 1)) < 0))
                        {
                            //站内井位编号
                            strWellName = " and d.well_desc LIKE '%' || ? || '%' ";
                        }
                        //全局井筒编号
                        else if (strAZ.IndexOf(str查询井号.Substring(0, 1).ToUpper()) >= 0 && str数字.IndexOf(str查询井号.Substring(1, 1)) < 0)
                        {
                            strWellName = " and d.well_legal_name LIKE '%' || ? || '%' ";
                        }
                        else  //井名
                        {
                            strWellName = " and d.well_common_name LIKE '%' || ? || '%' ";
                        }
                    }
                    else  //井号是单字
                    {
                        //站内井位编号
                        if (strAZ.IndexOf(str查询井号.Trim().ToUpper()) >= 0)
                        {
                            strWellName = " and d.well_desc LIKE '%' || ? || '%' ";
                        }
                        else  //井名
                        {
                            strWellName = " and d.well_common_name LIKE '%' || ? || '%' ";
                        }
                    }

                }
                //**************
                string strSql = @"select stim_id,
                               p.WELL_ID,
                               well_desc,
                               d.well_common_name,
                               to_char(START_DATE, 'yyyy-mm-dd hh24:mi:ss') START_DATE,
                               to_char(COMPLETION_DATE, 'yyyy-mm-dd hh24:mi:ss') COMPLETION_DATE,
                               STIM_KEY_ID,
                               s.description as stimu_type,
                               INJ_PRESSURE_PRE_STIM,
                               INITIAL_INCR_INJ_WATER_DAILY,
                               INJ_PROD_PRE_STIM_DAILY
                          from PC_INJ_WELL_STIM_CUR p, pk.pc_pk_stimu_type s, cd_well_source d
                         where to_char(COMPLETION_DATE, 'YYYYMM') = ? "
                                + strWellName
                               + @"  And p.well_id = d.well_id
                            " + strStimType
                            + strWellUnit
                               + @"   And trim(s.code) = trim(p.stim_key_id) 
                                    And d.Org_id in (SELECT t.org_id
                                                    FROM pc_organization_t t
                                                    START WITH t.org_id = ?
                                                     CONNECT BY PRIOR t.org_id = t.parent_id)
                               ORDER BY NLSSORT(d.well_common_name,'NLS_SORT=SCHINESE_PINYIN_M')
                               " 
                               ;
            
                ArrayList prams = new ArrayList();
                prams.Add(new OleDbParameter("year_month", strWellStimMon));
                if (strWellName != "")
                {
                    prams.Add(new OleDbParameter("well_name", tbWellCommonName.Text.Trim()));
                }
                if (strStimType != "")
                {
                    prams.Add(new OleDbParameter("stim_key_id", ddlStimType.SelectedValue.Trim()));
                }
                if (strWellUnit != "")
                {
                    prams.Add(new OleDbParameter("site_id", ddlOrgUnit.SelectedValue.Trim()));
                }
                prams.Add(new OleDbParameter("org_id", strOrgID));
                dt = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strSql, (OleDbParameter[])prams.ToArray(typeof(OleDbParameter)));
                 dgTemp.DataSource = dt;
                // Only the first of BindData's two page checks is applied here. An exact-multiple
                // row count can therefore keep a page index one past the last full page.
                if (dt.Rows.Count == 0 || (dt.Rows.Count)/PAGEROW < dgTemp.CurrentPageIndex)
                {
                    dgTemp.CurrentPageIndex = 0;
                }
                dgTemp.DataBind();
                // Popup handlers are attached after binding because AddClickEvent walks the
                // freshly created dgTemp items.
                AddClickEvent();
            }
            catch (Exception ex)
            {
                AppFun.ErrorMsgTrans(ex.Message);
            }
        }

        // 事件
        /// <summary>
        /// 查询事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, System.EventArgs e)
        {
            // Each new query restarts at page 0 in whichever grid the current mode shows.
            if (lbMark.Text.Trim() != "1")
            {
                dg.CurrentPageIndex = 0;
                BindData();
            }
            else
            {
                dgTemp.CurrentPageIndex = 0;
                BindTempData();
            }
        }

        /// <summary>
        /// 数据初始化(生成数据到临时表)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInit_Click(object sender, System.EventArgs e)
        {
            //************
            string strOrgID = string.Empty;          //机构ID
            // The scope is read before the confirmation check. Without "OK" in txtConfirmResult
            // nothing further happens.
            strOrgID = this.strOrgID();                        //机构ID函数
            //**************
            if (this.txtConfirmResult.Text != "OK") return;
            // The mode switches to staging before the procedure runs. If the procedure fails, the
            // page still shows the staging controls.
            lbMark.Text = "1";               //**********
            SetCtlVisible(true);
            System.Decimal SUCCESS_ROWS = 0;
            System.Decimal ALL_ROWS = 0;
            string sSelect_Month = ddlYear.SelectedValue + ddlMon.SelectedValue;

            // The verbatim string yields the procedure name wrapped in double quotes, a quoted
            // identifier.
            string sProName = @"""P_WELL_INJ_STIM_INIT""";
            OleDbParameter[] prams =
                 {
                     new OleDbParameter("ORG_ID_IN",OleDbType.VarChar,4000),
                     new OleDbParameter("SELECT_MONTH",OleDbType.VarChar,4000),
                     new OleDbParameter("v_result",OleDbType.Numeric, 22, ParameterDirection.Output,false,((System.Byte)(0)),((System.Byte)(0)),"", DataRowVersion.Current,null),
                     new OleDbParameter("v_message",OleDbType.Char, 200,ParameterDirection.Output,false,((System.Byte)(0)),((System.Byte)(0)),"", DataRowVersion.Current,null)
                 };

            prams[0].Value = strOrgID;
            prams[1].Value = sSelect_Month;
            // The two output parameters get starting values. Their values after the call are not
            // read.
            prams[2].Value = SUCCESS_ROWS;
            prams[3].Value = ALL_ROWS;

            using (OleDbConnection conn = new OleDbConnection(Config.EDMConnStr))
            {
                conn.Open();
                // The procedure runs inside a transaction that is committed only on success. The
                // staging grid is rebound only after that commit.
                using (OleDbTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        DBAccess.ExecuteNonQuery(trans, CommandType.StoredProcedure, sProName, prams);
                        trans.Commit();
                        BindTempData();
                    }
                    catch (Exception ex)
                    {
                        // On failure the transaction is rolled back and the message is shown. The
                        // grid is not rebound.
                        trans.Rollback();
                        MessageBox.Show(ex.Message);
                    }
                }
            }

        }

        /// <summary>
        /// 添加修井事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Copies each checked staging row into the monthly table. Each row is written by
                // its own statement, so an exception partway through leaves the earlier rows
                // written.
                foreach (DataGridItem dgItem in dgTemp.Items)
                {
                    CheckBox ck = (CheckBox)dgItem.FindControl("chkExport");
                    if (ck.Checked)
                    {
                        string strWellId = dgItem.Cells[2].Text.Trim();      //井控制ID
                        string strStimId = dgItem.Cells[3].Text.Trim();      //措施ID
                        string strStimKeyCode = dgItem.Cells[4].Text.Trim();  //措施KEY
                        string strCompletionDate = ((Label)dgItem.FindControl("lblCompletionDate")).Text.Trim();
                        string strStartDate = ((Label)dgItem.FindControl("lblStartDate")).Text.Trim();
                        string strInjPreStim = ((TextBox)dgItem.FindControl("txtInjPressurePreStim")).Text.Trim();       //注入压力
                        string strInjProdStim = ((TextBox)dgItem.FindControl("txtInjProdPreStimDaily")).Text.Trim();     //注入量
                        string strIncrInjWater = ((TextBox)dgItem.FindControl("txtIncrInjWater")).Text.Trim();           //增注量
                        // Only whether a row exists matters here: same well, stim key and
                        // completion date. The completion date is compared as formatted text, so
                        // the label must keep the 'yyyy-mm-dd hh24:mi:ss' form that BindTempData
                        // produces.
                        string editData = @"select well_id,
                                   stim_id,
                                   stim_key_id,
                                   START_DATE,
                                   completion_date,
                                   inj_pressure_pre_stim inj_prod_pre_stim_daily
                              from PC_INJ_WELL_STIM_MON
                             where well_id = ?
                               and stim_key_id = ?
                               and to_char(completion_date, 'yyyy-mm-dd hh24:mi:ss') =
                                   ?
                                  ";

                        // The reader is closed just before the write, after HasRows has chosen
                        // between UPDATE and INSERT.
                        OleDbDataReader reader = DBAccess.ExecuteReader(Config.EDMConnStr, CommandType.Text, editData,
                            new OleDbParameter("well_id", strWellId),
                            new OleDbParameter("stim_key_id", strStimKeyCode),
                            new OleDbParameter("completion_date", strCompletionDate));

                        string strInsert;
                        OleDbParameter[] insertPrams;
                        // An existing monthly row gets only its three measured values updated.
                        // Otherwise a full new row is inserted, converting both date texts back
                        // with to_date in the same format.
                        if (reader.HasRows)
                        {
                            strInsert = @"UPDATE PC_INJ_WELL_STIM_MON
                                           SET inj_pressure_pre_stim = ?,
                                           inj_prod_pre_stim_daily  = ?,
                                           INITIAL_INCR_INJ_WATER_DAILY  = ?
                                          where well_id = ?
                                           and stim_key_id = ?
                                           and to_char(completion_date, 'yyyy-mm-dd hh24:mi:ss') =
                                           ?
                                          ";
                            insertPrams = new OleDbParameter[]
                                {
                                    new OleDbParameter("inj_pressure_pre_stim", strInjPreStim),
                                    new OleDbParameter("inj_prod_pre_stim_daily", strInjProdStim),
                                    new OleDbParameter("initial_incr_inj_water_daily", strIncrInjWater),
                                    new OleDbParameter("well_id", strWellId),
                                    new OleDbParameter("stim_key_id", strStimKeyCode),
                                    new OleDbParameter("completion_date", strCompletionDate)
                                };
                        }
                        else
                        {
                            strInsert = @"INSERT into PC_INJ_WELL_STIM_MON
                                            (well_id,
                                             stim_id,
                                             stim_key_id,
                                             START_DATE,
                                             completion_date,
                                             inj_pressure_pre_stim,
                                             INITIAL_INCR_INJ_WATER_DAILY,
                                             inj_prod_pre_stim_daily)
                                          values
                                            (?,
                                             ?,
                                             ?,
                                              to_date(?, 'yyyy-mm-dd hh24:mi:ss'),
                                              to_date(?, 'yyyy-mm-dd hh24:mi:ss'),
                                              ?,
                                              ?,
                                              ?)
                                          ";
                            insertPrams = new OleDbParameter[]
                                {
                                    new OleDbParameter("well_id", strWellId),
                                    new OleDbParameter("stim_id", strStimId),
                                    new OleDbParameter("stim_key_id", strStimKeyCode),
                                    new OleDbParameter("start_date", strStartDate),
                                    new OleDbParameter("completion_date", strCompletionDate),
                                    new OleDbParameter("inj_pressure_pre_stim", strInjPreStim),
                                    new OleDbParameter("initial_incr_inj_water_daily", strIncrInjWater),
                                    new OleDbParameter("inj_prod_pre_stim_daily", strInjProdStim)
                                };
                        }
                        // Closing the reader frees its connection before the write runs.
                        reader.Close();
                        DBAccess.ExecuteNonQuery(Config.EDMConnStr, CommandType.Text, strInsert, insertPrams);
                     }
                     
                }

            }
            catch (Exception ex)
            {
                AppFun.ErrorMsgTrans(ex.Message);
            }
        }

        /// <summary>
        /// 全选或者全不选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void cbALL_CheckedChanged(object sender, System.EventArgs e)
        {
            // Checks or clears every chkExport box in dgTemp to match the header checkbox.
            CheckBox cb = sender as CheckBox;
            if (cb != null)
            {
                foreach (DataGridItem dgi in dgTemp.Items)
                {
                    CheckBox ck = (CheckBox)dgi.FindControl("chkExport");
                    ck.Checked = cb.Checked;
                }
            }
        }

        /// <summary>
        ///  保存事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // Staging mode updates the staging table; any other mode updates the monthly table.
            // Both go row by row.
            if (lbMark.Text.Trim() == "1")
            {
                //临时表
                try
                {
                    // Every staging row is written, not just checked ones. Each row is matched by
                    // well_id in cell 2 and stim_id in cell 3.
                    foreach (DataGridItem dgItem in dgTemp.Items)       //注入井修井临时表
                    {
                        string strWellId = dgItem.Cells[2].Text.Trim();      //井ID
                        string strStimId = dgItem.Cells[3].Text.Trim();      //措施ID
                        string strInjProStim = ((TextBox)dgItem.FindControl("txtInjPressurePreStim")).Text.Trim();
                        string strInjProdStimDaily = ((TextBox)dgItem.FindControl("txtInjProdPreStimDaily")).Text.Trim();
                        string strIncrInjWater = ((TextBox)dgItem.FindControl("txtIncrInjWater")).Text.Trim();
                        string upData = @"  UPDATE PC_INJ_WELL_STIM_CUR
                                           SET INJ_PROD_PRE_STIM_DAILY  = ? ,
                                          inj_pressure_pre_stim  = ? ,
                                              INITIAL_INCR_INJ_WATER_DAILY  = ?
                               where 
                                          well_id = ?
                            and stim_id = ?";
                        // Parameter order follows the "?" order: daily injection, pressure,
                        // increase, well_id, stim_id.
                        DBAccess.ExecuteNonQuery(Config.EDMConnStr, CommandType.Text, upData,
                            new OleDbParameter("inj_prod_pre_stim_daily", strInjProdStimDaily),
                            new OleDbParameter("inj_pressure_pre_stim", strInjProStim),
                            new OleDbParameter("initial_incr_inj_water_daily", strIncrInjWater),
                            new OleDbParameter("well_id", strWellId),
                            new OleDbParameter("stim_id", strStimId));
                    }
                    // After rebinding, SetCtlEnable(false) relocks editing. Save and Cancel are
                    // then re-enabled, so the staging buttons stay usable.
                    BindTempData();
                    SetCtlEnable(false);
                    btnSave.Enabled = true;
                    btnCancel.Enabled = true;
                }
                catch (Exception ex)
                {
                    AppFun.ErrorMsgTrans(ex.Message);
                }
            }
            else
            {
                try
                {
                    // Saves every row on the visible dg page, including the stimulation key picked
                    // in each row's sub-type list.
                    foreach (DataGridItem dgItem in dg.Items)       //注入井修井
                    {
                        string strWellId = dgItem.Cells[2].Text.Trim();
                        string strStimId = dgItem.Cells[3].Text.Trim();
                        string strInjProStim = ((TextBox)dgItem.FindControl("tbInjPressure")).Text.Trim();              //注入压力
                        string strInjProdStimDaily = ((TextBox)dgItem.FindControl("tbInjDaily")).Text.Trim();           //注入量
                        string strIncrInjWater = ((TextBox)dgItem.FindControl("tbInjIncrDail1")).Text.Trim();           //增注量
                        // The key comes from the sub-type list that dg_ItemDataBound and
                        // stimDropList_SelectedIndexChanged fill, so it is always a full code
                        // rather than a two-character prefix.
                        string strStimKey = ((DropDownList)dgItem.FindControl("stimTypeDropList")).SelectedValue.Trim();      //措施KEY
                        string upData = @"  UPDATE PC_INJ_WELL_STIM_MON
                                           SET INJ_PROD_PRE_STIM_DAILY  = ? ,
                                          inj_pressure_pre_stim  = ? ,
                                               INITIAL_INCR_INJ_WATER_DAILY  = ?,
                                     stim_key_id  = ?
                               where 
                                          well_id = ?
                            and stim_id = ?";
                        DBAccess.ExecuteNonQuery(Config.EDMConnStr, CommandType.Text, upData,
                            new OleDbParameter("inj_prod_pre_stim_daily", strInjProdStimDaily),
                            new OleDbParameter("inj_pressure_pre_stim", strInjProStim),
                            new OleDbParameter("initial_incr_inj_water_daily", strIncrInjWater),
                            new OleDbParameter("stim_key_id", strStimKey),
                            new OleDbParameter("well_id", strWellId),
                            new OleDbParameter("stim_id", strStimId));
                    }
                    // Rebinding dg rebuilds its rows. boolEditButton(false) then shows the normal
                    // buttons again.
                    BindData();
                    boolEditButton(false);
                }
                catch (Exception ex)
                {
                    AppFun.ErrorMsgTrans(ex.Message);
                }
            }
        }
        #region 修改方法
        /// <summary>
        /// 控制修改按钮是否显示
        /// </summary>
        /// <param name="V"></param>
        private void boolEditButton(bool V)
        {
            // true shows only Save and Cancel for edit mode. false shows Edit, Add, Delete and
            // Init instead.
            btnEdit.Visible = !V;
            btnAddStim.Visible = !V;
            btnDel.Visible = !V;
            btnInit.Visible = !V;
            btnSave.Visible = V;
            btnCancel.Visible = V;
        }

        /// <summary>
        /// 所有导入按钮的可见性
        /// </summary>
        /// <param name="bVis"></param>
        private void SetCtlVisible(bool bVis)
        {
            // true shows the staging grid with its Add, Save and Return buttons and hides the main
            // grid and its buttons. false does the reverse.
            btnAdd.Visible = bVis;
            btnSave.Visible = bVis;
            btnReturn.Visible = bVis;
            dgTemp.Visible = bVis;

            btnDel.Visible = !bVis;
            btnEdit.Visible = !bVis;
            btnInit.Visible = !bVis;
            btnAddStim.Visible = !bVis;
            dg.Visible = !bVis;

        }
        /// <summary>
        /// 作业类型是否可操作
        /// </summary>
        /// <param name="bSta"></param>
        private void boolEdit(bool bSta)
        {
            // For each dg row, true swaps the read-only labels for the type drop-downs and the
            // three value text boxes. false swaps back.
            foreach (DataGridItem di in dg.Items)
            {
                ((Label)di.FindControl("lbStimType")).Visible = !bSta;
                ((DropDownList)di.FindControl("stimDropList")).Visible = bSta;
                ((DropDownList)di.FindControl("stimTypeDropList")).Visible = bSta;
                ((Label)di.FindControl("lbInjPressure")).Visible = !bSta;
                ((TextBox)di.FindControl("tbInjPressure")).Visible = bSta;
                ((Label)di.FindControl("lbInjDaily")).Visible = !bSta;
                ((TextBox)di.FindControl("tbInjDaily")).Visible = bSta;
                ((Label)di.FindControl("lbInjIncrDaily")).Visible = !bSta;
                ((TextBox)di.FindControl("tbInjIncrDail1")).Visible = bSta;             
            }
        }

        /// <summary>
        /// 取消临时表操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // In staging, cancel reloads the stored values and relocks the controls. Otherwise it
            // leaves row edit mode and removes the well-name popups.
            if (lbMark.Text.Trim().ToUpper() == "1")
            {
                BindTempData();
                SetCtlEnable(false);
                btnSave.Enabled = true;
                btnCancel.Enabled = true;
            }
            else
            {
                boolEdit(false);
                boolEditButton(false);
                RemoveClickEventStim();
            }
        }
        #endregion


        protected void btnDel_OnPreRender(object sender, System.EventArgs e)
        {
            // The script's result is returned from onclick. A false return stops the button's
            // submit in the browser.
            Button ob = (Button)sender;
            ob.Attributes.Add("onclick", "return PopupConfirm('确实要删除这条记录吗？');");
        }


        /// <summary>
        /// 显修井事件
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void dg_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            // Rebinding is needed after a page change because the grid keeps no data of its own
            // between requests.
            dg.CurrentPageIndex = e.NewPageIndex;
            BindData();
        }

        /// <summary>
        /// DataGrid 绑定数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dg_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
        {
            try
            {
                ////合理性判断   当数据项为 专有样式
                if (e.Item.ItemType == ListItemType.AlternatingItem ||
                     e.Item.ItemType == ListItemType.Item)
                {
                    // 序号
                    if (e.Item.ItemIndex != -1)
                    {
                        // Row number across pages, for example item 0 on page index 2 shows 2 * 20
                        // + 0 + 1 = 41.
                        e.Item.Cells[1].Text = Convert.ToString(dg.CurrentPageIndex * PAGEROW + e.Item.ItemIndex + 1);
                    }
                    string stimType = string.Empty;                     //措施类型
                    Label lbStimType = (Label)e.Item.FindControl("lbStimKeyId");
                    if (lbStimType != null)
                    {
                        stimType = lbStimType.Text.Trim();
                    }
                    if (stimType != null && stimType.Length > 0)
                    {
                        DropDownList ddlMain = (DropDownList)e.Item.FindControl("stimDropList");
                        DropDownList ddlSub = (DropDownList)e.Item.FindControl("stimTypeDropList");
                        DataRow[] dr = null;
                        // The main-type list is read from Session because the instance fields are
                        // filled only on the first request.
                        ddlMain.DataSource = (DataTable)Session["mainStimDT"];

                        ddlMain.DataTextField = "description";
                        ddlMain.DataValueField = "code";
                        ddlMain.DataBind();

                        // The first two characters of the row's key pick the main type. The key
                        // must therefore be at least two characters long and its prefix must exist
                        // in the main list.
                        string str = stimType.Substring(0, 2);
                        ddlMain.Items.FindByValue(str).Selected = true;

                        dr = null;
                        // Sub-types are the codes that begin with the same two characters. For a
                        // key "AB12" the filter is "cd like 'AB%'", and the row's own key is then
                        // selected.
                        dr = ((DataTable)Session["stimDT"]).Select("   cd like '" + str + "%' ");
                        foreach (DataRow orgdr in dr)
                        {
                            ddlSub.Items.Add(new ListItem(orgdr[1].ToString(), orgdr[0].ToString()));
                        }
                        ddlSub.Items.FindByValue(stimType).Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                AppFun.ErrorMsgTrans(ex.Message);
            }

        }


        /// <summary>
        /// 创建措施类型datatable
        /// </summary>
        private void getStimDateTable()
        {
            // The code is aliased cd because the Session filters in dg_ItemDataBound and
            // stimDropList_SelectedIndexChanged select on that name.
            string strSql = @" SELECT DISTINCT code cd,description  FROM  pk.pc_pk_stimu_type   WHERE well_type in ('INJ','PUB')  ";

            stimDT = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strSql, null);
            Session["stimDT"] = stimDT;
            // Codes exactly two characters long are the main types, ordered by code.
            strSql = @" SELECT DISTINCT code,description  FROM  pk.pc_pk_stimu_type   WHERE well_type in ('INJ','PUB')   AND LENGTH(code)=2   ORDER BY 1";

            mainStimDT = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strSql, null);
            Session["mainStimDT"] = mainStimDT;
        }

        /// <summary>
        /// 定制的修井临时表分页事件
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void dgTemp_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            try
            {
                // Sets the new page and rebinds the staging grid; errors are passed to
                // AppFun.ErrorMsgTrans.
                dgTemp.CurrentPageIndex = e.NewPageIndex;
                BindTempData();
            }
            catch (Exception ex)
            {
                AppFun.ErrorMsgTrans(ex.Message);
            }
        }
        /// <summary>
        /// 临时表绑定数据操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgTemp_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
        {
            try
            {
                //序号
                if (e.Item.ItemIndex != -1)
                {
                    // Same numbering as the main grid but using dgTemp's page index. Header and
                    // footer items have ItemIndex -1 and are skipped.
                    e.Item.Cells[1].Text = Convert.ToString(dgTemp.CurrentPageIndex * PAGEROW + e.Item.ItemIndex + 1);
                }
            }
            catch (Exception ex)
            {
                AppFun.ErrorMsgTrans(ex.Message);
            }
            string stimTypeEdit = "";
            if (e.Item.ItemType == ListItemType.AlternatingItem ||
                    e.Item.ItemType == ListItemType.Item)
            {
                string strSql = string.Empty;
                DropDownList ddlStimTypeEdit = (DropDownList)e.Item.FindControl("ddlStimTypeEdit");
                // Runs one type query for every data row bound, and stores the result in the
                // shared dt field.
                strSql = "select distinct s.code, s.description from pk.pc_pk_stimu_type s where well_type in ('PUB','INJ') order by s.description";
                dt = DBAccess.ExecuteDataTable(Config.EDMConnStr,
                     CommandType.Text, strSql, null);
                if (dt != null && dt.Rows.Count > 0)
                {
                    ddlStimTypeEdit.DataSource = dt;
                    ddlStimTypeEdit.DataTextField = "description";
                    ddlStimTypeEdit.DataValueField = "code";
                    ddlStimTypeEdit.DataBind();

                    // The row's type is matched by its description text, not its code, to
                    // preselect the entry.
                    stimTypeEdit = ((Label)e.Item.FindControl("lblStimuType")).Text.Trim();
                    if (stimTypeEdit != "")
                    {
                        ddlStimTypeEdit.Items.FindByText(stimTypeEdit).Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Click事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInit_PreRender(object sender, System.EventArgs e)
        {
            // Attached at every render. btnInit_Click checks txtConfirmResult for "OK" rather than
            // relying on this script's return value.
            btnInit.Attributes.Add("onclick", "ConfirmExecute('确实要重新初始化措施数据吗？');");
        }

        /// <summary>
        /// 修改按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            if (lbMark.Text.Trim().ToUpper() == "1")
            {
                // The site and type lists are rebound only when the staging controls are not yet
                // shown.
                if (!btnAdd.Visible)
                {
                    BindUnitDropdownList();
                }
                SetCtlEnable(true);
                SetCtlVisible(true);
                BindTempData();
                // SetGrid runs after BindTempData because it changes the rows just created;
                // rebinding would create fresh rows and lose the change.
                SetGrid(true);
            }
            else
            {
                // Main mode: rebind first, then turn on row editors, switch the buttons and attach
                // the well-name popups to the new rows.
                BindData();
                boolEdit(true);
                boolEditButton(true);
                AddClickEventStim();
            }
        }

        /// <summary>
        /// 控制控件是否可用
        /// </summary>
        /// <param name="bStatus"></param>
        private void SetCtlEnable(bool bStatus)
        {
            // true locks every filter and Return and Add while staged values are edited, leaving
            // only Save and Cancel active.
            btnSave.Enabled = bStatus;
            btnEdit.Enabled = !bStatus;
            btnCancel.Enabled = bStatus;
            ddlOrgKuang.Enabled = !bStatus;
            ddlOrgDui.Enabled = !bStatus;
            ddlOrgUnit.Enabled = !bStatus;
            ddlStimType.Enabled = !bStatus;
            ddlYear.Enabled = !bStatus;
            ddlMon.Enabled = !bStatus;
            btnReturn.Enabled = !bStatus;
            btnAdd.Enabled = !bStatus;
            // The site and type lists are hidden whenever Add is disabled, i.e. during editing.
            ddlOrgUnit.Visible = btnAdd.Enabled;
            ddlStimType.Visible = btnAdd.Enabled;
        }

        /// <summary>
        /// 修改临时表操作
        /// </summary>
        /// <param name="bStatus"></param>
        private void SetGrid(bool bStatus)
        {
            try
            {
                // true swaps the daily injection and increase labels for their text boxes in every
                // staging row. false restores the labels.
                foreach (DataGridItem dgItem in dgTemp.Items)
                {
                    Label lbPressurePreStim = ((Label)dgItem.FindControl("lblInjPressurePreStim"));
                    Label lbInjPreStim = ((Label)dgItem.FindControl("lblInjProdPreStimDaily"));
                    Label lbIncrInjWater = ((Label)dgItem.FindControl("lblIncrInjWater"));

                    TextBox tbPressurePreStim = (TextBox)dgItem.FindControl("txtInjPressurePreStim");
                    TextBox tbInjPreStim = ((TextBox)dgItem.FindControl("txtInjProdPreStimDaily"));
                    TextBox tbIncrWater = ((TextBox)dgItem.FindControl("txtIncrInjWater"));

                    lbInjPreStim.Visible = !bStatus;
                    lbIncrInjWater.Visible = !bStatus;

                    tbInjPreStim.Visible = bStatus;
                    tbIncrWater.Visible = bStatus;

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// 开启操作
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void dgTemp_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            // Shows the staging controls for any command, including the "WellName" one.
            SetCtlVisible(true);
            if (e.CommandName == "WellName")
            {
                SetCtlVisible(true);
            }
        }

        /// <summary>
        /// 返回事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReturn_Click(object sender, System.EventArgs e)
        {
            // Resetting lbMark to "0" returns every mode check to the main grid, which is then
            // reloaded.
            lbMark.Text = "0";
            SetCtlVisible(false);
            BindData();
        }

        /// <summary>
        /// 绑定临时表增加弹出关键字形效果，除去外层显示大小
        /// </summary>
        private void AddClickEvent()
        {
            string strRiQi = "";

            foreach (DataGridItem dgi in dgTemp.Items)
            {
                Label lbwellName = (Label)dgi.FindControl("lbWellName");

                // Cell 6 supplies the first value passed to the popup script; it is taken as plain
                // cell text.
                string strWaterID = dgi.Cells[6].Text.Trim();
                // Turns 'yyyy-mm-dd ...' into 'yyyymmdd'. For example "2x2x-03-05 10:00:00" gives
                // its first ten characters with dashes removed, 8 digits. The start date label
                // must have at least 10 characters.
                strRiQi = ((Label)dgi.FindControl("lblStartDate")).Text.Substring(0, 10).Replace("-", "");//日期
                TextBox txtwater = (TextBox)dgi.FindControl("txtInjProdPreStimDaily");   //注入量

                // Clicking the well name calls popup with the label's client ID, the cell value
                // and the date.
                lbwellName.Attributes.Add("onclick", "return popup(\"" + lbwellName.ClientID + "\",\"" + strWaterID + "\",\"" + strRiQi + "\");");

                // A custom attribute holds the client ID of the row's daily injection box, so
                // client script can locate it from the label.
                lbwellName.Attributes.Add("txtInjProdPreStimDaily", txtwater.ClientID);           
            }
        }

        /// <summary>
        /// 绑定修井措施数据增加弹出关键字形效果，除去外层显示大小
        /// </summary>
        private void AddClickEventStim()
        {
            string strRiQi = "";
            foreach (DataGridItem dgi in dg.Items)
            {
                Label lbwellName = (Label)dgi.FindControl("lbWellNameStim");

                // Main-grid counterpart of AddClickEvent: it uses cell 4, the completion date, and
                // the tbInjDaily box.
                string strWaterID = dgi.Cells[4].Text.Trim();
                strRiQi = ((Label)dgi.FindControl("lbCompletionDate")).Text.Substring(0, 10).Replace("-", "");//日期
                TextBox txtwater = (TextBox)dgi.FindControl("tbInjDaily");   //注入量
                lbwellName.Attributes.Add("onclick", "return popupStim(\"" + lbwellName.ClientID + "\",\"" + strWaterID + "\",\"" + strRiQi + "\");");
                lbwellName.Attributes.Add("tbInjDaily", txtwater.ClientID);
            }
        }

        /// <summary>
        /// 外层关键字形事件
        /// </summary>
        private void RemoveClickEventStim()
        {
            foreach (DataGridItem dgi in dg.Items)
            {
                Label lbwellName = (Label)dgi.FindControl("lbWellNameStim");
                string strWaterID = dgi.Cells[4].Text.Trim();
                // Removes the click popup and the hover handlers that lbWellNameStim_OnPreRender
                // adds while Save is visible.
                lbwellName.Attributes.Remove("onclick");
                lbwellName.Attributes.Remove("onmouseenter");
                lbwellName.Attributes.Remove("onmouseleave");
            }
        }

        /// <summary>
        /// 关键字形事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void lbWellName_OnPreRender(object sender, System.EventArgs e)
        {
            Label ob = (Label)sender;
            // Hover styling is added only while btnSave is visible, which is when editing is
            // active.
            if (btnSave.Visible)
            {
                ob.Attributes.Add("onmouseenter", "this.style.textDecorationUnderline=true;return SetCursorHand();");
                ob.Attributes.Add("onmouseleave", "this.style.textDecorationUnderline=false;return SetCursorDefault();");
            }
        }

        protected void lbWellNameStim_OnPreRender(object sender, System.EventArgs e)
        {
            Label ob = (Label)sender;
            if (btnSave.Visible)
            {
                ob.Attributes.Add("onmouseenter", "this.style.textDecorationUnderline=true;return SetCursorHand();");
                ob.Attributes.Add("onmouseleave", "this.style.textDecorationUnderline=false;return SetCursorDefault();");
            }
        }

        #region 下拉框事件
        /// <summary>
        /// 选择“油矿”事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ddlOrgKuang_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string strOrgKuang = ddlOrgKuang.SelectedValue;
            string strOilCompany = "";
            OleDbParameter orgParam;
            // The same two queries as BindDropDownList: "all" lists the grandchildren of org_ID,
            // and a specific value lists its own children.
            if (strOrgKuang == "all")
            {
                strOilCompany = "select a.org_id,a.org_name,LEVEL  from pc_organization_t a where Level=2 start with a.parent_id=? connect by prior a.org_id=a.parent_id order by a.report_sequ_num";
                orgParam = new OleDbParameter("parent_id", org_ID);
            }
            else
            {
                strOilCompany = "select org_id,org_name from pc_organization_t where parent_id=? order by report_sequ_num ";
                orgParam = new OleDbParameter("parent_id", strOrgKuang);
            }
            if (dt1 != null) { dt1.Clear(); }
            dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr,
                        CommandType.Text, strOilCompany, orgParam);

            // If nothing is found, ddlOrgDui keeps its previous items.
            if (dt1 != null && dt1.Rows.Count > 0)
            {
                DataRow drAll = dt1.NewRow();
                drAll[0] = "all";
                drAll[1] = "所有";
                dt1.Rows.InsertAt(drAll, 0);
                ddlOrgDui.DataSource = dt1;
                ddlOrgDui.DataTextField = "org_name";
                ddlOrgDui.DataValueField = "org_id";
                ddlOrgDui.DataBind();
            }
            // Re-applies the current mode's visibility. btnAdd.Visible is true only while the
            // staging controls are shown.
            SetCtlVisible(btnAdd.Visible);
            BindUnitDropdownList();
            // The grid to refresh is chosen here by btnAdd.Visible. ddlOrgDui_SelectedIndexChanged
            // uses lbMark instead.
            if (btnAdd.Visible)
            {
                ddlOrgUnit_SelectedIndexChanged(null, null);
                ddlStimType_SelectedIndexChanged(null, null);

                BindTempData();
            }
            else
            {
                BindData();
            }
        }
        /// <summary>
        /// 选择管理区事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ddlOrgUnit_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// 选择“采油厂”下拉框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ddlOrgDui_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The site list depends on the organization, so it is rebound before the grid query
            // reads it.
            BindUnitDropdownList();         //绑定管理区块

            if (lbMark.Text.Trim() != "1")
            {
                BindData();
            }
            else
            {
                BindTempData();
            }
        }
        #endregion

        #region 临时表操作
        /// <summary>
        /// 生成措施记录数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnWellStim_Click(object sender, System.EventArgs e)
        {
            //调用存储过程---生成措施记录数据
            string SelectMonth = ddlYear.SelectedItem.Text.ToString() + ddlMon.SelectedValue.Trim();
            // Month key from the year text and trimmed month value; the year items use the same
            // text and value.
            OleDbParameter[] prams = new OleDbParameter[3];
            for (int i = 0; i < 3; i++)
            {
                prams[i] = new OleDbParameter();
            }
            prams[0].ParameterName = "select_month";
            prams[0].OleDbType = OleDbType.VarChar;
            prams[0].Value = SelectMonth;
            // Two numeric outputs with starting value 0; their returned values are not read.
            prams[1].ParameterName = "success_inserted_rows";
            prams[1].Direction = ParameterDirection.Output;
            prams[1].Size = 5000;
            prams[1].Value = 0;
            prams[2].ParameterName = "all_effected_rows";
            prams[2].Direction = ParameterDirection.Output;
            prams[2].Size = 5000;
            prams[2].Value = 0;
            try
            {
                // Any failure is reduced to a fixed message, and the exception detail is dropped.
                OPC.Utility.DBAccess.ExecuteNonQuery(Config.EDMConnStr, CommandType.StoredProcedure, "repl_inj_well_stim_effe_mon", prams);
                MessageBox.Show("存储过程执行成功");
            }
            catch
            {
                MessageBox.Show("存储过程执行出错");
            }
        }

        /// <summary>
        /// 生成临时措施记录数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStim_Click(object sender, System.EventArgs e)
        {
            //调用存储过程---生成临时措施记录数据
            string SelectMonth = ddlYear.SelectedItem.Text.ToString() + ddlMon.SelectedValue.Trim();
            OleDbParameter[] prams = new OleDbParameter[3];
            for (int i = 0; i < 3; i++)
            {
                prams[i] = new OleDbParameter();
            }
            prams[0].ParameterName = "select_month";
            prams[0].OleDbType = OleDbType.VarChar;
            prams[0].Value = SelectMonth;
            prams[1].ParameterName = "success_inserted_rows";
            prams[1].Direction = ParameterDirection.Output;
            prams[1].Size = 5000;
            prams[1].Value = 0;
            prams[2].ParameterName = "all_effected_rows";
            prams[2].Direction = ParameterDirection.Output;
            prams[2].Size = 5000;
            prams[2].Value = 0;
            try
            {
                // Same parameter layout as btnWellStim_Click, but calls a different procedure.
                OPC.Utility.DBAccess.ExecuteNonQuery(Config.EDMConnStr, CommandType.StoredProcedure, "repl_measure_inj_enhance_mon__unit", prams);
                MessageBox.Show("存储过程执行成功");
            }
            catch
            {
                MessageBox.Show("存储过程执行出错");
            }
        }

        /// <summary>
        /// 点击增加按钮跳转措施植入页面 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddStim_Click(object sender, System.EventArgs e)
        {
            // Moves to the add page, passing the org value taken from TeamIDs in Page_Load.
            Response.Redirect("Inj_Stim_Mon_Add.aspx?org=" + org);
        }
        #endregion


        private void ddlStimType_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 全选God是否选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ckAll_OnCheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Checks or clears every ckRow box on dg's current page to match the header
                // checkbox.
                CheckBox ckAll = (CheckBox)sender;
                foreach (DataGridItem dgi in dg.Items)
                {
                    CheckBox ck = (CheckBox)dgi.FindControl("ckRow");
                    ck.Checked = ckAll.Checked;
                }
            }
            catch (Exception ex)
            {
                AppFun.ErrorMsgTrans(ex.Message);
            }
        }

        /// <summary>
        /// 删除按钮操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel_Click(object sender, System.EventArgs e)
        {
            // Year + month in YYYYMM form. Only rows completed in the month the grid shows are
            // deleted.
            string strCompletionDate = (string)ViewState["YearMon"];
            try
            {
                if (this.txtConfirmResult.Text.Trim() != "OK")
                {
                    return;
                }
                // Deletes only checked rows on the current dg page, each matched by well_id,
                // stim_id and the remembered month.
                foreach (DataGridItem dgItem in dg.Items)
                {
                    CheckBox ckb = (CheckBox)dgItem.FindControl("ckRow");
                    if (ckb.Checked)
                    {
                        string strWellId = dgItem.Cells[2].Text.Trim();      //井名
                        string strStimId = dgItem.Cells[3].Text.Trim();      //措施ID

                        string delString = @"delete from PC_INJ_WELL_STIM_MON 
                           where well_id = ?
                             and stim_id = ?
                             and to_char(COMPLETION_DATE, 'YYYYMM') = ?";

                        // One statement per row with no transaction, so rows before a failure stay
                        // deleted. dg is then rebound.
                        DBAccess.ExecuteNonQuery(Config.EDMConnStr, CommandType.Text, delString,
                            new OleDbParameter("well_id", strWellId),
                            new OleDbParameter("stim_id", strStimId),
                            new OleDbParameter("year_month", strCompletionDate));
                    }
                }
                BindData();
            }
            catch (Exception ex)
            {
                AppFun.ErrorMsgTrans(ex.Message);
            }
        }

        protected void stimDropList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The row is reached through the sender's NamingContainer, so only that row's sub-type
            // list changes.
            DataGridItem dgItem = (DataGridItem)((DropDownList)sender).NamingContainer;
            DropDownList stimDropList = (DropDownList)dgItem.FindControl("stimDropList");
            DropDownList stimTypeDropList = (DropDownList)dgItem.FindControl("stimTypeDropList");
            while (stimTypeDropList.Items.Count > 0)
            {
                stimTypeDropList.Items.RemoveAt(0);
            }
            string strDrop = string.Empty;
            strDrop = stimDropList.SelectedValue;
            // The sub-type list is refilled with codes sharing the first two characters of the
            // chosen main type, read from the Session table.
            string str = strDrop.Substring(0, 2);
            DataRow[] dr = null;
            dr = ((DataTable)Session["stimDT"]).Select("   cd like '" + str + "%' ");
            foreach (DataRow orgdr in dr)
            {
                stimTypeDropList.Items.Add(new ListItem(orgdr[1].ToString(), orgdr[0].ToString()));
            }
        }

       
    }
}
