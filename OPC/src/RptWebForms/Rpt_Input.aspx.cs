/*
 * Builds an input page for one report, where the report is picked by the request and the layout
 * and columns come from the LoadData tables. Page_Load reads the report definition. On the first
 * request it fills the year, period and unit lists, then works out the event date, the hidden key
 * columns and the lock state, and sets which buttons are shown. It then adds an empty form table
 * or the report's own grid markup to the panel and registers the client script. The four
 * navigation handlers run after Page_Load and move curIndex. Render then calls genRendStr, which
 * renders the page to a string and inserts the generated rows before the last closing table tag.
 */
namespace OPC.RptWebForms
{
	using System;
	using System.Data;
	using System.IO;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;
	using OPC.Utility;

	/// <summary>
	/// Page class for report data entry in two modes: a grid of rows (input mode "1") or one record
	/// at a time as a form (input mode "2").
	/// </summary>
	public class Rpt_Input : IPage
	{
		protected string rptID;

		/// <summary>
		/// Period key sent to the client as EVENT_DATE: the year text followed by a two-digit
		/// month, such as "2013" plus "06" giving "201306".
		/// </summary>
		protected string rptDate;

        /// <summary>
        /// Selected value of ddlInputMode, read on every request; genRendStr, getHidenColStr and
        /// genColOutput branch on "1" and "2".
        /// </summary>
        protected string inputMode;
        #region //数据集

		private System.Data.DataTable tblRptData = null;

		private System.Data.DataTable tblInputRpt = null;

		private System.Data.DataTable tblInputRptField = null;

		private System.Data.DataTable tblGroupUnit = null;

		private System.Data.DataTable tblCaseData = null;

        private System.Data.DataTable tblHiddenCol = null;

        #endregion

		private bool bShowCheck = false;

		/// <summary>
		/// Bit flags built by getHidenCol: bit 1 is set when a column maps to CASE_TYPE_ID and bit
		/// 2 when one maps to GROUP_UNIT_ID, so a report with both columns gets 3.
		/// </summary>
		private byte byColHidden = 0;

		/// <summary>
		/// One-based position of the record shown in form mode, kept in txtCurRecord as "n /
		/// total"; -1 means there is no data row.
		/// </summary>
		private int curIndex;

		/// <summary>
		/// LOCKED value of the first data row: 2 enables only unlock, 1 enables only lock, and 0
		/// leaves a single unit free to edit.
		/// </summary>
		private int curVerifyStatus;

		private string curOPC;

		private string curUser;

		private string targetDB;

		/// <summary>
		/// Set by getHidenColStr during Page_Load and read by genGridOutput at render time, so the
		/// script has to be generated before Render runs.
		/// </summary>
		private bool isFixRows = false;

		/// <summary>
		/// True when the unit list holds more than one entry and its first, org-wide entry is
		/// chosen; it is passed to the data and group loaders.
		/// </summary>
		private bool isYTGS = false;

		private LoadData loadData = new LoadData();

		protected System.Web.UI.WebControls.Panel pnlInput;

		protected System.Web.UI.WebControls.Panel pnlGridBtns;

		protected System.Web.UI.WebControls.Panel pnlFormBtns;

		protected System.Web.UI.HtmlControls.HtmlInputButton btnGridSave;

		protected System.Web.UI.HtmlControls.HtmlInputButton btnGridCancel;

		protected System.Web.UI.HtmlControls.HtmlInputButton btnGridDelete;

		protected System.Web.UI.HtmlControls.HtmlInputButton btnGridUndelete;

		protected System.Web.UI.HtmlControls.HtmlInputButton btnFormSave;

		protected System.Web.UI.HtmlControls.HtmlInputButton btnFormAddNew;

		protected System.Web.UI.HtmlControls.HtmlInputButton btnFormCancel;

		protected System.Web.UI.HtmlControls.HtmlInputButton btnFormDelete;

		protected System.Web.UI.HtmlControls.HtmlInputHidden txtStatus;

		protected System.Web.UI.HtmlControls.HtmlInputButton btnFirst;

		protected System.Web.UI.HtmlControls.HtmlInputButton btnPre;

		protected System.Web.UI.HtmlControls.HtmlInputText txtCurRecord;

		protected System.Web.UI.HtmlControls.HtmlInputButton btnNext;

		protected System.Web.UI.HtmlControls.HtmlInputButton btnLast;

		protected System.Web.UI.WebControls.DropDownList ddlInputMode;

		protected System.Web.UI.WebControls.Button btnOK;

		protected System.Web.UI.HtmlControls.HtmlSelect ddlYear;

		protected System.Web.UI.WebControls.DropDownList ddlMonth;

		protected System.Web.UI.WebControls.DropDownList ddlOPC;

		protected System.Web.UI.HtmlControls.HtmlInputButton btnGridDataCalcu;

		protected System.Web.UI.HtmlControls.HtmlInputButton btFormDataCalcu;

		protected System.Web.UI.HtmlControls.HtmlInputHidden txtWNJH;

		protected System.Web.UI.HtmlControls.HtmlInputButton btnLock;

		protected System.Web.UI.HtmlControls.HtmlInputButton btnUnlock;

		protected System.Web.UI.HtmlControls.HtmlInputText ddlYearT;

		protected System.Web.UI.HtmlControls.HtmlInputButton BGridNew;

		/// <summary>
		/// Written as the TargetTable attribute on the form or grid table, so client script can
		/// tell which table the edited rows belong to.
		/// </summary>
		private string targetTable="PC_RPT_ITEM_EVENT";

		protected System.Web.UI.WebControls.Label lblTitle;

		/// <summary>
		/// Runs on every request. If the current user cannot be resolved it shows the error and
		/// stops, so nothing is rendered into the panel.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			this.Page.Response.Expires=0;
			UserInfo UInfo=new Config().GetCurUser();
			if (UInfo.OrgID=="" && UInfo.Error.Length>0)
			{
				MessageBox.Show(UInfo.Error);
				return;
			}
			// Local requests run as user "local" and, further down, fall back to a fixed report ID
			// when none is given.
			this.curUser=(Request.IsLocal==true)?"local":UInfo.UserName;

			if(Request["RepID"]!=null)
			{
				this.rptID=Request["RepID"].ToString();
			}
            if (Request["DB"] != null)
            {
                targetDB = Request["DB"].ToString();
            }

