/*
 * Lets a user view and edit, per organisation and month, seven counts of wells that have not yet
 * been constructed, for the current user's organisation, its sub-organisations, its projects and
 * its group units. On the first load Page_Load fills the year list from the oldest stored month,
 * selects the previous month and calls BindData. BindData stores the shown year-month in
 * ViewState, and the delete and save handlers read it back so they write to the month the grid
 * displays. Saving checks each checked row's inputs, updates the month's row if one exists or
 * inserts one otherwise, and then binds again.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;

using webCtrl;
using OPC.Utility;
using OPC.Entity;
using TWSBLogic;

namespace OPC.Forms
{
	public class WellNumUnconstruc : IPage
    {
        /// <summary>
        /// Scratch SQL text shared by every handler; each handler sets it just before running it.
        /// </summary>
        string strSQL = "";

        /// <summary>
        /// Year-month key made by joining the year and month dropdown values; BindData sets it, and
        /// the delete and save handlers reload it from ViewState.
        /// </summary>
        string strYearMon = "";
        
        DataTable dt1 = new DataTable();

        /// <summary>
        /// The current user's organisation id, set on each request in Page_Load and used to pick
        /// the organisation subtree, projects and group units in BindData.
        /// </summary>
        string org_ID = "";

        #region '控件'
        protected System.Web.UI.WebControls.Button btnQuery;
        protected System.Web.UI.WebControls.Button btnSave;
        protected System.Web.UI.WebControls.DropDownList ddlYear;
        protected System.Web.UI.WebControls.DropDownList ddlMon;

        protected System.Web.UI.WebControls.Label lblHead;
        protected System.Web.UI.WebControls.DataGrid dg1;

        #endregion

    


		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			// InitializeComponent runs first so that the button, grid and Load handlers are
			// attached before the base class raises Load.
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.dg1.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dg1_DeleteCommand);
			this.dg1.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dg1_ItemDataBound);
			this.Load += new System.EventHandler(this.Page_Load);

		}

		private static OleDbParameter NewParam(string name, string value)
		{
			// A null value is sent as DBNull.Value, so it reaches the database as SQL NULL.
			return new OleDbParameter(name, (object)value ?? DBNull.Value);
		}

		private void Page_Load(object sender, System.EventArgs e)
		{
			Config cf = new Config();
			UserInfo U = cf.GetCurUser();

			// If the user has no organisation and reports an error, the page returns without
			// filling the year list or binding the grid.
			if(U.OrgID == "" && U.Error.Length > 0)
			{
				return;
			}

			this.org_ID = U.OrgID;

			try
			{
			if(!this.Page.IsPostBack)
			{
				int oldest_year =0;
				int new_test_year = DateTime.Now.Year	;   //测试日新年份
				// Oracle treats a substr start position of 0 as 1, so this takes the first four
				// characters of year_mon, the year, and MIN returns the earliest stored one.
				strSQL = @"select min(substr(year_mon,0,4)) from PC_WELL_NUM_UNCONSTRUCTE";
				OleDbDataReader result = DBAccess.ExecuteReader(Config.EDMConnStr,CommandType.Text,strSQL);
				while(result.Read())
				{
					// An empty table gives a single NULL row, so oldest_year stays 0 and the
					// fallback range below is used.
					if(!result.IsDBNull(0))
					{
						oldest_year = Convert.ToInt16(result.GetString(0));
					}	
				}
				result.Close();
           
				if(oldest_year !=0)
				{
					// The list runs from the current year down to one year before the oldest
					// stored year. If the oldest stored year is Y and the current year is N, that
					// is N, N-1, …, Y-1.
					for(int i=new_test_year; i>=oldest_year-1; i--)
					{
						ListItem yearItem = new ListItem(i.ToString(),i.ToString());
						this.ddlYear.Items.Add(yearItem);
					}
				}
				else
				{
					// With no stored data, only the current year and the year before are offered.
					for(int i=new_test_year; i>=new_test_year-1; i--)
					{
						ListItem yearItem = new ListItem(i.ToString(),i.ToString());
						this.ddlYear.Items.Add(yearItem);
					}
				}
            
				//月份根据当前日期设，如果当前日期为当年的1月份，则月份定位到上年的12月份
				if(DateTime.Now.Month == 1)
				{
					this.ddlYear.SelectedValue = Convert.ToString(new_test_year-1);
					this.ddlMon.SelectedValue = "12";
				}
				else
				{
					this.ddlYear.SelectedValue = new_test_year.ToString();
					// Selecting by index puts the month one entry behind the current month: in
					// March (Month 3), index 1 is selected. The January case is handled above
					// because that index would be -1.
					this.ddlMon.SelectedIndex = DateTime.Now.Month-2;
				}
            
				BindData();                                 
			}
			}
			catch(Exception ex)
			{
				AppFun.ErrorMsgTrans(ex.Message,null);
			}
		}


		/// <summary>
		/// Reads the selected year-month, looks up the organisation name for the heading, then
		/// loads one row per managed entity for that month and binds the result to dg1.
		/// </summary>
		private void BindData()
		{
        
            

            strYearMon = this.ddlYear.SelectedValue + this.ddlMon.SelectedValue;
            // Saved so that later delete and save postbacks act on the month shown here, even if
            // the dropdowns have been changed without querying again.
            ViewState["WellNumYearMon"] = strYearMon;


			try
			{
                string org_name = "";
				strSQL = @"select org_name from pc_organization_t where org_id = ?";
				OleDbDataReader result = DBAccess.ExecuteReader(Config.EDMConnStr,CommandType.Text,strSQL,
					new OleDbParameter[] { NewParam("org_id", org_ID) });
				// If more than one row matches, the last one wins; if none match, org_name stays
				// empty.
				while(result.Read())
				{
					org_name = result.GetString(0);
				}
				result.Close();

				lblHead.Text = this.ddlYear.SelectedValue + "年" + this.ddlMon.SelectedValue +"月 " + org_name +" 待建井数据信息";
			    dt1.Clear();
				// Set e lists the organisation subtree found through connect by (type '1'),
				// projects linked to the organisation ('2') and its group units ('3'). These are
				// matched to the managed-entity table and outer-joined to the month's counts for
				// driving code '000', with NULL counts turned into 0. sumwell adds the seven
				// counts. An entity with no record for the month gets empty count and code
				// columns.
				strSQL = @"select a.entity_type,a.entity_id,e.entity_name,b.driving_type_code,(b.observation_well_num + b.drilled_but_unconst_wel_num + b.TO_BE_COSTRUCTED_WELL_NUM_YEAR + b.TO_BE_CONSTRUCTED_WELL_NUM+ b.REPLACE_WELL_NUM + b.remain_casing_wear_well_num + b.remain_reserve_expl_well_num) sumwell,b.observation_well_num,b.drilled_but_unconst_wel_num,TO_BE_COSTRUCTED_WELL_NUM_YEAR,b.TO_BE_CONSTRUCTED_WELL_NUM,b.REPLACE_WELL_NUM,b.remain_casing_wear_well_num,b.remain_reserve_expl_well_num from PC_UNCONSTRUCTE_WELL_MGT a,(select entity_id,entity_type,driving_type_code,year_mon,(case when observation_well_num is null then 0 else observation_well_num end) as observation_well_num,(case when drilled_but_unconst_wel_num is null then 0 else drilled_but_unconst_wel_num end) drilled_but_unconst_wel_num,(case when TO_BE_COSTRUCTED_WELL_NUM_YEAR is null then 0 else TO_BE_COSTRUCTED_WELL_NUM_YEAR end) TO_BE_COSTRUCTED_WELL_NUM_YEAR,(case when TO_BE_CONSTRUCTED_WELL_NUM is null then 0 else TO_BE_CONSTRUCTED_WELL_NUM end) TO_BE_CONSTRUCTED_WELL_NUM,(case when REPLACE_WELL_NUM is null then 0 else REPLACE_WELL_NUM end) REPLACE_WELL_NUM,(case when remain_casing_wear_well_num is null then 0 else remain_casing_wear_well_num end) remain_casing_wear_well_num,(case when remain_reserve_expl_well_num is null then 0 else remain_reserve_expl_well_num end) remain_reserve_expl_well_num from  PC_WELL_NUM_UNCONSTRUCTE where year_mon = ?  and driving_type_code ='000') b,(Select Entity_type, Entity_ID, Entity_Name 
      From (SELECT '1' entity_type, 
                         org_id entity_id,
                         to_char(org_name) entity_name
                   FROM pc_organization_t
                   start with org_id = ?
                  connect by prior org_id = parent_id) 
  
   UNION ALL
   SELECT '2', b.project_id, to_char(b.project_name) 
     FROM CD_PROJECT_SOURCE b, pc_project_assoc b1
    where b1.org_id= ?
      AND b.project_id= b1.project_id
   UNION ALL
   SELECT  '3',
              c.group_unit_id,
              to_char(c.group_unit_name) 
    FROM PC_GROUP_UNIT_SOURCE c
    where c.org_id = ?
   ) e where a.entity_id = e.entity_id and a.Entity_type = e.Entity_type and a.entity_id   = b.entity_id(+) and a.Entity_type = b.Entity_type(+) order by a.disp_seq";



                // The placeholders are positional: year_mon first, then the same organisation id
                // for each of the three org_id placeholders.
                dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,strSQL,
					new OleDbParameter[] {
						NewParam("year_mon", strYearMon),
						NewParam("org_id1", org_ID),
						NewParam("org_id2", org_ID),
						NewParam("org_id3", org_ID)});
				dg1.DataSource = dt1;
				dg1.DataBind();
			}
			catch(Exception ex)
			{
				AppFun.ErrorMsgTrans(ex.Message,null);
			}
		}

		//为datagrid添加行号链接
		private void dg1_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			// Header and footer items have ItemIndex -1 and are skipped.
			if(e.Item.ItemIndex != -1)
			{
				// Gives a running row number that assumes 10 rows per page: on page index 2, item
				// 4 shows 2*10+4+1 = 25.
				e.Item.Cells[1].Text = Convert.ToString(dg1.CurrentPageIndex * 10 + e.Item.ItemIndex +1);
			}
		}

		/// <summary>
		/// Sets every row's ckRow checkbox to the state of the checkbox that raised the event.
		/// </summary>
		protected void ckAll_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				CheckBox ckAll = (CheckBox)sender;
				foreach(DataGridItem itemTmp in dg1.Items)
				{
					CheckBox chRow = (CheckBox)itemTmp.FindControl("ckRow");
					chRow.Checked = ckAll.Checked;
				}
			}
			catch(Exception ex)
			{
				AppFun.ErrorMsgTrans(ex.Message,null);
			}
		}
	
		private void btnQuery_Click(object sender, System.EventArgs e)
		{
			// Goes back to the first page, so a page index left over from the old result is not
			// applied to the new one.
			dg1.CurrentPageIndex = 0;
			BindData();
		}

		private void dg1_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			try
			{
				// The cell indexes follow the grid's column layout: 2 is entity type, 3 is entity
				// id and 5 is driving type code. Changing the column order breaks the delete and
				// save handlers.
				string entity_type = e.Item.Cells[2].Text;
				string entity_id = e.Item.Cells[3].Text;
				string driving_type_code = e.Item.Cells[5].Text;
				// The month is the one last displayed in the grid.
				strYearMon = ViewState["WellNumYearMon"] as string;
				// If ViewState has no saved month, the current dropdown values are used.
				if(strYearMon == null)
				{
					strYearMon = this.ddlYear.SelectedValue + this.ddlMon.SelectedValue;
				}
				strSQL = "delete from PC_WELL_NUM_UNCONSTRUCTE where Entity_type = ? and entity_id = ? and driving_type_code = ? and year_mon = ?";
                DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.Text,strSQL,
					new OleDbParameter[] {
						NewParam("entity_type", entity_type),
						NewParam("entity_id", entity_id),
						NewParam("driving_type_code", driving_type_code),
						NewParam("year_mon", strYearMon)});
				
				// The grid is bound again so the deleted row shows empty counts, or disappears if
				// its entity has no management row.
				BindData();
			}
			catch(Exception ex)
			{
				AppFun.ErrorMsgTrans(ex.Message,null);
			}
		}


		private void btnSave_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The save target is the year and month last displayed in the grid.
				strYearMon = ViewState["WellNumYearMon"] as string;
				if(strYearMon == null)
				{
					strYearMon = this.ddlYear.SelectedValue + this.ddlMon.SelectedValue;
				}
				// Only checked rows are saved. Each count starts at 0, so an empty text box stores
				// 0.
				foreach(DataGridItem itemRow in dg1.Items)
				{
					double observationWellNum=0;
                    double drilledButUnconstWelNum=0;
                    double toBeCosturctedWellNumYear=0;
                    double toBeConstructedWellNum=0;
                    double replaceWellNum=0;
                    double remainCasingWearWellNum=0;
                    double remainReserveExplWellNum=0;

					string strType;
					string id;
					string driving;

					CheckBox ckRow = (CheckBox)itemRow.FindControl("ckRow");

					if(ckRow.Checked)
					{
						strType = itemRow.Cells[2].Text;
						id = itemRow.Cells[3].Text;
						driving = itemRow.Cells[5].Text;
						// Each of the seven inputs follows the same pattern: empty means 0, a
						// value that is not a number shows message type 2, and a number below 0 or
						// above 10000 shows type 1.
						if(((TextBox)itemRow.FindControl("txtObservationWellNum")).Text.Length > 0)
						{
							try
							{
								observationWellNum = Convert.ToDouble(((TextBox)itemRow.FindControl("txtObservationWellNum")).Text);
								if(observationWellNum<0  ||observationWellNum > 10000)
								{
									ShowErrorMessage(itemRow.Cells[1].Text,"观察井", 1);
									// Returning here ends the whole save. Rows earlier in the loop
									// have already been written, and the grid is not bound again.
									return;
								}
							}
							catch
							{
								ShowErrorMessage(itemRow.Cells[1].Text,"观察井",2);
								return;
							}
						}

						if(((TextBox)itemRow.FindControl("txtDrilledButUnconstWelNum")).Text.Length > 0
							)
						{
							try
							{
								drilledButUnconstWelNum = Convert.ToDouble(((TextBox)itemRow.FindControl("txtDrilledButUnconstWelNum")).Text);
								if(drilledButUnconstWelNum < 0  ||drilledButUnconstWelNum > 10000
									)
								{
									ShowErrorMessage(itemRow.Cells[1].Text,"未建井",1);
									return;
								}
							}
							catch
							{
								ShowErrorMessage(itemRow.Cells[1].Text,"未建井",2);
								return;
							}
						}

						if(((TextBox)itemRow.FindControl("txtToBeCostructedWellNumYear")).Text.Length > 0
							)
						{
							try
							{
								toBeCosturctedWellNumYear = Convert.ToDouble(((TextBox)itemRow.FindControl("txtToBeCostructedWellNumYear")).Text);
								if(toBeCosturctedWellNumYear < 0 ||toBeCosturctedWellNumYear > 10000
									)
								{
									ShowErrorMessage(itemRow.Cells[1].Text,"待建井",1);
									return;
								}
							}
							catch
							{
								ShowErrorMessage(itemRow.Cells[1].Text,"待建井",2);
								return;
							}
						}


						if(((TextBox)itemRow.FindControl("txtToBeConstructedWellNum")).Text.Length > 0
							)
						{
							try
							{
								toBeConstructedWellNum = Convert.ToDouble(((TextBox)itemRow.FindControl("txtToBeConstructedWellNum")).Text);
								if(toBeConstructedWellNum < 0 || toBeConstructedWellNum > 10000)
								{
									ShowErrorMessage(itemRow.Cells[1].Text,"建设井", 1);
									return;
								}
							}
							catch
							{
								ShowErrorMessage(itemRow.Cells[1].Text,"建设井",2);
								return;
							}
						}


						if(((TextBox)itemRow.FindControl("txtReplaceWellNum")).Text.Length > 0
							)
						{
							try
							{
								replaceWellNum = Convert.ToDouble(((TextBox)itemRow.FindControl("txtReplaceWellNum")).Text);
								if(replaceWellNum<0  ||replaceWellNum > 10000)
								{
									ShowErrorMessage(itemRow.Cells[1].Text,"更新井",1);
									return;
								}
							}
							catch
							{
								ShowErrorMessage(itemRow.Cells[1].Text,"更新井",2);
								return;
							}
						}
						
						if(((TextBox)itemRow.FindControl("txtRemainCasingWearWellNum")).Text.Length > 0
							)
						{
							try
							{
								remainCasingWearWellNum = Convert.ToDouble(((TextBox)itemRow.FindControl("txtRemainCasingWearWellNum")).Text);
								if(remainCasingWearWellNum<0  ||remainCasingWearWellNum > 10000)
								{
									ShowErrorMessage(itemRow.Cells[1].Text,"遗留套损井", 1);
									return;
								}
							}
							catch
							{
								ShowErrorMessage(itemRow.Cells[1].Text,"遗留套损井",2);
								return;
							}
						}

                        
						if(((TextBox)itemRow.FindControl("txtRemainReserveExplWellNum")).Text.Length > 0)
						{
							try
							{
								remainReserveExplWellNum = Convert.ToDouble(((TextBox)itemRow.FindControl("txtRemainReserveExplWellNum")).Text);
								if(remainReserveExplWellNum < 0 ||remainReserveExplWellNum > 10000)
								{
									ShowErrorMessage(itemRow.Cells[1].Text,"遗留投资井", 1);
									return;
								}
							}
							catch
							{
								ShowErrorMessage(itemRow.Cells[1].Text,"遗留投资井",2);
								return;
							}
						}
						

						// An empty grid cell renders as "&nbsp;", which marks an entity with no
						// row for the month, so the row is inserted. Otherwise the existing row is
						// updated.
						if(driving != "&nbsp;")
						{
							// The counts are placed in the SQL text as numbers, while the four key
							// columns are sent as positional parameters in the order of the WHERE
							// clause.
							strSQL = "update PC_WELL_NUM_UNCONSTRUCTE set observation_well_num = " + observationWellNum+",drilled_but_unconst_wel_num = "+drilledButUnconstWelNum +",TO_BE_COSTRUCTED_WELL_NUM_YEAR = "+toBeCosturctedWellNumYear +",TO_BE_CONSTRUCTED_WELL_NUM = "+toBeConstructedWellNum+",REPLACE_WELL_NUM = "+replaceWellNum+",remain_casing_wear_well_num = "+ remainCasingWearWellNum+",remain_reserve_expl_well_num = "+ remainReserveExplWellNum+ " where entity_type = ? and entity_id = ? and driving_type_code = ? and year_mon = ?";
                            DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.Text,strSQL,
								new OleDbParameter[] {
									NewParam("entity_type", strType),
									NewParam("entity_id", id),
									NewParam("driving_type_code", driving),
									NewParam("year_mon", strYearMon)});
						}
						else
						{
							// The driving code is written as the literal '000', which matches the
							// filter BindData uses, so the new row appears on the next bind.
							strSQL = "insert into PC_WELL_NUM_UNCONSTRUCTE (entity_type,entity_id,driving_type_code,year_mon,observation_well_num,drilled_but_unconst_wel_num,TO_BE_COSTRUCTED_WELL_NUM_YEAR,TO_BE_CONSTRUCTED_WELL_NUM,REPLACE_WELL_NUM,remain_casing_wear_well_num,remain_reserve_expl_well_num) values(" +
					"?,?,'000',?," +observationWellNum+ ","+drilledButUnconstWelNum +"," +toBeCosturctedWellNumYear+"," +toBeConstructedWellNum+"," +replaceWellNum+"," +remainCasingWearWellNum+"," +remainReserveExplWellNum+")";
                            DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.Text,strSQL,
								new OleDbParameter[] {
									NewParam("entity_type", strType),
									NewParam("entity_id", id),
									NewParam("year_mon", strYearMon)});
						}						
					}
				}

                // Binds again so the grid shows the stored values and the new totals.
                BindData();
			}
			catch(Exception ex)
			{
				AppFun.ErrorMsgTrans(ex.Message,null);
			}
		}


		private void ShowErrorMessage(string rownum,string column, int flag)
		{
			// Flag 1 builds the out-of-range message, and any other flag builds the bad-format
			// message; both include the row number and the column label.
			if(flag == 1)
			{
				string str = "第"+rownum+"行 " + column +" 数据超出允许的范围!\n输入的数值应大于0且小于10000!";
				MessageBox.Show(str);
			}
			else
			{
				string str = "第"+rownum+"行 " + column +" 数据格式错误!\n只允许输入数字。";
				MessageBox.Show(str);

			}
		}
	}
}
