/*
 * Runs two monthly data checks for one report and returns the result as HTML text in the WriteStr
 * field, which both methods reset and return. Each reads the month key from Label8 and gets the
 * previous month key from LastMon. It lists the projects that have rows for that month, then loads
 * each project's figures for both months through DBAccess with positional OleDb queries. Integer
 * or decimal balance rules are tested on those figures, and failures are passed to
 * RepHead/RepHead2 and CheckOut/CheckOut2 to build the text. YTYSJDTB_X clears WriteStr when no
 * project fails, and YTZSLGCSJB1 does so at the end of its second pass.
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
using OPC.Utility;

namespace OPC.ShenPi
{
    public partial class _default : IPage
    {
        /// <summary>
        /// Checks well-count balances per project. The current total must equal last month's total
        /// plus completions minus scrapped wells. The change in two well counts plus scrapped wells
        /// must equal the drop in wzwjjhj. Failing project names are gathered into two lists, one
        /// per rule, instead of being reported project by project.
        /// </summary>
        private string YTYSJDTB_X (string RepName,string ViewName)
        {
            bool Err = false;
            bool All = true;
            string CheckKeyName = "";
            string CheckKeyName1 ="";
            string CheckKeyName2 ="";
            string RepLink,compSql,compSql1;
            string ny,lastny;
            DataTable dt_comp,dt_comp1;
            int i;
            // Resetting the shared output first keeps text from an earlier check on the page out
            // of this result.
            WriteStr = "";
            int zj1 = 0;
            int bywywc1 = 0;
            int yjbf1 = 0;
            int sjbf1 = 0;
            int zj2 = 0;
            int wzwjjhj1 = 0;
            int wzwjjhj2 = 0;
            int zszjs1 = 0;
            int zszjs2 = 0;
            int hj_hj1 = 0;
            int hj_hj2 = 0;
            int scbf = 0;
            // The month key is trimmed because it is bound as a query parameter and passed on to
            // CheckOut2.
            ny = Label8.Text.Trim();
            lastny = LastMon(ny);
            string sql;
            // Joining PC_DATA_VERIFY on trimmed project name and the same month limits the list to
            // projects with a matching verify row for ny. ViewName is spliced in as text because a
            // table name cannot be an OleDb parameter.
            sql = "select project_name from " + ViewName + " a,PC_DATA_VERIFY b where trim(a.project_name)=trim(b.rpt_grp_name) and a.ny=b.ny and a.ny=?";
            // OleDb binds "?" placeholders by position, not by parameter name, so every parameter
            // array here must follow the placeholder order.
            dt_comp = DBAccess.ExecuteDataTable(connStr,CommandType.Text,sql,new OleDbParameter[] { new OleDbParameter("ny",ny) });
            if(dt_comp.Rows.Count >0 )
            {
                RepLink="<a href='http://reports.example/ViewReport/viewreport.aspx?ReportName=ytgs/ytkf/rpt/dq_ysdt.rpt&dbid=edm0'>";
                WriteStr = RepHead2(RepName,RepLink);
                for(i=0;i<=dt_comp.Rows.Count-1;i++)
                {
                CheckKeyName = dt_comp.Rows[i][0].ToString().Trim(' ');
                // Resetting every figure per project makes a missing month row count as zeros,
                // instead of carrying over the previous project's values.
                zj1 = 0; bywywc1 = 0; yjbf1 = 0; sjbf1 = 0; zj2 = 0; wzwjjhj1 = 0; wzwjjhj2 = 0;
                zszjs1 = 0; zszjs2 = 0; hj_hj1 = 0; hj_hj2 = 0; scbf = 0;
                compSql = "select zjs,bywzjhj,yjbf,sjbf,wzwjjhj,hj_hj,zszjs from " + ViewName + " a,PC_DATA_VERIFY b where trim(a.project_name)=trim(b.rpt_grp_name) and a.ny=b.ny and a.ny=? and trim(a.project_name)=?";
                // The previous-month query reads only the columns the two rules need from last
                // month.
                compSql1 = "select zjs,wzwjjhj,hj_hj,zszjs from " + ViewName + " a,PC_DATA_VERIFY b where trim(a.project_name)=trim(b.rpt_grp_name) and a.ny=b.ny and a.ny=? and trim(a.project_name)=?";
                dt_comp1 = DBAccess.ExecuteDataTable(connStr,CommandType.Text,compSql,new OleDbParameter[] { new OleDbParameter("ny",ny), new OleDbParameter("project_name",CheckKeyName) });
                if(dt_comp1.Rows.Count >0 )
                {
                    // zjs, yjbf, sjbf and bywzjhj go through nulltozero, like the other three
                    // columns.
                    zj1 = nulltozero(dt_comp1.Rows[0]["zjs"].ToString());
                    yjbf1 = nulltozero(dt_comp1.Rows[0]["yjbf"].ToString());
                    sjbf1 = nulltozero(dt_comp1.Rows[0]["sjbf"].ToString());
                    bywywc1 = nulltozero(dt_comp1.Rows[0]["bywzjhj"].ToString());
                    wzwjjhj1 = nulltozero(dt_comp1.Rows[0]["wzwjjhj"].ToString());
                    hj_hj1 = nulltozero(dt_comp1.Rows[0]["hj_hj"].ToString());
                    zszjs1 = nulltozero(dt_comp1.Rows[0]["zszjs"].ToString());
                    // Scrapped wells are oil wells plus water wells, e.g. 2 + 1 = 3. Both rules
                    // use this sum.
                    scbf = yjbf1 + sjbf1;
                    dt_comp1.Clear();
                }
                // Same project, previous month key. If no row comes back, the last-month values
                // stay zero, so the first rule then needs zj1 = bywywc1 - scbf.
                dt_comp1 = DBAccess.ExecuteDataTable(connStr,CommandType.Text,compSql1,new OleDbParameter[] { new OleDbParameter("ny",lastny), new OleDbParameter("project_name",CheckKeyName) });
                if(dt_comp1.Rows.Count >0 )
                {
                    zj2 = nulltozero(dt_comp1.Rows[0]["zjs"].ToString());
                    wzwjjhj2 = nulltozero(dt_comp1.Rows[0]["wzwjjhj"].ToString());
                    hj_hj2 = nulltozero(dt_comp1.Rows[0]["hj_hj"].ToString());
                    zszjs2 = nulltozero(dt_comp1.Rows[0]["zszjs"].ToString());
                    dt_comp1.Clear();
                }
                // Example: 100 wells last month, 5 completed this month and scbf 3 gives 102. A
                // current total of 101 or 103 puts the project on the first list.
                if(zj1 != (zj2+bywywc1-scbf))
                {
                    // Names are joined with <br> so the list renders one project per line in the
                    // HTML output.
                    CheckKeyName1 = CheckKeyName1 + CheckKeyName+"<br>";
                    Err = true;
                    All = false;
                }
                // Example: hj_hj goes 50 to 52 (+2), zszjs goes 30 to 31 (+1) and scbf is 3,
                // giving 6. So wzwjjhj must fall by exactly 6, e.g. from 20 to 14. All values are
                // int, so the comparison is exact.
                if(hj_hj1-hj_hj2+(zszjs1-zszjs2)+ scbf != wzwjjhj2-wzwjjhj1)
                {
                    CheckKeyName2 = CheckKeyName2 + CheckKeyName+"<br>";
                    Err = true;
                    All = false;
                }
                if(Err)
                {
                    Err = false;
                }
                }
                // When no project failed, the heading written before the loop is dropped as well,
                // and both name lists stay empty.
                if(All)
                {
                    WriteStr = "";
                }
                dt_comp.Clear();
            }
            // A non-empty first list replaces the output with CheckOut2's text, built from the
            // month, the rule message and the <br>-separated names.
            if(CheckKeyName1 != "" && CheckKeyName1 != null)
            {
                WriteStr =CheckOut2(ny,"与总井数=上月总井数+本月完钻井合计（界面录入的）-报废井（油井报废数+井水报废井）规则不符",CheckKeyName1);
            }
            if(CheckKeyName2 != "" && CheckKeyName2 != null)
            {
                WriteStr =CheckOut2(ny,"与油井增量+水井增量+报废井数=完井未建井减量规则不符",CheckKeyName2);
            }
            return WriteStr;
        }
        /// <summary>
        /// Runs two passes. The first, over projects with a verify row, requires three cumulative
        /// well counts to equal last month's value plus this month's increment. The second, over
        /// every project in the view for the month, requires three annual cumulative injection
        /// volumes not to fall below last month's. It also requires four totals to equal the sum of
        /// four breakdown columns from RPT_OF_WATER_INJ_MON_2 plus two from RPT_OF_WATER_INJ_MON_3.
        /// Each failing project's messages go to CheckOut together.
        /// </summary>
        private string YTZSLGCSJB1(string RepName,string ViewName)
        {
            bool Err = false;
            // All spans both passes. A failure in the first pass therefore stops the final clear
            // in the second pass, so that output survives.
            bool All = true;
            string CheckKeyName = "";
            string ErrInfo = "";
            string compSql, compSql1,compSql2;
            string RepLink;
            string ny,lastny;
            DataTable dt_comp,dt_comp1;
            int i;
            WriteStr = "";

            int new_ls_zszjs = 0;
            int new_cfls_zszjs = 0;
            int lsccz_zszjs = 0;
            int ls_ccz_xjs = 0;
            int ls_ccz_twzs_xjs = 0;
            int ls_tz_zszjs = 0;
            decimal ny_xjs = 0;
            decimal ny_twzssl =0;
            decimal ny_nzljzszl =0;
            decimal lynew_ny_xjs =0, lynew_ny_twzssl =0 , lynew_ny_nzljzszl =0 ; 
            int lynew_ls_zszjs = 0, lynew_cfls_zszjs = 0, lynew_lsccz_zszjs = 0 ; 

            decimal new_ls_zszjc = 0, new_ls_yxjc = 0, new_ls_rzzs = 0;
            decimal new_ls_zszjs_sh = 0, new_ls_zszjs_yl = 0, new_ls_zszjs_bkgc = 0, new_ls_zszjs_gyzs = 0, new_ls_yxjc_sh = 0, new_ls_yxjc_yl = 0, new_ls_yxjc_bkgc = 0, new_ls_yxjc_gyzs = 0, new_ls_ymzs_sh = 0, new_ls_ymzs_yl = 0, new_ls_ymzs_bkgc = 0, new_ls_ymzs_gyzs = 0, new_ls_ymzslj_sh = 0, new_ls_ymzslj_yl = 0, new_ls_ymzslj_bkgc = 0, new_ls_ymzslj_gyzs = 0;
            decimal sc_ls_zszjc_dx = 0, sc_ls_zszjc_qt = 0, sc_ls_yxjc_dx = 0, sc_ls_yxjc_qt = 0, sc_ls_rzzs_dx = 0, sc_ls_rzzs_qt = 0, sc_ls_yzjslj_dx = 0, sc_ls_yzjslj_qt = 0;

            ny = Label8.Text;
            lastny = LastMon(ny);
            string sql;
            sql = "select project_name from " + ViewName + " a,PC_DATA_VERIFY b where trim(a.project_name)=trim(b.rpt_grp_name) and a.ny=b.ny and a.ny=?";
            dt_comp = DBAccess.ExecuteDataTable(connStr,CommandType.Text,sql,new OleDbParameter[] { new OleDbParameter("ny",ny) });
            if(dt_comp.Rows.Count >0 )
            {
                RepLink="<a href='http://reports.example/ViewReport/viewreport.aspx?ReportName=ytgs/ytkf/rpt/dq_zsgc1.rpt&dbid=edm0'>";
                // The heading with the report link is written before any project is tested, and
                // only the second pass can remove it.
                WriteStr = RepHead(RepName,RepLink);
                for(i=0;i<= dt_comp.Rows.Count -1;i++)
                {
                    // ErrInfo is reset per project, so each CheckOut call carries only that
                    // project's messages.
                    ErrInfo="";
                    CheckKeyName = dt_comp.Rows[i][0].ToString().Trim(' ');
                    // Only last-month counts are reset here. When last month has no row they stay
                    // zero, and the current count must then equal the increment alone.
                    lynew_ls_zszjs = 0; lynew_cfls_zszjs = 0; lynew_lsccz_zszjs = 0;
                    compSql = "select zzjs,xjzzjs,xtzsjs,ljzz,xjzz,xjtz from " + ViewName + " a,PC_DATA_VERIFY b where trim(a.project_name)=trim(b.rpt_grp_name) and a.ny=b.ny and a.ny=? and trim(a.project_name)=?";
                    compSql1 = "select zzjs,xjzzjs,xtzsjs,ljzz,xjzz,xjtz from " + ViewName + " a,PC_DATA_VERIFY b where trim(a.project_name)=trim(b.rpt_grp_name) and a.ny=b.ny and a.ny=? and trim(a.project_name)=?";
                    
                    dt_comp1 = DBAccess.ExecuteDataTable(connStr,CommandType.Text,compSql,new OleDbParameter[] { new OleDbParameter("ny",ny), new OleDbParameter("project_name",CheckKeyName) });


                    if(dt_comp1.Rows.Count >0 )
                    {
                        new_ls_zszjs=nulltozero(dt_comp1.Rows[0]["zzjs"].ToString());
                        new_cfls_zszjs=nulltozero(dt_comp1.Rows[0]["xjzzjs"].ToString());
                        lsccz_zszjs=nulltozero(dt_comp1.Rows[0]["xtzsjs"].ToString());
                        // ljzz, xjzz and xjtz go through nulltozero, like the cumulative counts.
                        ls_ccz_xjs=nulltozero(dt_comp1.Rows[0]["ljzz"].ToString());
                        ls_ccz_twzs_xjs=nulltozero(dt_comp1.Rows[0]["xjzz"].ToString());
                        ls_tz_zszjs=nulltozero(dt_comp1.Rows[0]["xjtz"].ToString());
                        
                        dt_comp1.Clear();;
                    }
                    // The second query fetches the same project for the previous month key. Only
                    // the three cumulative counts are read from it.
                    dt_comp1 = DBAccess.ExecuteDataTable(connStr,CommandType.Text,compSql1,new OleDbParameter[] { new OleDbParameter("ny",lastny), new OleDbParameter("project_name",CheckKeyName) });
                    if(dt_comp1.Rows.Count >0 )
                    {
                        lynew_ls_zszjs=nulltozero(dt_comp1.Rows[0]["zzjs"].ToString());
                        lynew_cfls_zszjs=nulltozero(dt_comp1.Rows[0]["xjzzjs"].ToString());
                        lynew_lsccz_zszjs=nulltozero(dt_comp1.Rows[0]["xtzsjs"].ToString());
                        dt_comp1.Clear();
                    }
                    // Example: zzjs 10 last month and ljzz 2 this month means zzjs must be 12 now.
                    // 11 or 13 adds the first message.
                    if(new_ls_zszjs != lynew_ls_zszjs+ls_ccz_xjs )
                    {
                        ErrInfo +="不符合规则：本月老井转注水井数=上月老井转注水井数+新增老井转注水井数<br>";
                        Err = true;
                        All = false;
                    }

                    if(new_cfls_zszjs != lynew_cfls_zszjs+ls_ccz_twzs_xjs   )
                    {
                        ErrInfo +="不符合规则：本月新井转注水井数=上月新井转注水井数+新增新井转注水井数<br>";
                        Err = true;
                        All = false;
                    }


                    if(lsccz_zszjs != lynew_lsccz_zszjs+ls_tz_zszjs)
                    {
                        ErrInfo +="不符合规则：本月新井投注水井数=上月新井投注水井数+新增新井投注水井数<br>";
                        Err = true;
                        All = false;
                    }

                    // Each failing project gets one CheckOut call, which receives the month, the
                    // project name and all the messages gathered for it.
                    if(Err)
                    {
                        WriteStr =CheckOut(ny,CheckKeyName,ErrInfo);
                        Err = false;
                    }
                    dt_comp1.Clear();
                }
            }
            
            
            // This pass lists projects from ViewName alone, without the PC_DATA_VERIFY join, so
            // projects lacking a verify row are checked here too.
            sql = "select project_name from " + ViewName + " a where a.ny=?";
            dt_comp = DBAccess.ExecuteDataTable(connStr,CommandType.Text,sql,new OleDbParameter[] { new OleDbParameter("ny",ny) });
            if(dt_comp.Rows.Count >0 )
            {
                Err=false;
                for(i=0;i<= dt_comp.Rows.Count -1;i++)
                {
                    CheckKeyName = dt_comp.Rows[i][0].ToString().Trim(' ');
                    ErrInfo = "";
                    // Last-month and breakdown values are reset per project, so missing rows count
                    // as zero. A nonzero total with no breakdown rows then fails the matching sum
                    // rule.
                    lynew_ny_xjs = 0; lynew_ny_twzssl = 0; lynew_ny_nzljzszl = 0;
                    new_ls_zszjs_sh = 0; new_ls_zszjs_yl = 0; new_ls_zszjs_bkgc = 0; new_ls_zszjs_gyzs = 0;
                    new_ls_yxjc_sh = 0; new_ls_yxjc_yl = 0; new_ls_yxjc_bkgc = 0; new_ls_yxjc_gyzs = 0;
                    new_ls_ymzs_sh = 0; new_ls_ymzs_yl = 0; new_ls_ymzs_bkgc = 0; new_ls_ymzs_gyzs = 0;
                    new_ls_ymzslj_sh = 0; new_ls_ymzslj_yl = 0; new_ls_ymzslj_bkgc = 0; new_ls_ymzslj_gyzs = 0;
                    sc_ls_zszjc_dx = 0; sc_ls_zszjc_qt = 0; sc_ls_yxjc_dx = 0; sc_ls_yxjc_qt = 0;
                    sc_ls_rzzs_dx = 0; sc_ls_rzzs_qt = 0; sc_ls_yzjslj_dx = 0; sc_ls_yzjslj_qt = 0;
                    compSql = "select DYNLZSL,TZZJNZSL,NZZSL,CSZJC,CSYXJC,RZZS from "+ViewName+"  where ny=? and trim(project_name)=?";
                    compSql1 = "select DYNLZSL,TZZJNZSL,NZZSL from "+ViewName+" where ny=? and trim(project_name)=?";
                    dt_comp1 = DBAccess.ExecuteDataTable(connStr,CommandType.Text,compSql,new OleDbParameter[] { new OleDbParameter("ny",ny), new OleDbParameter("project_name",CheckKeyName) });
                    if(dt_comp1.Rows.Count >0 )
                    { 
                        ny_xjs=decimalnulltozero(dt_comp1.Rows[0]["DYNLZSL"].ToString());
                        ny_twzssl=decimalnulltozero(dt_comp1.Rows[0]["TZZJNZSL"].ToString());
                        ny_nzljzszl=decimalnulltozero(dt_comp1.Rows[0]["NZZSL"].ToString());
                        new_ls_zszjc=decimalnulltozero(dt_comp1.Rows[0]["CSZJC"].ToString());
                        new_ls_yxjc=decimalnulltozero(dt_comp1.Rows[0]["CSYXJC"].ToString());
                        new_ls_rzzs=decimalnulltozero(dt_comp1.Rows[0]["RZZS"].ToString());

                        dt_comp1.Clear();
                    }
                    dt_comp1 = DBAccess.ExecuteDataTable(connStr,CommandType.Text,compSql1,new OleDbParameter[] { new OleDbParameter("ny",lastny), new OleDbParameter("project_name",CheckKeyName) });
                    if(dt_comp1.Rows.Count >0 )
                    {
                        lynew_ny_xjs=decimalnulltozero(dt_comp1.Rows[0]["DYNLZSL"].ToString());
                        lynew_ny_twzssl=decimalnulltozero(dt_comp1.Rows[0]["TZZJNZSL"].ToString());
                        lynew_ny_nzljzszl=decimalnulltozero(dt_comp1.Rows[0]["NZZSL"].ToString());
                        dt_comp1.Clear();
                    }
                    // These four-way breakdowns (SH, YL, BKGC, GYZS) are added to the two-way
                    // DX/QT breakdowns from the next query for each sum rule.
                    compSql2 = "SELECT CSZJC_SH,CSZJC_YL,CSZJC_BKGC,CSZJC_GYZS, "+
                    "CSYXJC_SH,CSYXJC_YL,CSYXJC_BKGC,CSYXJC_GYZS,"+
                    "RZZS_SH,RZZS_YL,RZZS_BKGC,RZZS_GYZS,"+
                    "NZZSL_SH,NZZSL_YL,NZZSL_BKGC,NZZSL_GYZS from RPT_OF_WATER_INJ_MON_2 a where a.ny=? and trim(a.project_name)=?";

                    dt_comp1 = DBAccess.ExecuteDataTable(connStr,CommandType.Text,compSql2,new OleDbParameter[] { new OleDbParameter("ny",ny), new OleDbParameter("project_name",CheckKeyName) });
                    if(dt_comp1.Rows.Count >0 )
                    {
                        new_ls_zszjs_sh=decimalnulltozero(dt_comp1.Rows[0]["CSZJC_SH"].ToString());
                        new_ls_zszjs_yl=decimalnulltozero(dt_comp1.Rows[0]["CSZJC_YL"].ToString());
                        new_ls_zszjs_bkgc=decimalnulltozero(dt_comp1.Rows[0]["CSZJC_BKGC"].ToString());
                        new_ls_zszjs_gyzs=decimalnulltozero(dt_comp1.Rows[0]["CSZJC_GYZS"].ToString());
                        new_ls_yxjc_sh=decimalnulltozero(dt_comp1.Rows[0]["CSYXJC_SH"].ToString());
                        new_ls_yxjc_yl=decimalnulltozero(dt_comp1.Rows[0]["CSYXJC_YL"].ToString());
                        new_ls_yxjc_bkgc=decimalnulltozero(dt_comp1.Rows[0]["CSYXJC_BKGC"].ToString());
                        new_ls_yxjc_gyzs=decimalnulltozero(dt_comp1.Rows[0]["CSYXJC_GYZS"].ToString());
                        new_ls_ymzs_sh=decimalnulltozero(dt_comp1.Rows[0]["RZZS_SH"].ToString());
                        new_ls_ymzs_yl=decimalnulltozero(dt_comp1.Rows[0]["RZZS_YL"].ToString());
                        new_ls_ymzs_bkgc=decimalnulltozero(dt_comp1.Rows[0]["RZZS_BKGC"].ToString());
                        new_ls_ymzs_gyzs=decimalnulltozero(dt_comp1.Rows[0]["RZZS_GYZS"].ToString());
                        new_ls_ymzslj_sh=decimalnulltozero(dt_comp1.Rows[0]["NZZSL_SH"].ToString());
                        new_ls_ymzslj_yl=decimalnulltozero(dt_comp1.Rows[0]["NZZSL_YL"].ToString());
                        new_ls_ymzslj_bkgc=decimalnulltozero(dt_comp1.Rows[0]["NZZSL_BKGC"].ToString());
                        new_ls_ymzslj_gyzs=decimalnulltozero(dt_comp1.Rows[0]["NZZSL_GYZS"].ToString());

                        dt_comp1.Clear();
                    }

                    compSql2 = "SELECT CSZJC_DX,CSZJC_QT,"+
                    "CSYXJC_DX,CSYXJC_QT,"+
                    "RZZS_DX,RZZS_QT,"+
                    "NZZSL_DX,NZZSL_QT from RPT_OF_WATER_INJ_MON_3 a where a.ny=? and trim(a.project_name)=?";

                    dt_comp1 = DBAccess.ExecuteDataTable(connStr,CommandType.Text,compSql2,new OleDbParameter[] { new OleDbParameter("ny",ny), new OleDbParameter("project_name",CheckKeyName) });
                    if(dt_comp1.Rows.Count >0 )
                    {
                        sc_ls_zszjc_dx=decimalnulltozero(dt_comp1.Rows[0]["CSZJC_DX"].ToString());
                        sc_ls_zszjc_qt=decimalnulltozero(dt_comp1.Rows[0]["CSZJC_QT"].ToString());
                        sc_ls_yxjc_dx=decimalnulltozero(dt_comp1.Rows[0]["CSYXJC_DX"].ToString());
                        sc_ls_yxjc_qt=decimalnulltozero(dt_comp1.Rows[0]["CSYXJC_QT"].ToString());
                        sc_ls_rzzs_dx=decimalnulltozero(dt_comp1.Rows[0]["RZZS_DX"].ToString());
                        sc_ls_rzzs_qt=decimalnulltozero(dt_comp1.Rows[0]["RZZS_QT"].ToString());
                        sc_ls_yzjslj_dx=decimalnulltozero(dt_comp1.Rows[0]["NZZSL_DX"].ToString());
                        sc_ls_yzjslj_qt=decimalnulltozero(dt_comp1.Rows[0]["NZZSL_QT"].ToString());

                        dt_comp1.Clear();
                    } 


                    // Annual cumulatives may stay equal but not drop. For example, 1500.5 last
                    // month and 1490 now fails. With no last-month row the bound is 0.
                    if(ny_xjs < lynew_ny_xjs )
                    {
                        // Assigning rather than appending is enough here, because this is the
                        // first message for the project and ErrInfo was just reset.
                        ErrInfo = "不符合规则：全油田累积年注入>上月<br> ";
                        Err = true;
                        All = false;
                    }

                    
                    if(ny_twzssl <lynew_ny_twzssl  )
                    {
                        ErrInfo +=" 不符合规则：本年新投、转注井累积年注入>上月<br>";
                        Err = true;
                        All = false;
                    }


                    if(ny_nzljzszl < lynew_ny_nzljzszl )
                    {
                        ErrInfo +="不符合规则：老井增注措施合计累积年注入>上月<br>";
                        Err = true;
                        All = false;
                    }
                    
                    // Decimal comparison is exact. For example, a CSZJC of 12 against breakdowns
                    // 3+4+2+1+1+0 = 11 fails, and 12.0 against 11.99 fails too.
                    if(new_ls_zszjc != new_ls_zszjs_sh+new_ls_zszjs_yl  +new_ls_zszjs_gyzs + new_ls_zszjs_bkgc +sc_ls_zszjc_dx+sc_ls_zszjc_qt  )
                    {
                        ErrInfo +="不符合规则：老井增注总井次与后面报表之和不相等<br>";
                        Err = true;
                        All = false;
                    }
                    if(new_ls_yxjc  != new_ls_yxjc_sh +new_ls_yxjc_yl+new_ls_yxjc_gyzs+ new_ls_yxjc_bkgc + sc_ls_yxjc_dx+ sc_ls_yxjc_qt    )
                    {
                        ErrInfo +="不符合规则：老井措施有效井次与后面报表之和不相等<br>";
                        Err = true;
                        All = false;
                    }
                    if(new_ls_rzzs  != new_ls_ymzs_sh+new_ls_ymzs_yl +new_ls_ymzs_bkgc+new_ls_ymzs_gyzs+ sc_ls_rzzs_dx+ sc_ls_rzzs_qt  )
                    {
                        ErrInfo +="不符合规则：老井措施日增注水量与后面报表之和不相等<br>";
                        Err = true;
                        All = false;
                    }
                    // NZZSL is tested twice: it must not drop below last month, and it must match
                    // the sum of its six breakdown parts here.
                    if(ny_nzljzszl  !=  new_ls_ymzslj_sh+new_ls_ymzslj_yl+ new_ls_ymzslj_gyzs+new_ls_ymzslj_bkgc + sc_ls_yzjslj_dx +sc_ls_yzjslj_qt    )
                    {
                        ErrInfo +="不符合规则：老井措施年累计注水量与后面报表之和不相等<br>";
                        Err = true;
                        All = false;
                    }               
                
               
                    // The ErrInfo test keeps CheckOut from being called with an empty message
                    // list.
                    if(Err && ErrInfo!= "")
                    {
                        WriteStr =CheckOut(ny,CheckKeyName,ErrInfo);
                        Err = false;
                    }
                    // When no project has failed in either pass, the output is cleared after the
                    // last project, so a clean run returns an empty string.
                    if(All && i == dt_comp.Rows.Count -1)
                    {
                        WriteStr = "";
                    }
                    dt_comp1.Clear();
                }

            }
                // The result is whatever was assigned last: the heading, a CheckOut result, or an
                // empty string after a clean second pass.
                return WriteStr;
        }
    }
}
