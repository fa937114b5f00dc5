/*
 * Lets a user maintain tmp_dq_org_link, which pairs an organization id with an organization name
 * read from a DBF file and a yes/no running flag. BindGridData fills the grid from that table
 * joined to pc_organization_t. The edit, cancel, update and Insert/Delete item commands each
 * change the grid state or the table and then rebind. During every bind, PcOrgGrid_ItemDataBound
 * numbers the row, reads a DBF table through ODBC and fills the row's drop-down lists. The id of
 * the row being edited is kept in view state between the Edit and Update postbacks.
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
	/// 机构联动
	/// </summary>
	public class OrgLink : OPC.IPage
	{
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.DataGrid PcOrgGrid;
		//产生临时表存放读出来的数据
		DataTable dt1 = new DataTable();
		/// <summary>
		/// Overwritten with the DBF table in each ItemDataBound call, so it holds only the rows
		/// read for the most recent item.
		/// </summary>
		DataTable dtDBF = new DataTable();
		DataTable dt = new DataTable();

		#region Web 窗体设计器生成的代码		

        private void Page_Load(object sender, System.EventArgs e)
        {
            // On postbacks the grid is restored from view state so its command events can fire;
            // every handler rebinds after it changes state.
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
			this.PcOrgGrid.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.PcOrgGrid_CancelCommand);
			this.PcOrgGrid.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.PcOrgGrid_EditCommand);
			this.PcOrgGrid.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.PcOrgGrid_UpdateCommand);
			this.PcOrgGrid.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.PcOrgGrid_DeleteCommand);
			this.PcOrgGrid.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.PcOrgGrid_ItemDataBound);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
		
		private void btInsert_Click(object sender, System.EventArgs e)
		{
		}

		private void BindDroplistData()
		{
		}

		/// <summary>
		/// 转化字符串中的空格为&nbsp;
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		public string covert(String str)
		{
			// Only runs of exactly three spaces are replaced, e.g. six spaces become
			// "&nbsp;&nbsp;", while one or two spaces stay as they are.
			str=str.Replace("   ","&nbsp;");
			return str;
		}
		/// <summary>
		/// 计算字符串开头的空格数
		/// </summary>
		/// <param name="strDW"></param>
		/// <returns></returns>
		public int minusStr(string strDW)
		{
			string str = strDW;
			// Leading white space (tabs too) is the length that TrimStart removes, e.g. "    X"
			// gives 5 - 1 = 4; an all-space string counts every character.
			int i = str.Length - str.TrimStart().Length;
			return i;
		}
		
		private void BindGridData()
		{
			// decode turns '1' into 是 and '0' into 否, and any other flag value into null; the
			// first grid cell is overwritten by ItemDataBound with its own 1-based count.
			string strsql = @"select rownum
      ,a.org_id
      ,org_name_alias
      ,decode(is_a2_running,'1','是','0','否') 
      as is_A2_running
      ,b.org_name
  from tmp_dq_org_link a
      ,pc_organization_t b
  where a.org_id=b.org_id
   order by b.report_sequ_num ";
			dt = DBAccess.ExecuteDataTable( Config.EDMConnStr,CommandType.Text,strsql,null);
			this.PcOrgGrid.DataSource = dt;
			this.PcOrgGrid.DataBind();
		}
		
		//得到DBF文件的名称
		private string GetFileName(string FilePattern)
		{
			// The folder is everything after "SourceDB" and the one character after it, nine
			// characters in all, up to the end of the string, e.g. "...;SourceDB=D:\data" gives
			// "D:\data\"; this needs SourceDB to be the last setting in Config.DBFConnStr.
			int istart=Config.DBFConnStr.IndexOf("SourceDB");
			int iend=Config.DBFConnStr.Length;
			string strPath=Config.DBFConnStr.ToString().Substring(istart+9,iend-istart-9)+"\\";
			string fileName="";
			try
			{
				System.IO.DirectoryInfo di = new System.IO.DirectoryInfo( strPath);
				System.IO.FileInfo[] files=di.GetFiles(FilePattern);

				int iMaxCount=files.Length-1;
				if (iMaxCount==-1)
				{
					MessageBox.Show("没有找到DBF文件!");
				}

				// The last entry returned by GetFiles is used; with no match, this access throws
				// into the catch, so fileName stays empty and the caller stops.
				fileName=files[iMaxCount].Name;
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message);
			}

			// The DBF table name is the first 12 characters of the file name; an empty or shorter
			// name is returned whole.
			return fileName.Length<12 ? fileName : fileName.Substring(0,12);
		}

		private void PcOrgGrid_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			
			// Header and footer items have index -1; data rows show their position plus one, e.g.
			// the third row shows 3.
			if (e.Item.ItemIndex!=-1)
			{
				e.Item.Cells[0].Text=Convert.ToString(e.Item.ItemIndex+1);
			}

			//获取DBF文件的列表
			string strFileName=GetFileName("*.DBF");
			// An empty name means no DBF table was found, and this row's drop-down lists are then
			// left unfilled.
			if (strFileName.Length==0)
			{
				return;
			}

			//定义一个DBF连接
			OdbcConnection GroupBaseConnDBF=new OdbcConnection(Config.DBFConnStr);
			// The DBF table is read again for every bound item, header and footer included,
			// because nothing is kept between calls.
			GroupBaseConnDBF.Open();
		
			//建立连接数据库的DATASET
			DataSet objDS=new DataSet();
			// The table name comes from the file name, so it is concatenated into the SQL rather
			// than passed as a parameter.
			string strSql="select * from "+ strFileName;
			OdbcDataAdapter objDA=new OdbcDataAdapter(strSql,GroupBaseConnDBF);
			objDA.Fill(objDS,strFileName);
			GroupBaseConnDBF.Close();
			GroupBaseConnDBF.Dispose();

			if(e.Item.ItemType==ListItemType.EditItem)
			{
				DropDownList DbfOrgDdl=(DropDownList)e.Item.FindControl("DBFOrgModifyDropList"); 
				//给编辑状态中的DBF单位下拉框赋值
				dtDBF=objDS.Tables[strFileName];
				for (int i=0;i<dtDBF.Rows.Count;i++)
				{
					// Only the first DBF column is used, and its untrimmed text, leading spaces
					// included, is both text and value; this is what Update stores as
					// org_name_alias.
					string str=dtDBF.Rows[i].ItemArray[0].ToString();
					if (this.minusStr(str)==4)//开头有四个空格的单位，是地市级DBF单位
					{
						DbfOrgDdl.Items.Add(new ListItem(str,str));
					}
				}

				//////////////////////给PCEDM单位下拉框赋值
				DropDownList PCEDMOrgddl=(DropDownList)e.Item.FindControl("PCEDMOrgModifyDropList"); 
				DataTable tb= new DataTable();
				string strPCEDMSql="select t.ORG_ID,t.ORG_NAME from pc_organization t " 
					+ " where t.ORG_LEVEL=10 order by t.REPORT_SEQU_NUM";
				// Level-10 organizations in report order supply the ORG_ID values that Update
				// writes as the new org_id.
				tb = DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,strPCEDMSql,null);
				int iMaxCount1=tb.Rows.Count;
				PCEDMOrgddl.DataSource=tb;
				PCEDMOrgddl.DataTextField="ORG_NAME";
				PCEDMOrgddl.DataValueField="ORG_ID";
				PCEDMOrgddl.DataBind();
			}



			// Both Item and AlternatingItem rows get their choices filled in these lists.
			if(e.Item.ItemType==ListItemType.Item || e.Item.ItemType==ListItemType.AlternatingItem)
			{
				DropDownList DbfOrgDdl=(DropDownList)e.Item.FindControl("DBFOrgDropList"); 

				//从DBF文件中读出下拉框的可选项并赋值
				dtDBF=objDS.Tables[strFileName];
				for (int i=0;i<dtDBF.Rows.Count;i++)
				{
					string str=dtDBF.Rows[i].ItemArray[0].ToString();
					if (this.minusStr(str)==4)//开头有四个空格的单位，是地市级DBF单位
					{
						DbfOrgDdl.Items.Add(new ListItem(str,str));
					}
				}

				ListItem lstitem = new ListItem();       
				lstitem = new ListItem("-DBF单位-","");
				// The empty-valued prompt is put at index 0 after the items are added, so it is
				// selected by default and an untouched Insert stores an empty value.
				DbfOrgDdl.Items.Insert(0,lstitem);

				//////////////////////给PCEDM单位下拉框赋值
				DropDownList PCEDMOrgddl=(DropDownList)e.Item.FindControl("PCEDMOrgDropList"); 
				string strPCEDMSql="select t.ORG_ID,t.ORG_NAME from pc_organization t " 
										+ " where t.ORG_LEVEL=10 order by t.REPORT_SEQU_NUM";
				PCEDMOrgddl.DataSource=DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,strPCEDMSql,null);
				PCEDMOrgddl.DataTextField="ORG_NAME";
				PCEDMOrgddl.DataValueField="ORG_ID";
				PCEDMOrgddl.DataBind();
				lstitem = new ListItem("-PCEDM单位-","");
				PCEDMOrgddl.Items.Insert(0,lstitem);

			}
			objDA.Dispose();
			
		}
		
		protected void PcOrgGrid_Page(Object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			// Set CurrentPageIndex to the page the user clicked. 
			this.PcOrgGrid.EditItemIndex = -1;
			// EditItemIndex is reset first so the edit position is not carried over onto the new
			// page.
			this.PcOrgGrid.CurrentPageIndex = e.NewPageIndex; 
			// Bind the data to the DataGrid. 
			BindGridData();
		} 

		private void PcOrgGrid_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			//设置成编辑状态
			ViewState["EditOrgId"]=((Label)e.Item.FindControl("orgId")).Text.Trim();
			// The id stored above survives until the Update postback, where it becomes the key of
			// the WHERE clause.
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

			////得到编辑状态中，以上三个下拉框的值
			strDBForgName=((DropDownList)e.Item.FindControl("DBFOrgModifyDropList")).SelectedValue;
			strPCEDMorgName=((DropDownList)e.Item.FindControl("PCEDMOrgModifyDropList")).SelectedValue.Trim();
			iIsA2Running=((DropDownList)e.Item.FindControl("a2RunModifyDropList")).SelectedValue.Trim();

			// The key is the organization of the row put into edit mode, so choosing a
			// different organization moves that row.
			str=" update tmp_dq_org_link set org_id=?"
				+",org_name_alias=?,is_a2_running=?"
				+" where org_id = ? ";
			// The placeholders are positional, so the array order must stay new id, alias, flag,
			// old id; the DBF value is not trimmed, so its leading spaces are stored.
			DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,str,new System.Data.OleDb.OleDbParameter[]{
				new System.Data.OleDb.OleDbParameter("org_id",strPCEDMorgName),
				new System.Data.OleDb.OleDbParameter("org_name_alias",strDBForgName),
				new System.Data.OleDb.OleDbParameter("is_a2_running",iIsA2Running),
				new System.Data.OleDb.OleDbParameter("old_org_id",Convert.ToString(ViewState["EditOrgId"]))});
			//设置成非编辑状态
			PcOrgGrid.EditItemIndex=-1;
			BindGridData();
		}

		private void PcOrgGrid_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// Insert reads the same item's display-mode lists, not the edit-mode ones used by
			// Update.
			if(e.CommandName=="Insert")
			{
				string str=string.Empty;
				string strDBForgName=string.Empty;
				string strPCEDMorgName=string.Empty;
				string iIsA2Running=string.Empty;


				strDBForgName=((DropDownList)e.Item.FindControl("DBFOrgDropList")).SelectedValue;
				strPCEDMorgName=((DropDownList)e.Item.FindControl("PCEDMOrgDropList")).SelectedValue.Trim();
				iIsA2Running=((DropDownList)e.Item.FindControl("a2RunDropList")).SelectedValue.Trim();

				str="insert into  tmp_dq_org_link "
					+"(org_id,org_name_alias,is_a2_running) values("
					+"?,?,?) ";
				// Values are bound by position to the three placeholders in org_id, alias, flag
				// order.
				DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,str,new System.Data.OleDb.OleDbParameter[]{
					new System.Data.OleDb.OleDbParameter("org_id",strPCEDMorgName),
					new System.Data.OleDb.OleDbParameter("org_name_alias",strDBForgName),
					new System.Data.OleDb.OleDbParameter("is_a2_running",iIsA2Running)});
				BindGridData();
			}

			// A Delete button raises both ItemCommand and DeleteCommand; the DeleteCommand handler
			// is empty, so the row is removed here, along with every other row that has the same
			// org_id.
			if(e.CommandName=="Delete")
			{
				string str=string.Empty;
				string strCols=string.Empty;
				string orgName=string.Empty;
				//orgId
				orgName=((Label)e.Item.FindControl("orgId")).Text.Trim();
				str="delete from tmp_dq_org_link where org_id = ?";
				DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,str,new System.Data.OleDb.OleDbParameter[]{
					new System.Data.OleDb.OleDbParameter("org_id",orgName)});
				BindGridData();
			}
		}
	}
}
