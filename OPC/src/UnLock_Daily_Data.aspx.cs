/*
 * Lists, for an organization and date the user picks, daily production and injection summaries for
 * that organization's direct child units, and unlocks the rows the user checks. Only summary rows
 * whose verified status equals the chosen organization's level are listed. On the first request
 * Page_Load fills the organization list and date, then calls BindData, which runs both queries and
 * fills the two grids. btnPro and btnInj only switch which grid is shown and retitle the page. The
 * unlock click calls a stored procedure once per checked row of each visible grid, reports the
 * successes and failures, then calls BindData again.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace OPC
{
	/// <summary>
	/// UnLock_Daily_Data 的摘要说明。
	/// </summary>
	public class UnLock_Daily_Data_aspx : IPage
	{
		string Org_Id="";
		int Org_Level=-1;
		protected System.Web.UI.WebControls.Button btUnLockStatus;
		protected System.Web.UI.WebControls.TextBox tbDayDate;
		protected System.Web.UI.WebControls.DropDownList dpOrganize;
		protected System.Web.UI.WebControls.DataGrid dgPro;
		protected System.Web.UI.WebControls.DataGrid dgInj;
		protected System.Data.DataTable dtPro;
		protected System.Data.DataTable dtInj;
		protected System.Web.UI.WebControls.Button btnQuery;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.Label lbTitle;
		protected System.Web.UI.WebControls.Button btnPro;
		protected System.Web.UI.WebControls.Button btnInj;
		protected System.Web.UI.WebControls.TextBox txtConfirmResult;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// The current user supplies the organizations offered in the dropdown and their level.
			Utility.UserInfo dq_user=new Utility.Config().GetCurUser();                      //'当前登录用户
			// The page stops only when there is no organization and an error is reported; an empty
			// organization with no error text goes on loading.
			if(dq_user.OrgID=="" && dq_user.Error.Length>0)
			{Utility.MessageBox.Show(dq_user.Error);return;}

			Org_Level=dq_user.OrgLevel;

			// The browser runs PopupConfirm before posting back; when the onclick returns false,
			// the unlock postback is not sent.
			this.btUnLockStatus.Attributes.Add("onclick","return PopupConfirm('确实要执行解锁操作么?');"); 
			
			if(!this.Page.IsPostBack)
			{				
				string[] Org_IdArray,OrgNameArray;
				int i;
				// OrgID and OrgName are parallel comma lists, matched by position, so OrgName must
				// have at least as many entries as OrgID. For example "A,B" with "North,South"
				// gives items North=A and South=B.
				Org_IdArray=dq_user.OrgID.Split(',');
				OrgNameArray=dq_user.OrgName.Split(',');
				this.dpOrganize.Items.Clear();
				for(i=0;i<Org_IdArray.Length;i++)
				{
					this.dpOrganize.Items.Add(new ListItem(OrgNameArray[i],Org_IdArray[i]));
				}
				
				// The yyyy-MM-dd text matches the To_Date(?,'yyyy-mm-dd') pattern that BindData
				// passes this text to.
				this.tbDayDate.Text=DateTime.Now.ToString("yyyy-MM-dd");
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
			this.tbDayDate.PreRender += new System.EventHandler(this.tbDayDate_PreRender);
			this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
			this.btUnLockStatus.Click += new System.EventHandler(this.btUnLockStatus_Click);
			this.btnPro.Click += new System.EventHandler(this.btnPro_Click);
			this.btnInj.Click += new System.EventHandler(this.btnInj_Click);
			this.dgPro.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dgPro_ItemDataBound);
			this.dgInj.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dgInj_ItemDataBound);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		/// <summary>
		/// 绑定下拉数据列表
		/// </summary>
		/// <param name="parentID">组织单位parentID</param>
		private void BindDroplistData(string parentID)
		{
            // Binds the dropdown to the child organizations of parentID, showing ORG_NAME and
            // posting ORG_ID.
            this.dpOrganize.DataSource = AppCode.EdmUserGroup.GetChildOrg(parentID);
			this.dpOrganize.DataTextField="ORG_NAME";
			this.dpOrganize.DataValueField="ORG_ID";
			this.dpOrganize.DataBind();
		}

		private void tbDayDate_PreRender(object sender, System.EventArgs e)
		{
			this.tbDayDate.Attributes.Add("onclick","showCalendar(this,this,'yyyymmdd','cn',0,1);");
		}
		
		private void btUnLockStatus_Click(object sender, System.EventArgs e)
		{
            // Nothing runs unless the confirm text box holds exactly "OK", on top of the
            // client-side confirm.
            if (txtConfirmResult.Text != "OK")
            {
                return;
            }

			string DoneOrg="";//成功执行解锁操作单位
			string NoDoneOrg="";//执行解锁操作失败单位
			// The status date goes to the procedure as yyyyMMdd, while the queries take the
			// textbox text as yyyy-mm-dd. An unparsable date shows a message and ends the click,
			// as in BindData.
			DateTime currendDate=new DateTime();
			try
			{
				currendDate=Convert.ToDateTime(tbDayDate.Text);
			}
			catch
			{
				Utility.MessageBox.Show("请检查时间是否输入正确!");
				return;
			}
			// The procedure takes the date as eight digits, for example 2024-03-05 becomes
			// 20240305.
			string currentstatusDate=currendDate.ToString("yyyyMMdd");
			//验证状态
			string ISCHK="0";//0-未选择，1-已选择
			string ChkOrgID=dpOrganize.SelectedValue;
			// The status level comes from the dropdown organization, not from the rows. Every
			// checked row is therefore sent the same status_type.
			int currentstatuElevel=AppCode.EdmFun.GetOrgLevel(ChkOrgID);
			if (dgPro.Visible == true)
			{
				// This first pass only records whether any row is checked. The second pass does
				// the work and reassigns ChkOrgID per row.
				foreach(DataGridItem dr in dgPro.Items)
				{
					CheckBox chk=(CheckBox)dr.FindControl("ckRow");
					//检查是否选中
					if(chk.Checked==true)
					{
						ISCHK="1";
						// Cell 3 of each grid row holds the child organization id.
						ChkOrgID=dr.Cells[3].Text.Trim();
					}
				}
				// The message does not end the click. The result message that follows then shows
				// two empty lists.
				if(ISCHK=="0")
				{
                    Utility.MessageBox.Show("请先选择要解锁的单位！");
				}
				foreach(DataGridItem dr in dgPro.Items)
				{
					CheckBox chk=(CheckBox)dr.FindControl("ckRow");
					//检查是否选中
					if(chk.Checked==true)
					{
						ISCHK="1";
						ChkOrgID=dr.Cells[3].Text.Trim();
						string ChkOrgName=((Label)dr.FindControl("lblOrgNamePro")).Text.Trim();
						// The procedure name is quoted, so the database looks it up exactly as
						// written.
						string sql="\"VERIFIED_STATUS_UPDATE\"";
                        OleDbParameter[] colParam = new OleDbParameter[3];
                        colParam[0] = new OleDbParameter("org_id_in", OleDbType.VarChar, 4000);
                        colParam[1] = new OleDbParameter("status_type", OleDbType.Integer);
                        colParam[2] = new OleDbParameter("status_date", OleDbType.VarChar, 4000);
                        OleDbParameter[] param = colParam;
                        param[0].Value = ChkOrgID;
                        // status_type is one above the level the grid was filtered by. For
                        // example, a level-2 organization lists rows with status 2 and sends
                        // status_type 3.
                        param[1].Value = currentstatuElevel + 1;
                        param[2].Value = currentstatusDate;
						// Each checked row gets its own connection and transaction. A failure
						// rolls back only that row and the loop goes on with the next one.
						using (OleDbConnection conne=new OleDbConnection(Utility.Config.EDMConnStr))
						{
							conne.Open();
							using(OleDbTransaction ts=conne.BeginTransaction())
							{
								try
								{
									Utility.DBAccess.ExecuteNonQuery(ts,CommandType.StoredProcedure,sql,param);
									ts.Commit();
									// Names are gathered with newlines so the final message lists
									// one unit per line.
									DoneOrg=DoneOrg+ChkOrgName+"\n";
								}
								catch(Exception ect)
								{
                                    string errMsg=ect.Message;
									ts.Rollback();
									NoDoneOrg=NoDoneOrg+ChkOrgName+"\n";
								}
							}
						}//事务结束
						
					}
				}
				Utility.MessageBox.Show("解锁成功单位如下：\n"+DoneOrg+"\n解锁失败单位如下：\n"+NoDoneOrg); 
			}
			// ISCHK carries over from the production block, so a production selection also
			// suppresses this block's "select first" message.
			if (dgInj.Visible == true)
			{
				DoneOrg="";//成功执行解锁操作单位
				NoDoneOrg="";//执行解锁操作失败单位			
				foreach(DataGridItem dr in dgInj.Items)
				{
					CheckBox chk=(CheckBox)dr.FindControl("ckRowInj");
					//检查是否选中
					if(chk.Checked==true)
					{
						ISCHK="1";
						ChkOrgID=dr.Cells[3].Text.Trim();
					}
				}
				if(ISCHK=="0")
				{
					Utility.MessageBox.Show("请先选择要解锁的单位！");
				}
				foreach(DataGridItem dr in dgInj.Items)
				{
					CheckBox chk=(CheckBox)dr.FindControl("ckRowInj");
					//检查是否选中
					if(chk.Checked==true)
					{
						ISCHK="1";
						ChkOrgID=dr.Cells[3].Text.Trim();
						string ChkOrgName=((Label)dr.FindControl("lblOrgNameInj")).Text.Trim();
						string sql="\"VERIFIED_STATUS_UPDATE\"";
                        OleDbParameter[] colParam = new OleDbParameter[3];
                        colParam[0] = new OleDbParameter("org_id_in", OleDbType.VarChar, 4000);
                        colParam[1] = new OleDbParameter("status_type", OleDbType.Integer);
                        colParam[2] = new OleDbParameter("status_date", OleDbType.VarChar, 4000);
                        OleDbParameter[] param = colParam;
                        param[0].Value = ChkOrgID;
                        param[1].Value = currentstatuElevel + 1;
                        param[2].Value = currentstatusDate;

						using (OleDbConnection conne=new OleDbConnection(Utility.Config.EDMConnStr))
						{
							conne.Open();
							using(OleDbTransaction ts=conne.BeginTransaction())
							{
								try
								{
									Utility.DBAccess.ExecuteNonQuery(ts,CommandType.StoredProcedure,sql,param);
									ts.Commit();
									DoneOrg=DoneOrg+ChkOrgName+"\n";
								}
								catch
								{
									ts.Rollback();
									NoDoneOrg=NoDoneOrg+ChkOrgName+"\n";
								}
							}
						}//事务结束
						
					}
				}
				Utility.MessageBox.Show("解锁成功单位如下：\n"+DoneOrg+"\n解锁失败单位如下：\n"+NoDoneOrg); 			
			}
			// Re-runs both queries so the grids and the unlock button reflect the statuses left by
			// the procedure calls.
			BindData();//绑定数据
		}

		private void btnQuery_Click(object sender, System.EventArgs e)
		{
			BindData();
		}

		private void BindData()
		{
			#region 检查时间
			DateTime dd = new DateTime();
			try
			{
				// An unparsable date shows a message and leaves the grids and title as they were.
				dd =Convert.ToDateTime(this.tbDayDate.Text.Trim());
			}
			catch
			{
                Utility.MessageBox.Show("请检查时间是否输入正确!");
				return;
			}

			#endregion

			// With an organization selected, each rebind goes back to the production grid.
			if (this.dpOrganize.SelectedItem!=null)
			{
				this.dgPro.Visible=true;
				this.dgInj.Visible=false;
				this.btnPro.ForeColor=System.Drawing.Color.Red;
				this.btnInj.ForeColor=System.Drawing.Color.Black;

				this.lbTitle.Text = this.dpOrganize.SelectedItem.Text +" "+dd.Year+"年"+dd.Month+"月"+dd.Day+"日 采出井日数据汇总解锁";	
			}

            //组织单位id
            string orgIDStr = dpOrganize.SelectedValue;
            //单位级别
            int orgLevel = AppCode.EdmFun.GetOrgLevel(orgIDStr);  

			//以当前主调度为父级,查找所有下级单位ID
			string filterOrg="select org_id from pc_organization_t where parent_id = ?";
			// Finds the direct children of the selected organization; only their rows appear in
			// both summaries.
			OleDbParameter[] orgParam = new OleDbParameter[1];
			orgParam[0] = new OleDbParameter("parent_id", OleDbType.VarChar, 4000);
			orgParam[0].Value = this.dpOrganize.SelectedValue;
			// The list starts with an empty quoted item, so IN (...) stays valid when there are no
			// children. For example, children A and B give '','A','B'.
			string filterOrgID="''";
			try
			{
				//下级单位ID
                using (OleDbDataReader rs = Utility.DBAccess.ExecuteReader(Utility.Config.EDMConnStr, CommandType.Text, filterOrg, orgParam))
				{
					while(rs.Read())
					{
						// Doubling single quotes keeps each id a single SQL string literal.
						filterOrgID=filterOrgID+",'"+rs.GetString(0).Replace("'","''")+"'";
					}
					rs.Close();
				}


				#region 汇总数据
				// Rows are summed per child unit and date. Fluid is oil plus water, and the water
				// ratio is water over fluid times 100 to two places. For example, oil 30 and water
				// 70 give 70.00; a zero fluid total gives NULL instead of dividing by zero.
				string sql = "SELECT b.org_name,a.entity_id, a.prod_date, sum(a.total_well_num) total_well_num, sum(a.open_num) open_num, "
						   + "sum(a.oil_prod_daily) + sum(a.water_prod_daily) fluid_prod_daily, sum(a.oil_prod_daily) oil_prod_daily, "
						   + "sum(a.water_prod_daily) water_prod_daily, "
						   + "CASE WHEN (sum(a.oil_prod_daily) + sum(a.water_prod_daily))=0 " 
						   + " THEN NULL "
						   + "ELSE round(sum(a.water_prod_daily)/(sum(a.oil_prod_daily) + sum(a.water_prod_daily))*100,2) 	END " 
						   + " water_ratio_daily, "
						   + "sum(a.oil_prod_vol_mon) + sum(a.water_prod_vol_mon) fluid_prod_vol_mon, " 
						   + "sum(a.oil_prod_vol_mon) oil_prod_vol_mon, sum(a.water_prod_vol_mon) water_prod_vol_mon, "
						   + "CASE WHEN (sum(a.oil_prod_vol_mon) + sum(a.water_prod_vol_mon))=0 " 
						   + "THEN NULL "
						   + "ELSE round(sum(a.water_prod_vol_mon)/(sum(a.oil_prod_vol_mon) + sum(a.water_prod_vol_mon))*100,2) "
						   + "END water_ratio_monthly, " 
						   + "       sum(a.total_num_gas_well) total_num_gas_well, sum(a.open_num_gas_well) open_num_gas_well, "
						   + "sum(a.avg_gas_nozzle_diameter) avg_gas_nozzle_diameter "
						   + "FROM PC_OIL_PROD_DAILY a ,Pc_Organization_t b " 
						   + "WHERE a.entity_id=b.org_id "
						   + "AND a.entity_type='1' and a.driving_type_code='000' "
						   + "                           and a.verified_status = "
						   + orgLevel
						   + "AND a.prod_date=To_Date(?,'yyyy-mm-dd') AND b.org_id in ("+filterOrgID+") "
						   + "GROUP BY b.org_name,a.prod_date,a.entity_id "  
						   + "  ORDER BY 1 ";

				// The date is bound as text and converted by To_Date in the query, so it must be
				// in yyyy-mm-dd form.
				OleDbParameter[] proParam = new OleDbParameter[1];
				proParam[0] = new OleDbParameter("prod_date", OleDbType.VarChar, 4000);
				proParam[0].Value = this.tbDayDate.Text.Trim();
                dtPro = Utility.DBAccess.ExecuteDataTable(Utility.Config.EDMConnStr, CommandType.Text, sql, proParam);
				this.dgPro.DataSource=dtPro;
				this.dgPro.DataBind();
				#endregion

				#region 显示水井日注水数据
				// The injection summary uses the same child filter and status level as production,
				// grouped per unit and injection date.
				sql = "SELECT b.org_name,a.entity_id ,a.inj_date "
                    + ",sum(a.total_well_num)            total_well_num "
                    + ",sum(a.open_num)                  open_num "
                    + ",sum(a.water_inj_daily_plan)      water_inj_daily_plan "
                    + ",sum(a.water_inj_daily)           water_inj_daily "
                    + ",sum(a.water_inj_vol_diff_daily)  water_inj_vol_diff_daily "
                    + ",sum(a.water_inj_vol_mon)         water_inj_vol_mon "
                    + ",sum(a.total_gas_inj_well_num)    total_gas_inj_well_num "
                    + ",sum(a.gas_inj_well_open_num)     gas_inj_well_open_num "
                    + ",sum(a.gas_inj_vol_daily)         gas_inj_vol_daily "
                    + "FROM PC_INJ_PRO_DAILY a ,"
                    + "Pc_Organization_t b "
                    + "WHERE a.entity_id=b.org_id "
                    + "AND a.entity_type='1'  and a.driving_type_code='000' "
                    + "                           and a.verified_status = "
                    + orgLevel
                    + "AND a.inj_date=To_Date(?,'yyyy-mm-dd') AND b.org_id in ("+filterOrgID+") "
                    + "GROUP BY b.org_name,a.inj_date,a.entity_id "
                    + "  ORDER BY 1";
				OleDbParameter[] injParam = new OleDbParameter[1];
				injParam[0] = new OleDbParameter("inj_date", OleDbType.VarChar, 4000);
				injParam[0].Value = this.tbDayDate.Text.Trim();
                dtInj = Utility.DBAccess.ExecuteDataTable(Utility.Config.EDMConnStr, CommandType.Text, sql, injParam);
				this.dgInj.DataSource=dtInj;
				this.dgInj.DataBind();

				// Unlocking is allowed only when at least one of the two summaries returned rows.
				if(this.dtPro.Rows.Count==0 && this.dtInj.Rows.Count==0)
				{
					this.btUnLockStatus.Enabled=false;
				}
				else
				{
					this.btUnLockStatus.Enabled=true;
				}

				#endregion
			}
			catch(Exception el)
			{
				Utility.MessageBox.Show(el.Message);
			}


		}

		private void dgPro_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			// ItemIndex is -1 for header and footer rows, so only data rows get numbered.
			if(e.Item.ItemIndex!=-1)
			{			
				// Cell 1 gets a 1-based row number; for example, the third data row shows 3.
				e.Item.Cells[1].Text=Convert.ToString(e.Item.ItemIndex+1);
			}
		}

		private void dgInj_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			if(e.Item.ItemIndex!=-1)
			{			
				e.Item.Cells[1].Text=Convert.ToString(e.Item.ItemIndex+1);
			}
		}

		/// <summary>
		/// Only switches the view to the production grid and retitles; nothing is re-queried.
		/// </summary>
		private void btnPro_Click(object sender, System.EventArgs e)
		{
			DateTime dd =default(DateTime);
			try
			{
				dd =Convert.ToDateTime(this.tbDayDate.Text.Trim());
			}
			catch
			{
                // The method goes on after this message, so dd stays default(DateTime) and the
                // title reads year 1, month 1, day 1.
                Utility.MessageBox.Show("请检查时间是否输入正确!");
			}

			this.dgPro.Visible=true;
			this.dgInj.Visible=false;
			this.btnPro.ForeColor=System.Drawing.Color.Red;
			this.btnInj.ForeColor=System.Drawing.Color.Black;
			if (this.dpOrganize.SelectedItem!=null)
			{
				this.lbTitle.Text = this.dpOrganize.SelectedItem.Text +" "+dd.Year+"年"+dd.Month+"月"+dd.Day+"日 采出井日数据汇总解锁";	
			}
			
		}

		/// <summary>
		/// Only switches the view to the injection grid and retitles; nothing is re-queried.
		/// </summary>
		private void btnInj_Click(object sender, System.EventArgs e)
		{
			DateTime dd =default(DateTime);
			try
			{
				dd =Convert.ToDateTime(this.tbDayDate.Text.Trim());
			}
			catch
			{
                // As in btnPro_Click, a bad date leaves dd at default(DateTime) and the title
                // still changes.
                Utility.MessageBox.Show("请检查时间是否输入正确!");
			}

			this.dgPro.Visible=false;
			this.dgInj.Visible=true;
			this.btnPro.ForeColor=System.Drawing.Color.Black;
			this.btnInj.ForeColor=System.Drawing.Color.Red;
			if (this.dpOrganize.SelectedItem!=null)
			{
				this.lbTitle.Text = this.dpOrganize.SelectedItem.Text +" "+dd.Year+"年"+dd.Month+"月"+dd.Day+"日 注入井日数据汇总解锁";	
			}
		}

	}
}
