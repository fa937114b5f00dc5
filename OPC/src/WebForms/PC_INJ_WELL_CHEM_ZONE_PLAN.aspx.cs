/*
 * Shows each well's chemical zone injection plan rows for one organisation subtree, year and half
 * year, in a pageable grid. Page_Load checks the current user, and on the first request fills the
 * half-year choice, the year list and the organisation list from the user's team ids. It then
 * calls BindData on every load. BindData turns the year and half year into a date range and
 * queries plan rows joined to well names. btnQuery_Click goes back to page index 0 and binds
 * again. Errors are shown as a message box instead of being thrown.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using OPC.Utility;
using System.Data.OleDb;

namespace OPC.WebForms
{
	public class PC_INJ_WELL_CHEM_ZONE_PLAN : IPage
	{
		protected System.Data.DataSet ds1;
		protected System.Web.UI.WebControls.DataGrid dg;
		protected System.Web.UI.WebControls.Button btnQuery;
		protected System.Web.UI.WebControls.DropDownList ddlHalfYear;
		protected System.Web.UI.WebControls.DropDownList ddlYear;
		protected System.Web.UI.WebControls.DropDownList ddlOrg;
		protected System.Web.UI.WebControls.Label lblHead;
		protected System.Data.DataTable dt1;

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
            this.ds1 = new System.Data.DataSet();
            this.dt1 = new System.Data.DataTable();
            ((System.ComponentModel.ISupportInitialize)(this.ds1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dt1)).BeginInit();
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
            this.dt1.TableName = "dt1";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            this.Load += new System.EventHandler(this.Page_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ds1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dt1)).EndInit();

		}
		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
			UserInfo account=new Config().GetCurUser();
			// When the user has no org id and an error text is set, the page returns before any
			// list or grid is bound.
			if(account.OrgID=="" && account.Error.Length>0 )
				return;
			org_ID=account.OrgID;
			orgids=account.TeamIDs;
			
			try
			{
				
				
				if(!this.Page.IsPostBack)
				{
					string strSqlString = "";

					strSQL = "select distinct to_char(IMPLEMENTATION_START_DATE,'yyyy') from PC_INJ_WELL_CHEM_ZONE_PLAN";

					OleDbDataReader odr=DBAccess.ExecuteReader(Config.EDMConnStr, CommandType.Text,strSQL);
					while(odr.Read())
					{
						strSqlString=odr.GetString(0);
					}
					odr.Close();

					int YEAR=DateTime.Now.Year;
					int MON=DateTime.Now.Month;
					// The default period: in month 8 the following year is used with index 0
					// (first half) selected. In month 3 the current year is used with index 1
					// (second half).
					if (MON > 6)
					{
						YEAR++;
						ddlHalfYear.SelectedIndex = 0;
					}
					else
					{
						ddlHalfYear.SelectedIndex = 1;
					}

					strSqlString=Convert.ToString(YEAR);
					// The default year is added only if the list lacks it. The last item is then
					// selected, which is the added year when one was added.
					ListItem lis=this.ddlYear.Items.FindByText(strSqlString);
					if(lis==null)
					{
						ddlYear.Items.Add(strSqlString);  
					}
					ddlYear.SelectedIndex=ddlYear.Items.Count-1;

                    // The org list shows ORG_NAME as text and ORG_ID as value, ordered by
                    // report_sequ_num. BindData uses that value as the root of the org subtree.
                    strSQL = "SELECT ORG_ID,ORG_NAME FROM pc_organization_t WHERE ORG_ID IN (" + orgids + ") Order by report_sequ_num";
					odr=DBAccess.ExecuteReader(Config.EDMConnStr, CommandType.Text,strSQL);
					ListItem mi;
					while(odr.Read())
					{
						mi=new ListItem(odr.GetString(1),odr.GetString(0));
						ddlOrg.Items.Add(mi);
					}
					odr.Close();
				}
				// Runs on every load, postbacks included, so the grid reflects the current
				// selections. A query click therefore binds twice, because Load runs before the
				// click handler.
				BindData();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Per-request fields: strSQL is reused for each query, and orgids holds the team id list
		/// placed inside the org IN clause.
		/// </summary>
		private string strSQL="";
		private string orgids="";
		private string org_ID="";

		private void BindData()
		{
			string dSta,dEnd;
			// Index 0 is the first half: year Y gives "Y-01-01" to "Y-6-30". Any other index gives
			// "Y-07-01" to "Y-12-31", and BETWEEN includes both ends.
			if (ddlHalfYear.SelectedIndex == 0) 
			{
				dSta = ddlYear.SelectedValue + "-01-01";
				dEnd = ddlYear.SelectedValue + "-6-30";
			}
			else
			{
				dSta = ddlYear.SelectedValue + "-07-01";
				dEnd = ddlYear.SelectedValue + "-12-31";
			}
			try
			{
				// The header uses the selected half-year value as text, and is left unchanged when
				// no org is selected.
				if(ddlOrg.SelectedItem!=null)
					lblHead.Text =ddlOrg.SelectedItem.Text+" "+ddlYear.SelectedValue+"年"+ddlHalfYear.SelectedValue+" 单井层段驱油剂配注明细";
				dt1.Clear();
                strSQL="select a.WELL_ID,WELL_COMMON_NAME,WELLBORE_ID,COMPLETION_ID,IMPLEMENTATION_START_DATE,"+
                "CHEM_CODE,PLAN_CHEM_CONDEN "+
                "from PC_INJ_WELL_CHEM_ZONE_PLAN a,cd_well_source b where "+
                "a.WELL_ID = b.WELL_ID and "+
                "a.IMPLEMENTATION_START_DATE between to_date(?,'yyyy-mm-dd') and to_date(?,'yyyy-mm-dd') "+
                "and b.ORG_ID in (select org_id from pc_organization_t start with org_id = ? connect by prior org_id = parent_id) "+
                "order by WELL_COMMON_NAME";
				// Positional binding: both dates come first, then the org id that starts the
				// subtree, matching the order of the "?" markers.
				OleDbParameter[] parms = new OleDbParameter[] {
					new OleDbParameter("dSta", dSta),
					new OleDbParameter("dEnd", dEnd),
					new OleDbParameter("org_id", ddlOrg.SelectedValue)
				};
				dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strSQL, parms);
				dg.DataSource = dt1;
				// With 10 rows per page, when the page is past the first and no rows remain for
				// it, the page index steps back one. For example, 20 rows on page index 2 goes
				// to page index 1.
				if(dg.CurrentPageIndex > 0 && (dt1.Rows.Count <= dg.CurrentPageIndex * 10))
					dg.CurrentPageIndex -= 1;
				else if(dg.PageCount==0)
					dg.CurrentPageIndex = 0;

				dg.DataBind();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}


		private void btnQuery_Click(object sender, System.EventArgs e)
		{
			// Resetting to page 0 means a new query always starts at the first page, and
			// BindData's paging check then leaves it there.
			dg.CurrentPageIndex=0;
			BindData();
		}


	}
}
