/*
 * Lets a user pick numbered monthly report jobs into a selected list and run them for one
 * year-month against an Oracle database. The four move handlers shift ListItem objects between
 * lbProcedures and lbSelectedProcedures, and single moves keep the target in ascending numeric
 * order. btExecute_Click checks the input, joins the selected values with '|' and calls
 * ExecuteProcedure. ExecuteProcedure creates the wrapper procedure EXECUTE_SELECTEDPROCEDURES only
 * when CheckProcedure finds it missing, then calls it in a transaction. The text the procedure
 * gathers in its output parameter is shown in lbResult.
 */
using System;
using System.Data ;
using System.Web ;
using System.Web.SessionState ;
using System.Web.UI ;
using System.Web.UI.WebControls ;
using System.Web.UI.HtmlControls ;
using System.Data.OleDb ;
using System.Text;

using OPC.Utility;
using OPC.AppCode;

namespace OPC
{
	/// <summary>
	/// Execute_EDM_WorkFlow 的摘要说明。
	/// </summary>
	public class Execute_EDM_WorkFlow : System.Web.UI.Page
	{
		//所在月
		protected System.Web.UI.WebControls.Label lbYearMon;
		//存储过程列表
		protected System.Web.UI.WebControls.ListBox lbProcedures;
		//已选择的存储过程列表
		protected System.Web.UI.WebControls.ListBox lbSelectedProcedures;
		//选择按钮
		protected System.Web.UI.WebControls.Button btAdd;
		//删除按钮
		protected System.Web.UI.WebControls.Button btRemove;
		//全选按钮
		protected System.Web.UI.WebControls.Button btAddAll;
		protected System.Web.UI.WebControls.Label lbbProcedures;
		protected System.Web.UI.WebControls.Label lbbSelectedProcdures;
		//全删按钮
		protected System.Web.UI.WebControls.Button btRemoveAll;
		//执行按钮
		protected System.Web.UI.WebControls.Button btExecute;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label lbbResult;
		//执行结果显示
		protected System.Web.UI.WebControls.Label lbResult;
		//标题
		protected System.Web.UI.WebControls.Label lbTitle;

		//执行月份
		protected System.Web.UI.WebControls.TextBox tbYearMon;

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// Wires the control event handlers through InitializeComponent before the base class runs
		/// its own initialisation.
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
			this.btRemoveAll.Click += new System.EventHandler(this.btRemoveAll_Click);
			this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
			this.btRemove.Click += new System.EventHandler(this.btRemove_Click);
			this.btAddAll.Click += new System.EventHandler(this.btAddAll_Click);
			this.btExecute.PreRender += new System.EventHandler(this.btExecute_PreRender);
			this.btExecute.Click += new System.EventHandler(this.btExecute_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		#region 页面事件
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Default month and title are set only on the first request, so a month the user typed
			// survives postbacks.
			if(!this.Page.IsPostBack)
			{
				// The six-digit yyyyMM form is what btExecute_Click parses and passes on as
				// year_mon.
				tbYearMon.Text = DateTime.Now.ToString("yyyyMM");
				lbTitle.Text=EdmFun.GetOrgName(Config.OPCID)+"月报数据处理";
			}			
		}
		#endregion

		#region 控件事件
		private void btAdd_Click(object sender, System.EventArgs e)
		{
			if(lbProcedures.SelectedItem != null)
			{
				ListItem li = lbProcedures.SelectedItem;
				//加入selected
				if(lbSelectedProcedures.Items.Count >0)
				{
					for(int i=0;i<lbSelectedProcedures.Items.Count;i++)
					{           
						// Item values must parse as integers, or int.Parse throws here. The item
						// goes before the first larger value. With selected values 11, 21, 31,
						// adding 22 inserts it at index 2, ahead of 31.
						if(int.Parse(li.Value) < int.Parse(lbSelectedProcedures.Items[i].Value))
						{
							lbSelectedProcedures.Items.Insert(i,li);
							break;
						}
					}
					// No larger value was found in the loop, so the item belongs at the end.
					if(!lbSelectedProcedures.Items.Contains(li))
					{
						lbSelectedProcedures.Items.Add(li);
					}

				}
				else
				{
					lbSelectedProcedures.Items.Add(li);
				}

				// The same ListItem object is now in both lists, so it is removed from the source
				// only after it has been placed in the target.
				lbProcedures.Items.Remove(li);
				// Clears the selection flag so the moved item does not arrive selected in the
				// other list.
				li.Selected = false;
			}
		}

