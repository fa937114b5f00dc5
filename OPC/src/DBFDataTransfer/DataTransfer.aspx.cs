/*
 * Web page that lists DBF files in a server folder taken from the DBF connection string, and lets
 * the user upload, delete, preview and import them. An import writes into three production tables.
 * Page_Load fills the drop-down on the first request, and upload and delete rebuild it with
 * GetInfoDDL. The 12-character table name taken from the selected file name drives both the
 * preview in BindDataGrid and the import in btDataTrans_Click. The import reads the DBF over ODBC
 * and writes through one OleDb transaction. BuildParams supplies the positional parameters, and
 * IsValidTableName checks each name before it is concatenated into a DBF query.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using System.Data.Odbc;
using System.Data.OleDb;
namespace OPC.DBFDataTransfer
{
	/// <summary>
	/// DataTransfer 的摘要说明。
	/// </summary>
	public class DataTransfer : IPage
	{
		protected System.Web.UI.WebControls.Button btDataTrans;
		protected System.Web.UI.WebControls.DropDownList ddlDBF;
		protected System.Web.UI.WebControls.Label lblHead;
		protected System.Web.UI.WebControls.Button btnDBFSearch;
		protected System.Web.UI.WebControls.DataGrid dg;
		protected System.Web.UI.WebControls.Button UploadButton;
		/// <summary>
		/// Filled by btDataTrans_Click during a single request; no other method reads dtOrg or
		/// dtDBF.
		/// </summary>
		DataTable dtOrg = null;
		DataTable dtDBF = null;
		/// <summary>
		/// Collects the HTML report of one import, which is written to the response only after the
		/// transaction commits.
		/// </summary>
		string strShowMessage = string.Empty;
		protected System.Web.UI.HtmlControls.HtmlGenericControl strStatus;
		protected System.Web.UI.WebControls.Button btnDeleteFile;
		protected System.Web.UI.WebControls.TextBox txtConfirmResult;

		#region Web 窗体设计器生成的代码

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Runs on every request, after IPage's PreLoad handler has set SessionSpace from the
			// user's workspace, so this fixed value replaces that one in the session.
			Session["SessionSpace"] = "A2OILFIELD";
			if(!this.IsPostBack)
			{	
				// Only the first request fills the list; postbacks keep its items through view
				// state, and the upload and delete handlers clear and refill it themselves.
				this.GetInfoDDL("*.DBF");
				this.BindDataGrid();
			}
			//给数据传输弹出提示窗口
			this.UploadButton.Attributes.Add("onclick", "return PopupConfirm('确定要上传么?');");
			// The attributes are added on every request so that both buttons ask before posting
			// back; a false return from PopupConfirm cancels the click.
			this.btnDeleteFile.Attributes.Add("onclick", "return PopupConfirm('确定要删除么?');");
		}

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
			this.UploadButton.Click += new System.EventHandler(this.UploadButton_Click);
			this.btnDBFSearch.Click += new System.EventHandler(this.btnDBFSearch_Click);
			this.btDataTrans.Click += new System.EventHandler(this.btDataTrans_Click);
			this.btnDeleteFile.Click += new System.EventHandler(this.btnDeleteFile_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		#region 数据迁移处理
		/// <summary>
		/// 单击传输按钮后处理的方法，实现数据迁移的功能
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btDataTrans_Click(object sender, System.EventArgs e)
		{
			// Hides the preview grid for this response so that only the import report is shown.
			dg.Visible=false;
		
			// The first 12 characters of the file name are taken as the DBF table name, so a
			// shorter name makes Substring throw. For example, four letters XXXX followed by
			// yyyymmdd and .DBF give the table name XXXXyyyymmdd.
			string dbfname = this.ddlDBF.SelectedItem.Text.Substring(0,12);
			if(!this.IsValidTableName(dbfname))
			{
				return;
			}

			// Characters 5 to 12 of the name are used as a yyyymmdd date and their first six as
			// the yyyymm month, so the file name itself decides which period is replaced.
			string ssrq =dbfname.Substring(4,8);//数据采集时间条件
			string ssy = ssrq.Substring(0, 6);//数据采集年月条件
			// These three deletes remove every row of this date or month that was tagged 'DBF' by
			// earlier imports. They share one transaction with the inserts of every unit below,
			// committed after the last unit, so a later failure puts those rows back.
			string sDelSQL1="delete Pc_Verify_Prod_Ten_Days a where effective_date=to_date(?,'yyyymmdd') and a.remarks='DBF'";
			string sDelSQL2="delete PC_OIL_PROD_DAILY c where  prod_date=to_date(?,'yyyymmdd') and c.create_user_id='DBF'";
			string sDelSQL3="delete pc_prod_plan_mon b where year_mon=? and b.remarks='DBF'";
			// Every write to the production database goes through this one connection and
			// transaction. The DBF read below sits inside the same try, so a failed read also
			// rolls back the bulk deletes.
			using(OleDbConnection cnn=new OleDbConnection(OPC.Utility.Config.EDMConnStr))
			{
				cnn.Open();
				using(OleDbTransaction trans=cnn.BeginTransaction())
				{
											
					try
					{
						
						//删除核实产量表中的数据
						OPC.Utility.DBAccess.ExecuteNonQuery(trans,CommandType.Text,sDelSQL1,this.BuildParams(ssrq));
						//删除井口产量表中的数据
						OPC.Utility.DBAccess.ExecuteNonQuery(trans,CommandType.Text,sDelSQL2,this.BuildParams(ssrq));
						//删除计划产量表中的数据
						OPC.Utility.DBAccess.ExecuteNonQuery(trans,CommandType.Text,sDelSQL3,this.BuildParams(ssy));
					


			// The name already passed IsValidTableName, so only letters, digits and underscores
			// are concatenated into this query.
			string strSQLAdapter = "select * from "+ dbfname;
			OdbcConnection conn=new OdbcConnection(OPC.Utility.Config.DBFConnStr);
			conn.Open();
			DataSet ds=new DataSet();
			OdbcDataAdapter objAdapter=new OdbcDataAdapter(strSQLAdapter,conn);		
			objAdapter.Fill(ds,dbfname);
			dtDBF=ds.Tables[dbfname];
			// The whole DBF table is loaded into memory, and count, taken before the connection
			// closes, bounds the inner loop.
			int count=dtDBF.Rows.Count;
			conn.Close();
			conn.Dispose();
			objAdapter.Dispose();

			// Ten-day period tag for the date, stored in the mark column of the verify table. For
			// example, day 15 gives 2.
			string Xun = markXun(ssrq);
			string intoCode = string.Empty;
			string lightCode = string.Empty;
			int temOil = 0;
			int agoOil = 0;
			int agoOutput = 0;
			string strShow = string.Empty;
			// Report header; one row is appended for each matched DBF row, and the table is closed
			// after the commit.
			this.strShowMessage = "<table style=\"Z-INDEX: 101; LEFT: 50px; POSITION: absolute; TOP: 120px\" cellSpacing=\"1\" bordercolor=#000000 border=1>"
				+ "<tr><td align=center colspan=4 height=20 valign=center style=\"font-size:Larger;FONT-FAMILY: 黑体;\">" + HttpUtility.HtmlEncode(dbfname) + "数据迁移情况报告</td></tr>"
				+ "<tr><td style=\"WIDTH: 60px;FONT-SIZE: 12px; BACKGROUND-COLOR: #AAAADD\">单位</td>"
				+ "<td style=\"WIDTH: 68px;FONT-SIZE: 12px; BACKGROUND-COLOR: #AAAADD\">核实产量</td>"
				+ "<td style=\"WIDTH: 68px;FONT-SIZE: 12px; BACKGROUND-COLOR: #AAAADD\">井口产量</td>"
				+ "<td style=\"WIDTH: 68px;FONT-SIZE: 12px; BACKGROUND-COLOR: #AAAADD\">计划产量</td></tr>";

			// Each row links a unit id to the alias used in column 0 of the DBF, and is_a2_running
			// chooses which tables receive that unit's data. This read uses its own connection,
			// outside the transaction.
			string cmdLN="select org_id,org_name_alias,is_a2_running from tmp_dq_org_link ";
			dtOrg=OPC.Utility.DBAccess.ExecuteDataTable(OPC.Utility.Config.EDMConnStr,CommandType.Text,cmdLN,null);
			int orgCount=dtOrg.Rows.Count;
			for(int i=0;i<orgCount;i++)
			{
				string orgId = dtOrg.Rows[i].ItemArray[0].ToString();
				string orgName=dtOrg.Rows[i].ItemArray[1].ToString();
				string isA2Run=dtOrg.Rows[i].ItemArray[2].ToString();
				// The number of product-type rows for the unit. 0 skips the unit, 1 means its
				// values are on the matched DBF row, and 2 or more means they are on the two rows
				// after it.
				int type = this.markProType(orgId);
				for(int j = 0; j < count; j++)
				{

					// Every DBF row whose first column equals the alias is processed, so an alias
					// listed twice is imported twice. The per-unit delete then removes the earlier
					// insert inside the same transaction, and the last match remains.
					if(dtDBF.Rows[j].ItemArray[0].ToString()==orgName)
					{
						Int32 intType = 0;
						Int32 intFlag = 0;
						Int32 intPlan = 0;
						if(type==0)
						{
							// The row is skipped after the message, but the loop goes on with the
							// other rows and the run can still commit.
							OPC.Utility.MessageBox.Show("单位映射关系中没有"+orgName+"的对应关系" );
							continue;
						}
						else if(type==1)
						{
							// Single-row layout: column 3 is the verified production, column 1
							// feeds the monthly plan, and column 2 becomes the daily wellhead
							// volume.
							intoCode = dtDBF.Rows[j].ItemArray[3].ToString();
							// int.Parse throws on blanks or decimals. That aborts the whole run
							// and rolls back the bulk deletes above with the units imported so far.
							temOil = int.Parse(dtDBF.Rows[j].ItemArray[1].ToString());
							agoOutput = int.Parse(dtDBF.Rows[j].ItemArray[2].ToString());
							agoOil = 0;
							lightCode = string.Empty;
						}
						else
						{
							// The j+1 and j+2 rows must exist, or indexing throws. In this layout,
							// agoOutput is reset to 0, as agoOil is in the single-row layout.
							agoOutput = 0;
							// Two-row layout: the next row holds the oil values and the row after
							// it the light-hydrocarbon values. Column 3 of each goes to the verify
							// table, and column 1 of each goes to the monthly plan.
							intoCode = dtDBF.Rows[j+1].ItemArray[3].ToString();
							lightCode = dtDBF.Rows[j+2].ItemArray[3].ToString();
							temOil = int.Parse(dtDBF.Rows[j+1].ItemArray[1].ToString());
							agoOil = int.Parse(dtDBF.Rows[j+2].ItemArray[1].ToString());
						}
						// Units running A2 get only the verify row, including the
						// light-hydrocarbon value. All other units also get the monthly plan and
						// the daily wellhead rows, but their verify row has no light-hydrocarbon
						// value.
						if(isA2Run=="1")
						{
							string sqlInsertVeriOutput="insert into Pc_Verify_Prod_Ten_Days (entity_id,entity_type,effective_date,veri_oil_prod,accept_light_hyd,mark,remarks) values (?,'1',to_date(?,'yyyymmdd'),?,?,?,'DBF')";
							// The parameters are built before lightCode is cleared, so the insert
							// keeps the value read from the DBF.
							OleDbParameter[] insertVeriParams = this.BuildParams(orgId, ssrq, intoCode, lightCode, Xun);
							string sqlDeleteVeriOutput="delete Pc_Verify_Prod_Ten_Days where  entity_id = ? AND entity_type = '1' AND effective_date = to_date(?,'yyyymmdd')";
							lightCode=string.Empty;
					
										//删除核实产量表中的数据
										OPC.Utility.DBAccess.ExecuteNonQuery(trans,CommandType.Text,sqlDeleteVeriOutput,this.BuildParams(orgId, ssrq));
										//向核实产量表中插入数据
										OPC.Utility.DBAccess.ExecuteNonQuery(trans,CommandType.Text,sqlInsertVeriOutput,insertVeriParams);
										
										// intPlan stays 0 in this branch, so the report row marks
										// only the verify column as done.
										intFlag++;
						
						}
						else
						{
							string sqlInsertVeriOutput="insert into Pc_Verify_Prod_Ten_Days (entity_id,entity_type,effective_date,veri_oil_prod,mark,remarks) values (?,'1',to_date(?,'yyyymmdd'),?,?,'DBF')";
							string sqlDeleteVeriOutput="delete Pc_Verify_Prod_Ten_Days where  entity_id = ? AND entity_type = '1' AND effective_date = to_date(?,'yyyymmdd')";
							// temOil and agoOil are ints, so the concatenation puts plain numbers
							// into the SQL. Each plan is the value times the number of days in the
							// month of ssrq; for example, 120 in a 30-day month gives 3600.
							string sqlInsertMonOutput="insert into pc_prod_plan_mon (entity_id,entity_type,driving_type_code,year_mon,plan_oil_prod_mon,plan_light_hyd_prod_mon,remarks) values (?,'1','000',?,"+temOil+"*to_number(to_char(last_day(to_date(?,'yyyymmdd')),'dd')),"+agoOil+"*to_number(to_char(last_day(to_date(?,'yyyymmdd')),'dd')),'DBF')";						
							string sqlDeleteMonOutput="delete pc_prod_plan_mon where  entity_id = ? AND entity_type = '1' AND driving_type_code = '000' AND year_mon = ?";
							// agoOutput becomes oil_prod_vol_mon for the date; in the two-row
							// layout it is 0.
							string sqlInsertDayOutput="insert into PC_OIL_PROD_DAILY (entity_id,entity_type,oil_prod_method,driving_type_code,prod_date,oil_prod_vol_mon,create_user_id) values (?,'1','1A','000',to_date(?,'yyyymmdd'),"+agoOutput+",'DBF')";
							string sqlDeleteDayOutput="delete PC_OIL_PROD_DAILY where  entity_id = ? AND entity_type = '1' AND oil_prod_method = '1A' AND driving_type_code = '000'" +
								" AND prod_date = to_date(?,'yyyymmdd')";
					
										//删除核实产量表中的数据
										OPC.Utility.DBAccess.ExecuteNonQuery(trans,CommandType.Text,sqlDeleteVeriOutput,this.BuildParams(orgId, ssrq));
										//向核实产量表中插入数据
										OPC.Utility.DBAccess.ExecuteNonQuery(trans,CommandType.Text,sqlInsertVeriOutput,this.BuildParams(orgId, ssrq, intoCode, Xun));
										//删除生产计划月表中的数据
										OPC.Utility.DBAccess.ExecuteNonQuery(trans,CommandType.Text,sqlDeleteMonOutput,this.BuildParams(orgId, ssy));
										//向生产计划月表中插入数据
										OPC.Utility.DBAccess.ExecuteNonQuery(trans,CommandType.Text,sqlInsertMonOutput,this.BuildParams(orgId, ssy, ssrq, ssrq));
                                        //删除井口产量表中的数据
										OPC.Utility.DBAccess.ExecuteNonQuery(trans,CommandType.Text,sqlDeleteDayOutput,this.BuildParams(orgId, ssrq));
										//向井口产量表中插入数据
										OPC.Utility.DBAccess.ExecuteNonQuery(trans,CommandType.Text,sqlInsertDayOutput,this.BuildParams(orgId, ssrq));
										
										intFlag++;
										// intPlan decides the report row below; a nonzero value
										// marks all three columns.
										intPlan++;
										intType++;
						
						}
						
						// Unit names are HTML-encoded before they go into the report markup.
						this.strShowMessage = this.strShowMessage + "<tr><td style=\"FONT-SIZE: 12px\">"+HttpUtility.HtmlEncode(orgName)+"</td>"; 
						if(intPlan>0)
						{
							this.strShowMessage += "<td style=\"FONT-SIZE: 12px\"><font color=\"blue\" ><b>成功</b></font></td>"+"<td style=\"FONT-SIZE: 12px\"><font color=\"blue\" ><b>成功</b></font></td>"+"<td style=\"FONT-SIZE: 12px\"><font color=\"blue\" ><b>成功</b></font></td></tr>";
						}
						else
						{
							this.strShowMessage += "<td style=\"FONT-SIZE: 12px\"><font color=\"blue\" ><b>成功</b></font></td>"+"<td>&nbsp</td>"+"<td>&nbsp</td></tr>";
						}
						
					}

				}                                                  								
				
			}                                                  
						// The commit comes only after every matched row has been written. Any
						// exception before this point rolls back all deletes and inserts, and the
						// catch rethrows it.
						trans.Commit();

					}
					catch(Exception)
					{
						trans.Rollback();
						throw;
					}
				}
			}
			// Reached only after a commit, because the catch rethrows every exception.
			this.strShowMessage += "</table>";
			// Response.Write during event handling puts the table ahead of the rendered page
			// markup.
			Response.Write(this.strShowMessage);
		}
	#endregion

		#region 方法
		/// <summary>
		/// 通过单位的ID判断其产品类型
		/// </summary>
		/// <param name="orgId"></param>
		/// <returns></returns>
		private int markProType(string orgId)
		{
			string cmdLN="select org_id,prod_name,prod_type from tmp_dq_prod_type where org_id=?";
			DataTable dt=OPC.Utility.DBAccess.ExecuteDataTable(OPC.Utility.Config.EDMConnStr,CommandType.Text,cmdLN,this.BuildParams(orgId));
			// Returns a row count, not a type code; the caller handles 0, 1 and larger counts
			// differently.
			return dt.Rows.Count;
		}
		/// <summary>
		/// 根据时间标注旬的标志：上旬为1，中旬为2，下旬为3
		/// </summary>
		/// <param name="date"></param>
		/// <returns></returns>
		private string markXun(string date)
		{
			// The ranges are compared as two-character day strings: days 01–10 give 1, days 11–20
			// give 2, and days 21 and later give 3.
			if(date.Substring(6,2).CompareTo("11")<0)
			{
				return "1";
			}
			if(date.Substring(6,2).CompareTo("20")>0)
			{
				return "3";
			}
			// Example: day 15 is neither below 11 nor above 20, so it falls through to 2.
			return "2";
		}
		/// <summary>
		/// 生成SQL语句的位置参数
		/// </summary>
		/// <param name="values"></param>
		/// <returns></returns>
		private OleDbParameter[] BuildParams(params object[] values)
		{
			// OleDb binds ? placeholders by position, so the values must follow the order of the ?
			// marks in the SQL; the names p0, p1 and so on only keep the parameters distinct.
			OleDbParameter[] parms = new OleDbParameter[values.Length];
			for(int i=0; i<values.Length; i++)
			{
				parms[i] = new OleDbParameter("p"+i, values[i]);
			}
			return parms;
		}
		/// <summary>
		/// 判断DBF数据表名称是否只包含字母、数字和下划线
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		private bool IsValidTableName(string name)
		{
			// char.IsLetterOrDigit accepts any Unicode letter or digit, not only ASCII ones, and
			// an empty name passes.
			foreach(char c in name)
			{
				if(!char.IsLetterOrDigit(c) && c!='_')
				{
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// 列出指定文件
		/// </summary>
		/// <param name="FilePattern"></param>
		private void  GetInfoDDL(string FilePattern)
		{
			int Index = 0;
			Index = OPC.Utility.Config.DBFConnStr.IndexOf("SourceDB"); //找传进的数据库连接字符串是否包含"SourceDB";
			int Length = OPC.Utility.Config.DBFConnStr.Length;
			// The folder is the rest of the DBF connection string from nine characters after the
			// start of SourceDB, with a backslash added. For example, a string ending in
			// SourceDB=X gives X\.
			string AddPath = OPC.Utility.Config.DBFConnStr.ToString().Substring(Index+9,Length-Index-9)+"\\";
			try{
				System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo(AddPath);
				System.IO.FileInfo[] fileInfo = dirInfo.GetFiles(FilePattern);
				if(fileInfo.Length ==0)
				{
					// An empty folder only shows a message; the list is left with no items, which
					// BindDataGrid treats as nothing to show.
					OPC.Utility.MessageBox.Show("没有找到DBF文件！");
				}
				System.Collections.ArrayList arrList=new System.Collections.ArrayList();   
				for(int i=0; i<fileInfo.Length; i++)
				{
					arrList.Add(fileInfo[i].Name);
				}
				// Names are sorted in ascending order and added from the end, so the list runs in
				// descending order. Its first item, which is the default selection, is the
				// greatest name, for example the latest date when the names share a prefix.
				arrList.Sort();
				int n = arrList.Count;
				for(int ilist=n-1;ilist>=0;ilist--)
				{
					ListItem item0 = new ListItem(arrList[ilist].ToString());
					this.ddlDBF.Items.Add(item0);		
				}
			}
			catch(Exception ex)
			{
				// Any file-system error, such as a missing folder, is shown to the user instead of
				// being thrown.
				OPC.Utility.MessageBox.Show( ex.Message );
			}
		}

		private void btnDBFSearch_Click(object sender, System.EventArgs e)
		{
			////根据需要显示查询字段数据
			dg.Visible=true;
			// Shows the grid again and reloads the table named by the current selection.
			this.BindDataGrid();
		}

		#region  指定DBF数据表的名称，把数据表进行显示
		private void BindDataGrid()
		{
			// Nothing is bound if the drop-down list is empty, for example when no DBF files were
			// found on the first load, or if the file name is shorter than a table name.
			if(this.ddlDBF.SelectedItem == null || this.ddlDBF.SelectedItem.Text.Length < 12)
			{
				return;
			}
			string dbfname = this.ddlDBF.SelectedItem.Text.Substring(0,12);
			if(!this.IsValidTableName(dbfname))
			{
				return;
			}
			//读取dbf中的用户数据，并显示在datagrid中
			OdbcConnection conn=new OdbcConnection(OPC.Utility.Config.DBFConnStr);
			conn.Open();
			DataSet ds=new DataSet();
			string strSQLAdapter = "select * from "+ dbfname;
			OdbcDataAdapter objAdapter=new OdbcDataAdapter(strSQLAdapter,conn);		
			objAdapter.Fill(ds,dbfname);
			conn.Close();
			conn.Dispose();
			dg.DataSource=ds.Tables[dbfname].DefaultView;

			// Encoding the data before binding keeps DBF text from being read as markup. Column 0
			// is encoded whatever its type, and its spaces become two non-breaking spaces so that
			// its spacing shows in the grid.
			for (int i = 0;i< ds.Tables[dbfname].Rows.Count ; i++)
			{
				foreach(DataColumn col in ds.Tables[dbfname].Columns)
				{
					// Ordinal 0 is skipped here because the line after this loop handles it;
					// DBNull values are left as they are.
					if(col.DataType == typeof(string) && col.Ordinal != 0 && ds.Tables[dbfname].Rows [i][col] != DBNull.Value)
					{
						ds.Tables[dbfname].Rows [i][col] = HttpUtility.HtmlEncode(ds.Tables[dbfname].Rows [i][col].ToString());
					}
				}
				ds.Tables[dbfname].Rows [i][0] = HttpUtility.HtmlEncode(ds.Tables[dbfname].Rows [i][0].ToString()).Replace(" ","&nbsp;&nbsp;");
			}
			// Marks the edited values as unchanged. Only the in-memory copy is edited, and the DBF
			// file is not written.
			ds.AcceptChanges();

			dg.DataBind();
            objAdapter.Dispose();
		}
		
		#endregion
		#region  根据DataGrid的相应列类型判断如何格式化显示

		private void dg_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
		}

		#endregion

		#region  上载DBF文件
		//文件上传
		private bool SaveFiles()
		{
			int Index = 0;
			Index = OPC.Utility.Config.DBFConnStr.IndexOf("SourceDB");//找传进的数据库连接字符串是否包含"SourceDB";
			int Length = OPC.Utility.Config.DBFConnStr.Length;
			// Uses the same folder derivation as GetInfoDDL, so uploaded files show up in the list
			// rebuilt afterwards.
			string AddPath = OPC.Utility.Config.DBFConnStr.ToString().Substring(Index+9,Length-Index-9)+"\\";
			System.Web.HttpFileCollection uploadedFiles = System.Web.HttpContext.Current.Request.Files;
			System.Text.StringBuilder result = new System.Text.StringBuilder();
			result.Append("<table align=center cellSpacing=\"1\" bordercolor=#000000 border=1><tr><td align=center style=\"FONT-SIZE: 12px\">上传文件</td><td align=center style=\"FONT-SIZE: 12px\">结果</td></tr>");
			try
			{
				for(int i=0; i< uploadedFiles.Count; i++)
				{
					System.Web.HttpPostedFile userPostedFile = uploadedFiles[i];
					// GetFileName drops any client-side path, so files are saved directly in the
					// folder. An empty name means an upload field was left blank.
					string fn=System.IO.Path.GetFileName(userPostedFile.FileName);
					if(fn != string.Empty)
					{
						string extName = System.IO.Path.GetExtension(fn);
						//判断是否是符合条件的文件
						if(extName == ".dbf"|| extName == ".DBF")
						{
							// Only the exact extensions .dbf and .DBF are accepted, so a
							// mixed-case one such as .Dbf is reported as failed. The success row
							// is added before SaveAs, and a save error jumps to the catch.
							result.Append("<tr><td style=\"FONT-SIZE: 12px\">"+fn+"</td><td style=\"FONT-SIZE: 12px\"><font color=\"blue\" >成功</font></td></tr>");
							userPostedFile.SaveAs(AddPath+fn);
						}
						else
						{
							result.Append("<tr><td style=\"FONT-SIZE: 9pt\">"+fn+"</td><td style=\"FONT-SIZE: 9pt\"><font color=\"red\" >失败</td></tr>");
						}
					}
				}
				result.Append("</table>");
				return true;
			}
			catch(System.Exception Exp)
			{
				OPC.Utility.MessageBox.Show( Exp.Message );
				// Files saved before the failing one stay on disk.
				return false;
			}
		}

		private void UploadButton_Click(object sender, System.EventArgs e)
		{
			// The success message is shown only when SaveFiles saved without an error. The result
			// table built there is never written to the page.
			if(this.SaveFiles())
				OPC.Utility.MessageBox.Show("上传成功！");
			// The list is rebuilt whether or not the save worked, so it matches the folder's
			// current contents.
			this.ddlDBF.Items.Clear();
			this.GetInfoDDL("*.DBF");
		}
		#endregion

		#region 删除DBF文件
		private void btnDeleteFile_Click(object sender, System.EventArgs e)
		{
			int Index = 0;
			Index = OPC.Utility.Config.DBFConnStr.IndexOf("SourceDB");//找传进的数据库连接字符串是否包含"SourceDB";
			int Length = OPC.Utility.Config.DBFConnStr.Length;
			string AddPath = OPC.Utility.Config.DBFConnStr.ToString().Substring(Index+9,Length-Index-9)+"\\";
			// The whole item text is used as the file name, which matches what GetInfoDDL added to
			// the list.
			string FlieName = this.ddlDBF.SelectedItem.Text.Trim();
			try
			{
			// Any exception from the delete or from the refresh is reported as a failed delete.
			System.IO.File.Delete(AddPath+FlieName);
			//重读取文件列表
			this.ddlDBF.Items.Clear();
			this.GetInfoDDL("*.DBF");
			OPC.Utility.MessageBox.Show( "删除成功！" );
			      
			}catch
			{
					OPC.Utility.MessageBox.Show( "删除失败！" );
			}
		}
	#endregion

		
		#endregion
	}
}
