/*
 * Lets a user view and maintain yearly production-scheme rows in PC_PROD_SCHEME_YEAR for their
 * organization through a paged DataGrid. Page_Load reads the current user's org ID into org_ID on
 * every request. On the first request it also fills the year list from the earliest compile year
 * and calls BindData, which queries the rows for that org's entities and the chosen year and binds
 * them to dg1. The grid events for paging, Edit, Update, Cancel, footer Insert and Delete change
 * the grid's edit or page state or the table, and most of them then call BindData again. All SQL
 * uses positional OleDb parameters built by MakeParams, so values must follow the order of the '?'
 * marks in each statement.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
using OPC.Utility;


namespace OPC
{
	/// <summary>
	/// ProdSchemeYear 
	/// </summary>
	public class ProdSchemeYear : IPage

	{
		/// <summary>
		/// BindData toggles columns 50 and 51 of this grid, so it needs at least 52 columns. Its
		/// footer holds the ft_ controls that the Insert command reads.
		/// </summary>
		protected System.Web.UI.WebControls.DataGrid dg1;
		protected System.Web.UI.WebControls.Button btnQuery;
		protected System.Web.UI.WebControls.Label lblHead;
		protected System.Web.UI.WebControls.DropDownList ddlYear;
		protected System.Data.DataSet ds1;
		protected System.Data.DataTable dt1;
		protected System.Data.DataTable dtEntityName;
		protected System.Data.DataTable dtDrivingTypeCode;
		/// <summary>
		/// org_ID is not kept between requests. Page_Load sets it again on each request, before any
		/// postback event handler runs, and every query in this class binds it as a parameter.
		/// </summary>
		private string org_ID ="";		

		//加载
		private void Page_Load(object sender, System.EventArgs e)
		{
			OPC.Utility.Config config = new OPC.Utility.Config();
			OPC.Utility.UserInfo u = config.GetCurUser();
			// The early return needs both an empty OrgID and a non-empty Error. If OrgID is empty
			// and Error is empty, the page goes on and queries with an empty org_ID.
			if (u.OrgID =="" && u.Error.Length > 0)
			{
				return ;
			}
		
			org_ID = u.OrgID;
			
			if (!this.Page.IsPostBack)
			{
				//年份下拉列表
				int startYear =0;
				int year =System.DateTime.Now.Year;
				// MIN over the to_char text gives a single row. That value is NULL when the table
				// is empty, and startYear then stays 0, which selects the fallback branch below.
				string strYear = "select min(to_char(compile_date,'yyyy')) from PC_PROD_SCHEME_YEAR";
				OleDbDataReader aDataReader = DBAccess.ExecuteReader(Config.EDMConnStr,CommandType.Text, strYear);
				while(aDataReader.Read())
				{
					if(!aDataReader.IsDBNull(0))
					{ 
						startYear = System.Convert.ToInt16(aDataReader.GetString(0));
					}
				}
				aDataReader.Close();
				if (startYear != 0)
				{
					// The list runs from next year down to one year before the earliest compile
					// year. Example: if the current year is Y and the earliest is Y-3, the items
					// are Y+1 down to Y-4, which is six entries.
					for (int i=year+1;i >= startYear-1;i--)
					{
						System.Web.UI.WebControls.ListItem aLi=new System.Web.UI.WebControls.ListItem(i.ToString(),i.ToString());
						this.ddlYear.Items.Add(aLi);
					}
				}
				else
				{
					// With no data, the only choices are next year and the current year.
					for (int i=year+1;i >= year;i--)
					{
						System.Web.UI.WebControls.ListItem aLi=new System.Web.UI.WebControls.ListItem(i.ToString(),i.ToString());
						this.ddlYear.Items.Add(aLi);
					}
				}
				// The current year is in the list whenever the earliest compile year is at most
				// one year ahead of it.
				this.ddlYear.SelectedValue = System.Convert.ToString(year);

				BindData();
			}
			
		}

		/// <summary>
		/// InitializeComponent has to run here, because it is the only place Page_Load and the grid
		/// and button handlers are attached. Without it, Load would do nothing.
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
			this.ds1 = new DataSet();
			this.dt1 = new DataTable();
			this.dtEntityName = new DataTable();
			this.dtDrivingTypeCode = new DataTable();
			((System.ComponentModel.ISupportInitialize)(this.ds1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dt1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtEntityName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtDrivingTypeCode)).BeginInit();
			this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
			this.dg1.ItemDataBound += new DataGridItemEventHandler(this.dg1_ItemDataBound);
			this.dg1.ItemCommand += new DataGridCommandEventHandler(this.dg1_ItemCommand);
			this.dg1.PageIndexChanged += new DataGridPageChangedEventHandler(this.dg1_PageIndexChanged);
			// 
			// ds1
			// 
			this.ds1.DataSetName = "NewDataSet";
			this.ds1.Locale = new System.Globalization.CultureInfo("zh-CN");
			this.ds1.Tables.AddRange(new DataTable[] {
														 this.dt1,
														 this.dtEntityName,
														 this.dtDrivingTypeCode});
			// 
			// dt1
			// 
			this.dt1.TableName = "dt1";
			// 
			// dtEntityName
			// 
			this.dtEntityName.TableName = "dtEntityName";
			// 
			// dtDrivingTypeCode
			// 
			this.dtDrivingTypeCode.TableName = "dtDrivingTypeCode";
			this.Load += new System.EventHandler(this.Page_Load);
			((System.ComponentModel.ISupportInitialize)(this.ds1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dt1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtEntityName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtDrivingTypeCode)).EndInit();

		}

		/// <summary>
		/// OleDb binds parameters by position, so the names p0, p1 and so on are only labels. A
		/// null value becomes DBNull.Value. Example: MakeParams(a, a, a, y) gives four parameters
		/// that fill the first to fourth '?' in order.
		/// </summary>
		private static OleDbParameter[] MakeParams(params string[] values)
		{
			OleDbParameter[] parms = new OleDbParameter[values.Length];
			for (int i = 0; i < values.Length; i++)
			{
				parms[i] = new OleDbParameter("p" + i.ToString(), values[i] == null ? (object)DBNull.Value : values[i]);
			}
			return parms;
		}

		//加载数据绑定
		private void BindData()
		{
			// The inner union e collects three kinds of entities. Type 1 is the org named by the
			// first '?' and all its descendants through CONNECT BY. Type 2 is projects linked to
			// the org in the second '?'. Type 3 is group units of the org in the third '?'. The
			// fourth '?' is the year as text, compared with to_char(COMPILE_DATE,'yyyy').
			string sql = @"select p.ENTITY_TYPE,decode(p.entity_type,'1','组织单元','2','地质单元','3','组合单元') description,p.ENTITY_ID,e.ENTITY_NAME,p.DRIVING_TYPE_CODE,dt.description dtdescription,to_char(p.COMPILE_DATE,'yyyy-mm-dd') as COMPILE_DATE, TOTAL_WELL_NUM_YEND,YEAR_END_OIL_WEL_OPEN_NUM,INJ_WELL_OPEN_NUM_YEND,OIL_PROD_LEV_DAILY_YEND,INJ_LEV_DAILY_YEND,YEAR_END_GAS_PROD_LEVEL,WATER_GAS_RATIO_YEND,COMP_WATER_CUT_YEND,OIL_PROD_VOL_YEAR,WATER_PROD_VOL_YEAR,COND_OIL_PROD_VOL_YEAR,GAS_PROD_VOL_YEAR,OIL_WEL_OPEN_NUM_NYEAR,INJ_WEL_OPEN_NUM_NYEAR,NEW_BROU_INTO_PROD_WEL_NYEAR,OLD_WEL_STIM_WEL_TIMES_NYEAR,OLD_WEL_LIQ_PROD_YEAR_NYEAR,OLD_WEL_OIL_PROD_YEAR_NYEAR,OLD_WEL_WAT_PROD_YEAR_NYEAR,OLD_WEL_COND_OIL_PROD_NYEAR,NEW_WEL_STIM_WEL_TIMES_NYEAR,NEW_WEL_LIQ_PROD_YEAR_NYEAR,NEW_WEL_OIL_PROD_NYEAR_YEAR,NEW_WEL_WAT_PROD_YEAR_NYEAR,NEW_WEL_COND_OIL_PROD_NYEAR,STIM_OIL_INCR_YEAR_NYEAR,STIM_WAT_INCR_YEAR_NYEAR,STIM_COND_GAS_INCR_NYEAR,STIM_COND_OIL_INCR_NYEAR,WATER_INJ_VOL_YEAR_NYEAR,OIL_FIELD_NATU_DECLINE_NYEAR,GAS_FIELD_NATU_DECLINE_NYEAR,OIL_COMP_DECLINE_NYEAR,GAS_COMP_DECLINE_NYEAR,OIL_WELL_OPEN_NUM_NYEND,INJ_WELL_OPEN_NUM_NYEND,OIL_PROD_CAPA_DAILY_NYEND,INJ_CAPA_DAILY_NYEND,COMP_WATER_CUT_NYEND,END_WATER_GAS_RATIO_NYEAR,CALIBRATION_GAS_RATE,CALIBRATION_OIL_RATE from PC_PROD_SCHEME_YEAR p,pk.PC_PK_DRIVER_TYPE dt,(SELECT ENTITY_ID,ENTITY_TYPE,ENTITY_NAME FROM(select ORG_ID as ENTITY_ID,1 as ENTITY_TYPE,TRANSLATE (ORG_NAME USING CHAR_CS) AS ENTITY_NAME from pc_organization_t where org_id in (select org_id from pc_organization_t  start with org_id = ? connect by prior org_id = parent_id)  UNION ALL select b.PROJECT_ID,2,TRANSLATE(b.PROJECT_NAME USING CHAR_CS) FROM CD_PROJECT_SOURCE b,pc_project_assoc b1                          where b1.org_id=?                           AND b.project_id=b1.project_id UNION ALL select GROUP_UNIT_ID,3,TRANSLATE(GROUP_UNIT_NAME USING CHAR_CS) FROM PC_GROUP_UNIT_SOURCE                          where org_id =?)) e where trim(p.DRIVING_TYPE_CODE) = dt.code and p.ENTITY_ID = e.ENTITY_ID and to_char(p.COMPILE_DATE,'yyyy') = ? order by ENTITY_TYPE,ENTITY_ID,DRIVING_TYPE_CODE";
			try
			{
				lblHead.Text = ddlYear.SelectedValue+"年  配产配注基础数据";
				int year = System.Convert.ToInt16(ddlYear.SelectedValue);
				// Columns 50 and 51 and the footer insert row are shown only when the selected
				// year is the current one. This matches the Insert check, which rejects any other
				// year.
				if (year - System.DateTime.Now.Year == 0)
				{
					dg1.Columns[50].Visible = true;
					dg1.Columns[51].Visible = true;
					dg1.ShowFooter = true;
				}
				else
				{
					dg1.Columns[50].Visible = false;
					dg1.Columns[51].Visible = false;
					dg1.ShowFooter = false;
				}
				dt1.Clear(); 
				// The argument order must match the four '?' marks above: the org three times,
				// then the year.
				dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,sql,MakeParams(org_ID,org_ID,org_ID,ddlYear.SelectedValue));
				dg1.DataSource = dt1;
				// The grid is assumed to page by 10 rows. When the current page is past the first
				// and that page would start at or past the last row, the index moves back one page.
				// Example: deleting the only row on page 3 leaves 20 rows, and index 2 becomes 1.
				if (dg1.CurrentPageIndex > 0 && dg1.CurrentPageIndex * 10 >= dt1.Rows.Count) 
				{
					dg1.CurrentPageIndex = dg1.CurrentPageIndex - 1;
				}
				else if (dg1.PageCount == 0) 
				{
					dg1.CurrentPageIndex = 0;
				}
				
				// DataBind raises dg1_ItemDataBound for every item, so the row numbers and the
				// footer lists are filled during this call.
				dg1.DataBind();

			}
			catch(Exception ex)
			{
				// Every failure in this method goes to AppFun.ErrorMsgTrans as a message and is
				// not thrown further.
				AppFun.ErrorMsgTrans(ex.Message);
			}
		}

		/// <summary>
		/// Fills the footer's entity-name list to match the entity type chosen in the sender. The
		/// case values 1, 2 and 3 match the ENTITY_TYPE codes used in BindData. Each query has a
		/// single '?', bound to org_ID.
		/// </summary>
		protected void ft_ddlEntityType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string ssql = "";
			System.Web.UI.WebControls.DropDownList ddl = (System.Web.UI.WebControls.DropDownList)sender;
			// The name list is looked up through the sender's parent. Both lists must therefore
			// sit where that lookup can reach them, within the same footer.
			System.Web.UI.WebControls.DropDownList ddl1 = (DropDownList)ddl.Parent.FindControl("ft_ddlEntityName");			
			// An empty selection leaves the name list as it was.
			if (ddl.SelectedValue == "")
				return;
			switch (ddl.SelectedValue)
			{
				case "1":
					ssql = "select ORG_ID ENTITY_ID,ORG_NAME ENTITY_NAME from pc_organization_t where org_id in (select org_id from pc_organization_t  start with org_id = ? connect by prior org_id = parent_id)  order by report_sequ_num";
					break;
				case "2":
					ssql = @"select b.PROJECT_ID ENTITY_ID,b.PROJECT_NAME ENTITY_NAME from CD_PROJECT_SOURCE b,pc_project_assoc b1                           WHERE b1.org_id=?                           AND b.project_id=b1.project_id";
					break;
				case "3":
					ssql = @"select GROUP_UNIT_ID ENTITY_ID,GROUP_UNIT_NAME ENTITY_NAME from PC_GROUP_UNIT_SOURCE                          where org_id =? order by NLSSORT(GROUP_UNIT_NAME,'NLS_SORT=SCHINESE_PINYIN_M')";
					break;
			}
			try
			{
				// The list shows ENTITY_NAME and submits ENTITY_ID. Insert reads this ID as the
				// new row's entity.
				dtEntityName = DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,ssql,MakeParams(org_ID));
				ddl1.DataTextField = "ENTITY_NAME";
				ddl1.DataValueField = "ENTITY_ID";
				ddl1.DataSource = dtEntityName;
				ddl1.DataBind();
			}
			catch(Exception ex)
			{
				AppFun.ErrorMsgTrans(ex.Message);
			}		
		}		
		
		/// <summary>
		/// Reloads the driver types into dtDrivingTypeCode, sorted by description, and replaces the
		/// field's table on each call.
		/// </summary>
		private void InitDropDown()
		{
			string ssql = "select code,description from pk.PC_PK_DRIVER_TYPE where code is not null order by description";
			try
			{
				dtDrivingTypeCode = DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,ssql);
			}
			catch(Exception ex)
			{
				AppFun.ErrorMsgTrans(ex.Message);
			}
		}

		private void btnQuery_Click(object sender, System.EventArgs e)
		{
			// Going back to page 0 means a narrower result cannot leave the grid on a page past
			// the end.
			dg1.CurrentPageIndex = 0;
			BindData();
		}

		private void dg1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			// Edit mode ends before the page changes, so the edit index cannot point into a
			// different page's rows.
			dg1.EditItemIndex = -1;
			dg1.CurrentPageIndex = e.NewPageIndex;
			BindData();
		}

		private void dg1_ItemDataBound(object sender, DataGridItemEventArgs e) 
		{
			try
			{
				// Header, footer and pager items have ItemIndex -1, so only data rows are
				// numbered.
				if (e.Item.ItemIndex != -1)
				{
					// Numbering follows the same ten-rows-per-page assumption as BindData.
					// Example: on page index 2, item 3 shows 2*10+3+1 = 24.
					e.Item.Cells[0].Text = System.Convert.ToString(dg1.CurrentPageIndex*10 + e.Item.ItemIndex + 1);
				}
				// This runs for every bound item, header and footer included, so the driver-type
				// query runs once per item.
				InitDropDown();
				if(e.Item.ItemType == ListItemType.Footer) 
				{
					
					System.Web.UI.WebControls.DropDownList ddl = (System.Web.UI.WebControls.DropDownList)e.Item.FindControl("ft_ddlEntityType");

					// The handler is called directly with a null EventArgs, which it never reads.
					// This fills the footer's name list for the entity type selected when the
					// footer is created.
					ft_ddlEntityType_SelectedIndexChanged(ddl, null);
				}
			}
			catch (Exception ex)
			{
				AppFun.ErrorMsgTrans(ex.Message);
			}
		}

		#region 选择框事件处理

		//选择框事件处理
		private void dg1_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			string ssql = "";		
			switch(e.CommandName)
			{
				case "Edit":
					// DataSetIndex counts from the start of the whole result, and the remainder
					// gives the position on the current page. Example: DataSetIndex 23 becomes
					// edit index 3.
					dg1.EditItemIndex = e.Item.DataSetIndex % 10;
					BindData();
					break;

				case "Update":
					// The four key values come from the text of cells 1, 3 and 5 and the
					// lblCompileDate label. The WHERE clause below uses them to find the row.
					string entity_type  = (e.Item.Cells[1].Text);					
					string entity_id = e.Item.Cells[3].Text;
					string driving_type_code =e.Item.Cells[5].Text;
					string compile_date =((System.Web.UI.WebControls.Label)e.Item.FindControl("lblCompileDate")).Text;
					string total_well_num_yend =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("txtTotalWellNumYend")).Text;
					string oil_well_open_num =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("txtYearEndOilWelOpenNum")).Text;
					string inj_well_open_num =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("txtInjWellOpenNumYend")).Text;
					string oil_prod_lev_daily_yend =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("txtOilProdLevDailyYend")).Text;
					string inj_lev_year_yend =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("txtInjLevDailyYend")).Text;
					string gas_prod_lev_year_yend =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("txtYearEndGasProdLevel")).Text;
					string water_gas_ratio_year_yend =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("txtWaterGasRatioYend")).Text;
					string water_cut_year_yend =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("txtCompWaterCutYend")).Text;
					string oil_prod_vol_year =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("txtOilProdVolYear")).Text;
					string water_prod_vol_year =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("txtWaterProdVolYear")).Text;
					string cond_oil_prod_vol_year =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("txtCondOilProdVolYear")).Text;
					string gas_prod_vol_year =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("txtGasProdVolYear")).Text;
					string oil_well_open_num_nyear =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("txtOilWellOpenNumNyear")).Text;
					string inj_well_open_num_nyear =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("txtInjWelOpenNumNyear")).Text;
					string new_broulntoprod_nyear =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("txtNewBrouIntoProdWelNyear")).Text;
					string old_stim_nyear =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("txtOldWelStimWelTimesNyear")).Text;
					string old_liq_nyear =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("txtOldWelLiqProdYearNyear")).Text;
					string old_oil_nyear =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("txtOldWelOilProdYearNyear")).Text;
					string old_wat_nyear =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("txtOldWelWatProdYearNyear")).Text;
					string old_conoil_nyear =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("txtOldWelCondOilProdNyear")).Text;
					string new_stim_nyear =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("txtNewWelStimWelTimesNyear")).Text;
					string new_liq_nyear =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("txtNewWelLiqProdYearNyear")).Text;
					string new_oil_nyear =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("txtNewWelOilProdNyearYear")).Text;
					string new_wat_nyear =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("txtNewWelWatProdYearNyear")).Text;
					string new_conoil_nyear =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("txtNewWelCondOilProdNyear")).Text;
					string stim_oil_nyear =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("txtStimOilIncrYearNyear")).Text;
					string stim_wat_nyear =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("txtStimWatIncrYearNyear")).Text;
					// The variable names here are crossed. stim_conoil_nyear holds the CondGas
					// textbox and lands on STIM_COND_GAS_INCR_NYEAR, and stim_congas_nyear holds
					// the CondOil textbox and lands on STIM_COND_OIL_INCR_NYEAR. Columns and
					// values are paired by position, not by name.
					string stim_conoil_nyear =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("txtStimCondGasIncrNyear")).Text;
					string stim_congas_nyear =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("txtStimCondOilIncrNyear")).Text;
					string waterinjvol_nyear =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("txtWaterInjVolYearNyear")).Text;
					string oilcurdecline_nyear =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("txtOilFieldNatuDeclineNyear")).Text;
					string gascurdecline_nyear =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("txtGasFiledNatuDeclineNyear")).Text;
					string oilcompdecline_nyear =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("txtOilCompDeclineNyear")).Text;
					string gascompdecline_nyear =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("txtGasCompDeclineNyear")).Text;
					string oilwellopendecline_nyend =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("txtOilWellOpenNumNyend")).Text;
					string jinwellopendecline_nyend =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("txtInjWellOpenNumNyend")).Text;
					string oilcapdecline_nyend =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("txtOilProdCapaDailyNyend")).Text;
					string injcapdecline_nyend =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("txtInjCapaDailyNyend")).Text;
					string watercutdecline_nyend =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("txtComWaterCutNyend")).Text;
					string watergasratiodecline_nyend =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("txtEndWaterGasRatioNyear")).Text;
					string calibrationgasrate = ((System.Web.UI.WebControls.TextBox)e.Item.FindControl("txtCalibrationGasRate")).Text;
					string calibrationoilrate = ((System.Web.UI.WebControls.TextBox)e.Item.FindControl("txtCalibrationOilrate")).Text;
				
					// The four key columns are set to the same values the WHERE clause matches.
					// Their stored values therefore do not change, and only the 42 data columns
					// take new values.
					string ssql1 = @"Update PC_PROD_SCHEME_YEAR set ENTITY_ID = ?";
					ssql1 = ssql1 +",ENTITY_TYPE = ?";
					ssql1 = ssql1 +",DRIVING_TYPE_CODE = ?";
					ssql1 = ssql1 +",COMPILE_DATE = to_date(?,'yyyy-mm-dd')";
					ssql1 = ssql1 +",TOTAL_WELL_NUM_YEND = ?";
					ssql1 = ssql1 +",YEAR_END_OIL_WEL_OPEN_NUM = ?";
					ssql1 = ssql1 +",INJ_WELL_OPEN_NUM_YEND = ?";
					ssql1 = ssql1 +",OIL_PROD_LEV_DAILY_YEND = ?";
					ssql1 = ssql1 +",INJ_LEV_DAILY_YEND = ?";
					ssql1 = ssql1 +",YEAR_END_GAS_PROD_LEVEL = ?";
					ssql1 = ssql1 +",WATER_GAS_RATIO_YEND = ?";
					ssql1 = ssql1 +",COMP_WATER_CUT_YEND = ?";
					ssql1 = ssql1 +",OIL_PROD_VOL_YEAR = ?";
					ssql1 = ssql1 +",WATER_PROD_VOL_YEAR = ?";
					ssql1 = ssql1 +",COND_OIL_PROD_VOL_YEAR = ?";
					ssql1 = ssql1 +",GAS_PROD_VOL_YEAR = ?";
					ssql1 = ssql1 +",OIL_WEL_OPEN_NUM_NYEAR = ?";
					ssql1 = ssql1 +",INJ_WEL_OPEN_NUM_NYEAR = ?";
					ssql1 = ssql1 +",NEW_BROU_INTO_PROD_WEL_NYEAR = ?";
					ssql1 = ssql1 +",OLD_WEL_STIM_WEL_TIMES_NYEAR = ?";
					ssql1 = ssql1 +",OLD_WEL_LIQ_PROD_YEAR_NYEAR = ?";
					ssql1 = ssql1 +",OLD_WEL_OIL_PROD_YEAR_NYEAR = ?";
					ssql1 = ssql1 +",OLD_WEL_WAT_PROD_YEAR_NYEAR = ?";
					ssql1 = ssql1 +",OLD_WEL_COND_OIL_PROD_NYEAR = ?";
					ssql1 = ssql1 +",NEW_WEL_STIM_WEL_TIMES_NYEAR = ?";
					ssql1 = ssql1 +",NEW_WEL_LIQ_PROD_YEAR_NYEAR = ?";
					ssql1 = ssql1 +",NEW_WEL_OIL_PROD_NYEAR_YEAR = ?";
					ssql1 = ssql1 +",NEW_WEL_WAT_PROD_YEAR_NYEAR = ?";
					ssql1 = ssql1 +",NEW_WEL_COND_OIL_PROD_NYEAR = ?";
					ssql1 = ssql1 +",STIM_OIL_INCR_YEAR_NYEAR = ?";
					ssql1 = ssql1 +",STIM_WAT_INCR_YEAR_NYEAR = ?";
					ssql1 = ssql1 +",STIM_COND_GAS_INCR_NYEAR = ?";
					ssql1 = ssql1 +",STIM_COND_OIL_INCR_NYEAR = ?";
					ssql1 = ssql1 +",WATER_INJ_VOL_YEAR_NYEAR = ?";
					ssql1 = ssql1 +",OIL_FIELD_NATU_DECLINE_NYEAR = ?";
					ssql1 = ssql1 +",GAS_FIELD_NATU_DECLINE_NYEAR = ?";
					ssql1 = ssql1 +",OIL_COMP_DECLINE_NYEAR = ?";
					ssql1 = ssql1 +",GAS_COMP_DECLINE_NYEAR = ?";
					ssql1 = ssql1 +",OIL_WELL_OPEN_NUM_NYEND = ?";
					ssql1 = ssql1 +",INJ_WELL_OPEN_NUM_NYEND = ?";
					ssql1 = ssql1 +",OIL_PROD_CAPA_DAILY_NYEND = ?";
					ssql1 = ssql1 +",INJ_CAPA_DAILY_NYEND = ?";
					ssql1 = ssql1 +",COMP_WATER_CUT_NYEND = ?";
					ssql1 = ssql1 +",END_WATER_GAS_RATIO_NYEAR = ?";
					ssql1 = ssql1 +",CALIBRATION_GAS_RATE = ?";
					ssql1 = ssql1 +",CALIBRATION_OIL_RATE = ? ";
					ssql1 = ssql1 +@"where ENTITY_ID = ? ";
					ssql1 = ssql1 +@"and ENTITY_TYPE = ? ";
					ssql1 = ssql1 +@"and DRIVING_TYPE_CODE = ? ";
					ssql1 = ssql1 +@"and COMPILE_DATE = to_date(?,'yyyy-mm-dd')";

					try
					{
						// There are 50 values: the 4 keys and 42 data fields for SET, then the 4
						// keys again for WHERE. Adding a column means adding a value at the same
						// position in both the statement and this list.
						DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.Text,ssql1,MakeParams(
							entity_id,entity_type,driving_type_code,compile_date,
							total_well_num_yend,oil_well_open_num,inj_well_open_num,oil_prod_lev_daily_yend,inj_lev_year_yend,
							gas_prod_lev_year_yend,water_gas_ratio_year_yend,water_cut_year_yend,oil_prod_vol_year,water_prod_vol_year,
							cond_oil_prod_vol_year,gas_prod_vol_year,oil_well_open_num_nyear,inj_well_open_num_nyear,new_broulntoprod_nyear,
							old_stim_nyear,old_liq_nyear,old_oil_nyear,old_wat_nyear,old_conoil_nyear,
							new_stim_nyear,new_liq_nyear,new_oil_nyear,new_wat_nyear,new_conoil_nyear,
							stim_oil_nyear,stim_wat_nyear,stim_conoil_nyear,stim_congas_nyear,waterinjvol_nyear,
							oilcurdecline_nyear,gascurdecline_nyear,oilcompdecline_nyear,gascompdecline_nyear,
							oilwellopendecline_nyend,jinwellopendecline_nyend,oilcapdecline_nyend,injcapdecline_nyend,
							watercutdecline_nyend,watergasratiodecline_nyend,calibrationgasrate,calibrationoilrate,
							entity_id,entity_type,driving_type_code,compile_date));
					}
					catch(Exception ex)
					{
						AppFun.ErrorMsgTrans(ex.Message);
					}

					// Edit mode ends and the grid is rebuilt even if the update failed.
					dg1.EditItemIndex = -1;
					BindData();
					break;

				case "Cancel":
					dg1.EditItemIndex = -1;
					BindData();
					break;
				case "Insert":
					// These locals were declared in the Update section. A switch block is one
					// scope in C#, so Insert and Delete assign them without declaring them again.
					// Moving the declarations in Update would break those two sections.
					entity_type = ((System.Web.UI.WebControls.DropDownList)e.Item.FindControl("ft_ddlEntityType")).SelectedValue;					
					entity_id =((System.Web.UI.WebControls.DropDownList)e.Item.FindControl("ft_ddlEntityName")).SelectedValue;
					driving_type_code =((System.Web.UI.WebControls.DropDownList)e.Item.FindControl("ft_ddlDrivingTypeCode")).SelectedValue;					
					compile_date =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("ft_txtCompileDate")).Text;
					total_well_num_yend =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("ft_txtTotalWellNumYend")).Text;
					oil_well_open_num =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("ft_txtYearEndOilWelOpenNum")).Text;
					inj_well_open_num =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("ft_txtInjWellOpenNumYend")).Text;
					oil_prod_lev_daily_yend =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("ft_txtOilProdLevDailyYend")).Text;
					inj_lev_year_yend =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("ft_txtInjLevDailyYend")).Text;
					gas_prod_lev_year_yend =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("ft_txtYearEndGasProdLevel")).Text;
					water_gas_ratio_year_yend =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("ft_txtWaterGasRatioYend")).Text;
					water_cut_year_yend =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("ft_txtCompWaterCutYend")).Text;
					oil_prod_vol_year =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("ft_txtOilProdVolYear")).Text;
					water_prod_vol_year =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("ft_txtWaterProdVolYear")).Text;
					cond_oil_prod_vol_year =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("ft_txtCondOilProdVolYear")).Text;
					gas_prod_vol_year =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("ft_txtGasProdVolYear")).Text;
					oil_well_open_num_nyear =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("ft_txtOilWellOpenNumNyear")).Text;
					inj_well_open_num_nyear =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("ft_txtInjWelOpenNumNyear")).Text;
					new_broulntoprod_nyear =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("ft_txtNewBrouIntoProdWelNyear")).Text;
					old_stim_nyear =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("ft_txtOldWelStimWelTimesNyear")).Text;
					old_liq_nyear =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("ft_txtOldWelLiqProdYearNyear")).Text;
					old_oil_nyear =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("ft_txtOldWelOilProdYearNyear")).Text;
					old_wat_nyear =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("ft_txtOldWelWatProdYearNyear")).Text;
					old_conoil_nyear =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("ft_txtOldWelCondOilProdNyear")).Text;
					new_stim_nyear =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("ft_txtNewWelStimWelTimesNyear")).Text;
					new_liq_nyear =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("ft_txtNewWelLiqProdYearNyear")).Text;
					new_oil_nyear =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("ft_txtNewWelOilProdNyearYear")).Text;
					new_wat_nyear =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("ft_txtNewWelWatProdYearNyear")).Text;
					new_conoil_nyear =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("ft_txtNewWelCondOilProdNyear")).Text;
					stim_oil_nyear =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("ft_txtStimOilIncrYearNyear")).Text;
					stim_wat_nyear =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("ft_txtStimWatIncrYearNyear")).Text;
					stim_conoil_nyear =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("ft_txtStimCondGasIncrNyear")).Text;
					stim_congas_nyear =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("ft_txtStimCondOilIncrNyear")).Text;
					waterinjvol_nyear =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("ft_txtWaterInjVolYearNyear")).Text;
					oilcurdecline_nyear =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("ft_txtOilFieldNatuDeclineNyear")).Text;
					gascurdecline_nyear =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("ft_txtGasFiledNatuDeclineNyear")).Text;
					oilcompdecline_nyear =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("ft_txtOilCompDeclineNyear")).Text;
					gascompdecline_nyear =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("ft_txtGasCompDeclineNyear")).Text;
					oilwellopendecline_nyend =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("ft_txtOilWellOpenNumNyend")).Text;
					jinwellopendecline_nyend =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("ft_txtInjWellOpenNumNyend")).Text;
					oilcapdecline_nyend =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("ft_txtOilProdCapaDailyNyend")).Text;
					injcapdecline_nyend =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("ft_txtInjCapaDailyNyend")).Text;
					watercutdecline_nyend =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("ft_txtComWaterCutNyend")).Text;
					watergasratiodecline_nyend =((System.Web.UI.WebControls.TextBox)e.Item.FindControl("ft_txtEndWaterGasRatioNyear")).Text;
					calibrationgasrate = ((System.Web.UI.WebControls.TextBox)e.Item.FindControl("ft_txtCalibrationGasRate")).Text;
					calibrationoilrate = ((System.Web.UI.WebControls.TextBox)e.Item.FindControl("ft_txtCalibrationOilrate")).Text;
					//检查是不是本年度
					int year;
					// Only a ten-character value in yyyy-mm-dd form passes, and its first four
					// characters are read as the year. That year must still parse as a number,
					// because Convert.ToInt16 here runs outside the try block below.
					if (compile_date.Length ==10)
					{
						string strYear = compile_date.Substring(0,4);
						year = System.Convert.ToInt16(strYear);
						if (year != System.DateTime.Now.Year)
						{
							// A rejected date returns without rebinding, so the footer keeps what
							// the user typed.
							MessageBox.Show("只能录入本年度计划数据");
							return ;
						}
					}
					else
					{
						MessageBox.Show("日期格式错误！");
						return ;
					}
					// The placeholders add up to 4 + 4*10 + 2 = 46, one for each listed column.
					// COMPILE_DATE is converted with to_date in the same format that the year
					// check assumes.
					ssql = @"insert into PC_PROD_SCHEME_YEAR (ENTITY_TYPE,ENTITY_ID,DRIVING_TYPE_CODE,COMPILE_DATE, TOTAL_WELL_NUM_YEND,YEAR_END_OIL_WEL_OPEN_NUM,INJ_WELL_OPEN_NUM_YEND,OIL_PROD_LEV_DAILY_YEND,INJ_LEV_DAILY_YEND,YEAR_END_GAS_PROD_LEVEL,WATER_GAS_RATIO_YEND,COMP_WATER_CUT_YEND,OIL_PROD_VOL_YEAR,WATER_PROD_VOL_YEAR,COND_OIL_PROD_VOL_YEAR,GAS_PROD_VOL_YEAR,OIL_WEL_OPEN_NUM_NYEAR,INJ_WEL_OPEN_NUM_NYEAR,NEW_BROU_INTO_PROD_WEL_NYEAR,OLD_WEL_STIM_WEL_TIMES_NYEAR,OLD_WEL_LIQ_PROD_YEAR_NYEAR,OLD_WEL_OIL_PROD_YEAR_NYEAR,OLD_WEL_WAT_PROD_YEAR_NYEAR,OLD_WEL_COND_OIL_PROD_NYEAR,NEW_WEL_STIM_WEL_TIMES_NYEAR,NEW_WEL_LIQ_PROD_YEAR_NYEAR,NEW_WEL_OIL_PROD_NYEAR_YEAR,NEW_WEL_WAT_PROD_YEAR_NYEAR,NEW_WEL_COND_OIL_PROD_NYEAR,STIM_OIL_INCR_YEAR_NYEAR,STIM_WAT_INCR_YEAR_NYEAR,STIM_COND_GAS_INCR_NYEAR,STIM_COND_OIL_INCR_NYEAR,WATER_INJ_VOL_YEAR_NYEAR,OIL_FIELD_NATU_DECLINE_NYEAR,GAS_FIELD_NATU_DECLINE_NYEAR,OIL_COMP_DECLINE_NYEAR,GAS_COMP_DECLINE_NYEAR,OIL_WELL_OPEN_NUM_NYEND,INJ_WELL_OPEN_NUM_NYEND,OIL_PROD_CAPA_DAILY_NYEND,INJ_CAPA_DAILY_NYEND,COMP_WATER_CUT_NYEND,END_WATER_GAS_RATIO_NYEAR,CALIBRATION_GAS_RATE,CALIBRATION_OIL_RATE) values (?,?,?,to_date(?,'yyyy-mm-dd')," + "?,?,?,?,?,?,?,?,?,?," + "?,?,?,?,?,?,?,?,?,?," + "?,?,?,?,?,?,?,?,?,?," + "?,?,?,?,?,?,?,?,?,?," + "?,?)";
					try
					{
						// Inserting is refused while a row is being edited. This check comes after
						// the year check, so a wrong year is reported first.
						if (dg1.EditItemIndex != -1)
						{
							MessageBox.Show("有数据行处于编辑状态，不能插入!");
							return;
						}
						DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.Text,ssql,MakeParams(
							entity_type,entity_id,driving_type_code,compile_date,
							total_well_num_yend,oil_well_open_num,inj_well_open_num,oil_prod_lev_daily_yend,inj_lev_year_yend,
							gas_prod_lev_year_yend,water_gas_ratio_year_yend,water_cut_year_yend,oil_prod_vol_year,water_prod_vol_year,
							cond_oil_prod_vol_year,gas_prod_vol_year,oil_well_open_num_nyear,inj_well_open_num_nyear,new_broulntoprod_nyear,
							old_stim_nyear,old_liq_nyear,old_oil_nyear,old_wat_nyear,old_conoil_nyear,
							new_stim_nyear,new_liq_nyear,new_oil_nyear,new_wat_nyear,new_conoil_nyear,
							stim_oil_nyear,stim_wat_nyear,stim_conoil_nyear,stim_congas_nyear,waterinjvol_nyear,
							oilcurdecline_nyear,gascurdecline_nyear,oilcompdecline_nyear,gascompdecline_nyear,
							oilwellopendecline_nyend,jinwellopendecline_nyend,oilcapdecline_nyend,injcapdecline_nyend,
							watercutdecline_nyend,watergasratiodecline_nyend,calibrationgasrate,calibrationoilrate));
					}
					catch (Exception ex)
					{
						AppFun.ErrorMsgTrans(ex.Message);
					}
					// The grid is rebuilt whether the insert succeeded or its error was reported.
					BindData();
					break;

				case "Delete":
					// Deleting is refused while any row is in edit mode. The command returns
					// without touching the database.
					if (dg1.EditItemIndex != -1)
					{
						MessageBox.Show("有数据行处于编辑状态，不能删除!");
						return;
					}
						
					entity_type  = (e.Item.Cells[1].Text);					
					entity_id = e.Item.Cells[3].Text;
					driving_type_code =e.Item.Cells[5].Text;
					compile_date =((System.Web.UI.WebControls.Label)e.Item.FindControl("lblCompileDate")).Text;
					
					// The row is matched on the same four key values that Update uses, read the
					// same way from the item's cells and label.
					ssql ="delete from PC_PROD_SCHEME_YEAR where ENTITY_TYPE=? and ENTITY_ID = ? and DRIVING_TYPE_CODE = ? and  COMPILE_DATE = to_date(?,'yyyy-mm-dd')";
					try
					{
						// The rebind runs only when the delete succeeds. If the deleted row was
						// the last on its page, BindData moves back one page.
						DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.Text,ssql,MakeParams(entity_type,entity_id,driving_type_code,compile_date));
						dg1.EditItemIndex = -1;
						BindData();						
					}
					catch(Exception ex)
					{
						AppFun.ErrorMsgTrans(ex.Message);
					}
					break;
			}
		}
		#endregion

		protected void ft_txtCompileDate_PreRender(object sender, System.EventArgs e)
		{
			System.Web.UI.WebControls.TextBox ft_dr = (System.Web.UI.WebControls.TextBox)sender;			
			// This runs at every render, so the textbox's client-side onclick always calls
			// showCalendar on the textbox itself.
			ft_dr.Attributes.Add("onclick","showCalendar(this,this,'yyyymmdd','cn',0,1);"); 	
		}
	}
}
