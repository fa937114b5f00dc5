/*
 * A web page for viewing and maintaining monthly injection plan rows in PC_INJ_PLAN_MON for the
 * signed-in user's organization. Page_Load reads the user's organization, fills the year list and
 * picks a default month, then BindData loads the month's rows into the paged grid. The grid footer
 * holds a chain of dropdowns: entity type fills entity names, which fills driving types and
 * stimulation types. dg1_ItemCommand edits, inserts or deletes rows and then rebinds. Update and
 * Delete take the month from ViewState["YearMon"], which BindData saves, while Insert uses the
 * current dropdowns.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using OPC.Entity;
using OPC.Utility;  
using System.Data.OleDb;

namespace OPC
{
	/// <summary>
	/// InjPlanMon 的摘要说明。
	/// </summary>
	public class InjPlanMon : OPC.IPage
	{

		/// <summary>
		/// Used both for sequence numbers in dg1_ItemDataBound and for turning DataSetIndex into a
		/// page row in the Edit command, so it has to equal the grid's page size.
		/// </summary>
		private const int PAGEROW = 10;  //每页行数
		protected System.Web.UI.WebControls.DataGrid dg1;
		protected System.Web.UI.WebControls.Label lblHead;
		protected System.Data.DataSet ds1;
		protected System.Data.DataTable dt1;
		protected System.Web.UI.WebControls.TextBox Textbox2;
		protected System.Data.DataTable dtEntityName;
		protected System.Data.DataTable dtDrivingTypeCode;
		protected System.Web.UI.WebControls.DropDownList ddlYear;
		protected System.Web.UI.WebControls.DropDownList ddlMon;
		protected System.Web.UI.WebControls.Button btnQuery;
		protected System.Data.DataTable dtStimuSubType;
		/// <summary>
		/// Set on every load, postbacks included, because every query below is filtered by this
		/// organization.
		/// </summary>
		private string org_ID ="";

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			UserInfo uf = new Config().GetCurUser();
			// When the user lookup gives no organization and reports an error, the page returns
			// without filling the year list or the grid.
			if(uf.OrgID == "" && uf.Error.Length > 0)
			{
				return;
			}
			org_ID = uf.OrgID ;
			if(!this.Page.IsPostBack)
			{
				int minYear = 0;
				int curYear = DateTime.Now.Year;
				ListItem li;
				//获取年份初始值
				string strsql = "select min(substr(year_mon,0,4)) from PC_INJ_PLAN_MON";
				// Oracle treats substr start 0 as 1, so the query returns the smallest
				// four-character year prefix, or a single NULL row when the table is empty.
				OleDbDataReader dr =DBAccess.ExecuteReader(Config.EDMConnStr,CommandType.Text,strsql);
				while (dr.Read())
				{
					if(!dr.IsDBNull(0))
						minYear = Convert.ToInt16(dr.GetString(0));
				}
				dr.Close();
				//初始化年份，无数据时为当前年的前一年和后一年
				if(minYear != 0)
				{
					// Lists years from next year down to the earliest year with data, newest
					// first; with current year Y and earliest Y-2 the items are Y+1, Y, Y-1, Y-2.
					for(int i=curYear+1;i>=minYear;i--)
					{
						li=new ListItem(i.ToString(),i.ToString());          //实例化listItem 
						ddlYear.Items.Add(li); 
					}
				}
				else
				{
					// With no data the list holds just next year, this year and last year.
					for(int j=curYear+1;j>=curYear-1;j--)
					{
						li=new ListItem(j.ToString(),j.ToString());          //实例化listItem 
						ddlYear.Items.Add(li); 
					}
				}
				//如果12月则默认为下一年1月
				if(DateTime.Now.Month == 12 )
				{
					ddlYear.SelectedValue = Convert.ToString(curYear+1);
					ddlMon.SelectedValue = "01";
				}
				else
				{
					ddlYear.SelectedValue = curYear.ToString();
					// Outside December this selects the item whose position equals the current
					// month number, so in March index 3 is chosen.
					ddlMon.SelectedIndex = DateTime.Now.Month;
				}
				// Binding only on first load keeps the user's grid state on postbacks, where
				// handlers rebind as needed.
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
			// InitializeComponent runs first because it hooks Page_Load and the grid events before
			// the base class raises Init and later Load.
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
			this.dtStimuSubType = new System.Data.DataTable();
			((System.ComponentModel.ISupportInitialize)(this.ds1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dt1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtEntityName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtDrivingTypeCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtStimuSubType)).BeginInit();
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
																	 this.dtStimuSubType});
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
			// dtStimuSubType
			// 
			this.dtStimuSubType.TableName = "dtStimuSubType";
			this.Load += new System.EventHandler(this.Page_Load);
			((System.ComponentModel.ISupportInitialize)(this.ds1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dt1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtEntityName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtDrivingTypeCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtStimuSubType)).EndInit();

		}
		#endregion

		//生成查询参数，空值按数据库空值处理
		private OleDbParameter NewParam(string name, string value)
		{
			// Null or empty text becomes a database NULL, so a blank textbox stores NULL on insert
			// or update; as a WHERE key, NULL compares unknown and matches no row.
			if(value == null || value == "")
			{
				return new OleDbParameter(name, DBNull.Value);
			}
			return new OleDbParameter(name, value);
		}

		//显示内容
		private void BindData()
		{
			// Year value followed by the month value, so year Y with month "03" gives "Y03", the
			// format compared against YEAR_MON.
			string strYearMon = ddlYear.SelectedValue + ddlMon.SelectedValue;
		    // The inline view merges three entity sources, each tagged with its entity type: the
		    // organization subtree under the user's org (type 1), projects linked to the org (type
		    // 2) and group units of the org (type 3). Plan rows keep only entries whose trimmed
		    // driving and stimulation codes match a lookup row.
		    string strSQL = @"select i.ENTITY_TYPE,decode(i.entity_type,'1','组织单元','2','地质单元','3','组合单元') description,i.ENTITY_ID,e.ENTITY_NAME,i.DRIVING_TYPE_CODE,dt.description dtdescription,i.STIM_KEY_ID,st.description stdescription,i.PLAN_STIM_WELL_NUM,i.PLAN_STIM_WATER_INJ_INCR_DAILY,i.PLAN_STIM_WATER_INJ_INCR_MON,i.REMARKS from PC_INJ_PLAN_MON i,pk.PC_PK_DRIVER_TYPE dt,pk.PC_PK_STIMU_TYPE st,(SELECT ENTITY_ID,ENTITY_TYPE,ENTITY_NAME FROM(select ORG_ID as ENTITY_ID,1 as ENTITY_TYPE,TRANSLATE (ORG_NAME USING CHAR_CS) AS ENTITY_NAME from pc_organization_t where org_id in (select org_id from pc_organization_t  start with org_id = ? connect by prior org_id = parent_id)
                          UNION ALL
                          select b.PROJECT_ID,2,TRANSLATE(b.PROJECT_NAME USING CHAR_CS) FROM CD_PROJECT_SOURCE b,pc_project_assoc b1 
                          where b1.org_id='@@DWDM@@' 
                          AND b.project_id=b1.project_id
                          UNION ALL
                          select GROUP_UNIT_ID,3,TRANSLATE(GROUP_UNIT_NAME USING CHAR_CS) FROM PC_GROUP_UNIT_SOURCE
                          where org_id ='@@DWDM@@')) e where trim(i.DRIVING_TYPE_CODE) = dt.code and trim(i.STIM_KEY_ID) = st.code and i.ENTITY_ID = e.ENTITY_ID and YEAR_MON = ? order by ENTITY_TYPE,ENTITY_ID,DRIVING_TYPE_CODE,STIM_KEY_ID";
			// Turns both quoted placeholders into positional markers, so the query has four
			// markers in text order: subtree root, project org, group-unit org, then month.
			strSQL = strSQL.Replace("'@@DWDM@@'","?");
			// OleDb binds "?" markers by position, not by name, so this order must follow the
			// marker order in the SQL.
			OleDbParameter[] prms = new OleDbParameter[] {
															 NewParam("org_id1",org_ID),
															 NewParam("org_id2",org_ID),
															 NewParam("org_id3",org_ID),
															 NewParam("year_mon",strYearMon)};
			try
			{
				string strYear=ddlYear.SelectedValue;
				string strMon=ddlMon.SelectedValue;
				lblHead.Text = strYear + "年" + strMon + "月 注入量构成运行月计划";
				// Saves the month being shown so Update and Delete hit that month even if the user
				// changes the dropdowns without querying again.
				ViewState["YearMon"] = strYearMon;
				int year = Convert.ToInt16(strYear);
				int mon = Convert.ToInt16(strMon);
				//如果12月则默认为下一年1月
				if(DateTime.Now.Month == 12)
				{
					// In December the editable month is January of next year; the edit columns at
					// index 13 and 14 and the insert footer appear only for that month.
					if(year == DateTime.Now.Year + 1 && mon == 1)
					{
						dg1.Columns[13].Visible = true;
						dg1.Columns[14].Visible = true;
						//除最后一行外其它列只读
						dg1.ShowFooter = true;
					}
					else
					{
						dg1.Columns[13].Visible = false;
						dg1.Columns[14].Visible = false;
						dg1.ShowFooter = false;
					}
				}
				else
				{
					// Otherwise only the month after the current one is editable; in June only
					// this year's month 7 shows the edit columns and footer.
					if(year == DateTime.Now.Year && mon == DateTime.Now.Month + 1)
					{
						dg1.Columns[13].Visible = true;
						dg1.Columns[14].Visible = true;
						//除最后一行外其它列只读
						dg1.ShowFooter = true;
					}
					else
					{
						dg1.Columns[13].Visible = false;
						dg1.Columns[14].Visible = false;
						dg1.ShowFooter = false;
					}
				}
				
				dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,strSQL,prms);

				this.dg1.DataSource = dt1;
				
				//每次删除时，保证CurrentPageIndex值的正确性
				if(dg1.CurrentPageIndex > 0 && dg1.CurrentPageIndex * PAGEROW >= dt1.Rows.Count)
				{
					this.dg1.CurrentPageIndex -= 1 ;
				}
				//当总页数为0时，使当前页的索引为0
				else if(dg1.PageCount == 0)
				{
					this.dg1.CurrentPageIndex = 0 ;
				}
				this.dg1.DataBind();
			}
			catch(Exception ex)
			{
				// On failure the message goes to AppFun.ErrorMsgTrans and the grid keeps its
				// previous contents.
				AppFun.ErrorMsgTrans(ex.Message,null);
			}


		}

		//查询实体
		protected void ft_ddlEntityType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string strSQL = "";
			string strYearMon = ddlYear.SelectedValue + ddlMon.SelectedValue;
			//获取触发事件的DropDownList
			DropDownList objEntityType = (DropDownList)sender;
			// The entity name list is found in the same container as the type list that fired the
			// event, which is the grid footer.
			DropDownList objEntityName = (DropDownList)objEntityType.Parent.FindControl("ft_ddlEntityName");
			
			//判断需要查询的级别
			if(objEntityType.SelectedValue == "")
			{
				// With no type selected, the entity name list and the lists that depend on it are
				// left unchanged.
				return;
			}
			switch(objEntityType.SelectedValue)
			{
				case "1":
					// Entities come from pc_prod_plan_mon rows for the chosen month within the org
					// subtree; distinct collapses several plan rows per entity, and
					// report_sequ_num sets the display order.
					strSQL = @"select distinct a.entity_id, b.org_name entity_name,b.report_sequ_num
							 from pc_prod_plan_mon a, pc_organization_t b,pk.PC_PK_DRIVER_TYPE c  
                             where a.entity_id = b.org_id                                            
                             and a.entity_id in (select org_id
                                           from pc_organization_t
                                          start with org_id = ? 
                                        connect by prior org_id = parent_id)    and a.entity_type = '1'                               
                               and a.year_mon = ?
                               and a.driving_type_code = c.code
                             order by b.report_sequ_num
                             ";
					break;
				case "2":
					strSQL = @"select a.entity_id, b.PROJECT_NAME entity_name
                             from pc_prod_plan_mon a, CD_PROJECT_SOURCE b ,pc_project_assoc b1   where a.entity_id = b.PROJECT_ID 
                              AND b1.org_id=?
                             AND b.project_id=b1.project_id
                             AND a.entity_type = '2'                                                    
                           AND a.year_mon = ?
                               order by b.PROJECT_NAME                                  
                                        ";
					break;
				case "3":
					strSQL = @"select a.entity_id, b.GROUP_UNIT_NAME entity_name
                             from pc_prod_plan_mon a, PC_GROUP_UNIT_SOURCE b
                            where a.entity_id = b.GROUP_UNIT_ID
                           and org_id = ? 
                           and a.entity_type = '3'                                                    
                           and a.year_mon = ?
                                  order by b.GROUP_UNIT_NAME                                  
                                        ";
					break;
			}
			// Each of the three queries has two markers, organization first and month second,
			// matching this order.
			OleDbParameter[] prms = new OleDbParameter[] {
															 NewParam("org_id",org_ID),
															 NewParam("year_mon",strYearMon)};

			try
			{
				//产生实体查询DropDownList
				dtEntityName = DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,strSQL,prms);
				objEntityName.DataTextField="ENTITY_NAME";
				objEntityName.DataValueField="ENTITY_ID";
				objEntityName.DataSource=dtEntityName;
				objEntityName.DataBind();
				// Passing the freshly bound list makes its now-selected entity fill the driving
				// and stimulation lists, so the whole footer chain stays consistent.
				ft_ddlEntityName_OnSelectedIndexChanged(objEntityName,null);
			}
			catch(Exception ex)
			{
				AppFun.ErrorMsgTrans(ex.Message,null);
			}

		}

		//年度驱动类型下拉列表
		protected void ft_ddlEntityName_OnSelectedIndexChanged(object sender, System.EventArgs e)
		{
			string strSQL = "";
			//获取计划年
			string strYearMon = ddlYear.SelectedValue + ddlMon.SelectedValue;
			//获取触发事件的DropDownList
			DropDownList objEntityName = (DropDownList)sender;
			DropDownList objDrivingTypeCode = (DropDownList)objEntityName.Parent.FindControl("ft_ddlDrivingTypeCode");
			DropDownList objStimuSubType = (DropDownList)objEntityName.Parent.FindControl("ft_ddlStimuSubType");
			// Driving types are limited to those on production plan rows for the chosen entity and
			// month; the markers take month first, then entity id.
			strSQL =@"select a.driving_type_code code, b.description
						  from pc_prod_plan_mon a, PC_PK_DRIVER_TYPE b
								 where trim(a.driving_type_code) = b.code
								   and a.year_mon = ?
								   and a.entity_id = ?
				 order by b.description                          ";
			OleDbParameter[] prms = new OleDbParameter[] {
															 NewParam("year_mon",strYearMon),
															 NewParam("entity_id",objEntityName.SelectedValue)};

		// Stimulation types are the full lookup list, not filtered by entity or month.
		string strSQL1 = "select code,description from pk.PC_PK_STIMU_TYPE order by description";

				//产生实体查询DropDownList
				try
				{
					dtDrivingTypeCode = DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,strSQL,prms);
					objDrivingTypeCode.DataTextField="description";
					objDrivingTypeCode.DataValueField="code";
					objDrivingTypeCode.DataSource=dtDrivingTypeCode;
					objDrivingTypeCode.DataBind();

					dtStimuSubType = DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,strSQL1);
					objStimuSubType.DataTextField="description";
					objStimuSubType.DataValueField="code";
					objStimuSubType.DataSource=dtStimuSubType;
					objStimuSubType.DataBind();
				}
				catch(Exception ex)
				{
					AppFun.ErrorMsgTrans(ex.Message,null);
				}
		}

		private void btnQuery_Click(object sender, System.EventArgs e)
		{
			// A new query starts on the first page so a page index from the previous month cannot
			// run past the new data.
			dg1.CurrentPageIndex = 0;
			this.BindData();
		}

		//分页设置
		private void dg1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			// Edit mode is cleared because EditItemIndex is a position on the current page and
			// would point at a different row after paging.
			this.dg1.EditItemIndex = -1;
			this.dg1.CurrentPageIndex = e.NewPageIndex;
			this.BindData();
		}

		//显示序列号
		private void dg1_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			try
			{
				// Header, footer and pager items have ItemIndex -1 and get no number; data rows
				// are numbered across pages, so page 2, row 3 shows 2*10+3+1 = 24.
				if (e.Item.ItemIndex != -1)
				{
					e.Item.Cells[0].Text = Convert.ToString(this.dg1.CurrentPageIndex * PAGEROW + e.Item.ItemIndex + 1);
				}

				// Each bind rebuilds the footer, so its dropdown chain is refilled here and any
				// earlier footer selections reset.
				if(e.Item.ItemType == ListItemType.Footer)
				{
					DropDownList objEntityType = (DropDownList)e.Item.FindControl("ft_ddlEntityType");
					ft_ddlEntityType_SelectedIndexChanged(objEntityType,null);
				}
				
			}
			catch(Exception ex)
			{
				AppFun.ErrorMsgTrans(ex.Message,null);
			}

		}

		//在DataGridview进行数据操作
		private void dg1_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			string strSQL = "";
			// The default month comes from the dropdowns and is used by Insert; Update and Delete
			// replace it with the month saved in ViewState.
			string strYearMon = ddlYear.SelectedValue + ddlMon.SelectedValue;

			switch(e.CommandName)
			{
			
				case "Edit":
				{
					// DataSetIndex counts across all pages, so 23 becomes row 3 of the current
					// page.
					this.dg1.EditItemIndex = e.Item.DataSetIndex % PAGEROW;  //换算成每页从0开始DataGrid的行数索引
					this.BindData();
					break;
				}
				case "Update": //保存编辑数据
				{
					//获取旧行数据
					string strEntityType = e.Item.Cells[1].Text; 
					// The key fields come from the row's read-only cells 1, 3, 5 and 7, so the
					// original key still finds the row while other fields change.
					string strEntityId   = e.Item.Cells[3].Text;   
					string strDrivingTypeCode = e.Item.Cells[5].Text;
					string strStimKeyId = e.Item.Cells[7].Text;
					//获取新行数据
					string _PLAN_STIM_WELL_NUM = ((TextBox)e.Item.FindControl("txtPlanStimWellNum")).Text;
					string _PLAN_STIM_WATER_INJ_INCR_DAILY = ((TextBox)e.Item.FindControl("txtPlanStimWaterInjIncrDaily")).Text;
					string _PLAN_STIM_WATER_INJ_INCR_MON = ((TextBox)e.Item.FindControl("txtPlanStimWaterInjIncrMon")).Text;
					string _REMARKS = ((TextBox)e.Item.FindControl("txtRemarks")).Text;
					// Markers are the four new values followed by the keys ENTITY_TYPE, ENTITY_ID,
					// DRIVING_TYPE_CODE, YEAR_MON, STIM_KEY_ID, and the parameter array repeats
					// that order.
					strSQL =  "Update PC_INJ_PLAN_MON set PLAN_STIM_WELL_NUM = ?";
					strSQL = strSQL + ",PLAN_STIM_WATER_INJ_INCR_DAILY = ?";
					strSQL = strSQL + ",PLAN_STIM_WATER_INJ_INCR_MON = ?";
					strSQL = strSQL + ",REMARKS = ?";
					strSQL = strSQL + " where ENTITY_TYPE = ? and ";
					strSQL = strSQL + "ENTITY_ID = ? and ";
					strSQL = strSQL + "DRIVING_TYPE_CODE = ? and ";
					// YEAR_MON is the month last displayed in the grid.
					strYearMon = (string)ViewState["YearMon"];
					strSQL = strSQL + "YEAR_MON = ? and ";
					strSQL = strSQL + "STIM_KEY_ID = ?";
					OleDbParameter[] prms = new OleDbParameter[] {
																	 NewParam("plan_stim_well_num",_PLAN_STIM_WELL_NUM),
																	 NewParam("plan_stim_water_inj_incr_daily",_PLAN_STIM_WATER_INJ_INCR_DAILY),
																	 NewParam("plan_stim_water_inj_incr_mon",_PLAN_STIM_WATER_INJ_INCR_MON),
																	 NewParam("remarks",_REMARKS),
																	 NewParam("entity_type",strEntityType),
																	 NewParam("entity_id",strEntityId),
																	 NewParam("driving_type_code",strDrivingTypeCode),
																	 NewParam("year_mon",strYearMon),
																	 NewParam("stim_key_id",strStimKeyId)};
					try
					{
						//修改数据
						DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.Text,strSQL,prms);
					}
					catch(Exception ex)
					{
						AppFun.ErrorMsgTrans(ex.Message,null);
					}
					
					// The page leaves edit mode and rebinds whether or not the update succeeded,
					// so a failed save discards the typed values.
					this.dg1.EditItemIndex = -1;
					this.BindData();
					break;
				}
				case "Cancel":
				{
					this.dg1.EditItemIndex = -1;
					this.BindData();
					break;
				}
				case "Insert":
				{
					//获取输入新行的数据
					string strEntityType = ((DropDownList)e.Item.FindControl("ft_ddlEntityType")).SelectedValue;
					// New rows take all key values from the footer dropdowns, and the month comes
					// from the current dropdowns rather than the displayed month.
					string strEntityId = ((DropDownList)e.Item.FindControl("ft_ddlEntityName")).SelectedValue;
					string strDrivingTypeCode = ((DropDownList)e.Item.FindControl("ft_ddlDrivingTypeCode")).SelectedValue;
					string strStimKeyId = ((DropDownList)e.Item.FindControl("ft_ddlStimuSubType")).SelectedValue;

					string _PLAN_STIM_WELL_NUM = ((TextBox)e.Item.FindControl("ft_txtPlanStimWellNum")).Text;
					string _PLAN_STIM_WATER_INJ_INCR_DAILY = ((TextBox)e.Item.FindControl("ft_txtPlanStimWaterInjIncrDaily")).Text;
					string _PLAN_STIM_WATER_INJ_INCR_MON = ((TextBox)e.Item.FindControl("ft_txtPlanStimWaterInjIncrMon")).Text;
					string _REMARKS = ((TextBox)e.Item.FindControl("ft_txtRemarks")).Text;

					strSQL = "insert into PC_INJ_PLAN_MON (ENTITY_TYPE,ENTITY_ID,DRIVING_TYPE_CODE,YEAR_MON,STIM_KEY_ID,PLAN_STIM_WELL_NUM,PLAN_STIM_WATER_INJ_INCR_DAILY,PLAN_STIM_WATER_INJ_INCR_MON,REMARKS) values (?,?,?,?,?,?,?,?,?)";
					OleDbParameter[] prms = new OleDbParameter[] {
																	 NewParam("entity_type",strEntityType),
																	 NewParam("entity_id",strEntityId),
																	 NewParam("driving_type_code",strDrivingTypeCode),
																	 NewParam("year_mon",strYearMon),
																	 NewParam("stim_key_id",strStimKeyId),
																	 NewParam("plan_stim_well_num",_PLAN_STIM_WELL_NUM),
																	 NewParam("plan_stim_water_inj_incr_daily",_PLAN_STIM_WATER_INJ_INCR_DAILY),
																	 NewParam("plan_stim_water_inj_incr_mon",_PLAN_STIM_WATER_INJ_INCR_MON),
																	 NewParam("remarks",_REMARKS)};

					try
					{
						// Inserting is refused while a row is being edited; the early return skips
						// the rebind, so the grid stays in edit mode.
						if( dg1.EditItemIndex != -1)
						{
							MessageBox.Show("有数据行处于编辑状态，不能插入!");
							return;
						}
						else
						{
							DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.Text,strSQL,prms);
						}
					}
					catch(Exception ex)
					{
						// Insert errors pass a caption to the error helper; the other branches
						// pass null.
						AppFun.ErrorMsgTrans(ex.Message,"产量运行月计划");
					}

					BindData();
					break;
				}
				case "Delete":
				{
					//正在编辑状态禁止删除
					if(dg1.EditItemIndex != -1)
					{
						// Deleting is refused during edit mode and returns without rebinding.
						MessageBox.Show("有数据行处于编辑状态，不能删除!");
						return;
					}
 
					string strEntityType = e.Item.Cells[1].Text; 
					string strEntityId   = e.Item.Cells[3].Text;   
					string strDrivingTypeCode = e.Item.Cells[5].Text;
					string strStimKeyId = e.Item.Cells[7].Text;

					// Deletes target the month last displayed, so the row removed is the one the
					// user saw.
					strYearMon = (string)ViewState["YearMon"];
					strSQL = "delete from PC_INJ_PLAN_MON " +
						"where ENTITY_TYPE = ? and ENTITY_ID = ? and DRIVING_TYPE_CODE = ?" +
						" and YEAR_MON = ? and STIM_KEY_ID = ?" ;
					OleDbParameter[] prms = new OleDbParameter[] {
																	 NewParam("entity_type",strEntityType),
																	 NewParam("entity_id",strEntityId),
																	 NewParam("driving_type_code",strDrivingTypeCode),
																	 NewParam("year_mon",strYearMon),
																	 NewParam("stim_key_id",strStimKeyId)};
 
					try
					{
						DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.Text,strSQL,prms);
						dg1.EditItemIndex = -1;
					}
					catch(Exception ex)
					{
						AppFun.ErrorMsgTrans(ex.Message,null);
					}

					// The rebind follows success or failure and, via the page check in BindData,
					// steps back a page if the deleted row was the last on its page.
					BindData();
					break;
				}
				default: break;
			}
		}
	}
}