			if(Request.IsLocal==true)
			{
				if(rptID==null || rptID=="")
				{
					rptID="0000000022";
				}
			}
			else
			{
				if(rptID==null || rptID=="")
				{
					Response.Write("参数错误");
				}
			}
			// Everything below depends on the report definition row; if no row is found, no panel
			// content or client script is produced.
			this.tblInputRpt = this.loadData.LoadRpt(rptID,targetDB);
			if(this.tblInputRpt!=null && this.tblInputRpt.Rows.Count>0)
			{
				string rptName=tblInputRpt.Rows[0]["RPT_NAME"].ToString();
				 
				lblTitle.Text=rptName;

				string rptType = tblInputRpt.Rows[0]["RPT_TYPE"].ToString().Trim();

				// The hidden field holds values split by ';', and the second part is the base year
				// for plan periods. The code has to be able to parse it even for reports that are
				// not of type 5.
				string strWNJH=this.txtWNJH.Value;
				int iWNJH=int.Parse(strWNJH.Split(';')[1]);
				int StartYear=10;

				if(!this.IsPostBack)
				{
					this.ddlYear.Items.Clear();

					int iYearCount =0;
					int iYear = 0;
					int iCurYear = System.DateTime.Now.Year;
					int iCurMonth = System.DateTime.Now.Month;
					//ddlYear
					tblInputRptField=loadData.LoadRptYear(rptID,targetDB);
					if(this.tblInputRptField!=null && this.tblInputRptField.Rows.Count>0)
					{
						for(iYearCount=0;iYearCount<tblInputRptField.Rows.Count;iYearCount++)
						{
							iYear=int.Parse(this.tblInputRptField.Rows[iYearCount][0].ToString());
							if(rptType=="5")
							{
								// Type 5 groups years into five-year periods counted from
								// StartYear. With a base year of 2001 and a data year of 2011,
								// (2011-2001)/5 gives 2, so the label prefix is 12 and the item
								// value stays 2011.
								this.ddlYear.Items.Add(new ListItem((StartYear+(iYear-iWNJH)/5).ToString()+"五计划("+iYear+")",iYear.ToString()));
							}
							else
							{
								this.ddlYear.Items.Add(new ListItem(iYear.ToString(),iYear.ToString()));
							}
						}
						// Once the list comes from stored data, the year textbox becomes
						// read-only, so the user can only pick a year from the list.
						this.ddlYearT.Attributes.Add("readonly","true");
					}
					else if(rptType=="5")
					{
						// With no stored years, a type 5 report offers only the current period,
						// keyed by its start year. For a base year of 2001 and 2013 as the current
						// year, (12/5)*5 gives 10, so the value is 2011.
						this.ddlYear.Items.Add(new ListItem((StartYear+(iCurYear-iWNJH)/5).ToString()+"五计划",(iWNJH+(iCurYear-iWNJH)/5*5).ToString()));
						this.ddlYearT.Attributes.Add("readonly","true");
					}
					else
					{
						this.ddlYear.Items.Add(new ListItem((iCurYear+1).ToString(),(iCurYear+1).ToString()));
						this.ddlYear.Items.Add(new ListItem(iCurYear.ToString(),iCurYear.ToString()));
						this.ddlYear.Items.Add(new ListItem((iCurYear-1).ToString(),(iCurYear-1).ToString()));
					}
					if (this.ddlYear.Items.Count>0)
					{
						if(rptType=="5")
						{
							// Adds the next period at the top when the next year starts a new one.
							// For a base year of 2001, 2015 gives 2 but 2016 gives 3, so a period
							// keyed 2016 is inserted.
							if (((iCurYear+1-iWNJH)/5)!=((iCurYear-iWNJH)/5))
							{
								iYear=iWNJH+((iCurYear+1-iWNJH)/5*5);
								this.ddlYear.Items.Insert(0,new ListItem((StartYear+(iCurYear+1-iWNJH)/5).ToString()+"五计划("+iYear.ToString()+")",iYear.ToString()));
							}

							// Selects the current period by its start year and copies that year
							// into ddlYearT, which is the value rptDate is built from, not the
							// list itself.
							iYear=iWNJH+((iCurYear-iWNJH)/5*5);
							ListItem wyear=this.ddlYear.Items.FindByValue(iYear.ToString());
							string stitle="";
							if(wyear!=null)
							{
								wyear.Selected=true;
								stitle=wyear.Text;
							}
							this.ddlYearT.Value=iYear.ToString();
							this.ddlYearT.Attributes.Add("readonly","true");
							this.ddlYearT.Attributes.Add("title",stitle);
						}
						else
						{
							// Makes sure the current year and the next year are in the list; the
							// inserts put the next year above the current one.
							if(this.ddlYear.Items.FindByText(iCurYear.ToString())==null)
							{
								this.ddlYear.Items.Insert(0,iCurYear.ToString());
							}

							if(this.ddlYear.Items.FindByText((iCurYear+1).ToString())==null)
							{
								this.ddlYear.Items.Insert(0,(iCurYear+1).ToString());
							}

							// After the inserts above the current year is always in the list, so
							// ddlYearT gets the current year and its tooltip.
							if(this.ddlYear.Items.FindByText((iCurYear).ToString())!=null)
							{
								this.ddlYear.Items.FindByText((iCurYear).ToString()).Selected=true;
								this.ddlYearT.Value=iCurYear.ToString();
								this.ddlYearT.Attributes.Add("title",this.ddlYear.Items.FindByText((iCurYear).ToString()).Text); 
							}
							else
							{
								this.ddlYear.SelectedIndex=0;
							}
						} 
					}


					//ddlMonth
					switch(rptType)
					{
						// Each option value is the closing month of a period, and it becomes the
						// last two characters of rptDate. Yearly and type 5 reports hide the month
						// list.
						case "1":
							//年报
							this.ddlMonth.Visible=false;
							break;
						case "2":
							//半年报
							this.ddlMonth.Items.Add(new ListItem("上半年","06"));
							this.ddlMonth.Items.Add(new ListItem("下半年","12"));
							if(iCurMonth<7)
							{
								this.ddlMonth.SelectedIndex=0;
							}
							else
							{
								this.ddlMonth.SelectedIndex=1;
							}
							break;
						case "3":
							//季报
							this.ddlMonth.Items.Add(new ListItem("第一季度","03"));
							this.ddlMonth.Items.Add(new ListItem("第二季度","06"));
							this.ddlMonth.Items.Add(new ListItem("第三季度","09"));
							this.ddlMonth.Items.Add(new ListItem("第四季度","12"));
							// Picks the quarter from the current month: August gives (8-1)/3 = 2,
							// which selects the third item, "09".
							this.ddlMonth.SelectedIndex=(iCurMonth-1)/3;
							break;
						case "4":
							//月报
							this.ddlMonth.Items.Add(new ListItem("一月","01"));
							this.ddlMonth.Items.Add(new ListItem("二月","02"));
							this.ddlMonth.Items.Add(new ListItem("三月","03"));
							this.ddlMonth.Items.Add(new ListItem("四月","04"));
							this.ddlMonth.Items.Add(new ListItem("五月","05"));
							this.ddlMonth.Items.Add(new ListItem("六月","06"));
							this.ddlMonth.Items.Add(new ListItem("七月","07"));
							this.ddlMonth.Items.Add(new ListItem("八月","08"));
							this.ddlMonth.Items.Add(new ListItem("九月","09"));
							this.ddlMonth.Items.Add(new ListItem("十月","10"));
							this.ddlMonth.Items.Add(new ListItem("十一月","11"));
							this.ddlMonth.Items.Add(new ListItem("十二月","12"));
							// Pads the month to two digits so it matches the item values; March
							// becomes "03".
							this.ddlMonth.Items.FindByValue((iCurMonth<10?"0":"")+iCurMonth.ToString()).Selected=true;
							break;
						case "5":
							this.ddlMonth.Visible = false;
							break;

					}

					//生产单位
					this.ddlOPC.DataSource=loadData.LoadOPC(UInfo.OrgID,targetDB);
					this.ddlOPC.DataValueField="ORG_ID";
					this.ddlOPC.DataTextField="ORG_NAME";
					this.ddlOPC.DataBind();
					// More than one bound unit means the user may see several units, so an
					// org-wide entry keyed by the user's own OrgID is put first.
					if(ddlOPC.Items.Count>1)
					{
						isYTGS=true;
						this.ddlOPC.Items.Insert(0,new ListItem("油田公司",UInfo.OrgID));
					}
				}

				// This part runs on every request, postbacks included, because the column tables,
				// data and panel content are not kept between requests.
				this.inputMode = this.ddlInputMode.SelectedValue;
				this.tblInputRptField=loadData.LoadRptCol(rptID,targetDB);
				this.tblCaseData=loadData.LoadRptCaseCol(rptID,targetDB);
                this.tblHiddenCol = loadData.LoadRptHidenCol(rptID, targetDB);

                // Must run before rptDate is built and before genClientScript, because both read
                // byColHidden.
                this.getHidenCol(tblHiddenCol);

                // Without a month list, type 5 reports and reports keyed on the single matching
                // case row use "01", and all others use "12".
                if(this.ddlMonth.Visible==true)
				{
					rptDate=this.ddlYearT.Value+this.ddlMonth.SelectedValue;
				}
				else if(rptType == "5")
				{
					rptDate = this.ddlYearT.Value + "01";
				}
                else if ((byColHidden & 1) == 1 && tblCaseData != null && tblCaseData.Rows.Count == 1 && tblCaseData.Rows[0]["CASE_TYPE_ID"] != DBNull.Value && tblCaseData.Rows[0]["CASE_TYPE_ID"].ToString().Trim() == "0000000001")
				{
					rptDate=this.ddlYearT.Value+"01";
				}
				else
				{
					rptDate=this.ddlYearT.Value+"12";
				}

				this.curOPC=this.ddlOPC.SelectedValue;
				// Choosing the org-wide first entry on a postback also switches to combined
				// loading.
				if(this.ddlOPC.Items.Count>1 && this.ddlOPC.SelectedIndex==0)
				{
					isYTGS=true;
				}
					//调整按钮的显示
					#region
				if (this.ddlOPC.Items.Count<2)
				{
					// Lock and unlock are offered only when more than one unit can be chosen.
					this.btnLock.Visible=false;
					this.btnUnlock.Visible=false;
				}

				// With no data rows there is nothing to lock, so both buttons are disabled and
				// curVerifyStatus stays 0.
				tblRptData = loadData.LoadRptData(rptID,this.rptDate,this.curOPC,isYTGS,targetDB);
				if(this.tblRptData==null || this.tblRptData.Rows.Count==0)
				{
					this.btnLock.Disabled=true;
					this.btnUnlock.Disabled=true;
				}
				else
				{

					// Only the first row's LOCKED value sets the page-wide lock state.
					this.curVerifyStatus = int.Parse(tblRptData.Rows[0]["LOCKED"].ToString());
					switch(curVerifyStatus)
					{
						case 2:
							//锁定
							this.btnLock.Disabled=true;
							this.btnUnlock.Disabled=false;
							break;
						case 1:
							//解锁
							this.btnLock.Disabled=false;
							this.btnUnlock.Disabled=true;
							break;
						default:
							this.btnLock.Disabled=false;
							this.btnUnlock.Disabled=false;
							break;
					}
				}
					#endregion


				//取单位数据
				tblGroupUnit=loadData.LoadRptGroupCol(rptID,this.ddlYearT.Value,this.curOPC,isYTGS,targetDB);
				// Group-unit choices for the chosen year and unit; genColOutput uses them as the
				// option list for GROUP_UNIT_ID columns.
				if (inputMode=="2")
				{
					this.pnlFormBtns.Visible = true;
					this.pnlGridBtns.Visible = false;

					#region 取curIndex
					if(this.txtCurRecord.Value=="")
					{
						if(this.tblRptData!=null && this.tblRptData.Rows.Count>0)
						{
							// An empty counter means first entry into form mode: show record 1
							// when there is data, otherwise show "0 / 0" with curIndex -1.
							this.curIndex=1;
							this.txtCurRecord.Value="1 / "+this.tblRptData.Rows.Count.ToString();
						}
						else
						{
							this.curIndex = -1;
							this.txtCurRecord.Value = "0 / 0";
						}
					}
						//没有数据
					else if (this.tblRptData!=null && this.tblRptData.Rows.Count==0)
					{
						this.curIndex = -1;
						this.txtCurRecord.Value = "0 / 0";
					}
					else
					{
						// Takes the number before the first space, so "3 / 5" gives 3; 0 is raised
						// to 1 and values past the row count are capped at the last row.
						this.curIndex=(int.Parse(this.txtCurRecord.Value.Split(' ')[0]));
						if(this.curIndex==0)
						{
							this.curIndex=1;
						}
						else if(this.curIndex>this.tblRptData.Rows.Count)
						{							
							this.curIndex=this.tblRptData.Rows.Count;
						}
						this.txtCurRecord.Value=this.curIndex.ToString()+" / "+this.tblRptData.Rows.Count.ToString();
					} 
					#endregion

					// txtStatus is "1" when an existing record is shown and "2" when the form is
					// blank.
					if (curIndex>0 && this.tblRptData.Rows.Count>curIndex-1)
					{
						this.txtStatus.Value="1";					
					}
					else
					{
						this.txtStatus.Value="2";
					}

					if (curIndex==-1)
					{
						this.btnFormAddNew.Disabled = true;
					}

					// The form table starts empty; genRendStr later fills it with one label and
					// input cell pair per column.
					string bodyTags = "<table id='INPUTFORM' TargetTable=" + targetTable +
						" style='BORDER-COLLAPSE: collapse; FONT-SIZE: 10pt;' cellSpacing=0 cellPadding=0 border=1 borderColor=#999999></table>";
					this.pnlInput.Controls.Add(new LiteralControl(bodyTags));

					//按钮Disabled处理
					#region 设置控件属性
					this.btnFormAddNew.Attributes.Add("onclick","clickMe(this);");
					this.btnFormCancel.Attributes.Add("onclick","clickMe(this);");
					this.btnFormDelete.Attributes.Add("onclick","clickMe(this);");
					this.btnFormSave.Attributes.Add("onclick","clickMe(this);");
					#endregion

					// A single unit whose data is locked gets no editing buttons. When unlocked,
					// adding is also blocked once every case row already has a data row.
					if(this.ddlOPC.Items.Count==1)
					{
						if(this.curVerifyStatus!=0)
						{
							this.btnFormAddNew.Disabled=true;
							this.btnFormCancel.Disabled=true;
							this.btnFormDelete.Disabled=true;
							this.btnFormSave.Disabled=true;
						}
						else
						{
							this.btnFormCancel.Disabled=false;
							this.btnFormDelete.Disabled=false;
							this.btnFormSave.Disabled=false;
							if(tblCaseData!=null && tblCaseData.Rows.Count>0 && this.byColHidden==2)
							{
								if(this.tblRptData.Rows.Count==this.tblCaseData.Rows.Count)
								{
									this.btnFormAddNew.Disabled=true;
								}
							}
						}
					}
					this.btnGridDataCalcu.Disabled=true;
				}
				else
				{
					this.pnlFormBtns.Visible = false;
					this.pnlGridBtns.Visible = true;

					// Grid mode uses the report's stored HTML and tags its first table so that
					// rows can be inserted before the last closing table tag.
					string strForm=tblInputRpt.Rows[0]["RPT_Formate"].ToString();
					
					if(strForm.IndexOf("<table")>=0)
					{
						strForm=strForm.Insert(strForm.IndexOf("<table")+6," ID=INPUTGRID");
					}
					
					// Adds the TargetTable attribute right after the first "<table".
					strForm=strForm.Insert(strForm.IndexOf("<table")+6," TargetTable="+targetTable);

					this.pnlInput.Controls.Add(new LiteralControl(strForm));

					//设置控件属性
					this.btnGridSave.Attributes.Add("onclick","clickMe(this);");
					this.btnGridDelete.Attributes.Add("onclick","clickMe(this);");
					this.btnGridUndelete.Attributes.Add("onclick","clickMe(this);");
					this.btnGridCancel.Attributes.Add("onclick","clickMe(this);");
					this.btnGridDataCalcu.Attributes.Add("onclick","clickMe(this);");

					this.btnGridDataCalcu.Disabled=true;
					
					// The calculation button is enabled only when the report names a procedure.
					// The org-wide view can always run it; a single unit needs unlocked data and a
					// procedure level of "1".
					if(this.tblInputRpt!=null && this.tblInputRpt.Rows.Count>0)
					{
						if(this.tblInputRpt.Rows[0]["RPT_PROCEDURE"]!=DBNull.Value)
						{
							if(this.ddlOPC.Items.Count>1)
							{
								//油田公司
								this.btnGridDataCalcu.Disabled=false;
							}
							else
							{
								if(this.curVerifyStatus!=0)
								{
									this.btnGridCancel.Disabled=true;
									this.btnGridDataCalcu.Disabled=true;
									this.btnGridDelete.Disabled=true;
									this.btnGridSave.Disabled=true;
									this.btnGridUndelete.Disabled=true;
									this.BGridNew.Disabled=true;
								}
								else
								{
									this.btnGridCancel.Disabled=false;
									this.btnGridDataCalcu.Disabled=false;
									this.btnGridDelete.Disabled=false;
									this.btnGridSave.Disabled=false;
									this.btnGridUndelete.Disabled=false;

									// As in form mode, adding rows stops once every case row
									// already has a data row, when only GROUP_UNIT_ID is hidden.
									if(tblCaseData!=null && tblCaseData.Rows.Count>0 && this.byColHidden==2)
									{
										if(this.tblRptData.Rows.Count==this.tblCaseData.Rows.Count)
										{
											this.BGridNew.Disabled=true;
										}
									}

									if(this.tblInputRpt.Rows[0]["RPT_PROCEDURE_LEVEL"]!=DBNull.Value && this.tblInputRpt.Rows[0]["RPT_PROCEDURE_LEVEL"].ToString()=="1")
									{
										this.btnGridDataCalcu.Disabled=false;
									}
									else
									{
										this.btnGridDataCalcu.Disabled=true;
									}
								}
							}
						}
					}
					// Reads the text of the first header cell, the part of the markup before the
					// first "</td>" that follows the last '>'. If that text is "选择", each data row
					// gets a checkbox column.
					string tmpStr=strForm.Substring(0,strForm.IndexOf("</td>"));
					tmpStr=tmpStr.Substring(tmpStr.LastIndexOf(">")+1,tmpStr.Length-tmpStr.LastIndexOf(">")-1);
					if(tmpStr=="选择")
					{
						this.bShowCheck=true;						
					}
				
				}
				// Generating the script here also sets isFixRows, which genGridOutput reads at
				// render time.
				this.RegisterClientScriptBlock("resetValue",genClientScript());
			}
		}

