/*
 * Web Forms page where a user picks a year and month, sees that month's verified oil and
 * light-hydrocarbon production for the organizations, projects and group units under their unit,
 * and saves or deletes those figures. Page_Load resolves the user's unit into org_ID and orgName,
 * fills the year list on first load and defaults to the previous month. BuildSearchCondition joins
 * the two dropdown texts into yearmonCondition, which BindGridData uses to query and bind the grid
 * and then stores in ViewState. The save and delete handlers read the month back from ViewState
 * rather than from the dropdowns, so they act on the month the grid was bound for. Saving checks
 * the entered totals against the unit's allocated totals, writes each row through ProVerifyBBL,
 * runs repl_calc_trans_loss and rebinds.
 */
namespace OPC.WebForms
{
	///<summary>
	///产量核实调整界面
	///</summary>
	using System;
	using System.Collections;
	using System.Data;
	using System.Data.OleDb;
	using System.Data.Common;
	using System.Drawing;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Text;
	using OPC.Utility;
	using webCtrl;

	public class Pc_Pro_Verify : IPage
	{
       protected System.Web.UI.WebControls.Label lbTitle;

       /// <summary>
       /// Comma-separated parts of the user's TeamIDs; Page_Load reads only the element at index 1.
       /// </summary>
       string[] strArrIn ;
       /// <summary>
       /// orgids holds the raw TeamIDs, org the chosen part, orgId the result of
       /// GetOrgNameFromOrgids, and orgName the text shown at the start of the title.
       /// </summary>
       string orgids="",org="",orgName="",orgId="";
											
       /// <summary>
       /// The user's OrgID, bound into the grid query and the allocation lookup; the ?? "" at those
       /// call sites sends an empty string when it is null.
       /// </summary>
       private string org_ID = "" ;                     //用户所属单位 

        /// <summary>
        /// The last table bound to the grid, rebuilt by each BindGridData call.
        /// </summary>
        private System.Data.DataTable dt;
		/// <summary>
		/// Year text followed by month text, e.g. a four-digit year and "04"; set by
		/// BuildSearchCondition or, in save and delete, read from ViewState.
		/// </summary>
		private string yearmonCondition ;				//核实年月

		protected System.Web.UI.WebControls.DropDownList DLYear;
		protected System.Web.UI.WebControls.DropDownList DLMon;
		protected System.Web.UI.WebControls.Button btQuery;
		protected System.Web.UI.WebControls.Button BtAdd;
		protected System.Web.UI.WebControls.Button btDelete;
		protected System.Web.UI.WebControls.Label lblErrorInfo;
		protected System.Web.UI.WebControls.TextBox txtConfirmResult;
		protected System.Web.UI.WebControls.DataGrid PcProVerifyGrid;

