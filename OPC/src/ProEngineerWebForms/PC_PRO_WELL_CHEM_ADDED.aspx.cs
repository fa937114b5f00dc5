/*
 * Records and edits chemical paraffin-prevention entries for production wells. Each entry is a
 * pair of rows sharing well ID, wellbore ID and job ID: one row in PC_PRO_WELL_MAINTAIN and one in
 * PC_PRO_WELL_CHEM_ADDED. On first load the page fills the year, month and organization lists,
 * loads that organization's wells into ddlWellID, and calls BindData to show the chosen month's
 * entries in the paged grid. Clicking a well name in the grid copies that row into the edit
 * fields; Save and Delete then act on the key held in ddlWellID, txtWellboreID and txtJobID. Every
 * change ends with BindData.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
using OPC.Utility;

namespace OPC.ProEngineerWebForms
{
	/// <summary>
	/// 采出井化学防蜡数据录入及修改
	/// </summary>
	public class PC_PRO_WELL_CHEM_ADDED : IPage
	{
		/// <summary>
		/// BindData and dg_ItemDataBound both assume the grid shows this many rows per page, for
		/// page stepping and row numbering.
		/// </summary>
		private const int PAGEROW = 10;				// dg每页显示的记录条数
		/// <summary>
		/// Holds a comma-separated list of quoted IDs that Page_Load splices into the IN (...)
		/// clause of the organization query.
		/// </summary>
		private string orgids ="";					// 用户管理区块ID列表
		/// <summary>
		/// Filled by ddlOrg_SelectedIndexChanged and bound to ddlWellID, which the grid handlers
		/// later search by well name.
		/// </summary>
		protected System.Data.DataTable dtWellCommonName;

		private void Page_Load(object sender, System.EventArgs e)
		{			
			// This is read on every request, postbacks included, before any branch uses it.
			orgids = OrgIDs;  // 得到用户管理区块ID列表
			if (this.Request.Url.IsLoopback && System.Diagnostics.Debugger.IsAttached)
			{  // 用于VS .Net 调试 
				orgids = "'rCTg4LVshT','tE4nHmxrmM','GQbCEZnjP7'" ;  //禁止每次调试输入密码
			}
			try
			{
				if (!this.IsPostBack)  // 第一次打开窗口时
				{	
					int iStartYear = 0, iCurrentYear = DateTime.Now.Year;
					// MIN over every row gives the earliest year as a four-character string, or
					// NULL when the table is empty; iStartYear then stays 0.
					string strQuery = "select min(to_char(event_date,'yyyy')) from PC_PRO_WELL_MAINTAIN";
					OleDbDataReader myReader = DBAccess.ExecuteReader(Config.EDMConnStr, CommandType.Text, strQuery);
					while (myReader.Read())
					{
						if(!myReader.IsDBNull(0))
						{
							iStartYear = Convert.ToInt16(myReader.GetString(0));
						}
					}
					myReader.Close();
					// Years are listed newest first, e.g. earliest 2015 in year 2018 gives 2018,
					// 2017, 2016, 2015; an empty table gives only the current and previous year.
					if(iStartYear != 0){//数据库表中有数据时
						for(int i = iCurrentYear; i>=iStartYear; i--){
							ListItem yearItem = new ListItem(i.ToString(),i.ToString());
							ddlYear.Items.Add(yearItem);
						}
					}
					else{
						for(int i = iCurrentYear; i>=iCurrentYear-1; i--){
							ListItem yearItem = new ListItem(i.ToString(),i.ToString());
							ddlYear.Items.Add(yearItem);
						}
					}				
					ddlYear.SelectedValue = iCurrentYear.ToString();
					// This assumes ddlMon holds twelve items in calendar order starting with
					// January.
					ddlMon.SelectedIndex = DateTime.Now.Month-1;

					// 绑定机构
					strQuery = "SELECT ORG_ID,ORG_NAME FROM PC_ORGANIZATION WHERE ORG_ID IN ("+ orgids +") Order by report_sequ_num";
					myReader = DBAccess.ExecuteReader(Config.EDMConnStr, CommandType.Text, strQuery);
					while (myReader.Read())
					{
						ListItem itemOrg = new ListItem(myReader.GetString(1),myReader.GetString(0));
						ddlOrg.Items.Add(itemOrg);
					}
					myReader.Close();
					
					// The handler is called directly with null arguments, which it never reads, so
					// the first organization's wells are loaded before the grid is bound.
					ddlOrg_SelectedIndexChanged(null,null);
					
					BindData();
				}
			}
			catch(Exception eLoad)
			{
				// 记录出错信息到日志文件
				AppFun.ErrorMsgTrans(eLoad.Message);
			}
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.ddlOrg.SelectedIndexChanged += new System.EventHandler(this.ddlOrg_SelectedIndexChanged);
			this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
			this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
			this.txtEventDate.PreRender += new System.EventHandler(this.txtEventDate_PreRender);
			this.dg.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dg_ItemCommand);
			this.dg.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.dg_PageIndexChanged);
			this.dg.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dg_CancelCommand);
			this.dg.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dg_EditCommand);
			this.dg.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dg_DeleteCommand);
			this.dg.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dg_ItemDataBound);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
		
		#region Web 窗体设计器生成的控件定义

		/// <summary>
		/// dg 控件。
		/// </summary>
		protected System.Web.UI.WebControls.DataGrid dg;
			

		/// <summary>
		/// txtRemarks 控件。
		/// </summary>
		protected System.Web.UI.WebControls.TextBox txtRemarks;

		/// <summary>
		/// Label13 控件。
		/// </summary>
		protected System.Web.UI.WebControls.Label Label13;

		/// <summary>
		/// txtEventDate 控件。
		/// </summary>
		protected System.Web.UI.WebControls.TextBox txtEventDate;

		/// <summary>
		/// Label4 控件。
		/// </summary>
		protected System.Web.UI.WebControls.Label Label4;

		/// <summary>
		/// txtChemAgentUseAmou 控件。
		/// </summary>
		protected System.Web.UI.WebControls.TextBox txtChemAgentUseAmou;

		/// <summary>
		/// Label11 控件。
		/// </summary>
		protected System.Web.UI.WebControls.Label Label11;

		/// <summary>
		/// txtParaffinStimType 控件。
		/// </summary>
		protected System.Web.UI.WebControls.TextBox txtParaffinStimType;

		/// <summary>
		/// txtHeatWashWorkflowOrNot 控件。
		/// </summary>
		protected System.Web.UI.WebControls.TextBox txtHeatWashWorkflowOrNot;

		/// <summary>
		/// Label3 控件。
		/// </summary>
		protected System.Web.UI.WebControls.Label Label3;

		/// <summary>
		/// txtChemAgentConcen 控件。
		/// </summary>
		protected System.Web.UI.WebControls.TextBox txtChemAgentConcen;

		/// <summary>
		/// Label7 控件。
		/// </summary>
		protected System.Web.UI.WebControls.Label Label7;

		/// <summary>
		/// txtJobID 控件。
		/// </summary>
		protected System.Web.UI.WebControls.TextBox txtJobID;

		/// <summary>
		/// txtParaffinRemovalCycle 控件。
		/// </summary>
		protected System.Web.UI.WebControls.TextBox txtParaffinRemovalCycle;

		/// <summary>
		/// Label2 控件。
		/// </summary>
		protected System.Web.UI.WebControls.Label Label2;

		/// <summary>
		/// txtChemAgentName 控件。
		/// </summary>
		protected System.Web.UI.WebControls.TextBox txtChemAgentName;

		/// <summary>
		/// Label5 控件。
		/// </summary>
		protected System.Web.UI.WebControls.Label Label5;

		/// <summary>
		/// txtWellboreID 控件。
		/// </summary>
		protected System.Web.UI.WebControls.TextBox txtWellboreID;

		/// <summary>
		/// ddlWellID 控件。
		/// </summary>
		protected System.Web.UI.WebControls.DropDownList ddlWellID;

		/// <summary>
		/// Label1 控件。
		/// </summary>
		protected System.Web.UI.WebControls.Label Label1;

		/// <summary>
		/// btnDel 控件。
		/// </summary>
		protected System.Web.UI.WebControls.Button btnDel;

		/// <summary>
		/// btnSave 控件。
		/// </summary>
		protected System.Web.UI.WebControls.Button btnSave;

		/// <summary>
		/// btnInsert 控件。
		/// </summary>
		protected System.Web.UI.WebControls.Button btnInsert;

		/// <summary>
		/// btnQuery 控件。
		/// </summary>
		protected System.Web.UI.WebControls.Button btnQuery;

		/// <summary>
		/// ddlMon 控件。
		/// </summary>
		protected System.Web.UI.WebControls.DropDownList ddlMon;

		/// <summary>
		/// ddlYear 控件。
		/// </summary>
		protected System.Web.UI.WebControls.DropDownList ddlYear;

		/// <summary>
		/// ddlOrg 控件。
		/// </summary>
		protected System.Web.UI.WebControls.DropDownList ddlOrg;

		/// <summary>
		/// lblHead 控件。
		/// </summary>
		protected System.Web.UI.WebControls.Label lblHead;

		/// <summary>
		/// dt 对象变量。
		/// </summary>
		protected System.Data.DataTable dt;

		#endregion

		#region "自定义过程"
		/// <summary>
		/// BindData：用户获取查询信息并绑定值dg控件中
		/// </summary>
		private void BindData()
		{
			// The year and month values are concatenated to match to_char(event_date,'yyyymm'),
			// e.g. "2018" + "03" = "201803"; rows match only if month values are two-digit.
			string strYearMon = ddlYear.SelectedValue + ddlMon.SelectedValue;  // 得到年月
			try
			{
				// Insert is enabled only when the current year and month are being viewed, the
				// same rule btnInsert_Click checks against the date field.
				if (ddlYear.SelectedValue == DateTime.Now.Year.ToString() && ddlMon.SelectedIndex == DateTime.Now.Month - 1){
					btnInsert.Enabled = true;
				}
				else{
					btnInsert.Enabled = false;
				}

				// With no organizations, SelectedItem would be null, so the heading is left
				// unchanged.
				if (ddlOrg.Items.Count > 0)
					lblHead.Text = ddlYear.SelectedValue + "年" + ddlMon.SelectedValue + "月" 
						+ ddlOrg.SelectedItem.Text + "采出井化学防蜡数据录入";

				// 改查找方法，用管理关系查井头
				string strQuery = "select a.WELL_ID ,NVL(c.well_common_name,WELL_DESC) well_common_name ,a.WELLBORE_ID ,a.JOB_ID ,a.PARAFFIN_STIM_TYPE ,to_char(a.EVENT_DATE,'yyyy-mm-dd') EVENT_DATE ,a.PARAFFIN_REMOVAL_CYCLE ,a.HAVING_HOT_WASH_LINE ,b.CHEM_AGENT_NAME ,b.CHEM_AGENT_CONCEN ,b.CHEM_AGENT_USE_AMOU ,b.REMARKS from PC_PRO_WELL_MAINTAIN a,PC_PRO_WELL_CHEM_ADDED b,cd_well_source c where a.well_id = c.well_id and a.well_id = b.well_id and c.org_id in (?) and to_char(a.event_date,'yyyymm') = ? and a.job_id = b.job_id order by c.well_common_name ";
				// OLE DB placeholders are positional, so the parameter array order, not the names,
				// must follow the '?' order in the SQL. An entry appears only when both tables
				// hold a row with the same well_id and job_id.
				dt = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strQuery, new OleDbParameter[] {
					new OleDbParameter("org_id", ddlOrg.SelectedValue),
					new OleDbParameter("year_mon", strYearMon) });

				dg.DataSource=dt;
				// After rows shrink, an empty last page is avoided, e.g. 21 rows on page index 2,
				// delete one: 2*10 >= 20, so the grid steps back to index 1. It steps back one
				// page at most.
				if(dg.CurrentPageIndex > 0 && dg.CurrentPageIndex * PAGEROW >= dt.Rows.Count)
				{
					dg.CurrentPageIndex -= 1;
				}
				else if(dg.PageCount == 0)
				{
					dg.CurrentPageIndex = 0;
				}
				dg.DataBind();
			}
			catch(Exception eBind)
			{
				// 记录出错信息到日志文件
				AppFun.ErrorMsgTrans(eBind.Message);
			}
		}
		#endregion

		#region 事件
		/// <summary>
		/// 查询 单击事件：参数未处理
		/// </summary>
		private void btnQuery_Click(object sender, System.EventArgs e)
		{
			// This starts from the first page because the new result set may have fewer pages than
			// the old one.
			dg.CurrentPageIndex = 0;
			this.BindData();
			// The edit fields are cleared so a key copied from the previous result cannot be saved
			// or deleted against the new selection.
			ddlWellID.SelectedIndex = 0;
			txtWellboreID.Text = "";
			txtJobID.Text = "";
			txtParaffinStimType.Text = "";
			txtParaffinRemovalCycle.Text = "";
			txtHeatWashWorkflowOrNot.Text = "";
			txtEventDate.Text = "";
			txtChemAgentName.Text = "";
			txtChemAgentConcen.Text = "";
			txtChemAgentUseAmou.Text = "";
			txtRemarks.Text = "";
		}

		/// <summary>
		/// DataGrid的ItemDataBound单击事件
		/// </summary>
		private void dg_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			// Header and footer items have ItemIndex -1 and are skipped; e.g. page index 2, item 3
			// shows 2*10+3+1 = 24.
			if (e.Item.ItemIndex != -1)     // DataGrid 列表项编号从0开始
			{  // 每页显示10条记录, 从1开始连续编号
				e.Item.Cells[0].Text = Convert.ToString(dg.CurrentPageIndex * PAGEROW + e.Item.ItemIndex + 1);	
			}
		}

		/// <summary>
		/// 机构单反事件：绑定机构相应的管理井
		/// </summary>
		private void ddlOrg_SelectedIndexChanged(object sender, System.EventArgs e)
		{ 
		    try
			{
				// Only wells of the selected organization whose well_purpose starts with '1' are
				// listed, sorted by display name.
				string strQuery = "select well_id,NVL(well_common_name,WELL_DESC) well_common_name from cd_well_source where org_id = ? and well_purpose like '1%' order by well_common_name";     // 取得井ID
				dtWellCommonName = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strQuery, new OleDbParameter[] {
					new OleDbParameter("org_id", ddlOrg.SelectedValue) });
            
				// The list shows the display name but yields well_id as its value, which Insert,
				// Save and Delete use as the key.
				ddlWellID.DataTextField = "well_common_name";
				ddlWellID.DataValueField = "well_id";
				ddlWellID.DataSource = dtWellCommonName;
				ddlWellID.DataBind();
			}
			catch(Exception ee)
			{
				// 记录出错信息到日志文件
				AppFun.ErrorMsgTrans(ee.Message);
			}
		}
		private void dg_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// Edit mode only changes how the grid renders; dg_DeleteCommand checks it to block
			// deletion.
			dg.EditItemIndex = e.Item.ItemIndex;
			BindData();
		}

		private void dg_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			dg.EditItemIndex  = -1; // 取消编辑模式
			BindData();
		}
		/// <summary>
		/// dg_DeleteCommand：dg控件的DeleteCommand事件处理句柄
		/// </summary>
		private void dg_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{	
			// Deletion is refused while any row is in edit mode, and nothing is removed in that
			// case.
			if (this.dg.EditItemIndex != -1)    // 表格处于编辑状态是不能删除
			{
				MessageBox.Show("有数据行处于编辑状态，不能删除！");
				return;
			}
			try
			{
				// 获取表中列的信息
				String strWellID = ddlWellID.Items.FindByText(((LinkButton)e.Item.FindControl("lbtnWellCommonName")).Text.Trim()).Value;
				// Cell indexes 2 (wellbore) and 3 (job) must stay in step with the grid layout;
				// dg_ItemCommand reads the same cells.
				String strJobID = e.Item.Cells[3].Text.Trim();
				String strWellboreID = e.Item.Cells[2].Text.Trim();
				// The chemical row is deleted before the maintenance row with the same key. If the
				// second statement throws, the first has already run and the exception is only
				// logged.
				String strDelete = "delete from PC_PRO_WELL_CHEM_ADDED where well_id = ? and wellbore_id = ? and job_id = ?";

				// 删除操作
				DBAccess.ExecuteNonQuery(Config.EDMConnStr, CommandType.Text, strDelete, new OleDbParameter[] {
					new OleDbParameter("well_id", strWellID),
					new OleDbParameter("wellbore_id", strWellboreID),
					new OleDbParameter("job_id", strJobID) });

				strDelete = "delete from PC_PRO_WELL_MAINTAIN where well_id = ? and wellbore_id = ? and job_id = ?";
				DBAccess.ExecuteNonQuery(Config.EDMConnStr, CommandType.Text, strDelete, new OleDbParameter[] {
					new OleDbParameter("well_id", strWellID),
					new OleDbParameter("wellbore_id", strWellboreID),
					new OleDbParameter("job_id", strJobID) });
				this.BindData();
			}
			catch(Exception eDelete)
			{
				// 记录出错信息到日志文件
				AppFun.ErrorMsgTrans(eDelete.Message);
			}
		}

		/// <summary>
		/// 新增 单击事件：参数未处理
		/// </summary>
		private void btnInsert_Click(object sender, System.EventArgs e)
		{
			string queryString = "";
			// This returns before any database call when the organization or the date is empty.
			if (ddlOrg.SelectedValue == "" || txtEventDate.Text.Trim() == "")
			{
				MessageBox.Show("井号和加药日期不能为空！");
				return;
			}

			// The current-month rule is applied only to 10-character text, e.g. "2018-03-15":
			// Substring(0,4) = "2018" and Substring(5,2) = "03" gives 3; other lengths skip the
			// check.
			if (txtEventDate.Text.Length == 10) {
				string year1 = txtEventDate.Text.Substring(0,4);
				int mon1 = Convert.ToInt16(txtEventDate.Text.Substring(5,2));
				if (year1 != DateTime.Now.Year.ToString() || mon1 != DateTime.Now.Month)
				{
					MessageBox.Show("只能新增本月数据！");
					return;
				}
			}
			
			try
			{
				// The first wellbore returned for the chosen well becomes the wellbore ID of both
				// new rows.
				queryString="select wellbore_id from cd_wellbore_t where well_id = ?";
				OleDbDataReader orderReader = DBAccess.ExecuteReader(Config.EDMConnStr, CommandType.Text, queryString, new OleDbParameter[] {
					new OleDbParameter("well_id", ddlWellID.SelectedValue) });
				string order;
				if (orderReader.HasRows)
				{
					orderReader.Read();
					order = orderReader.GetString(0);
				}
				else{
					MessageBox.Show("该井的井筒ID不存在，请先录入井筒信息！");
					return;
				}
				orderReader.Close();

				// A single key from the database function generate_key is used as the job ID for
				// both inserts, which is what links the two rows.
				queryString="select generate_key(10) from dual";
				string str = "";
				OleDbDataReader myReader = DBAccess.ExecuteReader(Config.EDMConnStr, CommandType.Text, queryString);
				if (myReader.HasRows)
				{
					myReader.Read();
					str = myReader.GetString(0);
				}
				myReader.Close();

				string wellId = ddlWellID.SelectedValue.Trim();
				string wellboreId = order;
				string jobId = str;
				// The stimulation type is always written as "1"; txtParaffinStimType is filled for
				// display but never read back.
				string paraffinStimType = "1";
				string paraffinRemovalCycle = txtParaffinRemovalCycle.Text.Trim();
				string havingHotWashLine = txtHeatWashWorkflowOrNot.Text.Trim();
				string eventDate = txtEventDate.Text.Trim();
				string chemAgentName = txtChemAgentName.Text.Trim();
				string chemAgentConcen = txtChemAgentConcen.Text.Trim();
				string chemAgentUseAmou = txtChemAgentUseAmou.Text.Trim();
				string remarks = txtRemarks.Text.Trim();
				
				// The maintenance row is written first, then the chemical row with the same key;
				// BindData's join shows the entry only once both exist.
				queryString = "insert into PC_PRO_WELL_MAINTAIN" +
					"(WELL_ID,WELLBORE_ID,JOB_ID,PARAFFIN_STIM_TYPE,EVENT_DATE,PARAFFIN_REMOVAL_CYCLE,HAVING_HOT_WASH_LINE,REMARKS)" +
					" values(?,?,?,?,to_date(?,'yyyy-mm-dd'),?,?,?)";

				DBAccess.ExecuteNonQuery(Config.EDMConnStr, CommandType.Text, queryString, new OleDbParameter[] {
					new OleDbParameter("WELL_ID", wellId),
					new OleDbParameter("WELLBORE_ID", wellboreId),
					new OleDbParameter("JOB_ID", jobId),
					new OleDbParameter("PARAFFIN_STIM_TYPE", paraffinStimType),
					new OleDbParameter("EVENT_DATE", eventDate),
					new OleDbParameter("PARAFFIN_REMOVAL_CYCLE", paraffinRemovalCycle),
					new OleDbParameter("HAVING_HOT_WASH_LINE", havingHotWashLine),
					new OleDbParameter("REMARKS", remarks) });

				queryString = "insert into PC_PRO_WELL_CHEM_ADDED" +
					"(WELL_ID,WELLBORE_ID,JOB_ID,CHEM_AGENT_NAME,CHEM_AGENT_CONCEN,CHEM_AGENT_USE_AMOU,REMARKS)" +
					" values(?,?,?,?,?,?,?)";

				DBAccess.ExecuteNonQuery(Config.EDMConnStr, CommandType.Text, queryString, new OleDbParameter[] {
					new OleDbParameter("WELL_ID", wellId),
					new OleDbParameter("WELLBORE_ID", wellboreId),
					new OleDbParameter("JOB_ID", jobId),
					new OleDbParameter("CHEM_AGENT_NAME", chemAgentName),
					new OleDbParameter("CHEM_AGENT_CONCEN", chemAgentConcen),
					new OleDbParameter("CHEM_AGENT_USE_AMOU", chemAgentUseAmou),
					new OleDbParameter("REMARKS", remarks) });
				
				this.BindData();
			}
			catch(Exception eQuery)
			{
				// 记录出错信息到日志文件
				AppFun.ErrorMsgTrans(eQuery.Message);
			}
		}
		/// <summary>
		/// On every render an onclick attribute is added that calls the client function
		/// showCalendar for this text box.
		/// </summary>
		private void txtEventDate_PreRender(object sender, System.EventArgs e)
		{
			((WebControl)sender).Attributes.Add("onclick", "showCalendar(this,this,'yyyymmdd','cn',0,1);");
		}

		private void dg_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			// A null argument resets to the first page, so the handler can be called directly
			// without event data.
			if(e != null)
			{
				dg.CurrentPageIndex = e.NewPageIndex;
			}
			else
			{
				dg.CurrentPageIndex = 0;
			}
			this.BindData();
		}

		private void dg_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			try
			{
				switch(e.CommandName)
				{
					case "WellCommonName":
						string strWellCommonName = ((LinkButton)e.Item.FindControl("lbtnWellCommonName")).Text.Trim();
						// The current item is deselected first because a DropDownList throws when
						// more than one item is selected at render.
						ddlWellID.SelectedItem.Selected = false;
						ddlWellID.Items.FindByText(strWellCommonName).Selected = true;
						// Hidden key columns come from cells 2 and 3; the editable values come
						// from named labels in the row's template columns.
						txtWellboreID.Text = e.Item.Cells[2].Text.Trim();
						txtJobID.Text = e.Item.Cells[3].Text.Trim();
						txtParaffinStimType.Text = e.Item.Cells[4].Text.Trim();
						txtParaffinRemovalCycle.Text = ((Label)e.Item.FindControl("lblParaffinRemovalCycle")).Text.Trim();
						txtHeatWashWorkflowOrNot.Text = ((Label)e.Item.FindControl("lblHeatWashWorkflowOrNot")).Text.Trim();
						txtEventDate.Text = ((Label)e.Item.FindControl("lblEventDate")).Text.Trim();
						txtChemAgentName.Text = ((Label)e.Item.FindControl("lblChemAgentName")).Text.Trim();
						txtChemAgentConcen.Text = ((Label)e.Item.FindControl("lblChemAgentConcen")).Text.Trim();
						txtChemAgentUseAmou.Text = ((Label)e.Item.FindControl("lblChemAgentUseAmou")).Text.Trim();
						txtRemarks.Text = ((Label)e.Item.FindControl("lblRemarks")).Text.Trim();
						break;
					default:
						break;
				}
			}
			catch(Exception ee)
			{
				// 记录出错信息到日志文件
				AppFun.ErrorMsgTrans(ee.Message);
			}
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			string queryString = "";
			if (ddlOrg.SelectedValue == "" || txtEventDate.Text.Trim() == "")
			{
				MessageBox.Show("井号和加药日期不能为空！");
				return;
			}

			if (txtEventDate.Text.Length == 10) {
				// Int32.Parse runs before the try block, so a non-numeric date of length 10 throws
				// without being logged here.
				int year1 = Int32.Parse(txtEventDate.Text.Substring(0,4));
				int mon1 = Int32.Parse(txtEventDate.Text.Substring(5,2));
				if (year1 != DateTime.Now.Year || mon1 != DateTime.Now.Month)
				{
					MessageBox.Show("只能修改本月数据！");
					return;
				}
			}

			try
			{
				string wellId = ddlWellID.SelectedValue.Trim();
				// The key comes from fields filled by dg_ItemCommand; if no row was picked, the
				// updates match nothing.
				string wellboreId = txtWellboreID.Text.Trim();
				string jobId = txtJobID.Text.Trim();
				string paraffinStimType = "1";
				string paraffinRemovalCycle = txtParaffinRemovalCycle.Text.Trim();
				string havingHotWashLine = txtHeatWashWorkflowOrNot.Text.Trim();
				string eventDate = txtEventDate.Text.Trim();
				string chemAgentName = txtChemAgentName.Text.Trim();
				string chemAgentConcen = txtChemAgentConcen.Text.Trim();
				string chemAgentUseAmou = txtChemAgentUseAmou.Text.Trim();
				string remarks = txtRemarks.Text.Trim();

				// Both tables are updated by the same three-part key, with the maintenance row
				// first and the chemical row second.
				queryString = "update PC_PRO_WELL_MAINTAIN set "
					+ "PARAFFIN_STIM_TYPE = ?,"
					+ "PARAFFIN_REMOVAL_CYCLE = ?,"
					+ "HAVING_HOT_WASH_LINE = ?,"
					+ "EVENT_DATE = to_date(?,'yyyy-mm-dd')," 
					+ "REMARKS = ? "
					+ "where WELL_ID = ? "
					+ "and WELLBORE_ID = ? "
					+ "and JOB_ID = ?";

				DBAccess.ExecuteNonQuery(Config.EDMConnStr, CommandType.Text, queryString, new OleDbParameter[] {
					new OleDbParameter("PARAFFIN_STIM_TYPE", paraffinStimType),
					new OleDbParameter("PARAFFIN_REMOVAL_CYCLE", paraffinRemovalCycle),
					new OleDbParameter("HAVING_HOT_WASH_LINE", havingHotWashLine),
					new OleDbParameter("EVENT_DATE", eventDate),
					new OleDbParameter("REMARKS", remarks),
					new OleDbParameter("WELL_ID", wellId),
					new OleDbParameter("WELLBORE_ID", wellboreId),
					new OleDbParameter("JOB_ID", jobId) });


				queryString = "update PC_PRO_WELL_CHEM_ADDED set "
					+ "CHEM_AGENT_NAME = ?,"
					+ "CHEM_AGENT_CONCEN = ?," 
					+ "CHEM_AGENT_USE_AMOU = ?," 
					+ "REMARKS = ? "
					+ "where WELL_ID = ? "
					+ "and WELLBORE_ID = ? "
					+ "and JOB_ID = ?";

				DBAccess.ExecuteNonQuery(Config.EDMConnStr, CommandType.Text, queryString, new OleDbParameter[] {
					new OleDbParameter("CHEM_AGENT_NAME", chemAgentName),
					new OleDbParameter("CHEM_AGENT_CONCEN", chemAgentConcen),
					new OleDbParameter("CHEM_AGENT_USE_AMOU", chemAgentUseAmou),
					new OleDbParameter("REMARKS", remarks),
					new OleDbParameter("WELL_ID", wellId),
					new OleDbParameter("WELLBORE_ID", wellboreId),
					new OleDbParameter("JOB_ID", jobId) });

				

				this.BindData();
			}
			catch(Exception eQuery)
			{
				// 记录出错信息到日志文件
				AppFun.ErrorMsgTrans(eQuery.Message);
			}
		}

		private void btnDel_Click(object sender, System.EventArgs e)
		{
			try
			{
				// This delete uses the key in the edit fields and, unlike dg_DeleteCommand, does
				// not check grid edit mode.
				string wellId = ddlWellID.SelectedValue;
				string wellboreId = txtWellboreID.Text;
				string jobId = txtJobID.Text;
				
				string queryString = "delete from PC_PRO_WELL_CHEM_ADDED where well_id = ? and wellbore_id = ? and job_id = ?";
				DBAccess.ExecuteNonQuery(Config.EDMConnStr, CommandType.Text, queryString, new OleDbParameter[] {
					new OleDbParameter("well_id", wellId),
					new OleDbParameter("wellbore_id", wellboreId),
					new OleDbParameter("job_id", jobId) });				

				queryString = "delete from PC_PRO_WELL_MAINTAIN where well_id = ? and wellbore_id = ? and job_id = ?";
				DBAccess.ExecuteNonQuery(Config.EDMConnStr, CommandType.Text, queryString, new OleDbParameter[] {
					new OleDbParameter("well_id", wellId),
					new OleDbParameter("wellbore_id", wellboreId),
					new OleDbParameter("job_id", jobId) });				


				// The fields are cleared after deletion so the removed key cannot be saved or
				// deleted again.
				ddlWellID.SelectedIndex = 0;
				txtWellboreID.Text = "";
				txtJobID.Text = "";
				txtParaffinStimType.Text = "";
				txtParaffinRemovalCycle.Text = "";
				txtHeatWashWorkflowOrNot.Text = "";
				txtEventDate.Text = "";
				txtChemAgentName.Text = "";
				txtChemAgentConcen.Text = "";
				txtChemAgentUseAmou.Text = "";
				txtRemarks.Text = "";

				this.BindData();
			}
			catch(Exception eDelete)
			{
				// 记录出错信息到日志文件
				AppFun.ErrorMsgTrans(eDelete.Message);
			}
		}
		#endregion
	}
}
