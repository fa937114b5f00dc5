/*
 * Checks each project unit listed in a view for the month shown in Label8, making sure that eight
 * year-to-date cumulative figures have not dropped below the same unit's figures for the previous
 * month, and builds an HTML warning string from any that have. Every method first reads the unit
 * list for the month. For each unit it runs two parameterized queries over the same eight columns,
 * one for the current month and one for last month, and flags any current value strictly smaller
 * than last month's. YTCYLGCSJB3 and YTCYLGCSJB4 group failures by unit and pass them to CheckOut,
 * while the _X variants group units by rule and pass them to CheckOut2. All four reset the shared
 * page field WriteStr to empty at the start, query through connStr, and return WriteStr.
 */
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TWSBLogic;
using System.Data.OleDb;
using OPC.Utility;

namespace OPC.ShenPi
{
    public partial class _default:IPage
    {
        /// <summary>
        /// Reports rule breaks unit by unit for the pump-change, electric-pump, hydraulic-pump and
        /// thermal-recovery measures. RepName goes into the header that RepHead builds. ViewName is
        /// placed directly into every SQL statement as the source, so it must name a view that has
        /// ny, project_name and the eight columns read below. Returns an empty string when the
        /// month has no units or when no unit breaks a rule.
        /// </summary>
        private string YTCYLGCSJB3(string RepName,string ViewName)
        {
            // i marks that the current unit broke at least one rule and is cleared after that
            // unit's report is written. j stays true only while no unit at all has broken a rule,
            // and that later decides whether the header is thrown away.
            bool i=false; bool j=true;string sql,sql2;string SaveStr="";
            string v_ny,v_gjdw,v_LastMon;
            decimal d_csyxjc_hjb=0,d_hsnzyl_hjb=0,d_csyxjc_xdb=0,d_hsnzyl_xdb=0,d_csyxjc_xslb=0,d_hsnzyl_xslb=0,d_csyxjc_rlcy=0,d_hsnzyl_rlcy=0;
            decimal d_csyxjc_hjb2=0,d_hsnzyl_hjb2=0,d_csyxjc_xdb2=0,d_hsnzyl_xdb2=0,d_csyxjc_xslb2=0,d_hsnzyl_xslb2=0,d_csyxjc_rlcy2=0,
                d_hsnzyl_rlcy2=0;
            // The label text is the reporting month and is bound as the ny parameter without
            // change, so its format has to match the values stored in the ny column.
            v_ny=Label8.Text;
            //查上月时段
            v_LastMon=LastMon(v_ny);
            // WriteStr is a shared field, so it is emptied here to keep text from an earlier call
            // out of this result.
            WriteStr="";
            // OLE DB binds '?' placeholders by position, not by name, so names such as "@ny" are
            // only labels and the parameter array must follow the order of the question marks.
            sql="select project_name from "+ViewName+" where ny=?";
            // One row per project_name for this month. If a name appears in several rows, that
            // unit is checked once for each row.
            DataTable Dg=DBAccess.ExecuteDataTable(connStr, CommandType.Text, sql, new OleDbParameter[]{new OleDbParameter("@ny",v_ny)});
            // With no units the method goes straight to the return and hands back the WriteStr
            // that was emptied above.
            if(Dg.Rows.Count>0)
            {
                //单位保存链接
                string linkStr="<a href='http://203.0.113.10/ViewReport/viewreport.aspx?ReportName=drabevo/ytkf/rpt/dq_cygc3.rpt&dbid=edm0'>";
                //单位标题
                WriteStr=RepHead(RepName,linkStr);
                //查单位记录集
                for(int x=0;x<Dg.Rows.Count;x++)
                {
                    // SaveStr is rebuilt for each unit so that one unit's messages never reach the
                    // next unit's CheckOut call.
                    SaveStr="";
                    // Only spaces are trimmed here, and the query below applies trim to the stored
                    // project_name, so a name stored with surrounding spaces still matches.
                    v_gjdw=Dg.Rows[x][0].ToString().Trim(' ');
                    //查计划
                    sql="select CSYXJC_HJB,HSNZYL_HJB,CSYXJC_XDB,HSNZYL_XDB,CSYXJC_XSLB,HSNZYL_XSLB,"+
                        "CSYXJC_RLCY,HSNZYL_RLCY from  "+ViewName+" where ny=? and trim(project_name)=?";
                    // Reads the same view and month for one unit. Only row 0 is used, so any
                    // further rows for the same unit are ignored.
                    DataTable Db=DBAccess.ExecuteDataTable(connStr, CommandType.Text, sql, new OleDbParameter[]{new OleDbParameter("@ny",v_ny),new OleDbParameter("@project_name",v_gjdw)});
                    if(Db.Rows.Count>0)
                    {
                        // Each cell is turned into a string before decimalnulltozero receives it,
                        // so a database null arrives as an empty string rather than as DBNull.
                        d_csyxjc_hjb=decimalnulltozero(Db.Rows[0]["CSYXJC_HJB"].ToString());
                        d_hsnzyl_hjb=decimalnulltozero(Db.Rows[0]["HSNZYL_HJB"].ToString());
                        d_csyxjc_xdb=decimalnulltozero(Db.Rows[0]["CSYXJC_XDB"].ToString());
                        d_hsnzyl_xdb=decimalnulltozero(Db.Rows[0]["HSNZYL_XDB"].ToString());
                        d_csyxjc_xslb=decimalnulltozero(Db.Rows[0]["CSYXJC_XSLB"].ToString());
                        d_hsnzyl_xslb=decimalnulltozero(Db.Rows[0]["HSNZYL_XSLB"].ToString());
                        d_csyxjc_rlcy=decimalnulltozero(Db.Rows[0]["CSYXJC_RLCY"].ToString());
                        d_hsnzyl_rlcy=decimalnulltozero(Db.Rows[0]["HSNZYL_RLCY"].ToString());
                        // The rows are dropped once their eight values have been copied into the
                        // locals.
                        Db.Clear();
                    }
                    //查上月值
                    sql2="select CSYXJC_HJB,HSNZYL_HJB,CSYXJC_XDB,HSNZYL_XDB,CSYXJC_XSLB,HSNZYL_XSLB,"+
                        "CSYXJC_RLCY,HSNZYL_RLCY from "+ViewName+" where ny=? and trim(project_name)=?";
                    // This query differs from the current-month one only in the ny parameter,
                    // which is v_LastMon, so both rows come from the same view and the same unit.
                    DataTable Db2=DBAccess.ExecuteDataTable(connStr, CommandType.Text, sql2, new OleDbParameter[]{new OleDbParameter("@ny",v_LastMon),new OleDbParameter("@project_name",v_gjdw)});
                    d_csyxjc_hjb2=d_hsnzyl_hjb2=d_csyxjc_xdb2=d_hsnzyl_xdb2=d_csyxjc_xslb2=d_hsnzyl_xslb2=d_csyxjc_rlcy2=d_hsnzyl_rlcy2=0;
                    if(Db2.Rows.Count>0)
                    {
                        // The previous-month variables are declared outside the loop and are reset
                        // to zero for each unit. When a unit has no row for last month, they stay
                        // zero for its comparisons.
                        d_csyxjc_hjb2=decimalnulltozero(Db2.Rows[0]["CSYXJC_HJB"].ToString());
                        d_hsnzyl_hjb2=decimalnulltozero(Db2.Rows[0]["HSNZYL_HJB"].ToString());
                        d_csyxjc_xdb2=decimalnulltozero(Db2.Rows[0]["CSYXJC_XDB"].ToString());
                        d_hsnzyl_xdb2=decimalnulltozero(Db2.Rows[0]["HSNZYL_XDB"].ToString());
                        d_csyxjc_xslb2=decimalnulltozero(Db2.Rows[0]["CSYXJC_XSLB"].ToString());
                        d_hsnzyl_xslb2=decimalnulltozero(Db2.Rows[0]["HSNZYL_XSLB"].ToString());
                        d_csyxjc_rlcy2=decimalnulltozero(Db2.Rows[0]["CSYXJC_RLCY"].ToString());
                        d_hsnzyl_rlcy2=decimalnulltozero(Db2.Rows[0]["HSNZYL_RLCY"].ToString());
                        Db2.Clear();
                    }
                    // Every check is strict, so an equal value passes and only a decrease is
                    // flagged. For example, a current 12 against last month's 15 adds this
                    // message, while 15 against 15 adds nothing. When last month has no row, the
                    // comparison is against zero.
                    if(d_csyxjc_hjb<d_csyxjc_hjb2)
                    {
                        // This first check assigns with "=" and every later one appends. That
                        // works only because SaveStr was already emptied for this unit.
                        SaveStr="不符合规则：老井换机泵年累有效井次>上月<br> ";
                        // Once any unit fails, j stays false for the rest of the call, so the
                        // header from RepHead is kept in the output.
                        i=true; j=false;
                    }
                    if(d_hsnzyl_hjb<d_hsnzyl_hjb2)
                    {
                        // Each message carries its own "<br>", so several failures for one unit
                        // appear on separate lines of the HTML.
                        SaveStr+=" 不符合规则：老井换机泵年累增油>上月<br>";
                        i=true; j=false;
                    }
                    if(d_csyxjc_xdb<d_csyxjc_xdb2)
                    {
                        SaveStr+="不符合规则：老井下电泵年累有效井次>上月<br>";
                        i=true; j=false;
                    }
                    if(d_hsnzyl_xdb<d_hsnzyl_xdb2)
                    {
                        SaveStr+=" 不符合规则：老井下电泵年累增油>上月<br>";
                        i=true; j=false;
                    }
                    if(d_csyxjc_xslb<d_csyxjc_xslb2)
                    {
                        SaveStr+=" 不符合规则：老井下水力泵年有有效井次>上月<br>";
                        i=true; j=false;
                    }
                    if(d_hsnzyl_xslb<d_hsnzyl_xslb2)
                    {
                        SaveStr+="不符合规则：老井下水力泵年累积增油>上月<br>";
                        i=true; j=false;
                    }
                    if(d_csyxjc_rlcy<d_csyxjc_rlcy2)
                    {
                        SaveStr+=" 不符合规则：老井热力采油年有有效井次>上月<br>";
                        i=true; j=false;
                    }
                    if(d_hsnzyl_rlcy<d_hsnzyl_rlcy2)
                    {
                        SaveStr+=" 不符合规则：老井热力采油年累积增油>上月<br>";
                        i=true; j=false;
                    }
                    // CheckOut receives the month, the unit name and the joined messages. Its
                    // result is assigned to WriteStr, so the value returned is whatever the last
                    // call for a failing unit produced.
                    if(i==true)
                    {
                        //单位说不符合规则<br>
                        WriteStr=CheckOut( v_ny, v_gjdw, SaveStr);
                        //单位不符合规则后，下一个单位需重置为false
                        i=false;
                    }
                }
                // When every unit passes, the header built earlier is discarded, so a month with
                // no failures yields an empty string rather than a header with nothing under it.
                if(j==true)
                {
                    WriteStr="";
                }
                // The unit table is cleared only after the loop, because each pass reads its row
                // by index x.
                Dg.Clear();
            }
            // The method returns the shared field, so the field still holds the same text after
            // the call.
            return WriteStr;
        }

