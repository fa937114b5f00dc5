/*
 * Lists per-unit daily totals for production wells and for injection wells under the current
 * user's unit on a chosen date, and unlocks the verified status of the rows the user checks.
 * Page_Load resolves the user's team ids into org, changID and orgName on every request, and
 * BindData and the unlock handler read those fields later. BindData collects the child units of
 * changID and fills both grids with rows whose verified_status equals the org level of changID.
 * The unlock handler calls the VERIFIED_STATUS_UPDATE procedure once per checked row, each call in
 * its own transaction, then rebinds.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using OPC.AppCode;
using OPC.Utility;
using OPC.Entity;
using System.Data.OleDb;

namespace OPC
{
	public class UnLock_Daily_Data_aspx_A : IPage
	{
        protected Button btUnLockStatus;
        protected TextBox tbDayDate;
        protected DataGrid dgPro;
        protected DataGrid dgInj;
        /// <summary>
        /// Rebuilt by each BindData call from fresh queries; the handlers in this class read the
        /// grids' items, not these tables.
        /// </summary>
        protected DataTable dtPro;
        protected DataTable dtInj;
        
        protected Button btnQuery;
        protected Label Label3;
        protected Label lbTitle;
        protected Button btnPro;
        protected Button btnInj;

        /// <summary>
        /// Acts as a gate for btUnLockStatus_Click: any text other than exactly OK makes a click
        /// return without updating anything.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox txtConfirmResult;
        private void Page_Load(object sender, System.EventArgs e)
        {
            // Returning the script's result from the client OnClick lets the browser cancel the
            // postback when the confirmation returns false.
            btUnLockStatus.Attributes.Add("OnClick", "return PopupConfirm('确实要执行解锁操作么?');");
            OPC.Utility.Config conf = new Config();
            OPC.Utility.UserInfo user = conf.GetCurUser();
            // Loading stops only when OrgID is empty and an error is set; the org fields then stay
            // empty and the first-request binding is skipped.
            if (user.OrgID == "" && user.Error.Length > 0)
            {
                return;
            }
            //某仓库下的采油单位
            orgids = user.TeamIDs;
            // On a loopback request with a debugger attached a fixed id list replaces the user's
            // team ids, so the page can be run locally without a real login.
            if (base.Request.Url.IsLoopback && System.Diagnostics.Debugger.IsAttached)//本机测试的时候用
            {
                orgids = "'','RLjwAn459I'";
            }
            // TeamIDs is read as a comma-separated list of quoted ids that starts with an empty
            // entry, so "''" alone means no unit and leaves changID as an empty string for later
            // queries.
            if (orgids != "''")
            {
                //取得当前单位对应用的changID
                string[] aaa = orgids.Split(',');
                // Only the second entry is used, and it keeps its quote characters: "'','A','B'"
                // splits into "''", "'A'" and "'B'", and org becomes "'A'". A list with a single
                // entry other than "''" throws here.
                org = aaa[1];
                changID = EdmFun.GetChangID(org);
                orgName = EdmFun.GetOrgName(changID);
            }
            // Binding runs only on the first request; postbacks rely on the grids' restored state
            // and rebind explicitly from the query and unlock handlers.
            if (!this.Page.IsPostBack)
            {
                this.tbDayDate.Text = DateTime.Now.ToString("yyyy-MM-dd");
                this.BindData();

            }

        }

        

        #region Web 窗体设计器生成的代码
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            base.OnInit(e);
        }
		
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器 
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {    
            this.tbDayDate.PreRender += new System.EventHandler(this.tbDayDate_PreRender);
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            this.btUnLockStatus.Click += new System.EventHandler(this.btUnLockStatus_Click);
            this.btnPro.Click += new System.EventHandler(this.btnPro_Click);
            this.btnInj.Click += new System.EventHandler(this.btnInj_Click);
            this.dgPro.ItemDataBound += new DataGridItemEventHandler(this.dgPro_ItemDataBound);
            this.dgInj.ItemDataBound += new DataGridItemEventHandler(this.dgInj_ItemDataBound);
            this.Load += new System.EventHandler(this.Page_Load);
        }

        #endregion

        #region 日期文本框弹出日历
        /// <summary>
        /// Re-adds the onclick attribute each time the box renders, so the calendar popup script is
        /// attached on postbacks too.
        /// </summary>
        private void tbDayDate_PreRender(object sender, System.EventArgs e)
        {
            tbDayDate.Attributes.Add("onclick","showCalendar(this,this,'yyyymmdd','cn',0,1);"); 
        }
        #endregion

        //解锁按钮
        private void btUnLockStatus_Click(object sender, System.EventArgs e)
        {
            if (this.txtConfirmResult.Text != "OK")
            {
                return;
            }

            string mess = "";
            string mess2 = "";
            DateTime daydate;
            try
            {
                // An unparsable date shows a message and ends the click before any database call.
                daydate = Convert.ToDateTime(tbDayDate.Text);
            }
            catch
            {
                MessageBox.Show("请检查时间是否输入正确!");
                return;
            }
            // The procedure receives the date as yyyyMMdd with no separators, unlike the
            // yyyy-mm-dd text BindData passes to its queries.
            string strProdDate = daydate.ToString("yyyyMMdd");
            string SelectFlag = "0";//是否选中标识
            string strSelectid = changID;//选中的id号
            // The level comes from the page's unit, not from the checked row, and the procedure
            // receives it plus one; a level of 2 sends status_type 3.
            int strType = EdmFun.GetOrgLevel(strSelectid);
            // BindData and the two tab buttons always set the grids' Visible flags opposite to
            // each other, so normally only one of these two branches runs.
            if (this.dgPro.Visible)
            {
                //验证是否选中了行
                foreach (DataGridItem arrDgPro in dgPro.Items)
                {

                    CheckBox chk = (CheckBox)arrDgPro.FindControl("ckRow");
                    if (chk.Checked)
                    {
                        SelectFlag = "1";
                        // Column 3 is read as the row's unit id, so reordering the grid's columns
                        // changes the id sent to the procedure.
                        strSelectid = arrDgPro.Cells[3].Text.Trim();
                    }
                }
                if (SelectFlag == "0")//表示没有任何的选中
                {
                    OPC.Utility.MessageBox.Show("请先选择要解锁的单位！");
                    return;
                }

                foreach (DataGridItem arrDgPro in dgPro.Items)
                {
                    CheckBox chk = (CheckBox)arrDgPro.FindControl("ckRow");
                    if (chk.Checked)
                    {
                        SelectFlag = "1";
                        strSelectid = arrDgPro.Cells[3].Text.Trim();

                        string OrgName = ((Label)arrDgPro.FindControl("lblOrgNamePro")).Text.Trim();

                        #region
                        // The procedure name is passed with its double quotes, as a quoted
                        // identifier.
                        string sql_istree = "\"VERIFIED_STATUS_UPDATE\"";

                        // OleDb binds parameters by position, so the array order must match the
                        // procedure's argument order; the names only label them.
                        OleDbParameter[] parms_istree = new OleDbParameter[] {
                                                                            new OleDbParameter("org_id_in",OleDbType.VarChar,4000),
                                                                            new OleDbParameter("status_type",OleDbType.Integer),
                                                                            new OleDbParameter("status_date",OleDbType.VarChar,4000)
                                                      };
                        parms_istree[0].Value = strSelectid;
                        parms_istree[1].Value = (strType + 1);
                        parms_istree[2].Value = strProdDate;

                        // Each checked row gets its own connection and transaction, so a failing
                        // row rolls back only its own update while earlier and later rows still
                        // commit.
                        using (OleDbConnection myconn = new OleDbConnection(OPC.Utility.Config.EDMConnStr))
                        {
                            myconn.Open();
                            OleDbTransaction tran = myconn.BeginTransaction();
                            try
                            {

                                DBAccess.ExecuteNonQuery(tran, CommandType.StoredProcedure, sql_istree, parms_istree);
                                tran.Commit();
                                mess = mess + OrgName + "\n";
                            }

                            catch (Exception ex)
                            {
                                string messTmp = ex.Message;
                                tran.Rollback();
                                // A failed unit is added to the failure list and the loop
                                // continues with the next checked row.
                                mess2 = mess2 + OrgName + "\n";
                            }
                            finally
                            {
                                if (tran != null)
                                    tran.Dispose();
                            }
                        }
                        #endregion
                    }
                }
                // Lists the units that succeeded, then those that failed, one name per line.
                MessageBox.Show("解锁成功矿如下：\n" + mess + "\n解锁失败矿如下：\n" + mess2);
            }
            if (this.dgInj.Visible)
            {
                // Clearing the lists keeps names from the production pass out of the injection
                // report.
                mess = "";
                mess2 = "";
                //验证是否选中了行
                foreach (DataGridItem arrDgInj in dgInj.Items)
                {

                    CheckBox chk = (CheckBox)arrDgInj.FindControl("ckRowInj");
                    if (chk.Checked)
                    {
                        SelectFlag = "1";
                        strSelectid = arrDgInj.Cells[3].Text.Trim();
                    }
                }
                if (SelectFlag == "0")//表示没有任何的选中
                {
                    OPC.Utility.MessageBox.Show("请先选择要解锁的单位！");
                    return;
                }

                foreach (DataGridItem arrDgInj in dgInj.Items)
                {
                    CheckBox chk = (CheckBox)arrDgInj.FindControl("ckRowInj");
                    if (chk.Checked)
                    {
                        SelectFlag = "1";
                        strSelectid = arrDgInj.Cells[3].Text.Trim();

                        // Same per-row flow as the production grid, using this grid's own checkbox
                        // and label ids.
                        string OrgName = ((Label)arrDgInj.FindControl("lblOrgNameInj")).Text.Trim();

                        #region
                        string sql_istree = "\"VERIFIED_STATUS_UPDATE\"";

                        OleDbParameter[] parms_istree = new OleDbParameter[] {
                                                                            new OleDbParameter("org_id_in",OleDbType.VarChar,4000),
                                                                            new OleDbParameter("status_type",OleDbType.Integer),
                                                                            new OleDbParameter("status_date",OleDbType.VarChar,4000)
                                                      };
                        parms_istree[0].Value = strSelectid;
                        parms_istree[1].Value = (strType + 1);
                        parms_istree[2].Value = strProdDate;

                        using (OleDbConnection myconn = new OleDbConnection(OPC.Utility.Config.EDMConnStr))
                        {
                            myconn.Open();
                            OleDbTransaction tran = myconn.BeginTransaction();
                            try
                            {

                                DBAccess.ExecuteNonQuery(tran, CommandType.StoredProcedure, sql_istree, parms_istree);
                                tran.Commit();
                                mess = mess + OrgName + "\n";
                            }
                            catch {
                                tran.Rollback();
                                mess2 = mess2 + OrgName + "\n";
                            }
                            finally
                            {
                                if (tran != null)
                                    tran.Dispose();
                            }
                        }
                        #endregion
                    }
                }
                OPC.Utility.MessageBox.Show("解锁成功矿如下：\n" + mess + "\n解锁失败矿如下：\n" + mess2);
            }
            
            // Rebinding reruns the verified_status filter against the current data and also
            // switches the view back to the production grid.
            BindData();
        }

        #region   查询
        private void btnQuery_Click(object sender, System.EventArgs e)
        {
            BindData();
        }
        
        #endregion

        #region 绑定表格
        private void BindData()
        {
            DateTime daydate = new DateTime();
            try
            {
                daydate = Convert.ToDateTime(tbDayDate.Text.Trim());
            }
            catch
            {
                MessageBox.Show("请检查时间是否输入正确!");
                return;
            }
            // Every bind resets the view to the production tab, highlighting its button in red.
            dgPro.Visible = true;
            dgInj.Visible = false;
            btnPro.ForeColor = Color.Red;
            btnInj.ForeColor = Color.Black;
            lbTitle.Text = orgName + daydate.Year + "年" + daydate.Month + "月" + daydate.Day + "日 采出井日数据汇总解锁";
            

            // Builds a quoted IN list of the child units of changID that starts with '', so the IN
            // clause is never empty; children X and Y give "'','X','Y'".
            string wheresql = "select org_id from pc_organization_t where parent_id = ?";
            string orgs = "''";
            string orgid = changID;
            // Only rows whose verified_status equals this level are listed.
            int orglevel = EdmFun.GetOrgLevel(orgid);
            try
            {
                OleDbDataReader dr = DBAccess.ExecuteReader(OPC.Utility.Config.EDMConnStr, CommandType.Text, wheresql, new OleDbParameter[] { new OleDbParameter("parent_id", changID) });
                while (dr.Read())
                {
                    orgs = orgs + ",'" + dr.GetString(0) + "'";
                }
                dr.Close();

                // Sums each unit's rows; the CASE avoids dividing by zero when oil plus water is
                // 0, and otherwise oil 30 with water 70 gives Round(100*70/100,2) = 70.
                string sql = @"SELECT b.org_name,a.entity_id ,a.prod_date ,sum(a.total_well_num)     total_well_num ,sum(a.open_num)           open_num ,sum(a.oil_prod_daily) oil_prod_daily ,sum(a.water_prod_daily) water_prod_daily ,sum(a.oil_prod_daily+a.water_prod_daily) liquid_prod_daily ,CASE WHEN sum(a.oil_prod_daily+a.water_prod_daily)=0             THEN null                                                   ELSE Round(100*sum(a.water_prod_daily)/sum(a.oil_prod_daily+a.water_prod_daily),2)  END water_percent       ,sum(a.oil_prod_vol_mon) oil_prod_mon ,sum(a.water_prod_vol_mon) water_prod_mon ,sum(a.oil_prod_vol_mon+a.water_prod_vol_mon) liquid_prod_mon ,sum(a.total_num_gas_well) total_num_gas_well ,sum(a.open_num_gas_well)  open_num_gas_well ,sum(a.avg_gas_nozzle_diameter)  avg_gas_nozzle_diameter FROM PC_OIL_PROD_DAILY a ,pc_organization_t b WHERE a.entity_id=b.org_id AND a.entity_type='1' and a.verified_status = " + orglevel + @" and a.driving_type_code='000'                            AND a.prod_date=To_Date(?,'yyyy-mm-dd') AND b.org_id in (" + orgs + @") GROUP BY b.org_name,a.prod_date,a.entity_id,b.report_sequ_num   ORDER BY b.report_sequ_num";
                // The date goes to To_Date as the trimmed text with format yyyy-mm-dd, so the
                // query needs that layout even though Convert.ToDateTime above accepts other
                // forms.
                dtPro = DBAccess.ExecuteDataTable(OPC.Utility.Config.EDMConnStr, CommandType.Text, sql, new OleDbParameter[] { new OleDbParameter("prod_date", tbDayDate.Text.Trim()) });
                this.dgPro.DataSource = dtPro;
                this.dgPro.DataBind();

                // Same unit list, level filter and date handling as the production query, applied
                // to the injection table and its inj_date column.
                string sqlInj = @"SELECT b.org_name,a.entity_id ,a.inj_date ,sum(a.total_well_num)            total_well_num ,sum(a.open_num)                  open_num ,sum(a.water_inj_daily_plan)      water_inj_daily_plan ,sum(a.water_inj_daily)           water_inj_daily ,sum(a.water_inj_vol_diff_daily)  water_inj_vol_diff_daily ,sum(a.water_inj_vol_mon)         water_inj_vol_mon ,sum(a.total_gas_inj_well_num)    total_gas_inj_well_num ,sum(a.gas_inj_well_open_num)     gas_inj_well_open_num ,sum(a.gas_inj_vol_daily)         gas_inj_vol_daily FROM PC_INJ_PRO_DAILY a ,pc_organization_t b WHERE a.entity_id=b.org_id AND a.entity_type='1'  and a.driving_type_code='000'                            and a.verified_status =  " + orglevel + @"AND a.inj_date=To_Date(?,'yyyy-mm-dd') AND b.org_id in (" + orgs + @") GROUP BY b.org_name,a.inj_date,a.entity_id,b.report_sequ_num   ORDER BY b.report_sequ_num";
                dtInj = DBAccess.ExecuteDataTable(OPC.Utility.Config.EDMConnStr, CommandType.Text, sqlInj, new OleDbParameter[] { new OleDbParameter("inj_date", tbDayDate.Text.Trim()) });
                this.dgInj.DataSource = dtInj;
                this.dgInj.DataBind();

                // The unlock button is enabled when either grid has rows and disabled when both
                // are empty.
                if (dtPro.Rows.Count == 0 && dtInj.Rows.Count == 0)
                {
                    btUnLockStatus.Enabled = false;
                }
                else
                {
                    btUnLockStatus.Enabled = true;
                }
                

            }
            catch (Exception wrong)
            {
                // Any query failure is shown as a message; the grids keep whatever they were last
                // bound to.
                OPC.Utility.MessageBox.Show(wrong.Message);
            }
        }
        #endregion

        //给采出井DataGrid添加序号列
        private void dgPro_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            // Header and footer items have ItemIndex -1 and are skipped; data rows get a 1-based
            // number in cell 1, so index 2 shows "3".
            if (e.Item.ItemIndex != -1)
            {
                e.Item.Cells[1].Text = Convert.ToString(e.Item.ItemIndex + 1);
            }
        }
      //给注入井DataGrid添加序号列
        private void dgInj_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            if (e.Item.ItemIndex != -1)
            {
                e.Item.Cells[1].Text = Convert.ToString(e.Item.ItemIndex + 1);
            }
        }


        /// <summary>
        /// Only switches the visible grid and the title, without querying again.
        /// </summary>
        private void btnPro_Click(object sender, System.EventArgs e)
        {
            DateTime daydate = new DateTime();
            try
            {
                daydate = Convert.ToDateTime(tbDayDate.Text.Trim());
            }
            catch
            {
                // After a parse failure daydate keeps its default value, so the title shows year
                // 1, month 1, day 1.
                MessageBox.Show("请检查时间是否输入正确!");
            }
            dgPro.Visible = true;
            dgInj.Visible = false;
            btnPro.ForeColor = Color.Red;
            btnInj.ForeColor = Color.Black;
            lbTitle.Text = orgName + daydate.Year + "年" + daydate.Month + "月" + daydate.Day + "日 采出井日数据汇总解锁";
        }

        /// <summary>
        /// Mirror of btnPro_Click for the injection grid; a bad date likewise leaves the default
        /// date in the title.
        /// </summary>
        private void btnInj_Click(object sender, System.EventArgs e)
        {
           
            DateTime daydate = new DateTime();
            try
            {
                daydate = Convert.ToDateTime(tbDayDate.Text.Trim());
            }
            catch
            {
                MessageBox.Show("请检查时间是否输入正确!");
            }
            dgPro.Visible = false;
            dgInj.Visible = true;
            btnPro.ForeColor = Color.Black;
            btnInj.ForeColor = Color.Red;
            lbTitle.Text = orgName + daydate.Year + "年" + daydate.Month + "月" + daydate.Day + "日 注入井日数据汇总解锁";
        }
          #region 声明
        /// <summary>
        /// Filled by Page_Load on each request; ASP.NET raises Load before postback control events,
        /// so the handlers see current values.
        /// </summary>
        private string orgids = "";
        private string changID = "";
        private string orgName = "";
        private string org = "";
        #endregion

        

      
	}
}
