/*
 * Checks one month's enhanced oil recovery figures for every project listed in a view and builds a
 * report of rule failures, or returns an empty string if every project passes. The method reads
 * the check month from Label8, lists the projects in ViewName for that month, and then runs five
 * queries per project: the current month and the month from LastMon on ViewName, plus the same
 * month on RPT_OF_OIL_ENHANCE_MONTH_2, _3 and _4. Failure text is built in the WriteStr field,
 * starting from the RepHead header and then taking the value CheckOut returns for each failing
 * project.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using OPC.Entity;
using OPC.Utility;
using System.Data.OleDb;

//提高采收率数据审核
namespace OPC.ShenPi
{
    public partial class _default : IPage
    {
        /// <summary>
        /// 月提高采收率数据表1核实
        /// </summary>
        private string YTCYLGCSJB1(string RepName, string ViewName)
        {
            // Set per project as soon as any rule fails and cleared after that project's messages
            // go through CheckOut.
            Boolean isflag = false;
            // Stays true only if no project fails any rule; it decides at the end whether the
            // report is kept or emptied.
            Boolean isflag_res = true;
            string sql;   
            string sql1; 
            string CheckDate;
            string CheckDate_before1;
            string sql_1 = "";
            string sql_w;
            string sql_y;
            string project_name;
            // Cumulative totals for the check month and, in the _before1 variables, for the month
            // given by LastMon; they are compared to catch totals that fall.
            decimal WQMDYHSNLJCYL = 0;
            decimal WQMDYHSNLJCYL_before1 = 0;
            decimal WQMXJHSNCYL_XJLJ = 0;
            decimal WQMXJHSNCYL_XJLJ_before1 = 0;
            decimal WQMXJHSNCYL_YLLJ = 0;
            decimal WQMXJHSNCYL_YLLJ_before1 = 0;
            decimal WQMCSYXJC_LJ = 0;
            decimal WQMCSYXJC_LJ_before1 = 0;
            decimal WQMHSNZYL_LJ = 0;
            decimal WQMHSNZYL_LJ_before1 = 0;
            decimal WQMBYCSYXJC_LJ = 0;
            decimal WQMCSZJC_LJ = 0;
            decimal WQMHSRZYL_LJ = 0;

            // Breakdown values from RPT_OF_OIL_ENHANCE_MONTH_2 (the YL, SH, BKGC and ZC columns),
            // one group of four for each of the five checked measures.
            decimal WQMCSZJC_CYL = 0;
            decimal WQMCSZJC_SHJL = 0;
            decimal WQMCSZJC_SGJL = 0;
            decimal WQMCSZJC_ZJL = 0;
            decimal WQMCSYXJC_CYL = 0;
            decimal WQMCSYXJC_SHJL = 0;
            decimal WQMCSYXJC_SGJL = 0;
            decimal WQMCSYXJC_ZJL = 0;
            decimal WQMBYCSYXJC_CYL = 0;
            decimal WQMBYCSYXJC_SHJL = 0;
            decimal WQMBYCSYXJC_SGJL = 0;
            decimal WQMBYCSYXJC_ZJL = 0;
            decimal WQMHSRZYL_CYL = 0;
            decimal WQMHSRZYL_SHJL = 0;
            decimal WQMHSRZYL_SGJL = 0;
            decimal WQMHSRZYL_ZJL = 0;
            decimal WQMHSNZYL_CYL = 0;
            decimal WQMHSNZYL_SHJL = 0;
            decimal WQMHSNZYL_SGJL = 0;
            decimal WQMHSNZYL_ZJL = 0;
            // Breakdown values from RPT_OF_OIL_ENHANCE_MONTH_3 (HJB, XDB, KDS and QJ columns) for
            // the same five measures.
            decimal WQMCSZJC_HJBAFFERENT = 0;
            decimal WQMCSZJC_XDBAFFERENT = 0;
            decimal WQMCSZJC_KDSAFFERENT = 0;
            decimal WQMCSZJC_QJAFFERENT = 0;
            decimal WQMCSYXJC_HJBAFFERENT = 0;
            decimal WQMCSYXJC_XDBAFFERENT = 0;
            decimal WQMCSYXJC_KDSAFFERENT = 0;
            decimal WQMCSYXJC_QJAFFERENT = 0;
            decimal WQMBYCSYXJC_HJBAFFERENT = 0;
            decimal WQMBYCSYXJC_XDBAFFERENT = 0;
            decimal WQMBYCSYXJC_KDSAFFERENT = 0;
            decimal WQMBYCSYXJC_QJAFFERENT = 0;
            decimal WQMHSRZYL_HJBAFFERENT = 0;
            decimal WQMHSRZYL_XDBAFFERENT = 0;
            decimal WQMHSRZYL_KDSAFFERENT = 0;
            decimal WQMHSRZYL_QJAFFERENT = 0;
            decimal WQMHSNZYL_HJBAFFERENT = 0;
            decimal WQMHSNZYL_XDBAFFERENT = 0;
            decimal WQMHSNZYL_KDSAFFERENT = 0;
            decimal WQMHSNZYL_QJAFFERENT = 0;
            // Breakdown values from RPT_OF_OIL_ENHANCE_MONTH_4 (DX and QT columns); with the two
            // groups above they make ten parts per measure.
            decimal WQMCSZJC_DXAFFERENT = 0;
            decimal WQMCSZJC_QTAFFERENT = 0;
            decimal WQMCSYXJC_DXAFFERENT = 0;
            decimal WQMCSYXJC_QTAFFERENT = 0;
            decimal WQMBYCSYXJC_DXAFFERENT = 0;
            decimal WQMBYCSYXJC_QTAFFERENT = 0;
            decimal WQMHSRZYL_DXAFFERENT = 0;
            decimal WQMHSRZYL_QTAFFERENT = 0;
            decimal WQMHSNZYL_DXAFFERENT = 0;
            decimal WQMHSNZYL_QTAFFERENT = 0;

            // The check month is whatever text the page label holds, and every query binds this
            // exact string to ny.
            CheckDate = Label8.Text;
            // The previous period's ny value comes from LastMon, and only the five ViewName totals
            // are looked up for it.
            CheckDate_before1 = LastMon(CheckDate);
            // WriteStr is a shared field, so it is reset here to keep text from an earlier call
            // out of this result.
            WriteStr = "";

            DataTable dt, dt3;
            // ViewName picks the source view, and every project it has for the check month is
            // examined once.
            sql1 = "select project_name from " + ViewName + " where ny=?";
            // OleDb binds "?" placeholders by position, so the single parameter fills ny.
            dt3 = DBAccess.ExecuteDataTable(connStr, CommandType.Text, sql1, new OleDbParameter[] { new OleDbParameter("?", CheckDate) });
            // With no projects for the month, the method skips all checks and returns the empty
            // WriteStr.
            if (dt3.Rows.Count > 0)
            {
                String reportName = "<a href='http://reports.example/ViewReport/viewreport.aspx?ReportName=ytgs/ytkf/rpt/dq_cygc1.rpt&dbid=edm0'>";
                // The report header goes into WriteStr first; it survives only if some project
                // later fails a rule.
                WriteStr = RepHead(RepName, reportName);
                for (int k = 0; k <= dt3.Rows.Count - 1; k++)
                {
                    // Messages are collected per project, so the text from the previous project is
                    // dropped here.
                    sql_1 = "";
                    // Trim(' ') removes only spaces, and the queries below also trim the stored
                    // name, so padded names still match.
                    project_name = dt3.Rows[k][0].ToString().Trim(' ');
                    // Project names are trimmed in SQL and the bound name is trimmed when read.
                    // Only the first matching row is used.
                    sql = "select DYHSNLJCYL,XJHSNCYL_XJ,XJHSNCYL_YL,CSYXJC_LJ,HSNZYL_LJ,BYCSYXJC_LJ,CSZJC_LJ,HSRZYL_LJ from  " + ViewName + " where ny=? and trim(project_name)=?";
                    // Parameters go in placeholder order, month first and project name second;
                    // swapping them would match no rows.
                    dt = DBAccess.ExecuteDataTable(connStr, CommandType.Text, sql, new OleDbParameter[] { new OleDbParameter("?", CheckDate), new OleDbParameter("?", project_name) });
                    if (dt.Rows.Count > 0)
                    {
                        // Each column is read as text and turned into a decimal through
                        // decimalnulltozero before it is compared.
                        WQMDYHSNLJCYL = decimalnulltozero(dt.Rows[0]["DYHSNLJCYL"].ToString());
                        WQMXJHSNCYL_XJLJ = decimalnulltozero(dt.Rows[0]["XJHSNCYL_XJ"].ToString());
                        WQMXJHSNCYL_YLLJ = decimalnulltozero(dt.Rows[0]["XJHSNCYL_YL"].ToString());
                        WQMCSYXJC_LJ = decimalnulltozero(dt.Rows[0]["CSYXJC_LJ"].ToString());
                        WQMHSNZYL_LJ = decimalnulltozero(dt.Rows[0]["HSNZYL_LJ"].ToString());
                        WQMBYCSYXJC_LJ = decimalnulltozero(dt.Rows[0]["BYCSYXJC_LJ"].ToString());
                        WQMCSZJC_LJ = decimalnulltozero(dt.Rows[0]["CSZJC_LJ"].ToString());
                        WQMHSRZYL_LJ = decimalnulltozero(dt.Rows[0]["HSRZYL_LJ"].ToString());

                        // The rows are cleared once their values are copied, and dt is then reused
                        // for the next query.
                        dt.Clear();
                    }

                    // Only the five totals that feed the month-over-month rules are read for the
                    // previous month.
                    sql = "select DYHSNLJCYL,XJHSNCYL_XJ,XJHSNCYL_YL,CSYXJC_LJ,HSNZYL_LJ from " + ViewName + " where ny=? and trim(project_name)=?";
                    // These are zeroed before the query, so a project missing from the previous
                    // month compares against 0 and cannot fail the falling-total rules.
                    WQMDYHSNLJCYL_before1 = WQMXJHSNCYL_XJLJ_before1 = WQMXJHSNCYL_YLLJ_before1 = WQMCSYXJC_LJ_before1 = WQMHSNZYL_LJ_before1 = 0;
                    // Same query shape as the current month, with the LastMon value bound to ny
                    // instead.
                    dt = DBAccess.ExecuteDataTable(connStr, CommandType.Text, sql, new OleDbParameter[] { new OleDbParameter("?", CheckDate_before1), new OleDbParameter("?", project_name) });
                    if (dt.Rows.Count > 0)
                    {
                        WQMDYHSNLJCYL_before1 = decimalnulltozero(dt.Rows[0]["DYHSNLJCYL"].ToString());
                        WQMXJHSNCYL_XJLJ_before1 = decimalnulltozero(dt.Rows[0]["XJHSNCYL_XJ"].ToString());
                        WQMXJHSNCYL_YLLJ_before1 = decimalnulltozero(dt.Rows[0]["XJHSNCYL_YL"].ToString());
                        WQMCSYXJC_LJ_before1 = decimalnulltozero(dt.Rows[0]["CSYXJC_LJ"].ToString());
                        WQMHSNZYL_LJ_before1 = decimalnulltozero(dt.Rows[0]["HSNZYL_LJ"].ToString());
                        dt.Clear();
                    }

                    // The first breakdown table: four columns for each of the five measures, in
                    // the same measure order as the totals.
                    sql_y = "select CSZJC_YL,CSZJC_SH,CSZJC_BKGC,CSZJC_ZC,CSYXJC_YL,CSYXJC_SH,CSYXJC_BKGC,CSYXJC_ZC,BYCSYXJC_YL,BYCSYXJC_SH,BYCSYXJC_BKGC,BYCSYXJC_ZC,HSRZYL_YL,HSRZYL_SH,HSRZYL_BKGC,HSRZYL_ZC,HSNZYL_YL,HSNZYL_SH,HSNZYL_BKGC,HSNZYL_ZC from RPT_OF_OIL_ENHANCE_MONTH_2 where ny=? and trim(project_name)=?";
                    // All twenty are zeroed so that a project missing from this table adds nothing
                    // to the sums below.
                    WQMCSZJC_CYL = WQMCSZJC_SHJL = WQMCSZJC_SGJL = WQMCSZJC_ZJL = WQMCSYXJC_CYL = WQMCSYXJC_SHJL = WQMCSYXJC_SGJL = WQMCSYXJC_ZJL = WQMBYCSYXJC_CYL = WQMBYCSYXJC_SHJL = WQMBYCSYXJC_SGJL = WQMBYCSYXJC_ZJL = WQMHSRZYL_CYL = WQMHSRZYL_SHJL = WQMHSRZYL_SGJL = WQMHSRZYL_ZJL = WQMHSNZYL_CYL = WQMHSNZYL_SHJL = WQMHSNZYL_SGJL = WQMHSNZYL_ZJL = 0;
                    dt = DBAccess.ExecuteDataTable(connStr, CommandType.Text, sql_y, new OleDbParameter[] { new OleDbParameter("?", CheckDate), new OleDbParameter("?", project_name) });
                    if (dt.Rows.Count > 0)
                    {
                        WQMCSZJC_CYL = decimalnulltozero(dt.Rows[0]["CSZJC_YL"].ToString());
                        WQMCSZJC_SHJL = decimalnulltozero(dt.Rows[0]["CSZJC_SH"].ToString());
                        WQMCSZJC_SGJL = decimalnulltozero(dt.Rows[0]["CSZJC_BKGC"].ToString());
                        WQMCSZJC_ZJL = decimalnulltozero(dt.Rows[0]["CSZJC_ZC"].ToString());
                        WQMCSYXJC_CYL = decimalnulltozero(dt.Rows[0]["CSYXJC_YL"].ToString());
                        WQMCSYXJC_SHJL = decimalnulltozero(dt.Rows[0]["CSYXJC_SH"].ToString());
                        WQMCSYXJC_SGJL = decimalnulltozero(dt.Rows[0]["CSYXJC_BKGC"].ToString());
                        WQMCSYXJC_ZJL = decimalnulltozero(dt.Rows[0]["CSYXJC_ZC"].ToString());
                        WQMBYCSYXJC_CYL = decimalnulltozero(dt.Rows[0]["BYCSYXJC_YL"].ToString());
                        WQMBYCSYXJC_SHJL = decimalnulltozero(dt.Rows[0]["BYCSYXJC_SH"].ToString());
                        WQMBYCSYXJC_SGJL = decimalnulltozero(dt.Rows[0]["BYCSYXJC_BKGC"].ToString());
                        WQMBYCSYXJC_ZJL = decimalnulltozero(dt.Rows[0]["BYCSYXJC_ZC"].ToString());
                        WQMHSRZYL_CYL = decimalnulltozero(dt.Rows[0]["HSRZYL_YL"].ToString());
                        WQMHSRZYL_SHJL = decimalnulltozero(dt.Rows[0]["HSRZYL_SH"].ToString());
                        WQMHSRZYL_SGJL = decimalnulltozero(dt.Rows[0]["HSRZYL_BKGC"].ToString());
                        WQMHSRZYL_ZJL = decimalnulltozero(dt.Rows[0]["HSRZYL_ZC"].ToString());
                        WQMHSNZYL_CYL = decimalnulltozero(dt.Rows[0]["HSNZYL_YL"].ToString());
                        WQMHSNZYL_SHJL = decimalnulltozero(dt.Rows[0]["HSNZYL_SH"].ToString());
                        WQMHSNZYL_SGJL = decimalnulltozero(dt.Rows[0]["HSNZYL_BKGC"].ToString());
                        WQMHSNZYL_ZJL = decimalnulltozero(dt.Rows[0]["HSNZYL_ZC"].ToString());
                        dt.Clear();
                    }



                    // The second breakdown table gives four more parts per measure.
                    sql_w = "select CSZJC_HJB,CSZJC_XDB,CSZJC_KDS,CSZJC_QJ,CSYXJC_HJB,CSYXJC_XDB,CSYXJC_KDS,CSYXJC_QJ,BYCSYXJC_HJB,BYCSYXJC_XDB,BYCSYXJC_KDS,BYCSYXJC_QJ,HSRZYL_HJB,HSRZYL_XDB,HSRZYL_KDS,HSRZYL_QJ,HSNZYL_HJB,HSNZYL_XDB,HSNZYL_KDS,HSNZYL_QJ from RPT_OF_OIL_ENHANCE_MONTH_3 where ny=? and trim(project_name)=?";
                    // Zeroed for the same reason as the first group: missing rows count as 0 in
                    // the sums.
                    WQMCSZJC_HJBAFFERENT = WQMCSZJC_XDBAFFERENT = WQMCSZJC_KDSAFFERENT = WQMCSZJC_QJAFFERENT = WQMCSYXJC_HJBAFFERENT = WQMCSYXJC_XDBAFFERENT = WQMCSYXJC_KDSAFFERENT = WQMCSYXJC_QJAFFERENT = WQMBYCSYXJC_HJBAFFERENT = WQMBYCSYXJC_XDBAFFERENT = WQMBYCSYXJC_KDSAFFERENT = WQMBYCSYXJC_QJAFFERENT = WQMHSRZYL_HJBAFFERENT = WQMHSRZYL_XDBAFFERENT = WQMHSRZYL_KDSAFFERENT = WQMHSRZYL_QJAFFERENT = WQMHSNZYL_HJBAFFERENT = WQMHSNZYL_XDBAFFERENT = WQMHSNZYL_KDSAFFERENT = WQMHSNZYL_QJAFFERENT = 0;
                    dt = DBAccess.ExecuteDataTable(connStr, CommandType.Text, sql_w, new OleDbParameter[] { new OleDbParameter("?", CheckDate), new OleDbParameter("?", project_name) });
                    if (dt.Rows.Count > 0)
                    {
                        WQMCSZJC_HJBAFFERENT = decimalnulltozero(dt.Rows[0]["CSZJC_HJB"].ToString());
                        WQMCSZJC_XDBAFFERENT = decimalnulltozero(dt.Rows[0]["CSZJC_XDB"].ToString());
                        WQMCSZJC_KDSAFFERENT = decimalnulltozero(dt.Rows[0]["CSZJC_KDS"].ToString());
                        WQMCSZJC_QJAFFERENT = decimalnulltozero(dt.Rows[0]["CSZJC_QJ"].ToString());

                        WQMCSYXJC_HJBAFFERENT = decimalnulltozero(dt.Rows[0]["CSYXJC_HJB"].ToString());
                        WQMCSYXJC_XDBAFFERENT = decimalnulltozero(dt.Rows[0]["CSYXJC_XDB"].ToString());
                        WQMCSYXJC_KDSAFFERENT = decimalnulltozero(dt.Rows[0]["CSYXJC_KDS"].ToString());
                        WQMCSYXJC_QJAFFERENT = decimalnulltozero(dt.Rows[0]["CSYXJC_QJ"].ToString());

                        WQMBYCSYXJC_HJBAFFERENT = decimalnulltozero(dt.Rows[0]["BYCSYXJC_HJB"].ToString());
                        WQMBYCSYXJC_XDBAFFERENT = decimalnulltozero(dt.Rows[0]["BYCSYXJC_XDB"].ToString());
                        WQMBYCSYXJC_KDSAFFERENT = decimalnulltozero(dt.Rows[0]["BYCSYXJC_KDS"].ToString());
                        WQMBYCSYXJC_QJAFFERENT = decimalnulltozero(dt.Rows[0]["BYCSYXJC_QJ"].ToString());

                        WQMHSRZYL_HJBAFFERENT = decimalnulltozero(dt.Rows[0]["HSRZYL_HJB"].ToString());
                        WQMHSRZYL_XDBAFFERENT = decimalnulltozero(dt.Rows[0]["HSRZYL_XDB"].ToString());
                        WQMHSRZYL_KDSAFFERENT = decimalnulltozero(dt.Rows[0]["HSRZYL_KDS"].ToString());
                        WQMHSRZYL_QJAFFERENT = decimalnulltozero(dt.Rows[0]["HSRZYL_QJ"].ToString());

                        WQMHSNZYL_HJBAFFERENT = decimalnulltozero(dt.Rows[0]["HSNZYL_HJB"].ToString());
                        WQMHSNZYL_XDBAFFERENT = decimalnulltozero(dt.Rows[0]["HSNZYL_XDB"].ToString());
                        WQMHSNZYL_KDSAFFERENT = decimalnulltozero(dt.Rows[0]["HSNZYL_KDS"].ToString());
                        WQMHSNZYL_QJAFFERENT = decimalnulltozero(dt.Rows[0]["HSNZYL_QJ"].ToString());
                        dt.Clear();
                    }

                    // The third breakdown table gives the last two parts per measure, DX and QT.
                    sql_w = "select CSZJC_DX,CSZJC_QT, CSYXJC_DX,CSYXJC_QT,BYCSYXJC_DX,BYCSYXJC_QT,HSRZYL_DX,HSRZYL_QT,HSNZYL_DX,HSNZYL_QT from RPT_OF_OIL_ENHANCE_MONTH_4 where ny=? and trim(project_name)=?";
                    // Zeroed before the query, like the other breakdown groups.
                    WQMCSZJC_DXAFFERENT = WQMCSZJC_QTAFFERENT = WQMCSYXJC_DXAFFERENT = WQMCSYXJC_QTAFFERENT = WQMBYCSYXJC_DXAFFERENT = WQMBYCSYXJC_QTAFFERENT = WQMHSRZYL_DXAFFERENT = WQMHSRZYL_QTAFFERENT = WQMHSNZYL_DXAFFERENT = WQMHSNZYL_QTAFFERENT = 0;
                    dt = DBAccess.ExecuteDataTable(connStr, CommandType.Text, sql_w, new OleDbParameter[] { new OleDbParameter("?", CheckDate), new OleDbParameter("?", project_name) });
                    if (dt.Rows.Count > 0)
                    {
                        WQMCSZJC_DXAFFERENT = decimalnulltozero(dt.Rows[0]["CSZJC_DX"].ToString());
                        WQMCSZJC_QTAFFERENT = decimalnulltozero(dt.Rows[0]["CSZJC_QT"].ToString());

                        WQMCSYXJC_DXAFFERENT = decimalnulltozero(dt.Rows[0]["CSYXJC_DX"].ToString());
                        WQMCSYXJC_QTAFFERENT = decimalnulltozero(dt.Rows[0]["CSYXJC_QT"].ToString());

                        WQMBYCSYXJC_DXAFFERENT = decimalnulltozero(dt.Rows[0]["BYCSYXJC_DX"].ToString());
                        WQMBYCSYXJC_QTAFFERENT = decimalnulltozero(dt.Rows[0]["BYCSYXJC_QT"].ToString());

                        WQMHSRZYL_DXAFFERENT = decimalnulltozero(dt.Rows[0]["HSRZYL_DX"].ToString());
                        WQMHSRZYL_QTAFFERENT = decimalnulltozero(dt.Rows[0]["HSRZYL_QT"].ToString());

                        WQMHSNZYL_DXAFFERENT = decimalnulltozero(dt.Rows[0]["HSNZYL_DX"].ToString());
                        WQMHSNZYL_QTAFFERENT = decimalnulltozero(dt.Rows[0]["HSNZYL_QT"].ToString());
                        dt.Clear();
                    }

                    // Cumulative figures must not fall from one month to the next; for example,
                    // 1500 this month against 1600 last month adds a message, while an equal value
                    // passes.
                    if (WQMDYHSNLJCYL < WQMDYHSNLJCYL_before1)
                    { sql_1 = "不符合规则：全油区年累积产油>上月<br> "; isflag = true; isflag_res = false; }
                    // The remaining falling-total rules append to sql_1 with +=, so a project can
                    // collect several messages, each ending in a <br> break.
                    if (WQMXJHSNCYL_XJLJ < WQMXJHSNCYL_XJLJ_before1)
                    { sql_1 +=" 不符合规则：新井年累积产油>上月<br>"; isflag = true; isflag_res = false; }
                    // Messages for this rule and the last falling-total rule are worded as
                    // notices, but they still set both flags, so they count as failures just like
                    // the other rules.
                    if (WQMXJHSNCYL_YLLJ < WQMXJHSNCYL_YLLJ_before1)
                    { sql_1 += "注意：新井压裂年累积产油>上月<br>"; isflag = true; isflag_res = false; }
                    if (WQMCSYXJC_LJ < WQMCSYXJC_LJ_before1)
                    { sql_1 += " 不符合规则：老井措施合计年有效井次>上月<br>"; isflag = true; isflag_res = false; }
                    if (WQMHSNZYL_LJ < WQMHSNZYL_LJ_before1)
                    { sql_1 += " 注意：老井措施合计年累积产油>上月<br>"; isflag = true; isflag_res = false; }

                    // Each total must equal the sum of its ten breakdown parts, compared exactly
                    // as decimals; for example, an LJ of 12 against parts 3+2+1+0+1+1+0+0+2+1 = 11
                    // fails.
                    if (WQMCSZJC_LJ != (WQMCSZJC_CYL + WQMCSZJC_SHJL + WQMCSZJC_SGJL + WQMCSZJC_ZJL + WQMCSZJC_HJBAFFERENT + WQMCSZJC_XDBAFFERENT + WQMCSZJC_KDSAFFERENT + WQMCSZJC_QJAFFERENT + WQMCSZJC_DXAFFERENT + WQMCSZJC_QTAFFERENT))
                    {
                        sql_1 += " 不符合规则：老井措施合计总井次与后面报表合计数不等<br>";
                        isflag = true;
                        isflag_res = false;
                    }
                    // Same ten-part sum rule for the CSYXJC measure, using columns with the
                    // matching prefix in all three breakdown tables.
                    if (WQMCSYXJC_LJ != (WQMCSYXJC_CYL + WQMCSYXJC_SHJL + WQMCSYXJC_SGJL + WQMCSYXJC_ZJL + WQMCSYXJC_HJBAFFERENT + WQMCSYXJC_XDBAFFERENT + WQMCSYXJC_KDSAFFERENT + WQMCSYXJC_QJAFFERENT + WQMCSYXJC_DXAFFERENT + WQMCSYXJC_QTAFFERENT))
                    {
                        sql_1 += " 不符合规则：老井措施有效井次与后面报表合计数不等<br>";
                        isflag = true;
                        isflag_res = false;
                    }
                    // Same sum rule for BYCSYXJC; its total comes only from the current-month
                    // query, because no previous-month rule uses it.
                    if (WQMBYCSYXJC_LJ != (WQMBYCSYXJC_CYL + WQMBYCSYXJC_SHJL + WQMBYCSYXJC_SGJL + WQMBYCSYXJC_ZJL + WQMBYCSYXJC_HJBAFFERENT + WQMBYCSYXJC_XDBAFFERENT + WQMBYCSYXJC_KDSAFFERENT + WQMBYCSYXJC_QJAFFERENT + WQMBYCSYXJC_DXAFFERENT + WQMBYCSYXJC_QTAFFERENT))
                    {
                        sql_1 += " 不符合规则：老井措施本月措施有效井次与后面报表合计数不等<br>";
                        isflag = true;
                        isflag_res = false;
                    }
                    // Same sum rule for HSRZYL, the daily figure, checked against its ten parts.
                    if (WQMHSRZYL_LJ != (WQMHSRZYL_CYL + WQMHSRZYL_SHJL + WQMHSRZYL_SGJL + WQMHSRZYL_ZJL + WQMHSRZYL_HJBAFFERENT + WQMHSRZYL_XDBAFFERENT + WQMHSRZYL_KDSAFFERENT + WQMHSRZYL_QJAFFERENT + WQMHSRZYL_DXAFFERENT + WQMHSRZYL_QTAFFERENT))
                    {
                        sql_1 += " 不符合规则：老井措施日增油量与后面报表合计数不等<br>";
                        isflag = true;
                        isflag_res = false;
                    }
                    // Same sum rule for HSNZYL; this measure is also covered by the falling-total
                    // rule above.
                    if (WQMHSNZYL_LJ != (WQMHSNZYL_CYL + WQMHSNZYL_SHJL + WQMHSNZYL_SGJL + WQMHSNZYL_ZJL + WQMHSNZYL_HJBAFFERENT + WQMHSNZYL_XDBAFFERENT + WQMHSNZYL_KDSAFFERENT + WQMHSNZYL_QJAFFERENT + WQMHSNZYL_DXAFFERENT + WQMHSNZYL_QTAFFERENT))
                    {
                        sql_1 += " 不符合规则：老井措施年增油量与后面报表合计数不等<br>";
                        isflag = true;
                        isflag_res = false;
                    }

                    // Only projects with at least one failed rule produce output.
                    if (isflag)
                    {
                        // WriteStr takes the value CheckOut returns for the month, the project
                        // name and the collected messages.
                        WriteStr = CheckOut(CheckDate, project_name, sql_1);
                        // Cleared so the next project starts unflagged; isflag_res is left false,
                        // so the report is kept.
                        isflag = false;
                    }
                }
                // If no project failed, even the RepHead header is discarded, so the caller gets
                // an empty string to mean all checks passed.
                if (isflag_res) { WriteStr = ""; }
                dt3.Clear();
            }
            // The result is an empty string when every project passes or the month has no
            // projects, and the built report text otherwise.
            return WriteStr;
        }
    }
}
