/*
 * Runs month-over-month checks on year-to-date and cumulative production figures. For each project
 * with a row in the given view for the month shown in Label8, it reads that month's and the
 * previous month's values and flags any figure that is lower than last month's. Each check comes
 * in two forms that run the same queries and comparisons. The plain form writes one CheckOut entry
 * per failing project, listing every rule that project broke. The _X form collects failing project
 * names per rule and emits one CheckOut2 entry per rule after the loop. Both build their output in
 * the page-level WriteStr field, starting from a report header, and return it, or an empty string
 * when no project fails or the view has no rows for the month.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.OleDb;
using OPC.Utility;

namespace OPC.ShenPi
{
public partial class _default : IPage
{
    #region 月报生成
    /// <summary>
    /// 月度环比--井口产油量、产水量、产液量及核实产油量年累计不得小于上月
    /// </summary>
    private string YTKFZHB2(string RepName, string ViewName)
    {
        // blExc marks that the current project broke at least one rule and is reset once its entry
        // is written. blWrite stays true only while no project in the whole run has failed, and it
        // decides at the end whether the report is thrown away.
        Boolean blExc = false;
        Boolean blWrite = true;
        string NowMon, Mess;
        string strsql;
        string strsqlL;
        string m_ny;
        // Each pair holds this month's value and the previous month's value (suffix 1l) for one
        // column. The pairs are declared outside the loop, so the same variables are reused for
        // every project.
        decimal dcdylcyl = 0, dcdylcyl1l = 0;
        decimal dcdylcsl = 0, dcdylcsl1l = 0;
        decimal dcdylcyel = 0, dcdylcyel1l = 0;
        decimal dchsljcyl = 0, dchsljcyl1l = 0;

        // The month under review comes from the page label, and LastMon derives the month before
        // it, which keys the comparison rows. WriteStr is a shared field rather than a local, so
        // it is reset here before this rule's output is built.
        NowMon = Label8.Text;
        m_ny = LastMon(NowMon);
        WriteStr = "";
        // The view name is concatenated because a table or view name cannot be bound as a
        // parameter. The month goes through the OleDb ? placeholder.
        strsql = "select project_name from "+ViewName+" where ny=?";

        // Only projects that have a row for the current month are listed, so a project that
        // appears only in the previous month is never checked.
        DataTable dt = DBAccess.ExecuteDataTable(connStr, CommandType.Text, strsql, new OleDbParameter("ny", NowMon));
        if (dt.Rows.Count > 0)
        {
            // This is the opening anchor tag for this rule's detailed report. RepHead combines it
            // with the report name to produce the header that starts WriteStr.
            string strNoService = "<a href='http://reports.example/ViewReport/viewreport.aspx?ReportName=ytgs/ytkf/rpt/dq_yzhb2.rpt&dbid=edm0'>";
            WriteStr = RepHead(RepName, strNoService);
            for (int n = 0; n <= dt.Rows.Count - 1; n++)
            {
                Mess = "";
                // Only spaces are trimmed here. The query also applies trim() to the column, so
                // names padded in the view still match this value.
                string pROJECT_NAME = dt.Rows[n][0].ToString().Trim(' ');
                //本月数据
                strsql = "select dylcyl,dylcsl,dylcyel,dyhsljcyl from  " + ViewName + " where ny=? and trim(project_name)=?";
                // The OleDb provider binds ? markers by position, not by parameter name, so the
                // month must be passed before the project name, matching their order in the SQL
                // text. Only the first returned row is read.
                DataTable dt1 = DBAccess.ExecuteDataTable(connStr, CommandType.Text, strsql, new OleDbParameter("ny", NowMon), new OleDbParameter("project_name", pROJECT_NAME));
                if (dt1.Rows.Count > 0)
                {
                    // Each cell is turned into a string before conversion, so a DBNull column
                    // reaches decimalnulltozero as an empty string.
                    dcdylcyl = decimalnulltozero(dt1.Rows[0]["dylcyl"].ToString());
                    dcdylcsl = decimalnulltozero(dt1.Rows[0]["dylcsl"].ToString());
                    dcdylcyel = decimalnulltozero(dt1.Rows[0]["dylcyel"].ToString());
                    dchsljcyl = decimalnulltozero(dt1.Rows[0]["dyhsljcyl"].ToString());
                    dt1.Clear();
                }
                //上月数据
                strsqlL = "select dylcyl,dylcsl,dylcyel,dyhsljcyl from " + ViewName + " where ny=? and trim(project_name)=?";

                // This is the same column set, keyed by the previous month from LastMon and the
                // same trimmed project name.
                DataTable dt1l = DBAccess.ExecuteDataTable(connStr, CommandType.Text, strsqlL, new OleDbParameter("ny", m_ny), new OleDbParameter("project_name", pROJECT_NAME));
                if (dt1l.Rows.Count > 0)
                {
                    dcdylcyl1l = decimalnulltozero(dt1l.Rows[0]["dylcyl"].ToString());
                    dcdylcsl1l = decimalnulltozero(dt1l.Rows[0]["dylcsl"].ToString());
                    dcdylcyel1l = decimalnulltozero(dt1l.Rows[0]["dylcyel"].ToString());
                    dchsljcyl1l = decimalnulltozero(dt1l.Rows[0]["dyhsljcyl"].ToString());
                    dt1l.Clear();
                }
                else
                {
                    // When there is no row for last month, every previous value becomes zero. A
                    // project in its first month therefore passes every rule unless a current
                    // value is negative; for example, 35.2 against 0 passes.
                    dcdylcyl1l = dcdylcsl1l = dcdylcyel1l = dchsljcyl1l = 0;
                }
                // The comparisons are strict, so equal totals pass. If last month was 120.5 and
                // this month is 118, then 118 < 120.5 and the rule fails. If both months are
                // 120.5, it passes.
                if (dcdylcyl < dcdylcyl1l)
                {
                    // The first rule assigns instead of appending; this gives the same result
                    // because Mess was emptied at the top of the iteration. Each later rule
                    // appends its own line ending in <br>, so a project failing all four rules
                    // gets four lines in a single entry.
                    Mess = "不符合规则：井口产油量年累计>上月<br> ";
                    blExc = true;
                    blWrite = false;
                }
                if (dcdylcsl < dcdylcsl1l)
                {
                    Mess = Mess + " 不符合规则：井口产水量年累计>上月<br>";
                    blExc = true;
                    blWrite = false;
                }
                if (dcdylcyel < dcdylcyel1l)
                {
                    Mess = Mess + "不符合规则：井口产液量年累计>上月<br>";
                    blExc = true;
                    blWrite = false;
                }
                if (dchsljcyl < dchsljcyl1l)
                {
                    Mess = Mess + " 不符合规则：核实产油量年累计>上月<br>";
                    blExc = true;
                    blWrite = false;
                }
                // CheckOut is called once per failing project with all of that project's messages.
                // Its return value replaces WriteStr outright rather than being appended here.
                if (blExc)
                {
                    WriteStr = CheckOut(NowMon, pROJECT_NAME, Mess);
                    // This resets the flag so the next project starts unflagged. blWrite stays
                    // false for the rest of the run.
                    blExc = false;
                }
            }
            // If no project failed any rule, the header built earlier is dropped and the method
            // returns an empty string.
            if (blWrite)
            {
                WriteStr = "";
            }
            dt.Clear();
        }
        return WriteStr;
    }
    /// <summary>
    /// This runs the same four wellhead year-total checks as YTKFZHB2, but groups the results by
    /// rule instead of by project. Each failing project name is appended to the list for the rule
    /// it broke. After the loop, each non-empty list is passed to CheckOut2 together with that
    /// rule's message.
    /// </summary>
    private string YTKFZHB2_X(string RepName, string ViewName)
    {
        Boolean blExc = false;
        Boolean blWrite = true;
        // YC, SC, YL and HSYL collect the failing project names for the oil, water, liquid and
        // verified-oil rules respectively, with each name followed by <br>.
        string NowMon, strsql, strsqlL, m_ny, YC = "", SC = "", YL = "", HSYL = "";
        decimal dcdylcyl = 0, dcdylcyl1l = 0, dcdylcsl = 0, dcdylcsl1l = 0, dcdylcyel = 0, dcdylcyel1l = 0, dchsljcyl = 0, dchsljcyl1l = 0;

        NowMon = Label8.Text;
        m_ny = LastMon(NowMon);
        WriteStr = "";

        strsql = "select project_name from " + ViewName + " where ny=?";

        DataTable dt = DBAccess.ExecuteDataTable(connStr, CommandType.Text, strsql, new OleDbParameter("ny", NowMon));
        if (dt.Rows.Count > 0)
        {
            string strNoService = "<a href='http://reports.example/ViewReport/viewreport.aspx?ReportName=ytgs/ytkf/rpt/dq_yzhb2.rpt&dbid=edm0'>";
            // This grouped variant builds its header with RepHead2 instead of RepHead.
            WriteStr = RepHead2(RepName, strNoService);
            for (int n = 0; n <= dt.Rows.Count - 1; n++)
            {
                string pROJECT_NAME = dt.Rows[n][0].ToString().Trim(' ');
                //本月数据
                strsql = "select dylcyl,dylcsl,dylcyel,dyhsljcyl from  " + ViewName + " where ny=? and trim(project_name)=?";

                DataTable dt1 = DBAccess.ExecuteDataTable(connStr, CommandType.Text, strsql, new OleDbParameter("ny", NowMon), new OleDbParameter("project_name", pROJECT_NAME));
                if (dt1.Rows.Count > 0)
                {
                    dcdylcyl = decimalnulltozero(dt1.Rows[0]["dylcyl"].ToString());
                    dcdylcsl = decimalnulltozero(dt1.Rows[0]["dylcsl"].ToString());
                    dcdylcyel = decimalnulltozero(dt1.Rows[0]["dylcyel"].ToString());
                    dchsljcyl = decimalnulltozero(dt1.Rows[0]["dyhsljcyl"].ToString());
                    dt1.Clear();
                }
                //上月数据
                strsqlL = "select dylcyl,dylcsl,dylcyel,dyhsljcyl from " + ViewName + " where ny=? and trim(project_name)=?";

                DataTable dt1l = DBAccess.ExecuteDataTable(connStr, CommandType.Text, strsqlL, new OleDbParameter("ny", m_ny), new OleDbParameter("project_name", pROJECT_NAME));
                if (dt1l.Rows.Count > 0)
                {
                    dcdylcyl1l = decimalnulltozero(dt1l.Rows[0]["dylcyl"].ToString());
                    dcdylcsl1l = decimalnulltozero(dt1l.Rows[0]["dylcsl"].ToString());
                    dcdylcyel1l = decimalnulltozero(dt1l.Rows[0]["dylcyel"].ToString());
                    dchsljcyl1l = decimalnulltozero(dt1l.Rows[0]["dyhsljcyl"].ToString());
                    dt1l.Clear();
                }
                else
                {
                    dcdylcyl1l = dcdylcsl1l = dcdylcyel1l = dchsljcyl1l = 0;
                }
                // Equal values pass here too, and a missing previous-month row compares against
                // zeros, exactly as in YTKFZHB2.
                if (dcdylcyl < dcdylcyl1l)
                {
                    // For example, if projects A and C both fail this rule, YC ends as A<br>C<br>.
                    // A project that fails several rules appears in several lists.
                    YC = YC + pROJECT_NAME + "<br>";
                    blExc = true;
                    blWrite = false;
                }
                if (dcdylcsl < dcdylcsl1l)
                {
                    SC = SC + pROJECT_NAME + "<br>";
                    blExc = true;
                    blWrite = false;
                }
                if (dcdylcyel < dcdylcyel1l)
                {
                    YL = YL + pROJECT_NAME + "<br>";
                    blExc = true;
                    blWrite = false;
                }
                if (dchsljcyl < dchsljcyl1l)
                {
                    HSYL = HSYL + pROJECT_NAME + "<br>";
                    blExc = true;
                    blWrite = false;
                }
                if (blExc)
                {
                    blExc = false;
                }
            }
            // This runs before the CheckOut2 calls. Whenever any list is non-empty, blWrite is
            // already false, so the header is cleared only when every list is empty.
            if (blWrite)
            {
                WriteStr = "";
            }
            dt.Clear();
            // Each CheckOut2 result replaces WriteStr, and the calls run in the fixed order oil,
            // water, liquid, verified oil. These calls sit inside the row-count check in this
            // variant.
            if (YC != "" && YC != null)
            {
                WriteStr = CheckOut2(NowMon, "不符合规则：井口产油量年累计>上月", YC);
            }
            if (SC != "" && SC != null)
            {
                WriteStr = CheckOut2(NowMon, "不符合规则：井口产水量年累计>上月", SC);
            }
            if (YL != "" && YL != null)
            {
                WriteStr = CheckOut2(NowMon, "不符合规则：井口产液量年累计>上月", YL);
            }
            if (HSYL != "" && HSYL != null)
            {
                WriteStr = CheckOut2(NowMon, "不符合规则：核实产油量年累计>上月", HSYL);
            }
        }
        return WriteStr;
    }
    /// <summary>
    /// 月度环比--核算年产油量、产水量、产液量及其累积不得小于上月
    /// </summary>
    private string YTKFZHB3(string RepName, string ViewName)
    {
        // These flags play the same per-project and per-run roles as in YTKFZHB2.
        Boolean blExc = false;
        Boolean blWrite = true;
        string NowMon, Mess;
        string strsql, strsqlL, m_ny;
        // There are six current/previous pairs: year and cumulative oil, year and cumulative
        // water, and year and cumulative liquid. The liquid columns end in 1 (DYHSNLJCYL1,
        // DYHSLJCYL1), and a trailing 1l marks the previous month. As a result, dcdyhsljcyl1l is
        // last month's cumulative oil, while dcdyhsljcyl11l is last month's cumulative liquid.
        decimal dcdyhsnljcyl = 0, dcdyhsnljcyl1l = 0;
        decimal dcdyhsljcyl = 0, dcdyhsljcyl1 = 0, dcdyhsljcyl1l = 0;
        decimal dcdyhsnljcsl = 0, dcdyhsnljcsl1l = 0;
        decimal dcdyhslcsl = 0, dcdyhslcsl1l = 0;
        decimal dcdyhsnljcyl1 = 0, dcdyhsnljcyl11l = 0;
        decimal dcdyhsljcyl11l = 0;

        NowMon = Label8.Text;
        m_ny = LastMon(NowMon);
        WriteStr = "";
        strsql = "select project_name from " + ViewName + " where ny=?";

        DataTable dt = DBAccess.ExecuteDataTable(connStr, CommandType.Text, strsql, new OleDbParameter("ny", NowMon));
        if (dt.Rows.Count > 0)
        {
            // This anchor points at the detailed report for this rule and is handed to RepHead
            // with the report name.
            string strNoService = "<a href='http://reports.example/ViewReport/viewreport.aspx?ReportName=ytgs/ytkf/rpt/dq_yzhb3.rpt&dbid=edm0'>";
            WriteStr = RepHead(RepName, strNoService);
            for (int n = 0; n <= dt.Rows.Count - 1; n++)
            {
                Mess = "";
                string pROJECT_NAME = dt.Rows[n][0].ToString().Trim(' ');
                //本月数据
                strsql = "select DYHSNLJCYL,DYHSLJCYL,DYHSNLJCSL,DYHSLCSL,DYHSNLJCYL1,DYHSLJCYL1 from  " + ViewName + " where ny=? and trim(project_name)=?";
                // The six columns are read by name below, so the column aliases in this SQL must
                // keep these exact names. The parameters are positional: month first, then
                // project.
                DataTable dt1 = DBAccess.ExecuteDataTable(connStr, CommandType.Text, strsql, new OleDbParameter("ny", NowMon), new OleDbParameter("project_name", pROJECT_NAME));
                if (dt1.Rows.Count > 0)
                {
                    dcdyhsnljcyl = decimalnulltozero(dt1.Rows[0]["DYHSNLJCYL"].ToString());
                    dcdyhsljcyl = decimalnulltozero(dt1.Rows[0]["DYHSLJCYL"].ToString());
                    dcdyhsnljcsl = decimalnulltozero(dt1.Rows[0]["DYHSNLJCSL"].ToString());
                    dcdyhslcsl = decimalnulltozero(dt1.Rows[0]["DYHSLCSL"].ToString());
                    dcdyhsnljcyl1 = decimalnulltozero(dt1.Rows[0]["DYHSNLJCYL1"].ToString());
                    dcdyhsljcyl1 = decimalnulltozero(dt1.Rows[0]["DYHSLJCYL1"].ToString());
                    dt1.Clear();
                }
                //上月数据
                strsqlL = "select DYHSNLJCYL,DYHSLJCYL,DYHSNLJCSL,DYHSLCSL,DYHSNLJCYL1,DYHSLJCYL1 from " + ViewName + " where ny=? and trim(project_name)=?";

                // This is the previous-month lookup for the same project, using the month computed
                // by LastMon.
                DataTable dt1l = DBAccess.ExecuteDataTable(connStr, CommandType.Text, strsqlL, new OleDbParameter("ny", m_ny), new OleDbParameter("project_name", pROJECT_NAME));
                if (dt1l.Rows.Count > 0)
                {
                    // Each previous value is stored in the variable paired with the same column of
                    // the current row, so every rule compares a column with itself one month
                    // earlier.
                    dcdyhsnljcyl1l = decimalnulltozero(dt1l.Rows[0]["DYHSNLJCYL"].ToString());
                    dcdyhsljcyl1l = decimalnulltozero(dt1l.Rows[0]["DYHSLJCYL"].ToString());
                    dcdyhsnljcsl1l = decimalnulltozero(dt1l.Rows[0]["DYHSNLJCSL"].ToString());
                    dcdyhslcsl1l = decimalnulltozero(dt1l.Rows[0]["DYHSLCSL"].ToString());
                    dcdyhsnljcyl11l = decimalnulltozero(dt1l.Rows[0]["DYHSNLJCYL1"].ToString());
                    dcdyhsljcyl11l = decimalnulltozero(dt1l.Rows[0]["DYHSLJCYL1"].ToString());
                    dt1l.Clear();
                }
                else
                {
                    // With no row for last month, all six previous values are zero, so only a
                    // negative current value can fail.
                    dcdyhsnljcyl1l = dcdyhsljcyl1l = dcdyhsnljcsl1l = dcdyhslcsl1l = dcdyhsnljcyl11l = dcdyhsljcyl11l = 0;
                }
                // If DYHSNLJCYL was 50 last month and reads 48 now, the year-oil message is added.
                // A value of exactly 50 passes.
                if (dcdyhsnljcyl < dcdyhsnljcyl1l)
                {
                    Mess = "不符合规则：本月年产油量>上月<br> ";
                    blExc = true;
                    blWrite = false;
                }
                if (dcdyhsljcyl < dcdyhsljcyl1l)
                {
                    Mess = Mess + " 不符合规则：本月产油量累积>上月<br>";
                    blExc = true;
                    blWrite = false;
                }
                if (dcdyhsnljcsl < dcdyhsnljcsl1l)
                {
                    Mess = Mess + "不符合规则：本月年产水量>上月<br>";
                    blExc = true;
                    blWrite = false;
                }
                if (dcdyhslcsl < dcdyhslcsl1l)
                {
                    Mess = Mess + " 不符合规则：本月产水量累积>上月<br>";
                    blExc = true;
                    blWrite = false;
                }
                // The year-liquid rule compares this month's DYHSNLJCYL1 with the same column from
                // last month.
                if (dcdyhsnljcyl1 < dcdyhsnljcyl11l)
                {
                    Mess = Mess + "不符合规则：本月年产液量>上月<br>";
                    blExc = true;
                    blWrite = false;
                }
                // This compares this month's DYHSLJCYL1 with dcdyhsljcyl11l. It does not use
                // dcdyhsljcyl1l, which holds last month's DYHSLJCYL for the cumulative-oil rule
                // above.
                if (dcdyhsljcyl1 < dcdyhsljcyl11l)
                {
                    Mess = Mess + " 不符合规则：本月产液量累积>上月<br>";
                    blExc = true;
                    blWrite = false;
                }
                // A project failing, for example, both oil rules gets one CheckOut entry with two
                // lines. Its return value replaces WriteStr.
                if (blExc)
                {
                    WriteStr = CheckOut(NowMon, pROJECT_NAME, Mess);
                    blExc = false;
                }
            }
            // If no project failed any of the six rules, the header is discarded and an empty
            // string is returned.
            if (blWrite)
            {
                WriteStr = "";
            }
            dt.Clear();
        }
        return WriteStr;
    }
    /// <summary>
    /// This is the grouped form of YTKFZHB3. The same six comparisons feed six name lists, and each
    /// non-empty list becomes one CheckOut2 entry after the loop.
    /// </summary>
    private string YTKFZHB3_X(string RepName, string ViewName)
    {
        Boolean blExc = false;
        Boolean blWrite = true;
        // YC, JICYL, YS, JICSL, YL and JICYL1 collect failing project names for year oil,
        // cumulative oil, year water, cumulative water, year liquid and cumulative liquid, in that
        // order.
        string NowMon, strsql, strsqlL, m_ny, YC = "", JICYL = "", YS = "", JICSL = "", YL = "", JICYL1 = "";
        decimal dcdyhsnljcyl = 0, dcdyhsnljcyl1l = 0;
        decimal dcdyhsljcyl = 0, dcdyhsljcyl1 = 0, dcdyhsljcyl1l = 0;
        decimal dcdyhsnljcsl = 0, dcdyhsnljcsl1l = 0;
        decimal dcdyhslcsl = 0, dcdyhslcsl1l = 0;
        decimal dcdyhsnljcyl1 = 0, dcdyhsnljcyl11l = 0;
        decimal dcdyhsljcyl11l = 0;

        NowMon = Label8.Text;
        m_ny = LastMon(NowMon);
        WriteStr = "";
        strsql = "select project_name from " + ViewName + " where ny=?";

        DataTable dt = DBAccess.ExecuteDataTable(connStr, CommandType.Text, strsql, new OleDbParameter("ny", NowMon));
        if (dt.Rows.Count > 0)
        {
            string strNoService = "<a href='http://reports.example/ViewReport/viewreport.aspx?ReportName=ytgs/ytkf/rpt/dq_yzhb3.rpt&dbid=edm0'>";
            // The header comes from RepHead2, as in YTKFZHB2_X.
            WriteStr = RepHead2(RepName, strNoService);
            for (int n = 0; n <= dt.Rows.Count - 1; n++)
            {
                string pROJECT_NAME = dt.Rows[n][0].ToString().Trim(' ');
                //本月数据
                strsql = "select DYHSNLJCYL,DYHSLJCYL,DYHSNLJCSL,DYHSLCSL,DYHSNLJCYL1,DYHSLJCYL1 from  " + ViewName + " where ny=? and trim(project_name)=?";

                DataTable dt1 = DBAccess.ExecuteDataTable(connStr, CommandType.Text, strsql, new OleDbParameter("ny", NowMon), new OleDbParameter("project_name", pROJECT_NAME));
                if (dt1.Rows.Count > 0)
                {
                    dcdyhsnljcyl = decimalnulltozero(dt1.Rows[0]["DYHSNLJCYL"].ToString());
                    dcdyhsljcyl = decimalnulltozero(dt1.Rows[0]["DYHSLJCYL"].ToString());
                    dcdyhsnljcsl = decimalnulltozero(dt1.Rows[0]["DYHSNLJCSL"].ToString());
                    dcdyhslcsl = decimalnulltozero(dt1.Rows[0]["DYHSLCSL"].ToString());
                    dcdyhsnljcyl1 = decimalnulltozero(dt1.Rows[0]["DYHSNLJCYL1"].ToString());
                    dcdyhsljcyl1 = decimalnulltozero(dt1.Rows[0]["DYHSLJCYL1"].ToString());
                    dt1.Clear();
                }
                //上月数据
                strsqlL = "select DYHSNLJCYL,DYHSLJCYL,DYHSNLJCSL,DYHSLCSL,DYHSNLJCYL1,DYHSLJCYL1 from " + ViewName + " where ny=? and trim(project_name)=?";
                DataTable dt1l = DBAccess.ExecuteDataTable(connStr, CommandType.Text, strsqlL, new OleDbParameter("ny", m_ny), new OleDbParameter("project_name", pROJECT_NAME));
                if (dt1l.Rows.Count > 0)
                {
                    dcdyhsnljcyl1l = decimalnulltozero(dt1l.Rows[0]["DYHSNLJCYL"].ToString());
                    dcdyhsljcyl1l = decimalnulltozero(dt1l.Rows[0]["DYHSLJCYL"].ToString());
                    dcdyhsnljcsl1l = decimalnulltozero(dt1l.Rows[0]["DYHSNLJCSL"].ToString());
                    dcdyhslcsl1l = decimalnulltozero(dt1l.Rows[0]["DYHSLCSL"].ToString());
                    dcdyhsnljcyl11l = decimalnulltozero(dt1l.Rows[0]["DYHSNLJCYL1"].ToString());
                    dcdyhsljcyl11l = decimalnulltozero(dt1l.Rows[0]["DYHSLJCYL1"].ToString());
                    dt1l.Clear();
                }
                else
                {
                    dcdyhsnljcyl1l = dcdyhsljcyl1l = dcdyhsnljcsl1l = dcdyhslcsl1l = dcdyhsnljcyl11l = dcdyhsljcyl11l = 0;
                }
                // The comparisons use the same column pairing as YTKFZHB3, so both forms flag
                // exactly the same projects.
                if (dcdyhsnljcyl < dcdyhsnljcyl1l)
                {
                    // Each name is followed by <br> and a space; for two failures the list reads
                    // A<br> B<br> .
                    YC = YC + pROJECT_NAME + "<br> ";
                    blExc = true;
                    blWrite = false;
                }
                if (dcdyhsljcyl < dcdyhsljcyl1l)
                {
                    JICYL = JICYL + pROJECT_NAME + "<br> ";
                    blExc = true;
                    blWrite = false;
                }
                if (dcdyhsnljcsl < dcdyhsnljcsl1l)
                {
                    YS = YS + pROJECT_NAME + "<br> ";
                    blExc = true;
                    blWrite = false;
                }
                if (dcdyhslcsl < dcdyhslcsl1l)
                {
                    JICSL = JICSL + pROJECT_NAME + "<br> ";
                    blExc = true;
                    blWrite = false;
                }
                if (dcdyhsnljcyl1 < dcdyhsnljcyl11l)
                {
                    YL = YL + pROJECT_NAME + "<br> ";
                    blExc = true;
                    blWrite = false;
                }
                if (dcdyhsljcyl1 < dcdyhsljcyl11l)
                {
                    JICYL1 = JICYL1 + pROJECT_NAME + "<br> ";
                    blExc = true;
                    blWrite = false;
                }
                if (blExc)
                {
                    blExc = false;
                }
            }
            // The header is cleared only when all six lists stayed empty, since any failure has
            // already set blWrite to false.
            if (blWrite)
            {
                WriteStr = "";
            }
            dt.Clear();
        }
        // Unlike in YTKFZHB2_X, these calls sit outside the row-count check. With no projects the
        // lists stay empty, so the outcome is the same. Each call replaces WriteStr, in the order
        // the lists are declared.
        if (YC != "" && YC != null)
        {
            WriteStr = CheckOut2(NowMon, "不符合规则：本月年产油量>上月", YC);
        }
        if (JICYL != "" && JICYL != null)
        {
            WriteStr = CheckOut2(NowMon, "不符合规则：本月产油量累积>上月", JICYL);
        }
        if (YS != "" && YS != null)
        {
            WriteStr = CheckOut2(NowMon, "不符合规则：本月年产水量>上月", YS);
        }
        if (JICSL != "" && JICSL != null)
        {
            WriteStr = CheckOut2(NowMon, "不符合规则：本月产水量累积>上月", JICSL);
        }
        if (YL != "" && YL != null)
        {
            WriteStr = CheckOut2(NowMon, "不符合规则：本月年产液量>上月", YL);
        }
        if (JICYL1 != "" && JICYL1 != null)
        {
            WriteStr = CheckOut2(NowMon, "不符合规则：本月产液量累积>上月", JICYL1);
        }
        return WriteStr;
    }
    /// <summary>
    /// 月度环比--年产气量、产气量累积、年注入量及注入量累积不得小于上月
    /// </summary>
    private string YTKFZHB4(string RepName, string ViewName)
    {
        // The flags have the same roles here: blExc applies to one project, and blWrite applies to
        // the whole run.
        Boolean blExc = false;
        Boolean blWrite = true;
        string NowMon, Mess;
        string strsql;
        string strsqlL;
        string m_ny;
        // The four pairs cover year gas (DYNLJCQL), cumulative gas (DYLICQL), year injection
        // (DYNLZSL) and cumulative injection (DYLZSL). Each is paired with its previous-month
        // value (suffix 1l).
        decimal dcdynljcql = 0, dcdynljcql1l = 0;
        decimal dclicql = 0, dclicql1l = 0;
        decimal dcdynlzsl = 0, dcdynlzsl1l = 0;
        decimal dclzsl = 0, dclzsl1l = 0;

        NowMon = Label8.Text;
        m_ny = LastMon(NowMon);
        WriteStr = "";
        strsql = "select project_name from " + ViewName + " where ny=?";

        DataTable dt = DBAccess.ExecuteDataTable(connStr, CommandType.Text, strsql, new OleDbParameter("ny", NowMon));
        if (dt.Rows.Count > 0)
        {
            // This anchor points at this rule's detailed report and goes into RepHead together
            // with the report name.
            string strNoService = "<a href='http://reports.example/ViewReport/viewreport.aspx?ReportName=ytgs/ytkf/rpt/dq_yzhb4.rpt&dbid=edm0'>";
            WriteStr = RepHead(RepName, strNoService);
            for (int n = 0; n <= dt.Rows.Count - 1; n++)
            {
                Mess = "";
                string pROJECT_NAME = dt.Rows[n][0].ToString().Trim(' ');
                //本月数据
                strsql = "select DYNLJCQL,DYLICQL,DYNLZSL,DYLZSL from  " + ViewName + " where ny=? and trim(project_name)=?";
                // The month and project parameters are bound positionally in the order of the ?
                // markers, and only the first row is used.
                DataTable dt1 = DBAccess.ExecuteDataTable(connStr, CommandType.Text, strsql, new OleDbParameter("ny", NowMon), new OleDbParameter("project_name", pROJECT_NAME));
                if (dt1.Rows.Count > 0)
                {
                    dcdynljcql = decimalnulltozero(dt1.Rows[0]["DYNLJCQL"].ToString());
                    dclicql = decimalnulltozero(dt1.Rows[0]["DYLICQL"].ToString());
                    dcdynlzsl = decimalnulltozero(dt1.Rows[0]["DYNLZSL"].ToString());
                    dclzsl = decimalnulltozero(dt1.Rows[0]["DYLZSL"].ToString());
                    dt1.Clear();
                }
                //上月数据
                strsqlL = "select DYNLJCQL,DYLICQL,DYNLZSL,DYLZSL from " + ViewName + " where ny=? and trim(project_name)=?";

                // This reads the same four columns for the previous month so that each one can be
                // compared with itself.
                DataTable dt1l = DBAccess.ExecuteDataTable(connStr, CommandType.Text, strsqlL, new OleDbParameter("ny", m_ny), new OleDbParameter("project_name", pROJECT_NAME));
                if (dt1l.Rows.Count > 0)
                {
                    dcdynljcql1l = decimalnulltozero(dt1l.Rows[0]["DYNLJCQL"].ToString());
                    dclicql1l = decimalnulltozero(dt1l.Rows[0]["DYLICQL"].ToString());
                    dcdynlzsl1l = decimalnulltozero(dt1l.Rows[0]["DYNLZSL"].ToString());
                    dclzsl1l = decimalnulltozero(dt1l.Rows[0]["DYLZSL"].ToString());
                    dt1l.Clear();
                }
                else
                {
                    // With no row for last month, all four baselines are zero, so the project
                    // passes unless a value is negative.
                    dcdynljcql1l = dclicql1l = dcdynlzsl1l = dclzsl1l = 0;
                }
                // The test is strict: if cumulative injection was 900 last month and 900 now, it
                // passes, but 899 fails.
                if (dcdynljcql < dcdynljcql1l)
                {
                    Mess = "不符合规则：本月产气量年>上月<br> ";
                    blExc = true;
                    blWrite = false;
                }
                if (dclicql < dclicql1l)
                {
                    Mess = Mess + " 不符合规则：本月产气量累积>上月<br>";
                    blExc = true;
                    blWrite = false;
                }
                if (dcdynlzsl < dcdynlzsl1l)
                {
                    Mess = Mess + "不符合规则：本月注入量年>上月<br>";
                    blExc = true;
                    blWrite = false;
                }
                if (dclzsl < dclzsl1l)
                {
                    Mess = Mess + " 不符合规则：本月注入量累积>上月<br>";
                    blExc = true;
                    blWrite = false;
                }
                // All failed rules for this project are reported in one CheckOut call, whose
                // result replaces WriteStr.
                if (blExc)
                {
                    WriteStr = CheckOut(NowMon, pROJECT_NAME, Mess);
                    blExc = false;
                }
            }
            // If no project failed, the header is dropped and the empty string signals that
            // nothing was found.
            if (blWrite)
            {
                WriteStr = "";
            }
            dt.Clear();
        }
        return WriteStr;
    }
    /// <summary>
    /// This is the grouped form of YTKFZHB4, with one name list per rule and one CheckOut2 entry
    /// per non-empty list. Unlike the other two grouped checks, it builds its header with RepHead
    /// rather than RepHead2.
    /// </summary>
    private string YTKFZHB4_X(string RepName, string ViewName)
    {
        Boolean blExc = false;
        Boolean blWrite = true;
        // YC, QICL, YZ and ZYZS collect failing project names for year gas, cumulative gas, year
        // injection and cumulative injection respectively.
        string NowMon, strsql, strsqlL, m_ny, YC = "", QICL = "", YZ = "", ZYZS = "";
        decimal dcdynljcql = 0, dcdynljcql1l = 0;
        decimal dclicql = 0, dclicql1l = 0;
        decimal dcdynlzsl = 0, dcdynlzsl1l = 0;
        decimal dclzsl = 0, dclzsl1l = 0;

        NowMon = Label8.Text;
        m_ny = LastMon(NowMon);
        WriteStr = "";
        strsql = "select project_name from " + ViewName + " where ny=?";

        DataTable dt = DBAccess.ExecuteDataTable(connStr, CommandType.Text, strsql, new OleDbParameter("ny", NowMon));
        if (dt.Rows.Count > 0)
        {
            string strNoService = "<a href='http://reports.example/ViewReport/viewreport.aspx?ReportName=ytgs/ytkf/rpt/dq_yzhb4.rpt&dbid=edm0'>";
            WriteStr = RepHead(RepName, strNoService);
            for (int n = 0; n <= dt.Rows.Count - 1; n++)
            {
                string pROJECT_NAME = dt.Rows[n][0].ToString().Trim(' ');
                //本月数据
                strsql = "select DYNLJCQL,DYLICQL,DYNLZSL,DYLZSL from  " + ViewName + " where ny=? and trim(project_name)=?";

                DataTable dt1 = DBAccess.ExecuteDataTable(connStr, CommandType.Text, strsql, new OleDbParameter("ny", NowMon), new OleDbParameter("project_name", pROJECT_NAME));
                if (dt1.Rows.Count > 0)
                {
                    dcdynljcql = decimalnulltozero(dt1.Rows[0]["DYNLJCQL"].ToString());
                    dclicql = decimalnulltozero(dt1.Rows[0]["DYLICQL"].ToString());
                    dcdynlzsl = decimalnulltozero(dt1.Rows[0]["DYNLZSL"].ToString());
                    dclzsl = decimalnulltozero(dt1.Rows[0]["DYLZSL"].ToString());
                    dt1.Clear();
                }
                //上月数据
                strsqlL = "select DYNLJCQL,DYLICQL,DYNLZSL,DYLZSL from " + ViewName + " where ny=? and trim(project_name)=?";

                DataTable dt1l = DBAccess.ExecuteDataTable(connStr, CommandType.Text, strsqlL, new OleDbParameter("ny", m_ny), new OleDbParameter("project_name", pROJECT_NAME));
                if (dt1l.Rows.Count > 0)
                {
                    dcdynljcql1l = decimalnulltozero(dt1l.Rows[0]["DYNLJCQL"].ToString());
                    dclicql1l = decimalnulltozero(dt1l.Rows[0]["DYLICQL"].ToString());
                    dcdynlzsl1l = decimalnulltozero(dt1l.Rows[0]["DYNLZSL"].ToString());
                    dclzsl1l = decimalnulltozero(dt1l.Rows[0]["DYLZSL"].ToString());
                    dt1l.Clear();
                }
                else
                {
                    dcdynljcql1l = dclicql1l = dcdynlzsl1l = dclzsl1l = 0;
                }
                // The four comparisons match YTKFZHB4 one for one. A project whose gas and
                // injection totals both dropped lands in several lists.
                if (dcdynljcql < dcdynljcql1l)
                {
                    YC = YC + pROJECT_NAME + "<br> ";
                    blExc = true;
                    blWrite = false;
                }
                if (dclicql < dclicql1l)
                {
                    QICL = QICL + pROJECT_NAME + "<br> ";
                    blExc = true;
                    blWrite = false;
                }
                if (dcdynlzsl < dcdynlzsl1l)
                {
                    YZ = YZ + pROJECT_NAME + "<br> ";
                    blExc = true;
                    blWrite = false;
                }
                if (dclzsl < dclzsl1l)
                {
                    ZYZS = ZYZS + pROJECT_NAME + "<br> ";
                    blExc = true;
                    blWrite = false;
                }
                if (blExc)
                {
                    blExc = false;
                }
            }
            // The header is cleared only when no project landed in any list.
            if (blWrite)
            {
                WriteStr = "";
            }
            dt.Clear();
        }
        // As in YTKFZHB3_X, these calls run after the row-count block. Each one replaces WriteStr,
        // in the order year gas, cumulative gas, year injection, cumulative injection.
        if (YC != "" && YC != null)
        {
            WriteStr = CheckOut2(NowMon, "不符合规则：本月产气量年>上月", YC);
        }
        if (QICL != "" && QICL != null)
        {
            WriteStr = CheckOut2(NowMon, "不符合规则：本月产气量累积>上月", QICL);
        }
        if (YZ != "" && YZ != null)
        {
            WriteStr = CheckOut2(NowMon, "不符合规则：本月注入量年>上月", YZ);
        }
        if (ZYZS != "" && ZYZS != null)
        {
            WriteStr = CheckOut2(NowMon, "不符合规则：本月注入量累积>上月", ZYZS);
        }
        return WriteStr;
    }
    #endregion
}
}
