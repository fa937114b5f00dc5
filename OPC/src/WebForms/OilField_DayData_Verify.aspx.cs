/*
 * Lets a user move day-data procedure codes between two list boxes, then either run them through a
 * stored procedure or verify them one by one for a chosen date. Page_Load resolves the current
 * user's organization into org_ID, and SetButton enables both actions only for organization level
 * "0". Processing sends the selected codes as one '|'-joined string and parses the returned output
 * string into rows for lbbResult in Panel1. Verification asks the business layer for one result
 * per code and shows them in DGResult in Panel2. The remaining private methods check for, and
 * generate, an Oracle procedure that runs monthly procedures by code.
 */
namespace OPC.WebForms
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Collections;
	using System.Data.OleDb;
	using OPC.Utility;
	using OPC.Entity;
	using System.Text;

	/// <summary>
	///		OilField_DayData_Verify 的摘要说明。
	/// </summary>
	public class OilField_DayData_Verify : IPage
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
			this.btRemoveAll.Click += new System.EventHandler(this.btRemoveAll_Click);
			this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
			this.btRemove.Click += new System.EventHandler(this.btRemove_Click);
			this.btAddAll.Click += new System.EventHandler(this.btAddAll_Click);
			this.btProcess.Click += new System.EventHandler(this.btnProcess_Click);
			this.btVeri.Click += new System.EventHandler(this.btnVeri_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		protected System.Web.UI.WebControls.Label lblHead;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Button btAddAll;
		protected System.Web.UI.WebControls.Button btRemove;
		protected System.Web.UI.WebControls.Button btAdd;
		protected System.Web.UI.WebControls.ListBox lbSelectedProcedures;
		protected System.Web.UI.WebControls.ListBox lbProcedures;
		protected System.Web.UI.WebControls.Button btRemoveAll;
		protected System.Web.UI.WebControls.Label lbbSelectedProcdures;
		protected System.Web.UI.WebControls.Label lbbProcedures;
		protected System.Web.UI.WebControls.TextBox tbYearMon;
		protected System.Web.UI.WebControls.Button btProcess;
		protected System.Web.UI.WebControls.DataGrid DGResult;
		protected System.Web.UI.WebControls.Button btVeri;
		protected System.Web.UI.WebControls.Label lbbtext;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.Panel Panel2;
		protected System.Web.UI.WebControls.DataGrid lbbResult;
		protected System.Web.UI.WebControls.Label TOpcName;
		
		/// <summary>
		/// Set in Page_Load on every request and read by btnProcess_Click, which runs after Load in
		/// the page lifecycle.
		/// </summary>
		private string org_ID = ""; 
		/// <summary>
		/// A new page instance exists per request, so this list starts empty each time; GetResult
		/// and btnVeri_Click both fill it.
		/// </summary>
		ArrayList reslutList = new ArrayList();

		private void Page_Load(object sender, System.EventArgs e)
		{
			UserInfo ui = new Config().GetCurUser();
			// Returns only when no organization was found and an error was reported; org_ID then
			// stays empty and the buttons and client-side attributes are not set.
			if(ui.OrgID == "" && ui.Error.Length > 0) 
			{ 
				return;
			}
			else 
			{
				org_ID = ui.OrgID;
			}

			// Only the first request defaults the date to today and hides both result panels;
			// postbacks keep what the user entered.
			if(this.Page.IsPostBack != true)
			{ 
				tbYearMon.Text = System.DateTime.Now.ToString("yyyy-MM-dd");
				Panel2.Visible =false;
				Panel1.Visible =false;
			}
			String opcId = org_ID;
			SetButton(opcId);

			//验证过程会花费比较长的时间，过程中用户不能有别的操作
			btProcess.Attributes.Add("onclick","showBusy()");
				
			// The client-side calendar is given the 'yyyymmdd' format, while the default text
			// above uses dashes, so later code strips or passes them as each needs.
			tbYearMon.Attributes.Add("onclick",string.Format("showCalendar(this,this,'yyyymmdd','cn',0,1);"));
		}

		/// <summary>
		/// Looks up the organization's name and level by a parameterized query; with no matching
		/// row both stay empty, so the name label is blank and both action buttons end up disabled.
		/// </summary>
		private void SetButton(String sOpcId)
		{
			string sName = "";
			string sLevel = "";
			string strQuery = "SELECT ORG_NAME,ORG_LEVEL FROM pc_organization_t WHERE ORG_ID=?";
			OleDbParameter[] queryParameters = new OleDbParameter[1];
			queryParameters[0] = new OleDbParameter();
			queryParameters[0].ParameterName = "ORG_ID";
			queryParameters[0].OleDbType = OleDbType.VarChar;
			queryParameters[0].Direction = ParameterDirection.Input;
			queryParameters[0].Value = sOpcId;
			DataTable dt = DBAccess.ExecuteDataTable(Config.MainEDMConnStr,System.Data.CommandType.Text, strQuery, queryParameters);
			if (dt!=null && dt.Rows.Count>0)
			{
				sName = dt.Rows[0][0].ToString().Trim();
				sLevel = dt.Rows[0][1].ToString().Trim();
				
			}
			TOpcName.Text = sName;
			if(sLevel == "0")
			{
				btProcess.Enabled = true;
				btVeri.Enabled =true;
			}
			else
			{
				btProcess.Enabled = false;
				btVeri.Enabled =false;
			}

			
		}

		#region Event Handling
		/// <summary>
		/// Removing the selected item from the source makes SelectedIndex move to the next selected
		/// item or -1, so the first loop moves every selected item; the second loop clears
		/// selection on moved items, which arrive still selected.
		/// </summary>
		private void btAdd_Click(object sender, System.EventArgs e)
		{
			while(lbProcedures.SelectedIndex >= 0)
			{ 
				lbSelectedProcedures.Items.Add(lbProcedures.SelectedItem);
				lbProcedures.Items.Remove(lbProcedures.SelectedItem);
			}

			while(lbSelectedProcedures.SelectedIndex >= 0)
			{ 
				lbSelectedProcedures.SelectedItem.Selected = false;
			}
		}

		private void btRemove_Click(object sender, System.EventArgs e)
		{
			while(lbSelectedProcedures.SelectedIndex >= 0)
			{ 
				lbProcedures.Items.Add(lbSelectedProcedures.SelectedItem);
				lbSelectedProcedures.Items.Remove(lbSelectedProcedures.SelectedItem);
			}

			while(lbProcedures.SelectedIndex >= 0)
			{ 
				lbProcedures.SelectedItem.Selected = false;
			}
		}

		/// <summary>
		/// Items are copied first and removed in a separate loop because changing the collection
		/// inside the foreach would throw.
		/// </summary>
		private void btAddAll_Click(object sender, System.EventArgs e)
		{
			foreach(ListItem li in lbProcedures.Items) 
			{ 
				lbSelectedProcedures.Items.Add(li);
			}
			
			while(lbProcedures.Items.Count > 0)
			{ 
				lbProcedures.Items.RemoveAt(0);
			}
		}

		private void btRemoveAll_Click(object sender, System.EventArgs e)
		{
			foreach(ListItem li in lbSelectedProcedures.Items) 
			{ 
				lbProcedures.Items.Add(li);
			}
			
			while(lbSelectedProcedures.Items.Count > 0)
			{ 
				lbSelectedProcedures.Items.RemoveAt(0);
			}
		}

		/// <summary>
		/// Joins every item value in the selected list, not just highlighted ones, with a leading
		/// '|': values 11 and 21 give "|11|21".
		/// </summary>
		private void btnProcess_Click(object sender, System.EventArgs e)
		{
			String opcId = org_ID;

			if(lbSelectedProcedures.Items.Count == 0)
			{ 
				MessageBox.Show("请至少选择一个需要处理的日数据!");
				return;
			}

			string selectedProcedures = "";
			for(int i = 0; i < lbSelectedProcedures.Items.Count; i++)
			{ 
				selectedProcedures += "|" + lbSelectedProcedures.Items[i].Value;
			}

			OleDbParameter[] parameters = new OleDbParameter[4];
			for(int i = 0; i < 4; i++)
			{ 
				parameters[i] = new OleDbParameter();
			}

			parameters[0].ParameterName = "SELECTED_PROCEDURES";
			parameters[0].OleDbType = OleDbType.VarChar;
			parameters[0].Direction = ParameterDirection.Input;
			parameters[0].Value = selectedProcedures;

			parameters[1].ParameterName = "YEAR_MON";
			parameters[1].OleDbType = OleDbType.VarChar;
			parameters[1].Direction = ParameterDirection.Input;
			// The date goes without dashes, so "yyyy-MM-dd" text is passed as "yyyyMMdd".
			parameters[1].Value = tbYearMon.Text.Trim().Replace("-","");

			parameters[2].ParameterName = "ORG_ID";
			parameters[2].OleDbType = OleDbType.VarChar;
			parameters[2].Direction = ParameterDirection.Input;
			parameters[2].Value = opcId;

			// The output parameter needs a Size or the provider cannot return the string; 2000
			// characters is the most that will come back.
			parameters[3].ParameterName = "EXCEPTIONSTR";
			parameters[3].OleDbType = OleDbType.VarChar;
			parameters[3].Direction = ParameterDirection.Output;
			parameters[3].Size= 2000;

			//执行后存储过程后返回一个存储过程执行结果信息
			Panel2.Visible =false;
			Panel1.Visible =true;
			string exceptionStr = "";
			try
			{
				DBAccess.ExecuteNonQuery(Config.MainEDMConnStr, CommandType.StoredProcedure, "EXECUTE_PROCEDURES_DAILY", parameters);
				// NUL characters are stripped from the returned text before it is split into
				// result rows.
				exceptionStr = parameters[3].Value.ToString().Replace("\0","");
				lbbResult.DataSource = GetResult(exceptionStr);
				lbbResult.DataBind();
			}
			catch
			{ 
				throw;
			}
		}

		/// <summary>
		/// Splits the output on '&amp;' into records and each record on '@' into message, error
		/// code, procedure name and SQL, in that order. "m@c@p@s&amp;" yields one record, since the
		/// empty trailing piece is skipped. A record with fewer than four parts throws, and the
		/// catch then returns the records parsed so far.
		/// </summary>
		private System.Collections.ArrayList GetResult(string exceptionStrs)
		{
			VerifyResult vr = null;
			string[] resultInfoArrs = exceptionStrs.Split('&');
			try
			{
				foreach(string resultInfo in resultInfoArrs)
				{
					if(resultInfo.Trim()!="")
					{
						string[] infoArrs = resultInfo.Split('@');
				
						string exceptionStr ="";
						string procedureName ="";
						string sql ="";
						string errorCore ="";
						
						exceptionStr = infoArrs[0].ToString();
						errorCore = infoArrs[1].ToString();
						procedureName = infoArrs[2].ToString();
						sql = infoArrs[3].ToString();
						vr = new VerifyResult(errorCore,exceptionStr,procedureName,sql);
						reslutList.Add(vr);
					}
				}
				return reslutList;
			}
			catch
			{
				return reslutList;
			}
		}

		/// <summary>
		/// Clears earlier results, then verifies each selected code with the date text as typed,
		/// keeping only results that carry a table name.
		/// </summary>
		private void btnVeri_Click(object sender, System.EventArgs e)
		{
			if(lbSelectedProcedures.Items.Count == 0)
			{ 
				MessageBox.Show("请至少选择一个需要验证的月数据!");
				return;
			}
			if(reslutList.Count > 0)
				reslutList.Clear();
			for(int i=0;i<lbSelectedProcedures.Items.Count;i++)
			{
				VerifyResult tempInfo = OilField_MonthData_Verify_BBL.verifyDataDay(lbSelectedProcedures.Items[i].Value,tbYearMon.Text.Trim());
				if (tempInfo!=null && tempInfo.TableName.Length>0)
					reslutList.Add(tempInfo );
			}
			
			DGResult.DataSource =reslutList;
			DGResult.DataBind();

			Panel1.Visible =false;
			Panel2.Visible =true;

		}

		#endregion
			
		/// <summary>
		/// Reads the Oracle data dictionary through EDMConnStr and reports whether the current
		/// schema owns a procedure named EXECUTE_SELECTEDPROCEDURES.
		/// </summary>
		private bool CheckProcedure()
		{ 
			string sql = @"select object_name from user_procedures Where object_name = 'EXECUTE_SELECTEDPROCEDURES'";

			using(OleDbDataReader dr = DBAccess.ExecuteReader(Config.EDMConnStr, CommandType.Text, sql, null))
			{ 
				if(dr.HasRows)
					return true;
				else 
					return false;
			}
		}

		/// <summary>
		/// Runs the generated create-or-replace statement on its own connection inside a
		/// transaction, committing on success and rolling back and rethrowing on error.
		/// </summary>
		private void BuildProcedure()
		{ 
			string sql = BuildProcedureSQL();

			using(OleDbConnection cn = new OleDbConnection(Config.EDMConnStr))
			{ 
				cn.Open();
				using(OleDbTransaction tran = cn.BeginTransaction())
				{ 
					try
					{ 
						DBAccess.ExecuteNonQuery(tran, CommandType.Text, sql, null);
						tran.Commit();
					}
					catch
					{ 
						tran.Rollback();
						throw;
					}
				}//end using 
			}//end using
		}

		/// <summary>
		/// Builds PL/SQL text for a procedure that takes a '|'-separated code list and a
		/// year-month, runs the matching monthly procedure for each code and appends an HTML status
		/// line for each one to the output string.
		/// </summary>
		private string BuildProcedureSQL()
		{ 
			StringBuilder sb = new StringBuilder();
			sb.Append("create or replace procedure EXECUTE_SELECTEDPROCEDURES(Selected_Procedures in varchar2, year_mon in varchar2,exceptionStr out varchar2) is  \n");
			sb.Append("\ti integer; \n ");
			sb.Append("\tprocedure_Str varchar2(500); \n ");
			sb.Append("\tsubstr varchar2(100); \n ");
			sb.Append("\tprocedure_name varchar2(100); \n ");
			sb.Append("\tsuccess_inserted_rows integer; \n ");
			sb.Append("\tall_effected_rows integer; \n ");
			sb.Append("begin \n ");

			sb.Append("\tsuccess_inserted_rows := 0; \n ");
			sb.Append("\tall_effected_rows := 0; \n ");

			sb.Append("\ti := 1; \n ");
			sb.Append("\tprocedure_Str := Selected_Procedures; \n ");

			// Each pass cuts the text before the first '|' and keeps the rest. For "|11|21": the
			// first token is empty, then '11' leaves "21", then no '|' remains, so i is 0, '21' is
			// the last token and the loop ends.
			sb.Append("\tWHILE (i > 0) LOOP \n ");
			sb.Append("\t\tselect instr(procedure_Str,'|',1,1) into i from dual; \n ");
			sb.Append("\t\tif i > 0 then \n ");
			sb.Append("\t\t\tselect trim(substr(procedure_Str,1,i-1)) into substr from dual; \n ");
			sb.Append("\t\t\tselect trim(substr(procedure_Str,i+1,length(procedure_Str)-i)) into procedure_Str from dual; \n ");
			sb.Append("\t\tELSE \n ");
			sb.Append("\t\t\tsubstr\t:= trim(procedure_Str); \n ");
			sb.Append("\t\tEND if; \n ");

			sb.Append("\t\tBEGIN \n ");
			sb.Append("\t\tCase substr \n ");
			sb.Append("\t\t\tWhen '11' Then \t \n ");
			sb.Append("\t\t\t\tprocedure_name := '采出井关井分类统计月数据'; \n ");
			sb.Append("\t\t\t\tREPL_WELL_SHUT_CLASS_MON_UNIT(year_mon,success_inserted_rows,all_effected_rows); \n ");

			sb.Append("\t\t\tWhen '12'\tThen  \n ");
			sb.Append("\t\t\t\tprocedure_name := '注入井关井分类统计月数据'; \n ");
			sb.Append("\t\t\t\tREPL_INJ_WELL_SHUT_MON_UNIT(year_mon,success_inserted_rows,all_effected_rows); \n ");

			sb.Append("\t\t\tWhen '21' Then\t\n ");
			sb.Append("\t\t\t\tprocedure_name := '采出井措施效果月数据'; \n ");
			sb.Append("\t\t\t\tREPL_MEASURE_INC_MONTH_UNIT(year_mon,success_inserted_rows,all_effected_rows); \n ");

			sb.Append("\t\t\tWhen '22' Then  \n ");
			sb.Append("\t\t\t\tprocedure_name := '注入井措施效果月数据'; \n ");
			sb.Append("\t\t\t\tREPL_STIM_INJ_ENHANCE_MON_UNIT(year_mon,success_inserted_rows,all_effected_rows); \n ");

			sb.Append("\t\t\tWhen '31' Then  \n ");
			sb.Append("\t\t\t\tprocedure_name := '见水井含水分级统计月数据'; \n ");
			sb.Append("\t\t\t\tREPL_METWATER_WELL_GRADE_UNIT(year_mon,success_inserted_rows,all_effected_rows); \n ");

			sb.Append("\t\t\tWhen '42' Then  \n ");
			sb.Append("\t\t\t\tprocedure_name := '投转注井统计月数据'; \n ");
			sb.Append("\t\t\t\tREPL_NEWCONV_INJ_WELL_MON_UNIT(year_mon,success_inserted_rows,all_effected_rows); \n ");

			sb.Append("\t\t\tWhen '51' Then  \n ");
			sb.Append("\t\t\t\tprocedure_name := '新井产量月数据'; \n ");
			sb.Append("\t\t\t\tREPL_NEW_WELL_PROD_MON_UNIT(year_mon,success_inserted_rows,all_effected_rows);  \n ");
                      
			sb.Append("\t\t\tWhen '71' Then  \n ");
			sb.Append("\t\t\t\tprocedure_name := '不同采油方式月数据(区块)'; \n ");
			sb.Append("\t\t\t\tREPL_PRO_METHOD_MON_UNIT(year_mon,success_inserted_rows,all_effected_rows);  \n ");

			sb.Append("\t\t\tWhen '81' Then  \n ");
			sb.Append("\t\t\t\tprocedure_name := '报废井生产月数据(区块)'; \n ");
			sb.Append("\t\t\t\tREPL_PC_PRO_ABON_MON_UNIT(year_mon,success_inserted_rows,all_effected_rows);  \n ");

			sb.Append("\t\t\tWhen '91' Then  \n ");
			sb.Append("\t\t\t\tprocedure_name := '注入综合月数据(区块)'; \n ");
			sb.Append("\t\t\t\tREPL_PC_INJECTION_MONTHLY_UNIT(year_mon,success_inserted_rows,all_effected_rows);  \n ");

			sb.Append("\t\t\tWhen '110' Then  \n ");
			sb.Append("\t\t\t\tprocedure_name := '油田开发综合月数据(区块)'; \n ");
			sb.Append("\t\t\t\tREPL_PC_PRODUCT_MONTH_UNIT(year_mon,success_inserted_rows,all_effected_rows);  \n ");

			// Codes with no When branch fall to ELSE null, so no procedure runs for them.
			sb.Append("\t\t\tELSE  \n ");
			sb.Append("\t\t\tnull;  \n ");
			sb.Append("\t\tEnd Case; \n ");

			// A success line is appended only when procedure_name is set to something other than
			// '0' or a single blank.
			sb.Append("\t\t\tIf Trim(procedure_name)<>'0'  AND procedure_name<>' '  Then \n ");
			sb.Append("\t\t\t\texceptionStr := exceptionStr ||  ' 存储过程: 【'  || procedure_name || '】执行成功! <BR> '; \n ");
			sb.Append("\t\t\tEnd If; \n ");
			// Errors are caught per token inside the inner BEGIN, so one failing procedure adds a
			// red line and the loop goes on to the next code.
			sb.Append("\t\tEXCEPTION  \n ");
			sb.Append("\t\t\tWHEN Case_not_found THEN exceptionStr :=exceptionStr || '<font color=blue> 存储过程:【' || procedure_name || '】不存在!</font><BR>';  \n ");
			sb.Append("\t\t\tWHEN OTHERS THEN exceptionStr := exceptionStr || '<font color=red>存储过程:【' || procedure_name || '】执行出错!</font><BR> ';  \n ");
			sb.Append("\t\t\tnull;  \n ");
			sb.Append("\t\tEND; \n ");
			sb.Append("\tEND LOOP; \n ");
			sb.Append("end;");
			return sb.ToString();
		}

	}
}