		/// <summary>
		/// Scans the hidden-column definitions and ORs in one bit per key attribute found. Repeated
		/// rows do not change the result, and an empty table gives 0.
		/// </summary>
		protected void getHidenCol(DataTable dTable1)
		{
			byte flag = 0;
			for (int i = 0; i < dTable1.Rows.Count; i++)
			{
				DataRow dRow = dTable1.Rows[i];

				if (dRow["ASSOC_ATTRIBUTE"]!=DBNull.Value)
				{
                    switch (dRow["ASSOC_ATTRIBUTE"].ToString().Trim())
                    {
                        case "CASE_TYPE_ID":
                            flag |= 1;
                            break;
                        case "GROUP_UNIT_ID":
                            flag |= 2;
                            break;
                    }
				}
			}
			this.byColHidden = flag;

		}

        #region Web 窗体设计器生成的代码
        /// <summary>
        /// InitializeComponent wires Page_Load and the navigation handlers, so it has to run before
        /// base.OnInit for the Load event to be attached.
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
            this.btnFirst.ServerClick += new System.EventHandler(this.btnFirst_ServerClick);
            this.btnPre.ServerClick += new System.EventHandler(this.btnPre_ServerClick);
            this.btnNext.ServerClick += new System.EventHandler(this.btnNext_ServerClick);
            this.btnLast.ServerClick += new System.EventHandler(this.btnLast_ServerClick);
            this.Load += new System.EventHandler(this.Page_Load);

        }
        #endregion

		/// <summary>
		/// Replaces normal rendering: the page markup is built as a string, edited, then written
		/// out.
		/// </summary>
		protected override void Render(HtmlTextWriter writer)
		{
			string szRend=genRendStr();
			writer.Write(szRend);

		}
		#region 输出生成函数

		/// <summary>
		/// 生成 Script代码2003-6-19
		/// </summary>
		/// <returns>返回的客户端script代码</returns>
		protected string genClientScript()
		{
			// Builds a script block that sets curUser, lockFlag when there are several units, the
			// mustVal key string, colHidden, isFixRows, targetDb and procedureName. getHidenColStr
			// adds the parts after EVENT_DATE and closes the quote opened for mustVal.
			string retStr="<script language=javascript>";
			retStr+="curUser ='"+JsStringEncode(curUser)+"'";
			if(this.ddlOPC.Items.Count>1)
			{
				retStr+="; lockFlag=2";
			}
			// mustVal is a ';'-separated list of NAME:value pairs, for example RPT_ID, EVENT_DATE
			// and then any hidden keys.
			retStr+="; mustVal='RPT_ID:"+JsStringEncode(rptID.ToString());
			retStr+=";EVENT_DATE:"+JsStringEncode(rptDate.ToString());
			retStr+="" + getHidenColStr();

            if (targetDB != null && targetDB != "")
            {
                retStr += ";targetDb='" + JsStringEncode(targetDB) + "'";
            }

			// procedureName is sent only when there is exactly one report row with a procedure
			// name that is not empty.
			if(this.tblInputRpt!=null && this.tblInputRpt.Rows.Count==1 && this.tblInputRpt.Rows[0]["RPT_PROCEDURE"]!=DBNull.Value && this.tblInputRpt.Rows[0]["RPT_PROCEDURE"].ToString()!="")
			{
				retStr+=";procedureName='"+JsStringEncode(this.tblInputRpt.Rows[0]["RPT_PROCEDURE"].ToString())+"'";
			}			
			retStr+="</script>";
			return(retStr);
		}

		private static string JsStringEncode(string s)
		{
			if (s == null)
			{
				return "";
			}
			System.Text.StringBuilder sb = new System.Text.StringBuilder(s.Length);
			foreach (char c in s)
			{
				switch (c)
				{
					case '\\': sb.Append("\\\\"); break;
					case '\'': sb.Append("\\'"); break;
					case '"': sb.Append("\\\""); break;
					case '\n': sb.Append("\\n"); break;
					case '\r': sb.Append("\\r"); break;
					default:
						if (c < 0x20 || c == '<' || c == '>' || c == '&' || c == '\u2028' || c == '\u2029')
						{
							sb.Append("\\u").Append(((int)c).ToString("x4"));
						}
						else
						{
							sb.Append(c);
						}
						break;
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// Returns the mustVal tail and the flag assignments. It also sets isFixRows as a side
		/// effect, which genGridOutput depends on.
		/// </summary>
		protected string getHidenColStr()
		{
			string retStr = "";

			//隐含列赋值。当前数据集只有一组的话,赋为此组.不然为工程组
            if ((byColHidden & 1) == 1)
			{
				// A single case row supplies its CASE_TYPE_ID as the hidden value; otherwise the
				// all-zero case ID is sent.
				if(tblCaseData!=null && tblCaseData.Rows.Count==1 && tblCaseData.Rows[0]["CASE_TYPE_ID"]!=DBNull.Value && tblCaseData.Rows[0]["CASE_TYPE_ID"].ToString().Trim()!="")
				{
					retStr = ";CASE_TYPE_ID:" + tblCaseData.Rows[0]["CASE_TYPE_ID"].ToString().Trim();
				}
				else
				{
					retStr = ";CASE_TYPE_ID:0000000000";
				}
			}
            // GROUP_UNIT_ID takes the selected unit, or curOPC when nothing is selected.
            if ((byColHidden & 2) == 2)
			{
                if (this.ddlOPC.SelectedIndex != -1)
                {
                    retStr += ";GROUP_UNIT_ID:" + this.ddlOPC.SelectedValue;
                }
                else
                {
                    retStr += ";GROUP_UNIT_ID:" + curOPC;
                }
            }
			// Closes the mustVal quote opened in genClientScript and appends colHidden as a
			// number, for example "';colHidden=2;".
			retStr+="';colHidden="+byColHidden+";";

			//是否锁定的控制
			if(this.inputMode=="1")
			{
				// In grid mode, rows are fixed when only GROUP_UNIT_ID is hidden, which makes
				// genGridOutput build one row per case. Locked data also fixes rows on the client,
				// but not on the server.
				if(byColHidden==2)
				{
					this.isFixRows=true;
				}

				if (this.curVerifyStatus != 0 || byColHidden == 2)
				{
					retStr += "isFixRows=true;";
				}
			}
			else if(this.inputMode=="2")
			{
				// Form mode always fixes rows on both the client and the server.
				this.isFixRows=true;
				retStr += "isFixRows=true;";
			}					
			return(retStr);
		}
		
		/// <summary>
		/// 修改原有输出字符串，并返回输出字符串
		/// </summary>
		/// <returns>返回的输出字符串，含调整过格式的input 构造块</returns>
		protected string genRendStr()
		{
			// Renders the page into a buffer so generated rows can be spliced in before the last
			// closing table tag, which belongs to the table added to pnlInput.
			System.IO.StringWriter tmpWriter=new StringWriter();
			HtmlTextWriter htmlWriter=new HtmlTextWriter(tmpWriter);
			base.Render(htmlWriter);
			string renderStr=tmpWriter.ToString();

			// One BaseEdit instance is reused for every cell; genColOutput resets it each time.
			if (renderStr.Length>0)
			{
				webCtrl.BaseEdit bsBaseEdit = new webCtrl.BaseEdit();
				switch(this.inputMode)
				{
					case "1":
						if(renderStr.LastIndexOf("</table>")>-1)
						{
							renderStr=renderStr.Insert(renderStr.LastIndexOf("</table>"),this.genGridOutput(bsBaseEdit,"",tblInputRptField));
						}
						break;
					case "2":
						if(renderStr.LastIndexOf("</table>")>-1)
						{
							renderStr=renderStr.Insert(renderStr.LastIndexOf("</table>"),this.genFormOutput(bsBaseEdit,"",tblInputRptField));				
						}
						break;
				}
			}
			return(renderStr);
		}

		/// <summary>
		/// 根据外部信息生成表单形式输出
		/// </summary>
		/// <param name="szSRC">源输出字符串</param>
		/// <param name="bsEdit">编辑控件</param>
		/// <param name="dTable1">数据集，用于输出内容</param>
		protected string genFormOutput(webCtrl.BaseEdit bsEdit,string szSRC,DataTable dTable1)
		{
			// Builds the form body with one label and input pair per column definition, taking the
			// values from row curIndex-1 of tblRptData.
			DataRow dRow=null;//数据行
			int rowIndex = 0;
			int sIndex = 0;		//当前单位索引
			string assoc_attribute;	//字段对应属性
			string szVal = null;
			bool isPriKey=true;//是否编辑锁定
			System.Text.StringBuilder retStr = new System.Text.StringBuilder();//输出串
			
			//指标rows
			for(rowIndex = 0; rowIndex < dTable1.Rows.Count; rowIndex++ )
			{
				dRow = (DataRow)dTable1.Rows[rowIndex];
				assoc_attribute = dRow["ASSOC_ATTRIBUTE"].ToString();
				// With more than 30 columns, two pairs share one table row: even indexes open a
				// row and leave it open, and odd indexes add cells and close it. With 30 or fewer,
				// each pair gets its own row.
				if(rowIndex==0)//表头
				{
					retStr.Append("<TR class='ixTableTitle'><TD width=200 >");
				}
				else if(rowIndex==1)
				{
					if(tblInputRptField.Rows.Count>30)
					{
						retStr.Append("<TD width=200>");
					}
					else
					{
						retStr.Append("<TR class='ixTableTitle' ><TD >");

					}
				}
				else if((rowIndex)%2==1 && tblInputRptField.Rows.Count>30)
				{
					retStr.Append("<TD >");
				}
				else
				{
					retStr.Append("<TR class='ixTableTitle' ><TD>");
				}

				retStr.Append(dRow["ITEM_NAME"].ToString()+"</TD>");
				if(rowIndex==0)
				{
					retStr.Append("<TD  bgcolor='#ffffff' width=200>");
				}
				else
				{
					retStr.Append("<TD bgcolor='#ffffff'>");
				}


				// A shown record supplies the values, and when there is a single unit it is locked
				// against editing if LOCKED is not "0". A blank form fills only INPUT_USER, with
				// the current user.
				if (curIndex > 0 && this.tblRptData.Rows.Count>(curIndex-1))
				{
					szVal = tblRptData.Rows[curIndex-1][assoc_attribute].ToString();
					if(ddlOPC.Items.Count==1 && tblRptData.Rows[curIndex-1]["LOCKED"].ToString()!="0")
					{
						isPriKey=false;
					}
					else
					{
						isPriKey=true;
					}
				}
				else
				{					
					isPriKey=true;
					if(assoc_attribute=="INPUT_USER")
					{
						szVal = curUser;
					}
					else
					{
						szVal=null;
					}
				}
				// When only GROUP_UNIT_ID is hidden, the case column cannot be edited in the form.
				if(byColHidden==2)
				{
					if(assoc_attribute=="CASE_TYPE_ID")
						isPriKey=false;
				}

				retStr.Append(this.genColOutput(sIndex,bsEdit,dRow,szVal,isPriKey,""));

				// Leaves the row open after even indexes when there are more than 30 columns,
				// matching the opening logic above.
				if((rowIndex+1)%2==1 && tblInputRptField.Rows.Count>30)
				{
					retStr.Append("</TD>");
				}
				else
				{
					retStr.Append("</TD></TR>");
				}
			}
			return retStr.ToString();
		}

		/// <summary>
		/// Builds grid rows. Fixed mode writes one row per case, and free mode writes one row per
		/// data row, or a single blank row when there is no data.
		/// </summary>
		protected string genGridOutput(webCtrl.BaseEdit bsEdit,string szSRC,DataTable dTable1)
		{
			System.Text.StringBuilder retStr = new System.Text.StringBuilder();
			int rowIndex = 0;
			int sIndex = 0;
			DataRow dRow=null;//数据行
			string assoc_attribute;	//字段对应属性
			string szVal;
			string endTag="</TR>";

			bool isPriKey=true;//是否编辑锁定
			
			//根据单位来取
			if(this.isFixRows)
			{
				// Fixed mode gives each case row the first data row with the same CASE_TYPE_ID.
				// rowStatus 0 marks an existing record and 2 marks a new one.
				if(tblCaseData!=null && tblCaseData.Rows.Count>0)
				{
					//案例数据行
					for(rowIndex=0;rowIndex<tblCaseData.Rows.Count;rowIndex++)
					{
						int intData=-1;
						if(tblRptData.Rows.Count>0)
						{
							for(int i=0;i<tblRptData.Rows.Count;i++)
							{
								if(tblRptData.Rows[i]["CASE_TYPE_ID"].ToString()==tblCaseData.Rows[rowIndex]["CASE_TYPE_ID"].ToString())
								{
									intData=i;
									break;
								}
							}
						}

						if(intData>-1)
						{
							retStr.Append("<TR isValueRow=1 rowStatus=0>");//保存已存在数据
						}
						else
						{
							retStr.Append("<TR isValueRow=1 rowStatus=2>");//tblRptData没有相应的定编数据，保存不做处理
						}

						// Column 0 is a disabled CASE_TYPE_ID key input holding the case's first
						// column as ActiveValue and its second as the text shown; the column loop
						// therefore starts at 1.
						retStr.Append("<TD><INPUT TYPE=TEXT DataType=0 ID=CASE_TYPE_ID:"+rowIndex.ToString());
						retStr.Append(" style='height:22px; width:120px;BACKGROUND-COLOR:#FFFFD2;'");
						retStr.Append(" ActiveValue="+tblCaseData.Rows[rowIndex][0].ToString().Trim());
						retStr.Append(" value="+tblCaseData.Rows[rowIndex][1].ToString().Trim());
						retStr.Append(" PrimaryKey=1 disabled /></TD>");

						//指标cols
						for(sIndex = 1; sIndex < dTable1.Rows.Count; sIndex++ )
						{
							dRow = (DataRow)dTable1.Rows[sIndex];
							assoc_attribute = dRow["ASSOC_ATTRIBUTE"].ToString();
							// Once a locked matched row has cleared isPriKey, it is not set again
							// for later cells or rows in this call.
							if(intData>-1)
							{
								szVal = tblRptData.Rows[intData][assoc_attribute].ToString();
								// isPriKey is passed to genColOutput as isEditable, so false makes
								// the cell read-only.
								if(ddlOPC.Items.Count==1 && tblRptData.Rows[intData]["LOCKED"].ToString()!="0")
								{
									isPriKey=false;
								}
							}
							else
							{
								if(assoc_attribute=="INPUT_USER")
								{
									szVal = curUser;
								}
								else
								{
									szVal = null;
								}
							}
							retStr.Append("<TD>"+genColOutput(rowIndex,bsEdit,dRow,szVal,isPriKey,"") +"</TD>");
						}
						retStr.Append(endTag);
					}
				}
			}
			else
			{
				// Free mode marks every existing row rowStatus 0 and, when a checkbox column was
				// found, adds a checkbox with the row index first.
				if(this.tblRptData!=null && this.tblRptData.Rows.Count>0)
				{
					string szSETEXT="";
					//数据行
					for(rowIndex=0;rowIndex<tblRptData.Rows.Count;rowIndex++)
					{
						dRow = (DataRow)tblRptData.Rows[rowIndex];
			
						if(ddlOPC.Items.Count==1 && dRow["LOCKED"].ToString()!="0")
						{
							isPriKey=false;
						}
						retStr.Append("<TR isValueRow=1 rowStatus=0>");
						if(this.bShowCheck==true)
						{
							retStr.Append("<TD><INPUT type=checkbox onkeydown='keyDownMe(this)' id=chkSelected"+rowIndex.ToString()+"></TD>");
						}

						//指标cols
						for(sIndex = 0; sIndex < dTable1.Rows.Count; sIndex++ )
						{
							dRow = (DataRow)dTable1.Rows[sIndex];
							// SETEXT is the display text for list-type cells, whose value shows as
							// the stored key.
							szSETEXT=((DataRow)tblRptData.Rows[rowIndex])["SETEXT"].ToString();
							retStr.Append("<TD>"+genColOutput(rowIndex,bsEdit,dRow,((DataRow)tblRptData.Rows[rowIndex])[dRow["ASSOC_ATTRIBUTE"].ToString()].ToString().Trim(),isPriKey,szSETEXT)+"</TD>");
						}

						retStr.Append(endTag);
					}
				}
				else
				{
					string szSETEXT="";
					// With no data, the grid offers one new row (rowStatus 2) at index 0 that is
					// editable, with only INPUT_USER filled in.
					retStr.Append("<TR isValueRow=1 rowStatus=2>");

					if(this.bShowCheck==true)
					{
						retStr.Append("<TD><INPUT type=checkbox onkeydown='keyDownMe(this)' id=chkSelected"+rowIndex.ToString()+"></TD>");
					}
					//指标cols
					for(sIndex = 0; sIndex < dTable1.Rows.Count; sIndex++ )
					{
						dRow = (DataRow)dTable1.Rows[sIndex];
						assoc_attribute = dRow["ASSOC_ATTRIBUTE"].ToString();
						
						if(assoc_attribute=="INPUT_USER")
						{
							szVal = curUser;
						}
						else
						{
							szVal=null;
						}
						retStr.Append("<TD>"+genColOutput(rowIndex,bsEdit,dRow,szVal,true,szSETEXT)+"</TD>");
					}
					retStr.Append(endTag);
				}
			}


			return retStr.ToString();

		}
		#endregion

		#region 公共生成器
		
		/// <summary>
		/// Configures the shared BaseEdit for one column definition and value and returns its HTML.
		/// The input ID is the attribute, a colon and the row, so attribute X on row 2 gets the ID
		/// "X:2".
		/// </summary>
		protected string genColOutput(int rowIndex,webCtrl.BaseEdit bsEdit,DataRow dRow,string szVal,bool isEditable,string SETEXT)
		{
			#region //设置EDIT通用属性

			// Reset clears the settings left by the previous cell before this column's settings
			// are applied.
			bsEdit.Reset();
			bsEdit.Editable=isEditable;

			//缺省输入控件
			string asso=dRow["ASSOC_ATTRIBUTE"].ToString();
			bsEdit.InputId=asso+":"+rowIndex.ToString();

			//锁定字段
			if(asso=="INPUT_USER" || asso=="VERIFY_USER")
			{
				// INPUT_USER and VERIFY_USER are always read-only, whatever isEditable says.
				bsEdit.bgColor = "#FFFFD2";
				bsEdit.Editable = false;
			}

			// ITEM_READONLY "1" makes the cell read-only with the pale background, and "2" only
			// changes the colour.
			if(dRow["ITEM_READONLY"]!=DBNull.Value)
			{
				if(dRow["ITEM_READONLY"].ToString()=="1")
				{
					bsEdit.bgColor="#FFFFD2";
					bsEdit.Editable=false;
				}
				else if(dRow["ITEM_READONLY"].ToString()=="2")
				{
					bsEdit.bgColor="#f0e68c";
				}
			}

			// Marks the key columns so the client treats them as primary keys.
			if (asso=="CASE_TYPE_ID" || asso=="GROUP_UNIT_ID")
			{
				bsEdit.PrimaryKey=true;
			}

			if(szVal!=null)
				bsEdit.Text=szVal;

			// ITEM_UITYPE must hold an integer or int.Parse throws; for list type 1 the stored key
			// goes to Value and SETEXT to the visible text.
			bsEdit.InputUiType=(webCtrl.eInputUiType)(int.Parse(dRow["ITEM_UITYPE"].ToString()));


			if(szVal!=null && bsEdit.InputUiType==(webCtrl.eInputUiType)1)
			{
				bsEdit.Value=szVal;
				bsEdit.Text=SETEXT;
			}

			//附加信息，Select对应的SQL语句 2003-6-26
			if(dRow["SOURCE_TYPE"]!=DBNull.Value && dRow["ITEM_SOURCE"]!=DBNull.Value)
			{
				// SOURCE_TYPE "1" turns the cell into a list. GROUP_UNIT_ID uses the preloaded
				// group units, and other columns run the upper-cased ITEM_SOURCE through
				// LoadDataBySQL.
				if(dRow["SOURCE_TYPE"].ToString().Trim()=="1" && dRow["ITEM_SOURCE"].ToString()!="")
				{
					bsEdit.InputUiType=(webCtrl.eInputUiType)1;
					bsEdit.Value=szVal;
					bsEdit.Text=SETEXT;
					DataTable tmpTable=null;
					string sql=dRow["ITEM_SOURCE"].ToString().ToUpper();
					if(asso=="GROUP_UNIT_ID")
					{
						tmpTable=this.tblGroupUnit;
					}
					else
					{
						tmpTable=loadData.LoadDataBySQL(sql,this.targetDB);
					}
					if(tmpTable!=null)
					{
						bsEdit.SetListData(tmpTable);
					}
				}
				// SOURCE_TYPE "3" sets refresh type 1, with ITEM_SOURCE as the input to refresh.
				if(dRow["SOURCE_TYPE"].ToString().Trim()=="3" && dRow["ITEM_SOURCE"].ToString()!="")
				{
					bsEdit.BlurRefreshType= (webCtrl.eRefreshType)1;
					bsEdit.BlurRefreshInput=dRow["ITEM_SOURCE"].ToString();
				}
			}

			//onblur处理
			if(dRow["ITEM_CHANGE"]!=DBNull.Value && dRow["ITEM_CHANGE"].ToString()!="")
			{
				// ITEM_CHANGE must contain "$$". The part before it is the target, with '@'
				// replaced by the row, so a target "A:@" becomes "A:3" on row 3.
				string onblurInfo=dRow["ITEM_CHANGE"].ToString();
				string refInput=onblurInfo.Substring(0,onblurInfo.IndexOf("$$"));
				refInput=refInput.Replace("@",rowIndex.ToString());
				
				bsEdit.BlurRefreshType= (webCtrl.eRefreshType)0;
				bsEdit.BlurRefreshObj=refInput;
				bsEdit.BlurRefreshInput=refInput;
			}

			//编辑框属性
			webCtrl.eInputDataType vType=0;


			//数值性字段根据小数位数有不同编辑规则的确定
			string pattern,propStr;
			// The attribute prefix picks the editing rule: STR gives free text, INT and VAL give
			// numbers, and anything else is text whose value is set directly.
			if(dRow["ASSOC_ATTRIBUTE"]!=null && dRow["ASSOC_ATTRIBUTE"].ToString()!="")
			{
				propStr=dRow["ASSOC_ATTRIBUTE"].ToString();
				if(propStr.StartsWith("STR"))
				{
					vType=0;
					if(dRow["ITEM_WIDTH"]!=null && dRow["ITEM_WIDTH"].ToString()!="")
					{
						bsEdit.Size=int.Parse(dRow["ITEM_WIDTH"].ToString());
					}
				}
				else if(propStr.StartsWith("INT") || propStr.StartsWith("VAL"))
				{
					// Numeric cells default to width 80 and size 10 when no width is stored. INT
					// forces the scale to 0.
					bsEdit.Width=80;
					vType=webCtrl.eInputDataType.Val;
					bsEdit.Symbol=true;
					if(dRow["ITEM_WIDTH"]!=null && dRow["ITEM_WIDTH"].ToString()!="")
					{
						bsEdit.Size=int.Parse(dRow["ITEM_WIDTH"].ToString());
						if(dRow["ITEM_SCALE"]!=null && dRow["ITEM_SCALE"].ToString()!="")
						{
							bsEdit.Scale=int.Parse(dRow["ITEM_SCALE"].ToString());
						}
					}
					else
					{
						bsEdit.Size=10;
					}

					if(propStr.StartsWith("INT"))
					{
						bsEdit.Scale=0;
					}
					// Stored minimum and maximum values are used only when they look like plain
					// decimal numbers.
					pattern = @"^-?\d*\.?\d*$";
					if(dRow["ITEM_MIN_VAL"]!=null && dRow["ITEM_MIN_VAL"].ToString()!="" && 
						System.Text.RegularExpressions.Regex.IsMatch(dRow["ITEM_MIN_VAL"].ToString(),pattern))
					{
						bsEdit.Min=dRow["ITEM_MIN_VAL"].ToString();
					}
					if(dRow["ITEM_MAX_VAL"]!=null && dRow["ITEM_MAX_VAL"].ToString()!="" && 
						System.Text.RegularExpressions.Regex.IsMatch(dRow["ITEM_MAX_VAL"].ToString(),pattern))
					{
						bsEdit.Max=dRow["ITEM_MAX_VAL"].ToString();
					}
					// Limits the digits typed. Size 10 with scale 0 gives ^-?\d{0,10}$, and size
					// 10 with scale 2 leaves 7 integer digits: ^-?\d{0,7}\.?\d{0,2}$.
					if(bsEdit.Scale==0)
					{					
						pattern = @"^-?\d{0,"+bsEdit.Size.ToString()+@"}$";
					}
					else
					{
						pattern= @"^-?\d{0,"+(bsEdit.Size-bsEdit.Scale-1).ToString()+@"}\.?\d{0,"+bsEdit.Scale.ToString()+@"}$";
					}

					bsEdit.RegExp=pattern;
				}
				else
				{
					vType=0;
					if(dRow["ITEM_WIDTH"]!=null && dRow["ITEM_WIDTH"].ToString()!="")
					{
						bsEdit.Size=int.Parse(dRow["ITEM_WIDTH"].ToString());
					}

					if(szVal!=null)
						bsEdit.Value=szVal;
				}

				bsEdit.InputDataType=vType;
			}

			//根据输入状态调整
			if(this.inputMode == "2")
			{
				// Form mode widens every input to 200, overriding the numeric width.
				bsEdit.Width=200;
			}
			#endregion
            // GenOutput turns the settings into the cell's input markup.
            string retStr=bsEdit.GenOutput();
			return retStr;
		}

		/// <summary>
		/// 输出情景数据选项
		/// </summary>
		/// <returns></returns>
		protected string genCaseTypeOutput(int rowIndex,webCtrl.BaseEdit bsEdit,string szVal)
		{
			// Builds a read-only CASE_TYPE_ID list for a row, with tblCaseData as the options and
			// szVal as the selected value; it is wider in form mode.
			bsEdit.Reset();
			bsEdit.Editable=false;
			bsEdit.InputUiType= (webCtrl.eInputUiType)1;
			bsEdit.InputId="CASE_TYPE_ID:"+rowIndex.ToString();
			if(this.inputMode == "2")
			{
				bsEdit.Width=300;
			}
			else
			{
				bsEdit.Width=100;
			}
			
			bsEdit.SetListData(tblCaseData);
			bsEdit.Value=szVal;
			return(bsEdit.GenOutput());
		}

		/// <summary>
		/// 专业维护数据输出
		/// </summary>
		/// <returns></returns>
		protected string genGroupUnitOutput(int rowIndex,webCtrl.BaseEdit bsEdit,string szVal)
		{
			// Builds an editable GROUP_UNIT_ID list for a row, with tblGroupUnit as the options,
			// sized the same way as the case list.
			bsEdit.Reset();
			bsEdit.InputUiType= (webCtrl.eInputUiType)1;
			bsEdit.InputId="GROUP_UNIT_ID:"+rowIndex.ToString();
			if(this.inputMode == "2")
			{
				bsEdit.Width=300;
			}
			else
			{
				bsEdit.Width=100;
			}
			bsEdit.SetListData(tblGroupUnit);
			bsEdit.Value=szVal;
			return(bsEdit.GenOutput());
		}
		#endregion

		/// <summary>
		/// The navigation handlers run after Page_Load has set curIndex from txtCurRecord, so the
		/// new position is what genFormOutput shows at render time. Each does nothing when there
		/// are no rows.
		/// </summary>
		private void btnFirst_ServerClick(object sender, System.EventArgs e)
		{
			if( this.tblRptData!=null && this.tblRptData.Rows.Count>0 )
			{
				this.curIndex=1;
				this.txtCurRecord.Value=this.curIndex.ToString()+" / "+this.tblRptData.Rows.Count.ToString();			
			}

		}

		/// <summary>
		/// Steps back one record and stays at 1 when already at the first record.
		/// </summary>
		private void btnPre_ServerClick(object sender, System.EventArgs e)
		{
			if( this.tblRptData!=null && this.tblRptData.Rows.Count>0 )
			{
				if( this.curIndex > 1 )
				{
					this.curIndex--;
				}
				else
				{
					this.curIndex=1;
				}
				this.txtCurRecord.Value=this.curIndex.ToString()+" / "+this.tblRptData.Rows.Count.ToString();			
			}
		}

		/// <summary>
		/// Steps forward one record and stays at the row count when already at the last record.
		/// </summary>
		private void btnNext_ServerClick(object sender, System.EventArgs e)
		{
			if( this.tblRptData!=null && this.tblRptData.Rows.Count>0 )
			{
				if( this.curIndex < this.tblRptData.Rows.Count )
				{
					this.curIndex++;
				}
				else
				{
					this.curIndex=this.tblRptData.Rows.Count;
				}
				this.txtCurRecord.Value=this.curIndex.ToString()+" / "+this.tblRptData.Rows.Count.ToString();
			}
		}

		/// <summary>
		/// Jumps to the last record, which is the row count.
		/// </summary>
		private void btnLast_ServerClick(object sender, System.EventArgs e)
		{
			if( this.tblRptData!=null && this.tblRptData.Rows.Count>0 )
			{
				this.curIndex=this.tblRptData.Rows.Count;
				this.txtCurRecord.Value=this.curIndex.ToString()+" / "+this.tblRptData.Rows.Count.ToString();
			}
		}


	}
}
