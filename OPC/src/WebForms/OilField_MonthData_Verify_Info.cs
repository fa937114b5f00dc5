/*
 * Shows the detailed verification rows for one procedure code and year-month taken from the query
 * string, bound to DGResult under a title built from the table name.
 */
namespace OPC.WebForms
{
	using System;
	using System.Data;
	using System.Data.OleDb;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using OPC.Entity;

	/// <summary>
	/// 再次验证数据详细信息
	/// </summary>
	public class OilField_MonthData_Verify_Info : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataGrid DGResult;
		protected string sTitle="";

		private void Page_Load(object sender, System.EventArgs e)
		{
			//在此处放置用户代码以初始化页面
			Response.Expires = 0; 
			// Disables browser and proxy caching so each request re-runs the query.
			Response.Cache.SetCacheability(HttpCacheability.NoCache);
			System.Collections.ArrayList  resultList=new System.Collections.ArrayList();
			// Both query-string values must be present, because ToString is called on them
			// directly.
			string procedureID=this.Page.Request.QueryString["procedureID"].ToString();
			string yearMon=this.Page.Request.QueryString["yearMon"].ToString();
			string tableName="";
	
			string TableName="";
			string ErrMsg="";
			string Sequence="";

			// BuliderSql returns the query and fills tableName through ref. The appended text
			// starts with a comma, so it extends the column list that ends the returned SQL and
			// then sorts by REPORT_SEQU_NUM.
			string sSQL=OilField_MonthData_Verify_BBL.BuliderSql(procedureID,yearMon,ref tableName);
			sSQL+=", O.REPORT_SEQU_NUM  ORDER BY O.REPORT_SEQU_NUM ";
			
			sTitle=tableName+"\u3000数据验证结果";			

			OleDbDataReader dr = null;
			try
			{
				dr =OPC.Utility.DBAccess.ExecuteReader(OPC.Utility.Config.MainEDMConnStr,CommandType.Text,sSQL,new OleDbParameter[0]);
				if(dr.HasRows)
				{
					while (dr.Read())
					{
						// A row with an empty column 1 reuses the table, message and sequence
						// values from the previous row.
						if (dr[1]!=System.DBNull.Value && dr[1].ToString() != "")
						{
							TableName = dr[1].ToString();
							ErrMsg = dr[2].ToString();
							Sequence = dr[4].ToString();
						}
	
						OPC.Entity.VerifyResult thisOne = new OPC.Entity.VerifyResult("",TableName, ErrMsg, Sequence);
						resultList.Add(thisOne);
					}
				}
			}			
			catch
			{
				throw;
			}
			finally
			{
				if(dr!=null)
					dr.Dispose();
			}
			DGResult.DataSource=resultList;
			DGResult.DataBind();
		}

		protected override void OnInit(EventArgs e)
		{
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			InitializeComponent();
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
	}
}
