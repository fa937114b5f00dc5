/*
 * Lets a user list, add, change and delete the parameter-adjustment rows in
 * PC_SCREW_PARA_ADJUST_RECORD for the wells of one organization in one year and month. On the
 * first request Page_Load fills the year, month and organization lists, then the well list, then
 * the grid. BindData is the single refresh point: it rebuilds the header, enables the edit buttons
 * only for the current month, and reloads and rebinds the grid. Every handler that changes data or
 * paging calls it last. Clicking a row's well link copies that row into the text boxes, and Save
 * and Delete then find the row by the selected well plus the date text.
 */
namespace OPC.Forms
{
	using System;
	using System.Data;
	using System.Data.OleDb;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using OPC.RptWebForms;
	using OPC.AppCode;
	using OPC.Utility;
	using OPC.Entity;
	using TWSBLogic;
	
	/// <summary>
	///		ScrewParaAdjustRecord 的摘要说明。
	/// </summary>
	public class ScrewParaAdjustRecord : IPage
	{

		#region
		/// <summary>
		/// Rows per grid page. It is used to number rows and to decide when to step back a page, so
		/// it gives consistent results only while it equals the grid's page size.
		/// </summary>
		private const int PAGEROW = 10;
		protected System.Web.UI.WebControls.Button btnQuery;
		protected DataTable dt;
		protected DataTable dtWellCommonName;
        protected System.Web.UI.WebControls.DataGrid dg;
        protected System.Web.UI.WebControls.DropDownList ddlYear;
        protected System.Web.UI.WebControls.DropDownList ddlMon;
        protected System.Web.UI.WebControls.DropDownList ddlOrg;
		protected System.Web.UI.WebControls.DropDownList ddlWellID;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.Label Label6;
		protected System.Web.UI.WebControls.Label Label7;
		protected System.Web.UI.WebControls.Label Label8;
		protected System.Web.UI.WebControls.Label Label9;
		protected System.Web.UI.WebControls.Label Label10;
		protected System.Web.UI.WebControls.Label Label11;
		protected System.Web.UI.WebControls.Label Label12;
		protected System.Web.UI.WebControls.Label Label13;
		protected System.Web.UI.WebControls.Button btnInsert;
		protected System.Web.UI.WebControls.TextBox txtParaAdjDate;
		protected System.Web.UI.WebControls.TextBox txtPreAdjRotateSpeed;
		protected System.Web.UI.WebControls.TextBox txtPostAdjRotateSpeed;
		protected System.Web.UI.WebControls.TextBox txtPreAdjCurrent;
		protected System.Web.UI.WebControls.TextBox txtPostAdjCurrent;
		protected System.Web.UI.WebControls.TextBox txtDrivenWheelDiameter;
		protected System.Web.UI.WebControls.TextBox txtRotateDischarge;
		protected System.Web.UI.WebControls.TextBox txtPreAdjTheoDischarge;
		protected System.Web.UI.WebControls.TextBox txtPostAdjTheoDischarge;
		protected System.Web.UI.WebControls.TextBox txtTorque;
		protected System.Web.UI.WebControls.TextBox txtRemarks;
		protected System.Web.UI.WebControls.Button btnSave;
		protected System.Web.UI.WebControls.Button btnDel;
		protected System.Web.UI.WebControls.TextBox txtRotateBeltModel;
		protected System.Web.UI.WebControls.Label lblHead;
		#endregion

