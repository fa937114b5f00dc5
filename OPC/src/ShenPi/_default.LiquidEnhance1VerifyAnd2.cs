/*
 * Checks monthly liquid-enhancement report data for the month in Label8.Text, one project at a
 * time, against the month that LastMon derives from it, and builds an HTML result in the shared
 * WriteStr field. Each check first lists the projects that have a row in the given view for the
 * month, then reads only the first row per project and month, from the view and, in the first
 * check, from the RPT_of_LIQUID_ENHANCE_MONTH_2 to _5 tables. Year-to-date values must not fall
 * below last month's, and totals must equal the sum of their breakdown columns. A RepHead or
 * RepHead2 header is written first, and failures go to CheckOut or CheckOut2. If nothing fails,
 * the method returns an empty string.
 */
using System.Data; 
using System.Web; 
using System.Web.Security;  
using System.Web.UI; 
using System.Web.UI.WebControls; 
using System.Web.UI.WebControls.WebParts; 
using System.Web.UI.HtmlControls; 
using OPC.Utility; 
using System.Data.OleDb; 
namespace OPC.ShenPi
{
	/// <summary>
	/// _default 的摘要说明。
	/// </summary>
	public partial class _default :  OPC.IPage
	{
		/// <summary>
		/// Builds positional OleDb parameters named p0, p1 and so on, in argument order, and turns
		/// a null value into an empty string. OleDb binds ? placeholders by position, not by name,
		/// so the values must come in the same order as the ? marks. For example,
		/// QueryParams(thismonth, project) fills "ny=? and trim(project_name)=?".
		/// </summary>
		private static OleDbParameter[] QueryParams(params string[] values)
		{
			OleDbParameter[] parameters = new OleDbParameter[values.Length];
			for (int i=0;i<values.Length;i++)
			{
				parameters[i] = new OleDbParameter("p"+i, values[i] ?? "");
			}
			return parameters;
		}

