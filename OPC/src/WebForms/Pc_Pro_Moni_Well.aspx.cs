/*
 * Shows daily monitoring data for one well over a user-chosen date range, as either production
 * volumes in dg1 or injection volumes in dg2. On first load, Page_Load reads the current user's
 * organization, fills the upper and lower unit drop-downs and the well list through
 * BindDropDownList, and then calls BindData. BindData checks which kinds of wells exist under the
 * selected lower unit to enable or lock rbtListType, then queries and shows one grid while hiding
 * the other. Changing the lower unit or the radio list refills ddlWell and rebinds, while changing
 * the upper unit only refills ddlOrgDui. dt1 is a shared scratch table that almost every query
 * here overwrites.
 */
namespace OPC.WebForms
{
  #region 引用命名空间

  using System;
  using System.Data;
  using System.Data.OleDb;
  using System.Drawing;
  using System.Web;
  using System.Web.UI;
  using System.Web.UI.WebControls;
  using System.Web.UI.HtmlControls;
  using Utility;
  #endregion 引用命名空间
  /// <summary>
  ///  功能:单井监测数据
  /// </summary>
  public class Pc_Pro_Moni_Well : IPage
  {
    #region 成员变量

    protected Label lblHead;
    protected DropDownList ddlOrgKuang;
    protected DropDownList ddlOrgDui;
    protected TextBox tbDateFrom;
    protected Button btnQuery;
    protected DropDownList ddlWell;
    protected DataGrid dg1;
    protected TextBox tbDateEnd;
    protected DataGrid dg2;
    /// <summary>
    /// Scratch table reused by the unit lookups, the well lookups and the production query, so its
    /// contents depend on which call ran last.
    /// </summary>
    protected DataTable dt1;
    protected RadioButtonList rbtListType;
    /// <summary>
    /// Holds only the injection rows that BindData binds to dg2.
    /// </summary>
    protected DataTable dt2;

    /// <summary>
    /// Set in Page_Load from the current user's OrgID; the level-10 branch of BindDropDownList uses
    /// it as the parent whose children fill ddlOrgKuang.
    /// </summary>
    private string org_ID = ""; //单位编号

    #endregion 成员变量
    #region 页面初始化
    protected void Page_Load(object sender, System.EventArgs e)
    {
      string teamID = string.Empty;
      string teamIDs = string.Empty;

      UserInfo curUser = new Config().GetCurUser();
      // The page stops before any control is filled only when OrgID is blank and an error text is
      // present; a blank OrgID with no error carries on.
      if (curUser.OrgID == "" && curUser.Error.Length > 0)
      {
        return;
      }
      org_ID = curUser.OrgID;
      teamIDs = curUser.TeamIDs;
      int orgLevel = 0;
      //显示日历
      tbDateFrom.Attributes.Add("onclick", "showCalendar(this,this,'yyyymmdd','cn',0,1);");
      tbDateEnd.Attributes.Add("onclick", "showCalendar(this,this,'yyyymmdd','cn',0,1);");

      string level = "10";
      if (level == null)
      {
        orgLevel = 0;
      }
      else
      {
        orgLevel = int.Parse(level);
      }
      // teamIDs is compared with a literal pair of single quotes; for any other value the second
      // comma-separated element becomes teamID, which BindDropDownList receives as org for levels
      // 20 and 30.
      if (teamIDs != "''")
      {
        string[] t = teamIDs.Split(',');
        teamID = t[1];
      }
      
      if (!IsPostBack)
      {
      
        // The date defaults are set only on the first request, so user-entered dates persist
        // across postbacks.
        tbDateEnd.Text = System.DateTime.Now.ToString("yyyy-MM-dd");
        // The "yyyy-MM-dd" end date cut to 8 characters keeps the year, the month and both dashes,
        // so appending "01" gives the first day of the same month.
        tbDateFrom.Text = tbDateEnd.Text.ToString()
                          .Substring(0, 8) + "01";
        // The drop-downs must be bound before BindData, because BindData reads the selections in
        // ddlOrgDui and ddlWell.
        BindDropDownList(orgLevel, teamID);
        BindData();
      }
    }
    #endregion