		private void Page_Load(object sender, System.EventArgs e)
		{
          // 在此处放置用户代码以初始化页面
            PcProVerifyGrid.Height=25;      //设置固定表头
            
            UserInfo curuser=new Config().GetCurUser();          // 获得用户
            // The whole load stops, leaving the grid and title unset, only when the user has no
            // OrgID and an error text.
            if (curuser.OrgID == "" && curuser.Error.Length > 0)   // 用户出错
            {   return;   }

			org_ID = curuser.OrgID;
            orgids  =curuser.TeamIDs;

              // When TeamIDs is exactly two single quotes the lookups are skipped and orgName
              // stays empty, so the title starts with the year.
              if(orgids!="''") //非用户退出操作
              {
                // Needs at least two comma-separated parts; index 1 is the second, so for "a,b,c"
                // org becomes "b".
                strArrIn = orgids.Split(',');   //先不考虑辐射关系
                org=strArrIn[1];
                orgId=OPC.AppCode.EdmFun.GetOrgNameFromOrgids(10,org);
                orgName = OPC.AppCode.EdmFun.GetOrgName(orgId);
              }


			if (!this.Page.IsPostBack)
			{
				//绘出年度下拉表内容
				int fyear = 0 ;
				int curyear = System.DateTime.Now.Year;

				// Earliest year in the verified monthly table, from the first four characters of
				// year_mon; the result is NULL when the table has no rows, which leaves fyear at
				// 0.
				string SqlStr = @"select min(substr(year_mon,1,4)) from PC_PROD_VERI_MON" ;
				
				OleDbDataReader YearList = OPC.Utility.DBAccess.ExecuteReader(Config.EDMConnStr,CommandType.Text,SqlStr) ;
				while(YearList.Read())
				{
					if (!YearList.IsDBNull(0))
						fyear = Convert.ToInt16(YearList.GetString(0));
				}
				YearList.Close() ;

				if (fyear!=0)
				{
					// Years are listed newest first, from the current year down to the earliest
					// stored year; data starting three years back gives four entries.
					for (int i=curyear;i>=fyear;i--)
					{
						ListItem ln = new ListItem(i.ToString(),i.ToString());
						DLYear.Items.Add(ln);
					}
				}
				else
				{
					ListItem ln = new ListItem(curyear.ToString(),curyear.ToString());
					DLYear.Items.Add(ln);
				}

				// In January the default is December of the previous year; that year is inserted
				// at the top only when the list holds just the current year, because any longer
				// descending list already contains it.
				if (System.DateTime.Now.Month.ToString()=="1")
				{
					if (DLYear.Items.Count==1)
						DLYear.Items.Insert(0,new  ListItem((System.DateTime.Now.Year-1).ToString(),(System.DateTime.Now.Year-1).ToString()));
					DLYear.SelectedValue=(System.DateTime.Now.Year-1).ToString();
					DLMon.SelectedItem.Selected=false;
					DLMon.Items.FindByText("12").Selected=true;
				}
				else
				{
					// Other months default to the previous month as a two-digit value: in May tm
					// is 4 and "04" is selected.
					DLYear.SelectedValue=System.DateTime.Now.Year.ToString();
					int tm = System.DateTime.Now.Month-1 ;
					string strTm = "";
					if (tm<10)
						strTm = "0"+tm.ToString();
					else
						strTm = tm.ToString();
					DLMon.SelectedValue=strTm;
				}

				// The first load binds for the defaulted month; later postbacks rebind only
				// through the event handlers.
				BuildSearchCondition();		//生成查询条件字串
				BindGridData();				//刷新表格
			}
			// This runs on every load, so the title uses the year and month posted back, not the
			// ones chosen when the page was first built.
			BuildSearchCondition();

            // Substring(0,4) and Substring(4,2) need a four-character year text and a
            // two-character month text; a shorter combined key throws.
            lbTitle.Text="<FONT face=黑体 size=4>" + orgName + yearmonCondition.Substring(0,4) + "年" +yearmonCondition.Substring(4,2) + "月核实产量数据信息维护</FONT>";

		}

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// InitializeComponent runs before base.OnInit so Page_Load and the control handlers are
		/// attached before the Load event is raised.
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
			this.DLMon.SelectedIndexChanged += new System.EventHandler(this.DLMon_SelectedIndexChanged);
			this.btQuery.Click += new System.EventHandler(this.btQuery_Click);
			this.BtAdd.Click += new System.EventHandler(this.BtAdd_Click);
			this.btDelete.PreRender += new System.EventHandler(this.btDelete_PreRender);
			this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
			this.PcProVerifyGrid.PageIndexChanged += new DataGridPageChangedEventHandler(this.PcProVerifyGrid_PageIndexChanged);

