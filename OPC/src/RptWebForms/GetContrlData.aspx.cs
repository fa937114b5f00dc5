/*
 * Runs the query given in the SQL request parameter and writes the rows back as plain delimited
 * text instead of a rendered page. Page_Load reads Db, OBJ, SQL and CURVALUE into fields, then
 * calls GenOutPut only when both OBJ and SQL are present; otherwise it writes the error message.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace OPC.RptWebForms
{
	/// <summary>
	/// GetContrlData 的摘要说明。
	/// </summary>
	public class GetContrlData : IPage
	{
		private string obj=null;
		private string sql=null;
		private string curValue=null;
		private string DB=null;

		private void Page_Load(object sender, System.EventArgs e)
		{

			if(Request["Db"]!=null)
			{
				DB=Request["Db"].ToString();//数据库
			}
			if(Request["OBJ"]!=null)
			{
				obj=Request["OBJ"].ToString();
			}
			if(Request["SQL"]!=null)
			{
				sql=Request["SQL"].ToString();
			}
			if(Request["CURVALUE"]!=null)
			{
				curValue=Request["CURVALUE"].ToString();
			}
			string xmlStr="";
			// Clearing first drops anything already buffered, so the client receives only the text
			// written below.
			Response.Clear();
			Response.ClearContent();
			Response.ClearHeaders();
			if(obj==null||sql==null)
			{
				xmlStr="参数错误";
				
			}
			else
			{
				xmlStr=GenOutPut(sql,curValue);
			}
			
			Response.Write(xmlStr);//返回消息
			Response.End();    
		}

		private string GenOutPut(string sql,string curVal)
		{
			string OutPut="";
	
			// Only the exact value "Main" is passed on; an absent or different value becomes null
			// before loading.
			if(DB==null||DB!="Main")
			{
				DB=null;
			}
			DataTable TableControl=new LoadData().LoadDataBySQL(sql,DB);


			//倒序循环，最后一项为选中项
			if(TableControl!=null && TableControl.Rows.Count>0 )
			{

				// Rows are walked from last to first, so the query's first row comes out last and
				// is the one flagged 1. Rows (a,A),(b,B) give "b|B|0^a|A|1".
				for(int i=TableControl.Rows.Count-1;i>-1;i--)
				{
					OutPut+=OutPut.Length>0?"^":"";
					
					OutPut+= TableControl.Rows[i][0].ToString();//value
					OutPut=OutPut+"|"+ TableControl.Rows[i][1].ToString();//text
					
					//then select
					if(i==0){
						OutPut+="|1";
					}else{
						
						OutPut+="|0";
					}
				}
			}
			else
			{
				// A null or empty result returns the same error text as missing parameters.
				OutPut="参数错误";
			}
			return OutPut; 
		}
		#region Web 窗体设计器生成的代码
		/// <summary>
		/// InitializeComponent attaches Page_Load to Load before base initialization runs.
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
