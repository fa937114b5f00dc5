/*
 * Builds Oracle SQL text for report definitions, columns, event data, unit lists, log entries and
 * a report-group directory tree, runs it, and returns the result as DataTables, strings or markup.
 * Values spliced into quoted literals first pass through QuoteValue, and queries run through
 * LoadDataBySQL or DBAccess directly. Config.MainEDMConnStr is used when DB is exactly "Main",
 * Config.EDMConnStr otherwise. Several loaders first read stored SQL from PC_RPT_ITEM_SOURCE with
 * LoadGroupUnitSource or LoadCaseTypeSource, then format, rewrite or wrap it before running it.
 * The directory loaders turn a depth-first hierarchical query into nested span markup or XML with
 * recursive helpers that report how many rows they consumed.
 */
namespace OPC.RptWebForms 
{
    using StringBuilder = System.Text.StringBuilder;
	using System;
	using System.Data;
	using System.Data.OleDb;
	using System.Xml;
	using OPC.Utility;

	#region LoadData 的摘要说明。
	/// <summary>
	/// Summary description for LoadData.
	/// </summary>
	public class LoadData
	{
		/// <summary>
		/// Template: {0} year, {1} organization id, {2} report id, {3} a subquery exposing
		/// GROUP_UNIT_ID; the (+) on side A keeps every subquery row even without a unit, ordering
		/// null sequences as '0'.
		/// </summary>
		private string sTable2="SELECT b.*,a.*,RPT_UNIT_NAME SETEXT FROM (SELECT D.RPT_UNIT_ID GROUP_UNIT_ID,MIN(RPT_UNIT_NAME) RPT_UNIT_NAME,MIN(E.RPT_UNIT_SEQU) RPT_UNIT_SEQU FROM PC_RPT_UNIT_YEAR D, PC_RPT_UNIT_DEFI E WHERE D.YEAR = '{0}' AND D.ORG_ID = '{1}' AND E.RPT_ID = '{2}' AND D.RPT_UNIT_ID = E.RPT_UNIT_ID(+) GROUP BY  D.RPT_UNIT_ID) A,({3}) B WHERE A.GROUP_UNIT_ID(+) = B.GROUP_UNIT_ID ORDER BY decode(A.RPT_UNIT_SEQU,NULL,'0',A.RPT_UNIT_SEQU)";
        
        /// <summary>
        /// Template: {0} a subquery exposing GROUP_UNIT_ID, {1} report id; the plain join drops
        /// rows whose unit is not defined for the report and orders the rest by unit sequence.
        /// </summary>
        private string sTable1="SELECT a.* FROM ({0}) a, (SELECT c.rpt_unit_id,c.rpt_unit_sequ FROM PC_RPT_UNIT_DEFI c WHERE c.RPT_ID = '{1}') b WHERE b.rpt_unit_id = a.GROUP_UNIT_ID ORDER BY b.rpt_unit_sequ";
        
        /// <summary>
        /// Template: {0} subquery with GROUP_UNIT_ID and RPT_ID, {1} report id, {2} year, {3}
        /// organization id, {4} a flag; only flag '1' restricts year rows to organization {3},
        /// other values compare ORG_ID with itself. SETEXT carries the unit name only when the unit
        /// has no definition row.
        /// </summary>
        private string sTable = "SELECT DA.*, DECODE(DE.RPT_UNIT_SEQU, NULL, YE.RPT_UNIT_NAME, '') SETEXT FROM (SELECT * FROM PC_RPT_UNIT_YEAR y WHERE y.year='{2}' ) YE,PC_RPT_UNIT_DEFI DE, ({0} )  DA WHERE DA.GROUP_UNIT_ID = YE.RPT_UNIT_ID AND DA.GROUP_UNIT_ID = DE.RPT_UNIT_ID(+) AND DA.RPT_ID = DE.RPT_ID(+) AND DA.RPT_ID = '{1}' AND YE.ORG_ID = decode('{4}','1','{3}',YE.ORG_ID) ORDER BY DECODE(DE.RPT_UNIT_SEQU, NULL, '0', DE.RPT_UNIT_SEQU)";
		#region LoadLog
		/// <summary>
		/// Looks up one log row by its ROWID and returns the first column, the stored SQL text;
		/// returns "" when no row comes back or the table is null.
		/// </summary>
		public string GetLogSql(string id,string DB)

