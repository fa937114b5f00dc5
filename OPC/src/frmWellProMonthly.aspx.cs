/*
 * Shows and maintains monthly per-well production records for one organization and month in a
 * paged DataGrid. On first load it fills the year, month and organization lists from the database
 * and binds the grid. BindData runs the joined query for the selected period and organization,
 * saves that period in ViewState, and enables Edit and Generate only for the current or previous
 * month. Edit mode swaps each row's labels for text boxes, and Save writes every row back with one
 * parameterized UPDATE per well before returning to browse mode. Generate calls a stored procedure
 * for the selected period and organization after a client-side confirmation, and
 * SetControlEnableStatus switches buttons between edit and browse states.
 */
namespace OPC
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using OPC.Utility;
	using System.Data.OleDb;

	public class frmWellProMonthly : IPage
	{
		/// <summary>
		/// Rows per grid page used by the row numbering and edit index arithmetic; on page index 2
		/// the fifth row is numbered 2*20+4+1 = 45.
		/// </summary>
		private const int PAGEROW = 20;
		protected System.Web.UI.WebControls.DataGrid dg1;
		protected System.Data.DataSet ds1;
		protected System.Data.DataColumn dataColumn1;
		protected System.Web.UI.WebControls.Label lblHead;
		protected System.Data.DataColumn dataColumn3;
		protected System.Web.UI.WebControls.Button btnModify;
		/// <summary>
		/// Replaced by the table that BindData reads from the database, so the designer columns set
		/// up in InitializeComponent apply only to the initial instance.
		/// </summary>
		protected System.Data.DataTable dt1;
		protected System.Web.UI.WebControls.DropDownList ddlOrg;
		protected System.Web.UI.WebControls.DropDownList ddlYear;
		protected System.Web.UI.WebControls.DropDownList ddlMon;
		protected System.Web.UI.WebControls.Button btnQuery;
		protected System.Web.UI.WebControls.Button btnSave;
		protected System.Web.UI.WebControls.Button btnEdit;
		protected System.Web.UI.WebControls.Button btnCancel;
		protected System.Web.UI.WebControls.Button btnGenerate;
		protected System.Web.UI.WebControls.TextBox txtConfirmResult;

		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.ds1 = new System.Data.DataSet();
			this.dt1 = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			((System.ComponentModel.ISupportInitialize)(this.ds1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dt1)).BeginInit();
			this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.btnGenerate.PreRender += new System.EventHandler(this.btnGenerate_PreRender);
			this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
			this.dg1.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dg1_ItemCommand);
			this.dg1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.dg1_PageIndexChanged);
			this.dg1.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dg1_ItemDataBound);
			// 
			// ds1
			// 
			this.ds1.DataSetName = "NewDataSet";
			this.ds1.Locale = new System.Globalization.CultureInfo("zh-CN");
			this.ds1.Tables.AddRange(new System.Data.DataTable[] {
																	 this.dt1});
			// 
			// dt1
			// 
			this.dt1.Columns.AddRange(new System.Data.DataColumn[] {
																	   this.dataColumn1,
																	   this.dataColumn3});
			this.dt1.TableName = "dt1";
			// 
			// dataColumn1
			// 
			this.dataColumn1.AutoIncrement = true;
			this.dataColumn1.AutoIncrementSeed = 1;
			this.dataColumn1.Caption = "序号";
			this.dataColumn1.ColumnName = "序号";
			this.dataColumn1.DataType = typeof(int);
			// 
			// dataColumn3
			// 
			this.dataColumn3.Caption = "井号";
			this.dataColumn3.ColumnName = "Well_ID";
			this.Load += new System.EventHandler(this.Page_Load);
			((System.ComponentModel.ISupportInitialize)(this.ds1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dt1)).EndInit();

		}
		/// <summary>
		/// Comma-separated organization ID list that Page_Load splices into the organization query;
		/// reassigned from OrgIDs on every request.
		/// </summary>
		string orgids="";
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			orgids=OrgIDs;
			if(Request.IsLocal)
			{
				orgids="'Ovr3AoFKHJ'";
			}
			try 
			{
				if (!Page.IsPostBack)
				{
					if (!Page.IsPostBack)
					{
						// Stays 0 when the table is empty or the minimum is null, which selects
						// the two-year fallback below.
						int intStartLDYear=0;
						int iy=System.DateTime.Now.Year;
						// Earliest year in the monthly table, taken from the first four characters
						// of year_mon.
						String strSql="select min(substr(year_mon,0,4)) from pc_well_pro_monthly";
						OleDbDataReader rd=DBAccess.ExecuteReader(Config.EDMConnStr,CommandType.Text,strSql);
						while(rd.Read())
						{
							if(!rd.IsDBNull(0))
							{
								// A value that is not a number makes ToInt16 throw, which the
								// outer catch reports.
								intStartLDYear= System.Convert.ToInt16(rd.GetString(0));
							}
						}
						rd.Close();
						if(intStartLDYear!=0)
						{
							// Lists years newest first, down to one year before the earliest
							// stored year; if the earliest year is three years back, five entries
							// are added.
							for(int i=iy;i>=intStartLDYear-1;i--)
							{
								ListItem li1=new ListItem(i.ToString(),i.ToString());
								this.ddlYear.Items.Add(li1);	
							}	
						}
						else
						{
							for(int i=iy;i>=iy-1;i--)
							{
								ListItem li1=new ListItem(i.ToString(),i.ToString());
								this.ddlYear.Items.Add(li1);	
							}	
						}
						// Defaults to the previous month. In January that is December of last
						// year; otherwise it is index Month-2, so in March index 1, the second
						// entry of ddlMon, is selected.
						if(System.DateTime.Now.Month==1)
						{
							this.ddlYear.SelectedValue   =   System.Convert.ToString(iy-1);	
							this.ddlMon.SelectedValue   =   "12";	
						}
						else
						{
							this.ddlYear.SelectedValue   =   iy.ToString();	
							this.ddlMon.SelectedIndex   =   System.DateTime.Now.Month-2;	
						}
		
						// ORG_ID values are inserted as text rather than bound, so orgids must
						// already be a quoted, comma-separated list.
						strSql="SELECT ORG_ID,ORG_NAME FROM pc_organization_t WHERE ORG_ID IN ("+orgids +") Order by report_sequ_num";
						rd=DBAccess.ExecuteReader(Config.EDMConnStr,CommandType.Text,strSql);
						while(rd.Read())
						{
							// Text is the organization name; the value is the ID that BindData
							// passes as the org_id parameter.
							ListItem li1=new ListItem(rd.GetString(1),rd.GetString(0));
							this.ddlOrg.Items.Add(li1);	
						}
						rd.Close();
						BindData();	
					}
				}
			}
					
			catch(Exception ex)
			{
				AppFun.ErrorMsgTrans(ex.Message);
			}
		}
		
		/// <summary>
		/// Loads the grid for the year, month and organization chosen in the lists and sets the
		/// Edit and Generate state for that period.
		/// </summary>
		private void BindData() 
		{
			
			
			// Period key is the year value followed by the month value, matched against year_mon
			// in both monthly tables.
			String strDate=this.ddlYear.SelectedValue+this.ddlMon.SelectedValue;

			// pumpefficency is daily liquid as a percentage of discharge capacity, and watercut is
			// water's share of daily liquid; each is rounded to 2 places and is 0 when its divisor
			// is 0. Oil 3 and water 7 with capacity 20 give 50 and 70. pump_water_depth is pump
			// depth minus dynamic level.
			String strSql="select a.WELL_ID,"+
				"  case "+
				"    when c.well_common_name is null then "+
				"     c.well_desc"+
				"   else "+
				"     c.well_common_name"+
				"  end well_common_name,"+
				"  c.well_desc,"+
				"  d.description,"+
				"  a.PROD_DAYS,"+ 
				"   b.OIL_NOZZLE,"+ 
				"   b.DISCHARGE_CAPACITY,"+
				"   b.PUMP_DIAMETER,"+
				"   b.PUMP_DEPTH,"+
				"   b.STROKE_LENGTH,"+
				"   b.STROKE_FREQUENCY,"+
				"   a.DYNAMIC_LIQ_LEVEL,"+ 
				"   a.STATIC_LIQ_LEV,"+
				"   b.PUMP_DEPTH - a.DYNAMIC_LIQ_LEVEL pump_water_depth,"+
				"   case "+
				"    when b.discharge_capacity != 0 then "+
				"     round((a.OIL_PROD_DAILY + a.WATER_PROD_DAILY) * 100 / b.DISCHARGE_CAPACITY,2)"+
				"    else "+
				"     0"+
				"   end pumpefficency,"+
				"   a.OIL_PROD_DAILY + a.WATER_PROD_DAILY fluid_prod_daily,"+
				"   a.OIL_PROD_DAILY,"+
				"   a.WATER_PROD_DAILY,"+
				"   case "+
				"    when a.OIL_PROD_DAILY + a.WATER_PROD_DAILY != 0 THEN"+
				"     round(a.WATER_PROD_DAILY * 100 / (a.OIL_PROD_DAILY + a.WATER_PROD_DAILY),2)"+
				"    else "+
				"     0"+
				"   end watercut,"+
				"   a.CASING_PRES,"+
				"   a.BACK_PRES,"+
				"   a.STATIC_PRESSURE,"+
				"   a.FLOW_PRES,"+
				"   b.UP_CURRENT,"+
				"   b.DOWN_CURRENT,"+
				"   a.CHEM_CONC_WH,"+
				"   a.OIL_PROD_VOL_MON + a.WATER_PROD_VOL_MON fluid_prod_mon,"+
				"   a.OIL_PROD_VOL_MON,"+
				"   a.WATER_PROD_VOL_MON,"+
				"   a.OIL_PROD_YEAR + a.WATER_PROD_YEAR fluid_prod_year,"+
				"   a.OIL_PROD_YEAR,"+
				"   a.WATER_PROD_YEAR,"+
				"   a.oil_prod_cum + a.water_prod_cum fluid_prod_cum,"+
				"   a.OIL_PROD_CUM,"+
				"   a.WATER_PROD_CUM,"+
				"   a.REMARKS"+
				"   from PC_WELL_PRO_MONTHLY      a,"+
				"        PC_WELL_PRO_MECH_MONTHLY b,"+ 
				"        cd_well_source           c,"+
				"        pk.PC_PK_PROD_METHOD     d" +
				"   where a.well_id = b.well_id"+ 
				"   and a.well_id = c.well_id"+ 
				"   and a.year_mon = ?"+
				"   and b.year_mon = ?"+
				"   and b.oil_prod_method = d.code" +
				"   and c.org_id = ?"+
				" order by well_common_name                                                              ";
			try
			{
				string strYear=this.ddlYear.SelectedValue;
				string strMonth=this.ddlMon.SelectedValue;

				// The heading is only updated when an organization is selected.
				if(this.ddlOrg.SelectedItem!=null)
					this.lblHead.Text=strYear+"年"+strMonth+"月"+this.ddlOrg.SelectedItem.Text+" 采出井井史处理";
				// An empty or non-numeric year or month makes ToInt16 throw; the catch below
				// reports it and the grid is not rebound.
				int iYear=System.Convert.ToInt16(strYear);
				int iMonth=System.Convert.ToInt16(strMonth);
				// Same rule as IsCurrentOrPreviousMonth: only the current month and the one before
				// it qualify, with December of last year counting in January.
				if(System.DateTime.Now.Month==1)
				{
					if((iYear==System.DateTime.Now.Year-1 && iMonth==12)||
						(iYear==System.DateTime.Now.Year && iMonth==1))
					{
						this.btnEdit.Enabled=true;
						this.btnGenerate.Enabled=true;
					}
					else
					{
						this.btnEdit.Enabled=false;
						this.btnGenerate.Enabled=false;
					}
				}
				else
				{
					if((iYear==System.DateTime.Now.Year && iMonth==System.DateTime.Now.Month)||
						(iYear==System.DateTime.Now.Year && iMonth==System.DateTime.Now.Month-1))
					{
						this.btnEdit.Enabled=true;
						this.btnGenerate.Enabled=true;
					}
					else
					{
						this.btnEdit.Enabled=false;
						this.btnGenerate.Enabled=false;
					}
				}
				// OleDb binds ? markers by position, not by name, so these must stay in the order
				// a.year_mon, b.year_mon, c.org_id.
				OleDbParameter[] paras=new OleDbParameter[3];
				paras[0]=new OleDbParameter("a_year_mon",strDate);
				paras[1]=new OleDbParameter("b_year_mon",strDate);
				paras[2]=new OleDbParameter("org_id",this.ddlOrg.SelectedValue);
				dt1 =DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,strSql,paras);
				dg1.DataSource=dt1;
				dg1.DataBind();
				// Saved only after a successful bind, so Update, Save and the row popups target
				// the period shown even if the lists change before the next postback.
				ViewState["YearMon"]=strDate;
			}	
			catch(Exception e)
			{
				AppFun.ErrorMsgTrans(e.Message);
			}
		}

		private void btnQuery_Click(object sender, System.EventArgs e)
		{
			// Returns to the first page, since the new result may have fewer pages than the
			// current index.
			dg1.CurrentPageIndex=0;	
			BindData();
		}


		private void dg1_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			// ItemIndex is -1 for header and footer items, so only data rows get a number.
			if(e.Item.ItemIndex != -1)
			{
				//显示动态序号
				((TableCell)e.Item.Cells[0]).Text = Convert.ToString(dg1.CurrentPageIndex * PAGEROW + e.Item.ItemIndex + 1); 	
			}
		}

		private void dg1_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			string strYm=(string)ViewState["YearMon"];
			#region DataGrid用于修改、删除、更新处理的代码
			switch (e.CommandName)
			{
				case "Edit":
					// Converts the absolute row to its position on the current page; DataSetIndex
					// 43 becomes 3.
					dg1.EditItemIndex = e.Item.DataSetIndex%PAGEROW;
					this.BindData();
					break; 
				case "Update":
					string strSql="";
					string strWellID="";
					String FlowPres="",StaticPres="",DyLiLev="",StLiLev="",Remarks="";

					try
					{
						
						// Cell 1 holds the well ID that keys the UPDATE.
						strWellID=((TableCell) e.Item.Cells[1]).Text;
						FlowPres=((TextBox) e.Item.FindControl("txtFlowpres")).Text;
						StaticPres=((TextBox) e.Item.FindControl("txtStaticpressure")).Text;
						DyLiLev=((TextBox) e.Item.FindControl("txtDynamicliqlevel")).Text;
						StLiLev=((TextBox) e.Item.FindControl("txtStaticliqlev")).Text;
						Remarks=((TextBox) e.Item.FindControl("txtRemarks")).Text;

						strSql="Update pc_well_pro_monthly set flow_pres = ?";
						strSql+=",static_pressure = ?";
						strSql+=",dynamic_liq_level = ?";
						strSql+=",static_liq_lev = ?";
						strSql+=",remarks = ?";
						strSql+=" where well_id = ? and year_mon = ?";
						// Positional like every OleDb command here: the five SET values first,
						// then well_id and year_mon for the WHERE clause.
						OleDbParameter[] paras=new OleDbParameter[7];
						paras[0]=new OleDbParameter("flow_pres",FlowPres);
						paras[1]=new OleDbParameter("static_pressure",StaticPres);
						paras[2]=new OleDbParameter("dynamic_liq_level",DyLiLev);
						paras[3]=new OleDbParameter("static_liq_lev",StLiLev);
						paras[4]=new OleDbParameter("remarks",Remarks);
						paras[5]=new OleDbParameter("well_id",strWellID);
						paras[6]=new OleDbParameter("year_mon",strYm);
						DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.Text,strSql,paras);

					}
					catch(Exception E)
					{
						AppFun.ErrorMsgTrans(E.Message);
					}
					// Leaves edit mode and reloads whether or not the update threw.
					dg1.EditItemIndex  =  - 1;   
					this.BindData();
					break; 
				case "Cancel":
					dg1.EditItemIndex  =  - 1;
					this.BindData();
					break;         
			}
			#endregion
		}

		private void dg1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			// Writes the current page's text boxes back before the page changes, which also
			// returns the buttons to browse mode; the new page is bound afterwards.
			this.btnSave_Click(null,null);
			dg1.CurrentPageIndex = e.NewPageIndex;
			this.BindData();
		}

		private void btnGenerate_Click(object sender, System.EventArgs e)
		{
			// Proceeds only when txtConfirmResult holds OK; the confirm prompt attached in
			// btnGenerate_PreRender runs in the browser before the postback.
			if(txtConfirmResult.Text!="OK")
				return;
			string strYm=this.ddlYear.SelectedValue+this.ddlMon.SelectedValue;
			// Controls are locked during the procedure call and reopened in finally, whether or
			// not the call succeeds; Edit and Generate follow the period rule.
			this.btnGenerate.Enabled=false;
			this.btnEdit.Enabled=false;
			this.btnQuery.Enabled=false;
			this.ddlOrg.Enabled=false;
			this.ddlYear.Enabled=false;
			this.ddlMon.Enabled=false;
			try
			{
				string strMon=this.ddlMon.SelectedValue;
				int iMonth=System.Convert.ToInt16(strMon);
				// Year and month are both compared, so only the current month and the one before
				// it pass; in January, December of last year passes.
				if(IsCurrentOrPreviousMonth())
				{
				
					// Four positional parameters in the procedure's order: period, two row
					// counters sent as 0, and organization ID.
					OleDbParameter[] paras=new OleDbParameter[4];
					for(int i=0;i<4;i++)
					{
						paras[i]=new OleDbParameter();
					}	
					paras[0].ParameterName="select_month";
					paras[0].Value=strYm;	
					paras[1].ParameterName="success_inserted_rows";
					paras[1].Value=0;
					paras[2].ParameterName="all_effected_rows";
					paras[2].Value=0;	
					paras[3].ParameterName="org_id_in";
					paras[3].Value=this.ddlOrg.SelectedValue;	
					DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.StoredProcedure,"REPL_PC_WELL_PRO_MONTH_TEAM",paras);	

					MessageBox.Show("采出井井史生成成功！");
					// Reloads so the grid shows the rows the procedure produced.
					this.BindData();
				}
				else
				{
					MessageBox.Show("只有本月和上月能够生成井史数据!");
				}

			}
			catch(Exception E)
			{
				MessageBox.Show(E.Message);
			}
			finally
			{
				this.btnGenerate.Enabled=IsCurrentOrPreviousMonth();
				this.btnEdit.Enabled=IsCurrentOrPreviousMonth();
				this.btnQuery.Enabled=true;
				this.ddlOrg.Enabled=true;
				this.ddlYear.Enabled=true;
				this.ddlMon.Enabled=true;
			}
		}

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			// Must run first: it enables btnSave, which addDgClientClickEventHandler checks before
			// attaching the popups.
			SetControlEnableStatus(true);
			addDgClientClickEventHandler();
			try
			{
				// For each row, hides the oil, water and remarks labels and shows the matching
				// text boxes.
				foreach(DataGridItem dgi in dg1.Items)
				{
					((Label)dgi.FindControl("lblOilProdDaily")).Visible=false;
					((TextBox)dgi.FindControl("txtOilProdDaily")).Visible=true;
			
					((Label)dgi.FindControl("lblWaterProdDaily")).Visible=false;
					((TextBox)dgi.FindControl("txtWaterProdDaily")).Visible=true;

					((Label)dgi.FindControl("lblRemarks")).Visible=false;
					((TextBox)dgi.FindControl("txtRemarks")).Visible=true;
				}
				
			}	
			catch(Exception E)
			{
				AppFun.ErrorMsgTrans(E.Message );
				// On failure the buttons go back to browse mode.
				SetControlEnableStatus(false);
			}
		}
		/// <summary>
		/// Adds a client onclick to each row's well name label. It calls popup with the item index
		/// plus 3, the trimmed text of cell 2 and the period saved by BindData, and does nothing
		/// outside edit mode.
		/// </summary>
		private void addDgClientClickEventHandler()
		{	
			string strYm=(string)ViewState["YearMon"];
			if(this.btnSave.Enabled)
			{
				foreach(DataGridItem dgi in dg1.Items)
				{
					Label lblWell=(Label)(dgi.FindControl("lblWellCommonName"));
					string strWellDesc=dgi.Cells[2].Text.Trim();
					lblWell.Attributes.Add("onclick","return popup("+Convert.ToString(dgi.ItemIndex+3)+",\""+strWellDesc+"\",\""+strYm+"\");");
				}
			}
		}

		/// <summary>
		/// Sends one UPDATE per grid row with oil, water and remarks from its text boxes, keyed by
		/// the well ID in cell 1 and the saved period. No transaction is used, so rows written
		/// before a failing one stay written.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
			{
				string strYm=(string)ViewState["YearMon"];
				try
				{
					foreach(DataGridItem dgi in dg1.Items)
					{
						string strSql="";
						string strWellID="";
						String OilProdDaily="",WaterProdDaily="",Remarks="";

						strWellID=dgi.Cells[1].Text;
						OilProdDaily=((TextBox) dgi.FindControl("txtOilProdDaily")).Text;
						WaterProdDaily=((TextBox) dgi.FindControl("txtWaterProdDaily")).Text;
						Remarks=((TextBox) dgi.FindControl("txtRemarks")).Text;
						
						strSql="Update pc_well_pro_monthly set OIL_PROD_DAILY = ?";
						strSql+=",WATER_PROD_DAILY = ?";
						strSql+=",remarks = ?";
						strSql+=" where well_id = ? and year_mon = ?";
						OleDbParameter[] paras=new OleDbParameter[5];
						paras[0]=new OleDbParameter("oil_prod_daily",OilProdDaily);
						paras[1]=new OleDbParameter("water_prod_daily",WaterProdDaily);
						paras[2]=new OleDbParameter("remarks",Remarks);
						paras[3]=new OleDbParameter("well_id",strWellID);
						paras[4]=new OleDbParameter("year_mon",strYm);
						DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.Text,strSql,paras);
					}
					// Reloads the grid only after every row has been written.
					this.BindData();
				}	
				catch(Exception E)
				{
					AppFun.ErrorMsgTrans(E.Message );
				}
				finally
				{
					// Runs even after a failure, so the page always leaves edit mode and shows
					// labels again.
					this.SetControlEnableStatus(false);

					foreach(DataGridItem dgi in dg1.Items)
					{
						((Label)dgi.FindControl("lblOilProdDaily")).Visible=true;
						((TextBox)dgi.FindControl("txtOilProdDaily")).Visible=false;
			
						((Label)dgi.FindControl("lblWaterProdDaily")).Visible=true;
						((TextBox)dgi.FindControl("txtWaterProdDaily")).Visible=false;

						((Label)dgi.FindControl("lblRemarks")).Visible=true;
						((TextBox)dgi.FindControl("txtRemarks")).Visible=false;
					}
				}
			}

			/// <summary>
			/// Leaves edit mode without writing anything; the rebind replaces the grid rows from
			/// the database.
			/// </summary>
			private void btnCancel_Click(object sender, System.EventArgs e)
			{
				this.SetControlEnableStatus(false);
				try
				{
					foreach(DataGridItem dgi in dg1.Items)
					{
						((Label)dgi.FindControl("lblOilProdDaily")).Visible=true;
						((TextBox)dgi.FindControl("txtOilProdDaily")).Visible=false;
			
						((Label)dgi.FindControl("lblWaterProdDaily")).Visible=true;
						((TextBox)dgi.FindControl("txtWaterProdDaily")).Visible=false;

						((Label)dgi.FindControl("lblRemarks")).Visible=true;
						((TextBox)dgi.FindControl("txtRemarks")).Visible=false;
					}
					this.BindData();
				}
				catch(Exception ex)
				{					
					AppFun.ErrorMsgTrans(ex.Message );
				}
			}

			/// <summary>
			/// true enters edit mode: only Save and Cancel stay usable, and the period and
			/// organization lists are frozen. false restores browse mode, where Edit and Generate
			/// depend on the selected period.
			/// </summary>
			private void SetControlEnableStatus(bool bStatus)
			{
				if(bStatus)
				{
					this.btnEdit.Enabled=false;
					this.btnSave.Enabled=true;
					this.btnCancel.Enabled=true;

					this.btnQuery.Enabled=false;
					this.btnGenerate.Enabled=false;
					this.ddlYear.Enabled=false;
					this.ddlMon.Enabled=false;
					this.ddlOrg.Enabled=false;
				}
				else
				{
					this.btnEdit.Enabled=IsCurrentOrPreviousMonth();
					this.btnSave.Enabled=false;
					this.btnCancel.Enabled=false;

					this.btnQuery.Enabled=true;
					this.btnGenerate.Enabled=IsCurrentOrPreviousMonth();
					this.ddlYear.Enabled=true;
					this.ddlMon.Enabled=true;
					this.ddlOrg.Enabled=true;
				}

			}

		/// <summary>
		/// Counts months as year*12+month and accepts a difference of 0 or 1 from today. Selecting
		/// December of last year in January gives (12Y+1)-(12(Y-1)+12) = 1. Future periods give a
		/// negative difference and fail.
		/// </summary>
		private bool IsCurrentOrPreviousMonth()
		{
			int iYear=System.Convert.ToInt16(this.ddlYear.SelectedValue);
			int iMonth=System.Convert.ToInt16(this.ddlMon.SelectedValue);
			int iDiff=(System.DateTime.Now.Year*12+System.DateTime.Now.Month)-(iYear*12+iMonth);
			return iDiff==0||iDiff==1;
		}

		private void btnGenerate_PreRender(object sender, System.EventArgs e)
		{
			// Attaches the confirm prompt on every render; returning its result lets the browser
			// cancel the postback.
			this.btnGenerate.Attributes.Add("OnClick","return PopupConfirm('确实要生成该月井史数据吗？'); ");
		}

		/// <summary>
		/// Gives the well name label hover cursor handlers only while btnSave is enabled, which
		/// matches the popups added in edit mode.
		/// </summary>
		protected void lblWellCommonName_OnPreRender(object sender, EventArgs e)
		{
			Label lbl=(Label)sender;
			if(this.btnSave.Enabled)
			{
				lbl.Attributes.Add("onmouseenter","this.style.textDecorationUnderline=true;return SetCursorHand();");
				lbl.Attributes.Add("onmouseleave","this.style.textDecorationUnderline=false;return SetCursorDefault();");
			}
		}
	}
}
