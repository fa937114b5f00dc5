/*
 * Part of the _default page class: a set of monthly data checks run against report views, with one
 * plain and one _X method per rule set. Each method reads the month key from Label8 and lists the
 * view's projects for that month. For each project it queries the values and tests rules: either
 * that year-to-date figures have not fallen below those of the month LastMon returns, or that ten
 * indicator columns stay at or below 100. Plain methods build a message for each failing project
 * and pass it to CheckOut. The _X methods collect the failing project names for each rule and pass
 * each list to CheckOut2 after the loop. All methods share the page-level WriteStr buffer and
 * connStr, seed WriteStr with a RepHead or RepHead2 heading that carries a report link, and return
 * "" when nothing fails.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using OPC.Utility;

namespace OPC.ShenPi
{
    public partial class _default : IPage
    {
        /*油田钻扫井成功井数据表3)         年钻扫井成功口数：检查项目。 
－ 大修口数：年累有效井次< 上月，年注入量<上月
－ 其他措施口数：年累有效井次< 上月，年注入量<上月   */
        private string YTZSLGCSJB3(string RepName, string ViewName)
        {
            // isError marks the current project as failing and is cleared after it is reported.
            // isTrue stays true only while no project at all has failed, and at the end it decides
            // whether the heading is discarded.
            bool isError = false, isTrue = true;
            string NY, Sqlstr;
            string tmpstr = "";
            string shang_ny, sql, sql1, tmp_project_name;
            // Locals prefixed l_ hold the comparison month's values; the unprefixed ones hold the
            // month being checked.
            decimal dx_data_csyxjc, dx_data_nzzsl, qt_data_csyxjc, qt_data_nzzsl, l_dx_data_csyxjc, l_dx_data_nzzsl, l_qt_data_csyxjc, l_qt_data_nzzsl;

            l_dx_data_csyxjc = 0;
            l_dx_data_nzzsl = 0;
            l_qt_data_csyxjc = 0;
            l_qt_data_nzzsl = 0;

            dx_data_csyxjc = 0;
            dx_data_nzzsl = 0;
            qt_data_csyxjc = 0;
            qt_data_nzzsl = 0;

            // NY is passed to every query exactly as the label shows it; unlike the new-well
            // checks further down, it is not trimmed here.
            NY = this.Label8.Text;

            // shang_ny is the month used by each project's second query; if LastMon gives null,
            // the ?? below sends an empty string instead.
            shang_ny = LastMon(NY);
            // WriteStr is shared page state, so it is cleared first to keep an earlier check's
            // text out of this result.
            WriteStr = "";
            // ViewName is concatenated into the SQL text as an identifier, while the month is
            // bound as a positional OLE DB ? parameter; OleDb binds by position, so parameter
            // order must follow the ? order.
            Sqlstr = "select project_name from " + ViewName + " where ny=?";
            // Returns one row per matching view row; a project with several rows in the month is
            // listed, and checked, several times.
            DataTable TmpDT = OPC.Utility.DBAccess.ExecuteDataTable(connStr, CommandType.Text, Sqlstr, new OleDbParameter("ny", NY ?? ""));
            if (TmpDT.Rows.Count > 0)
            {
                // Opening anchor tag pointing at the viewer for the matching report; RepHead
                // combines it with RepName to form the heading.
                string RepStr = "<a href='http://203.0.113.10/ViewReport/viewreport.aspx?ReportName=ytgs/ytkf/rpt/dq_zsgc3.rpt&dbid=edm0'>";
                WriteStr = RepHead(RepName, RepStr);
                // Each iteration issues two queries, one per month, so the work grows by two
                // database round trips per project.
                for (int i = 0; i <= TmpDT.Rows.Count - 1; i++)
                {
                    // Reset for each project so one project's messages are not carried into
                    // another's.
                    tmpstr = "";
                    // Only spaces are stripped here, and the query compares against
                    // trim(project_name), so a name stored with padding in the view still matches.
                    tmp_project_name = TmpDT.Rows[i][0].ToString().Trim(' ');
                    sql = "select CSYXJC_DX,NZZSL_DX,CSYXJC_QT,NZZSL_QT from  " + ViewName +
                          " where ny=? and trim(project_name)=?";
                    // Fetches the checked month's values for this project; only the first returned
                    // row is read.
                    DataTable BengYue = OPC.Utility.DBAccess.ExecuteDataTable(connStr, CommandType.Text, sql,
                        new OleDbParameter("ny", NY ?? ""), new OleDbParameter("project_name", tmp_project_name));
                    if (BengYue.Rows.Count > 0)
                    {
                        // Every column goes through ToString and decimalnulltozero, so the
                        // comparisons below work on decimals.
                        dx_data_csyxjc = decimalnulltozero(BengYue.Rows[0]["CSYXJC_DX"].ToString());
                        dx_data_nzzsl = decimalnulltozero(BengYue.Rows[0]["NZZSL_DX"].ToString());
                        qt_data_csyxjc = decimalnulltozero(BengYue.Rows[0]["CSYXJC_QT"].ToString());
                        qt_data_nzzsl = decimalnulltozero(BengYue.Rows[0]["NZZSL_QT"].ToString());
                        // The values are already copied into locals, so the table's rows can be
                        // cleared.
                        BengYue.Clear();
                    }
                    sql1 = "select  CSYXJC_DX,NZZSL_DX,CSYXJC_QT,NZZSL_QT from " + ViewName +
                          " where ny=? and trim(project_name)=?";
                    // Same columns and the same query text as sql; only the ny parameter differs,
                    // being the comparison month.
                    DataTable ShangYue = OPC.Utility.DBAccess.ExecuteDataTable(connStr, CommandType.Text, sql1,
                        new OleDbParameter("ny", shang_ny ?? ""), new OleDbParameter("project_name", tmp_project_name));
                    if (ShangYue.Rows.Count > 0)
                    {
                        l_dx_data_csyxjc = decimalnulltozero(ShangYue.Rows[0]["CSYXJC_DX"].ToString());
                        l_dx_data_nzzsl = decimalnulltozero(ShangYue.Rows[0]["NZZSL_DX"].ToString());
                        l_qt_data_csyxjc = decimalnulltozero(ShangYue.Rows[0]["CSYXJC_QT"].ToString());
                        l_qt_data_nzzsl = decimalnulltozero(ShangYue.Rows[0]["NZZSL_QT"].ToString());
                        ShangYue.Clear();
                    }
                    else
                    {
                        // With no comparison-month row, last month's values count as zero, so any
                        // current value of 0 or more passes: for example, a current 3 against a
                        // missing row gives 3 < 0, which is false and raises no flag.
                        l_dx_data_csyxjc = 0;
                        l_dx_data_nzzsl = 0;
                        l_qt_data_csyxjc = 0;
                        l_qt_data_nzzsl = 0;
                    }

                    // Year-to-date values must not shrink between months. For example, a current
                    // CSYXJC_DX of 5 against 7 last month gives 5 < 7, so the project is flagged;
                    // 7 against 7 passes.
                    if (dx_data_csyxjc < l_dx_data_csyxjc)
                    {
                        // The first rule assigns tmpstr while the other three append with +=, so a
                        // project failing all four rules gets four messages, each ending in <br>.
                        tmpstr = "不符合规则：大修年累有效井次>上月<br> ";
                        isError = true;
                        isTrue = false;
                    }
                    if (dx_data_nzzsl < l_dx_data_nzzsl)
                    {
                        tmpstr += " 不符合规则：大修累增年注入量>上月<br>";
                        isError = true;
                        isTrue = false;
                    }
                    if (qt_data_csyxjc < l_qt_data_csyxjc)
                    {
                        tmpstr += "不符合规则：其他措施年累有效井次>上月<br>";
                        isError = true;
                        isTrue = false;
                    }
                    if (qt_data_nzzsl < l_qt_data_nzzsl)
                    {
                        tmpstr += " 不符合规则：其他措施累增年注入量>上月<br>";
                        isError = true;
                        isTrue = false;
                    }

                    // If any rule failed, the project's messages go to CheckOut with the month and
                    // project name, and its return value replaces WriteStr; isError is then reset
                    // for the next project.
                    if (isError)
                    {
                        WriteStr =CheckOut(NY, tmp_project_name, tmpstr);
                        isError = false;
                    }

                }
                // No project broke any rule, so the heading is dropped and an empty string tells
                // the caller the view passed this check.
                if (isTrue)
                {
                    WriteStr = "";
                }
                TmpDT.Clear();
            }

            return WriteStr;
        }


        
        /// <summary>
        /// Runs the same queries and four rules as YTZSLGCSJB3, but groups the results by rule
        /// instead of by project. Each failing project's name is appended to that rule's list, and
        /// after the loop CheckOut2 is called once per non-empty list with the month and that
        /// rule's message. The heading comes from RepHead2.
        /// </summary>
        private string YTZSLGCSJB3_X(string RepName, string ViewName)
        {
            bool isError = false, isTrue = true;
            string NY, Sqlstr;

            // str1 to str4 each collect names for one rule, in this order: 大修有效井次, 大修注入量,
            // 其他措施有效井次, 其他措施注入量. Each name is followed by "<br> ".
            string str1 = "";
            string str2 ="";
            string str3 ="";
            string str4 ="";

            string shang_ny, sql, sql1, tmp_project_name;
            decimal dx_data_csyxjc, dx_data_nzzsl, qt_data_csyxjc, qt_data_nzzsl, l_dx_data_csyxjc, l_dx_data_nzzsl, l_qt_data_csyxjc, l_qt_data_nzzsl;

            l_dx_data_csyxjc = 0;
            l_dx_data_nzzsl = 0;
            l_qt_data_csyxjc = 0;
            l_qt_data_nzzsl = 0;

            dx_data_csyxjc = 0;
            dx_data_nzzsl = 0;
            qt_data_csyxjc = 0;
            qt_data_nzzsl = 0;

            NY = this.Label8.Text;

            shang_ny = LastMon(NY);
            WriteStr = "";
            Sqlstr = "select project_name from " + ViewName + " where ny=?";
            DataTable TmpDT = OPC.Utility.DBAccess.ExecuteDataTable(connStr, CommandType.Text, Sqlstr, new OleDbParameter("ny", NY ?? ""));
            if (TmpDT.Rows.Count > 0)
            {
                string RepStr = "<a href='http://203.0.113.10/ViewReport/viewreport.aspx?ReportName=ytgs/ytkf/rpt/dq_zsgc3.rpt&dbid=edm0'>";
                // Heading built by RepHead2, with the same report link as the plain version.
                WriteStr = RepHead2(RepName, RepStr);
                for (int i = 0; i <= TmpDT.Rows.Count - 1; i++)
                {                    
                    tmp_project_name = TmpDT.Rows[i][0].ToString().Trim(' ');
                    sql = "select CSYXJC_DX,NZZSL_DX,CSYXJC_QT,NZZSL_QT from  " + ViewName +
                          " where ny=? and trim(project_name)=?";
                    DataTable BengYue = OPC.Utility.DBAccess.ExecuteDataTable(connStr, CommandType.Text, sql,
                        new OleDbParameter("ny", NY ?? ""), new OleDbParameter("project_name", tmp_project_name));
                    if (BengYue.Rows.Count > 0)
                    {
                        dx_data_csyxjc = decimalnulltozero(BengYue.Rows[0]["CSYXJC_DX"].ToString());
                        dx_data_nzzsl = decimalnulltozero(BengYue.Rows[0]["NZZSL_DX"].ToString());
                        qt_data_csyxjc = decimalnulltozero(BengYue.Rows[0]["CSYXJC_QT"].ToString());
                        qt_data_nzzsl = decimalnulltozero(BengYue.Rows[0]["NZZSL_QT"].ToString());
                        BengYue.Clear();
                    }
                    sql1 = "select  CSYXJC_DX,NZZSL_DX,CSYXJC_QT,NZZSL_QT from " + ViewName +
                          " where ny=? and trim(project_name)=?";
                    DataTable ShangYue = OPC.Utility.DBAccess.ExecuteDataTable(connStr, CommandType.Text, sql1,
                        new OleDbParameter("ny", shang_ny ?? ""), new OleDbParameter("project_name", tmp_project_name));
                    if (ShangYue.Rows.Count > 0)
                    {
                        l_dx_data_csyxjc = decimalnulltozero(ShangYue.Rows[0]["CSYXJC_DX"].ToString());
                        l_dx_data_nzzsl = decimalnulltozero(ShangYue.Rows[0]["NZZSL_DX"].ToString());
                        l_qt_data_csyxjc = decimalnulltozero(ShangYue.Rows[0]["CSYXJC_QT"].ToString());
                        l_qt_data_nzzsl = decimalnulltozero(ShangYue.Rows[0]["NZZSL_QT"].ToString());
                        ShangYue.Clear();
                    }
                    else
                    {
                        // A missing comparison-month row again counts as zero, so only a negative
                        // current value could fail.
                        l_dx_data_csyxjc = 0;
                        l_dx_data_nzzsl = 0;
                        l_qt_data_csyxjc = 0;
                        l_qt_data_nzzsl = 0;
                    }

                    // A project failing several rules lands in several lists; for example, one
                    // whose two 大修 values both dropped is added to str1 and str2.
                    if (dx_data_csyxjc < l_dx_data_csyxjc)
                    {                      
                        str1 = str1 + tmp_project_name + "<br> ";
                        isError = true;
                        isTrue = false;
                    }
                    if (dx_data_nzzsl < l_dx_data_nzzsl)
                    {
                        str2 =str2+ tmp_project_name + "<br> ";
                        isError = true;
                        isTrue = false;
                    }
                    if (qt_data_csyxjc < l_qt_data_csyxjc)
                    {                        
                        str3 = str3 + tmp_project_name + "<br> ";
                        isError = true;
                        isTrue = false;
                    }
                    if (qt_data_nzzsl < l_qt_data_nzzsl)
                    {                        
                        str4 = str4 + tmp_project_name + "<br> ";
                        isError = true;
                        isTrue = false;
                    }

                    if (isError)
                    {                       
                        isError = false;
                    }

                }
                // When nothing failed the heading is dropped; the lists are then all empty, so no
                // CheckOut2 call runs below and "" is returned.
                if (isTrue)
                {
                    WriteStr = "";
                }
                TmpDT.Clear();
            }
            // The lists start as "" and are only ever appended to, so the null test never decides
            // the branch; an empty list means no project failed that rule.
            if (str1 != "" && str1 != null)
            {
                // Each CheckOut2 call assigns WriteStr, and the calls run in rule order 1 to 4, so
                // WriteStr ends up holding the return value of the last call whose list was
                // non-empty.
                WriteStr = CheckOut2(NY, "不符合规则：大修年累有效井次>上月", str1);
            }
            if (str2 != "" && str2 != null)
            {
                WriteStr = CheckOut2(NY, "不符合规则：大修累增年注入量>上月", str2);
            }
            if (str3!="" && str3!=null)
            {
                WriteStr = CheckOut2(NY, "不符合规则：其他措施年累有效井次>上月", str3);
            }
            if (str4 != "" && str4 != null)
            {
                WriteStr = CheckOut2(NY, "不符合规则：其他措施累增年注入量>上月", str4);
            }
            // If the view had no projects for the month, the lists stayed empty and "" is
            // returned.
            return WriteStr;
        }


        /// <summary>
        /// Checks six new-well yearly production columns (oil and water, overall, 新区 and 老区) for
        /// each project that also appears as a report group in PC_DATA_VERIFY for the same month.
        /// Any value lower than in the LastMon month is flagged. Failing projects are reported per
        /// project through CheckOut, after a RepHead heading.
        /// </summary>
        private string YTXQLQXJCY1LB(string RepName, string ViewName)
        {
            // Same roles as in the other checks: isError covers one project, and isTrue covers the
            // whole run.
            bool isError = false, isTrue = true;
            string NY, Sqlstr, sql, sql1, tmp_rpt_grp_name;
            WriteStr = "";
            string tmpstr = "";
            decimal xjncyl, xjncsl, xjncyl_xq, xjncsl_xq, xjncyl_lq, xjncsl_lq;
            decimal l_xjncyl, l_xjncsl, l_xjncyl_xq, l_xjncsl_xq, l_xjncyl_lq, l_xjncsl_lq;

            xjncyl = 0;
            xjncsl = 0;
            xjncyl_xq = 0;
            xjncsl_xq = 0;
            xjncyl_lq = 0;
            xjncsl_lq = 0;

            l_xjncyl = 0;
            l_xjncsl = 0;
            l_xjncyl_xq = 0;
            l_xjncsl_xq = 0;
            l_xjncyl_lq = 0;
            l_xjncsl_lq = 0;


            // The label text is trimmed here, so surrounding spaces do not change the month key
            // sent to the queries.
            NY = this.Label8.Text.Trim();

            string shang_ny = LastMon(NY);
            // The join keeps only projects whose trimmed name equals a trimmed rpt_grp_name in
            // PC_DATA_VERIFY for the same ny. A project with no such row is never checked, and one
            // matched by several rows is listed once per match.
            Sqlstr = "select project_name from " + ViewName + " a,PC_DATA_VERIFY b where trim(a.project_name)=trim(b.rpt_grp_name) and a.ny=b.ny and a.ny=?";
            DataTable TmpDT = OPC.Utility.DBAccess.ExecuteDataTable(connStr, CommandType.Text, Sqlstr, new OleDbParameter("ny", NY ?? ""));
            if (TmpDT.Rows.Count > 0)
            {
                // Anchor for the new-well report, handed to RepHead with RepName.
                string RepStr = "<a href='http://203.0.113.10/ViewReport/viewreport.aspx?ReportName=ytgs/ytkf/rpt/dq_xljcye.rpt&dbid=edm0'>";
                WriteStr = RepHead(RepName, RepStr);
                for (int i = 0; i <= TmpDT.Rows.Count - 1; i++)
                {
                    tmpstr = "";
                    tmp_rpt_grp_name = TmpDT.Rows[i][0].ToString().Trim(' ');

                    // sql and sql1 have identical text; they run with NY and shang_ny
                    // respectively. The join also applies to the comparison month, so a project
                    // without a PC_DATA_VERIFY row for that month gets zero as its previous
                    // values.
                    sql = "select xjncyl,xjncsl,xjncyl_xq,xjncsl_xq,xjncyl_lq,xjncsl_lq from " + ViewName +
                          " a,PC_DATA_VERIFY b where trim(a.project_name)=trim(b.rpt_grp_name) and a.ny=b.ny and a.ny=? and trim(a.project_name)=?";
                    sql1 = "select xjncyl,xjncsl,xjncyl_xq,xjncsl_xq,xjncyl_lq,xjncsl_lq from " + ViewName +
                           " a,PC_DATA_VERIFY b where trim(a.project_name)=trim(b.rpt_grp_name) and a.ny=b.ny and a.ny=? and trim(a.project_name)=?";

                    // Current-month values for the group; only the first row is read.
                    DataTable BengYue = OPC.Utility.DBAccess.ExecuteDataTable(connStr, CommandType.Text, sql,
                        new OleDbParameter("ny", NY ?? ""), new OleDbParameter("project_name", tmp_rpt_grp_name));
                    if (BengYue.Rows.Count > 0)
                    {
                        xjncyl = decimalnulltozero(BengYue.Rows[0]["xjncyl"].ToString());
                        xjncsl = decimalnulltozero(BengYue.Rows[0]["xjncsl"].ToString());
                        xjncyl_xq = decimalnulltozero(BengYue.Rows[0]["xjncyl_xq"].ToString());
                        xjncsl_xq = decimalnulltozero(BengYue.Rows[0]["xjncsl_xq"].ToString());
                        xjncyl_lq = decimalnulltozero(BengYue.Rows[0]["xjncyl_lq"].ToString());
                        xjncsl_lq = decimalnulltozero(BengYue.Rows[0]["xjncsl_lq"].ToString());

                        BengYue.Clear();
                    }

                    // Comparison-month values for the same group name.
                    DataTable ShangYue = OPC.Utility.DBAccess.ExecuteDataTable(connStr, CommandType.Text, sql1,
                        new OleDbParameter("ny", shang_ny ?? ""), new OleDbParameter("project_name", tmp_rpt_grp_name));
                    if (ShangYue.Rows.Count > 0)
                    {
                        l_xjncyl = decimalnulltozero(ShangYue.Rows[0]["xjncyl"].ToString());
                        l_xjncsl = decimalnulltozero(ShangYue.Rows[0]["xjncsl"].ToString());
                        l_xjncyl_xq = decimalnulltozero(ShangYue.Rows[0]["xjncyl_xq"].ToString());
                        l_xjncsl_xq = decimalnulltozero(ShangYue.Rows[0]["xjncsl_xq"].ToString());
                        l_xjncyl_lq = decimalnulltozero(ShangYue.Rows[0]["xjncyl_lq"].ToString());
                        l_xjncsl_lq = decimalnulltozero(ShangYue.Rows[0]["xjncsl_lq"].ToString());
                        ShangYue.Clear();
                    }
                    else
                    {
                        // No row for the comparison month means all six previous values are zero,
                        // so non-negative current values pass.
                        l_xjncyl = 0;
                        l_xjncsl = 0;
                        l_xjncyl_xq = 0;
                        l_xjncsl_xq = 0;
                        l_xjncyl_lq = 0;
                        l_xjncsl_lq = 0;
                    }

                    // For example, xjncyl of 120 this month against 150 last month gives 120 < 150
                    // and the project is flagged; 150 against 150 passes.
                    if (xjncyl < l_xjncyl)
                    {
                        // The first rule assigns tmpstr and the five that follow append to it,
                        // giving up to six <br>-terminated lines per project.
                        tmpstr = "不符合规则：本月新井年产油量>上月新井年产油量<br>";
                        isError = true;
                        isTrue = false;
                    }
                    if (xjncsl < l_xjncsl)
                    {
                        tmpstr += "不符合规则：本月新井年产水量>上月新井年产水量<br>";
                        isError = true;
                        isTrue = false;
                    }
                    if (xjncyl_xq < l_xjncyl_xq)
                    {
                        tmpstr += "不符合规则：（新区）本月新井年产油量>上月新井年产油量<br>";
                        isError = true;
                        isTrue = false;
                    }
                    if (xjncsl_xq < l_xjncsl_xq)
                    {
                        tmpstr += "不符合规则：（新区）本月新井年产水量>上月新井年产水量<br>";
                        isError = true;
                        isTrue = false;
                    }
                    if (xjncyl_lq < l_xjncyl_lq)
                    {
                        tmpstr += "不符合规则：（老区）本月新井年产油量>上月新井年产油量<br>";
                        isError = true;
                        isTrue = false;
                    }
                    if (xjncsl_lq < l_xjncsl_lq)
                    {
                        tmpstr += "不符合规则：（老区）本月新井年产水量>上月新井年产水量<br>";
                        isError = true;
                        isTrue = false;
                    }

                    // Failing projects are passed to CheckOut with the month and group name, and
                    // its return value replaces WriteStr.
                    if (isError)
                    {
                        WriteStr = CheckOut(NY, tmp_rpt_grp_name, tmpstr);
                        isError = false;
                    }

                }
                // With no failures the heading is discarded and "" is returned.
                if (isTrue)
                {
                    WriteStr = "";
                }
                TmpDT.Clear();
            }

            return WriteStr;
        }


        /// <summary>
        /// Runs the same join queries and six rules as YTXQLQXJCY1LB, grouped by rule. The names of
        /// failing projects go into str1 to str6, and each non-empty list is passed to CheckOut2
        /// after the loop. The heading here comes from RepHead.
        /// </summary>
        private string YTXQLQXJCY1LB_X(string RepName, string ViewName)
        {
            bool isError = false, isTrue = true;
            string NY, Sqlstr, sql, sql1, tmp_rpt_grp_name;
            WriteStr = "";

            // List order: overall oil, overall water, 新区 oil, 新区 water, 老区 oil, 老区 water. Names
            // are separated by "<br>" with no trailing space.
            string str1 ="";
            string str2 = "";
            string str3 = "";
            string str4 = "";
            string str5 = "";
            string str6 = "";


            decimal xjncyl, xjncsl, xjncyl_xq, xjncsl_xq, xjncyl_lq, xjncsl_lq;
            decimal l_xjncyl, l_xjncsl, l_xjncyl_xq, l_xjncsl_xq, l_xjncyl_lq, l_xjncsl_lq;

            xjncyl = 0;
            xjncsl = 0;
            xjncyl_xq = 0;
            xjncsl_xq = 0;
            xjncyl_lq = 0;
            xjncsl_lq = 0;

            l_xjncyl = 0;
            l_xjncsl = 0;
            l_xjncyl_xq = 0;
            l_xjncsl_xq = 0;
            l_xjncyl_lq = 0;
            l_xjncsl_lq = 0;


            // Trimmed month key, as in the plain new-well check.
            NY = this.Label8.Text.Trim();

            string shang_ny = LastMon(NY);
            // Only projects that match a PC_DATA_VERIFY report group for the same month are
            // checked.
            Sqlstr = "select project_name from " + ViewName + " a,PC_DATA_VERIFY b where trim(a.project_name)=trim(b.rpt_grp_name) and a.ny=b.ny and a.ny=?";
            DataTable TmpDT = OPC.Utility.DBAccess.ExecuteDataTable(connStr, CommandType.Text, Sqlstr, new OleDbParameter("ny", NY ?? ""));
            if (TmpDT.Rows.Count > 0)
            {
                string RepStr = "<a href='http://203.0.113.10/ViewReport/viewreport.aspx?ReportName=ytgs/ytkf/rpt/dq_xljcye.rpt&dbid=edm0'>";
                WriteStr = RepHead(RepName, RepStr);
                for (int i = 0; i <= TmpDT.Rows.Count - 1; i++)
                {                    
                    tmp_rpt_grp_name = TmpDT.Rows[i][0].ToString().Trim(' ');

                    sql = "select xjncyl,xjncsl,xjncyl_xq,xjncsl_xq,xjncyl_lq,xjncsl_lq from " + ViewName +
                          " a,PC_DATA_VERIFY b where trim(a.project_name)=trim(b.rpt_grp_name) and a.ny=b.ny and a.ny=? and trim(a.project_name)=?";
                    // Same text as sql; only the month bound to it differs.
                    sql1 = "select xjncyl,xjncsl,xjncyl_xq,xjncsl_xq,xjncyl_lq,xjncsl_lq from " + ViewName +
                           " a,PC_DATA_VERIFY b where trim(a.project_name)=trim(b.rpt_grp_name) and a.ny=b.ny and a.ny=? and trim(a.project_name)=?";

                    DataTable BengYue = OPC.Utility.DBAccess.ExecuteDataTable(connStr, CommandType.Text, sql,
                        new OleDbParameter("ny", NY ?? ""), new OleDbParameter("project_name", tmp_rpt_grp_name));
                    if (BengYue.Rows.Count > 0)
                    {
                        xjncyl = decimalnulltozero(BengYue.Rows[0]["xjncyl"].ToString());
                        xjncsl = decimalnulltozero(BengYue.Rows[0]["xjncsl"].ToString());
                        xjncyl_xq = decimalnulltozero(BengYue.Rows[0]["xjncyl_xq"].ToString());
                        xjncsl_xq = decimalnulltozero(BengYue.Rows[0]["xjncsl_xq"].ToString());
                        xjncyl_lq = decimalnulltozero(BengYue.Rows[0]["xjncyl_lq"].ToString());
                        xjncsl_lq = decimalnulltozero(BengYue.Rows[0]["xjncsl_lq"].ToString());

                        BengYue.Clear();
                    }

                    DataTable ShangYue = OPC.Utility.DBAccess.ExecuteDataTable(connStr, CommandType.Text, sql1,
                        new OleDbParameter("ny", shang_ny ?? ""), new OleDbParameter("project_name", tmp_rpt_grp_name));
                    if (ShangYue.Rows.Count > 0)
                    {
                        l_xjncyl = decimalnulltozero(ShangYue.Rows[0]["xjncyl"].ToString());
                        l_xjncsl = decimalnulltozero(ShangYue.Rows[0]["xjncsl"].ToString());
                        l_xjncyl_xq = decimalnulltozero(ShangYue.Rows[0]["xjncyl_xq"].ToString());
                        l_xjncsl_xq = decimalnulltozero(ShangYue.Rows[0]["xjncsl_xq"].ToString());
                        l_xjncyl_lq = decimalnulltozero(ShangYue.Rows[0]["xjncyl_lq"].ToString());
                        l_xjncsl_lq = decimalnulltozero(ShangYue.Rows[0]["xjncsl_lq"].ToString());
                        ShangYue.Clear();
                    }
                    else
                    {
                        l_xjncyl = 0;
                        l_xjncsl = 0;
                        l_xjncyl_xq = 0;
                        l_xjncsl_xq = 0;
                        l_xjncyl_lq = 0;
                        l_xjncsl_lq = 0;
                    }

                    // A project is appended to every list whose rule it fails, so one name can
                    // appear in up to six lists.
                    if (xjncyl < l_xjncyl)
                    {
                        str1 =str1+ tmp_rpt_grp_name + "<br>";
                        isError = true;
                        isTrue = false;
                    }
                    if (xjncsl < l_xjncsl)
                    {
                        str2 =str2+ tmp_rpt_grp_name + "<br>";
                        isError = true;
                        isTrue = false;
                    }
                    if (xjncyl_xq < l_xjncyl_xq)
                    {
                        str3 =str3+ tmp_rpt_grp_name + "<br>";
                        isError = true;
                        isTrue = false;
                    }
                    if (xjncsl_xq < l_xjncsl_xq)
                    {
                        str4 =str4+ tmp_rpt_grp_name + "<br>";
                        isError = true;
                        isTrue = false;
                    }
                    if (xjncyl_lq < l_xjncyl_lq)
                    {
                        str5 =str5+ tmp_rpt_grp_name + "<br>";
                        isError = true;
                        isTrue = false;
                    }
                    if (xjncsl_lq < l_xjncsl_lq)
                    {
                        str6 =str6+ tmp_rpt_grp_name + "<br>";
                        isError = true;
                        isTrue = false;
                    }

                    if (isError)
                    {
                        isError = false;
                    }

                }
                // If nothing failed the heading is cleared, and since every list is then empty, ""
                // is returned.
                if (isTrue)
                {
                    WriteStr = "";
                }
                TmpDT.Clear();
            }
            // CheckOut2 calls run in list order 1 to 6, each one replacing WriteStr with its
            // return value.
            if (str1 != "" && str1 != null)
            {
                WriteStr = CheckOut2(NY, "不符合规则：本月新井年产油量>上月新井年产油量", str1);
            }
            if (str2 != "" && str2 != null)
            {
                WriteStr = CheckOut2(NY, "不符合规则：本月新井年产水量>上月新井年产水量", str2);
            }
            if (str3 !="" && str3!=null)
            {
                WriteStr = CheckOut2(NY, "不符合规则：（新区）本月新井年产油量>上月新井年产油量", str3);
            }
            if (str4 !="" && str4!=null)
            {
                WriteStr = CheckOut2(NY, "不符合规则：（新区）本月新井年产水量>上月新井年产水量", str4);
            }
            if (str5!="" && str5!=null)
            {
                WriteStr = CheckOut2(NY, "不符合规则：（老区）本月新井年产油量>上月新井年产油量", str5);
            }
            if (str6 != "" && str6 != null)
            {
                WriteStr = CheckOut2(NY, "不符合规则：（老区）本月新井年产水量>上月新井年产水量", str6);
            }
            return WriteStr;
        }

        /// <summary>
        /// Checks ten indicator columns of each project in the Label8 month against a fixed upper
        /// limit of 100. Unlike the other checks, it runs one query per project and has no
        /// comparison month. Failing projects are reported per project through CheckOut, after a
        /// RepHead heading.
        /// </summary>
        private string YTKFZHB1(string RepName, string ViewName)
        {
            WriteStr = "";
            bool isError = false, isTrue = true;
            string NY, Sqlstr, sql;
            // One local per column queried below: wellhead (_jk) and verified (_hs) figures, three
            // 可采储量 figures and 综合含水.
            decimal cysd_jk, cccd_jk, cy1sd_jk, cysd_hs, cccd_hs, cy1sd_hs, hskcclcysd, hskcclcccd, hssykcclcysd, zhhs;
            string tmpstr = "";



            cysd_jk = 0;
            cccd_jk = 0;
            cy1sd_jk = 0;
            cysd_hs = 0;
            cccd_hs = 0;
            cy1sd_hs = 0;
            hskcclcysd = 0;
            hskcclcccd = 0;
            hssykcclcysd = 0;
            zhhs = 0;

            NY = this.Label8.Text;

            // Lists the projects for the month; as elsewhere, duplicate rows lead to duplicate
            // checks.
            Sqlstr = "select project_name from " + ViewName + " where ny=?";
            DataTable TmpDT = OPC.Utility.DBAccess.ExecuteDataTable(connStr, CommandType.Text, Sqlstr, new OleDbParameter("ny", NY ?? ""));
            if (TmpDT.Rows.Count > 0)
            {
                // Anchor for the matching report, used in the heading.
                string RepStr = "<a href='http://203.0.113.10/ViewReport/viewreport.aspx?ReportName=ytgs/ytkf/rpt/dq_yzhb1.rpt&dbid=edm0'>";
                WriteStr = RepHead(RepName, RepStr);
                for (int i = 0; i <= TmpDT.Rows.Count - 1; i++)
                {
                    tmpstr = "";
                    string tmp_project_name = TmpDT.Rows[i][0].ToString().Trim(' ');
                    // Fetches all ten columns of one project; only the first row is read.
                    sql = "select cysd_jk,cccd_jk,cy1sd_jk,cysd_hs,cccd_hs,cy1sd_hs,hskcclcysd,hskcclcccd,hssykcclcysd,zhhs from " + ViewName +
                          " where ny=? and trim(project_name)=?";
                    DataTable BengYue = OPC.Utility.DBAccess.ExecuteDataTable(connStr, CommandType.Text, sql,
                        new OleDbParameter("ny", NY ?? ""), new OleDbParameter("project_name", tmp_project_name));
                    if (BengYue.Rows.Count > 0)
                    {
                        // Each value passes through decimalnulltozero before it is compared with
                        // 100.
                        cysd_jk = decimalnulltozero(BengYue.Rows[0]["cysd_jk"].ToString());
                        cccd_jk = decimalnulltozero(BengYue.Rows[0]["cccd_jk"].ToString());
                        cy1sd_jk = decimalnulltozero(BengYue.Rows[0]["cy1sd_jk"].ToString());
                        cysd_hs = decimalnulltozero(BengYue.Rows[0]["cysd_hs"].ToString());
                        cccd_hs = decimalnulltozero(BengYue.Rows[0]["cccd_hs"].ToString());
                        cy1sd_hs = decimalnulltozero(BengYue.Rows[0]["cy1sd_hs"].ToString());
                        hskcclcysd = decimalnulltozero(BengYue.Rows[0]["hskcclcysd"].ToString());
                        hskcclcccd = decimalnulltozero(BengYue.Rows[0]["hskcclcccd"].ToString());
                        hssykcclcysd = decimalnulltozero(BengYue.Rows[0]["hssykcclcysd"].ToString());
                        zhhs = decimalnulltozero(BengYue.Rows[0]["zhhs"].ToString());
                        BengYue.Clear();
                    }

                    // The limit is strict: a value of exactly 100 passes and 100.01 is flagged. A
                    // column that converts to 0 can never fail these rules.
                    if (cysd_jk > 100)
                    {
                        // The first rule assigns tmpstr and the other nine append, so one project
                        // can collect up to ten messages.
                        tmpstr = "不符合规则：井口采油速度>100<br> ";
                        isError = true;
                        isTrue = false;
                    }
                    if (cccd_jk > 100)
                    {
                        tmpstr += " 不符合规则：井口采出程度>100<br>";
                        isError = true;
                        isTrue = false;
                    }
                    if (cy1sd_jk > 100)
                    {
                        tmpstr += "不符合规则：井口采液速度>100<br>";
                        isError = true;
                        isTrue = false;
                    }
                    if (cysd_hs > 100)
                    {
                        tmpstr += " 不符合规则：核实采油速度>100<br>";
                        isError = true;
                        isTrue = false;
                    }
                    if (cccd_hs > 100)
                    {
                        tmpstr += " 不符合规则：核实采出程度>100<br>";
                        isError = true;
                        isTrue = false;
                    }
                    if (cy1sd_hs > 100)
                    {
                        tmpstr += " 不符合规则：核实采液速度>100<br>";
                        isError = true;
                        isTrue = false;
                    }
                    if (hskcclcysd > 100)
                    {
                        tmpstr += " 不符合规则：核实可采储量采油速度>100<br>";
                        isError = true;
                        isTrue = false;
                    }
                    if (hskcclcccd > 100)
                    {
                        tmpstr += " 不符合规则：核实可采储量采出程度>100<br>";
                        isError = true;
                        isTrue = false;
                    }
                    if (hssykcclcysd > 100)
                    {
                        tmpstr += " 不符合规则：核实剩余可采储量采液速度>100<br>";
                        isError = true;
                        isTrue = false;
                    }
                    if (zhhs > 100)
                    {
                        tmpstr += " 不符合规则：综合含水>100<br>";
                        isError = true;
                        isTrue = false;
                    }

                    // A failing project's messages go to CheckOut with the month and project name,
                    // replacing WriteStr.
                    if (isError)
                    {
                        WriteStr = CheckOut(NY, tmp_project_name, tmpstr);
                        isError = false;
                    }

                }
                // No project exceeded any limit, so the heading is cleared and "" returned.
                if (isTrue)
                {
                    WriteStr = "";
                }
                TmpDT.Clear();
            }


            return WriteStr;

        }


        /// <summary>
        /// Runs the same query and ten over-100 rules as YTKFZHB1, grouped by rule. Failing project
        /// names collect in str1 to str10, and after the loop CheckOut2 receives each non-empty
        /// list with its rule message. The heading comes from RepHead2.
        /// </summary>
        private string YTKFZHB1_X(string RepName, string ViewName)
        {
            WriteStr = "";
            bool isError = false, isTrue = true;
            string NY, Sqlstr, sql;
            decimal cysd_jk, cccd_jk, cy1sd_jk, cysd_hs, cccd_hs, cy1sd_hs, hskcclcysd, hskcclcccd, hssykcclcysd, zhhs;

            // str1 to str10 follow the column order of the query, from cysd_jk through zhhs; each
            // name is followed by "<br> ".
            string str1 = "";
            string str2 = "";
            string str3 = "";
            string str4 = "";
            string str5 = "";
            string str6 = "";
            string str7 = "";
            string str8 = "";
            string str9 = "";
            string str10 = "";



            cysd_jk = 0;
            cccd_jk = 0;
            cy1sd_jk = 0;
            cysd_hs = 0;
            cccd_hs = 0;
            cy1sd_hs = 0;
            hskcclcysd = 0;
            hskcclcccd = 0;
            hssykcclcysd = 0;
            zhhs = 0;

            NY = this.Label8.Text;

            Sqlstr = "select project_name from " + ViewName + " where ny=?";
            DataTable TmpDT = OPC.Utility.DBAccess.ExecuteDataTable(connStr, CommandType.Text, Sqlstr, new OleDbParameter("ny", NY ?? ""));
            if (TmpDT.Rows.Count > 0)
            {
                string RepStr = "<a href='http://203.0.113.10/ViewReport/viewreport.aspx?ReportName=ytgs/ytkf/rpt/dq_yzhb1.rpt&dbid=edm0'>";
                // RepHead2 builds the heading, with the same report link as the plain version.
                WriteStr = RepHead2(RepName, RepStr);              
                for (int i = 0; i <= TmpDT.Rows.Count - 1; i++)
                {                  
                    string tmp_project_name = TmpDT.Rows[i][0].ToString().Trim(' ');
                    sql = "select cysd_jk,cccd_jk,cy1sd_jk,cysd_hs,cccd_hs,cy1sd_hs,hskcclcysd,hskcclcccd,hssykcclcysd,zhhs from " + ViewName +
                          " where ny=? and trim(project_name)=?";
                    DataTable BengYue = OPC.Utility.DBAccess.ExecuteDataTable(connStr, CommandType.Text, sql,
                        new OleDbParameter("ny", NY ?? ""), new OleDbParameter("project_name", tmp_project_name));
                    if (BengYue.Rows.Count > 0)
                    {
                        cysd_jk = decimalnulltozero(BengYue.Rows[0]["cysd_jk"].ToString());
                        cccd_jk = decimalnulltozero(BengYue.Rows[0]["cccd_jk"].ToString());
                        cy1sd_jk = decimalnulltozero(BengYue.Rows[0]["cy1sd_jk"].ToString());
                        cysd_hs = decimalnulltozero(BengYue.Rows[0]["cysd_hs"].ToString());
                        cccd_hs = decimalnulltozero(BengYue.Rows[0]["cccd_hs"].ToString());
                        cy1sd_hs = decimalnulltozero(BengYue.Rows[0]["cy1sd_hs"].ToString());
                        hskcclcysd = decimalnulltozero(BengYue.Rows[0]["hskcclcysd"].ToString());
                        hskcclcccd = decimalnulltozero(BengYue.Rows[0]["hskcclcccd"].ToString());
                        hssykcclcysd = decimalnulltozero(BengYue.Rows[0]["hssykcclcysd"].ToString());
                        zhhs = decimalnulltozero(BengYue.Rows[0]["zhhs"].ToString());
                        BengYue.Clear();
                    }

                    // For example, a project with cysd_jk of 120 and zhhs of 101 is added to both
                    // str1 and str10, while one at exactly 100 is added to neither.
                    if (cysd_jk > 100)
                    {
                        str1 =str1+ tmp_project_name + "<br> ";
                        isError = true;
                        isTrue = false;
                    }
                    if (cccd_jk > 100)
                    {
                        str2 =str2+ tmp_project_name + "<br> ";
                        isError = true;
                        isTrue = false;
                    }
                    if (cy1sd_jk > 100)
                    {
                        str3 =str3+ tmp_project_name + "<br> ";
                        isError = true;
                        isTrue = false;
                    }
                    if (cysd_hs > 100)
                    {
                        str4 =str4+ tmp_project_name + "<br> ";
                        isError = true;
                        isTrue = false;
                    }
                    if (cccd_hs > 100)
                    {
                        str5 =str5+ tmp_project_name + "<br> ";
                        isError = true;
                        isTrue = false;
                    }
                    if (cy1sd_hs > 100)
                    {
                        str6 =str6+ tmp_project_name + "<br> ";
                        isError = true;
                        isTrue = false;
                    }
                    if (hskcclcysd > 100)
                    {
                        str7 =str7+ tmp_project_name + "<br> ";
                        isError = true;
                        isTrue = false;
                    }
                    if (hskcclcccd > 100)
                    {
                        str8 =str8+ tmp_project_name + "<br> ";
                        isError = true;
                        isTrue = false;
                    }
                    if (hssykcclcysd > 100)
                    {
                        str9 =str9+ tmp_project_name + "<br> ";
                        isError = true;
                        isTrue = false;
                    }
                    if (zhhs > 100)
                    {
                        str10 =str10+ tmp_project_name + "<br> ";
                        isError = true;
                        isTrue = false;
                    }

                    if (isError)
                    {
                       
                        isError = false;
                    }

                }
                // With no failures the heading is cleared; every list is then empty and no
                // CheckOut2 call follows.
                if (isTrue)
                {
                    WriteStr = "";
                }
                TmpDT.Clear();
            }

            // Ten CheckOut2 calls run in column order, each replacing WriteStr, so WriteStr ends
            // up holding the return value of the last call whose list was non-empty.
            if (str1 !="" && str1!=null)
            {
                WriteStr = CheckOut2(NY, "不符合规则：井口采油速度>100", str1);
            }
            if (str2 !="" && str2!=null)
            {
                WriteStr = CheckOut2(NY, "不符合规则：井口采出程度>100", str2);
            }
            if (str3 != "" && str3 != null)
            {
                WriteStr = CheckOut2(NY, "不符合规则：井口采液速度>100", str3);
            }
            if (str4 !="" && str4!=null)
            {
                WriteStr = CheckOut2(NY, "不符合规则：核实采油速度>100", str4);
            }
            if (str5 != "" && str5 != null)
            {
                WriteStr = CheckOut2(NY, "不符合规则：核实采出程度>100", str5);
            }
            if (str6 != "" && str6 != null)
            {
                WriteStr = CheckOut2(NY, "不符合规则：核实采液速度>100", str6);
            }
            if (str7 != "" && str7 != null)
            {
                WriteStr = CheckOut2(NY, "不符合规则：核实可采储量采油速度>100", str7);
            }
            if (str8 != "" && str8 != null)
            {
                WriteStr = CheckOut2(NY, "不符合规则：核实可采储量采出程度>100", str8);
            }
            if (str9 != "" && str9 != null)
            {
                WriteStr = CheckOut2(NY, "不符合规则：核实剩余可采储量采液速度>100", str9);
            }
            if (str10 != "" && str10 != null)
            {
                WriteStr = CheckOut2(NY, "不符合规则：综合含水>100", str10);
            }
            // Returns "" if the month had no projects, since the lists never received a name.
            return WriteStr;

        }
    }
}
