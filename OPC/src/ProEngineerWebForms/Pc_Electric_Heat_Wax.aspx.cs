/*
 * Monthly entry page for electric-heat paraffin removal records of production wells. The user
 * picks a year and month from two dropdowns, and a paged grid lists that month's records. A record
 * reaches the edit boxes in one of two ways: SearchRecord reads it from the database by well and
 * month, or a grid row command copies it from the row's labels. Add, save and delete each build an
 * ElectricHeatWax bean, hand it to ElectricHeatWaxBBL, then rebind the grid. Instance fields live
 * for one request only, so each handler rebuilds what it needs from the controls.
 */
using System;
using System.Data;
using OPC.Entity;
using OPC.Utility;
using System.Data.OleDb;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace OPC.ProEngineerWebForms
{
	public class Pc_Electric_Heat_Wax : IPage
	{
		//选择条件
		private string yearmonCondition; 
		/// <summary>
		/// Set by BtSearch_Click from the selected well's value and passed straight on to
		/// SearchRecord; no other method reads it.
		/// </summary>
		private string wellidCondition;
		/// <summary>
		/// Copied from OrgIDs on every load and pasted verbatim inside the SQL IN (...) lists of
		/// BindGridData and BindDroplistData, so it must already be text those queries accept.
		/// </summary>
		private string orgids = "";		
		protected System.Web.UI.WebControls.DataGrid ElectricHeatWaxGrid;
		/// <summary>
		/// Holds the table last bound to the grid; it is refilled on each BindGridData call, not
		/// carried across postbacks.
		/// </summary>
		private DataTable dt;
		protected System.Web.UI.WebControls.Label lbTitle;
		protected System.Web.UI.WebControls.Label lbYear_Mon;
		protected System.Web.UI.WebControls.DropDownList DLMon;
		protected System.Web.UI.WebControls.Button BtSearch;
		protected System.Web.UI.WebControls.Button BtAdd;
		protected System.Web.UI.WebControls.Button BtSave;
		protected System.Web.UI.WebControls.Label lbWell_Name;
		protected System.Web.UI.WebControls.DropDownList ddlWell_ID;
		protected System.Web.UI.WebControls.Label lbRated_Current;
		protected System.Web.UI.WebControls.TextBox tbRatedCurrent;
		protected System.Web.UI.WebControls.Label lbParaffin_Removal_Date;
		protected System.Web.UI.WebControls.TextBox tbParaffinRemovalDate;
		protected System.Web.UI.WebControls.Label lbCable_Setting_Depth;
		protected System.Web.UI.WebControls.TextBox tbCableSettingDepth;
		protected System.Web.UI.WebControls.Label lbHaving_Hot_Wash_Line;
		protected System.Web.UI.WebControls.TextBox tbHavingHotWashLine;
		protected System.Web.UI.WebControls.Label lbCurrent_On_Time;
		protected System.Web.UI.WebControls.TextBox tbCurrentOnTime;
		protected System.Web.UI.WebControls.Label lbEvent_Date;
		protected System.Web.UI.WebControls.TextBox tbEventDate;
		protected System.Web.UI.WebControls.Label lbInterval_Time;
		protected System.Web.UI.WebControls.TextBox tbIntervalTime;
		protected System.Web.UI.WebControls.Label lbElec_Heat_Cab_Mode;
		protected System.Web.UI.WebControls.TextBox tbElecHeatCabMode;
		protected System.Web.UI.WebControls.Label lbMax_Liq_Prod_Temp;
		protected System.Web.UI.WebControls.TextBox tbMaxLiqProdTemp;
		protected System.Web.UI.WebControls.Label lbRated_Power;
		protected System.Web.UI.WebControls.TextBox tbRatedPower;
		protected System.Web.UI.WebControls.Label lbMin_Liq_Prod_Temp;
		protected System.Web.UI.WebControls.TextBox tbMinLiqProdTemp;
		protected System.Web.UI.WebControls.TextBox tbJobId;
		protected System.Web.UI.WebControls.Label lbRated_Voltage;
		protected System.Web.UI.WebControls.TextBox tbRatedVoltage;
		protected System.Web.UI.WebControls.Label lbRemarks2;
		protected System.Web.UI.WebControls.TextBox tbRemarks;
		protected System.Web.UI.WebControls.TextBox tbUpdateDate;
		protected System.Web.UI.WebControls.Button BtDelete;
		protected System.Web.UI.WebControls.DropDownList DLYear;
		
		/// <summary>
		/// Runs on every request, so the date box's client click handler is attached each time; the
		/// calendar is asked for yyyymmdd text, a format the add and save handlers also accept. The
		/// lists, the title and the grid are built only on the first request.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			orgids = OrgIDs;
			//EventDate onclick event

			tbEventDate.Attributes.Add("onclick", "showCalendar(this,this,'yyyymmdd','cn',0,1);");  
       
			if(!this.Page.IsPostBack)
			{
				
				// Order matters: the year and month defaults must be selected before
				// BuildSearchCondition reads them, and yearmonCondition must be set before the
				// title is cut from it.
				InitializeYearMonList(); 
				BuildSearchCondition();         
				BindDroplistData(); 
 
				// Assumes yearmonCondition is at least six characters, four-digit year then
				// two-digit month; a shorter value makes Substring throw.
				string strYear = yearmonCondition.Substring(0,4); 
				string strMon = yearmonCondition.Substring(4,2); 

				lbTitle.Text = "<FONT face=黑体 size=4>"+strYear+"年"+strMon+"月 采出井电热清蜡数据录入</FONT>";

				BindGridData();  
			}
		}

		/// <summary>
		/// Handlers are attached here, before Load and before postback events fire, so they are in
		/// place on every request, including postbacks.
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
			this.BtSearch.Click += new System.EventHandler(this.BtSearch_Click);
			this.BtAdd.Click += new System.EventHandler(this.BtAdd_Click);			
			this.BtSave.Click += new System.EventHandler(this.BtSave_Click);
			this.BtDelete.Click += new System.EventHandler(this.BtDelete_Click);
			this.ddlWell_ID.SelectedIndexChanged += new System.EventHandler(this.ddlWell_ID_SelectedIndexChanged);
			this.tbEventDate.TextChanged += new System.EventHandler(this.tbEventDate_TextChanged);
			this.ElectricHeatWaxGrid.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.ElectricHeatWaxGrid_ItemCommand_1);
			this.ElectricHeatWaxGrid.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.ElectricHeatWaxGrid_PageIndexChanged);
			this.ElectricHeatWaxGrid.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.ElectricHeatWaxGrid_ItemDataBound);
			this.ElectricHeatWaxGrid.SelectedIndexChanged += new System.EventHandler(this.ElectricHeatWaxGrid_SelectedIndexChanged);
			this.Load += new System.EventHandler(this.Page_Load);

		}

		/// <summary>
		/// Joins the selected texts without a separator, e.g. year "2024" and month "03" give
		/// "202403"; month texts must be two digits to match the six-character yyyymm the queries
		/// compare against.
		/// </summary>
		private void BuildSearchCondition()
		{        	         
			yearmonCondition= DLYear.SelectedItem.Text.Trim() + DLMon.SelectedItem.Text.Trim(); 
		} 

		//数据GRID显示
		private void BindGridData()
		{   
			// Called again here because the field is not kept between requests and the dropdowns
			// may have changed since the last call.
			BuildSearchCondition(); //构造查询语句的条件部分 

			string kineticsSQL ; 
			// Pairs each maintenance row with its heat-wax row on well_id and job_id for the
			// chosen month. It left-joins well names restricted to orgids and organization names,
			// then keeps only rows whose well matched, so wells outside orgids drop out. Oracle
			// treats substr position 0 as 1, so the first six characters give yyyymm.
			kineticsSQL = "select Rownum,m.well_id,m.well_common_name,m.org_id,n.org_name,p.paraffin_removal_cycle, p.event_date,p.job_id,p.elec_heat_cab_mode,p.rated_power,p.rated_voltage,p.rated_current,  p.cable_setting_depth,p.current_on_time,p.interval_time,p.max_liq_prod_temp, p.min_liq_prod_temp,p.remarks  from (select pro.well_id,pro.wellbore_id,to_char(pro.event_date,'yyyy-mm-dd') event_date,pro.job_id,pro.paraffin_removal_cycle,pro.remarks,  hea.elec_heat_cab_mode,hea.rated_power,hea.rated_voltage,hea.rated_current,  hea.cable_setting_depth, hea.current_on_time,hea.interval_time,hea.max_liq_prod_temp,hea.min_liq_prod_temp  from PC_PRO_WELL_MAINTAIN pro,PC_ELECTRIC_HEAT_WAX hea   where  pro.well_id=hea.well_id and  substr(to_char(pro.event_date,'yyyymmdd'),0,6)=?"+
				"  and  pro.job_id=hea.job_id )p"+
				" left outer join  ( select c.well_id,c.org_id,c.well_common_name from  cd_well_source c ,cd_wellbore_t t"+  
				"  where c.well_id=t.well_id and c.org_id IN ("+orgids+ ')'+") m on m.well_id=p.well_id left outer join "+

				" (select q.org_id,q.org_name  from  pc_organization q)n "+
				" on m.org_id=n.org_id" +
				"  where m.well_id is not null order by m.well_common_name"; 

				// OleDb binds by position, so this single value fills the single "?" placeholder;
				// the name is not used for matching.
				OleDbParameter[] gridParams = new OleDbParameter[] { new OleDbParameter("yearmon", yearmonCondition) };

                dt = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, kineticsSQL, gridParams);
				
				// The DataGrid pages over the full table each time, which is why paging must
				// rebind too.
				ElectricHeatWaxGrid.DataSource =dt;
				ElectricHeatWaxGrid.DataBind();
		}


		#region 年月初始化
		/// <summary>
		/// Fills DLYear from the current year down to the earliest year found in
		/// PC_PRO_WELL_MAINTAIN, then preselects the previous month. For example, in March 2024 it
		/// selects 2024 and "02", and in January 2024 it selects 2023 and "12".
		/// </summary>
		private void InitializeYearMonList()
		{
			int minYear=0;   			
			int currentYear=System.DateTime.Now.Year; //当前年	
			                                 
			// Returns one row whose value is NULL when the table is empty, which leaves minYear at
			// 0.
			string maxSQL = "select min(substr(to_char(event_date, 'YYYYMM'),1,4)) from PC_PRO_WELL_MAINTAIN";  
            OleDbDataReader reader = DBAccess.ExecuteReader(Config.EDMConnStr, CommandType.Text, maxSQL, new OleDbParameter[0]);  

			while (reader.Read())
			{
				if(!reader.IsDBNull(0))
					minYear = Convert.ToInt16(reader.GetString(0));
			}

			reader.Close(); 

			#region  年月数据初始化   
			// With minYear 2021 in 2024, the items are 2024, 2023, 2022, 2021, newest first.
			if(minYear!=0)
			{
				for(int i=currentYear;i>=minYear;i--)
				{ 
					ListItem lTop = new ListItem(i.ToString(), i.ToString());					
					DLYear.Items.Add(lTop);
				}   
			}
			else
			{  
				ListItem lTop = new ListItem(currentYear.ToString(), currentYear.ToString()); 
				DLYear.Items.Add(lTop); 
			} 	

			// In January the previous month is December of last year, which may be missing from
			// the list.
			if(System.DateTime.Now.Month.ToString()=="1")
			{	
				// Only a one-item list is sure to lack last year; with more items the loop above
				// has already added it.
				if(DLYear.Items.Count==1)
				{ 
					DLYear.Items.Insert(0,new ListItem((System.DateTime.Now.Year-1).ToString(),(System.DateTime.Now.Year-1).ToString())); 	
				}

				DLYear.SelectedItem.Selected = false;		
				DLYear.Items.FindByText((System.DateTime.Now.Year-1).ToString()).Selected = true;				
				DLMon.SelectedItem.Selected = false;
				DLMon.Items.FindByText("12").Selected = true;	 
				return;
			}


            DLYear.SelectedItem.Selected = false;
            DLYear.Items.FindByText(System.DateTime.Now.Year.ToString()).Selected = true;		    
            DLMon.SelectedItem.Selected = false;		     
            // Current month minus one, zero-padded so the text matches the month items, e.g. 10
            // gives 9 gives "09".
            int selectmonth=System.DateTime.Now.Month-1;

            string monStr="";
            if(selectmonth<10)
                monStr="0"+selectmonth.ToString();
            else
                monStr=selectmonth.ToString();


            // FindByText returns null when no item has that text, and setting Selected on null
            // throws, so DLMon must contain "01" through "11".
            DLMon.Items.FindByText(monStr).Selected = true;		

			#endregion
		}
		#endregion

		//为下拉选框绑定井
		private void BindDroplistData()
		{
			// Lists wells in the allowed organizations whose well_purpose starts with '1', showing
			// well_desc when the common name is null. It is bound only on the first request; on
			// postbacks the items come back from view state.
			string kineticsSQL = "select c.well_id,nvl(c.well_common_name,c.well_desc) well_common_name from cd_well_source c where c.org_id IN ("+ orgids +") and c.well_purpose like '1%' order by c.well_common_name "; 
            ddlWell_ID.DataSource = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, kineticsSQL, null);
			ddlWell_ID.DataTextField = "well_common_name"; 
			ddlWell_ID.DataValueField = "well_id";    			 
			ddlWell_ID.DataBind();	
		}

		/// <summary>
		/// Builds a bean from the form with an empty JOB_ID and passes it to SaveElectricHeat.
		/// Before saving, it moves the year and month selection to the event date so the rebound
		/// grid shows the new record's month.
		/// </summary>
		private void BtAdd_Click(object sender, System.EventArgs e)
		{
			if( tbEventDate.Text.Trim()!="")
			{  
              
				DLYear.SelectedItem.Selected = false; 
				DLMon.SelectedItem.Selected = false;

				// Takes the date as yyyy-mm-dd or yyyymmdd, e.g. "2024-03-15" gives "2024" and "03". That
				// year and month must exist in the lists, so the grid rebinds to the month of the
				// record being written.
				DLYear.Items.FindByText(tbEventDate.Text.Substring(0,4)).Selected = true;
				DLMon.Items.FindByText(tbEventDate.Text.Replace("-","").Substring(4,2)).Selected = true;

			} 
			else
			{ 
				// With no date there is no month to switch to, so nothing is saved.
				MessageBox.Show("请先输入日期"); 
				return; 
			} 

			ElectricHeatWax bean = new  ElectricHeatWax(); 

			bean.WELL_NAME = ddlWell_ID.SelectedItem.Text.Trim(); 
			bean.WELL_ID = ddlWell_ID.SelectedItem.Value.Trim();
			// WELLBORE_ID takes the same value as WELL_ID, since the dropdown carries only the
			// well id.
			bean.WELLBORE_ID = ddlWell_ID.SelectedItem.Value.Trim();  
			// This empty JOB_ID is the only field that differs from BtSave_Click; how
			// SaveElectricHeat treats it depends on ElectricHeatWaxBBL.
			bean.JOB_ID = "";

			bean.PARAFFIN_REMOVAL_CYCLE= tbParaffinRemovalDate.Text.Trim();
			// Both values are fixed at "1"; the tbHavingHotWashLine box is not read.
			bean.PARAFFIN_STIM_TYPE="1";  
			bean.HAVING_HOT_WASH_LINE="1";

			bean.EVENT_DATE = tbEventDate.Text.Trim(); 
			bean.ELEC_HEAT_CAB_MODE = tbElecHeatCabMode.Text.Trim();
			bean.RATED_POWER = tbRatedPower.Text.Trim();
			bean.RATED_VOLTAGE= tbRatedVoltage.Text.Trim();
			bean.RATED_CURRENT= tbRatedCurrent.Text.Trim();
			bean.CABLE_SETTING_DEPTH= tbCableSettingDepth.Text.Trim();
			bean.CURRENT_ON_TIME= tbCurrentOnTime.Text.Trim();
			bean.INTERVAL_TIME= tbIntervalTime.Text.Trim();
			bean.MAX_LIQ_PROD_TEMP = tbMaxLiqProdTemp.Text.Trim();
			bean.MIN_LIQ_PROD_TEMP= tbMinLiqProdTemp.Text.Trim();

			bean.REMARKS= tbRemarks.Text.Trim();

			bean.UPDATE_DATE=tbUpdateDate.Text.Trim();

			// The returned value is not read; the grid is rebound whatever the outcome.
			int flag=ElectricHeatWaxBBL.SaveElectricHeat(bean);   

			BindGridData();     

		}
		 

		/// <summary>
		/// Same flow as BtAdd_Click, except JOB_ID comes from tbJobId, which a search or a grid row
		/// command fills with the loaded record's job id.
		/// </summary>
		private void BtSave_Click(object sender, System.EventArgs e)
		{
			if( tbEventDate.Text.Trim()!="")
			{
				DLYear.SelectedItem.Selected = false; 
				DLMon.SelectedItem.Selected = false;

				DLYear.Items.FindByText(tbEventDate.Text.Substring(0,4)).Selected = true;
				DLMon.Items.FindByText(tbEventDate.Text.Replace("-","").Substring(4,2)).Selected = true;
			}
			else
			{
				MessageBox.Show("请先输入日期"); 
				return; 
			}  

			ElectricHeatWax bean = new  ElectricHeatWax();
			                                
			bean.WELL_NAME = ddlWell_ID.SelectedItem.Text.Trim();
			bean.WELL_ID = ddlWell_ID.SelectedItem.Value.Trim();
			bean.WELLBORE_ID = ddlWell_ID.SelectedItem.Value.Trim();  
			bean.JOB_ID = tbJobId.Text.Trim();

			bean.PARAFFIN_REMOVAL_CYCLE= tbParaffinRemovalDate.Text.Trim();
			bean.PARAFFIN_STIM_TYPE="1";  
			bean.HAVING_HOT_WASH_LINE="1";

			bean.EVENT_DATE = tbEventDate.Text.Trim(); 
			bean.ELEC_HEAT_CAB_MODE = tbElecHeatCabMode.Text.Trim();
			bean.RATED_POWER = tbRatedPower.Text.Trim();
			bean.RATED_VOLTAGE= tbRatedVoltage.Text.Trim();
			bean.RATED_CURRENT= tbRatedCurrent.Text.Trim();
			bean.CABLE_SETTING_DEPTH= tbCableSettingDepth.Text.Trim();
			bean.CURRENT_ON_TIME= tbCurrentOnTime.Text.Trim();
			bean.INTERVAL_TIME= tbIntervalTime.Text.Trim();
			bean.MAX_LIQ_PROD_TEMP = tbMaxLiqProdTemp.Text.Trim();
			bean.MIN_LIQ_PROD_TEMP= tbMinLiqProdTemp.Text.Trim();

			bean.REMARKS= tbRemarks.Text.Trim();

			bean.UPDATE_DATE=tbUpdateDate.Text.Trim();

			int flag=ElectricHeatWaxBBL.SaveElectricHeat(bean);        
			BindGridData();  

		}   

		private void ddlWell_ID_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

		//查询当前记录
		private void SearchRecord(string YearMon,string WellId)
		{  
			// Unlike the grid query, this pairs the maintenance and heat-wax rows on update_date
			// and well_id. It also returns update_date so the form can carry it back on save.
			string searchSQL = "select p.well_id,p.wellbore_id,p.job_id,to_char(p.event_date,'yyyy-mm-dd') as event_date,p.paraffin_removal_cycle,p.remarks,q.elec_heat_cab_mode, q.rated_power,q.rated_voltage,q.rated_current,q.cable_setting_depth,q.current_on_time,q.interval_time,   q.max_liq_prod_temp,q.min_liq_prod_temp,to_char(q.update_date,'yyyy-mm-dd') update_date from PC_PRO_WELL_MAINTAIN p,PC_ELECTRIC_HEAT_WAX q  where p.update_date=q.update_date and substr(to_char(p.event_date,'yyyymmdd'),0,6)=?"+" and p.well_id=q.well_id and p.well_id=?"; 

			// The order must follow the placeholders: month first, then well id.
			OleDbParameter[] searchParams = new OleDbParameter[] { new OleDbParameter("yearmon", YearMon), new OleDbParameter("wellid", WellId) };

            DataTable recordDt = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, searchSQL, searchParams);

			//记录条数=0  
			if(recordDt.Rows.Count<1)
			{
				MessageBox.Show("目前没有该井该月的纪录！");
				return;
			} 

			// If several records match, only the first row returned fills the form.
			DataRow record = recordDt.Rows[ 0 ];  

			tbParaffinRemovalDate.Text = record["paraffin_removal_cycle"].ToString();
			// The hot-wash-line box is always blanked, because the query does not select that
			// column.
			tbHavingHotWashLine.Text = "";

			tbEventDate.Text = record["event_date"].ToString();			 
			tbElecHeatCabMode.Text=record["elec_heat_cab_mode"].ToString();
			tbRatedPower.Text=record["rated_power"].ToString();
			tbRatedVoltage.Text=record["rated_voltage"].ToString(); 
			tbRatedCurrent.Text=record["rated_current"].ToString();
			tbCableSettingDepth.Text=record["cable_setting_depth"].ToString();
			tbCurrentOnTime.Text=record["current_on_time"].ToString();
			tbIntervalTime.Text=record["interval_time"].ToString();
			tbMaxLiqProdTemp.Text=record["max_liq_prod_temp"].ToString();
			tbMinLiqProdTemp.Text=record["min_liq_prod_temp"].ToString();
			tbRemarks.Text=record["remarks"].ToString();
			tbUpdateDate.Text=record["update_date"].ToString();
			tbJobId.Text	 =record["job_id"].ToString();

		}

		private void DLMon_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			BindGridData();  
		}  

		/// <summary>
		/// Clears the edit boxes first, so when SearchRecord finds nothing the form shows blanks
		/// and not the previous record. tbUpdateDate is not cleared here.
		/// </summary>
		private void BtSearch_Click(object sender, System.EventArgs e)
		{  
			//先清空数据
			tbParaffinRemovalDate.Text="";
			tbHavingHotWashLine.Text="";

			tbEventDate.Text="";
			tbElecHeatCabMode.Text="";
			tbRatedPower.Text="";
			tbRatedVoltage.Text="";
			tbRatedCurrent.Text="";
			tbCableSettingDepth.Text="";
			tbCurrentOnTime.Text="";
			tbIntervalTime.Text="";
			tbMaxLiqProdTemp.Text="";
			tbMinLiqProdTemp.Text="";
			tbJobId.Text="";

			tbRemarks.Text="";

			// The selected value is the well id, not the displayed name, because of the
			// DataValueField set in BindDroplistData.
			wellidCondition = ddlWell_ID.SelectedItem.Value.Trim(); 
			
			BuildSearchCondition(); 

			// The search goes before the rebind, and both use the same month, so the form and the
			// grid show the same period.
			SearchRecord(yearmonCondition,wellidCondition);
			BindGridData();  
			 
			string strYear = yearmonCondition.Substring(0,4); 
			string strMon = yearmonCondition.Substring(4,2);  

			lbTitle.Text = "<FONT face=黑体 size=4>"+strYear+"年"+strMon+"月 采出井电热清蜡数据录入</FONT>";  
		}

		/// <summary>
		/// The new index must be set before rebinding, or the grid renders the old page.
		/// </summary>
		private void ElectricHeatWaxGrid_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			ElectricHeatWaxGrid.CurrentPageIndex = e.NewPageIndex;
			BindGridData();                          
		}   

		private void Show_Item_Info()
		{
			foreach (DataGridItem item in this.ElectricHeatWaxGrid.Items)
			{	

				Label cbViewWellInfo = ((Label)item.FindControl("lblWellCommonName"));  
				if (cbViewWellInfo.Text.ToString()!=null)	
					cbViewWellInfo.Attributes.Add("onclick","return ()");  
			}
		}

		private void LinkEvent()
		{
			 Response.Write("!!!!!!!!!!!!!!!!!!!!!!1");
		}

		/// <summary>
		/// Runs for every grid item, including the header and footer.
		/// </summary>
		private void ElectricHeatWaxGrid_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			//Clear The Sequence to One By One
			if (e.Item.ItemIndex != -1) 
			{
				// Replaces the SQL Rownum with a running number that counts 12 rows for each
				// earlier page. For example, the third row (index 2) on the second page (index 1)
				// shows 1*12+2+1 = 15.
				e.Item.Cells[0].Text = Convert.ToString(ElectricHeatWaxGrid.CurrentPageIndex * 12 + e.Item.ItemIndex + 1);
				e.Item.Cells[1].Attributes.Add("onmouseenter","this.style.textDecorationUnderline=true;return SetCursorHand();");
				e.Item.Cells[1].Attributes.Add("onmouseleave","this.style.textDecorationUnderline=false;return SetCursorDefault();");
			}               

			//Set background attribute when mouse is on the Grid
			if (!(e.Item.ItemType==ListItemType.Header) )
			{
				// The mouse-leave script restores the background the item had at bind time, which
				// keeps alternating row colours intact.
				e.Item.Attributes.Add("onmouseleave", "this.style.backgroundColor=\"" + e.Item.Style["BACKGROUND-COLOR"] + "\"");
				e.Item.Attributes.Add("onmouseenter", "this.style.backgroundColor=\"#A9A9A9\"");
			}
		}
          
		/// <summary>
		/// Loads the clicked row into the edit boxes from the row's template labels, without a
		/// database call, so later saves use the values exactly as shown in the grid.
		/// </summary>
		private void ElectricHeatWaxGrid_ItemCommand_1(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{ 
			if (e.CommandName == "Button_Well_Id") 
			{  
				string wellname = ((System.Web.UI.WebControls.LinkButton)e.Item.FindControl("LBWellName")).Text.Trim(); 
 
				// The well is found by its displayed name; when two wells share a name, the first
				// match is selected.
				ListItem wellItem = ddlWell_ID.Items.FindByText(wellname);
				if (wellItem == null)
				{
					MessageBox.Show("下拉列表中没有该井！");
					return;
				}
				ddlWell_ID.SelectedItem.Selected = false;
				wellItem.Selected = true; 
       
				tbParaffinRemovalDate.Text = ((Label)e.Item.FindControl("lbParaffinRemovalDate")).Text.Trim(); 
				tbHavingHotWashLine.Text="";
 
				tbCableSettingDepth.Text=((Label)e.Item.FindControl("lbCableSettingDepth")).Text.Trim(); 
				tbEventDate.Text = ((Label)e.Item.FindControl("lbEventDate")).Text.Trim();   
				tbElecHeatCabMode.Text= ((Label)e.Item.FindControl("lbElecHeatCabMode")).Text.Trim(); 
				tbRatedPower.Text=((Label)e.Item.FindControl("lbRatedPower")).Text.Trim(); 
				tbRatedCurrent.Text= ((Label)e.Item.FindControl("lbRatedCurrent")).Text.Trim();
				tbRatedVoltage.Text= ((Label)e.Item.FindControl("lbRatedVoltage")).Text.Trim();				 
				tbCurrentOnTime.Text=((Label)e.Item.FindControl("lbCurrentOnTime")).Text.Trim();
				tbIntervalTime.Text=((Label)e.Item.FindControl("lbIntervalTime")).Text.Trim();
				
				tbMaxLiqProdTemp.Text=((Label)e.Item.FindControl("lbMaxLiqProdTemp")).Text.Trim(); 
				tbJobId.Text=((Label)e.Item.FindControl("lbJobId")).Text.Trim(); 
				tbMinLiqProdTemp.Text=((Label)e.Item.FindControl("lbMinLiqProdTemp")).Text.Trim();
				tbRemarks.Text=((Label)e.Item.FindControl("lbRemarks")).Text.Trim();  
			}                  
		}  
		
		

		/// <summary>
		/// Identifies the record by well, job id and event date only, taken from the form as last
		/// loaded. The year and month selection is left unchanged, so the grid rebinds to the month
		/// already shown.
		/// </summary>
		private void BtDelete_Click(object sender, System.EventArgs e)
		{  
            ElectricHeatWax bean = new  ElectricHeatWax();

			bean.WELL_NAME = ddlWell_ID.SelectedItem.Text.Trim(); 
			bean.WELL_ID = ddlWell_ID.SelectedItem.Value.Trim();
			                    
			bean.JOB_ID = tbJobId.Text.Trim();
			bean.EVENT_DATE = tbEventDate.Text.Trim(); 

			// The result is not checked; the form is cleared and the grid rebound either way.
			int flag=ElectricHeatWaxBBL.DeleteElectricHeat(bean); 

			tbParaffinRemovalDate.Text="";
			tbHavingHotWashLine.Text="";

			tbEventDate.Text="";
			tbElecHeatCabMode.Text="";
			tbRatedPower.Text="";
			tbRatedVoltage.Text="";
			tbRatedCurrent.Text="";
			tbCableSettingDepth.Text="";
			tbCurrentOnTime.Text="";
			tbIntervalTime.Text="";
			tbMaxLiqProdTemp.Text="";
			tbMinLiqProdTemp.Text="";
			tbJobId.Text="";

			tbRemarks.Text="";

			// Rebinding after the delete keeps the grid in step with the database.
			BindGridData();  
		}

		private void ElectricHeatWaxGrid_SelectedIndexChanged(object sender, System.EventArgs e)
		{
					
		}

		private void tbEventDate_TextChanged(object sender, System.EventArgs e)
		{
         			
		}

	}
}
