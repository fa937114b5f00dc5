/*
 * Shows a daily grid of well data-entry counts for each unit under a chosen organization and date.
 * On the first request Page_Load reads the current user, fills the two cascading organization
 * drop-downs and the date box, then calls BindData. Later requests rebind only through the Query
 * button or reload the second list when the first one changes. BindData works out the root
 * organization from the drop-downs or the query string, runs one Oracle report query and binds the
 * DataGrid. The dt1 field is shared scratch storage: every loader clears it and replaces it, so it
 * holds only the latest query result. dg1_ItemDataBound rebuilds the header into two rows, and
 * dg1_ItemCommand sends a clicked row to a detail page.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using OPC.Utility;
using System.Data.OleDb;
using OPC.Entity;
using OPC.AppCode;


namespace OPC.WebForms
{
	///<summary>
	///页面类Pc_Pro_Moni_Daily
	///</summary> 
	public class Pc_Pro_Moni_Daily: IPage
	{
	
		protected System.Web.UI.WebControls.Label lblHead;
		protected System.Web.UI.WebControls.DataGrid dg1;
		protected System.Web.UI.WebControls.DropDownList ddlOrgKuang;
		protected System.Web.UI.WebControls.DropDownList ddlOrgDui; 
		protected System.Web.UI.WebControls.TextBox tbDate;
		protected System.Web.UI.WebControls.Button btnQuery;
        /// <summary>
        /// Scratch table reused by every query on the page. It is cleared and reassigned each time,
        /// so no method can rely on an earlier result still being in it.
        /// </summary>
        protected System.Data.DataTable dt1;
        /// <summary>
        /// Filled by Page_Load from the Date query string and used only to seed the date box.
        /// BindData declares a local of the same name that it reads from the text box.
        /// </summary>
        string strRQ = "";
        /// <summary>
        /// Root organization id picked by BindData. It is substituted into the report query and
        /// used for the heading.
        /// </summary>
        string strDDL = "";
        /// <summary>
        /// The current user's organization. It is the parent for the first drop-down and the
        /// fallback root in BindData.
        /// </summary>
        string org_ID = "";

		private void Page_Load(object sender, System.EventArgs e)
		{
            string str_team_use = string.Empty;
            string str_team_type = string.Empty;

            UserInfo curUser = (new Config()).GetCurUser();
            // Returns early only when the user has no organization and an error is reported.
            // Nothing is then bound, so the grid and lists stay empty. An empty OrgID with no
            // error carries on.
            if (curUser.OrgID == "" && curUser.Error.Length > 0)
            {
                return;
            }
            else
            {
                org_ID = curUser.OrgID;
                str_team_type = curUser.TeamIDs;
            }
            // Attaches the client calendar picker on every request, not only the first.
            this.tbDate.Attributes.Add("onclick", "showCalendar(this,this,'yyyymmdd','cn',0,1);");

            // The level is fixed at 10, so BindDropDownList always takes its first branch from
            // here. The team value below matters only to its level 20/30 branches.
            string iOrgLevel = "10";
            this.strRQ = Request.QueryString["Date"];
            int i_org_level = int.Parse(iOrgLevel);
            // Any value other than the literal two quotes is split on commas and the second item
            // is kept. For example, "a,b,c" gives "b", so the value needs at least one comma.
            if (str_team_type != "''")
            {
                string[] arr = str_team_type.Split(',');
                str_team_use = arr[1];
            }

			// Runs on the first request only. On postbacks the lists and date come back from view
			// state, and the grid rebinds only through btnQuery_Click.
			if (!IsPostBack) 
			{
                this.BindDropDownList(i_org_level, str_team_use);
                // Today's date is written as yyyy-MM-dd because BindData passes the text straight
                // into a yyyy-mm-dd TO_DATE mask and string comparisons.
                if (strRQ == null || strRQ == "")
                { 
                    this.tbDate.Text = System.DateTime.Now.ToString("yyyy-MM-dd"); 
                }
                else
                { 
                    this.tbDate.Text = this.strRQ.ToString();
                }
				BindData(); 
			}
		}
 

		#region 初始化页面
		
		/// <summary>
		/// Handlers, Load included, are wired before base.OnInit, so Page_Load is already
		/// subscribed when the Load event fires.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
            base.OnInit(e);
		}
        
		private void InitializeComponent() 
		{
            ddlOrgKuang.SelectedIndexChanged += new System.EventHandler(this.ddlOrgKuang_SelectedIndexChanged);
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            this.dg1.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dg1_ItemCommand);
            this.dg1.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dg1_ItemDataBound);
            this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

        //转义SQL字符串中的单引号
        private static string QuoteSql(string value)
        {
            // Doubles each single quote so a value can sit inside a quoted SQL literal. For
            // example, O'Neil becomes O''Neil, and null stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        //DataGrid绑定
        private void BindData()
		{  
            string strUnitName = string.Empty;
            // Reads the date from the text box, not from the field of the same name. A Query click
            // therefore uses whatever date the user typed.
            string strRQ = this.tbDate.Text.Trim();
            // The three cases cover every combination. With both lists on "all", the OrgID query
            // string wins, else the user's organization. With only the first list set, that unit
            // is the root. Whenever the second list is set, it wins whatever the first list holds.
            if (ddlOrgKuang.SelectedValue == "all" && ddlOrgDui.SelectedValue == "all")
            {
                this.strDDL = Request.QueryString["OrgID"] ?? this.org_ID;
            }
            else if (ddlOrgKuang.SelectedValue != "all" && ddlOrgDui.SelectedValue == "all")
            {
                this.strDDL = ddlOrgKuang.SelectedValue;
            }
            else if (ddlOrgDui.SelectedValue != "all")
            {
                this.strDDL = ddlOrgDui.SelectedValue;
            }

            // The query lists every level-30 unit in the subtree under @@DWDM@@ (org_tab) and
            // outer-joins three per-unit aggregates. prod and inj count rows on the date in the
            // production and injection daily tables (kjs) and rows with a non-null prod_time
            // (cljs), since COUNT(column) skips nulls. all_well counts all wells (zjs), plus wells
            // whose code matches each of four patterns. The (+) joins keep units that have no
            // rows, leaving their counts null.
            string strSQL = @"SELECT
          org_tab.parent_id 
            ,CASE
               WHEN ROW_NUMBER() OVER (PARTITION BY org_tab.parent_id ORDER BY org_tab.report_sequ_num)=1  
                  THEN (SELECT y.org_name 
                          FROM pc_organization_t y 
                         WHERE y.org_id = org_tab.parent_id)
                 ELSE NULL
           END 
                                 kmc
          ,ROW_NUMBER() OVER (PARTITION BY org_tab.parent_id ORDER BY org_tab.report_sequ_num) num
          ,org_tab.org_name                    dmc
          ,org_tab.org_id                      org_id 
          ,zjs
          ,nvl(all_well.yjscjs,0) + nvl(all_well.sjscjs,0)                                       sczjs
          ,nvl(all_well.yjbfjs,0) + nvl(all_well.sjbfjs,0)                                       bfzjs
          ,all_well.yjscjs                                                                       yjscjs 
          ,all_well.yjbfjs                                                                       yjbfjs 
          ,prod.kjs                                                                              yjlrjs
          ,prod.cljs                                                                             yjcljs
          ,CASE
              WHEN (prod.kjs-prod.cljs)  = 0 THEN '<font color=green><b>' || TO_CHAR((prod.kjs-prod.cljs)) || '</b></font>'
              ELSE '<font color=red><b>' || TO_CHAR((prod.kjs-prod.cljs)) || '</b></font>'
            END                                                                                   yjwcl
          ,all_well.sjscjs                                                                       sjscjs 
          ,all_well.sjbfjs                                                                       sjbfjs 
          ,inj.kjs                                                                               sjlrjs
          ,inj.cljs                                                                              sjcljs
          ,CASE
              WHEN inj.kjs - inj.cljs = 0 THEN '<font color=green><b>' || TO_CHAR(inj.kjs - inj.cljs) || '</b></font>'
              ELSE '<font color=red><b>' || TO_CHAR(inj.kjs - inj.cljs) || '</b></font>'
            END  sjwcl
      FROM (SELECT  org_id 
                   ,COUNT(well_id)   kjs
                   ,COUNT(prod_time)   cljs
               FROM(   SELECT i.org_id 
                              ,h.well_id 
                            ,h.prod_time 
                        FROM pc_pro_well_vol_daily h 
                            ,cd_well_source i 
                        WHERE h.prod_date = TO_DATE('@@RQ@@','yyyy-mm-dd')
                          AND i.org_id IN (SELECT t.org_id 
                                             FROM pc_organization_t t 
                                             START WITH t.org_id = '@@DWDM@@' 
                                             CONNECT BY PRIOR t.org_id = t.parent_id) 
                           AND h.well_id = i.well_id 
                     ) 
            GROUP BY org_id 
                )   prod
        ,(SELECT a.org_id 
                ,COUNT(a.well_id) ZJS 
                ,COUNT(CASE WHEN SUBSTR(NVL((SELECT MAX(To_Char(v.status_date,'yyyymmdd') || v.status_desc ) 
                                                FROM cd_well_status_t v 
                                                 WHERE TO_CHAR(v.status_date,'yyyy-mm-dd') <=  '@@RQ@@' 
                                                  AND v.status_type  ='01' 
                                                  AND v.well_id = a.well_id 
                                              ) 
                                               ,'00000000' || a.well_purpose 
                                             ) 
                                        ,9,3 
                                        )  LIKE '1%' 
                              THEN a.well_id 
                             ELSE NULL 
                        END 
                              )    yjscjs 
                ,COUNT(CASE WHEN SUBSTR(NVL((SELECT MAX(To_Char(v.status_date,'yyyymmdd') || v.status_desc ) 
                                                FROM cd_well_status_t v 
                                                 WHERE TO_CHAR(v.status_date,'yyyy-mm-dd')  <=  '@@RQ@@' 
                                                  AND v.status_type  ='01' 
                                                  AND v.well_id = a.well_id 
                                              ) 
                                               ,'00000000' || a.well_purpose 
                                             ) 
                                        ,9,3 
                                        )  LIKE 'Z1A' 
                              THEN a.well_id 
                             ELSE NULL 
                        END 
                              )    yjbfjs 
                ,COUNT(CASE WHEN SUBSTR(NVL((SELECT MAX(To_Char(v.status_date,'yyyymmdd') || v.status_desc ) 
                                                FROM cd_well_status_t v 
                                                 WHERE TO_CHAR(v.status_date,'yyyy-mm-dd')  <=  '@@RQ@@' 
                                                  AND v.status_type  ='01' 
                                                  AND v.well_id = a.well_id 
                                              ) 
                                               ,'00000000' || a.well_purpose 
                                             ) 
                                        ,9,3 
                                        )  LIKE '3%' 
                              THEN a.well_id 
                            ELSE NULL 
                        END 
                              )  sjscjs
                ,COUNT(CASE WHEN SUBSTR(NVL((SELECT MAX(To_Char(v.status_date,'yyyymmdd') || v.status_desc ) 
                                                FROM cd_well_status_t v 
                                                 WHERE TO_CHAR(v.status_date,'yyyy-mm-dd')  <=  '@@RQ@@' 
                                                  AND v.status_type  ='01' 
                                                  AND v.well_id = a.well_id 
                                              ) 
                                               ,'00000000' || a.well_purpose 
                                             ) 
                                        ,9,3 
                                        )  LIKE 'Z3A' 
                              THEN a.well_id 
                             ELSE NULL 
                        END 
                              )  sjbfjs 
            FROM cd_well_source a
            WHERE a.org_id IN (SELECT t.org_id 
                                 FROM pc_organization_t t 
                                 START WITH t.org_id = '@@DWDM@@' 
                                 CONNECT BY PRIOR t.org_id = t.parent_id)
            GROUP BY a.org_id 
             ) all_well
          ,(SELECT  org_id 
                   ,COUNT(well_id)     kjs
                   ,COUNT(prod_time)   cljs
               FROM(   SELECT i.org_id 
                              ,h.well_id 
                             ,h.prod_time 
                        FROM pc_inj_well_vol_daily h 
                            ,cd_well_source i 
                        WHERE h.inj_date = TO_DATE('@@RQ@@','yyyy-mm-dd')
                          AND i.org_id IN (SELECT t.org_id 
                                             FROM pc_organization_t t 
                                             START WITH t.org_id = '@@DWDM@@' 
                                             CONNECT BY PRIOR t.org_id = t.parent_id) 
                           AND h.well_id = i.well_id 
                     ) 
            GROUP BY org_id 
                )  inj 
         ,(SELECT *
             FROM pc_organization_t t
             WHERE org_level=30 
             START WITH t.org_id = '@@DWDM@@' 
              CONNECT BY PRIOR t.org_id = t.parent_id ) org_tab
      WHERE prod.org_id(+)       = org_tab.org_id  
        AND inj.org_id(+)        = org_tab.org_id  
        AND all_well.org_id(+)   = org_tab.org_id  
      ORDER BY org_tab.report_sequ_num,2 
";  
            // The placeholders are replaced textually after quote doubling, not bound as
            // parameters. The same date text also feeds a string comparison against
            // TO_CHAR(status_date,'yyyy-mm-dd'), so the date box must hold that exact format. The
            // code is characters 9-11 of the latest status string. MAX works because every string
            // starts with a fixed yyyymmdd date. A well with no status row falls back to eight
            // zeros plus well_purpose.
            strSQL = strSQL.Replace("@@RQ@@", QuoteSql(strRQ)).Replace("@@DWDM@@", QuoteSql(this.strDDL)); 
			// Runs the finished text against the EDM connection with no parameters. The result
			// replaces dt1 and is bound to the grid at once.
			dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,strSQL, null); 
			this.dg1.DataSource = dt1;
			this.dg1.DataBind();
            // The heading uses the root chosen above, so it names the same unit as the query's
            // subtree.
            strUnitName = OPC.AppCode.EdmFun.GetOrgName(this.strDDL);
			lblHead.Text = strUnitName +" 油水井日数据采集监控";
		}

		//向DataGrid的标签控件注册客户端事件
        private void addDgClientClickEventHandler()
		{
            // Uses the current date box text so the popup gets the same date the grid was built
            // for.
            string strRQ = this.tbDate.Text.Trim();
            Label lbl,lbl1;
 
            string strBmc, strOrg_id;

            // Walks every grid row and puts a client onclick on the lower-level name label. The
            // click returns the result of popup.
            foreach (DataGridItem dgi in dg1.Items)
			{
                lbl = (Label)dgi.FindControl("lblKM");
                lbl1 = (Label)dgi.FindControl("lblDM");

                lbl.Text.Trim();
                ((Label)dgi.FindControl("lbl_parent_id")).Text.Trim();
                strBmc = lbl1.Text.Trim();
                strOrg_id = ((Label)dgi.FindControl("org_id")).Text.Trim();

                // Passes the item index plus 3, the unit name, the date and the org id, each
                // written as a quoted script string.
                lbl1.Attributes.Add("onclick", "return popup(" + System.Convert.ToString(dgi.ItemIndex + 3) + ",\"" + strBmc + "\",\"" + strRQ + "\",\"" + strOrg_id + "\");");
			}
		}

        //绑定下拉列表
        private void BindDropDownList(int orgLevel, string org)
        {
            string strSQL = string.Empty; 

            // Level 10: the first list gets the children of the user's organization, with an "all"
            // row inserted at index 0. After this fresh bind "all" is selected, so the second
            // branch fills the second list with every LEVEL 2 row. Those are the user
            // organization's grandchildren, as START WITH matches its children.
            if (orgLevel == 10)
            {
                strSQL = "select org_id,org_name from pc_organization_t where parent_id='" + QuoteSql(org_ID) + "' order by report_sequ_num ";
                // Clears the previous scratch result before dt1 is pointed at the new table.
                if (dt1 != null)
                {
                    dt1.Clear();
                }
                dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text, strSQL, new OleDbParameter[0]);
                // The "all" row is added only when the query returned rows. With no rows the first
                // list stays unbound, its SelectedValue is not "all", and the second list is left
                // empty too.
                if ((dt1 != null) && (dt1.Rows.Count > 0))
                {
                    // The new row is filled by position: index 0 is org_id and index 1 is
                    // org_name, following the SELECT's column order.
                    DataRow row = dt1.NewRow();
                    row[0] = "all";
                    row[1] = "所有";
                    dt1.Rows.InsertAt(row, 0);
                    ddlOrgKuang.DataSource = dt1;
                    ddlOrgKuang.DataTextField = "org_name";
                    ddlOrgKuang.DataValueField = "org_id";
                    ddlOrgKuang.DataBind();
                }
                if (ddlOrgKuang.SelectedValue == "all")
                {
                    // The ? is an OleDb positional placeholder, filled by the single parameter
                    // passed below.
                    strSQL = "select a.org_id,a.org_name,LEVEL  from pc_organization_t a where Level=2 start with a.parent_id=? connect by prior a.org_id=a.parent_id order by a.report_sequ_num";
                    if (dt1 != null)
                    {
                        dt1.Clear();
                    }
                    dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text, strSQL, new OleDbParameter("parent_id", org_ID));
                    if ((dt1 != null) && (dt1.Rows.Count > 0))
                    {
                        DataRow row = dt1.NewRow();
                        row[0] = "all";
                        row[1] = "所有";
                        dt1.Rows.InsertAt(row, 0);
                        ddlOrgDui.DataSource = dt1;
                        ddlOrgDui.DataTextField = "org_name";
                        ddlOrgDui.DataValueField = "org_id";
                        ddlOrgDui.DataBind();  
                    }
                }
            }
            else if (orgLevel == 20 || orgLevel == 30)
            {
                // Levels 20 and 30 first read the parent of the given org. If no row comes back,
                // orgUp stays empty.
                string orgUp = string.Empty;
                string strSQLOrg = "Select Parent_ID from pc_organization_t Where Org_ID =" + org;
                using (OleDbDataReader drd = DBAccess.ExecuteReader(Config.EDMConnStr, CommandType.Text, strSQLOrg, new OleDbParameter[0]))
                {
                    if (drd.HasRows)
                    {
                        drd.Read();
                        orgUp = drd.GetString(0); 
                    }
                }
                strSQL = "select org_id,org_name from pc_organization_t where org_id='" + QuoteSql(orgUp) + "'";

                if (dt1 != null)
                {
                    dt1.Clear();
                }
                dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text, strSQL, new OleDbParameter[0]);
                if ((dt1 != null) && (dt1.Rows.Count > 0))
                {
                    // The first list holds only the parent, with no "all" row, and is disabled
                    // below so it cannot change.
                    ddlOrgKuang.DataSource = dt1;
                    ddlOrgKuang.DataTextField = "org_name";
                    ddlOrgKuang.DataValueField = "org_id";
                    ddlOrgKuang.DataBind();
                }
                ddlOrgKuang.Enabled = false;

                // Level 20 lists the org and its siblings, meaning all children of the parent,
                // under an "all" row. Level 30 lists only the org itself, with no "all" row.
                if (orgLevel == 20)
                {
                    strSQL = "select org_id,org_name from pc_organization_t where parent_id='" + QuoteSql(orgUp) + "' order by report_sequ_num ";

                    if (dt1 != null)
                    {
                        dt1.Clear();
                    }
                    dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text, strSQL, new OleDbParameter[0]);
                    if ((dt1 != null) && (dt1.Rows.Count > 0))
                    {
                        DataRow row = dt1.NewRow();
                        row[0] = "all";
                        row[1] = "所有";
                        dt1.Rows.InsertAt(row, 0);
                        ddlOrgDui.DataSource = dt1;
                        ddlOrgDui.DataTextField = "org_name";
                        ddlOrgDui.DataValueField = "org_id";
                        ddlOrgDui.DataBind();
                    }
                }
                else
                {
                    strSQL = "select org_id,org_name from pc_organization_t where org_id=" + org;

                    if (dt1 != null)
                    {
                        dt1.Clear();
                    }
                    dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text, strSQL, new OleDbParameter[0]);
                    if ((dt1 != null) && (dt1.Rows.Count > 0))
                    {
                        ddlOrgDui.DataSource = dt1;
                        ddlOrgDui.DataTextField = "org_name";
                        ddlOrgDui.DataValueField = "org_id";
                        ddlOrgDui.DataBind();
                    }
                }

            }
        }
 
        //矿下拉列表SelectedIndexChanged相应
        private void ddlOrgKuang_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Rebuilds only the second list. "all" reloads every grandchild of the user's
            // organization, as BindDropDownList does. Any other value loads that unit's children.
            // The grid does not change until Query runs BindData.
            string str23 = ddlOrgKuang.SelectedValue;
            string strSQL = "";
            if (str23 == "all")
            {
                strSQL = "select a.org_id,a.org_name,LEVEL  from pc_organization_t a where Level=2 start with a.parent_id='" + QuoteSql(org_ID) + "' connect by prior a.org_id=a.parent_id order by a.report_sequ_num";
            }
            else
            {
                strSQL = "select org_id,org_name from pc_organization_t where parent_id='" + QuoteSql(str23) + "' order by report_sequ_num ";
            }
            if (dt1 != null)
            {
                dt1.Clear();
            }
            dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text, strSQL, new OleDbParameter[0]);
            // As in BindDropDownList, an empty result leaves the second list's old items in place,
            // since DataBind is skipped.
            if ((dt1 != null) && (dt1.Rows.Count > 0))
            {
                DataRow row = dt1.NewRow();
                row[0] = "all";
                row[1] = "所有";
                dt1.Rows.InsertAt(row, 0);
                ddlOrgDui.DataSource = dt1;
                ddlOrgDui.DataTextField = "org_name";
                ddlOrgDui.DataValueField = "org_id";
                ddlOrgDui.DataBind();
            }
        }
 
        //查询按钮相应
        private void btnQuery_Click(object sender, System.EventArgs e)
		{
			// Rebinds the grid from the current list selections and the date box.
			BindData();
		}

        protected void lblKM_OnPreRender(object sender, System.EventArgs e)
        {
            // Adds hover script to whichever label raised PreRender: underline and hand cursor on
            // enter, cleared on leave.
            Label lbl2 = (Label)sender;
            lbl2.Attributes.Add("onmouseenter", "this.style.textDecorationUnderline=true;return SetCursorHand();");
            lbl2.Attributes.Add("onmouseleave", "this.style.textDecorationUnderline=false;return SetCursorDefault();");
        }

        protected void lblDM_OnPreRender(object sender, System.EventArgs e)
        {
            // Same hover behaviour as lblKM_OnPreRender, applied to the lower-level name label.
            Label lbl2 = (Label)sender;
            lbl2.Attributes.Add("onmouseenter", "this.style.textDecorationUnderline=true;return SetCursorHand();");
            lbl2.Attributes.Add("onmouseleave", "this.style.textDecorationUnderline=false;return SetCursorDefault();");
        }

        private void dg1_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			// Only the header row is reshaped. Data rows bind unchanged.
			if(e.Item.ItemType == ListItemType.Header)
			{
				// The first six header cells span both header rows, so they sit beside the two-row
				// group heading built below.
				e.Item.Cells[0].RowSpan = 2;
				e.Item.Cells[1].RowSpan = 2;
				e.Item.Cells[2].RowSpan = 2;
				e.Item.Cells[3].RowSpan = 2;
				e.Item.Cells[4].RowSpan = 2;
                e.Item.Cells[5].RowSpan = 2;
                // Cell 6's text closes its own cell and injects a second five-column group cell.
                // It then ends the row and opens a new one holding the first five sub-headings.
                // The last of these is closed by cell 6's own closing tag. Cell 7 supplies the
                // other five sub-headings, giving ten sub-columns in two groups of five.
                e.Item.Cells[6].ColumnSpan = 5;
                e.Item.Cells[6].Text = "油井井数</td><td colspan=5 align='center'>水井井数</td></tr><br><tr bgColor='#7481ba' align='center'><td style='COLOR: yellow'>生产</td><td style='COLOR: yellow'>报废</td><td style='COLOR: yellow'>录入</td><td style='COLOR: yellow'>处理</td><td style='COLOR: yellow'>未处理";
                e.Item.Cells[7].Text = "生产</td><td style='COLOR: yellow'>报废</td><td style='COLOR: yellow'>录入</td><td style='COLOR: yellow'>处理</td><td style='COLOR: yellow'>未处理";
                e.Item.Cells[5].ForeColor = Color.Yellow;
                e.Item.Cells[6].ForeColor = Color.Yellow;
                e.Item.Cells[7].ForeColor = Color.Yellow;
                // Cells 8 to 15 are hidden because the markup written into cells 6 and 7 already
                // takes their places. Leaving them visible would add extra header cells.
                e.Item.Cells[8].Visible = false;
                e.Item.Cells[9].Visible = false;
                e.Item.Cells[10].Visible = false;
                e.Item.Cells[11].Visible = false;
                e.Item.Cells[12].Visible = false;
                e.Item.Cells[13].Visible = false;
                e.Item.Cells[14].Visible = false;
                e.Item.Cells[15].Visible = false;
			}
		}

        private void dg1_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
            // Forwards the date box value so the detail page opens for the same date as the grid.
            string str_rq = this.tbDate.Text.Trim();
            // Button_KM opens the detail page for the row's parent unit, using its id and name.
            // Button_DM opens it for the row's own unit. Response.Redirect with one argument ends
            // the request, so at most one redirect runs.
            if (e.CommandName == "Button_KM")
            {
                string strBmc = ((LinkButton)e.Item.FindControl("lblKM")).Text.Trim();
                string str_parent_id = ((Label)e.Item.FindControl("lbl_parent_id")).Text.Trim();
                Response.Redirect("Pc_Pro_Moni_Daily_Org.aspx?orgId=" + str_parent_id + "&date=" + str_rq + "&orgName=" + strBmc);
            }
            if (e.CommandName == "Button_DM")
            {
                string strBmc = ((LinkButton)e.Item.FindControl("lblDM")).Text.Trim();
                string str_org_id = ((Label)e.Item.FindControl("lbl_org_id")).Text.Trim();
                Response.Redirect("Pc_Pro_Moni_Daily_Org.aspx?orgId=" + str_org_id + "&date=" + str_rq + "&orgName=" + strBmc);
            }
		}

    }
}
