/*
 * Checks monthly report data against the previous month and exports the findings as a Word file.
 * Three pairs of methods each list the projects a view holds for the month in Label8, read a set
 * of cumulative columns for that month and for the month LastMon returns, and flag a project when
 * its current value is lower than the earlier one. The plain method of each pair builds one
 * message per project through CheckOut, while the _X method groups project names by column and
 * emits them through CheckOut2. Both keep their text in the shared WriteStr field. check_Click
 * collects ReportCheck output into PrintStr and Session, and word_Click later sends that Session
 * text as a download.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;

using OPC.Utility;
using OPC.Entity;

namespace OPC.ShenPi
{
	public partial class _default : OPC.IPage
	{
		/// <summary>
		/// Compares four cumulative columns per project between the report month and the month from
		/// LastMon. It returns WriteStr, which holds the RepHead header plus the CheckOut results.
		/// It returns an empty string when the month has no rows or when no project is flagged.
		/// </summary>
		private string YTCYL1GCSJB3(string RepName,string ViewName)
		{
			// flag1 marks that the current project failed at least one column and is reset after
			// CheckOut. flag2 stays true until any project fails, and decides at the end whether
			// the header is kept.
			bool flag1=false; 
			bool flag2=true;

			string ny=this.Label8.Text;
		
			string sql,sql1,sql2;
			string ls="";

			string xn;
			string lastMon;

			// The _1 values come from the report month and the _2 values from the month before.
			// They are reset to zero for each project and set only when a row is found, so a
			// project with no row is compared as zero.
			decimal HSNZYL11_1 = 0;
			decimal XSNZYL11_1 = 0;
			decimal XSLBZYL11_1 = 0;
			decimal RLCY11_1 = 0;

			decimal HSNZYL11_2 = 0;
			decimal XSNZYL11_2 = 0;
			decimal XSLBZYL11_2 = 0;
			decimal RLCY11_2 = 0;

			lastMon =LastMon(ny);
			// WriteStr is a shared field, so it is reset here to keep a previous check's text from
			// being returned when this month has no rows.
			WriteStr="";

			DataTable dt,dt1;
		
			System.String Title="";

			// ViewName is joined into the query text, while the month is bound as a parameter.
			// Each name found here is looked up again for both months.
			sql="select project_name from "+ViewName+" where ny=?";
			dt1=DBAccess.ExecuteDataTable(connStr,CommandType.Text,sql,new OleDbParameter[]{new OleDbParameter("@ny",ny)});

			// With no projects for the month, no header is written and the empty WriteStr set
			// above is returned.
			if (dt1.Rows.Count>0)
			{
			
				Title="<a href='http://reports.example/ViewReport/viewreport.aspx?ReportName=ytgs/ytkf/rpt/dq_cyegc3.rpt&dbid=edm0'>";
				// The header is written before any project is checked and is thrown away at the
				// end if no project fails.
				WriteStr=RepHead(RepName,Title);
				for (int i=0;i<dt1.Rows.Count;i++)
				{
					HSNZYL11_1=XSNZYL11_1=XSLBZYL11_1=RLCY11_1=HSNZYL11_2=XSNZYL11_2=XSLBZYL11_2=RLCY11_2=0;
					// ls is cleared per project so the messages of one project never appear under
					// the next.
					ls="";	
					
					xn=dt1.Rows[i][0].ToString().Trim(' ');

					// trim(project_name) is compared with the name read from the first query,
					// trimmed the same way, so a name stored with padding still finds its row.
					sql1="select HJB_HSNZYL1,XDB_HSNZYL1,XSLB_HSNZYL1,RLCY_HSNZYL1 from  "+ViewName+" where ny=? and trim(project_name)=?";
					dt=DBAccess.ExecuteDataTable(connStr,CommandType.Text,sql1,new OleDbParameter[]{new OleDbParameter("@ny",ny),new OleDbParameter("@project_name",xn)});
					if(dt.Rows.Count>0)
					{
						HSNZYL11_1 = decimalnulltozero(dt.Rows[0]["HJB_HSNZYL1"].ToString());
						XSNZYL11_1 = decimalnulltozero(dt.Rows[0]["XDB_HSNZYL1"].ToString());
						XSLBZYL11_1 = decimalnulltozero(dt.Rows[0]["XSLB_HSNZYL1"].ToString());
						RLCY11_1 = decimalnulltozero(dt.Rows[0]["RLCY_HSNZYL1"].ToString());

						dt.Clear();
					}
					sql2="select HJB_HSNZYL1,XDB_HSNZYL1,XSLB_HSNZYL1,RLCY_HSNZYL1 from "+ViewName+" where ny=? and trim(project_name)=?";
					// Same columns and name as the query above, but for the earlier month, so each
					// _2 value pairs with its _1 value.
					dt=DBAccess.ExecuteDataTable(connStr,CommandType.Text,sql2,new OleDbParameter[]{new OleDbParameter("@ny",lastMon),new OleDbParameter("@project_name",xn)});
					if(dt.Rows.Count>0)
					{
						HSNZYL11_2 = decimalnulltozero(dt.Rows[0]["HJB_HSNZYL1"].ToString());
						XSNZYL11_2 = decimalnulltozero(dt.Rows[0]["XDB_HSNZYL1"].ToString());
						XSLBZYL11_2 = decimalnulltozero(dt.Rows[0]["XSLB_HSNZYL1"].ToString());
						RLCY11_2 = decimalnulltozero(dt.Rows[0]["RLCY_HSNZYL1"].ToString());

						dt.Clear();
					}

					// A value lower than last month's fails: current 120 against previous 150 is
					// flagged, while equal values pass. The first check assigns ls and the later
					// ones append, which works because ls was cleared for this project.
					if (HSNZYL11_1<HSNZYL11_2)
					{
						ls="不符合规则：老井换机泵年累积增液>上月<br> ";
						flag1=true;
						flag2=false;
					}
					if (XSNZYL11_1<XSNZYL11_2)
					{
						ls+=" 不符合规则：老井下电泵年累积增液>上月<br>";
						flag1=true;
						flag2=false;
					
					}
					if (XSLBZYL11_1<XSLBZYL11_2)
					{
						ls+="不符合规则：老井下水利泵年累积增液>上月<br>";
						flag1=true;
						flag2=false;
					}
					if (RLCY11_1<RLCY11_2)
					{
						ls+=" 不符合规则：老井热力采油年累积增液>上月<br>";
						flag1=true;
						flag2=false;
					}						

					// CheckOut receives the month, the project name and all of that project's
					// messages at once. Its result becomes WriteStr.
					if (flag1)
					{
						WriteStr=CheckOut(ny,xn,ls);
						flag1=false;
					}

				}
				
				// flag2 is still true only when no project in the loop failed any column, and then
				// the header alone is not returned.
				if (flag2)
				{
					WriteStr="";
				}	 

				dt1.Clear();
						
			}
			return WriteStr;
		}	

		/// <summary>
		/// Runs the same comparison as YTCYL1GCSJB3 but gathers failing project names per column.
		/// After the loop it makes one CheckOut2 call per column that has names, under a RepHead2
		/// header.
		/// </summary>
		private string YTCYL1GCSJB3_X(string RepName,string ViewName)
		{
			bool flag1=false; 
			bool flag2=true;

			string ny=this.Label8.Text;
			string sql,sql1,sql2;

			string xn;
			string lastMon;

			// Each list holds the names failing one column, across all projects, separated by
			// "<br> ". Unlike ls in the plain method, these lists are never reset inside the loop.
			string ls1="";
			string ls2="";
			string ls3="";
			string ls4="";

			decimal HSNZYL11_1 = 0;
			decimal XSNZYL11_1 = 0;
			decimal XSLBZYL11_1 = 0;
			decimal RLCY11_1 = 0;

			decimal HSNZYL11_2 = 0;
			decimal XSNZYL11_2 = 0;
			decimal XSLBZYL11_2 = 0;
			decimal RLCY11_2 = 0;

			lastMon =LastMon(ny);
			WriteStr="";

			DataTable dt,dt1;
		
			System.String Title="";

			sql="select project_name from "+ViewName+" where ny=?";
			dt1=DBAccess.ExecuteDataTable(connStr,CommandType.Text,sql,new OleDbParameter[]{new OleDbParameter("@ny",ny)});

			if (dt1.Rows.Count>0)
			{
			
				Title="<a href='http://reports.example/ViewReport/viewreport.aspx?ReportName=ytgs/ytkf/rpt/dq_cyegc3.rpt&dbid=edm0'>";
				WriteStr=RepHead2(RepName,Title);
				for (int i=0;i<dt1.Rows.Count;i++)
				{
					// Only the numbers are reset per project; the name lists keep growing.
					HSNZYL11_1=XSNZYL11_1=XSLBZYL11_1=RLCY11_1=HSNZYL11_2=XSNZYL11_2=XSLBZYL11_2=RLCY11_2=0;
					xn=dt1.Rows[i][0].ToString().Trim(' ');

					sql1="select HJB_HSNZYL1,XDB_HSNZYL1,XSLB_HSNZYL1,RLCY_HSNZYL1 from  "+ViewName+" where ny=? and trim(project_name)=?";
					dt=DBAccess.ExecuteDataTable(connStr,CommandType.Text,sql1,new OleDbParameter[]{new OleDbParameter("@ny",ny),new OleDbParameter("@project_name",xn)});
					if(dt.Rows.Count>0)
					{
						HSNZYL11_1 = decimalnulltozero(dt.Rows[0]["HJB_HSNZYL1"].ToString());
						XSNZYL11_1 = decimalnulltozero(dt.Rows[0]["XDB_HSNZYL1"].ToString());
						XSLBZYL11_1 = decimalnulltozero(dt.Rows[0]["XSLB_HSNZYL1"].ToString());
						RLCY11_1 = decimalnulltozero(dt.Rows[0]["RLCY_HSNZYL1"].ToString());

						dt.Clear();
					}
					sql2="select HJB_HSNZYL1,XDB_HSNZYL1,XSLB_HSNZYL1,RLCY_HSNZYL1 from "+ViewName+" where ny=? and trim(project_name)=?";
					dt=DBAccess.ExecuteDataTable(connStr,CommandType.Text,sql2,new OleDbParameter[]{new OleDbParameter("@ny",lastMon),new OleDbParameter("@project_name",xn)});
					if(dt.Rows.Count>0)
					{
						HSNZYL11_2 = decimalnulltozero(dt.Rows[0]["HJB_HSNZYL1"].ToString());
						XSNZYL11_2 = decimalnulltozero(dt.Rows[0]["XDB_HSNZYL1"].ToString());
						XSLBZYL11_2 = decimalnulltozero(dt.Rows[0]["XSLB_HSNZYL1"].ToString());
						RLCY11_2 = decimalnulltozero(dt.Rows[0]["RLCY_HSNZYL1"].ToString());

						dt.Clear();
					}

					if (HSNZYL11_1<HSNZYL11_2)
					{
						// If projects A and B both fail this column, ls1 ends as "A<br> B<br> ".
						ls1=ls1+xn+"<br> ";											
						flag1=true;
						flag2=false;
					}
					if (XSNZYL11_1<XSNZYL11_2)
					{
						ls2=ls2+xn+"<br> ";											
						flag1=true;
						flag2=false;
					
					}
					if (XSLBZYL11_1<XSLBZYL11_2)
					{
						ls3=ls3+xn+"<br> ";											
						flag1=true;
						flag2=false;
					}
					if (RLCY11_1<RLCY11_2)
					{
						ls4=ls4+xn+"<br> ";											
						flag1=true;
						flag2=false;
					}						

					if (flag1)
					{
						flag1=false;
					}

				}
				
				// When nothing failed, the RepHead2 header is dropped. All four lists are then
				// empty, so the calls below are skipped and an empty string is returned.
				if (flag2)
				{
					WriteStr="";
				}	 

				dt1.Clear();

			}
			// Columns are reported in a fixed order, each with its rule message and its name list.
			// Each CheckOut2 result is assigned to WriteStr in turn.
			if (ls1!="" && ls1!=null)
				WriteStr =CheckOut2(ny,"不符合规则：老井换机泵年累积增液>上月",ls1);
			if (ls2!="" && ls2!=null)
				WriteStr =CheckOut2(ny,"不符合规则：老井下电泵年累积增液>上月",ls2);
			if (ls3!="" && ls3!=null)
				WriteStr =CheckOut2(ny,"不符合规则：老井下水利泵年累积增液>上月",ls3);
			if (ls4!="" && ls4!=null)
				WriteStr =CheckOut2(ny,"不符合规则：老井热力采油年累积增液>上月",ls4);

			return WriteStr;

		}


		/// <summary>
		/// Compares five cumulative columns per project between the report month and the month from
		/// LastMon, in the same way as YTCYL1GCSJB3. The messages go through CheckOut per failing
		/// project under a RepHead header.
		/// </summary>
		private string YTCYL1GCSJB4(string RepName,string ViewName)
		{
			bool flag1=false; 
			bool flag2=true;

			string ny=this.Label8.Text;
		
			string sql,sql1,sql2;
			string ls="";

			string xn;
			string lastMon;

			// FS_HSNZYL1 is read into the FHG variables; every other column keeps its own prefix.
			decimal KDS11_1 = 0;
			decimal FHG11_1 = 0;
			decimal JY11_1 = 0;
			decimal QJ11_1 = 0;
			decimal DX11_1 = 0;

			decimal KDS11_2 = 0;
			decimal FHG11_2 = 0;
			decimal JY11_2 = 0;
			decimal QJ11_2 = 0;
			decimal DX11_2 = 0;

			lastMon =LastMon(ny);
			WriteStr="";

			DataTable dt,dt1;
		
			System.String Title="";

			sql="select project_name from "+ViewName+" where ny=?";
			dt1=DBAccess.ExecuteDataTable(connStr,CommandType.Text,sql,new OleDbParameter[]{new OleDbParameter("@ny",ny)});

			if (dt1.Rows.Count>0)
			{
				Title="<a href='http://reports.example/ViewReport/viewreport.aspx?ReportName=ytgs/ytkf/rpt/dq_cyegc4.rpt&dbid=edm0'>";
				WriteStr=RepHead(RepName,Title);
				for (int i=0;i<dt1.Rows.Count;i++)
				{
					KDS11_1=FHG11_1=JY11_1=QJ11_1=DX11_1=KDS11_2=FHG11_2=JY11_2=QJ11_2=DX11_2=0;
					// Cleared per project so that CheckOut only receives this project's messages.
					ls="";	
					
					xn=dt1.Rows[i][0].ToString().Trim(' ');

					sql1="select KDS_HSNZYL1,FS_HSNZYL1,JY_HSNZYL1,QJ_HSNZYL1,DX_HSNZYL1 from  "+ViewName+" where ny=? and trim(project_name)=?";
					dt=DBAccess.ExecuteDataTable(connStr,CommandType.Text,sql1,new OleDbParameter[]{new OleDbParameter("@ny",ny),new OleDbParameter("@project_name",xn)});
					if(dt.Rows.Count>0)
					{
						KDS11_1 = decimalnulltozero(dt.Rows[0]["KDS_HSNZYL1"].ToString());
						FHG11_1 = decimalnulltozero(dt.Rows[0]["FS_HSNZYL1"].ToString());
						JY11_1 = decimalnulltozero(dt.Rows[0]["JY_HSNZYL1"].ToString());
						QJ11_1 = decimalnulltozero(dt.Rows[0]["QJ_HSNZYL1"].ToString());
						DX11_1 = decimalnulltozero(dt.Rows[0]["DX_HSNZYL1"].ToString());

						dt.Clear();
					}
					sql2="select KDS_HSNZYL1,FS_HSNZYL1,JY_HSNZYL1,QJ_HSNZYL1,DX_HSNZYL1 from "+ViewName+" where ny=? and trim(project_name)=?";
					dt=DBAccess.ExecuteDataTable(connStr,CommandType.Text,sql2,new OleDbParameter[]{new OleDbParameter("@ny",lastMon),new OleDbParameter("@project_name",xn)});
					if(dt.Rows.Count>0)
					{
						KDS11_2 = decimalnulltozero(dt.Rows[0]["KDS_HSNZYL1"].ToString());
						FHG11_2 = decimalnulltozero(dt.Rows[0]["FS_HSNZYL1"].ToString());
						JY11_2 = decimalnulltozero(dt.Rows[0]["JY_HSNZYL1"].ToString());
						QJ11_2 = decimalnulltozero(dt.Rows[0]["QJ_HSNZYL1"].ToString());
						DX11_2 = decimalnulltozero(dt.Rows[0]["DX_HSNZYL1"].ToString());

						dt.Clear();
					}

					// Five independent checks. A project failing three of them passes three
					// message lines to a single CheckOut call.
					if (KDS11_1<KDS11_2)
					{
						ls="不符合规则：老井卡堵水年累积增液>上月<br> ";
						flag1=true;
						flag2=false;
					}
					if (FHG11_1<FHG11_2)
					{
						ls+=" 不符合规则：老井防砂年累积增液>上月<br>";
						flag1=true;
						flag2=false;
					
					}
					if (JY11_1<JY11_2)
					{
						ls+="不符合规则：老井挤油年累积增液>上月<br>";
						flag1=true;
						flag2=false;
					}
					if (QJ11_1<QJ11_2)
					{
						ls+=" 不符合规则：老井气举年累积增液>上月<br>";
						flag1=true;
						flag2=false;
					}	
					if (DX11_1<DX11_2)
					{
						ls+=" 不符合规则：老井大修年累积增液>上月<br>";
						flag1=true;
						flag2=false;
					}	

					if (flag1)
					{
						WriteStr=CheckOut(ny,xn,ls);
						flag1=false;
					}

				}
				
				// The header is dropped when none of the projects failed any of the five columns.
				if (flag2)
				{
					WriteStr="";
				}	 

				dt1.Clear();
						
			}
			return WriteStr;
		}	

		/// <summary>
		/// Grouped form of YTCYL1GCSJB4. Failing project names collect in five lists, one per
		/// column, and each non-empty list becomes one CheckOut2 call after the loop.
		/// </summary>
		private string YTCYL1GCSJB4_X(string RepName,string ViewName)
		{
			bool flag1=false; 
			bool flag2=true;

			string ny=this.Label8.Text;
			string sql,sql1,sql2;

			string xn;
			string lastMon;

			// The five lists follow the order of the five compared columns, from KDS to DX.
			string ls1="";
			string ls2="";
			string ls3="";
			string ls4="";
			string ls5="";

			decimal KDS11_1 = 0;
			decimal FHG11_1 = 0;
			decimal JY11_1 = 0;
			decimal QJ11_1 = 0;
			decimal DX11_1 = 0;

			decimal KDS11_2 = 0;
			decimal FHG11_2 = 0;
			decimal JY11_2 = 0;
			decimal QJ11_2 = 0;
			decimal DX11_2 = 0;

			lastMon =LastMon(ny);
			WriteStr="";

			DataTable dt,dt1;
		
			System.String Title="";

			sql="select project_name from "+ViewName+" where ny=?";
			dt1=DBAccess.ExecuteDataTable(connStr,CommandType.Text,sql,new OleDbParameter[]{new OleDbParameter("@ny",ny)});

			if (dt1.Rows.Count>0)
			{
				Title="<a href='http://reports.example/ViewReport/viewreport.aspx?ReportName=ytgs/ytkf/rpt/dq_cyegc4.rpt&dbid=edm0'>";
				WriteStr=RepHead2(RepName,Title);

				for (int i=0;i<dt1.Rows.Count;i++)
				{
					KDS11_1=FHG11_1=JY11_1=QJ11_1=DX11_1=KDS11_2=FHG11_2=JY11_2=QJ11_2=DX11_2=0;
					xn=dt1.Rows[i][0].ToString().Trim(' ');

					sql1="select KDS_HSNZYL1,FS_HSNZYL1,JY_HSNZYL1,QJ_HSNZYL1,DX_HSNZYL1 from  "+ViewName+" where ny=? and trim(project_name)=?";
					dt=DBAccess.ExecuteDataTable(connStr,CommandType.Text,sql1,new OleDbParameter[]{new OleDbParameter("@ny",ny),new OleDbParameter("@project_name",xn)});
					if(dt.Rows.Count>0)
					{
						KDS11_1 = decimalnulltozero(dt.Rows[0]["KDS_HSNZYL1"].ToString());
						FHG11_1 = decimalnulltozero(dt.Rows[0]["FS_HSNZYL1"].ToString());
						JY11_1 = decimalnulltozero(dt.Rows[0]["JY_HSNZYL1"].ToString());
						QJ11_1 = decimalnulltozero(dt.Rows[0]["QJ_HSNZYL1"].ToString());
						DX11_1 = decimalnulltozero(dt.Rows[0]["DX_HSNZYL1"].ToString());

						dt.Clear();
					}
					sql2="select KDS_HSNZYL1,FS_HSNZYL1,JY_HSNZYL1,QJ_HSNZYL1,DX_HSNZYL1 from "+ViewName+" where ny=? and trim(project_name)=?";
					dt=DBAccess.ExecuteDataTable(connStr,CommandType.Text,sql2,new OleDbParameter[]{new OleDbParameter("@ny",lastMon),new OleDbParameter("@project_name",xn)});
					if(dt.Rows.Count>0)
					{
						KDS11_2 = decimalnulltozero(dt.Rows[0]["KDS_HSNZYL1"].ToString());
						FHG11_2 = decimalnulltozero(dt.Rows[0]["FS_HSNZYL1"].ToString());
						JY11_2 = decimalnulltozero(dt.Rows[0]["JY_HSNZYL1"].ToString());
						QJ11_2 = decimalnulltozero(dt.Rows[0]["QJ_HSNZYL1"].ToString());
						DX11_2 = decimalnulltozero(dt.Rows[0]["DX_HSNZYL1"].ToString());

						dt.Clear();
					}

					// A project can appear in several lists if it fails several columns.
					if (KDS11_1<KDS11_2)
					{
						ls1=ls1+xn+"<br> ";											
						flag1=true;
						flag2=false;
					}
					if (FHG11_1<FHG11_2)
					{
						ls2=ls2+xn+"<br> ";											
						flag1=true;
						flag2=false;
					
					}
					if (JY11_1<JY11_2)
					{
						ls3=ls3+xn+"<br> ";											
						flag1=true;
						flag2=false;
					}
					if (QJ11_1<QJ11_2)
					{
						ls4=ls4+xn+"<br> ";											
						flag1=true;
						flag2=false;
					}	
					if (DX11_1<DX11_2)
					{
						ls5=ls5+xn+"<br> ";											
						flag1=true;
						flag2=false;
					}	

					if (flag1)
					{
						flag1=false;
					}

				}
				
				if (flag2)
				{
					WriteStr="";
				}	 

				dt1.Clear();

			}
			// The lists are emitted in column order. An empty list produces no output for its
			// rule.
			if (ls1!="" && ls1!=null)
				WriteStr =CheckOut2(ny,"不符合规则：老井卡堵水年累积增液>上月",ls1);
			if (ls2!="" && ls2!=null)
				WriteStr =CheckOut2(ny,"不符合规则：老井防砂年累积增液>上月",ls2);
			if (ls3!="" && ls3!=null)
				WriteStr =CheckOut2(ny,"不符合规则：老井挤油年累积增液>上月",ls3);
			if (ls4!="" && ls4!=null)
				WriteStr =CheckOut2(ny,"不符合规则：老井气举年累积增液>上月",ls4);
			if (ls5!="" && ls5!=null)
				WriteStr =CheckOut2(ny,"不符合规则：老井大修年累积增液>上月",ls5);

			return WriteStr;

		}


		/// <summary>
		/// Compares four further cumulative columns per project between the report month and the
		/// month from LastMon. It works like YTCYL1GCSJB3, but its messages use a different prefix
		/// from those of methods 3 and 4.
		/// </summary>
		private string YTCYL1GCSJB5(string RepName,string ViewName)
		{
			bool flag1=false; 
			bool flag2=true;

			string ny=this.Label8.Text;
		
			string sql,sql1,sql2;
			string ls="";

			string xn;
			string lastMon;

			decimal QTCS11_1 = 0;
			decimal TC11_1 = 0;
			decimal FDYZ11_1 = 0;
			decimal ZZ11_1 = 0;

			decimal QTCS11_2 = 0;
			decimal TC11_2 = 0;
			decimal FDYZ11_2 = 0;
			decimal ZZ11_2 = 0;

			lastMon =LastMon(ny);
			WriteStr="";

			DataTable dt,dt1;
		
			System.String Title="";

			sql="select project_name from "+ViewName+" where ny=?";
			dt1=DBAccess.ExecuteDataTable(connStr,CommandType.Text,sql,new OleDbParameter[]{new OleDbParameter("@ny",ny)});

			if (dt1.Rows.Count>0)
			{
				Title="<a href='http://reports.example/ViewReport/viewreport.aspx?ReportName=ytgs/ytkf/rpt/dq_cyegc5.rpt&dbid=edm0'>";
				WriteStr=RepHead(RepName,Title);
				for (int i=0;i<dt1.Rows.Count;i++)
				{
					QTCS11_1=TC11_1=FDYZ11_1=ZZ11_1=QTCS11_2=TC11_2=FDYZ11_2=ZZ11_2=0;
					// Reset per project so that CheckOut only sees the messages for xn.
					ls="";	
					
					xn=dt1.Rows[i][0].ToString().Trim(' ');

					sql1="select QTCS_HSNZYL1,TC_HSNZYL1,FDYZ_HSNZYL1,ZZ_HSNZYL1 from  "+ViewName+" where ny=? and trim(project_name)=?";
					dt=DBAccess.ExecuteDataTable(connStr,CommandType.Text,sql1,new OleDbParameter[]{new OleDbParameter("@ny",ny),new OleDbParameter("@project_name",xn)});
					if(dt.Rows.Count>0)
					{
						QTCS11_1 = decimalnulltozero(dt.Rows[0]["QTCS_HSNZYL1"].ToString());
						TC11_1 = decimalnulltozero(dt.Rows[0]["TC_HSNZYL1"].ToString());
						FDYZ11_1 = decimalnulltozero(dt.Rows[0]["FDYZ_HSNZYL1"].ToString());
						ZZ11_1 = decimalnulltozero(dt.Rows[0]["ZZ_HSNZYL1"].ToString());

						dt.Clear();
					}
					sql2="select QTCS_HSNZYL1,TC_HSNZYL1,FDYZ_HSNZYL1,ZZ_HSNZYL1 from "+ViewName+" where ny=? and trim(project_name)=?";
					dt=DBAccess.ExecuteDataTable(connStr,CommandType.Text,sql2,new OleDbParameter[]{new OleDbParameter("@ny",lastMon),new OleDbParameter("@project_name",xn)});
					if(dt.Rows.Count>0)
					{
						QTCS11_2 = decimalnulltozero(dt.Rows[0]["QTCS_HSNZYL1"].ToString());
						TC11_2 = decimalnulltozero(dt.Rows[0]["TC_HSNZYL1"].ToString());
						FDYZ11_2 = decimalnulltozero(dt.Rows[0]["FDYZ_HSNZYL1"].ToString());
						ZZ11_2 = decimalnulltozero(dt.Rows[0]["ZZ_HSNZYL1"].ToString());

						dt.Clear();
					}

					// The same lower-than-last-month test as in the other checks, applied to the
					// QTCS, TC, FDYZ and ZZ columns.
					if (QTCS11_1<QTCS11_2)
					{
						ls="注意：老井其他措施年累积增液>上月<br> ";
						flag1=true;
						flag2=false;
					}
					if (TC11_1<TC11_2)
					{
						ls+=" 注意：老井调参累积增液>上月<br>";
						flag1=true;
						flag2=false;
					
					}
					if (FDYZ11_1<FDYZ11_2)
					{
						ls+="注意：老井放大油嘴累积增液>上月<br>";
						flag1=true;
						flag2=false;
					}
					if (ZZ11_1<ZZ11_2)
					{
						ls+=" 注意：老井转注年累积增液>上月<br>";
						flag1=true;
						flag2=false;
					}						

					if (flag1)
					{
						WriteStr=CheckOut(ny,xn,ls);
						flag1=false;
					}

				}
				
				// With no failures, the header from RepHead is discarded and an empty string
				// returned.
				if (flag2)
				{
					WriteStr="";
				}	 

				dt1.Clear();
						
			}
			return WriteStr;
		}	

		/// <summary>
		/// Grouped form of YTCYL1GCSJB5. It collects failing names per column and turns each
		/// non-empty list into one CheckOut2 call under a RepHead2 header.
		/// </summary>
		private string YTCYL1GCSJB5_X(string RepName,string ViewName)
		{
			bool flag1=false; 
			bool flag2=true;

			string ny=this.Label8.Text;
			string sql,sql1,sql2;

			string xn;
			string lastMon;

			// One list per compared column, in the order QTCS, TC, FDYZ, ZZ, filled across all
			// projects.
			string ls1="";
			string ls2="";
			string ls3="";
			string ls4="";

			decimal QTCS11_1 = 0;
			decimal TC11_1 = 0;
			decimal FDYZ11_1 = 0;
			decimal ZZ11_1 = 0;

			decimal QTCS11_2 = 0;
			decimal TC11_2 = 0;
			decimal FDYZ11_2 = 0;
			decimal ZZ11_2 = 0;

			lastMon =LastMon(ny);
			WriteStr="";

			DataTable dt,dt1;
		
			System.String Title="";

			sql="select project_name from "+ViewName+" where ny=?";
			dt1=DBAccess.ExecuteDataTable(connStr,CommandType.Text,sql,new OleDbParameter[]{new OleDbParameter("@ny",ny)});

			if (dt1.Rows.Count>0)
			{
				Title="<a href='http://reports.example/ViewReport/viewreport.aspx?ReportName=ytgs/ytkf/rpt/dq_cyegc5.rpt&dbid=edm0'>";
				WriteStr=RepHead2(RepName,Title);
				for (int i=0;i<dt1.Rows.Count;i++)
				{
					QTCS11_1=TC11_1=FDYZ11_1=ZZ11_1=QTCS11_2=TC11_2=FDYZ11_2=ZZ11_2=0;
					xn=dt1.Rows[i][0].ToString().Trim(' ');

					sql1="select QTCS_HSNZYL1,TC_HSNZYL1,FDYZ_HSNZYL1,ZZ_HSNZYL1 from  "+ViewName+" where ny=? and trim(project_name)=?";
					dt=DBAccess.ExecuteDataTable(connStr,CommandType.Text,sql1,new OleDbParameter[]{new OleDbParameter("@ny",ny),new OleDbParameter("@project_name",xn)});
					if(dt.Rows.Count>0)
					{
						QTCS11_1 = decimalnulltozero(dt.Rows[0]["QTCS_HSNZYL1"].ToString());
						TC11_1 = decimalnulltozero(dt.Rows[0]["TC_HSNZYL1"].ToString());
						FDYZ11_1 = decimalnulltozero(dt.Rows[0]["FDYZ_HSNZYL1"].ToString());
						ZZ11_1 = decimalnulltozero(dt.Rows[0]["ZZ_HSNZYL1"].ToString());

						dt.Clear();
					}
					sql2="select QTCS_HSNZYL1,TC_HSNZYL1,FDYZ_HSNZYL1,ZZ_HSNZYL1 from "+ViewName+" where ny=? and trim(project_name)=?";
					dt=DBAccess.ExecuteDataTable(connStr,CommandType.Text,sql2,new OleDbParameter[]{new OleDbParameter("@ny",lastMon),new OleDbParameter("@project_name",xn)});
					if(dt.Rows.Count>0)
					{
						QTCS11_2 = decimalnulltozero(dt.Rows[0]["QTCS_HSNZYL1"].ToString());
						TC11_2 = decimalnulltozero(dt.Rows[0]["TC_HSNZYL1"].ToString());
						FDYZ11_2 = decimalnulltozero(dt.Rows[0]["FDYZ_HSNZYL1"].ToString());
						ZZ11_2 = decimalnulltozero(dt.Rows[0]["ZZ_HSNZYL1"].ToString());

						dt.Clear();
					}

					if (QTCS11_1<QTCS11_2)
					{
						ls1=ls1+xn+"<br> ";											
						flag1=true;
						flag2=false;
					}
					if (TC11_1<TC11_2)
					{
						ls2=ls2+xn+"<br> ";											
						flag1=true;
						flag2=false;
					
					}
					if (FDYZ11_1<FDYZ11_2)
					{
						ls3=ls3+xn+"<br> ";											
						flag1=true;
						flag2=false;
					}
					if (ZZ11_1<ZZ11_2)
					{
						ls4=ls4+xn+"<br> ";											
						flag1=true;
						flag2=false;
					}						

					if (flag1)
					{
						flag1=false;
					}

				}
				
				if (flag2)
				{
					WriteStr="";
				}	 

				dt1.Clear();

			}
			// The rule messages here match the prefix used by YTCYL1GCSJB5, so both forms report
			// the same rules.
			if (ls1!="" && ls1!=null)
				WriteStr =CheckOut2(ny,"注意：老井其他措施年累积增液>上月",ls1);
			if (ls2!="" && ls2!=null)
				WriteStr =CheckOut2(ny,"注意：老井调参累积增液>上月",ls2);
			if (ls3!="" && ls3!=null)
				WriteStr =CheckOut2(ny,"注意：老井放大油嘴累积增液>上月",ls3);
			if (ls4!="" && ls4!=null)
				WriteStr =CheckOut2(ny,"注意：老井转注年累积增液>上月",ls4);

			return WriteStr;

		}

		/// <summary>
		/// Sends the check results stored in Session as a Word attachment named Log.doc.
		/// </summary>
		private void SaveData()
		{
			// Clearing the response drops any page markup buffered so far, so the download holds
			// only the stored text.
			Response.Clear(); 
			
			// GB2312 is set both as the declared charset and as the actual encoder, so the Chinese
			// messages are written in the encoding the response announces.
			Response.Charset = "GB2312";
			Response.ContentEncoding= System.Text.Encoding.GetEncoding("GB2312");
			Response.Write(Session["PrintStr"]); 

			#region 输出word
			Response.Charset = "GB2312";
			// The Content-Disposition header is added twice with the same value; browsers refuse a
			// download whose copies of it differ.
			Response.AppendHeader("Content-Disposition","attachment;filename=Log.doc"); 
			Response.ContentEncoding= System.Text.Encoding.GetEncoding("GB2312");
			// The Word content type together with the attachment header makes the browser save or
			// open the text as a .doc file.
			Response.ContentType = "application/vnd.ms-word"; 
			Response.AddHeader("Content-Disposition","attachment;filename=Log.doc");			
			#endregion			
			// Ends the request here, so none of the normal page rendering is appended to the file.
			Response.End();
			Session.Remove("PrintStr");
		}



		/// <summary>
		/// Checks every report listed in ListBox2 and joins the results into PrintStr. Each report
		/// name is resolved to a report code, which ReportCheck receives together with the name.
		/// </summary>
		private void check_Click(object sender, System.EventArgs e)
		{
			// PrintStr is reset so a new check never includes results from an earlier click.
			PrintStr="";

			// An empty list stops the check with a message before any query runs.
			if(this.ListBox2.Items.Count<1)
			{
				MessageBox.Show("请选择要检测的报表!");
				return ;
			}

			int endi=this.ListBox2.SelectedIndex;
			// The loop always starts at the first item, so every listed report is checked whatever
			// is selected.
			endi=0;

			for (int i=endi;i<=this.ListBox2.Items.Count-1;i++)
			{
				//------------报表编号-----------------

				if (ds!=null)
				{
						ds.Clear();						
				}

				string sl="select distinct RPT_CODE FROM PC_RPT_SEQU_GEO_V_M Where rpt_name=?";
				
				// The report name is bound as a parameter, and the first code found for it is used
				// below.
				ds=DBAccess.ExecuteDataTable(connStr,CommandType.Text,sl,new OleDbParameter[]{new OleDbParameter("@rpt_name",this.ListBox2.Items[i].ToString())});
		
				// This needs at least one row for the name. The trimmed code and the original name
				// go to ReportCheck, and its text is appended.
				this.PrintStr += this.ReportCheck(ds.Rows[0][0].ToString().Trim(),this.ListBox2.Items[i].ToString());

				if (PrintStr !="")
				{
					// The export button is shown as soon as any report has produced text.
					this.word.Visible=true;
				}
				// The Session copy is written on every pass so that word_Click can read the full
				// text on a later postback.
				Session["PrintStr"]=PrintStr;
				
			}

			// An empty PrintStr after the loop means every report passed, and the user is told so.
			if (PrintStr=="")
			{
				MessageBox.Show("所选报表检测通过，没有发现错误!");
				return ;
			
			}		

		}


		/// <summary>
		/// Exports the stored check results; it relies on check_Click having filled
		/// Session["PrintStr"] earlier.
		/// </summary>
		private void word_Click(object sender, System.EventArgs e)
		{
			this.SaveData();
		}


		/// <summary>
		/// Stores the new page index and then rebinds, because the grid only shows the new page
		/// after BindData fills it again.
		/// </summary>
		private void dg1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			this.dg1.CurrentPageIndex = e.NewPageIndex;
			BindData();
		}


		/// <summary>
		/// Puts the clicked row into edit mode and rebinds so the grid renders that row with its
		/// edit controls.
		/// </summary>
		private void dg1_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{	
			this.dg1.EditItemIndex = e.Item.ItemIndex;
			BindData();
		}

	}
}
