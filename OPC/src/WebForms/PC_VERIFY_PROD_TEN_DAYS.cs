/*
 * Lets a user view and edit verified crude-oil and light-hydrocarbon production for each ten-day
 * period of a month, one grid row per organization unit. Page_Load takes the current user's
 * organization and an optional SHZT query filter, picks the period from today's date, and calls
 * BindData. BindData runs one Oracle query that joins monthly plans, saved ten-day verified values
 * and wellhead daily totals into the grid. Edit swaps row labels for text boxes; Save validates
 * the rows, writes the checked rows, calls P_OIL_PROD_VERIFY for each one, and after the third
 * period merges the month into pc_prod_veri_mon. Delete and three stored-procedure buttons also
 * work on the month in txtDate, so txtDate, ddlTen and org_ID scope every query.
 */
namespace OPC.WebForms
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Data.OleDb;
	using OPC.Utility;

	/// <summary>
	///		核实产量旬录入修改页面
	/// </summary>
	public class PC_VERIFY_PROD_TEN_DAYS : OPC.IPage 
	{
		/// <summary>
		/// Rebuilt on every request in Page_Load. It holds either an empty string or an "AND
		/// a.VERIFIED_STATUS='…'" fragment that BindData splices into the daily-production
		/// subquery, where alias a is pc_oil_prod_daily.
		/// </summary>
		string  strSHZT="";
        static string strNoMonVer = string.Empty;
		protected System.Web.UI.WebControls.Label lblHead;
		protected System.Web.UI.WebControls.Button btnQuery;
		/// <summary>
		/// Its SelectedValue is the period mark: BindData compares it with marks '1' to '3', and
		/// Save, Delete and the stored-procedure call key on it.
		/// </summary>
		protected System.Web.UI.WebControls.DropDownList ddlTen;
		private DataTable dt1;
		protected System.Web.UI.WebControls.DataGrid dg1;
		protected System.Web.UI.WebControls.Button btnSave;
		protected System.Web.UI.WebControls.Button btnDel;
		protected System.Web.UI.WebControls.Label Label15;
		protected System.Web.UI.WebControls.TextBox txtDate;
		protected System.Web.UI.WebControls.Button btnEdit;
		protected System.Web.UI.WebControls.Button btnCancel;
		protected System.Web.UI.WebControls.TextBox txtConfirmResult;
		protected System.Web.UI.WebControls.Label lblErrorInfo;
		private string org_ID="";
		private string orgids="";
		protected System.Web.UI.WebControls.Button btnWellPro;
        protected System.Web.UI.WebControls.Button btnNewWellMon;
        protected System.Web.UI.WebControls.Button btnProMethodMon;

		#region Page_Load处理函数，初始化页面变量
		private void Page_Load(object sender, System.EventArgs e)
		{
			// If the user has no organization and an error is set, the method returns before any
			// state is filled. org_ID then stays empty and nothing is bound, but postback event
			// handlers still run after Load.
			UserInfo li = (new Config()).GetCurUser();
            if (li.OrgID == "" && li.Error.Length > 0)
			{
				return;
			}
			this.org_ID	= li.OrgID;
			this.orgids	= li.TeamIDs;

			// A null or empty SHZT means no status filter. Any other value has its quotes doubled
			// so it stays inside the SQL string literal; for example, SHZT=1 becomes "AND
			// a.VERIFIED_STATUS='1'".
			strSHZT=Request.QueryString["SHZT"];
			if (strSHZT!="" && strSHZT!= null)
			{
				strSHZT="AND a.VERIFIED_STATUS='"+ strSHZT.Replace("'","''") +"'";
			}
			else
			{
				strSHZT="";
			}
			// Only the first request sets defaults and binds. On postbacks the grid, date and
			// period keep the user's state, and handlers rebind when they need to.
			if (!Page.IsPostBack)
			{
				try
				{
					// Days 1–10 select index 0, days 11–20 index 1, and later days index 2; for
					// example, day 15 gives index 1. txtDate_TextChanged uses the same thresholds.
					if(System.DateTime.Now.Day <= 10)
					{
						this.ddlTen.SelectedIndex = 0;
					}
					else if(System.DateTime.Now.Day <= 20)
					{
						this.ddlTen.SelectedIndex = 1;
					}
					else
					{
						this.ddlTen.SelectedIndex = 2;
					}

					// Other handlers rely on this yyyy-MM-dd layout. They either parse it with
					// Convert.ToDateTime or take characters 0–3 as the year and 5–6 as the month.
					this.txtDate.Text = System.DateTime.Now.ToString("yyyy-MM-dd");

					//当前管理单位
					string strSQL="select a.ORG_NAME from pc_organization_t a where a.ORG_ID = '"+org_ID+"'";
					// The header is only replaced when the organization row exists; otherwise
					// lblHead keeps its markup text.
					OleDbDataReader dr=DBAccess.ExecuteReader(Config.EDMConnStr,CommandType.Text,strSQL);
					if(dr.HasRows)
					{
						dr.Read();
						// The organization name is followed by a fixed suffix naming this
						// verified-production maintenance screen.
						this.lblHead.Text =dr.GetString(0)+" 核实产量录入维护界面";
					}
					dr.Close();
					BindData();

				}
				catch(Exception de)
				{
					// Any failure during first-load setup, including the query, goes to
					// AppFun.ErrorMsgTrans with only its message.
					AppFun.ErrorMsgTrans(de.Message);
				}
			}
		}
		#endregion

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			// InitializeComponent runs before base.OnInit, so the Load subscription to Page_Load
			// and all control handlers are attached before the Load event fires.
			base.OnInit(e);
		}
		
		/// <summary>
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{   
			this.txtDate.TextChanged += new System.EventHandler(this.txtDate_TextChanged);
			this.txtDate.PreRender += new System.EventHandler(this.txtDate_PreRender);
			this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.btnDel.PreRender += new System.EventHandler(this.btnDel_PreRender);
			this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
			this.btnWellPro.PreRender += new System.EventHandler(this.btnWellPro_PreRender);
			this.btnWellPro.Click += new System.EventHandler(this.btnWellPro_Click);
            this.btnNewWellMon.PreRender += new System.EventHandler(this.btnNewWellMon_PreRender);
            this.btnNewWellMon.Click += new System.EventHandler(this.btnNewWellMon_Click);
            this.btnProMethodMon.PreRender += new System.EventHandler(this.btnProMethodMon_PreRender);
            this.btnProMethodMon.Click += new System.EventHandler(this.btnProMethodMon_Click);
            this.dg1.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dg1_ItemDataBound);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		#region 绑定数据
		/// <summary>
		/// Builds the month key "yyyymm" from txtDate, with the month zero-padded, then fills the
		/// grid. Rows are the user's organization plus units whose parent_id is it, ordered by
		/// report_sequ_num. Each row is outer-joined to its monthly plan and to the ten-day figures
		/// for the selected period, so units without data still appear with empty values.
		/// </summary>
		private void BindData()
		{
			try
			{
				// An unparseable date throws here. The catch reports it and the grid keeps its
				// previous contents.
				DateTime dt=System.Convert.ToDateTime(this.txtDate.Text);
                string ny = dt.Year.ToString() + dt.Month.ToString("00");
				
				// The daily subquery sums pc_oil_prod_daily on the 10th, the 20th and the last day
				// of the month only, and maps day d to mark ceil(d/10) capped at 3: 10→1, 20→2,
				// 30→3, 31→4→'3'. Both subqueries use LAG(…,1,0) over marks, so a per-period
				// ("本旬") value is the cumulative value minus the previous mark's value. For
				// example, a cumulative 200 at mark 2 after 120 at mark 1 gives 80; at mark 1 the
				// value equals the cumulative. The mark filter '@@XBJ@@' sits outside the window
				// functions, so LAG still sees the earlier marks. The loss percentages ysc and xsc
				// are (1 − verified/wellhead)×100 rounded to 2 places, so 95 against 100 gives
				// 5.00; they are null when the wellhead figure is 0, which avoids dividing by
				// zero.
				string strSQL= @"SELECT a.org_id
                                                                                                ,a.org_name
                                                                                                ,round(jh_tab.ycyjh, 0) ycyjh
                                                                                                ,round(jh_tab.yctjh, 0) yctjh
                                                                                                ,jk_hs.hsycy
                                                                                                ,jk_hs.hsyct
                                                                                                ,hsxcy
                                                                                                ,hsxct
                                                                                                ,jk_hs.jkycy
                                                                                                ,jkxcy
                                                                                                ,CASE WHEN jk_hs.jkycy=0 
                                                                                                THEN  null
                                                                                                ELSE ROUND((1-jk_hs.hsycy/jk_hs.jkycy)*100,2) 
                                                                                                END ysc
                                                                                                ,CASE WHEN jk_hs.jkxcy=0 
                                                                                                THEN  null
                                                                                                ELSE ROUND((1-jk_hs.hsxcy/jk_hs.jkxcy)*100,2) 
                                                                                                END xsc
                                                                                                ,remarks  
                                                                                            FROM pc_organization_t a  
                                                                                                ,(SELECT a.entity_id  
                                                                                                ,to_char(to_date(a.year_mon,'yyyymm'),'dd') rlts  
                                                                                                ,a.plan_oil_prod_mon         ycyjh  
                                                                                                ,a.plan_light_hyd_prod_mon   yctjh 
                                                                                            FROM PC_PROD_PLAN_MON a  
                                                                                            WHERE a.driving_type_code='000'
                                                                                            AND a.entity_type='1'
                                                                                            AND a.year_mon='@@NY@@') jh_tab 
                                                                                                ,(SELECT a.entity_id 
                                                                                                ,prod_date  
                                                                                                ,a.hsycy  
                                                                                                ,a.hsyct  
                                                                                                ,a.hssxcy  
                                                                                                ,a.hssxct  
                                                                                                ,nvl(a.hsycy,0)-nvl(a.hssxcy,0) hsxcy  
                                                                                                ,nvl(a.hsyct,0)-nvl(a.hssxct,0) hsxct 
                                                                                                ,b.jkycy  
                                                                                                ,b.jksxcy  
                                                                                                ,nvl(b.jkycy,0)-nvl(b.jksxcy,0) jkxcy  
                                                                                                ,remarks
                                                                                            FROM(   SELECT a.entity_id  
                                                                                                ,a.effective_date           rq 
                                                                                                ,a.VERI_OIL_PROD 	hsycy  
                                                                                                ,a.accept_light_hyd         hsyct 
                                                                                                ,LAG(a.VERI_OIL_PROD, 1, 0)	OVER (PARTITION BY a.entity_id ORDER BY a.mark) AS hssxcy  
                                                                                                ,LAG(a.accept_light_hyd, 1, 0)      OVER (PARTITION BY a.entity_id ORDER BY a.mark) AS hssxct  
                                                                                                ,a.mark 
                                                                                                ,a.remarks  
                                                                                            FROM PC_VERIFY_PROD_TEN_DAYS a  
                                                                                            WHERE to_char(a.effective_date,'yyyymm')='@@NY@@'
                                                                                            AND a.entity_type='1' ) a 
                                                                                                ,(SELECT  a.entity_id 
                                                                                                ,a.prod_date
                                                                                                ,CASE WHEN ceil(to_char(a.prod_date,'dd')/10)>3 
                                                                                                THEN '3' 
                                                                                                ELSE  to_char(ceil(to_char(a.prod_date,'dd')/10))
                                                                                            END  mark
                                                                                            ,SUM(a.oil_prod_vol_mon) jkycy 
                                                                                                ,LAG(SUM(a.oil_prod_vol_mon), 1, 0) OVER (PARTITION BY a.entity_id 
                                                                                                            ORDER BY CASE WHEN ceil(to_char(a.prod_date,'dd')/10)>3 
                                                                                                THEN '3' 
                                                                                                ELSE  to_char(ceil(to_char(a.prod_date,'dd')/10)) 
                                                                            END) jksxcy
                                                                FROM pc_oil_prod_daily  a
                                                                                                WHERE (  a.prod_date = to_date('@@NY@@'||'10','yyyymmdd')
                                                                OR a.prod_date  = to_date('@@NY@@'||'20','yyyymmdd')
                                                            OR a.prod_date  = last_day(to_date('@@NY@@','yyyymm'))
                                            )
                                                                AND a.entity_type='1'
                                            AND a.driving_type_code='000'
                                            " + strSHZT + @"     
                        GROUP BY a.entity_id 
                                ,a.prod_date 
                    ,CASE WHEN ceil(to_char(a.prod_date,'dd')/10)>3 
                THEN '3' 
                ELSE  to_char(ceil(to_char(a.prod_date,'dd')/10)) 
            END) b 
        WHERE a.entity_id = b.entity_id(+)
            AND a.mark= b.mark(+)
            AND a.mark='@@XBJ@@')  jk_hs 
                                WHERE a.org_id    = jk_hs.entity_id(+)
                                AND a.org_id    = jh_tab.entity_id(+)
                                AND (    a.parent_id = '@@DWDM@@'          OR a.org_id    = '@@DWDM@@'        )  
                ORDER BY a.report_sequ_num
				";
				// String.Replace substitutes every occurrence, so both @@DWDM@@ placeholders and
				// all @@NY@@ placeholders receive the same values.
				strSQL=strSQL.Replace("@@NY@@",ny).Replace("@@DWDM@@",this.org_ID).Replace("@@XBJ@@",this.ddlTen.SelectedValue);
				this.dt1= DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,strSQL);
				this.dg1.DataSource=this.dt1;
				// DataBind raises dg1_ItemDataBound for the header and each row, which builds the
				// two-row header and numbers the rows.
				this.dg1.DataBind();
			}
			catch(Exception de)
			{
				AppFun.ErrorMsgTrans(de.Message);
			}
		}
		#endregion

		#region ExeSqlExist 本月是否存在
		/// <summary>
		/// Returns true when the first column of the first row, as text, is anything but "0"; for
		/// example, a count of 3 gives true. An empty result gives false, and a database null turns
		/// into "" and therefore gives true. The finally block disposes the command and closes the
		/// connection on every path.
		/// </summary>
		protected static bool ExeSqlExist(string SqlStr)
		{
			//新建数据库连接，注意将其保存在Config类的静态成员EDMConnStr中
			OleDbConnection myConn=new OleDbConnection(Config.EDMConnStr);
			OleDbCommand myComm=new OleDbCommand(SqlStr,myConn);
			try
			{
				
				myConn.Open();
				OleDbDataReader dr=myComm.ExecuteReader();
				if(dr.HasRows)
				{
					dr.Read();
					string returnStr=dr.GetValue(0).ToString();
					if(returnStr != "0")
					{
						return true;
					}
					else
					{
						return false;
					}
				}
				else
				{
					return false;
				}

			}
			catch(Exception ex)
			{
                // Callers receive a plain Exception that carries only the original message.
                throw new Exception(ex.Message);
			}
			finally
			{
						
				myComm.Dispose();
				myConn.Close();
			}
		}
		#endregion 

		#region 查询按钮处理代码
		private void btnQuery_Click(object sender, System.EventArgs e)
		{
			this.lblErrorInfo.Visible=false;
			this.lblErrorInfo.Text="";
			
			// Returns to the first page because dg1_ItemDataBound derives row numbers from
			// CurrentPageIndex.
			this.dg1.CurrentPageIndex = 0;
			BindData();
		}
		#endregion

		#region dg1_ItemDataBound处理函数，设置表头
		/// <summary>
		/// The grid's header is turned into two rows by putting raw HTML into cell text. Cell 5's
		/// text closes its own td and writes the remaining top-row groups: plan, verified oil,
		/// light hydrocarbon, wellhead oil, loss and remarks. It then opens the second row, whose
		/// subheadings alternate between cumulative and this-period values. Cells whose headings
		/// are already written this way are hidden, so the markup depends on the grid's exact
		/// column count and order.
		/// </summary>
		private void dg1_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			if(e.Item.ItemType == ListItemType.Header)
			{
				//跨行单元格
				e.Item.Cells[0].RowSpan = 2;
				// Columns 0, 1 and 3 span both header rows, so the injected second row leaves
				// those positions empty.
				e.Item.Cells[1].RowSpan = 2;
				e.Item.Cells[3].RowSpan = 2;

				//跨列单元格
				e.Item.Cells[5].ColumnSpan = 2;
				
				e.Item.Cells[5].Text = "月生产计划</td><td colspan=2 align='center'>核实原油产量</td><td colspan=2 align='center'>轻烃产量</td><td colspan=2 align='center'>井口原油产量</td><td colspan=2 align='center'>输差</td><td rowspan=2 align='center'>备注</td></tr><tr bgColor='#7481ba' align='center'><td style='COLOR: yellow'>原油</td><td style='COLOR: yellow'>轻烃";
				e.Item.Cells[6].Visible = false;
				// Each of cells 7, 9, 11 and 13 writes a cumulative/this-period pair of second-row
				// headings. The following odd-numbered cell is hidden so that its heading is not
				// written twice.
				e.Item.Cells[7].Text ="月累</td><td style='COLOR: yellow'>本旬";
				e.Item.Cells[7].ForeColor = System.Drawing.Color.Yellow;
				e.Item.Cells[8].Visible = false;
				e.Item.Cells[9].Text ="月累</td><td style='COLOR: yellow'>本旬";
				e.Item.Cells[9].ForeColor = System.Drawing.Color.Yellow;
				e.Item.Cells[10].Visible = false;
				e.Item.Cells[11].Text ="月累</td><td style='COLOR: yellow'>本旬";
				e.Item.Cells[11].ForeColor = System.Drawing.Color.Yellow;
				e.Item.Cells[12].Visible = false;
				e.Item.Cells[13].Text ="月累</td><td style='COLOR: yellow'>本旬";
				e.Item.Cells[13].ForeColor = System.Drawing.Color.Yellow;
				e.Item.Cells[14].Visible = false;
				e.Item.Cells[15].Visible = false;
			}
			// ItemIndex is -1 for the header, footer and pager, so only data rows are renumbered.
			if (e.Item.ItemIndex != -1)
			{
				// Row number = page × 10 + index + 1; for example, page 1, index 2 shows 13.
				// ShowErrorMessage reports this number back to the user when a row fails
				// validation.
				e.Item.Cells[1].Text = Convert.ToString(dg1.CurrentPageIndex*10+e.Item.ItemIndex+1);
			}
		}
		#endregion

		#region 全选按钮处理函数
		/// <summary>
		/// Copies the sender checkbox's state to every ckRow checkbox on the current grid page.
		/// </summary>
		protected void ckAll_OnCheckedChanged(object sender, System.EventArgs e)	
		{
			try
			{
				CheckBox ck =(CheckBox)sender;
				
				CheckBox ckBox;
				foreach(DataGridItem dgItem in this.dg1.Items)
				{
					ckBox=(CheckBox)(dgItem.FindControl("ckRow"));
					ckBox.Checked = ck.Checked;
				}				
			}
			catch(Exception de)
			{
				AppFun.ErrorMsgTrans(de.Message);
			}
		}
		#endregion

		#region 保存按钮事件
		/// <summary>
		/// Works in two passes over the grid. The first pass validates every row: the first row
		/// supplies the total oil and light-hydrocarbon figures, and every other row must be empty
		/// or a number from 0 to 10,000,000 and is added to running sums. When SHZT is present, the
		/// totals must be nonzero and must equal those sums. The second pass saves only checked
		/// rows, then runs the month-level merge for period 3.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			string strSQL;
			string entity_id;
			string entity_type = "1";
			string remark;
			double zyclhj = 0;//原油各行之和
			double zyclrhj = 0;//轻烃各行之和
			double zycl = 0;//厂核实原油产量
			double zyscl = 0;//厂核实氢烃产量
			try
			{
				DateTime dt=System.Convert.ToDateTime(this.txtDate.Text);
                string ny = dt.Year.ToString() + dt.Month.ToString("00");
				//检查数据格式以及范围
				foreach(DataGridItem dgItem in this.dg1.Items)
				{
					// The first grid row is read as the total row. An unparseable oil total aborts
					// the save when SHZT is present and counts as 0 otherwise; an unparseable
					// light-hydrocarbon total always counts as 0.
					if(dgItem.ItemIndex == 0)
					{
						try
						{
							zycl = System.Convert.ToDouble(((TextBox)dgItem.FindControl("txtYcy")).Text);
						}
						catch
						{   
							if (Request.QueryString["SHZT"] != null)
							{
								MessageBox.Show("厂核实原油产量或氢烃产量为空，不能保存");
								return;
							}
							zycl =0;
						}
						try
						{
							zyscl = System.Convert.ToDouble(((TextBox)dgItem.FindControl("txtYct")).Text);
						}
						catch
						{
							zyscl = 0;
						}
						
						// This branch only checks that SHZT is present, so an empty SHZT still
						// enforces it, while Page_Load treats an empty value as no filter.
						if (Request.QueryString["SHZT"] != null)
						{
							if(zycl == 0)
							{
								MessageBox.Show("厂核实原油产量为0，不能保存");
								return;
							}
						}
						
					}
					else
					{
						//验证横排数据之间的钩稽关系
						double hj=0;
						
						//核实月产油 
						if(((TextBox)dgItem.FindControl("txtYcy")).Text.Length>0)
						{
							// An empty box is skipped and adds nothing to the sum. Values outside
							// 0–10,000,000 report flag 1 ("-5", for example), and text that fails
							// to parse reaches the catch and reports flag 2 ("abc", for example).
							try
							{  
								System.Convert.ToDouble(((TextBox)dgItem.FindControl("txtYcy")).Text);
								if( System.Convert.ToDouble(((TextBox)dgItem.FindControl("txtYcy")).Text)< 0 || System.Convert.ToDouble(((TextBox)dgItem.FindControl("txtYcy")).Text)>10000000 )
								{
									//数值型 但 数值过大
									ShowErrorMessage(((System.Web.UI.WebControls.TableRow)dgItem).Cells[1].Text,"核实月产油",1);
									return;
								}
								else
								{
									//数值型
									hj = Convert.ToDouble(((TextBox)dgItem.FindControl("txtYcy")).Text);
									// The sum is compared with the first row's total after the
									// loop.
									zyclhj=zyclhj+hj;
								}
							}   
							catch
							{
								//非数值型
								ShowErrorMessage(((System.Web.UI.WebControls.TableRow)dgItem).Cells[1].Text,"核实月产油",2);
								return;
							}
						}
					
						//核实月产烃
						if(((TextBox)dgItem.FindControl("txtYct")).Text.Length>0)
						{
							// The light-hydrocarbon column is validated with the same rules as oil
							// and adds to its own sum.
							try
							{
								System.Convert.ToDouble(((TextBox)dgItem.FindControl("txtYct")).Text);
								if( System.Convert.ToDouble(((TextBox)dgItem.FindControl("txtYct")).Text)< 0 || System.Convert.ToDouble(((TextBox)dgItem.FindControl("txtYct")).Text)>10000000 )
								{
									//数值型 但 数值过大
									ShowErrorMessage(((System.Web.UI.WebControls.TableRow)dgItem).Cells[1].Text,"核实月产烃",1);
									return;
								}
								else
								{
									//数值型
									hj=Convert.ToDouble(((TextBox)dgItem.FindControl("txtYct")).Text);
									zyclrhj=zyclrhj+hj;
								}
							}   
							catch
							{
								//非数值型
								ShowErrorMessage(((System.Web.UI.WebControls.TableRow)dgItem).Cells[1].Text,"核实月产烃",2);
								return;
							}
						}
					}
				}
				if(Request.QueryString["SHZT"] != null)
				{
					// Both sides go through Convert.ToDecimal, which keeps 15 significant digits.
					// Floating-point noise from summing therefore does not break equality: 0.1 +
					// 0.2 equals 0.3 here.
					if(Convert.ToDecimal(zyclhj) != Convert.ToDecimal(zycl) || Convert.ToDecimal(zyclrhj) != Convert.ToDecimal(zyscl))
					{
						string strReturn ="";
						if (Convert.ToDecimal(zyclhj) != Convert.ToDecimal(zycl) )
						{
							// A message is built for each mismatch, joined by a newline when both
							// fail, and the save stops before anything is written.
							strReturn = "原油产量合计（"+ zyclhj + "）不等于核实总计产量（"+ zycl +"）";
						}
						if (Convert.ToDecimal(zyclrhj) != Convert.ToDecimal(zyscl) )
						{
							if(strReturn !="")
							{
								strReturn +="\n";
							}
							strReturn +="轻烃产量合计（"+ zyclrhj + "）不等于核实总计产量（"+ zyscl +"）";
						}
						MessageBox.Show(strReturn);
						return;
					}
				}
				// Rows are validated again and only checked ones are written, including the first
				// row when it is checked. Unchecked rows are checked above but never saved.
				foreach(DataGridItem dgItem in this.dg1.Items)
				{
					// Start at 0, so an empty box is stored as 0.
					double ycy=0;
					double yct=0;
					CheckBox ckbox;
					ckbox = (CheckBox) dgItem.FindControl("ckRow");
					if (ckbox.Checked)
					{
						entity_type = "1";
						// The organization id is read from the grid's third cell, which Delete
						// also uses.
						entity_id = dgItem.Cells[2].Text.Trim();
						//核实月产油
						if(((TextBox)dgItem.FindControl("txtYcy")).Text.Length>0)
						{
							try
							{
								ycy = System.Convert.ToDouble(((TextBox)dgItem.FindControl("txtYcy")).Text);
								if( System.Convert.ToDouble(((TextBox)dgItem.FindControl("txtYcy")).Text)< 0 || System.Convert.ToDouble(((TextBox)dgItem.FindControl("txtYcy")).Text)>10000000 )
								{
									ShowErrorMessage(((System.Web.UI.WebControls.TableRow)dgItem).Cells[1].Text,"核实月产油",1);
									return;
								}
							}   
							catch
							{
								ShowErrorMessage(((System.Web.UI.WebControls.TableRow)dgItem).Cells[1].Text,"核实月产油",2);
								return;
							}
						}
					
						//核实月产烃
						if(((TextBox)dgItem.FindControl("txtYct")).Text.Length>0)
						{
							try
							{
								yct = System.Convert.ToDouble(((TextBox)dgItem.FindControl("txtYct")).Text);
								if( System.Convert.ToDouble(((TextBox)dgItem.FindControl("txtYct")).Text)< 0 || System.Convert.ToDouble(((TextBox)dgItem.FindControl("txtYct")).Text)>10000000 )
								{
									ShowErrorMessage(((System.Web.UI.WebControls.TableRow)dgItem).Cells[1].Text,"核实月产烃",1);
									return;
								}
							}   
							catch
							{
								ShowErrorMessage(((System.Web.UI.WebControls.TableRow)dgItem).Cells[1].Text,"核实月产烃",2);
								return;
							}
						}
						remark = ((TextBox)dgItem.FindControl("txtRemark")).Text.Replace("'","''");
						// One row per entity, month and mark is kept. If one exists it is updated
						// without changing its effective_date; otherwise a row is inserted dated
						// with txtDate.
						strSQL = "select * from pc_verify_prod_ten_days where entity_type = '"+ entity_type +"' and entity_id = '"+ entity_id +"' and to_char(effective_date,'yyyymm') = '"+ ny +"' and mark = '"+ddlTen.SelectedValue+"'";
						OleDbDataReader dr_rows = DBAccess.ExecuteReader(Config.EDMConnStr,CommandType.Text,strSQL);
						if (dr_rows.HasRows)//表中已有记录，做更新
						{
								strSQL = "update pc_verify_prod_ten_days set "
								+ "VERI_OIL_PROD = "+ ycy +""
								+ ",ACCEPT_LIGHT_HYD = "+ yct +""
								+ ",MARK = '"+ ddlTen.SelectedValue+"'"
								+ ",REMARKS = '"+ remark +"'"
								+ " where entity_type = '"+ entity_type +"' and entity_id = '"+ entity_id +"' and to_char(effective_date,'yyyymm') = '"+ ny +"' and mark = '"+ddlTen.SelectedValue+"'";
								DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.Text,strSQL);
						}
						else//不存在已有记录，做插入
						{
							strSQL = "insert into pc_verify_prod_ten_days (entity_id,entity_type,EFFECTIVE_DATE,VERI_OIL_PROD,ACCEPT_LIGHT_HYD,MARK,REMARKS) "
								+ "values('"+entity_id+"','"+entity_type+"',to_date('"+ dt.ToString("yyyy-MM-dd") +"','yyyy-mm-dd'),"+ycy+","+yct+",'"+ddlTen.SelectedValue+"','"+remark+"')";
							DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.Text,strSQL);
						}
						// The existence reader is closed only after the update or insert has run.
						dr_rows.Close();
						// 进行双重验证
						string _date_in="";
						// _date_in is the period's end day as yyyymmdd: the 10th, the 20th, or the
						// month's last day from DaysInMonth (28 for a non-leap February, for
						// example). Any other mark leaves it empty.
						switch (ddlTen.SelectedValue)
						{
							case "1":
								_date_in = dt.Year.ToString()+dt.Month.ToString("00")+"10";
								break;
							case "2":
								_date_in = dt.Year.ToString()+dt.Month.ToString("00")+"20";
								break;
							case "3":
								_date_in =dt.Year.ToString()+dt.Month.ToString("00")+ System.DateTime.DaysInMonth(dt.Year,dt.Month);
								break;
						}
						// The date, the organization id and an Int32 output parameter are passed
						// by name to P_OIL_PROD_VERIFY.
						OleDbParameter[] param = new OleDbParameter[3];
						for(int i=0;i<3;i++)
						{
							param[i] = new OleDbParameter();
						}
						param[0].ParameterName = "v_date_in";
						param[0].Value = _date_in;
						param[1].ParameterName = "v_org_id_in";
						param[1].Value = entity_id;
						param[2].ParameterName = "n_effected_rows";
						param[2].DbType = DbType.Int32;
						param[2].Direction = ParameterDirection.Output;
						param[2].Value = 0;

						// Called once per saved row, after that row's update or insert, so the
						// procedure sees the new values.
						DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.StoredProcedure,"P_OIL_PROD_VERIFY",param);
					}
				}
				// Only the third period triggers the month-level write. Every mark '3' row of the
				// month with entity_type '1' is merged, not only the checked rows.
				if(ddlTen.SelectedValue=="3")
				{
					dt=System.Convert.ToDateTime(this.txtDate.Text);
					ny = dt.Year.ToString()+dt.Month.ToString("00");
					// The MERGE is keyed on entity, type, year_mon and driving type '000'.
					// Matching rows are updated and new ones inserted, with the verified
					// quantities divided by 10000 and trans_lose_mon copied into trans_loss.
					strSQL=@"MERGE  INTO pc_prod_veri_mon inTab
    USING (  SELECT b.entity_id 
                 ,b.entity_type 
                 ,'000' driving_type_code 
                 ,to_char(b.effective_date,'yyyymm') year_mon 
                 ,b.accept_light_hyd 
                 ,b.veri_oil_prod 
                 ,b.trans_lose_mon 
             FROM pc_verify_prod_ten_days b 
             WHERE to_char(b.effective_date,'yyyymm')='@@NY@@'
               AND b.mark='3'
               AND b.entity_type ='1'
         ) selTab
    ON (     inTab.entity_id         = selTab.entity_id
       AND inTab.entity_type       = selTab.entity_type
       AND inTab.year_mon          = selTab.year_mon
       AND inTab.driving_type_code = selTab.driving_type_code
      )
   WHEN MATCHED THEN
      UPDATE SET inTab.accept_light_hyd_mon = selTab.accept_light_hyd/10000
              , inTab.veri_oil_prod_mon    = selTab.veri_oil_prod/10000
              , inTab.trans_loss           = selTab.trans_lose_mon
  WHEN NOT MATCHED THEN
      INSERT (  inTab.entity_id
              ,inTab.entity_type
              ,inTab.driving_type_code
              ,inTab.year_mon
              ,inTab.accept_light_hyd_mon
              ,inTab.veri_oil_prod_mon
              ,inTab.trans_loss
             )
     VALUES(  selTab.entity_id
             ,selTab.entity_type
             ,selTab.driving_type_code
             ,selTab.year_mon
             ,selTab.accept_light_hyd/10000
             ,selTab.veri_oil_prod/10000
             ,selTab.trans_lose_mon
            )
        ";
					strSQL= strSQL.Replace("@@NY@@",(ny));
					DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.Text,strSQL);
				}
				// The rebind shows the stored values, including the per-period differences
				// recomputed by the query.
				BindData();
			}
			catch(Exception de)
			{
				AppFun.ErrorMsgTrans(de.Message);
			}
			finally
			{
				// The finally block also runs after validation returns, so the page always leaves
				// edit mode and the user must press Edit again after an error message.
				this.SetControlEnableStatus(false);
			}
		}
		#endregion

		#region 显示日期下的错误信息
		/// <summary>
		/// rownum is the displayed number from the grid's second cell. Flag 1 gives the
		/// out-of-range message; any other flag gives the number-format message.
		/// </summary>
		private void ShowErrorMessage(string rownum,string column,int flag)
		{
			if (flag == 1)
			{
				MessageBox.Show("第"+ rownum + "行 "+column+" 数据超出允许的范围!\n输入的数值应大于0且小于10000000!");					
			}
			else
			{
				MessageBox.Show("第"+ rownum + "行 "+column+" 数据格式错误!\n只允许输入数字。");
			}
		}
		#endregion

		#region 格式化月份选择控件
		private void txtDate_PreRender(object sender, System.EventArgs e)
		{	
			// 点击时显示日历
			txtDate.Attributes.Add("onclick", "showCalendar(this,this,'yyyymmdd','cn',0,1);");
		}
		#endregion

		#region 编辑按钮处理函数
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			this.SetControlEnableStatus(true);
		}
		#endregion

		#region 设置编辑控件显示是否可用
		/// <summary>
		/// True means edit mode: Save and Cancel shown, Edit and Delete hidden, and each row's
		/// labels swapped for text boxes. False reverses all of these.
		/// </summary>
		private void SetControlEnableStatus(bool bSta)
		{
			this.btnEdit.Enabled = !bSta;
			this.btnEdit.Visible = !bSta;
			this.btnSave.Enabled = bSta;
			this.btnSave.Visible = bSta;
			this.btnCancel.Enabled = bSta;
			this.btnCancel.Visible = bSta;
			this.btnDel.Enabled = !bSta;
			this.btnDel.Visible = !bSta;
			// When SHZT is present the first row is left as it is, so the total row does not
			// switch between label and text box in that mode.
			if (Request.QueryString["SHZT"] != null)
			{
				foreach(DataGridItem dgItem in this.dg1.Items)
				{
					if(dgItem.ItemIndex != 0)
					{
						((System.Web.UI.WebControls.Label)dgItem.FindControl("lblYcy")).Visible = !bSta;
						((System.Web.UI.WebControls.TextBox)dgItem.FindControl("txtYcy")).Visible = bSta;
						((System.Web.UI.WebControls.Label)dgItem.FindControl("lblYct")).Visible = !bSta;
						((System.Web.UI.WebControls.TextBox)dgItem.FindControl("txtYct")).Visible = bSta;
						((System.Web.UI.WebControls.Label)dgItem.FindControl("lblRemark")).Visible = !bSta;
						((System.Web.UI.WebControls.TextBox)dgItem.FindControl("txtRemark")).Visible = bSta;
					}
				}
			}
			else
			{
				foreach(DataGridItem dgItem in this.dg1.Items)
				{
					((System.Web.UI.WebControls.Label)dgItem.FindControl("lblYcy")).Visible = !bSta;
					((System.Web.UI.WebControls.TextBox)dgItem.FindControl("txtYcy")).Visible = bSta;
					((System.Web.UI.WebControls.Label)dgItem.FindControl("lblYct")).Visible = !bSta;
					((System.Web.UI.WebControls.TextBox)dgItem.FindControl("txtYct")).Visible = bSta;
					((System.Web.UI.WebControls.Label)dgItem.FindControl("lblRemark")).Visible = !bSta;
					((System.Web.UI.WebControls.TextBox)dgItem.FindControl("txtRemark")).Visible = bSta;
				}
			}
		}
		#endregion

		#region 取消按钮处理函数
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Leaves edit mode without saving or rebinding.
			this.SetControlEnableStatus(false);
		}
		#endregion

		#region  通过时间选择维护类别
		/// <summary>
		/// Raised on postback when the date text changes. It re-selects the period with the same
		/// 10/20 day thresholds as Page_Load, but does not rebind; the grid updates on Query.
		/// </summary>
		private void txtDate_TextChanged(object sender, System.EventArgs e)
		{
			System.DateTime dt=System.Convert.ToDateTime(this.txtDate.Text);
			if(dt.Day <= 10)
			{
				this.ddlTen.SelectedIndex = 0;
			}
			else if( dt.Day <= 20)
			{
				this.ddlTen.SelectedIndex = 1;
			}
			else
			{
				this.ddlTen.SelectedIndex = 2;
			}
		}
		#endregion

		#region btnDel_Click处理函数
		private void btnDel_Click(object sender, System.EventArgs e)
		{
			try
			{	
				// Nothing is deleted unless txtConfirmResult holds exactly "OK" after trimming.
				if (this.txtConfirmResult.Text.Trim() != "OK") return;
				this.lblErrorInfo.Visible=false;
				this.lblErrorInfo.Text="";
				string strSQL;
				string entity_id;
				DateTime dt=System.Convert.ToDateTime(this.txtDate.Text);
				string ny = dt.Year.ToString()+dt.Month.ToString("00");
				string entity_type = "1";
				CheckBox ckbox;
				foreach(DataGridItem dgItem in dg1.Items)
				{
					// The first grid row is never deleted, even when checked, unlike Save.
					if(dgItem.ItemIndex != 0)
					{
						ckbox =(CheckBox)(dgItem.FindControl("ckRow"));
						if (ckbox.Checked)
						{
							entity_type = "1";
							entity_id = dgItem.Cells[2].Text.Trim() ;
							// Removes the entity's row for the month and selected mark, the same
							// key that Save uses for its update or insert.
							strSQL = "delete from pc_verify_prod_ten_days where entity_type = '"+ entity_type +"' and entity_id = '"+ entity_id +"' and to_char(effective_date,'yyyymm') = '"+ ny +"' and mark = '"+ddlTen.SelectedValue+"'";
							DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.Text,strSQL);
						}
					}
				}
				BindData();
			}
			catch(Exception de)
			{
				AppFun.ErrorMsgTrans(de.Message);
			}
		}
		#endregion

		#region 格式化按钮：btnDel
		private void btnDel_PreRender(object sender, System.EventArgs e)
		{
			// Adds a client confirmation prompt on every render; returning false from it cancels
			// the postback.
			this.btnDel.Attributes.Add("onclick","return PopupConfirm('确实要删除当前所有数据吗？');");
		}
		#endregion

		#region btnWellPro_Click处理函数
		private void btnWellPro_Click(object sender, System.EventArgs e)
		{
			string sql;
			// Takes the year from characters 0–3 and the month from characters 5–6, so
			// "yyyy-MM-dd" becomes "yyyymm". It needs at least seven characters of text.
			string date_in=txtDate.Text.Substring(0,4)+txtDate.Text.Substring(5,2);

			// An insert-only copy of the month's mark '3' rows into pc_prod_veri_mon. NOT EXISTS
			// skips entities that already have a row for that month and driving type '000', and
			// unlike Save's MERGE there is no entity_type filter.
			sql=@"INSERT INTO pc_prod_veri_mon a
                               (a.entity_id
                               ,a.entity_type
                               ,a.driving_type_code
                               ,a.year_mon
                               ,a.accept_light_hyd_mon
                               ,a.veri_oil_prod_mon
                               ,a.trans_loss
                               )
  SELECT b.entity_id
        ,b.entity_type
        ,'000'
        ,to_char(b.effective_date,'yyyymm')
        ,b.accept_light_hyd/10000
        ,b.veri_oil_prod/10000
        ,b.trans_lose_mon
     FROM pc_verify_prod_ten_days b
     WHERE to_char(b.effective_date,'yyyymm')=?
       AND b.mark='3'
       AND NOT EXISTS (SELECT 1 FROM pc_prod_veri_mon c WHERE c.entity_id=b.entity_id AND c.entity_type=b.entity_type AND c.driving_type_code='000' AND c.year_mon=to_char(b.effective_date,'yyyymm'))";
			try
			{
				OleDbParameter[] monthParam = new OleDbParameter[1];
				monthParam[0] = new OleDbParameter();
				monthParam[0].ParameterName = "date_in";
				monthParam[0].OleDbType = OleDbType.VarChar;
				monthParam[0].Value = date_in;
				// OleDb binds the single "?" by position, so the parameter name is not used for
				// matching.
				DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.Text,sql,monthParam);
			}
			catch(Exception de)
			{
				// An insert failure is reported, but the stored procedure below still runs.
				AppFun.ErrorMsgTrans(de.Message);
			}

			OleDbParameter[] param = new OleDbParameter[3];
			for(int i=0;i<3;i++)
			{
				param[i] = new OleDbParameter();
			}
			param[0].ParameterName = "select_month";
			param[0].OleDbType = OleDbType.VarChar;
			param[0].Value = date_in;
			param[1].ParameterName = "success_inserted_rows";
			param[1].Direction = ParameterDirection.Output;
			param[1].Size = 9;
			param[1].Value = 0;
			param[2].ParameterName = "all_effected_rows";
			param[2].Direction = ParameterDirection.Output;
			param[2].Size = 9;
			param[2].Value = 0;
			try
			{
				// The month and two output parameters of size 9 are passed. Success or failure
				// shows only a fixed message, and the exception text is discarded.
				DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.StoredProcedure,"repl_well_prod_veri_mon",param);
				MessageBox.Show("存储过程执行成功");			
			}
			catch
			{
				MessageBox.Show("存储过程执行出错");
					
			}

		}
		#endregion

		#region btnWellPro_PreRender处理函数
		private void btnWellPro_PreRender(object sender, System.EventArgs e)
		{
			// Adds a client confirmation before the stored-procedure postback.
			this.btnWellPro.Attributes.Add("onclick","return PopupConfirm('确实要执行存储过程么吗？');");
		}
		#endregion

		#region btnNewWellMon_Click处理函数
		/// <summary>
		/// Uses the same month derivation and parameter layout as btnWellPro_Click, but only calls
		/// repl_new_well_prod_mon_unit, with no insert step first.
		/// </summary>
		private void btnNewWellMon_Click(object sender, System.EventArgs e)
		{
			string date_in=txtDate.Text.Substring(0,4)+txtDate.Text.Substring(5,2);


			OleDbParameter[] param = new OleDbParameter[3];
			for(int i=0;i<3;i++)
			{
				param[i] = new OleDbParameter();
			}
			param[0].ParameterName = "select_month";
			param[0].OleDbType = OleDbType.VarChar;
			param[0].Value = date_in;
			param[1].ParameterName = "success_inserted_rows";
			param[1].Direction = ParameterDirection.Output;
			param[1].Size = 9;
			param[1].Value = 0;
			param[2].ParameterName = "all_effected_rows";
			param[2].Direction = ParameterDirection.Output;
			param[2].Size = 9;
			param[2].Value = 0;
			try
			{
				DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.StoredProcedure,"repl_new_well_prod_mon_unit",param);
				MessageBox.Show("存储过程执行成功");			
			}
			catch
			{
				MessageBox.Show("存储过程执行出错");
					
			}

		}
		#endregion

		#region btnProMethodMon_Click处理函数
		/// <summary>
		/// Same pattern for repl_pro_method_unint: month from txtDate, two output parameters, and a
		/// fixed success or failure message.
		/// </summary>
		private void btnProMethodMon_Click(object sender, System.EventArgs e)
		{
			string date_in=txtDate.Text.Substring(0,4)+txtDate.Text.Substring(5,2);

			OleDbParameter[] param = new OleDbParameter[3];
			for(int i=0;i<3;i++)
			{
				param[i] = new OleDbParameter();
			}
			param[0].ParameterName = "select_month";
			param[0].OleDbType = OleDbType.VarChar;
			param[0].Value = date_in;
			param[1].ParameterName = "success_inserted_rows";
			param[1].Direction = ParameterDirection.Output;
			param[1].Size = 9;
			param[1].Value = 0;
			param[2].ParameterName = "all_effected_rows";
			param[2].Direction = ParameterDirection.Output;
			param[2].Size = 9;
			param[2].Value = 0;
			try
			{
				DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.StoredProcedure,"repl_pro_method_unint",param);
				MessageBox.Show("存储过程执行成功");			
			}
			catch
			{
				MessageBox.Show("存储过程执行出错");		
			}		
		}
		#endregion

		#region btnNewWellMon_PreRender处理函数
		private void btnNewWellMon_PreRender(object sender, System.EventArgs e)
		{
			// Adds the same confirmation prompt as the other stored-procedure buttons.
			this.btnNewWellMon.Attributes.Add("onclick","return PopupConfirm('确实要执行存储过程么吗？');");

		}
		#endregion

		#region btnProMethodMon_PreRender处理函数
		private void btnProMethodMon_PreRender(object sender, System.EventArgs e)
		{
			// Adds the same confirmation prompt before repl_pro_method_unint runs.
			this.btnProMethodMon.Attributes.Add("onclick","return PopupConfirm('确实要执行存储过程么吗？');");

		}
		#endregion

	}
}