		{
            string sql = "SELECT t.excute_sql,t.ROWID FROM pc_rpt_log t WHERE t.ROWID = '"+QuoteValue(id)+"'";
            DataTable dt = LoadDataBySQL(sql, DB);
            if (dt != null && dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            return "";
		}
		/// <summary>
		/// sWhere is appended verbatim after a query that already has WHERE, so it must be empty or
		/// start with AND, and when non-empty end with a space so it does not run into "order by".
		/// ID becomes a javascript: link calling OpenSql with the row's ROWID; RES maps results '1'
		/// and '-1' to display text, and any other value to NULL through DECODE.
		/// </summary>
		public DataTable LoadLog(string sWhere ,string DB)
		{
			string sql = "SELECT 'javascript:OpenSql(''' ||T.ROWID  || ''')' ID, P.RPT_NAME RPTNAME,A.ORG_NAME, T.USER_ID, T.USER_NAME, T.EXCUTE_TIME, DECODE(T.EXCUTE_RESULT, '1', '成功', '-1', '<font color=red>失败</font>') RES FROM PC_ORGANIZATION A ,PC_RPT_LOG T,  PC_RPT_SOURCE P  WHERE A.ORG_ID = T.ORG_ID AND P.RPT_ID = T.REPID";
			sql = sql + " " + sWhere+ "order by t.EXCUTE_TIME desc";
			return this.LoadDataBySQL(sql,DB);

		}
		public DataTable LoadRptInfo(string DB)
		{
			string sql = "SELECT RPT_NAME, RPT_ID FROM PC_RPT_SOURCE";
			return this.LoadDataBySQL(sql,DB);

		}
		public DataTable LoadUserInfo(string DB)
		{
			string sql = "SELECT DISTINCT T.USER_NAME FROM PC_RPT_LOG T WHERE t.user_name IS NOT NULL";
			return this.LoadDataBySQL(sql,DB);

		}
		/// <summary>
		/// Lists distinct organizations that have log rows, read from PC_ORGANIZATION_T rather than
		/// the PC_ORGANIZATION table LoadLog joins.
		/// </summary>
		public DataTable LoadDeptInfo(string DB)
		{
			string sql = "select DISTINCT a.ORG_NAME,b.org_id  from pc_organization_T a,pc_rpt_log b where a.ORG_ID=b.org_id ";
			return this.LoadDataBySQL(sql,DB);

		}
		#endregion
		#region 取得某报表定义

		/// <summary>
		/// Overloads without DB pass null, which selects the default EDMConnStr connection.
		/// </summary>
		public DataTable LoadRpt(string rptID)
		{
			return LoadRpt(rptID,null);
		}

		/// <summary>
		/// Returns at most the report's definition row; callers such as LoadRptYear read Rows[0],
		/// so they need an existing report id.
		/// </summary>
		public DataTable LoadRpt(string rptID,string DB)
		{
			string sql="Select RPT_NAME,RPT_CODE,RPT_Formate,RPT_TYPE,RPT_PROCEDURE,RPT_PROCEDURE_LEVEL from PC_RPT_SOURCE where RPT_ID='"+QuoteValue(rptID)+"'";
			return this.LoadDataBySQL(sql,DB);
		}
		#endregion

		#region 取得可用年份
		public DataTable LoadRptYear(string rptID)
		{
			return LoadRptYear(rptID,null);
		}

        /// <summary>
        /// Ignores rptID: returns every distinct four-character year prefix from unit years and
        /// event dates, with UNION removing duplicates, newest first.
        /// </summary>
        public DataTable LoadRptYear_old(string rptID, string DB)
        {
            string sql = "select DISTINCT to_char(SUBSTR(YEAR,1,4)) YEAR from Pc_Rpt_Unit_Year UNION SELECT DISTINCT to_char(SUBSTR(event_date,1,4)) FROM pc_rpt_item_event t ORDER BY YEAR DESC ";
            return this.LoadDataBySQL(sql, DB);
        }

        public DataTable LoadRptYear(string rptID, string DB)
		{
			string sql = "select DISTINCT to_char(SUBSTR(YEAR,1,4)) YEAR from Pc_Rpt_Unit_Year UNION SELECT DISTINCT to_char(SUBSTR(event_date,1,4)) FROM pc_rpt_item_event t ORDER BY YEAR DESC ";
            // An unknown rptID gives an empty table, and Rows[0] then throws.
            string type = this.LoadRpt(rptID, DB).Rows[0]["RPT_TYPE"].ToString();
			// Report type "5" narrows the years to event dates of this report only; every other
			// type keeps the combined list.
			if(type == "5")
			{
                sql = "SELECT DISTINCT to_char(SUBSTR(event_date,1,4)) YEAR FROM pc_rpt_item_event t WHERE rpt_id = '"+QuoteValue(rptID)+"'  ORDER BY YEAR DESC ";

			}
			return this.LoadDataBySQL(sql,DB);
		}
		#endregion

		#region 取得报表列定义
		public DataTable LoadRptCol(string rptID)
		{
			return LoadRptCol(rptID,null);
		}
		/// <summary>
		/// Visible columns are items with DISP_SEQ &gt; 0 in display order; the (+) outer join
		/// keeps items without a source row, leaving ITEM_SOURCE and SOURCE_TYPE null.
		/// </summary>
		public DataTable LoadRptCol(string rptID,string DB)
		
		{ 
			string sql="Select i.ITEM_ID,ITEM_NAME,ITEM_CODE,ITEM_MIN_VAL,ITEM_MAX_VAL,ITEM_WIDTH,ITEM_SCALE";
			sql+=",ASSOC_ATTRIBUTE,DISP_SEQ,s.ITEM_SOURCE,s.SOURCE_TYPE,ITEM_UITYPE,ITEM_READONLY,ITEM_CHANGE";
			sql+=" from PC_RPT_ITEM i, PC_RPT_ITEM_SOURCE s";
			sql = sql + " where i.ITEM_ID=s.ITEM_ID(+) and RPT_ID='" + QuoteValue(rptID) + "' and DISP_SEQ >0";
			sql += " order by DISP_SEQ";
			return this.LoadDataBySQL(sql,DB);
		}

		public DataTable LoadRptHidenCol(string rptID)
		{
			return LoadRptHidenCol(rptID,null);
		}
		/// <summary>
		/// Hidden columns are items with DISP_SEQ &lt; 0; items with DISP_SEQ 0 appear in neither
		/// this list nor LoadRptCol.
		/// </summary>
		public DataTable LoadRptHidenCol(string rptID,string DB)
		
		{ 
			string sql="Select i.ITEM_ID,ITEM_NAME,ITEM_CODE";
			sql+=",ASSOC_ATTRIBUTE,s.ITEM_SOURCE,s.SOURCE_TYPE";
			sql+=" from PC_RPT_ITEM i, PC_RPT_ITEM_SOURCE s";
			sql = sql + " where i.ITEM_ID=s.ITEM_ID(+) and RPT_ID='" + QuoteValue(rptID) + "' and DISP_SEQ<0";
			sql += " order by DISP_SEQ";
			return this.LoadDataBySQL(sql,DB);
		}

		/// <summary>
		/// Formats the stored unit SQL with positional placeholders {0} year, {1} report id, {2}
		/// organization id, {3} "0" when isYTGS and "1" otherwise; e.g. isYTGS false gives {3} = 1.
		/// ToUpper also uppercases literals inside the stored text. Returns null when the report
		/// has no usable GROUP_UNIT_ID source.
		/// </summary>
		public DataTable LoadRptGroupCol(string rptID,string year,string opcID,bool isYTGS,string DB)
		{
			string ljb="0";
			if(!isYTGS)
				ljb="1";
			string sql=LoadGroupUnitSource(rptID,DB).ToUpper();
			if(sql!=null&&sql!="")
				sql=string.Format(sql,QuoteValue(year),QuoteValue(rptID),QuoteValue(opcID),ljb);

			if(sql!=null&&sql.Length>0)
				return this.LoadDataBySQL(sql,DB);
			else
				return null;
		}
		
		/// <summary>
		/// Builds the same text as the five-parameter overload below; the trailing argument is not
		/// read.
		/// </summary>
		private string genRptGroupColSql(string rptID, string year, string opcID, bool isYTGS, string DB, string temp) 
		{
			string ljb = "0";
			if (!isYTGS)
				ljb = "1";
			string sql = LoadGroupUnitSource(rptID, DB).ToUpper();
			if (sql != null && sql != "")
				sql = string.Format(sql, QuoteValue(year), QuoteValue(rptID), QuoteValue(opcID), ljb);

			return sql;
		}

		/// <summary>
		/// Rewrites one SELECT according to the first table name found. For PC_RPT_UNIT_YEAR it
		/// fills {0} with the year, appends an ORG_ID filter unless isYTGS, then limits units to
		/// those defined for the report. Example: "... FROM PC_RPT_UNIT_YEAR WHERE YEAR='{0}'" with
		/// year 2020 and org A1 ends "... YEAR='2020' AND ORG_ID='A1' AND RPT_UNIT_ID in (...)".
		/// Appending needs the WHERE clause to end the text; the PC_RPT_GRP branch inserts after
		/// the first " WHERE " (+7 is its length), so it needs one.
		/// </summary>
		private string genGroupUnitSql(string sql,string rptID,string year,string opcID,bool isYTGS,string temp) 
		{
            string RESULT =sql;

			if(RESULT.IndexOf(" PC_RPT_UNIT_YEAR")>0) 
			{
				RESULT=string.Format(RESULT,QuoteValue(year));
				//机构
				if(!isYTGS) 
					RESULT=RESULT+(RESULT.IndexOf(" WHERE ")>0?" AND":" WHERE")+" ORG_ID='"+QuoteValue(opcID)+"'";
				
				//报表
				RESULT=RESULT+(RESULT.IndexOf(" WHERE ")>0?" AND":" WHERE")+" RPT_UNIT_ID in (SELECT RPT_UNIT_ID from PC_RPT_UNIT_DEFI where RPT_ID='"+QuoteValue(rptID)+"')";
			} 
			else if(RESULT.IndexOf(" PC_GROUP_UNIT_SOURCE")>0) 
			{
				//机构
				if(!isYTGS) 
					RESULT=RESULT+(RESULT.IndexOf(" WHERE")>0?" AND":" WHERE")+" POLICY_ID='"+QuoteValue(opcID)+"'";

			}
			else if(RESULT.IndexOf(" PC_RPT_GRP")>0)
			{
				//机构
				if(!isYTGS) 
					RESULT=RESULT.Insert(RESULT.IndexOf(" WHERE ")+7," ORG_ID='"+QuoteValue(opcID)+"' AND ");
			}
            return RESULT;
            }

		private string genRptGroupColSql(string rptID,string year,string opcID,bool isYTGS,string DB)
		{
			string ljb="0";
			if(!isYTGS)
				ljb="1";
			string sql=LoadGroupUnitSource(rptID,DB).ToUpper();
			if(sql!=null&&sql!="")
				sql=string.Format(sql,QuoteValue(year),QuoteValue(rptID),QuoteValue(opcID),ljb);

			return sql;
		}
		
		/// <summary>
		/// Same rewrite as the six-parameter form, except the PC_RPT_UNIT_YEAR branch adds no
		/// restriction to the report's defined units.
		/// </summary>
		private string genGroupUnitSql(string sql,string rptID,string year,string opcID,bool isYTGS) 
		{
			string RESULT =sql;

			if(RESULT.IndexOf(" PC_RPT_UNIT_YEAR")>0) 
			{
				RESULT=string.Format(RESULT,QuoteValue(year));
				//机构
				if(!isYTGS) 
					RESULT=RESULT+(RESULT.IndexOf(" WHERE ")>0?" AND":" WHERE")+" ORG_ID='"+QuoteValue(opcID)+"'";
			} 
			else if(RESULT.IndexOf(" PC_GROUP_UNIT_SOURCE")>0) 
			{
				//机构
				if(!isYTGS) 
					RESULT=RESULT+(RESULT.IndexOf(" WHERE")>0?" AND":" WHERE")+" POLICY_ID='"+QuoteValue(opcID)+"'";

			}
			else if(RESULT.IndexOf(" PC_RPT_GRP")>0)
			{
				//机构
				if(!isYTGS) 
					RESULT=RESULT.Insert(RESULT.IndexOf(" WHERE ")+7," ORG_ID='"+QuoteValue(opcID)+"' AND ");
			}
			return RESULT;
		}
		
		/// <summary>
		/// Loads the report's event rows for one date, filtered either by a single group unit or by
		/// the unit list.
		/// </summary>
		public DataTable LoadRptData(string rptID,string rptDate,string opcID,bool isYTGS,string DB)
		{
			bool HasGROUP_UNIT_ID=false;

			int i;
			string sql="";
			// A hidden column bound to GROUP_UNIT_ID means opcID is matched directly against each
			// event's GROUP_UNIT_ID.
			DataTable dt=LoadRptHidenCol(rptID,DB);
			if(dt!=null&&dt.Rows.Count>0) 
			{
				for(i=0;i<dt.Rows.Count;i++) 
				{
					if(dt.Rows[i]["ASSOC_ATTRIBUTE"].ToString().ToUpper()=="GROUP_UNIT_ID") 
					{
						HasGROUP_UNIT_ID=true;
						break;
					}
				}
			}
			// Without a case-type source, the IN list holds one fixed literal. Otherwise the
			// stored query is wrapped to select only CASE_TYPE_ID, so it must expose that column.
			string sqlCASE_TYPE_ID=LoadCaseTypeSource(rptID,DB);
			if(sqlCASE_TYPE_ID==null||sqlCASE_TYPE_ID.Length==0)
			{
				sqlCASE_TYPE_ID="'0000000000'";
			}
			else
			{
				sqlCASE_TYPE_ID="SELECT CASE_TYPE_ID from ("+sqlCASE_TYPE_ID+")";
			}

			if(HasGROUP_UNIT_ID)
			{
				// The empty SETEXT column gives the same column shape as the templates above.
				sql="Select PC_RPT_ITEM_EVENT.*,'' SETEXT from PC_RPT_ITEM_EVENT";
				sql=sql+" where RPT_ID='"+QuoteValue(rptID)+"'";
				sql=sql+" and EVENT_DATE='"+QuoteValue(rptDate)+"'";
				sql=sql+" and GROUP_UNIT_ID='"+QuoteValue(opcID)+"'";
				sql=sql+" and CASE_TYPE_ID in ("+sqlCASE_TYPE_ID+")";
				return this.LoadDataBySQL(sql,DB);
			}
			else
			{
				// The year is the first four characters of rptDate, so rptDate needs at least four
				// characters; e.g. "2021-06" gives "2021". The unit SQL must expose GROUP_UNIT_ID
				// and RPT_UNIT_SEQU for the join and ordering.
				string sqlUnit=genRptGroupColSql(rptID,rptDate.Substring(0,4),opcID,isYTGS,DB);

				sql="select da.*,'' SETEXT from PC_RPT_ITEM_EVENT da,("+sqlUnit+") dy";
				sql=sql+" where RPT_ID='"+QuoteValue(rptID)+"' and EVENT_DATE='"+QuoteValue(rptDate)+"'";
				sql=sql+" and CASE_TYPE_ID in ("+sqlCASE_TYPE_ID+")";
				sql+=" and dy.group_unit_id =  da.GROUP_UNIT_ID";
				sql+=" ORDER BY dy.RPT_UNIT_SEQU ";
				return this.LoadDataBySQL(sql,DB);
			}
		}
		
		public DataTable LoadRptData(string rptID,string rptDate)
		{
			return LoadRptData(rptID,rptDate,null);
		}
		
		/// <summary>
		/// Same case-type filtering as the five-parameter overload, but with no unit join and no
		/// ordering.
		/// </summary>
		public DataTable LoadRptData(string rptID,string rptDate,string DB)
		{
			string sqlCASE_TYPE_ID = LoadCaseTypeSource(rptID,DB);
			if(sqlCASE_TYPE_ID==null||sqlCASE_TYPE_ID.Length==0)
			{
				sqlCASE_TYPE_ID="'0000000000'";
			}
			else
			{
				sqlCASE_TYPE_ID="SELECT CASE_TYPE_ID from ("+sqlCASE_TYPE_ID+")";
			}
			string sql="Select * from PC_RPT_ITEM_EVENT";
			sql=sql+" where RPT_ID='"+QuoteValue(rptID)+"'";
			sql=sql+" and EVENT_DATE='"+QuoteValue(rptDate)+"'";
			sql=sql+" and CASE_TYPE_ID in ("+sqlCASE_TYPE_ID+")";
			return this.LoadDataBySQL(sql,DB);

		}
		public DataTable LoadRptData(string rptID,string rptDate,string opcID,bool isYTGS)
		{
			return this.LoadRptData(rptID,rptDate,opcID,isYTGS,null);
		}
		#endregion
		
		#region 事件分类列表
		public DataTable LoadRptCaseCol(string rptID)
		{
			return LoadRptCaseCol(rptID,null);
		}
		/// <summary>
		/// Only the first item tied to CASE_TYPE_ID is considered. Its stored SQL is run when
		/// SOURCE_TYPE trims to "1" and ITEM_SOURCE is non-empty; in every other case null is
		/// returned.
		/// </summary>
		public DataTable LoadRptCaseCol(string rptID,string DB)
		{ 
			string sql="";
			sql="Select i.ITEM_ID,ITEM_NAME,ASSOC_ATTRIBUTE,s.ITEM_SOURCE,s.SOURCE_TYPE";
			sql+=" from PC_RPT_ITEM i, PC_RPT_ITEM_SOURCE s";
			sql = sql + " where i.ITEM_ID=s.ITEM_ID(+) and RPT_ID='" + QuoteValue(rptID) + "' and ASSOC_ATTRIBUTE='CASE_TYPE_ID'";
			IDataReader reader=null;
			if(DB!=null&&DB=="Main")
				reader=OPC.Utility.DBAccess.ExecuteReader(Config.MainEDMConnStr,CommandType.Text,sql);
			else
				reader=OPC.Utility.DBAccess.ExecuteReader(Config.EDMConnStr,CommandType.Text,sql);
			if(reader!=null)
			{
				if(reader.Read())
				{
					sql="";
					if(reader["SOURCE_TYPE"]!=System.DBNull.Value
						&&reader["ITEM_SOURCE"]!=System.DBNull.Value
						&&reader["SOURCE_TYPE"].ToString()!=""
						&&reader["ITEM_SOURCE"].ToString()!=""
						&&reader["SOURCE_TYPE"].ToString().Trim()=="1"
						)
					{
						sql=reader["ITEM_SOURCE"].ToString();
						// The reader is closed before the stored query runs, so no open reader is
						// left behind by the second call.
						reader.Close();
						return this.LoadDataBySQL(sql,DB);
					}
				}
				reader.Close();
			}
			return null;
		}
		#endregion

		#region 单元列表
		public DataTable LoadRptGroupCol(string rptID)
		{
			return LoadRptGroupCol(rptID,null);
		}

		/// <summary>
		/// Runs the stored unit SQL as-is, without filling any {n} placeholders.
		/// </summary>
		public DataTable LoadRptGroupCol(string rptID,string DB)
		{
			string sql="";
			sql=LoadGroupUnitSource(rptID,DB);
			if(sql!=null&&sql.Length>0)
				return this.LoadDataBySQL(sql,DB);
			else
				return null;
		}

		public DataTable LoadRptGroupCol(string rptID,string year,string opcID,bool isYTGS)
		{
			return this.LoadRptGroupCol(rptID,year,opcID,isYTGS,null);
		}



		public DataTable LoadRptGroupCol1(string rptID,string year,string opcID,bool isYTGS,string DB)
		{
			string sql="";
			sql=LoadGroupUnitSource(rptID,DB).ToUpper();
			sql=sql.Replace("\r\n"," ");
			// Splits only at the first " UNION ". Unless isYTGS, the first half gets ORG_ID
			// appended and the second half gets it inserted after its first " WHERE ", so that
			// half must contain one. The halves are not passed through string.Format.
			if(sql.IndexOf(" UNION ")>0)
			{
				string sPre=sql.Substring(0,sql.IndexOf(" UNION "));
				string sAfter=sql.Substring(sql.IndexOf(" UNION ")+7);
				//机构
				if(!isYTGS) 
				{
					sPre=sPre+(sPre.IndexOf(" WHERE ")>0?" AND":" WHERE")+" ORG_ID='"+QuoteValue(opcID)+"'";
					sAfter=sAfter.Insert(sAfter.IndexOf(" WHERE ")+7," ORG_ID='"+QuoteValue(opcID)+"' AND ");
				}
				sql=sPre+" UNION "+sAfter;
			}
			else if(sql.IndexOf(" PC_RPT_UNIT_YEAR")>0)
			{
				sql=string.Format(sql,QuoteValue(year));
				//机构
				if(!isYTGS) 
					sql=sql+(sql.IndexOf(" WHERE ")>0?" AND":" WHERE")+" ORG_ID='"+QuoteValue(opcID)+"'";
				
				//报表
				sql=sql+(sql.IndexOf(" WHERE ")>0?" AND":" WHERE")+" RPT_UNIT_ID in (SELECT RPT_UNIT_ID from PC_RPT_UNIT_DEFI where RPT_ID='"+QuoteValue(rptID)+"')";
			}
			else if(sql.IndexOf(" PC_GROUP_UNIT_SOURCE")>0)
			{
				//机构
				if(!isYTGS) 
					sql=sql+" AND POLICY_ID='"+QuoteValue(opcID)+"'";
			}
			else if(sql.IndexOf(" PC_RPT_GRP")>0)
			{
				//机构
				if(!isYTGS) 
					sql=sql.Insert(sql.IndexOf(" WHERE ")+7," ORG_ID='"+QuoteValue(opcID)+"' AND ");
			}
			
			if(sql!=null&&sql.Length>0)
				return this.LoadDataBySQL(sql,DB);
			else
				return null;
		}

        /// <summary>
        /// Splits on every " UNION " and rewrites each part with the five-parameter genGroupUnitSql
        /// before rejoining. For "A UNION B UNION C" the loop emits A and B, and C is handled after
        /// the loop.
        /// </summary>
        public DataTable LoadRptGroupCol_old(string rptID, string year, string opcID, bool isYTGS, string DB)
        {
            string sql = "";
            sql = LoadGroupUnitSource(rptID, DB).ToUpper();
            sql = sql.Replace("\r\n", " ");
            if (sql.IndexOf(" UNION ") > 0)
            {
                string sPre = "";
                string sAfter = sql;
                sql = "";
                while (sAfter.IndexOf(" UNION ") > 0)
                {
                    sPre = sAfter.Substring(0, sAfter.IndexOf(" UNION "));
                    sAfter = sAfter.Substring(sAfter.IndexOf(" UNION ") + 7);

                    sPre = genGroupUnitSql(sPre, rptID, year, opcID, isYTGS);
                    sql = sql + (sql.Length > 0 ? " UNION " : "") + sPre;
                }
                sPre = genGroupUnitSql(sAfter, rptID, year, opcID, isYTGS);
                sql = sql + (sql.Length > 0 ? " UNION " : "") + sPre;
            }
            else
            {
                sql = genGroupUnitSql(sql, rptID, year, opcID, isYTGS);
            }
            if (sql != null && sql.Length > 0)
                return this.LoadDataBySQL(sql, DB);
            else
                return null;
        }

		/// <summary>
		/// Returns the first GROUP_UNIT_ID item's stored SQL when SOURCE_TYPE trims to "1" and
		/// ITEM_SOURCE is non-empty, otherwise "", never null. CR and LF become spaces so later
		/// searches for " UNION " and " WHERE " match across line breaks.
		/// </summary>
		private string LoadGroupUnitSource(string rptID,string DB)
		{
			string sql="";
			sql="Select i.ITEM_ID,ITEM_NAME,ASSOC_ATTRIBUTE,s.ITEM_SOURCE,s.SOURCE_TYPE";
			sql+=" from PC_RPT_ITEM i, PC_RPT_ITEM_SOURCE s";
			sql = sql + " where i.ITEM_ID=s.ITEM_ID(+) and RPT_ID='" + QuoteValue(rptID) + "' and ASSOC_ATTRIBUTE='GROUP_UNIT_ID'";
			IDataReader reader=null;
			if(DB!=null&&DB=="Main")
				reader=OPC.Utility.DBAccess.ExecuteReader(Config.MainEDMConnStr,CommandType.Text,sql);
			else
				reader=OPC.Utility.DBAccess.ExecuteReader(Config.EDMConnStr,CommandType.Text,sql);
			sql="";
			if(reader!=null)
			{
				if(reader.Read())
				{
					if(reader["SOURCE_TYPE"]!=System.DBNull.Value
						&&reader["ITEM_SOURCE"]!=System.DBNull.Value
						&&reader["SOURCE_TYPE"].ToString()!=""
						&&reader["SOURCE_TYPE"].ToString().Trim()=="1" &&
						reader["ITEM_SOURCE"].ToString()!="")
						sql=reader["ITEM_SOURCE"].ToString();
				}
				reader.Close();
			}
			return sql.Replace("\r"," ").Replace("\n"," ");
		}

		/// <summary>
		/// Same lookup for the CASE_TYPE_ID item, but the text is returned with its line breaks
		/// unchanged.
		/// </summary>
		private string LoadCaseTypeSource(string rptID,string DB)
		{
			string sql="";
			sql="Select i.ITEM_ID,ITEM_NAME,ASSOC_ATTRIBUTE,s.ITEM_SOURCE,s.SOURCE_TYPE";
			sql+=" from PC_RPT_ITEM i, PC_RPT_ITEM_SOURCE s";
			sql = sql + " where i.ITEM_ID=s.ITEM_ID(+) and RPT_ID='" + QuoteValue(rptID) + "' and ASSOC_ATTRIBUTE='CASE_TYPE_ID'";
			IDataReader reader=null;
			if(DB!=null&&DB=="Main")
				reader=OPC.Utility.DBAccess.ExecuteReader(Config.MainEDMConnStr,CommandType.Text,sql);
			else
				reader=OPC.Utility.DBAccess.ExecuteReader(Config.EDMConnStr,CommandType.Text,sql);
			sql="";
			if(reader!=null)
			{
				if(reader.Read())
				{
					if(reader["SOURCE_TYPE"]!=System.DBNull.Value
						&&reader["ITEM_SOURCE"]!=System.DBNull.Value
						&&reader["SOURCE_TYPE"].ToString()!=""
						&&reader["SOURCE_TYPE"].ToString().Trim()=="1" &&
						reader["ITEM_SOURCE"].ToString()!="")
						sql=reader["ITEM_SOURCE"].ToString();
				}
				reader.Close();
			}
			return sql;
		}
		
		#endregion

		#region 取得单元参数
		public DataTable LoadOPC(string opcID)
		{
			return this.LoadOPC(opcID,null);
		}
		/// <summary>
		/// A known organization with a parent comes back as its own row. One without a parent (a
		/// root) is replaced by its direct children ordered by REPORT_SEQU_NUM, without the root
		/// row itself.
		/// </summary>
		public DataTable LoadOPC(string opcID,string DB)
		{
			string sql="Select ORG_ID, ORG_NAME, PARENT_ID";
			sql+=" from PC_ORGANIZATION_T";
			sql = sql + " where ORG_ID='" + QuoteValue(opcID) + "'";
			DataTable dt=this.LoadDataBySQL(sql,DB);
			if(dt!=null&&dt.Rows.Count>0)
			{
				if(dt.Rows[0]["PARENT_ID"]==null||dt.Rows[0]["PARENT_ID"].ToString()=="")
				{
					sql="Select ORG_ID, ORG_NAME, PARENT_ID";
					sql+=" from PC_ORGANIZATION_T";
					sql = sql + " where parent_id='" + QuoteValue(opcID) + "'";
					sql += " order by REPORT_SEQU_NUM";
					dt=this.LoadDataBySQL(sql,DB);
				}
			}
			return dt;
		}
		#endregion
		#region 通用数据库操作
		/// <summary>
		/// Doubles apostrophes so a value stays inside a single-quoted literal, e.g. O'Neil becomes
		/// O''Neil; null passes through and adds nothing when concatenated.
		/// </summary>
		private static string QuoteValue(string value)
		{
			if(value==null)
				return null;
			return value.Replace("'","''");
		}
		public DataTable LoadDataBySQL(string sql)
		{
			return OPC.Utility.DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,sql);
		}
		public int ExecuteNonQuery(string sql)
		{
			return OPC.Utility.DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.Text,sql);
		}
		
