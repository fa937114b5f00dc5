/*
 * Shows, edits, adds and deletes yearly testing-plan rows for the signed-in user's organization in
 * a paged DataGrid. Page_Load reads the organization ID on every request. On first load it fills
 * the year list and calls BindData, which runs the joined plan query and stores the bound year in
 * ViewState. Grid commands write to PC_TESTING_PLAN_YEAR and then call BindData again.
 * ItemDataBound numbers rows and, on the footer, fills the entity-name list that Insert reads
 * back.
 */
namespace OPC
{
	using System;
	using System.Data;
	using System.Data.OleDb;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using OPC.Utility;

	/// <summary>
	///		testingplan 
	/// </summary>
	public class testingplan : IPage
	{
		protected System.Web.UI.WebControls.Label lblHead;
		protected System.Web.UI.WebControls.Button btnQuery;
		protected System.Web.UI.WebControls.DataGrid dg1;
		protected System.Web.UI.WebControls.DropDownList add_Entitytype;
		protected System.Data.DataSet ds1;
		protected System.Data.DataTable dt1;
		protected System.Web.UI.WebControls.DropDownList ddlYear;
		//设置DataTable，及读取数据库数据
		protected	System.Data.DataTable dtDrivingTypeCode;
		protected	System.Data.DataTable dtMonitoringCode;
		protected	System.Data.DataTable dtEntityName;		
		/// <summary>
		/// Set on each request from the current user; stays empty when the user lookup fails, and
		/// every query is filtered by it.
		/// </summary>
		string org_ID="";