		private void btRemove_Click(object sender, System.EventArgs e)
		{
			if(lbSelectedProcedures.SelectedItem != null)
			{
				ListItem li = lbSelectedProcedures.SelectedItem;
				//加入procedures
				if(lbProcedures.Items.Count >0)
				{
					// Mirrors btAdd_Click in the other direction: the item returns to its numeric
					// place among the available procedures.
					for(int i=0;i<lbProcedures.Items.Count;i++)
					{           
						if(int.Parse(li.Value) < int.Parse(lbProcedures.Items[i].Value))
						{
							lbProcedures.Items.Insert(i,li);
							break;
						}
					}
					if(!lbProcedures.Items.Contains(li))
					{
						lbProcedures.Items.Add(li);
					}
				}
				else
				{
					lbProcedures.Items.Add(li);
				}
				//从selected下删除
				lbSelectedProcedures.Items.Remove(li);
				li.Selected = false;
			}
		}

		private void btAddAll_Click(object sender, System.EventArgs e)
		{
			// Appends in the source's current order without numeric merging, so later single adds
			// position items by the first larger value they meet in the list as it stands.
			foreach (ListItem li in lbProcedures.Items)
			{
				li.Selected = false;
				lbSelectedProcedures.Items.Add(li);
			}
			// Removal happens after the foreach, because changing the collection while it is being
			// enumerated would throw. Deleting index 0 until the count reaches zero empties the
			// list.
			while(true)
			{
				if(lbProcedures.Items.Count <= 0)
				{
					break;
				}
				lbProcedures.Items.RemoveAt(0);
			}
		}

		private void btRemoveAll_Click(object sender, System.EventArgs e)
		{
			// Same two-phase copy-then-empty approach as btAddAll_Click, moving everything back to
			// the available list.
			foreach (ListItem li in lbSelectedProcedures.Items)
			{
				li.Selected = false;
				lbProcedures.Items.Add(li);
			}
			while(true)
			{
				if(lbSelectedProcedures.Items.Count <= 0)
				{
					break;
				}
				lbSelectedProcedures.Items.RemoveAt(0);
			}
		}

		private void btExecute_Click(object sender, System.EventArgs e)
		{
			if(lbSelectedProcedures.Items.Count ==0)
			{
				MessageBox.Show("请选择至少一个存储过程!");
				return;
			}
			try
			{
				// A non-numeric month makes int.Parse throw, which the outer catch reports as a
				// bad time. Only an upper limit of 999912 is checked here.
				if(int.Parse(tbYearMon.Text.Trim())>999912)
				{
					MessageBox.Show("请输入正确的时间!");
					return;
				}
				try
				{
					//构造procedure
					string selected_procedures="";
					foreach(ListItem li in lbSelectedProcedures.Items)
					{
						// Each value gets a leading '|'. For values 11 and 21 the string grows
						// from "" to "|11" to "|11|21".
						selected_procedures = selected_procedures+"|"+li.Value+"";
					}
					// Drops the first '|', turning "|11|21" into "11|21". The string is never
					// empty here because the list was checked to be non-empty.
					selected_procedures = selected_procedures.Remove(0,1);  
					this.ExecuteProcedure(selected_procedures,tbYearMon.Text.Trim());
				}
				catch(Exception ex)
				{
					// The exception message goes to the page's result label, and the alert gives
					// the generic text.
					lbResult.Text = ex.Message;
					MessageBox.Show("执行存储过程出错!请联系管理员!");
					// Errors from the execution are reported here and end the click.
					return;
				}
			}
			catch
			{
				MessageBox.Show("请输入正确的时间!");
				return;
			}
		}

		/// <summary>
		/// Runs on every request before rendering, so the confirmation text shows the month
		/// currently in the text box. The onclick returns what ConfirmExecute returns, and a false
		/// return cancels the button's submit in the browser.
		/// </summary>
		private void btExecute_PreRender(object sender, System.EventArgs e)
		{
			((System.Web.UI.WebControls.WebControl)this.btExecute).Attributes.Add("OnClick","return ConfirmExecute('确实要执行 "+EncodeJsString(tbYearMon.Text.Trim())+" 么?');");
		}

