/*
 * Shows one procedure's day-data verification results for one date: the query string gives the
 * procedure ID and date, the business layer builds the SQL and returns the procedure's name, and
 * each row read becomes a VerifyResult bound to DGResult, with sTitle filled for the markup.
 */
namespace OPC.WebForms
{
	using System;
	using System.Data;
	using System.Data.OleDb;
	using System.Collections;
	using System.Web;
	using OPC.Entity;
	using OPC.Utility;
	using System.Web.UI.WebControls;

	/// <summary>
	///		OilField_DayData_Verify_Info 的摘要说明。
	/// </summary>
	public class OilField_DayData_Verify_Info : System.Web.UI.Page
	{
		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		protected System.Web.UI.WebControls.DataGrid DGResult;
		protected string sTitle = "";
		
		private void Page_Load(object sender, System.EventArgs e)
		{
			Response.Expires = 0;
			Response.Cache.SetCacheability(HttpCacheability.NoCache);

			ArrayList _resultList = new ArrayList();
			// Both query-string keys must be present; a missing one makes ToString throw before
			// any query runs.
			string procedureID = Page.Request.QueryString["procedureID"].ToString();
			string year_Mon = Page.Request.QueryString["yearMon"].ToString();

			string procedureName ="";
			string tableName ="";
			string items ="";
			string errorStr ="";
			string sql = OilField_MonthData_Verify_BBL.BuliderSqlDay(procedureID,year_Mon,ref procedureName);
			// The fragment starts with a comma, so it continues the column list that ends the
			// built statement, then sorts rows by O.REPORT_SEQU_NUM.
			sql += ", O.REPORT_SEQU_NUM  ORDER BY O.REPORT_SEQU_NUM ";

			sTitle = procedureName + "\u3000数据验证结果";
			
	
			using(OleDbDataReader dr = DBAccess.ExecuteReader(Config.MainEDMConnStr,CommandType.Text, sql, new OleDbParameter[0]))
			{ 
				if(dr.HasRows)
				{
					while(dr.Read())
					{
						// A row whose column 1 is null or empty keeps the values read from the
						// previous row, so it is added as a repeat of that row.
						if(dr[1]!=System.DBNull.Value && dr[1].ToString()!="")
						{
							tableName = dr[1].ToString();
							items =dr[2].ToString();
							errorStr = dr[4].ToString();
						}
						VerifyResult _reslut = new VerifyResult("",tableName,items,errorStr );
						_resultList.Add(_reslut);
					}
				}
			}
			DGResult.DataSource = _resultList;
			DGResult.DataBind();
		}


	}
}