		/// <summary>
		/// Only the exact, case-sensitive string "Main" selects MainEDMConnStr; null or any other
		/// value uses EDMConnStr.
		/// </summary>
		public DataTable LoadDataBySQL(string sql,string DB)
		{
			if(DB!=null&&DB=="Main")
				return OPC.Utility.DBAccess.ExecuteDataTable(Config.MainEDMConnStr,CommandType.Text,sql);
			else
				return OPC.Utility.DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,sql);
		}
		public int ExecuteNonQuery(string sql,string DB)
		{
			if(DB!=null&&DB=="Main")
				return OPC.Utility.DBAccess.ExecuteNonQuery(Config.MainEDMConnStr,CommandType.Text,sql);
			else
				return OPC.Utility.DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.Text,sql);
		}
		public int ExcuteProcedure(string procedureName,OleDbParameter[] param,string DB)
		{
			if(DB!=null&&DB=="Main")
				return OPC.Utility.DBAccess.ExecuteNonQuery(Config.MainEDMConnStr,CommandType.StoredProcedure,procedureName,param);
			else
				return OPC.Utility.DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.StoredProcedure,procedureName,param);
		}
		/// <summary>
		/// The caller owns the returned reader and must close it, as LoadGroupUnitSource does.
		/// </summary>
		public IDataReader ExecuteReader(string sql,string DB)
		{
			if(DB!=null&&DB=="Main")
				return OPC.Utility.DBAccess.ExecuteReader(Config.MainEDMConnStr,CommandType.Text,sql);
			else
				return OPC.Utility.DBAccess.ExecuteReader(Config.EDMConnStr,CommandType.Text,sql);
		}
		#endregion

		#region 报表定义可以用的报表目录
		/// <summary>
		/// int.Parse throws on non-numeric level; level "3" keeps tree levels 1 and 2. CONNECT BY
		/// yields rows depth-first with parents before children, which the child scan relies on.
		/// Each row becomes a span with its children nested inside.
		/// </summary>
		public string loadQKDY2Str(string level,string DB)
		{
			//取所有的报表目录
			string sql="select rpt_grp_id qkID, rpt_grp_name qkName,rpt_grp_parent_id sjID,level qkLevel";
			sql+=" from pc_rpt_grp";
			sql+=" where level< "+int.Parse(level).ToString();
			sql+=" start with rpt_grp_parent_id is null connect by prior rpt_grp_id=rpt_grp_parent_id";
			DataTable dt=null;
			if(DB!=null&&DB=="Main")
				dt=OPC.Utility.DBAccess.ExecuteDataTable(Config.MainEDMConnStr,CommandType.Text,sql);
			else
				dt=OPC.Utility.DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,sql);
			int level_old=0;
			int iChilds=0;
			string szOutput="";
			for(int i=0;i<dt.Rows.Count;i++)
			{
				level_old=int.Parse(dt.Rows[i]["qkLevel"].ToString());
				szOutput+="<span ID='"+dt.Rows[i]["qkID"].ToString()+"'";
				szOutput+=" QKNAME='"+dt.Rows[i]["qkName"].ToString()+"'";
				szOutput+=" SJID='"+dt.Rows[i]["sjID"].ToString()+"'";
				szOutput+=" LEVEL="+dt.Rows[i]["qkLevel"].ToString();
				szOutput+=">";
				iChilds=loadChildQK2Str(level_old,dt,i+1,ref szOutput);
				// Skips the rows the child call already emitted, so each row appears once.
				i+=iChilds;
				szOutput+="";
				szOutput+="</span>";
			}
			return szOutput;
		}
		/// <summary>
		/// Scans from iStart, stopping at the first row whose level is not deeper than the parent.
		/// It emits only direct children (level + 1) and recurses for their subtrees, returning the
		/// rows consumed. For levels [1,2,3,2,1], the call for row 0 consumes three rows and row 4
		/// is left to the caller.
		/// </summary>
		private int loadChildQK2Str(int level,DataTable dt,int iStart,ref string szOutput)
		{
			//最多向下两级
			//先计算各层级下有多少单位
			int level_old=0;
			int i=0;
			for(i=iStart;i<dt.Rows.Count;i++)
			{
				level_old=int.Parse(dt.Rows[i]["qkLevel"].ToString());
				if(level>=level_old)
					break;
				if(level==level_old-1)
				{
					level_old=int.Parse(dt.Rows[i]["qkLevel"].ToString());
					szOutput+="<span ID='"+dt.Rows[i]["qkID"].ToString()+"'";
					szOutput+=" QKNAME='"+dt.Rows[i]["qkName"].ToString()+"'";
					szOutput+=" SJID='"+dt.Rows[i]["sjID"].ToString()+"'";
					szOutput+=" LEVEL="+dt.Rows[i]["qkLevel"].ToString();
					szOutput+=">";
					i+=loadChildQK2Str(level_old,dt,i+1,ref szOutput);

					szOutput+="</span>";
				}
			}
			return i-iStart;
		}

			
		
		
		/// <summary>
		/// Same traversal as loadQKDY2Str but builds QKDY elements under the document element,
		/// creating a "Result" root when the document is empty. Existing content is kept; null is
		/// returned when the query yields no table.
		/// </summary>
		public XmlDocument loadQKDY2Xml(string level,string DB,XmlDocument xDoc)
		{
			//取所有的报表目录
			string sql="select rpt_grp_id qkID, rpt_grp_name qkName,rpt_grp_parent_id sjID,level qkLevel";
			sql+=" from pc_rpt_grp";
			sql+=" where level< "+int.Parse(level).ToString();
			sql+=" start with rpt_grp_parent_id is null connect by prior rpt_grp_id=rpt_grp_parent_id";
			DataTable dt=null;
			if(DB!=null&&DB=="Main")
				dt=OPC.Utility.DBAccess.ExecuteDataTable(Config.MainEDMConnStr,CommandType.Text,sql);
			else
				dt=OPC.Utility.DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,sql);
			if(dt==null)
				return null;
			XmlElement xNode=null;
			XmlNode xRoot=xDoc.DocumentElement;
			if(xRoot==null)
				xRoot=xDoc.AppendChild(xDoc.CreateElement("Result"));
			int level_old=0;
			int iChilds=0;
			for(int i=0;i<dt.Rows.Count;i++)
			{
				level_old=int.Parse(dt.Rows[i]["qkLevel"].ToString());
				xNode=xDoc.CreateElement("QKDY");
				xRoot.AppendChild(xNode);
				xNode.SetAttribute("ID",dt.Rows[i]["qkID"].ToString());
				xNode.SetAttribute("NAME",dt.Rows[i]["qkName"].ToString());
				xNode.SetAttribute("SJID",dt.Rows[i]["sjID"].ToString());
				xNode.SetAttribute("LEVEL",level_old.ToString());
				iChilds=loadChildQK2(xDoc,xNode,level_old,dt,i+1);
				i+=iChilds;
			}
			return xDoc;
		}
		/// <summary>
		/// Mirrors loadChildQK2Str: stops at a row of equal or shallower level, appends only direct
		/// children, recurses into each, and returns the rows consumed so the caller can skip them.
		/// </summary>
		private int loadChildQK2(XmlDocument xDoc,XmlNode xNode,int level,DataTable dt,int iStart)
		{
			//最多向下两级
			//先计算各层级下有多少单位
			int level_old=0;
			int i=0;
			int iChilds=0;
			XmlElement xNodeNew=null;
			for(i=iStart;i<dt.Rows.Count;i++)
			{
				level_old=int.Parse(dt.Rows[i]["qkLevel"].ToString());
				if(level>=level_old)
					break;
				if(level==level_old-1)
				{
					level_old=int.Parse(dt.Rows[i]["qkLevel"].ToString());
					xNodeNew=xDoc.CreateElement("QKDY");
					xNode.AppendChild(xNodeNew);
					xNodeNew.SetAttribute("ID",dt.Rows[i]["qkID"].ToString());
					xNodeNew.SetAttribute("NAME",dt.Rows[i]["qkName"].ToString());
					xNodeNew.SetAttribute("SJID",dt.Rows[i]["sjID"].ToString());
					xNodeNew.SetAttribute("LEVEL",level_old.ToString());
					iChilds=loadChildQK2(xDoc,xNodeNew,level_old,dt,i+1);
					i+=iChilds;
				}
			}
			return i-iStart;
		}
		#endregion
	}
	#endregion
}