            this.PcProVerifyGrid.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.PcProVerifyGrid_ItemDataBound);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		
		/// <summary>
		/// Re-reads the dropdowns before querying, so the grid shows the month currently selected,
		/// then records that month in ViewState for the save and delete handlers.
		/// </summary>
		private void BindGridData()
		{
			BuildSearchCondition();		//生成查询条件字串

// Lists entities registered in PC_VERI_UNIT_MGT that belong to the user's unit: type 1 is the unit
// and each descendant in the pc_organization_t tree, type 2 its associated projects, and type 3
// its group units. The (+) outer join keeps entities with no verified row for the month, leaving
// their verified columns empty; only driving_type_code '000' rows are joined.
string SqlStr = @"select mm.disp_seq,
       mm.Entity_type,
       mm.entity_id,
       mm.Entity_Name,
       nn.year_mon,
       nn.veri_oil_prod_mon,
       round(nn.trans_loss, 2) as trans_loss,
       repl_entity_gross_vol(mm.entity_id, mm.Entity_type, ?) As oil_prod_mon,
       nn.accept_light_hyd_mon
  from (SELECT m.disp_seq, e.Entity_type, e.Entity_ID, e.Entity_Name
           FROM PC_VERI_UNIT_MGT m
              , (Select Entity_type, Entity_ID, Entity_Name
                    From (SELECT '1' entity_type,
                                 org_id entity_id,
                                 to_char(org_name) entity_name
                            FROM pc_organization_t
                           start with org_id = ?
                          connect by prior org_id = parent_id)
                  UNION ALL
                  SELECT '2', b.project_id, to_char(b.project_name)
                    FROM CD_PROJECT_SOURCE b,pc_project_assoc b1
                   where b1.org_id=?
                     AND b.project_id=b1.project_id
                  UNION ALL
                  SELECT  '3',
                             c.group_unit_id,
                             to_char(c.group_unit_name)
                    FROM PC_GROUP_UNIT_SOURCE c
                   where c.org_id =?
                   ) e
          WHERE e.Entity_ID = m.entity_id
             AND e.entity_type=m.entity_type) mm,
       (select v.entity_id,
               v.entity_type,
               v.driving_type_code,
               v.year_mon,
               v.veri_oil_prod_mon,
               v.trans_loss,
               v.accept_light_hyd_mon
          from PC_PROD_VERI_MON v
         where v.year_mon = ?
             AND v.driving_type_code='000') nn  
        where mm.Entity_ID = nn.Entity_ID(+)
           AND mm.entity_type=nn.entity_type(+)
        ORDER BY mm.disp_seq  " ;
            // OleDb binds ? markers by position, not by name, so this order must match the SQL:
            // the month for the gross-volume function, the unit id for the three entity branches,
            // then the month for the verified rows.
            OleDbParameter[] prams = new OleDbParameter[] {
                new OleDbParameter("ny1",yearmonCondition),
                new OleDbParameter("dwdm1",org_ID ?? ""),
                new OleDbParameter("dwdm2",org_ID ?? ""),
                new OleDbParameter("dwdm3",org_ID ?? ""),
                new OleDbParameter("ny2",yearmonCondition) };
			dt = DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,SqlStr,prams) ;
			PcProVerifyGrid.DataSource = dt ;
			PcProVerifyGrid.DataBind() ;
			// The dropdowns can change on a later postback without a rebind; this copy keeps the
			// month the shown rows belong to.
			ViewState["YearMon"] = yearmonCondition;
		}

		/// <summary>
		/// Reports whether the first column of the first row, as text, is anything other than "0";
		/// a query with no rows gives false. A query error is rethrown as a plain Exception
		/// carrying only the message, and the connection is closed in every case.
		/// </summary>
		protected static bool ExeSqlExist(string SqlStr) 
		{
			OleDbConnection thisConnection = new OleDbConnection(OPC.Utility.Config.EDMConnStr);
			OleDbCommand thisCommand = new OleDbCommand(SqlStr, thisConnection);
			try 
			{
				thisConnection.Open();
				OleDbDataReader thisDataReader = thisCommand.ExecuteReader();
				if (thisDataReader.HasRows)
				{   
					thisDataReader.Read();
					string CurStr = thisDataReader.GetValue(0).ToString();
					if (CurStr !=@"0")
						return true;
					else
						return false;
				}
				return false;
			}
			catch(Exception e)
			{
				throw new Exception(e.Message);
			}
			finally
			{
				thisCommand.Dispose();
				thisConnection.Close();
			}   
		}

		/// <summary>
		/// Joins the trimmed year and month texts, so the month item text must be two digits for
		/// the title substrings in Page_Load to work.
		/// </summary>
		private void BuildSearchCondition() //生成查询条件字符串
		{
			//查找指定年月日期的数据行
			yearmonCondition = DLYear.SelectedItem.Text.Trim()+DLMon.SelectedItem.Text.Trim();

		}
		//日期条件变化后 自动查询符合时间条件的数据
		private void DLMon_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Changing the month rebinds at once; no handler is wired for DLYear, so a year change
			// shows only after a later rebind.
			BindGridData() ;
		}

		//数据库增加操作
		private void BtAdd_Click(object sender, System.EventArgs e)
		{
			// A month picked in the dropdowns but not yet bound is therefore not the month that
			// gets saved.
			yearmonCondition = (string)ViewState["YearMon"];		//the month the grid shows

			System.Collections.ArrayList ArrList = new System.Collections.ArrayList();

			string SqlStr = "" ;
			// Running totals of the verified oil and hydrocarbon entered on all rows, compared
			// below with the unit's allocated totals.
			double curTotolProd = 0 ;
			double curTotolHyd = 0 ;
			double cruProd = 0 ;
			double cruHyd = 0 ;
			//遍历gfData中的数据进行检验
			foreach(DataGridItem thisItem in PcProVerifyGrid.Items)
			{
				cruProd = 0 ;
				cruHyd = 0 ;
				string strIndex = thisItem.Cells[0].Text.Trim() ;
				
                // Empty boxes are allowed and count as zero; any non-empty value must parse and
                // lie in 0..10000000, or the save stops before anything is written.
                if (((TextBox)thisItem.FindControl("tbVerifyPro")).Text.Length>0) //核实月产油
				{
					try
					{
						cruProd = System.Convert.ToDouble(((TextBox)thisItem.FindControl("tbVerifyPro")).Text) ;
						if (cruProd<0||cruProd>10000000)
						{
							// Cells[0] holds the sequence number set in
							// PcProVerifyGrid_ItemDataBound, so the message names the row number
							// the user sees.
							ShowErrorMessage(thisItem.Cells[0].Text,"核实月产油",1);
							return ;
						}
						else
							curTotolProd = curTotolProd + cruProd ;
					}
					catch
					{
						ShowErrorMessage(thisItem.Cells[0].Text,"核实月产油",2) ;
						return ;
					}
				}
				if (((TextBox)thisItem.FindControl("tbVerifyHyd")).Text.Length>0) //核实月产烃
				{
					try
					{
						cruHyd = System.Convert.ToDouble(((TextBox)thisItem.FindControl("tbVerifyHyd")).Text) ;
						if (cruHyd<0||cruHyd>10000000)
						{
							ShowErrorMessage(thisItem.Cells[0].Text,"核实月产烃",1);
							return ;
						}
						else
							curTotolHyd = curTotolHyd + cruHyd ;
					}
					catch
					{
						ShowErrorMessage(thisItem.Cells[0].Text,"核实月产烃",2) ;
						return ;
					}
				}
			}

			string dtTime = yearmonCondition ;
			//对分配核实产油量和输入核实产油量合计做是否相等验证，如不相等则返回
			//由于界面设计问题，当月的数据只存储在PC_VERIFY_PROD_TEN_DAYS表中mark='3'的数据，故从该表中查出性质分配核实产油量信息
			SqlStr=@"select a.veri_oil_prod,a.accept_light_hyd                                
                                from PC_VERIFY_PROD_TEN_DAYS a
                                              where a.entity_id = ?
                                  and a.entity_type = '1'
                                                     and a.mark = '3'
                                                            and to_char(a.effective_date,'yyyymm') = ?               "; 
			// Allocated verified oil and light hydrocarbon for the user's unit itself (entity_type
			// '1', mark '3'), matched on effective_date formatted as yyyymm against the month key.
			OleDbDataReader dr =OPC.Utility.DBAccess.ExecuteReader(Config.EDMConnStr,CommandType.Text,SqlStr,
				new OleDbParameter[] { new OleDbParameter("entity_id",org_ID ?? ""), new OleDbParameter("year_mon",dtTime) });
			
            double totaldr1=0;
            double totaldr2=0;
            // The totals check runs only when an allocation row exists; without one the entered
            // values are saved unchecked.
            if(dr.HasRows)
			{
				dr.Read();
				totaldr1=System.Convert.ToDouble(dr.GetValue(0));
                totaldr2=System.Convert.ToDouble(dr.GetValue(1));
				        // Totals must match within 0.00001: allocated 120.5 against rows of 100
				        // and 20 differs by 0.5, so the label shows the oil mismatch and saving
				        // stops. Each mismatching figure gets its own line, joined by <br>.
				        if(Math.Abs(totaldr1-curTotolProd)>0.00001||Math.Abs(totaldr2-curTotolHyd)>0.00001)
				        {
					        lblErrorInfo.Visible=true;
					        lblErrorInfo.Text="";
					        if(Math.Abs(totaldr1-curTotolProd)>0.00001)
						          lblErrorInfo.Text="分配核实产油量为:"+totaldr1.ToString()+",录入核实产油量合计为:"+curTotolProd.ToString()  ;
					        if(Math.Abs(totaldr2-curTotolHyd)>0.00001)
						          if(lblErrorInfo.Text=="")
							            lblErrorInfo.Text="分配核实产烃为:"+totaldr2.ToString()+",录入核实产烃合计为:"+curTotolHyd.ToString() ;
						          else
							            lblErrorInfo.Text+="<br>分配核实产烃为:"+totaldr2.ToString()+",录入核实产烃合计为:"+curTotolHyd.ToString()  ;
				            if(lblErrorInfo.Text!="")
                                lblErrorInfo.Text=lblErrorInfo.Text+"<br>数值不符,不能保存！";
				              // Closed before this early return so the reader from ExecuteReader
				              // is not left open.
				              dr.Close() ;
				              return ;
				    }
                    else
                        lblErrorInfo.Visible=false;
			}
			
			dr.Close() ;

			//遍历gfData中的数据，写入采油数据表
			foreach(DataGridItem thisItem in PcProVerifyGrid.Items)
			{
				OPC.Entity.ProVerify thisProVerify = new OPC.Entity.ProVerify();
                thisProVerify.ENTITY_ID=((Label)thisItem.FindControl("lbEntityId")).Text;
                thisProVerify.ENTITY_NAME=((Label)thisItem.FindControl("lbEntityName")).Text;
                thisProVerify.ENTITY_TYPE=((Label)thisItem.FindControl("lbEntityType")).Text;
				thisProVerify.OIL_PROD_MON=((Label)thisItem.FindControl("lbWellPro")).Text ; 
				thisProVerify.OIL_PROD_MON=((Label)thisItem.FindControl("lbWellPro")).Text ;
				thisProVerify.PRO_VERIFY=((TextBox)thisItem.FindControl("tbVerifyPro")).Text ;
				thisProVerify.PRO_VERIFYHYD=((TextBox)thisItem.FindControl("tbVerifyHyd")).Text ;
				// Blank entries are stored as "0".
				if (thisProVerify.PRO_VERIFY.Length==0)
					thisProVerify.PRO_VERIFY = "0";
                if (thisProVerify.PRO_VERIFYHYD.Length==0)
                    thisProVerify.PRO_VERIFYHYD = "0";

				try
				{
					// Oil text is parsed again and rewritten with double.ToString, with an upper
					// bound of 100000000 here, while the hydrocarbon text is passed on as entered.
					double cru = double.Parse(thisProVerify.PRO_VERIFY);
					if (cru<0||cru>100000000)
					{
						OPC.Utility.MessageBox.Show("核实产量输入有误");
						return ;
					}
					thisProVerify.PRO_VERIFY = cru.ToString();
					// Transport loss is sent as 0; repl_calc_trans_loss is run for the month after
					// the write.
					thisProVerify.TRANS_LOSS = 0;
					thisProVerify.YEAR_MON = yearmonCondition;

					// Rows are only collected here; nothing is written until every row has passed,
					// so a failure on a later row discards those already added.
					ArrList.Add(thisProVerify) ;
				}
				catch
				{
					
					OPC.Utility.MessageBox.Show("核实产量输入有误");
					return ;
				}
			}  
         
			if(ArrList.Count > 0) 
			{
				OPC.Entity.ProVerifyBBL.UpdateProVerifyCurList(ArrList);
			}

			//执行单位产量转换过程
			{
				// Calls repl_calc_trans_loss with the month and an in/out row-count parameter; the
				// returned count is not read.
				OleDbParameter[] prams = new OleDbParameter[2];
				for (int j=0;j<2;j++)
					prams[j] = new OleDbParameter();
				prams[0].ParameterName = "v_year_mon";
				prams[0].Size = 1000;
				prams[0].OleDbType = OleDbType.VarChar;
				prams[0].Value = yearmonCondition;
				prams[1].ParameterName = "n_updated_rows";
				prams[1].Direction = ParameterDirection.InputOutput;
				prams[1].OleDbType = OleDbType.VarNumeric;
				prams[1].Value = 0;
				OPC.Utility.DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.StoredProcedure,"repl_calc_trans_loss",prams);

			}
			// Reloads the grid from the database after the write and the procedure.
			BindGridData();

		}

		/// <summary>
		/// Flag 1 selects the range message and any other value the number-format message; rownum
		/// is the displayed row number.
		/// </summary>
		private void ShowErrorMessage(string rownum,string column,int flag)
		{
			if (flag==1)
			{
				OPC.Utility.MessageBox.Show("第"+rownum+"行 "+column+" 数据超出允许的范围!\n输入的数值应大于0且小于10000000!");
			}
			else
			{
				OPC.Utility.MessageBox.Show("第"+rownum+"行 "+column+" 数据格式错误!\n只允许输入数字。");
			}
		}

		//数据库删除操作
		private void btDelete_Click(object sender, System.EventArgs e)
		{
            // Nothing is deleted unless txtConfirmResult holds exactly "OK" after trimming.
            if (txtConfirmResult.Text.Trim() != "OK") return;

			this.lblErrorInfo.Visible=false;
			yearmonCondition = (string)ViewState["YearMon"];		//the month the grid shows

			System.Collections.ArrayList ArrList = new System.Collections.ArrayList();
            
			// Every row on the current grid page is sent for deletion, whether or not its boxes
			// are filled.
			foreach(DataGridItem thisItem in PcProVerifyGrid.Items)
			{
				OPC.Entity.ProVerify thisProVerify = new OPC.Entity.ProVerify();

				thisProVerify.ENTITY_ID = ((Label)thisItem.FindControl("lbEntityId")).Text;
				thisProVerify.ENTITY_NAME = ((Label)thisItem.FindControl("lbEntityName")).Text;
				thisProVerify.ENTITY_TYPE = ((Label)thisItem.FindControl("lbEntityType")).Text;
				thisProVerify.PRO_VERIFY = ((TextBox)thisItem.FindControl("tbVerifyPro")).Text;
				thisProVerify.OIL_PROD_MON = ((Label)thisItem.FindControl("lbWellPro")).Text ; 

				thisProVerify.YEAR_MON = yearmonCondition;
				ArrList.Add(thisProVerify) ;
			}

			if(ArrList.Count > 0) 
			{
                OPC.Entity.ProVerifyBBL.DeleteProVerifyCurList(ArrList);
			}
			BindGridData();
		}

		//数据库查询操作
		private void btQuery_Click(object sender, System.EventArgs e)
		{
			//查找指定条件的数据行
			lblErrorInfo.Visible=false;
			BindGridData();
		}
		
		private void btDelete_PreRender(object sender, System.EventArgs e)
		{

            // The onclick handler returns PopupConfirm's result, so a false answer stops the
            // browser from submitting the delete.
            btDelete.Attributes.Add("onclick", "return PopupConfirm('确实要删除当前数据吗？');");
		}

		//表格页变化
		private void PcProVerifyGrid_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
		{
			//绑定第e.NewPageIndex页的数据
			PcProVerifyGrid.CurrentPageIndex = e.NewPageIndex;
			BindGridData();
		}

        private void PcProVerifyGrid_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
        {
            //设置序号自动增1
            try
            {
                if (e.Item.ItemIndex != -1)
                {
                    // Numbers rows across pages assuming 20 per page: page index 1 and item index
                    // 3 give 1*20+3+1 = 24. Header and footer items have ItemIndex -1 and keep
                    // their text.
                    e.Item.Cells[0].Text = Convert.ToString((PcProVerifyGrid.CurrentPageIndex * 20 + e.Item.ItemIndex) + 1);
                  
              }
          }
          
         catch(Exception exp)

         {
              // Errors while numbering go to AppFun.ErrorMsgTrans instead of failing the bind.
              AppFun.ErrorMsgTrans(exp.Message,null);

           }
       }


       /// <summary>
       /// Runs repl_well_prod_veri_mon for the selected month and reports success or failure in a
       /// message box; the two output row counts are not read.
       /// </summary>
       private void btnWellPro_Click(object sender, System.EventArgs e)
        {
            // The month part comes from DLMon.SelectedValue, whereas BuildSearchCondition uses the
            // item text, and the dropdowns rather than ViewState decide the month.
            string year_mon=DLYear.SelectedItem.Text.ToString()+DLMon.SelectedValue.Trim();

            OleDbParameter[] prams = new OleDbParameter[3];
            for(int i=0;i<3;i++)
                prams[i] = new OleDbParameter();
            prams[0].ParameterName = "select_month";
            prams[0].OleDbType = OleDbType.VarChar;
            prams[0].Value = year_mon;
            prams[1].ParameterName = "success_inserted_rows"; 
            prams[1].Direction = ParameterDirection.Output;
            prams[1].Size=9;
            prams[1].Value = 0;
            prams[2].ParameterName = "all_effected_rows"; 
            prams[2].Direction = ParameterDirection.Output;
            prams[2].Size=9;
            prams[2].Value =0;
         
            try
            {
            // Any exception is caught and replaced by a failure message without detail.
            DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.StoredProcedure,"repl_well_prod_veri_mon",prams);
            MessageBox.Show("存储过程执行成功");
            }
            catch
            {
                MessageBox.Show("存储过程执行出错");
            }
       }
        
        //生成新井核实数
        private void btnNewWellMon_Click(object sender, System.EventArgs e)
        {
            // Same pattern as btnWellPro_Click, calling repl_new_well_prod_mon_unit with string
            // output parameters of size 5000.
            string year_mon=DLYear.SelectedItem.Text.ToString()+DLMon.SelectedValue.Trim();

            OleDbParameter[] prams = new OleDbParameter[3];
            for(int i=0;i<3;i++)
                prams[i] = new OleDbParameter();
            prams[0].ParameterName = "select_month";
            prams[0].OleDbType = OleDbType.VarChar;
            prams[0].Value = year_mon;
            prams[1].ParameterName = "success_inserted_rows"; 
            prams[1].Direction = ParameterDirection.Output;
            prams[1].Size=5000;
            prams[1].Value = " ";
            prams[2].ParameterName = "all_effected_rows"; 
            prams[2].Direction = ParameterDirection.Output;
            prams[2].Size=5000;
            prams[2].Value =" ";
         
            try
            {
            DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.StoredProcedure,"repl_new_well_prod_mon_unit",prams);
            MessageBox.Show("存储过程执行成功");
            }
            catch
            {
                MessageBox.Show("存储过程执行出错");
            }
       }

        //核实生产方式产量
        private void btnProMethodMon_Click(object sender, System.EventArgs e)
        {
            // Same pattern again, calling repl_pro_method_unint; its outputs are also left unread.
            string year_mon=DLYear.SelectedItem.Text.ToString()+DLMon.SelectedValue.Trim();
            
            OleDbParameter[] prams = new OleDbParameter[3];
            for(int i=0;i<3;i++)
                prams[i] = new OleDbParameter();
            prams[0].ParameterName = "select_month";
            prams[0].OleDbType = OleDbType.VarChar;
            prams[0].Value = year_mon;
            prams[1].ParameterName = "success_inserted_rows"; 
            prams[1].Direction = ParameterDirection.Output;
            prams[1].Size=5000;
            prams[1].Value =0;
            prams[2].ParameterName = "all_effected_rows"; 
            prams[2].Direction = ParameterDirection.Output;
            prams[2].Size=5000;
            prams[2].Value =0;
            
            try
            {
            DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.StoredProcedure,"repl_pro_method_unint",prams);
            MessageBox.Show("存储过程执行成功");
            }
            catch
            {
                MessageBox.Show("存储过程执行出错");
            }
        }

    
	}               


}