		private static string EncodeJsString(string value)
		{
			StringBuilder sb = new StringBuilder(value.Length);
			foreach(char c in value)
			{
				if(char.IsLetterOrDigit(c) || c == ' ')
					sb.Append(c);
				else
					sb.Append("\\u").Append(((int)c).ToString("x4"));
			}
			return sb.ToString();
		}
		#endregion

		#region 功能函数

		#region 验证procedure有效性
		private bool VerifyItemOrders()
		{
			return false ;
		}
		#endregion

		#region 执行存储过程
		/// <summary>
		/// 执行存储过程前构造存储过程,重置解析存储SQL语句
		/// </summary>
		private void ExecuteProcedure(string selected_procedures,string year_mon)
		{
			//构造procedure
			if(!this.CheckProcedure())
			{
				// The wrapper is created only when it is absent. An existing copy is never
				// replaced from here, so edits to BuildProcedureSQL reach the database only once
				// the old procedure is gone.
				this.BuildProcedure();
			}		
			//SQL
			string sSQL = "\"EXECUTE_SELECTEDPROCEDURES\"";		
			//参数
			OleDbParameter[] prams = {
										 new OleDbParameter("SELECTED_PROCEDURES",OleDbType.VarChar,4000),
										 new OleDbParameter("YEAR_MON",OleDbType.VarChar,100),
										 new OleDbParameter("EXCEPTIONSTR",OleDbType.VarChar,4000,ParameterDirection.Output,false,0,0,"",DataRowVersion.Current,null)
									 } ;
			// The parameters are kept in the same order as the wrapper's parameter list
			// (Selected_Procedures, year_mon, exceptionStr). The list string must fit the
			// 4000-character size given above.
			prams[0].Value =selected_procedures.Trim();
			prams[1].Value =year_mon.Trim();

			// The quoted name must match exactly in case. The unquoted name in the CREATE
			// statement is stored in upper case, which is what this quoted form uses.
			using (OleDbConnection conn = new OleDbConnection(Config.EDMConnStr))
			{
				conn.Open();
				using(OleDbTransaction tran = conn.BeginTransaction())
				{
					try
					{					
						// The PL/SQL traps errors per job code, so a failing job usually shows up
						// in the output text and this commit still runs. Only errors that escape
						// the wrapper reach the rollback.
						DBAccess.ExecuteNonQuery(tran,CommandType.StoredProcedure ,sSQL,prams);
						tran.Commit();
						// The output parameter is read after the call completes and holds the
						// success and error messages built up by the loop.
						lbResult.Text =prams[2].Value.ToString();
					}
					catch
					{
						// Rolls back, then rethrows so btExecute_Click's inner catch can report
						// the message.
						tran.Rollback();
						throw;
					}
				}
			}
		}

		#endregion