		protected System.Web.UI.HtmlControls.HtmlForm Form1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			//取机构代码
			UserInfo user=new OPC.Utility.Config().GetCurUser();
			// With no organization and a reported error, the method returns before any binding, so
			// the grid stays empty.
			if(user.OrgID=="" && user.Error.Length > 0)
			{
				return;
			}
			else
			{
				org_ID = user.OrgID;
			}
			if (this.Page.IsPostBack == false)
			{
				//取当前年日期
				int min_year=0;
				int current_year=DateTime.Now.Year;
				//设置年份排列
				string sqlMinPlanYear="select min(PLAN_YEAR) from PC_TESTING_PLAN_YEAR";

				//从数据库读取数据
				OleDbDataReader dr=DBAccess.ExecuteReader(Config.EDMConnStr,CommandType.Text,sqlMinPlanYear);
				// min() returns a single row; it is DBNull when the table is empty, which leaves
				// min_year at 0.
				while(dr.Read())
				{
					if(!dr.IsDBNull(0))
					{
						min_year=Convert.ToInt16(dr.GetString(0));
					}
				}
				dr.Close();

				if(min_year!=0)
				{
					// Lists years from next year down to one before the earliest plan year, newest
					// first; with current year Y and minimum M that is Y+1 down to M-1.
					for (int i=current_year+1;i>=min_year-1;i--)
					{
						ListItem li=new ListItem(i.ToString(),i.ToString());
						this.ddlYear.Items.Add(li);
					}
				}
				else
				{
					// With no plan data only next year and the current year are offered.
					for (int i=current_year+1;i>=current_year;i--)
					{
						ListItem li=new ListItem(i.ToString(),i.ToString());
						this.ddlYear.Items.Add(li);
					}
				}
				// Next year is always in the list from either branch, so this selection cannot
				// miss.
				this.ddlYear.SelectedValue=Convert.ToString(current_year+1);
				BindData();				
			}
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的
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
			this.dt1 = new System.Data.DataTable();
			this.dtEntityName = new System.Data.DataTable();
			this.dtDrivingTypeCode = new System.Data.DataTable();
			this.dtMonitoringCode = new System.Data.DataTable();
			((System.ComponentModel.ISupportInitialize)(this.ds1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dt1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtEntityName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtDrivingTypeCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtMonitoringCode)).BeginInit();
			// 
			// btnQuery
			// 
			this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
			// 
			// dg1
			// 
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
																	 this.dtMonitoringCode});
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
			// dtMonitoringCode
			// 
			this.dtMonitoringCode.TableName = "dtMonitoringCode";
			this.Load += new System.EventHandler(this.Page_Load);

			((System.ComponentModel.ISupportInitialize)(this.ds1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dt1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtEntityName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtDrivingTypeCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtMonitoringCode)).EndInit();

		}
		#endregion

		/// <summary> 生成 SQL 参数
		/// 
		/// </summary>
		private static OleDbParameter NewParam(string value)
		{
			// OleDb binds "?" markers by position, not by name, so every parameter shares the name
			// "?" and array order must match marker order; null becomes an empty string.
			return new OleDbParameter("?", value == null ? (object)"" : value);
		}
		
		#region 绑定数据
		private void BindData()
		{
			string sql;

			// The query has four positional markers: the org root in the connect-by subquery, the
			// two org filters substituted below, and PLAN_YEAR last.
			sql ="select t.ENTITY_TYPE,decode(t.entity_type,'1','组织单元','2','地质单元','3','组合单元') description," 
				+" t.ENTITY_ID,e.ENTITY_NAME,t.DRIVING_TYPE_CODE,dt.DESCRIPTION dtdescription," 
				+" t.MONITORING_CODE,tt.DESCRIPTION ttDESCRIPTION,t.PLAN_WELL_TIMES"
				+" from PC_TESTING_PLAN_YEAR t,pk.PC_PK_DRIVER_TYPE dt,pk.PC_PK_WELL_TESTING_TYPE tt,"
				//实体名称，由组织单元、地质单元和组合单元合并而成
				+" (SELECT ENTITY_ID,ENTITY_TYPE,ENTITY_NAME "
				+"  FROM(select ORG_ID as ENTITY_ID,1 as ENTITY_TYPE,"
				+"  TRANSLATE (ORG_NAME USING CHAR_CS) AS ENTITY_NAME from pc_organization_t where org_id in "
				+"  (select org_id from pc_organization_t  start with org_id = ? connect by prior org_id = parent_id) " 
				+" UNION ALL select b.PROJECT_ID,2,TRANSLATE(b.PROJECT_NAME USING CHAR_CS) FROM CD_PROJECT_SOURCE b,pc_project_assoc b1 "
				+"                           where b1.org_id='@@DWDM@@' "
				+"                          AND b.project_id=b1.project_id "
				+" UNION ALL select GROUP_UNIT_ID,3,TRANSLATE(GROUP_UNIT_NAME USING CHAR_CS) FROM PC_GROUP_UNIT_SOURCE "
				+"                           where org_id ='@@DWDM@@')" 
				+") e "

				+" where trim(t.DRIVING_TYPE_CODE) = dt.code and trim(t.MONITORING_CODE) = tt.code"
				+" and t.ENTITY_ID = e.ENTITY_ID and PLAN_YEAR = ? order by ENTITY_TYPE,ENTITY_ID,DRIVING_TYPE_CODE,MONITORING_CODE";
			// Turns both quoted placeholders into markers, which is why org_ID appears three times
			// before the year in the array.
			sql = sql.Replace("'@@DWDM@@'","?");
			OleDbParameter[] parms = new OleDbParameter[] {
															  NewParam(org_ID),
															  NewParam(org_ID),
															  NewParam(org_ID),
															  NewParam(this.ddlYear.SelectedValue)};

			this.lblHead.Text=this.ddlYear.SelectedValue+"年  动态监测年计划";
			try 
			{
				// A non-numeric selection throws here and is reported through the catch; nothing
				// is rebound.
				int current_year= Convert.ToInt16(this.ddlYear.SelectedValue);
				// Columns 10 and 11 and the footer with the insert controls are shown only when
				// the selected year is next calendar year, so other years are read-only.
				if(current_year-DateTime.Now.Year==1)
				{
					this.dg1.Columns[10].Visible=true;
					this.dg1.Columns[11].Visible=true;
					this.dg1.ShowFooter = true;
				}
				else
				{
					this.dg1.Columns[10].Visible=false;
					this.dg1.Columns[11].Visible=false;
					this.dg1.ShowFooter = false;
				}

				dt1.Clear();
				dt1 =DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text, sql, parms);
				dg1.DataSource = dt1;
				//防止删除后dg 的 pagecount 小于pages 数
				if(dg1.CurrentPageIndex>0&&dg1.CurrentPageIndex*10>=dt1.Rows.Count) 
				{
					dg1.CurrentPageIndex--;
				}
				else if (dg1.PageCount==0)
				{
					dg1.CurrentPageIndex=0;
				}
				dg1.DataBind();
				// Update and Delete take the year from here, so they act on the year actually
				// shown even if the list was changed without querying.
				ViewState["BoundYear"] = this.ddlYear.SelectedValue;
			}
			catch(Exception ex)
			{
				AppFun.ErrorMsgTrans(ex.Message, null);
			}
	}
		#endregion
		#region 选择实体名
		//根据实体类型为实体名称下拉框绑定数据
		protected void ft_ddlEntityType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//取得实体类型
			string sql="";
			DropDownList ddlObj = (DropDownList)sender;
			// The name list is looked up beside the type list in the same parent, the grid footer.
			DropDownList ddlEntityName=(DropDownList)ddlObj.Parent.FindControl("ft_ddlEntityName");
			// An empty type selection leaves the name list as it was.
			if (ddlObj.SelectedValue=="")
			{
				return;
			}
			switch (ddlObj.SelectedValue)
			{
				case "1":   //1为组织单元
					sql="select ORG_ID ENTITY_ID,ORG_NAME ENTITY_NAME" 
						+" from pc_organization_t where org_id in "
						+"(select org_id from pc_organization_t  start with org_id = ? connect by prior org_id = parent_id) " 
						+" order by report_sequ_num";
					break;
				case "2":	//2为地质单元
					sql="select PROJECT_ID ENTITY_ID,PROJECT_NAME ENTITY_NAME"
						+" from CD_PROJECT_SOURCE b,pc_project_assoc b1"
						+"  where  b1.org_id=?"
						+"    AND b.project_id=b1.project_id order by NLSSORT(PROJECT_NAME,'NLS_SORT=SCHINESE_PINYIN_M')";
					break;
				case "3":	//3为组合单元
					sql="select GROUP_UNIT_ID ENTITY_ID,GROUP_UNIT_NAME ENTITY_NAME"
						+" from PC_GROUP_UNIT_SOURCE "
						+" where  org_id  = ? order by NLSSORT(GROUP_UNIT_NAME,'NLS_SORT=SCHINESE_PINYIN_M')";
					break;
			}
			//绑定数据
			try 
			{
				//给实体名称赋值
				dtEntityName = DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text, sql, new OleDbParameter[] {NewParam(org_ID)});
				ddlEntityName.DataTextField="ENTITY_NAME";
				ddlEntityName.DataValueField="ENTITY_ID";
				ddlEntityName.DataSource =dtEntityName;
				ddlEntityName.DataBind();
			}
			catch(Exception ex)
			{
				AppFun.ErrorMsgTrans(ex.Message, null);
			}
		}
		/// <summary> 为各下拉列表框绑定数据库数据
		/// 
		/// </summary>
		private void InitDropDown()
		{
			string sDrivingTypeCode = "select code,description from pk.PC_PK_DRIVER_TYPE order by description";
			string sMonitoringCode = "select code,description from pk.PC_PK_WELL_TESTING_TYPE where code is not null order by description";
			try 
			{
				//给驱动类型赋值
				dtDrivingTypeCode = DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text, sDrivingTypeCode);
				dtMonitoringCode = DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text, sMonitoringCode);
			}
			catch(Exception ex)
			{
				AppFun.ErrorMsgTrans(ex.Message, null);
			}
		}

		#endregion
		#region 查询、翻页
		private void btnQuery_Click(object sender, System.EventArgs e)
		{
			//设置页面显示为第 1页
			this.dg1.CurrentPageIndex=0;
			this.BindData();
		}
		
		private void dg1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			this.dg1.EditItemIndex=-1;
			this.dg1.CurrentPageIndex =e.NewPageIndex;

			this.BindData();
		}		
		#endregion
		#region dg_itembound
		//dg项目绑定事件,进行序号的添加，还有与下属下拉列表框绑定数据
		private void dg1_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			try
			{
				//序号
				if (e.Item.ItemIndex!=-1)
				{
					// ItemIndex is -1 for header and footer. Otherwise the number runs across
					// pages: page 1, item 3 gives 1*10+3+1 = 14.
					e.Item.Cells[0].Text = Convert.ToString((this.dg1.CurrentPageIndex*10)+e.Item.ItemIndex +1);
				}
				//给下拉菜单绑定数据
				InitDropDown();
				//选择实体名，必须放在绑定数据结束
				if (e.Item.ItemType ==ListItemType.Footer)
				{
					DropDownList ft_ddlEntityType = (DropDownList)e.Item.FindControl("ft_ddlEntityType");
					this.ft_ddlEntityType_SelectedIndexChanged(ft_ddlEntityType,null);
				}
			}
			catch(Exception ex)
			{
				AppFun.ErrorMsgTrans(ex.Message, null);
			}
		}
		# endregion
		#region 编辑删除事件
		//dg编辑项目,数据库操作
		private void dg1_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			string sql="";
			switch (e.CommandName)
			{
				case "Edit":
					//第几行处于编辑状态
					this.dg1.EditItemIndex = e.Item.DataSetIndex%10;
					//绑定数据
					this.BindData();
					break;

					//修改记录
				case "Update":
					//获取主键
					string EntityType = e.Item.Cells[1].Text;
					string EntityID = e.Item.Cells[3].Text;
					string DrivingTypeCode = e.Item.Cells[5].Text;
					string MonitoringCode = e.Item.Cells[7].Text;
					//获取编辑状态的值
					string txtPlanWellTimes = ((TextBox)e.Item.FindControl("txtPlanWellTimes")).Text;
					sql="Update PC_TESTING_PLAN_YEAR set PLAN_WELL_TIMES = ?";
					sql += " where ENTITY_TYPE=? and ENTITY_ID = ? and DRIVING_TYPE_CODE = ?"
						+" and MONITORING_CODE = ? and PLAN_YEAR = ?";
					try 
					{
						// Parameter order follows the markers: the new well count, then the four
						// keys, then the bound year.
						DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.Text, sql, new OleDbParameter[] {
																												  NewParam(txtPlanWellTimes),
																												  NewParam(EntityType),
																												  NewParam(EntityID),
																												  NewParam(DrivingTypeCode),
																												  NewParam(MonitoringCode),
																												  NewParam(Convert.ToString(ViewState["BoundYear"]))});
					}
					catch(Exception ex)
					{
						AppFun.ErrorMsgTrans(ex.Message, null);
					}
					// Leaves edit mode even when the update fails; the rebind then shows the
					// stored value.
					dg1.EditItemIndex = -1;
					this.BindData();
					break;
					//放弃编辑
				case "Cancel":
					dg1.EditItemIndex  = -1;
					this.BindData();
					break;
					//添加记录：在footer中添加记录
				case "Insert":
					string ft_et = ((DropDownList)e.Item.FindControl("ft_ddlEntityType")).SelectedValue;
					string ft_en = ((DropDownList)e.Item.FindControl("ft_ddlEntityName")).SelectedValue;
					string ft_dtc = ((DropDownList)e.Item.FindControl("ft_ddlDrivingTypeCode")).SelectedValue;
					string ft_mc = ((DropDownList)e.Item.FindControl("ft_ddlMonitoringCode")).SelectedValue;
					//计划井次
					string ft_wt = ((TextBox)e.Item.FindControl("ft_txtPlanWellTimes")).Text;
					// Values order matches the column list, so the year sits fourth, between
					// driving type and monitoring code.
					sql = "insert into PC_TESTING_PLAN_YEAR (ENTITY_TYPE,ENTITY_ID,DRIVING_TYPE_CODE,PLAN_YEAR,MONITORING_CODE,PLAN_WELL_TIMES)"
						+" values (?,?,?,?,?,?)";
					try 
					{
						// The break here leaves the switch and skips the rebind, so the grid stays
						// in edit mode.
						if (dg1.EditItemIndex!=-1)
						{
							MessageBox.Show("有数据行处于编辑状态，不能插入!");
							break; 
						}
						DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.Text, sql, new OleDbParameter[] {
																												  NewParam(ft_et),
																												  NewParam(ft_en),
																												  NewParam(ft_dtc),
																												  NewParam(this.ddlYear.SelectedValue),
																												  NewParam(ft_mc),
																												  NewParam(ft_wt)});
					}
					catch(Exception ex)
					{
						AppFun.ErrorMsgTrans(ex.Message, null);
					}
					this.BindData();
					break;

				case "Delete":
					//如果有数据行处于编辑状态则不进行删除
					if (dg1.EditItemIndex!=-1)
					{
						// Deleting is refused while any row is being edited; break skips the
						// rebind.
						MessageBox.Show("有数据行处于编辑状态，不能删除!");
						break;
					}
					//获取主键
					EntityType = e.Item.Cells[1].Text;
					EntityID = e.Item.Cells[3].Text;
					DrivingTypeCode = e.Item.Cells[5].Text;
					MonitoringCode = e.Item.Cells[7].Text;
					sql="delete from PC_TESTING_PLAN_YEAR where ENTITY_TYPE=? and ENTITY_ID = ? and DRIVING_TYPE_CODE = ?"
						+" and MONITORING_CODE = ? and PLAN_YEAR = ?";
					try 
					{
						// Same key order as the delete statement: type, ID, driving type,
						// monitoring code, then the bound year.
						DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.Text, sql, new OleDbParameter[] {
																												  NewParam(EntityType),
																												  NewParam(EntityID),
																												  NewParam(DrivingTypeCode),
																												  NewParam(MonitoringCode),
																												  NewParam(Convert.ToString(ViewState["BoundYear"]))});
						dg1.EditItemIndex = -1; 
					}
					catch(Exception ex)
					{
						AppFun.ErrorMsgTrans(ex.Message, null);
					}
					this.BindData();
					break;
			}
		}
		#endregion 
	}
}
