/*
 * Runs a monthly data-verification page. Page_Load reads the connection settings and, on the first
 * request only, fills the year and month lists, the area list, the grid of PC_DATA_VERIFY rows for
 * the chosen month, and the report list box. Users move reports between two list boxes.
 * ReportCheck and ReportCheck2 send each report code to a per-report check method. Those methods
 * append HTML tables to the shared WriteStr string, which WriteReport writes out from PrintStr.
 * The check methods read the month from Label8, so Label8 must be set by Page_Load or
 * Button2_Click before they run. Deletion uses the month that BindData last saved in ViewState.
 */
namespace OPC.ShenPi
{
	using System;
	using System.Data;
	using System.Data.OleDb;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
    using OPC.Utility;

    public partial class _default : IPage
	{
		/// <summary>
		/// ListBox1 is bound to report names with their report codes as values. The move buttons
		/// shift items between it and ListBox2.
		/// </summary>
		protected System.Web.UI.WebControls.ListBox ListBox1;
		protected System.Web.UI.WebControls.ListBox ListBox2;

		protected System.Web.UI.WebControls.Button Button2;//查询

		protected System.Web.UI.WebControls.DropDownList Year;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.DropDownList Mon;
		/// <summary>
		/// dt1 is a scratch table reused by several methods and cleared after use. YTYSJDTB
		/// declares its own local dt1, which hides this field.
		/// </summary>
		protected System.Data.DataTable dt1;
		protected System.Web.UI.WebControls.Button Button7;
		protected System.Web.UI.WebControls.Button allright;
		protected System.Web.UI.WebControls.Button right;
		protected System.Web.UI.WebControls.Button left;
		protected System.Web.UI.WebControls.Button allleft;
		protected System.Data.DataTable searchdt;
		protected System.Web.UI.WebControls.Button check;
		protected System.Data.DataTable dtId;
		protected System.Data.DataTable ds;
		protected System.Web.UI.WebControls.DropDownList Yq;

		protected System.Web.UI.WebControls.Label Label8;
		protected System.Web.UI.WebControls.Label Label9;
		protected System.Web.UI.WebControls.Button Button10;
		protected System.Web.UI.WebControls.DataGrid dg1;
		protected System.Web.UI.WebControls.Button word;
		protected System.Web.UI.WebControls.Button check2;
		/// <summary>
		/// The config path is set on every request, before connStr is read from it. Button7 gets a
		/// client-side confirm on every request, so a delete asks the user first.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
            Config.ConfigPath = Request.PhysicalApplicationPath + "\\Config\\Connection.Config";
            connStr = Config.MainEDMConnStr;
			word.Visible=false;
			Button7.Attributes.Add("onclick", "return confirmDelete (this.form);" ); 
			if( !IsPostBack)
			{
				// Order matters: Year and Mon must have selections before BindData builds the
				// month key from them. Drop_DB must also fill Yq before BindData reads
				// Yq.SelectedValue.
				BindYear();
				BindMon();

				Drop_DB();
				
				BindData();
				Listbox_BindData();
				Label8.Text=Year.SelectedValue+Mon.SelectedValue;
                Label9.Text = "参数数据";
			}
		}//end page_load
		
