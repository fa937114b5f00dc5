/*
 * Lets a user add a development-attribute row for a well that does not have one yet. Page_Load
 * reads orgId and siteId from the query string on every request, and fills the well list and four
 * code lists only on the first request. The well list comes from a query over the organisation
 * subtree, minus wells that already have a row in pc_dev_well_attr. btSave_Click reads the
 * selected values from the lists and inserts one row inside a transaction. btBack_Click returns to
 * the list page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using OPC.Utility;
using System.Data.OleDb;
using OPC.Entity;

namespace OPC.WebForms
{
    public class PC_DEV_WELL_ADD : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.Label lbTitle;
        protected System.Web.UI.WebControls.DropDownList ddlWell;
        protected System.Web.UI.WebControls.Button btSave;
        protected System.Web.UI.WebControls.Button btBack;
        protected System.Web.UI.WebControls.Label lbWell_Name;
        protected System.Web.UI.WebControls.Label lbl2;
        protected System.Web.UI.WebControls.Label lbParaffin_Removal_Date;
        protected System.Web.UI.WebControls.Label lbCable_Setting_Depth;
        protected System.Web.UI.WebControls.Label lbHaving_Hot_Wash_Line;
        protected System.Web.UI.WebControls.Label lbCurrent_On_Time;
        protected System.Web.UI.WebControls.Label lbEvent_Date;
        protected System.Web.UI.WebControls.Label lbInterval_Time;
        protected System.Web.UI.WebControls.TextBox tbTestType;
        protected System.Web.UI.WebControls.Label lbElec_Heat_Cab_Mode;
        protected System.Web.UI.WebControls.TextBox tbMeterCons;
        protected System.Web.UI.WebControls.Label lbMax_Liq_Prod_Temp;
        protected System.Web.UI.WebControls.TextBox tbWellSequ;
        protected System.Web.UI.WebControls.Label lbRated_Power;
        protected System.Web.UI.WebControls.TextBox tbRptSettleTime;
        protected System.Web.UI.WebControls.Label lbMin_Liq_Prod_Temp;
        protected System.Web.UI.WebControls.TextBox tbWorkRule;
        protected System.Web.UI.WebControls.Label lbRated_Voltage;
        protected System.Web.UI.WebControls.TextBox tbStartProDate;
        protected System.Web.UI.WebControls.Label lbRemarks2;
        protected System.Web.UI.WebControls.TextBox tbProStyle;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.TextBox tbInjStyle;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.TextBox tbDrivingType;
        /// <summary>
        /// Set from the query string at the start of every request, postbacks included, because
        /// page fields do not survive between requests.
        /// </summary>
        protected string orgId;
        protected string siteId;
        protected System.Web.UI.WebControls.DropDownList FlagDropList;
        protected System.Web.UI.WebControls.DropDownList OilSortingDropList;
        protected System.Web.UI.WebControls.DropDownList WellLocationDropList;
        protected System.Web.UI.WebControls.DropDownList AbandReasonDropList;
        protected System.Web.UI.WebControls.DropDownList AbondonTypeDropList;
        protected System.Web.UI.WebControls.DropDownList SartProdStimDropList;
        /// <summary>
        /// Shared scratch table: BindDropDown and each step of BindDropDownList assign it in turn,
        /// so it holds only the most recent query result.
        /// </summary>
        private DataTable dt;

        private void Page_Load(object sender, System.EventArgs e)
        {
            orgId = Request.QueryString["orgId"];
            siteId = Request.QueryString["siteId"];
            // Binding only on the first request lets view state keep the list items and the user's
            // choices. Load runs before the Save click handler, so rebinding on a postback would
            // reset the selections before btSave_Click reads them.
            if (!IsPostBack)
            {
                BindDropDown(orgId, siteId);
                BindDropDownList();
            }
        }

        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            // InitializeComponent runs first so the Click and Load handlers are attached before
            // the page raises those events.
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            this.btBack.Click += new System.EventHandler(this.btBack_Click);
            this.Load += new System.EventHandler(this.Page_Load);
        }

        /// <summary>
        /// 得到组织下尚未添加开发属性的井
        /// </summary>
        /// <param name="org"></param>
        /// <param name="site"></param>
        private void BindDropDown(string org,string site)
        {
            string strSql = string.Empty;
            OleDbParameter[] parms;
            // A site value of "all" means no site filter, so only the organisation placeholder is
            // bound.
            if (site == "all")
            {
                strSql = "";
                // OleDb binds "?" markers by position, not by name, so the array order must follow
                // the SQL order: organisation first, then site when it is filtered.
                parms = new OleDbParameter[] { new OleDbParameter("orgId", orgId ?? string.Empty) };
            }
            else
            {
                strSql = "      AND a.site_id = ?";
                parms = new OleDbParameter[] { new OleDbParameter("orgId", orgId ?? string.Empty), new OleDbParameter("siteId", site ?? string.Empty) };
            }
            // The CASE picks a display name: the common name, else the legal name, else the
            // description. For example, a null common name with legal name "W-1" shows "W-1". The
            // org filter walks from the start org down through every child in parent_id. MINUS
            // then removes every well that already has a pc_dev_well_attr row, so only wells
            // without attributes remain.
            string strSqlString = "SELECT a.well_id      ,CASE         WHEN  a.well_common_name IS NULL AND a.well_legal_name IS NOT NULL THEN a.well_legal_name         WHEN  a.well_common_name IS NULL AND a.well_desc IS NOT NULL THEN a.well_desc         ELSE a.well_common_name       END  well_common_name    FROM cd_well_source a  WHERE a.org_id IN (SELECT z.org_id                       FROM pc_organization_t z                       START WITH z.org_id=?"
                                + "                       CONNECT BY PRIOR z.org_id=z.parent_id)"
                                + strSql+" MINUS    SELECT a.well_id          ,CASE             WHEN  a.well_common_name IS NULL AND a.well_legal_name IS NOT NULL THEN a.well_legal_name             WHEN  a.well_common_name IS NULL AND a.well_desc IS NOT NULL THEN a.well_desc             ELSE a.well_common_name           END  well_common_name        FROM cd_well_source a          ,pc_dev_well_attr b      WHERE a.well_id=b.well_id";
            if (dt != null)
            {
                dt.Clear();
            }
            dt = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strSqlString, parms);

            // On success a placeholder row valued "all" goes first. btSave_Click treats that value
            // as "nothing selected".
            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow dr = dt.NewRow();
                dr[0] = "all";
                dr[1] = "请选择井";
                dt.Rows.InsertAt(dr, 0);
                ddlWell.DataSource = dt;
                ddlWell.DataTextField = "well_common_name";
                ddlWell.DataValueField = "well_id";
                ddlWell.DataBind();
            }
            else
            {
                // With a null or empty result the list gets only this item, also valued "all", so
                // Save reports that there is no well to add.
                ListItem li = new ListItem();
                li = new ListItem("没有井", "all");
                ddlWell.Items.Insert(0, li);
            }
        }
        private void BindDropDownList()
        {
            string strSql = string.Empty;
            // Each of the four lookup tables is bound the same way: code as the value and
            // description as the text.
            strSql = "select code, description  from PC_PK_PRODUCT_CLASS";
            dt = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strSql);
            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow dr = dt.NewRow();
                // The blank first entry has the four-letter text "null" as its value, and
                // btSave_Click passes it on unchanged as a parameter.
                dr[0] = "null";
                dr[1] = "";
                dt.Rows.InsertAt(dr, 0);
                OilSortingDropList.DataSource = dt;
                OilSortingDropList.DataTextField = "description";
                OilSortingDropList.DataValueField = "code";
                OilSortingDropList.DataBind();
               
            }
            // When a lookup query returns no rows, its list is left without items from this
            // method.
            strSql = "select code, description  from PC_PK_HOLE_PATTERN";
            dt = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strSql);
            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow dr = dt.NewRow();
                dr[0] = "null";
                dr[1] = "";
                dt.Rows.InsertAt(dr, 0);
                WellLocationDropList.DataSource = dt;
                WellLocationDropList.DataTextField = "description";
                WellLocationDropList.DataValueField = "code";
                WellLocationDropList.DataBind();

            }
            strSql = "select code, description  from PC_PK_DISCARD_REASON ";
            dt = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strSql);
            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow dr = dt.NewRow();
                dr[0] = "null";
                dr[1] = "";
                dt.Rows.InsertAt(dr, 0);
                AbandReasonDropList.DataSource = dt;
                AbandReasonDropList.DataTextField = "description";
                AbandReasonDropList.DataValueField = "code";
                AbandReasonDropList.DataBind();

            }
            strSql = "select code, description  from PC_PK_DISCARD_TYPE ";
            dt = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strSql);
            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow dr = dt.NewRow();
                dr[0] = "null";
                dr[1] = "";
                dt.Rows.InsertAt(dr, 0);
                AbondonTypeDropList.DataSource = dt;
                AbondonTypeDropList.DataTextField = "description";
                AbondonTypeDropList.DataValueField = "code";
                AbondonTypeDropList.DataBind();

            }
        }
    

        private void btSave_Click(object sender, System.EventArgs e)
        {
            PcDevWellAttr DevWellAttr= new PcDevWellAttr();
            // Trim strips padding from the selected well id before it is compared with "all".
            DevWellAttr.WELL_ID = ddlWell.SelectedValue.Trim();
            DevWellAttr.WELL_NUM_FLAG = FlagDropList.SelectedValue;
            DevWellAttr.OIL_PRODUCTS_SORTING = OilSortingDropList.SelectedValue;
            DevWellAttr.WELL_LOCATION_STYLE = WellLocationDropList.SelectedValue;
            DevWellAttr.ABANDON_REASON = AbandReasonDropList.SelectedValue;
            DevWellAttr.ABANDON_TYPE = AbondonTypeDropList.SelectedValue;
            DevWellAttr.START_PROD_STIM = SartProdStimDropList.SelectedValue;

            // Both placeholder items in the well list carry "all", so this stops the insert
            // whether no well was chosen or none was available.
            if (DevWellAttr.WELL_ID == "all")
            {
                MessageBox.Show("没有要添加的井");
                return;
            }
            // The seven markers are filled by position, so the parameter array must keep the same
            // order as this column list.
            string strSQL = "insert into PC_DEV_WELL_ATTR (Well_id,WELL_NUM_NUM_FLAG,OIL_PRODUCTS_SORTING,WELL_LOCATION_STYLE,ABANDON_REASON,ABANDON_TYPE,START_PROD_STITUM) values  (?,?,?,?,?,?,?)";
            OleDbParameter[] parms = new OleDbParameter[] {
                new OleDbParameter("WELL_ID", DevWellAttr.WELL_ID),
                new OleDbParameter("WELL_NUM_FLAG", DevWellAttr.WELL_NUM_FLAG),
                new OleDbParameter("OIL_PRODUCTS_SORTING", DevWellAttr.OIL_PRODUCTS_SORTING),
                new OleDbParameter("WELL_LOCATION_STYLE", DevWellAttr.WELL_LOCATION_STYLE),
                new OleDbParameter("ABANDON_REASON", DevWellAttr.ABANDON_REASON),
                new OleDbParameter("ABANDON_TYPE", DevWellAttr.ABANDON_TYPE),
                new OleDbParameter("START_PROD_STIM", DevWellAttr.START_PROD_STIM)
            };
           if ( DevWellAttr != null )
            {
                // The using blocks close the connection and dispose the transaction even when the
                // insert throws.
                using (OleDbConnection conn = new OleDbConnection(Config.EDMConnStr))
                {
                    conn.Open();

                    using (OleDbTransaction trans = conn.BeginTransaction())
                    {
                        try
                        {
                            
                            DBAccess.ExecuteNonQuery(trans, CommandType.Text, strSQL, parms);
                            // The confirmation is shown only after Commit succeeds.
                            trans.Commit();

                            MessageBox.Show("插入成功");
                        }

                        catch
                        {
                            // After rollback the exception is rethrown, so a failed insert shows
                            // no message here and goes on to ASP.NET error handling.
                            trans.Rollback();
                            throw;
                        }
                    }
                }

            }
        }

        private void btBack_Click(object sender, System.EventArgs e)
        {
            // A plain redirect, so nothing from this form is saved on the way back.
            Response.Redirect("PC_DEV_WELL.aspx");
        }
    }
}
