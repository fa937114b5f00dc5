/*
 * Shows, for one organisation unit and a date range, a per-day grid of well counts and daily-entry
 * counts, with three cascading drop-down lists for picking the unit. Page_Load reads the current
 * user and works out orgLevel, and on first load fills the lists through BindDropDownList before
 * calling BindData. The list-change handlers rebind the lower lists, the query button reruns
 * BindData, and a grid row command redirects to Pc_Pro_Moni_Daily.aspx for the chosen date and
 * unit. Every query reuses the dt1 field. strDDL holds the unit id resolved from the three lists.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using OPC.Utility;
using System.Data.OleDb;
using OPC.AppCode;
using webCtrl;


namespace OPC.WebForms {
    /// <summary>
    ///		Pc_Pro_Moni 的摘要说明。
    /// </summary>
    public class Pc_Pro_Moni : IPage {
        protected System.Web.UI.WebControls.Label lblHead;
        protected System.Web.UI.WebControls.DropDownList ddlOrgKuang;
        protected System.Web.UI.WebControls.DropDownList ddlOrgDui;
        protected System.Web.UI.WebControls.Button btnQuery;

        protected System.Web.UI.WebControls.TextBox tbDateFrom;
        protected System.Web.UI.WebControls.TextBox tbDateEnd;
        protected System.Web.UI.WebControls.DataGrid dg1;
        
        /// <summary>
        /// Shared result table for every query on the page; each bind replaces it, so after a list
        /// handler runs it no longer holds the grid rows.
        /// </summary>
        protected System.Data.DataTable dt1;
        protected System.Web.UI.WebControls.DropDownList ddlOrgChang;

        /// <summary>
        /// Starts as (user.OrgLevel - 1) * 10, or the query-string Level if that is larger. For
        /// example, OrgLevel 2 gives 10, and Level=30 then gives Max(30, 10) = 30. BindDropDownList
        /// branches on 10, 20 and 30.
        /// </summary>
        int orgLevel = 0;
        string strDDL = "";
        string org_ID = "";
        /// <summary>
        /// Comma-separated id list from user.TeamIDs, pasted directly into an IN (...) clause in
        /// BindDropDownList; the literal "''" is treated as an empty list.
        /// </summary>
        string orgids = string.Empty;
        /// <summary>
        /// The user's raw OrgLevel; only used to choose which query fills ddlOrgChang.
        /// </summary>
        int intLevel;

        /// <summary>
        /// Runs on every request, postbacks included, so org_ID, orgids, intLevel and orgLevel are
        /// set again before any control event handler reads them.
        /// </summary>
        private void Page_Load( object sender, System.EventArgs e )
        {
            string OrgID = string.Empty;
            Config cfg = new Config();
            UserInfo user = cfg.GetCurUser();
            // With no OrgID and an error message, the page stops here and nothing is bound.
            if (user.OrgID == "" && user.Error.Length > 0)
            {
                return;
            }
            else
            {
                org_ID = user.OrgID;
                orgids = user.TeamIDs;
                intLevel = user.OrgLevel;
                // Both date boxes open the client-side showCalendar script with a yyyymmdd format
                // when clicked.
                tbDateFrom.Attributes.Add("onclick", "showCalendar(this,this,'yyyymmdd','cn',0,1);");
                tbDateEnd.Attributes.Add("onclick", "showCalendar(this,this,'yyyymmdd','cn',0,1);");
                string Level = Request.QueryString["Level"];
                if (Level == null)
                {
                    orgLevel = (user.OrgLevel - 1) * 10;
                }
                else
                {
                    // A non-numeric Level makes int.Parse throw a FormatException; a smaller Level
                    // cannot lower the level below the one derived from the user.
                    orgLevel = Math.Max(int.Parse(Level), (user.OrgLevel - 1) * 10);
                }

                // Needs at least two comma-separated entries, because the element at index 1, not
                // index 0, becomes the unit passed to BindDropDownList.
                if (orgids != "''")
                {
                    string[] org = orgids.Split(',');
                    OrgID = org[1];
                }
            }
            // 在此处放置用户代码以初始化页面

            if (!IsPostBack)
            {
                // The end date defaults to today as yyyy-MM-dd.
                tbDateEnd.Text = System.DateTime.Now.ToString("yyyy-MM-dd");
                // The first 8 characters are the year, a dash, the month and a dash, so appending
                // "01" gives the first day of the current month.
                tbDateFrom.Text = tbDateEnd.Text.ToString().Substring(0, 8) + "01";
                // The lists must be bound before BindData, because BindData picks its unit from
                // their selected values.
                BindDropDownList(orgLevel, OrgID);
                BindData();
            }
        }


        #region Web 窗体设计器生成的代码
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            // InitializeComponent runs before base.OnInit, so the Load and control handlers are
            // attached before the page raises its Load event.
            base.OnInit(e);
        }
        
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.ddlOrgChang.SelectedIndexChanged += new System.EventHandler(this.ddlOrgChang_SelectedIndexChanged);
            this.ddlOrgKuang.SelectedIndexChanged += new System.EventHandler(this.ddlOrgKuang_SelectedIndexChanged);
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            this.dg1.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dg1_ItemCommand);
            this.dg1.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dg1_ItemDataBound);
            this.Load += new System.EventHandler(this.Page_Load);

        }
        #endregion
        /// <summary>
        /// Resolves the unit from the three lists, fills the placeholders in one SQL statement,
        /// binds the per-day rows to dg1 and sets the heading from the unit name.
        /// </summary>
        private void BindData()
        {
            string orgName = string.Empty; ;
            string DateFrom = tbDateFrom.Text.Trim();
            string DateEnd = tbDateEnd.Text.Trim();

            #region 确定绑定查询的单位


            // Both lists on "all" uses ddlOrgChang when it is enabled and has a value, otherwise
            // the user's own org_ID. A chosen ddlOrgKuang with ddlOrgDui on "all" uses
            // ddlOrgKuang, and any chosen ddlOrgDui wins. An empty ddlOrgDui has an empty
            // SelectedValue, which is not "all", so the last branch then sets strDDL to empty.
            if (ddlOrgKuang.SelectedValue == "all" && ddlOrgDui.SelectedValue == "all")
            {
                strDDL = ddlOrgChang.Enabled && ddlOrgChang.SelectedValue.Trim() != "" ? ddlOrgChang.SelectedValue.Trim() : org_ID;
            }
            else if (ddlOrgKuang.SelectedValue != "all" && ddlOrgDui.SelectedValue == "all")
            {
                strDDL = ddlOrgKuang.SelectedValue;
            }
            else if (ddlOrgDui.SelectedValue != "all")
            {
                strDDL = ddlOrgDui.SelectedValue;
            }
            #endregion

            string strSql = "";

// Subquery a takes as days the distinct dates in range from the daily production and injection
// tables. It crosses them with every well in the subtree under @@DWDM@@ and counts, per day, the
// wells with prod_date on or before it, in total and by lsjb pattern. Subqueries b and c count,
// per date, rows and non-null prod_time values in the two daily tables. They are outer-joined by
// date, so NVL turns missing days into 0. LAG gives the change in zjs from the previous row, null
// on the first. The CASE columns return HTML, green when the difference is 0, red otherwise.
strSql = @"SELECT TO_CHAR(a.rq,'yyyy-mm-dd') rq
      ,a.zjs
      ,a.zjs-LAG(a.zjs, 1,null) OVER (ORDER BY a.rq) AS     zjzjs
       ,NVL(a.yjscjs,0) + NVL(a.sjscjs,0)                    sczjs
      ,NVL(a.yjbfjs,0) + NVL(a.sjbfjs,0)                    bfzjs
       ,NVL(b.lrjs,0) + NVL(c.lrjs,0)                        lrzjs
      ,NVL(a.yjscjs,0) + NVL(a.sjscjs,0)+ NVL(a.yjbfjs,0) + NVL(a.sjbfjs,0) -(NVL(b.lrjs,0) + NVL(c.lrjs,0)) wlrzjs
      ,NVL(b.cljs,0) + NVL(c.cljs,0)                        clzjs

      ,CASE WHEN (NVL(b.lrjs,0) + NVL(c.lrjs,0)-(nvl(b.cljs,0)+nvl(c.cljs,0)))=0
                THEN '<font color=green><b>' || TO_CHAR((NVL(b.lrjs,0) + NVL(c.lrjs,0)-(nvl(b.cljs,0)+nvl(c.cljs,0)))) || '</b></font>'
            ELSE '<font color=red><b>' || TO_CHAR((NVL(b.lrjs,0) + NVL(c.lrjs,0)-(nvl(b.cljs,0)+nvl(c.cljs,0)))) || '</b></font>'
       END        wclzjs

      ,a.yjscjs
      ,a.yjbfjs
     
      ,b.lrjs yjlrjs
      ,b.cljs yjcljs
      ,CASE WHEN b.lrjs - b.cljs=0
                THEN '<font color=green><b>' || TO_CHAR(b.lrjs - b.cljs) || '</b></font>'
            ELSE '<font color=red><b>' || TO_CHAR(b.lrjs - b.cljs) || '</b></font>'
       END        yjwcljs

      ,a.sjscjs
      ,a.sjbfjs
     
      ,c.lrjs sjlrjs
      ,c.cljs sjcljs
      ,CASE WHEN c.lrjs - c.cljs=0
                THEN '<font color=green><b>' || TO_CHAR(c.lrjs - c.cljs) || '</b></font>'
            ELSE '<font color=red><b>' || TO_CHAR(c.lrjs - c.cljs) || '</b></font>'
       END        sjwcljs
   FROM  (SELECT rq
                ,SUM(CASE WHEN prod_date<=rq THEN 1 ELSE NULL END) zjs
                ,SUM(CASE WHEN prod_date<=rq AND lsjb LIKE '1%'  THEN 1 ELSE NULL END) yjscjs
                ,SUM(CASE WHEN prod_date<=rq AND lsjb LIKE 'Z1A' THEN 1 ELSE NULL END) yjbfjs
                ,SUM(CASE WHEN prod_date<=rq AND lsjb LIKE '3%'  THEN 1 ELSE NULL END) sjscjs
                ,SUM(CASE WHEN prod_date<=rq AND lsjb LIKE 'Z3A' THEN 1 ELSE NULL END) sjbfjs
            FROM (SELECT c.rq
                        ,a.well_id
                        ,b.prod_date
                        ,SUBSTR(NVL((SELECT MAX(to_char(t.status_date,'yyyymmdd') || t.status_desc)
                                        FROM cd_well_status_t t
                                        WHERE t.well_id=a.well_id 
                                        AND to_char(t.status_date,'yyyymmdd')<=to_char(c.rq,'yyyymmdd') 
                                        AND t.status_type='01'
                                    ),'00000000' || a.well_purpose
                                    )
                                  ,9,3) lsjb
                    FROM cd_well_source a
                       , pc_dev_well_attr b
                        ,( SELECT DISTINCT a.prod_date rq
                            FROM pc_pro_well_vol_daily a
                            WHERE a.prod_date>=TO_DATE('@@QSRQ@@','yyyy-mm-dd')
                              AND a.prod_date<=TO_DATE('@@ZZRQ@@','yyyy-mm-dd')

                            UNION 

                            SELECT DISTINCT a.inj_date
                              FROM pc_inj_well_vol_daily a
                              WHERE a.inj_date>=TO_DATE('@@QSRQ@@','yyyy-mm-dd')
                                AND a.inj_date<=TO_DATE('@@ZZRQ@@','yyyy-mm-dd')
                           ) c
                    WHERE a.org_id IN (SELECT org_id
                                         FROM pc_organization_t org
                                         START WITH org.org_id='@@DWDM@@'
                                         CONNECT BY PRIOR org.org_id=org.parent_id
                                       )
                      AND a.well_id=b.well_id
                    )
                GROUP BY rq
                        ) a
            ,(SELECT pro.prod_date
                  ,COUNT(pro.well_id) lrjs
                  ,COUNT(pro.prod_time) cljs
                FROM pc_pro_well_vol_daily pro
                   ,cd_well_source cd_well
               WHERE pro.prod_date>=TO_DATE('@@QSRQ@@','yyyy-mm-dd')
                 AND pro.prod_date<=TO_DATE('@@ZZRQ@@','yyyy-mm-dd')
                  AND cd_well.org_id IN (SELECT org_id
                                          FROM pc_organization_t org
                                          START WITH org.org_id='@@DWDM@@'
                                          CONNECT BY PRIOR org.org_id=org.parent_id)
                 AND pro.well_id=cd_well.well_id                             
              GROUP BY pro.prod_date
              ) b 
             ,(  SELECT inj.inj_date
                  ,COUNT(inj.well_id) lrjs
                  ,COUNT(inj.prod_time) cljs
                FROM pc_inj_well_vol_daily inj
                   ,cd_well_source cd_well
               WHERE inj.inj_date>=TO_DATE('@@QSRQ@@','yyyy-mm-dd')
                 AND inj.inj_date<=TO_DATE('@@ZZRQ@@','yyyy-mm-dd')
                  AND cd_well.org_id IN (SELECT org_id
                                          FROM pc_organization_t org
                                          START WITH org.org_id='@@DWDM@@'
                                          CONNECT BY PRIOR org.org_id=org.parent_id)
                 AND inj.well_id=cd_well.well_id                             
              GROUP BY inj.inj_date
                    ) c
  WHERE a.rq = b.prod_date(+)
    AND a.rq = c.inj_date(+)
  ORDER BY 1";


            // Single quotes are doubled so each value stays inside its quoted SQL literal; a null
            // strDDL becomes an empty string.
            strSql = strSql.Replace("@@QSRQ@@", DateFrom.Replace("'", "''")).Replace("@@ZZRQ@@", DateEnd.Replace("'", "''")).Replace("@@DWDM@@", (strDDL ?? "").Replace("'", "''"));
            // Runs the statement against the EDM connection with no parameters; dt1 now holds one
            // row per day in date order.
            this.dt1 = OPC.Utility.DBAccess.ExecuteDataTable(OPC.Utility.Config.EDMConnStr, CommandType.Text, strSql, null);
            this.dg1.DataSource = this.dt1;
            this.dg1.DataBind();
            // The heading uses the name of the resolved unit, even when the grid is empty.
            orgName = EdmFun.GetOrgName(strDDL);
            lblHead.Text = orgName + " 油水井日数据采集监控";
        }
 


        /// <summary>
        /// 绑定单位下拉框
        /// </summary>
        /// <param name="orgLevel">单位级别</param>
        /// <param name="org">单位</param>
        private void BindDropDownList(int orgLevel, string org)
        {           
            string strSql = "";  
            // For any level other than 1, ddlOrgChang lists the level-10 units found by walking
            // upward through parent_id from each id in orgids. For level 1, it lists the direct
            // children of the user's own org_ID.
            if (intLevel != 1)
            {
                strSql = "SELECT t.org_id,t.org_name "
                       + " FROM  pc_organization_t t "
                       + "  WHERE t.org_id IN(SELECT distinct "
                       + "                                     t.org_id "     //找出厂级以上
                       + "                                from pc_organization_t t "
                       + "                                WHERE t.org_level = 10 "
                       + "                               start with t.org_id IN (" + orgids + ") "
                       + "                               connect by prior t.parent_id=t.org_id ) "
                       + "   ORDER BY t.report_sequ_num ";                  
            }
            else
            {
                strSql = "SELECT t.org_id,t.org_name "
                      + " FROM  pc_organization_t t "  //区域级
                      + "  WHERE t.parent_id='" + org_ID + "'"
                      + "  ORDER BY t.report_sequ_num  ";                
            }
            // The list is rebound only when rows come back; otherwise ddlOrgChang keeps whatever
            // items it had.
            this.dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strSql);
            if (dt1 != null && dt1.Rows.Count > 0)
            {
                this.ddlOrgChang.DataSource = this.dt1;
                this.ddlOrgChang.DataTextField = "org_name";
                this.ddlOrgChang.DataValueField = "org_id";
                this.ddlOrgChang.DataBind();
            }

            //查询厂以下单位             
            string varOrg = ddlOrgChang.SelectedValue.Trim();

            // Only orgLevel 10, 20 and 30 bind the two lower lists here; any other value leaves
            // ddlOrgKuang and ddlOrgDui unbound.
            if (orgLevel == 10)
            {
                #region 厂级以下所有单位权限
                //绑定采油厂           
                strSql = "select org_id,org_name from pc_organization_t where parent_id='" + varOrg.Replace("'", "''") + "' order by report_sequ_num ";
                // Children of the selected ddlOrgChang fill ddlOrgKuang, with an "all" row
                // inserted at index 0, which DataBind leaves as the selected item.
                if (this.dt1 != null)
                {
                    this.dt1.Clear();
                }
                this.dt1 = OPC.Utility.DBAccess.ExecuteDataTable(OPC.Utility.Config.EDMConnStr, CommandType.Text, strSql);
                if (this.dt1 != null && this.dt1.Rows.Count > 0)
                {
                    DataRow myrow;
                    myrow = this.dt1.NewRow();
                    myrow[0] = "all";
                    myrow[1] = "所有";
                    this.dt1.Rows.InsertAt(myrow, 0);

                    ddlOrgKuang.DataSource = this.dt1;
                    ddlOrgKuang.DataTextField = "org_name";
                    ddlOrgKuang.DataValueField = "org_id";
                    ddlOrgKuang.DataBind();
                }

                //设置采油厂            
                if (ddlOrgKuang.SelectedValue == "all")
                {
                    //绑定采油队 
                    strSql = "select a.org_id,a.org_name,LEVEL " +
                        " from pc_organization_t a " +
                        " where Level=2 " +
                        "start with a.parent_id='" + org_ID + "' connect by prior a.org_id=a.parent_id order by a.report_sequ_num";

                    // Because "all" is normally selected, ddlOrgDui gets the LEVEL 2 rows of a
                    // walk that starts at the children of the user's org_ID, that is, its
                    // grandchildren, not those of the chosen ddlOrgChang.
                    if (this.dt1 != null)
                    {
                        this.dt1.Clear();
                    }
                    this.dt1 = OPC.Utility.DBAccess.ExecuteDataTable(OPC.Utility.Config.EDMConnStr, CommandType.Text, strSql);
                    if (this.dt1 != null && this.dt1.Rows.Count > 0)
                    {

                        DataRow myrow;
                        myrow = this.dt1.NewRow();
                        myrow[0] = "all";
                        myrow[1] = "所有";
                        this.dt1.Rows.InsertAt(myrow, 0);

                        ddlOrgDui.DataSource = this.dt1;
                        ddlOrgDui.DataTextField = "org_name";
                        ddlOrgDui.DataValueField = "org_id";
                        ddlOrgDui.DataBind();
                        // The early return only skips the end of the method; with no rows,
                        // ddlOrgDui stays unbound.
                        return;
                    }
                }

                #endregion
            }
            else if (orgLevel == 20 || orgLevel == 30)
            {
                #region 矿级,队级权限
                // Disabling ddlOrgChang makes BindData and dg1_ItemCommand fall back to org_ID
                // when both lower lists are on "all".
                ddlOrgChang.Enabled = false;

                string orgLevelId = string.Empty;
                // Looks up the parent of the given unit; org is inserted unquoted, and GetString
                // needs the first column to be a string. With no row found, orgLevelId stays empty
                // and the following lookups return nothing.
                strSql = "Select Parent_ID from pc_organization_t Where Org_ID =" + org;
                using (OleDbDataReader reader = DBAccess.ExecuteReader(Config.EDMConnStr, CommandType.Text, strSql))
                {
                    if (reader.HasRows)
                    {
                        reader.Read();
                        orgLevelId = reader.GetString(0);
                    }
                }


                // ddlOrgKuang is reduced to the parent unit alone and then disabled, so its value
                // is fixed for these levels.
                strSql = "select org_id,org_name from pc_organization_t where org_id='" + orgLevelId + "'";
                if (this.dt1 != null)
                {
                    this.dt1.Clear();
                }
                this.dt1 = OPC.Utility.DBAccess.ExecuteDataTable(OPC.Utility.Config.EDMConnStr, CommandType.Text, strSql);

                if (this.dt1 != null && this.dt1.Rows.Count > 0)
                {
                    this.ddlOrgKuang.DataSource = this.dt1;
                    this.ddlOrgKuang.DataTextField = "org_name";
                    this.ddlOrgKuang.DataValueField = "org_id";
                    this.ddlOrgKuang.DataBind();
                }

                ddlOrgKuang.Enabled = false;

                // At level 20, ddlOrgDui lists every child of that parent, the user's unit among
                // them, plus "all". With "all" selected, BindData takes the ddlOrgKuang branch and
                // reports on the parent unit.
                if (orgLevel == 20)
                {
                    strSql = "select org_id,org_name from pc_organization_t where parent_id='" + orgLevelId + "' order by report_sequ_num ";
                    if (this.dt1 != null)
                    {
                        this.dt1.Clear();
                    }
                    this.dt1 = OPC.Utility.DBAccess.ExecuteDataTable(OPC.Utility.Config.EDMConnStr, CommandType.Text, strSql);
                    if (this.dt1 != null && this.dt1.Rows.Count > 0)
                    {
                        DataRow myrow;
                        myrow = this.dt1.NewRow();
                        myrow[0] = "all";
                        myrow[1] = "所有";
                        this.dt1.Rows.InsertAt(myrow, 0);

                        ddlOrgDui.DataSource = this.dt1;
                        ddlOrgDui.DataTextField = "org_name";
                        ddlOrgDui.DataValueField = "org_id";
                        ddlOrgDui.DataBind();
                        return;
                    }
                }
                else
                {
                    // At level 30, ddlOrgDui holds only the given unit, with no "all" row, so
                    // BindData always takes the last branch and uses that unit.
                    strSql = "select org_id,org_name from pc_organization_t where org_id=" + org;
                    if (this.dt1 != null)
                    {
                        this.dt1.Clear();
                    }
                    this.dt1 = OPC.Utility.DBAccess.ExecuteDataTable(OPC.Utility.Config.EDMConnStr, CommandType.Text, strSql);
                    if (this.dt1 != null && this.dt1.Rows.Count > 0)
                    {
                        this.ddlOrgDui.DataSource = this.dt1;
                        this.ddlOrgDui.DataTextField = "org_name";
                        this.ddlOrgDui.DataValueField = "org_id";
                        this.ddlOrgDui.DataBind();
                    }
                }
                #endregion
            }
        }


        /// <summary>
        /// Rebinds ddlOrgDui for the new ddlOrgKuang choice: "all" gives the grandchildren of the
        /// user's org_ID, and any other value gives the children of the chosen unit. In both cases
        /// an "all" row is put first.
        /// </summary>
        private void ddlOrgKuang_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string strSql = string.Empty;
            string varOrg = ddlOrgKuang.SelectedValue;

            if (varOrg == "all")
            {
                strSql = "select a.org_id,a.org_name,LEVEL " +
                    " from pc_organization_t a " +
                    " where Level=2 " +
                    "start with a.parent_id='" + org_ID + "' connect by prior a.org_id=a.parent_id order by a.report_sequ_num";
            }
            else
            {
                //绑定采油队 
                strSql = "select org_id,org_name from pc_organization_t where parent_id='" + varOrg.Replace("'", "''") + "' order by report_sequ_num ";

            }
            if (this.dt1 != null)
            {
                this.dt1.Clear();
            }
            this.dt1 = OPC.Utility.DBAccess.ExecuteDataTable(OPC.Utility.Config.EDMConnStr, CommandType.Text, strSql);
            // When the query finds nothing, ddlOrgDui keeps its previous items and selection.
            if (this.dt1 != null && this.dt1.Rows.Count > 0)
            {
                DataRow myrow;
                myrow = this.dt1.NewRow();
                myrow[0] = "all";
                myrow[1] = "所有";
                this.dt1.Rows.InsertAt(myrow, 0);

                ddlOrgDui.DataSource = this.dt1;
                ddlOrgDui.DataTextField = "org_name";
                ddlOrgDui.DataValueField = "org_id";
                ddlOrgDui.DataBind();

            }
        }

        /// <summary>
        /// 查询事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, System.EventArgs e)
        {
            // Reruns the grid with the current dates and list selections, which the controls keep
            // across the postback.
            BindData();
        }

        /// <summary>
        /// Only the header row is changed. Cell texts carry closing and opening tags, so the header
        /// renders as two rows: group titles on top, with sub-titles injected in yellow beneath. It
        /// assumes at least 19 header cells.
        /// </summary>
        private void dg1_ItemDataBound(object sender, DataGridItemEventArgs e)
        {            
            if (e.Item.ItemType == ListItemType.Header)
            {
                // The first column spans both header rows, so the second row has no cell under it.
                e.Item.Cells[0].RowSpan = 2;
                // Cell 1 spans 8 columns, matching the 8 sub-titles its text injects into the
                // second row; its text also opens two more group titles of colspan 5.
                e.Item.Cells[1].ColumnSpan = 8;
                e.Item.Cells[1].Text = "井数</td><td colspan=5 align='center'>油井井数</td><td colspan=5 align='center'>水井井数</td></tr>" +
                    "<br><tr bgColor='#7481ba' align='center'><td style='COLOR: yellow'>总计</td><td style='COLOR: yellow'>日增</td>" +
                    "<td style='COLOR: yellow'>生产</td><td style='COLOR: yellow'>报废</td>" +
                    "<td style='COLOR: yellow'>录入</td><td style='COLOR: yellow'>未录入</td></td>" +
                    "<td style='COLOR: yellow'>处理</td><td style='COLOR: yellow'>未处理";

                // These cells are hidden because cell 1's injected markup already supplies their
                // header positions.
                e.Item.Cells[2].Visible = false;
                e.Item.Cells[3].Visible = false;
                e.Item.Cells[4].Visible = false;

                // Cells 5 and 6 each inject 5 sub-titles, matching the colspan=5 of the two group
                // titles opened in cell 1.
                e.Item.Cells[5].Text = "生产</td><td style='COLOR: yellow'>报废</td>" +
                    "<td style='COLOR: yellow'>录入</td><td style='COLOR: yellow'>处理</td><td style='COLOR: yellow'>未处理";
                e.Item.Cells[5].ForeColor = Color.Yellow;

                e.Item.Cells[6].Text = "生产</td><td style='COLOR: yellow'>报废</td>" +
                    "<td style='COLOR: yellow'>录入</td><td style='COLOR: yellow'>处理</td><td style='COLOR: yellow'>未处理";
                e.Item.Cells[6].ForeColor = Color.Yellow;

                // The remaining header cells are hidden so the injected cells stand in for them;
                // only header cells are hidden, and data rows keep all their cells.
                e.Item.Cells[7].Visible = false;
                e.Item.Cells[8].Visible = false;
                e.Item.Cells[9].Visible = false;
                e.Item.Cells[10].Visible = false;
                e.Item.Cells[11].Visible = false;

                e.Item.Cells[12].Visible = false;
                e.Item.Cells[13].Visible = false;
                e.Item.Cells[14].Visible = false;
                e.Item.Cells[15].Visible = false;
                e.Item.Cells[16].Visible = false;

                e.Item.Cells[17].Visible = false;
                e.Item.Cells[18].Visible = false;

            }
        }

        /// <summary>
        /// Handles the date link in a grid row: it takes the date text from lbtRQ and resolves the
        /// unit with the same rules as BindData. It then redirects with orgLevel, that date and
        /// strDDL in the query string.
        /// </summary>
        private void dg1_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            if (e.CommandName == "Button_RQ")
            {
                String strType = ((LinkButton)e.Item.FindControl("lbtRQ")).Text.Trim();

                #region 确定绑定查询的单位


                // strDDL is resolved again here because, as a plain field, it is empty again on
                // this postback.
                if (ddlOrgKuang.SelectedValue == "all" && ddlOrgDui.SelectedValue == "all")
                {
                    strDDL = ddlOrgChang.Enabled && ddlOrgChang.SelectedValue.Trim() != "" ? ddlOrgChang.SelectedValue.Trim() : org_ID;
                }
                else if (ddlOrgKuang.SelectedValue != "all" && ddlOrgDui.SelectedValue == "all")
                {
                    strDDL = ddlOrgKuang.SelectedValue;
                }
                else if (ddlOrgDui.SelectedValue != "all")
                {
                    strDDL = ddlOrgDui.SelectedValue;
                }
                #endregion

                // Response.Redirect ends the current request, so nothing after this line runs for
                // the command.
                Response.Redirect("Pc_Pro_Moni_Daily.aspx?Level=" + orgLevel + "&Date=" + strType + "&OrgID=" + strDDL);

            }
        }

        /// <summary>
        /// Rebinds ddlOrgKuang to the children of the new ddlOrgChang, with "all" first. It then
        /// calls the ddlOrgKuang handler directly, so ddlOrgDui follows the new selection.
        /// </summary>
        private void ddlOrgChang_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string strSql = string.Empty;
            strSql = "select org_id,org_name from pc_organization_t where parent_id='" + ddlOrgChang.SelectedValue.Trim().Replace("'", "''") + "'";

            if (this.dt1 != null)
            {
                this.dt1.Clear();
            }

            this.dt1 = OPC.Utility.DBAccess.ExecuteDataTable(OPC.Utility.Config.EDMConnStr, CommandType.Text, strSql);

            // With no children found, ddlOrgKuang keeps its old items, and the call below rebinds
            // ddlOrgDui from that old selection.
            if (this.dt1 != null && this.dt1.Rows.Count > 0)
            {
                DataRow myrow;
                myrow = this.dt1.NewRow();
                myrow[0] = "all";
                myrow[1] = "所有";
                this.dt1.Rows.InsertAt(myrow, 0);

                ddlOrgKuang.DataSource = this.dt1;
                ddlOrgKuang.DataTextField = "org_name";
                ddlOrgKuang.DataValueField = "org_id";
                ddlOrgKuang.DataBind();
            }

            // After a successful rebind, ddlOrgKuang is on "all", so this call fills ddlOrgDui
            // with the grandchildren of the user's org_ID rather than those of the chosen
            // ddlOrgChang.
            ddlOrgKuang_SelectedIndexChanged(sender, e);
        }
    }
}
