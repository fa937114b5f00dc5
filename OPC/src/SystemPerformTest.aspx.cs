/*
 * Runs a fixed, heavy Oracle report over an organization subtree as a load probe, shows it in a
 * DataGrid with the elapsed time, and records each run in PERFORM_TEST_LOG with user name, start
 * and end time and client IP. Page_Load does this work only outside the daytime window, and during
 * that window it hides the grid and timing label and shows a notice instead. Page_Load fills
 * user_Name from the TWUSER session entry, and BindData reads it when the grid's paging event
 * rebinds the grid to that user's log rows instead of the report. WriteAccesslog, WriteFile and
 * the byte-conversion helpers append formatted text blocks to a file, and none of the page's own
 * events call them.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Text;
using System.Data.OleDb;
using OPC.Utility;
using OPC.AppCode;
using OPC.Entity;

namespace OPC
{
	/// <summary>
	/// SystemPerformTest 的摘要说明。
	/// </summary>
	public class SystemPerformTest : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label lblHead;
		protected System.Web.UI.WebControls.DataGrid dg;
		/// <summary>
		/// Holds whichever result was bound last: the report from Page_Load, or the log rows from
		/// BindData.
		/// </summary>
		protected System.Data.DataTable dt;
		protected System.Web.UI.WebControls.Label lblMark;
        private string org_ID = "";
        private string orgids = "";
        /// <summary>
        /// Stays empty unless a TWUSER session entry exists; it is both the user name written to
        /// the log and the filter used in BindData.
        /// </summary>
        private string user_Name = "";

		private void Page_Load(object sender, System.EventArgs e)
		{
            // Taken before the user lookup and the query, so the elapsed time shown covers both.
            DateTime before = DateTime.Now;
			// 早上7点到下午3点不让刷新
            int hour = before.Hour;
			// The query runs only when the hour is below 7 or above 15. At 15:40, for example,
			// Hour is 15, which fails both tests, so the daytime notice is shown; at 16:00 the
			// query runs.
			if(hour <7 || hour>15){
				// 判断用户是否下线
				OPC.Utility.Config ycfg = new Config();
				OPC.Utility.UserInfo currUserInfo = ycfg.GetCurUser();

				// An empty OrgID together with a non-empty Error ends the request with nothing
				// bound or logged; an empty OrgID without an error still goes on.
				if(currUserInfo.OrgID == "" && currUserInfo.Error.Length > 0)
				{
					return;
				}
                org_ID = currUserInfo.OrgID;
                orgids = currUserInfo.TeamIDs;
                // The cast throws if the entry holds another type; a missing entry leaves
                // user_Name empty, and the log row is still written.
                if (Session["TWUSER"] != null)
                {
                    TWSBLogic.Entity.TWUser twUser = (TWSBLogic.Entity.TWUser)Session["TWUSER"];
                    user_Name = twUser.LoginUserName;
                }
			 
                // Rows come from org_tab, the level-30 units under a fixed root found by CONNECT
                // BY, outer-joined (+) to three per-unit aggregates so units without wells still
                // appear. all_well takes each well's latest status as the MAX of an 8-digit
                // yyyymmdd date prefixed to status_desc, falling back to eight zeros plus
                // well_purpose; SUBSTR(...,9,3) then takes the three characters after the date. A
                // value starting with '1' counts in yjscjs, 'Z1A' in yjbfjs, '3%' in sjscjs and
                // 'Z3A' in sjbfjs. prod and inj count daily rows (kjs), and rows with a non-null
                // prod_time (cljs), for one fixed day.
                string strSql = "SELECT org_tab.parent_id, " +
                "       CASE " +
                "         WHEN ROW_NUMBER() OVER(PARTITION BY org_tab.parent_id ORDER BY " +
                "                   org_tab.report_sequ_num) = 1 THEN  " +
                "          (SELECT y.org_name " +
                "             FROM pc_organization_t y " +
                "            WHERE y.org_id = org_tab.parent_id) " +
                "         ELSE  " +
                "          NULL " +
                "       END kmc, " +
                "       ROW_NUMBER() OVER(PARTITION BY org_tab.parent_id ORDER BY org_tab.report_sequ_num) num, " +
                "       org_tab.org_name dmc, " +
                "       org_tab.org_id org_id, " +
                "       zjs, " +
                "       nvl(all_well.yjscjs, 0) + nvl(all_well.sjscjs, 0) sczjs, " +
                "       nvl(all_well.yjbfjs, 0) + nvl(all_well.sjbfjs, 0) bfzjs, " +
                "       all_well.yjscjs yjscjs, " +
                "       all_well.yjbfjs yjbfjs, " +
                "       prod.kjs yjlrjs, " +
                "       prod.cljs yjcljs, " +
                "       CASE " +
                "         WHEN (prod.kjs - prod.cljs) = 0 THEN  " +
                "          '<font color=green><b>' || TO_CHAR((prod.kjs - prod.cljs)) || '</b></font>' " +
                "         ELSE  " +
                "          '<font color=red><b>' || TO_CHAR((prod.kjs - prod.cljs)) || '</b></font>' " +
                "       END yjwcl, " +
                "       all_well.sjscjs sjscjs, " +
                "       all_well.sjbfjs sjbfjs, " +
                "       inj.kjs sjlrjs, " +
                "       inj.cljs sjcljs, " +
                "       CASE " +
                "         WHEN inj.kjs - inj.cljs = 0 THEN  " +
                "          '<font color=green><b>' || TO_CHAR(inj.kjs - inj.cljs) || '</b></font>' " +
                "         ELSE  " +
                "          '<font color=red><b>' || TO_CHAR(inj.kjs - inj.cljs) || '</b></font>' " +
                "       END sjwcl " +
                "  FROM (SELECT org_id, COUNT(well_id) kjs, COUNT(prod_time) cljs " +
                "          FROM (SELECT i.org_id, h.well_id, h.prod_time " +
                "                  FROM pc_pro_well_vol_daily h, cd_well_source i " +
                "                 WHERE h.prod_date = TO_DATE('2007-07-01', 'yyyy-mm-dd') " +
                "                   AND i.org_id IN " +
                "                       (SELECT t.org_id " +
                "                          FROM pc_organization_t t " +
                "                         START WITH t.org_id = 'kg26dzQtDq' " +
                "                        CONNECT BY PRIOR t.org_id = t.parent_id) " +
                "                   AND h.well_id = i.well_id) " +
                "         GROUP BY org_id) prod, " +
                "       (SELECT a.org_id, " +
                "               COUNT(a.well_id) ZJS, " +
                "               COUNT(CASE " +
                "                       WHEN SUBSTR(NVL((SELECT MAX(To_Char(v.status_date, 'yyyymmdd') || v.status_desc) " +
                "                                         FROM cd_well_status_t v " +
                "                                        WHERE TO_CHAR(v.status_date, 'yyyy-mm-dd') <='2007-07-01' " +
                "                                          AND v.status_type = '01' " +
                "                                          AND v.well_id = a.well_id), " +
                "                                       '00000000' || a.well_purpose), " +
                "                                   9, " +
                "                                   3) LIKE '1%' THEN " +
                "                        a.well_id " +
                "                       ELSE " +
                "                        NULL " +
                "                     END) yjscjs, " +
                "               COUNT(CASE " +
                "                       WHEN SUBSTR(NVL((SELECT MAX(To_Char(v.status_date, 'yyyymmdd') || v.status_desc) " +
                "                                         FROM cd_well_status_t v " +
                "                                        WHERE TO_CHAR(v.status_date, 'yyyy-mm-dd') <='2007-07-01' " +
                "                                          AND v.status_type = '01' " +
                "                                          AND v.well_id = a.well_id), " +
                "                                       '00000000' || a.well_purpose), " +
                "                                   9, " +
                "                                   3) LIKE 'Z1A' THEN " +
                "                        a.well_id " +
                "                       ELSE " +
                "                        NULL " +
                "                     END) yjbfjs, " +
                "               COUNT(CASE " +
                "                       WHEN SUBSTR(NVL((SELECT MAX(To_Char(v.status_date, 'yyyymmdd') || v.status_desc) " +
                "                                         FROM cd_well_status_t v " +
                "                                        WHERE TO_CHAR(v.status_date, 'yyyy-mm-dd') <= '2007-07-01' " +
                "                                          AND v.status_type = '01' " +
                "                                          AND v.well_id = a.well_id), " +
                "                                       '00000000' || a.well_purpose), " +
                "                                   9, " +
                "                                   3) LIKE '3%' THEN " +
                "                        a.well_id " +
                "                       ELSE " +
                "                        NULL " +
                "                     END) sjscjs, " +
                "               COUNT(CASE " +
                "                       WHEN SUBSTR(NVL((SELECT MAX(To_Char(v.status_date, 'yyyymmdd') || v.status_desc) " +
                "                                         FROM cd_well_status_t v " +
                "                                        WHERE TO_CHAR(v.status_date, 'yyyy-mm-dd') <='2007-07-01' " +
                "                                          AND v.status_type = '01' " +
                "                                          AND v.well_id = a.well_id), " +
                "                                       '00000000' || a.well_purpose), " +
                "                                   9, " +
                "                                   3) LIKE 'Z3A' THEN " +
                "                        a.well_id " +
                "                       ELSE " +
                "                        NULL " +
                "                     END) sjbfjs " +
                "          FROM cd_well_source a " +
                "         WHERE a.org_id IN " +
                "               (SELECT t.org_id " +
                "                  FROM pc_organization_t t " +
                "                 START WITH t.org_id = 'kg26dzQtDq' " +
                "                CONNECT BY PRIOR t.org_id = t.parent_id) " +
                "         GROUP BY a.org_id) all_well, " +
                "       (SELECT org_id, COUNT(well_id) kjs, COUNT(prod_time) cljs " +
                "          FROM (SELECT i.org_id, h.well_id, h.prod_time " +
                "                  FROM pc_inj_well_vol_daily h, cd_well_source i " +
                "                 WHERE h.inj_date = TO_DATE('2007-07-01', 'yyyy-mm-dd') " +
                "                   AND i.org_id IN " +
                "                       (SELECT t.org_id " +
                "                          FROM pc_organization_t t " +
                "                         START WITH t.org_id = 'kg26dzQtDq' " +
                "                        CONNECT BY PRIOR t.org_id = t.parent_id) " +
                "                   AND h.well_id = i.well_id) " +
                "         GROUP BY org_id) inj, " +
                "       (SELECT * " +
                "          FROM pc_organization_t t " +
                "         WHERE org_level = 30 " +
                "         START WITH t.org_id = 'kg26dzQtDq' " +
                "        CONNECT BY PRIOR t.org_id = t.parent_id) org_tab " +
                " WHERE prod.org_id(+) = org_tab.org_id " +
                "   AND inj.org_id(+) = org_tab.org_id " +
                "   AND all_well.org_id(+) = org_tab.org_id " +
                " ORDER BY org_tab.report_sequ_num, 2" ;
                // kmc carries the parent name only on the first row of each parent (ROW_NUMBER = 1
                // by report_sequ_num), so the grid shows each group label once. yjwcl and sjwcl
                // are kjs minus cljs wrapped in HTML, green when zero and red otherwise; 12 rows
                // with 10 timed, for example, gives a red 2.
                dt = DBAccess.ExecuteDataTable(Config.EDMConnStr, System.Data.CommandType.Text, strSql, null);
                
                // Taken after the query but before binding, so binding time is counted neither in
                // the label nor in SQL_END.
                DateTime after = DateTime.Now;
                dg.DataSource = dt;
                dg.DataBind();

                // TimeSpan.ToString gives the hh:mm:ss form with fractional seconds, so a 3.25
                // second run shows as 00:00:03.2500000.
                TimeSpan diff = after - before;
                lblMark.Text = "用时：" + diff.ToString();
               
                // A request carrying a Via header takes the X-Forwarded-For value, which may list
                // several addresses, and falls back to REMOTE_ADDR when that header is absent;
                // other requests use REMOTE_ADDR directly.
                string ip = "";
                // 客户端是否使用代理服务器
                if (Request.ServerVariables["HTTP_VIA"] != null)
                {
                    //获取代理服务器客户端的真实IP地址 
                    ip = Request.ServerVariables["HTTP_X_FORWARDED_FOR"] ?? Request.ServerVariables["REMOTE_ADDR"];
                }
                else
                {
                    //获取客户端的真实IP地址 
                    ip = Request.ServerVariables["REMOTE_ADDR"].ToString();
                }

                // OleDb binds ? placeholders by position, not by parameter name, so the array
                // below must keep the order user, start, end, IP.
                string strSql2 = "insert into PERFORM_TEST_LOG(USER_NAME,LOGIN_TIME,LOGOUT_TIME,SQL_START,SQL_END,IP)" +
                    "values (?,'','',to_date(?,'yyyy-mm-dd hh24:mi:ss'),to_date(?,'yyyy-mm-dd hh24:mi:ss'),?)";
                OleDbParameter[] parms = new OleDbParameter[] {
                    new OleDbParameter("USER_NAME", user_Name),
                    new OleDbParameter("SQL_START", before.ToString()),
                    new OleDbParameter("SQL_END", after.ToString()),
                    new OleDbParameter("IP", ip)
                };
                using (OleDbConnection conn = new OleDbConnection(Config.EDMConnStr))
                {
                    conn.Open();
                    using (OleDbTransaction tran = conn.BeginTransaction())
                    {
                        // The single insert runs in its own connection and transaction; any error
                        // rolls it back and is rethrown, so the page fails after the grid has
                        // already been bound.
                        try
                        {
                            DBAccess.ExecuteNonQuery(tran, CommandType.Text, strSql2, parms);

                            tran.Commit();
                        }
                        catch
                        {
                            tran.Rollback();
                            throw;
                        }
                    }
                }
            }
			else
			{
				// 白天提示现在正在进行系统性能测试
				lblHead.Text = "现在正在进行系统性能测试，不用关闭此页面，谢谢合作！";
				// Hiding both controls leaves only the notice visible during the daytime window.
				dg.Visible = false;
				lblMark.Visible = false;
			}
		}

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// InitializeComponent attaches the Load and paging handlers during Init, so they are in
		/// place before those events fire.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
            InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.dg.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.dg_PageIndexChanged);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
		
		/// <summary>
		/// 绑定报表数据
		/// </summary>
		private void BindData()
		{
			string strSql;
			// Lists this user's log rows newest first; the double space in each to_char mask also
			// appears in the formatted text.
			strSql="select user_name,to_char(login_time,'yyyy-mm-dd  hh24:mi:ss') login_time,to_char(logout_time,'yyyy-mm-dd  hh24:mi:ss') logout_time,to_char(sql_start,'yyyy-mm-dd  hh24:mi:ss') sql_start,to_char(sql_end,'yyyy-mm-dd  hh24:mi:ss')sql_end,ip from PERFORM_TEST_LOG  where user_name=? order by sql_start desc ";
			// user_Name is set by Page_Load of the same request, which runs before the paging
			// event, and only in the off-hours branch when a TWUSER session entry exists.
			OleDbParameter[] parms = new OleDbParameter[] { new OleDbParameter("USER_NAME", user_Name) };

			dt = DBAccess.ExecuteDataTable(Config.EDMConnStr,System.Data.CommandType.Text,strSql,parms);

			dg.DataSource=dt;
			dg.DataBind();
		}

		/// <summary>
		/// Builds one framed text block holding the optional sExtend, the write time, the client IP
		/// and commandText, then appends it to filePath through WriteFile.
		/// </summary>
		public void WriteAccesslog(string filePath,string commandText,string sExtend)
		{
            string ip = "";
            // 客户端是否使用代理服务器
            if (Request.ServerVariables["HTTP_VIA"] != null)
            {
                //获取代理服务器客户端的真实IP地址 
                ip = Request.ServerVariables["HTTP_X_FORWARDED_FOR"].ToString();
            }
            else
            {
                //获取客户端的真实IP地址 
                ip = Request.ServerVariables["REMOTE_ADDR"].ToString();
            }

			StringBuilder sb = new StringBuilder();

			sb.Append("\r\n");
			sb.Append("/*%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%*/\r\n");

			// 追加额外信息,主要用来区分请求的页面
			if (sExtend!=null && sExtend.Length>0)
			{
				// sExtend is written only when it is non-null and non-empty; otherwise the block
				// goes straight from the top frame to the dashed line.
				sb.Append(sExtend + "\r\n");
			}

			sb.Append("/*-------------------------------------------------------------------------------*/\r\n");
			// ToLongTimeString follows the server culture and carries no date.
			sb.Append("写纪录时间： 〔" + DateTime.Now.ToLongTimeString() + "〕\r\n");
			sb.Append("/*-------------------------------------------------------------------------------*/\r\n");
			sb.Append("\r\n");
			sb.Append("访问信息:\r\n");
			 
			sb.Append (("访问用户IP:" + ip + "\r\n"));
			 
			sb.Append(commandText + "\r\n");
			sb.Append("/*===============================================================================*/\r\n");
			sb.Append("\r\n");

			// WriteFile swallows every error, so a failed append never reaches the caller.
			WriteFile(filePath,sb.ToString(),0);
		}

		/// <summary>
		/// 把字符串转为Ascii字节数组
		/// </summary>
		/// <param name="s"></param>
		/// <returns></returns>
		private static byte[] StrToAsciiArr(string s)
		{
			// StrToAscii gives UTF-16 bytes, which Encoding.Convert re-encodes into the system
			// ANSI code page; characters that code page cannot hold become a replacement character
			// such as '?'.
			return Encoding.Convert(Encoding.Unicode,Encoding.Default,StrToAscii(s));
		}

		/// <summary> 
		/// 异步写完成回调方法
		/// </summary>
		/// <param name="result"></param>
		public static void WriteSync(IAsyncResult result)
		{
			// nothing
		}

		/// <summary>
		/// Returns UTF-16 little-endian bytes with no byte-order mark, two bytes per character for
		/// ordinary text, so "ab" gives four bytes.
		/// </summary>
		private static byte[] StrToAscii(string s) 
		{
			UnicodeEncoding e =new UnicodeEncoding();
			return e.GetBytes(s);
		}

		/// <summary>
		/// Appends sText as ANSI bytes. It opens or creates the file, moves the position to the
		/// current length, locks the existing range, and writes with BeginWrite before Flush and
		/// Close. Any exception closes the stream if it was opened and is then swallowed.
		/// </summary>
		private void WriteFile(string sPath,string sText,long lType)
		{
			FileStream fs = null;
			try
			{
				byte[] b = StrToAsciiArr(sText);

				// 打开文件
				fs =File.Open(sPath,FileMode.OpenOrCreate);
				// 移到文件尾
				fs.Seek(fs.Length,SeekOrigin.Begin);
				// 加锁
				fs.Lock(0,fs.Length);
				// 以异步方式写文件
				fs.BeginWrite(b,0,b.Length,new AsyncCallback(WriteSync),"write a record:");
				// flush
				fs.Flush();
				// 关闭文件
				fs.Close();
				
			}
			catch
			{
				if (fs!=null)
					fs.Close();
			}
		}

		private void dg_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			// Clearing EditItemIndex and setting CurrentPageIndex before BindData makes the rebind
			// show the requested page of log rows with no row in edit mode.
			this.dg.EditItemIndex = -1;
			dg.CurrentPageIndex = e.NewPageIndex;
			this.BindData();
		}
	}
}
