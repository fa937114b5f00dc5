/*
 * Shows wells under the signed-in user's organization in a paged grid, with descriptions joined
 * from lookup tables, and lets the user edit or delete the well attribute rows of checked wells.
 * Page_Load reads the user's organization and team IDs on every request, and on the first request
 * fills the organization and site dropdowns through BindDropDownList before loading the grid
 * through BindData. The two organization dropdowns feed one filter value: a specific value in
 * ddlOrgDui wins, then a specific ddlOrgKuang, and two "all" selections fall back to a default
 * organization. Edit mode, toggled by SetControlEnableStatus, swaps each row's labels for
 * dropdowns that dg1_ItemDataBound fills. Save and delete walk the checked rows, take the well id
 * from cell 2 and rebind, while the fields dt and dt1 serve as scratch tables that many methods
 * overwrite.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Text;

using OPC.Utility;
using OPC.Entity;

using OPC.AppCode;

namespace OPC.WebForms
{
	/// <summary>
	/// Code-behind page whose protected control fields are matched by ID to the server controls
	/// declared in the page markup.
	/// </summary>
	public class PC_DEV_WELL: IPage
	{
		protected System.Web.UI.WebControls.Label lblHead;
        protected System.Web.UI.WebControls.Button btnQuery;
		protected System.Web.UI.WebControls.Button btnSave;
        protected System.Web.UI.WebControls.Button btnEdit;
        protected System.Web.UI.WebControls.Button btnCancel;
        protected System.Web.UI.WebControls.Button btnDel;
        protected System.Web.UI.WebControls.DropDownList ddlOrgKuang;
        protected System.Web.UI.WebControls.DropDownList ddlOrgDui; 
        protected System.Web.UI.WebControls.Button btnAdd;
        protected System.Web.UI.WebControls.TextBox txtConfirmResult;
        protected System.Web.UI.WebControls.DropDownList ddlSite;
        protected System.Web.UI.WebControls.TextBox tbWellCommonName;
		/// <summary>
		/// Result grid: cell 1 gets a running row number in dg1_ItemDataBound, cell 2 holds the
		/// well id that save and delete read, and each data row carries a ckRow checkbox plus a
		/// label and dropdown pair for each editable attribute.
		/// </summary>
		protected System.Web.UI.WebControls.DataGrid dg1; 

        /// <summary>
        /// Comma-separated team IDs of the current user, refreshed on every request by Page_Load.
        /// </summary>
        string orgids = "";  
        /// <summary>
        /// Holds the grid result after BindData, but dg1_ItemDataBound reuses it for lookup tables;
        /// reassigning the field does not change dg1.DataSource, which still refers to the table
        /// that was bound.
        /// </summary>
        private DataTable dt = null;
        /// <summary>
        /// Scratch table for the dropdown queries; each use clears the old table and then replaces
        /// the reference with a fresh query result.
        /// </summary>
        private DataTable dt1 = null;
        /// <summary>
        /// Current user's organization id, set on every request so that postback handlers can use
        /// it as the default filter and as the root of organization subtrees.
        /// </summary>
        string org_ID = "";

		/// <summary>
		/// Runs on every request, so org_ID and orgids are available to postback handlers, while
		/// the dropdowns and grid are built only on the first request.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
           
            string team = string.Empty;
            
            UserInfo user = new Config().GetCurUser();

            // With no organization and a non-empty error, the method stops before setting org_ID
            // or binding anything, so the page renders without data.
            if (user.OrgID == "" && user.Error.Length > 0)
            {
                return;
            }
            org_ID = user.OrgID;
            orgids = user.TeamIDs;
            
            int orgLevel = 0;
            // str1 is the constant "10", so the null test always passes and orgLevel is always 10
            // here, which selects the orgLevel == 10 branch of BindDropDownList.
            string str1 = "10";
            if (str1 != null)
            {
                orgLevel = int.Parse(str1);

            }
            else
            {
                orgLevel = 0;
            }
           
            // The string of two single quotes marks a user with no teams; otherwise the second
            // comma-separated element becomes the team, so "a,b,c" yields "b", and the string must
            // contain at least one comma.
            if (orgids != "''")
            {                
                 string[] strOrg = orgids.Split(',');
               
                 team = strOrg[1];
            }

            // Postbacks skip binding and rely on the controls keeping their state and on the event
            // handlers below to rebind when needed.
            if (!this.Page.IsPostBack)
                {
                    
                    // The dropdowns must be filled before BindData, because BindData reads their
                    // selected values to build its filter.
                    BindDropDownList(orgLevel, team);
                    BindData();             
                }
		}
		#region Web 窗体设计器生成的代码
		/// <summary>
		/// InitializeComponent must run during init so every handler, including Page_Load on Load,
		/// is attached before those events fire.
		/// </summary>
		override protected void OnInit(EventArgs e)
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
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnDel.PreRender += new System.EventHandler(this.btnDel_PreRender);
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);            
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.dg1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.dg1_PageIndexChanged);
            this.dg1.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dg1_ItemDataBound);
            this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

        /// <summary>
        /// Turns a null value into an empty string, so no parameter is sent with a null value;
        /// OleDb binds "?" placeholders by position, so the name is only a label and the array
        /// order must match the SQL.
        /// </summary>
        private static OleDbParameter Param(string name, string value)
        {
            return new OleDbParameter(name, value == null ? string.Empty : value);
        }

		/// <summary>
		/// Loads the grid for the current filter: it resolves one organization id from the two
		/// organization dropdowns, optionally adds a site filter and a name substring filter, and
		/// binds the result to dg1 on its current page.
		/// </summary>
		private void BindData()
		{ 
            string Params = string.Empty;//所属机构
            string sParams = string.Empty;//区块
            string strQuery = string.Empty;
            ArrayList parms = new ArrayList();

            // The three branches cover every combination: both "all" gives org_ID, a specific
            // ddlOrgKuang with ddlOrgDui "all" gives ddlOrgKuang, and any specific ddlOrgDui wins
            // regardless of ddlOrgKuang; a hidden, emptied ddlOrgKuang has SelectedValue "" and so
            // never matches "all".
            if (ddlOrgKuang.SelectedValue == "all" && ddlOrgDui.SelectedValue == "all")
            {
                Params = org_ID;
            }
            else if (ddlOrgKuang.SelectedValue != "all" && ddlOrgDui.SelectedValue == "all")
            {
                Params = ddlOrgKuang.SelectedValue;
            }
            else if (ddlOrgDui.SelectedValue != "all")
            {
                Params = ddlOrgDui.SelectedValue;
            }

            // The site clause is appended only for a specific site, and its placeholder is filled
            // last in the parameter list below.
            if (ddlSite.SelectedValue == "all")
            {
                sParams = "";
            }
            else
            {
                sParams = " and a.site_id=?";
            }
            
            try
			{
                // The organization parameter goes first because START WITH is the first
                // placeholder in both query forms.
                parms.Add(Param("org_id", Params));
                // An empty name box selects the query without the LIKE clause, so the parameter
                // count differs between the two forms.
                if (tbWellCommonName.Text == "")
                {

                    // The CONNECT BY subquery collects the chosen organization and all of its
                    // descendants; the plain join to pc_dev_well_attr keeps only wells that have
                    // an attribute row; each (+) outer join keeps the well with a null description
                    // when its code has no lookup match; j and k are fixed code tables built from
                    // DUAL.
                    strQuery = @"SELECT a.well_id,
       a.org_id,
       a.well_common_name,
       k.descript WELL_NUM_NUM_FLAG,
       c.description driving_type_code,
       f.description OIL_PRODUCTS_SORTING,
       d.description oil_production_method,
       e.description injection_method,
       g.description WELL_LOCATION_STYLE,
       b.prod_meter_cons,
       b.rpt_settle_time,
       b.well_sequ,
       l.description test_type,
       j.descript START_PROD_STITUM,
       i.description ABANDON_TYPE,
       h.description ABANDON_REASON
  from cd_well_source    a,
       pc_dev_well_attr  b,
       PC_PK_DRIVER_TYPE c,
       PC_PK_PROD_METHOD d,
       PC_PK_INJ_METHOD  e,
       PC_PK_PRODUCT_CLASS f,
       PC_PK_HOLE_PATTERN g,
       PC_PK_DISCARD_REASON h,
       PC_PK_DISCARD_TYPE i,
       (SELECT '0' code,'正常投产' descript FROM DUAL
         UNION ALL
           SELECT '1','压力投产' FROM DUAL
         UNION ALL
           SELECT '2','酸化投产' FROM DUAL) j,
       (SELECT '0' code,'否' descript FROM DUAL
         UNION ALL
           SELECT '1','是' FROM DUAL) k,
       
        pc_pk_meter_type l
   where a.org_id IN (SELECT z.org_id
                      FROM pc_organization_t z
                      START WITH z.org_id = ?
                      CONNECT BY PRIOR z.org_id = z.parent_id)" + sParams + @"
   and a.well_id = b.well_id
   and b.driving_type_code = c.code(+)
   and b.oil_production_method = d.code(+)
   and b.injection_method = e.code(+)
   and b.OIL_PRODUCTS_SORTING =f.code(+)
   and b.WELL_LOCATION_STYLE = g.code(+)
   and b.ABANDON_REASON=h.code(+)
   and b.ABANDON_TYPE=i.code(+)
   and b.START_PROD_STITUM=j.code(+)
   and b.WELL_NUM_NUM_FLAG=k.code(+) 
    and b.TEST_TYPE= l.code(+)
 order by a.well_common_name";
                }
                else
                {
                    // Same query with a LIKE clause placed before the appended site clause, so the
                    // placeholders run organization, name, then site.
                    strQuery = @"SELECT a.well_id,
       a.org_id,
       a.well_common_name,
       k.descript WELL_NUM_NUM_FLAG,
       c.description driving_type_code,
       f.description OIL_PRODUCTS_SORTING,
       d.description oil_production_method,
       e.description injection_method,
       g.description WELL_LOCATION_STYLE,
       b.prod_meter_cons,
       b.rpt_settle_time,
       b.well_sequ,
       l.description test_type,
       j.descript START_PROD_STITUM,
       i.description ABANDON_TYPE,
       h.description ABANDON_REASON
  from cd_well_source    a,
       pc_dev_well_attr  b,
       PC_PK_DRIVER_TYPE c,
       PC_PK_PROD_METHOD d,
       PC_PK_INJ_METHOD  e,
       PC_PK_PRODUCT_CLASS f,
       PC_PK_HOLE_PATTERN g,
       PC_PK_DISCARD_REASON h,
       PC_PK_DISCARD_TYPE i,
       (SELECT '0' code,'正常投产' descript FROM DUAL
         UNION ALL
           SELECT '1','压力投产' FROM DUAL
         UNION ALL
           SELECT '2','酸化投产' FROM DUAL) j,
       (SELECT '0' code,'否' descript FROM DUAL
         UNION ALL
           SELECT '1','是' FROM DUAL) k,
       
        pc_pk_meter_type l
   where a.org_id IN (SELECT z.org_id
                      FROM pc_organization_t z
                      START WITH z.org_id = ?
                      CONNECT BY PRIOR z.org_id = z.parent_id)
   and a.well_common_name LIKE '%' || ? || '%'" + sParams + @"
   and a.well_id = b.well_id
   and b.driving_type_code = c.code(+)
   and b.oil_production_method = d.code(+)
   and b.injection_method = e.code(+)
   and b.OIL_PRODUCTS_SORTING =f.code(+)
   and b.WELL_LOCATION_STYLE = g.code(+)
   and b.ABANDON_REASON=h.code(+)
   and b.ABANDON_TYPE=i.code(+)
   and b.START_PROD_STITUM=j.code(+)
   and b.WELL_NUM_NUM_FLAG=k.code(+) 
    and b.TEST_TYPE= l.code(+)
 order by a.well_common_name";

                    // The trimmed name is wrapped in '%' by the SQL, so a user's % or _ still acts
                    // as a LIKE wildcard, and "ab" matches any name containing "ab".
                    parms.Add(Param("well_common_name", this.tbWellCommonName.Text.Trim()));

                }

                if (sParams != "")
                {
                    // Added last to match the position of the site placeholder at the end of the
                    // where clause.
                    parms.Add(Param("site_id", ddlSite.SelectedValue.Trim()));
                }
               
                // ArrayList.ToArray with the element type produces the typed OleDbParameter array
                // that ExecuteDataTable takes.
                dt = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strQuery, (OleDbParameter[])parms.ToArray(typeof(OleDbParameter)));

                this.dg1.DataSource = dt;
                this.dg1.DataBind();
            }

			catch (Exception ex)
			{
				// On any failure the message goes to AppFun.ErrorMsgTrans, and the grid keeps
				// whatever it was bound to before.
				AppFun.ErrorMsgTrans(ex.Message,null);
			}
        }

      
        #region  填充公用的下拉框
        /// <summary>
        /// Fills ddlOrgKuang, ddlOrgDui and ddlSite; orgLevel picks the branch, and org is the team
        /// id, which only the 20 and 30 branches use.
        /// </summary>
        private void BindDropDownList(int orgLevel, string org)
        {             
           
            string strQuery = string.Empty;
            //增加行政级别的比较

            int orglevel = EdmFun.MaxOrgLevel(org_ID);
             
            if (orgLevel == 10)
            {
                // Two-level layout: ddlOrgKuang gets the children of the user's organization with
                // an "all" row on top, and ddlOrgDui is filled only when that "all" row ends up
                // selected.
                if (orglevel > 2)
                {
                    strQuery = "select org_id,org_name from pc_organization_t where parent_id=? order by report_sequ_num ";

                    // The old table is emptied before its reference is replaced by the new query
                    // result.
                    if (this.dt1 != null) { dt1.Clear(); }
                    dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strQuery, new OleDbParameter[] { Param("parent_id", org_ID) });
                    // The "all" row is added only when the query returns rows, so an empty result
                    // leaves the dropdown as it was.
                    if (this.dt1 != null && this.dt1.Rows.Count > 0)
                    {
                        DataRow dr = this.dt1.NewRow();
                        dr[0] = "all";
                        dr[1] = "所有";
                        // Inserting at index 0 makes "all" the first item, so after DataBind it is
                        // the selected value that the check below sees.
                        this.dt1.Rows.InsertAt(dr, 0);
                        this.ddlOrgKuang.DataSource = this.dt1;
                        this.ddlOrgKuang.DataTextField = "org_name";
                        this.ddlOrgKuang.DataValueField = "org_id";
                        this.ddlOrgKuang.DataBind();
                    }

                    // After the bind above this is true whenever ddlOrgKuang got rows; with no
                    // rows SelectedValue is "" and ddlOrgDui stays unfilled.
                    if (this.ddlOrgKuang.SelectedValue == "all")
                    {
                        // Lists every organization whose org_level is 30 across the whole table,
                        // not only those under the user's organization.
                        strQuery = "select a.org_id,a.org_name,LEVEL  from pc_organization_t a where org_level=" + 30 + " order by a.report_sequ_num";
                        if (this.dt1 != null) { dt1.Clear(); }
                        dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strQuery);
                        if (this.dt1 != null && this.dt1.Rows.Count > 0)
                        {
                            DataRow dr = this.dt1.NewRow();
                            dr[0] = "all";
                            dr[1] = "所有";
                            this.dt1.Rows.InsertAt(dr, 0);
                            this.ddlOrgDui.DataSource = this.dt1;
                            this.ddlOrgDui.DataTextField = "org_name";
                            this.ddlOrgDui.DataValueField = "org_id";
                            this.ddlOrgDui.DataBind();
                        }
                    }
                }
                else
                {
                    // Flat layout: ddlOrgDui lists the user's child organizations with no "all"
                    // row, and ddlOrgKuang is hidden and emptied, so later filter code always
                    // takes ddlOrgDui's specific value.
                    strQuery = "select org_id,org_name from pc_organization_t where parent_id=? order by report_sequ_num ";

                    if (this.dt1 != null) { dt1.Clear(); }
                    dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strQuery, new OleDbParameter[] { Param("parent_id", org_ID) });
                    if (this.dt1 != null && this.dt1.Rows.Count > 0)
                    {
                        this.ddlOrgDui.DataSource = this.dt1;
                        this.ddlOrgDui.DataTextField = "org_name";
                        this.ddlOrgDui.DataValueField = "org_id";
                        this.ddlOrgDui.DataBind();
                    }

                    this.ddlOrgKuang.Visible = false;
                    this.ddlOrgKuang.Items.Clear();
                }   
            }

            else if (orgLevel == 20 || orgLevel == 30)
            {
                // parent_ID stays empty when the team has no row, and the queries below then run
                // with an empty parameter.
                string parent_ID = string.Empty;
                string strStream = "Select Parent_ID from pc_organization_t Where Org_ID =?";
                using (OleDbDataReader dr = DBAccess.ExecuteReader(Config.EDMConnStr, CommandType.Text, strStream, new OleDbParameter[] { Param("org_id", org) }))
                {
                    if (dr.HasRows)
                    {
                        dr.Read();
                        // GetString requires a non-null string in the first column; only the first
                        // row read is used.
                        parent_ID = dr.GetString(0);
                    }

                }

                // ddlOrgKuang shows only the team's parent and is disabled below, so the user
                // cannot move outside that parent.
                strQuery = "select org_id,org_name from pc_organization_t where org_id=?";

                if (this.dt1 != null) { dt1.Clear(); }
                dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strQuery, new OleDbParameter[] { Param("org_id", parent_ID) });
                if (this.dt1 != null && this.dt1.Rows.Count > 0)
                {
                    this.ddlOrgKuang.DataSource = this.dt1;
                    this.ddlOrgKuang.DataTextField = "org_name";
                    this.ddlOrgKuang.DataValueField = "org_id";
                    this.ddlOrgKuang.DataBind();
                }
                this.ddlOrgKuang.Enabled = false;

                // Level 20 lists the parent's children with an "all" row; level 30 lists only the
                // user's own team, with no "all" row.
                if (orgLevel == 20)
                {
                    strQuery = "select org_id,org_name from pc_organization_t where parent_id=? order by report_sequ_num ";

                    if (this.dt1 != null) { dt1.Clear(); }
                    dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strQuery, new OleDbParameter[] { Param("parent_id", parent_ID) });
                    if (this.dt1 != null && this.dt1.Rows.Count > 0)
                    {
                        DataRow dr = this.dt1.NewRow();
                        dr[0] = "all";
                        dr[1] = "所有";
                        this.dt1.Rows.InsertAt(dr, 0);
                        this.ddlOrgDui.DataSource = this.dt1;
                        this.ddlOrgDui.DataTextField = "org_name";
                        this.ddlOrgDui.DataValueField = "org_id";
                        this.ddlOrgDui.DataBind();

                    }

                }
                else
                {
                    strQuery = "select org_id,org_name from pc_organization_t where org_id=?";

                    if (this.dt1 != null) { dt1.Clear(); }
                    dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strQuery, new OleDbParameter[] { Param("org_id", org) });
                    if (this.dt1 != null && this.dt1.Rows.Count > 0)
                    {
                        this.ddlOrgDui.DataSource = this.dt1;
                        this.ddlOrgDui.DataTextField = "org_name";
                        this.ddlOrgDui.DataValueField = "org_id";
                        this.ddlOrgDui.DataBind();

                    }
                }
            }

            #region 绑定区块
            // Lists sites whose project is associated directly with the user's organization
            // (b.org_id = ?), while the selection handlers instead list sites that hold wells
            // anywhere in the chosen subtree.
            strQuery = "select a.site_id,a.site_name from cd_site_source a ,pc_project_assoc b where a.project_id=b.project_id and b.org_id=?  order by site_name ";

            if (dt1 != null) { dt1.Clear(); }
            dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strQuery, new OleDbParameter[] { Param("org_id", org_ID) });
            if (this.dt1 != null && this.dt1.Rows.Count > 0)
            {
                DataRow dr = dt1.NewRow();
                dr[0] = "all";
                // The site dropdown uses the same "all" sentinel value that BindData tests to skip
                // the site clause.
                dr[1] = "所有区块";
                dt1.Rows.InsertAt(dr, 0);
                this.ddlSite.DataSource = this.dt1;
                this.ddlSite.DataTextField = "site_name";
                this.ddlSite.DataValueField = "site_id";
                this.ddlSite.DataBind();
            }
            #endregion
        }
        #endregion
                                               

        /// <summary>
        /// Copies the header checkbox state to the ckRow checkbox of each row on the current grid
        /// page; it is not attached in InitializeComponent, and being protected lets the page
        /// markup attach it.
        /// </summary>
        protected  void ckAll_OnCheckedChanged(object sender,System.EventArgs e)
        {
            try
            {
                CheckBox cbAll = (CheckBox)sender;
                foreach (DataGridItem di in this.dg1.Items)
                {
                    CheckBox cb = (CheckBox)di.FindControl("ckRow");
                    cb.Checked = cbAll.Checked;
                }
            }   
            catch(Exception ex)
            {
                AppFun.ErrorMsgTrans(ex.Message,null);
            }
        }

        #region 修改
        /// <summary>
        /// Switches the grid to edit mode without rebinding, using the dropdown values that
        /// dg1_ItemDataBound preselected from the labels.
        /// </summary>
        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            SetControlEnableStatus(true); 
        }

        /// <summary>
        /// true means edit mode: Save and Cancel appear, Edit and Delete are hidden, and in each
        /// row on the current page every label is hidden while its dropdown is shown; false
        /// reverses all of this, and every row must contain all twelve named controls.
        /// </summary>
        private void SetControlEnableStatus(bool bSta)
        {
            btnEdit.Enabled = !bSta;
            btnEdit.Visible = !bSta;
            btnSave.Enabled = bSta;
            btnSave.Visible = bSta;
            btnCancel.Enabled = bSta;
            btnCancel.Visible = bSta;
            btnDel.Enabled = !bSta;
            btnDel.Visible = !bSta;

            foreach (DataGridItem dr in this.dg1.Items)
            {
                ((Label)dr.FindControl("lblWellNumFlag")).Visible = !bSta;
                 ((DropDownList)dr.FindControl("FlagDropList")).Visible = bSta;
                 
                 ((Label)dr.FindControl("lblOilSorting")).Visible = !bSta;
                 ((DropDownList)dr.FindControl("OilSortingDropList")).Visible = bSta;

                 ((Label)dr.FindControl("lblWellLocationStyle")).Visible = !bSta;
                 ((DropDownList)dr.FindControl("WellLocationDropList")).Visible = bSta;

                 ((Label)dr.FindControl("lblAbandonReason")).Visible = !bSta;
                 ((DropDownList)dr.FindControl("AbandReasonDropList")).Visible = bSta;

                 ((Label)dr.FindControl("lblAbondonType")).Visible = !bSta;
                 ((DropDownList)dr.FindControl("AbondonTypeDropList")).Visible = bSta;

                 ((Label)dr.FindControl("lblStartProdStim")).Visible = !bSta;
                 ((DropDownList)dr.FindControl("SartProdStimDropList")).Visible = bSta;
                 
            }
        }
        #endregion

        /// <summary>
        /// Runs once per grid item during DataBind: it numbers data rows and fills and preselects
        /// each row's edit dropdowns.
        /// </summary>
        private void dg1_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
        {
            // Header and footer items have ItemIndex -1 and get no number.
            if (e.Item.ItemIndex != -1)
            {
                // Uses 20 rows per page, so on page index 2 the item at index 3 shows 2 * 20 + 3 +
                // 1 = 44.
                e.Item.Cells[1].Text = Convert.ToString((this.dg1.CurrentPageIndex * 20) + e.Item.ItemIndex+1);
            }

            string str = "";

            // Only item and alternating rows hold the template controls, so header, footer and
            // pager items are skipped.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {                
                string strQuery = string.Empty;
                //油品分类
                DropDownList inOilSortingDropList = (DropDownList)e.Item.FindControl("OilSortingDropList");
                // Each lookup table is queried again for every data row, so a page of 20 rows runs
                // 80 lookup queries.
                strQuery = "select code, description  from PC_PK_PRODUCT_CLASS";

                dt = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strQuery);

                if (dt != null && dt.Rows.Count > 0)
                {
                    DataRow dr = this.dt.NewRow();
                    // The blank choice carries the string value "null", and saving with it
                    // selected sends that string as the column value.
                    dr[0] = "null";
                    dr[1] = "";
                    this.dt.Rows.InsertAt(dr, 0);
                    inOilSortingDropList.DataSource = dt;
                    inOilSortingDropList.DataTextField = "description";
                    inOilSortingDropList.DataValueField = "code";
                    inOilSortingDropList.DataBind();

                    // The label holds the description, not the code, so the item is chosen by
                    // text; the text must equal one of the descriptions, because FindByText
                    // returns null when none matches.
                    str = ((Label)e.Item.FindControl("lblOilSorting")).Text.Trim();
                    if (str != "")
                    {
                        inOilSortingDropList.Items.FindByText(str).Selected = true;
                    }

                }

                // 井网方式
                DropDownList incWellLocationStyleList = (DropDownList)e.Item.FindControl("WellLocationDropList"); 
                // Same fill-and-preselect pattern, here for the well location style lookup.
                strQuery = "select code, description  from PC_PK_HOLE_PATTERN";

                dt = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strQuery);

                if (dt != null && dt.Rows.Count > 0)
                {
                    DataRow dr = this.dt.NewRow();
                    dr[0] = "null";
                    dr[1] = "";
                    this.dt.Rows.InsertAt(dr, 0);
                    incWellLocationStyleList.DataSource = dt;
                    incWellLocationStyleList.DataTextField = "description";
                    incWellLocationStyleList.DataValueField = "code";
                    incWellLocationStyleList.DataBind();
                    str = ((Label)e.Item.FindControl("lblWellLocationStyle")).Text.Trim();
                    if (str != "")
                    {
                        incWellLocationStyleList.Items.FindByText(str).Selected = true;
                    }

                }
                //废弃原因
                DropDownList inAbandReasonList = (DropDownList)e.Item.FindControl("AbandReasonDropList"); 
                // Same pattern for the abandon reason lookup.
                strQuery = @"select code, description  from PC_PK_DISCARD_REASON ";

                dt = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strQuery);

                if (dt != null && dt.Rows.Count > 0)
                {
                    DataRow dr = this.dt.NewRow();
                    dr[0] = "null";
                    dr[1] = "";
                    this.dt.Rows.InsertAt(dr, 0);
                    inAbandReasonList.DataSource = dt;
                    inAbandReasonList.DataTextField = "description";
                    inAbandReasonList.DataValueField = "code";
                    inAbandReasonList.DataBind();

                    str = ((Label)e.Item.FindControl("lblAbandonReason")).Text.Trim();
                    if (str != "")
                    {
                        inAbandReasonList.Items.FindByText(str).Selected = true;
                    }
                }
                //废弃类型
                DropDownList inAbondonTypeList = (DropDownList)e.Item.FindControl("AbondonTypeDropList");
                // Same pattern for the abandon type lookup.
                strQuery = "select code, description  from PC_PK_DISCARD_TYPE ";

                dt = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strQuery);

                if (dt != null && dt.Rows.Count > 0)
                {
                    DataRow dr = this.dt.NewRow();
                    dr[0] = "null";
                    dr[1] = "";
                    this.dt.Rows.InsertAt(dr, 0);
                    inAbondonTypeList.DataSource = dt;
                    inAbondonTypeList.DataTextField = "description";
                    inAbondonTypeList.DataValueField = "code";
                    inAbondonTypeList.DataBind();

                    str = ((Label)e.Item.FindControl("lblAbondonType")).Text.Trim();
                    if (str != "")
                    {
                        inAbondonTypeList.Items.FindByText(str).Selected = true;
                    }

                }
                // 启动方式
                DropDownList FlagDropList = (DropDownList)e.Item.FindControl("FlagDropList");
               

                 // This dropdown is not filled here, so its items come from elsewhere and this
                 // code only selects the one whose text equals the label.
                 str = ((Label)e.Item.FindControl("lblWellNumFlag")).Text.Trim();
                 if (str != "")
                 {
                     FlagDropList.Items.FindByText(str).Selected = true;
                 }  

          
                // 投产类型
                DropDownList StartProdStimDropList = (DropDownList)e.Item.FindControl("SartProdStimDropList");
               

                 // Like the flag dropdown, this one is only preselected, and its item texts must
                 // include every label value it meets.
                 str = ((Label)e.Item.FindControl("lblStartProdStim")).Text.Trim();
                 if (str != "")
                 {
                     StartProdStimDropList.Items.FindByText(str).Selected = true;
                 }
                 

               
            } 
        }

        /// <summary>
        /// Returns to view mode without writing anything; the dropdown choices stay in the controls
        /// until the next rebind.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            SetControlEnableStatus(false);
        }

        /// <summary>
        /// Resetting to page 0 keeps the page index valid when the new filter returns fewer pages
        /// than before.
        /// </summary>
        private void btnQuery_Click(object sender, System.EventArgs e)
        {
            this.dg1.CurrentPageIndex = 0;
            BindData();
        }
        
        #region 删除
        /// <summary>
        /// Attaches a client-side confirmation on each render, and a false result from PopupConfirm
        /// stops the postback; btnDel_Click separately requires txtConfirmResult to read OK.
        /// </summary>
        private void btnDel_PreRender(object sender, System.EventArgs e)
        {
            this.btnDel.Attributes.Add("onclick", "return PopupConfirm('确实要删除当前所有数据吗？');");
        }
        #endregion


        /// <summary>
        /// Rebuilds ddlOrgDui and then ddlSite for the newly chosen ddlOrgKuang value; the grid is
        /// not reloaded until Query is pressed.
        /// </summary>
        private void ddlOrgKuang_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string str = this.ddlOrgKuang.SelectedValue;

            string queryString = "";
            string queryParam = "";

            if (str == "all")
            {
                // Starting at the children of the user's organization (LEVEL 1) and filtering on
                // LEVEL 2 lists the grandchildren of org_ID.
                queryString = "select a.org_id,a.org_name,LEVEL  from pc_organization_t a where Level=2 start with a.parent_id=? connect by prior a.org_id=a.parent_id order by a.report_sequ_num";
                queryParam = org_ID;
            }
            else
            {
                // A specific value lists that organization's direct children.
                queryString = "select org_id,org_name from pc_organization_t where parent_id=? order by report_sequ_num ";
                queryParam = str;
            }

            if (this.dt1 != null) { dt1.Clear(); }
            dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, queryString, new OleDbParameter[] { Param("parent_id", queryParam) });
            if (this.dt1 != null && this.dt1.Rows.Count > 0)
            {
                DataRow dr = dt1.NewRow();
                dr[0] = "all";
                dr[1] = "所有";
                // After this bind ddlOrgDui shows "all", so the resolution below takes ddlOrgKuang
                // or org_ID unless the query returned no rows.
                dt1.Rows.InsertAt(dr, 0);
                this.ddlOrgDui.DataSource = this.dt1;
                this.ddlOrgDui.DataTextField = "org_name";
                this.ddlOrgDui.DataValueField = "org_id";
                this.ddlOrgDui.DataBind();
             
            }
            // Same three-way resolution as in BindData, and it must run after ddlOrgDui is rebuilt
            // so that it reads the new selection.
            string strorg = string.Empty;
            if (this.ddlOrgKuang.SelectedValue == "all" && this.ddlOrgDui.SelectedValue == "all")
            {
                strorg = org_ID;
            }
            else if (this.ddlOrgKuang.SelectedValue != "all" && this.ddlOrgDui.SelectedValue == "all")
            {
                strorg = this.ddlOrgKuang.SelectedValue;
            }
            else if (this.ddlOrgDui.SelectedValue != "all")
            {
                strorg = this.ddlOrgDui.SelectedValue;
            }

            // Lists each site that holds at least one well in the organization subtree; DISTINCT
            // removes the repeat that each further well would add, and ORDER BY 2 sorts by
            // site_name.
            string siteString = @"SELECT DISTINCT a.site_id
      ,a.site_name
   FROM CD_SITE_SOURCE a
      ,cd_well_source b
  WHERE b.org_id IN (SELECT z.org_id
                       FROM pc_organization_t z
                       START WITH z.org_id=?
                       CONNECT BY PRIOR z.org_id=z.parent_id )
     AND a.site_id=b.site_id
  ORDER BY 2";
            if (this.dt1 != null) { dt1.Clear(); }
            dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, siteString, new OleDbParameter[] { Param("org_id", strorg) });
            if (this.dt1 != null && this.dt1.Rows.Count > 0)
            {
                DataRow dr = dt1.NewRow();
                dr[0] = "all";
                dr[1] = "所有区块";
                dt1.Rows.InsertAt(dr, 0);
                this.ddlSite.DataSource = this.dt1;
                this.ddlSite.DataTextField = "site_name";
                this.ddlSite.DataValueField = "site_id";
                this.ddlSite.DataBind();
            }
            else
            {
                ListItem item = new ListItem();
                item = new ListItem("所有区块","all");
                // With no sites, only an "all" item is inserted at the top, and any items left
                // from an earlier binding stay below it.
                this.ddlSite.Items.Insert(0,item);
            }
            
        }

        #region 保存修改记录
        /// <summary>
        /// For each checked row on the current page, writes the six selected codes to that well's
        /// attribute row, one UPDATE per row, then reloads the grid.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            PcDevWellAttr pcDevWellAttr = new PcDevWellAttr();
            try
            {
                foreach (DataGridItem dr in this.dg1.Items)
                {
                    
                    CheckBox cb = (CheckBox)dr.FindControl("ckRow");
                    if (cb.Checked == true)
                    {
                        // Cell 2 carries the well id, which becomes the key of the UPDATE.
                        pcDevWellAttr.WELL_ID = dr.Cells[2].Text.Trim();

                        DropDownList l = new DropDownList() ; 
                        
                        l =(DropDownList)dr.FindControl("FlagDropList");
                        string inFlagDropList = l.SelectedValue;
                        
                        l =(DropDownList)dr.FindControl("OilSortingDropList");
                        string inOilSortingDropList = l.SelectedValue;
                       
                        l = (DropDownList)dr.FindControl("WellLocationDropList");
                        string incWellLocationStyleList = l.SelectedValue;

                        l = (DropDownList)dr.FindControl("AbandReasonDropList");
                        string inAbandReasonList = l.SelectedValue;

                        l = (DropDownList)dr.FindControl("AbondonTypeDropList");                    
                         string inAbondonTypeList = l.SelectedValue;

                         l = (DropDownList)dr.FindControl("SartProdStimDropList");
                         string StartProdStimDropList = l.SelectedValue;

                         // The placeholder order here must match the order of updateParams below,
                         // because OleDb binds by position.
                         string sqlupdate = "Update PC_DEV_WELL_ATTR  Set " +
                                          "WELL_NUM_NUM_FLAG =?, " +
                                          "OIL_PRODUCTS_SORTING = ?, " +
                                          "WELL_LOCATION_STYLE = ?, " +
                                          "ABANDON_REASON = ?, " +
                                          "ABANDON_TYPE = ?, " +
                                          "START_PROD_STITUM = ? " +
                                          "Where Well_id = ?";
                         OleDbParameter[] updateParams = new OleDbParameter[] {
                                          Param("WELL_NUM_NUM_FLAG", inFlagDropList),
                                          Param("OIL_PRODUCTS_SORTING", inOilSortingDropList),
                                          Param("WELL_LOCATION_STYLE", incWellLocationStyleList),
                                          Param("ABANDON_REASON", inAbandReasonList),
                                          Param("ABANDON_TYPE", inAbondonTypeList),
                                          Param("START_PROD_STITUM", StartProdStimDropList),
                                          Param("Well_id", pcDevWellAttr.WELL_ID) };
                        // Each row is its own statement, so when one fails the earlier rows are
                        // already written and the catch skips the remaining rows.
                        DBAccess.ExecuteNonQuery(Config.EDMConnStr, CommandType.Text, sqlupdate, updateParams);
                    }
                }
                // Rebinding makes the labels show the descriptions of the newly saved codes.
                BindData();
             
            }
            catch (Exception ex)
            {
                AppFun.ErrorMsgTrans(ex.Message, null);
            }
            finally
            {
                // Runs even after a failure, so the page always leaves edit mode.
                SetControlEnableStatus(false);
            }
        }
        #endregion

        /// <summary>
        /// flag 2 reports an out-of-range value with the allowed range, and any other flag reports
        /// the one-digit limit; rownum and column are placed into the message text.
        /// </summary>
        private void ShowErrorMessage(string rownum, string column, int flag)
        {            
            if (flag == 2)
            {
                MessageBox.Show("第" + rownum + "行 " + column + " 数据超出允许的范围!"
                    + "\n" + "输入的数值应大于0且小于100000!");
            }
            else
            {
                MessageBox.Show("第" + rownum + "行 " + column + " 只允许输入一位数。");
            }
        }
        #region  删除所有数据
        /// <summary>
        /// Deletes the attribute row of each checked well; BindData joins wells to pc_dev_well_attr
        /// without (+), so those wells drop out of the grid after the rebind.
        /// </summary>
        private void btnDel_Click(object sender, System.EventArgs e)
        {            
            try
            {
                // Anything other than OK in txtConfirmResult, after trimming, ends the handler
                // without deleting.
                if (this.txtConfirmResult.Text.Trim() != "OK")
                {
                    return;
                }

                foreach (DataGridItem dr in this.dg1.Items)
                {
                    CheckBox cb = (CheckBox)dr.FindControl("ckRow");
                    if (cb.Checked == true)
                    {
                        string strWell_id = dr.Cells[2].Text.Trim();
                        
                        string sqldelete = "delete from PC_DEV_WELL_ATTR where Well_id = ? ";
                        DBAccess.ExecuteNonQuery(Config.EDMConnStr, CommandType.Text, sqldelete, new OleDbParameter[] { Param("Well_id", strWell_id) });                       
                    }
                }
              
                BindData();
            }
            catch (Exception ex)
            {
                AppFun.ErrorMsgTrans(ex.Message,null);
            }
        }
        #endregion

        /// <summary>
        /// Rebuilds only ddlSite for the chosen organization; with both dropdowns on "all" it uses
        /// Config.OPCID instead of the org_ID that BindData uses.
        /// </summary>
        private void ddlOrgDui_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string strorg = string.Empty;
            if (this.ddlOrgKuang.SelectedValue == "all" && this.ddlOrgDui.SelectedValue == "all")
            {
                strorg = Config.OPCID;
            }
            else if (this.ddlOrgKuang.SelectedValue != "all" && this.ddlOrgDui.SelectedValue == "all")
            {
                strorg = this.ddlOrgKuang.SelectedValue;
            }
            else if (this.ddlOrgDui.SelectedValue != "all")
            {
                strorg = this.ddlOrgDui.SelectedValue;
            }

            string queryString = @"SELECT DISTINCT a.site_id
      ,a.site_name
   FROM CD_SITE_SOURCE a
      ,cd_well_source b
  WHERE b.org_id IN (SELECT z.org_id
                       FROM pc_organization_t z
                       START WITH z.org_id=?
                       CONNECT BY PRIOR z.org_id=z.parent_id )
     AND a.site_id=b.site_id
  ORDER BY 2";
            if (this.dt1 != null) { dt1.Clear(); }
            dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, queryString, new OleDbParameter[] { Param("org_id", strorg) });
            // Rows present: ddlSite is rebound with an "all" row on top; otherwise an "all" item
            // is inserted above the existing items.
            if (this.dt1 != null && this.dt1.Rows.Count > 0)
            {
                DataRow dr = dt1.NewRow();
                dr[0] = "all";
                dr[1] = "所有区块";
                dt1.Rows.InsertAt(dr, 0);
                this.ddlSite.DataSource = this.dt1;
                this.ddlSite.DataTextField = "site_name";
                this.ddlSite.DataValueField = "site_id";
                this.ddlSite.DataBind();
            }
            else
            {
                ListItem item = new ListItem();
                item = new ListItem("所有区块", "all");
                this.ddlSite.Items.Insert(0, item);
            }

        }

        /// <summary>
        /// Passes the resolved organization and the selected site to the add page in the query
        /// string; the site value can be "all".
        /// </summary>
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            string Params = string.Empty;//所属机构
            string sParams = string.Empty;//区块
            //判断区块 并区分机构
            if (this.ddlOrgKuang.SelectedValue == "all" && this.ddlOrgDui.SelectedValue == "all")
            {
                Params = org_ID;
            }
            else if (this.ddlOrgKuang.SelectedValue != "all" && this.ddlOrgDui.SelectedValue == "all")
            {
                Params = this.ddlOrgKuang.SelectedValue;
            }
            else if (this.ddlOrgDui.SelectedValue != "all")
            {
                Params = this.ddlOrgDui.SelectedValue;
            }

            // The raw site value, "all" included, is passed on without change.
            sParams = this.ddlSite.SelectedValue.Trim();
            
            
            
            // The single-argument Redirect ends the current response, so no code after it in this
            // request runs.
            this.Response.Redirect("PC_DEV_WELL_ADD.aspx?orgId=" + Params + "&siteId=" + sParams + "");
        }
        /// <summary>
        /// Clears any edit index, moves to the requested page and reloads it, and dg1_ItemDataBound
        /// numbers the rows from the new page index.
        /// </summary>
        private void dg1_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
        {
            dg1.EditItemIndex = -1;
            dg1.CurrentPageIndex = e.NewPageIndex;
            BindData();
        }
	}
}