        /// <summary>
        /// Runs the same queries and checks as YTCYLGCSJB3 but organizes the output by rule. Save1
        /// to Save8 each collect the names of the units that broke the matching rule. After the
        /// loop, one CheckOut2 call per non-empty list writes the rule text together with those
        /// units. The header comes from RepHead2 instead of RepHead.
        /// </summary>
        private string YTCYLGCSJB3_X(string RepName,string ViewName)
        {
            bool i=false; bool j=true;string sql,sql2;
            // Save1 to Save8 line up with the eight comparisons in order, and the same order is
            // used by the CheckOut2 messages after the loop. Reordering one side without the other
            // would attach a unit list to the wrong rule text.
            string Save1="";string Save2="";string Save3="";string Save4="";
            string Save5="";string Save6="";string Save7="";string Save8="";
            string v_ny,v_LastMon,v_unit;
            decimal d_csyxjc_hjb=0,d_hsnzyl_hjb=0,d_csyxjc_xdb=0,d_hsnzyl_xdb=0,d_csyxjc_xslb=0,d_hsnzyl_xslb=0,d_csyxjc_rlcy=0,d_hsnzyl_rlcy=0;
            decimal d_csyxjc_hjb2=0,d_hsnzyl_hjb2=0,d_csyxjc_xdb2=0,d_hsnzyl_xdb2=0,d_csyxjc_xslb2=0,d_hsnzyl_xslb2=0,d_csyxjc_rlcy2=0,
                d_hsnzyl_rlcy2=0;
            v_ny=Label8.Text;
            //查上月时段
            v_LastMon=LastMon(v_ny);
            // The field is emptied before the header is built, so a month without units returns an
            // empty string.
            WriteStr="";
            sql="select project_name from "+ViewName+" where ny=?";
            DataTable Dg=DBAccess.ExecuteDataTable(connStr, CommandType.Text, sql, new OleDbParameter[]{new OleDbParameter("@ny",v_ny)});
            if(Dg.Rows.Count>0)
            {
                //单位保存链接
                string linkStr="<a href='http://203.0.113.10/ViewReport/viewreport.aspx?ReportName=drabevo/ytkf/rpt/dq_cygc3.rpt&dbid=edm0'>";
                //单位标题
                WriteStr=RepHead2(RepName,linkStr);
                //查单位记录集
                for(int x=0;x<Dg.Rows.Count;x++)
                {
                    // v_unit plays the same role here that v_gjdw plays in the unit-by-unit
                    // method.
                    v_unit=Dg.Rows[x][0].ToString().Trim(' ');
                    //查计划
                    sql="select CSYXJC_HJB,HSNZYL_HJB,CSYXJC_XDB,HSNZYL_XDB,CSYXJC_XSLB,HSNZYL_XSLB,"+
                        "CSYXJC_RLCY,HSNZYL_RLCY from  "+ViewName+" where ny=? and trim(project_name)=?";
                    // Positional binding again applies: the month comes first and the unit second,
                    // matching the two question marks.
                    DataTable Db=DBAccess.ExecuteDataTable(connStr, CommandType.Text, sql, new OleDbParameter[]{new OleDbParameter("@ny",v_ny),new OleDbParameter("@project_name",v_unit)});
                    if(Db.Rows.Count>0)
                    {
                        d_csyxjc_hjb=decimalnulltozero(Db.Rows[0]["CSYXJC_HJB"].ToString());
                        d_hsnzyl_hjb=decimalnulltozero(Db.Rows[0]["HSNZYL_HJB"].ToString());
                        d_csyxjc_xdb=decimalnulltozero(Db.Rows[0]["CSYXJC_XDB"].ToString());
                        d_hsnzyl_xdb=decimalnulltozero(Db.Rows[0]["HSNZYL_XDB"].ToString());
                        d_csyxjc_xslb=decimalnulltozero(Db.Rows[0]["CSYXJC_XSLB"].ToString());
                        d_hsnzyl_xslb=decimalnulltozero(Db.Rows[0]["HSNZYL_XSLB"].ToString());
                        d_csyxjc_rlcy=decimalnulltozero(Db.Rows[0]["CSYXJC_RLCY"].ToString());
                        d_hsnzyl_rlcy=decimalnulltozero(Db.Rows[0]["HSNZYL_RLCY"].ToString());
                        Db.Clear();
                    }
                    //查上月值
                    sql2="select CSYXJC_HJB,HSNZYL_HJB,CSYXJC_XDB,HSNZYL_XDB,CSYXJC_XSLB,HSNZYL_XSLB,"+
                        "CSYXJC_RLCY,HSNZYL_RLCY from "+ViewName+" where ny=? and trim(project_name)=?";
                    // The month parameter here is v_LastMon, and it is the only difference from
                    // the current-month query above.
                    DataTable Db2=DBAccess.ExecuteDataTable(connStr, CommandType.Text, sql2, new OleDbParameter[]{new OleDbParameter("@ny",v_LastMon),new OleDbParameter("@project_name",v_unit)});
                    d_csyxjc_hjb2=d_hsnzyl_hjb2=d_csyxjc_xdb2=d_hsnzyl_xdb2=d_csyxjc_xslb2=d_hsnzyl_xslb2=d_csyxjc_rlcy2=d_hsnzyl_rlcy2=0;
                    if(Db2.Rows.Count>0)
                    {
                        d_csyxjc_hjb2=decimalnulltozero(Db2.Rows[0]["CSYXJC_HJB"].ToString());
                        d_hsnzyl_hjb2=decimalnulltozero(Db2.Rows[0]["HSNZYL_HJB"].ToString());
                        d_csyxjc_xdb2=decimalnulltozero(Db2.Rows[0]["CSYXJC_XDB"].ToString());
                        d_hsnzyl_xdb2=decimalnulltozero(Db2.Rows[0]["HSNZYL_XDB"].ToString());
                        d_csyxjc_xslb2=decimalnulltozero(Db2.Rows[0]["CSYXJC_XSLB"].ToString());
                        d_hsnzyl_xslb2=decimalnulltozero(Db2.Rows[0]["HSNZYL_XSLB"].ToString());
                        d_csyxjc_rlcy2=decimalnulltozero(Db2.Rows[0]["CSYXJC_RLCY"].ToString());
                        d_hsnzyl_rlcy2=decimalnulltozero(Db2.Rows[0]["HSNZYL_RLCY"].ToString());
                        Db2.Clear();
                    }
                    // A failing unit is appended with a "<br> " separator. For example, if units A
                    // and B both fail this rule, Save1 becomes "A<br> B<br> ".
                    if(d_csyxjc_hjb<d_csyxjc_hjb2)
                    {
                        Save1+=v_unit+"<br> ";
                        i=true; j=false;
                    }
                    // The lists are independent, so a unit that breaks several rules appears in
                    // several lists.
                    if(d_hsnzyl_hjb<d_hsnzyl_hjb2)
                    {
                        Save2+=v_unit+"<br> ";
                        i=true; j=false;
                    }
                    if(d_csyxjc_xdb<d_csyxjc_xdb2)
                    {
                        Save3+=v_unit+"<br> ";
                        i=true; j=false;
                    }
                    if(d_hsnzyl_xdb<d_hsnzyl_xdb2)
                    {
                        Save4+=v_unit+"<br> ";
                        i=true; j=false;
                    }
                    if(d_csyxjc_xslb<d_csyxjc_xslb2)
                    {
                        Save5+=v_unit+"<br> ";
                        i=true; j=false;
                    }
                    if(d_hsnzyl_xslb<d_hsnzyl_xslb2)
                    {
                        Save6+=v_unit+"<br> ";
                        i=true; j=false;
                    }
                    if(d_csyxjc_rlcy<d_csyxjc_rlcy2)
                    {
                        Save7+=v_unit+"<br> ";
                        i=true; j=false;
                    }
                    if(d_hsnzyl_rlcy<d_hsnzyl_rlcy2)
                    {
                        Save8+=v_unit+"<br> ";
                        i=true; j=false;
                    }
                    if(i==true)
                    {
                        //单位不符合规则后，下一个单位需重置为false
                        i=false;
                    }
                }
                // j is still read here, but the CheckOut2 calls below run later. They run only
                // when some list is non-empty, which also means j is false, so an emptied result
                // is never overwritten.
                if(j==true)
                {
                    WriteStr="";
                }
                // Clearing the unit table does not affect the Save lists, because they hold copied
                // names.
                Dg.Clear();
                // The lists are reported in rule order, and each CheckOut2 result is assigned to
                // WriteStr, so the value returned is the one produced for the last non-empty list.
                if(Save1!="" && Save1!=null)
                    WriteStr=CheckOut2(v_ny,"不符合规则：老井换机泵年累有效井次>上月",Save1);
                if(Save2!="" && Save2!=null)
                    WriteStr=CheckOut2(v_ny,"不符合规则：老井换机泵年累增油>上月",Save2);
                if(Save3!="" && Save3!=null)
                    WriteStr=CheckOut2(v_ny,"不符合规则：老井下电泵年累有效井次>上月",Save3);
                if(Save4!="" && Save4!=null)
                    WriteStr=CheckOut2(v_ny,"不符合规则：老井下电泵年累增油>上月",Save4);
                if(Save5!="" && Save5!=null)
                    WriteStr=CheckOut2(v_ny,"不符合规则：老井下水力泵年有有效井次>上月",Save5);
                if(Save6!="" && Save6!=null)
                    WriteStr=CheckOut2(v_ny,"不符合规则：老井下水力泵年累积增油>上月",Save6);
                if(Save7!="" && Save7!=null)
                    WriteStr=CheckOut2(v_ny,"不符合规则：老井热力采油年有有效井次>上月",Save7);
                if(Save8!="" && Save8!=null)
                    WriteStr=CheckOut2(v_ny,"不符合规则：老井热力采油年累积增油>上月",Save8);
            }
            return WriteStr;
        }

