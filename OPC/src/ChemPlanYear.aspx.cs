/*
 * Shows and edits the yearly chemical injection plan rows in PC_CHEM_PLAN_YEAR for the entities
 * under the current user's organization. On the first request, Page_Load fills the year list from
 * the earliest stored YEAR_MON, selects next year and calls BindData. BindData is the shared
 * refresh path: every grid event ends by calling it. It also records the year it loaded in
 * ViewState, and update and delete use that stored year as their key. When the grid footer is
 * bound, a cascade fills its dropdowns: entity type leads to entity names, which lead to driving
 * types and chemical codes.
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
	public class ChemPlanYear : IPage
	{
		protected System.Web.UI.WebControls.Label lblHead;
		protected System.Web.UI.WebControls.Button btnQuery;
		protected System.Web.UI.WebControls.DataGrid dg1;
		protected System.Web.UI.WebControls.TextBox txtYearMonMon;
		protected System.Web.UI.WebControls.DropDownList ddlYear;
		protected System.Data.DataSet ds1;
		protected System.Data.DataTable dt1;
		protected System.Data.DataTable dtEntityName;
		protected System.Data.DataTable dtDrivingTypeCode;
		protected System.Data.DataTable dtChemCode;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		/// <summary>
		/// Set from the current user on every request, postbacks included. It is the bind value for
		/// every organization placeholder in the queries.
		/// </summary>
		string org_ID = "";

		#region 页面初始化

		private void Page_Load(object sender, System.EventArgs e)
		{
			UserInfo user = new Config().GetCurUser();
			// With no organization and an error reported, the method returns before any list or
			// grid is filled on this request.
			if (user.OrgID == "" && user.Error.Length>0)
			{
				return;
			}
			org_ID = user.OrgID;

			// Runs only on the first request; on postbacks the year list and grid come back from
			// view state.
			if(!Page.IsPostBack)
			{
				//初始化年下拉列表框
				int iYearMin = 0;
				int iYearMax = System.DateTime.Now.Year;
				// The aggregate returns a single row, which is NULL when the table is empty, so
				// iYearMin stays 0.
				string SQLCommand = "select min(YEAR_MON) from PC_CHEM_PLAN_YEAR" ;
				OleDbDataReader myDr = DBAccess.ExecuteReader(Config.EDMConnStr,CommandType.Text,SQLCommand);
				while(myDr.Read())
				{
					if(!myDr.IsDBNull(0))
					{
						string ctValue = myDr.GetString(0);
						iYearMin = Convert.ToInt16(ctValue);
					}
				}
				myDr.Close();
				// The list runs in descending order from next year down to one year before the
				// earliest stored year. For example, a minimum of 2015 in 2024 gives 2025 through
				// 2014.
				if (iYearMin != 0)
				{
					for ( int i = iYearMax + 1; i >= iYearMin - 1; i-- )
					{
						ListItem yearItem = new ListItem(i.ToString(),i.ToString());
						this.ddlYear.Items.Add(yearItem);
					}
				}
				else
				{
					// With no stored plans, only next year and this year are offered.
					for ( int i = iYearMax + 1; i >=iYearMax ; i-- )
					{
						ListItem yearItem = new ListItem(i.ToString(),i.ToString());
						this.ddlYear.Items.Add(yearItem);
					}
				}
				//默认显示明年的数据
				this.ddlYear.SelectedValue = Convert.ToString(iYearMax + 1);
				//绑定数据
				BindData();
			}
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
			this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
			this.dg1.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dg1_ItemCommand);
			this.dg1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.dg1_PageIndexChanged);
			this.dg1.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dg1_ItemDataBound);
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
		#endregion //页面初始化

		#region 绑定数据
		//创建查询参数
		private static OleDbParameter CreateParam(string name, string value)
		{
			// A null value becomes DBNull so the database receives SQL NULL. OleDb binds "?"
			// placeholders by position, so callers must pass parameters in placeholder order; the
			// names are only labels.
			return new OleDbParameter(name, value == null ? (object)DBNull.Value : value);
		}

		//绑定主页面的数据
		private void BindData()
		{
			// Joins plan rows to the driver-type and chemical-type lookups on trimmed codes. It
			// also joins to a union of entities visible to the organization: the org subtree found
			// by CONNECT BY (type 1), associated projects (type 2) and group units (type 3). The
			// query has four placeholders: three organization IDs, then the year.
			string SQLCommand = @"select c.ENTITY_TYPE,decode(c.entity_type,'1','组织单元','2','地质单元','3','组合单元') description,c.ENTITY_ID,e.ENTITY_NAME,c.DRIVING_TYPE_CODE,dt.description dtdescription,c.CHEM_CODE,ct.description ctdescription,c.INJ_CHEM_VOL_MON,c.INJ_CHEM_CONDEN,c.INJ_CHEM_VISCOSITY,c.CHEM_MOLE_MASS from PC_CHEM_PLAN_YEAR c,pk.PC_PK_DRIVER_TYPE dt,pk.PC_PK_CHEM_TYPE ct,(SELECT ENTITY_ID,ENTITY_TYPE,ENTITY_NAME FROM(select ORG_ID as ENTITY_ID,1 as ENTITY_TYPE,TRANSLATE (ORG_NAME USING CHAR_CS) AS ENTITY_NAME from pc_organization_t where org_id in (select org_id from pc_organization_t  start with org_id = ? connect by prior org_id = parent_id)  UNION ALL  select b.PROJECT_ID,2,TRANSLATE(b.PROJECT_NAME USING CHAR_CS) FROM CD_PROJECT_SOURCE b,pc_project_assoc b1                          where b1.org_id=?                           AND b.project_id=b1.project_id UNION ALL  select GROUP_UNIT_ID,3,TRANSLATE(GROUP_UNIT_NAME USING CHAR_CS) FROM PC_GROUP_UNIT_SOURCE                          where org_id =?)) e where trim(c.DRIVING_TYPE_CODE) = dt.code and trim(c.CHEM_CODE) = ct.code and c.ENTITY_ID = e.ENTITY_ID and YEAR_MON = ? order by ENTITY_TYPE,ENTITY_ID,DRIVING_TYPE_CODE,CHEM_CODE";
			OleDbParameter[] parameters = new OleDbParameter[] {
																   CreateParam("ORG_ID", org_ID),
																   CreateParam("PROJECT_ORG_ID", org_ID),
																   CreateParam("GROUP_ORG_ID", org_ID),
																   CreateParam("YEAR_MON", this.ddlYear.SelectedValue)};
			try
			{
				lblHead.Text = this.ddlYear.SelectedValue + "年  注入驱油剂年计划数据";
				//年份小于今年以后的计划不允许更改和新增
				int iYear = Convert.ToInt16(this.ddlYear.SelectedValue);
				// Only next year's plan is editable. In 2024, selecting 2025 gives a difference of
				// 1, which shows grid columns 13 and 14 and the insert footer; every other year is
				// read-only.
				if(iYear - DateTime.Now.Year == 1)
				{
					this.dg1.Columns[13].Visible = true;
					this.dg1.Columns[14].Visible = true;
					this.dg1.ShowFooter = true;
				}
				else
				{
					this.dg1.Columns[13].Visible = false;
					this.dg1.Columns[14].Visible = false;
					this.dg1.ShowFooter = false;
				}
				//绑定datagrid
				this.dt1.Clear();
				// Replaces the dt1 reference with the table that DBAccess returns; the Clear above
				// acts on the previous instance.
				this.dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text,SQLCommand, parameters);
				this.dg1.DataSource = this.dt1;
				// Page size 10 is assumed here, in ItemDataBound and in Edit. If the current page
				// is now past the last row, it steps back one page. For example, 21 rows on page
				// index 2, minus one deleted row, leaves 20 rows, and 20 <= 2*10 gives index 1.
				if (( this.dg1.CurrentPageIndex > 0 ) && (this.dt1.Rows.Count <= this.dg1.CurrentPageIndex * 10))
					this.dg1.CurrentPageIndex -= 1;
				else if(this.dg1.PageCount == 0)
					this.dg1.CurrentPageIndex = 0;
				this.dg1.DataBind();
				// Stores the year actually displayed, so update and delete target these rows even
				// if the dropdown is changed without querying.
				ViewState["BoundYear"] = this.ddlYear.SelectedValue;
			}
			catch (System.Exception ex)
			{ 
				AppFun.ErrorMsgTrans(ex.Message,"");
			}
		}

		//类型组合单元和组织单元发生变化
		protected void ft_ddlEntityType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string SQLCommand = "";
			string strRptYear = this.ddlYear.SelectedValue;
			DropDownList theddlEntityType = (DropDownList)sender;
			DropDownList theddlEntityName = (DropDownList)theddlEntityType.Parent.FindControl("ft_ddlEntityName");
			// An empty type leaves the entity-name list as it was.
			if (theddlEntityType.SelectedValue == "") return;
			// Each case lists only entities of that type that have a PC_PROD_PLAN_YEAR row for the
			// selected year. Each query takes the organization first, then the year, matching the
			// parameter order below.
			switch (theddlEntityType.SelectedValue)
			{
				case "1":
					SQLCommand = @"select distinct a.entity_id, b.org_name entity_name,b.report_sequ_num               from PC_PROD_PLAN_YEAR a, pc_organization_t b            where a.entity_id = b.org_id                          and a.entity_id in (select org_id from pc_organization_t  start with org_id = ? connect by prior org_id = parent_id)    and a.entity_type = '1'                                and a.RPT_YEAR = ?                order by b.report_sequ_num                            ";
					break;
				case "2":
					SQLCommand = @"select a.entity_id, b.PROJECT_NAME entity_name               from PC_PROD_PLAN_YEAR a, CD_PROJECT_SOURCE b ,pc_project_assoc b1             where a.entity_id = b.PROJECT_ID                              AND b1.org_id=?    AND b.project_id=b1.project_id   and a.entity_type = '2'                                    and a.RPT_YEAR = ?                    order by b.PROJECT_NAME                                   ";
					break;
				case "3":
					SQLCommand = @"select a.entity_id, b.GROUP_UNIT_NAME entity_name               from PC_PROD_PLAN_YEAR a, PC_GROUP_UNIT_SOURCE b              where a.entity_id = b.GROUP_UNIT_ID                           and  org_id  = ? and a.entity_type = '3'                                     and a.RPT_YEAR = ?                       order by b.GROUP_UNIT_NAME                                   ";
					break;   
			}
			try
			{
				this.dtEntityName = DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,SQLCommand,
					CreateParam("ORG_ID", org_ID), CreateParam("RPT_YEAR", strRptYear));

				theddlEntityName.DataTextField = "ENTITY_NAME";
				theddlEntityName.DataValueField = "ENTITY_ID";
				theddlEntityName.DataSource = dtEntityName;
				theddlEntityName.DataBind();
				// After the names are refilled, it cascades so the driving-type list matches the
				// entity now selected. A null EventArgs is passed.
				ft_ddlEntityName_OnSelectedIndexChanged(theddlEntityName,null);
			}
			catch (System.Exception ex)
			{
				AppFun.ErrorMsgTrans(ex.Message, null);
			}
		}

		//组合单元和组织单元和地质单元发生变化
		protected void ft_ddlEntityName_OnSelectedIndexChanged(object sender, System.EventArgs e)
		{

			string strRptYear = this.ddlYear.SelectedValue;
			DropDownList theddlEntityName = (DropDownList)sender;
			DropDownList theddlDirvingTypeCode = (DropDownList)theddlEntityName.Parent.FindControl("ft_ddlDrivingTypeCode");
			DropDownList theddlChemCode = (DropDownList)theddlEntityName.Parent.FindControl("ft_ddlChemCode");

			// Driving types are limited to those planned for this entity and year; parameters go
			// year first, then entity.
			string dSQLCommand = "select a.driving_type_code code, b.description\t\t  from PC_PROD_PLAN_YEAR a, PC_PK_DRIVER_TYPE b\t\t\t\t\t\t\t\t where trim(a.driving_type_code) = b.code\t\t\t\t\t\t\t\t\t   and a.RPT_YEAR = ?\t\t\t\t\t\t\t\t\t\t   and a.entity_id = ?\t\t\t\t order by b.description                          ";
			// Chemical codes come from the full lookup, unfiltered by entity or year.
			string cSQLCommand = "select code,description from pk.PC_PK_CHEM_TYPE order by description";

			try
			{
				//初始化驱油类型
				this.dtDrivingTypeCode = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text,dSQLCommand,
					CreateParam("RPT_YEAR", strRptYear), CreateParam("ENTITY_ID", theddlEntityName.SelectedValue));
				theddlDirvingTypeCode.DataTextField = "description";
				theddlDirvingTypeCode.DataValueField = "code";
				theddlDirvingTypeCode.DataSource = dtDrivingTypeCode;
				theddlDirvingTypeCode.DataBind();
				//初始化化学剂

				this.dtChemCode = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text,cSQLCommand);
				theddlChemCode.DataTextField = "description";
				theddlChemCode.DataValueField = "code";
				theddlChemCode.DataSource = dtChemCode;
				theddlChemCode.DataBind();
			}
			catch (System.Exception ex)
			{
				AppFun.ErrorMsgTrans(ex.Message, null);
			}
		}

		#endregion  //绑定数据

		#region DataGrid操作
		//按查询按钮
		private void btnQuery_Click(object sender, System.EventArgs e) {
			// Returns to the first page, since the newly queried year may have fewer rows.
			this.dg1.CurrentPageIndex = 0;
			BindData();
		}

		//点击页按钮
		private void dg1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e) {
			// Leaves edit mode when the page changes, so the edit index does not land on a
			// different row.
			this.dg1.EditItemIndex = -1;         
			this.dg1.CurrentPageIndex = e.NewPageIndex;
			BindData();
		}

		//绑定DataGrid数据
		private void dg1_ItemDataBound(object sender, DataGridItemEventArgs e) {

			try {
				//为序列栏绑定数据
				if (e.Item.ItemIndex != -1) 
				{
					// Numbers rows across pages: page index 1, item index 3 gives 1*10+3+1 = 14.
					// Header and footer have ItemIndex -1, so they are skipped.
					e.Item.Cells[0].Text = Convert.ToString((this.dg1.CurrentPageIndex * 10) + e.Item.ItemIndex + 1);
				}
				//增加新行时为DropDownList赋值
				if(e.Item.ItemType == ListItemType.Footer)
				{
					//实体类型发生变化
					DropDownList EntityType = (DropDownList)e.Item.FindControl("ft_ddlEntityType");
					ft_ddlEntityType_SelectedIndexChanged(EntityType, null );
				}
			}
			catch(System.Exception ex) {
				AppFun.ErrorMsgTrans(ex.Message, ""); 
			}
		}

		//DataGrid操作
		private void dg1_ItemCommand(object source, DataGridCommandEventArgs e) 
		{
			string SQLCommad = "";
			string EntityType, EntityName, DrivingTypeCode, ChemCode, InjChemVolMon, InjChemConden, InjChemViscosity, ChemMoleMass;

			switch (e.CommandName)
			{
				#region 编辑记录
				case "Edit":
					// Converts the absolute row position to a position within the page:
					// DataSetIndex 13 gives 3.
					this.dg1.EditItemIndex = e.Item.DataSetIndex % 10;
					BindData();
					break;
				#endregion
				#region 转入更新状态
				case "Update":
					// Key values are read by fixed cell position, so reordering the grid's columns
					// changes which values reach the WHERE clause. Cell 3's value is used as
					// ENTITY_ID.
					EntityType = e.Item.Cells[1].Text;
					EntityName = e.Item.Cells[3].Text;
					DrivingTypeCode = e.Item.Cells[5].Text;	
					ChemCode = e.Item.Cells[7].Text;	
					InjChemVolMon = ((TextBox)e.Item.FindControl("txtInjChemVolMon")).Text;
					InjChemConden = ((TextBox)e.Item.FindControl("txtInjChemConden")).Text;
					InjChemViscosity = ((TextBox)e.Item.FindControl("txtInjChemViscosity")).Text;
					ChemMoleMass = ((TextBox)e.Item.FindControl("txtChemMoleMass")).Text;

					SQLCommad = "Update PC_CHEM_PLAN_YEAR set INJ_CHEM_VOL_MON = ?";
					SQLCommad += ",INJ_CHEM_CONDEN = ?";
					SQLCommad += ",INJ_CHEM_VISCOSITY = ?";
					SQLCommad += ",CHEM_MOLE_MASS = ? ";
					SQLCommad += "where ENTITY_ID = ? and ";
					SQLCommad += "ENTITY_TYPE = ? and ";
					SQLCommad += "DRIVING_TYPE_CODE = ? and ";
					SQLCommad += "YEAR_MON = ? and ";
					SQLCommad += "CHEM_CODE = ?";
					try
					{
						// Four new values come first, then the five key values, matching the
						// placeholder order of the SQL built above.
						DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.Text,SQLCommad,
							CreateParam("INJ_CHEM_VOL_MON", InjChemVolMon),
							CreateParam("INJ_CHEM_CONDEN", InjChemConden),
							CreateParam("INJ_CHEM_VISCOSITY", InjChemViscosity),
							CreateParam("CHEM_MOLE_MASS", ChemMoleMass),
							CreateParam("ENTITY_ID", EntityName),
							CreateParam("ENTITY_TYPE", EntityType),
							CreateParam("DRIVING_TYPE_CODE", DrivingTypeCode),
							CreateParam("YEAR_MON", Convert.ToString(ViewState["BoundYear"])),
							CreateParam("CHEM_CODE", ChemCode));
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message);
					}
					// The grid leaves edit mode and reloads whether or not the update succeeded.
					this.dg1.EditItemIndex = -1;
					BindData();
					break;

				#endregion

				#region 取消记录
				case "Cancel":
					this.dg1.EditItemIndex = -1;
					BindData();
					break;
				#endregion

				#region 添加记录
				case "Insert":

					EntityType = ((DropDownList)e.Item.FindControl("ft_ddlEntityType")).SelectedValue;
					EntityName = ((DropDownList)e.Item.FindControl("ft_ddlEntityName")).SelectedValue;
					DrivingTypeCode = ((DropDownList)e.Item.FindControl("ft_ddlDrivingTypeCode")).SelectedValue;
					ChemCode = ((DropDownList)e.Item.FindControl("ft_ddlChemCode")).SelectedValue;
					InjChemVolMon = ((TextBox)e.Item.FindControl("ft_txtInjChemVolMon")).Text;
					InjChemConden = ((TextBox)e.Item.FindControl("ft_txtInjChemConden")).Text;
					InjChemViscosity = ((TextBox)e.Item.FindControl("ft_txtInjChemViscosity")).Text;
					ChemMoleMass = ((TextBox)e.Item.FindControl("ft_txtChemMoleMass")).Text;


					SQLCommad = "insert into PC_CHEM_PLAN_YEAR (ENTITY_TYPE,ENTITY_ID,DRIVING_TYPE_CODE,YEAR_MON,CHEM_CODE,INJ_CHEM_VOL_MON,INJ_CHEM_CONDEN,INJ_CHEM_VISCOSITY,CHEM_MOLE_MASS) values (?,?,?,?,?,?,?,?,?)";
					try
					{
						// Insertion is refused while a row is being edited. The return skips the
						// rebind.
						if(this.dg1.EditItemIndex != -1)
						{
							MessageBox.Show("有数据行处于编辑状态，不能插入!");
							return;
						}
						this.dt1.Clear();
						// The insert is executed through ExecuteDataTable. It uses the year
						// currently in the dropdown, whereas update and delete use the stored
						// BoundYear. BindData then reloads dt1.
						this.dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,SQLCommad,
							CreateParam("ENTITY_TYPE", EntityType),
							CreateParam("ENTITY_ID", EntityName),
							CreateParam("DRIVING_TYPE_CODE", DrivingTypeCode),
							CreateParam("YEAR_MON", this.ddlYear.SelectedValue),
							CreateParam("CHEM_CODE", ChemCode),
							CreateParam("INJ_CHEM_VOL_MON", InjChemVolMon),
							CreateParam("INJ_CHEM_CONDEN", InjChemConden),
							CreateParam("INJ_CHEM_VISCOSITY", InjChemViscosity),
							CreateParam("CHEM_MOLE_MASS", ChemMoleMass));
						BindData();
					}
					catch (System.Exception ex)
					{
						AppFun.ErrorMsgTrans(ex.Message,"配产配注年计划");
					}
					break;
				#endregion

				#region 删除记录
				case "Delete":
					// Deletion is refused while a row is being edited.
					if(this.dg1.EditItemIndex != -1)
					{
						MessageBox.Show("有数据行处于编辑状态，不能删除!");
						return;
					}
					// The same fixed cell positions as in Update supply the delete key.
					EntityType = e.Item.Cells[1].Text;
					EntityName = e.Item.Cells[3].Text;
					DrivingTypeCode = e.Item.Cells[5].Text;	
					ChemCode = e.Item.Cells[7].Text;	

					SQLCommad = "delete from PC_CHEM_PLAN_YEAR where ENTITY_ID=? and ENTITY_TYPE = ? and DRIVING_TYPE_CODE = ? and YEAR_MON = ? and CHEM_CODE = ?";
					try
					{
						this.dt1.Clear();
						this.dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,SQLCommad,
							CreateParam("ENTITY_ID", EntityName),
							CreateParam("ENTITY_TYPE", EntityType),
							CreateParam("DRIVING_TYPE_CODE", DrivingTypeCode),
							CreateParam("YEAR_MON", Convert.ToString(ViewState["BoundYear"])),
							CreateParam("CHEM_CODE", ChemCode));
						this.dg1.EditItemIndex = -1;
						BindData();
					}
					catch (System.Exception ex)
					{
						AppFun.ErrorMsgTrans(ex.Message,""); 
					}
					break;
				#endregion
				default:
					break;
			}
		}
		#endregion
	}
}