		#region 液量1录入省级平台表2－X 液量1新井生产月报表5-1　 
		/// <summary>
		/// Runs nine rules on each project for the month and groups the failing project names by
		/// rule. Rules 1 to 5 compare year-to-date values with last month. Rules 6 to 9 compare the
		/// view's totals with the sums of matching columns from tables 2 to 5. Each rule that has
		/// failures is reported once through CheckOut2.
		/// </summary>
		private string YTCYL1GCSJB1_X(string RepName, string ViewName) 
		{
			// These totals and last-month values are declared once, outside the project loop. A
			// value read for one project is reset to zero before the next project is checked.
			decimal LastL7=0,LastL8=0,LastL9=0,LastL11=0,LastSigL8=0,LastSigL9=0,LastSigL10=0,LastSigL11=0;
			string thisnum;
			string project;
			string project1="",project2="",project3="",project4="",project5="",project6="",project7="",project8="",project9="";
			decimal XDYHSNLJCYL1=0,XDXJHSNCYL1=0,XDXJYL_NLJCYL1=0,XDLJHSNCYL1=0,XDHSNZYL1=0;
			decimal YJYHSNLJCYL1=0,YJXJHSNCYL1=0,YJXJYL_NLJCYL1=0,YJLJHSNCYL1=0,YJHSNZYL1=0;
			decimal XJYHSNLJCYL1=0,XJXJHSNCYL1=0,XJXJYL_NLJCYL1=0,XJLJHSNCYL1=0,XJHSNZYL1=0;
			decimal ERYHSNLJCYL1=0,ERXJHSNCYL1=0,ERXJYL_NLJCYL1=0,ERLJHSNCYL1=0,ERHSNZYL1=0;
			decimal HJYHSNLJCYL1=0;
			decimal HJB_CSZJC=0,XDB_CSZJC=0,XSLB_CSZJC=0,RLCY_CSZJC=0;
			decimal HJB_CSKJS=0,XDB_CSKJS=0,XSLB_CSKJS=0,RLCY_CSKJS=0;
			decimal HJB_PJRZYL1=0,XDB_PJRZYL1=0,XSLB_PJRZYL1=0,RLCY_PJRZYL1=0;
			decimal HJB_HSNZYL1=0,XDB_HSNZYL1=0,XSLB_HSNZYL1=0,XDHCYL1=0;
			decimal KDS_CSZJC=0,FS_CSZJC=0,JY_CSZJC=0,QJ_CSZJC=0,DX_CSZJC=0;
			decimal KDS_CSKJS=0,FS_CSKJS=0,JY_CSKJS=0,QJ_CSKJS=0,DX_CSKJS=0;
			decimal KDS_PJRZYL1=0,FS_PJRZYL1=0,JY_PJRZYL1=0,QJ_PJRZYL1=0,DX_PJRZYL1=0;
			decimal KDSYHSNLJCYL1=0,FSYHSNLJCYL1=0,JYYHSNLJCYL1=0,QJYHSNLJCYL1=0,DXYHSNLJCYL1=0;
			decimal QTCSYHSNLJCYL1=0,QTCSXJHSNCYL1=0,QTCSXJYL_NLJCYL1=0,QTCSLJHSNCYL1=0;
			bool flag=false;
			bool flagall=true;
			// The month comes from the page label. The previous month, which LastMon derives from
			// it, is used only for the last-month query of each project.
			string thismonth = Label8.Text;
			string lastmonth = LastMon(thismonth);
			// WriteStr is a shared field, so it is emptied here so that text from an earlier check
			// cannot come back when no project exists.
			WriteStr="";
			string sql;
			// ViewName is joined into the SQL text because a table name cannot be a bound
			// parameter. Only the month value is bound.
			sql = "select project_name from "+ViewName+" where ny=?";
			DataTable dt_Project = DBAccess.ExecuteDataTable(connStr, CommandType.Text, sql, QueryParams(thismonth));
			// If the month has no projects, no header is written and every list stays empty, so
			// the method returns an empty string.
			if (dt_Project.Rows.Count>0)
			{
				thisnum = "<a href='http://203.0.113.10/ViewReport/viewreport.aspx?ReportName=ytgs/ytkf/rpt/dq_cyegc1.rpt&dbid=edm0'>";
				// The header goes into WriteStr before any check runs. It is dropped again after
				// the loop if every project passes.
				WriteStr=RepHead2(RepName,thisnum);
				for (int j=0;j<dt_Project.Rows.Count;j++)
				{

					// Trim(' ') removes only spaces. The queries also trim project_name, so a
					// column value padded with spaces still matches the name.
					project = dt_Project.Rows[j][0].ToString().Trim(' ');
					// Without this reset, a project that has no row in one of the tables would be
					// checked with the previous project's numbers.
					LastL7=LastL8=LastL9=LastL11=LastSigL8=LastSigL9=LastSigL10=LastSigL11=0;
					XDYHSNLJCYL1=XDXJHSNCYL1=XDXJYL_NLJCYL1=XDLJHSNCYL1=XDHSNZYL1=0;
					YJYHSNLJCYL1=YJXJHSNCYL1=YJXJYL_NLJCYL1=YJLJHSNCYL1=YJHSNZYL1=0;
					XJYHSNLJCYL1=XJXJHSNCYL1=XJXJYL_NLJCYL1=XJLJHSNCYL1=XJHSNZYL1=0;
					ERYHSNLJCYL1=ERXJHSNCYL1=ERXJYL_NLJCYL1=ERLJHSNCYL1=ERHSNZYL1=HJYHSNLJCYL1=0;
					HJB_CSZJC=XDB_CSZJC=XSLB_CSZJC=RLCY_CSZJC=HJB_CSKJS=XDB_CSKJS=XSLB_CSKJS=RLCY_CSKJS=0;
					HJB_PJRZYL1=XDB_PJRZYL1=XSLB_PJRZYL1=RLCY_PJRZYL1=HJB_HSNZYL1=XDB_HSNZYL1=XSLB_HSNZYL1=XDHCYL1=0;
					KDS_CSZJC=FS_CSZJC=JY_CSZJC=QJ_CSZJC=DX_CSZJC=KDS_CSKJS=FS_CSKJS=JY_CSKJS=QJ_CSKJS=DX_CSKJS=0;
					KDS_PJRZYL1=FS_PJRZYL1=JY_PJRZYL1=QJ_PJRZYL1=DX_PJRZYL1=0;
					KDSYHSNLJCYL1=FSYHSNLJCYL1=JYYHSNLJCYL1=QJYHSNLJCYL1=DXYHSNLJCYL1=0;
					QTCSYHSNLJCYL1=QTCSXJHSNCYL1=QTCSXJYL_NLJCYL1=QTCSLJHSNCYL1=0;
					// This reads this month's totals. Despite their names, LastL7, LastL8 and
					// LastL9 receive this month's CSZJC, CSKJS and PJRZYL1, which rules 6 to 8
					// check.
					string[] strArray = new string[]{"select DYHSNLJCYL1,XJHSNCYL1,XJYL_NLJCYL1,LJHSNCYL1,HSNZYL1,CSZJC,CSKJS,PJRZYL1 from  ",ViewName," where ny=? and trim(project_name)=?"};
					string SQLtoday = string.Concat(strArray);
					DataTable dtInjecion = DBAccess.ExecuteDataTable(connStr, CommandType.Text, SQLtoday, QueryParams(thismonth, project));
					if (dtInjecion.Rows.Count>0 )
					{
						XDYHSNLJCYL1 = decimalnulltozero(dtInjecion.Rows[0]["DYHSNLJCYL1"].ToString());
						XDXJHSNCYL1 = decimalnulltozero(dtInjecion.Rows[0]["XJHSNCYL1"].ToString());
						XDXJYL_NLJCYL1 = decimalnulltozero(dtInjecion.Rows[0]["XJYL_NLJCYL1"].ToString());
						XDLJHSNCYL1 = decimalnulltozero(dtInjecion.Rows[0]["LJHSNCYL1"].ToString());
						XDHSNZYL1 = decimalnulltozero(dtInjecion.Rows[0]["HSNZYL1"].ToString());
						LastL7 = decimalnulltozero(dtInjecion.Rows[0]["CSZJC"].ToString());
						LastL8 = decimalnulltozero(dtInjecion.Rows[0]["CSKJS"].ToString());
						LastL9 = decimalnulltozero(dtInjecion.Rows[0]["PJRZYL1"].ToString());
						// The table is cleared and the same variable is reused for each of the
						// following queries.
						dtInjecion.Clear();
					}



					string[] strArray2 = new string[]{"select DYHSNLJCYL1,XJHSNCYL1,XJYL_NLJCYL1,LJHSNCYL1,HSNZYL1 from ",ViewName," where ny=? and trim(project_name)=?"};
					string SQLlastmonth = string.Concat(strArray2) ;
					// These are the same fields from last month's row for this project. If there
					// is no row, the values stay at zero.
					dtInjecion = DBAccess.ExecuteDataTable(connStr, CommandType.Text, SQLlastmonth, QueryParams(lastmonth, project));
					if (dtInjecion.Rows.Count>0 )
					{
						LastSigL8 = decimalnulltozero(dtInjecion.Rows[0]["DYHSNLJCYL1"].ToString());
						LastSigL9 = decimalnulltozero(dtInjecion.Rows[0]["XJHSNCYL1"].ToString());
						LastSigL10 = decimalnulltozero(dtInjecion.Rows[0]["XJYL_NLJCYL1"].ToString());
						LastSigL11 = decimalnulltozero(dtInjecion.Rows[0]["LJHSNCYL1"].ToString());
						LastL11 = decimalnulltozero(dtInjecion.Rows[0]["HSNZYL1"].ToString());
						dtInjecion.Clear();
					}

					// The sixteen columns go in order into the YJ, XJ and ER variables and then
					// HJYHSNLJCYL1, so a variable's name does not tell which column it holds. For
					// example, YJHSNZYL1 holds SH_CSKJS. Each run of four columns is one group:
					// CSZJC, CSKJS, PJRZYL1 and HSNZYL1. Rules 6 to 9 add them up by these groups.
					string SQLtoday_ytgc2 = "select SH_CSZJC,YL_CSZJC,BKGC_CSZJC,ZC_CSZJC,SH_CSKJS,YL_CSKJS,BKGC_CSKJS,ZC_CSKJS, SH_PJRZYL1,YL_PJRZYL1,BKGC_PJRZYL1,ZC_PJRZYL1,SH_HSNZYL1,YL_HSNZYL1,BKGC_HSNZYL1,ZC_HSNZYL1 from RPT_of_LIQUID_ENHANCE_MONTH_2 where ny=? and trim(project_name)=?";
					dtInjecion = DBAccess.ExecuteDataTable(connStr, CommandType.Text, SQLtoday_ytgc2, QueryParams(thismonth, project));
					if (dtInjecion.Rows.Count>0 )
					{
						YJYHSNLJCYL1 = decimalnulltozero(dtInjecion.Rows[0]["SH_CSZJC"].ToString());
						YJXJHSNCYL1 = decimalnulltozero(dtInjecion.Rows[0]["YL_CSZJC"].ToString());
						YJXJYL_NLJCYL1 = decimalnulltozero(dtInjecion.Rows[0]["BKGC_CSZJC"].ToString());
						YJLJHSNCYL1 = decimalnulltozero(dtInjecion.Rows[0]["ZC_CSZJC"].ToString());
						YJHSNZYL1 = decimalnulltozero(dtInjecion.Rows[0]["SH_CSKJS"].ToString());
						XJYHSNLJCYL1 = decimalnulltozero(dtInjecion.Rows[0]["YL_CSKJS"].ToString());
						XJXJHSNCYL1 = decimalnulltozero(dtInjecion.Rows[0]["BKGC_CSKJS"].ToString());
						XJXJYL_NLJCYL1 = decimalnulltozero(dtInjecion.Rows[0]["ZC_CSKJS"].ToString());
						XJLJHSNCYL1 = decimalnulltozero(dtInjecion.Rows[0]["SH_PJRZYL1"].ToString());
						XJHSNZYL1 = decimalnulltozero(dtInjecion.Rows[0]["YL_PJRZYL1"].ToString());
						ERYHSNLJCYL1 = decimalnulltozero(dtInjecion.Rows[0]["BKGC_PJRZYL1"].ToString());
						ERXJHSNCYL1 = decimalnulltozero(dtInjecion.Rows[0]["ZC_PJRZYL1"].ToString());
						ERXJYL_NLJCYL1 = decimalnulltozero(dtInjecion.Rows[0]["SH_HSNZYL1"].ToString());
						ERLJHSNCYL1 = decimalnulltozero(dtInjecion.Rows[0]["YL_HSNZYL1"].ToString());
						ERHSNZYL1 = decimalnulltozero(dtInjecion.Rows[0]["BKGC_HSNZYL1"].ToString());
						HJYHSNLJCYL1 = decimalnulltozero(dtInjecion.Rows[0]["ZC_HSNZYL1"].ToString());
						dtInjecion.Clear();
					}

					// This is table 3 with the same four groups. RLCY_HSNZYL1 is stored in
					// XDHCYL1, which rule 9 includes.
					string SQLtoday_ytgc3 = "select HJB_CSZJC,XDB_CSZJC,XSLB_CSZJC,RLCY_CSZJC,HJB_CSKJS,XDB_CSKJS,XSLB_CSKJS,RLCY_CSKJS, HJB_PJRZYL1,XDB_PJRZYL1,XSLB_PJRZYL1,RLCY_PJRZYL1,HJB_HSNZYL1,XDB_HSNZYL1,XSLB_HSNZYL1,RLCY_HSNZYL1 from RPT_of_LIQUID_ENHANCE_MONTH_3 where ny=? and trim(project_name)=?";
					dtInjecion = DBAccess.ExecuteDataTable(connStr, CommandType.Text, SQLtoday_ytgc3, QueryParams(thismonth, project));
					if (dtInjecion.Rows.Count>0 )
					{
						HJB_CSZJC = decimalnulltozero(dtInjecion.Rows[0]["HJB_CSZJC"].ToString());
						XDB_CSZJC = decimalnulltozero(dtInjecion.Rows[0]["XDB_CSZJC"].ToString());
						XSLB_CSZJC = decimalnulltozero(dtInjecion.Rows[0]["XSLB_CSZJC"].ToString());
						RLCY_CSZJC = decimalnulltozero(dtInjecion.Rows[0]["RLCY_CSZJC"].ToString());
						HJB_CSKJS = decimalnulltozero(dtInjecion.Rows[0]["HJB_CSKJS"].ToString());
						XDB_CSKJS = decimalnulltozero(dtInjecion.Rows[0]["XDB_CSKJS"].ToString());
						XSLB_CSKJS = decimalnulltozero(dtInjecion.Rows[0]["XSLB_CSKJS"].ToString());
						RLCY_CSKJS = decimalnulltozero(dtInjecion.Rows[0]["RLCY_CSKJS"].ToString());
						HJB_PJRZYL1 = decimalnulltozero(dtInjecion.Rows[0]["HJB_PJRZYL1"].ToString());
						XDB_PJRZYL1 = decimalnulltozero(dtInjecion.Rows[0]["XDB_PJRZYL1"].ToString());
						XSLB_PJRZYL1 = decimalnulltozero(dtInjecion.Rows[0]["XSLB_PJRZYL1"].ToString());
						RLCY_PJRZYL1 = decimalnulltozero(dtInjecion.Rows[0]["RLCY_PJRZYL1"].ToString());
						HJB_HSNZYL1 = decimalnulltozero(dtInjecion.Rows[0]["HJB_HSNZYL1"].ToString());
						XDB_HSNZYL1 = decimalnulltozero(dtInjecion.Rows[0]["XDB_HSNZYL1"].ToString());
						XSLB_HSNZYL1 = decimalnulltozero(dtInjecion.Rows[0]["XSLB_HSNZYL1"].ToString());
						XDHCYL1 = decimalnulltozero(dtInjecion.Rows[0]["RLCY_HSNZYL1"].ToString());
						dtInjecion.Clear();
					}

					// Table 4 has five columns per group. The *_HSNZYL1 columns go into the
					// variables named *YHSNLJCYL1.
					string SQLtoday_ytgc4 = "select KDS_CSZJC,FS_CSZJC,JY_CSZJC,QJ_CSZJC,DX_CSZJC,KDS_CSKJS,FS_CSKJS,JY_CSKJS,QJ_CSKJS,DX_CSKJS, KDS_PJRZYL1,FS_PJRZYL1,JY_PJRZYL1,QJ_PJRZYL1,DX_PJRZYL1,KDS_HSNZYL1,FS_HSNZYL1,JY_HSNZYL1,QJ_HSNZYL1,DX_HSNZYL1 from RPT_of_LIQUID_ENHANCE_MONTH_4 where ny=? and trim(project_name)=?";
					dtInjecion = DBAccess.ExecuteDataTable(connStr, CommandType.Text, SQLtoday_ytgc4, QueryParams(thismonth, project));
					if (dtInjecion.Rows.Count>0 )
					{
						KDS_CSZJC = decimalnulltozero(dtInjecion.Rows[0]["KDS_CSZJC"].ToString());
						FS_CSZJC = decimalnulltozero(dtInjecion.Rows[0]["FS_CSZJC"].ToString());
						JY_CSZJC = decimalnulltozero(dtInjecion.Rows[0]["JY_CSZJC"].ToString());
						QJ_CSZJC = decimalnulltozero(dtInjecion.Rows[0]["QJ_CSZJC"].ToString());
						DX_CSZJC = decimalnulltozero(dtInjecion.Rows[0]["DX_CSZJC"].ToString());
						KDS_CSKJS = decimalnulltozero(dtInjecion.Rows[0]["KDS_CSKJS"].ToString());
						FS_CSKJS = decimalnulltozero(dtInjecion.Rows[0]["FS_CSKJS"].ToString());
						JY_CSKJS = decimalnulltozero(dtInjecion.Rows[0]["JY_CSKJS"].ToString());
						QJ_CSKJS = decimalnulltozero(dtInjecion.Rows[0]["QJ_CSKJS"].ToString());
						DX_CSKJS = decimalnulltozero(dtInjecion.Rows[0]["DX_CSKJS"].ToString());
						KDS_PJRZYL1 = decimalnulltozero(dtInjecion.Rows[0]["KDS_PJRZYL1"].ToString());
						FS_PJRZYL1 = decimalnulltozero(dtInjecion.Rows[0]["FS_PJRZYL1"].ToString());
						JY_PJRZYL1 = decimalnulltozero(dtInjecion.Rows[0]["JY_PJRZYL1"].ToString());
						QJ_PJRZYL1 = decimalnulltozero(dtInjecion.Rows[0]["QJ_PJRZYL1"].ToString());
						DX_PJRZYL1 = decimalnulltozero(dtInjecion.Rows[0]["DX_PJRZYL1"].ToString());
						KDSYHSNLJCYL1 = decimalnulltozero(dtInjecion.Rows[0]["KDS_HSNZYL1"].ToString());
						FSYHSNLJCYL1 = decimalnulltozero(dtInjecion.Rows[0]["FS_HSNZYL1"].ToString());
						JYYHSNLJCYL1 = decimalnulltozero(dtInjecion.Rows[0]["JY_HSNZYL1"].ToString());
						QJYHSNLJCYL1 = decimalnulltozero(dtInjecion.Rows[0]["QJ_HSNZYL1"].ToString());
						DXYHSNLJCYL1 = decimalnulltozero(dtInjecion.Rows[0]["DX_HSNZYL1"].ToString());
						dtInjecion.Clear();
					}

					// Table 5 gives one column per group. QTCS_HSRZYL1 is counted with the
					// daily-average group in rule 8.
					string SQLtoday_ytgc5 = "select QTCS_CSZJC,QTCS_CSKJS,QTCS_HSRZYL1,QTCS_HSNZYL1 from RPT_of_LIQUID_ENHANCE_MONTH_5 where ny=? and trim(project_name)=?";
					dtInjecion = DBAccess.ExecuteDataTable(connStr, CommandType.Text, SQLtoday_ytgc5, QueryParams(thismonth, project));
					if (dtInjecion.Rows.Count>0 )
					{
						QTCSYHSNLJCYL1 = decimalnulltozero(dtInjecion.Rows[0]["QTCS_CSZJC"].ToString());
						QTCSXJHSNCYL1 = decimalnulltozero(dtInjecion.Rows[0]["QTCS_CSKJS"].ToString());
						QTCSXJYL_NLJCYL1 = decimalnulltozero(dtInjecion.Rows[0]["QTCS_HSRZYL1"].ToString());
						QTCSLJHSNCYL1 = decimalnulltozero(dtInjecion.Rows[0]["QTCS_HSNZYL1"].ToString());
						dtInjecion.Clear();
					}
				
					// Rules 1 to 5 flag a project only when this month's value is strictly below
					// last month's, so equal values pass. For example, 100 this month against 120
					// last month appends the project to project1. When last month has no row, its
					// values stay at 0, so only a negative current value fails.
					if(XDYHSNLJCYL1<LastSigL8)
					{
						project1=project1+project+"<br> ";
						flag=true;
						flagall = false;
					}
					if(XDXJHSNCYL1<LastSigL9)
					{
						project2=project2+project+"<br> ";
						flag=true;
						flagall = false;
					}
					if(XDXJYL_NLJCYL1<LastSigL10)
					{
						project3=project3+project+"<br> ";
						flag=true;
						flagall = false;
					}
					if(XDLJHSNCYL1<LastSigL11)
					{
						project4=project4+project+"<br> ";
						flag=true;
						flagall = false;
					}
					if(XDHSNZYL1<LastL11)
					{
						project5=project5+project+"<br> ";
						flag=true;
						flagall = false;
					}
					// Rule 6 compares the total CSZJC with the sum of the fourteen CSZJC columns:
					// four from table 2, four from table 3, five from table 4 and one from table
					// 5. The comparison is exact. For example, a total of 10 against parts of 3, 2
					// and 4, with the others zero, gives 9, so the project fails. A missing table
					// row counts as zeros.
					if(LastL7!= YJYHSNLJCYL1+YJXJHSNCYL1+YJXJYL_NLJCYL1+YJLJHSNCYL1+HJB_CSZJC+XDB_CSZJC+XSLB_CSZJC+RLCY_CSZJC+KDS_CSZJC+FS_CSZJC+JY_CSZJC+QJ_CSZJC+DX_CSZJC+QTCSYHSNLJCYL1)
					{
						project6=project6+project+"<br> ";
						flag=true;
						flagall = false;
					}
					// Rule 7 does the same for CSKJS. Note that SH_CSKJS sits in YJHSNZYL1 and the
					// other three table-2 columns sit in the XJ variables.
					if(LastL8!= YJHSNZYL1+XJYHSNLJCYL1+XJXJHSNCYL1+XJXJYL_NLJCYL1+HJB_CSKJS+XDB_CSKJS+XSLB_CSKJS+RLCY_CSKJS+KDS_CSKJS+FS_CSKJS+JY_CSKJS+QJ_CSKJS+DX_CSKJS+QTCSXJHSNCYL1)
					{
						project7=project7+project+"<br> ";
						flag=true;
						flagall = false;
					}
					// Rule 8 checks PJRZYL1. Table 2's four daily-average columns sit in
					// XJLJHSNCYL1, XJHSNZYL1, ERYHSNLJCYL1 and ERXJHSNCYL1.
					if(LastL9!= XJLJHSNCYL1+XJHSNZYL1+ERYHSNLJCYL1+ERXJHSNCYL1+HJB_PJRZYL1+XDB_PJRZYL1+XSLB_PJRZYL1+RLCY_PJRZYL1+KDS_PJRZYL1+FS_PJRZYL1+JY_PJRZYL1+QJ_PJRZYL1+DX_PJRZYL1+QTCSXJYL_NLJCYL1)
					{
						project8=project8+project+"<br> ";
						flag=true;
						flagall = false;
					}
					// Rule 9 compares this month's HSNZYL1 from the view, which rule 5 also uses,
					// with the sum of all HSNZYL1 columns from tables 2 to 5.
					if(XDHSNZYL1!= ERXJYL_NLJCYL1+ERLJHSNCYL1+ERHSNZYL1+HJYHSNLJCYL1+HJB_HSNZYL1+XDB_HSNZYL1+XSLB_HSNZYL1+XDHCYL1+KDSYHSNLJCYL1+FSYHSNLJCYL1+JYYHSNLJCYL1+QJYHSNLJCYL1+DXYHSNLJCYL1+QTCSLJHSNCYL1)
					{
						project9=project9+project+"<br> ";
						flag=true;
						flagall = false;
					}
					if(flag==true)
					{
						flag=false;
					}
				}
				// flagall becomes false as soon as any project fails any rule. Only when every
				// project passes is the header dropped.
				if(flagall==true)
				{
					WriteStr="";
				}
				dt_Project.Clear();
			}

			string errorInfo10 = "不符合规则：全油区年累积增液>上月";
			// Rules are reported in order 1 to 9. Each non-empty list goes to CheckOut2 with the
			// month and its message. The value returned by the last of these calls is what the
			// method returns.
			if(project1!="" && project1!=null){WriteStr=this.CheckOut2(thismonth,errorInfo10,project1);}

			string errorInfo11 = "不符合规则：新井年累积增液>上月";
			if(project2!="" && project2!=null){WriteStr=this.CheckOut2(thismonth,errorInfo11,project2);}

			string errorInfo12 = "不符合规则：新井压裂年累积增液>上月";
			if(project3!="" && project3!=null){WriteStr=this.CheckOut2(thismonth,errorInfo12,project3);}

			string errorInfo13 = "不符合规则：老井年累积增液>上月";
			if(project4!="" && project4!=null){WriteStr=this.CheckOut2(thismonth,errorInfo13,project4);}

			string errorInfo14 = "不符合规则：老井措施合计年累积增液>上月";
			if(project5!="" && project5!=null){WriteStr=this.CheckOut2(thismonth,errorInfo14,project5);}

			string errorInfo15 = "不符合规则：老井措施总井次与后面报表之和不等";
			if(project6!="" && project6!=null){WriteStr=this.CheckOut2(thismonth,errorInfo15,project6);}			

			string errorInfo16 = "不符合规则：老井措施开井数与后面报表之和不等";
			if(project7!="" && project7!=null){WriteStr=this.CheckOut2(thismonth,errorInfo16,project7);}

			string errorInfo17 = "不符合规则：老井措施平均日增液与后面报表之和不等";
			if(project8!="" && project8!=null){WriteStr=this.CheckOut2(thismonth,errorInfo17,project8);}

			string errorInfo18 = "不符合规则：老井措施年累计增液与后面报表之和不等";
			if(project9!="" && project9!=null){WriteStr=this.CheckOut2(thismonth,errorInfo18,project9);}

			
			return WriteStr;
		}
		#endregion 
		#region 液量1录入省级平台表2 

