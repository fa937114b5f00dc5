/*
 * Renders one report's data as an editable grid so it can be checked and locked. Page_Load loads
 * the report definition and fills the year, period and organisation lists on the first request. It
 * then derives the event date, loads the matching data rows and sets the lock-status label and
 * button states. It also writes the report's header table into pnlInput and registers a client
 * script. Render captures the normal page output and inserts grid rows, built by genGridOutput and
 * genColOutput, before the last closing table tag. These steps share state through fields set in
 * Page_Load, and genClientScript must run before Render because it sets isFixRows.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using webCtrl;
using OPC.Utility;
using OPC.Entity;

namespace OPC.RptWebForms
{
	/// <summary>
	/// Page for one report; every table field below is filled during Page_Load and read again while
	/// rendering the same request.
	/// </summary>
	public class Rpt_Verify : IPage
	{
		/// <summary>
		/// Bit flags for byColHidden: bit value 1 marks a hidden CASE_TYPE_ID column and bit value
		/// 2 a hidden GROUP_UNIT_ID column. The mask and the expected value are both 1, so masking
		/// with one and comparing with the other tests the same bit.
		/// </summary>
		private const byte CaseTypeValMask = 1;
		private const byte CaseTypeVal = 1;
		private const byte GroupIdVal = 2;

		protected System.Web.UI.WebControls.Panel pnlInput;
		protected System.Web.UI.WebControls.Panel pnlGridBtns;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnGridSave;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnGridCancel;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnGridDelete;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnGridUndelete;
		protected System.Web.UI.WebControls.Button btnOK;
		protected System.Web.UI.WebControls.DropDownList ddlYear;
		protected System.Web.UI.WebControls.DropDownList ddlMonth;
		protected System.Web.UI.WebControls.DropDownList ddlOPC;
		/// <summary>
		/// Data rows for the selected report, date and organisation; the LOCKED value of the first
		/// row sets the status for the whole page.
		/// </summary>
		private System.Data.DataTable tblRptData=null;

		protected System.Web.UI.HtmlControls.HtmlInputButton btnGridDataCalcu;
		protected string rptID;
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtWNJH;
		private System.Data.DataTable tblInputRpt=null;
		private System.Data.DataTable tblInputRptField=null;
		private System.Data.DataTable tblGroupUnit=null;
		private System.Data.DataTable tblCaseData=null;
		private System.Data.DataTable tblHiddenCol=null;
		/// <summary>
		/// Set to "1" here, which is the only mode that emits the header table and grid rows; "2"
		/// would force fixed rows and wider inputs.
		/// </summary>
		protected string inputMode="1";
		protected string rptDate;
		/// <summary>
		/// Becomes true when the first header cell of the report layout reads 选择; each data row
		/// then gets a leading checkbox cell.
		/// </summary>
		bool bShowCheck=false;
		
		/// <summary>
		/// Combination of the flag bits above, written by getHidenCol; for example, hidden
		/// case-type and group columns give 3.
		/// </summary>
		byte byColHidden = 0;
		/// <summary>
		/// Set inside getHidenColStr, which runs while the client script is built, and read later
		/// by genGridOutput.
		/// </summary>
		bool isFixRows = false;
		
		string curUser;
		/// <summary>
		/// Parsed from LOCKED: 0 means pending, 1 means locked by the plant, and 2 means locked by
		/// the company; any other value is treated like 0 by the status switch.
		/// </summary>
		int curVerifyStatus;
		string curOPC;
		/// <summary>
		/// True when the user can see more than one organisation and has the first, company-wide
		/// entry selected.
		/// </summary>
		bool isYTGS =false;
		LoadData loadData = new LoadData();

		protected System.Web.UI.WebControls.Label lblVeirfyStatus;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnLock;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnUnlock;
		protected System.Web.UI.WebControls.Label lblTitle;
		string targetDB;
		/// <summary>
		/// Written into the grid table as its TargetTable attribute.
		/// </summary>
		private string targetTable="PC_RPT_ITEM_EVENT";
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Expires at zero makes the browser fetch the page again rather than reuse a cached
			// copy.
			this.Page.Response.Expires = 0;
			UserInfo objUserInfo = (new Config()).GetCurUser();
			if(objUserInfo.OrgID=="" && objUserInfo.Error.Length>0)//如果分组中没有承包区块单位的id，则返回错误
			{
				OPC.Utility.MessageBox.Show(objUserInfo.Error);
				return;
			}

			// Local requests always act as the user "local" instead of the signed-in name.
			curUser = (Request.IsLocal)?"local":objUserInfo.UserName;

			if(Request["RepID"]!=null)
			{
                rptID = Request["RepID"].ToString();
			}
            if(Request["DB"]!=null)
            {
                targetDB = Request["DB"].ToString();
            }
            // Local requests fall back to a fixed report id. Remote requests without RepID get a
            // message written to the response.
            if (Request.IsLocal)
            {
                if (rptID == null || rptID == "")
                {
                    rptID = "0000000005";
                }
            }
            else
            {
                if (rptID == null || rptID == "")
                {
                    Response.Write("参数错误");
                }
            }

			//加载报表定义数据
			tblInputRpt = loadData.LoadRpt(rptID,targetDB);
			if(tblInputRpt!=null && tblInputRpt.Rows.Count>0)
			{
				string szRptName = tblInputRpt.Rows[0]["RPT_NAME"].ToString();
				lblTitle.Text = szRptName;

				string cycleType = tblInputRpt.Rows[0]["RPT_TYPE"].ToString().Trim();	//报表类型

                // The hidden field holds semicolon-separated parts; the second part is the start
                // year. It must exist and be numeric, or Split indexing or int.Parse throws.
                // Five-year labels count from 10: with a start year of 2001, the year 2006 gives
                // 10 + 5/5 = 11.
                string systemStartDate = this.txtWNJH.Value;
                int startYear = int.Parse(systemStartDate.Split(';')[1]);
                const int fiveYearPlantBaseYear = 10;

                //加载月份
				if(!IsPostBack)
				{
					ddlYear.Items.Clear();
					int var_year =0;
					int maxYear = 0;
					int curYear = DateTime.Now.Year;
					int curMonth = DateTime.Now.Month;
					//加载年份
					DataTable dataTable = loadData.LoadRptYear(this.rptID,targetDB);
					// Each stored year becomes one list entry, labelled by its five-year block for
					// type "5" and by the plain year otherwise.
					if(dataTable!=null && dataTable.Rows.Count>0)
					{
						for(int i=0;i<dataTable.Rows.Count;i++)
						{
							var_year = int.Parse(dataTable.Rows[i][0].ToString());
							if(cycleType=="5")	
							{
								ddlYear.Items.Add(new ListItem( (fiveYearPlantBaseYear + (var_year-startYear)/5).ToString()  +"五计划",var_year.ToString()));
							}
							else
								ddlYear.Items.Add(new ListItem(var_year.ToString(),var_year.ToString()));
						}
					}
					else //没有数据当缺省数据
					{
						if(cycleType=="5")	//
						{
							// With no stored years, the value is the start of the current block.
							// For a start year of 2001 in 2008, (7/5)*5 = 5, which gives 2006
							// labelled 11.
							ddlYear.Items.Add(new ListItem(  (fiveYearPlantBaseYear+(curYear - startYear)/5).ToString()+"五计划",
								(startYear + ((curYear - startYear)/5)*5).ToString()));
						}
						else
						{
							ddlYear.Items.Add(new ListItem((curYear+1).ToString(),(curYear+1).ToString()));
							ddlYear.Items.Add(new ListItem(curYear.ToString(),curYear.ToString()));
							ddlYear.Items.Add(new ListItem((curYear-1).ToString(),(curYear-1).ToString()));
						}
					}
					
					if(ddlYear.Items.Count>0)
					{
						if(cycleType=="5")	//
						{
							// The block of next year is added at the top when it differs from the
							// current one. With a start year of 2001 in 2010, 10/5 = 2 and 9/5 =
							// 1, so 2011 is inserted labelled 12.
							if( ((curYear+1-startYear)/5) != ((curYear - startYear)/5))	//需要加上下一个五年计划
							{
								maxYear = startYear+((curYear+1-startYear)/5)*5;
								ddlYear.Items.Insert(0,new ListItem( (fiveYearPlantBaseYear + ((curYear+1-startYear)/5)).ToString()+"五计划" ,maxYear.ToString()));
							}					
							maxYear = startYear+((curYear - startYear)/5)*5;

							if(ddlYear.Items.FindByValue(maxYear.ToString()) != null)
								ddlYear.Items.FindByValue(maxYear.ToString()).Selected = true;
							else
								ddlYear.SelectedIndex = 0;
						}
						else
						{
							//插入下一年的
							if(ddlYear.Items.FindByText(curYear.ToString()) == null)
								ddlYear.Items.Insert(0,curYear.ToString());
							if(ddlYear.Items.FindByText((curYear+1).ToString()) == null)
								ddlYear.Items.Insert(0,(curYear+1).ToString());

							//缺省选中本年度
							if(ddlYear.Items.FindByText(curYear.ToString()) != null)
								ddlYear.Items.FindByText(curYear.ToString()).Selected = true;
							else
								ddlYear.SelectedIndex = 0;
						}
					}
					
					// Each period value is the month that closes the period and is appended to the
					// year later. For quarters, (curMonth-1)/3 picks the index, so August gives
					// 7/3 = 2, the third quarter, "09".
					switch(cycleType)
					{
						case "1"://年报
							ddlMonth.Visible = false;
							break;
						case "2":	//半年报
							ddlMonth.Items.Add(new ListItem ("上半年","06"));
							ddlMonth.Items.Add(new ListItem ("下半年","12"));
							if(curMonth<7)
								ddlMonth.SelectedIndex = 0;
							else
								ddlMonth.SelectedIndex = 1;
							break;
						case "3"://季报
							ddlMonth.Items.Add(new ListItem ("第一季度","03"));
							ddlMonth.Items.Add(new ListItem ("第二季度","06"));
							ddlMonth.Items.Add(new ListItem ("第三季度","09"));
							ddlMonth.Items.Add(new ListItem ("第四季度","12"));
							ddlMonth.SelectedIndex = (curMonth-1)/3;
							break;
						case "4"://月报
							ddlMonth.Items.Add(new ListItem ("一月","01"));							
							ddlMonth.Items.Add(new ListItem ("二月","02"));
							ddlMonth.Items.Add(new ListItem ("三月","03"));
							ddlMonth.Items.Add(new ListItem ("四月","04"));
							ddlMonth.Items.Add(new ListItem ("五月","05"));
							ddlMonth.Items.Add(new ListItem ("六月","06"));
							ddlMonth.Items.Add(new ListItem ("七月","07"));
							ddlMonth.Items.Add(new ListItem ("八月","08"));
							ddlMonth.Items.Add(new ListItem ("九月","09"));
							ddlMonth.Items.Add(new ListItem ("十月","10"));
							ddlMonth.Items.Add(new ListItem ("十一月","11"));
							ddlMonth.Items.Add(new ListItem ("十二月","12"));
							// Pads the month to two digits so it matches the item values, for
							// example 3 becomes "03".
							ddlMonth.Items.FindByValue((curMonth<10?"0":"")+curMonth.ToString()).Selected = true;
							break;
						case "5":	//五年计划
							ddlMonth.Visible = false;
							break;
						default:
							break;
					}
					
					// When more than one organisation is returned, a company-wide entry with the
					// user's own OrgID is put first, so it is selected by default.
					ddlOPC.DataSource = loadData.LoadOPC(objUserInfo.OrgID,targetDB);
					ddlOPC.DataValueField = "ORG_ID";
					ddlOPC.DataTextField = "ORG_NAME";
					ddlOPC.DataBind();

					if(ddlOPC.Items.Count>1)
					{
						isYTGS = true;
						ddlOPC.Items.Insert(0,new ListItem("油田公司",objUserInfo.OrgID));
					}
				}	//判断ispostback结束

				// These loads run on every request, postbacks included, because the grid is
				// rebuilt each time.
				tblInputRptField = loadData.LoadRptCol(rptID,targetDB);

				//加载隐藏列的值,数据状态值
				//加载案例明细数据
				tblCaseData = loadData.LoadRptCaseCol(rptID,targetDB);				

				//加载隐藏列
				tblHiddenCol = loadData.LoadRptHidenCol(rptID,targetDB);
				// Must run before the date choice below, which reads byColHidden.
				getHidenCol(tblHiddenCol);

				//获得当前要显示的数据应该是那个事件点
				if(ddlMonth.Visible == true)
				{
					rptDate = ddlYear.SelectedValue +ddlMonth.SelectedValue;
				}
				else if(cycleType=="5")
				{
					rptDate = ddlYear.SelectedValue+"01";
				}
				else 
				{
					if( (byColHidden&CaseTypeValMask) == CaseTypeVal && 
						tblCaseData!=null && tblCaseData.Rows.Count ==1 && 
						tblCaseData.Rows[0]["CASE_TYPE_ID"] != DBNull.Value && 
						tblCaseData.Rows[0]["CASE_TYPE_ID"].ToString().Trim() == "0000000001")
					{
						rptDate = ddlYear.SelectedValue+"01";
					}
					else
					{
						rptDate = ddlYear.SelectedValue+"12";
					}
				}

				// isYTGS starts false on every request and is set again from the current
				// selection, so choosing a single plant turns company mode off.
				curOPC = ddlOPC.SelectedValue;
				if(ddlOPC.Items.Count>1 && ddlOPC.SelectedIndex==0)
				{
					isYTGS = true;
				}
				//加载数据集
				tblRptData = loadData.LoadRptData(rptID,rptDate,curOPC,isYTGS,targetDB);
				if(tblRptData==null || tblRptData.Rows.Count==0)
				{
					lblVeirfyStatus.Text = "没有数据需要审核";
				}
				else
				{
					// Only the first row's LOCKED decides the buttons. A non-numeric value makes
					// int.Parse throw. Status 2 disables both lock buttons, 1 allows only
					// unlocking, and anything else allows only locking.
					curVerifyStatus = int.Parse(tblRptData.Rows[0]["LOCKED"].ToString());
					switch(curVerifyStatus)
					{
						case 2:
							lblVeirfyStatus.Text = "油田公司已经对数据锁定";
							btnLock.Disabled = true;
							btnUnlock.Disabled = true;
							break;
						case 1:
							lblVeirfyStatus.Text = "采油厂已经对数据审核锁定";
							btnLock.Disabled = true;
							btnUnlock.Disabled = false;
							break;
						default:
							lblVeirfyStatus.Text = "数据待审核";
							btnLock.Disabled = false;
							btnUnlock.Disabled = true;
							break;
					}
				}	//if end
				// Group units depend on the selected year and organisation, not on rptDate.
				tblGroupUnit = loadData.LoadRptGroupCol(rptID,ddlYear.SelectedValue,curOPC,isYTGS,targetDB);	
				

				switch(inputMode)
				{
					case "1":

						pnlGridBtns.Visible = true;
						// The layout is upper-cased before searching, so the "<TABLE" matches are
						// case-insensitive. Both attributes are inserted 6 characters after the
						// first "<TABLE", right behind the tag name, so TargetTable ends up before
						// ID.
						string rptFormate = tblInputRpt.Rows[0]["RPT_Formate"].ToString().ToUpper();

						if(rptFormate.IndexOf("<TABLE ID") < 0)
						{
							rptFormate = rptFormate.Insert(rptFormate.IndexOf("<TABLE") + 6,//指加在表头中
								" ID=INPUTGRID");
						}

						rptFormate = rptFormate.Insert(rptFormate.IndexOf("<TABLE") + 6,//指加在表头中
							" TargetTable=" +targetTable);

						//输出表格内容;			
						pnlInput.Controls.Add(new LiteralControl(rptFormate));

						// Every grid button hands its click to the client-side clickMe handler.
						btnGridSave.Attributes.Add("onclick","clickMe(this);");
						btnGridDelete.Attributes.Add("onclick","clickMe(this);");
						btnGridUndelete.Attributes.Add("onclick","clickMe(this);");
						btnGridCancel.Attributes.Add("onclick","clickMe(this);");
						btnGridDataCalcu.Attributes.Add("onclick","clickMe(this);");
						btnGridDataCalcu.Disabled = true;
						
						//当定义数据计算公式时
						if(tblInputRpt != null && tblInputRpt.Rows.Count>0 && tblInputRpt.Rows[0]["RPT_PROCEDURE"] != DBNull.Value)
						{
							if(ddlOPC.Items.Count>1)	//为公司管理员
							{
								btnGridDataCalcu.Disabled = false;
							}
							else if(curVerifyStatus!=0)
							{
								btnGridCancel.Disabled = true;
								btnGridDataCalcu.Disabled = true;
								btnGridDelete.Disabled = true;
								btnGridSave.Disabled = true;
								btnGridUndelete.Disabled = true;
							}
							else
							{
								btnGridCancel.Disabled = false;
								btnGridDataCalcu.Disabled = false;
								btnGridDelete.Disabled = false;
								btnGridSave.Disabled = false;
								btnGridUndelete.Disabled = false;
								if(tblInputRpt.Rows[0]["RPT_PROCEDURE_LEVEL"] != DBNull.Value && tblInputRpt.Rows[0]["RPT_PROCEDURE_LEVEL"].ToString() == "1")
								{
									btnGridDataCalcu.Disabled = false;
								}
								else
								{
									btnGridDataCalcu.Disabled = true;
								}
							}	
						}

						string checkSource;
						int firstTdOver;
						// Takes the text of the first header cell, cut after the last '>' before
						// the first "</TD>". For "<TR><TD>选择</TD>" this yields 选择.
						firstTdOver = rptFormate.IndexOf("</TD>");	//获得标题第一个列名
						
						checkSource = rptFormate.Substring(0,firstTdOver);
						checkSource = checkSource.Substring(checkSource.LastIndexOf(">")+1,checkSource.Length - checkSource.LastIndexOf(">")-1);
						
						if(checkSource=="选择")
						{
							bShowCheck = true;
						} 

						break;
					default:

						break;
				}	//判断输入方式结束

				// Building this script also runs getHidenColStr, which sets isFixRows, so it has
				// to happen before Render builds the grid.
				RegisterClientScriptBlock("resetValue", genClientScript());
				
			} //判断tblInputRpt != null && tblInputRpt.Rows.Count>0结束

		}
		
		/// <summary>
		/// ORs one flag per hidden column found by its ASSOC_ATTRIBUTE value and ignores null or
		/// other attributes. The table must not be null, since its rows are read directly.
		/// </summary>
		protected void getHidenCol(DataTable dTable1)
		{
			byte byHidden = 0;
			
			for(int i=0;i<dTable1.Rows.Count;i++)
			{
				DataRow dRow = dTable1.Rows[i];
				if(dRow["ASSOC_ATTRIBUTE"] != DBNull.Value)
				{
					switch(dRow["ASSOC_ATTRIBUTE"].ToString().Trim())
					{
						case "CASE_TYPE_ID":
							byHidden |= CaseTypeValMask;
							break;
						case "GROUP_UNIT_ID":
							byHidden |= GroupIdVal;
							break;
						default:
							break;
					}
				}
				


			}

			byColHidden = byHidden;
		}

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// InitializeComponent wires Page_Load to the Load event before the base class raises its
		/// own init handling.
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

		/// <summary>
		/// Replaces normal rendering with the output of genRendStr, which renders the base page and
		/// then adds the grid rows.
		/// </summary>
		protected override void Render(HtmlTextWriter writer)
		{
			string szback = genRendStr();
			writer.Write(szback);
		}

		/// <summary>
		/// Produces client globals. mustVal is opened here as 'RPT_ID:…; EVENT_DATE:…', and its
		/// closing quote comes from getHidenColStr, so the two must change together. With both
		/// columns hidden, the result reads like mustVal='RPT_ID:x;
		/// EVENT_DATE:200809;CASE_TYPE_ID:y;GROUP_UNIT_ID:z';colHidden=3;.
		/// </summary>
		protected string genClientScript()
		{
			string unionScript = "<script language=javascript>";

			unionScript += "curUser ='"+ HttpUtility.JavaScriptStringEncode(curUser)+"'";
			unionScript += "; lockFlag=1";
			unionScript += "; mustVal='RPT_ID:"+ HttpUtility.JavaScriptStringEncode(rptID.ToString());
			unionScript += "; EVENT_DATE:" + rptDate.ToString();
			unionScript += this.getHidenColStr();
			if(targetDB!=null && targetDB!="")
				unionScript += ";targetDb='" + HttpUtility.JavaScriptStringEncode(targetDB) + "'";

			// The procedure name is emitted only when exactly one report row exists and the name
			// is not empty.
			if(tblInputRpt != null && tblInputRpt.Rows.Count==1 && tblInputRpt.Rows[0]["RPT_PROCEDURE"] != DBNull.Value && tblInputRpt.Rows[0]["RPT_PROCEDURE"].ToString() != "")
			{
				unionScript += ";procedureName='" + tblInputRpt.Rows[0]["RPT_PROCEDURE"].ToString() + "'";
			}

			unionScript += "</script>";
			return unionScript;
		}

		/// <summary>
		/// Appends the hidden-column pairs to mustVal. A missing or blank single case row falls
		/// back to the all-zero case id.
		/// </summary>
		protected string getHidenColStr()
		{
			string szReturn = "";
			
			//发布历史填报的隐藏列值
			if( (byColHidden&CaseTypeValMask) == CaseTypeVal)
			{
				if(tblCaseData!=null && tblCaseData.Rows.Count ==1 && 
				tblCaseData.Rows[0]["CASE_TYPE_ID"] != DBNull.Value && 
				tblCaseData.Rows[0]["CASE_TYPE_ID"].ToString().Trim() != "")
				{
					szReturn = ";CASE_TYPE_ID:"+tblCaseData.Rows[0]["CASE_TYPE_ID"].ToString().Trim();
				}
				else
				{
					szReturn = ";CASE_TYPE_ID:0000000000";
				}

			}
			if( (byColHidden&GroupIdVal) == GroupIdVal)
			{
				// Uses the selected organisation when one is selected, otherwise the value
				// remembered in curOPC.
				if(ddlOPC.SelectedIndex!=-1)
				{
					szReturn += ";GROUP_UNIT_ID:"+ddlOPC.SelectedValue;
				}
				else
				{
					szReturn += ";GROUP_UNIT_ID:"+curOPC;
				}
			}	
			// Closes the quoted mustVal string opened in genClientScript and then sets colHidden.
			szReturn += "';colHidden="+byColHidden.ToString()+";";
			
			// On the server, fixed rows are used only when byColHidden is exactly 2. The client is
			// also told to treat rows as fixed when the data is already locked.
			if(inputMode=="1")
			{
				if(byColHidden==2)		//左侧是选择油藏单元
					isFixRows = true;	//油藏区域数据，缺省放入，不可修改

				if(curVerifyStatus!=0 || byColHidden == 2)//已经审核完毕或者是 开发中心历史数据，则不可修改
					szReturn+="isFixRows=true;";	
			}
			else if(inputMode=="2")
			{
				isFixRows = true;	//油藏区域数据，缺省放入，不可修改
				szReturn+="isFixRows=true;";	
			}

			return szReturn;
		}

		/// <summary>
		/// Renders the base page into a string first, so the grid can be inserted textually.
		/// </summary>
		protected string genRendStr()
		{
			StringWriter sw = new StringWriter();
			HtmlTextWriter output = new HtmlTextWriter(sw);
			base.Render(output);
			string szback = sw.ToString();

			if(szback.Length>0)
			{
				webCtrl.BaseEdit bsEdit = new webCtrl.BaseEdit();
							
				switch(inputMode)
				{						 
					// Rows are inserted before the last "</TABLE>" in the whole page, so the
					// report layout's table must be the last table closed in the output.
					case "1":
						if(szback.LastIndexOf("</TABLE>")>-1)
							szback = szback.Insert(szback.LastIndexOf("</TABLE>"),
								genGridOutput(bsEdit,"",tblInputRptField));
						break;
					default:
						break;
				}
			}

			return szback;
		}

		/// <summary>
		/// Fixed mode writes one row per case row and matches it to the first data row with the
		/// same CASE_TYPE_ID. Data mode writes one row per data row, or a single blank row when
		/// there is no data. bEditable is shared by all cells and only ever cleared: once a locked
		/// row is met for a single-organisation user, every later cell is read-only too.
		/// </summary>
		protected string genGridOutput(BaseEdit bsEdit,string szSRC,DataTable dTable1)
		{			
			StringBuilder sb = new StringBuilder();
			int i=0;
			int m=0;
			DataRow dRow1 = null;
			string szAttribute;			
			string colVal=null;
			string rowOver = "</TR>";
			bool bEditable = true;

			if(isFixRows)//使用固定行数据输入
			{
				//先输出缺省行
				if(tblCaseData!=null && tblCaseData.Rows.Count>0)
				{
					for(i=0;i<tblCaseData.Rows.Count;i++)
					{
						//获得数据集中的idex值
						int dataIdex = -1;
						if(tblRptData!=null && tblRptData.Rows.Count>0)
						{
							for(int dataRowIdx=0;dataRowIdx<tblRptData.Rows.Count;dataRowIdx++)
							{
								if(tblRptData.Rows[dataRowIdx]["CASE_TYPE_ID"].ToString()==tblCaseData.Rows[i]["CASE_TYPE_ID"].ToString())
								{
									dataIdex = dataRowIdx;
									break;
								}
							}
						}

						//末尾增加一行
						if(dataIdex > -1)
							sb.Append("<TR isValueRow=1 rowStatus=0>");
						else
							sb.Append("<TR isValueRow=1 rowStatus=2>");

						//处理案例类型id，
						sb.Append("<TD><INPUT TYPE=TEXT DataType=0 ID=CASE_TYPE_ID:"+i.ToString());
						sb.Append(" style='height:22px; width:120px;BACKGROUND-COLOR:#FFFFD2;'");
						sb.Append(" ActiveValue="+tblCaseData.Rows[i][0].ToString().Trim());	
						sb.Append(" value="+tblCaseData.Rows[i][1].ToString().Trim());
						sb.Append(" PrimaryKey=1 disabled />");	
						sb.Append("</TD>");

						// Starts at the second field definition, because the first cell of each
						// row is the case-type input built above.
						for(m=1;m<dTable1.Rows.Count;m++)
						{	
							dRow1 = dTable1.Rows[m];
							szAttribute = dRow1["ASSOC_ATTRIBUTE"].ToString();
							if(dataIdex > -1)
							{ 
								colVal = tblRptData.Rows[dataIdex][dRow1["ASSOC_ATTRIBUTE"].ToString()].ToString();
							
								if(ddlOPC.Items.Count<2 && tblRptData.Rows[dataIdex]["LOCKED"].ToString()!="0")
									bEditable = false;

							}
							else
							{
								// A new row has no data, so only the entry user is filled in and
								// every other cell gets null.
								if(szAttribute == "INPUT_USER")	//登陆用户
									colVal = curUser;
								else
									colVal = null;
							} 
							sb.Append("<TD>"+this.genColOutput(i,bsEdit,dRow1,colVal,bEditable)+"</TD>");

						}//m循环结束
											
						sb.Append(rowOver);

					}//i循环结束
				}
			}
			else	//使用数据集输入
			{
				//先输出缺省行
				if(tblRptData!=null && tblRptData.Rows.Count>0)
				{
					DataRow aRow = null;
					for(i=0;i<tblRptData.Rows.Count;i++)
					{
						aRow = tblRptData.Rows[i];
						// Users who see several organisations can still edit locked rows; others
						// cannot.
						if(ddlOPC.Items.Count<2 && aRow["LOCKED"].ToString()!="0")
							bEditable = false;

						sb.Append("<TR isValueRow=1 rowStatus=0>");
						if(bShowCheck)
						{
							sb.Append("<TD><INPUT type=checkbox onkeydown='keyDownMe(this)' id=chkSelected"+i.ToString()+"></TD>");
						}
												
						for(m=0;m<dTable1.Rows.Count;m++)
						{	
							dRow1 = dTable1.Rows[m];
							// Each cell value comes from the data column named by the field's
							// ASSOC_ATTRIBUTE, so every field attribute must exist as a column in
							// the data table.
							sb.Append("<TD>"+this.genColOutput(i,bsEdit,dRow1,aRow[dRow1["ASSOC_ATTRIBUTE"].ToString()].ToString().Trim(),bEditable)+"</TD>");
						}//m循环结束
						sb.Append(rowOver);
					}//i循环结束
				}
				else
				{
					
					//末尾增加一行
					sb.Append("<TR isValueRow=1 rowStatus=2>");
					// The blank row always has a checkbox, whatever bShowCheck says. i is 0 here,
					// so all its ids end in ":0".
					sb.Append("<TD><INPUT type=checkbox onkeydown='keyDownMe(this)' id=chkSelected"+i.ToString()+"></TD>");
					for(m=0;m<dTable1.Rows.Count;m++)
					{	
						dRow1 = dTable1.Rows[m];
						szAttribute = dRow1["ASSOC_ATTRIBUTE"].ToString();
						if(szAttribute == "INPUT_USER")	//登陆用户
							colVal = curUser;
						else
							colVal = null;
						sb.Append("<TD>"+this.genColOutput(i,bsEdit,dRow1,colVal,true)+"</TD>");
					}//m循环结束
					sb.Append(rowOver);
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// One BaseEdit is reused for every cell, so Reset must clear it first. The input id joins
		/// the attribute and the row, for example "INPUT_USER:2". Read-only rules take effect in
		/// order: user columns, then ITEM_READONLY "1". The value "2" only changes the colour.
		/// </summary>
		protected string genColOutput(int rowIndex,BaseEdit bsEdit,DataRow dRow,string szVal,bool isEditable)		
		{
			//根据datable的定义，生成输入用的标准输出
			
			bsEdit.Reset();			//重置网页编辑对象
			bsEdit.Editable = isEditable;
			string regExp="";
		
			string rowAttribute = dRow["ASSOC_ATTRIBUTE"].ToString();
			bsEdit.InputId = rowAttribute+":"+rowIndex.ToString();				
			if(rowAttribute=="INPUT_USER" || rowAttribute=="VERIFY_USER")
			{
				bsEdit.bgColor = "#FFFFD2";
				bsEdit.Editable = false;
			}

			if(dRow["ITEM_READONLY"]!=DBNull.Value)
			{
				if(dRow["ITEM_READONLY"].ToString()=="1")
				{
					bsEdit.bgColor = "#FFFFD2";
					bsEdit.Editable = false;
				}
				else if(dRow["ITEM_READONLY"].ToString()=="2")//优先级最低
				{
					bsEdit.bgColor = "#f0e68c";
				}
			}
			
			if(rowAttribute=="CASE_TYPE_ID" || rowAttribute == "GROUP_UNIT_ID")
				bsEdit.PrimaryKey = true;				//设置为关键字字段

			//为了解决添加空白行时出现问题
			if(szVal!=null)
			{
				bsEdit.Text = szVal;
			}

			// ITEM_UITYPE must be a numeric value of the enum, or int.Parse throws.
			bsEdit.InputUiType = (eInputUiType)int.Parse(dRow["ITEM_UITYPE"].ToString());//定义输入方式
			if(szVal!=null && bsEdit.InputUiType==eInputUiType.ListBox)	//选择型
			{						
				bsEdit.Value = szVal;
			}
			
			//当定义数据源类型时
			if(dRow["SOURCE_TYPE"]!=DBNull.Value && dRow["ITEM_SOURCE"]!=DBNull.Value)
			{
				// Source type "1" turns the cell into a list. Group-unit columns and sources that
				// mention PC_RPT_GRP reuse tblGroupUnit; any other source text is run through
				// LoadDataBySQL against targetDB.
				if(dRow["SOURCE_TYPE"].ToString().Trim()=="1" && dRow["ITEM_SOURCE"].ToString() != "")
				{
					bsEdit.InputUiType = eInputUiType.ListBox;	//选择
					DataTable dtbSource=null;
					string itemSource = dRow["ITEM_SOURCE"].ToString().ToUpper();
					if(rowAttribute == "GROUP_UNIT_ID")	//承包区块
					{
						dtbSource = this.tblGroupUnit;
					}
					else if(itemSource.IndexOf(" PC_RPT_GRP ")>0) //SQL definition is from PC_RPT_GRP with coditions
					{
						dtbSource = this.tblGroupUnit;
					}
					else
					{
                        dtbSource= new LoadData().LoadDataBySQL(itemSource,targetDB);
					}
				
					//装载数据集
					if( dtbSource != null)
						bsEdit.SetListData(dtbSource);
				}
				
				// Source type "3" makes leaving the field refresh it from the source text.
				if(dRow["SOURCE_TYPE"].ToString().Trim()=="3" && dRow["ITEM_SOURCE"].ToString() != "" )
				{
					bsEdit.BlurRefreshType = eRefreshType.Source;
					bsEdit.BlurRefreshInput = dRow["ITEM_SOURCE"].ToString();
				}
			}			
			
			////当定义修改影响项时
			if(dRow["ITEM_CHANGE"] != DBNull.Value && dRow["ITEM_CHANGE"].ToString() != "" )
			{
				// ITEM_CHANGE must contain "$$", or Substring gets a negative length and throws.
				// The part before it has "@" replaced by the row index, so "VAL02:@$$..." on row 4
				// becomes "VAL02:4".
				string szChangeMap = dRow["ITEM_CHANGE"].ToString();	
				string szChangeCol2 = szChangeMap.Substring(0,szChangeMap.IndexOf("$$"));
				szChangeCol2 = szChangeCol2.Replace("@",rowIndex.ToString());

				bsEdit.BlurRefreshType = eRefreshType.Change;
				bsEdit.BlurRefreshObj = szChangeCol2;
				bsEdit.BlurRefreshInput = szChangeCol2;
			}

			//对数据类型进行分析
			eInputDataType dataType = eInputDataType.String;
			if(dRow["ASSOC_ATTRIBUTE"]!=null && dRow["ASSOC_ATTRIBUTE"].ToString()!="")
			{
				string rptItem = dRow["ASSOC_ATTRIBUTE"].ToString();	//项目名
				// The prefix of the attribute picks the type: STR gives text, INT or VAL gives a
				// number, and anything else is also text.
				if(rptItem.StartsWith("STR"))
				{
					dataType= eInputDataType.String;
					if(dRow["ITEM_WIDTH"]!=null && dRow["ITEM_WIDTH"].ToString()!="")
						bsEdit.Size = int.Parse(dRow["ITEM_WIDTH"].ToString());
				}
				else if (rptItem.StartsWith("INT") || rptItem.StartsWith("VAL"))
				{
					bsEdit.Width = 80;
					dataType= eInputDataType.Number;
					bsEdit.Symbol = true;			//是否加数量符号		

					if(dRow["ITEM_WIDTH"]!=null && dRow["ITEM_WIDTH"].ToString()!="")
					{
						bsEdit.Size = int.Parse(dRow["ITEM_WIDTH"].ToString());
						if(dRow["ITEM_SCALE"]!=null && dRow["ITEM_SCALE"].ToString()!="")
							bsEdit.Scale = int.Parse(dRow["ITEM_SCALE"].ToString());
					}
					else
					{
						bsEdit.Size = 10;
					}
					if(rptItem.StartsWith("INT"))
					{
						bsEdit.Scale = 0;
					}
					// Minimum and maximum are taken only when they look like signed decimals.
					regExp = "^-?\\d*\\.?\\d*$";
					if(dRow["ITEM_MIN_VAL"]!=null && dRow["ITEM_MIN_VAL"].ToString() != "" && System.Text.RegularExpressions.Regex.IsMatch(dRow["ITEM_MIN_VAL"].ToString(),regExp))
						bsEdit.Min = dRow["ITEM_MIN_VAL"].ToString();

					if(dRow["ITEM_MAX_VAL"]!=null && dRow["ITEM_MAX_VAL"].ToString() != "" && System.Text.RegularExpressions.Regex.IsMatch(dRow["ITEM_MAX_VAL"].ToString(),regExp))
						bsEdit.Max = dRow["ITEM_MAX_VAL"].ToString();

					// The pattern limits the digit count. Scale 0 allows up to Size digits.
					// Otherwise one place is reserved for the point, so Size 10 with Scale 2 gives
					// ^-?\d{0,7}\.?\d{0,2}$.
					if(bsEdit.Scale == 0)
					{
						regExp = "^-?\\d{0," + bsEdit.Size.ToString()+"}$";
					}
					else
					{
						regExp = "^-?\\d{0," + (bsEdit.Size-bsEdit.Scale-1).ToString()+
							"}\\.?\\d{0," + (bsEdit.Scale).ToString()+
							"}$";
					}

					bsEdit.RegExp = regExp;
				}
				else
				{
					dataType= eInputDataType.String;
					if(dRow["ITEM_WIDTH"]!=null && dRow["ITEM_WIDTH"].ToString()!="")
						bsEdit.Size = int.Parse(dRow["ITEM_WIDTH"].ToString());

					if(szVal != null)
						bsEdit.Value = szVal;
				}
				bsEdit.InputDataType = dataType;	 //指定输入数据的类型
			}
			//对于填报工区界面，宽度需要进行更改

			if(inputMode == "2")
			{
				// Input mode "2" overrides the width for every cell.
				bsEdit.Width = 200;
			}

			string output = bsEdit.GenOutput();
			return output;
		}

		/// <summary>
		/// Builds a read-only list input for the case type from tblCaseData, with width depending
		/// on the input mode.
		/// </summary>
		protected string genCaseTypeOutput(int rowIndex,BaseEdit bsEdit,string szVal)		
		{
			bsEdit.Reset();			//重置网页编辑对象
			bsEdit.Editable = false;
			bsEdit.InputUiType = eInputUiType.ListBox;
			bsEdit.InputId = "CASE_TYPE_ID:"+rowIndex.ToString();

			if(inputMode == "2")
				bsEdit.Width = 300;
			else
				bsEdit.Width = 100;
			
			bsEdit.SetListData(tblCaseData);
			bsEdit.Value = szVal;
			string output = bsEdit.GenOutput();

			return output;
		}

		/// <summary>
		/// Builds an editable list input for the group unit from tblGroupUnit and preselects szVal.
		/// </summary>
		protected string genGroupUnitOutput(int rowIndex,BaseEdit bsEdit,string szVal)		
		{
			bsEdit.Reset();			//重置网页编辑对象
			bsEdit.InputUiType = eInputUiType.ListBox;
			bsEdit.InputId = "GROUP_UNIT_ID:"+rowIndex.ToString();

			if(inputMode == "2")
				bsEdit.Width = 300;
			else
				bsEdit.Width = 100;
			bsEdit.SetListData(tblGroupUnit);
			bsEdit.Value = szVal;

			string output = bsEdit.GenOutput();
			return output;
		}
	}
}
