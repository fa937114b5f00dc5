/*
 * Lets a user view, filter, edit and delete monthly production-well stimulation records in
 * PC_PRO_WELL_STIM_MON. It also prepares those records through a working table,
 * PC_PRO_WELL_STIM_CUR, which a stored procedure fills. Page_Load fills the year/month,
 * organization, block and measure dropdowns and binds the monthly grid dg; each later filter
 * change rebinds whichever grid is active. The label lbMark holds the mode: "TEMP" sends queries,
 * saves and cancels to the working table and grid dgTemp, and any other text sends them to the
 * monthly table and dg. Checked working rows are copied into the monthly table by
 * update-or-insert, and the measure lookups live in Session and the shown month in ViewState,
 * since page fields are rebuilt on every request.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;

using OPC.Utility;
using OPC.Entity;

namespace OPC.WebForms
{
	/// <summary>
	/// Pro_Stim_Mon 的摘要说明。
	/// </summary>
	public class Pro_Stim_Mon : IPage
	{
		protected System.Web.UI.WebControls.Label lblHead;
		protected System.Web.UI.WebControls.DropDownList ddlMon;
		protected System.Web.UI.WebControls.DropDownList ddlYear;
		protected System.Web.UI.WebControls.DataGrid dg;
		protected System.Web.UI.WebControls.Button btnInit;
		protected System.Web.UI.WebControls.Button btnAdd;
		protected System.Web.UI.WebControls.Button btnSave;
		protected System.Web.UI.WebControls.DataGrid dgTemp;
		protected System.Web.UI.WebControls.Button btnCancel;
		protected System.Web.UI.WebControls.Button btnEdit;
		protected System.Web.UI.WebControls.Button btnReturn;
		/// <summary>
		/// Holds the confirmation answer. btnInit_Click and btnDel_Click go ahead only when its
		/// text is "OK".
		/// </summary>
		protected System.Web.UI.WebControls.TextBox txtConfirmResult;
        protected System.Web.UI.WebControls.DropDownList ddlOrg3020;
        protected System.Web.UI.WebControls.DropDownList ddlOrg3030;
        protected System.Web.UI.WebControls.DropDownList ddlOrgKuang;
        protected System.Web.UI.WebControls.DropDownList ddlOrgDui;
        protected System.Web.UI.WebControls.DropDownList ddlOrgUnit;
        protected System.Web.UI.WebControls.Button btnAddStim;
        protected System.Web.UI.WebControls.DropDownList ddlStimType;
        /// <summary>
        /// Mode flag. The text "TEMP" selects the working table and dgTemp; btnReturn_Click sets
        /// "NotTemp", and any value other than "TEMP" selects the monthly table and dg.
        /// </summary>
        protected System.Web.UI.WebControls.Label lbMark;
        protected System.Web.UI.WebControls.TextBox tbWellCommonName;
        protected System.Web.UI.WebControls.Button btnDel;
        protected System.Web.UI.WebControls.Button btnQuery;

        /// <summary>
        /// Comma-separated team list of the current user. Page_Load takes its second entry as
        /// orgName unless the value is the literal two-quote string ''.
        /// </summary>
        private string orgids = "";
        /// <summary>
        /// The current user's organization id. It roots the CONNECT BY subtree queries and is what
        /// strOrgID returns when both the mine and team lists are on "all".
        /// </summary>
        private string org_ID = "";
        /// <summary>
        /// Appended to the query string by btnAddStim_Click. Page_Load and BindDropDownList use
        /// locals of the same name, not this field.
        /// </summary>
        private string org = "";
        /// <summary>
        /// Rows per grid page, as assumed by the row numbering in both ItemDataBound handlers and
        /// by the page-index checks in BindData and BindTempData.
        /// </summary>
        private const int PAGEROW = 20;
        /// <summary>
        /// Table last bound to a grid. dgTemp_ItemDataBound reassigns it to the measure type list
        /// while dgTemp binds, so after a dgTemp bind it no longer holds the grid rows.
        /// </summary>
        private DataTable dt;
        /// <summary>
        /// Scratch table reused for each dropdown query. Each use replaces it only after the
        /// previous list has been bound, so clearing it does not empty a bound list.
        /// </summary>
        private DataTable dt1;
        /// <summary>
        /// Main measure types with two-character codes. Loaded on the first request and kept in
        /// Session["mainStimDT"] for later postbacks.
        /// </summary>
        private DataTable mainStimDT;
        /// <summary>
        /// All measure types, with the code aliased as cd. Kept in Session["stimDT"] and filtered
        /// by code prefix to fill the sub-type dropdowns.
        /// </summary>
        private DataTable stimDT;



		#region Web 窗体设计器生成的代码
		/// <summary>
		/// InitializeComponent runs before base.OnInit, so Page_Load and the control handlers are
		/// attached before the page raises those events.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 表单设计器所必需的。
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
            this.dgTemp.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgTemp_ItemCommand);
            this.dgTemp.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.dgTemp_PageIndexChanged);
            this.dgTemp.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dgTemp_ItemDataBound);
            this.Load += new System.EventHandler(this.Page_Load);

        }
		#endregion

        /// <summary>
        /// Builds an unnamed VarChar parameter for a '?' placeholder. OleDb binds these by
        /// position, so callers must add them in the order the placeholders appear. A null value
        /// becomes DBNull.Value, and numeric columns are passed as text too, leaving the conversion
        /// to the database.
        /// </summary>
        private static OleDbParameter StrParam(string value)
        {
            OleDbParameter param = new OleDbParameter();
            param.OleDbType = OleDbType.VarChar;
            param.Value = value == null ? (object)DBNull.Value : value;
            return param;
        }

        /// <summary>
        /// Resolves the current user, then on the first request only fills every dropdown and binds
        /// the monthly grid. Postbacks leave those lists to view state and the event handlers.
        /// </summary>
        private void Page_Load(object sender, System.EventArgs e)
        {
            UserInfo ui1 = new Config().GetCurUser();
            // An empty org id together with an error message ends the request before any control
            // is filled.
            if (ui1.OrgID == "" && ui1.Error.Length > 0) { return; }
            this.org_ID = ui1.OrgID;
            this.orgids = ui1.TeamIDs;

            // org is the literal "10", so the else branch parses it and BindDropDownList receives
            // level 10.
            int orgLevel = 10;
            string org = "10";
            string orgName = string.Empty;
            if (org == null || org == "")
            {
                orgLevel = 10;
                org = "10";
            }
            else
            {
                orgLevel = int.Parse(org);
            }

            string[] orgids1 = null;
            // The comparison is with a string of two single quotes, not with an empty string.
            // Otherwise orgName becomes the second comma-separated entry: for "a,b,c" it is "b".
            if (this.orgids != "''")
            {
                orgids1 = this.orgids.Split(new char[] { ',' });
                orgName = orgids1[1];
            }
            // The delete confirmation is attached on every request, postbacks included, so the
            // button keeps its client-side prompt.
            btnDel.Attributes.Add("onclick", "return ConfirmExecute('确实要删除选中的记录吗？');");

            try
            {
                // 在此处放置用户代码以初始化页面

                if (!this.IsPostBack)
                {

                    int minYear = 0;
                    int curYear = System.DateTime.Now.Year;

                    // to_char returns the year as text, so the minimum is a string. With no rows
                    // it is NULL, and minYear stays 0.
                    string stmt = "select min(to_char(COMPLETION_DATE,'yyyy')) from PC_PRO_WELL_STIM_MON";
                    OleDbDataReader oleDbDataReader = DBAccess.ExecuteReader(Config.EDMConnStr, CommandType.Text, stmt);
                    while (oleDbDataReader.Read())
                    {
                        if (!oleDbDataReader.IsDBNull(0))
                        {
                            minYear = Convert.ToInt16(oleDbDataReader.GetString(0));
                        }
                    }
                    oleDbDataReader.Close();
                    // The year list runs from the current year down to one year before the
                    // earliest completion year. With the earliest year Y and the current year C it
                    // has C-Y+2 entries; an empty table gives only the current and previous year.
                    if (minYear != 0)
                    {
                        for (int i = curYear; i >= minYear - 1; i--)
                        {
                            ListItem item = new ListItem(i.ToString(), i.ToString());
                            ddlYear.Items.Add(item);
                        }
                    }
                    else
                    {
                        for (int i = curYear; i >= curYear - 1; i--)
                        {
                            ListItem item = new ListItem(i.ToString(), i.ToString());
                            ddlYear.Items.Add(item);
                        }
                    }

                    // The default period is the month before the current one. In January that is
                    // December of the previous year, set by value; otherwise ddlMon index Month-2
                    // is taken, so in March index 1 is selected.
                    if (DateTime.Now.Month == 1)
                    {
                        ddlYear.SelectedValue = (curYear - 1).ToString();
                        ddlMon.SelectedValue = "12";
                    }
                    else
                    {
                        ddlYear.SelectedValue = curYear.ToString();
                        ddlMon.SelectedIndex = DateTime.Now.Month - 2;
                    }
                    // Order matters. The organization lists must be bound before
                    // BindUnitDropdownList, which reads them through strOrgID. The block and
                    // measure lists must exist before BindData reads their selections.
                    // getStimDateTable must run before BindData because dg_ItemDataBound reads the
                    // Session tables it stores.
                    BindDropDownList(orgLevel, orgName);

                    BindUnitDropdownList();
                    getStimDateTable();
                    BindData();
                }
            }
            catch (Exception ex)
            {
                // Errors in the initial bind are passed to ErrorMsgTrans instead of failing the
                // request.
                OPC.Utility.AppFun.ErrorMsgTrans(ex.Message);
            }
        }

        /// <summary>
        /// Loads the two measure-type lookups and stores them in Session. Page fields are rebuilt
        /// on every request, and the grid's ItemDataBound and dropdown handlers need these tables
        /// on postbacks.
        /// </summary>
        private void getStimDateTable()
        {
            // The code column is aliased cd. The row filters "cd like ..." in dg_ItemDataBound and
            // stimDropList_SelectedIndexChanged depend on that name.
            string stmt = "SELECT DISTINCT code  cd,description  FROM  pk.pc_pk_stimu_type   WHERE well_type in ('PRO','PUB')   ";
            stimDT = OPC.Utility.DBAccess.ExecuteDataTable(OPC.Utility.Config.EDMConnStr, CommandType.Text, stmt, (OleDbParameter[])null);
            Session["stimDT"] = stimDT;

            // LENGTH(code)=2 keeps only the main types. Sub-types are matched against these by
            // their first two characters.
            stmt = "SELECT DISTINCT code,description  FROM  pk.pc_pk_stimu_type   WHERE well_type in ('PRO','PUB')   AND LENGTH(code)=2   ORDER BY 1";
            mainStimDT = OPC.Utility.DBAccess.ExecuteDataTable(OPC.Utility.Config.EDMConnStr, CommandType.Text, stmt, (OleDbParameter[])null);
            Session["mainStimDT"] = mainStimDT;
        }

        /// <summary>
        /// Runs a query and reports whether the first column of its first row is anything other
        /// than the text "0", so it fits count queries: a count of 3 gives true, and 0 or no rows
        /// gives false. A failure is rethrown as a new Exception that carries only the message. The
        /// finally block disposes the command and closes the connection on every path.
        /// </summary>
        protected static Boolean ExeSqlExist(string SqlStr)
        {
            OleDbConnection sqlconnection = new OleDbConnection(OPC.Utility.Config.EDMConnStr);
            OleDbCommand sqlcommand = new OleDbCommand(SqlStr, sqlconnection);

            try
            {
                sqlconnection.Open();
                OleDbDataReader temp = sqlcommand.ExecuteReader();
                if (temp.HasRows)
                {
                    temp.Read();
                    string str = temp.GetValue(0).ToString();
                    if (str != "0")
                        return true;
                    else
                        return false;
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
                sqlcommand.Dispose();
                sqlconnection.Close();
            }

        }
        /// <summary>
        /// Fills the mine list ddlOrgKuang and the team list ddlOrgDui for the user's place in the
        /// organization tree. The parameter org shadows the field of the same name. At level 10,
        /// the depth from AppCode.EdmFun.MaxOrgLevel decides whether both lists are used; at levels
        /// 20 and 30 the mine is fixed to the parent of org.
        /// </summary>
        private void BindDropDownList(int orgLevel, string org)
        {
            string stmt = string.Empty;
            int max_org_level = AppCode.EdmFun.MaxOrgLevel(this.org_ID);
            if (orgLevel == 10)
            {
                // More than two levels below the user: the mine list shows the user's direct
                // children, with an "all" row at index 0.
                if (max_org_level > 2)
                {
                    stmt = "select org_id,org_name from pc_organization_t where parent_id=? order by report_sequ_num ";
                    if (dt1 != null)
                    {
                        dt1.Clear();
                    }
                    dt1 = OPC.Utility.DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, stmt, StrParam(this.org_ID));
                    // The "all" row is added only when the query returns rows. An empty result
                    // leaves the list unbound and without an "all" entry.
                    if (dt1 != null && dt1.Rows.Count > 0)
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

                    // The team list is filled only when the mine selection is "all". It then lists
                    // the teams below the user's unit.
                    if (ddlOrgKuang.SelectedValue == "all")
                    {
                        // Level=2 picks the grandchildren of the user's org. START WITH takes the
                        // rows whose parent is the user's org as level 1, so their children are
                        // level 2.
                        stmt = "select a.org_id,a.org_name,LEVEL  from pc_organization_t a where Level=2 start with a.parent_id=? connect by prior a.org_id=a.parent_id order by a.report_sequ_num";
                        if (dt1 != null)
                        {
                            dt1.Clear();
                        }
                        dt1 = OPC.Utility.DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, stmt, StrParam(this.org_ID));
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
                    }
                    else
                    {
                        // When the mine is not "all", the team list is left as it was.
                        // ddlOrgKuang_SelectedIndexChanged refills it on a later change.
                        return;
                    }
                }
                else
                {
                    // Shallow tree: only a team list is shown, and the mine list is hidden and
                    // emptied. The team list's first row carries the user's org id instead of
                    // "all". strOrgID then sees an empty mine value and a non-"all" team value, so
                    // it returns the user's org id while that first row is selected.
                    stmt = "select org_id,org_name from pc_organization_t where parent_id=? order by report_sequ_num ";
                    if (dt1 != null)
                    {
                        dt1.Clear();
                    }
                    dt1 = OPC.Utility.DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, stmt, StrParam(this.org_ID));
                    if (dt1 != null && dt1.Rows.Count > 0)
                    {
                        DataRow drAll = dt1.NewRow();
                        drAll[0] = this.org_ID;
                        drAll[1] = "所有";
                        dt1.Rows.InsertAt(drAll, 0);
                        ddlOrgDui.DataSource = dt1;
                        ddlOrgDui.DataTextField = "org_name";
                        ddlOrgDui.DataValueField = "org_id";
                        ddlOrgDui.DataBind();
                    }
                    ddlOrgKuang.Visible = false;
                    ddlOrgKuang.Items.Clear();
                }
            }
            else if (orgLevel == 20 || orgLevel == 30)
            {
                string orgParentId = string.Empty;
                string stmt1;
                stmt1 = "Select Parent_ID from pc_organization_t Where Org_ID = ?";
                // The using block closes the reader after the parent id is read. GetString expects
                // Parent_ID to be non-NULL text; if org has no row, orgParentId stays empty and
                // the later lookups use an empty parameter.
                using (OleDbDataReader oledbread = OPC.Utility.DBAccess.ExecuteReader(OPC.Utility.Config.EDMConnStr, CommandType.Text, stmt1, StrParam(org)))
                {
                    if (oledbread.HasRows)
                    {
                        oledbread.Read();
                        orgParentId = oledbread.GetString(0);
                    }
                }

                // The mine list shows only that parent row, so the user cannot pick another mine.
                stmt = "select org_id,org_name from pc_organization_t where org_id=?";
                if (dt1 != null)
                {
                    dt1.Clear();
                }
                dt1 = OPC.Utility.DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, stmt, StrParam(orgParentId));
                if (dt1 != null && dt1.Rows.Count > 0)
                {
                    ddlOrgKuang.DataSource = dt1;
                    ddlOrgKuang.DataTextField = "org_name";
                    ddlOrgKuang.DataValueField = "org_id";
                    ddlOrgKuang.DataBind();
                }
                // The mine is fixed at these levels, so the list is disabled rather than hidden.
                ddlOrgKuang.Enabled = false;

                // Level 20 lists every child of the parent with an "all" row first. Level 30 shows
                // only org itself in the team list, with no "all" row.
                if (orgLevel == 20)
                {
                    stmt = "select org_id,org_name from pc_organization_t where parent_id=? order by report_sequ_num ";
                    if (dt1 != null)
                    {
                        dt1.Clear();
                    }
                    dt1 = OPC.Utility.DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, stmt, StrParam(orgParentId));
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
                }
                else
                {
                    stmt = "select org_id,org_name from pc_organization_t where org_id=?";
                    if (dt1 != null)
                    {
                        dt1.Clear();
                    }
                    dt1 = OPC.Utility.DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, stmt, StrParam(org));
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
        /// Turns the mine and team selections into the single org id that the grid and block
        /// queries use as the subtree root. Both on "all" gives the user's org; a specific mine
        /// with team "all" gives the mine; a specific team gives the team. A hidden, empty mine
        /// list with team "all" matches none of these and yields an empty string.
        /// </summary>
        private string strOrgID()
        {
            string strOrgID = string.Empty;
            // 若矿和队都是全部
            if (ddlOrgKuang.SelectedValue == "all" && ddlOrgDui.SelectedValue == "all")
            {
                strOrgID = this.org_ID;
            }
            // 只有矿没有队时
            else if (ddlOrgKuang.SelectedValue != "all" && ddlOrgDui.SelectedValue == "all" && ddlOrgKuang.Items.Count > 0)
            {
                strOrgID = ddlOrgKuang.SelectedValue;
            }
            else if (ddlOrgDui.SelectedValue != "all")
            {
                strOrgID = ddlOrgDui.SelectedValue;
            }
            return strOrgID;
        }

        //绑定区块下拉列表
        private void BindUnitDropdownList()
        {
            // Fills the block list with the sites that have at least one well under the selected
            // org subtree. It then fills the measure list with the measure types that occur in the
            // selected month, reading the working or monthly table according to lbMark.
            string orgId = string.Empty;
            orgId = strOrgID();
            try
            {
                string stmt = "select distinct a.site_id, a.site_name " +
                "                         from cd_site_source a, cd_well_source b " +
                "                               where b.org_id in (select org_id " +
                "                                                           from pc_organization_t t " +
                "                                             start with t.org_id = ?" +
                "                              connect by prior t.org_id = t.parent_id)" +
                "              and a.site_id = b.site_id " +
                "                                           ";
                // dt1 is replaced here and bound to the block list before the later Clear runs.
                // DataBind has already copied the rows into list items, so that Clear does not
                // empty ddlOrgUnit.
                dt1 = OPC.Utility.DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, stmt, StrParam(orgId));
                if (dt1 != null && dt1.Rows.Count > 0)
                {
                    DataRow drtmp = dt1.NewRow();
                    drtmp[0] = "all";
                    drtmp[1] = "所有区块";
                    dt1.Rows.InsertAt(drtmp, 0);
                    ddlOrgUnit.DataSource = dt1;
                    ddlOrgUnit.DataTextField = "site_name";
                    ddlOrgUnit.DataValueField = "site_id";
                    ddlOrgUnit.DataBind();
                }

                // Year and month values are concatenated and compared with
                // to_char(COMPLETION_DATE,'YYYYMM'), so rows match only when the month value has
                // two digits, such as "03".
                string strNY = ddlYear.SelectedValue + ddlMon.SelectedValue;
                string Sql = "";
                // Trim and ToUpper make "temp" or " TEMP " count as the working mode here, while
                // btnQuery_Click compares the text exactly.
                if (lbMark.Text.Trim().ToUpper() == "TEMP")
                {
                    Sql = "select distinct s.code, s.description from PC_PRO_WELL_STIM_CUR p, pk.pc_pk_stimu_type s "
                        + "where trim(p.stim_key_id)=trim(s.code) "
                        + " and to_char(COMPLETION_DATE, 'YYYYMM') = ? "
                        + "  order by s.description ";
                }
                else
                {
                    Sql = "select distinct s.code, s.description from PC_PRO_WELL_STIM_MON p, pk.pc_pk_stimu_type s "
                        + "where trim(p.stim_key_id)=trim(s.code) "
                        + " and to_char(COMPLETION_DATE, 'YYYYMM') = ? "
                        + "  order by s.description ";
                }

                if (dt1 != null)
                {
                    dt1.Clear();
                }
                dt1 = OPC.Utility.DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, Sql, StrParam(strNY));
                if (dt1 != null && dt1.Rows.Count > 0)
                {
                    DataRow drtmp = dt1.NewRow();
                    drtmp[0] = "all";
                    drtmp[1] = "所有措施";
                    dt1.Rows.InsertAt(drtmp, 0);
                    ddlStimType.DataSource = dt1;
                    ddlStimType.DataTextField = "description";
                    ddlStimType.DataValueField = "code";
                    ddlStimType.DataBind();
                }
                else
                {
                    // When the month has no measures, an "all" entry is inserted at index 0, so
                    // BindData's "all" test finds a value.
                    ListItem listItem1 = new ListItem("所有措施", "all");
                    ddlStimType.Items.Insert(0, listItem1);
                }

            }
            catch (Exception ex)
            {
                OPC.Utility.AppFun.ErrorMsgTrans(ex.Message);
            }
        }
        /// <summary>
        /// Queries the monthly table for the selected month and org subtree, with optional measure,
        /// block and well-name filters. It then sets the heading and the edit window, binds dg, and
        /// records the shown month in ViewState for btnDel_Click.
        /// </summary>
        private void BindData()
        {
            try
            {
                string year = ddlYear.SelectedValue;
                string mon = ddlMon.SelectedValue;
                string orgName = string.Empty;
                orgName = strOrgID();

                string stimWhere = "";
                // Each optional filter adds a clause here and a parameter further down. The
                // parameters must be added in the order the clauses appear in the SQL.
                if (ddlStimType.SelectedValue != "all")
                {
                    stimWhere = " And trim(p.stim_key_id) = ?";
                }
                string unitWhere = "";
                if (ddlOrgUnit.SelectedValue != "all")
                {
                    unitWhere = " And trim(d.site_id) = ?";
                }
                string selectWellWhere = "";
                // Picks the name column to match from the first two characters after upper-casing.
                // A letter followed by a digit or by a character outside AOEIUVH ("B12", "BX")
                // searches well_desc. A letter followed by one of AOEIUVH ("BA") searches
                // well_legal_name. Text starting with a non-Latin-letter ("5A" or a Chinese name)
                // searches well_common_name.
                if (tbWellCommonName.Text.Trim() != "")
                {
                    //查询日报产量表中仅有A-Z的共通名、法定名或综合名
                    string str1 = "ASDFGHJKLZXCVBNMQWERTYUIOP";
                    string str2 = "AOEIUVH";
                    string str3 = "0123456789";
                    string SelectTT = tbWellCommonName.Text.ToUpper();
                    //20080722 begin 明确共通名和法定名的区别
                    if (SelectTT.Trim().Length > 1)
                    {
                        if (str1.IndexOf(SelectTT.Substring(0, 1).ToUpper()) >= 0
                            && (str3.IndexOf(SelectTT.Substring(1, 1)) >= 0 || str2.IndexOf(SelectTT.Substring(1, 1)) < 0))
                        {
                            selectWellWhere = " and d.well_desc LIKE ? ";
                        }
                        else
                        {
                            if (str1.IndexOf(SelectTT.Substring(0, 1).ToUpper()) >= 0 && str3.IndexOf(SelectTT.Substring(1, 1)) < 0)
                            {
                                selectWellWhere = " and d.well_legal_name LIKE ? ";
                            }
                            else
                            {
                                selectWellWhere = " and d.well_common_name LIKE ? ";
                            }
                        }
                    }
                    else
                    {
                        // A single character searches well_desc when it is a Latin letter, and
                        // well_common_name otherwise.
                        if (str1.IndexOf(SelectTT.Trim().ToUpper()) >= 0)
                        {
                            selectWellWhere = " and d.well_desc LIKE ? ";
                        }
                        else
                        {
                            selectWellWhere = " and d.well_common_name LIKE ? ";
                        }
                    }
                    //20080722 end
                }

                // The heading shows the name of the org returned by strOrgID. It is set only when
                // the team list has a selection.
                if (ddlOrgDui.SelectedItem != null)
                {
                    lblHead.Text = year + "年" + mon + "月" + AppCode.EdmFun.GetOrgName(orgName) + " 采出井措施数据查询";
                }

                // Editing and re-initialising are allowed only for the current month and the one
                // before it. In January that means December of last year or January; otherwise it
                // means the current or previous month of this year, so in May months 5 and 4
                // qualify. Column 14 of dg is shown or hidden together with the buttons.
                Int16 yearInt = Convert.ToInt16(year);
                Int16 monInt = Convert.ToInt16(mon);
                if (DateTime.Now.Month == 1)
                {
                    if ((yearInt == (DateTime.Now.Year - 1) && monInt == 12) || (yearInt == (DateTime.Now.Year) && monInt == 1))
                    {
                        btnInit.Enabled = true;
                        btnEdit.Enabled = true;
                        dg.Columns[14].Visible = true;
                    }
                    else
                    {
                        btnInit.Enabled = false;
                        btnEdit.Enabled = false;
                        dg.Columns[14].Visible = false;
                    }

                }
                else if ((yearInt == (DateTime.Now.Year) && monInt == DateTime.Now.Month) || (yearInt == (DateTime.Now.Year) && monInt == (DateTime.Now.Month - 1)))
                {
                    btnInit.Enabled = true;
                    btnEdit.Enabled = true;
                    dg.Columns[14].Visible = true;
                }
                else
                {
                    btnInit.Enabled = false;
                    btnEdit.Enabled = false;
                    dg.Columns[14].Visible = false;
                }

                string selectDateMon = ddlYear.SelectedValue + ddlMon.SelectedValue;

                // The WHERE clause is built in placeholder order: completion month, optional
                // well-name LIKE, optional measure key, optional site, then the org subtree root
                // for CONNECT BY. NLSSORT sorts the rows by well common name in Chinese pinyin
                // order.
                string stmt = "SELECT stim_id, " +
                          "                                                                                  p.WELL_ID, " +
                          "                                                                                  d.well_common_name, " +
                   "                                                                                 d.well_desc, " +
                          "                                                                                  to_char(START_DATE, 'yyyy-mm-dd hh24:mi:ss') START_DATE, " +
                          "                                            to_char(COMPLETION_DATE, 'yyyy-mm-dd hh24:mi:ss') COMPLETION_DATE, " +
                          "                                  STIM_KEY_ID, " +
                          "                                                                                  s.description as stimu_type, " +
                          "                                                                                 LIQU_PROD_PRE_STIM_DAILY, " +

                          "                                                             OIL_PROD_PRE_STIM_DAILY, " +
                          "         (LIQU_PROD_PRE_STIM_DAILY - OIL_PROD_PRE_STIM_DAILY) As Water_PROD_PRE_STIM_DAILY, " +
                          "                  GAS_PROD_PRE_STIM_DAILY, " +
                          "                                                                                  START_RECORD_EFFECT_YEAR_MON, " +
                          "                                                                                  INITIAL_INCR_LIQ_DAILY   , " +
                   "                                                                                  INITIAL_INCR_OIL_DAILY   , " +
                   "                                                                                 INITIAL_INCR_GAS_DAILY   , " +
                          "                                                                                  FAIL_YEAR_MONTH " +

                          "                                                                                FROM PC_PRO_WELL_STIM_MON p, pk.pc_pk_stimu_type s, cd_well_source d " +

                          "                                                                               WHERE to_char(COMPLETION_DATE, 'YYYYMM') = ? " +

                          "                                     " + selectWellWhere + " and " +

                          "                                                                        p.well_id = d.well_id " +
                          "                                                                        " + stimWhere + "  " +
                          "                                                                        " + unitWhere + "  " +

                          "                                                                            and trim(s.code) = trim(p.stim_key_id) " +
                          "                                                               and d.Org_id in (SELECT t.org_id " +
                          "                                                                                        FROM pc_organization_t t " +
                          "                                                                            START WITH t.org_id = ? " +
                          "                                                             CONNECT BY PRIOR t.org_id = t.parent_id) " +
                   "                                          ORDER BY NLSSORT(d.well_common_name,'NLS_SORT=SCHINESE_PINYIN_M') " +
                   "                                ";
                // Parameter order mirrors the placeholders above: month, well-name pattern,
                // measure key, site, org root. The well pattern wraps the trimmed text in % so it
                // matches anywhere in the name.
                ArrayList paramList = new ArrayList();
                paramList.Add(StrParam(selectDateMon));
                if (selectWellWhere != "")
                {
                    paramList.Add(StrParam("%" + tbWellCommonName.Text.Trim() + "%"));
                }
                if (stimWhere != "")
                {
                    paramList.Add(StrParam(ddlStimType.SelectedValue.Trim()));
                }
                if (unitWhere != "")
                {
                    paramList.Add(StrParam(ddlOrgUnit.SelectedValue.Trim()));
                }
                paramList.Add(StrParam(orgName));
                dt = OPC.Utility.DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, stmt, (OleDbParameter[])paramList.ToArray(typeof(OleDbParameter)));
                dg.DataSource = dt;
                // A page index past the end is reset to the first page. With 45 rows, 45/20 is 2,
                // so index 3 becomes 0 while index 2 is kept.
                if (dt.Rows.Count == 0 || dt.Rows.Count / PAGEROW < dg.CurrentPageIndex)
                {
                    dg.CurrentPageIndex = 0;
                }
                // When the row count is an exact multiple of PAGEROW, a page index just past the
                // last page drops by one. With 40 rows, index 2 becomes 1, and index 1 is kept.
                if (dg.CurrentPageIndex > 0 && dt.Rows.Count % PAGEROW == 0 && dg.CurrentPageIndex == dt.Rows.Count / PAGEROW)
                {
                    dg.CurrentPageIndex = dg.CurrentPageIndex - 1;
                }
                dg.DataBind();
                // The month is saved for btnDel_Click, so deletes apply to the month shown even if
                // the dropdowns were changed without a new query.
                ViewState["YearMon"] = selectDateMon;

            }
            catch (Exception ex)
            {
                OPC.Utility.AppFun.ErrorMsgTrans(ex.Message);
            }

        }
        /// <summary>
        /// Runs the same query and filters as BindData, but against the working table
        /// PC_PRO_WELL_STIM_CUR, and binds the result to dgTemp. It neither changes the edit window
        /// nor saves the month in ViewState.
        /// </summary>
        private void BindTempData()
        {
            string org_Name = string.Empty;
            org_Name = strOrgID();

            if (ddlOrgDui.SelectedItem != null)
            {
                lblHead.Text = ddlYear.SelectedValue + "年" + ddlMon.SelectedValue + "月" + AppCode.EdmFun.GetOrgName(org_Name) + " 采出井措施数据保存";
            }

            try
            {
                string selectDateMon = ddlYear.SelectedValue + ddlMon.SelectedValue;

                string stimWhere = "";
                if (ddlStimType.SelectedValue != "all")
                {
                    stimWhere = " And trim(p.stim_key_id) = ?";
                }
                string unitWhere = "";
                if (ddlOrgUnit.SelectedValue != "all")
                {
                    unitWhere = " And trim(d.site_id) = ?";
                }
                string selectWellWhere = "";
                // The well-name column is chosen by the same first-two-characters rule as in
                // BindData.
                if (tbWellCommonName.Text.Trim() != "")
                {
                    //查询日报产量表中仅有A-Z的共通名、法定名或综合名
                    string str1 = "ASDFGHJKLZXCVBNMQWERTYUIOP";
                    string str2 = "AOEIUVH";
                    string str3 = "0123456789";
                    string SelectTT = tbWellCommonName.Text.ToUpper();
                    if (SelectTT.Trim().Length > 1)
                    {
                        if (str1.IndexOf(SelectTT.Substring(0, 1).ToUpper()) >= 0
                            && (str3.IndexOf(SelectTT.Substring(1, 1)) >= 0 || str2.IndexOf(SelectTT.Substring(1, 1)) < 0))
                        {
                            selectWellWhere = " and d.well_desc LIKE ? ";
                        }
                        else
                        {
                            if (str1.IndexOf(SelectTT.Substring(0, 1).ToUpper()) >= 0 && str3.IndexOf(SelectTT.Substring(1, 1)) < 0)
                            {
                                selectWellWhere = " and d.well_legal_name LIKE ? ";
                            }
                            else
                            {
                                selectWellWhere = " and d.well_common_name LIKE ? ";
                            }
                        }
                    }
                    else
                    {
                        if (str1.IndexOf(SelectTT.Trim().ToUpper()) >= 0)
                        {
                            selectWellWhere = " and d.well_desc LIKE ? ";
                        }
                        else
                        {
                            selectWellWhere = " and d.well_common_name LIKE ? ";
                        }
                    }
                }

                string stmt = "select stim_id, " +
                          "                                                                                         p.WELL_ID, " +
                          "                                                                                  d.well_common_name, " +
                   "                                                                                 well_desc, " +
                         "                                                                                  to_char(START_DATE, 'yyyy-mm-dd hh24:mi:ss') START_DATE, " +
                         "                                            to_char(COMPLETION_DATE, 'yyyy-mm-dd hh24:mi:ss') COMPLETION_DATE, " +
                         "                                  STIM_KEY_ID, " +
                         "                                                                                  s.description as stimu_type, " +
                         "                                                                                 LIQU_PROD_PRE_STIM_DAILY, " +
                         "                                                             OIL_PROD_PRE_STIM_DAILY, " +
                         "         (LIQU_PROD_PRE_STIM_DAILY - OIL_PROD_PRE_STIM_DAILY) As Water_PROD_PRE_STIM_DAILY, " +
                         "                  GAS_PROD_PRE_STIM_DAILY, " +
                         "                                                                                  START_RECORD_EFFECT_YEAR_MON, " +
                         "                                                                                  INITIAL_INCR_LIQ_DAILY   , " +
                   "                                                                                  INITIAL_INCR_OIL_DAILY  , " +
                   "                                                                                  INITIAL_INCR_GAS_DAILY , " +
                   "                                                                                  FAIL_YEAR_MONTH " +
                        "                                                                                from PC_PRO_WELL_STIM_CUR p, pk.pc_pk_stimu_type s, cd_well_source d " +
                        "                                                                               where to_char(COMPLETION_DATE, 'YYYYMM') = ? " +
                        "                                     " + selectWellWhere + " " +
                   "                                                                        and p.well_id = d.well_id " +
                        "                                                                        " + stimWhere + "  " +
                        "                                                                        " + unitWhere + "  " +
                        "                                                                            and trim(s.code) = trim(p.stim_key_id) " +
                        "                                                              and d.Org_id in (SELECT t.org_id " +
                        "                                                                                       FROM pc_organization_t t " +
                        "                                                                           START WITH t.org_id = ? " +
                        "                                                           CONNECT BY PRIOR t.org_id = t.parent_id) " +
                   "                                ORDER BY NLSSORT(d.well_common_name,'NLS_SORT=SCHINESE_PINYIN_M') " +
                   "                                ";
                // Parameters are added in the same placeholder order as in BindData: month, well
                // pattern, measure key, site, org root.
                ArrayList paramList = new ArrayList();
                paramList.Add(StrParam(selectDateMon));
                if (selectWellWhere != "")
                {
                    paramList.Add(StrParam("%" + tbWellCommonName.Text.Trim() + "%"));
                }
                if (stimWhere != "")
                {
                    paramList.Add(StrParam(ddlStimType.SelectedValue.Trim()));
                }
                if (unitWhere != "")
                {
                    paramList.Add(StrParam(ddlOrgUnit.SelectedValue.Trim()));
                }
                paramList.Add(StrParam(org_Name));
                dt = OPC.Utility.DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, stmt, (OleDbParameter[])paramList.ToArray(typeof(OleDbParameter)));
                dgTemp.DataSource = dt;
                if (dt.Rows.Count == 0 || dt.Rows.Count / PAGEROW < dgTemp.CurrentPageIndex)
                {
                    dgTemp.CurrentPageIndex = 0;
                }
                dgTemp.DataBind();
            }
            catch (Exception ex)
            {
                OPC.Utility.AppFun.ErrorMsgTrans(ex.Message);
            }

        }

        /// <summary>
        /// Starts a new search from the first page of whichever grid lbMark selects. The text must
        /// be exactly "TEMP" for the working grid.
        /// </summary>
        private void btnQuery_Click(object sender, System.EventArgs e)
        {
            if (lbMark.Text != "TEMP")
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
        private void btnInit_Click(object sender, System.EventArgs e)
        {
            // Only the value "OK" in txtConfirmResult lets the procedure run. Any other value
            // returns without touching the data, the mode or the control visibility.
            if (txtConfirmResult.Text != "OK")
            {
                return;
            }

            // The page switches to the working-table mode and refreshes the measure list.
            lbMark.Text = "TEMP";
            // The measure list is rebuilt after the mode change so that it reads measure types
            // from the working table.
            BindUnitDropdownList();
            string sOrg = string.Empty;
            sOrg = strOrgID();

            //拼出需要使用的参数
            decimal success_inserted_rows = 0;
            decimal all_effected_rows = 0;
            string select_month = ddlYear.SelectedValue + ddlMon.SelectedValue;
            // The name is wrapped in double quotes, so Oracle looks up the procedure with its
            // exact letter case.
            string prostim = "\"P_WELL_PRO_STIM_INIT\"";
            // Parameters are the org root from strOrgID, the month as year plus month text, and
            // two numeric outputs. Their order must match the procedure's parameter list.
            OleDbParameter[] oleDbParameters = new OleDbParameter[]
			{
				new OleDbParameter("ORG_ID_IN", OleDbType.VarChar, 4000),
				new OleDbParameter("SELECT_MONTH", OleDbType.VarChar, 4000),
				new OleDbParameter("SUCCESS_INSERTED_ROWS", OleDbType.VarNumeric, 22, ParameterDirection.Output, false, 0, 0, "", DataRowVersion.Current, null),
				new OleDbParameter("ALL_EFFECTED_ROWS", OleDbType.VarNumeric, 22, ParameterDirection.Output, false, 0, 0, "", DataRowVersion.Current, null)
			};
            oleDbParameters[0].Value = sOrg;
            oleDbParameters[1].Value = select_month;
            oleDbParameters[2].Value = success_inserted_rows;
            oleDbParameters[3].Value = all_effected_rows;

            // The procedure runs inside a transaction on its own connection. The working grid is
            // rebound only after a successful commit; any failure rolls back and is reported
            // through ErrorMsgTrans.
            using (OleDbConnection oleDbConnection = new OleDbConnection(Config.EDMConnStr))
            {
                oleDbConnection.Open();
                using (OleDbTransaction oleDbTransaction = oleDbConnection.BeginTransaction())
                {
                    try
                    {

                        // The transaction is passed to the call so that the procedure's changes
                        // fall under the Commit or Rollback that follows.
                        OPC.Utility.DBAccess.ExecuteNonQuery(oleDbTransaction, CommandType.StoredProcedure, prostim, oleDbParameters);

                        oleDbTransaction.Commit();

                        BindTempData();

                    }
                    catch (Exception ex)
                    {
                        oleDbTransaction.Rollback();
                        OPC.Utility.AppFun.ErrorMsgTrans(ex.Message);
                    }

                }
            }
            // Whether or not the procedure succeeded, the page switches to the working view and
            // attaches the well-name popups to the dgTemp rows bound above.
            SetCtlVisible(true);
            AddClickEvent();
        }
        /// <summary>
        /// Copies each checked dgTemp row into the monthly table. A row is matched by well id,
        /// measure key and completion time text; a match gets its six rate values updated,
        /// otherwise a new row is inserted with the ids and both dates. Each row is written
        /// separately, so a failure stops the loop with the earlier rows already written.
        /// </summary>
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            try
            {

                foreach (DataGridItem DGItem in dgTemp.Items)
                {
                    CheckBox cbExport = (CheckBox)DGItem.FindControl("chkExport");
                    if (cbExport.Checked)
                    {
                        // Cells 2, 3 and 4 hold well_id, stim_id and stim_key_id. Changing the
                        // grid's column order breaks these reads and the update keys.
                        string well_id = ((TableCell)DGItem.Cells[2]).Text.Trim();
                        string stim_id = ((TableCell)DGItem.Cells[3]).Text.Trim();
                        string stim_key_id = ((TableCell)DGItem.Cells[4]).Text.Trim();
                        // The date labels carry the 'yyyy-mm-dd hh24:mi:ss' text selected by
                        // BindTempData. This lookup and the insert's to_date use the same format,
                        // so the value round-trips exactly to the second.
                        string completion_date_text = ((Label)DGItem.FindControl("lblCompletionDate")).Text.Trim();
                        string start_date_text = ((Label)DGItem.FindControl("lblStartDate")).Text.Trim();
                        string LiquProdPreStimDaily_text = ((TextBox)DGItem.FindControl("txtLiquProdPreStimDaily")).Text.Trim();
                        string OilProdPreStimDaily_text = ((TextBox)DGItem.FindControl("txtOilProdPreStimDaily")).Text.Trim();
                        string GasProdPreStimDaily_text = ((TextBox)DGItem.FindControl("txtGasProdPreStimDaily")).Text.Trim();
                        string IncrLiqDaily_text = ((TextBox)DGItem.FindControl("txtIncrLiqDaily")).Text.Trim();
                        string IncrOilDaily_text = ((TextBox)DGItem.FindControl("txtIncrOilDaily")).Text.Trim();
                        string IncrGasDaily_text = ((TextBox)DGItem.FindControl("txtIncrGasDaily")).Text.Trim();

                        string sql = "select well_id, " +
                    "                                                     stim_id, " +
                    "                                                                stim_key_id, " +
                    "                                                                  START_DATE, " +
                    "                                                                 completion_date, " +
                    "                                                                       LIQU_PROD_PRE_STIM_DAILY, " +
                    "                                              oil_prod_pre_stim_daily, " +
                    "                                                               gas_prod_pre_stim_daily " +
                    "                                            from PC_PRO_WELL_STIM_MON " +
                    "                                             where well_id = ? " +
                    "                                        and stim_key_id = ? " +
                    "                                and to_char(completion_date, 'yyyy-mm-dd hh24:mi:ss') = " +
                    "                    ? " +
                    "                                      ";
                        OleDbDataReader oleDbDataReader = DBAccess.ExecuteReader(Config.EDMConnStr, CommandType.Text, sql,
                            StrParam(well_id), StrParam(stim_key_id), StrParam(completion_date_text));
                        OleDbParameter[] sqlParams;
                        // HasRows decides between UPDATE and INSERT. The reader is closed only
                        // after that choice, before the write runs as a separate call.
                        if (oleDbDataReader.HasRows == true)
                        {
                            sql = "UPDATE PC_PRO_WELL_STIM_MON " +
                        "                                              SET LIQU_PROD_PRE_STIM_DAILY = ? " +
                        "            , oil_prod_pre_stim_daily  = ? " +
                        "             , gas_prod_pre_stim_daily  = ? " +
                        "             , INITIAL_INCR_LIQ_DAILY  = ? " +
                        "             , INITIAL_INCR_OIL_DAILY  = ? " +
                        "              , INITIAL_INCR_GAS_DAILY  = ? " +
                        "        where well_id = ? " +
                        "                                         and stim_key_id = ? " +
                        "                                 and to_char(completion_date, 'yyyy-mm-dd hh24:mi:ss') = " +
                        "                      ? " +
                        "                                       ";
                            sqlParams = new OleDbParameter[]
                            {
                                StrParam(LiquProdPreStimDaily_text),
                                StrParam(OilProdPreStimDaily_text),
                                StrParam(GasProdPreStimDaily_text),
                                StrParam(IncrLiqDaily_text),
                                StrParam(IncrOilDaily_text),
                                StrParam(IncrGasDaily_text),
                                StrParam(well_id),
                                StrParam(stim_key_id),
                                StrParam(completion_date_text)
                            };
                        }
                        else
                        {
                            // stim_id is written only on insert. An update keeps the monthly row's
                            // existing stim_id.
                            sql = "INSERT into PC_PRO_WELL_STIM_MON " +
                        "                                                       (well_id, " +
                        "                                                                            stim_id, " +
                        "                                                                            stim_key_id, " +
                        "                                                                        START_DATE, " +
                        "                                                                       completion_date, " +
                        "                                                                    LIQU_PROD_PRE_STIM_DAILY, " +
                        "                                           oil_prod_pre_stim_daily, " +
                        "                                           gas_prod_pre_stim_daily, " +
                        "                                           INITIAL_INCR_LIQ_DAILY, " +
                        "                                           INITIAL_INCR_OIL_DAILY, " +
                        "                                           INITIAL_INCR_GAS_DAILY) " +
                        "                                         values " +
                        "                                                (?, " +
                        "                                                 ?, " +
                        "                                                ?, " +
                        "                                             to_date(?, 'yyyy-mm-dd hh24:mi:ss'), " +
                        "                           to_date(?, 'yyyy-mm-dd hh24:mi:ss'), " +
                        "                      ?, " +
                        "                            ?, " +
                        "                         ?, " +
                        "                         ?, " +
                        "                  ?, " +
                        "                         ?) " +
                        "                                ";
                            sqlParams = new OleDbParameter[]
                            {
                                StrParam(well_id),
                                StrParam(stim_id),
                                StrParam(stim_key_id),
                                StrParam(start_date_text),
                                StrParam(completion_date_text),
                                StrParam(LiquProdPreStimDaily_text),
                                StrParam(OilProdPreStimDaily_text),
                                StrParam(GasProdPreStimDaily_text),
                                StrParam(IncrLiqDaily_text),
                                StrParam(IncrOilDaily_text),
                                StrParam(IncrGasDaily_text)
                            };
                        }
                        oleDbDataReader.Close();
                        OPC.Utility.DBAccess.ExecuteNonQuery(Config.EDMConnStr, CommandType.Text, sql, sqlParams);
                    }
                }

            }
            catch (Exception ex)
            {
                OPC.Utility.AppFun.ErrorMsgTrans(ex.Message);
            }
        }

        /// <summary>
        /// Header check box for the working grid. It keeps the working view, switches the rate
        /// columns back to labels, and sets every row's chkExport to the header's state; a sender
        /// that is not a CheckBox changes only the view.
        /// </summary>
        protected void cbALL_CheckedChanged(object sender, EventArgs e)
        {
            SetCtlVisible(true);
            SetGrid(false);
            CheckBox ctbx = sender as CheckBox;
            if (ctbx != null)
            {
                foreach (DataGridItem DGItem in dgTemp.Items)
                {
                    CheckBox cbExport = (CheckBox)DGItem.FindControl("chkExport");

                    cbExport.Checked = ctbx.Checked;
                }
            }
        }
        /// <summary>
        /// Saves the rows on the current page of the active grid. Every row on the page is written,
        /// changed or not, each with its own UPDATE keyed by well_id and stim_id.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            if (lbMark.Text.Trim() == "TEMP")
            {
                try
                {
                    foreach (DataGridItem DGItem in dgTemp.Items)
                    {
                        string wellId = ((TableCell)DGItem.Cells[2]).Text.Trim();
                        string stimId = ((TableCell)DGItem.Cells[3]).Text.Trim();
                        // In the working table the measure key can be changed through the row's
                        // ddlStimTypeEdit. The monthly branch below does not update stim_key_id.
                        string stimKeyId = ((DropDownList)DGItem.FindControl("ddlStimTypeEdit")).SelectedValue.Trim();
                        string LiqProPre = ((TextBox)DGItem.FindControl("txtLiquProdPreStimDaily")).Text.Trim();
                        string OilProLiq = ((TextBox)DGItem.FindControl("txtOilProdPreStimDaily")).Text.Trim();
                        string GasProPre = ((TextBox)DGItem.FindControl("txtGasProdPreStimDaily")).Text.Trim();
                        string IncrLiq = ((TextBox)DGItem.FindControl("txtIncrLiqDaily")).Text.Trim();
                        string IncrOil = ((TextBox)DGItem.FindControl("txtIncrOilDaily")).Text.Trim();
                        string IncrGas = ((TextBox)DGItem.FindControl("txtIncrGasDaily")).Text.Trim();

                        string sql = "  UPDATE PC_PRO_WELL_STIM_CUR" +
                    "                                                           SET LIQU_PROD_PRE_STIM_DAILY = ?," +

                    "                                stim_key_id  = ?, " +
                   "                                 oil_prod_pre_stim_daily  = ?, " +
                    "                                 gas_prod_pre_stim_daily  = ?, " +
                    "                               INITIAL_INCR_LIQ_DAILY  = ?, " +
                    "                                 INITIAL_INCR_OIL_DAILY  = ?, " +
                    "                                 INITIAL_INCR_GAS_DAILY  = ?" +
                    "                             where                                                                                            well_id = ?     and stim_id = ?";
                        OPC.Utility.DBAccess.ExecuteNonQuery(OPC.Utility.Config.EDMConnStr, CommandType.Text, sql, new OleDbParameter[]
                        {
                            StrParam(LiqProPre),
                            StrParam(stimKeyId),
                            StrParam(OilProLiq),
                            StrParam(GasProPre),
                            StrParam(IncrLiq),
                            StrParam(IncrOil),
                            StrParam(IncrGas),
                            StrParam(wellId),
                            StrParam(stimId)
                        });

                    }
                    // After the rebind, SetCtlEnable(false) returns the controls to view mode.
                    // Save and Cancel are then re-enabled so the working grid can be saved again.
                    BindTempData();
                    SetCtlEnable(false);
                    btnSave.Enabled = true;
                    btnCancel.Enabled = true;
                }
                catch (Exception ex)
                {
                    OPC.Utility.AppFun.ErrorMsgTrans(ex.Message);
                }
            }
            else
            {//保存数据
                try
                {
                    // Monthly branch. Values come from the dg edit text boxes shown by boolEdit,
                    // and the UPDATE matches on well_id and stim_id without the month.
                    foreach (DataGridItem DGItem in dg.Items)
                    {
                        string wellId = ((TableCell)DGItem.Cells[2]).Text.Trim();
                        string stimId = ((TableCell)DGItem.Cells[3]).Text.Trim();
                        string LiqProPre = ((TextBox)DGItem.FindControl("tbLiqProPre")).Text.Trim();
                        string OilProLiq = ((TextBox)DGItem.FindControl("tbOilProLiq")).Text.Trim();
                        string GasProPre = ((TextBox)DGItem.FindControl("tbGasProPre")).Text.Trim();
                        string IncrLiq = ((TextBox)DGItem.FindControl("tbIncrLiq")).Text.Trim();
                        string IncrOil = ((TextBox)DGItem.FindControl("tbIncrOil")).Text.Trim();
                        string IncrGas = ((TextBox)DGItem.FindControl("tbIncrGas")).Text.Trim();

                        string sql = "  UPDATE PC_PRO_WELL_STIM_MON" +
                    "                                                           SET LIQU_PROD_PRE_STIM_DAILY = ?," +
                   "                                 oil_prod_pre_stim_daily  = ?, " +
                    "                                 gas_prod_pre_stim_daily  = ?, " +
                    "                               INITIAL_INCR_LIQ_DAILY  = ?, " +
                    "                                 INITIAL_INCR_OIL_DAILY  = ?, " +
                    "                                 INITIAL_INCR_GAS_DAILY  = ?" +
                    "                             where                                                                                            well_id = ?     and stim_id = ?";
                        OPC.Utility.DBAccess.ExecuteNonQuery(OPC.Utility.Config.EDMConnStr, CommandType.Text, sql, new OleDbParameter[]
                        {
                            StrParam(LiqProPre),
                            StrParam(OilProLiq),
                            StrParam(GasProPre),
                            StrParam(IncrLiq),
                            StrParam(IncrOil),
                            StrParam(IncrGas),
                            StrParam(wellId),
                            StrParam(stimId)
                        });

                    }
                    // Rebinding recreates the dg rows in label mode. boolEditButton(false)
                    // restores Edit, AddStim, Del and Init and hides Save and Cancel.
                    BindData();
                    boolEditButton(false);
                }
                catch (Exception ex)
                {
                    OPC.Utility.AppFun.ErrorMsgTrans(ex.Message);
                }
            }
        }

        /// <summary>
        /// Switches the monthly grid's buttons. true shows only Save and Cancel; false shows Edit,
        /// AddStim, Del and Init.
        /// </summary>
        private void boolEditButton(bool V)
        {
            btnEdit.Visible = !V;
            btnAddStim.Visible = !V;
            btnDel.Visible = !V;
            btnInit.Visible = !V;
            btnSave.Visible = V;
            btnCancel.Visible = V;
        }

        /// <summary>
        /// Switches between the two views. true shows dgTemp with Add, Save and Return and hides dg
        /// with its Del, Edit, Init and AddStim buttons; false does the reverse.
        /// </summary>
        private void SetCtlVisible(bool bVis)
        {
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
        /// Discards unsaved edits. In the working mode the grid is reloaded from the database. In
        /// the monthly mode the rows go back to labels, the buttons are restored, and the popup and
        /// hover handlers added for editing are removed.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            if (lbMark.Text.Trim().ToUpper() == "TEMP")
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
        /// <summary>
        /// Adds a per-row delete confirmation just before each render.
        /// </summary>
        protected void btnDel_OnPreRender(object sender, EventArgs e)
        {
            Button obtn = (Button)sender;
            obtn.Attributes.Add("onclick", "return ConfirmExecute('确实要删除这条记录吗？');");
        }

        /// <summary>
        /// Moves to the requested page and rebinds from the database, since the grid keeps no data
        /// between requests.
        /// </summary>
        private void dg_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            try
            {
                dg.CurrentPageIndex = e.NewPageIndex;
                BindData();
            }
            catch (Exception ex)
            {
                OPC.Utility.AppFun.ErrorMsgTrans(ex.Message);
            }
        }
        /// <summary>
        /// Numbers each row across pages. For rows that carry a measure key, it also fills the main
        /// and sub measure dropdowns used in edit mode.
        /// </summary>
        private void dg_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
        {
            try
            {
                // Header and footer items have ItemIndex -1. Rows are numbered page * PAGEROW +
                // index + 1, so the fifth row on page index 2 shows 2*20+5 = 45.
                if (e.Item.ItemIndex != -1)
                {
                    e.Item.Cells[1].Text = Convert.ToString((dg.CurrentPageIndex) * PAGEROW + (e.Item.ItemIndex + 1));
                }
                string txt = string.Empty;
                Label lblStimKeyId = (Label)e.Item.FindControl("lbStimKeyId");
                if (lblStimKeyId != null)
                {
                    txt = lblStimKeyId.Text.Trim();
                }
                // The main list is selected by the first two characters of the key, and the sub
                // list holds every type whose code starts with them. The key therefore needs at
                // least two characters, and both values must be present in the lists; otherwise
                // the exception goes to ErrorMsgTrans.
                if (txt != null && txt.Length > 0)
                {
                    DropDownList ddlMain = (DropDownList)e.Item.FindControl("stimDropList");
                    DropDownList ddlSub = (DropDownList)e.Item.FindControl("stimTypeDropList");
                    DataRow[] dra = null;

                    ddlMain.DataSource = (DataTable)Session["mainStimDT"];
                    ddlMain.DataTextField = "description";
                    ddlMain.DataValueField = "code";
                    ddlMain.DataBind();

                    string mainCode = txt.Substring(0, 2);
                    ddlMain.Items.FindByValue(mainCode).Selected = true;

                    dra = null;
                    // The filter reads the Session tables that getStimDateTable stored on the
                    // first request.
                    dra = ((DataTable)Session["stimDT"]).Select("   cd like '" + mainCode + "%' ");
                    foreach (DataRow dr in dra)
                    {
                        ddlSub.Items.Add(new ListItem(dr[1].ToString(), dr[0].ToString()));
                    }

                    ddlSub.Items.FindByValue(txt).Selected = true;
                }
            }
            catch (Exception ex)
            {
                OPC.Utility.AppFun.ErrorMsgTrans(ex.Message);
            }
        }
        /// <summary>
        /// Pages the working grid and rebinds it from the working table.
        /// </summary>
        private void dgTemp_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            try
            {
                dgTemp.CurrentPageIndex = e.NewPageIndex;
                BindTempData();
            }
            catch (Exception ex)
            {
                OPC.Utility.AppFun.ErrorMsgTrans(ex.Message);
            }
        }

        /// <summary>
        /// Numbers the working grid's rows as dg_ItemDataBound does. It fills each data row's
        /// ddlStimTypeEdit with all measure types and selects the one whose description matches the
        /// row's lblStimuType text.
        /// </summary>
        private void dgTemp_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
        {
            try
            {
                if (e.Item.ItemIndex != -1)
                {
                    e.Item.Cells[1].Text = Convert.ToString((dgTemp.CurrentPageIndex) * PAGEROW + (e.Item.ItemIndex + 1));
                }
            }
            catch (Exception ex)
            {
                OPC.Utility.AppFun.ErrorMsgTrans(ex.Message);
            }
            string str = "";
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                string sql = string.Empty;
                DropDownList ddlStimType = (DropDownList)e.Item.FindControl("ddlStimTypeEdit");
                sql = "select distinct s.code, s.description from pk.pc_pk_stimu_type s where well_type in ('PUB','PRO')"
                          + "	order by s.description";

                // The type list is queried once per data row. Assigning the field dt does not
                // change dgTemp.DataSource, which still points to the table being bound, so the
                // bind goes on over the grid rows.
                dt = OPC.Utility.DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, sql, (OleDbParameter[])null);
                if (dt != null && dt.Rows.Count > 0)
                {
                    ddlStimType.DataSource = dt;
                    ddlStimType.DataTextField = "description";
                    ddlStimType.DataValueField = "code";
                    ddlStimType.DataBind();

                    str = ((Label)e.Item.FindControl("lblStimuType")).Text.Trim();
                    if (str != "")
                    {
                        // The match is by description text, not by code. An empty label leaves the
                        // list's default first entry selected.
                        ddlStimType.Items.FindByText(str).Selected = true;
                    }
                }
            }
        }
        /// <summary>
        /// Adds the re-initialise confirmation each time the button renders.
        /// </summary>
        private void btnInit_PreRender(object sender, EventArgs e)
        {
            btnInit.Attributes.Add("onclick", "return ConfirmExecute('确实要重新初始化措施数据吗？');");
        }
        /// <summary>
        /// Enters edit mode for the active grid. In both branches the grid is rebound first,
        /// because rebinding recreates its rows. Only then are the rows switched to text boxes and
        /// given popup handlers.
        /// </summary>
        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            if (lbMark.Text.Trim().ToUpper() == "TEMP")
            {
                // btnAdd is hidden while the monthly view shows. On the first switch, the block
                // and measure lists are rebuilt from the working table, since lbMark is already
                // "TEMP".
                if (btnAdd.Visible == false)
                {
                    BindUnitDropdownList();
                }
                SetCtlEnable(true);
                SetCtlVisible(true);
                BindTempData();
                SetGrid(true);
            }
            else
            {
                BindData();
                boolEdit(true);
                boolEditButton(true);
                AddClickEventStim();
            }
        }
        /// <summary>
        /// Shows either the labels or the edit controls in each dg row; true shows the two measure
        /// dropdowns and the seven text boxes. Each row must contain all these controls, since the
        /// FindControl results are used without null checks.
        /// </summary>
        private void boolEdit(bool bSta)
        {
            foreach (DataGridItem DGItem in dg.Items)
            {
                Label lblCommonText = (Label)DGItem.FindControl("lbStimType");
                lblCommonText.Visible = !bSta;

                DropDownList stimDropList = (DropDownList)DGItem.FindControl("stimDropList");
                stimDropList.Visible = bSta;

                DropDownList stimTypeDropList = (DropDownList)DGItem.FindControl("stimTypeDropList");
                stimTypeDropList.Visible = bSta;

                Label lbLiqProPre_text = (Label)DGItem.FindControl("lbLiqProPre");
                lbLiqProPre_text.Visible = !bSta;

                TextBox tbLiqProPre_text = (TextBox)DGItem.FindControl("tbLiqProPre");
                tbLiqProPre_text.Visible = bSta;

                Label lbOilProLiq_text = (Label)DGItem.FindControl("lbOilProLiq");
                lbOilProLiq_text.Visible = !bSta;

                TextBox tbOilProLiq_text = (TextBox)DGItem.FindControl("tbOilProLiq");
                tbOilProLiq_text.Visible = bSta;

                Label lbWater_Daily_text = (Label)DGItem.FindControl("lbWater_Daily");
                lbWater_Daily_text.Visible = !bSta;

                TextBox tbString21_text = (TextBox)DGItem.FindControl("tbWater_Daily");
                tbString21_text.Visible = bSta;

                Label lbGasProPre_text = (Label)DGItem.FindControl("lbGasProPre");
                lbGasProPre_text.Visible = !bSta;

                TextBox tbGasProPre_text = (TextBox)DGItem.FindControl("tbGasProPre");
                tbGasProPre_text.Visible = bSta;

                Label lbIncrLiq_text = (Label)DGItem.FindControl("lbIncrLiq");
                lbIncrLiq_text.Visible = !bSta;

                TextBox tbIncrLiq_text = (TextBox)DGItem.FindControl("tbIncrLiq");
                tbIncrLiq_text.Visible = bSta;

                Label lbIncrOil_text = (Label)DGItem.FindControl("lbIncrOil");
                lbIncrOil_text.Visible = !bSta;

                TextBox tbIncrOil_text = (TextBox)DGItem.FindControl("tbIncrOil");
                tbIncrOil_text.Visible = bSta;

                Label lbIncrGas_text = (Label)DGItem.FindControl("lbIncrGas");
                lbIncrGas_text.Visible = !bSta;

                TextBox tbIncrGas_text = (TextBox)DGItem.FindControl("tbIncrGas");
                tbIncrGas_text.Visible = bSta;


            }
        }
        /// <summary>
        /// true locks the period and navigation while edits are pending. Save and Cancel are
        /// enabled, while Edit, year, month, Return and Add are disabled; false reverses each
        /// setting.
        /// </summary>
        private void SetCtlEnable(bool bStatus)
        {
            btnSave.Enabled = bStatus;

            btnEdit.Enabled = !bStatus;
            btnCancel.Enabled = bStatus;

            ddlYear.Enabled = !bStatus;
            ddlMon.Enabled = !bStatus;

            btnReturn.Enabled = !bStatus;
            btnAdd.Enabled = !bStatus;
        }
        /// <summary>
        /// Shows labels or text boxes for the six rate columns in each dgTemp row. Errors are shown
        /// with MessageBox.Show.
        /// </summary>
        private void SetGrid(bool bStatus)
        {
            try
            {
                foreach (DataGridItem DGItem in dgTemp.Items)
                {
                    Label lblLiquProdPreStimDaily = (Label)DGItem.FindControl("lblLiquProdPreStimDaily");
                    Label lblOilProdPreStimDaily = (Label)DGItem.FindControl("lblOilProdPreStimDaily");
                    Label lblGasProdPreStimDaily = (Label)DGItem.FindControl("lblGasProdPreStimDaily");
                    Label lblIncrLiqDaily = (Label)DGItem.FindControl("lblIncrLiqDaily");
                    Label lblIncrOilDaily = (Label)DGItem.FindControl("lblIncrOilDaily");
                    Label lblIncrGasDaily = (Label)DGItem.FindControl("lblIncrGasDaily");

                    TextBox txtLiquProdPreStimDaily = (TextBox)DGItem.FindControl("txtLiquProdPreStimDaily");
                    TextBox txtOilProdPreStimDaily = (TextBox)DGItem.FindControl("txtOilProdPreStimDaily");
                    TextBox txtGasProdPreStimDaily = (TextBox)DGItem.FindControl("txtGasProdPreStimDaily");
                    TextBox txtIncrLiqDaily = (TextBox)DGItem.FindControl("txtIncrLiqDaily");
                    TextBox txtIncrOilDaily = (TextBox)DGItem.FindControl("txtIncrOilDaily");
                    TextBox txtIncrGasDaily = (TextBox)DGItem.FindControl("txtIncrGasDaily");


                    lblLiquProdPreStimDaily.Visible = !bStatus;
                    lblOilProdPreStimDaily.Visible = !bStatus;
                    lblGasProdPreStimDaily.Visible = !bStatus;
                    lblIncrLiqDaily.Visible = !bStatus;
                    lblIncrOilDaily.Visible = !bStatus;
                    lblIncrGasDaily.Visible = !bStatus;

                    txtLiquProdPreStimDaily.Visible = bStatus;
                    txtOilProdPreStimDaily.Visible = bStatus;
                    txtGasProdPreStimDaily.Visible = bStatus;
                    txtIncrLiqDaily.Visible = bStatus;
                    txtIncrOilDaily.Visible = bStatus;
                    txtIncrGasDaily.Visible = bStatus;

                }
            }
            catch (System.Exception ex)
            {
                OPC.Utility.MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Any command raised from the working grid keeps the working view visible.
        /// </summary>
        private void dgTemp_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            SetCtlVisible(true);
            if (e.CommandName == "WellName")
            {
                SetCtlVisible(true);
            }
        }

        /// <summary>
        /// Leaves the working mode and shows the monthly grid for the current selections.
        /// </summary>
        private void btnReturn_Click(object sender, System.EventArgs e)
        {
            lbMark.Text = "NotTemp";
            SetCtlVisible(false);
            BindData();
        }


        /// <summary>
        /// Attaches a client popup to each dgTemp well-name label. The call gets the label's
        /// ClientID, the value of cell 6 and the start date as eight digits. For "yyyy-mm-dd
        /// hh24:mi:ss" text, the first ten characters are kept and the dashes dropped. The
        /// ClientIDs of the three pre-stimulation text boxes are stored as custom attributes on the
        /// label.
        /// </summary>
        private void AddClickEvent()
        {
            foreach (DataGridItem DGItem in dgTemp.Items)
            {
                string strPosition = "";

                Label lblWellName_popup = (Label)DGItem.FindControl("lbWellName");
                string wellID_popup = ((TableCell)DGItem.Cells[6]).Text.Trim();

                TextBox txtLiquProdPreStimDaily = (TextBox)DGItem.FindControl("txtLiquProdPreStimDaily");
                TextBox txtOilProdPreStimDaily = (TextBox)DGItem.FindControl("txtOilProdPreStimDaily");
                TextBox txtGasProdPreStimDaily = (TextBox)DGItem.FindControl("txtGasProdPreStimDaily");

                // Substring needs at least ten characters of start-date text in the label.
                strPosition = ((Label)DGItem.FindControl("lblStartDate")).Text.Substring(0, 10).Replace("-", "");

                lblWellName_popup.Attributes.Add("onclick", "return popup(\"" + lblWellName_popup.ClientID + "\",\"" + wellID_popup + "\",\"" + strPosition + "\");");
                lblWellName_popup.Attributes.Add("txtLiquProdPreStimDaily", txtLiquProdPreStimDaily.ClientID);
                lblWellName_popup.Attributes.Add("txtOilProdPreStimDaily", txtOilProdPreStimDaily.ClientID);
                lblWellName_popup.Attributes.Add("txtGasProdPreStimDaily", txtGasProdPreStimDaily.ClientID);
            }
        }
        /// <summary>
        /// Does for dg in edit mode what AddClickEvent does for dgTemp, using the completion date
        /// and the tb text boxes.
        /// </summary>
        private void AddClickEventStim()
        {
            foreach (DataGridItem DGItem in dg.Items)
            {
                string strPosition = "";

                Label lblWellName_popup_stim = (Label)DGItem.FindControl("lbWellNameStim");
                string wellID_popup = ((TableCell)DGItem.Cells[6]).Text.Trim();

                TextBox tbLiqProPre_text = (TextBox)DGItem.FindControl("tbLiqProPre");
                TextBox tbOilProLiq_text = (TextBox)DGItem.FindControl("tbOilProLiq");
                TextBox tbGasProPre_text = (TextBox)DGItem.FindControl("tbGasProPre");

                strPosition = ((Label)DGItem.FindControl("lbCompletionDate")).Text.Substring(0, 10).Replace("-", "");

                lblWellName_popup_stim.Attributes.Add("onclick", "return popupStim(\"" + lblWellName_popup_stim.ClientID + "\",\"" + wellID_popup + "\",\"" + strPosition + "\");");

                lblWellName_popup_stim.Attributes.Add("tbLiqProPre", tbLiqProPre_text.ClientID);
                lblWellName_popup_stim.Attributes.Add("tbOilProLiq", tbOilProLiq_text.ClientID);
                lblWellName_popup_stim.Attributes.Add("tbGasProPre", tbGasProPre_text.ClientID);
            }
        }
        /// <summary>
        /// Removes the click and hover handlers from the dg well-name labels when editing is
        /// cancelled. The stored text-box id attributes remain.
        /// </summary>
        private void RemoveClickEventStim()
        {
            foreach (DataGridItem DGItem in dg.Items)
            {
                Label lblWellName_popup_stim = (Label)DGItem.FindControl("lbWellNameStim");
                string wellID_popup = ((TableCell)DGItem.Cells[6]).Text.Trim();

                lblWellName_popup_stim.Attributes.Remove("onclick");
                lblWellName_popup_stim.Attributes.Remove("onmouseenter");
                lblWellName_popup_stim.Attributes.Remove("onmouseleave");
            }
        }
        /// <summary>
        /// Adds underline and hand-cursor hover behaviour only while btnSave is visible, which is
        /// in the working view or in monthly edit mode.
        /// </summary>
        protected void lbWellName_OnPreRender(object sender, EventArgs e)
        {
            Label lb = (Label)sender;
            if (btnSave.Visible)
            {
                lb.Attributes.Add("onmouseenter", "this.style.textDecorationUnderline=true;return SetCursorHand();");
                lb.Attributes.Add("onmouseleave", "this.style.textDecorationUnderline=false;return SetCursorDefault();");
            }
        }
        /// <summary>
        /// Monthly-grid counterpart of lbWellName_OnPreRender, with the same btnSave condition.
        /// </summary>
        protected void lbWellNameStim_OnPreRender(object sender, EventArgs e)
        {
            Label lb = (Label)sender;
            if (btnSave.Visible)
            {
                lb.Attributes.Add("onmouseenter", "this.style.textDecorationUnderline=true;return SetCursorHand();");
                lb.Attributes.Add("onmouseleave", "this.style.textDecorationUnderline=false;return SetCursorDefault();");
            }
        }

        /// <summary>
        /// Refills the team list for the new mine, then refreshes the block list and the active
        /// grid. "all" lists the level-2 descendants of the user's org; a specific mine lists its
        /// direct children. If the query returns no rows, the team list keeps its previous items.
        /// </summary>
        private void ddlOrgKuang_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string org = ddlOrgKuang.SelectedValue;
            string stmt = "";
            string stmtValue = "";
            //如果变更后的“矿”的值为“所有”，则备选的“队”中包括所有的基层单位
            //否则，备选的“队”中只包括该矿下面所属的基层单位
            if (org == "all")//非班组级
            {
                stmt = "select a.org_id,a.org_name,LEVEL  from pc_organization_t a where Level=2 start with a.parent_id=? connect by prior a.org_id=a.parent_id order by a.report_sequ_num";
                stmtValue = this.org_ID;
            }
            else//班组级 
            {
                stmt = "select org_id,org_name from pc_organization_t where parent_id=? order by report_sequ_num ";
                stmtValue = org;
            }
            if (dt1 != null)
            {
                dt1.Clear();
            }
            dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, stmt, StrParam(stmtValue));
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

            // The block list is rebuilt after the team list, because strOrgID reads both.
            BindUnitDropdownList();
            if (lbMark.Text.Trim().ToUpper() != "TEMP")
            {
                BindData();
            }
            else
            {
                BindTempData();
            }
        }
        //变更了组织（二级单位）的选择时产生
        private void ddlOrgDui_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The block list depends on the team through strOrgID, so it is rebuilt before the
            // grid.
            BindUnitDropdownList();
            if (lbMark.Text.Trim().ToUpper() != "TEMP")
            {
                BindData();
            }
            else
            {
                BindTempData();
            }
        }

        /// <summary>
        /// Runs a month-level procedure for the selected year and month and reports success or
        /// failure in a message box; the exception text is discarded. The year item's text equals
        /// its value, since Page_Load creates each year item with the same string for both.
        /// </summary>
        private void btnWellStim_Click(object sender, System.EventArgs e)
        {
            string exeMon = ddlYear.SelectedItem.Text.ToString() + ddlMon.SelectedValue.Trim();

            // The output parameters have no type set. Their Size of 5000 and initial value 0 are
            // set explicitly.
            OleDbParameter[] oleDbParameters = new OleDbParameter[3];
            for (int i = 0; i < 3; i++)
            {
                oleDbParameters[i] = new OleDbParameter();
            }


            oleDbParameters[0].ParameterName = "select_month";
            oleDbParameters[0].OleDbType = OleDbType.VarChar;
            oleDbParameters[0].Value = exeMon;


            oleDbParameters[1].ParameterName = "success_inserted_rows";
            oleDbParameters[1].Direction = ParameterDirection.Output;
            oleDbParameters[1].Size = 5000;
            oleDbParameters[1].Value = 0;

            oleDbParameters[2].ParameterName = "all_effected_rows";
            oleDbParameters[2].Direction = ParameterDirection.Output;
            oleDbParameters[2].Size = 5000;
            oleDbParameters[2].Value = 0;

            string storedName = "repl_pro_well_stim_effe_mon";
            try
            {
                // Uses the connection-string overload, so no transaction surrounds the procedure
                // call here.
                OPC.Utility.DBAccess.ExecuteNonQuery(Config.EDMConnStr, CommandType.StoredProcedure, storedName, oleDbParameters);
                OPC.Utility.MessageBox.Show("存储过程执行成功");
            }
            catch
            {
                OPC.Utility.MessageBox.Show("存储过程执行出错");
            }
        }

        /// <summary>
        /// Follows the same pattern as btnWellStim_Click, for a different procedure.
        /// </summary>
        private void btnStim_Click(object sender, System.EventArgs e)
        {
            string exeMon = ddlYear.SelectedItem.Text.ToString() + ddlMon.SelectedValue.Trim();

            OleDbParameter[] oleDbParameters = new OleDbParameter[3];
            for (int i = 0; i < 3; i++)
            {
                oleDbParameters[i] = new OleDbParameter();
            }


            oleDbParameters[0].ParameterName = "select_month";
            oleDbParameters[0].OleDbType = OleDbType.VarChar;
            oleDbParameters[0].Value = exeMon;


            oleDbParameters[1].ParameterName = "success_inserted_rows";
            oleDbParameters[1].Direction = ParameterDirection.Output;
            oleDbParameters[1].Size = 5000;
            oleDbParameters[1].Value = 0;

            oleDbParameters[2].ParameterName = "all_effected_rows";
            oleDbParameters[2].Direction = ParameterDirection.Output;
            oleDbParameters[2].Size = 5000;
            oleDbParameters[2].Value = 0;

            string storedName = "repl_measure_inc_month_unit";
            try
            {
                OPC.Utility.DBAccess.ExecuteNonQuery(Config.EDMConnStr, CommandType.StoredProcedure, storedName, oleDbParameters);
                OPC.Utility.MessageBox.Show("存储过程执行成功");
            }
            catch
            {
                OPC.Utility.MessageBox.Show("存储过程执行出错");
            }
        }
        /// <summary>
        /// Header check box for dg. It copies its state to every row's ckRow, which btnDel_Click
        /// reads.
        /// </summary>
        protected void ckAll_OnCheckedChanged(object sender, EventArgs e)
        {
            try
            {
                CheckBox ckAll = (CheckBox)sender;
                foreach (DataGridItem DGItem in dg.Items)
                {
                    CheckBox ckRow = (CheckBox)DGItem.FindControl("ckRow");
                    ckRow.Checked = ckAll.Checked;
                }
            }
            catch (Exception ex)
            {
                OPC.Utility.AppFun.ErrorMsgTrans(ex.Message);
            }
        }
        /// <summary>
        /// Opens the add page, passing the field org in the query string.
        /// </summary>
        private void btnAddStim_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("Pro_Stim_Mon_Add.aspx?org=" + this.org);
        }
        /// <summary>
        /// Deletes the checked dg rows from the monthly table after confirmation, then rebinds.
        /// </summary>
        private void btnDel_Click(object sender, System.EventArgs e)
        {
            // This is the month last bound by BindData, not the current dropdown values.
            string strMon = (string)ViewState["YearMon"];
            //用户取消删除操作
            try
            {

                if (txtConfirmResult.Text.Trim() != "OK")
                {
                    return;
                }
                foreach (DataGridItem DGItem in dg.Items)
                {
                    CheckBox ckbox = (CheckBox)DGItem.FindControl("ckRow");
                    if (ckbox.Checked)
                    {
                        string well_id = ((TableCell)DGItem.Cells[2]).Text.Trim();
                        string stim_id = ((TableCell)DGItem.Cells[3]).Text.Trim();
                        // The delete is limited to the month the grid shows, so the same well
                        // and stim_id in another month is kept.
                        string sql = "delete from PC_PRO_WELL_STIM_MON where well_id = ? and stim_id = ? and to_char(COMPLETION_DATE, 'YYYYMM') = ?";
                        // Each checked row is deleted by its own statement. There is no
                        // transaction around the loop, so a failure keeps the earlier deletes.
                        OPC.Utility.DBAccess.ExecuteNonQuery(OPC.Utility.Config.EDMConnStr, CommandType.Text, sql, new OleDbParameter[]
                        {
                            StrParam(well_id),
                            StrParam(stim_id),
                            StrParam(strMon)
                        });
                    }
                }
                BindData();

            }
            catch (Exception ex)
            {
                OPC.Utility.AppFun.ErrorMsgTrans(ex.Message);
            }
        }
        /// <summary>
        /// Rebuilds a row's sub measure list when its main measure changes. NamingContainer is the
        /// DataGridItem, so the sibling list in the same row is found. The sub list keeps only the
        /// types whose code starts with the first two characters of the main code.
        /// </summary>
        protected void stimDropList_SelectedIndexChanged(object sender, EventArgs e)
        {
            DropDownList ddlMain = (DropDownList)sender;
            DataGridItem dgItem = (DataGridItem)ddlMain.NamingContainer;

            DropDownList ddlSub = (DropDownList)dgItem.FindControl("stimTypeDropList");


            // Items are removed one at a time until the list is empty, before the new entries are
            // added.
            while (ddlSub.Items.Count > 0)
            {
                ddlSub.Items.RemoveAt(0);
            }

            string mainCode = string.Empty;
            mainCode = ddlMain.SelectedValue;

            string mainCode1 = mainCode.Substring(0, 2);
            DataRow[] dra = null;
            dra = ((DataTable)Session["stimDT"]).Select("   cd like '" + mainCode1 + "%' ");
            foreach (DataRow dr in dra)
            {
                ddlSub.Items.Add(new ListItem(dr[1].ToString(), dr[0].ToString()));
            }
        }


    }


}