		/// <summary>
		/// Checks four year-to-date columns of each project against last month. Every failing
		/// project gets its own CheckOut call, with all of its failed rules joined into one
		/// message.
		/// </summary>
		private string YTCYL1GCSJB2(string RepName, string ViewName) 
		{
			bool flag=false;
			bool flagall=true;
			string thisnum, sql;
			string project, SQLtoday, SQLlastmonth;
			string project1 = "";
			decimal XJHSNZYL1=0,YJHSNZYL1=0,ERHSNZYL1=0,HJHSNZYL1=0;
			decimal LastXJHSNZYL1=0,LastYJHSNZYL1=0,LastERHSNZYL1=0,LastHJHSNZYL1=0;
			string thismonth,lastmonth;	
			thismonth = Label8.Text;
			lastmonth = LastMon(thismonth);
			// WriteStr is emptied first so that text from an earlier check is not returned when
			// the view has no projects for the month.
			WriteStr="";
			sql = "select project_name from "+ViewName+" where ny=?";
			DataTable dt_Project = DBAccess.ExecuteDataTable(connStr, CommandType.Text, sql, QueryParams(thismonth));
			if (dt_Project.Rows.Count>0)
			{
				thisnum = "<a href='http://203.0.113.10/ViewReport/viewreport.aspx?ReportName=ytgs/ytkf/rpt/dq_cyegc2.rpt&dbid=edm0'>";
				// This check uses RepHead, where the two grouped checks use RepHead2.
				WriteStr=RepHead(RepName,thisnum);
				for (int j=0;j<dt_Project.Rows.Count;j++)
				{
					// project1 holds the messages for one project only, so it is emptied for each
					// project. Otherwise earlier projects' messages would be repeated.
					project1="";
					project=dt_Project.Rows[j][0].ToString().Trim(' ');
					// Resetting here means a project with no row for a month is checked against
					// zeros, not against the previous project's values.
					XJHSNZYL1=YJHSNZYL1=ERHSNZYL1=HJHSNZYL1=0;
					LastXJHSNZYL1=LastYJHSNZYL1=LastERHSNZYL1=LastHJHSNZYL1=0;

					// This month's and last month's rows are read with the same column list, so
					// each value lines up with its own prior-month value.
					string[] strArray7 = new string[]{"select YL_HSNZYL1,SH_HSNZYL1,BKGC_HSNZYL1,ZC_HSNZYL1 from  ",ViewName," where ny=? and trim(project_name)=?"};
					SQLtoday = string.Concat(strArray7);
					DataTable dtInjecion = DBAccess.ExecuteDataTable(connStr, CommandType.Text, SQLtoday, QueryParams(thismonth, project));
					if (dtInjecion.Rows.Count>0 )
					{
						XJHSNZYL1 = decimalnulltozero(dtInjecion.Rows[0]["YL_HSNZYL1"].ToString());
						YJHSNZYL1 = decimalnulltozero(dtInjecion.Rows[0]["SH_HSNZYL1"].ToString());
						ERHSNZYL1 = decimalnulltozero(dtInjecion.Rows[0]["BKGC_HSNZYL1"].ToString());
						HJHSNZYL1 = decimalnulltozero(dtInjecion.Rows[0]["ZC_HSNZYL1"].ToString());
						dtInjecion.Clear();
					}

					string[] strArray8 = new string[]{"select YL_HSNZYL1,SH_HSNZYL1,BKGC_HSNZYL1,ZC_HSNZYL1 from ",ViewName," where ny=? and trim(project_name)=?"};
					SQLlastmonth = string.Concat(strArray8);
					dtInjecion = DBAccess.ExecuteDataTable(connStr, CommandType.Text, SQLlastmonth, QueryParams(lastmonth, project));
					if (dtInjecion.Rows.Count>0 )
					{
						LastXJHSNZYL1 = decimalnulltozero(dtInjecion.Rows[0]["YL_HSNZYL1"].ToString());
						LastYJHSNZYL1 = decimalnulltozero(dtInjecion.Rows[0]["SH_HSNZYL1"].ToString());
						LastERHSNZYL1 = decimalnulltozero(dtInjecion.Rows[0]["BKGC_HSNZYL1"].ToString());
						LastHJHSNZYL1 = decimalnulltozero(dtInjecion.Rows[0]["ZC_HSNZYL1"].ToString());
						dtInjecion.Clear();
					}

							
					// The first rule assigns the message and the later ones append. Because
					// project1 was just emptied, both give the same text. For example, YL at 50
					// against 60 and ZC at 5 against 8 produce two messages in check order.
					if(XJHSNZYL1<LastXJHSNZYL1)
					{
						project1="不符合规则：老井压裂年累积增液>上月<br> ";
						flag=true;
						flagall = false;
					}
					if(YJHSNZYL1<LastYJHSNZYL1)
					{
						project1+=" 不符合规则：老井酸化年累积增液>上月<br>";
						flag=true;
						flagall = false;
					}
					if(ERHSNZYL1<LastERHSNZYL1)
					{
						project1+="不符合规则：老井补孔改层年累积增液>上月<br>";
						flag=true;
						flagall = false;
					}
					if(HJHSNZYL1<LastHJHSNZYL1)
					{
						project1+=" 不符合规则：老井转抽年累积增液>上月<br>";
						flag=true;
						flagall = false;
					}
		
					// CheckOut runs once per failing project, and its result replaces WriteStr
					// each time. flag is reset so that the next project is reported only if it
					// fails too.
					if(flag==true)
					{
						WriteStr=this.CheckOut(thismonth,project,project1);
						flag=false;
					}
				}
				// If no project failed, the header is dropped and an empty string is returned.
				if(flagall==true)
				{
					WriteStr="";
				}
				dt_Project.Clear();
			}
			return WriteStr;
		}
		#endregion

