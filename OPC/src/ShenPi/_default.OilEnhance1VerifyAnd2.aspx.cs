/*
 * Runs approval checks on monthly oil-enhancement report data for the month shown in Label8. It
 * returns an HTML fragment listing the failures, or an empty string when every check passes. Each
 * method reads the projects filed for that month in the given view. For each project it fetches
 * that month's and the previous month's figures (the previous month comes from LastMon) and flags
 * any figure that is lower than last month's. YTCYLGCSJB1_X also checks that each total in the
 * view equals the sum of its breakdown columns in RPT_OF_OIL_ENHANCE_MONTH_2, _3 and _4. All three
 * methods share the page's WriteStr field: they clear it on entry, fill it with a header and
 * failure text, and clear it again when nothing failed.
 */
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.SessionState;
using System.Data.OleDb;
using OPC.Utility;
using OPC.Entity;
using System.Web.Script.Serialization;
using System.Data.OracleClient;
using OPC;

namespace OPC.ShenPi
{
    public partial class _default : IPage
    {
        /// <summary>
        /// 月度实施潜力跟踪报表审批检查
        /// </summary>
        private string YTCYLGCSJB2_X(string RepName, string ViewName)
        {
            // isNoError starts true and turns false on the first failing rule for any project. It
            // alone decides at the end whether the header built from RepHead2 is kept or thrown
            // away.
            bool HaveChecked = false;
            bool isNoError = true;
            string selectTime = "";
            // There is one accumulator per rule, in the same order as the eight comparisons below.
            // Each holds the names of the failing projects, each followed by <br>, so failing
            // projects A and B under rule 1 leave str1 as "A<br>B<br>".
            string str1 = "";
            string str2 = "";
            string str3 = "";
            string str4 = "";
            string str5 = "";
            string str6 = "";
            string str7 = "";
            string str8 = "";

            // The label text is used unchanged as the ny parameter, so it must match the value
            // stored in the view's ny column exactly, or no project is found.
            selectTime = Label8.Text;
            // lastMonth drives the second query for each project. When a project has no row for
            // that month, its last-month values stay 0.
            string lastMonth = this.LastMon(selectTime);

            #region 月度实施潜力跟踪执行流程检查
            // WriteStr is cleared first, so when the view has no rows for the month, the method
            // returns an empty string.
            WriteStr = "";
            // The view name is joined into the SQL text, while the month is bound through the ?
            // marker.
            var proname = "select project_name from " + ViewName + " where ny=?";//项目名
            // OleDb binds ? markers by position, not by parameter name. The names in the array are
            // only labels, and the array order must follow the order of the markers in the SQL.
            var dt = DBAccess.ExecuteDataTable(connStr, CommandType.Text, proname, new OleDbParameter[] { new OleDbParameter("ny", selectTime) });
            // With no projects for the month, this whole block is skipped. Every rule accumulator
            // stays empty and the method returns an empty string.
            if (dt.Rows.Count > 0)
            {
                // This opening anchor tag goes to RepHead2 together with RepName to build the
                // heading that starts the failure report.
                var oInfoMsg = "<a href='http://reports.example/ViewReport/viewreport.aspx?ReportName=rpt/cygc2.rpt&dbid=edm0'>";
                // The heading is written before any check runs. It survives only if at least one
                // rule fails, because of the isNoError test after the loop.
                this.WriteStr = RepHead2(RepName, oInfoMsg);
                // These eight hold the selected month's values for one project. The matching _l
                // variables declared next hold the same columns for the previous month.
                decimal CSYXJC_YL = 0, HSNZYL_YL = 0;
                decimal CSYXJC_SH = 0, HSNZYL_SH = 0;
                decimal CSYXJC_BKGC = 0, HSNZYL_BKGC = 0;
                decimal CSYXJC_ZC = 0, HSNZYL_ZC = 0;

                decimal CSYXJC_YL_l = 0, HSNZYL_YL_l = 0;
                decimal CSYXJC_SH_l = 0, HSNZYL_SH_l = 0;
                decimal CSYXJC_BKGC_l = 0, HSNZYL_BKGC_l = 0;
                decimal CSYXJC_ZC_l = 0, HSNZYL_ZC_l = 0;

                // Each row of the name query is one pass. A project name listed twice is checked
                // twice, and its name is appended twice to any rule it fails.
                for (int j = 0; j <= dt.Rows.Count - 1; j++)
                {
                    string _projectname = dt.Rows[j][0].ToString().Trim(' ');
                    // All sixteen values are zeroed before each project. A project with no row for
                    // a month is then compared as 0 instead of reusing the previous project's
                    // numbers.
                    CSYXJC_YL = HSNZYL_YL = CSYXJC_SH = HSNZYL_SH = CSYXJC_BKGC = HSNZYL_BKGC = CSYXJC_ZC = HSNZYL_ZC = 0;
                    CSYXJC_YL_l = HSNZYL_YL_l = CSYXJC_SH_l = HSNZYL_SH_l = CSYXJC_BKGC_l = HSNZYL_BKGC_l = CSYXJC_ZC_l = HSNZYL_ZC_l = 0;
                    // The stored project_name is trimmed, and so is the name read from the first
                    // query, so padding on either side does not stop the match.
                    string selectname1 = "select CSYXJC_YL,HSNZYL_YL,CSYXJC_SH,HSNZYL_SH,CSYXJC_BKGC,HSNZYL_BKGC,CSYXJC_ZC,HSNZYL_ZC from  " + ViewName + " where ny=? and trim(project_name)=?";
                    // The same project name and the report month are bound in ? order. Only the
                    // first matching row is read below, and any further rows are ignored.
                    var newdt = DBAccess.ExecuteDataTable(connStr, CommandType.Text, selectname1, new OleDbParameter[] { new OleDbParameter("ny", selectTime), new OleDbParameter("project_name", _projectname) });
                    if (newdt.Rows.Count > 0)
                    {
                        // Each column is read as text and converted with decimalnulltozero before
                        // the comparisons.
                        CSYXJC_YL = this.decimalnulltozero(newdt.Rows[0]["CSYXJC_YL"].ToString());
                        HSNZYL_YL = this.decimalnulltozero(newdt.Rows[0]["HSNZYL_YL"].ToString());
                        CSYXJC_SH = this.decimalnulltozero(newdt.Rows[0]["CSYXJC_SH"].ToString());
                        HSNZYL_SH = this.decimalnulltozero(newdt.Rows[0]["HSNZYL_SH"].ToString());
                        CSYXJC_BKGC = this.decimalnulltozero(newdt.Rows[0]["CSYXJC_BKGC"].ToString());
                        HSNZYL_BKGC = this.decimalnulltozero(newdt.Rows[0]["HSNZYL_BKGC"].ToString());
                        CSYXJC_ZC = this.decimalnulltozero(newdt.Rows[0]["CSYXJC_ZC"].ToString());
                        HSNZYL_ZC = this.decimalnulltozero(newdt.Rows[0]["HSNZYL_ZC"].ToString());
                        newdt.Clear();
                    }

                    //上月数据
                    selectname1 = "select CSYXJC_YL,HSNZYL_YL,CSYXJC_SH,HSNZYL_SH,CSYXJC_BKGC,HSNZYL_BKGC,CSYXJC_ZC,HSNZYL_ZC from " + ViewName + " where ny=? and trim(project_name)=?";
                    // This query is the same as the one above, but ny is bound to lastMonth.
                    newdt = DBAccess.ExecuteDataTable(connStr, CommandType.Text, selectname1, new OleDbParameter[] { new OleDbParameter("ny", lastMonth), new OleDbParameter("project_name", _projectname) });
                    if (newdt.Rows.Count > 0)
                    {
                        CSYXJC_YL_l = this.decimalnulltozero(newdt.Rows[0]["CSYXJC_YL"].ToString());
                        HSNZYL_YL_l = this.decimalnulltozero(newdt.Rows[0]["HSNZYL_YL"].ToString());
                        CSYXJC_SH_l = this.decimalnulltozero(newdt.Rows[0]["CSYXJC_SH"].ToString());
                        HSNZYL_SH_l = this.decimalnulltozero(newdt.Rows[0]["HSNZYL_SH"].ToString());
                        CSYXJC_BKGC_l = this.decimalnulltozero(newdt.Rows[0]["CSYXJC_BKGC"].ToString());
                        HSNZYL_BKGC_l = this.decimalnulltozero(newdt.Rows[0]["HSNZYL_BKGC"].ToString());
                        CSYXJC_ZC_l = this.decimalnulltozero(newdt.Rows[0]["CSYXJC_ZC"].ToString());
                        HSNZYL_ZC_l = this.decimalnulltozero(newdt.Rows[0]["HSNZYL_ZC"].ToString());
                        newdt.Clear();
                    }

                    #region 相关计算检查
                    // A rule fails when this month's value is below last month's. For example, 12
                    // now against 15 last month gives 12 < 15, and the project is added to str1.
                    // Equal values, or any rise, pass. If last month had no row, the previous
                    // value is 0, so a non-negative current value passes.
                    if (CSYXJC_YL < CSYXJC_YL_l)
                    {
                        str1 = str1 + _projectname + "<br>";
                        HaveChecked = true;
                        isNoError = false;
                    }
                    if (HSNZYL_YL < HSNZYL_YL_l)
                    {
                        str2 = str2 + _projectname + "<br>";
                        HaveChecked = true;
                        isNoError = false;
                    }
                    if (CSYXJC_SH < CSYXJC_SH_l)
                    {
                        str3 = str3 + _projectname + "<br>";
                        HaveChecked = true;
                        isNoError = false;
                    }
                    if (HSNZYL_SH < HSNZYL_SH_l)
                    {
                        str4 = str4 + _projectname + "<br>";
                        HaveChecked = true;
                        isNoError = false;
                    }
                    // Rules 5 to 8 follow the same pattern as rules 1 to 4, each with its own
                    // accumulator.
                    if (CSYXJC_BKGC < CSYXJC_BKGC_l)
                    {
                        str5 = str5 + _projectname + "<br>";
                        HaveChecked = true;
                        isNoError = false;
                    }
                    if (HSNZYL_BKGC < HSNZYL_BKGC_l)
                    {
                        str6 = str6 + _projectname + "<br>";
                        HaveChecked = true;
                        isNoError = false;
                    }
                    if (CSYXJC_ZC < CSYXJC_ZC_l)
                    {
                        str7 = str7 + _projectname + "<br>";
                        HaveChecked = true;
                        isNoError = false;
                    }
                    if (HSNZYL_ZC < HSNZYL_ZC_l)
                    {
                        str8 = str8 + _projectname + "<br>";
                        HaveChecked = true;
                        isNoError = false;
                    }
                    if (HaveChecked)
                    {
                        HaveChecked = false;
                    }
                    #endregion
                }

                // When no project failed any rule, the heading written above is discarded, so an
                // empty return means the check passed.
                if (isNoError)
                {
                    this.WriteStr = "";
                }
                // The project list is cleared only after the loop has finished reading its rows.
                dt.Clear();
            }
            #endregion
            // Failing rules are reported in order 1 to 8. Each call gets the month, the rule
            // message and that rule's project list, and WriteStr keeps the value returned by the
            // last call made. A rule with an empty list makes no call.
            if (str1 != "" && str1 != null)
            {
                this.WriteStr = this.CheckOut2(selectTime, "不符合规则：老井压裂年累有效井次>上月", str1);
            }
            if (str2 != "" && str2 != null)
            {
                this.WriteStr = this.CheckOut2(selectTime, "不符合规则：老井压裂年累增油>上月", str2);
            }
            if (str3 != "" && str3 != null)
            {
                this.WriteStr = this.CheckOut2(selectTime, "不符合规则：老井酸化年累有效井次>上月", str3);
            }
            if (str4 != "" && str4 != null)
            {
                this.WriteStr = this.CheckOut2(selectTime, "不符合规则：老井酸化年累增油>上月", str4);
            }
            if (str5 != "" && str5 != null)
            {
                this.WriteStr = this.CheckOut2(selectTime, "不符合规则：老井补孔改层年有有效井次>上月", str5);
            }
            if (str6 != "" && str6 != null)
            {
                this.WriteStr = this.CheckOut2(selectTime, "不符合规则：老井补孔改层年累积增油>上月", str6);
            }
            if (str7 != "" && str7 != null)
            {
                this.WriteStr = this.CheckOut2(selectTime, "不符合规则：老井转油年有有效井次>上月", str7);
            }
            if (str8 != "" && str8 != null)
            {
                this.WriteStr = this.CheckOut2(selectTime, "不符合规则：老井转油年累积增油>上月", str8);
            }
            // The result is an empty string when nothing failed, or otherwise whatever the heading
            // and CheckOut2 calls left in WriteStr.
            return this.WriteStr;
        }
        /// <summary>
        /// 月度实施潜力跟踪报表审批检查
        /// </summary>
        private string YTCYLGCSJB2(string RepName, string ViewName)
        {
            // HaveChecked marks a failure for the current project only and is cleared after that
            // project is reported. isNoError records whether any project failed at all.
            bool HaveChecked = false;
            bool isNoError = true;
            string str1;
            // strAll collects the failed rule messages for one project, each ending in <br>.
            string strAll = "";
            string selectTime;
            string lastMonth;
            decimal CSYXJC_YL = 0, CSYXJC_SH = 0, CSYXJC_BKGC = 0, CSYXJC_ZC = 0;
            decimal HSNZYL_YL = 0, HSNZYL_SH = 0, HSNZYL_BKGC = 0, HSNZYL_ZC = 0;
            decimal CSYXJC_YL_l = 0, HSNZYL_YL_l = 0, CSYXJC_SH_l = 0, HSNZYL_SH_l = 0, CSYXJC_BKGC_l = 0, HSNZYL_BKGC_l = 0, CSYXJC_ZC_l = 0, HSNZYL_ZC_l = 0;


            // The month text from Label8 is both the ny value bound below and the input to
            // LastMon.
            selectTime = Label8.Text;
            lastMonth = this.LastMon(selectTime);

            #region 月度实施潜力跟踪执行流程检查
            WriteStr = "";
            // str1 holds the SQL text here, not a rule list as in the methods around it.
            str1 = "select project_name from " + ViewName + " where ny=?";//项目名
            var dt = DBAccess.ExecuteDataTable(connStr, CommandType.Text, str1, new OleDbParameter[] { new OleDbParameter("ny", selectTime) });
            // If no project is filed for the month, WriteStr stays empty and the method returns an
            // empty string.
            if (dt.Rows.Count > 0)
            {
                string oInfoMsg = "<a href='http://reports.example/ViewReport/viewreport.aspx?ReportName=rpt/cygc2.rpt&dbid=edm0'>";
                // This method builds its heading with RepHead, while the two other methods use
                // RepHead2.
                this.WriteStr = this.RepHead(RepName, oInfoMsg);
                for (int j = 0; j <= dt.Rows.Count - 1; j++)
                {
                    // strAll is reset for each project, so a project's message lists only its own
                    // failed rules.
                    strAll = "";
                    string _projectname = dt.Rows[j][0].ToString().Trim(' ');
                    // All sixteen values are zeroed for each project, so a missing row for either
                    // month compares as 0.
                    CSYXJC_YL = HSNZYL_YL = CSYXJC_SH = HSNZYL_SH = CSYXJC_BKGC = HSNZYL_BKGC = CSYXJC_ZC = HSNZYL_ZC = 0;
                    CSYXJC_YL_l = HSNZYL_YL_l = CSYXJC_SH_l = HSNZYL_SH_l = CSYXJC_BKGC_l = HSNZYL_BKGC_l = CSYXJC_ZC_l = HSNZYL_ZC_l = 0;
                    string selectname1 = "select CSYXJC_YL,HSNZYL_YL,CSYXJC_SH,HSNZYL_SH,CSYXJC_BKGC,HSNZYL_BKGC,CSYXJC_ZC,HSNZYL_ZC from  " + ViewName + " where ny=? and trim(project_name)=?";
                    // Parameters follow the ? order: month first, then the trimmed project name.
                    // Only the first returned row is used.
                    var newdt = DBAccess.ExecuteDataTable(connStr, CommandType.Text, selectname1, new OleDbParameter[] { new OleDbParameter("ny", selectTime), new OleDbParameter("project_name", _projectname) });
                    if (newdt.Rows.Count > 0)
                    {
                        CSYXJC_YL = this.decimalnulltozero(newdt.Rows[0]["CSYXJC_YL"].ToString());
                        HSNZYL_YL = this.decimalnulltozero(newdt.Rows[0]["HSNZYL_YL"].ToString());
                        CSYXJC_SH = this.decimalnulltozero(newdt.Rows[0]["CSYXJC_SH"].ToString());
                        HSNZYL_SH = this.decimalnulltozero(newdt.Rows[0]["HSNZYL_SH"].ToString());
                        CSYXJC_BKGC = this.decimalnulltozero(newdt.Rows[0]["CSYXJC_BKGC"].ToString());
                        HSNZYL_BKGC = this.decimalnulltozero(newdt.Rows[0]["HSNZYL_BKGC"].ToString());
                        CSYXJC_ZC = this.decimalnulltozero(newdt.Rows[0]["CSYXJC_ZC"].ToString());
                        HSNZYL_ZC = this.decimalnulltozero(newdt.Rows[0]["HSNZYL_ZC"].ToString());
                        newdt.Clear();
                    }

                    //上月数据
                    selectname1 = "select CSYXJC_YL,HSNZYL_YL,CSYXJC_SH,HSNZYL_SH,CSYXJC_BKGC,HSNZYL_BKGC,CSYXJC_ZC,HSNZYL_ZC from " + ViewName + " where ny=? and trim(project_name)=?";
                    // The same columns are read for the previous month, with ny bound to
                    // lastMonth.
                    newdt = DBAccess.ExecuteDataTable(connStr, CommandType.Text, selectname1, new OleDbParameter[] { new OleDbParameter("ny", lastMonth), new OleDbParameter("project_name", _projectname) });
                    if (newdt.Rows.Count > 0)
                    {
                        CSYXJC_YL_l = this.decimalnulltozero(newdt.Rows[0]["CSYXJC_YL"].ToString());
                        HSNZYL_YL_l = this.decimalnulltozero(newdt.Rows[0]["HSNZYL_YL"].ToString());
                        CSYXJC_SH_l = this.decimalnulltozero(newdt.Rows[0]["CSYXJC_SH"].ToString());
                        HSNZYL_SH_l = this.decimalnulltozero(newdt.Rows[0]["HSNZYL_SH"].ToString());
                        CSYXJC_BKGC_l = this.decimalnulltozero(newdt.Rows[0]["CSYXJC_BKGC"].ToString());
                        HSNZYL_BKGC_l = this.decimalnulltozero(newdt.Rows[0]["HSNZYL_BKGC"].ToString());
                        CSYXJC_ZC_l = this.decimalnulltozero(newdt.Rows[0]["CSYXJC_ZC"].ToString());
                        HSNZYL_ZC_l = this.decimalnulltozero(newdt.Rows[0]["HSNZYL_ZC"].ToString());
                        newdt.Clear();
                    }

                    #region 新规则
                    // The rules are the same eight as in YTCYLGCSJB2_X, but here they are grouped
                    // by project instead of by rule.
                    if (CSYXJC_YL < CSYXJC_YL_l)
                    {
                        // The first rule assigns to strAll instead of appending, which gives the
                        // same result because strAll was just reset. A project failing rules 1 and
                        // 3 ends with those two messages, each followed by <br>.
                        strAll = "不符合规则：老井压裂年累有效井次>上月" + "<br> ";
                        HaveChecked = true;
                        isNoError = false;
                    }
                    if (HSNZYL_YL < HSNZYL_YL_l)
                    {
                        strAll = strAll + " 不符合规则：老井压裂年累增油>上月" + "<br>";
                        HaveChecked = true;
                        isNoError = false;
                    }
                    if (CSYXJC_SH < CSYXJC_SH_l)
                    {
                        strAll = strAll + "不符合规则：老井酸化年累有效井次>上月" + "<br>";
                        HaveChecked = true;
                        isNoError = false;
                    }
                    if (HSNZYL_SH < HSNZYL_SH_l)
                    {
                        strAll = strAll + " 不符合规则：老井酸化年累增油>上月" + "<br>";
                        HaveChecked = true;
                        isNoError = false;
                    }
                    if (CSYXJC_BKGC < CSYXJC_BKGC_l)
                    {
                        strAll = strAll + " 不符合规则：老井补孔改层年有有效井次>上月" + "<br>";
                        HaveChecked = true;
                        isNoError = false;
                    }
                    if (HSNZYL_BKGC < HSNZYL_BKGC_l)
                    {
                        strAll = strAll + "不符合规则：老井补孔改层年累积增油>上月" + "<br>";
                        HaveChecked = true;
                        isNoError = false;
                    }
                    if (CSYXJC_ZC < CSYXJC_ZC_l)
                    {
                        strAll = strAll + " 不符合规则：老井转油年有有效井次>上月" + "<br>";
                        HaveChecked = true;
                        isNoError = false;
                    }
                    if (HSNZYL_ZC < HSNZYL_ZC_l)
                    {
                        strAll = strAll + " 不符合规则：老井转油年累积增油>上月" + "<br>";
                        HaveChecked = true;
                        isNoError = false;
                    }
                    #endregion
                    // Once per failing project, CheckOut gets the month, the project name and that
                    // project's rule messages, and WriteStr takes its return value. Clearing
                    // HaveChecked stops the next project from being reported unless it fails a
                    // rule itself.
                    if (HaveChecked)
                    {
                        this.WriteStr = this.CheckOut(selectTime, _projectname, strAll);
                        HaveChecked = false;
                    }
                }
                // When no project failed, the RepHead heading is discarded and an empty string is
                // returned.
                if (isNoError)
                {
                    this.WriteStr = "";
                }
                dt.Clear();
            }
            #endregion
            // The returned value is the same text left in the shared WriteStr field.
            return this.WriteStr;
        }
        /// <summary>
        /// 经营管理报表1审批类
        /// </summary>
        private string YTCYLGCSJB1_X(string RepName, string ViewName)
        {
            // isNoError goes false on any failed rule and is used after the reporting step to
            // decide whether the whole output is cleared.
            bool HaveChecked = false;
            bool isNoError = true;

            // Each of the ten accumulators collects failing project names for one rule, and is
            // matched by index to a message passed to CheckOut2 after the loop.
            string str1_1 = "";//全油区年累积产油小于上月
            string str2_1 = "";//新井年累积产油小于上月
            string str3_1 = "";//新井压裂年累积产油小于上月
            string str4_1 = "";//老井措施合计年有效井次小于上月
            string str5_1 = "";//老井措施合计年累积产油小于上月
            string str6_1 = "";//老井措施合计总井次与后面报表合计数不等
            string str7_1 = "";//老井措施有效井次与后面报表合计数不等
            string str8_1 = "";//老井措施本月措施有效井次与后面报表合计数不等
            string str9_1 = "";//老井措施日增油量与后面报表合计数不等
            string str10_1 = "";//老井措施年增油量与后面报表合计数不等

            // The first eight are the totals read from ViewName for the report month. The five _l
            // values are last month's figures for the first five totals. The rest are breakdown
            // columns: YL, SH, BKGC and ZC from RPT_OF_OIL_ENHANCE_MONTH_2, HJB, XDB, KDS and QJ
            // from _3, and DX and QT from _4.
            decimal DYHSNLJCYL = new decimal(0);
            decimal XJHSNCYL_XJ = new decimal(0);
            decimal XJHSNCYL_YL = new decimal(0);
            decimal CSYXJC_LJ = new decimal(0);
            decimal HSNZYL_LJ = new decimal(0);
            decimal BYCSYXJC_LJ = new decimal(0);
            decimal CSZJC_LJ = new decimal(0);
            decimal HSRZYL_LJ = new decimal(0);
            decimal DYHSNLJCYL_l = new decimal(0);
            decimal XJHSNCYL_XJ_l = new decimal(0);
            decimal XJHSNCYL_YL_l = new decimal(0);
            decimal CSYXJC_LJ_l = new decimal(0);
            decimal HSNZYL_LJ_l = new decimal(0);
            decimal CSZJC_YL = new decimal(0);
            decimal CSZJC_SH = new decimal(0);
            decimal CSZJC_BKGC = new decimal(0);
            decimal CSZJC_ZC = new decimal(0);
            decimal CSYXJC_YL = new decimal(0);
            decimal CSYXJC_SH = new decimal(0);
            decimal CSYXJC_BKGC = new decimal(0);
            decimal CSYXJC_ZC = new decimal(0);
            decimal BYCSYXJC_YL = new decimal(0);
            decimal BYCSYXJC_SH = new decimal(0);
            decimal BYCSYXJC_BKGC = new decimal(0);
            decimal BYCSYXJC_ZC = new decimal(0);
            decimal HSRZYL_YL = new decimal(0);
            decimal HSRZYL_SH = new decimal(0);
            decimal HSRZYL_BKGC = new decimal(0);
            decimal HSRZYL_ZC = new decimal(0);
            decimal HSNZYL_YL = new decimal(0);
            decimal HSNZYL_SH = new decimal(0);
            decimal HSNZYL_BKGC = new decimal(0);
            decimal HSNZYL_ZC = new decimal(0);
            decimal CSZJC_HJB = new decimal(0);
            decimal CSZJC_XDB = new decimal(0);
            decimal CSZJC_KDS = new decimal(0);
            decimal CSZJC_QJ = new decimal(0);
            decimal CSYXJC_HJB = new decimal(0);
            decimal CSYXJC_XDB = new decimal(0);
            decimal CSYXJC_KDS = new decimal(0);
            decimal CSYXJC_QJ = new decimal(0);
            decimal BYCSYXJC_HJB = new decimal(0);
            decimal BYCSYXJC_XDB = new decimal(0);
            decimal BYCSYXJC_KDS = new decimal(0);
            decimal BYCSYXJC_QJ = new decimal(0);
            decimal HSRZYL_HJB = new decimal(0);
            decimal HSRZYL_XDB = new decimal(0);
            decimal HSRZYL_KDS = new decimal(0);
            decimal HSRZYL_QJ = new decimal(0);
            decimal HSNZYL_HJB = new decimal(0);
            decimal HSNZYL_XDB = new decimal(0);
            decimal HSNZYL_KDS = new decimal(0);
            decimal HSNZYL_QJ = new decimal(0);
            decimal CSZJC_DX = new decimal(0);
            decimal CSZJC_QT = new decimal(0);
            decimal CSYXJC_DX = new decimal(0);
            decimal CSYXJC_QT = new decimal(0);
            decimal BYCSYXJC_DX = new decimal(0);
            decimal BYCSYXJC_QT = new decimal(0);
            decimal HSRZYL_DX = new decimal(0);
            decimal HSRZYL_QT = new decimal(0);
            decimal HSNZYL_DX = new decimal(0);
            decimal HSNZYL_QT = new decimal(0);
            string selectTime;
            // The report month is bound as ny for the view and for all three breakdown tables, so
            // they must all use the same month format.
            selectTime = Label8.Text;//报表日期
            string lastMonth = this.LastMon(selectTime);//上月
            #region 经营管理表申报状态检查
            // WriteStr is cleared so that an empty project list returns an empty string.
            WriteStr = "";
            var Table2 = "select project_name from " + ViewName + " where ny=?";//项目名
            // Only projects filed in ViewName for the month are checked. A project that appears
            // only in a breakdown table is never visited.
            var dt = DBAccess.ExecuteDataTable(connStr, CommandType.Text, Table2, new OleDbParameter[] { new OleDbParameter("ny", selectTime) });
            if (dt.Rows.Count > 0)
            {
                string oInfoMsg = "<a href='http://reports.example/ViewReport/viewreport.aspx?ReportName=rpt/cygc1.rpt&dbid=edm0'>";
                // The header uses the anchor for this report and RepHead2. It is kept only if a
                // rule fails.
                this.WriteStr = this.RepHead2(RepName, oInfoMsg);
                for (int j = 0; j <= dt.Rows.Count - 1; j++)
                {
                    string _projectname = dt.Rows[j][0].ToString().Trim(' ');//表一项目名
                    // For each project, all fifty breakdown values are zeroed, and on the next
                    // line the five last-month values are zeroed too. A project with no row in a
                    // breakdown table, or no row last month, then contributes 0 to the checks
                    // below.
                    CSZJC_YL = CSZJC_SH = CSZJC_BKGC = CSZJC_ZC = CSZJC_HJB = CSZJC_XDB = CSZJC_KDS = CSZJC_QJ = CSZJC_DX = CSZJC_QT = 0;
                    CSYXJC_YL = CSYXJC_SH = CSYXJC_BKGC = CSYXJC_ZC = CSYXJC_HJB = CSYXJC_XDB = CSYXJC_KDS = CSYXJC_QJ = CSYXJC_DX = CSYXJC_QT = 0;
                    BYCSYXJC_YL = BYCSYXJC_SH = BYCSYXJC_BKGC = BYCSYXJC_ZC = BYCSYXJC_HJB = BYCSYXJC_XDB = BYCSYXJC_KDS = BYCSYXJC_QJ = BYCSYXJC_DX = BYCSYXJC_QT = 0;
                    HSRZYL_YL = HSRZYL_SH = HSRZYL_BKGC = HSRZYL_ZC = HSRZYL_HJB = HSRZYL_XDB = HSRZYL_KDS = HSRZYL_QJ = HSRZYL_DX = HSRZYL_QT = 0;
                    HSNZYL_YL = HSNZYL_SH = HSNZYL_BKGC = HSNZYL_ZC = HSNZYL_HJB = HSNZYL_XDB = HSNZYL_KDS = HSNZYL_QJ = HSNZYL_DX = HSNZYL_QT = 0;
                    DYHSNLJCYL_l = XJHSNCYL_XJ_l = XJHSNCYL_YL_l = CSYXJC_LJ_l = HSNZYL_LJ_l = 0;
                    // This reads the eight totals for the report month from ViewName. The first
                    // five are compared with last month, and the last five are compared with the
                    // breakdown sums.
                    string selectname1 = "select DYHSNLJCYL,XJHSNCYL_XJ,XJHSNCYL_YL,CSYXJC_LJ,HSNZYL_LJ,BYCSYXJC_LJ,CSZJC_LJ,HSRZYL_LJ from  " + ViewName + " where ny=? and trim(project_name)=?";
                    var newdt = DBAccess.ExecuteDataTable(connStr, CommandType.Text, selectname1, new OleDbParameter[] { new OleDbParameter("ny", selectTime), new OleDbParameter("project_name", _projectname) });
                    if (newdt.Rows.Count > 0)
                    {
                        //报表一相关数据
                        DYHSNLJCYL = this.decimalnulltozero(newdt.Rows[0]["DYHSNLJCYL"].ToString());
                        XJHSNCYL_XJ = this.decimalnulltozero(newdt.Rows[0]["XJHSNCYL_XJ"].ToString());
                        XJHSNCYL_YL = this.decimalnulltozero(newdt.Rows[0]["XJHSNCYL_YL"].ToString());
                        CSYXJC_LJ = this.decimalnulltozero(newdt.Rows[0]["CSYXJC_LJ"].ToString());
                        HSNZYL_LJ = this.decimalnulltozero(newdt.Rows[0]["HSNZYL_LJ"].ToString());
                        BYCSYXJC_LJ = this.decimalnulltozero(newdt.Rows[0]["BYCSYXJC_LJ"].ToString());
                        CSZJC_LJ = this.decimalnulltozero(newdt.Rows[0]["CSZJC_LJ"].ToString());
                        HSRZYL_LJ = this.decimalnulltozero(newdt.Rows[0]["HSRZYL_LJ"].ToString());
                        newdt.Clear();
                    }
                    //上月数据
                    selectname1 = "select DYHSNLJCYL,XJHSNCYL_XJ,XJHSNCYL_YL,CSYXJC_LJ,HSNZYL_LJ from " + ViewName + " where ny=? and trim(project_name)=?";
                    // Last month is needed only for the five columns the rising-value rules
                    // compare, so only those are selected.
                    newdt = DBAccess.ExecuteDataTable(connStr, CommandType.Text, selectname1, new OleDbParameter[] { new OleDbParameter("ny", lastMonth), new OleDbParameter("project_name", _projectname) });
                    if (newdt.Rows.Count > 0)
                    {
                        DYHSNLJCYL_l = this.decimalnulltozero(newdt.Rows[0]["DYHSNLJCYL"].ToString());
                        XJHSNCYL_XJ_l = this.decimalnulltozero(newdt.Rows[0]["XJHSNCYL_XJ"].ToString());
                        XJHSNCYL_YL_l = this.decimalnulltozero(newdt.Rows[0]["XJHSNCYL_YL"].ToString());
                        CSYXJC_LJ_l = this.decimalnulltozero(newdt.Rows[0]["CSYXJC_LJ"].ToString());
                        HSNZYL_LJ_l = this.decimalnulltozero(newdt.Rows[0]["HSNZYL_LJ"].ToString());
                        newdt.Clear();
                    }

                    // The breakdown columns for the same project and month come from
                    // RPT_OF_OIL_ENHANCE_MONTH_2, and they are added into the sums for rules 6 to
                    // 10.
                    selectname1 = "select CSZJC_YL,CSZJC_SH,CSZJC_BKGC,CSZJC_ZC,CSYXJC_YL,CSYXJC_SH,CSYXJC_BKGC,CSYXJC_ZC,BYCSYXJC_YL,BYCSYXJC_SH,BYCSYXJC_BKGC,BYCSYXJC_ZC,HSRZYL_YL,HSRZYL_SH,HSRZYL_BKGC,HSRZYL_ZC,HSNZYL_YL,HSNZYL_SH,HSNZYL_BKGC,HSNZYL_ZC from RPT_OF_OIL_ENHANCE_MONTH_2 where ny=? and trim(project_name)=?";
                    newdt = DBAccess.ExecuteDataTable(connStr, CommandType.Text, selectname1, new OleDbParameter[] { new OleDbParameter("ny", selectTime), new OleDbParameter("project_name", _projectname) });
                    if (newdt.Rows.Count > 0)
                    {
                        CSZJC_YL = this.decimalnulltozero(newdt.Rows[0]["CSZJC_YL"].ToString());
                        CSZJC_SH = this.decimalnulltozero(newdt.Rows[0]["CSZJC_SH"].ToString());
                        CSZJC_BKGC = this.decimalnulltozero(newdt.Rows[0]["CSZJC_BKGC"].ToString());
                        CSZJC_ZC = this.decimalnulltozero(newdt.Rows[0]["CSZJC_ZC"].ToString());
                        CSYXJC_YL = this.decimalnulltozero(newdt.Rows[0]["CSYXJC_YL"].ToString());
                        CSYXJC_SH = this.decimalnulltozero(newdt.Rows[0]["CSYXJC_SH"].ToString());
                        CSYXJC_BKGC = this.decimalnulltozero(newdt.Rows[0]["CSYXJC_BKGC"].ToString());
                        CSYXJC_ZC = this.decimalnulltozero(newdt.Rows[0]["CSYXJC_ZC"].ToString());
                        BYCSYXJC_YL = this.decimalnulltozero(newdt.Rows[0]["BYCSYXJC_YL"].ToString());
                        BYCSYXJC_SH = this.decimalnulltozero(newdt.Rows[0]["BYCSYXJC_SH"].ToString());
                        BYCSYXJC_BKGC = this.decimalnulltozero(newdt.Rows[0]["BYCSYXJC_BKGC"].ToString());
                        BYCSYXJC_ZC = this.decimalnulltozero(newdt.Rows[0]["BYCSYXJC_ZC"].ToString());
                        HSRZYL_YL = this.decimalnulltozero(newdt.Rows[0]["HSRZYL_YL"].ToString());
                        HSRZYL_SH = this.decimalnulltozero(newdt.Rows[0]["HSRZYL_SH"].ToString());
                        HSRZYL_BKGC = this.decimalnulltozero(newdt.Rows[0]["HSRZYL_BKGC"].ToString());
                        HSRZYL_ZC = this.decimalnulltozero(newdt.Rows[0]["HSRZYL_ZC"].ToString());
                        HSNZYL_YL = this.decimalnulltozero(newdt.Rows[0]["HSNZYL_YL"].ToString());
                        HSNZYL_SH = this.decimalnulltozero(newdt.Rows[0]["HSNZYL_SH"].ToString());
                        HSNZYL_BKGC = this.decimalnulltozero(newdt.Rows[0]["HSNZYL_BKGC"].ToString());
                        HSNZYL_ZC = this.decimalnulltozero(newdt.Rows[0]["HSNZYL_ZC"].ToString());
                        newdt.Clear();
                    }

                    // RPT_OF_OIL_ENHANCE_MONTH_3 supplies four more breakdown columns for each of
                    // the five sums.
                    selectname1 = "select CSZJC_HJB,CSZJC_XDB,CSZJC_KDS,CSZJC_QJ,CSYXJC_HJB,CSYXJC_XDB,CSYXJC_KDS,CSYXJC_QJ,BYCSYXJC_HJB,BYCSYXJC_XDB,BYCSYXJC_KDS,BYCSYXJC_QJ,HSRZYL_HJB,HSRZYL_XDB,HSRZYL_KDS,HSRZYL_QJ,HSNZYL_HJB,HSNZYL_XDB,HSNZYL_KDS,HSNZYL_QJ from RPT_OF_OIL_ENHANCE_MONTH_3 where ny=? and trim(project_name)=?";
                    newdt = DBAccess.ExecuteDataTable(connStr, CommandType.Text, selectname1, new OleDbParameter[] { new OleDbParameter("ny", selectTime), new OleDbParameter("project_name", _projectname) });
                    if (newdt.Rows.Count > 0)
                    {
                        CSZJC_HJB = this.decimalnulltozero(newdt.Rows[0]["CSZJC_HJB"].ToString());
                        CSZJC_XDB = this.decimalnulltozero(newdt.Rows[0]["CSZJC_XDB"].ToString());
                        CSZJC_KDS = this.decimalnulltozero(newdt.Rows[0]["CSZJC_KDS"].ToString());
                        CSZJC_QJ = this.decimalnulltozero(newdt.Rows[0]["CSZJC_QJ"].ToString());
                        CSYXJC_HJB = this.decimalnulltozero(newdt.Rows[0]["CSYXJC_HJB"].ToString());
                        CSYXJC_XDB = this.decimalnulltozero(newdt.Rows[0]["CSYXJC_XDB"].ToString());
                        CSYXJC_KDS = this.decimalnulltozero(newdt.Rows[0]["CSYXJC_KDS"].ToString());
                        CSYXJC_QJ = this.decimalnulltozero(newdt.Rows[0]["CSYXJC_QJ"].ToString());
                        BYCSYXJC_HJB = this.decimalnulltozero(newdt.Rows[0]["BYCSYXJC_HJB"].ToString());
                        BYCSYXJC_XDB = this.decimalnulltozero(newdt.Rows[0]["BYCSYXJC_XDB"].ToString());
                        BYCSYXJC_KDS = this.decimalnulltozero(newdt.Rows[0]["BYCSYXJC_KDS"].ToString());
                        BYCSYXJC_QJ = this.decimalnulltozero(newdt.Rows[0]["BYCSYXJC_QJ"].ToString());
                        HSRZYL_HJB = this.decimalnulltozero(newdt.Rows[0]["HSRZYL_HJB"].ToString());
                        HSRZYL_XDB = this.decimalnulltozero(newdt.Rows[0]["HSRZYL_XDB"].ToString());
                        HSRZYL_KDS = this.decimalnulltozero(newdt.Rows[0]["HSRZYL_KDS"].ToString());
                        HSRZYL_QJ = this.decimalnulltozero(newdt.Rows[0]["HSRZYL_QJ"].ToString());
                        HSNZYL_HJB = this.decimalnulltozero(newdt.Rows[0]["HSNZYL_HJB"].ToString());
                        HSNZYL_XDB = this.decimalnulltozero(newdt.Rows[0]["HSNZYL_XDB"].ToString());
                        HSNZYL_KDS = this.decimalnulltozero(newdt.Rows[0]["HSNZYL_KDS"].ToString());
                        HSNZYL_QJ = this.decimalnulltozero(newdt.Rows[0]["HSNZYL_QJ"].ToString());
                        newdt.Clear();
                    }
                    // RPT_OF_OIL_ENHANCE_MONTH_4 supplies the last two breakdown columns for each
                    // of the five sums.
                    selectname1 = "select CSZJC_DX,CSZJC_QT, CSYXJC_DX,CSYXJC_QT,BYCSYXJC_DX,BYCSYXJC_QT,HSRZYL_DX,HSRZYL_QT,HSNZYL_DX,HSNZYL_QT from RPT_OF_OIL_ENHANCE_MONTH_4 where ny=? and trim(project_name)=?";
                    newdt = DBAccess.ExecuteDataTable(connStr, CommandType.Text, selectname1, new OleDbParameter[] { new OleDbParameter("ny", selectTime), new OleDbParameter("project_name", _projectname) });
                    if (newdt.Rows.Count > 0)
                    {
                        CSZJC_DX = this.decimalnulltozero(newdt.Rows[0]["CSZJC_DX"].ToString());
                        CSZJC_QT = this.decimalnulltozero(newdt.Rows[0]["CSZJC_QT"].ToString());
                        CSYXJC_DX = this.decimalnulltozero(newdt.Rows[0]["CSYXJC_DX"].ToString());
                        CSYXJC_QT = this.decimalnulltozero(newdt.Rows[0]["CSYXJC_QT"].ToString());
                        BYCSYXJC_DX = this.decimalnulltozero(newdt.Rows[0]["BYCSYXJC_DX"].ToString());
                        BYCSYXJC_QT = this.decimalnulltozero(newdt.Rows[0]["BYCSYXJC_QT"].ToString());
                        HSRZYL_DX = this.decimalnulltozero(newdt.Rows[0]["HSRZYL_DX"].ToString());
                        HSRZYL_QT = this.decimalnulltozero(newdt.Rows[0]["HSRZYL_QT"].ToString());
                        HSNZYL_DX = this.decimalnulltozero(newdt.Rows[0]["HSNZYL_DX"].ToString());
                        HSNZYL_QT = this.decimalnulltozero(newdt.Rows[0]["HSNZYL_QT"].ToString());
                        newdt.Clear();
                    }

                    //数据检查
                    if (DYHSNLJCYL < DYHSNLJCYL_l)
                    {
                        // Rules 1 to 5 fail when a value is below last month's. For example,
                        // DYHSNLJCYL of 900 against 950 last month gives 900 < 950, and the
                        // project is added to str1_1. An equal or higher value passes.
                        str1_1 = str1_1 + _projectname + "<br> ";
                        HaveChecked = true;
                        isNoError = false;
                    }
                    if (XJHSNCYL_XJ < XJHSNCYL_XJ_l)
                    {
                        str2_1 = str2_1 + _projectname + "<br>";
                        HaveChecked = true;
                        isNoError = false;
                    }
                    if (XJHSNCYL_YL < XJHSNCYL_YL_l)
                    {
                        str3_1 = str3_1 + _projectname + "<br>";
                        HaveChecked = true;
                        isNoError = false;
                    }
                    if (CSYXJC_LJ < CSYXJC_LJ_l)
                    {
                        str4_1 = str4_1 + _projectname + " <br>";
                        HaveChecked = true;
                        isNoError = false;
                    }
                    if (HSNZYL_LJ < HSNZYL_LJ_l)
                    {
                        str5_1 = str5_1 + _projectname + " <br>";
                        HaveChecked = true;
                        isNoError = false;
                    }

                    // Rules 6 to 10 require each total to equal the sum of its ten breakdown
                    // columns across the three tables. For example, if CSZJC_LJ is 20 and the
                    // parts are 5, 3, 2, 4, 1, 1, 1, 1, 1 and 0, the sum is 19, 20 is not 19, and
                    // the project goes into str6_1. Decimal addition keeps decimal fractions
                    // exact, so 0.1 plus 0.2 equals 0.3 here.
                    if (CSZJC_LJ != CSZJC_YL + CSZJC_SH + CSZJC_BKGC + CSZJC_ZC + CSZJC_HJB + CSZJC_XDB + CSZJC_KDS + CSZJC_QJ + CSZJC_DX + CSZJC_QT)
                    {
                        str6_1 = str6_1 + _projectname + "<br>";
                        HaveChecked = true;
                        isNoError = false;
                    }
                    if (CSYXJC_LJ != CSYXJC_YL + CSYXJC_SH + CSYXJC_BKGC + CSYXJC_ZC + CSYXJC_HJB + CSYXJC_XDB + CSYXJC_KDS + CSYXJC_QJ + CSYXJC_DX + CSYXJC_QT)
                    {
                        str7_1 = str7_1 + _projectname + "<br>";
                        HaveChecked = true;
                        isNoError = false;
                    }
                    if (BYCSYXJC_LJ != BYCSYXJC_YL + BYCSYXJC_SH + BYCSYXJC_BKGC + BYCSYXJC_ZC + BYCSYXJC_HJB + BYCSYXJC_XDB + BYCSYXJC_KDS + BYCSYXJC_QJ + BYCSYXJC_DX + BYCSYXJC_QT)
                    {
                        str8_1 = str8_1 + _projectname + "<br>";
                        HaveChecked = true;
                        isNoError = false;
                    }
                    if (HSRZYL_LJ != HSRZYL_YL + HSRZYL_SH + HSRZYL_BKGC + HSRZYL_ZC + HSRZYL_HJB + HSRZYL_XDB + HSRZYL_KDS + HSRZYL_QJ + HSRZYL_DX + HSRZYL_QT)
                    {
                        str9_1 = str9_1 + _projectname + "<br>";
                        HaveChecked = true;
                        isNoError = false;
                    }

                    // This is the last sum rule, for the HSNZYL columns, built the same way as the
                    // four above.
                    if (HSNZYL_LJ != (HSNZYL_YL + HSNZYL_SH + HSNZYL_BKGC + HSNZYL_ZC + HSNZYL_HJB + HSNZYL_XDB + HSNZYL_KDS + HSNZYL_QJ + HSNZYL_DX + HSNZYL_QT))
                    {
                        str10_1 = str10_1 + _projectname + "<br>";
                        HaveChecked = true;
                        isNoError = false;
                    }
                    if (HaveChecked)
                    {
                        HaveChecked = false;
                    }
                }
                // Reporting happens inside the project-found block, in rule order 1 to 10. Each
                // non-empty list is passed to CheckOut2 with its message, and WriteStr takes the
                // value that call returns.
                if (str1_1 != "" && str1_1 != null)
                {
                    this.WriteStr = this.CheckOut2(selectTime, "全油区年累积产油>上月不相符合", str1_1);
                }
                if (str2_1 != "" && str2_1 != null)
                {
                    this.WriteStr = this.CheckOut2(selectTime, "新井年累积产油>上月不相符合", str2_1);
                }
                if (str3_1 != "" && str3_1 != null)
                {
                    this.WriteStr = this.CheckOut2(selectTime, "新井压裂年累积产油>上月不相符合", str3_1);
                }
                if (str4_1 != "" && str4_1 != null)
                {
                    this.WriteStr = this.CheckOut2(selectTime, "老井措施合计年有效井次>上月不相符合", str4_1);
                }
                if (str5_1 != "" && str5_1 != null)
                {
                    this.WriteStr = this.CheckOut2(selectTime, "老井措施合计年累积产油>上月不相符合", str5_1);
                }
                if (str6_1 != "" && str6_1 != null)
                {
                    this.WriteStr = this.CheckOut2(selectTime, "老井措施合计总井次与后面报表合计数不等！", str6_1);
                }
                if (str7_1 != "" && str7_1 != null)
                {
                    this.WriteStr = this.CheckOut2(selectTime, "老井措施有效井次与后面报表合计数不等！", str7_1);
                }
                if (str8_1 != "" && str8_1 != null)
                {
                    this.WriteStr = this.CheckOut2(selectTime, "老井措施本月措施有效井次与后面报表合计数不等！", str8_1);
                }
                if (str9_1 != "" && str9_1 != null)
                {
                    this.WriteStr = this.CheckOut2(selectTime, "老井措施日增油量与后面报表合计数不等！", str9_1);
                }
                if (str10_1 != "" && str10_1 != null)
                {
                    this.WriteStr = this.CheckOut2(selectTime, "老井措施年增油量与后面报表合计数不等！", str10_1);
                }

                // No failures means every list is empty and no CheckOut2 call was made. Clearing
                // here drops the RepHead2 header, so the caller receives an empty string.
                if (isNoError)
                {
                    this.WriteStr = "";
                }
                dt.Clear();
            }
            #endregion
            // The returned value is empty when every check passed or no project was filed for the
            // month.
            return this.WriteStr;
        }
    }
}
