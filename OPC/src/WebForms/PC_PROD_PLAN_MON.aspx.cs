/*
 * Shows and edits the monthly oil and light-hydrocarbon plan for the current user's organization
 * and its direct children, one grid row per organization. Page_Load resolves the user, and on
 * first load fills the header and the year and month lists, then calls BindData. BindData loads
 * the grid and records the loaded month in ViewState["BoundYearMon"]. Edit and Cancel swap each
 * row's labels for text boxes through SetControlEnableStatus. Save upserts, and Delete removes,
 * the plan rows of checked grid rows for that recorded month, then both rebind. The DataTable
 * field dt must be filled before DataBind, because the footer totals in dg1_ItemDataBound read it.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using OPC.Utility;
namespace OPC.WebForms
{
    public class PC_PROD_PLAN_MON : OPC.IPage
    {
        protected System.Web.UI.WebControls.DataGrid dg1;
        protected System.Web.UI.WebControls.Button btnDel;
        protected System.Web.UI.WebControls.Button btnSave;
        protected System.Web.UI.WebControls.Button btnQuery;
        protected System.Web.UI.WebControls.DropDownList ddlMon;
        protected System.Web.UI.WebControls.DropDownList ddlYear;
        protected System.Web.UI.WebControls.Button btnEdit;
        protected System.Web.UI.WebControls.Button btnCancel;
        protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected System.Web.UI.WebControls.Label lblHead;
        protected System.Web.UI.WebControls.TextBox txtConfirmResult;
        protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;

private static string strLevel="";
/// <summary>
/// Result of the last BindData call. It lives only for the current request and is the table the
/// footer totals in dg1_ItemDataBound sum over.
/// </summary>
private DataTable dt;

        //机构ID
        private string org_ID = "";
        private string orgids = "";
#region Web 窗体设计器生成的代码
/// <summary>
/// Handlers, including Page_Load, are attached here before base.OnInit, so they are in place for
/// every later page event.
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
    this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
    this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
    this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
    this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
    this.btnDel.PreRender += new System.EventHandler(this.btnDel_PreRender);
    this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
    this.dg1.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dg1_ItemDataBound);
    this.Load += new System.EventHandler(this.Page_Load);

}
#endregion
/// <summary>
/// Runs on every request, before any button handler, so org_ID is current when BindData and the
/// handlers read it. If the user lookup returns no organization together with an error text, the
/// method returns and nothing is bound.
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
        this.org_ID = cUser.OrgID;
        this.orgids = cUser.TeamIDs;
	// Only on the first request; on postback the dropdowns and grid items come back from view
	// state, and the button handlers rebind when needed.
	if (!this.Page.IsPostBack)
	{
		try
	{
            strLevel = Request.QueryString["orglevel"];
            // Fills the page header with the organization name; if no row matches, the label keeps
            // its markup text.
            string strSport = "select a.ORG_NAME from pc_organization_t a where a.ORG_ID = ?";
            OleDbParameter[] pars = new OleDbParameter[] { new OleDbParameter("@org_id", org_ID) };
            OleDbDataReader dr = DBAccess.ExecuteReader(Config.EDMConnStr, CommandType.Text, strSport, pars);
            if (dr.HasRows)
            {
                dr.Read();
                lblHead.Text = dr.GetString(0) + " 产量月计划";
            }
            dr.Close();

            int iYearLen = 0;
            int iCurYear = System.DateTime.Now.Year;
            // Oracle treats substr position 0 like 1, so this takes the first four characters of
            // year_mon: the earliest year with plan data, or NULL when the table is empty.
            strSport = "select min(substr(year_mon,0,4)) from PC_PROD_PLAN_MON";
            dr = DBAccess.ExecuteReader(Config.EDMConnStr, CommandType.Text, strSport);
            while (dr.Read())
            {
                if (!dr.IsDBNull(0))
                {
                    iYearLen = Convert.ToInt16(dr.GetString(0));
                }
            }
            dr.Close();

            // The year list runs newest first, from next year down to the earliest stored year.
            // For current year Y and earliest stored year Y-3 it holds Y+1, Y, Y-1, Y-2, Y-3; with
            // no stored data it holds Y+1, Y, Y-1.
            if (iYearLen != 0)
            {
                for (int inYear = iCurYear + 1; inYear >= iYearLen; inYear--)
                {
                    ListItem yi = new ListItem(inYear.ToString(), inYear.ToString());
                    ddlYear.Items.Add(yi);
                }
            }
            else
            {
                for (int inYear = iCurYear + 1; inYear >= iCurYear - 1; inYear--)
                {
                    ListItem yi = new ListItem(inYear.ToString(), inYear.ToString());
                    ddlYear.Items.Add(yi);
                }
            }
            // The default is the month after the current one. In December that is "01" of next
            // year, set by value. Otherwise SelectedIndex = Month takes the item at zero-based
            // position Month: in March (3) that is the fourth item, which is the next month when
            // the list runs 01 to 12 in order.
            if (System.DateTime.Now.Month == 12)
            {
                ddlYear.SelectedValue = Convert.ToString(iCurYear + 1);
                ddlMon.SelectedValue = "01";
            }
            else
            {
                ddlYear.SelectedValue = iCurYear.ToString();
                ddlMon.SelectedIndex = System.DateTime.Now.Month;
            }
            BindData();
	}
	  catch(Exception ex)
	  {
            // Errors go to AppFun.ErrorMsgTrans instead of propagating, so a failed first load
            // leaves whatever was filled before the failure.
            AppFun.ErrorMsgTrans(ex.Message, null);
	  }
	}
}
private void BindData()
{
	try
	{
            // The key is the year text directly followed by the month text, so month values need
            // their leading zero (e.g. "04") to form the six-character YYYYMM key the stored rows
            // use.
            string yearmon = ddlYear.SelectedValue + ddlMon.SelectedValue;
            // The outer join (+) keeps every organization whose parent is org_ID, plus org_ID
            // itself, even when it has no plan row for the month; its plan columns are then NULL.
            // Only rows with entity_type '1' and driving_type_code '000' count, the same fixed
            // values Save and Delete use. prodsum is oil plus light hydrocarbon, which SQL makes
            // NULL when either part is NULL.
            string strSql = @"select a.org_id,                                                             a.org_name,                                                                     t.entity_type,                                                                  t.driving_type_code,                                                            t.plan_oil_prod_mon plan_oil_prod_mon,                                          t.plan_light_hyd_prod_mon plan_light_hyd_prod_mon,                              t.plan_oil_prod_mon + t.plan_light_hyd_prod_mon           prodsum          from pc_organization_t a,                                                              (select b.entity_id,                                                                    b.entity_type,                                                                  b.driving_type_code,                                                            b.plan_oil_prod_mon,                                                            b.plan_light_hyd_prod_mon                                                  from pc_prod_plan_mon b                                                        where b.year_mon = ?                                           and b.entity_type = '1'                                                         and b.driving_type_code = '000') t                                    where a.org_id = t.entity_id(+)                                                 and (a.parent_id = ?                                          or a.org_id = ? )                                       order by a.report_sequ_num                                                     ";
            // OleDb binds ? placeholders by position, so this order must match the query: the
            // month first, then org_ID twice.
            OleDbParameter[] pars = new OleDbParameter[] {
                new OleDbParameter("@year_mon", yearmon),
                new OleDbParameter("@parent_id", org_ID),
                new OleDbParameter("@org_id", org_ID)
            };
            dt = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strSql, pars);
		    this.dg1.DataSource = dt;
		    this.dg1.DataBind();
		    // Records the month the grid really shows. Save and Delete key on this value rather
		    // than on the dropdowns, so changing the dropdowns without Query does not move their
		    // writes to another month.
		    ViewState["BoundYearMon"] = yearmon;
	}
	  catch(Exception ex)
	  {
            AppFun.ErrorMsgTrans(ex.Message, null);
	  }
}

/// <summary>
/// Copies the sender's Checked state to the ckRow box of every item currently in the grid.
/// </summary>
protected void ckAll_OnCheckedChanged(object sender,EventArgs e)
{
	try
	{
	CheckBox ck=(CheckBox)sender;
	foreach(DataGridItem myitem in this.dg1.Items)
	{
		CheckBox ck1=(CheckBox)myitem.FindControl("ckRow");
		ck1.Checked=ck.Checked;
	}
	}
	  catch(Exception ex)
	  {
            AppFun.ErrorMsgTrans(ex.Message, null);
	  }
}

private void dg1_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
{
	//生成序列号
	if(e.Item.ItemIndex !=-1)
	{
	// Row number shown in cell 1, assuming ten rows per page: page index 1 and item index 3 give
	// 1*10+3+1 = 14. Header and footer have ItemIndex -1 and are skipped. Save quotes this text in
	// its error messages.
	e.Item.Cells[1].Text=Convert.ToString(dg1.CurrentPageIndex*10+e.Item.ItemIndex+1);
	}
	//统计计算
	if(e.Item.ItemType==ListItemType.Footer)
	{
        // Footer totals of the three plan columns, rounded to whole numbers by the "0" format.
        // Compute skips NULLs and returns DBNull when a column has no value in any row; the cell
        // is then left untouched.
        if (dt.Compute("sum(plan_oil_prod_mon)", string.Empty) != System.DBNull.Value)
        {
            double d1 = Convert.ToDouble(dt.Compute("sum(plan_oil_prod_mon)", string.Empty));
            e.Item.Cells[6].Text = d1.ToString("0");
        }
        if (dt.Compute("sum(plan_light_hyd_prod_mon)", string.Empty) != System.DBNull.Value)
        {
            double d2 = Convert.ToDouble(dt.Compute("sum(plan_light_hyd_prod_mon)", string.Empty));
            e.Item.Cells[7].Text = d2.ToString("0");
        }
        if (dt.Compute("sum(prodsum)", string.Empty) != System.DBNull.Value)
        {
            double d3 = Convert.ToDouble(dt.Compute("sum(prodsum)", string.Empty)); 
            e.Item.Cells[8].Text = d3.ToString("0");
        }
	}

}

private void btnEdit_Click(object sender, System.EventArgs e)
{
	SetControlEnableStatus(true);
}
/// <summary>
/// true enters edit mode: each row's text boxes replace its labels, Save and Cancel are enabled,
/// and Edit and Delete are disabled; false reverses all of this. FindControl results are cast and
/// used without a null check, so every item must carry all four controls.
/// </summary>
private void SetControlEnableStatus(bool bSta)
{
    btnEdit.Enabled = !bSta;
    btnSave.Enabled = bSta;
    btnCancel.Enabled = bSta;
    btnDel.Enabled = !bSta;

    foreach (DataGridItem myItem in this.dg1.Items)
    {
        Label lblPlanOilProdMon = (Label)myItem.FindControl("lblPlanOilProdMon");
        lblPlanOilProdMon.Visible = !bSta;
        TextBox txtPlanOilProdMon = (TextBox)myItem.FindControl("txtPlanOilProdMon");
        txtPlanOilProdMon.Visible = bSta;

        Label lblPlanLightHydProdMon = (Label)myItem.FindControl("lblPlanLightHydProdMon");
        lblPlanLightHydProdMon.Visible = !bSta;
        TextBox txtPlanLightHydProdMon = (TextBox)myItem.FindControl("txtPlanLightHydProdMon");
        txtPlanLightHydProdMon.Visible = bSta;
    }
}

private void btnCancel_Click(object sender, System.EventArgs e)
{
	SetControlEnableStatus(false);
}

/// <summary>
/// Writes each checked row in turn. The first invalid value shows a message and returns, so rows
/// handled before it are already written and the grid is not rebound. The finally block leaves edit
/// mode in every case.
/// </summary>
private void btnSave_Click(object sender, System.EventArgs e)
{        
        try
        {
            string strSql, entityType, entityId, yearmon, drivingTypeCode;
            yearmon = Convert.ToString(ViewState["BoundYearMon"]);
            foreach (DataGridItem dgr in this.dg1.Items)
            {
                
                    // Reset for each row, so an empty text box saves 0 rather than NULL or the
                    // previous row's value.
                    double dblPlanOilProdMon=0,dblPlanLightHydProdMon=0;
                    CheckBox ck1 = (CheckBox)dgr.FindControl("ckRow");
                    if (ck1.Checked == true)
                    {
                        entityType = "1";
                        // Cell 2 holds the org_id text of the bound row, which becomes entity_id.
                        entityId = dgr.Cells[2].Text.Trim();
                        drivingTypeCode = "000";
                        //计划月产油
                        if (((TextBox)dgr.FindControl("txtPlanOilProdMon")).Text.Length > 0)
                        {
                            try
                            {
                                dblPlanOilProdMon = Convert.ToDouble(((TextBox)dgr.FindControl("txtPlanOilProdMon")).Text);
                                if (dblPlanOilProdMon < 0 || dblPlanOilProdMon > 100000)
                                {
                                    ShowErrorMessage(dgr.Cells[1].Text, "计划月产油", 1);
                                    return;
                                }
                            }
                            catch
                            {
                                ShowErrorMessage(dgr.Cells[1].Text, "计划月产油", 2);
                                return;
                            }
                        }
                        //计划月产烃
                        if (((TextBox)dgr.FindControl("txtPlanLightHydProdMon")).Text.Length > 0)
                        {
                            try
                            {
                                dblPlanLightHydProdMon = Convert.ToDouble(((TextBox)dgr.FindControl("txtPlanLightHydProdMon")).Text);
                                if (dblPlanLightHydProdMon < 0 || dblPlanLightHydProdMon > 100000)
                                {
                                    ShowErrorMessage(dgr.Cells[1].Text, "计划月产烃", 1);
                                    return;
                                }
                            }
                            catch
                            {
                                ShowErrorMessage(dgr.Cells[1].Text, "计划月产烃", 2);
                                return;
                            }
                        }

                        // This existence check on the full key (entity_type, entity_id, year_mon,
                        // driving_type_code) decides between update and insert.
                        strSql = "select * from PC_PROD_PLAN_MON where entity_type = ? and entity_id = ? and year_mon = ? and driving_type_code = ?";
                        OleDbParameter[] selPars = new OleDbParameter[] {
                            new OleDbParameter("@entity_type", entityType),
                            new OleDbParameter("@entity_id", entityId),
                            new OleDbParameter("@year_mon", yearmon),
                            new OleDbParameter("@driving_type_code", drivingTypeCode)
                        };
                        OleDbDataReader dr = DBAccess.ExecuteReader(Config.EDMConnStr, CommandType.Text, strSql, selPars);
                        if (dr.HasRows)
                        {
                            strSql = @"update PC_PROD_PLAN_MON set plan_oil_prod_mon = ?,plan_light_hyd_prod_mon = ? where entity_type = ? and entity_id = ? and year_mon = ? and driving_type_code = ?";
                            OleDbParameter[] updPars = new OleDbParameter[] {
                                new OleDbParameter("@plan_oil_prod_mon", dblPlanOilProdMon),
                                new OleDbParameter("@plan_light_hyd_prod_mon", dblPlanLightHydProdMon),
                                new OleDbParameter("@entity_type", entityType),
                                new OleDbParameter("@entity_id", entityId),
                                new OleDbParameter("@year_mon", yearmon),
                                new OleDbParameter("@driving_type_code", drivingTypeCode)
                            };
                            DBAccess.ExecuteNonQuery(Config.EDMConnStr, CommandType.Text, strSql, updPars);
                        }
                        else
                        {
                            strSql = @"insert into PC_PROD_PLAN_MON (entity_id,entity_type,year_mon,driving_type_code,plan_oil_prod_mon,plan_light_hyd_prod_mon) values(?,?,?,?,?,?)";
                            OleDbParameter[] insPars = new OleDbParameter[] {
                                new OleDbParameter("@entity_id", entityId),
                                new OleDbParameter("@entity_type", entityType),
                                new OleDbParameter("@year_mon", yearmon),
                                new OleDbParameter("@driving_type_code", drivingTypeCode),
                                new OleDbParameter("@plan_oil_prod_mon", dblPlanOilProdMon),
                                new OleDbParameter("@plan_light_hyd_prod_mon", dblPlanLightHydProdMon)
                            };
                            DBAccess.ExecuteNonQuery(Config.EDMConnStr, CommandType.Text, strSql, insPars);
                        }
                        dr.Close();
                    }
            }
            // Rebinds so the labels show the stored values; the finally block then hides the text
            // boxes.
            BindData();
        }
        catch (Exception ex)
        {
            AppFun.ErrorMsgTrans(ex.Message, null);
        }
        finally
        {
            SetControlEnableStatus(false);
        }
}

/// <summary>
/// flag 1 reports an out-of-range value and any other flag a format error. rownum is the row-number
/// text from cell 1.
/// </summary>
private void ShowErrorMessage(string rownum, string column, int flag)
{
    if (flag == 1)
    {
        MessageBox.Show("第" + rownum + "行 " + column + " 数据超出允许的范围!\n" + "输入的数值应大于0且小于100000!");
        return;
    }
    else
    {
        MessageBox.Show("第" + rownum + "行 " + column + " 数据格式错误!\n" + "只允许输入数字。");
        return;
    }
}

private void btnQuery_Click(object sender, System.EventArgs e)
{
	BindData();
}

private void btnDel_Click(object sender, System.EventArgs e)
{
	try
	{
        // Continues only when txtConfirmResult holds "OK" after trimming; any other text ends the
        // click without deleting anything.
        if (txtConfirmResult.Text.Trim() != "OK")
        {
            return;
        }
        string strSql, entityType, entityId, drivingTypeCode, currentYear;
        // Deletes the plan row of each checked grid row, using the same fixed entity_type and
        // driving_type_code that Save writes, then rebinds.
        foreach (DataGridItem dgr in this.dg1.Items)
        {
		 CheckBox ck=(CheckBox)dgr.FindControl("ckRow");
		 if(ck.Checked==true)
		 {
            entityType = "1";
            entityId = dgr.Cells[2].Text.Trim();
            drivingTypeCode = "000";
            // The month key is the month the grid was last loaded with, even if the dropdowns
            // were changed without Query.
            currentYear = Convert.ToString(ViewState["BoundYearMon"]);
            strSql = @"delete from PC_PROD_PLAN_MON where entity_type = ? and entity_id = ? and year_mon = ? and driving_type_code = ?";
            OleDbParameter[] pars = new OleDbParameter[] {
                new OleDbParameter("@entity_type", entityType),
                new OleDbParameter("@entity_id", entityId),
                new OleDbParameter("@year_mon", currentYear),
                new OleDbParameter("@driving_type_code", drivingTypeCode)
            };
            DBAccess.ExecuteNonQuery(Config.EDMConnStr, CommandType.Text, strSql, pars);
		 }
        }
        BindData();
	}
	  catch(Exception ex)
	  {
            AppFun.ErrorMsgTrans(ex.Message, null);
	  }
}

private void btnDel_PreRender(object sender, System.EventArgs e)
{
	// The onclick script returns the result of PopupConfirm. When that result is false the browser
	// does not submit, so btnDel_Click does not run.
	this.btnDel.Attributes.Add("onclick","return PopupConfirm('确实要删除当前所有数据吗？');");
}


}
}
