/*
 * Code-behind for a monthly data page with two list boxes that move month-data codes between an
 * available list and a selected list. It runs the selected codes either as one batch through a
 * stored procedure or one by one through a verify call. The batch run binds parsed messages to
 * lbbResult in Panel1, and verification binds results to DGResult in Panel2. The two panels are
 * never shown together after a button press. Both actions read the selected item values and the
 * trimmed year-month text box, and share the reslutList field for their results.
 */
namespace OPC.WebForms
{
	using System;
	using System.Collections;
	using System.Data;
	using System.Data.OleDb;
	using System.Drawing;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using OPC.Entity;
	using OPC.Utility;

	/// <summary>
	///		 月验证数据
	/// </summary>
	public class OilField_MonthData_Verify : IPage
	{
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

		/// <summary>
		/// Set from the current user on every load; stays empty when Page_Load returns early.
		/// </summary>
		private string org_ID = "";

		private void Page_Load(object sender, System.EventArgs e)
		{
			//在此处放置用户代码以初始化页面
			UserInfo ui=new Config().GetCurUser();
			// A missing organisation only stops the load when an error was also reported; an empty
			// OrgID with no error is still copied.
			if(ui.OrgID=="" && ui.Error.Length>0)
				return;		
			org_ID=ui.OrgID;
			if (!Page.IsPostBack)
			{
				// Defaults to the current month as a four-digit year followed by a two-digit
				// month, and only on first load so a user's edit survives postbacks.
				tbYearMon.Text=DateTime.Now.ToString("yyyyMM");
				Panel2.Visible=false;
				Panel1.Visible=false;
			}
			// The client-side showBusy() runs on click, before the form posts back for the
			// possibly long batch run.
			btProcess.Attributes.Add("onclick","showBusy()");			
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
			this.btRemoveAll.Click += new System.EventHandler(this.btRemoveAll_Click);
			this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
			this.btRemove.Click += new System.EventHandler(this.btRemove_Click);
			this.btAddAll.Click += new System.EventHandler(this.btAddAll_Click);
			this.btProcess.Click+=new EventHandler(btnProcess_Click);
			this.btVeri.Click+=new EventHandler(btnVeri_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}

		/// <summary>
		/// 增加单个月处理的数据
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btAdd_Click(object sender, System.EventArgs e)
		{
			// Each pass moves the first selected item and removes it from the source, so
			// SelectedIndex moves to the next selected item until none are left.
			while(lbProcedures.SelectedIndex>=0)
			{
				//如果选择了多项，从头到尾循环查找
				lbSelectedProcedures.Items.Add(lbProcedures.SelectedItem);
				lbProcedures.Items.Remove(lbProcedures.SelectedItem);

			}
			// Moved items arrive still selected, so they are deselected one at a time; otherwise
			// they would stay highlighted in the target list.
			while(lbSelectedProcedures.SelectedIndex>=0)
			{
				(lbSelectedProcedures.SelectedItem).Selected=false;
			}
		}

		/// <summary>
		/// 移掉单个月处理的数据
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btRemove_Click(object sender, System.EventArgs e)
		{
			// Mirror of btAdd_Click: moves every selected item back to the available list, first
			// selected first.
			while(lbSelectedProcedures.SelectedIndex>=0)
			{
				lbProcedures.Items.Add(lbSelectedProcedures.SelectedItem);
				lbSelectedProcedures.Items.Remove(lbSelectedProcedures.SelectedItem);
			}
			// Clears the selection that the moved items carried over.
			while(lbProcedures.SelectedIndex>=0)
			{
				lbProcedures.SelectedItem.Selected=false;
			}

		}

		/// <summary>
		/// 添加全部月处理的数据
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btAddAll_Click(object sender, System.EventArgs e)
		{
			// Items are copied in one loop and removed in a second, because removing inside the
			// foreach would change the collection being enumerated.
			foreach(ListItem v in lbProcedures.Items)
			{
				lbSelectedProcedures.Items.Add(v);
			}
			// Removing index 0 repeatedly empties the list whatever its length.
			while(lbProcedures.Items.Count>0)
			{
				lbProcedures.Items.RemoveAt(0);
			}

		}

		/// <summary>
		/// 删除全部月处理的数据
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btRemoveAll_Click(object sender, System.EventArgs e)
		{
			// Same two-step copy-then-clear as btAddAll_Click, in the opposite direction.
			foreach(ListItem v in lbSelectedProcedures.Items)
			{
				lbProcedures.Items.Add(v);
			}
			while(lbSelectedProcedures.Items.Count>0)
			{
				lbSelectedProcedures.Items.RemoveAt(0);
			}

		}

		private void   btnProcess_Click(object sender, System.EventArgs e)
		{
			string func_org_id=org_ID;
			if(lbSelectedProcedures.Items.Count==0)
			{
				Utility.MessageBox.Show("请至少选择一个需要处理的月数据!");
				return;	
			}
			// Every value is prefixed with '|', so values "11" and "21" give "|11|21", with a
			// leading separator before the first code.
			string s_Selected_Procedures="";
			int i;
			for(i=0;i<lbSelectedProcedures.Items.Count;i++)
			{
				s_Selected_Procedures=s_Selected_Procedures+"|"+lbSelectedProcedures.Items[i].Value;			
			}
			System.Data.OleDb.OleDbParameter[] parameters=new OleDbParameter[4];
			for(int index=0 ;index<4;index++)
				parameters[index]=new OleDbParameter();

			parameters[0].ParameterName="Selected_Procedures";
			parameters[0].OleDbType=OleDbType.VarChar;
			parameters[0].Direction=ParameterDirection.Input;
			parameters[0].Value = s_Selected_Procedures;

			parameters[1].ParameterName="year_mon";
			parameters[1].OleDbType=OleDbType.VarChar;
			parameters[1].Direction=ParameterDirection.Input;
			parameters[1].Value = tbYearMon.Text.Trim() ;

			parameters[2].ParameterName="ORG_ID";
			parameters[2].OleDbType=OleDbType.VarChar;
			parameters[2].Direction=ParameterDirection.Input;
			parameters[2].Value = func_org_id;

			// Output-only parameter, up to 2000 wide characters, that returns the result messages
			// to be parsed by GetResult.
			parameters[3].ParameterName="exceptionStr";
			parameters[3].OleDbType=OleDbType.VarWChar;
			parameters[3].Direction=ParameterDirection.Output;
			parameters[3].Size=2000;
			parameters[3].Value="l";

			Panel2.Visible = false;
			Panel1.Visible = true;			
			try
			{
				OPC.Utility.DBAccess.ExecuteNonQuery(OPC.Utility.Config.EDMConnStr,CommandType.StoredProcedure,"EXECUTE_OF_SELECTEDPROCEDURES",parameters);

				// Null characters returned in the output buffer are stripped before parsing.
				string err = parameters[3].Value.ToString().Replace("\0","");
				lbbResult.DataSource=GetResult(err);
				lbbResult.DataBind();
				return;
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Shared by GetResult, which appends to it, and btnVeri_Click, which clears and refills
		/// it; GetResult itself never clears it.
		/// </summary>
		private ArrayList reslutList = new ArrayList();
		/// <summary>
		/// Splits the output text on '&amp;' into records and each record on '@' into fields in
		/// this order: error, message, table, organisation. For example, "E1@done@T1@A&amp;" yields
		/// one VerifyResult, and the empty piece after the last '&amp;' is skipped. A record with
		/// fewer than four fields throws on indexing, and the catch then returns only the records
		/// parsed before it.
		/// </summary>
		private ArrayList GetResult(string exceptionStrs)
		{
			OPC.Entity.VerifyResult nextResult=null;
			string[] stringss = exceptionStrs.Split('&');
			try
			{
				foreach (string ss in stringss)
				{
					if(ss.Trim() != "")
					{
						string[] stringssArray = ss.Split('@');

						string errorString="";//错误名
						string tableName="";//表名
						string orgShortName="";//机构
						string returnMessage="";//返回消息

						errorString = stringssArray[0].ToString();
						returnMessage = stringssArray[1].ToString();

						tableName = stringssArray[2].ToString();
						orgShortName = stringssArray[3].ToString();

						// The constructor takes the message first, so the field order differs from
						// the split order.
						nextResult=new OPC.Entity.VerifyResult(returnMessage,errorString,tableName,orgShortName);
						reslutList.Add(nextResult);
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
		/// 月数据验证
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnVeri_Click(object sender ,EventArgs e)
		{
			if(lbSelectedProcedures.Items.Count==0)
			{
				Utility.MessageBox.Show("请至少选择一个需要验证的月数据!");
				return;	
			}
			// Clearing first keeps results from an earlier run out of this verification.
			if(reslutList.Count>0)
				reslutList.Clear();
			for(int i=0;i<lbSelectedProcedures.Items.Count;i++)
			{
				// Each selected code is verified on its own with the trimmed year-month text.
				OPC.Entity.VerifyResult result=OPC.Entity.OilField_MonthData_Verify_BBL.verifyData(lbSelectedProcedures.Items[i].Value,tbYearMon.Text.Trim());
				// A null result, or one without a table name, is not added to the grid.
				if(result!=null && result.TableName.Length>0)
					reslutList.Add(result);
			}
			DGResult.DataSource=reslutList;
			DGResult.DataBind();

			Panel1.Visible = false;
			Panel2.Visible = true;			
		}

		/// <summary>
		/// Queries Oracle's user_procedures view for the named procedure; any row means it exists.
		/// </summary>
		private bool CheckProcedure()
		{
			string  sql=@"select object_name from user_procedures Where object_name = 'EXECUTE_SELECTEDPROCEDURES'";
			using(System.Data.OleDb.OleDbDataReader dr = OPC.Utility.DBAccess.ExecuteReader(OPC.Utility.Config.EDMConnStr,CommandType.Text,sql,null))
			{
				if(dr.HasRows)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}

		/// <summary>
		/// Runs the generated create-or-replace script on one connection inside a transaction,
		/// rolling back and rethrowing on any error.
		/// </summary>
		private void BuildProcedure()
		{
			string sql=BuildProcedureSQL();
			using(OleDbConnection conn = new OleDbConnection(OPC.Utility.Config.EDMConnStr))
			{
				conn.Open();
				using(OleDbTransaction tran = conn.BeginTransaction())
				{
					try
					{
						OPC.Utility.DBAccess.ExecuteNonQuery(tran,CommandType.Text,sql,null);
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

		/// <summary>
		/// Builds PL/SQL for a procedure that takes the '|'-separated codes, a year-month and an
		/// output message string. Each loop pass cuts the text before the first '|' as the current
		/// code and keeps the rest. For "|11|21" the codes are '' , '11', then '21', and the loop
		/// stops when no '|' remains. Each code is matched by CASE to one routine called with
		/// year_mon and two row counters. Each call has its own exception block, so one failing
		/// routine adds a red message and the loop goes on to the next code.
		/// </summary>
		private string BuildProcedureSQL()
		{
			System.Text.StringBuilder sb=new System.Text.StringBuilder();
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
			sb.Append("\t\t\tELSE  \n ");
			sb.Append("\t\t\tnull;  \n ");
			sb.Append("\t\tEnd Case; \n ");
			// A success message in HTML is appended only when procedure_name holds a real name.
			sb.Append("\t\t\tIf Trim(procedure_name)<>'0'  AND procedure_name<>' '  Then \n ");
			sb.Append("\t\t\t\texceptionStr := exceptionStr ||  ' 存储过程: 【'  || procedure_name || '】执行成功! <BR> '; \n ");
			sb.Append("\t\t\tEnd If; \n ");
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