        /// <summary>
        /// Follows the same pattern as YTCYLGCSJB3, using the water-blocking (KDS), sand-control
        /// (FS), oil-squeeze (JY) and gas-lift (QJ) columns, their own messages and a different
        /// report link. It reports unit by unit through RepHead and CheckOut, and returns an empty
        /// string when there are no units or no failures.
        /// </summary>
        private string YTCYLGCSJB4(string RepName,string ViewName)
        {
            bool i=false; bool j=true;string sql,sql2;string SaveStr="";
            string v_ny,v_gjdw,v_LastMon;
            decimal d_csyxjc_kds=0,d_hsnzyl_kds=0,d_csyxjc_fs=0,d_hsnzyl_fs=0,d_csyxjc_jy=0,d_hsnzyl_jy=0,d_csyxjc_qj=0,d_hsnzyl_qj=0;
            decimal d_csyxjc_kds2=0,d_hsnzyl_kds2=0,d_csyxjc_fs2=0,d_hsnzyl_fs2=0,d_csyxjc_jy2=0,d_hsnzyl_jy2=0,d_csyxjc_qj2=0,
                d_hsnzyl_qj2=0;
            v_ny=Label8.Text;
            //查上月时段
            v_LastMon=LastMon(v_ny);
            // The field is reset so that output from an earlier check on the same page cannot leak
            // into this one.
            WriteStr="";
            sql="select project_name from "+ViewName+" where ny=?";
            // This is the unit list for the reporting month. Every later query in the loop filters
            // on one of these names.
            DataTable Dg=DBAccess.ExecuteDataTable(connStr, CommandType.Text, sql, new OleDbParameter[]{new OleDbParameter("@ny",v_ny)});
            if(Dg.Rows.Count>0)
            {
                //单位保存链接
                string linkStr="<a href='http://203.0.113.10/ViewReport/viewreport.aspx?ReportName=drabevo/ytkf/rpt/dq_cygc4.rpt&dbid=edm0'>";
                //单位标题
                WriteStr=RepHead(RepName,linkStr);
                //查单位记录集
                for(int x=0;x<Dg.Rows.Count;x++)
                {
                    // The message buffer is emptied for each unit before its eight checks run.
                    SaveStr="";
                    v_gjdw=Dg.Rows[x][0].ToString().Trim(' ');
                    //查计划
                    sql="select CSYXJC_KDS,HSNZYL_KDS,CSYXJC_FS,HSNZYL_FS,CSYXJC_JY,HSNZYL_JY,"+
                        "CSYXJC_QJ,HSNZYL_QJ from  "+ViewName+" where ny=? and trim(project_name)=?";
                    // Only row 0 is read, and each null cell becomes an empty string before
                    // decimalnulltozero converts it.
                    DataTable Db=DBAccess.ExecuteDataTable(connStr, CommandType.Text, sql, new OleDbParameter[]{new OleDbParameter("@ny",v_ny),new OleDbParameter("@project_name",v_gjdw)});
                    if(Db.Rows.Count>0)
                    {
                        d_csyxjc_kds=decimalnulltozero(Db.Rows[0]["CSYXJC_KDS"].ToString());
                        d_hsnzyl_kds=decimalnulltozero(Db.Rows[0]["HSNZYL_KDS"].ToString());
                        d_csyxjc_fs=decimalnulltozero(Db.Rows[0]["CSYXJC_FS"].ToString());
                        d_hsnzyl_fs=decimalnulltozero(Db.Rows[0]["HSNZYL_FS"].ToString());
                        d_csyxjc_jy=decimalnulltozero(Db.Rows[0]["CSYXJC_JY"].ToString());
                        d_hsnzyl_jy=decimalnulltozero(Db.Rows[0]["HSNZYL_JY"].ToString());
                        d_csyxjc_qj=decimalnulltozero(Db.Rows[0]["CSYXJC_QJ"].ToString());
                        d_hsnzyl_qj=decimalnulltozero(Db.Rows[0]["HSNZYL_QJ"].ToString());
                        Db.Clear();
                    }
                    //查上月值
                    sql2="select CSYXJC_KDS,HSNZYL_KDS,CSYXJC_FS,HSNZYL_FS,CSYXJC_JY,HSNZYL_JY,"+
                        "CSYXJC_QJ,HSNZYL_QJ from "+ViewName+" where ny=? and trim(project_name)=?";
                    // The last-month values are reset to zero for each unit, so they stay zero
                    // when no row comes back.
                    DataTable Db2=DBAccess.ExecuteDataTable(connStr, CommandType.Text, sql2, new OleDbParameter[]{new OleDbParameter("@ny",v_LastMon),new OleDbParameter("@project_name",v_gjdw)});
                    d_csyxjc_kds2=d_hsnzyl_kds2=d_csyxjc_fs2=d_hsnzyl_fs2=d_csyxjc_jy2=d_hsnzyl_jy2=d_csyxjc_qj2=d_hsnzyl_qj2=0;
                    if(Db2.Rows.Count>0)
                    {
                        d_csyxjc_kds2=decimalnulltozero(Db2.Rows[0]["CSYXJC_KDS"].ToString());
                        d_hsnzyl_kds2=decimalnulltozero(Db2.Rows[0]["HSNZYL_KDS"].ToString());
                        d_csyxjc_fs2=decimalnulltozero(Db2.Rows[0]["CSYXJC_FS"].ToString());
                        d_hsnzyl_fs2=decimalnulltozero(Db2.Rows[0]["HSNZYL_FS"].ToString());
                        d_csyxjc_jy2=decimalnulltozero(Db2.Rows[0]["CSYXJC_JY"].ToString());
                        d_hsnzyl_jy2=decimalnulltozero(Db2.Rows[0]["HSNZYL_JY"].ToString());
                        d_csyxjc_qj2=decimalnulltozero(Db2.Rows[0]["CSYXJC_QJ"].ToString());
                        d_hsnzyl_qj2=decimalnulltozero(Db2.Rows[0]["HSNZYL_QJ"].ToString());
                        Db2.Clear();
                    }
                    // A strict comparison: for example, a current value of 3 against last month's
                    // 4 fails, while 4 against 4 passes.
                    if(d_csyxjc_kds<d_csyxjc_kds2)
                    {
                        SaveStr="不符合规则：老井卡堵水年累有效井次>上月<br> ";
                        // i triggers this unit's CheckOut call below, and j keeps the header for
                        // the whole result.
                        i=true; j=false;
                    }
                    if(d_hsnzyl_kds<d_hsnzyl_kds2)
                    {
                        SaveStr+=" 不符合规则：老井卡堵水年累增油>上月<br>";
                        i=true; j=false;
                    }
                    if(d_csyxjc_fs<d_csyxjc_fs2)
                    {
                        SaveStr+="不符合规则：老井防沙年累有效井次>上月<br>";
                        i=true; j=false;
                    }
                    if(d_hsnzyl_fs<d_hsnzyl_fs2)
                    {
                        SaveStr+=" 不符合规则：老井防沙年累增油>上月<br>";
                        i=true; j=false;
                    }
                    if(d_csyxjc_jy<d_csyxjc_jy2)
                    {
                        SaveStr+=" 不符合规则：老井挤油年有效井次>上月<br>";
                        i=true; j=false;
                    }
                    if(d_hsnzyl_jy<d_hsnzyl_jy2)
                    {
                        SaveStr+="不符合规则：老井挤油年累积增油>上月<br>";
                        i=true; j=false;
                    }
                    if(d_csyxjc_qj<d_csyxjc_qj2)
                    {
                        SaveStr+=" 不符合规则：老井气举年有效井次>上月<br>";
                        i=true; j=false;
                    }
                    if(d_hsnzyl_qj<d_hsnzyl_qj2)
                    {
                        SaveStr+=" 不符合规则：老井气举年累积增油>上月<br>";
                        i=true; j=false;
                    }
                    // CheckOut runs only for units with at least one failure, and its result
                    // replaces WriteStr.
                    if(i==true)
                    {
                        //单位说不符合规则<br>
                        WriteStr=CheckOut( v_ny, v_gjdw, SaveStr);
                        //单位不符合规则后，下一个单位需重置为false
                        i=false;
                    }
                }
                // When no unit failed, the header is discarded and the empty string is returned.
                if(j==true)
                {
                    WriteStr="";
                }
                Dg.Clear();
            }
            // The result is also left in the shared WriteStr field.
            return WriteStr;
        }