    #region Web 窗体设计器生成的代码
    override protected void OnInit(EventArgs e)
    {
      //
      // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
      //
      InitializeComponent();
      // The event wiring in InitializeComponent runs before base.OnInit, so Page_Load is attached
      // before the Load event fires.
      base.OnInit(e);
    }

    /// <summary>
    /// 设计器支持所需的方法 - 不要使用代码编辑器修改
    /// 此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
      this.rbtListType.SelectedIndexChanged += new System.EventHandler(this.rbtListType_SelectedIndexChanged);
      this.ddlOrgKuang.SelectedIndexChanged += new System.EventHandler(this.ddlOrgKuang_SelectedIndexChanged);
      this.ddlOrgDui.SelectedIndexChanged += new System.EventHandler(this.ddlOrgDui_SelectedIndexChanged);
      this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
      this.dg1.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dg1_ItemDataBound);
      this.Load += new System.EventHandler(this.Page_Load);

    }
    #endregion

    #region 自定义成员方法

    /// <summary>
    /// 绑定数据
    /// </summary>
    private void BindData()
    {
      //判断状态

      string isAddSQL = "SELECT NVL(yj,0)+2*NVL(sj,0) bz " +
                     " FROM" +
                         "(SELECT SIGN(SUM(CASE WHEN a.well_purpose LIKE '1%' OR a.well_purpose='Z1A' " +
                         "                              THEN 1" +
                         "                             ELSE NULL" +
                         "                         END )" +
                         "                    ) yj" +
                         "              ,SIGN(SUM(CASE WHEN a.well_purpose like '3%' OR a.well_purpose='Z3A' " +
                         "                                 THEN 1" +
                         "                                 ELSE NULL" +
                         "                           END )" +
                         "                      ) sj" +
                         "            FROM cd_well_source a" +
                         "          WHERE a.org_id IN (SELECT org_id" +
                         "                                FROM pc_organization_t t" +
                         "                               START WITH t.org_id=?" +
                         "                               CONNECT BY PRIOR t.org_id=t.parent_id)" +
                         "        )  "
       ;
     
        // START WITH and CONNECT BY PRIOR walk from the selected lower unit down through all its
        // descendants, so wells anywhere in that subtree are counted. The outer query aggregates
        // with no GROUP BY, so it returns exactly one row.
        dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, isAddSQL,
                                        new OleDbParameter[] { new OleDbParameter("org_id", ddlOrgDui.SelectedValue.Trim()) }); 
        // SIGN(SUM(...)) yields 1 when the subtree has at least one well of that kind, and NULL
        // otherwise. The expression NVL(yj,0)+2*NVL(sj,0) encodes 1 for production only, 2 for injection only
        // and 3 for both.
        if (dt1.Rows.Count > 0)
        {
          DataRow dr = dt1.Rows[0];
          string val = dr[0].ToString();
          // A sum of 0, meaning no wells of either kind, falls into the last branch together with
          // 2.
          if (val.Equals("3")) //采油井和注入井都有
          {
            // Both kinds exist, so the list is unlocked and the user's current choice is kept.
            this.rbtListType.Enabled = true;
          }
          else if (val.Equals("1")) //只有采油井
          {
            this.rbtListType.SelectedIndex = 0;
            this.rbtListType.Enabled = false;
          }
          else //只有注入井
          {
            this.rbtListType.SelectedIndex = 1;
            this.rbtListType.Enabled = false;
          }
        }
     


      // strWell is the well_id value of ddlWell and is empty when no wells were bound.
      string strWell = ddlWell.SelectedValue.Trim();
      string from = tbDateFrom.Text.Trim();
      string end = tbDateEnd.Text.Trim();

      //要转换成DATE型

      from = tbDateFrom.Text.Trim();

      end = tbDateEnd.Text.Trim();
      // This guard is needed because SelectedItem is null when the list has no items.
      if (ddlWell.Items.Count > 0)
      {
        lblHead.Text = ddlWell.SelectedItem.Text.ToString() + " 井生产数据监测";
      }
      // Only the value "rbtPro" picks the production query; every other selection goes to the
      // injection branch.
      if (rbtListType.SelectedValue.Equals("rbtPro"))
      {
        // The left self-join matches each day to the same well's row one day earlier, so each
        // difference column is the change from the previous day. For example, 12.5 today against
        // 10 yesterday gives 2.5. The difference is NULL when the earlier day has no row.
        string strQuery = "SELECT to_char(a.prod_date,'yyyy-mm-dd') RQ" +
                          "      ,a.prod_time            SCSJ" +
                          "            ,a.liq_prod_daily       CYL1" +
                          "      ,a.liq_prod_daily-b.liq_prod_daily zyl1" +
                          "      ,a.oil_prod_daily       CYL" +
                          "      ,a.oil_prod_daily-b.oil_prod_daily zy1" +
                          "      ,a.water_prod_daily     CSL" +
                          "      ,a.water_prod_daily-b.water_prod_daily zs1" +
                          "      ,a.water_cut            HS" +
                          "      ,a.gas_prod_daily       CQL" +
                          "      ,a.gas_prod_daily-b.gas_prod_daily zq1" +
                          "      ,a.remarks               bz" +
                          "  FROM pc_pro_well_vol_daily a left outer join pc_pro_well_vol_daily b on a.Well_Id=b.Well_Id and a.Prod_Date-b.Prod_Date=1" +
                          "    WHERE a.prod_date >= TO_DATE(?,'yyyy-mm-dd') " +
                          "   AND a.prod_date <= TO_DATE(?,'yyyy-mm-dd') " +
                          "   AND a.well_id = ? " +
                          " ORDER BY 1 ";
        // The placeholders are positional '?', so the parameters must stay in the order from, end,
        // well; their names do not bind them.
        dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strQuery,
                                        new OleDbParameter[]
                                          {
                                            new OleDbParameter("date_from", from),
                                            new OleDbParameter("date_end", end),
                                            new OleDbParameter("well_id", strWell)
                                          });
        // Only one grid is visible at a time, so switching types never leaves stale rows on
        // screen.
        dg1.DataSource = dt1;
        dg1.DataBind();
        dg1.Visible = true;
        dg2.Visible = false;
      }
      else
      {
        // This mirrors the production query on the injection table, keyed on inj_date with the
        // same previous-day join.
        string strQuery = "SELECT to_char(a.inj_date,'yyyy-mm-dd') RQ" +
                          "      ,a.prod_time            SCSJ" +
                          "      ,a.inj_vol_daily        zsl" +
                          "      ,a.inj_vol_daily-b.inj_vol_daily zzsl" +
                          "      ,a.gas_inj_vol_daily     zql" +
                          "      ,a.gas_inj_vol_daily-b.gas_inj_vol_daily zzq1" +
                          "      ,a.chem_vol              zmyl" +
                          "      ,a.overflow_vol          yll" +
                          "      ,a.remarks               bz" +
                          "  FROM pc_inj_well_vol_daily a left outer join pc_inj_well_vol_daily b on a.Well_Id=b.Well_Id and a.inj_date-b.inj_date=1" +
                          "    WHERE a.inj_date >= TO_DATE(?,'yyyy-mm-dd') " +
                          "   AND a.inj_date <= TO_DATE(?,'yyyy-mm-dd') " +
                          "   AND a.well_id = ? " +
                          " ORDER BY 1";
        dt2 = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strQuery,
                                        new OleDbParameter[]
                                          {
                                            new OleDbParameter("date_from", from),
                                            new OleDbParameter("date_end", end),
                                            new OleDbParameter("well_id", strWell)
                                          });
        dg2.DataSource = dt2;
        dg2.DataBind();
        dg2.Visible = true;
        dg1.Visible = false;
      }
    }

    /// <summary>
    /// 对下拉框进行databind以供查询使用
    /// </summary>
    private void BindDropDownList(int orgLevel, string org)
    {
      // orgLevel chooses how the unit lists are filled. Level 10 lists the user's child units,
      // then the children of the first of those. Levels 20 and 30 resolve the parent of org and
      // lock the upper list to it. Any other level leaves both unit lists as they were. The final
      // block fills ddlWell in every case.
      string strQuery = string.Empty;
      
        if (orgLevel == 10)
        {
          strQuery = "select org_id,org_name from pc_organization_t where parent_id=?" +
                     " order by report_sequ_num ";
          if (dt1 != null)
          {
            dt1.Clear();
          }
          dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text,
                                          strQuery, new OleDbParameter[] { new OleDbParameter("parent_id", this.org_ID) });
          if (dt1 != null && dt1.Rows.Count > 0)
          {
            ddlOrgKuang.DataSource = dt1;
            ddlOrgKuang.DataTextField = "org_name";
            ddlOrgKuang.DataValueField = "org_id";
            ddlOrgKuang.DataBind();
          } 
          // After DataBind the first upper item is selected, so the lower list shows the children
          // of that first unit. If the upper query found no rows, SelectedValue is empty and this
          // query uses an empty parent.
          strQuery = "select org_id,org_name from pc_organization_t where parent_id=?" +
                     " order by report_sequ_num ";
          if (dt1 != null)
          {
            dt1.Clear();
          }
          dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text,
                                          strQuery, new OleDbParameter[] { new OleDbParameter("parent_id", ddlOrgKuang.SelectedValue.Trim()) });
          if (dt1 != null && dt1.Rows.Count > 0)
          {
            ddlOrgDui.DataSource = dt1;
            ddlOrgDui.DataTextField = "org_name";
            ddlOrgDui.DataValueField = "org_id";
            ddlOrgDui.DataBind();
          }
        }
        else if (orgLevel == 20 || orgLevel == 30)
        {
          string parent_id = string.Empty;
          //获取矿ID
          string q_org = "Select Parent_ID from pc_organization_t Where Org_ID =?";
          // Reads the parent unit of org; if org has no row, HasRows is false and parent_id stays
          // empty for the queries that follow.
          using (OleDbDataReader reader = DBAccess.ExecuteReader(Config.EDMConnStr, CommandType.Text, q_org,
                                                                 new OleDbParameter[] { new OleDbParameter("org_id", org) }))
          {
            if (reader.HasRows)
            {
              reader.Read();
              parent_id = reader.GetString(0);
            }
          }
          strQuery = "select org_id,org_name from pc_organization_t where org_id=?";
          if (dt1 != null)
          {
            dt1.Clear();
          }
          dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text,
                                          strQuery, new OleDbParameter[] { new OleDbParameter("org_id", parent_id) });
          if (dt1 != null && dt1.Rows.Count > 0)
          {
            ddlOrgKuang.DataSource = dt1;
            ddlOrgKuang.DataTextField = "org_name";
            ddlOrgKuang.DataValueField = "org_id";
            ddlOrgKuang.DataBind();
          }
          // The upper list is disabled at levels 20 and 30, so the user cannot select a unit
          // outside their own parent.
          ddlOrgKuang.Enabled = false;
          // Level 20 sees every sibling under the parent; level 30 sees only org itself in the
          // lower list.
          if (orgLevel == 20)
          {
            strQuery = "select org_id,org_name from pc_organization_t where parent_id=?" +
                       " order by report_sequ_num ";
            if (dt1 != null)
            {
              dt1.Clear();
            }
            dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text,
                                            strQuery, new OleDbParameter[] { new OleDbParameter("parent_id", parent_id) });
            if (dt1 != null && dt1.Rows.Count > 0)
            {
              ddlOrgDui.DataSource = dt1;
              ddlOrgDui.DataTextField = "org_name";
              ddlOrgDui.DataValueField = "org_id";
              ddlOrgDui.DataBind();
            }
          }
          else
          {
            strQuery = "select org_id,org_name from pc_organization_t where org_id=?";
            if (dt1 != null)
            {
              dt1.Clear();
            }
            dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text,
                                            strQuery, new OleDbParameter[] { new OleDbParameter("org_id", org) });
            if (dt1 != null && dt1.Rows.Count > 0)
            {
              ddlOrgDui.DataSource = dt1;
              ddlOrgDui.DataTextField = "org_name";
              ddlOrgDui.DataValueField = "org_id";
              ddlOrgDui.DataBind();
            }
          }

        }
        {
          // The purpose filters, '1%' or Z1A for production and '3%' or Z3A for injection, match
          // the codes counted in BindData's type check. Here they match org_id exactly rather than
          // the whole subtree.
          string strQuery2 = string.Empty;
          if (rbtListType.SelectedValue.Equals("rbtPro"))
          {
            strQuery2 = "select  c.well_id,c.well_common_name from cd_well_source c where (c.well_purpose like '1%' or c.well_purpose  = 'Z1A') and c.org_id=?" +
                       " order by c.well_common_name";
          }
          else
          {
            strQuery2="select  c.well_id,c.well_common_name from cd_well_source c where (c.well_purpose like '3%' or c.well_purpose  = 'Z3A') and c.org_id=?" +
                       " order by c.well_common_name";
          }
         
          if (dt1 != null)
          {
            dt1.Clear();
          }
          dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text,
                                          strQuery2, new OleDbParameter[] { new OleDbParameter("org_id", ddlOrgDui.SelectedValue.Trim()) });
          // When the unit has no wells of the chosen kind, ddlWell is not rebound and keeps
          // whatever items it had.
          if (dt1 != null && dt1.Rows.Count > 0)
          {
            ddlWell.DataSource = dt1;
            ddlWell.DataTextField = "well_common_name";
            ddlWell.DataValueField = "well_id";
            ddlWell.DataBind();
          }
        }
     

    }
    #endregion

    #region 事件处理
    /// <summary>
    /// 一级单位改变
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>  
    private void ddlOrgKuang_SelectedIndexChanged(object sender, EventArgs e)
    {
     
      // Only ddlOrgDui is refilled here; ddlWell and the grids keep their old contents until
      // another event rebinds them. If the new unit has no children, ddlOrgDui keeps its previous
      // items.
      string orgID = ddlOrgKuang.SelectedValue;
      string strQuery = "";
      strQuery = "select org_id,org_name from pc_organization_t where parent_id=? order by report_sequ_num ";
      if (dt1 != null)
      {
        dt1.Clear();
      }
      dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text,
                                      strQuery, new OleDbParameter[] { new OleDbParameter("parent_id", orgID) });
      if (dt1 != null && dt1.Rows.Count > 0)
      {
        ddlOrgDui.DataSource = dt1;
        ddlOrgDui.DataTextField = "org_name";
        ddlOrgDui.DataValueField = "org_id";
        ddlOrgDui.DataBind();
      }
    }

    /// <summary>
    /// Reruns the whole query with the current unit, well and date boxes, including the type check
    /// that may re-lock the radio list.
    /// </summary>
    private void btnQuery_Click(object sender, EventArgs e)
    {
      BindData();
    }

    /// <summary>
    /// 单位改变
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ddlOrgDui_SelectedIndexChanged(object sender, EventArgs e)
    {
      // This is the same well lookup as the final block of BindDropDownList, followed by BindData,
      // so the grid shows the first well of the new unit.
      string strQuery2 = string.Empty;
      if (rbtListType.SelectedValue.Equals("rbtPro"))
      {
        strQuery2 = "select  c.well_id,c.well_common_name from cd_well_source c where (c.well_purpose like '1%' or c.well_purpose  = 'Z1A') and c.org_id=?" +
                    " order by c.well_common_name";
      }
      else
      {
        strQuery2 = "select  c.well_id,c.well_common_name from cd_well_source c where (c.well_purpose like '3%' or c.well_purpose  = 'Z3A') and c.org_id=?" +
                   " order by c.well_common_name";
      }
     
      if (dt1 != null)
      {
        dt1.Clear();
      }
      dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text,
                                      strQuery2, new OleDbParameter[] { new OleDbParameter("org_id", ddlOrgDui.SelectedValue.Trim()) });
      if (dt1 != null && dt1.Rows.Count > 0)
      {
        ddlWell.DataSource = dt1;
        ddlWell.DataTextField = "well_common_name";
        ddlWell.DataValueField = "well_id";
        ddlWell.DataBind();
      }
      BindData();
    }
    #endregion

    #region 事件处理

    /// <summary>
    /// 设置表头
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void dg1_ItemDataBound(object sender, DataGridItemEventArgs e)
    {
      // The two-row header is built by writing raw HTML into cell text. Cell 2 closes its own td,
      // emits the rest of the first header row, and opens the second row, so the later cells
      // render as second-row subheadings.
      if (e.Item.ItemType == ListItemType.Header)
      {
        // RATE and production time span both header rows, so they need no second-row cell.
        e.Item.Cells[0].RowSpan = 2;
        e.Item.Cells[1].RowSpan = 2;
        e.Item.Cells[2].ColumnSpan = 2;
        e.Item.Cells[2].Text = "液量</td><td colspan=2 align='center'>产油</td><td colspan=2 align='center'>产水</td><td rowspan=2 align='center'>含水</td><td colspan=2 align='center'>产气</td><td align='center'rowspan=2>备注</td></tr><br><tr bgColor='#7481ba' align='center'><td style='COLOR: yellow'>日产</td><td style='COLOR: yellow'>增加";
        // Cells 3 to 5 are hidden because the markup injected into cell 2 already supplies the
        // headings for their columns; showing them would shift every later heading.
        e.Item.Cells[3].Visible = false;
        e.Item.Cells[4].Visible = false;
        e.Item.Cells[5].Visible = false;

        // Cells 6, 9 and 10 each emit a daily and increase pair of subheadings for the groups
        // declared in cell 2's first-row markup. ForeColor matches the inline yellow style of the
        // injected cells.
        e.Item.Cells[6].Text = "日产</td><td style='COLOR: yellow'>增加";
        e.Item.Cells[6].ForeColor = Color.Yellow;
        e.Item.Cells[7].Visible = false;
        e.Item.Cells[8].Visible = false;

        e.Item.Cells[9].Text = "日产</td><td style='COLOR: yellow'>增加";
        e.Item.Cells[9].ForeColor = Color.Yellow;
        e.Item.Cells[10].Text = "日产</td><td style='COLOR: yellow'>增加";
        e.Item.Cells[10].ForeColor = Color.Yellow;
        // Hiding the last cell keeps the header's column count equal to the data rows after the
        // extra cells added by the injected markup.
        e.Item.Cells[11].Visible = false;
      }
    }
    #endregion

    /// <summary>
    /// Switching between production and injection rebuilds ddlWell under the current lower unit and
    /// then calls BindData. The type check inside BindData can set the selection back and disable
    /// the list again if the unit has only one kind.
    /// </summary>
    private void rbtListType_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      string strQuery2 = string.Empty;
      if (rbtListType.SelectedValue.Equals("rbtPro"))
      {
        strQuery2 = "select  c.well_id,c.well_common_name from cd_well_source c where (c.well_purpose like '1%' or c.well_purpose  = 'Z1A') and c.org_id=?" +
                    " order by c.well_common_name";
      }
      else
      {
        strQuery2 = "select  c.well_id,c.well_common_name from cd_well_source c where (c.well_purpose like '3%' or c.well_purpose  = 'Z3A') and c.org_id=?" +
                   " order by c.well_common_name";
      }
     
      if (dt1 != null)
      {
        dt1.Clear();
      }
      dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text,
                                      strQuery2, new OleDbParameter[] { new OleDbParameter("org_id", ddlOrgDui.SelectedValue.Trim()) });
      if (dt1 != null && dt1.Rows.Count > 0)
      {
        ddlWell.DataSource = dt1;
        ddlWell.DataTextField = "well_common_name";
        ddlWell.DataValueField = "well_id";
        ddlWell.DataBind();
      }
      BindData();
    }
  }
}
