/*
 * Shows a form for adding one monthly record of shut-in injection wells, fills its drop-down lists
 * from lookup tables, and inserts the entered values into PC_INJ_WELL_DOWN_CLASS_MON. Page_Load
 * reads the current user's organization into org_ID and, on the first request only, presets the
 * year-month box and binds every list through BindDropDownList. Changing the entity type queries
 * the entity-name list again for the new type, and GetEntityTypeValue turns the selected type into
 * the number put into that query. The save handler collects the controls' values, checks the
 * year-month length and runs a parameterized insert, while the back button returns to the list
 * page.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using OPC.Entity;
using OPC.Utility;


namespace OPC.WebForms
{
    /// <summary>
    /// Pc_Inj_Well_Shut_Class_Mon_Add 的摘要说明。
    /// </summary>
    public class Pc_Inj_Well_Shut_Class_Mon_Add : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.Label lbTitle;
        protected System.Web.UI.WebControls.TextBox tbNY;
        protected System.Web.UI.WebControls.DropDownList ddlEntityType;
        protected System.Web.UI.WebControls.DropDownList ddlEntityName;
        protected System.Web.UI.WebControls.DropDownList ddlDrivingType;
        protected System.Web.UI.WebControls.DropDownList ddlShutReason;
        protected System.Web.UI.WebControls.TextBox tbShutNum;
        protected System.Web.UI.WebControls.Button btSave;
        protected System.Web.UI.WebControls.Button btBack;
        protected System.Web.UI.WebControls.DropDownList ddlInjMethod;
        protected System.Web.UI.WebControls.TextBox tbInflInjD;
        protected System.Web.UI.WebControls.TextBox tbInflInjM;
        protected System.Web.UI.WebControls.TextBox tbInflInjY;
        /// <summary>
        /// Reused by each lookup query in BindDropDownList and by the entity-type handler; each
        /// query's result replaces the previous table, so it holds only the most recent result.
        /// </summary>
        DataTable dt = new System.Data.DataTable();
        /// <summary>
        /// Organization ID of the current user, set on each request in Page_Load unless it returns
        /// early; the entity-type handler roots the organization tree at it, and Load runs before
        /// control change events, so the value is in place when that handler reads it.
        /// </summary>
        private string org_ID = "";

        private void Page_Load(object sender, System.EventArgs e)
        {
            // 在此处放置用户代码以初始化页面
            Config curUser = new Config();
            UserInfo userInfo = curUser.GetCurUser();
            // Stops only when there is no organization ID and an error text is present; the lists
            // are then not bound and org_ID stays empty.
            if (userInfo.OrgID == "" && userInfo.Error.Length > 0)
            {
                return;
            }
            org_ID = userInfo.OrgID;

            // Binding only on the first request keeps postbacks from refilling the lists, which
            // would reset the user's selections before the click and change handlers read them.
            if (!this.Page.IsPostBack)
            {
                // Defaults the year-month box to the current month as six digits, year then month,
                // which is the length btSave_Click checks.
                tbNY.Text= DateTime.Now.ToString("yyyyMM");
                BindDropDownList();
            }
        }

        #region Web 窗体设计器生成的代码
        override protected void OnInit(EventArgs e)
        {
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            InitializeComponent();
            // Events are wired in InitializeComponent before base.OnInit, so Page_Load is attached
            // before the Load event fires.
            base.OnInit(e);
        }
		
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {    
            this.ddlEntityType.SelectedIndexChanged += new System.EventHandler(this.ddlEntityType_SelectedIndexChanged);
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            this.btBack.Click += new System.EventHandler(this.btBack_Click);
            this.Load += new System.EventHandler(this.Page_Load);
        }
        #endregion


        /// <summary>
        /// 数据绑定
        /// </summary>
        private void BindDropDownList()
        {
            #region 实体

            // Builds one list of selectable entities from three sources tagged by type: 1 for the
            // organization tree walked by CONNECT BY from the root down through all its
            // descendants, 2 for projects, 3 for group units. The outer query keeps only the
            // selected type and sorts by its second column, the name.
            string sql = "SELECT org_id,org_name   FROM(" +
                    " SELECT 1 enttype,t.org_id,t.org_name" +
                    "             FROM PC_ORGANIZATION_T t" +
                    "             START WITH t.org_id='@@DWDM@@'" +
                    "             CONNECT BY PRIOR t.org_id=t.parent_id" +
                    "            UNION ALL " +
                    "             SELECT 2" +
                    "                  ,b.project_id" +
                    "                  ,b.project_name" +
                    "                FROM CD_PROJECT_SOURCE b" +
                    "             UNION ALL " +
                    "             SELECT 3" +
                    "                  ,c.group_unit_id" +
                    "                  ,c.group_unit_name" +
                    "                FROM PC_GROUP_UNIT_SOURCE c" +
                    " ) " +
                    "  WHERE " +
                    "      enttype='@@STLX@@' " +
                    "      ORDER BY 2 ";
            // Here the tree is rooted at Config.OPCID, whereas the entity-type handler roots it at
            // the user's org_ID. The type placeholder is filled from GetEntityTypeValue, so only
            // its integer text is put into the SQL.
            sql = sql.Replace("@@DWDM@@", Config.OPCID).Replace("@@STLX@@", GetEntityTypeValue());

            if (dt != null) { dt.Clear(); }
            dt = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, sql);
            // A null or empty result leaves the list unbound; the same check guards each lookup
            // below.
            if (dt != null && dt.Rows.Count > 0)
            {
                this.ddlEntityName.DataSource = dt;
                this.ddlEntityName.DataTextField = "org_name";
                this.ddlEntityName.DataValueField = "org_id";
                this.ddlEntityName.DataBind();
                //（页面下拉框加载数据）

            }
            #endregion

            #region 注采方式
            // Injection methods in key_id order; the code is the stored value and the description
            // is what the user sees.
            sql = "SELECT code,description "+
                " FROM pk.PC_PK_INJ_METHOD order by key_id ";
            if (dt != null) { dt.Clear(); }
            dt = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, sql);
            
            if (dt != null && dt.Rows.Count > 0)
            {
                this.ddlInjMethod.DataSource = dt;
                this.ddlInjMethod.DataTextField = "description";
                this.ddlInjMethod.DataValueField = "code";
                this.ddlInjMethod.DataBind();
                //（页面下拉框加载数据）
            }
            #endregion
            #region 驱动类型

            sql = "SELECT code,description " +
                " FROM pk.PC_PK_DRIVER_TYPE order by key_id ";
            if (dt != null) { dt.Clear(); }
            dt = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, sql);
            
            if (dt != null && dt.Rows.Count > 0)
            {
                this.ddlDrivingType.DataSource = dt;
                this.ddlDrivingType.DataTextField = "description";
                this.ddlDrivingType.DataValueField = "code";
                this.ddlDrivingType.DataBind();
                //（页面下拉框加载数据）

            }
            #endregion

            #region 关井原因

            // Shut-in reasons limited to the PUB and INJ well types, sorted by code rather than
            // key_id.
            sql = "SELECT code,description " +
                " FROM pk.PC_PK_SHUTIN_TYPE where well_type in ('PUB','INJ') order by code ";
            if (dt != null) { dt.Clear(); }
            dt = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, sql);
            
            if (dt != null && dt.Rows.Count > 0)
            {
                this.ddlShutReason.DataSource = dt;
                this.ddlShutReason.DataTextField = "description";
                this.ddlShutReason.DataValueField = "code";
                this.ddlShutReason.DataBind();
                //（页面下拉框加载数据）

            }
            #endregion


        }

        /// <summary>
        /// 保存按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btSave_Click(object sender, System.EventArgs e)
        {
            string strSql = "";
            string strEntityType="";
            string strEntityName="";
            string strNY = "";
            string strInjMethod = "";
            string strDrivingType = "";
            string strShutReason = "";
            string strShutNum = "";
            string strInflInjD = "";
            string strInflInjM = "";
            string strInflInjY = "";

    
            strEntityType = this.ddlEntityType.SelectedValue;
            strEntityName = this.ddlEntityName.SelectedValue;
            strNY = this.tbNY.Text.Trim();
            strInjMethod = this.ddlInjMethod.SelectedValue;
            strDrivingType = this.ddlDrivingType.SelectedValue;
            strShutReason = this.ddlShutReason.SelectedValue;
            strShutNum = this.tbShutNum.Text.Trim();
            strInflInjD = this.tbInflInjD.Text.Trim();
            strInflInjM = this.tbInflInjM.Text.Trim();
            strInflInjY = this.tbInflInjY.Text.Trim();

            // Only the length is checked: any six characters pass, and any other length shows a
            // message and returns before anything is written.
            if(tbNY.Text.Length!=6)
            {
                MessageBox.Show("输入的年月不正确！");
                return;
            }

            // OleDb matches the ? placeholders by position, so the parameter array below must list
            // its values in the same order as these ten columns; the parameter names do not drive
            // the matching.
            strSql = "insert into PC_INJ_WELL_DOWN_CLASS_MON (" +
                "entity_type,"+
                "entity_id,"+
                "year_mon," +
                "inj_type,"+
                "driving_type_code,"+
                "shutin_reason,"+
                "shutin_well_num,"+
                "infl_inj_vol_daily,"+
                "infl_inj_vol_mon,"+
                "infl_inj_vol_year" +
                ") values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

            // Every value is sent as a string, including the well count and the three volumes, so
            // any conversion is left to the database; empty boxes are sent as empty strings.
            OleDbParameter[] parms = new OleDbParameter[]
            {
                new OleDbParameter("entity_type", strEntityType),
                new OleDbParameter("entity_id", strEntityName),
                new OleDbParameter("year_mon", strNY),
                new OleDbParameter("inj_type", strInjMethod),
                new OleDbParameter("driving_type_code", strDrivingType),
                new OleDbParameter("shutin_reason", strShutReason),
                new OleDbParameter("shutin_well_num", strShutNum),
                new OleDbParameter("infl_inj_vol_daily", strInflInjD),
                new OleDbParameter("infl_inj_vol_mon", strInflInjM),
                new OleDbParameter("infl_inj_vol_year", strInflInjY)
            };

            try
            {
                // If this throws, the success message is skipped and the exception message goes to
                // AppFun.ErrorMsgTrans instead.
                DBAccess.ExecuteNonQuery(Config.EDMConnStr, CommandType.Text, strSql, parms);
                MessageBox.Show("新增成功！");
            }
            catch (Exception Err)
            {
                AppFun.ErrorMsgTrans(Err.Message);
            }
        }
       
        /// <summary>
        /// 返回按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btBack_Click(object sender, System.EventArgs e)
        {
            // Leaves for the list page without saving anything entered on this form.
            Response.Redirect("Pc_Inj_Well_Shut_Class_Mon.aspx");
        }

        private string GetEntityTypeValue()
        {
            int entityType;
            // If the selected value is not an integer, TryParse leaves entityType at 0, so "0" is
            // returned, which matches none of the types 1 to 3 and yields an empty entity list.
            // For example, " 2 " is trimmed, parsed to 2 and returned as "2".
            int.TryParse(this.ddlEntityType.SelectedValue.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out entityType);
            return entityType.ToString(CultureInfo.InvariantCulture);
        }

        private void ddlEntityType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            #region 实体

            // Same query as in BindDropDownList; only the root of the organization tree differs,
            // being the current user's org_ID here.
            string sql = "SELECT org_id,org_name   FROM(" +
                    " SELECT 1 enttype,t.org_id,t.org_name" +
                    "             FROM PC_ORGANIZATION_T t" +
                    "             START WITH t.org_id='@@DWDM@@'" +
                    "             CONNECT BY PRIOR t.org_id=t.parent_id" +
                    "            UNION ALL " +
                    "             SELECT 2" +
                    "                  ,b.project_id" +
                    "                  ,b.project_name" +
                    "                FROM CD_PROJECT_SOURCE b" +
                    "             UNION ALL " +
                    "             SELECT 3" +
                    "                  ,c.group_unit_id" +
                    "                  ,c.group_unit_name" +
                    "                FROM PC_GROUP_UNIT_SOURCE c" +
                    " ) " +
                    "  WHERE " +
                    "      enttype='@@STLX@@' " +
                    "      ORDER BY 2 ";
            sql = sql.Replace("@@DWDM@@", org_ID).Replace("@@STLX@@", GetEntityTypeValue());

            if (dt != null) { dt.Clear(); }
            // The list is cleared after the query runs, so a failed query throws before the old
            // names are removed.
            dt = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, sql);
            // If the new entity type has no rows, the list is left empty so no name of the
            // previous type can be saved.
            this.ddlEntityName.Items.Clear();
            if (dt != null && dt.Rows.Count > 0)
            {
                this.ddlEntityName.DataSource = dt;
                this.ddlEntityName.DataTextField = "org_name";
                this.ddlEntityName.DataValueField = "org_id";
                this.ddlEntityName.DataBind();
                //（页面下拉框加载数据）

            }
            #endregion
        }

    }
}
