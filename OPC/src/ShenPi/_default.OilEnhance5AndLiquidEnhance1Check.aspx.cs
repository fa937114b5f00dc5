/*
 * Runs month-end consistency checks over oil-enhancement and liquid-enhancement report views for
 * the period shown in Label8, and returns HTML text describing any rule a project breaks. Each
 * check method first loads the project names for that period. For each project it then reads that
 * period's row and the row for the period returned by LastMon, and flags any cumulative figure
 * that is lower than in the comparison row. The liquid check also requires several totals to equal
 * the sum of breakdown columns from four further report tables. Results build up in the class
 * member WriteStr: a header from RepHead or RepHead2, then CheckOut or CheckOut2 output. If no
 * project fails, the result is an empty string.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Security.Cryptography;
using TWSBLogic;
using System.Data.SqlClient;
using OPC.Utility;
using OPC.Entity;

namespace OPC.ShenPi
{
    public partial class _default : IPage
    {
        /// <summary>
        /// Doubles every single quote so a value can sit inside a quoted SQL literal. For example,
        /// a'b becomes a''b. A null input returns null, and string concatenation then inserts
        /// nothing between the quotes.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Checks eight oil-enhancement figures per project and reports failures project by
        /// project. The return value is WriteStr: the header plus CheckOut output when any project
        /// fails, or an empty string when none does or the view has no rows for the period.
        /// </summary>
        private string YTCYLGCSJB5(string RepName, string ViewName)
        {
            // blSet marks a failure for the current project only and is cleared after each report.
            // blVerify starts true and becomes false on the first failure anywhere, so it records
            // whether the whole run passed.
            Boolean blSet = false;
            Boolean blVerify = true;
            string sNy,strsql,strsql2;
            // Collects the failure messages for one project. It is reset at the start of each loop
            // pass so messages never carry over between projects.
            string strWriteStr = "";
            string Mon ;

                                    
            DataTable objDT, objDT2;
            string projectname;
            // Each figure comes in a pair: _SY holds the value read for sNy and _BY holds the
            // value read for Mon. The eight checks below compare these pairs one to one.
            decimal CSYXJC_DX_BY = 0;             decimal CSYXJC_DX_SY = 0;
            decimal CSYXJC_QT_BY = 0;             decimal CSYXJC_QT_SY = 0;
            decimal CSYXJC_FDYZ_BY = 0;           decimal CSYXJC_FDYZ_SY = 0;
            decimal CSYXJC_TC_BY = 0;             decimal CSYXJC_TC_SY = 0;
            decimal HSNZYL_DX_BY = 0;             decimal HSNZYL_FDYZ_BY = 0;
            decimal HSNZYL_DX_SY = 0;             decimal HSNZYL_FDYZ_SY = 0;
            decimal HSNZYL_QT_BY = 0;             decimal HSNZYL_TC_BY = 0;
            decimal HSNZYL_QT_SY = 0;             decimal HSNZYL_TC_SY = 0;

            // sNy is the period under check, used as the ny key in every query. Mon is the
            // comparison period that LastMon derives from it.
            sNy = Label8.Text;
            Mon = LastMon(sNy);

            // WriteStr is not a local, so it is class state shared by the three check methods.
            // Clearing it first makes an empty project list return an empty string instead of a
            // previous check's result.
            WriteStr =""; 
            // ViewName goes into the FROM clause unchanged; only the quoted literals pass through
            // EscapeSql. The result is one row per project recorded for the period.
            strsql = "select project_name from " + ViewName + " where ny='" + EscapeSql(sNy) + "'";
            objDT2 = DBAccess.ExecuteDataTable(connStr, CommandType.Text, strsql);
            // When the view has no projects for sNy, the loop and every check are skipped, and the
            // method returns the empty WriteStr set above.
            if (objDT2.Rows.Count > 0)
            {
                               string strrep = "<a href='http://203.0.113.10/ViewReport/viewreport.aspx?ReportName=ytgs/ytkf/rpt/dq_cygc5.rpt&dbid=edm0'>";
                // Starts the output with a report header built from RepName and an anchor tag
                // string. The header is kept only if some project later fails.
                WriteStr = RepHead(RepName, strrep);
                for (int i = 0; i <= objDT2.Rows.Count - 1; i++)
                {
                    strWriteStr = "";
                    // Trim(' ') removes only space characters. The queries below also apply trim()
                    // to project_name, so both sides of the match are compared without surrounding
                    // spaces.
                    projectname = objDT2.Rows[i][0].ToString().Trim(' ');
                    // Only the Mon-period (_BY) values are reset here. If a project has no row for
                    // Mon, its figures compare against 0, so a check then fails only when the sNy
                    // value is negative.
                    CSYXJC_DX_BY = 0; HSNZYL_DX_BY = 0; CSYXJC_QT_BY = 0; HSNZYL_QT_BY = 0;
                    CSYXJC_FDYZ_BY = 0; HSNZYL_FDYZ_BY = 0; CSYXJC_TC_BY = 0; HSNZYL_TC_BY = 0;
                    strsql = "select CSYXJC_DX,HSNZYL_DX,CSYXJC_QT,HSNZYL_QT,CSYXJC_FDYZ,HSNZYL_FDYZ,CSYXJC_TC,HSNZYL_TC from  " + ViewName + 
                             " where ny='" + EscapeSql(sNy) + "' and trim(project_name)='" + EscapeSql(projectname) + "'";
                    // Fetches the project's row for sNy. Only Rows[0] is read, so if several rows
                    // match, the extra ones are ignored.
                    objDT = DBAccess.ExecuteDataTable(connStr, CommandType.Text, strsql);
                    if (objDT.Rows.Count > 0)
                    {
                        // A NULL column reaches decimalnulltozero as an empty string, because
                        // DBNull.ToString() returns an empty string. The helper's result becomes
                        // the compared value.
                        CSYXJC_DX_SY = decimalnulltozero(objDT.Rows[0]["CSYXJC_DX"].ToString());
                        HSNZYL_DX_SY = decimalnulltozero(objDT.Rows[0]["HSNZYL_DX"].ToString());
                        CSYXJC_QT_SY = decimalnulltozero(objDT.Rows[0]["CSYXJC_QT"].ToString());
                        HSNZYL_QT_SY = decimalnulltozero(objDT.Rows[0]["HSNZYL_QT"].ToString());
                        CSYXJC_FDYZ_SY = decimalnulltozero(objDT.Rows[0]["CSYXJC_FDYZ"].ToString());
                        HSNZYL_FDYZ_SY = decimalnulltozero(objDT.Rows[0]["HSNZYL_FDYZ"].ToString());
                        CSYXJC_TC_SY = decimalnulltozero(objDT.Rows[0]["CSYXJC_TC"].ToString());
                        HSNZYL_TC_SY = decimalnulltozero(objDT.Rows[0]["HSNZYL_TC"].ToString());
                        objDT.Clear();
                    }

                    // Same eight columns and same project, but keyed on Mon. These values supply
                    // the lower bound for each check below.
                    strsql2 = "select CSYXJC_DX,HSNZYL_DX,CSYXJC_QT,HSNZYL_QT,CSYXJC_FDYZ,HSNZYL_FDYZ,CSYXJC_TC,HSNZYL_TC from " + ViewName +
                             " where ny='" + EscapeSql(Mon) + "' and trim(project_name)='" + EscapeSql(projectname) + "'";
                    objDT = DBAccess.ExecuteDataTable(connStr, CommandType.Text, strsql2);
                    if (objDT.Rows.Count > 0)
                    {
                        CSYXJC_DX_BY = decimalnulltozero(objDT.Rows[0]["CSYXJC_DX"].ToString());
                        HSNZYL_DX_BY = decimalnulltozero(objDT.Rows[0]["HSNZYL_DX"].ToString());
                        CSYXJC_QT_BY = decimalnulltozero(objDT.Rows[0]["CSYXJC_QT"].ToString());
                        HSNZYL_QT_BY = decimalnulltozero(objDT.Rows[0]["HSNZYL_QT"].ToString());
                        CSYXJC_FDYZ_BY = decimalnulltozero(objDT.Rows[0]["CSYXJC_FDYZ"].ToString());
                        HSNZYL_FDYZ_BY = decimalnulltozero(objDT.Rows[0]["HSNZYL_FDYZ"].ToString());
                        CSYXJC_TC_BY = decimalnulltozero(objDT.Rows[0]["CSYXJC_TC"].ToString());
                        HSNZYL_TC_BY = decimalnulltozero(objDT.Rows[0]["HSNZYL_TC"].ToString());
                        objDT.Clear();
                    }

                    // Each rule fails only when the sNy figure is below the Mon figure; equal
                    // values pass. For example, CSYXJC_DX_SY = 5 and CSYXJC_DX_BY = 7 gives 5 < 7,
                    // so this message is recorded.
                    if (CSYXJC_DX_SY < CSYXJC_DX_BY)
                    {
                        // The first rule assigns its message while later rules append theirs. This
                        // is correct only because strWriteStr is cleared at the top of each pass.
                        strWriteStr = "不符合规则：老井大修年累有效井次>上月<br> ";
                        blSet = true;
                        blVerify = false;
                    }
                    if (HSNZYL_DX_SY < HSNZYL_DX_BY)
                    {
                        strWriteStr += " 不符合规则：老井大修年累增油>上月<br>";
                        blSet = true;
                        blVerify = false;
                    }
                    if (CSYXJC_QT_SY < CSYXJC_QT_BY)
                    {
                        strWriteStr += "不符合规则：老井其他措施累有效井次>上月<br>";
                        blSet = true;
                        blVerify = false;
                    }
                    if (HSNZYL_QT_SY < HSNZYL_QT_BY)
                    {
                        strWriteStr += " 不符合规则：老井其他措施年累增油>上月<br>";
                        blSet = true;
                        blVerify = false;
                    }
                    if (CSYXJC_FDYZ_SY < CSYXJC_FDYZ_BY)
                    {
                        strWriteStr += " 不符合规则：老井放大油嘴年有效井次>上月<br>";
                        blSet = true;
                        blVerify = false;
                    }
                    if (HSNZYL_FDYZ_SY < HSNZYL_FDYZ_BY)
                    {
                        strWriteStr += "不符合规则：老井放大油嘴年累积增油>上月<br>";
                        blSet = true;
                        blVerify = false;
                    }
                    if (CSYXJC_TC_SY < CSYXJC_TC_BY)
                    {
                        strWriteStr += " 不符合规则：老井调参有效井次>上月<br>";
                        blSet = true;
                        blVerify = false;
                    }
                    if (HSNZYL_TC_SY < HSNZYL_TC_BY)
                    {
                        strWriteStr += " 不符合规则：老井调参年累积增油>上月<br>";
                        blSet = true;
                        blVerify = false;
                    }
                    // When the project failed any rule, WriteStr takes CheckOut's return value for
                    // this period, project and message list. blSet is then cleared so the next
                    // project is judged on its own.
                    if (blSet == true)
                    {
                        WriteStr = CheckOut(sNy, projectname, strWriteStr);
                        blSet = false;
                    }

                }
                // blVerify is still true only if no project in the loop failed any rule. In that
                // case the header written earlier is discarded and an empty string is returned.
                if (blVerify == true)
                {
                    WriteStr = "";
                }
                // Empties the project list table once all projects have been processed.
                objDT2.Clear();

            }
            return WriteStr;
        }

        /// <summary>
        /// Runs the same eight oil-enhancement rules as YTCYLGCSJB5 but groups results by rule, not
        /// by project. Each rule gets a list of the project names that broke it, and the lists are
        /// reported through CheckOut2 after the loop.
        /// </summary>
        private string YTCYLGCSJB5_X(string RepName, string ViewName)
        {
            Boolean blSet = false;
            Boolean blVerify = true;
            string sNy,strsql,strsql2;
            string Mon ;

            // One accumulator per rule, in the same order as the checks and messages below.
            // WriteStr_1 belongs to the first comparison, through WriteStr_8 for the last.
            string WriteStr_1 = "";
            string WriteStr_2 = "";
            string WriteStr_3 = "";
            string WriteStr_4 = "";
            string WriteStr_5 = "";
            string WriteStr_6 = "";
            string WriteStr_7 = "";
            string WriteStr_8 = "";

            DataTable objDT, objDT2;
            string projectname;
            decimal CSYXJC_DX_BY = 0; decimal CSYXJC_DX_SY = 0;
            decimal CSYXJC_QT_BY = 0; decimal CSYXJC_QT_SY = 0;
            decimal CSYXJC_FDYZ_BY = 0; decimal CSYXJC_FDYZ_SY = 0;
            decimal CSYXJC_TC_BY = 0; decimal CSYXJC_TC_SY = 0;
            decimal HSNZYL_DX_BY = 0; decimal HSNZYL_FDYZ_BY = 0;
            decimal HSNZYL_DX_SY = 0; decimal HSNZYL_FDYZ_SY = 0;
            decimal HSNZYL_QT_BY = 0; decimal HSNZYL_TC_BY = 0;
            decimal HSNZYL_QT_SY = 0; decimal HSNZYL_TC_SY = 0;
            sNy = Label8.Text;
            Mon = LastMon(sNy);
            // WriteStr is reset so that a period with no projects returns an empty string.
            WriteStr = "";
            strsql = "select project_name from " + ViewName + " where ny='" + EscapeSql(sNy) + "'";
            objDT2 = DBAccess.ExecuteDataTable(connStr, CommandType.Text, strsql);
            if (objDT2.Rows.Count > 0)
            {
                string strrep = "<a href='http://203.0.113.10/ViewReport/viewreport.aspx?ReportName=ytgs/ytkf/rpt/dq_cygc5.rpt&dbid=edm0'>";
                // Uses RepHead2 for the header instead of RepHead, matching the grouped layout
                // that CheckOut2 produces.
                WriteStr = RepHead2(RepName, strrep);
                for (int i = 0; i <= objDT2.Rows.Count - 1; i++)
                {
                    projectname = objDT2.Rows[i][0].ToString().Trim(' ');
                    // Both the sNy and Mon values are zeroed for every project. A missing row
                    // therefore counts as all zeros rather than reusing the previous project's
                    // figures.
                    CSYXJC_DX_SY = HSNZYL_DX_SY = CSYXJC_QT_SY = HSNZYL_QT_SY = CSYXJC_FDYZ_SY = HSNZYL_FDYZ_SY = CSYXJC_TC_SY = HSNZYL_TC_SY = 0;
                    CSYXJC_DX_BY = HSNZYL_DX_BY = CSYXJC_QT_BY = HSNZYL_QT_BY = CSYXJC_FDYZ_BY = HSNZYL_FDYZ_BY = CSYXJC_TC_BY = HSNZYL_TC_BY = 0;
                    strsql = "select CSYXJC_DX,HSNZYL_DX,CSYXJC_QT,HSNZYL_QT,CSYXJC_FDYZ,HSNZYL_FDYZ,CSYXJC_TC,HSNZYL_TC from  " + ViewName +
                             " where ny='" + EscapeSql(sNy) + "' and trim(project_name)='" + EscapeSql(projectname) + "'";
                    objDT = DBAccess.ExecuteDataTable(connStr, CommandType.Text, strsql);
                    if (objDT.Rows.Count > 0)
                    {
                        CSYXJC_DX_SY = decimalnulltozero(objDT.Rows[0]["CSYXJC_DX"].ToString());
                        HSNZYL_DX_SY = decimalnulltozero(objDT.Rows[0]["HSNZYL_DX"].ToString());
                        CSYXJC_QT_SY = decimalnulltozero(objDT.Rows[0]["CSYXJC_QT"].ToString());
                        HSNZYL_QT_SY = decimalnulltozero(objDT.Rows[0]["HSNZYL_QT"].ToString());
                        CSYXJC_FDYZ_SY = decimalnulltozero(objDT.Rows[0]["CSYXJC_FDYZ"].ToString());
                        HSNZYL_FDYZ_SY = decimalnulltozero(objDT.Rows[0]["HSNZYL_FDYZ"].ToString());
                        CSYXJC_TC_SY = decimalnulltozero(objDT.Rows[0]["CSYXJC_TC"].ToString());
                        HSNZYL_TC_SY = decimalnulltozero(objDT.Rows[0]["HSNZYL_TC"].ToString());
                        objDT.Clear();
                    }

                    strsql2 = "select CSYXJC_DX,HSNZYL_DX,CSYXJC_QT,HSNZYL_QT,CSYXJC_FDYZ,HSNZYL_FDYZ,CSYXJC_TC,HSNZYL_TC from " + ViewName +
                             " where ny='" + EscapeSql(Mon) + "' and trim(project_name)='" + EscapeSql(projectname) + "'";
                    objDT = DBAccess.ExecuteDataTable(connStr, CommandType.Text, strsql2);
                    if (objDT.Rows.Count > 0)
                    {
                        CSYXJC_DX_BY = decimalnulltozero(objDT.Rows[0]["CSYXJC_DX"].ToString());
                        HSNZYL_DX_BY = decimalnulltozero(objDT.Rows[0]["HSNZYL_DX"].ToString());
                        CSYXJC_QT_BY = decimalnulltozero(objDT.Rows[0]["CSYXJC_QT"].ToString());
                        HSNZYL_QT_BY = decimalnulltozero(objDT.Rows[0]["HSNZYL_QT"].ToString());
                        CSYXJC_FDYZ_BY = decimalnulltozero(objDT.Rows[0]["CSYXJC_FDYZ"].ToString());
                        HSNZYL_FDYZ_BY = decimalnulltozero(objDT.Rows[0]["HSNZYL_FDYZ"].ToString());
                        CSYXJC_TC_BY = decimalnulltozero(objDT.Rows[0]["CSYXJC_TC"].ToString());
                        HSNZYL_TC_BY = decimalnulltozero(objDT.Rows[0]["HSNZYL_TC"].ToString());
                        objDT.Clear();
                    }

                    // Appends the failing project's name followed by a line break. For example, if
                    // projects A and C fail this rule, WriteStr_1 ends as "A<br> C<br> ".
                    if (CSYXJC_DX_SY < CSYXJC_DX_BY)
                    {
                        WriteStr_1 = WriteStr_1 + projectname + "<br> ";
                        blSet = true;
                        blVerify = false;
                    }
                    if (HSNZYL_DX_SY < HSNZYL_DX_BY)
                    {
                        WriteStr_2 = WriteStr_2 + projectname + "<br> ";
                        blSet = true;
                        blVerify = false;
                    }
                    if (CSYXJC_QT_SY < CSYXJC_QT_BY)
                    {
                        WriteStr_3 = WriteStr_3 + projectname + "<br> ";
                        blSet = true;
                        blVerify = false;
                    }
                    if (HSNZYL_QT_SY < HSNZYL_QT_BY)
                    {
                        WriteStr_4 = WriteStr_4 + projectname + "<br> ";
                        blSet = true;
                        blVerify = false;
                    }
                    if (CSYXJC_FDYZ_SY < CSYXJC_FDYZ_BY)
                    {
                        WriteStr_5 = WriteStr_5 + projectname + "<br> ";
                        blSet = true;
                        blVerify = false;
                    }
                    if (HSNZYL_FDYZ_SY < HSNZYL_FDYZ_BY)
                    {
                        WriteStr_6 = WriteStr_6 + projectname + "<br> ";
                        blSet = true;
                        blVerify = false;
                    }
                    if (CSYXJC_TC_SY < CSYXJC_TC_BY)
                    {
                        WriteStr_7 = WriteStr_7 + projectname + "<br> ";
                        blSet = true;
                        blVerify = false;
                    }
                    if (HSNZYL_TC_SY < HSNZYL_TC_BY)
                    {
                        WriteStr_8 = WriteStr_8 + projectname + "<br> ";
                        blSet = true;
                        blVerify = false;
                    }
                    if (blSet == true)
                    {
                        blSet = false;
                    }

                }

                // If no project failed, the RepHead2 header is cleared. All eight lists are then
                // empty, so none of the CheckOut2 calls below run and the method returns an empty
                // string.
                if (blVerify == true)
                {
                    WriteStr = "";
                }
                objDT2.Clear();
            }


            // These checks sit outside the project block, but a list can only be non-empty if the
            // loop ran. Each non-empty list assigns CheckOut2's result to WriteStr, so the value
            // returned is the result of the last CheckOut2 call made, in rule order 1 to 8.
            if (WriteStr_1 != "" && WriteStr_1 != null)
            {
                WriteStr = CheckOut2(sNy, "不符合规则：老井大修年累有效井次>上月", WriteStr_1);
            }
            if (WriteStr_2 != "" && WriteStr_2 != null)
            {
                WriteStr = CheckOut2(sNy, "不符合规则：老井大修年累增油>上月", WriteStr_2);
            }
            if (WriteStr_3 != "" && WriteStr_3 != null)
            {
                WriteStr = CheckOut2(sNy, "不符合规则：老井其他措施累有效井次>上月", WriteStr_3);
            }
            if (WriteStr_4 != "" && WriteStr_4 != null)
            {
                WriteStr = CheckOut2(sNy, "不符合规则：老井其他措施年累增油>上月", WriteStr_4);
            }
            if (WriteStr_5 != "" && WriteStr_5 != null)
            {
                WriteStr = CheckOut2(sNy, "不符合规则：老井放大油嘴年有效井次>上月", WriteStr_5);
            }
            if (WriteStr_6 != "" && WriteStr_6 != null)
            {
                WriteStr = CheckOut2(sNy, "不符合规则：老井放大油嘴年累积增油>上月", WriteStr_6);
            }
            if (WriteStr_7 != "" && WriteStr_7 != null)
            {
                WriteStr = CheckOut2(sNy, "不符合规则：老井调参有效井次>上月", WriteStr_7);
            }
            if (WriteStr_8 != "" && WriteStr_8 != null)
            {
                WriteStr = CheckOut2(sNy, "不符合规则：老井调参年累积增油>上月", WriteStr_8);
            }
            // Returns an empty string when nothing failed; otherwise it returns the WriteStr value
            // set by the CheckOut2 calls above.
            return WriteStr;
        }

        /// <summary>
        /// Checks liquid-enhancement figures per project in two ways. First, five cumulative values
        /// must not fall below their Mon values. Second, four current totals must equal the sum of
        /// fourteen breakdown figures drawn from the RPT_of_LIQUID_ENHANCE_MONTH_2 to _5 tables.
        /// Failures are reported per project through CheckOut.
        /// </summary>
        private string YTCYL1GCSJB1(string RepName, string ViewName)
        {
            Boolean blSet = false;
            Boolean blVerify = true;

            string sNy,strsql,strsql2,strsql3,strsql4,strsql5,strsql6;
            string WriteStr1;
            string Mon ;
            // The _JB values are the totals read from the sNy row of ViewName. Each one is checked
            // against the breakdown sum below, not against Mon.
            decimal CSZJC_JB = 0; 
            decimal CSKJS_JB = 0; 
            decimal PJRZYL1_JB = 0; 
            decimal DYHSNLJCYL1_SY = 0; 
            decimal XJHSNCYL1_SY = 0; 
            decimal XJYL_NLJCYL1_SY = 0; 
            decimal LJHSNCYL1_SY = 0; 
            decimal HSNZYL1_SY = 0;
            decimal DYHSNLJCYL1_BY = 0; 
            decimal XJHSNCYL1_BY = 0; 
            decimal XJYL_NLJCYL1_BY = 0; 
            decimal LJHSNCYL1_BY = 0; 
            decimal HSNZYL1_BY = 0;
            // The breakdown figures come from four fixed tables, by suffix: _SL from MONTH_2, _JX
            // from MONTH_3, _mg from MONTH_4 and _QT from MONTH_5. Each table supplies a share of
            // the same four measures.
            decimal SH_CSZJC_SL = 0;
            decimal YL_CSZJC_SL = 0; 
            decimal BKGC_CSZJC_SL = 0; 
            decimal ZC_CSZJC_SL = 0;
            decimal SH_CSKJS_SL = 0; 
            decimal YL_CSKJS_SL = 0; 
            decimal BKGC_CSKJS_SL = 0; 
            decimal ZC_CSKJS_SL = 0;
            decimal SH_PJRZYL1_SL = 0; 
            decimal YL_PJRZYL1_SL = 0; 
            decimal BKGC_PJRZYL1_SL = 0; 
            decimal ZC_PJRZYL1_SL = 0;
            decimal SH_HSNZYL1_SL = 0; 
            decimal YL_HSNZYL1_SL = 0; 
            decimal BKGC_HSNZYL1_SL = 0; 
            decimal ZC_HSNZYL1_SL = 0;
            decimal HJB_CSZJC_JX = 0; 
            decimal XDB_CSZJC_JX = 0; 
            decimal XSLB_CSZJC_JX = 0; 
            decimal RLCY_CSZJC_JX = 0;
            decimal HJB_CSKJS_JX = 0; 
            decimal XDB_CSKJS_JX = 0; 
            decimal XSLB_CSKJS_JX = 0; 
            decimal RLCY_CSKJS_JX = 0;
            decimal HJB_PJRZYL_JX = 0; 
            decimal XDB_PJRZYL_JX = 0; 
            decimal XSLB_PJRZYL_JX = 0; 
            decimal RLCY_PJRZYL_JX = 0;
            decimal HJB_HSNZYL_JX = 0; 
            decimal XDB_HSNZYL_JX = 0; 
            decimal XSLB_HSNZYL_JX = 0; 
            decimal RLCY_HSNZYL_JX = 0;
            decimal KDS_CSZJC_mg = 0; 
            decimal FS_CSZJC_mg = 0; 
            decimal JY_CSZJC_mg = 0; 
            decimal QJ_CSZJC_mg = 0; 
            decimal DX_CSZJC_mg = 0;
            decimal KDS_CSKJS_mg = 0; 
            decimal FS_CSKJS_mg = 0; 
            decimal JY_CSKJS_mg = 0; 
            decimal QJ_CSKJS_mg = 0; 
            decimal DX_CSKJS_mg = 0;
            decimal KDS_PJRZYL_mg = 0; 
            decimal FS_PJRZYL_mg = 0; 
            decimal JY_PJRZYL_mg = 0; 
            decimal QJ_PJRZYL_mg = 0; 
            decimal DX_PJRZYL_mg = 0;
            decimal KDS_HSNZYL_mg = 0; 
            decimal FS_HSNZYL_mg = 0; 
            decimal JY_HSNZYL_mg = 0; 
            decimal QJ_HSNZYL_mg = 0; 
            decimal DX_HSNZYL_mg = 0;
            decimal QTCS_CSZJC_QT = 0; 
            decimal QTCS_CSKJS_QT = 0; 
            decimal QTCS_HSRZYL_QT = 0; 
            decimal QTCS_HSNZYL_QT = 0;
            sNy = Label8.Text;
            Mon = LastMon(sNy);
            // Cleared first so that an empty project list makes the method return an empty string.
            WriteStr = "";
            strsql = "select project_name from " + ViewName + " where ny='" + EscapeSql(sNy) + "'";
            DataTable objDT, objDT2;
            objDT2 = DBAccess.ExecuteDataTable(connStr, CommandType.Text, strsql);
            if (objDT2.Rows.Count > 0)
            {
                string strrep = "<a href='http://203.0.113.10/ViewReport/viewreport.aspx?ReportName=ytgs/ytkf/rpt/dq_cyegc1.rpt&dbid=edm0'>";
                // Uses the same RepHead header form as YTCYLGCSJB5, with this report's own anchor
                // tag string.
                WriteStr = RepHead(RepName, strrep);
                for (int i = 0; i <= objDT2.Rows.Count - 1; i++)
                {
                    // WriteStr1 collects this project's messages. The first rule assigns to it,
                    // which works because it is reset here on every pass.
                    WriteStr1 = "";
                    // Zeroes every breakdown value and the Mon values, so a table with no row for
                    // this project adds 0 to the sums and compares as 0.
                    SH_CSZJC_SL = YL_CSZJC_SL = BKGC_CSZJC_SL = ZC_CSZJC_SL = SH_CSKJS_SL = YL_CSKJS_SL = BKGC_CSKJS_SL = ZC_CSKJS_SL = 0;
                    SH_PJRZYL1_SL = YL_PJRZYL1_SL = BKGC_PJRZYL1_SL = ZC_PJRZYL1_SL = SH_HSNZYL1_SL = YL_HSNZYL1_SL = BKGC_HSNZYL1_SL = ZC_HSNZYL1_SL = 0;
                    HJB_CSZJC_JX = XDB_CSZJC_JX = XSLB_CSZJC_JX = RLCY_CSZJC_JX = HJB_CSKJS_JX = XDB_CSKJS_JX = XSLB_CSKJS_JX = RLCY_CSKJS_JX = 0;
                    HJB_PJRZYL_JX = XDB_PJRZYL_JX = XSLB_PJRZYL_JX = RLCY_PJRZYL_JX = HJB_HSNZYL_JX = XDB_HSNZYL_JX = XSLB_HSNZYL_JX = RLCY_HSNZYL_JX = 0;
                    KDS_CSZJC_mg = FS_CSZJC_mg = JY_CSZJC_mg = QJ_CSZJC_mg = DX_CSZJC_mg = KDS_CSKJS_mg = FS_CSKJS_mg = JY_CSKJS_mg = QJ_CSKJS_mg = DX_CSKJS_mg = 0;
                    KDS_PJRZYL_mg = FS_PJRZYL_mg = JY_PJRZYL_mg = QJ_PJRZYL_mg = DX_PJRZYL_mg = KDS_HSNZYL_mg = FS_HSNZYL_mg = JY_HSNZYL_mg = QJ_HSNZYL_mg = DX_HSNZYL_mg = 0;
                    QTCS_CSZJC_QT = QTCS_CSKJS_QT = QTCS_HSRZYL_QT = QTCS_HSNZYL_QT = 0;
                    DYHSNLJCYL1_BY = XJHSNCYL1_BY = XJYL_NLJCYL1_BY = LJHSNCYL1_BY = HSNZYL1_BY = 0;
                    string projectname = objDT2.Rows[i][0].ToString().Trim(' ');
                    // Reads both the five cumulative values and the three _JB totals from one sNy
                    // row. Only Rows[0] is used.
                    strsql = "select DYHSNLJCYL1,XJHSNCYL1,XJYL_NLJCYL1,LJHSNCYL1,HSNZYL1,CSZJC,CSKJS,PJRZYL1 from  " + ViewName + 
                             " where ny='" + EscapeSql(sNy) + "' and trim(project_name)='" + EscapeSql(projectname) + "'";
                    objDT = DBAccess.ExecuteDataTable(connStr, CommandType.Text, strsql);
                    if (objDT.Rows.Count > 0)
                    {
                        DYHSNLJCYL1_SY = decimalnulltozero(objDT.Rows[0]["DYHSNLJCYL1"].ToString());
                        XJHSNCYL1_SY = decimalnulltozero(objDT.Rows[0]["XJHSNCYL1"].ToString());
                        XJYL_NLJCYL1_SY = decimalnulltozero(objDT.Rows[0]["XJYL_NLJCYL1"].ToString());
                        LJHSNCYL1_SY = decimalnulltozero(objDT.Rows[0]["LJHSNCYL1"].ToString());
                        HSNZYL1_SY = decimalnulltozero(objDT.Rows[0]["HSNZYL1"].ToString());
                        CSZJC_JB = decimalnulltozero(objDT.Rows[0]["CSZJC"].ToString());
                        CSKJS_JB = decimalnulltozero(objDT.Rows[0]["CSKJS"].ToString());
                        PJRZYL1_JB = decimalnulltozero(objDT.Rows[0]["PJRZYL1"].ToString());
                        objDT.Clear();
                    }
                    // The Mon row supplies only the five cumulative columns, because the sum
                    // checks use sNy data alone.
                    strsql2 = "select DYHSNLJCYL1,XJHSNCYL1,XJYL_NLJCYL1,LJHSNCYL1,HSNZYL1 from " + ViewName +
                            " where ny='" + EscapeSql(Mon) + "' and trim(project_name)='" + EscapeSql(projectname) + "'";
                    objDT = DBAccess.ExecuteDataTable(connStr, CommandType.Text, strsql2);
                    if (objDT.Rows.Count > 0)
                    {
                        DYHSNLJCYL1_BY = decimalnulltozero(objDT.Rows[0]["DYHSNLJCYL1"].ToString());
                        XJHSNCYL1_BY = decimalnulltozero(objDT.Rows[0]["XJHSNCYL1"].ToString());
                        XJYL_NLJCYL1_BY = decimalnulltozero(objDT.Rows[0]["XJYL_NLJCYL1"].ToString());
                        LJHSNCYL1_BY = decimalnulltozero(objDT.Rows[0]["LJHSNCYL1"].ToString());
                        HSNZYL1_BY = decimalnulltozero(objDT.Rows[0]["HSNZYL1"].ToString());
                        objDT.Clear();
                    }

                    // Keyed on the same ny value and trimmed project name as the ViewName queries,
                    // but against a fixed table name. A project absent from this table keeps its
                    // four _SL sums at 0.
                    strsql3 = "select SH_CSZJC,YL_CSZJC,BKGC_CSZJC,ZC_CSZJC,SH_CSKJS,YL_CSKJS,BKGC_CSKJS,ZC_CSKJS, SH_PJRZYL1,YL_PJRZYL1,BKGC_PJRZYL1,ZC_PJRZYL1,SH_HSNZYL1,YL_HSNZYL1,BKGC_HSNZYL1,ZC_HSNZYL1 from RPT_of_LIQUID_ENHANCE_MONTH_2 where ny='" + EscapeSql(sNy) + "' and trim(project_name)='" + EscapeSql(projectname) + "'";
                    objDT = DBAccess.ExecuteDataTable(connStr, CommandType.Text, strsql3);
                    if (objDT.Rows.Count > 0)
                    {
                        SH_CSZJC_SL = decimalnulltozero(objDT.Rows[0]["SH_CSZJC"].ToString());
                        YL_CSZJC_SL = decimalnulltozero(objDT.Rows[0]["YL_CSZJC"].ToString());
                        BKGC_CSZJC_SL = decimalnulltozero(objDT.Rows[0]["BKGC_CSZJC"].ToString());
                        ZC_CSZJC_SL = decimalnulltozero(objDT.Rows[0]["ZC_CSZJC"].ToString());
                        SH_CSKJS_SL = decimalnulltozero(objDT.Rows[0]["SH_CSKJS"].ToString());
                        YL_CSKJS_SL = decimalnulltozero(objDT.Rows[0]["YL_CSKJS"].ToString());
                        BKGC_CSKJS_SL = decimalnulltozero(objDT.Rows[0]["BKGC_CSKJS"].ToString());
                        ZC_CSKJS_SL = decimalnulltozero(objDT.Rows[0]["ZC_CSKJS"].ToString());
                        SH_PJRZYL1_SL = decimalnulltozero(objDT.Rows[0]["SH_PJRZYL1"].ToString());
                        YL_PJRZYL1_SL = decimalnulltozero(objDT.Rows[0]["YL_PJRZYL1"].ToString());
                        BKGC_PJRZYL1_SL = decimalnulltozero(objDT.Rows[0]["BKGC_PJRZYL1"].ToString());
                        ZC_PJRZYL1_SL = decimalnulltozero(objDT.Rows[0]["ZC_PJRZYL1"].ToString());
                        SH_HSNZYL1_SL = decimalnulltozero(objDT.Rows[0]["SH_HSNZYL1"].ToString());
                        YL_HSNZYL1_SL = decimalnulltozero(objDT.Rows[0]["YL_HSNZYL1"].ToString());
                        BKGC_HSNZYL1_SL = decimalnulltozero(objDT.Rows[0]["BKGC_HSNZYL1"].ToString());
                        ZC_HSNZYL1_SL = decimalnulltozero(objDT.Rows[0]["ZC_HSNZYL1"].ToString());
                        objDT.Clear();
                    }
                    // Same key and pattern as above, for the _JX share of the four measures.
                    strsql4 = "select HJB_CSZJC,XDB_CSZJC,XSLB_CSZJC,RLCY_CSZJC,HJB_CSKJS,XDB_CSKJS,XSLB_CSKJS,RLCY_CSKJS, HJB_PJRZYL1,XDB_PJRZYL1,XSLB_PJRZYL1,RLCY_PJRZYL1,HJB_HSNZYL1,XDB_HSNZYL1,XSLB_HSNZYL1,RLCY_HSNZYL1 from RPT_of_LIQUID_ENHANCE_MONTH_3 where ny='" + EscapeSql(sNy) + "' and trim(project_name)='" + EscapeSql(projectname) + "'";
                    objDT = DBAccess.ExecuteDataTable(connStr, CommandType.Text, strsql4);
                    if (objDT.Rows.Count > 0)
                    {
                        HJB_CSZJC_JX = decimalnulltozero(objDT.Rows[0]["HJB_CSZJC"].ToString());
                        XDB_CSZJC_JX = decimalnulltozero(objDT.Rows[0]["XDB_CSZJC"].ToString());
                        XSLB_CSZJC_JX = decimalnulltozero(objDT.Rows[0]["XSLB_CSZJC"].ToString());
                        RLCY_CSZJC_JX = decimalnulltozero(objDT.Rows[0]["RLCY_CSZJC"].ToString());
                        HJB_CSKJS_JX = decimalnulltozero(objDT.Rows[0]["HJB_CSKJS"].ToString());
                        XDB_CSKJS_JX = decimalnulltozero(objDT.Rows[0]["XDB_CSKJS"].ToString());
                        XSLB_CSKJS_JX = decimalnulltozero(objDT.Rows[0]["XSLB_CSKJS"].ToString());
                        RLCY_CSKJS_JX = decimalnulltozero(objDT.Rows[0]["RLCY_CSKJS"].ToString());
                        HJB_PJRZYL_JX = decimalnulltozero(objDT.Rows[0]["HJB_PJRZYL1"].ToString());
                        XDB_PJRZYL_JX = decimalnulltozero(objDT.Rows[0]["XDB_PJRZYL1"].ToString());
                        XSLB_PJRZYL_JX = decimalnulltozero(objDT.Rows[0]["XSLB_PJRZYL1"].ToString());
                        RLCY_PJRZYL_JX = decimalnulltozero(objDT.Rows[0]["RLCY_PJRZYL1"].ToString());
                        HJB_HSNZYL_JX = decimalnulltozero(objDT.Rows[0]["HJB_HSNZYL1"].ToString());
                        XDB_HSNZYL_JX = decimalnulltozero(objDT.Rows[0]["XDB_HSNZYL1"].ToString());
                        XSLB_HSNZYL_JX = decimalnulltozero(objDT.Rows[0]["XSLB_HSNZYL1"].ToString());
                        RLCY_HSNZYL_JX = decimalnulltozero(objDT.Rows[0]["RLCY_HSNZYL1"].ToString());
                        objDT.Clear();
                    }
                    // MONTH_4 supplies five entries per measure, more than any other breakdown
                    // table, which is why each sum below adds five _mg terms.
                    strsql5 = "select KDS_CSZJC,FS_CSZJC,JY_CSZJC,QJ_CSZJC,DX_CSZJC,KDS_CSKJS,FS_CSKJS,JY_CSKJS,QJ_CSKJS,DX_CSKJS, KDS_PJRZYL1,FS_PJRZYL1,JY_PJRZYL1,QJ_PJRZYL1,DX_PJRZYL1,KDS_HSNZYL1,FS_HSNZYL1,JY_HSNZYL1,QJ_HSNZYL1,DX_HSNZYL1 from RPT_of_LIQUID_ENHANCE_MONTH_4 where ny='" + EscapeSql(sNy) + "' and trim(project_name)='" + EscapeSql(projectname) + "'";
                    objDT = DBAccess.ExecuteDataTable(connStr, CommandType.Text, strsql5);
                    if (objDT.Rows.Count > 0)
                    {
                        KDS_CSZJC_mg = decimalnulltozero(objDT.Rows[0]["KDS_CSZJC"].ToString());
                        FS_CSZJC_mg = decimalnulltozero(objDT.Rows[0]["FS_CSZJC"].ToString());
                        JY_CSZJC_mg = decimalnulltozero(objDT.Rows[0]["JY_CSZJC"].ToString());
                        QJ_CSZJC_mg = decimalnulltozero(objDT.Rows[0]["QJ_CSZJC"].ToString());
                        DX_CSZJC_mg = decimalnulltozero(objDT.Rows[0]["DX_CSZJC"].ToString());
                        KDS_CSKJS_mg = decimalnulltozero(objDT.Rows[0]["KDS_CSKJS"].ToString());
                        FS_CSKJS_mg = decimalnulltozero(objDT.Rows[0]["FS_CSKJS"].ToString());
                        JY_CSKJS_mg = decimalnulltozero(objDT.Rows[0]["JY_CSKJS"].ToString());
                        QJ_CSKJS_mg = decimalnulltozero(objDT.Rows[0]["QJ_CSKJS"].ToString());
                        DX_CSKJS_mg = decimalnulltozero(objDT.Rows[0]["DX_CSKJS"].ToString());
                        KDS_PJRZYL_mg = decimalnulltozero(objDT.Rows[0]["KDS_PJRZYL1"].ToString());
                        FS_PJRZYL_mg = decimalnulltozero(objDT.Rows[0]["FS_PJRZYL1"].ToString());
                        JY_PJRZYL_mg = decimalnulltozero(objDT.Rows[0]["JY_PJRZYL1"].ToString());
                        QJ_PJRZYL_mg = decimalnulltozero(objDT.Rows[0]["QJ_PJRZYL1"].ToString());
                        DX_PJRZYL_mg = decimalnulltozero(objDT.Rows[0]["DX_PJRZYL1"].ToString());
                        KDS_HSNZYL_mg = decimalnulltozero(objDT.Rows[0]["KDS_HSNZYL1"].ToString());
                        FS_HSNZYL_mg = decimalnulltozero(objDT.Rows[0]["FS_HSNZYL1"].ToString());
                        JY_HSNZYL_mg = decimalnulltozero(objDT.Rows[0]["JY_HSNZYL1"].ToString());
                        QJ_HSNZYL_mg = decimalnulltozero(objDT.Rows[0]["QJ_HSNZYL1"].ToString());
                        DX_HSNZYL_mg = decimalnulltozero(objDT.Rows[0]["DX_HSNZYL1"].ToString());
                        objDT.Clear();
                    }
                    // MONTH_5 supplies one entry per measure. Its QTCS_HSRZYL1 column is the share
                    // used in the PJRZYL1 sum.
                    strsql6 = "select QTCS_CSZJC,QTCS_CSKJS,QTCS_HSRZYL1,QTCS_HSNZYL1 from RPT_of_LIQUID_ENHANCE_MONTH_5 where ny='" + EscapeSql(sNy) + "' and trim(project_name)='" + EscapeSql(projectname) + "'";
                    objDT = DBAccess.ExecuteDataTable(connStr, CommandType.Text, strsql6);
                    if (objDT.Rows.Count > 0)
                    {
                        QTCS_CSZJC_QT = decimalnulltozero(objDT.Rows[0]["QTCS_CSZJC"].ToString());
                        QTCS_CSKJS_QT = decimalnulltozero(objDT.Rows[0]["QTCS_CSKJS"].ToString());
                        QTCS_HSRZYL_QT = decimalnulltozero(objDT.Rows[0]["QTCS_HSRZYL1"].ToString());
                        QTCS_HSNZYL_QT = decimalnulltozero(objDT.Rows[0]["QTCS_HSNZYL1"].ToString());
                        objDT.Clear();
                    }
                    // The five cumulative rules work like the oil checks: a value for sNy below
                    // its Mon value fails, and equal values pass.
                    if (DYHSNLJCYL1_SY < DYHSNLJCYL1_BY)
                    {
                        WriteStr1 = "不符合规则：全油区年累积增液>上月<br> ";
                        blSet = true;
                        blVerify = false;
                    }
                    if (XJHSNCYL1_SY < XJHSNCYL1_BY)
                    {
                        WriteStr1 += " 不符合规则：新井年累积增液>上月<br>";
                        blSet = true;
                        blVerify = false;
                    }
                    if (XJYL_NLJCYL1_SY < XJYL_NLJCYL1_BY)
                    {
                        WriteStr1 += "不符合规则：新井压裂年累积增液>上月<br>";
                        blSet = true;
                        blVerify = false;
                    }
                    if (LJHSNCYL1_SY < LJHSNCYL1_BY)
                    {
                        WriteStr1 += " 不符合规则：老井年累积增液>上月<br>";
                        blSet = true;
                        blVerify = false;
                    }
                    if (HSNZYL1_SY < HSNZYL1_BY)
                    {
                        WriteStr1 += " 不符合规则：老井措施合计年累积增液>上月<br>";
                        blSet = true;
                        blVerify = false;
                    }
                    // The total must equal the sum of 4 _SL, 4 _JX, 5 _mg and 1 _QT figures, 14
                    // terms in all. For example, CSZJC_JB = 10 with SH_CSZJC_SL = 3, YL_CSZJC_SL =
                    // 2 and QTCS_CSZJC_QT = 4 (others 0) sums to 9, so this message is recorded.
                    // The comparison is exact decimal equality with no tolerance, though 12.5 and
                    // 12.50 count as equal.
                    if (CSZJC_JB != SH_CSZJC_SL + YL_CSZJC_SL + BKGC_CSZJC_SL + ZC_CSZJC_SL + HJB_CSZJC_JX + XDB_CSZJC_JX + XSLB_CSZJC_JX + RLCY_CSZJC_JX + KDS_CSZJC_mg + FS_CSZJC_mg + JY_CSZJC_mg + QJ_CSZJC_mg + DX_CSZJC_mg + QTCS_CSZJC_QT)
                    {
                        WriteStr1 += " 不符合规则：老井措施总井次与后面报表之和不等<br>";
                        blSet = true;
                        blVerify = false;
                    }
                    if (CSKJS_JB != SH_CSKJS_SL + YL_CSKJS_SL + BKGC_CSKJS_SL + ZC_CSKJS_SL + HJB_CSKJS_JX + XDB_CSKJS_JX + XSLB_CSKJS_JX + RLCY_CSKJS_JX + KDS_CSKJS_mg + FS_CSKJS_mg + JY_CSKJS_mg + QJ_CSKJS_mg + DX_CSKJS_mg + QTCS_CSKJS_QT)
                    {
                        WriteStr1 += " 不符合规则：老井措施开井数与后面报表之和不等<br>";
                        blSet = true;
                        blVerify = false;
                    }
                    // Same 14-term rule for the average daily figure. The other-measure share
                    // comes from QTCS_HSRZYL_QT.
                    if (PJRZYL1_JB != SH_PJRZYL1_SL + YL_PJRZYL1_SL + BKGC_PJRZYL1_SL + ZC_PJRZYL1_SL + HJB_PJRZYL_JX + XDB_PJRZYL_JX + XSLB_PJRZYL_JX + RLCY_PJRZYL_JX + KDS_PJRZYL_mg + FS_PJRZYL_mg + JY_PJRZYL_mg + QJ_PJRZYL_mg + DX_PJRZYL_mg + QTCS_HSRZYL_QT)
                    {
                        WriteStr1 += " 不符合规则：老井措施平均日增液与后面报表之和不等<br>";
                        blSet = true;
                        blVerify = false;
                    }
                    // HSNZYL1_SY is used twice: in the Mon comparison above and as the total for
                    // this sum. One bad value can therefore raise both messages.
                    if (HSNZYL1_SY != SH_HSNZYL1_SL + YL_HSNZYL1_SL + BKGC_HSNZYL1_SL + ZC_HSNZYL1_SL + HJB_HSNZYL_JX + XDB_HSNZYL_JX + XSLB_HSNZYL_JX + RLCY_HSNZYL_JX + KDS_HSNZYL_mg + FS_HSNZYL_mg + JY_HSNZYL_mg + QJ_HSNZYL_mg + DX_HSNZYL_mg + QTCS_HSNZYL_QT)
                    {
                        WriteStr1 += " 不符合规则：老井措施年累计增液与后面报表之和不等<br>";
                        blSet = true;
                        blVerify = false;
                    }

                    // WriteStr takes CheckOut's return value for this project's message list.
                    // blSet is cleared so the next project starts clean.
                    if (blSet == true)
                    {
                        WriteStr = CheckOut(sNy, projectname, WriteStr1);
                        blSet = false;
                    }
                }
                // Discards the header when every project passed all nine rules, so the caller
                // receives an empty string.
                if (blVerify == true)
                {
                    WriteStr = "";
                }
                objDT2.Clear();
            }
            // Returns an empty string when nothing failed; otherwise it returns the
            // header-and-CheckOut text built in WriteStr.
            return WriteStr;
        }
    }
}