        /// <summary>
        /// The rule-grouped form of YTCYLGCSJB4: the same eight column pairs are compared, failing
        /// unit names collect in Save1 to Save8, and each non-empty list is written with its rule
        /// text through CheckOut2 under a header from RepHead2.
        /// </summary>
        private string YTCYLGCSJB4_X(string RepName,string ViewName)
        {
            bool i=false; bool j=true;string sql,sql2;
            string Save1="";string Save2="";string Save3="";string Save4="";
            string Save5="";string Save6="";string Save7="";string Save8="";
            string v_ny,v_unit,v_LastMon;
            decimal d_csyxjc_kds=0,d_hsnzyl_kds=0,d_csyxjc_fs=0,d_hsnzyl_fs=0,d_csyxjc_jy=0,d_hsnzyl_jy=0,d_csyxjc_qj=0,d_hsnzyl_qj=0;
            decimal d_csyxjc_kds2=0,d_hsnzyl_kds2=0,d_csyxjc_fs2=0,d_hsnzyl_fs2=0,d_csyxjc_jy2=0,d_hsnzyl_jy2=0,d_csyxjc_qj2=0,
                d_hsnzyl_qj2=0;
            v_ny=Label8.Text;
            //查上月时段
            v_LastMon=LastMon(v_ny);
            // WriteStr starts empty, and that is the result if the unit list comes back with no
            // rows.
            WriteStr="";
            sql="select project_name from "+ViewName+" where ny=?";
            DataTable Dg=DBAccess.ExecuteDataTable(connStr, CommandType.Text, sql, new OleDbParameter[]{new OleDbParameter("@ny",v_ny)});
            if(Dg.Rows.Count>0)
            {
                //单位保存链接
                string linkStr="<a href='http://203.0.113.10/ViewReport/viewreport.aspx?ReportName=drabevo/ytkf/rpt/dq_cygc4.rpt&dbid=edm0'>";
                //单位标题
                WriteStr=RepHead2(RepName,linkStr);
                //查单位记录集
                for(int x=0;x<Dg.Rows.Count;x++)
                {
                    // Only spaces are trimmed, which matches the trim applied to project_name
                    // inside the SQL.
                    v_unit=Dg.Rows[x][0].ToString().Trim(' ');
                    //查计划
                    sql="select CSYXJC_KDS,HSNZYL_KDS,CSYXJC_FS,HSNZYL_FS,CSYXJC_JY,HSNZYL_JY,"+
                        "CSYXJC_QJ,HSNZYL_QJ from  "+ViewName+" where ny=? and trim(project_name)=?";
                    // Current-month values for one unit; the parameter array order must match the
                    // '?' order.
                    DataTable Db=DBAccess.ExecuteDataTable(connStr, CommandType.Text, sql, new OleDbParameter[]{new OleDbParameter("@ny",v_ny),new OleDbParameter("@project_name",v_unit)});
                    if(Db.Rows.Count>0)
                    {
                        d_csyxjc_kds=decimalnulltozero(Db.Rows[0]["CSYXJC_KDS"].ToString());
                        d_hsnzyl_kds=decimalnulltozero(Db.Rows[0]["HSNZYL_KDS"].ToString());
                        d_csyxjc_fs=decimalnulltozero(Db.Rows[0]["CSYXJC_FS"].ToString());
                        d_hsnzyl_fs=decimalnulltozero(Db.Rows[0]["HSNZYL_FS"].ToString());
                        d_csyxjc_jy=decimalnulltozero(Db.Rows[0]["CSYXJC_JY"].ToString());
                        d_hsnzyl_jy=decimalnulltozero(Db.Rows[0]["HSNZYL_JY"].ToString());
                        d_csyxjc_qj=decimalnulltozero(Db.Rows[0]["CSYXJC_QJ"].ToString());
                        d_hsnzyl_qj=decimalnulltozero(Db.Rows[0]["HSNZYL_QJ"].ToString());
                        Db.Clear();
                    }
                    //查上月值
                    sql2="select CSYXJC_KDS,HSNZYL_KDS,CSYXJC_FS,HSNZYL_FS,CSYXJC_JY,HSNZYL_JY,"+
                        "CSYXJC_QJ,HSNZYL_QJ from "+ViewName+" where ny=? and trim(project_name)=?";
                    // Last-month values for the same unit, fetched with v_LastMon as the month.
                    DataTable Db2=DBAccess.ExecuteDataTable(connStr, CommandType.Text, sql2, new OleDbParameter[]{new OleDbParameter("@ny",v_LastMon),new OleDbParameter("@project_name",v_unit)});
                    d_csyxjc_kds2=d_hsnzyl_kds2=d_csyxjc_fs2=d_hsnzyl_fs2=d_csyxjc_jy2=d_hsnzyl_jy2=d_csyxjc_qj2=d_hsnzyl_qj2=0;
                    if(Db2.Rows.Count>0)
                    {
                        d_csyxjc_kds2=decimalnulltozero(Db2.Rows[0]["CSYXJC_KDS"].ToString());
                        d_hsnzyl_kds2=decimalnulltozero(Db2.Rows[0]["HSNZYL_KDS"].ToString());
                        d_csyxjc_fs2=decimalnulltozero(Db2.Rows[0]["CSYXJC_FS"].ToString());
                        d_hsnzyl_fs2=decimalnulltozero(Db2.Rows[0]["HSNZYL_FS"].ToString());
                        d_csyxjc_jy2=decimalnulltozero(Db2.Rows[0]["CSYXJC_JY"].ToString());
                        d_hsnzyl_jy2=decimalnulltozero(Db2.Rows[0]["HSNZYL_JY"].ToString());
                        d_csyxjc_qj2=decimalnulltozero(Db2.Rows[0]["CSYXJC_QJ"].ToString());
                        d_hsnzyl_qj2=decimalnulltozero(Db2.Rows[0]["HSNZYL_QJ"].ToString());
                        Db2.Clear();
                    }
                    // Failing units are appended to the list for this rule with a "<br> "
                    // separator.
                    if(d_csyxjc_kds<d_csyxjc_kds2)
                    {
                        Save1+=v_unit+"<br> ";
                        i=true; j=false;
                    }
                    if(d_hsnzyl_kds<d_hsnzyl_kds2)
                    {
                        Save2+=v_unit+"<br> ";
                        i=true; j=false;
                    }
                    if(d_csyxjc_fs<d_csyxjc_fs2)
                    {
                        Save3+=v_unit+"<br> ";
                        i=true; j=false;
                    }
                    if(d_hsnzyl_fs<d_hsnzyl_fs2)
                    {
                        Save4+=v_unit+"<br> ";
                        i=true; j=false;
                    }
                    if(d_csyxjc_jy<d_csyxjc_jy2)
                    {
                        Save5+=v_unit+"<br> ";
                        i=true; j=false;
                    }
                    if(d_hsnzyl_jy<d_hsnzyl_jy2)
                    {
                        Save6+=v_unit+"<br> ";
                        i=true; j=false;
                    }
                    if(d_csyxjc_qj<d_csyxjc_qj2)
                    {
                        Save7+=v_unit+"<br> ";
                        i=true; j=false;
                    }
                    if(d_hsnzyl_qj<d_hsnzyl_qj2)
                    {
                        Save8+=v_unit+"<br> ";
                        i=true; j=false;
                    }
                    if(i==true)
                    {
                        //单位不符合规则后，下一个单位需重置为false
                        i=false;
                    }
                }
                // With no failures the header is dropped; in that case all the lists are empty and
                // none of the calls below run.
                if(j==true)
                {
                    WriteStr="";
                }
                Dg.Clear();
            }
            // Unlike YTCYLGCSJB3_X, these reporting checks sit outside the unit-list branch. When
            // the month has no units the lists stay empty and no call runs, so the result is still
            // empty.
            if(Save1!="" && Save1!=null)
                WriteStr=CheckOut2(v_ny,"不符合规则：老井卡堵水年累有效井次>上月",Save1);
            if(Save2!="" && Save2!=null)
                WriteStr=CheckOut2(v_ny,"不符合规则：老井卡堵水年累增油>上月",Save2);
            if(Save3!="" && Save3!=null)
                WriteStr=CheckOut2(v_ny,"不符合规则：老井防沙年累有效井次>上月",Save3);
            if(Save4!="" && Save4!=null)
                WriteStr=CheckOut2(v_ny,"不符合规则：老井防沙年累增油>上月",Save4);
            if(Save5!="" && Save5!=null)
                WriteStr=CheckOut2(v_ny,"不符合规则：老井挤油年有效井次>上月",Save5);
            if(Save6!="" && Save6!=null)
                WriteStr=CheckOut2(v_ny,"不符合规则：老井挤油年累积增油>上月",Save6);
            if(Save7!="" && Save7!=null)
                WriteStr=CheckOut2(v_ny,"不符合规则：老井气举年有效井次>上月",Save7);
            if(Save8!="" && Save8!=null)
                WriteStr=CheckOut2(v_ny,"不符合规则：老井气举年累积增油>上月",Save8);
            // Returns the value produced by the last CheckOut2 call that ran, or the header or
            // empty string when none ran.
            return WriteStr;
        }
    }
}
