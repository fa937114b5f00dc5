/*
 * Provides a monthly data-entry page for pump diagnostic readings of the wells in the user's
 * organisations. On every request Page_Load rebuilds the year-month key from the year and month
 * dropdowns, sets the title and rebinds a grid listing every well with that month's values. The
 * add button fills the well dropdown. Choosing a well clears the input boxes and reloads that
 * well's record for the month. Save copies the boxes into a PumpDiagnostic passed to
 * PumpDiagnosticBBL.SaveDiagnosticCur, and yearmonCondition carries the shared key between these
 * steps.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
using OPC.Utility;
using OPC.Entity;
using OPC.AppCode;

namespace OPC.ProEngineerWebForms
{
    public class Pc_Pump_Diagnostic : IPage
    {
        protected System.Web.UI.WebControls.Label lbTitle;
        protected System.Web.UI.WebControls.Label lbYear_Mon;
        protected DropDownList DLYear;
        protected DropDownList DLMon;
        protected System.Web.UI.WebControls.Button BtSearch;
        protected System.Web.UI.WebControls.Button BtAdd;
        protected System.Web.UI.WebControls.Button BtSave;
        protected DropDownList ddlWell_ID;
        protected System.Web.UI.WebControls.Label lbDiagnostic_Date;
        protected System.Web.UI.WebControls.Label Label4;
        protected System.Web.UI.WebControls.Label Label5;
        protected System.Web.UI.WebControls.Label Label6;
        protected System.Web.UI.WebControls.Label Label7;
        protected System.Web.UI.WebControls.Label Label8;
        protected System.Web.UI.WebControls.Label Label9;
        protected System.Web.UI.WebControls.Label Label10;
        protected System.Web.UI.WebControls.Label Label11;
        protected System.Web.UI.WebControls.Label Label12;
        protected System.Web.UI.WebControls.Label Label13;
        protected System.Web.UI.WebControls.TextBox tbDiagnostic_Date;
        protected System.Web.UI.WebControls.TextBox tbBalenceLevel;
        protected System.Web.UI.WebControls.TextBox tbSuspMaxLoad;
        protected System.Web.UI.WebControls.TextBox tbSuspMinLoad;
        protected System.Web.UI.WebControls.TextBox tbPowerFactor;
        protected System.Web.UI.WebControls.TextBox tbPolishedRodPower;
        protected System.Web.UI.WebControls.TextBox tbWaterPower;
        protected System.Web.UI.WebControls.TextBox tbSystemEfficiency;
        protected System.Web.UI.WebControls.TextBox tbElectricTon;
        protected System.Web.UI.WebControls.TextBox tbRemarks;
        protected System.Web.UI.WebControls.Label lbSystemEfficiency;
        protected System.Web.UI.WebControls.TextBox tbStrokeLoss;
         /// <summary>
         /// Holds the grid's last query result for the current request only.
         /// </summary>
         private DataTable dt;
        private string orgids = "";
        protected DataGrid PumpDiagnosticGrid;
        protected System.Web.UI.WebControls.Label lbWell_Name;
        protected System.Web.UI.WebControls.Label lbWell_ID;
        protected System.Web.UI.WebControls.Label Label3;  
        /// <summary>
        /// Year text followed by month text, compared with the first six characters of the
        /// diagnostic date in yyyymmdd form.
        /// </summary>
        private string yearmonCondition;        

        /// <summary>
        /// Set only when a well is chosen, and used within that same request.
        /// </summary>
        private string wellidCondition;
        

        private void Page_Load(object sender, System.EventArgs e)
        {
            orgids = this.OrgIDs;
            
            // Attached on every request; the 'yyyymmdd' argument sets the picker's format.
            tbDiagnostic_Date.Attributes.Add("onclick", "showCalendar(this,this,'yyyymmdd','cn',0,1);");
            BuildSearchCondition();
            string orgName = EdmFun.GetOrgName(orgids);
            string parentOrgName = EdmFun.GetParentName(orgids);

            string curYear = DLYear.SelectedItem.Text.Trim();
            string curMonth = DLMon.SelectedItem.Text.Trim();           
            lbTitle.Text = curYear + "年" + curMonth + "月" + parentOrgName + orgName + "抽油机诊断数据录入";
                // Rebinding on postbacks too keeps the grid on the year and month currently
                // selected, and this runs before any button handler.
                BindGridData(); 
            
        }
        

        protected override void OnInit(EventArgs e)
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
            this.ddlWell_ID.SelectedIndexChanged += new System.EventHandler(this.ddlWell_ID_SelectedIndexChanged);
            this.BtSearch.Click += new System.EventHandler(this.BtSearch_Click);
            this.BtAdd.Click += new System.EventHandler(this.BtAdd_Click);
            this.BtSave.Click += new System.EventHandler(this.BtSave_Click);
            this.PumpDiagnosticGrid.PageIndexChanged += new DataGridPageChangedEventHandler(this.PumpDiagnosticGrid_PageIndexChanged);
            this.Load += new System.EventHandler(this.Page_Load);

        }

        private void BuildSearchCondition()
        {
            // The month text must be two digits: a month shown as '3' makes a five-character key
            // that never equals the six-character yyyymm prefix, so nothing matches.
            yearmonCondition = DLYear.SelectedItem.Text.Trim() + DLMon.SelectedItem.Text.Trim();
        }

        //绑定列表查询的数据到DataGrid
        private void BindGridData()
        {
            BuildSearchCondition();
            string marks;
            OleDbParameter[] orgParms = EdmFun.IdParams(orgids, out marks);
            // The inner select limits wells to the user's organisations; left outer joins keep
            // every such well, with empty diagnostic columns when it has no record that month, and
            // a well with several records appears once per record. Oracle treats substr position 0
            // as 1, so six characters give yyyymm.
            string strSql = "select RowNum, m.well_id,q.org_id,q.org_name,m.well_common_name,p.date_diagnostic,p.balance_level,p.susp_max_load, p.susp_min_load,p.power_factor,p.stroke_loss,p.polished_rod_power,p.electric_ton as electric_ton,  p.hydraulic_power as water_power,p.system_efficiency,p.remarks,p.create_date,p.update_date  from ( select c.well_id,c.org_id,c.well_common_name from "
                            + "  cd_well_source c   where c.org_id in (" + marks + ")) m "
                            + " left outer join  pc_organization q  on m.org_id=q.org_id "
                            + " left outer join  (select pc.well_id,pc.date_diagnostic,pc.balance_level,pc.susp_max_load,  pc.susp_min_load,pc.power_factor,pc.stroke_loss,pc.polished_rod_power,pc.electric_consumption_ton as electric_ton,  pc.hydraulic_power,pc.system_efficiency, pc.remarks, pc.create_date,pc.update_date "
                + "  from  PC_PUMP_DIAGNOSTIC pc   where substr(to_char(pc.date_diagnostic,'yyyymmdd'),0,6)=? " + " )p  on m.well_id=p.well_id order by m.well_common_name";
            // OleDb binds ? markers by position, so the organisation values come first for the IN
            // list and the year-month value last, matching the order in the text.
            OleDbParameter[] parms = new OleDbParameter[orgParms.Length + 1];
            orgParms.CopyTo(parms, 0);
            parms[orgParms.Length] = new OleDbParameter("year_mon", yearmonCondition);

            dt = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strSql, parms);
            //更新到DataGrid中。
            PumpDiagnosticGrid.DataSource = dt;
            PumpDiagnosticGrid.DataBind();
            // The grid is bound with the current index and then reset to 0, so the next bind
            // starts at the first page unless a page change sets the index again.
            PumpDiagnosticGrid.CurrentPageIndex = 0;
        }

        //绑定分页的数据到Grid
        private void PumpDiagnosticGrid_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
        {
            PumpDiagnosticGrid.CurrentPageIndex = e.NewPageIndex;
            BindGridData();
        }

        private void BindDroplistData()
        {
            string strSql;
            string marks;
            OleDbParameter[] orgParms = EdmFun.IdParams(orgids, out marks);
            // Offers only wells of the user's organisations, sorted by common name, with well_id
            // as the value used for lookup and saving.
            strSql = "select c.well_id,c.well_common_name from cd_well_source c where c.org_id in (" + marks + ") order by c.well_common_name ";
            ddlWell_ID.DataSource = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strSql, orgParms);
            ddlWell_ID.DataTextField = "well_common_name";
            ddlWell_ID.DataValueField = "well_id";
            ddlWell_ID.DataBind();
        }
        private void PumpDiagnosticGrid_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            if (e.Item.ItemIndex != -1)
            {
            // Numbers rows across pages assuming ten per page: on page index 2 the item at index 3
            // shows 2*10+3+1 = 24; items with ItemIndex -1 are skipped.
            e.Item.Cells[0].Text = Convert.ToString(PumpDiagnosticGrid.CurrentPageIndex * 10 + e.Item.ItemIndex + 1);                
            }

        }

        protected void Well_Id_Click(object sender, EventArgs e)
        {
            Response.Write("1111222");
        }
        private void BtAdd_Click(object sender, EventArgs e)
        {
            // Only loads the well list; the input boxes are filled when a well is then chosen.
            BindDroplistData();
            
        }

        private void ddlWell_ID_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Everything is cleared first so that, when the chosen well has no record this month,
            // the previous well's values do not stay to be saved against it.
            tbDiagnostic_Date.Text = "";
            tbBalenceLevel.Text = "";
            tbSuspMaxLoad.Text = "";
            tbSuspMinLoad.Text = "";
            tbPowerFactor.Text = "";
            tbPolishedRodPower.Text = "";
            tbWaterPower.Text = "";
            tbSystemEfficiency.Text = "";
            tbElectricTon.Text = "";
            tbRemarks.Text = "";
            tbStrokeLoss.Text = "";
            wellidCondition = ddlWell_ID.SelectedItem.Value.Trim();
            BuildSearchCondition();
            SearchDiagnosticRecord(yearmonCondition, wellidCondition);
        }


        private void SearchDiagnosticRecord(string YearMon, string WellId)
        {
            string strSql = "select p.well_id,p.date_diagnostic,p.balance_level,p.susp_max_load,p.susp_min_load,p.power_factor,p.stroke_loss, "
                          + " p.polished_rod_power,p.hydraulic_power,p.electric_consumption_ton,p.system_efficiency,p.remarks " +
                " from PC_PUMP_DIAGNOSTIC p " +
                " where substr(to_char(p.date_diagnostic,'yyyymmdd'),0,6)=? and p.well_id=?";
            // Parameter order matches the markers: year-month first, then well id.
            OleDbParameter[] parms = new OleDbParameter[] {
                new OleDbParameter("year_mon", YearMon),
                new OleDbParameter("well_id", WellId) };
            DataTable dt = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strSql, parms);
            // With no record a message is shown and the boxes stay empty; with several, only the
            // first row is shown.
            if (dt.Rows.Count < 1)
            {
                MessageBox.Show("目前没有该井该月的纪录！");
            }
            else
            {
                DataRow row = dt.Rows[0];
                // A date value is shown as yyyy-MM-dd; a null date becomes an empty box through
                // ToString.
                tbDiagnostic_Date.Text = row["date_diagnostic"] is DateTime ? ((DateTime)row["date_diagnostic"]).ToString("yyyy-MM-dd") : row["date_diagnostic"].ToString();
                tbBalenceLevel.Text = row["balance_level"].ToString();
                tbSuspMaxLoad.Text = row["susp_max_load"].ToString();
                tbSuspMinLoad.Text = row["susp_min_load"].ToString();
                tbPowerFactor.Text = row["power_factor"].ToString();
                tbPolishedRodPower.Text = row["polished_rod_power"].ToString();
                tbWaterPower.Text = row["hydraulic_power"].ToString();
                tbSystemEfficiency.Text = row["system_efficiency"].ToString();
                tbElectricTon.Text = row["electric_consumption_ton"].ToString();
                tbRemarks.Text = row["remarks"].ToString();
                tbStrokeLoss.Text = row["stroke_loss"].ToString();
                
            }
            
        }

        private void BtSearch_Click(object sender, EventArgs e)
        {
            BindGridData();
            
        }

        private void BtSave_Click(object sender, EventArgs e)
        {
            // SelectedItem is null until the well list has been loaded and holds an item, so save
            // stops here with a message.
            if (ddlWell_ID.SelectedItem == null)
            {
                MessageBox.Show("请先选择井！");
                return;
            }
            PumpDiagnostic pDiagnostic = new PumpDiagnostic();
            pDiagnostic.WELL_NAME = ddlWell_ID.SelectedItem.Text.Trim();
            pDiagnostic.WELL_ID = ddlWell_ID.SelectedItem.Value.Trim();
            // Unlike the other fields the date is not trimmed; all values are passed on as raw
            // text.
            pDiagnostic.DIAGNOSTIC_DATE = tbDiagnostic_Date.Text.ToString();
            pDiagnostic.BALENCE_LEVEL = tbBalenceLevel.Text.Trim();
            pDiagnostic.ELECTRIC_TON = tbElectricTon.Text.Trim();
            pDiagnostic.POLISHED_ROD_POWER = tbPolishedRodPower.Text.Trim();
            pDiagnostic.POWER_FACTOR = tbPowerFactor.Text.Trim();
            pDiagnostic.REMARKS = tbRemarks.Text.Trim();
            pDiagnostic.STROKE_LOSS = tbStrokeLoss.Text.Trim();
            pDiagnostic.SUSP_MAX_LOAD = tbSuspMaxLoad.Text.Trim();
            pDiagnostic.SUSP_MIN_LOAD = tbSuspMinLoad.Text.Trim();
            pDiagnostic.SYSTEM_EFFICIENCY = tbSystemEfficiency.Text.Trim();
            pDiagnostic.WATER_POWER = tbWaterPower.Text.Trim(); ;
            OPC.Entity.PumpDiagnosticBBL.SaveDiagnosticCur(pDiagnostic);
        }

        private void PumpDiagnosticGrid_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            if (e.CommandName == "Select")
            {
                string we = e.Item.Cells[0].Text;
                tbElectricTon.Text = we;
            }
        }
    }
}
