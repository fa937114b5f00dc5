/*
 * Serves a page for adding or updating monthly stimulation records of a production well. On the
 * first request Page_Load fills cascading org, site and stimulation lists through
 * BindDropDownList, then fills the well list with searchJM. Later postbacks refresh only the lists
 * that depend on the one the user changed. The field org_ID is set from the current user on every
 * request and is the fallback root for every org-scoped query; dt1 is a scratch table reused by
 * each list binding. btSave_Click looks for a row by well, stimulation key and completion date and
 * updates it if found, otherwise inserts a new row inside a transaction with an id fetched from
 * the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data.OleDb;
using OPC.AppCode;
using OPC.Utility;

namespace OPC.WebForms
{
	/// <summary>
	/// Every query goes through DBAccess with OleDb positional ? markers, so parameters bind by
	/// their order in the array, not by the names given; each parameter array must keep the order
	/// of the ? markers in its SQL.
	/// </summary>
	public class Pro_Stim_Mon_Add : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label lbTitle;

		protected System.Web.UI.WebControls.DropDownList ddlWell;
		protected System.Web.UI.WebControls.Button btSave;
		protected System.Web.UI.WebControls.DropDownList ddlOrgKuang;
		protected System.Web.UI.WebControls.DropDownList ddlSite;
		protected System.Web.UI.WebControls.TextBox tbWellCommonName;
		protected System.Web.UI.WebControls.Button btnQuery;
		protected System.Web.UI.WebControls.TextBox tbDateBegin;
		protected System.Web.UI.WebControls.TextBox tbDateEnd;
		protected System.Web.UI.WebControls.Button btBack;
		/// <summary>
		/// Org id of the current user, assigned in Page_Load before any control event handler runs;
		/// it roots the org hierarchy queries when no narrower org is chosen.
		/// </summary>
		private string  org_ID="";
		/// <summary>
		/// Scratch table reused by every list binding. Each query replaces it after clearing the
		/// previous table; this does not empty lists already bound, because DataBind has already
		/// copied the rows into list items.
		/// </summary>
		private DataTable dt1=null;
		/// <summary>
		/// Result of the latest well search, bound to ddlWell.
		/// </summary>
		private DataTable dt=null;
		protected System.Web.UI.WebControls.DropDownList ddlOrgDui;
		protected System.Web.UI.WebControls.TextBox tbPressure;
		protected System.Web.UI.WebControls.TextBox tbInjWater;
		protected System.Web.UI.WebControls.TextBox tbOil;
		protected System.Web.UI.WebControls.TextBox tbLiqu;
		protected System.Web.UI.WebControls.TextBox tbGas;
		protected System.Web.UI.WebControls.DropDownList ddlStim;
		protected System.Web.UI.WebControls.TextBox tbIncrOil;
		protected System.Web.UI.WebControls.TextBox tbIncrLiq;
		protected System.Web.UI.WebControls.TextBox tbIncrGas;
		protected System.Web.UI.HtmlControls.HtmlInputHidden tbCyl;
		protected System.Web.UI.HtmlControls.HtmlInputHidden tbCyl1;
		protected System.Web.UI.HtmlControls.HtmlInputHidden tbCql;
		protected System.Web.UI.WebControls.DropDownList ddlStimType;     
    
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
            string PageFrom = Request.QueryString["org"];
            Config config = new Config();
            UserInfo myUserInfo = config.GetCurUser();
            // Stops only when the user has no org and an error is reported; an empty OrgID without
            // an error still continues, with org_ID set to an empty string.
            if (myUserInfo.OrgID == "" && myUserInfo.Error.Length>0)
            {
                return;
            }
            else
            {
                this.org_ID = myUserInfo.OrgID;
            }
            // Client-side hooks are added on every request, before the postback check, so they are
            // present whether or not the lists are rebuilt.
            this.tbDateBegin.Attributes.Add("onclick", "showCalendar(this,this,'yyyymmdd','cn',0,1);");
            this.tbDateEnd.Attributes.Add("onclick", "showCalendar(this,this,'yyyymmdd','cn',0,1);");
            this.tbDateEnd.Attributes.Add("onpropertychange", "return showHistory();");
            this.ddlWell.Attributes.Add("onchange", "return showHistory();");
            // The oil, liquid and gas checks each serve two boxes: 0 is passed from tbOil, tbLiqu
            // and tbGas, and 1 from the matching increment box.
            this.tbOil.Attributes.Add("onblur", "return checkOil(0);");
            this.tbIncrOil.Attributes.Add("onblur", "return checkOil(1);");
            this.tbLiqu.Attributes.Add("onblur", "return checkLiq(0);");
            this.tbIncrLiq.Attributes.Add("onblur", "return checkLiq(1);");
            this.tbGas.Attributes.Add("onblur", "return checkGas(0);");
            this.tbIncrGas.Attributes.Add("onblur", "return checkGas(1);");
            // If confirmAdd returns false in the browser, the click is cancelled and no postback
            // reaches btSave_Click.
            this.btSave.Attributes.Add("onclick", "return confirmAdd();");
            if (!this.Page.IsPostBack)
            {
                // Level 10 is always passed here, and that branch never reads PageFrom. searchJM
                // must run after the lists are bound because it reads their selected values.
                this.BindDropDownList(10, PageFrom);
                this.searchJM();
            }
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			// InitializeComponent runs first so that Page_Load and the control event handlers are
			// attached before the page reaches its load and postback event stages.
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
			this.ddlStim.SelectedIndexChanged += new System.EventHandler(this.ddlStim_SelectedIndexChanged);
			this.btSave.Click += new System.EventHandler(this.btSave_Click);
			this.btBack.Click += new System.EventHandler(this.btBack_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
		/// <summary>
		/// 组织名与区块的结合
		/// </summary>
		/// <param name="orgLevel">组织级别，10－单位级，20－采油厂级，30－采油矿级</param>
		/// <param name="org">组织编号</param>
        private void BindDropDownList(int orgLevel, string org)
        {
            string SQL = string.Empty;
            // The MaxOrgLevel result picks the layout. Above 2, both ddlOrgKuang and ddlOrgDui are
            // filled; otherwise ddlOrgKuang is hidden and ddlOrgDui lists the org's direct
            // children from pc_organization_t.
            int maxLevel = OPC.AppCode.EdmFun.MaxOrgLevel(this.org_ID);
            if (orgLevel == 10)
            {
                if (maxLevel > 2)
                {
                    SQL = "select org_id,org_name from pc_organization where parent_id=? order by report_sequ_num ";
                    if (dt1 != null)
                        dt1.Clear();

                    dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, SQL, new OleDbParameter[] { new OleDbParameter("parent_id", org_ID) });
                    if (dt1 != null && dt1.Rows.Count > 0)
                    {
                        // A synthetic first row with value "all" is inserted into the fetched
                        // table so the list opens on the whole-org choice; only its id and name
                        // columns are set.
                        DataRow dr = dt1.NewRow();
                        dr[0] = "all";
                        dr[1] = "所有矿";
                        dt1.Rows.InsertAt(dr, 0);
                        this.ddlOrgKuang.DataSource = dt1;
                        this.ddlOrgKuang.DataTextField = "org_name";
                        this.ddlOrgKuang.DataValueField = "org_id";
                        this.ddlOrgKuang.DataBind();
                    }

                    // Right after binding, the selection falls on the first item, the "all" row,
                    // so on first load ddlOrgDui gets every level-2 descendant of the user's org.
                    // If the first query returned no rows, the list is empty, SelectedValue is an
                    // empty string and ddlOrgDui stays unbound.
                    if (this.ddlOrgKuang.SelectedValue == "all")
                    {
                        SQL = "select a.org_id,a.org_name,LEVEL  from pc_organization a where Level=2 start with a.parent_id=? connect by prior a.org_id=a.parent_id order by a.report_sequ_num";
                        if (dt1 != null)
                            dt1.Clear();
                        dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, SQL, new OleDbParameter[] { new OleDbParameter("parent_id", org_ID) });
                        if (dt1 != null && dt1.Rows.Count > 0)
                        {
                            DataRow dr = dt1.NewRow();
                            dr[0] = "all";
                            dr[1] = "所有队";
                            dt1.Rows.InsertAt(dr, 0);
                            this.ddlOrgDui.DataSource = dt1;
                            this.ddlOrgDui.DataTextField = "org_name";
                            this.ddlOrgDui.DataValueField = "org_id";
                            this.ddlOrgDui.DataBind();
                        }
                    }
                }
                else
                {
                    // No "all" row is added here, so ddlOrgDui opens on the first child org.
                    // searchJM then falls to its last case: with children A and B, the first
                    // search covers A's subtree alone.
                    SQL = "select org_id,org_name from pc_organization_t where parent_id=? order by report_sequ_num ";
                    if (dt1 != null)
                        dt1.Clear();

                    dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, SQL, new OleDbParameter[] { new OleDbParameter("parent_id", org_ID) });
                    if (dt1 != null && dt1.Rows.Count > 0)
                    {
                        this.ddlOrgDui.DataSource = dt1;
                        this.ddlOrgDui.DataTextField = "org_name";
                        this.ddlOrgDui.DataValueField = "org_id";
                        this.ddlOrgDui.DataBind();
                    }

                    // Once cleared, the hidden list's SelectedValue is an empty string, which the
                    // org-choice rules in the handlers treat as not "all".
                    this.ddlOrgKuang.Visible = false;
                    this.ddlOrgKuang.Items.Clear();
                }
            }
            else if (orgLevel == 20 || orgLevel == 30)
            {
                // For levels 20 and 30 the parent of the org from the query string is read first;
                // with no matching row parentOrg stays empty and the following lookups get an
                // empty id.
                string parentOrg = string.Empty;
                string tempSQL = "Select Parent_ID from pc_organization Where Org_ID =?";
                using (OleDbDataReader dr = DBAccess.ExecuteReader(Config.EDMConnStr, CommandType.Text, tempSQL, new OleDbParameter[] { new OleDbParameter("org_id", org) }))
                {
                    if (dr.HasRows)
                    {
                        dr.Read();
                        parentOrg = dr.GetString(0);
                    }
                }

                SQL = "select org_id,org_name from pc_organization where org_id=?";
                if (dt1 != null)
                    dt1.Clear();
                dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, SQL, new OleDbParameter[] { new OleDbParameter("org_id", parentOrg) });
                if (dt1 != null && dt1.Rows.Count > 0)
                {
                    this.ddlOrgKuang.DataSource = dt1;
                    this.ddlOrgKuang.DataTextField = "org_name";
                    this.ddlOrgKuang.DataValueField = "org_id";
                    this.ddlOrgKuang.DataBind();
                }

                // The single parent row is shown but locked, so the user cannot pick another org
                // at that level.
                this.ddlOrgKuang.Enabled = false;

                // Level 20 lets the user pick any child of the parent or "all"; level 30 pins
                // ddlOrgDui to the given org alone.
                if (orgLevel == 20)
                {
                    SQL = "select org_id,org_name from pc_organization where parent_id=? order by report_sequ_num ";
                    if (dt1 != null)
                        dt1.Clear();
                    dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, SQL, new OleDbParameter[] { new OleDbParameter("parent_id", parentOrg) });
                    if (dt1 != null && dt1.Rows.Count > 0)
                    {
                        DataRow dr = dt1.NewRow();
                        dr[0] = "all";
                        dr[1] = "所有队";
                        dt1.Rows.InsertAt(dr, 0);
                        this.ddlOrgDui.DataSource = dt1;
                        this.ddlOrgDui.DataTextField = "org_name";
                        this.ddlOrgDui.DataValueField = "org_id";
                        this.ddlOrgDui.DataBind();
                    }
                }
                else
                {
                    SQL = "select org_id,org_name from pc_organization where org_id=?";
                    if (dt1 != null)
                        dt1.Clear();
                    dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, SQL, new OleDbParameter[] { new OleDbParameter("org_id", org) });
                    if (dt1 != null && dt1.Rows.Count > 0)
                    {
                        this.ddlOrgDui.DataSource = dt1;
                        this.ddlOrgDui.DataTextField = "org_name";
                        this.ddlOrgDui.DataValueField = "org_id";
                        this.ddlOrgDui.DataBind();
                    }
                }
            }

            // This site list holds every site. The org handlers later narrow it to sites that have
            // wells in the chosen subtree.
            SQL = "select site_id,site_name from cd_site_source order by site_name ";
            if (dt1 != null)
                dt1.Clear();

            dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, SQL, null);
            if (dt1 != null && dt1.Rows.Count > 0)
            {
                DataRow dr = dt1.NewRow();
                dr[0] = "all";
                dr[1] = "所有区块";
                dt1.Rows.InsertAt(dr, 0);
                this.ddlSite.DataSource = dt1;
                this.ddlSite.DataTextField = "site_name";
                this.ddlSite.DataValueField = "site_id"; ;
                this.ddlSite.DataBind();
            }

            // Only two-character codes become the categories in ddlStim; longer codes are loaded
            // below as subtypes.
            SQL = " SELECT DISTINCT code,description  FROM  pk.pc_pk_stimu_type   WHERE well_type in ('PRO','PUB')   AND LENGTH(code)=2   ORDER BY 1";
            if (dt1 != null)
                dt1.Clear();

            dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, SQL, null);
            if (dt1 != null && dt1.Rows.Count > 0)
            {
                this.ddlStim.DataSource = dt1;
                this.ddlStim.DataTextField = "description";
                this.ddlStim.DataValueField = "code";
                this.ddlStim.DataBind();
            }

            //stimulation type
            SQL = "SELECT DISTINCT code,description  FROM  pk.pc_pk_stimu_type   WHERE well_type in ('PRO','PUB')   AND CODE LIKE ?  ORDER BY 1";
            if (dt1 != null)
                dt1.Clear();

            // This must run after ddlStim is bound, since its selected code becomes a LIKE prefix.
            // A selected code AB gives AB%, which matches AB itself and every longer code starting
            // with AB; if ddlStim got no rows the pattern is just %, matching every code.
            dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, SQL, new OleDbParameter[] { new OleDbParameter("code", this.ddlStim.SelectedValue.Trim() + "%") });
            if (dt1 != null && dt1.Rows.Count > 0)
            {
                this.ddlStimType.DataSource = dt1;
                this.ddlStimType.DataTextField = "description";
                this.ddlStimType.DataValueField = "code";
                this.ddlStimType.DataBind();
            }
        }
        
        private void btnQuery_Click(object sender, System.EventArgs e)
        {
            this.searchJM();
        }

        /// <summary>
        /// Builds the well list from the current org, site and name filters. It is called on first
        /// load and by btnQuery_Click; on a database error it passes the message to
        /// AppFun.ErrorMsgTrans and leaves ddlWell as it was.
        /// </summary>
        private void searchJM()
        {
            string orgid = string.Empty;
            string strSQL1 = string.Empty;
            string strSQL = string.Empty;
            List<OleDbParameter> parameters = new List<OleDbParameter>();

            // These three cases cover every pair of selections. Both "all" searches the user's
            // whole org; a specific ddlOrgKuang with "all" in ddlOrgDui searches that org; any
            // specific ddlOrgDui wins whatever ddlOrgKuang holds.
            if (this.ddlOrgKuang.SelectedValue == "all" && this.ddlOrgDui.SelectedValue == "all")
            {
                orgid = this.org_ID;
            }
            else if (this.ddlOrgKuang.SelectedValue != "all" && this.ddlOrgDui.SelectedValue == "all")
            {
                orgid = this.ddlOrgKuang.SelectedValue;

            }
            else if (this.ddlOrgDui.SelectedValue != "all")
            {
                orgid = this.ddlOrgDui.SelectedValue;
            }
            // The org id is always the first parameter because its ? comes first in the SQL, in
            // the START WITH of the subtree query.
            parameters.Add(new OleDbParameter("org_id", orgid));

            if (ddlSite.SelectedValue == "all")
            {
                //不用判断
                strSQL1 = "";
            }
            else
            {
                strSQL1 = " and c.site_id=?";
            }

            try
            {
                if (this.tbWellCommonName.Text == "")
                {
                    // Wells are matched against every org in the chosen org's subtree via CONNECT
                    // BY and filtered on well_purpose; the site clause is appended when a site is
                    // chosen.
                    strSQL = "select c.well_id,c.well_common_name from cd_well_source c where org_id IN (SELECT t.org_id                           FROM pc_organization_t t                           START WITH t.org_id = ?                           CONNECT BY PRIOR t.org_id = t.parent_id)  and  (well_purpose like '1%' or well_purpose  = 'Z1A')" + strSQL1 + "order by c.well_common_name         ";
                }
                else
                {
                    // The first one or two characters of the typed name decide which well column
                    // the LIKE filter is applied to.
                    string firstChar = "ASDFGHJKLZXCVBNMQWERTYUIOP";
                    string secondChar = "AOEIUVH";
                    string number = "0123456789";
                    string wellDesc = string.Empty;
                    string wellName = tbWellCommonName.Text.ToUpper();

                    if (wellName.Trim().Length > 1)
                    {
                        if (firstChar.IndexOf(wellName.Substring(0, 1).ToUpper()) >= 0)
                        {
                            // Traced for names starting with a letter in firstChar: X5 (digit
                            // second) and XB (second letter not in secondChar) search well_desc,
                            // while ZA (second letter in secondChar) reaches the next branch and
                            // searches well_legal_name.
                            if (number.IndexOf(wellName.Substring(1, 1)) >= 0 || secondChar.IndexOf(wellName.Substring(1, 1)) < 0)
                            {
                                wellDesc = " and c.well_desc LIKE ? ";
                            }
                            else if (firstChar.IndexOf(wellName.Substring(0, 1).ToUpper()) >= 0 && number.IndexOf(wellName.Substring(1, 1)) < 0)
                            {
                                wellDesc = " and c.well_legal_name LIKE ? ";
                            }
                            else
                            {
                                wellDesc = " and c.well_common_name LIKE ? ";
                            }
                        }
                        else
                        {
                            // A name starting with a character outside firstChar, such as 1A,
                            // searches well_common_name.
                            wellDesc = " and c.well_common_name LIKE ? ";
                        }
                    }
                    else if(firstChar.IndexOf(wellName.Trim().ToUpper())>=0)
                    {
                        wellDesc = " and c.well_desc LIKE ? ";
                    }
                    else
                    {
                        wellDesc = " and c.well_common_name LIKE ? ";
                    }

                    strSQL = "select c.well_id,c.well_common_name from cd_well_source c where org_id IN (SELECT t.org_id                           FROM pc_organization_t t                           START WITH t.org_id = ?                           CONNECT BY PRIOR t.org_id = t.parent_id)  and  (well_purpose like '1%' or well_purpose  = 'Z1A')" + wellDesc + strSQL1 + "order by c.well_common_name         ";
                    // The name parameter follows the org id, matching the order of wellDesc's ?
                    // before strSQL1's. The text is trimmed, upper-cased and wrapped in % so it
                    // can match anywhere in the column.
                    parameters.Add(new OleDbParameter("well_name", "%" + this.tbWellCommonName.Text.Trim().ToUpper() + "%"));
                }

                if (strSQL1 != "")
                {
                    // The site parameter is added last because its ? is the last one in the
                    // statement; when the site is "all", neither the clause nor the parameter is
                    // added.
                    parameters.Add(new OleDbParameter("site_id", ddlSite.SelectedValue.Trim()));
                }

                dt = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strSQL, parameters.ToArray());

                this.ddlWell.DataSource = dt;
                this.ddlWell.DataTextField = "well_common_name";
                this.ddlWell.DataValueField = "well_id";
                this.ddlWell.DataBind();
            }
            catch (Exception ex)
            {
                AppFun.ErrorMsgTrans(ex.Message,null);
            }
        }

		/// <summary>
		/// Rebinds ddlOrgDui for the new ddlOrgKuang choice, then narrows ddlSite to sites with
		/// wells under the resulting org. The well list is not refreshed until the user queries
		/// again.
		/// </summary>
		private void ddlOrgKuang_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string orgid=this.ddlOrgKuang.SelectedValue;
			string strSQL="";
			string parentId="";
			// Choosing "all" lists every level-2 descendant of the user's org, the same set the
			// first load shows; a specific choice lists only its direct children.
			if(orgid=="all"){
				strSQL="select a.org_id,a.org_name,LEVEL  from pc_organization a where Level=2 start with a.parent_id=? connect by prior a.org_id=a.parent_id order by a.report_sequ_num";
				parentId=org_ID;
			}else{
				strSQL="select org_id,org_name from pc_organization where parent_id=? order by report_sequ_num ";
				parentId=orgid;
			}
			if(dt1!=null)
				dt1.Clear();
			dt1=DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strSQL, new OleDbParameter[] { new OleDbParameter("parent_id", parentId) });
			if(dt1!=null && dt1.Rows.Count>0)
			{
				DataRow dr = dt1.NewRow();
				dr[0]= "all";
				dr[1]="所有队";
				dt1.Rows.InsertAt(dr,0);
				this.ddlOrgDui.DataSource=dt1;
				this.ddlOrgDui.DataTextField="org_name";
				this.ddlOrgDui.DataValueField="org_id";
				this.ddlOrgDui.DataBind();
			}

			string orgid1=string.Empty;
			// Uses the same org rules as searchJM. Because ddlOrgDui was just rebound with "all"
			// on top, its selection is normally "all" here, so the org is either the user's org or
			// the chosen ddlOrgKuang value.
			if(this.ddlOrgKuang.SelectedValue=="all" && this.ddlOrgDui.SelectedValue=="all")
			{
				orgid1=this.org_ID;
			}
			else if(this.ddlOrgKuang.SelectedValue!="all" && this.ddlOrgDui.SelectedValue=="all")
			{
				orgid1=this.ddlOrgKuang.SelectedValue;
			
			}
			else if(this.ddlOrgDui.SelectedValue!="all")
			{
				orgid1=this.ddlOrgDui.SelectedValue;
			}

			// Distinct sites are joined through cd_well_source, so only sites holding at least one
			// well in the org subtree appear, ordered by site name.
			string strSQL1="SELECT DISTINCT a.site_id      ,a.site_name   FROM CD_SITE_SOURCE a      ,cd_well_source b  WHERE b.org_id IN (SELECT z.org_id                       FROM pc_organization_t z                       START WITH z.org_id=?                       CONNECT BY PRIOR z.org_id=z.parent_id )     AND a.site_id=b.site_id  ORDER BY 2";

			if(dt1!=null)
				dt1.Clear();
			dt1=DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strSQL1, new OleDbParameter[] { new OleDbParameter("org_id", orgid1) });
			if(dt1!=null && dt1.Rows.Count>0)
			{
                DataRow dr = dt1.NewRow();
                dr[0] = "all";
                dr[1] = "所有区块";
                dt1.Rows.InsertAt(dr, 0);
				this.ddlSite.DataSource=dt1;
				this.ddlSite.DataTextField="site_name";
				this.ddlSite.DataValueField="site_id";
				this.ddlSite.DataBind();
			}
            else
            {
                // When no site has wells in the subtree, only an "all" item is inserted at the top
                // of ddlSite; items already in the list stay in place.
                ListItem item = new ListItem();
                item = new ListItem("所有区块", "all");
                this.ddlSite.Items.Insert(0, item);
            }


		}

		/// <summary>
		/// Applies the same site narrowing as the ddlOrgKuang handler but does not rebind
		/// ddlOrgDui, since that is the list that changed.
		/// </summary>
		private void ddlOrgDui_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string orgid1=string.Empty;
			if(this.ddlOrgKuang.SelectedValue=="all" && this.ddlOrgDui.SelectedValue=="all")
			{
				orgid1=this.org_ID;
			}
			else if(this.ddlOrgKuang.SelectedValue!="all" && this.ddlOrgDui.SelectedValue=="all")
			{
				orgid1=this.ddlOrgKuang.SelectedValue;
			
			}
			else if(this.ddlOrgDui.SelectedValue!="all")
			{
				orgid1=this.ddlOrgDui.SelectedValue;
			}

			string strSQL1="SELECT DISTINCT a.site_id      ,a.site_name   FROM CD_SITE_SOURCE a      ,cd_well_source b  WHERE b.org_id IN (SELECT z.org_id                       FROM pc_organization_t z                       START WITH z.org_id=?                       CONNECT BY PRIOR z.org_id=z.parent_id )     AND a.site_id=b.site_id  ORDER BY 2";

			if(dt1!=null)
				dt1.Clear();
			dt1=DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strSQL1, new OleDbParameter[] { new OleDbParameter("org_id", orgid1) });
			if(dt1!=null && dt1.Rows.Count>0)
			{
                DataRow dr = dt1.NewRow();
                dr[0] = "all";
                dr[1] = "所有区块";
                dt1.Rows.InsertAt(dr, 0);
				this.ddlSite.DataSource=dt1;
				this.ddlSite.DataTextField="site_name";
				this.ddlSite.DataValueField="site_id";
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
        /// Reads one value from the database function Generate_key through dual and returns the
        /// first column of the first row, or an empty string if no row comes back. btSave_Click
        /// uses the result as the Stim_Id of a new row.
        /// </summary>
        private string RandStr()
        {
            string strSQL = "select Generate_key(10) from dual";
            using (OleDbDataReader dr = DBAccess.ExecuteReader(Config.EDMConnStr, CommandType.Text, strSQL, null))
            {
                if (dr.HasRows)
                {
                    dr.Read();
                    return dr.GetString(0);
                }
            }
            return "";
        }

		private void btSave_Click(object sender, System.EventArgs e)
		{
			// The Count test comes first so SelectedItem is never read on an empty list, where it
			// would be null.
			if(this.ddlWell.Items.Count==0 || this.ddlWell.SelectedItem.Text==""){
				MessageBox.Show("请选择井！");
				return;
			}
	
			// The dates are only checked for being non-empty here; their format is left to to_date
			// in the SQL, which parses yyyy-mm-dd text.
			if(this.tbDateBegin.Text.Trim()=="")
			{
				MessageBox.Show("请输入起始日期");
				return;
			}
			if(this.tbDateEnd.Text.Trim()=="")
			{
				MessageBox.Show("请输入完工日期");
				return;
			}

			//判断此参数是否已经存在，如果存在就进行更新操作
			string searchstr=" select * from PC_PRO_WELL_STIM_MON where well_id =?  and Stim_Key_Id = ? and Completion_Date = to_date(?,'yyyy-mm-dd')";
			// Well, stimulation subtype and completion date together identify an existing record;
			// a match turns the save into an update instead of an insert.
			OleDbParameter[] searchParams = new OleDbParameter[] {
				new OleDbParameter("well_id", this.ddlWell.SelectedValue.Trim()),
				new OleDbParameter("stim_key_id", this.ddlStimType.SelectedValue.Trim()),
				new OleDbParameter("completion_date", this.tbDateEnd.Text.Trim()) };
			DataTable dtSearch = DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,searchstr,searchParams);
			if((dtSearch!=null)&&(dtSearch.Rows.Count>0))
			{
				// Stim_Key_Id is set to the same value the WHERE clause matches, so the key
				// columns do not change and only the start date, rates and update stamp do. This
				// update runs outside any explicit transaction.
				string sql="update PC_PRO_WELL_STIM_MON set Stim_Key_Id = ?"+
							",START_DATE = to_date(?,'yyyy-mm-dd')"+
							",Oil_Prod_Pre_Stim_Daily =?"+
							",Liqu_Prod_Pre_Stim_Daily = ?"+
							",INITIAL_INCR_LIQ_DAILY = ?"+
							",INITIAL_INCR_OIL_DAILY =?"+
							",INITIAL_INCR_GAS_DAILY = ?"+
							",UPDATE_DATE = sysdate,update_user_id = sys_context('USERENV', 'OS_USER') "+
							"  where well_id=?  and Stim_Key_Id = ? and Completion_Date = to_date(?,'yyyy-mm-dd') ";
				// The seven SET values come first and the three key values last, in the order of
				// the ? markers; numeric fields are passed as text for the database to convert.
				OleDbParameter[] updateParams = new OleDbParameter[] {
					new OleDbParameter("stim_key_id", this.ddlStimType.SelectedValue.Trim()),
					new OleDbParameter("start_date", this.tbDateBegin.Text.Trim()),
					new OleDbParameter("oil", this.tbOil.Text.Trim()),
					new OleDbParameter("liqu", this.tbLiqu.Text.Trim()),
					new OleDbParameter("incr_liq", this.tbIncrLiq.Text.Trim()),
					new OleDbParameter("incr_oil", this.tbIncrOil.Text.Trim()),
					new OleDbParameter("incr_gas", this.tbIncrGas.Text.Trim()),
					new OleDbParameter("well_id", this.ddlWell.SelectedValue.Trim()),
					new OleDbParameter("key_id", this.ddlStimType.SelectedValue.Trim()),
					new OleDbParameter("completion_date", this.tbDateEnd.Text.Trim()) };
				DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.Text,sql,updateParams);
				MessageBox.Show("更新成功!");
				return;
			}
			
			// CREATE_DATE is set to today with the time of day removed, by formatting sysdate as
			// yyyy-mm-dd and parsing it back.
			string addString="insert into PC_PRO_WELL_STIM_MON(well_id,Stim_Id,"+
							"Stim_Key_Id,START_DATE,Completion_Date,"+
							"Oil_Prod_Pre_Stim_Daily,Liqu_Prod_Pre_Stim_Daily,"+
							"INITIAL_INCR_LIQ_DAILY,INITIAL_INCR_OIL_DAILY,"+
							"INITIAL_INCR_GAS_DAILY,CREATE_DATE,"+
							"CREATE_USER_ID)"+
							"values (?,?,"+
							"?,to_date(?,'yyyy-mm-dd'),"+
							"to_date(?,'yyyy-mm-dd'),"+
							"?,?,"+
							"?,?,"+
							"?,to_date(to_char(sysdate,'yyyy-mm-dd'),'yyyy-mm-dd'),sys_context('USERENV', 'OS_USER'))";
			// RandStr runs while this array is built, so the id query finishes through DBAccess
			// before the insert's own connection and transaction are opened.
			OleDbParameter[] addParams = new OleDbParameter[] {
				new OleDbParameter("well_id", this.ddlWell.SelectedValue.Trim()),
				new OleDbParameter("stim_id", RandStr()),
				new OleDbParameter("stim_key_id", this.ddlStimType.SelectedValue.Trim()),
				new OleDbParameter("start_date", this.tbDateBegin.Text.Trim()),
				new OleDbParameter("completion_date", this.tbDateEnd.Text.Trim()),
				new OleDbParameter("oil", this.tbOil.Text.Trim()),
				new OleDbParameter("liqu", this.tbLiqu.Text.Trim()),
				new OleDbParameter("incr_liq", this.tbIncrLiq.Text.Trim()),
				new OleDbParameter("incr_oil", this.tbIncrOil.Text.Trim()),
				new OleDbParameter("incr_gas", this.tbIncrGas.Text.Trim()) };

			OleDbConnection connection=null;
			try
			{
				connection = new OleDbConnection(Config.EDMConnStr);
				connection.Open();
				// Only the insert runs in this transaction. On any failure it is rolled back and
				// the exception is rethrown; the finally block disposes the connection in both
				// cases.
				OleDbTransaction trans = connection.BeginTransaction();
				
				try
				{

					DBAccess.ExecuteNonQuery(trans, CommandType.Text,addString,addParams);
					trans.Commit();
                    // Substring(0, 7) of a yyyy-mm-dd completion date is its year and month, shown
                    // as the month the record was added to.
                    OPC.Utility.MessageBox.Show("已增加到" + this.tbDateEnd.Text.Substring(0, 7) + "月份数据");
				}
				catch
				{
					trans.Rollback();
					throw;
				}
			}
			finally
			{
				if(connection!=null)
					connection.Dispose();
			}
		}

		private void btBack_Click(object sender, System.EventArgs e)
		{
			// Returns to the list page; nothing on this page is saved by leaving.
			Response.Redirect("Pro_Stim_Mon.aspx");
		}

		/// <summary>
		/// Refreshes ddlStimType with the subtypes whose code begins with the newly chosen
		/// category, as on first load; if none match, ddlStimType keeps its previous items.
		/// </summary>
		private void ddlStim_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//stimulation type
			string SQL="SELECT DISTINCT code,description  FROM  pk.pc_pk_stimu_type   WHERE well_type in ('PRO','PUB')   AND CODE LIKE ?  ORDER BY 1";
			if(dt1!=null)
				dt1.Clear();
			dt1=DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,SQL,new OleDbParameter[] { new OleDbParameter("code", this.ddlStim.SelectedValue.Trim() + "%") });
			if(dt1!=null && dt1.Rows.Count>0)
			{
				this.ddlStimType.DataSource=dt1;
				this.ddlStimType.DataTextField="description";
				this.ddlStimType.DataValueField="code";
				this.ddlStimType.DataBind();
			}
		}
	}
}