    /// <summary>
    /// Reads the same four columns as YTCYL1GCSJB2, but groups failing projects by rule the way
    /// YTCYL1GCSJB1_X does. It writes a RepHead2 header and makes one CheckOut2 call per rule that
    /// has failures.
    /// </summary>
    private string YTCYL1GCSJB2_X(string RepName, string ViewName) 
    {
      bool flag=false;
      bool flagall=true;
      string thisnum, sql;
      string project, SQLtoday, SQLlastmonth;
      string project1 = "";
      string project2="",project3="",project4="";
      decimal XJHSNZYL1=0,YJHSNZYL1=0,ERHSNZYL1=0,HJHSNZYL1=0;
      decimal LastXJHSNZYL1=0,LastYJHSNZYL1=0,LastERHSNZYL1=0,LastHJHSNZYL1=0;
      string thismonth,lastmonth;	
      thismonth = Label8.Text;
      lastmonth = LastMon(thismonth);
      WriteStr="";
      sql = "select project_name from "+ViewName+" where ny=?";
      DataTable dt_Project = DBAccess.ExecuteDataTable(connStr, CommandType.Text, sql, QueryParams(thismonth));
      if (dt_Project.Rows.Count>0)
      {
        thisnum = "<a href='http://203.0.113.10/ViewReport/viewreport.aspx?ReportName=ytgs/ytkf/rpt/dq_cyegc2.rpt&dbid=edm0'>";
        WriteStr=RepHead2(RepName,thisnum);
        for (int j=0;j<dt_Project.Rows.Count;j++)
        {
          project=dt_Project.Rows[j][0].ToString().Trim(' ');
          // Both sets of values are reset per project, so a missing row compares as zero and not
          // as the previous project's data.
          XJHSNZYL1=YJHSNZYL1=ERHSNZYL1=HJHSNZYL1=0;
          LastXJHSNZYL1=LastYJHSNZYL1=LastERHSNZYL1=LastHJHSNZYL1=0;

          string[] strArray7 = new string[]{"select YL_HSNZYL1,SH_HSNZYL1,BKGC_HSNZYL1,ZC_HSNZYL1 from  ",ViewName," where ny=? and trim(project_name)=?"};
          SQLtoday = string.Concat(strArray7);
          DataTable dtInjecion = DBAccess.ExecuteDataTable(connStr, CommandType.Text, SQLtoday, QueryParams(thismonth, project));
          if (dtInjecion.Rows.Count>0 )
          {
            XJHSNZYL1 = decimalnulltozero(dtInjecion.Rows[0]["YL_HSNZYL1"].ToString());
            YJHSNZYL1 = decimalnulltozero(dtInjecion.Rows[0]["SH_HSNZYL1"].ToString());
            ERHSNZYL1 = decimalnulltozero(dtInjecion.Rows[0]["BKGC_HSNZYL1"].ToString());
            HJHSNZYL1 = decimalnulltozero(dtInjecion.Rows[0]["ZC_HSNZYL1"].ToString());
            dtInjecion.Clear();
          }

          string[] strArray8 = new string[]{"select YL_HSNZYL1,SH_HSNZYL1,BKGC_HSNZYL1,ZC_HSNZYL1 from ",ViewName," where ny=? and trim(project_name)=?"};
          SQLlastmonth = string.Concat(strArray8);
          dtInjecion = DBAccess.ExecuteDataTable(connStr, CommandType.Text, SQLlastmonth, QueryParams(lastmonth, project));
          if (dtInjecion.Rows.Count>0 )
          {
            LastXJHSNZYL1 = decimalnulltozero(dtInjecion.Rows[0]["YL_HSNZYL1"].ToString());
            LastYJHSNZYL1 = decimalnulltozero(dtInjecion.Rows[0]["SH_HSNZYL1"].ToString());
            LastERHSNZYL1 = decimalnulltozero(dtInjecion.Rows[0]["BKGC_HSNZYL1"].ToString());
            LastHJHSNZYL1 = decimalnulltozero(dtInjecion.Rows[0]["ZC_HSNZYL1"].ToString());
            dtInjecion.Clear();
          }

          // Unlike YTCYL1GCSJB2, these lists are never reset inside the loop, so they collect
          // every failing project. For example, two projects whose YL value fell would produce
          // "A<br> B<br> " in project1.
          if(XJHSNZYL1<LastXJHSNZYL1)
          {
            project1=project1+project+"<br> ";
            flag=true;
            flagall = false;
          }
          if(YJHSNZYL1<LastYJHSNZYL1)
          {
            project2=project2+project+"<br> ";
            flag=true;
            flagall = false;
          }
          if(ERHSNZYL1<LastERHSNZYL1)
          {
            project3=project3+project+"<br> ";
            flag=true;
            flagall = false;
          }
          if(HJHSNZYL1<LastHJHSNZYL1)
          {
            project4=project4+project+"<br> ";
            flag=true;
            flagall = false;
          }


          if(flag==true)
          {
            flag=false;
          }
        }
        // If every project passed, the header is removed and the method returns an empty string.
        if(flagall==true)
        {
          WriteStr="";
        }
        dt_Project.Clear();
      }
      // The four rules are reported in fixed order. The result of the last CheckOut2 call that
      // runs is the value returned.
      string errorInfo19 ="不符合规则：老井压裂年累积增液>上月";
      if(project1!="" && project1!=null){WriteStr=this.CheckOut2(thismonth,errorInfo19,project1);}

      string errorInfo20 ="不符合规则：老井酸化年累积增液>上月";
      if(project2!="" && project2!=null){WriteStr=this.CheckOut2(thismonth,errorInfo20,project2);}

      string errorInfo21 ="不符合规则：老井补孔改层年累积增液>上月";
      if(project3!="" && project3!=null){WriteStr=this.CheckOut2(thismonth,errorInfo21,project3);}

      string errorInfo22 ="不符合规则：老井转抽年累积增液>上月";
      if(project4!="" && project4!=null){WriteStr=this.CheckOut2(thismonth,errorInfo22,project4);}

      return WriteStr;
    }
	}
}
