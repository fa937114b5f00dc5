/*
 * Runs monthly consistency checks on water-injection report data and builds an HTML warning string
 * for each check method. Each method reads the reporting period from Label8, derives a comparison
 * period with LastMon, lists the projects in the given view for the current period, and queries
 * each project's figures for both periods. Rules either require this month's well counts to equal
 * the earlier count plus new additions, require yearly cumulative figures not to fall below the
 * earlier period, or require a total to equal the sum of its breakdown columns in
 * RPT_OF_WATER_INJ_MON_2 and RPT_OF_WATER_INJ_MON_3. Results go into the shared WriteStr field,
 * which starts as a report header (RepHead or RepHead2), is reset to empty when no rule fails, and
 * is otherwise replaced through CheckOut or CheckOut2.
 */
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.OleDb;
using OPC.Utility;
using OPC.Entity;

namespace OPC.ShenPi
{
    public partial class _default : IPage
    {
        /// <summary>
        /// Checks a water-injection view in two passes and returns the HTML for WriteStr. The first
        /// pass covers only projects that have a PC_DATA_VERIFY row for the same period and checks
        /// well-count continuity. The second pass covers every project in the view and checks that
        /// cumulative injection figures do not drop and that three measures match their breakdown
        /// totals. Failing project names are grouped by rule, and each group is rendered with
        /// CheckOut2 after both passes.
        /// </summary>
        private string YTZSLGCSJB1_X(string RepName, string ViewName)
        {
            // State starts true and is never set back to true, so it stays true only if no project
            // fails any rule in either pass.
            bool WarnFlag = false, State = true;
            // Each non-empty accumulator holds the names of the projects that failed one rule,
            // each followed by "<br>"; str6, strr1 and strr2 belong to the first pass, and str1
            // through str5, strr5 and strr6 belong to the second pass.
            string str6 = "", strr = "", str1 = "", str2 = "", str3 = "", strr1 = "", strr2 = "", strr3 = "", strr4 = "",str4="",str5="",str7="",strr5="",strr6="";
            // WriteStr is a shared class member, so it is cleared here to stop a previous check's
            // output from leaking into this result.
            WriteStr = "";
            string StrSql, StrSql1;
            DataTable dSet1, wSet;
            int i;

            // The _1 suffix holds current-period values and the _0 suffix holds comparison-period
            // values; these whole-number counts come from nulltozero, while the decimal fields use
            // decimalnulltozero.
            int A1_1 = 0, A2_1 = 0, A3_1 = 0, A1_0 = 0, A2_0 = 0, A3_0 = 0;
            decimal A4_1 = 0, A5_1 = 0, A6_1 = 0, A7_1 = 0, A8_1 = 0, A9_1 = 0;
            decimal A4_0 = 0, A5_0 = 0, A6_0 = 0;
            decimal A1_2 = 0, A2_2 = 0, A3_2 = 0;
            // Each of A16 to A19 groups the breakdown parts of one measure: A16 covers CSZJC, A17
            // covers CSYXJC, A18 covers RZZS and A19 covers NZZSL, each split into SH, YL, BKGC
            // and GYZS from RPT_OF_WATER_INJ_MON_2.
            decimal A16_sh = 0;
            decimal A16_yl = 0;
            decimal A16_bkgc = 0;
            decimal A16_gyzs = 0;
            decimal A17_sh = 0;
            decimal A17_yl = 0;
            decimal A17_bkgc = 0;
            decimal A17_gyzs = 0;
            decimal A18_sh = 0;
            decimal A18_yl = 0;
            decimal A18_bkgc = 0;
            decimal A18_gyzs = 0;
            decimal A19_sh = 0;
            decimal A19_yl = 0;
            decimal A19_bkgc = 0;
            decimal A19_gyzs = 0;

            // The DX and QT parts of the same four measures come from RPT_OF_WATER_INJ_MON_3 and
            // are added into the same totals.
            decimal A16_dx = 0;
            decimal A16_qt = 0;
            decimal A17_dx = 0;
            decimal A17_qt = 0;
            decimal A18_dx = 0;
            decimal A18_qt = 0;
            decimal A19_dx = 0;
            decimal A19_qt = 0;

            // strr3 is the period value passed as the ny parameter for current-period queries, and
            // strr4 is what LastMon returns for it, used as ny for the comparison-period queries.
            strr3 = Label8.Text;
            strr4 = LastMon(strr3);

            // The join keeps only view rows whose trimmed project_name matches a PC_DATA_VERIFY
            // rpt_grp_name for the same ny, so projects without a verify entry skip the first pass
            // entirely; ViewName is concatenated into the SQL while the values are bound as
            // parameters.
            StrSql = " select project_name from " + ViewName + " a,PC_DATA_VERIFY b where trim(a.project_name)=trim(b.rpt_grp_name) and a.ny=b.ny and a.ny=?";
            // OleDb binds "?" placeholders by position, not by parameter name, so each
            // OleDbParameter array must list its values in the same order as the placeholders in
            // the SQL.
            wSet = DBAccess.ExecuteDataTable(connStr, System.Data.CommandType.Text, StrSql, new OleDbParameter[] { new OleDbParameter("ny", strr3) });
            if (wSet.Rows.Count > 0)
            {
                string str8 = "<a href='http://reports.example/ViewReport/viewreport.aspx?ReportName=ytgs/ytkf/rpt/dq_zsgc1.rpt&dbid=edm0'>"; 
                // The header is written only when the first query returns rows; if it returns
                // none, WriteStr stays empty until the CheckOut2 calls at the end.
                WriteStr = RepHead2(RepName,str8);
                for (i = 0; i <= wSet.Rows.Count - 1; i++)
                {
                    str7 = "";
                    // Trim(' ') removes only space characters, which matches the SQL trim() used
                    // to compare project_name in the follow-up queries.
                    strr = wSet.Rows[i][0].ToString().Trim(' ');
                    StrSql = " select zzjs,xjzzjs,xtzsjs,ljzz,xjzz,xjtz from " + ViewName + " a,PC_DATA_VERIFY b where trim(a.project_name)=trim(b.rpt_grp_name) and a.ny=b.ny and a.ny=? and trim(a.project_name)=?";
                    StrSql1 = " select zzjs,xjzzjs,xtzsjs,ljzz,xjzz,xjtz from " + ViewName + " a,PC_DATA_VERIFY b where trim(a.project_name)=trim(b.rpt_grp_name) and a.ny=b.ny and a.ny=? and trim(a.project_name)=?";
                    // Only the first returned row is read, so if a project and period have several
                    // matching rows, the others are ignored.
                    dSet1 = DBAccess.ExecuteDataTable(connStr, System.Data.CommandType.Text, StrSql, new OleDbParameter[] { new OleDbParameter("ny", strr3), new OleDbParameter("project_name", strr) });
                    if (dSet1.Rows.Count > 0)
                    {
                        // All six columns go through nulltozero, so a database null counts as 0.
                        A1_1 = nulltozero(dSet1.Rows[0]["zzjs"].ToString());
                        A2_1 = nulltozero(dSet1.Rows[0]["xjzzjs"].ToString());
                        A3_1 = nulltozero(dSet1.Rows[0]["xtzsjs"].ToString());
                        A4_1 = nulltozero(dSet1.Rows[0]["ljzz"].ToString());
                        A5_1 = nulltozero(dSet1.Rows[0]["xjzz"].ToString());
                        A6_1 = nulltozero(dSet1.Rows[0]["xjtz"].ToString());
                        dSet1.Clear();
                    }
                    // StrSql1 has the same text as StrSql, but it is bound to strr4, so it reads
                    // the same columns for the comparison period.
                    dSet1 = DBAccess.ExecuteDataTable(connStr, System.Data.CommandType.Text, StrSql1, new OleDbParameter[] { new OleDbParameter("ny", strr4), new OleDbParameter("project_name", strr) });
                    if (dSet1.Rows.Count > 0)
                    {
                        A1_0 = nulltozero(dSet1.Rows[0]["zzjs"].ToString());
                        A2_0 = nulltozero(dSet1.Rows[0]["xjzzjs"].ToString());
                        A3_0 = nulltozero(dSet1.Rows[0]["xtzsjs"].ToString());
                        dSet1.Clear();
                    }
                    else
                    {
                        // With no comparison-period row, the earlier counts are zero, so the rule
                        // becomes this period's count equals this period's addition; for example,
                        // zzjs 3 passes only if ljzz is also 3.
                        A1_0 = 0; A2_0 = 0; A3_0 = 0;
                    }

                    // This is the continuity rule: if the earlier zzjs is 10 and this period's
                    // ljzz is 2, this period's zzjs must be exactly 12, and a value such as 13
                    // adds the project to str6.
                    if (A1_1 != A1_0 + A4_1)
                    {
                        str6 = str6 + strr + "<br>";
                        WarnFlag = true;
                        State = false;
                    }
                    // The same continuity rule for xjzzjs, checked against the earlier xjzzjs plus
                    // this period's xjzz, with failures collected in strr1.
                    if (A2_1 != A2_0 + A5_1)
                    {
                        strr1 = strr1 + strr + "<br>";
                        WarnFlag = true;
                        State = false;
                    }
                    // The same continuity rule for xtzsjs, checked against the earlier xtzsjs plus
                    // this period's xjtz, with failures collected in strr2.
                    if (A3_1 != A3_0 + A6_1)
                    {
                        strr2 = strr2 + strr + "<br>";
                        WarnFlag = true;
                        State = false;
                    }
                }
                wSet.Clear();
            }
            // The second pass lists every project in the view for this period without the
            // PC_DATA_VERIFY join, so projects skipped in the first pass are still checked here.
            StrSql = " select project_name from " + ViewName + " a where a.ny=?";
            wSet = DBAccess.ExecuteDataTable(connStr, System.Data.CommandType.Text, StrSql, new OleDbParameter[] { new OleDbParameter("ny", strr3) });
            if (wSet.Rows.Count > 0)
            {               
                WarnFlag = false;

                for (i = 0; i <= wSet.Rows.Count - 1; i++)
                {
                    strr = wSet.Rows[i][0].ToString().Trim(' ');
                    // The current-period query reads the three yearly cumulative injection columns
                    // plus the three measures (CSZJC, CSYXJC, RZZS) that are later checked against
                    // their breakdowns.
                    StrSql = " select DYNLZSL,TZZJNZSL,NZZSL,CSZJC,CSYXJC,RZZS from " + ViewName + "  where ny=? and trim(project_name)=?";
                    // The comparison-period query needs only the three cumulative columns, because
                    // only those are compared across periods.
                    StrSql1 = " select DYNLZSL,TZZJNZSL,NZZSL from " + ViewName + " where ny=? and trim(project_name)=?";
                    dSet1 = DBAccess.ExecuteDataTable(connStr, System.Data.CommandType.Text, StrSql, new OleDbParameter[] { new OleDbParameter("ny", strr3), new OleDbParameter("project_name", strr) });
                    if (dSet1.Rows.Count > 0)
                    {
                        A1_2 = decimalnulltozero(dSet1.Rows[0]["DYNLZSL"].ToString());
                        A2_2 = decimalnulltozero(dSet1.Rows[0]["TZZJNZSL"].ToString());
                        A3_2 = decimalnulltozero(dSet1.Rows[0]["NZZSL"].ToString());
                        A7_1 = decimalnulltozero(dSet1.Rows[0]["CSZJC"].ToString());
                        A8_1 = decimalnulltozero(dSet1.Rows[0]["CSYXJC"].ToString());
                        A9_1 = decimalnulltozero(dSet1.Rows[0]["RZZS"].ToString());

                        dSet1.Clear();
                    }
                    dSet1 = DBAccess.ExecuteDataTable(connStr, System.Data.CommandType.Text, StrSql1, new OleDbParameter[] { new OleDbParameter("ny", strr4), new OleDbParameter("project_name", strr) });
                    if (dSet1.Rows.Count > 0)
                    {
                        A4_0 = decimalnulltozero(dSet1.Rows[0]["DYNLZSL"].ToString());
                        A5_0 = decimalnulltozero(dSet1.Rows[0]["TZZJNZSL"].ToString());
                        A6_0 = decimalnulltozero(dSet1.Rows[0]["NZZSL"].ToString());

                        dSet1.Clear();
                    }
                    else
                    {
                        // With no comparison-period row, the earlier cumulatives are zero, so the
                        // non-decreasing checks below pass for any non-negative current value.
                        A4_0 = 0; A5_0 = 0; A6_0 = 0;
                    }
                    // Breakdown table 2 supplies four parts (SH, YL, BKGC, GYZS) for each of the
                    // four measures, keyed by the same ny and trimmed project_name as the view.
                    StrSql1 = " SELECT CSZJC_SH,CSZJC_YL,CSZJC_BKGC,CSZJC_GYZS, CSYXJC_SH,CSYXJC_YL,CSYXJC_BKGC,CSYXJC_GYZS,RZZS_SH,RZZS_YL,RZZS_BKGC,RZZS_GYZS,NZZSL_SH,NZZSL_YL,NZZSL_BKGC,NZZSL_GYZS from RPT_OF_WATER_INJ_MON_2 a where a.ny=? and trim(a.project_name)=?";
                    dSet1 = DBAccess.ExecuteDataTable(connStr, System.Data.CommandType.Text, StrSql1, new OleDbParameter[] { new OleDbParameter("ny", strr3), new OleDbParameter("project_name", strr) });
                    if (dSet1.Rows.Count > 0)
                    {
                        
                        A16_sh = decimalnulltozero(dSet1.Rows[0]["CSZJC_SH"].ToString());
                        A16_yl = decimalnulltozero(dSet1.Rows[0]["CSZJC_YL"].ToString());
                        A16_bkgc = decimalnulltozero(dSet1.Rows[0]["CSZJC_BKGC"].ToString());
                        A16_gyzs = decimalnulltozero(dSet1.Rows[0]["CSZJC_GYZS"].ToString());
                        A17_sh = decimalnulltozero(dSet1.Rows[0]["CSYXJC_SH"].ToString());
                        A17_yl = decimalnulltozero(dSet1.Rows[0]["CSYXJC_YL"].ToString());
                        A17_bkgc = decimalnulltozero(dSet1.Rows[0]["CSYXJC_BKGC"].ToString());
                        A17_gyzs = decimalnulltozero(dSet1.Rows[0]["CSYXJC_GYZS"].ToString());
                        A18_sh = decimalnulltozero(dSet1.Rows[0]["RZZS_SH"].ToString());
                        A18_yl = decimalnulltozero(dSet1.Rows[0]["RZZS_YL"].ToString());
                        A18_bkgc = decimalnulltozero(dSet1.Rows[0]["RZZS_BKGC"].ToString());
                        A18_gyzs = decimalnulltozero(dSet1.Rows[0]["RZZS_GYZS"].ToString());
                        A19_sh = decimalnulltozero(dSet1.Rows[0]["NZZSL_SH"].ToString());
                        A19_yl = decimalnulltozero(dSet1.Rows[0]["NZZSL_YL"].ToString());
                        A19_bkgc = decimalnulltozero(dSet1.Rows[0]["NZZSL_BKGC"].ToString());
                        A19_gyzs = decimalnulltozero(dSet1.Rows[0]["NZZSL_GYZS"].ToString());
                        dSet1.Clear();
                    }
                    else
                    {
                        // When a project has no breakdown row, all its parts are zero, so any
                        // non-zero current total fails the matching sum rule.
                        A16_sh = 0; A16_yl = 0; A16_bkgc = 0; A16_gyzs = 0;
                        A17_sh = 0; A17_yl = 0; A17_bkgc = 0; A17_gyzs = 0;
                        A18_sh = 0; A18_yl = 0; A18_bkgc = 0; A18_gyzs = 0;
                        A19_sh = 0; A19_yl = 0; A19_bkgc = 0; A19_gyzs = 0;
                    }

                        // Breakdown table 3 supplies the remaining DX and QT parts, so both
                        // breakdown tables are needed to make up each full total.
                        StrSql1 = "SELECT CSZJC_DX,CSZJC_QT,CSYXJC_DX,CSYXJC_QT,RZZS_DX,RZZS_QT,NZZSL_DX,NZZSL_QT from RPT_OF_WATER_INJ_MON_3 a where a.ny=? and trim(a.project_name)=?";
                        dSet1 = DBAccess.ExecuteDataTable(connStr, System.Data.CommandType.Text, StrSql1, new OleDbParameter[] { new OleDbParameter("ny", strr3), new OleDbParameter("project_name", strr) });
                        if (dSet1.Rows.Count > 0)
                        {
                            A16_dx = decimalnulltozero(dSet1.Rows[0]["CSZJC_DX"].ToString());
                            A16_qt = decimalnulltozero(dSet1.Rows[0]["CSZJC_QT"].ToString());
                            A17_dx = decimalnulltozero(dSet1.Rows[0]["CSYXJC_DX"].ToString());
                            A17_qt = decimalnulltozero(dSet1.Rows[0]["CSYXJC_QT"].ToString());
                            A18_dx = decimalnulltozero(dSet1.Rows[0]["RZZS_DX"].ToString());
                            A18_qt = decimalnulltozero(dSet1.Rows[0]["RZZS_QT"].ToString());
                            A19_dx = decimalnulltozero(dSet1.Rows[0]["NZZSL_DX"].ToString());
                            A19_qt = decimalnulltozero(dSet1.Rows[0]["NZZSL_QT"].ToString());
                            dSet1.Clear();
                        }
                        else
                        {
                            A16_dx = 0; A16_qt = 0; A17_dx = 0; A17_qt = 0;
                            A18_dx = 0; A18_qt = 0; A19_dx = 0; A19_qt = 0;
                        }

                        

                    // Cumulative yearly figures must not shrink; for example, a DYNLZSL of 500
                    // this period against 520 in the comparison period adds the project to str1,
                    // while an equal value passes.
                    if (A1_2 < A4_0)
                    {
                        str1 = str1 + strr + "<br>";
                        WarnFlag = true;
                        State = false;
                    }
                    if (A2_2 < A5_0)
                    {
                        str2 = str2 + strr + "<br>";
                        WarnFlag = true;
                        State = false;
                    }
                    if (A3_2 < A6_0)
                    {
                        str3 = str3 + strr + "<br>";
                        WarnFlag = true;
                        State = false;
                    }
                    // The total must equal all six parts exactly; for example, a CSZJC of 10
                    // passes with parts 3, 2, 1, 1, 2 and 1, but fails if the DX part in table 3
                    // is missing and counted as 0.
                    if (A7_1 != A16_sh + A16_yl + A16_gyzs+A16_bkgc+A16_dx+A16_qt)
                    {
                        str4 = str4 + strr + "<br>";
                        WarnFlag = true;
                        State = false;
                    }
                    if (A8_1 != A17_sh + A17_yl +A17_gyzs +A17_bkgc+A17_dx+A17_qt)
                    {
                        str5 = str5 + strr + "<br>";
                        WarnFlag = true;
                        State = false;
                    }
                    if (A9_1 != A18_sh + A18_yl  +A18_gyzs +A18_bkgc+A18_dx+A18_qt)
                    {
                        strr5 = strr5 + strr + "<br>";
                        WarnFlag = true;
                        State = false;
                    }
                    // The NZZSL total used here is A3_2, read from the view in this pass, compared
                    // with its six parts from the two breakdown tables.
                    if (A3_2 != A19_sh + A19_yl +A19_gyzs +A19_bkgc+A19_dx+A19_qt)
                    {
                        strr6 = strr6 + strr + "<br>";
                        WarnFlag = true;
                        State = false;
                    }
                    if (WarnFlag == true && str7 != "")
                    {
                        WarnFlag = false;
                    }
                    // This clears WriteStr after the last project only when no rule has failed in
                    // either pass, so a fully passing run returns an empty string instead of just
                    // the header.
                    if (State == true && i == wSet.Rows.Count - 1)
                        WriteStr = "";
                }
                wSet.Clear();
            }
            // Each rule whose accumulator is non-empty has CheckOut2 called with the period, the
            // rule text and the project list, and the result is assigned to WriteStr in the order
            // the rules are written here.
            if (str6 != "" && str6 != null)
                WriteStr = CheckOut2(strr3, "不符合规则：本月老井转注水井数=上月老井转注水井数+新增老井转注水井数", str6);
            if (strr1 != "" && strr1 != null)
                WriteStr = CheckOut2(strr3, "不符合规则：本月新井转注水井数=上月新井转注水井数+新增新井转注水井数", strr1);
            if (strr2 != "" && strr2 != null)
                WriteStr = CheckOut2(strr3, "不符合规则：本月新井投注水井数=上月新井投注水井数+新增新井投注水井数", strr2);

            if (str1 != "" && str1 != null)
                WriteStr = CheckOut2(strr3, "不符合规则：全油田累积年注入>上月", str1);
            if (str2 != "" && str2 != null)
                WriteStr = CheckOut2(strr3, "不符合规则：本年新投、转注井累积年注入>上月", str2);
            if (str3 != "" && str3 != null)
                WriteStr = CheckOut2(strr3, "不符合规则：老井增注措施合计累积年注入>上月", str3);
            if (str4 != "" && str4 != null)
                WriteStr = CheckOut2(strr3, "不符合规则：老井增注总井次与后面报表之和不相等", str4);
            if (str5 != "" && str5 != null)
                WriteStr = CheckOut2(strr3, "不符合规则：老井措施有效井次与后面报表之和不相等", str5);
            if (strr5 != "" && strr5 != null)
                WriteStr = CheckOut2(strr3, "不符合规则：老井措施日增注水量与后面报表之和不相等", strr5);
            if (strr6 != "" && strr6 != null)
                WriteStr = CheckOut2(strr3, "不符合规则：老井措施年累计注水量与后面报表之和不相等", strr6);
            // If every accumulator is empty, the returned value is either the header or the empty
            // string set at the end of the second pass.
            return WriteStr;
        }
        /// <summary>
        /// Checks, for each project in the view, that eight yearly cumulative measures for the
        /// current period do not fall below the comparison period. Unlike the grouped variant, the
        /// messages are built per project: each failing project's rule texts are joined in strr and
        /// passed to CheckOut together with that project's name. The header comes from RepHead and
        /// is dropped if no project fails.
        /// </summary>
        private string YTZSLGCSJB2(string RepName, string ViewName)
        {
            bool WarnFlag = false, State = true;
            string strr = "", StrSql, StrSql8, StrSql9;
            DataTable dSet1, wSet;
            decimal A16_sh = 0, A16_yl = 0, A16_bkgc = 0, A16_gyzs = 0;
            decimal A17_sh = 0, A17_yl = 0, A17_bkgc = 0, A17_gyzs = 0;
            decimal A18_sh = 0, A18_yl = 0, A18_bkgc = 0, A18_gyzs = 0;
            decimal A19_sh = 0, A19_yl = 0, A19_bkgc = 0, A19_gyzs = 0;

            string strr3, strr4;


            // The current period comes from Label8, and LastMon derives the comparison period from
            // it, in the same way as the other checks.
            strr3 = Label8.Text;
            strr4 = LastMon(strr3);

            WriteStr = "";
            StrSql = " select project_name from " + ViewName + " where ny=?";
            wSet = DBAccess.ExecuteDataTable(connStr, System.Data.CommandType.Text, StrSql, new OleDbParameter[] { new OleDbParameter("ny", strr3) });
            if (wSet.Rows.Count > 0)
            {

                string str8 = "<a href='http://reports.example/ViewReport/viewreport.aspx?ReportName=ytgs/ytkf/rpt/dq_zsgc2.rpt&dbid=edm0'>"; 

                // The header is set only when the view has rows for this period; otherwise the
                // method returns the empty string.
                WriteStr = RepHead(RepName,str8);

                for (int i = 0; i <= wSet.Rows.Count - 1; i++)
                {
                    // strr is cleared for each project so that one project's rule texts are never
                    // carried into the next project's CheckOut call.
                    strr = "";
                    string str1 = wSet.Rows[i][0].ToString().Trim(' ');
                    // The current-period values go into the _sh and _yl fields, while the _bkgc
                    // and _gyzs fields of the same group hold the comparison-period values; for
                    // example, A16_sh is CSYXJC_SH now and A16_bkgc is CSYXJC_SH earlier.
                    StrSql8 = "select CSYXJC_SH,NZZSL_SH,CSYXJC_YL,NZZSL_YL,CSYXJC_GYZS,NZZSL_GYZS,CSYXJC_BKGC,NZZSL_BKGC from  " + ViewName + " where ny=? and trim(project_name)=?";
                    dSet1 = DBAccess.ExecuteDataTable(connStr, System.Data.CommandType.Text, StrSql8, new OleDbParameter[] { new OleDbParameter("ny", strr3), new OleDbParameter("project_name", str1) });
                    if (dSet1.Rows.Count > 0)
                    {
                        A16_sh = decimalnulltozero(dSet1.Rows[0]["CSYXJC_SH"].ToString());
                        A16_yl = decimalnulltozero(dSet1.Rows[0]["NZZSL_SH"].ToString());
                        A17_sh = decimalnulltozero(dSet1.Rows[0]["CSYXJC_YL"].ToString());
                        A17_yl = decimalnulltozero(dSet1.Rows[0]["NZZSL_YL"].ToString());
                        A18_sh = decimalnulltozero(dSet1.Rows[0]["CSYXJC_GYZS"].ToString());
                        A18_yl = decimalnulltozero(dSet1.Rows[0]["NZZSL_GYZS"].ToString());
                        A19_sh = decimalnulltozero(dSet1.Rows[0]["CSYXJC_BKGC"].ToString());
                        A19_yl = decimalnulltozero(dSet1.Rows[0]["NZZSL_BKGC"].ToString());
                        dSet1.Clear();
                    }
                    StrSql9 = "select CSYXJC_SH,NZZSL_SH,CSYXJC_YL,NZZSL_YL,CSYXJC_GYZS,NZZSL_GYZS,CSYXJC_BKGC,NZZSL_BKGC from " + ViewName + " where ny=? and trim(project_name)=?";
                    // The same eight columns are read for the comparison period, with each column
                    // mapped to the partner field of its current-period value.
                    dSet1 = DBAccess.ExecuteDataTable(connStr, System.Data.CommandType.Text, StrSql9, new OleDbParameter[] { new OleDbParameter("ny", strr4), new OleDbParameter("project_name", str1) });
                    if (dSet1.Rows.Count > 0)
                    {
                        A16_bkgc = decimalnulltozero(dSet1.Rows[0]["CSYXJC_SH"].ToString());
                        A16_gyzs = decimalnulltozero(dSet1.Rows[0]["NZZSL_SH"].ToString());
                        A17_bkgc = decimalnulltozero(dSet1.Rows[0]["CSYXJC_YL"].ToString());
                        A17_gyzs = decimalnulltozero(dSet1.Rows[0]["NZZSL_YL"].ToString());
                        A18_bkgc = decimalnulltozero(dSet1.Rows[0]["CSYXJC_GYZS"].ToString());
                        A18_gyzs = decimalnulltozero(dSet1.Rows[0]["NZZSL_GYZS"].ToString());
                        A19_bkgc = decimalnulltozero(dSet1.Rows[0]["CSYXJC_BKGC"].ToString());
                        A19_gyzs = decimalnulltozero(dSet1.Rows[0]["NZZSL_BKGC"].ToString());
                        dSet1.Clear();
                    }
                    else
                    {
                        // With no comparison-period row, every earlier value is zero, so
                        // non-negative current values pass all eight checks.
                        A16_bkgc = 0; A16_gyzs = 0; A17_bkgc = 0; A17_gyzs = 0;
                        A18_bkgc = 0; A18_gyzs = 0; A19_bkgc = 0; A19_gyzs = 0;
                    }
                    // Each check compares one column across the two periods; for example,
                    // CSYXJC_SH of 4 now against 5 earlier fails, and its rule text starts strr.
                    if (A16_sh < A16_bkgc)
                    {
                        strr = "不符合规则：老井大修年累有效井次>上月<br> ";
                        WarnFlag = true;
                        State = false;
                    }
                    if (A16_yl < A16_gyzs)
                    {
                        strr += " 不符合规则：老井大修年累增油>上月<br>";
                        WarnFlag = true;
                        State = false;
                    }
                    if (A17_sh < A17_bkgc)
                    {
                        strr += "不符合规则：老井其他措施累有效井次>上月<br>";
                        WarnFlag = true;
                        State = false;
                    }
                    if (A17_yl < A17_gyzs)
                    {
                        strr += " 不符合规则：老井其他措施年累增油>上月<br>";
                        WarnFlag = true;
                        State = false;
                    }
                    if (A18_sh < A18_bkgc)
                    {
                        strr += " 不符合规则：老井放大油嘴年有效井次>上月<br>";
                        WarnFlag = true;
                        State = false;
                    }
                    if (A18_yl < A18_gyzs)
                    {
                        strr += "不符合规则：老井放大油嘴年累积增油>上月<br>";
                        WarnFlag = true;
                        State = false;
                    }
                    if (A19_sh < A19_bkgc)
                    {
                        strr += " 不符合规则：老井调参有效井次>上月<br>";
                        WarnFlag = true;
                        State = false;
                    }
                    if (A19_yl < A19_gyzs)
                    {
                        strr += " 不符合规则：老井调参年累积增油>上月<br>";
                        WarnFlag = true;
                        State = false;
                    }

                    // CheckOut is called once per failing project with the period, the project
                    // name and that project's joined rule texts, and its result replaces WriteStr.
                    if (WarnFlag == true)
                    {
                        WriteStr = CheckOut(strr3, str1, strr);
                        WarnFlag = false;
                    }
                }
                // State stays true only if no project failed any rule, and in that case the header
                // is discarded so the method returns an empty string.
                if (State == true)
                    WriteStr = "";
                wSet.Clear();
            }
            return WriteStr;
        }
        /// <summary>
        /// Applies the same eight cross-period non-decreasing checks as YTZSLGCSJB2 to the same
        /// view columns. The output differs: failing project names are collected for each rule
        /// across all projects, and CheckOut2 is called once per rule after the loop. The header
        /// comes from RepHead2.
        /// </summary>
        private string YTZSLGCSJB2_X(string RepName, string ViewName)
        {
            bool WarnFlag = false, State = true;
            string StrSql2, StrSql3, str1, str2 = "", str3 = "",str4="",str5="",str6="",str7="",str8="",str9="";
            DataTable dSet1, wSet;
            decimal A16_sh=0, A16_yl=0;
            decimal A17_sh = 0, A17_yl = 0;
            decimal A18_sh = 0, A18_yl = 0;
            decimal A19_sh = 0, A19_yl = 0;
            decimal A20_sh = 0, A20_yl = 0;
            decimal A21_sh = 0, A21_yl = 0;
            decimal A22_sh = 0, A22_yl = 0;
            decimal A23_sh = 0, A23_yl = 0;

            string strr3, strr4;


            strr3 = Label8.Text;
            strr4 = LastMon(strr3);

            WriteStr = "";
            StrSql2 = " select project_name from " + ViewName + " where ny=?";
            wSet = DBAccess.ExecuteDataTable(connStr, System.Data.CommandType.Text, StrSql2, new OleDbParameter[] { new OleDbParameter("ny", strr3) });
            if (wSet.Rows.Count > 0)
            {
                string str11 = "<a href='http://reports.example/ViewReport/viewreport.aspx?ReportName=ytgs/ytkf/rpt/dq_zsgc2.rpt&dbid=edm0'>"; 
                // The header is written only when the view has projects for this period; the
                // CheckOut2 calls after the loop can still replace it.
                WriteStr = RepHead2(RepName,str11);
                for (int i = 0; i <= wSet.Rows.Count - 1; i++)
                {
                    str1 = wSet.Rows[i][0].ToString().Trim(' ');
                    // A16 to A19 hold current-period values and A20 to A23 hold the matching
                    // comparison-period values; the _sh field takes the CSYXJC column and the _yl
                    // field takes the NZZSL column of each pair.
                    StrSql3 = "select CSYXJC_SH,NZZSL_SH,CSYXJC_YL,NZZSL_YL,CSYXJC_GYZS,NZZSL_GYZS,CSYXJC_BKGC,NZZSL_BKGC from  " + ViewName + " where ny=? and trim(project_name)=?";
                    dSet1 = DBAccess.ExecuteDataTable(connStr, System.Data.CommandType.Text, StrSql3, new OleDbParameter[] { new OleDbParameter("ny", strr3), new OleDbParameter("project_name", str1) });
                    if (dSet1.Rows.Count > 0)
                    {
                        A16_sh = decimalnulltozero(dSet1.Rows[0]["CSYXJC_SH"].ToString());
                        A16_yl = decimalnulltozero(dSet1.Rows[0]["NZZSL_SH"].ToString());
                        A17_sh = decimalnulltozero(dSet1.Rows[0]["CSYXJC_YL"].ToString());
                        A17_yl = decimalnulltozero(dSet1.Rows[0]["NZZSL_YL"].ToString());
                        A18_sh = decimalnulltozero(dSet1.Rows[0]["CSYXJC_GYZS"].ToString());
                        A18_yl = decimalnulltozero(dSet1.Rows[0]["NZZSL_GYZS"].ToString());
                        A19_sh = decimalnulltozero(dSet1.Rows[0]["CSYXJC_BKGC"].ToString());
                        A19_yl = decimalnulltozero(dSet1.Rows[0]["NZZSL_BKGC"].ToString());
                        dSet1.Clear();
                    }
                    StrSql3 = "select CSYXJC_SH,NZZSL_SH,CSYXJC_YL,NZZSL_YL,CSYXJC_GYZS,NZZSL_GYZS,CSYXJC_BKGC,NZZSL_BKGC from " + ViewName + " where ny=? and trim(project_name)=?";
                    // This query uses the same SQL text as the current-period query, but binds
                    // strr4, so it reads the comparison period.
                    dSet1 = DBAccess.ExecuteDataTable(connStr, System.Data.CommandType.Text, StrSql3, new OleDbParameter[] { new OleDbParameter("ny", strr4), new OleDbParameter("project_name", str1) });
                    if (dSet1.Rows.Count > 0)
                    {
                        
                        A20_sh = decimalnulltozero(dSet1.Rows[0]["CSYXJC_SH"].ToString());
                        A20_yl = decimalnulltozero(dSet1.Rows[0]["NZZSL_SH"].ToString());
                        A21_sh = decimalnulltozero(dSet1.Rows[0]["CSYXJC_YL"].ToString());
                        A21_yl = decimalnulltozero(dSet1.Rows[0]["NZZSL_YL"].ToString());
                        A22_sh = decimalnulltozero(dSet1.Rows[0]["CSYXJC_GYZS"].ToString());
                        A22_yl = decimalnulltozero(dSet1.Rows[0]["NZZSL_GYZS"].ToString());
                        A23_sh = decimalnulltozero(dSet1.Rows[0]["CSYXJC_BKGC"].ToString());
                        A23_yl = decimalnulltozero(dSet1.Rows[0]["NZZSL_BKGC"].ToString());
                        dSet1.Clear();
                    }
                    else
                    {
                        // With no comparison-period row, the earlier values are zero, so every
                        // non-negative current value passes.
                        A20_sh = 0; A20_yl = 0; A21_sh = 0; A21_yl = 0;
                        A22_sh = 0; A22_yl = 0; A23_sh = 0; A23_yl = 0;
                    }
                   
                        // Each pair is checked separately; for example, a current NZZSL_GYZS of 90
                        // against 100 earlier adds the project name to str7 only, leaving the
                        // other lists unchanged.
                        if (A16_sh < A20_sh)
                        {
                            str2 = str2 + str1 + "<br> ";
                            WarnFlag = true;
                            State = false;
                        }
                        if (A16_yl < A20_yl)
                        {
                            str3 = str3 + str1 + "<br> ";
                            WarnFlag = true;
                            State = false;
                        }
                        if (A17_sh < A21_sh)
                        {
                            str4 = str4 + str1 + "<br> ";
                            WarnFlag = true;
                            State = false;
                        }
                        if (A17_yl < A21_yl)
                        {
                            str5 = str5 + str1 + "<br> ";
                            WarnFlag = true;
                            State = false;
                        }
                        if (A18_sh < A22_sh)
                        {
                            str6 = str6 + str1 + "<br> ";
                            WarnFlag = true;
                            State = false;
                        }
                        if (A18_yl < A22_yl)
                        {
                            str7 = str7 + str1 + "<br> ";
                            WarnFlag = true;
                            State = false;
                        }
                        if (A19_sh < A23_sh)
                        {
                            str8 = str8 + str1 + "<br> ";
                            WarnFlag = true;
                            State = false;
                        }
                        if (A19_yl < A23_yl)
                        {
                            str9 = str9 + str1 + "<br> ";
                            WarnFlag = true;
                            State = false;
                        }
                        if (WarnFlag == true)
                        {
                            WarnFlag = false;
                        }
                    
                }
                // Clearing WriteStr when nothing failed means a passing check returns an empty
                // string rather than a header with no findings.
                if (State == true)
                {
                    WriteStr = "";
                }
                wSet.Clear();
            }
            // Each non-empty per-rule list is passed to CheckOut2 with the period and the rule
            // text, and the result is assigned to WriteStr in the order written here.
            if (str2 != "" && str2 != null)
                WriteStr = CheckOut2(strr3, "不符合规则：老井大修年累有效井次>上月", str2);
            if (str3 != "" && str3 != null)
                WriteStr = CheckOut2(strr3, "不符合规则：老井大修年累增油>上月", str3);
            if (str4 != "" && str4 != null)
                WriteStr = CheckOut2(strr3, "不符合规则：老井其他措施累有效井次>上月", str4);
            if (str5 != "" && str5 != null)
                WriteStr = CheckOut2(strr3, "不符合规则：老井其他措施年累增油>上月", str5);
            if (str6 != "" && str6 != null)
                WriteStr = CheckOut2(strr3, "不符合规则：老井放大油嘴年有效井次>上月", str6);
            if (str7 != "" && str7 != null)
                WriteStr = CheckOut2(strr3, "不符合规则：老井放大油嘴年累积增油>上月", str7);

            if (str8 != "" && str8 != null)
                WriteStr = CheckOut2(strr3, "不符合规则：老井调参有效井次>上月", str8);
            if (str9 != "" && str9 != null)
                WriteStr = CheckOut2(strr3, "不符合规则：老井调参年累积增油>上月", str9);
            // The result is the empty string, the header, or the output of the last CheckOut2 call
            // reached.
            return WriteStr;
        }
    }
}
