/*
 * Shows one organization's monthly chemical-injection plan rows for a chosen year and month, with
 * paging, and allows editing, inserting and deleting only when the chosen month is the next
 * calendar month. Page_Load reads the user's organization, fills the year list from the earliest
 * year in the plan table, selects next month by default and calls BindData. BindData queries the
 * rows, decides whether the edit columns and footer insert row are visible, clamps the page index
 * and binds the grid. While the footer is bound, the entity-type and entity-name handlers fill its
 * dependent dropdowns in turn. Edit, Update, Cancel, Insert and Delete commands are handled by
 * dg1_ItemCommand, and every branch that reaches the end rebinds.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Text;
using OPC.Entity;
using OPC.Utility;
using webCtrl;

namespace OPC
{
	/// <summary>
	/// InjChemPlanMon 的摘要说明。
	/// </summary>
	public class InjChemPlanMon : IPage
	{
		#region 定义变量

		/// <summary>
		/// Set in Page_Load from the current user and bound to the organization parameters of every
		/// query, which limits rows to that organization and what hangs under it.
		/// </summary>
		private string org_ID = "";
		/// <summary>
		/// Rows per page: row numbering, the page-relative edit index and the page clamp in
		/// BindData all assume the grid shows this many rows per page.
		/// </summary>
		private const int PAGEROW = 10;

		protected System.Web.UI.WebControls.DataGrid dg1;
		protected System.Web.UI.WebControls.Button btnQuery;
		protected System.Web.UI.WebControls.Label lblHead;
		protected System.Web.UI.WebControls.DropDownList ddlYearMon;
		protected System.Data.DataSet ds1;
		/// <summary>
		/// These tables are replaced by fresh results from DBAccess each time their query runs.
		/// </summary>
		protected System.Data.DataTable dtEntityName;
		protected System.Data.DataTable dtDrivingTypeCode;
		protected System.Data.DataTable dt1;
		protected System.Web.UI.WebControls.DropDownList ddlMon;
		protected System.Web.UI.WebControls.DropDownList ddlYear;
		protected System.Data.DataTable dtChemCode;

		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{	
			// 在此处放置用户代码以初始化页面			
			UserInfo UserInfo = new Config().GetCurUser();
			// A user with no organization ID and an error message gets an early return, so no list
			// is filled and nothing is bound.
			if (UserInfo.OrgID=="" && UserInfo.Error.Length>0) 
			{
				return;
			}
			else
				org_ID = UserInfo.OrgID;
			try
			{				
				// Lists and grid are built only on the first request; on postbacks they come back
				// from view state, and the event handlers rebind.
				if(!Page.IsPostBack)
				{
					//初始化年下拉
					int iMinYear = 0;
					int iCurYear = DateTime.Now.Year;
					//从数据库取最小年月
					string strSQL = "select min(substr(year_mon,0,4)) from PC_INJ_CHEM_PLAN_MON";
					// Returns the smallest four-character year prefix of year_mon in the plan
					// table, or a single null when the table is empty.
					OleDbDataReader rdr = DBAccess.ExecuteReader(Config.EDMConnStr,System.Data.CommandType.Text ,strSQL);
					while(rdr.Read())
					{
						// A null result leaves iMinYear at 0, which sends control to the fallback
						// range below.
						if(!rdr.IsDBNull(0))
							iMinYear = Convert.ToInt16(rdr.GetString(0));						
					}
					rdr.Close();
					if(iMinYear != 0)  //注意如果数据表里有年月是6位的，改用iMinYear/100，是4位再改回来！！
					{											
						//生成从最小年月到下一个年的年下拉列表
						for (int i = iCurYear+1; i >= iMinYear; i--) 
						{
							// Years run newest first from next year down to the earliest stored
							// year; with the earliest year three below the current one, five items
							// are added.
							ListItem item = new ListItem(i.ToString(),i.ToString());
							this.ddlYear.Items.Add(item);			
						}
					}
					else //如果数据库没有记录，就生成上一年到下一年的下拉列表框
					{					
						for (int i = iCurYear+1; i >= iCurYear-1; i--) 
						{
							// The fallback list has exactly three years: next, current and
							// previous.
							ListItem item =new ListItem(i.ToString(),i.ToString());
							this.ddlYear.Items.Add(item);
						}
					}
					//设置年月下拉菜单的默认值
					if(DateTime.Now.Month==12)
					{		
						// In December the default is January of next year, which is always in the
						// list because every range starts at current year + 1.
						ddlYear.SelectedValue = Convert.ToString(iCurYear + 1);//注意将年和月值都设为下一个月的
						ddlMon.SelectedValue = "01";
					}
					else
					{
						ddlYear.SelectedValue = iCurYear.ToString();
						// With the default item at index 0, index m selects month m+1: in March
						// (3), index 3 is the fourth item, April.
						ddlMon.SelectedIndex = DateTime.Now.Month;	//注意这里没有减1因为下拉菜单中含了最开始的默认项
					}
					// Binding here uses the defaults just set, so the first view opens on the
					// editable next month.
					BindData();
				}
			}
			catch(Exception ex)
			{
				// Any failure while filling the lists is passed to AppFun.ErrorMsgTrans with no
				// title.
				AppFun.ErrorMsgTrans(ex.Message, null);
			}
		}

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// InitializeComponent hooks up the grid, button and Load handlers before base.OnInit, so
		/// Page_Load is attached before the Load event fires.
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
			this.ds1 = new System.Data.DataSet();
			this.dt1 = new System.Data.DataTable();
			this.dtEntityName = new System.Data.DataTable();
			this.dtDrivingTypeCode = new System.Data.DataTable();
			this.dtChemCode = new System.Data.DataTable();
			((System.ComponentModel.ISupportInitialize)(this.ds1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dt1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtEntityName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtDrivingTypeCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtChemCode)).BeginInit();
			this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
			this.dg1.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dg1_ItemCommand);
			this.dg1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.dg1_PageIndexChanged);
			this.dg1.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dg1_ItemDataBound);
			// 
			// ds1
			// 
			this.ds1.DataSetName = "NewDataSet";
			this.ds1.Locale = new System.Globalization.CultureInfo("zh-CN");
			this.ds1.Tables.AddRange(new System.Data.DataTable[] {
																	 this.dt1,
																	 this.dtEntityName,
																	 this.dtDrivingTypeCode,
																	 this.dtChemCode});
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
			// 
			// dtChemCode
			// 
			this.dtChemCode.TableName = "dtChemCode";
			this.Load += new System.EventHandler(this.Page_Load);
			((System.ComponentModel.ISupportInitialize)(this.ds1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dt1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtEntityName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtDrivingTypeCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtChemCode)).EndInit();

		}

		#endregion

		/// <summary>
		/// 绑定数据
		/// </summary>		
		private void BindData()
		{			
			//计划年月为年月下拉列表选择框两个选择值的连接
			string strYearMon = ddlYear.SelectedValue+ddlMon.SelectedValue;
			// Joins plan rows to driver-type and chem-type descriptions on trimmed codes, and to a
			// union of three entity kinds: organizations under org_ID (type 1), projects linked to
			// org_ID (type 2) and group units of org_ID (type 3).
			string strSql = @"select c.ENTITY_TYPE,decode(c.entity_type,'1','组织单元','2','地质单元','3','组合单元') description,c.ENTITY_ID,e.ENTITY_NAME,c.DRIVING_TYPE_CODE,dt.description dtdescription,c.CHEM_CODE,ct.description ctdescription,INJ_CHEM_VOL_MON,INJ_CHEM_CONDEN,INJ_CHEM_VISCOSITY from PC_INJ_CHEM_PLAN_MON c,pk.PC_PK_DRIVER_TYPE dt,pk.PC_PK_CHEM_TYPE ct,(SELECT ENTITY_ID,ENTITY_TYPE,ENTITY_NAME FROM(select ORG_ID as ENTITY_ID,1 as ENTITY_TYPE,TRANSLATE (ORG_NAME USING CHAR_CS) AS ENTITY_NAME from pc_organization_t where org_id in (select org_id from pc_organization_t  start with org_id = ?";
			strSql =strSql + " connect by prior org_id = parent_id)  UNION ALL select b.PROJECT_ID,2,TRANSLATE(b.PROJECT_NAME USING CHAR_CS) FROM CD_PROJECT_SOURCE b,pc_project_assoc b1                          where b1.org_id=?                           AND b.project_id=b1.project_id UNION ALL select GROUP_UNIT_ID,3,TRANSLATE(GROUP_UNIT_NAME USING CHAR_CS) FROM PC_GROUP_UNIT_SOURCE                          where org_id =?)) e where trim(c.DRIVING_TYPE_CODE) = dt.code and trim(c.CHEM_CODE) = ct.code and c.ENTITY_ID = e.ENTITY_ID and YEAR_MON = ? order by ENTITY_TYPE,ENTITY_ID,DRIVING_TYPE_CODE,CHEM_CODE";
			// OleDb binds ? markers by position, so this order must match the query: three
			// organization IDs, then the year-month.
			OleDbParameter[] paras = new OleDbParameter[] {
															  new OleDbParameter("org_id1", org_ID),
															  new OleDbParameter("org_id2", org_ID),
															  new OleDbParameter("org_id3", org_ID),
															  new OleDbParameter("year_mon", strYearMon)};
			try
			{					
				//月计划行标题改变
				string strYear = ddlYear.SelectedValue;
				string strMon = ddlMon.SelectedValue;
				lblHead.Text = strYear+"年"+strMon+"月 注入驱油剂月计划数据";							
				// Update and Delete read the key year-month from here, so they act on the month
				// shown in the grid even if the dropdowns were changed afterwards.
				ViewState["YearMon"] = strYearMon;
				// Convert.ToInt16 throws on a non-numeric value; the catch below reports it, and
				// the grid is then not rebound.
				int iYear = Convert.ToInt16(strYear);
				int iMon = Convert.ToInt16(strMon);
				//只有下一个月的计划可以新增和修改
				//注意--已经发生的月计划是没法改的
				if(DateTime.Now.Month==12)
				{
					// Columns 12 and 13 and the footer insert row appear only for the month after
					// today; in December that is January of next year.
					if(iYear == DateTime.Now.Year+1 && iMon == 1)//如果年月正好是日期的下一个月,即生成下一年1月份的数据
					{						
						dg1.Columns[12].Visible=true;   
						dg1.Columns[13].Visible=true;
						dg1.ShowFooter=true;
					}
					else
					{						
						dg1.Columns[12].Visible=false;
						dg1.Columns[13].Visible=false;
						dg1.ShowFooter=false; 
					}
				}
				else
				{					
					// In other months the year must be the current one and the month one more,
					// e.g. month 6 while today is in month 5.
					if(iYear == DateTime.Now.Year)
					{
						if(iMon == (DateTime.Now.Month+1))//如果年月正好是日期的下一个月
						{							
							dg1.Columns[12].Visible=true;
							dg1.Columns[13].Visible=true;
							dg1.ShowFooter=true; 
						}
						else
						{						
							dg1.Columns[12].Visible=false;
							dg1.Columns[13].Visible=false;
							dg1.ShowFooter=false; 
						}
					}
					else
					{						
						dg1.Columns[12].Visible=false;
						dg1.Columns[13].Visible=false;
						dg1.ShowFooter=false; 
					}
				}
				
				dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr,System.Data.CommandType.Text ,strSql, paras);				
				this.dg1.DataSource = dt1;
				// After a delete empties the last page, e.g. page index 2 with 20 rows (2*10 >=
				// 20), this steps back one page; PageCount still reflects the previous binding.
				if (this.dg1.CurrentPageIndex>0 && this.dg1.CurrentPageIndex*PAGEROW >= dt1.Rows.Count)
					this.dg1.CurrentPageIndex = this.dg1.CurrentPageIndex-1;
				else
					if(this.dg1.PageCount ==0) this.dg1.CurrentPageIndex=0;
				this.dg1.DataBind();  
			}
			catch(Exception ex)
			{
				AppFun.ErrorMsgTrans(ex.Message, null);
			}
		}
		/// <summary>
		/// Handles the footer entity-type dropdown: it fills the sibling entity-name list with
		/// entities that have production plan rows for the type, organization and year-month, then
		/// cascades to the next lists.
		/// </summary>
		protected void ft_ddlEntityType_SelectedIndexChanged(object sender,System.EventArgs e)
		{
			string strSql = "";
			//计划年月为年月下拉列表选择框两个选择值的连接
			string strYearMon = ddlYear.SelectedValue+ddlMon.SelectedValue;
			DropDownList ddlEntityType = (DropDownList)sender;
			DropDownList ddl = (DropDownList)ddlEntityType.Parent.FindControl("ft_ddlEntityName");
			// An empty type leaves the entity-name list and the lists after it untouched.
			if(ddlEntityType.SelectedValue == "")
				return;
			switch(ddlEntityType.SelectedValue)
			{
				case "1":
					// Type 1 takes distinct organizations under org_ID that have type-1 rows in
					// pc_prod_plan_mon for the month and a matching driver type, in report
					// sequence order.
					strSql = strSql+"select distinct a.entity_id, b.org_name entity_name,b.report_sequ_num " +
						"              from pc_prod_plan_mon a, pc_organization_t b,pk.PC_PK_DRIVER_TYPE c " +
						"                  where a.entity_id = b.org_id" +
						"									    and a.entity_id in (select org_id from pc_organization_t  start with org_id = ?";
					strSql = strSql+" connect by prior org_id = parent_id)   "+
						"    and a.entity_type = '1'" +							   
						"									       and a.year_mon = ?"+
						"									       and a.driving_type_code = c.code" +
						"									     order by b.report_sequ_num" +
						"									        ";//取出交井原油申报表中地质大队以下的组织名称

					break;
				case "2":
					// Type 2 takes projects linked to org_ID that have type-2 plan rows for the
					// month, ordered by name.
					strSql = strSql+"select a.entity_id, b.PROJECT_NAME entity_name " +
						"              from pc_prod_plan_mon a, CD_PROJECT_SOURCE b ,pc_project_assoc b1" +
						"            where a.entity_id = b.PROJECT_ID " +
						"                             AND b1.org_id=?    AND b.project_id=b1.project_id   AND a.entity_type = '2' " +
						"                                    AND a.year_mon = ? " +
						"                    order by b.PROJECT_NAME" +
						"                                  ";
					break;
				case "3":
					// Type 3 takes the organization's group units that have type-3 plan rows for
					// the month, ordered by name.
					strSql = strSql+"select a.entity_id, b.GROUP_UNIT_NAME entity_name " +
						"              from pc_prod_plan_mon a, PC_GROUP_UNIT_SOURCE b" +
						"             where a.entity_id = b.GROUP_UNIT_ID" +
						"                            and org_id = ?     and a.entity_type = '3' " +
						"                                   and a.year_mon = ? " +
						"                      order by b.GROUP_UNIT_NAME" +
						"                                  ";
					break;
			}
			// Each of the three queries uses the organization first and the year-month second, so
			// one parameter array serves them all.
			OleDbParameter[] paras = new OleDbParameter[] {
															  new OleDbParameter("org_id", org_ID),
															  new OleDbParameter("year_mon", strYearMon)};
			try
			{
				dtEntityName = DBAccess.ExecuteDataTable(Config.EDMConnStr,System.Data.CommandType.Text ,strSql, paras);				
				ddl.DataTextField = "ENTITY_NAME";
				ddl.DataValueField = "ENTITY_ID";
				ddl.DataSource = dtEntityName;  
				ddl.DataBind();
				// Called directly with a null event to fill the driving-type and chem lists for
				// the entity now selected.
				ft_ddlEntityName_OnSelectedIndexChanged(ddl,null);
			}
			catch(Exception ex)
			{
				AppFun.ErrorMsgTrans(ex.Message, null);
			}
		}
		/// <summary>
		/// Fills the footer driving-type list with codes that have production plan rows for the
		/// selected entity and month, and fills the chem list with every chem type.
		/// </summary>
		protected void ft_ddlEntityName_OnSelectedIndexChanged(object sender,System.EventArgs e)
		{
			//计划年月为年月下拉列表选择框两个选择值的连接
			string strYearMon = ddlYear.SelectedValue+ddlMon.SelectedValue;
			DropDownList ddl = (DropDownList)sender;
			DropDownList ddlDrivingTypeCode = (DropDownList)ddl.Parent.FindControl("ft_ddlDrivingTypeCode");
			DropDownList ddlChemCode = (DropDownList)ddl.Parent.FindControl("ft_ddlChemCode");
			string strSql = @"select a.driving_type_code code, b.description
						  from pc_prod_plan_mon a, PC_PK_DRIVER_TYPE b
								 where trim(a.driving_type_code) = b.code
								   and a.year_mon = ?
						   and a.entity_id = ?
				 order by b.description                          ";
				//驱油剂品种
			OleDbParameter[] paras = new OleDbParameter[] {
															  new OleDbParameter("year_mon", strYearMon),
															  new OleDbParameter("entity_id", ddl.SelectedValue)};
				
			// The chem list is not filtered by entity or month.
			string strChemSql = "select code,description from pk.PC_PK_CHEM_TYPE order by description";
				//化学品品种
			try
			{				
				//生成驱油剂代码的datatable,用于给驱油剂下拉菜单绑定值
				dtDrivingTypeCode = DBAccess.ExecuteDataTable(Config.EDMConnStr,System.Data.CommandType.Text ,strSql, paras);
				//给表格驱油剂下拉菜单绑定值
				ddlDrivingTypeCode.DataTextField = "description";
				ddlDrivingTypeCode.DataValueField = "code";
				ddlDrivingTypeCode.DataSource = dtDrivingTypeCode;  
				ddlDrivingTypeCode.DataBind();
				dtChemCode = DBAccess.ExecuteDataTable(Config.EDMConnStr,System.Data.CommandType.Text ,strChemSql);
				//给表格化学品下拉菜单绑定值
				ddlChemCode.DataTextField = "description";
				ddlChemCode.DataValueField = "code";
				ddlChemCode.DataSource = dtChemCode;  
				ddlChemCode.DataBind();
				}
			catch(Exception ex)
			{
				AppFun.ErrorMsgTrans(ex.Message, null);
			}

		}
		/// <summary>
		/// 查询按钮事件
		/// </summary>		
		private void btnQuery_Click(object sender, System.EventArgs e)
		{
			// Returns to the first page, so a new month's results start from the top.
			this.dg1.CurrentPageIndex=0;
			//根据年月刷新数据
			BindData();			
		}
		
		//换页处理事件，用于表格dg1的换页
		private void dg1_PageIndexChanged(object source,System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			// The edit index counts rows within a page, so edit mode is cleared before the page
			// changes.
			this.dg1.EditItemIndex = -1;
			this.dg1.CurrentPageIndex = e.NewPageIndex;
			BindData();
		}
		
		//数据绑定事件
		private void dg1_ItemDataBound(object sender,System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			// Data rows get a running number in cell 0, page*10 + index + 1: the fourth row on
			// page index 2 shows 24.
			try
			{
				//每行加序号
				if(e.Item.ItemIndex != -1)
				{
					((TableRow)e.Item).Cells[0].Text = Convert.ToString(dg1.CurrentPageIndex*PAGEROW + e.Item.ItemIndex + 1);   
				}
				// Each time the footer is bound, its dependent dropdowns are refilled by starting
				// the cascade from the entity-type list.
				if (e.Item.ItemType == ListItemType.Footer) //如果是增加行
				{				
					//主键：实体类型、实体编号、驱油剂品种代码、化学品代码					
					DropDownList ddlEntityType = (DropDownList)e.Item.FindControl("ft_ddlEntityType");
					ft_ddlEntityType_SelectedIndexChanged(ddlEntityType, null);				
				}				
			}
			catch(Exception ex)
			{
				AppFun.ErrorMsgTrans(ex.Message, null);
			}
		}

		//表格dg1的增删改处理事件
		private void dg1_ItemCommand(object source,System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{			
			string strSql = "";
			OleDbParameter[] paras;
			//计划年月为年月下拉列表选择框两个选择值的连接
			string strYearMon = ddlYear.SelectedValue+ddlMon.SelectedValue;
			switch (e.CommandName)
			{
				case "Edit":  //编辑行
						
					// DataSetIndex counts rows across all pages, so the remainder gives the row on
					// the current page: row 23 becomes 3.
					this.dg1.EditItemIndex = e.Item.DataSetIndex%PAGEROW;	//DataSetIndex为绑定后表格的实际行下标
					this.BindData();
					break;
							
				case "Update":  //保存修改行
					
					//EntityType、EntityID为实体类型及实体名称的编号，DrivingTypeCode、ChemCode为驱油剂品种代码及化学品代码
					string strEntityType = ((TableRow)e.Item).Cells[1].Text;
					// Cells 1, 3, 5 and 7 are read as entity type, entity ID, driving type code
					// and chem code, which together with year-month make up the row key.
					string strEntityID = ((TableRow)e.Item).Cells[3].Text;
					string strDrivingTypeCode = ((TableRow)e.Item).Cells[5].Text;
					string strChemCode = ((TableRow)e.Item).Cells[7].Text;
					
					// The edited values are passed as strings exactly as typed; any conversion is
					// left to the provider and database.
					string strInjChemVolMon = ((TextBox)e.Item.FindControl("txtInjChemVolMon")).Text;
					string strInjChemConden = ((TextBox)e.Item.FindControl("txtInjChemConden")).Text;
					string strInjChemViscosity =((TextBox)e.Item.FindControl("txtInjChemViscosity")).Text;
				
					// Marker order is three values, then the five key columns; the parameter array
					// below follows the same order.
					strSql = "Update PC_INJ_CHEM_PLAN_MON set INJ_CHEM_VOL_MON = ?";
					strSql =strSql+ ",INJ_CHEM_CONDEN = ?";
					strSql =strSql+ ",INJ_CHEM_VISCOSITY = ?";
					// The key is entity type, entity id, driving type, year-month and chem code.
					// The year-month is the one last displayed in the grid.
					strYearMon = (string)ViewState["YearMon"];
					strSql = strSql +" where ENTITY_TYPE = ? and ";
					strSql = strSql +"ENTITY_ID = ? and ";
					strSql = strSql +"DRIVING_TYPE_CODE = ? and ";
					strSql = strSql +"YEAR_MON = ? and ";
					strSql = strSql +"CHEM_CODE = ?";
					paras = new OleDbParameter[] {
													 new OleDbParameter("inj_chem_vol_mon", strInjChemVolMon),
													 new OleDbParameter("inj_chem_conden", strInjChemConden),
													 new OleDbParameter("inj_chem_viscosity", strInjChemViscosity),
													 new OleDbParameter("entity_type", strEntityType),
													 new OleDbParameter("entity_id", strEntityID),
													 new OleDbParameter("driving_type_code", strDrivingTypeCode),
													 new OleDbParameter("year_mon", strYearMon),
													 new OleDbParameter("chem_code", strChemCode)};
					try
					{
						// A failed update is reported, and the row still leaves edit mode and the
						// grid is rebound.
						DBAccess.ExecuteNonQuery(Config.EDMConnStr,System.Data.CommandType.Text ,strSql, paras);
					}
					catch(Exception ex)
					{
						AppFun.ErrorMsgTrans(ex.Message, null);
					}
					this.dg1.EditItemIndex = -1;
					this.BindData();
					break;
							
				case "Cancel":  //取消编辑行
					this.dg1.EditItemIndex = -1;
					this.BindData();
					break;

				case "Insert":  //插入行										
							
					//EntityType、EntityID为实体类型及名称
					string ft_strEntityType = ((DropDownList)e.Item.FindControl("ft_ddlEntityType")).SelectedValue;
					// Key values for a new row come from the footer dropdown selections.
					string ft_strEntityID = ((DropDownList)e.Item.FindControl("ft_ddlEntityName")).SelectedValue;
					string  ft_strDrivingTypeCode = ((DropDownList)e.Item.FindControl("ft_ddlDrivingTypeCode")).SelectedValue;
					string  ft_strChemCode = ((DropDownList)e.Item.FindControl("ft_ddlChemCode")).SelectedValue;
					
					string ft_strInjChemVolMon = ((TextBox)e.Item.FindControl("ft_txtInjChemVolMon")).Text;
					string  ft_strInjChemConden = ((TextBox)e.Item.FindControl("ft_txtInjChemConden")).Text;
					string  ft_strInjChemViscosity = ((TextBox)e.Item.FindControl("ft_txtInjChemViscosity")).Text;
				
					// The year-month for an insert comes from the dropdowns as posted, not from
					// ViewState.
					strSql = @"insert into PC_INJ_CHEM_PLAN_MON (ENTITY_TYPE,ENTITY_ID,DRIVING_TYPE_CODE,YEAR_MON,CHEM_CODE,INJ_CHEM_VOL_MON,INJ_CHEM_CONDEN,INJ_CHEM_VISCOSITY) values (?,?,?,?,?,?,?,?)";
					paras = new OleDbParameter[] {
													 new OleDbParameter("entity_type", ft_strEntityType),
													 new OleDbParameter("entity_id", ft_strEntityID),
													 new OleDbParameter("driving_type_code", ft_strDrivingTypeCode),
													 new OleDbParameter("year_mon", strYearMon),
													 new OleDbParameter("chem_code", ft_strChemCode),
													 new OleDbParameter("inj_chem_vol_mon", ft_strInjChemVolMon),
													 new OleDbParameter("inj_chem_conden", ft_strInjChemConden),
													 new OleDbParameter("inj_chem_viscosity", ft_strInjChemViscosity)};
					try
					{
						// When a row is in edit mode, the insert is refused and the method returns
						// without rebinding.
						if(this.dg1.EditItemIndex != -1)
						{							
							MessageBox.Show("有数据行处于编辑状态，不能插入!");							
							return;
						}
						else
							DBAccess.ExecuteNonQuery(Config.EDMConnStr,System.Data.CommandType.Text,strSql, paras);
					}
					catch(Exception ex)
					{
						// Insert errors are reported with a title, unlike the other branches.
						AppFun.ErrorMsgTrans(ex.Message, "产量运行月计划");
					}
					this.BindData();
					break;
						
				case "Delete":  //删除行					
					
					//若有数据行处于编辑状态，不允许删除
					if(this.dg1.EditItemIndex != -1)
					{						
						// Deleting while a row is in edit mode is refused, and the method returns
						// without rebinding.
						MessageBox.Show("有数据行处于编辑状态，不能删除!");						
						return;
					}

					//EntityType、EntityID为实体类型及名称
					strEntityType = ((TableRow)e.Item).Cells[1].Text;
					// Same key cells as in Update: 1, 3, 5 and 7.
					strEntityID = ((TableRow)e.Item).Cells[3].Text;
					strDrivingTypeCode = ((TableRow)e.Item).Cells[5].Text;
					strChemCode = ((TableRow)e.Item).Cells[7].Text;
								
					// As in Update, the year-month is the one last bound in the grid.
					strYearMon = (string)ViewState["YearMon"];
					strSql = "delete from PC_INJ_CHEM_PLAN_MON where ENTITY_TYPE = ? and ";
					strSql = strSql +"ENTITY_ID = ? and ";
					strSql = strSql +"DRIVING_TYPE_CODE = ? and ";
					strSql = strSql +"YEAR_MON = ? and ";
					strSql = strSql +"CHEM_CODE = ?";
					paras = new OleDbParameter[] {
													 new OleDbParameter("entity_type", strEntityType),
													 new OleDbParameter("entity_id", strEntityID),
													 new OleDbParameter("driving_type_code", strDrivingTypeCode),
													 new OleDbParameter("year_mon", strYearMon),
													 new OleDbParameter("chem_code", strChemCode)};
					try
					{
						DBAccess.ExecuteNonQuery(Config.EDMConnStr,System.Data.CommandType.Text,strSql, paras);
						// The edit index is reset only after a successful delete; the guard above
						// has already ensured it was -1.
						this.dg1.EditItemIndex = -1;
					}
					catch(Exception ex)
					{
						AppFun.ErrorMsgTrans(ex.Message, null);
					}				
					this.BindData();
					break;				
			}
		}//dg1_ItemCommand   
	}
}
