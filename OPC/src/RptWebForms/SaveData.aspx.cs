/*
 * Runs a write request posted to the page and returns a plain-text result message. Page_Load reads
 * Db, SQL and RepId from the request, clears the response and passes the SQL text to GenOutPut.
 * GenOutPut runs that text as a statement, or, when it begins with "Procedure", parses it into a
 * stored-procedure call that is checked against the report's configured procedure. WriteLog2DB
 * records outcomes using the session user and the RepId that Page_Load stores in a field.
 */
using System;
using System.Data;
using System.Data.OleDb;

using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using OPC.Utility;

namespace OPC.RptWebForms
{
	public class SaveData : IPage
	{
		#region "参数"
		string	sql = null;		
		string	DB = null;
		string sRepId="";
		LoadData loadData = new LoadData() ;
		#endregion

		#region "Events"
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(Request["Db"] !=null)
				DB = Request["Db"].ToString() ;
			if(Request["SQL"] !=null)
				sql = Request["SQL"].ToString() ;
			if(Request["RepId"] !=null)
				sRepId = Request["RepId"].ToString() ;

			string sResult = "";
			
			Response.Clear();
			Response.ClearContent();
			Response.ClearHeaders();
		
			// Missing or empty SQL returns the parameter-error message without touching the
			// database.
			if(sql == null || sql.Length == 0) 
			{
				sResult = "参数错误";
			}
			else
			{
                sResult = GenOutPut(sql); 
			}	

			Response.Write(sResult);
		 