		/// <summary>
		/// Fills "01" to "12" and selects the current month padded to two digits; month 3 becomes
		/// "03". All twelve values exist, so FindByText always finds a match.
		/// </summary>
		private void BindMon()
		{
			Mon.Items.Clear();
			for(int i=1;i<13;i++)
			{
				string mon=i.ToString();
				if(i<10) mon="0"+mon;
				Mon.Items.Add(mon);
			}
			string nowDate;

			nowDate=DateTime.Now.Month.ToString();
			if(nowDate.Length==1)
				nowDate="0"+nowDate;
			
			Mon.Items.FindByText(nowDate).Selected=true;
		}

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
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{   
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Button7.Click += new System.EventHandler(this.Button7_Click);//删除

			this.dg1.ItemCreated += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dg1_ItemCreated);
			this.dg1.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dg1_ItemCommand);
			this.dg1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.dg1_PageIndexChanged);
			this.dg1.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dg1_EditCommand);
			this.dg1.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dg1_ItemDataBound);

			this.allright.Click += new System.EventHandler(this.allright_Click);
			this.right.Click += new System.EventHandler(this.right_Click);
			this.left.Click += new System.EventHandler(this.left_Click);
			this.allleft.Click += new System.EventHandler(this.allleft_Click);
			this.check.Click += new System.EventHandler(this.check_Click);
			this.check2.Click += new System.EventHandler(this.check2_Click);
			this.word.Click += new System.EventHandler(this.word_Click);

			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
		/// <summary>
		/// The current year is the first item, so it is selected by default. The query sorts years
		/// in descending order, so only the greatest year other than the current one is added. If
		/// the table holds years Y-1 and Y-2 and the current year is Y, the list is Y, Y-1. This
		/// query uses EDMConnStr, while the other queries use connStr.
		/// </summary>
		private void BindYear()
		{
			DataTable dt;
			string wellNowDate=DateTime.Now.Year.ToString();
			string sql="select distinct substr(NY,1,4) as year from rpt_of_well_status_month where substr(NY,1,4)<>'"+wellNowDate+"' order by year desc";
		
			dt=OPC.Utility.DBAccess.ExecuteDataTable(OPC.Utility.Config.EDMConnStr,CommandType.Text,sql);
			Year.Items.Clear();
			Year.Items.Add(wellNowDate.ToString().Trim());
			if(dt.Rows.Count>0)
			{
				DataRow dr=dt.Rows[0];
				Year.Items.Add(dr["year"].ToString().Trim());
			}
		}
		//绑定机构
		private void Listbox_BindData()
		{
			string sql="select distinct rpt_name,rpt_code from PC_RPT_SEQU_GEO_V_M";

			dt1=OPC.Utility.DBAccess.ExecuteDataTable(connStr,CommandType.Text,sql);

			this.ListBox1.DataTextField="rpt_name";
			this.ListBox1.DataValueField="rpt_code";
			this.ListBox1.DataSource=dt1;
			this.ListBox1.DataBind();

		}
		//绑定数据表
		private void BindData()
		{
			string sql;
			OleDbParameter[] prms;
			// "全部记录" is the item Drop_DB inserts at index 0. Choosing it removes the area filter,
			// so every area for the month is shown.
			if(Yq.SelectedValue=="全部记录")
			{
                sql = "select RPT_GRP_ID,RPT_GRP_NAME,bywzjhj,yjbf,sjbf,xjzz,ljzz,xjtz from PC_DATA_VERIFY where NY=?";
				// NY is the six-character year plus month. OleDb binds parameters by position, so
				// their order must match the order of the ? marks.
				prms=new OleDbParameter[]{new OleDbParameter("NY",Year.SelectedValue+Mon.SelectedValue)};
			}
			else
			{
				sql="select RPT_GRP_ID,RPT_GRP_NAME,bywzjhj,yjbf,sjbf,xjzz,ljzz,xjtz from PC_DATA_VERIFY where NY=? and RPT_GRP_ID=?";
				prms=new OleDbParameter[]{new OleDbParameter("NY",Year.SelectedValue+Mon.SelectedValue),new OleDbParameter("RPT_GRP_ID",Yq.SelectedValue)};
			}

			try
			{
				dt1= OPC.Utility.DBAccess.ExecuteDataTable(connStr,CommandType.Text,sql,prms);

				this.dg1.DataSource=dt1;
				// When the grid is past its first page and no rows are left for that page, it
				// steps back one page. The grid's page size is not set here.
				if(dg1.CurrentPageIndex>0 && dg1.CurrentPageIndex*10>=dt1.Rows.Count)
				{
					dg1.CurrentPageIndex -=1;
				}
				this.dg1.DataBind();
				// Saves the month that was actually bound. Button7_Click then deletes against the
				// month on screen, even if the dropdowns changed since.
				ViewState["NY"]=Year.SelectedValue+Mon.SelectedValue;
				// The grid already holds its items after DataBind, so clearing the table does not
				// empty the grid.
				dt1.Clear();
		}
		catch(Exception esa){OPC.Utility.MessageBox.Show(esa.Message);}
		}
		/// <summary>
		/// Loads the areas that have RPT_ID=2 in sequence order into dtId. A failed query only
		/// shows a message box.
		/// </summary>
		private void InitDropDown()
		{
			string sql;

			sql="select  distinct RPT_GRP_ID,RPT_GRP_NAME,RPT_SEQU_NUM from PC_RPT_SEQU_GEO_V_M  WHERE RPT_ID=2 ORDER BY RPT_SEQU_NUM";

			
			try
			{
				dtId=OPC.Utility.DBAccess.ExecuteDataTable(connStr,CommandType.Text,sql);
			}
			catch(Exception ek){OPC.Utility.MessageBox.Show(ek.Message);}

		}
		/// <summary>
		/// Binds the area names as text and the area IDs as values.
		/// </summary>
		private void Drop_DB()
		{
			InitDropDown();

			Yq.Items.Clear();
			this.Yq.DataTextField="RPT_GRP_NAME";
			this.Yq.DataValueField="RPT_GRP_ID";
			this.Yq.DataSource=dtId;
			this.Yq.DataBind();
			// The item is inserted after DataBind, which would otherwise clear it. At index 0 it
			// becomes the default selection.
			Yq.Items.Insert(0,"全部记录");

			dtId.Clear();


		}
		/// <summary>
		/// Reloads every report into ListBox2 from the database and empties ListBox1, instead of
		/// moving the items across.
		/// </summary>
		private void allright_Click(object sender, System.EventArgs e)
		{

			ListBox1.Items.Clear();
			ListBox2.Items.Clear();

			string sql="select distinct rpt_name,rpt_code from PC_RPT_SEQU_GEO_V_M";

			dt1=OPC.Utility.DBAccess.ExecuteDataTable(connStr,CommandType.Text,sql);

			this.ListBox2.DataTextField="rpt_name";
			this.ListBox2.DataValueField="rpt_code";
			this.ListBox2.DataSource=dt1;
			this.ListBox2.DataBind();
		}

		private void right_Click(object sender, System.EventArgs e)
		{
			// SelectedIndex is -1 when nothing is selected. Selected items are first copied to a
			// list, because removing them while looping over Items would change the collection
			// during enumeration.
			if(ListBox1.SelectedIndex!=-1)
			{
				System.Collections.ArrayList AryLi=new System.Collections.ArrayList();
				foreach(ListItem item in ListBox1.Items)
				{
					if(item.Selected)
					{
						// The same ListItem objects are moved, so their text, value and selected
						// state go with them.
						AryLi.Add(item);
					}
				}
				foreach(ListItem item in AryLi)
				{
					ListBox2.Items.Add(item);
					ListBox1.Items.Remove(item);
				}
			}
		}

		/// <summary>
		/// Mirrors right_Click: selected items move from ListBox2 back to ListBox1.
		/// </summary>
		private void left_Click(object sender, System.EventArgs e)
		{
			if(ListBox2.SelectedIndex!=-1)
			{
				System.Collections.ArrayList AryLi=new System.Collections.ArrayList();
				foreach(ListItem item in ListBox2.Items)
				{
					if(item.Selected)
					{
						AryLi.Add(item);
					}
				}
				foreach(ListItem item in AryLi)
				{
					ListBox1.Items.Add(item);
					ListBox2.Items.Remove(item);
				}
			}
		}

		/// <summary>
		/// Mirrors allright_Click: all reports are reloaded into ListBox1 and ListBox2 is emptied.
		/// </summary>
		private void allleft_Click(object sender, System.EventArgs e)
		{
			ListBox1.Items.Clear();
			ListBox2.Items.Clear();

			string sql="select distinct rpt_name,rpt_code from PC_RPT_SEQU_GEO_V_M";

			dt1=OPC.Utility.DBAccess.ExecuteDataTable(connStr,CommandType.Text,sql);

			this.ListBox1.DataTextField="rpt_name";
			this.ListBox1.DataValueField="rpt_code";
			this.ListBox1.DataSource=dt1;
			this.ListBox1.DataBind();
		}
		public void WriteReport()
		{
			Response.Write(PrintStr);
		}
		/// <summary>
		/// Appends to WriteStr rather than replacing it. address must be an opening anchor tag,
		/// because "&lt;/a&gt;" is added after the name. The widths 70+80+450 add up to the table
		/// width of 600 and match CheckOut, so the stacked tables line up as columns.
		/// </summary>
		private string RepHead(string RepName ,string address)
		{
			WriteStr +="<table width='600' border='1'cellspacing='0' cellpadding='0' valign='TOP' bordercolor='#000000' style='border-collapse:collapse;border:none;mso-border-alt:solid windowtext .5pt; mso-padding-alt:0cm 5.4pt 0cm 5.4pt'>";
			WriteStr +="<tr>";  
			WriteStr +="<td><font size='2'>";
			WriteStr +="报表";
			WriteStr +="</font></TD>";
			WriteStr +="<td colspan='2'><font size='2'>";
			WriteStr +=address+RepName+"</a>";
			WriteStr +="</font></TD>";
			WriteStr +="</tr>";
			WriteStr +="<tr>"; 
			WriteStr +="<td width='70'><font size='2'>日期</font></TD>";
			WriteStr +="<td width='80'><font size='2'>油区</font></TD>";
			WriteStr +="<td width='450'><font size='2'>错误提示</font></TD>";
			WriteStr +="</tr>"; 
			WriteStr +="</table>";
			return WriteStr;
		}
		/// <summary>
		/// Same as RepHead, with columns for date, rule and failing field. The widths 70+380+150
		/// match CheckOut2.
		/// </summary>
		private string RepHead2(string RepName ,string address)
		{
			WriteStr +="<table width='600' border='1'cellspacing='0' cellpadding='0' valign='TOP' bordercolor='#000000' style='border-collapse:collapse;border:none;mso-border-alt:solid windowtext .5pt; mso-padding-alt:0cm 5.4pt 0cm 5.4pt'>";
			WriteStr +="<tr>";  
			WriteStr +="<td><font size='2'>";
			WriteStr +="报表";
			WriteStr +="</font></TD>";
			WriteStr +="<td colspan='2'><font size='2'>";
			WriteStr +=address+RepName+"</a>";
			WriteStr +="</font></TD>";
			WriteStr +="</tr>";
			WriteStr +="<tr>"; 
			WriteStr +="<td width='70'><font size='2'>日期</font></TD>";
			WriteStr +="<td width='380'><font size='2'>规则</font></TD>";
			WriteStr +="<td width='150'><font size='2'>错误油田提示</font></TD>";
			WriteStr +="</tr>"; 
			WriteStr +="</table>";
			return WriteStr;
		}
		//报表审核
		private string ReportCheck(string RepCode ,string RepName)
		{
			// WriteStr is reset so each call starts empty. The checks are separate ifs on the
			// code, and a code that matches none returns an empty string.
			WriteStr="";
			//月度油水井动态统计表
			if(RepCode=="YTYSJDTB")
			{
				YTYSJDTB(RepName,"rpt_of_well_status_month");
			}
			//月度注水量及工程时间表1
			if(RepCode=="YTZSLGCSJB1")
			{
				YTZSLGCSJB1(RepName,"RPT_OF_WATER_INJ_MON_1");
			}
			//月度注水量及工程时间表2
			if(RepCode=="YTZSLGCSJB2")
			{
				YTZSLGCSJB2(RepName,"RPT_OF_WATER_INJ_MON_2");
			}
			//月度注水量及工程时间表3
			if(RepCode=="YTZSLGCSJB3")
			{
				YTZSLGCSJB3(RepName,"RPT_OF_WATER_INJ_MON_3");
			}
			//油气区新井产液量
			if(RepCode=="YTXQLQXJCY1LB")
			{
				YTXQLQXJCY1LB(RepName,"RPT_OF_AREA_NEWWEL_LIQUID_PROD");
			}

			//月度开发井投产汇总表2
			if(RepCode=="YTKFZHB2")
			{
				YTKFZHB2(RepName,"RPT_OF_DEVELOP_COMP_PROD_2");
			}
			//月度开发井投产汇总表1
			if(RepCode=="YTKFZHB1")
			{
				YTKFZHB1(RepName,"RPT_OF_DEVELOP_COMP_PROD_1");
			}
			//月度开发井投产汇总表3
			if(RepCode=="YTKFZHB3")
			{
				YTKFZHB3(RepName,"RPT_OF_DEVELOP_COMP_PROD_3");
			}
			//月度开发井投产汇总表4
			if(RepCode=="YTKFZHB4")
			{
				YTKFZHB4(RepName,"RPT_OF_DEVELOP_COMP_PROD_4");
			}

			//月度采取措施施工及工程时间表1
			if(RepCode=="YTCYLGCSJB1")
			{
				YTCYLGCSJB1(RepName,"RPT_OF_OIL_ENHANCE_MONTH_1");
			}
			//月度采取措施施工及工程时间表2
			if(RepCode=="YTCYLGCSJB2")
			{
				YTCYLGCSJB2(RepName,"RPT_OF_OIL_ENHANCE_MONTH_2");
			}
			//月度采取措施施工及工程时间表3
			if(RepCode=="YTCYLGCSJB3")
			{
				YTCYLGCSJB3(RepName,"RPT_OF_OIL_ENHANCE_MONTH_3");
			}
			//月度采取措施施工及工程时间表4
			if(RepCode=="YTCYLGCSJB4")
			{
				YTCYLGCSJB4(RepName,"RPT_OF_OIL_ENHANCE_MONTH_4");
			}
			//月度采取措施施工及工程时间表5
			if(RepCode=="YTCYLGCSJB5")
			{
				YTCYLGCSJB5(RepName,"RPT_OF_OIL_ENHANCE_MONTH_5");
			}

			//月度采液量及工程时间表1
			if(RepCode=="YTCYL1GCSJB1")
			{
				YTCYL1GCSJB1(RepName,"RPT_of_LIQUID_ENHANCE_MONTH_1");
			}
			//月度采液量及工程时间表2
			if(RepCode=="YTCYL1GCSJB2")
			{
				YTCYL1GCSJB2(RepName,"RPT_of_LIQUID_ENHANCE_MONTH_2");
			}
			//月度采液量及工程时间表3
			if(RepCode=="YTCYL1GCSJB3")
			{
				YTCYL1GCSJB3(RepName,"RPT_of_LIQUID_ENHANCE_MONTH_3");
			}
			//月度采液量及工程时间表4
			if(RepCode=="YTCYL1GCSJB4")
			{
				YTCYL1GCSJB4(RepName,"RPT_of_LIQUID_ENHANCE_MONTH_4");
			}
			//月度采液量及工程时间表5
			if(RepCode=="YTCYL1GCSJB5")
			{
				YTCYL1GCSJB5(RepName,"RPT_of_LIQUID_ENHANCE_MONTH_5");
			}
			return WriteStr;
		}
		//报表校核
		private string ReportCheck2(string RepCode ,string RepName)
		{
			// Resets WriteStr the same way as ReportCheck. Most codes go to the _X variant of each
			// check method.
			WriteStr="";
			//月度油水井动态统计表
			if(RepCode=="YTYSJDTB")
			{
				YTYSJDTB_X(RepName,"rpt_of_well_status_month");
			}
			//月度注水量及工程时间表1
			if(RepCode=="YTZSLGCSJB1")
			{
				YTZSLGCSJB1_X(RepName,"RPT_OF_WATER_INJ_MON_1");
			}
			//月度注水量及工程时间表2
			if(RepCode=="YTZSLGCSJB2")
			{
				YTZSLGCSJB2_X(RepName,"RPT_OF_WATER_INJ_MON_2");
			}
			//月度注水量及工程时间表3
			if(RepCode=="YTZSLGCSJB3")
			{
				YTZSLGCSJB3_X(RepName,"RPT_OF_WATER_INJ_MON_3");
			}
			//油气区新井产液量
			if(RepCode=="YTXQLQXJCY1LB")
			{
				YTXQLQXJCY1LB_X(RepName,"RPT_OF_AREA_NEWWEL_LIQUID_PROD");
			}

			//月度开发井投产汇总表2
			if(RepCode=="YTKFZHB2")
			{
				YTKFZHB2_X(RepName,"RPT_OF_DEVELOP_COMP_PROD_2");
			}
			//月度开发井投产汇总表1
			if(RepCode=="YTKFZHB1")
			{
				YTKFZHB1_X(RepName,"RPT_OF_DEVELOP_COMP_PROD_1");
			}
			//月度开发井投产汇总表3
			if(RepCode=="YTKFZHB3")
			{
				YTKFZHB3_X(RepName,"RPT_OF_DEVELOP_COMP_PROD_3");
			}
			//月度开发井投产汇总表4
			if(RepCode=="YTKFZHB4")
			{
				YTKFZHB4_X(RepName,"RPT_OF_DEVELOP_COMP_PROD_4");
			}

			//月度采取措施施工及工程时间表1
			if(RepCode=="YTCYLGCSJB1")
			{
				YTCYLGCSJB1_X(RepName,"RPT_OF_OIL_ENHANCE_MONTH_1");
			}
			//月度采取措施施工及工程时间表2
			if(RepCode=="YTCYLGCSJB2")
			{
				YTCYLGCSJB2_X(RepName,"RPT_OF_OIL_ENHANCE_MONTH_2");
			}
			//月度采取措施施工及工程时间表3
			if(RepCode=="YTCYLGCSJB3")
			{
				YTCYLGCSJB3_X(RepName,"RPT_OF_OIL_ENHANCE_MONTH_3");
			}
			//月度采取措施施工及工程时间表4
			if(RepCode=="YTCYLGCSJB4")
			{
				YTCYLGCSJB4_X(RepName,"RPT_OF_OIL_ENHANCE_MONTH_4");
			}
			//月度采取措施施工及工程时间表5
			if(RepCode=="YTCYLGCSJB5")
			{
				YTCYLGCSJB5_X(RepName,"RPT_OF_OIL_ENHANCE_MONTH_5");
			}

			//月度采液量及工程时间表1
			if(RepCode=="YTCYL1GCSJB1")
			{
				YTCYL1GCSJB1(RepName,"RPT_of_LIQUID_ENHANCE_MONTH_1");
			}
			//月度采液量及工程时间表2
			if(RepCode=="YTCYL1GCSJB2")
			{
				YTCYL1GCSJB2(RepName,"RPT_of_LIQUID_ENHANCE_MONTH_2");
			}
			//月度采液量及工程时间表3
			if(RepCode=="YTCYL1GCSJB3")
			{
				YTCYL1GCSJB3(RepName,"RPT_of_LIQUID_ENHANCE_MONTH_3");
			}
			//月度采液量及工程时间表4
			if(RepCode=="YTCYL1GCSJB4")
			{
				YTCYL1GCSJB4(RepName,"RPT_of_LIQUID_ENHANCE_MONTH_4");
			}
			//月度采液量及工程时间表5
			if(RepCode=="YTCYL1GCSJB5")
			{
				YTCYL1GCSJB5(RepName,"RPT_of_LIQUID_ENHANCE_MONTH_5");
			}
			return WriteStr;
		}
		/// <summary>
		/// Expects a "YYYYMM" string; input shorter than six characters makes Substring throw.
		/// Month 01 of year Y gives year Y-1 with month "12". Month 10 gives "09", padded back to
		/// two digits.
		/// </summary>
		private string LastMon(string ThisMonth)
		{
			string mon = ThisMonth.Substring(4,2);
			string year = ThisMonth.Substring(0,4);
			int tempint = int.Parse(mon);
			int YEAR = int.Parse(year);

			if(tempint == 1)
			{
				YEAR--;
				year = YEAR.ToString();
				mon = "12";
			}
			else
			{
				tempint--;
				if(tempint < 10)
				{
					mon = "0" + tempint.ToString();
				}
				else
				{
					mon = tempint.ToString();	
				}
				year = YEAR.ToString();
			}

			string LastMon = year.ToString() + mon.ToString();

			return LastMon;
		}
		/// <summary>
		/// Appends one three-cell row table to WriteStr and returns all of WriteStr. Callers that
		/// assign the result back to WriteStr therefore keep everything appended so far.
		/// </summary>
		private string CheckOut(string Rq,string Yq,string Wrong)
		{
			WriteStr +="<table width='600' border='1'cellspacing='0' cellpadding='0' valign='TOP' bordercolor='#000000' style='border-collapse:collapse;border:none;mso-border-alt:solid windowtext .5pt; mso-padding-alt:0cm 5.4pt 0cm 5.4pt'>";
			WriteStr +="<tr>";  
			WriteStr +="<td width='70'><font size='2'>";
			WriteStr +=Rq;
			WriteStr +="</font></TD>";
			WriteStr +="<td width='80'><font size='2'>";
			WriteStr +=Yq;
			WriteStr +="</font></TD>";
			WriteStr +="<td width='450'><font size='2'>";
			WriteStr +=Wrong;
			WriteStr +="</font></TD>";
			WriteStr +="</tr>"; 
			WriteStr +="</table>";
			return WriteStr;
		}
		/// <summary>
		/// Row version matching RepHead2's column widths.
		/// </summary>
		private string CheckOut2(string Rq,string Yy,string Wrong)
		{
			WriteStr +="<table width='600' border='1'cellspacing='0' cellpadding='0' valign='TOP' bordercolor='#000000' style='border-collapse:collapse;border:none;mso-border-alt:solid windowtext .5pt; mso-padding-alt:0cm 5.4pt 0cm 5.4pt'>";
			WriteStr +="<tr>";  
			WriteStr +="<td width='70'><font size='2'>";
			WriteStr +=Rq;
			WriteStr +="</font></TD>";
			WriteStr +="<td width='380'><font size='2'>";
			WriteStr +=Yy;
			WriteStr +="</font></TD>";
			WriteStr +="<td width='150'><font size='2'>";
			WriteStr +=Wrong;
			WriteStr +="</font></TD>";
			WriteStr +="</tr>"; 
			WriteStr +="</table>";
			return WriteStr;
		}

		/// <summary>
		/// Label8 holds the month the report checks will use, so it is updated here together with
		/// the grid.
		/// </summary>
		private void Button2_Click(object sender, System.EventArgs e)
		{
			Label8.Text=Year.SelectedValue+Mon.SelectedValue;
            Label9.Text = "参数数据";
			BindData();
		}

		/// <summary>
		/// dg1.Items holds only the rows on the current grid page, so only checked rows on that
		/// page are deleted.
		/// </summary>
		private void Button7_Click(object sender, System.EventArgs e)
		{
			string strYq;
			int intSelected=0;
			foreach ( DataGridItem testItem in dg1.Items )
			{
				CheckBox cbType=(CheckBox)testItem.FindControl("chkDelete");
				if (cbType.Checked)
				{
					// The count goes up for every checked row, even if its delete throws and only
					// shows a message.
					intSelected++;
					strYq=((Label)testItem.Cells[0].FindControl("txtYq")).Text;
					// Rows are deleted by area name and the month the grid shows. Every stored row
					// with that name in that month is removed.
					string sql="delete from PC_DATA_VERIFY where RPT_GRP_NAME=? and NY=?";
					OleDbParameter[] prms=new OleDbParameter[]{new OleDbParameter("RPT_GRP_NAME",strYq),new OleDbParameter("NY",(string)ViewState["NY"])};
					try{OPC.Utility.DBAccess.ExecuteNonQuery(connStr,CommandType.Text,sql,prms);}
					catch(Exception en){OPC.Utility.MessageBox.Show(en.Message);}

				}
			}
			if(intSelected!=0)
			{
				OPC.Utility.MessageBox.Show("您删除了"+ intSelected + "条记录!");
			}
			else
			{
				OPC.Utility.MessageBox.Show("请选中要删除的记录!");
			}
			// Goes back to page 0, because the deletions can shrink the result below the old page.
			dg1.CurrentPageIndex=0;
			BindData();
		}
		/// <summary>
		/// Null or empty text gives 0. Any other text goes to int.Parse, so text that is not a
		/// whole number, such as "3.5", throws FormatException.
		/// </summary>
		private int nulltozero(string canshu)
		{
			int tmp=0;
			if(canshu==null || canshu=="")
			{
				tmp=0;
			}
			else
			{
				tmp=int.Parse(canshu);
			}
			return tmp;
		}
		/// <summary>
		/// Same as nulltozero, but parses to decimal, so "3.5" gives 3.5.
		/// </summary>
		private decimal decimalnulltozero(string canshu)
		{
			decimal tmp=0;
			if(canshu==null || canshu=="")
			{
				tmp=0;
			}
			else
			{
				tmp=decimal.Parse(canshu);
			}
			return tmp;
		}
		//月度油水井动态统计表
		private string YTYSJDTB(string RepName , string ViewName)
		{
			// err marks a failure for the current area and is reset after its row is written.
			// first stays true only if no area fails.
			bool err=false;
			bool first=true;
			string sql1;
			string sql2;
			string yqz="";
			string wrongz="";
			WriteStr="";
			string sql3;
			string nowdate;
			string lastdate;
			DataTable dt;
			DataTable dt1;
			int ZSSXJS=0;
			int BYWZ=0;
			int YJBF=0;
			int SJBF=0;
			int SYSXJS=0;
			int BGYBFHJ=0;
			int ZSWWJJZ=0;
			int ZSHJZ=0;
			int ZSZSZ=0;
			int SYWWJJZ=0;
			int SYHJZ=0;
			int SYZSZ=0;

			nowdate=Label8.Text.Trim();
			lastdate=LastMon(nowdate);
			sql3="select project_name from "+ViewName+" a,PC_DATA_VERIFY b where trim(a.project_name)=trim(b.rpt_grp_name) and a.ny=b.ny and a.ny=?";
			dt1=OPC.Utility.DBAccess.ExecuteDataTable(connStr,CommandType.Text,sql3,new OleDbParameter[]{new OleDbParameter("NY",nowdate)});
			if(dt1.Rows.Count>0)
			{
				string YTYSJDTB_add="<a href='http://203.0.113.10/ViewReport/viewreport.aspx?ReportName=ytgs/ytkf/rpt/dq_ysdt.rpt&dbid=edm0'>";
			    // WriteStr now starts with the header table, and each failing area appends one row
			    // after it.
			    WriteStr=RepHead(RepName,YTYSJDTB_add);
				for (int p=0;p<=dt1.Rows.Count-1;p++)
				{
				wrongz="";
				yqz=dt1.Rows[p][0].ToString().Trim(' ');
				sql1="select zjs,bywzjhj,yjbf,sjbf,wzwjjhj,hj_hj,zszjs from "+ViewName+" a,PC_DATA_VERIFY b where trim(a.project_name)=trim(b.rpt_grp_name) and a.ny=b.ny and a.ny=? and trim(a.project_name)=?";
				sql2="select zjs,wzwjjhj,hj_hj,zszjs from "+ViewName+" a,PC_DATA_VERIFY b where trim(a.project_name)=trim(b.rpt_grp_name) and a.ny=b.ny and a.ny=? and trim(a.project_name)=?";
				// This month's values come from sql1 and last month's from sql2, using the date
				// LastMon gives.
				dt=OPC.Utility.DBAccess.ExecuteDataTable(connStr,CommandType.Text,sql1,new OleDbParameter[]{new OleDbParameter("NY",nowdate),new OleDbParameter("PROJECT_NAME",yqz)});
				if(dt.Rows.Count>0)
				{
					// All columns go through nulltozero, so an empty value counts as 0.
					ZSSXJS=nulltozero(dt.Rows[0]["zjs"].ToString());
					YJBF=nulltozero(dt.Rows[0]["yjbf"].ToString());
					SJBF=nulltozero(dt.Rows[0]["sjbf"].ToString());
					BYWZ=nulltozero(dt.Rows[0]["bywzjhj"].ToString());
					ZSWWJJZ=nulltozero(dt.Rows[0]["wzwjjhj"].ToString());
					ZSHJZ=nulltozero(dt.Rows[0]["hj_hj"].ToString());
					ZSZSZ=nulltozero(dt.Rows[0]["zszjs"].ToString());
					BGYBFHJ=YJBF+SJBF;
					dt.Clear();
				}
				// Last month's values are reset for each area, so an area with no row for last
				// month is compared against zeros.
				SYSXJS=0;
				SYWWJJZ=0;
				SYHJZ=0;
				SYZSZ=0;
				dt=OPC.Utility.DBAccess.ExecuteDataTable(connStr,CommandType.Text,sql2,new OleDbParameter[]{new OleDbParameter("NY",lastdate),new OleDbParameter("PROJECT_NAME",yqz)});
				if(dt.Rows.Count>0)
				{
					SYSXJS=nulltozero(dt.Rows[0]["zjs"].ToString());
					SYWWJJZ=nulltozero(dt.Rows[0]["wzwjjhj"].ToString());
					SYHJZ=nulltozero(dt.Rows[0]["hj_hj"].ToString());
					SYZSZ=nulltozero(dt.Rows[0]["zszjs"].ToString());
					dt.Clear();
				}

				// Rule one: this month's total = last month's total + wells completed this month -
				// wells scrapped (oil + water). For example, 100 + 5 - (2 + 1) = 102. If last
				// month has no row, SYSXJS counts as 0.
				if(ZSSXJS!=(SYSXJS+BYWZ-BGYBFHJ))
				{
					wrongz="不符合规则：总井数=上月总井数+本月完钻井合计-报废井（油井+井水）<br>";
					err=true;
					first=false;
				}

				// Rule two: the change in oil wells plus the change in water wells plus the wells
				// scrapped must equal the drop in completed-but-unbuilt wells. For example, oil
				// wells go from 50 to 53 (+3), water wells from 20 to 21 (+1), and 2 are scrapped.
				// Then 3+1+2=6, so the unbuilt count must fall by 6, for example from 10 to 4.
				if(ZSHJZ-SYHJZ+ZSZSZ-SYZSZ+BGYBFHJ!=SYWWJJZ - ZSWWJJZ)
				{
					// Messages from both rules are joined with <br>, so they share one cell in the
					// area's row.
					wrongz=wrongz+"不符合规则：油井增量+水井增量+报废井数=完井未建井减量<br>";
					err=true;
					first=false;
				}

				if(err==true)
				{
					WriteStr=this.CheckOut(nowdate,yqz,wrongz);
					err=false;
				}
				}//end for
				// If no area failed, the header is removed as well, so the report adds nothing.
				if(first==true)
				{
					WriteStr="";
				}
				dt1.Clear();
			}
			return WriteStr;
		}

	}
}