		#region 检验构造存储过程
		private bool CheckProcedure()
		{
			// user_procedures lists only objects owned by the connecting schema, so the check
			// looks for the wrapper in that schema alone.
			string sSQL = "select object_name from user_procedures Where object_name = 'EXECUTE_SELECTEDPROCEDURES'";
			using(OleDbDataReader dataReader = DBAccess.ExecuteReader (Config.EDMConnStr ,CommandType.Text, sSQL,null))
			{
				// Any returned row means the wrapper already exists.
				if(dataReader.HasRows )
					return true;
				else
					return false;
			}

		}
		/// <summary>
		/// 构造存储过程
		/// </summary>
		private void BuildProcedure()
		{			
            // The statement is a CREATE OR REPLACE PROCEDURE. Oracle commits DDL implicitly, so
            // the surrounding transaction cannot undo a successful create.
            string sSQL = BuildProcedureSQL();
            
			using ( OleDbConnection conn = new OleDbConnection(Config.EDMConnStr))
			{
				conn.Open();
				using(OleDbTransaction tran = conn.BeginTransaction())
				{
					try
					{					
						DBAccess.ExecuteNonQuery(tran,CommandType.Text ,sSQL,null);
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


        private string BuildProcedureSQL()
        {
              StringBuilder sSQL = new StringBuilder();
              // The first parameter is the '|'-separated code list, the second is the month, and
              // the third is the out parameter that collects the messages.
              sSQL.Append("create or replace procedure EXECUTE_SELECTEDPROCEDURES(Selected_Procedures in varchar2, year_mon in varchar2,exceptionStr out varchar2) is \n ");
              sSQL.Append("\ti integer; \n ");
              sSQL.Append("\tprocedure_Str varchar2(500); \n ");
              sSQL.Append("\tsubstr varchar2(100); \n ");
              sSQL.Append("\tprocedure_name varchar2(100); \n ");
              sSQL.Append("\tsuccess_inserted_rows integer; \n ");
              sSQL.Append("\tall_effected_rows integer; \n ");
              sSQL.Append("begin \n");
              sSQL.Append("\tsuccess_inserted_rows := 0; \n ");
              sSQL.Append("\tall_effected_rows := 0; \n ");
              sSQL.Append("\ti := 1; \n ");
              sSQL.Append("\tprocedure_Str := Selected_Procedures; \n ");
              // i starts at 1 so the loop runs at least once. It ends after the pass where no '|'
              // remains.
              sSQL.Append("\tWHILE (i > 0) LOOP \n ");
              // Takes the position of the first '|'. For "11|21", i = 3, the code becomes '11' and
              // the remainder '21'. On the next pass i = 0, so '21' is the last code handled.
              sSQL.Append("\t\tselect instr(procedure_Str,'|',1,1) into i from dual; \n ");
              sSQL.Append("\t\tif i > 0 then \n ");
              sSQL.Append("\t\t\tselect trim(substr(procedure_Str,1,i-1)) into substr from dual; \n ");
              sSQL.Append("\t\t\tselect trim(substr(procedure_Str,i+1,length(procedure_Str)-i)) into procedure_Str from dual; \n ");
              sSQL.Append("\t\tELSE \n ");
              sSQL.Append("\t\t\tsubstr\t:= trim(procedure_Str); \n ");
              sSQL.Append("\t\tEND if; \n ");
              // Each code runs inside its own BEGIN…EXCEPTION block, so an error in one code is
              // recorded and the loop goes on to the next.
              sSQL.Append("\t\tBEGIN \n ");
              // The case labels are compared as trimmed text, so list item values must match them
              // exactly, for example '11' or '110'. Each branch sets procedure_name first, so an
              // error message names the job that failed.
              sSQL.Append("\t\tCase substr \n ");
              sSQL.Append("\t\t\tWhen '11' Then \t----采出井关井分类统计月数据 \n ");
              sSQL.Append("\t\t\t\tprocedure_name := '采出井关井分类统计月数据'; \n ");
              // Every call for a code receives the same month and the two counters, which are
              // passed on from call to call and never reset inside the loop.
              sSQL.Append("\t\t\t\tREPL_WELL_SHUT_CLASS_MON_UNIT(year_mon,success_inserted_rows,all_effected_rows); \n ");
              sSQL.Append("\t\t\t\tREPL_WELL_SHUT_CLASS_MON_SUM(year_mon,success_inserted_rows,all_effected_rows); \n ");
              sSQL.Append("\t\t\tWhen '12'\tThen\t----注入井关井分类统计月数据 \n ");
              sSQL.Append("\t\t\t\tprocedure_name := '注入井关井分类统计月数据'; \n ");
              sSQL.Append("\t\t\t\tREPL_INJ_WELL_SHUT_MON_UNIT(year_mon,success_inserted_rows,all_effected_rows); \n ");
              sSQL.Append("\t\t\t\tREPL_INJ_WELL_SHUT_MON_SUM(year_mon,success_inserted_rows,all_effected_rows); \n ");
              sSQL.Append("\t\t\tWhen '21' Then\t----采出井措施效果月数据,采出井措施增产月数据 \n ");
              sSQL.Append("\t\t\t\tprocedure_name := '采出井措施效果月数据'; \n ");
              sSQL.Append("\t\t\t\tREPL_WELL_MEASURE_EFFECT_MONTH(year_mon,success_inserted_rows,all_effected_rows); \n ");
              sSQL.Append("\t\t\t\tREPL_MEASURE_INC_MONTH_UNIT(year_mon,success_inserted_rows,all_effected_rows); \n ");
              sSQL.Append("\t\t\t\tREPL_MEASURE_INC_MONTH_SUM(year_mon,success_inserted_rows,all_effected_rows); \n ");
              sSQL.Append("\t\t\tWhen '22' Then  ----注入井措施效果月数据,注入井措施增注月数据 \n ");
              sSQL.Append("\t\t\t\tprocedure_name := '注入井措施效果月数据'; \n ");
              sSQL.Append("\t\t\t\tREPL_INJ_WELL_STIM_EFFE_MON(year_mon,success_inserted_rows,all_effected_rows); \n ");
              sSQL.Append("\t\t\t\tREPL_STIM_INJ_ENHANCE_MON_UNIT(year_mon,success_inserted_rows,all_effected_rows); \n ");
              sSQL.Append("\t\t\t\tREPL_STIM_INJ_ENHANCE_MON_SUM(year_mon,success_inserted_rows,all_effected_rows); \n ");
              sSQL.Append("\t\t\tWhen '31' Then  ---见水井含水分级统计月数据 \n ");
              sSQL.Append("\t\t\t\tprocedure_name := '见水井含水分级统计月数据'; \n ");
              sSQL.Append("\t\t\t\tREPL_METWATER_WELL_GRADE_UNIT(year_mon,success_inserted_rows,all_effected_rows); \n ");
              sSQL.Append("\t\t\t\tREPL_METWATER_WELL_GRADE_SUM(year_mon,success_inserted_rows,all_effected_rows); \n ");
              sSQL.Append("\t\t\tWhen '41' Then  ---投转注井单井统计月数据 \n ");
              sSQL.Append("\t\t\t\tprocedure_name := '投转注井单井统计月数据'; \n ");
              sSQL.Append("\t\t\t\tREPL_PC_NEWCONV_INJ_WELL_MON(year_mon,success_inserted_rows,all_effected_rows); \n ");
              sSQL.Append("\t\t\tWhen '42' Then  ---投转注井统计月数据 \n ");
              sSQL.Append("\t\t\t\tprocedure_name := '投转注井统计月数据'; \n ");
              sSQL.Append("\t\t\t\tREPL_NEWCONV_INJ_WELL_MON_UNIT(year_mon,success_inserted_rows,all_effected_rows); \n ");
              sSQL.Append("\t\t\t\tREPL_NEWCONV_INJ_WELL_MON_SUM(year_mon,success_inserted_rows,all_effected_rows); \n ");
              sSQL.Append("\t\t\tWhen '51' Then  ---新井产量月数据 \n ");
              sSQL.Append("\t\t\t\tprocedure_name := '新井产量月数据'; \n ");
              sSQL.Append("\t\t\t\tREPL_NEW_WELL_PROD_MON_UNIT(year_mon,success_inserted_rows,all_effected_rows);  \n ");
              sSQL.Append("\t\t\t\tREPL_NEW_WELL_PROD_MON_SUM(year_mon,success_inserted_rows,all_effected_rows); \n ");
              sSQL.Append("\t\t\tWhen '61' Then  ---核实产量月数据 \n ");
              sSQL.Append("\t\t\t\tprocedure_name := '核实产量月数据'; \n ");
              sSQL.Append("\t\t\t\tREPL_PC_PROD_VERI_MON_SUM(year_mon,success_inserted_rows,all_effected_rows);  \n ");
              sSQL.Append("\t\t\t\tREPL_PC_PROD_VERI_MON_TSUM(year_mon,success_inserted_rows,all_effected_rows);  \n ");
              sSQL.Append("\t\t\tWhen '71' Then  ---不同采油方式月数据(区块) \n ");
              sSQL.Append("\t\t\t\tprocedure_name := '不同采油方式月数据(区块)'; \n ");
              sSQL.Append("\t\t\t\tREPL_PRO_METHOD_MON_UNIT(year_mon,success_inserted_rows,all_effected_rows);  \n ");
              sSQL.Append("\t\t\t\tREPL_PRO_METHOD_MON_SUM(year_mon,success_inserted_rows,all_effected_rows);  \n ");
              sSQL.Append("\t\t\tWhen '72' Then\t----不同采油方式月数据(组织) \n ");
              sSQL.Append("\t\t\t\tprocedure_name := '不同采油方式月数据(组织)'; \n ");
              sSQL.Append("\t\t\t\tREPL_PRO_METHOD_MON_TEAM(year_mon,success_inserted_rows,all_effected_rows);  \n ");
              sSQL.Append("\t\t\t\tREPL_PRO_METHOD_MON_TSUM(year_mon,success_inserted_rows,all_effected_rows);  \n ");
              sSQL.Append("\t\t\tWhen '81' Then  ---报废井生产月数据(区块) \n ");
              sSQL.Append("\t\t\t\tprocedure_name := '报废井生产月数据(区块)'; \n ");
              sSQL.Append("\t\t\t\tREPL_PC_PRO_ABON_MON_UNIT(year_mon,success_inserted_rows,all_effected_rows);  \n ");
              sSQL.Append("\t\t\t\tREPL_PC_PRO_ABON_MON_SUM(year_mon,success_inserted_rows,all_effected_rows);  \n ");
              sSQL.Append("\t\t\tWhen '82' Then\t----报废井生产月数据(组织) \n ");
              sSQL.Append("\t\t\t\tprocedure_name := '报废井生产月数据(组织)'; \n ");
              sSQL.Append("\t\t\t\tREPL_PC_PRO_ABON_MON_TEAM(year_mon,success_inserted_rows,all_effected_rows);  \n ");
              sSQL.Append("\t\t\t\tREPL_PC_PRO_ABON_MON_TSUM(year_mon,success_inserted_rows,all_effected_rows);  \n ");
              sSQL.Append("\t\t\tWhen '91' Then  ---注入综合月数据(区块) \n ");
              sSQL.Append("\t\t\t\tprocedure_name := '注入综合月数据(区块)'; \n ");
              sSQL.Append("\t\t\t\tREPL_PC_INJECTION_MONTHLY_UNIT(year_mon,success_inserted_rows,all_effected_rows);  \n ");
              sSQL.Append("\t\t\t\tREPL_PC_INJECTION_MONTHLY_SUM(year_mon,success_inserted_rows,all_effected_rows);  \n ");
              sSQL.Append("\t\t\tWhen '92' Then\t----注入综合月数据(组织) \n ");
              sSQL.Append("\t\t\t\tprocedure_name := '注入综合月数据(组织)'; \n ");
              sSQL.Append("\t\t\t\tREPL_PC_INJECTION_MONTHLY_TEAM(year_mon,success_inserted_rows,all_effected_rows);  \n ");
              sSQL.Append("\t\t\t\tREPL_PC_INJECTION_MONTHLY_TSUM(year_mon,success_inserted_rows,all_effected_rows);  \n ");
              sSQL.Append("\t\t\tWhen '110' Then  ---油田开发综合月数据(区块) \n ");
              sSQL.Append("\t\t\t\tprocedure_name := '油田开发综合月数据(区块)'; \n ");
              sSQL.Append("\t\t\t\tREPL_PC_PRODUCT_MONTH_UNIT(year_mon,success_inserted_rows,all_effected_rows);  \n ");
              sSQL.Append("\t\t\tWhen '130' Then\t----油田开发综合月数据(劈分) \n ");
              sSQL.Append("\t\t\t\tprocedure_name := '油田开发综合月数据(劈分)'; \n ");
              sSQL.Append("\t\t\t\trepl_pc_pro_month_unit_ASSIGN(year_mon,success_inserted_rows,all_effected_rows); \n ");
              sSQL.Append("\t\t\t\trepl_pc_pro_month_SUM_assign(year_mon,success_inserted_rows,all_effected_rows);  \n ");
              sSQL.Append("\t\tEnd Case; \n ");
              // Reached only when every call in the chosen branch finished without raising an
              // error. '<BR>' separates the messages when they are shown in lbResult.
              sSQL.Append("\t\t\texceptionStr := exceptionStr || ' 存储过程:' || procedure_name || '执行成功! <BR>&& '; \n ");
              sSQL.Append("\t\tEXCEPTION  \n ");
              // An unknown code replaces the text gathered so far with a not-found message instead
              // of appending to it.
              sSQL.Append("\t\t\tWHEN Case_not_found THEN exceptionStr := substr || ':不能发现存储过程!';  \n ");
              // Other errors are appended under the current procedure_name, and the loop continues
              // with the next code.
              sSQL.Append("\t\t\tWHEN OTHERS THEN exceptionStr := exceptionStr || ' 错误:存储过程' || procedure_name || '出错! && ';  \n ");
              sSQL.Append("\t\tEND; \n ");
              sSQL.Append("\tEND LOOP; \n ");
              sSQL.Append("end;");

              return sSQL.ToString();
        }
		#endregion


		#endregion
	}
}