		#region 组织结构信息
		/// <summary>
		/// Comma-separated list of quoted organization IDs. It is reloaded from OrgIDs on every
		/// request and spliced as-is into the IN clause that fills the organization list.
		/// </summary>
		private string orgids = "";
		/// <summary>
		///数据采集人权限控制只显示自己管辖的隔离站的数据
		/// </summary>
		#endregion
		#region Web 窗体设计器生成的代码
		protected override void OnInit(EventArgs e)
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
            this.dt= new DataTable();
            ((System.ComponentModel.ISupportInitialize)(this.dt)).BeginInit();
            this.ddlOrg.SelectedIndexChanged += new System.EventHandler(this.ddlOrg_SelectedIndexChanged);
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
			this.txtParaAdjDate.PreRender += new EventHandler(this.txtParaAdjDate_PreRender);
			this.dg.PageIndexChanged+=new DataGridPageChangedEventHandler(this.dg_PageIndexChanged);
			this.dg.ItemCommand+=new DataGridCommandEventHandler(dg_ItemCommand);
			// 
			// dt
			// 
			this.dt.TableName = "dt";
			this.dg.CancelCommand+=new DataGridCommandEventHandler(dg_CancelCommand);
			this.dg.EditCommand+=new DataGridCommandEventHandler(dg_EditCommand);
			this.dg.ItemDataBound+=new DataGridItemEventHandler(dg_ItemDataBound);
			this.Load += new System.EventHandler(this.Page_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dt)).EndInit();

		}
		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
			orgids =OrgIDs;

			// When the request comes from the local machine with a debugger attached, a fixed ID
			// list replaces the account's list.
			if(this.Request.Url.IsLoopback && System.Diagnostics.Debugger.IsAttached)
			{
                orgids = "'rCTg4LVshT','tE4nHmxrmM','GQbCEZnjP7'";
			}
			try
			{
				if (!this.Page.IsPostBack) 
				{            
					#region 填充年月下拉菜单
					#region 年
					int iMinYear = 0;
					//查询数据库中最小年
					int iCurYear = System.DateTime.Now.Year;
					// Returns the earliest year as four-character text, or NULL when the table is
					// empty. Taking min over the strings gives the same result as over numbers
					// because every year has four digits.
					string sql = @"select min(to_char(para_adj_date,'yyyy')) from PC_SCREW_PARA_ADJUST_RECORD";
					System.Data.OleDb.OleDbDataReader dr = DBAccess.ExecuteReader(Config.EDMConnStr,CommandType.Text,sql);
					while(dr.Read())
					{
						if(!dr.IsDBNull(0))
						{
							// If the current year is Y and this yields Y-3, the loop below lists
							// Y, Y-1, Y-2, Y-3, newest first.
							iMinYear = System.Convert.ToInt16(dr.GetString(0));
						}
					}
					dr.Close();
					if(iMinYear !=0 )
					{
						for(int i=iCurYear;i>=iMinYear;i--)
						{
							ListItem liYear = new ListItem(i.ToString(),i.ToString());
							ddlYear.Items.Add(liYear);
						}
					}
					else
					{
						// With no stored rows the year list still offers the current and previous
						// years.
						for(int i=iCurYear;i>=iCurYear-1;i--)
						{
							ListItem liYear = new ListItem(i.ToString(),i.ToString());
							ddlYear.Items.Add(liYear);
						}
					}
					//当前年
					ddlYear.SelectedValue = System.DateTime.Now.Year.ToString();
					#endregion

					#region 月
					// Picks the item at position month-1, so the month list is expected in
					// calendar order starting at January.
					ddlMon.SelectedIndex = System.DateTime.Now.Month-1;
					#endregion
					#endregion

					#region 查询本账号下对应组织机构，填充组织结构下拉菜单
					// The report_sequ_num ordering fixes the list order, so the first organization
					// is the default selection.
					sql = @"SELECT ORG_ID,ORG_NAME FROM PC_ORGANIZATION WHERE ORG_ID IN ("+orgids+") Order by report_sequ_num";
					dr = DBAccess.ExecuteReader(Config.EDMConnStr,CommandType.Text,sql);
					while(dr.Read())
					{
						ListItem li = new ListItem(dr.GetString(1),dr.GetString(0));
						ddlOrg.Items.Add(li);
					}
					dr.Close();
					#endregion
					//绑定井号下拉菜单
					ddlOrg_SelectedIndexChanged(null,null);
					BindData();
				}
            }
            catch (Exception exp)
            {
                AppFun.ErrorMsgTrans(exp.Message);
			}
		}

        /// <summary>
        /// Refreshes header, button state and grid from the current year, month and organization
        /// selections. The grid's page and edit indexes persist across calls.
        /// </summary>
        private void BindData()
        {
			// The year value plus the month value must form the same six characters that
			// to_char(...,'yyyymm') produces, so month values need a leading zero; "7" instead of
			// "07" would match no rows.
			string yearMon = ddlYear.SelectedValue+ddlMon.SelectedValue;
			try
			{
				//日期
				if(ddlYear.SelectedValue==System.DateTime.Now.Year.ToString() && ddlMon.SelectedIndex==System.DateTime.Now.Month-1)
				{
					this.btnInsert.Enabled = true;
					this.btnSave.Enabled= true;
					this.btnDel.Enabled = true;
				}
				else
				{
					this.btnInsert.Enabled = false;
					this.btnSave.Enabled= false;
					this.btnDel.Enabled = false;
				}
				//组织机构
                string orgname = AppCode.EdmFun.GetOrgName(Config.OPCID);
                string parentOrgName = AppCode.EdmFun.GetParentName(this.ddlOrg.SelectedValue);
                // The header is built only when an organization exists, because SelectedItem is
                // null on an empty list.
                if (this.ddlOrg.Items.Count > 0)
                {
                    this.lblHead.Text = this.ddlYear.SelectedValue + "年" + this.ddlMon.SelectedValue + "月" + orgname + parentOrgName + this.ddlOrg.SelectedItem.Text + "螺杆泵井调参数据录入";
                }
				//取调参数据
				string sql = @"select a.WELL_ID,NVL(b.well_common_name,WELL_DESC) well_common_name,to_char(a.PARA_ADJ_DATE,'yyyy-mm-dd') PARA_ADJ_DATE,a.PRE_ROTATE_SPEED PRE_ADJ_ROTATE_SPEED,a.POST_ROTATE_SPEED POST_ADJ_ROTATE_SPEED,a.PRE_AMPS PRE_ADJ_CURRENT,a.POST_AMPS POST_ADJ_AMPS,a.DRIVEN_WHEEL_DIAMETER,a.ROTATE_DISCHARGE,a.PRE_THEO_DISCHARGE PRE_ADJ_THEO_DISCHARGE,a.POST_THEO_DISCHARGE POST_ADJ_THEO_DISCHARGE,a.TORQUE,a.ROTATE_BELT_MODEL,a.REMARKS from PC_SCREW_PARA_ADJUST_RECORD a,CD_WELL_SOURCE b where a.well_id = b.well_id and b.org_id = ? and to_char(a.para_adj_date,'yyyymm') = ? order by b.well_common_name,PARA_ADJ_DATE";
				// OleDb binds ? placeholders by position, not by name, so org_id must come before
				// year_mon as in the SQL.
				OleDbParameter[] paras = new OleDbParameter[]{
					new OleDbParameter("org_id",ddlOrg.SelectedValue),
					new OleDbParameter("year_mon",yearMon)};
				dt = DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,sql,paras);
				// Before binding, the page index is pulled back when rows shrank. With 10 rows
				// left while on page 1, 1*10 >= 10 moves to page 0, so the grid never points past
				// its last page.
				dg.DataSource = dt;
				//删除最后一行后decurrentpageindex
				if (this.dg.CurrentPageIndex > 0 && this.dg.CurrentPageIndex * PAGEROW >= this.dt.Rows.Count)
					this.dg.CurrentPageIndex--;
				else if (this.dg.PageCount == 0)
					this.dg.CurrentPageIndex = 0;
				dg.DataBind();
			}
            catch (Exception exp)
            {
                AppFun.ErrorMsgTrans(exp.Message);
            }
		}

        //查询
        private void btnQuery_Click(object sender, System.EventArgs e)
        {
            // A new filter can have fewer pages, so paging restarts at the first page before
            // rebinding.
            this.dg.CurrentPageIndex = 0;
			BindData();
			// The form is reset so a later Save or Delete does not act on a row from the previous
			// filter.
			ddlWellID.SelectedIndex = 0;
			this.txtParaAdjDate.Text="";
			this.txtPreAdjRotateSpeed.Text="";
			this.txtPostAdjRotateSpeed.Text="";
			this.txtPreAdjCurrent.Text="";
			this.txtPostAdjCurrent.Text="";
			this.txtDrivenWheelDiameter.Text="";
			this.txtRotateDischarge.Text="";
			this.txtPreAdjTheoDischarge.Text="";
			this.txtPostAdjTheoDischarge.Text="";
			this.txtTorque.Text="";
			this.txtRotateBeltModel.Text="";
			this.txtRemarks.Text="";
        }

        //序号
        private void dg_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            // Header and footer items have index -1 and keep their text. On page 2, item 3 is
            // shown as 2*10+3+1 = 24.
            if (e.Item.ItemIndex != -1)
            {
                e.Item.Cells[0].Text = System.Convert.ToString(this.dg.CurrentPageIndex * PAGEROW + e.Item.ItemIndex + 1);
            }
        }
		
		//组织机构select事件
		private void ddlOrg_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				//绑定井号下拉菜单
                string sql = "select well_id,NVL(well_common_name,WELL_DESC) well_common_name from cd_well_source where org_id = ? and well_purpose like '1%' order by well_common_name";
				OleDbParameter[] paras = new OleDbParameter[]{
					new OleDbParameter("org_id",this.ddlOrg.SelectedValue)};
				this.dtWellCommonName = DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,sql,paras);
				this.ddlWellID.DataTextField = "well_common_name";
				this.ddlWellID.DataValueField= "well_id";
				this.ddlWellID.DataSource = this.dtWellCommonName;
				this.ddlWellID.DataBind();
			}
            catch (Exception exp)
            {
                AppFun.ErrorMsgTrans(exp.Message);
			}
		}

		//修改底板
		private void dg_EditCommand(object source, DataGridCommandEventArgs e)
		{
			// The edit index takes effect only after the data is bound again, hence the rebind.
			dg.EditItemIndex = e.Item.ItemIndex;
			BindData();
		}

		//取消修改底板
		private void dg_CancelCommand(object source, DataGridCommandEventArgs e)
		{
			// -1 means no row is in edit mode.
			dg.EditItemIndex = -1;
			BindData();
		}

		private void btnInsert_Click(object sender, System.EventArgs e)
		{
			string sql = "";
			if(this.ddlOrg.SelectedValue == ""||this.txtParaAdjDate.Text.Trim() == "")
			{
				MessageBox.Show("井号和调参日期不能为空！");
				return ;
			}
			
			#region 只能新增本月数据


			// Only a 10-character text, the yyyy-mm-dd form that to_date expects below, is
			// checked. Characters 0-3 give the year and 5-6 the month, so "....-07-.." yields 7.
			if(this.txtParaAdjDate.Text.Length==10)
			{
				string year = this.txtParaAdjDate.Text.Substring(0,4);
				int mon = System.Convert.ToInt16((this.txtParaAdjDate.Text.Substring(5,2)));
				if(year != System.DateTime.Now.Year.ToString() || mon != System.DateTime.Now.Month)
				{
					MessageBox.Show("只能新增本月数据！");
					return ;
				}
			}
			#endregion

			try
			{
				// All values are sent as trimmed strings, and the database converts them to the
				// column types.
				string wellId =  this.ddlWellID.SelectedValue.Trim();
				string paraAdjDate =  this.txtParaAdjDate.Text.Trim();
				string preAdjRotateSpeed =  this.txtPreAdjRotateSpeed.Text.Trim();

				string postAdjRotateSpeed =  this.txtPostAdjRotateSpeed.Text.Trim();
				string preAdjCurrent =  this.txtPreAdjCurrent.Text.Trim();
				string postAdjCurrent =  this.txtPostAdjCurrent.Text.Trim();
				string drivenWheelDiameter =  this.txtDrivenWheelDiameter.Text.Trim();
				string rotateDischarge =  this.txtRotateDischarge.Text.Trim();
				string preAdjTheoDischarge =  this.txtPreAdjTheoDischarge.Text.Trim();
				string postAdjTheoDischarge =  this.txtPostAdjTheoDischarge.Text.Trim();
				string torque =  this.txtTorque.Text.Trim();
				string rotateBeltModel =  this.txtRotateBeltModel.Text.Trim();
				string remarks =  this.txtRemarks.Text.Trim();
				// The date text must be in yyyy-mm-dd form, or to_date fails and the error goes to
				// the catch block.
				sql =@"insert into PC_SCREW_PARA_ADJUST_RECORD (WELL_ID,PARA_ADJ_DATE,PRE_ROTATE_SPEED ,POST_ROTATE_SPEED ,PRE_AMPS ,POST_AMPS,DRIVEN_WHEEL_DIAMETER,ROTATE_DISCHARGE,PRE_THEO_DISCHARGE,POST_THEO_DISCHARGE,TORQUE,ROTATE_BELT_MODEL,REMARKS) values(?,to_date(?,'yyyy-mm-dd'),?,?,?,?,?,?,?,?,?,?,?)";
				// Positional binding: this order must match the column list of the INSERT.
				OleDbParameter[] paras = new OleDbParameter[]{
					new OleDbParameter("well_id",wellId),
					new OleDbParameter("para_adj_date",paraAdjDate),
					new OleDbParameter("pre_rotate_speed",preAdjRotateSpeed),
					new OleDbParameter("post_rotate_speed",postAdjRotateSpeed),
					new OleDbParameter("pre_amps",preAdjCurrent),
					new OleDbParameter("post_amps",postAdjCurrent),
					new OleDbParameter("driven_wheel_diameter",drivenWheelDiameter),
					new OleDbParameter("rotate_discharge",rotateDischarge),
					new OleDbParameter("pre_theo_discharge",preAdjTheoDischarge),
					new OleDbParameter("post_theo_discharge",postAdjTheoDischarge),
					new OleDbParameter("torque",torque),
					new OleDbParameter("rotate_belt_model",rotateBeltModel),
					new OleDbParameter("remarks",remarks)};
				DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.Text,sql,paras);
				// Rebinding makes the new row appear in the grid.
				this.BindData();
			}
            catch (Exception exp)
            {
                AppFun.ErrorMsgTrans(exp.Message);
            }
		}

		//调参日期
		private void txtParaAdjDate_PreRender(object sender, EventArgs e)
		{
			// Added on every render, so the date box always opens the client calendar on click.
			txtParaAdjDate.Attributes.Add("onclick", "showCalendar(this,this,'yyyymmdd','cn',0,1);");
		}

		//换页
		private void dg_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
		{
			//修改状态为默认
			dg.EditItemIndex = -1;
			// A null argument resets paging to the first page.
			if(e != null)
				this.dg.CurrentPageIndex = e.NewPageIndex;
			else
				this.dg.CurrentPageIndex = 0;
			BindData();
		}

		private void dg_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			try
			{
				// Triggered by a row's well link. It copies the row's displayed values into the
				// form so Save and Delete act on that row.
				if(e.CommandName == "WellCommonName")
				{
					string strWellCommonName = ((System.Web.UI.WebControls.LinkButton)e.Item.FindControl("lbtnWellCommonName")).Text.Trim();
					// A DropDownList throws when more than one item is selected, so the old
					// selection is cleared first. Matching by display text picks the first well
					// with that name, and a missing name ends in the catch block.
					this.ddlWellID.SelectedItem.Selected = false;
					this.ddlWellID.Items.FindByText(strWellCommonName).Selected = true;

					this.txtParaAdjDate.Text = ((System.Web.UI.WebControls.Label)e.Item.FindControl("lblParaAdjDate")).Text.Trim();
					this.txtPreAdjRotateSpeed.Text = ((System.Web.UI.WebControls.Label)e.Item.FindControl("lblPreAdjRotateSpeed")).Text.Trim();
					this.txtPostAdjRotateSpeed.Text = ((System.Web.UI.WebControls.Label)e.Item.FindControl("lblPostAdjRotateSpeed")).Text.Trim();
					this.txtPreAdjCurrent.Text = ((System.Web.UI.WebControls.Label)e.Item.FindControl("lblPreAdjCurrent")).Text.Trim();
					this.txtPostAdjCurrent.Text = ((System.Web.UI.WebControls.Label)e.Item.FindControl("lblPostAdjCurrent")).Text.Trim();
					this.txtDrivenWheelDiameter.Text = ((System.Web.UI.WebControls.Label)e.Item.FindControl("lblDrivenWheelDiameter")).Text.Trim();
					this.txtRotateDischarge.Text = ((System.Web.UI.WebControls.Label)e.Item.FindControl("lblRotateDischarge")).Text.Trim();
					this.txtPreAdjTheoDischarge.Text = ((System.Web.UI.WebControls.Label)e.Item.FindControl("lblPreAdjTheoDischarge")).Text.Trim();
					this.txtPostAdjTheoDischarge.Text = ((System.Web.UI.WebControls.Label)e.Item.FindControl("lblPostAdjTheoDischarge")).Text.Trim();
					this.txtTorque.Text = ((System.Web.UI.WebControls.Label)e.Item.FindControl("lblTorque")).Text.Trim();
					this.txtRotateBeltModel.Text = ((System.Web.UI.WebControls.Label)e.Item.FindControl("lblRotateBeltModel")).Text.Trim();
					this.txtRemarks.Text = ((System.Web.UI.WebControls.Label)e.Item.FindControl("lblRemarks")).Text.Trim();
				}
			}
            catch (Exception exp)
            {
                AppFun.ErrorMsgTrans(exp.Message);
			}
		}

		/// <summary>
		/// 删除选择的行
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDel_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The target row is identified only by the selected well and the exact date text.
				// Every record with that well and date is deleted.
				string wellId =  this.ddlWellID.SelectedValue;
				string paraAdjDate =  this.txtParaAdjDate.Text;
				string sql;
				sql =@"delete from PC_SCREW_PARA_ADJUST_RECORD where well_id = ? and PARA_ADJ_DATE = to_date(?,'yyyy-mm-dd')";
				OleDbParameter[] paras = new OleDbParameter[]{
					new OleDbParameter("well_id",wellId),
					new OleDbParameter("para_adj_date",paraAdjDate)};
				DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.Text,sql,paras);
				// The form is cleared after the delete so the removed row cannot be saved again.
				ddlWellID.SelectedIndex = 0;
				this.txtParaAdjDate.Text="";
				this.txtPreAdjRotateSpeed.Text="";
				this.txtPostAdjRotateSpeed.Text="";
				this.txtPreAdjCurrent.Text="";
				this.txtPostAdjCurrent.Text="";
				this.txtDrivenWheelDiameter.Text="";
				this.txtRotateDischarge.Text="";
				this.txtPreAdjTheoDischarge.Text="";
				this.txtPostAdjTheoDischarge.Text="";
				this.txtTorque.Text="";
				this.txtRotateBeltModel.Text="";
				this.txtRemarks.Text="";
				this.BindData();
			}
            catch (Exception exp)
            {
                AppFun.ErrorMsgTrans(exp.Message);
			}
		}


		/// <summary>
		/// 保存选择的行
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			string sql = "";
			try
			{
				string wellId =  this.ddlWellID.SelectedValue.Trim();
				string paraAdjDate =  this.txtParaAdjDate.Text.Trim();
				string preAdjRotateSpeed =  this.txtPreAdjRotateSpeed.Text.Trim();

				string postAdjRotateSpeed =  this.txtPostAdjRotateSpeed.Text.Trim();
				string preAdjCurrent =  this.txtPreAdjCurrent.Text.Trim();
				string postAdjCurrent =  this.txtPostAdjCurrent.Text.Trim();
				string drivenWheelDiameter =  this.txtDrivenWheelDiameter.Text.Trim();
				string rotateDischarge =  this.txtRotateDischarge.Text.Trim();
				string preAdjTheoDischarge =  this.txtPreAdjTheoDischarge.Text.Trim();
				string postAdjTheoDischarge =  this.txtPostAdjTheoDischarge.Text.Trim();
				string torque =  this.txtTorque.Text.Trim();
				string rotateBeltModel =  this.txtRotateBeltModel.Text.Trim();
				string remarks =  this.txtRemarks.Text.Trim();
				// Well and date are the key and are not changed; only the other eleven columns are
				// updated.
				sql =@"update PC_SCREW_PARA_ADJUST_RECORD set PRE_ROTATE_SPEED = ?,POST_ROTATE_SPEED = ?,PRE_AMPS = ?,POST_AMPS = ?,DRIVEN_WHEEL_DIAMETER = ?,ROTATE_DISCHARGE = ?,PRE_THEO_DISCHARGE = ?,POST_THEO_DISCHARGE = ?,TORQUE = ?,ROTATE_BELT_MODEL = ?,REMARKS = ? where WELL_ID = ? and PARA_ADJ_DATE = to_date(?,'yyyy-mm-dd')";
				// Positional binding: the eleven SET values first, then well_id and date, matching
				// the placeholders.
				OleDbParameter[] paras = new OleDbParameter[]{
					new OleDbParameter("pre_rotate_speed",preAdjRotateSpeed),
					new OleDbParameter("post_rotate_speed",postAdjRotateSpeed),
					new OleDbParameter("pre_amps",preAdjCurrent),
					new OleDbParameter("post_amps",postAdjCurrent),
					new OleDbParameter("driven_wheel_diameter",drivenWheelDiameter),
					new OleDbParameter("rotate_discharge",rotateDischarge),
					new OleDbParameter("pre_theo_discharge",preAdjTheoDischarge),
					new OleDbParameter("post_theo_discharge",postAdjTheoDischarge),
					new OleDbParameter("torque",torque),
					new OleDbParameter("rotate_belt_model",rotateBeltModel),
					new OleDbParameter("remarks",remarks),
					new OleDbParameter("well_id",wellId),
					new OleDbParameter("para_adj_date",paraAdjDate)};
				DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.Text,sql,paras);
				// Leaves edit mode before rebinding.
				dg.EditItemIndex = -1;
				this.BindData();
			}
            catch (Exception exp)
            {
                AppFun.ErrorMsgTrans(exp.Message);
			}
		}
	}
}