			// Ending the response here sends only the result string.
			Response.End();
		}
		#endregion
		#region "函数"
		private string GenOutPut(string sql)
		{
			string ReturnStr = "";
			int iResult = 0;
			// Any Db value other than "Main" is turned into null before it reaches LoadData.
			if(DB == null || DB !="Main") 
				DB = null;
			
			if(sql.StartsWith("Procedure") )
			{
				// The positions are fixed: 0 to 3 are inputs filled from the request text, and 4
				// (v_result) and 5 (v_message) are outputs read after the call.
				OleDbParameter[] prams = new OleDbParameter[6];
				for(int i=0;i<6;i++)
					prams[i] = new OleDbParameter();
				prams[0].ParameterName = "v_rpt_id";
				prams[0].DbType = System.Data.DbType.String ;
				prams[1].ParameterName = "v_org_id";
				prams[1].DbType = System.Data.DbType.String ;
				prams[1].Value =DBNull.Value ;
				prams[2].ParameterName = "v_case_type_id";
				prams[2].DbType = System.Data.DbType.String ;
				prams[2].Value =DBNull.Value ;
				prams[3].ParameterName = "v_time";
				prams[3].DbType = System.Data.DbType.String ;
				prams[4].ParameterName = "v_result";
				prams[4].DbType = System.Data.DbType.VarNumeric  ;
				prams[4].Direction = System.Data.ParameterDirection.Output ;
				prams[5].ParameterName = "v_message";
				prams[5].DbType = System.Data.DbType.String ;
				prams[5].Size = 1024 ;
				prams[5].Direction = System.Data.ParameterDirection.Output ;

                string sPROCEDUREName = null;

				// For "Procedure:P_X;RPT_ID:12;CASE_TYPE_ID:3", the first segment gives the name
				// P_X, prams[0] becomes "12" and prams[2] becomes "3". Unknown keys are ignored.
				string[] sArr = sql.Split(';');
				string[] arr = null;				
				for(int i=0;i<sArr.Length ; i++)
				{
					arr = sArr[i].Split(':');
					if(i==0 ) 
					{ 
						sPROCEDUREName = arr[1]; 
						continue;
					}
					
					switch (arr[0])
					{
						case "RPT_ID":
							prams[0].Value = arr[1] ;
							break;
						case "GROUP_UNIT_ID":
							prams[1].Value = arr[1] ;
							break;
						case "CASE_TYPE_ID":
							prams[2].Value = arr[1] ;
							break;
						case "EVENT_DATE":
							prams[3].Value = arr[1] ;
							break;
					}
				}
				try
				{
					// Only the procedure of the report (RPT_PROCEDURE, which Rpt_Input and Rpt_Verify give the page's script) is run.
					DataTable tblRpt = loadData.LoadRpt(Convert.ToString(prams[0].Value),DB);
					// The call goes ahead only if exactly one report row exists and its
					// RPT_PROCEDURE matches the parsed name after trimming. Otherwise it returns
					// with no log entry.
					if(tblRpt==null || tblRpt.Rows.Count!=1 || tblRpt.Rows[0]["RPT_PROCEDURE"].ToString().Trim()!=sPROCEDUREName.Trim())
						return "参数错误";
				    iResult = loadData.ExcuteProcedure(sPROCEDUREName,prams,DB) ;
					// A v_result of -1 means failure, with the reason in v_message. Any other
					// value is reported as the number of affected records.
					if(prams[4].Value.ToString() == "-1")
					{
						ReturnStr = "执行失败！错误："+ prams[5].Value.ToString()  ;
						iResult = -1;
					}
					else
					{
						ReturnStr = "执行成功！影响"+prams[4].Value.ToString() + "条纪录" ;
						iResult = 1;
					}
					WriteLog2DB(sql,DB,iResult);
				}
				catch(Exception ex)
				{
					ReturnStr =  "Error: " + ex.Message ;
				}
			}
			else
			{
				try
				{
					// The returned count is kept, but the message does not depend on it.
					iResult = loadData.ExecuteNonQuery(sql,DB);
					ReturnStr = "保存成功！";
					WriteLog2DB(sql,DB,1);
				}
				catch(Exception ex)
				{
					ReturnStr = "Error: " + ex.Message ;
					WriteLog2DB(sql,DB,-1);
				}
			}
			return ReturnStr ;
		}
		/// <summary>
		/// 写日志;
		/// </summary>
		public void WriteLog2DB(string Content, string DB,int iResult)
		{
			// The log always goes to the EDM connection, whatever Db was.
			string connStr = Config.EDMConnStr ;
			 
			// Falls back to "test" when the session holds no user ID.
			string usrID = "test";  
			if(Session["ixUser_userID"] != null)
				usrID = Session["ixUser_userID"].ToString();
			string strSQL = "Insert into PC_RPT_LOG (ORG_ID,USER_ID,USER_NAME,Excute_Time,Excute_SQL,EXCUTE_RESULT,REPID) " ;
			strSQL += " VALUES('" + Config.OPCID + "'" ;
			strSQL += ",'" + EscapeSql(usrID) + "'" ;
			strSQL += ",'" + EscapeSql(UserName) + "'" ;
			strSQL += ",sysdate" ;
			// The executed SQL is bound as a LongVarChar parameter, while the other values are
			// embedded as quoted literals.
			strSQL += ",:LogSql" ;
			strSQL += "," + iResult ;
			strSQL += ",'" + EscapeSql(sRepId) ;
			strSQL += "')" ;
            
			OleDbParameter[] prams = new OleDbParameter[1];
			OleDbParameter prm = new OleDbParameter("LogSql", OleDbType.LongVarChar);
			prm.Value = Content.Trim().Replace("'","''");
			prams[0] = prm;
			try
			{
				// Logging errors are swallowed, so they never change the page's result.
				DBAccess.ExecuteScalar(connStr,CommandType.Text,strSQL, prams);
			}
			catch
			{}
		}

		private static string EscapeSql(string value)
		{
			// Doubling single quotes keeps the value inside its literal. A null value passes
			// through unchanged.
			return value == null ? null : value.Replace("'", "''");
		}
		#endregion
		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			// InitializeComponent attaches Page_Load before the base class raises Init.
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion


	}
}
