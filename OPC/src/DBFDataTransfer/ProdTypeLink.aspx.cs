/*
 * Lets a user maintain TMP_DQ_PROD_TYPE rows, each linking an organization id to a product name
 * and type. BindGridData shows those rows joined to tmp_dq_org_link and to the level-10
 * organizations in pc_organization_t. PcOrgGrid_ItemDataBound fills each row's organization list
 * from tmp_dq_org_link. Edit keeps the row's org_id in view state, Update rewrites rows with that
 * id, and the Insert and Delete item commands add or remove rows. Each of these, like paging and
 * cancel, rebinds the grid afterwards.
 */
namespace OPC.DBFDataTransfer
{
	using System;
	using System.Data;
	using System.Data.Odbc;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using OPC.Utility;
	
	/// <summary>
	/// 产品类型联动
	/// </summary>
	public class ProdTypeLink : OPC.IPage
	{
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.DataGrid PcOrgGrid;
		//产生临时表存放读出来的数据
		DataTable dt = new DataTable();
		#region Web 窗体设计器生成的代码		

        private void Page_Load(object sender, System.EventArgs e)
        {
            // Binding only on first load lets postback command events fire against the grid
            // restored from view state.
            if (!this.IsPostBack)
            {
                BindGridData();
            }
        }

		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 Web 窗体设计器所必需的。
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
			this.PcOrgGrid.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.PcOrgGrid_ItemCommand);
			this.PcOrgGrid.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.PcOrgGrid_Page);
			this.PcOrgGrid.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.PcOrgGrid_CancelCommand);
			this.PcOrgGrid.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.PcOrgGrid_EditCommand);
			this.PcOrgGrid.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.PcOrgGrid_UpdateCommand);
			this.PcOrgGrid.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.PcOrgGrid_DeleteCommand);
			this.PcOrgGrid.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.PcOrgGrid_ItemDataBound);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
		
		
		public int minusStr(string strDW)
		{
			string str = strDW;
			// Counts leading white space, e.g. "  A" gives 3 - 1 = 2.
			int i = str.Length - str.TrimStart().Length;
			return i;
		}

		
		private void BindGridData()
		{
			// ROWNUM is taken in the outer query after the inner ORDER BY, so the numbers follow
			// report order and then prod_type descending. A product row appears only if its org_id
			// is in tmp_dq_org_link and belongs to a level-10 organization.
			string strsql = @"
	SELECT ROWNUM 
	      ,d.*
	   FROM ( SELECT a.org_id
                , c.org_name org_name_alias
                , a.prod_name
                , a.prod_type 
           FROM TMP_DQ_PROD_TYPE a
               , tmp_dq_org_link b 
               ,(SELECT t.org_id
                       ,t.org_name
                       ,t.report_sequ_num
                   FROM pc_organization_t t 
                   WHERE t.org_level=10) c
           WHERE a.org_id=b.org_id
               AND a.org_id = c.org_id
           ORDER BY c.report_sequ_num,a.prod_type DESC 
         )  d ";
			dt = DBAccess.ExecuteDataTable( Config.EDMConnStr,CommandType.Text,strsql,null);
			this.PcOrgGrid.DataSource = dt;
			this.PcOrgGrid.DataBind();
		}

		private void PcOrgGrid_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			// The edit list shows tmp_dq_org_link aliases, while display rows show
			// pc_organization_t names; both use org_id as the value, and the edit list gets no
			// prompt.
			if(e.Item.ItemType==ListItemType.EditItem)
			{
				DropDownList DbfOrgDdl=(DropDownList)e.Item.FindControl("DBFOrgModifyDropList"); 
				string strDBForgSqlP=" select org_id,org_name_alias from tmp_dq_org_link";
				DbfOrgDdl.DataSource=DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,strDBForgSqlP,null);
				DbfOrgDdl.DataTextField="org_name_alias";
				DbfOrgDdl.DataValueField="org_id";
				DbfOrgDdl.DataBind();
			}

			// Footer rows are not filled here; plain and alternating Item rows get the
			// organization list and prompt.
			if(e.Item.ItemType==ListItemType.Item || e.Item.ItemType==ListItemType.AlternatingItem)
			{
				DropDownList DbfOrgDdl=(DropDownList)e.Item.FindControl("DBFOrgDropList"); 
				string strDBForgSql=" select a.org_id,b.org_name"
					+"    from tmp_dq_org_link a"
					+"         ,pc_organization_t b"
					+"   where a.org_id=b.org_id"
					+"   order by b.report_sequ_num"
					+"   ";
				DbfOrgDdl.DataSource=DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,strDBForgSql,null);
				DbfOrgDdl.DataTextField="org_name";
				DbfOrgDdl.DataValueField="org_id";
				DbfOrgDdl.DataBind();

				ListItem lstitem = new ListItem();       
				lstitem = new ListItem("-DBF单位-","");
				// The empty-valued prompt goes to index 0 after binding, so it is selected by
				// default and an untouched Insert passes an empty org_id.
				DbfOrgDdl.Items.Insert(0,lstitem);
			}
			
		}
		
		protected void PcOrgGrid_Page(Object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			// Set CurrentPageIndex to the page the user clicked. 
			this.PcOrgGrid.EditItemIndex = -1;
			// Leaving edit mode before the page changes keeps the old edit index off the new page.
			this.PcOrgGrid.CurrentPageIndex = e.NewPageIndex; 
			// Bind the data to the DataGrid. 
			BindGridData();
		} 

		private void PcOrgGrid_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			//设置成编辑状态
			ViewState["EditOrgId"]=((Label)e.Item.FindControl("orgId")).Text.Trim();
			// The org_id saved here is read back on Update as the key of the rows to change.
			PcOrgGrid.EditItemIndex=e.Item.ItemIndex;
			BindGridData();
		}

		private void PcOrgGrid_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			//取消设置，取消编辑状态
			PcOrgGrid.EditItemIndex=-1;
			BindGridData();
		}

		private void PcOrgGrid_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
		}

		private void PcOrgGrid_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			string str=string.Empty;
			string strDBForgName=string.Empty;
			string strPCEDMorgName=string.Empty;
			string iIsA2Running=string.Empty;

			strDBForgName=((DropDownList)e.Item.FindControl("DBFOrgModifyDropList")).SelectedValue;
			// Product name and type come from the selected items' trimmed text, not their values:
			// proTypeModifyDropList gives prod_name and PCEDMModifyDropList gives prod_type.
			strPCEDMorgName=((DropDownList)e.Item.FindControl("proTypeModifyDropList")).SelectedItem.Text.Trim();
			iIsA2Running=((DropDownList)e.Item.FindControl("PCEDMModifyDropList")).SelectedItem.Text.Trim();

			str=" update TMP_DQ_PROD_TYPE set org_id=?"
				+",prod_name=?,prod_type=?"
				+" where org_id = ? ";
			// The WHERE clause matches on org_id alone, so every product row of the edited
			// organization gets the same org, name and type; the parameters are positional.
			DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,str,new System.Data.OleDb.OleDbParameter[]{
				new System.Data.OleDb.OleDbParameter("org_id",strDBForgName),
				new System.Data.OleDb.OleDbParameter("prod_name",strPCEDMorgName),
				new System.Data.OleDb.OleDbParameter("prod_type",iIsA2Running),
				new System.Data.OleDb.OleDbParameter("old_org_id",Convert.ToString(ViewState["EditOrgId"]))});
			//设置成非编辑状态
			PcOrgGrid.EditItemIndex=-1;
			BindGridData();
		}

		private void PcOrgGrid_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			if(e.CommandName=="Insert")
			{
				string str=string.Empty;
				string strDBForgName=string.Empty;
				string strPCEDMorgName=string.Empty;
				string iAutoRouteUp=string.Empty;


				strDBForgName=((DropDownList)e.Item.FindControl("DBFOrgDropList")).SelectedValue;
				// As in Update, item text is used: proTypeDropList gives prod_name and
				// PCEDMOrgDropList gives prod_type.
				strPCEDMorgName=((DropDownList)e.Item.FindControl("proTypeDropList")).SelectedItem.Text.Trim();
				iAutoRouteUp=((DropDownList)e.Item.FindControl("PCEDMOrgDropList")).SelectedItem.Text.Trim();

				str="insert into  TMP_DQ_PROD_TYPE "
					+"(org_id,prod_name,prod_type) values("
					+"?,?,?) ";
				DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,str,new System.Data.OleDb.OleDbParameter[]{
					new System.Data.OleDb.OleDbParameter("org_id",strDBForgName),
					new System.Data.OleDb.OleDbParameter("prod_name",strPCEDMorgName),
					new System.Data.OleDb.OleDbParameter("prod_type",iAutoRouteUp)});
				BindGridData();
			}

			// Delete is handled here because the DeleteCommand handler is empty; it removes every
			// product row of that organization, not just the clicked one.
			if(e.CommandName=="Delete")
			{
				string str=string.Empty;
				string strCols=string.Empty;
				string orgName=string.Empty;
				//orgId
				orgName=((Label)e.Item.FindControl("orgId")).Text.Trim();
				str="delete from TMP_DQ_PROD_TYPE where org_id = ?";
				DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,str,new System.Data.OleDb.OleDbParameter[]{
					new System.Data.OleDb.OleDbParameter("org_id",orgName)});
				BindGridData();
			}
		}
	}
}
