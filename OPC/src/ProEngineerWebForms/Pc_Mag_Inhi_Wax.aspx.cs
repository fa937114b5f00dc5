/*
 * Runs the data entry page for magnetic wax-prevention records of production wells, one month at a
 * time. On first load it fills the year list from the earliest maintenance year and preselects the
 * previous month. It also loads the well dropdown and binds the grid for that year-month. Add and
 * Save build a MagInhiWax entity from the form boxes and pass it to MagInhiWaxBBL.SaveMagWax,
 * while Delete passes well, job and date to DeleteMagWax; each then rebinds the grid. Clicking a
 * well link in the grid copies that row back into the form, so a later Save or Delete acts on it.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Web.UI.WebControls;
using OPC.Utility;
using OPC.Entity;

namespace OPC.ProEngineerWebForms
{
	/// <summary>
	/// Pc_Mag_Inhi_Wax数据主界面
	/// </summary>
	public class Pc_Mag_Inhi_Wax : IPage
	{
		protected System.Web.UI.WebControls.Label lbTitle;
		protected System.Web.UI.WebControls.Button BtAdd;
		protected System.Web.UI.WebControls.Button BtSave;
		protected System.Web.UI.WebControls.Label lbWell_Name;
		protected System.Web.UI.WebControls.DropDownList ddlWell_ID;
		protected System.Web.UI.WebControls.Label lbParaffin_Removal_Date;
		protected System.Web.UI.WebControls.TextBox tbParaffinRemovalDate;
		protected System.Web.UI.WebControls.Label lbHaving_Hot_Wash_Line;
		protected System.Web.UI.WebControls.TextBox tbHavingHotWashLine;
		protected System.Web.UI.WebControls.Label lbEvent_Date;
		protected System.Web.UI.WebControls.TextBox tbEventDate;
		protected System.Web.UI.WebControls.Label lbRemarks2;
		protected System.Web.UI.WebControls.TextBox tbRemarks;
		protected System.Web.UI.WebControls.TextBox tbUpdateDate;
		protected System.Web.UI.WebControls.Label lbManufacture;
		protected System.Web.UI.WebControls.TextBox tbManufacture;
		protected System.Web.UI.WebControls.Label lbMag_Type;
		protected System.Web.UI.WebControls.TextBox tbMagType;
		protected System.Web.UI.WebControls.TextBox tbCenterFieldStrenth;
		protected System.Web.UI.WebControls.Label lbField_Stren_Decl_Cycle;
		protected System.Web.UI.WebControls.TextBox tbFeildStrenDeclCycle;
		protected System.Web.UI.WebControls.Label lbFacility_Class_Num;
		protected System.Web.UI.WebControls.TextBox tbFacilityClassNum;
		protected System.Web.UI.WebControls.Label lbMag_Inhi_Wax;
		protected System.Web.UI.WebControls.Label lbMag_Code;
		protected System.Web.UI.WebControls.TextBox tbMagCode;
		protected System.Web.UI.WebControls.DataGrid MagInhiWaxGrid;
		protected System.Web.UI.WebControls.TextBox tbMagInhiWax;

		/// <summary>
		/// Six-character yyyymm key built from the two dropdowns, for example "2024" + "05" =
		/// "202405"; it must match the first six characters of the formatted event date in the grid
		/// query.
		/// </summary>
		private string yearmonCondition;
		/// <summary>
		/// Filled only in DLMon_SelectedIndexChanged from the selected well value, then passed to
		/// SearchRecord.
		/// </summary>
		private string wellidCondition;
		protected System.Web.UI.WebControls.DropDownList DLMon;
		protected System.Web.UI.WebControls.Button BtSearch;
		protected System.Web.UI.WebControls.DropDownList DLYear;		
		protected System.Web.UI.WebControls.Label lbYear_Mon;
		protected System.Web.UI.WebControls.TextBox tbJobId;
		protected System.Web.UI.WebControls.Label lbCenterFeildStrenth2;
		protected System.Web.UI.WebControls.Label lbCenterFeildStrenth;
		protected System.Web.UI.WebControls.Button BtDelete;
		/// <summary>
		/// Copied from the base page's OrgIDs on every request and placed directly inside the IN
		/// (...) lists of the grid and well queries, so it must already be a valid SQL value list.
		/// </summary>
		private string orgids="";
		/// <summary>
		/// Holds the grid rows from the latest BindGridData call; page fields are rebuilt per
		/// request, so it does not carry over between postbacks.
		/// </summary>
		private DataTable dt;

	
		#region Page_Load
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Set before the IsPostBack check because postback handlers such as BtSearch_Click
			// call BindGridData, which needs the org list on every request.
			orgids=this.OrgIDs;
			// The date box opens a client calendar in yyyymmdd form. The Add and Save handlers
			// drop any separators before reading the year and month.
			tbEventDate.Attributes.Add("onclick","showCalendar(this,this,'yyyymmdd','cn',0,1);");
			// First load only; on postbacks the dropdown items and selections come back from view
			// state. InitializeYearMonList must run before the title and grid, which read its
			// default selection.
			if (!this.Page.IsPostBack)
			{
				this.InitializeYearMonList();
				this.BuildSearchCondition();
				string lbYear=DLYear.SelectedItem.Text.Trim();
				string lbMon=DLMon.SelectedItem.Text.Trim();
				this.lbTitle.Text="<FONT face=黑体 size=4>"+lbYear+"年"+lbMon+"月 采出井磁技术防蜡数据录入</FONT>";
				this.BindDroplistData();
				this.BindGridData();
			}
		}
		#endregion

		#region Web 窗体设计程序(web生成)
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
			this.BtSearch.Click += new System.EventHandler(this.BtSearch_Click);
			this.BtAdd.Click += new System.EventHandler(this.BtAdd_Click);
			this.BtSave.Click += new System.EventHandler(this.BtSave_Click);
			this.BtDelete.Click += new System.EventHandler(this.BtDelete_Click);
			this.ddlWell_ID.SelectedIndexChanged += new System.EventHandler(this.ddlWell_ID_SelectedIndexChanged);
			this.MagInhiWaxGrid.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.MagInhiWaxGrid_ItemCommand);
			this.MagInhiWaxGrid.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.MagInhiWaxGrid_PageIndexChanged);
			this.MagInhiWaxGrid.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.MagInhiWaxGrid_ItemDataBound);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		#region Search
		//构建检索条件
		private void BuildSearchCondition()
		{
			// Assumes the month items have two-digit text, as InitializeYearMonList looks them up
			// with "01" to "12".
			yearmonCondition=DLYear.SelectedItem.Text.Trim()+DLMon.SelectedItem.Text.Trim();
		}

		//构造DataGrid
		private void BindGridData()
		{
			//构建检索条件
			this.BuildSearchCondition();
			// 查询出
			string sql = "select Rownum,m.well_id,m.well_common_name,m.org_id,n.org_name,p.manufacture, p.mag_type,p.center_field_strength,p.field_streng_decl_cycle,p.facility_class_num,p.mag_inhi_wax,  p.event_date,p.job_id,p.paraffin_removal_cycle,p.remarks  from (select pro.well_id,pro.wellbore_id,to_char(pro.event_date,'yyyy-mm-dd') event_date,pro.job_id,pro.paraffin_removal_cycle,pro.remarks,  wax.manufacture,wax.mag_type,wax.center_field_strength,wax.field_streng_decl_cycle,  wax.facility_class_num,wax.mag_inhi_wax from PC_PRO_WELL_MAINTAIN pro,PC_PRO_WELL_MAGANIC_INHI_PARA wax  where "
				+" pro.well_id=wax.well_id and  substr(to_char(pro.event_date,'yyyymmdd'),0,6)=?  and pro.job_id = wax.job_id )p left outer join "
				+" ( select c.well_id,c.org_id,c.well_common_name from  cd_well_source c ,cd_wellbore_t t  "
				+" where c.well_id=t.well_id and c.org_id IN ("+orgids+")) m on m.well_id=p.well_id left outer join "
				+" (select q.org_id,q.org_name  from  pc_organization q)n  on m.org_id=n.org_id  where m.well_id is not null order by m.well_common_name";

			// Joins maintenance and magnetic-parameter rows on well and job for the chosen month,
			// with Oracle treating substr start 0 as 1. It then keeps only wells in orgids through
			// the "m.well_id is not null" test, and sorts by well name. OleDb binds the single ?
			// by position, so the parameter name has no effect.
			dt = OPC.Utility.DBAccess.ExecuteDataTable(OPC.Utility.Config.EDMConnStr, CommandType.Text, sql, new OleDbParameter[] { new OleDbParameter("yearmon", yearmonCondition) });
			this.MagInhiWaxGrid.DataSource=dt;
			// DataBind uses the current CurrentPageIndex, which the paging handler sets before
			// calling here.
			this.MagInhiWaxGrid.DataBind();
		}
		#endregion
		#region 初始化下拉列表框

		private void InitializeYearMonList()
		{
			// Stays 0 when min() returns null (no dated rows), so only the current year is listed.
			int MinYear = 0;
			int ThisYear = DateTime.Now.Year;

			//取得历史最小年
			string SQL = "select min(substr(to_char(event_date, 'YYYYMM'),1,4)) from PC_PRO_WELL_MAINTAIN";   	
			OleDbDataReader readData = DBAccess.ExecuteReader(Config.EDMConnStr, CommandType.Text, SQL, new OleDbParameter[0]);
			while(readData.Read())
			{
				if(!readData.IsDBNull(0))
				{
					// The query yields the year as a four-character string, for example "2008",
					// which is parsed to 2008.
					MinYear=Convert.ToInt16(readData.GetString(0));
				}
			}
			readData.Close();
			//根据年份范围增加年份
			if(MinYear != 0)
			{
				// Lists years newest first: with MinYear 2008 in 2011 the items are 2011, 2010,
				// 2009, 2008.
				for(int Year = ThisYear; Year >= MinYear; Year --) 
				{
					ListItem YearItem = new ListItem(Year.ToString(),Year.ToString());
					this.DLYear.Items.Add(YearItem);
				}
			}
			else
			{
				ListItem YearItem = new ListItem(ThisYear.ToString(),ThisYear.ToString());
				this.DLYear.Items.Add(YearItem);
			}
			//默认为前一个月的时间
			if(DateTime.Now.Month.ToString()=="1")
			{
				//1月时默认为前一年的12月，需要单独考虑
				if(this.DLYear.Items.Count==1)
				{
					// A count above one means MinYear is below this year, so last year is already
					// listed; otherwise it is added at the top so it can be selected.
					this.DLYear.Items.Insert(0,new ListItem((DateTime.Now.Year-1).ToString(),(DateTime.Now.Year-1).ToString()));
				}
			
				// The current selection is cleared before choosing another item because a
				// DropDownList with two selected items throws when rendered.
				this.DLYear.SelectedItem.Selected=false;
				this.DLYear.SelectedValue=(DateTime.Now.Year-1).ToString();
				this.DLMon.SelectedItem.Selected=false;
				// FindByText returns null, and this line throws, if no month item has the text
				// "12".
				this.DLMon.Items.FindByText("12").Selected=true;
				
			}
			else
			{
				this.DLYear.SelectedItem.Selected=false;
				this.DLYear.SelectedValue=DateTime.Now.Year.ToString();
				this.DLMon.SelectedItem.Selected=false;
				// January is handled above, so this ranges from 1 to 11; in May it gives 4, padded
				// to "04".
				int minus1=DateTime.Now.Month-1;
				string month="";
				if(minus1 < 10)
				{
					month="0"+minus1.ToString();
				}
				else
				{
					month=minus1.ToString();
				}
                
				this.DLMon.Items.FindByText(month).Selected=true;
			}
		}
		//初始化下拉列表框数据(独立函数,方便调用)
		private void BindDroplistData()
		{
			// Wells of the permitted orgs whose well_purpose starts with '1'. The shown name falls
			// back to well_desc through nvl when the common name is null; the value is well_id.
			string sql = "select c.well_id,nvl(c.well_common_name,c.well_desc) well_common_name from cd_well_source c where c.org_id IN ("+orgids+") and c.well_purpose like '1%' order by c.well_common_name ";
			this.ddlWell_ID.DataSource=DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, sql, null);
			this.ddlWell_ID.DataTextField="well_common_name";
			this.ddlWell_ID.DataValueField="well_id";
			this.ddlWell_ID.DataBind();
		}

		#endregion
		#region Add,Save
		//增添
		private void BtAdd_Click(object sender, System.EventArgs e)
		{
			// Without a date nothing is saved and the grid is not rebound.
			if(tbEventDate.Text.Trim()!="")
			{
				// The dropdowns are moved to the entered date's month so the rebind after saving
				// lists it. For example "2024-05-17" gives "2024" and, after separators are
				// removed, "20240517" gives "05".
				this.DLYear.SelectedItem.Selected=false;
				this.DLMon.SelectedItem.Selected=false;
				// The date text may be yyyy-mm-dd, yyyy/mm/dd or yyyymmdd: once separators are
				// dropped, characters 0-3 give the year and 4-5 the month. A year missing from the
				// year list, or a shorter date, makes FindByText return null and throws.
				this.DLYear.Items.FindByText(tbEventDate.Text.Substring(0,4)).Selected=true;
				this.DLMon.Items.FindByText(tbEventDate.Text.Trim().Replace("-","").Replace("/","").Substring(4,2)).Selected=true;
			}
			else
			{
				MessageBox.Show("请先输入日期");
				return;
			}
			// JOB_ID goes out empty here, whereas Save sends tbJobId; how each case is stored is
			// decided inside SaveMagWax.
			MagInhiWax MI = new MagInhiWax();
			MI.WELL_NAME = this.ddlWell_ID.SelectedItem.Text.Trim();
			MI.WELL_ID = this.ddlWell_ID.SelectedItem.Value.Trim();
			// The wellbore id is filled with the same well id value as WELL_ID.
			MI.WELLBORE_ID=this.ddlWell_ID.SelectedItem.Value.Trim();
			MI.JOB_ID="";
			MI.PARAFFIN_REMOVAL_CYCLE = this.tbParaffinRemovalDate.Text.Trim();
			// Both flags are fixed to "1" whatever tbHavingHotWashLine contains.
			MI.PARAFFIN_STIM_TYPE="1";
			MI.HAVING_HOT_WASH_LINE="1";
			MI.EVENT_DATE =this.tbEventDate.Text.Trim();
			MI.MANUFACTURE = this.tbManufacture.Text.Trim();
			MI.MAG_TYPE = this.tbMagType.Text.Trim();
			MI.CENTER_FIELD_STRENTH = this.tbCenterFieldStrenth.Text.Trim();
			MI.FIELD_STRENG_DECL_CYCLE = this.tbFeildStrenDeclCycle.Text.Trim();
			MI.MANUFACTURE_CLASS_NUM = this.tbFacilityClassNum.Text.Trim();
			MI.MAG_INHI_WAX = this.tbMagInhiWax.Text.Trim();
			MI.MAG_CODE = this.tbMagCode.Text.Trim();
			MI.REMARKS = this.tbRemarks.Text.Trim();
			// tbUpdateDate is filled only by SearchRecord and cleared by the month handler and
			// Delete; a grid selection leaves it unchanged.
			MI.UPDATE_DATE = this.tbUpdateDate.Text.Trim();

			MagInhiWaxBBL.SaveMagWax(MI);
			this.BindGridData();
		}

		//保存
		private void BtSave_Click(object sender, System.EventArgs e)
		{
			// Same date checks and dropdown sync as BtAdd_Click, including the throw when the year
			// or month is not listed.
			if(tbEventDate.Text.Trim()!="")
			{
				this.DLYear.SelectedItem.Selected=false;
				this.DLMon.SelectedItem.Selected=false;
				this.DLYear.Items.FindByText(tbEventDate.Text.Substring(0,4)).Selected=true;
				this.DLMon.Items.FindByText(tbEventDate.Text.Trim().Replace("-","").Replace("/","").Substring(4,2)).Selected=true;
			}
			else
			{
				MessageBox.Show("请先输入日期");
				return;
			}
		
			MagInhiWax MI = new MagInhiWax();
			MI.WELL_NAME = this.ddlWell_ID.SelectedItem.Text.Trim();
			MI.WELL_ID = this.ddlWell_ID.SelectedItem.Value.Trim();
			MI.WELLBORE_ID=this.ddlWell_ID.SelectedItem.Value.Trim();
			// Carries the job id taken from a selected grid row or from SearchRecord; otherwise it
			// is whatever the box last held.
			MI.JOB_ID=this.tbJobId.Text.Trim();
			MI.PARAFFIN_REMOVAL_CYCLE = this.tbParaffinRemovalDate.Text.Trim();
			MI.PARAFFIN_STIM_TYPE="1";
			MI.HAVING_HOT_WASH_LINE="1";
			MI.EVENT_DATE =this.tbEventDate.Text.Trim();
			MI.MANUFACTURE = this.tbManufacture.Text.Trim();
			MI.MAG_TYPE = this.tbMagType.Text.Trim();
			MI.CENTER_FIELD_STRENTH = this.tbCenterFieldStrenth.Text.Trim();
			MI.FIELD_STRENG_DECL_CYCLE = this.tbFeildStrenDeclCycle.Text.Trim();
			MI.MANUFACTURE_CLASS_NUM = this.tbFacilityClassNum.Text.Trim();
			MI.MAG_INHI_WAX = this.tbMagInhiWax.Text.Trim();
			MI.MAG_CODE = this.tbMagCode.Text.Trim();
			MI.REMARKS = this.tbRemarks.Text.Trim();
			MI.UPDATE_DATE = this.tbUpdateDate.Text.Trim();

			MagInhiWaxBBL.SaveMagWax(MI);
			this.BindGridData();
		}

		#endregion

		private void ddlWell_ID_SelectedIndexChanged(object sender, System.EventArgs e)
		{
	
		}



		#region 查询数据
		//搜索记录
		private void SearchRecord(string YearMon,string WellId)
		{
			// Matches maintenance and parameter rows on update_date and well, for the given yyyymm
			// of the parameter update date. The two ? markers are bound by position, month first,
			// then well.
			string SQL = "select p.well_id,p.wellbore_id,to_char(p.event_date,'yyyy-mm-dd') as event_date,p.job_id,p.paraffin_removal_cycle,p.remarks,q.manufacture, q.mag_type,q.center_field_strength,q.field_streng_decl_cycle,q.facility_class_num,q.mag_inhi_wax,q.update_date  from PC_PRO_WELL_MAINTAIN p,PC_PRO_WELL_MAGANIC_INHI_PARA q  where p.update_date=q.update_date and substr(to_char(q.update_date,'yyyymmdd'),0,6)=? and p.well_id=q.well_id and q.well_id=?";
			
			DataTable dt = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, SQL, new OleDbParameter[] { new OleDbParameter("yearmon", YearMon), new OleDbParameter("wellid", WellId) });
			// With no match the message is shown and the boxes keep whatever the caller left in
			// them.
			if (dt.Rows.Count < 1)
			{
				MessageBox.Show("目前没有该井该月的纪录！");
				return;
			}
			// Only the first row is used when several match.
			DataRow row = dt.Rows[0];

			this.tbParaffinRemovalDate.Text = row["paraffin_removal_cycle"].ToString();
			// The query returns no hot wash or magnet code columns, so those boxes are blanked.
			this.tbHavingHotWashLine.Text = "";
			this.tbEventDate.Text = row["event_date"].ToString();
			this.tbManufacture.Text = row["manufacture"].ToString();
			this.tbMagType.Text = row["mag_type"].ToString();
			this.tbCenterFieldStrenth.Text = row["center_field_strength"].ToString();
			this.tbFeildStrenDeclCycle.Text = row["field_streng_decl_cycle"].ToString();
			this.tbFacilityClassNum.Text = row["facility_class_num"].ToString();
			this.tbMagInhiWax.Text = row["mag_inhi_wax"].ToString();
			this.tbMagCode.Text = "";
			this.tbRemarks.Text = row["remarks"].ToString();
			this.tbUpdateDate.Text = row["update_date"].ToString();
			tbJobId.Text=row["job_id"].ToString();
		}
		//选取月份
		private void DLMon_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            // The boxes are cleared first so that a month with no record leaves them empty, since
            // SearchRecord returns early.
            this.tbParaffinRemovalDate.Text ="";
			this.tbHavingHotWashLine.Text = "";
			this.tbEventDate.Text = "";
			this.tbManufacture.Text = "";
			this.tbMagType.Text = "";
			this.tbCenterFieldStrenth.Text = "";
			this.tbFeildStrenDeclCycle.Text = "";
			this.tbFacilityClassNum.Text = "";
			this.tbMagInhiWax.Text = "";
			this.tbMagCode.Text = "";
			this.tbRemarks.Text = "";
			this.tbUpdateDate.Text = "";
			wellidCondition=this.ddlWell_ID.SelectedItem.Value.Trim();
            // Rebuilds yearmonCondition from the dropdowns before it is passed on, because fields
            // do not keep values between requests.
            this.BuildSearchCondition();
            this.SearchRecord(yearmonCondition, wellidCondition);

			this.BindGridData();
		}
		#endregion
		

		private void BtSearch_Click(object sender, System.EventArgs e)
		{
			
			// BindGridData rebuilds the month key from the dropdowns; the title is then refreshed
			// to the same year and month.
			this.BindGridData();
			string lbYear=DLYear.SelectedItem.Text.Trim();
			string lbMon=DLMon.SelectedItem.Text.Trim();
			this.lbTitle.Text="<FONT face=黑体 size=4>"+lbYear+"年"+lbMon+"月 采出井磁技术防蜡数据录入</FONT>";
		}


		private void MagInhiWaxGrid_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			// Leaves edit mode and moves to the new page before rebinding, since the grid is
			// filled again from the database on each request.
			this.MagInhiWaxGrid.EditItemIndex = -1;
			this.MagInhiWaxGrid.CurrentPageIndex = e.NewPageIndex;
		
			this.BindGridData();
		}

		private void MagInhiWaxGrid_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{

			// Header and footer have ItemIndex -1 and get no number. On page index 1, item 2 shows
			// 1*12+2+1 = 15; the constant 12 must equal the grid's page size for numbers to
			// continue across pages.
			if (e.Item.ItemIndex != -1)
			{
				//序号编号
				e.Item.Cells[0].Text = Convert.ToString(MagInhiWaxGrid.CurrentPageIndex * 12 + e.Item.ItemIndex + 1);
				//井号
				e.Item.Cells[1].Attributes.Add("onmouseenter", "this.style.textDecorationUnderline=true;return SetCursorHand();");
				// Cell 1 holds the well link; hover underlines it and switches the cursor through
				// client functions.
				e.Item.Cells[1].Attributes.Add("onmouseleave", "this.style.textDecorationUnderline=false;return SetCursorDefault();");

			}

			if (e.Item.ItemType != ListItemType.Header )
			{
							// Every non-header row, footer and pager included, turns grey on hover
							// and returns to its own background color on leave.
							e.Item.Attributes.Add("onmouseleave","this.style.backgroundColor=\""+e.Item.Style["BACKGROUND-COLOR"]+"\"");
							e.Item.Attributes.Add("onmouseenter", "this.style.backgroundColor=\"#A9A9A9\"");
			}
		}
		//选择井
		private void MagInhiWaxGrid_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			DataGridItem item=e.Item;

			// Only the well link command is handled; other commands do nothing.
			if (e.CommandName == "Button_Well_Id")
			{
				//井
				string wellname=((LinkButton)item.FindControl("LBWellName")).Text.Trim();
				this.ddlWell_ID.SelectedItem.Selected=false;
				// FindByText returns null, and this line throws, if the row's well name has no
				// matching dropdown text. The grid query does not apply the dropdown's
				// well_purpose filter.
				this.ddlWell_ID.Items.FindByText(wellname).Selected=true;
				this.tbParaffinRemovalDate.Text=((Label)item.FindControl("lbParaffinRemovalDate")).Text.Trim();
				this.tbHavingHotWashLine.Text="";
				// Keeping the row's job id lets a following Save or Delete target this record.
				this.tbJobId.Text=((Label)item.FindControl("lbJobId")).Text.Trim();
				this.tbEventDate.Text=((Label)item.FindControl("lbEventDate")).Text.Trim();
				this.tbManufacture.Text=((Label)item.FindControl("lbManufacure")).Text.Trim();
				this.tbMagType.Text=((Label)item.FindControl("lbMagType")).Text.Trim();
				this.tbCenterFieldStrenth.Text=((Label)item.FindControl("lbCenterFeildStrenth2")).Text.Trim();
				this.tbFeildStrenDeclCycle.Text=((Label)item.FindControl("lbFeildStrenDeclCycle")).Text.Trim();
				this.tbFacilityClassNum.Text=((Label)item.FindControl("lbFacilityClassNum")).Text.Trim();
				this.tbMagInhiWax.Text=((Label)item.FindControl("lbMagInhiWax")).Text.Trim();
				this.tbMagCode.Text=((Label)item.FindControl("lbMagCode")).Text.Trim();
				this.tbRemarks.Text=((Label)item.FindControl("lbRemarks")).Text.Trim();
			
			}
		}

		private void BtDelete_Click(object sender, System.EventArgs e)
		{
	
		    // The record is identified by well, job id and event date only; empty boxes are sent
		    // as empty strings, since nothing is checked first.
		    MagInhiWax MI = new MagInhiWax();
			MI.WELL_NAME =this.ddlWell_ID.SelectedItem.Text.Trim();
			MI.WELL_ID = this.ddlWell_ID.SelectedItem.Value.Trim();
			MI.JOB_ID = this.tbJobId.Text.Trim();
			MI.EVENT_DATE =this.tbEventDate.Text.Trim();
			MagInhiWaxBBL.DeleteMagWax(MI);
			tbParaffinRemovalDate.Text="";
			tbHavingHotWashLine.Text="";
			tbEventDate.Text="";
			tbManufacture.Text="";
			tbMagType.Text="";
			tbCenterFieldStrenth.Text="";
			tbFeildStrenDeclCycle.Text="";
			tbFacilityClassNum.Text="";
			tbMagInhiWax.Text="";
			tbMagCode.Text="";
			tbRemarks.Text="";
			// Clearing the job id and update date means a following Save sends empty values for
			// them rather than the deleted record's.
			tbJobId.Text="";
			tbUpdateDate.Text="";
			this.BindGridData();
		}


	}
}
