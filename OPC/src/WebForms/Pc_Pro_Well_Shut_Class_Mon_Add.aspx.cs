/*
 * Adds one monthly shut-in well record for an entity chosen by type and name. On first load,
 * Page_Load puts the current month into the year-month box, and BindDropDownList loads the entity
 * names for the selected type plus three code lists. Changing the entity type reloads only the
 * entity names. btSave_Click checks only that the year-month text has six characters, then inserts
 * every value as a string in one statement. The DataTable field dt is reused by each query in turn
 * and is not kept between requests.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Web.UI.WebControls;

using OPC.Utility;
namespace OPC.WebForms
{
    /// <summary>
    /// Pc_Pro_Well_Shut_Class_Mon_Add 的摘要说明。
    /// </summary>
    public class Pc_Pro_Well_Shut_Class_Mon_Add : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.Label lbTitle;
        protected System.Web.UI.WebControls.Button btSave;
        protected System.Web.UI.WebControls.DropDownList ddlEntityType;
        protected System.Web.UI.WebControls.DropDownList ddlOilMethod;
        protected System.Web.UI.WebControls.DropDownList ddlDrivingType;
        protected System.Web.UI.WebControls.DropDownList ddlShutReason;
        protected System.Web.UI.WebControls.TextBox tbNY;
        protected System.Web.UI.WebControls.DropDownList ddlEntityName;
        protected System.Web.UI.WebControls.TextBox tbShutNum;
        protected System.Web.UI.WebControls.TextBox tbInflOilD;
        protected System.Web.UI.WebControls.TextBox tbInflLiqD;
        protected System.Web.UI.WebControls.TextBox tbInflOilM;
        protected System.Web.UI.WebControls.TextBox tbInflLiqM;
        protected System.Web.UI.WebControls.TextBox tbInflOilY;
        protected System.Web.UI.WebControls.TextBox tbInflLiqY;
        protected System.Web.UI.WebControls.TextBox tbInflAllocOilD;
        protected System.Web.UI.WebControls.TextBox tbInflAllocLiqD;
        protected System.Web.UI.WebControls.TextBox tbInflAllocOilM;
        protected System.Web.UI.WebControls.TextBox tbInflAllocLiqM;
        protected System.Web.UI.WebControls.TextBox tbInflAllocOilY;
        protected System.Web.UI.WebControls.TextBox tbInflAllocLiqY;
        protected System.Web.UI.WebControls.Button btBack;
       
        #region Web 窗体设计器生成的代码
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            // Handlers, including Page_Load and the entity-type change handler, are attached
            // before base.OnInit so they are in place for the later page events.
            base.OnInit(e);
        }
		
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {    
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            this.btBack.Click += new System.EventHandler(this.btBack_Click);
            this.ddlEntityType.SelectedIndexChanged += new System.EventHandler(this.ddlEntityType_SelectedIndexChanged);
            this.Load += new System.EventHandler(this.Page_Load);
        }
        #endregion



        /// <summary>
        /// Scratch table reused by every lookup query. DataBind copies its rows into ListItems, so
        /// clearing it afterwards does not empty the dropdowns.
        /// </summary>
        DataTable dt = new DataTable();
        private string org_ID = "";


        /// <summary>
        /// If the user lookup returns no organization together with an error text, the method
        /// returns before anything is bound, leaving org_ID empty.
        /// </summary>
        private void Page_Load(object sender, System.EventArgs e)
        {
            // 在此处放置用户代码以初始化页面
            UserInfo cUser = new UserInfo();
            Config cfg = new Config();
            cUser = cfg.GetCurUser();
            if (cUser.OrgID == "" && cUser.Error.Length > 0)
            {
                return;
            }
            // org_ID roots the organization subtree in the entity-name query, both here on first
            // load and in the entity-type change handler.
            org_ID = cUser.OrgID;

            if (Page.IsPostBack == false)
            {
                // The default year-month is the current month as yyyyMM, the six-character form
                // btSave_Click checks for.
                tbNY.Text = System.DateTime.Now.ToString("yyyyMM");
                BindDropDownList();

            }

        }

        //绑定下拉菜单
        private void BindDropDownList()
        {
            //加载 实体名称ddlEntityName
            string strSQL = @"SELECT org_id,org_name   FROM(
                                              SELECT 1 enttype,t.org_id,t.org_name
                                              FROM PC_ORGANIZATION_T t
                                              START WITH t.org_id=?
                                              CONNECT BY PRIOR t.org_id=t.parent_id
                                              UNION ALL
                                              SELECT 2
                                                   ,b.project_id
                                                   ,b.project_name
                                                 FROM CD_PROJECT_SOURCE b
                                              UNION ALL
                                              SELECT 3
                                                   ,c.group_unit_id
                                                   ,c.group_unit_name
                                                 FROM PC_GROUP_UNIT_SOURCE c
  )
   WHERE  enttype=?
       ORDER BY 2
  ";

            // The inner query stacks three sources tagged 1, 2 and 3: the organization subtree
            // starting at org_ID (walked through parent_id by CONNECT BY), all projects, and all
            // group units. The outer filter keeps the tag equal to the selected entity type, and
            // ORDER BY 2 sorts by name. Placeholders bind by position, so org_ID must come first
            // and the type second.
            OleDbParameter[] pars = new OleDbParameter[] {
                new OleDbParameter("@DWDM", org_ID),
                new OleDbParameter("@STLX", ddlEntityType.SelectedValue.Trim())
            };
            // Empties the rows of the previous result before dt is pointed at the new table.
            if (dt != null)
                dt.Clear();
            dt = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strSQL, pars);
            // With no rows the dropdown is not rebound and keeps whatever items it already had.
            if (dt != null && dt.Rows.Count > 0)
            {
                ddlEntityName.DataSource = dt;
                ddlEntityName.DataTextField = "org_name";
                ddlEntityName.DataValueField = "org_id";
                ddlEntityName.DataBind();
            }

            //加载ddlOilMethod 采油方式
            string strSQL2 = "SELECT code,description  FROM pk.PC_PK_PROD_METHOD order by key_id ";
            if (dt != null)
                dt.Clear();
            // Each code list binds code as the value and description as the text, in key_id order.
            dt = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strSQL2);
            if (dt != null && dt.Rows.Count > 0)
            {
                ddlOilMethod.DataSource = dt;
                ddlOilMethod.DataTextField = "description";
                ddlOilMethod.DataValueField = "code";
                ddlOilMethod.DataBind();
            }

            //加载 驱动方式ddlDrivingType
            string strSQL3 = "SELECT code,description  FROM pk.PC_PK_DRIVER_TYPE order by key_id ";
            if (dt != null)
                dt.Clear();
            dt = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strSQL3);
            if (dt != null && dt.Rows.Count > 0)
            {
                ddlDrivingType.DataSource = dt;
                ddlDrivingType.DataTextField = "description";
                ddlDrivingType.DataValueField = "code";
                ddlDrivingType.DataBind();
            }

            //加载 关井原因ddlShutReason
            string strSQL4 = "SELECT code,description  FROM pk.PC_PK_SHUTIN_TYPE where well_type in ('PUB','PRO') order by code ";
            if (dt != null)
                dt.Clear();
            // Offers only shut-in codes whose well_type is one of the two listed values, ordered
            // by code.
            dt = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strSQL4);
            if (dt != null && dt.Rows.Count > 0)
            {
                ddlShutReason.DataSource = dt;
                ddlShutReason.DataTextField = "description";
                ddlShutReason.DataValueField = "code";
                ddlShutReason.DataBind();
            }
        }

        //保存按钮
        private void btSave_Click(object sender, System.EventArgs e)
        {
            string strSQL = "";
            string entType = "";
            string entID = "";
            string year_mon = "";
            string oilMethod = "";
            string drivingType = "";
            string shutReason = "";
            string shutNum = "";
            string inflOilD = "";
            string inflLiqD = "";
            string inflOilM = "";
            string inflLiqM = "";
            string inflOilY = "";
            string inflLiqY = "";
            string inflAllocOilD = "";
            string inflAllocLiqD = "";
            string inflAllocOilM = "";
            string inflAllocLiqM = "";
            string inflAllocOilY = "";
            string inflAllocLiqY = "";

            // Values are taken as they stand. A dropdown with no selected item gives an empty
            // SelectedValue, which is inserted as is.
            entType = ddlEntityType.SelectedValue;
            entID = ddlEntityName.SelectedValue;
            year_mon = tbNY.Text.Trim();
            oilMethod = ddlOilMethod.SelectedValue;
            drivingType = ddlDrivingType.SelectedValue;
            shutReason = ddlShutReason.SelectedValue;
            shutNum = tbShutNum.Text.Trim();
            inflOilD = tbInflOilD.Text.Trim();
            inflLiqD = tbInflLiqD.Text.Trim();
            inflOilM = tbInflOilM.Text.Trim();
            inflLiqM = tbInflLiqM.Text.Trim();
            inflOilY = tbInflOilY.Text.Trim();
            inflLiqY = tbInflLiqY.Text.Trim();
            inflAllocOilD = tbInflAllocOilD.Text.Trim();
            inflAllocLiqD = tbInflAllocLiqD.Text.Trim();
            inflAllocOilM = tbInflAllocOilM.Text.Trim();
            inflAllocLiqM = tbInflAllocLiqM.Text.Trim();
            inflAllocOilY = tbInflAllocOilY.Text.Trim();
            inflAllocLiqY = tbInflAllocLiqY.Text.Trim();


            // This is the only check: the untrimmed text must have exactly six characters. So
            // "abcdef" passes, while a value with a trailing space is rejected even though
            // year_mon itself is trimmed. Numeric fields are not checked here.
            if (tbNY.Text.Length != 6)
            {
                MessageBox.Show("输入的年月不正确！");
                return;
            }

            // Plain insert with no existence check. Whether repeating the same keys fails depends
            // on the table's constraints; any failure ends up in AppFun.ErrorMsgTrans.
            strSQL = @"insert into pc_pro_well_shut_class_mon
  (entity_type,
   entity_id,
   year_mon,
   oil_prod_method,
   driving_type_code,
   shutin_reason,
   shutin_well_num,
   infl_oil_prod_daily,
   infl_liq_prod_daily,
   infl_oil_prod_mon,
   infl_liq_prod_mon,
   infl_oil_prod_year,
   infl_liq_prod_year,
   infl_alloc_oil_daily,
   infl_alloc_liq_daily,
   infl_alloc_oil_mon,
   infl_alloc_liq_mon,
   infl_alloc_oil_year,
   infl_alloc_liq_year )
 values (
 ?,
?,
?,
?,
?,
?,
?,
?,
?,
?,
?,
?,
?,
?,
?,
?,
?,
?,
?
)";
            // Every value is bound as a string, in the column order of the insert, because ?
            // placeholders bind by position. Conversion to the column types happens at the
            // database.
            OleDbParameter[] pars = new OleDbParameter[] {
                new OleDbParameter("@entity_type", entType),
                new OleDbParameter("@entity_id", entID),
                new OleDbParameter("@year_mon", year_mon),
                new OleDbParameter("@oil_prod_method", oilMethod),
                new OleDbParameter("@driving_type_code", drivingType),
                new OleDbParameter("@shutin_reason", shutReason),
                new OleDbParameter("@shutin_well_num", shutNum),
                new OleDbParameter("@infl_oil_prod_daily", inflOilD),
                new OleDbParameter("@infl_liq_prod_daily", inflLiqD),
                new OleDbParameter("@infl_oil_prod_mon", inflOilM),
                new OleDbParameter("@infl_liq_prod_mon", inflLiqM),
                new OleDbParameter("@infl_oil_prod_year", inflOilY),
                new OleDbParameter("@infl_liq_prod_year", inflLiqY),
                new OleDbParameter("@infl_alloc_oil_daily", inflAllocOilD),
                new OleDbParameter("@infl_alloc_liq_daily", inflAllocLiqD),
                new OleDbParameter("@infl_alloc_oil_mon", inflAllocOilM),
                new OleDbParameter("@infl_alloc_liq_mon", inflAllocLiqM),
                new OleDbParameter("@infl_alloc_oil_year", inflAllocOilY),
                new OleDbParameter("@infl_alloc_liq_year", inflAllocLiqY)
            };
            try
            {
                // The success message is shown only when ExecuteNonQuery returns without throwing.
                DBAccess.ExecuteNonQuery(Config.EDMConnStr, CommandType.Text, strSQL, pars);
                MessageBox.Show("新增成功！");
            }
            catch (Exception ex)
            {
                AppFun.ErrorMsgTrans(ex.Message, null);
            }

        }

        //返回
        private void btBack_Click(object sender, System.EventArgs e)
        {
            // Redirects to the list page; nothing entered here is kept.
            Response.Redirect("Pc_Pro_Well_Shut_Class_Mon.aspx");
        }


        //实体类型改变事件：加载 实体名称ddlEntityName
        private void ddlEntityType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Same query as the entity-name part of BindDropDownList, so the two copies must be
            // changed together.
            string strSQL = @"SELECT org_id,org_name   FROM(
                                              SELECT 1 enttype,t.org_id,t.org_name
                                              FROM PC_ORGANIZATION_T t
                                              START WITH t.org_id=?
                                              CONNECT BY PRIOR t.org_id=t.parent_id
                                              UNION ALL
                                              SELECT 2
                                                   ,b.project_id
                                                   ,b.project_name
                                                 FROM CD_PROJECT_SOURCE b
                                              UNION ALL
                                              SELECT 3
                                                   ,c.group_unit_id
                                                   ,c.group_unit_name
                                                 FROM PC_GROUP_UNIT_SOURCE c
  )
   WHERE  enttype=?
       ORDER BY 2
  ";

            OleDbParameter[] pars = new OleDbParameter[] {
                new OleDbParameter("@DWDM", org_ID),
                new OleDbParameter("@STLX", ddlEntityType.SelectedValue.Trim())
            };
            if (dt != null)
                dt.Clear();
            dt = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strSQL, pars);
            // The list is cleared first, so a type with no matching entities leaves it empty
            // instead of showing the previous type's names.
            ddlEntityName.Items.Clear();
            if (dt != null && dt.Rows.Count > 0)
            {
                ddlEntityName.DataSource = dt;
                ddlEntityName.DataTextField = "org_name";
                ddlEntityName.DataValueField = "org_id";
                ddlEntityName.DataBind();
            }

        }
    }
}
