/*
 * Lists, filters, sorts, adds, edits and deletes PC_RPT_UNIT_YEAR rows joined to pc_organization
 * in a paged DataGrid. Every change of filter, page, sort or edit state goes through BindGridData.
 * BindGridData rebuilds the WHERE clause and its positional OleDb parameters from the year list,
 * type list and name box, runs the query, applies the sort stored in Session and binds the grid.
 * Row binding then fills the lists in the edit and footer rows and hides row buttons the user may
 * not use. userType is decided once, from whether the user's organization has a parent, and it
 * limits both the rows shown and the choices offered.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using OPC.Utility;
using System.Xml;

namespace OPC.RptWebForms
{
	/// <summary>
	/// PcRptUnitYearManage 的摘要说明。
	/// 涉及表：PC_RPT_UNIT_YEAR
	/// 日期：2007-9-12
	/// </summary>
	public class PcRptUnitYearManage : IPage
	{
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox TBSearchName;
		protected System.Web.UI.WebControls.Button BtnSearch;
		protected System.Web.UI.WebControls.Button BtnViewAll;
		protected System.Web.UI.WebControls.DataGrid PcRptUnitYearGrid;
		/// <summary>
		/// Holds only the sorted table of the current request; it is rebuilt on every bind and is
		/// not kept across postbacks.
		/// </summary>
		private System.Data.DataTable dt;
		protected System.Web.UI.WebControls.DropDownList DPListYear;
		protected System.Web.UI.WebControls.Label Label2;
		/// <summary>
		/// These four values are kept in ViewState so they survive postbacks. connStr, connType and
		/// OPCID are set again on every load, while userType is set only on the first request and
		/// is read back from ViewState afterwards.
		/// </summary>
		private string connStr
		{
			set{ViewState["connStr"]=value;}
			get{return(string)ViewState["connStr"];}
		}
		private string connType
		{
			set{ViewState["connType"]=value;}
			get{return(string)ViewState["connType"];}
		}
		private string userType
		{
			set{ViewState["userType"]=value;}
			get{return(string)ViewState["userType"];}
		}
		private string OPCID
		{
			set{ViewState["OPCID"]=value;}
			get{return(string)ViewState["OPCID"];}
		}
		/// <summary>
		/// Both are rebuilt from scratch by BindSearchCodiction on every bind. The parameter list
		/// must keep the same order as the ? placeholders in the condition, because OleDb binds
		/// parameters by position, not by name.
		/// </summary>
		string searchCondition = string.Empty;
		private System.Collections.ArrayList searchConditionParams = new System.Collections.ArrayList();
		private string userName="";
		protected System.Web.UI.WebControls.Button BtnUnitRptRel;
		protected System.Web.UI.WebControls.ListBox LBUnitGroup;
		protected System.Web.UI.WebControls.Button BtnUnitGroup_AddAll;
		protected System.Web.UI.WebControls.Button BtnUnitGroup_Add;
		protected System.Web.UI.WebControls.Button BtnUnitGroup_Delete;
		protected System.Web.UI.WebControls.Button BtnUnitGroup_DeleteAll;
		protected System.Web.UI.WebControls.ListBox LBUnitGroup_Added;
		protected System.Web.UI.WebControls.Button BtnSave;
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			
			connType="2";		
			connStr = Config.EDMConnStr;//数据库连接

			UserInfo loginCfg = new Config().GetCurUser();

			OPCID = loginCfg.OrgID;

			// On the first request userType becomes "2" when the user's organization has a
			// non-empty parent_id. It becomes "1" when there is no parent or no matching row.
			if(!Page.IsPostBack)
			{
				string sql=" select parent_id from pc_organization_t where org_id = ?";
				object o=DBAccess.ExecuteScalar(connStr,CommandType.Text,sql,new OleDbParameter[]{new OleDbParameter("org_id",OPCID)});
				if(o!=null&&o.ToString().Trim().Length>0)
					userType="2";
				else
					userType="1";

				userName = this.UserName;
				BindDPListYear();
				// The type list is filled before BindGridData because the search condition reads
				// its selected value. Its first item is the empty placeholder, so no type filter
				// applies at first.
				BindUnitTypeDropList(DPListUnitType);

				DateTime d =System.DateTime.Now;
				// Year precedence: a year passed in the query string wins if it is one of the
				// listed years. Otherwise the current year is used if it is listed. Otherwise the
				// list keeps its default selection, the first and lowest year, since
				// BindDPListYear orders years ascending.
				if((Request["year"]!=null)&&(Request["year"].Trim().Length>0)&&(DPListYear.Items.FindByValue(Request["year"].Trim())!=null))
				{
					DPListYear.SelectedValue = Request["year"].Trim();
				}
				else
				{
					if(DPListYear.Items.FindByValue(d.ToString("yyyy"))!=null)
					{
						DPListYear.SelectedValue = d.ToString("yyyy");
					}
				}
				        
				BindGridData();
				PcRptUnitYearGrid.DataSource = null;//清空为了实现textbox.text=""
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
			this.DPListYear.SelectedIndexChanged += new System.EventHandler(this.DPListYear_SelectedIndexChanged);
			this.DPListUnitType.SelectedIndexChanged += new System.EventHandler(this.DPListUnitType_SelectedIndexChanged);
			this.BtnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
			this.BtnViewAll.Click += new System.EventHandler(this.BtnViewAll_Click);
			this.BtnTypeLink.Click += new System.EventHandler(this.BtnTypeLink_Click);
			this.BtnUnitRptRel.Click += new System.EventHandler(this.BtnUnitRptRel_Click);
			this.PcRptUnitYearGrid.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.PcRptUnitYearGrid_ItemCommand);
			this.PcRptUnitYearGrid.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.PcRptUnitYearGrid_Page);
			this.PcRptUnitYearGrid.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.PcRptUnitYearGrid_CancelCommand);
			this.PcRptUnitYearGrid.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.PcRptUnitYearGrid_EditCommand);
			this.PcRptUnitYearGrid.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.PcRptUnitYearGrid_SortCommand);
			this.PcRptUnitYearGrid.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.PcRptUnitYearGrid_UpdateCommand);
			this.PcRptUnitYearGrid.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.PcRptUnitYearGrid_ItemDataBound);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
		//绑定 单元类型 控件
		private void BindUnitTypeDropList(System.Web.UI.WebControls.DropDownList dpList){
			
			// Each unit_type element under the root element xml becomes an item whose text and
			// value are both its inner text. The resolver is cleared so the reader does not fetch
			// external entities or DTDs referenced by the file.
			XmlReader xr=new XmlTextReader(Server.MapPath("../ErrLog/Rpt_unit_type.xml"));
			((XmlTextReader)xr).XmlResolver=null;
			XmlDocument xd=new XmlDocument();
			xd.Load(xr);
			XmlNodeList xnl=xd.SelectNodes("xml/unit_type");
			foreach(XmlNode xn in xnl){
				dpList.Items.Add(new ListItem(xn.InnerText,xn.InnerText));
			}
			xr.Close();
			// The placeholder is inserted at index 0 after loading. Its empty value means no type
			// to the filter and is read as an empty type by insert and update.
			dpList.Items.Insert(0,new ListItem("--类型--",""));
		}
		//设定查询条件
		private void BindSearchCodiction()
		{
			// The join condition is always present, so every filter added after it can start with
			// "and". Example: a year is selected, the type is empty, the name is "abc" and
			// userType is "2". This gives four parameters in the order year, name, org id, org id.
			searchCondition=" where p.org_id=t.ORG_ID ";
			searchConditionParams=new System.Collections.ArrayList();

			//绑定年份
			if(DPListYear.SelectedValue.Trim().Length>0)
			{
				searchCondition += " and p.year = ?";
				searchConditionParams.Add(new OleDbParameter("year",DPListYear.SelectedValue.Trim()));
			}
			
			if(DPListUnitType.SelectedValue!=null&&DPListUnitType.SelectedValue.Length>0)
			{
				searchCondition += " and p.rpt_unit_type = ?";
				searchConditionParams.Add(new OleDbParameter("rpt_unit_type",DPListUnitType.SelectedValue.Trim()));
			}
			if(TBSearchName.Text.Trim().Length>0)
			{
				// The substring match is built in SQL by concatenating wildcards around the
				// parameter, so the typed text never becomes part of the SQL string.
				searchCondition	+= " and p.rpt_unit_name like '%' || ? || '%'";
				searchConditionParams.Add(new OleDbParameter("rpt_unit_name",TBSearchName.Text.Trim()));
			}

			// For a user whose organization has a parent, rows are limited to that organization
			// and its parent. Both placeholders take OPCID; the second reaches the parent through
			// the subquery.
			if(userType!=null&&userType.Equals("2"))
			{
				searchCondition+=" and ( p.org_id = ?" + 
					"  or p.org_id = (  select parent_id from pc_organization_t where org_id = ?) )";
				searchConditionParams.Add(new OleDbParameter("org_id",OPCID));
				searchConditionParams.Add(new OleDbParameter("parent_org_id",OPCID));
			}
		}
		//绑定显示数据表格
		private void BindGridData(){
			
			// The default "rownum " keeps the query's own row order. A value stored by
			// PcRptUnitYearGrid_SortCommand overrides it.
			string sortExpression = "rownum ";


			if(Session["PcRptUnitYearGrid_Sort"]!=null)
			{
				sortExpression = Session["PcRptUnitYearGrid_Sort"].ToString();			
			}
			BindSearchCodiction();

			string sql="select rownum,rpt_unit_id,year,rpt_unit_name,rpt_unit_code,p.org_id"+
			",rpt_unit_type,rpt_unit_level,create_user_id,create_date,t.org_name as org_name"+
			", decode(rpt_unit_level,1,'采油厂级',2,'油田公司级',3,'股份公司级') as level_name"+
			" from PC_RPT_UNIT_YEAR p,pc_organization t "+searchCondition;

			// When no filter adds a parameter, null is passed and the SQL holds only the join
			// condition.
			OleDbParameter[] searchParams=null;
			if(searchConditionParams.Count>0)
				searchParams=(OleDbParameter[])searchConditionParams.ToArray(typeof(OleDbParameter));

			dt=DBAccess.ExecuteDataTable(connStr,CommandType.Text,sql,searchParams);
		
			// Sorting happens in memory on the DataView, and the result is copied to a new table.
			// The grid and ItemDataBound, which indexes rows by DataSetIndex, therefore see rows
			// in sorted order.
			DataView dv=dt.DefaultView;
			dv.Sort = sortExpression;
			dt=dv.ToTable();
			PcRptUnitYearGrid.DataSource=dt;
			PcRptUnitYearGrid.DataBind();
		}
		//绑定年度的list控件
		private void BindDPListYear()
		{
			DataTable dtYear=new DataTable();
			String strYear=String.Empty;
			// Only years already present in the table appear, in ascending order. If the table is
			// empty the list is empty and no year filter applies.
			strYear=" select distinct(year) as y1 from PC_RPT_UNIT_YEAR order by y1";
			dtYear=DBAccess.ExecuteDataTable(connStr,CommandType.Text,strYear,null);
			DPListYear.DataSource=dtYear;
			DPListYear.DataTextField="y1";
			DPListYear.DataValueField="y1";
			DPListYear.DataBind();
		}
		private void PcRptUnitYearGrid_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			// Cell 9 of each item holds the row's buttons. For a type "2" user, the buttons of
			// rows owned by another organization, such as the parent rows the filter lets through,
			// are hidden together with BtnDel. All other rows only get a smaller button style.
			TableCell tc =(TableCell)e.Item.Controls[9];
			WebControl wc=null;
			for(int i=0;i<tc.Controls.Count;i++)
			{
				if(tc.Controls[i].GetType().FullName=="System.Web.UI.WebControls.Button")
				{
					wc=(WebControl)tc.Controls[i];
					if(!((DataTable)(PcRptUnitYearGrid.DataSource)).Rows[e.Item.DataSetIndex]["org_id"].ToString().Equals(OPCID) && userType.Equals("2"))
					{
						wc.Visible=false;
						((WebControl)(e.Item.FindControl("BtnDel"))).Visible=false;
					}
					else
					{
						string strStyle="FONT-SIZE: 9pt; HEIGHT: 18px";
						wc.Attributes.Add("style",strStyle);
					}
				}
			}
			// The edit row's organization list holds levels 1 and 2 of the pc_organization tree,
			// walked with Oracle CONNECT BY from rows with no parent. Type "2" users see only
			// their own organization. The row's current organization is then preselected.
			if (e.Item.ItemType == ListItemType.EditItem) 
			{
				//数据查询
				DropDownList orgDropList=(DropDownList)e.Item.FindControl("orgDropList_Edit");
				//绑定
				string bindOrgSql="select org_id, org_name from (select pc_organization.org_id,org_name,level as lv " +
					"from pc_organization start with parent_id is null connect by prior org_id=parent_id) where lv<=2 ";
				OleDbParameter[] bindOrgParams=null;
				if(userType.Equals("2"))
				{
					bindOrgSql += " and org_id = ?";
					bindOrgParams=new OleDbParameter[]{new OleDbParameter("org_id",OPCID)};
				}
				
				orgDropList.DataSource=DBAccess.ExecuteDataTable(connStr,CommandType.Text,bindOrgSql,bindOrgParams);
				orgDropList.DataTextField="org_name";
				orgDropList.DataValueField="org_id";
				orgDropList.DataBind();
				

				foreach(ListItem item in orgDropList.Items)
				{
					if(item.Value==((DataTable)(PcRptUnitYearGrid.DataSource)).Rows[e.Item.DataSetIndex]["org_id"].ToString())
					{
						item.Selected=true;
					}
				}
		
				TextBox t=(TextBox)((TextBox)e.Item.FindControl("year_Edit"));
				// The year box shows the year selected in the filter, not the row's stored year.
				// connType is set to "2" in Page_Load, so the check below makes this box
				// read-only.
				t.Text=DPListYear.SelectedValue.Trim();
				DropDownList  rptUnitType= (DropDownList)e.Item.FindControl("rptUnitLevel_Edit");
				// Type "1" users are offered levels 1 to 3, type "2" users only level 1. The row's
				// stored level is selected only if it is among the items offered.
				if(userType!=null&&userType.Equals("1"))
				{
					rptUnitType.Items.Add(new ListItem("采油厂级","1"));
					rptUnitType.Items.Add(new ListItem("油田公司级","2"));
					rptUnitType.Items.Add(new ListItem("股份公司级","3"));
				}
				else if(userType!=null&&userType.Equals("2"))
				{
					rptUnitType.Items.Add(new ListItem("采油厂级","1"));
				}

				if(connType!=null&&connType.Equals("2"))
				{
					((TextBox)e.Item.FindControl("year_Edit")).ReadOnly = true;
				}
				foreach(ListItem item in rptUnitType.Items)
				{
					if(item.Value==((DataTable)(PcRptUnitYearGrid.DataSource)).Rows[e.Item.DataSetIndex]["rpt_unit_level"].ToString())
					{
						item.Selected=true;
					}

				}
				//单元类型
				System.Web.UI.WebControls.DropDownList typeDpList=(System.Web.UI.WebControls.DropDownList)e.Item.FindControl("rptUnitType_Edit");
				// Types are reloaded from the XML file and the row's type is preselected. While a
				// type filter is active the list is disabled, so the edit cannot pick another
				// type.
				BindUnitTypeDropList(typeDpList);
				
				foreach(System.Web.UI.WebControls.ListItem item in typeDpList.Items){
				  
				  if(item.Value==((DataTable)(PcRptUnitYearGrid.DataSource)).Rows[e.Item.DataSetIndex]["rpt_unit_type"].ToString()){
					item.Selected=true;
				  }
				}
				
				string unitTypeSelValue=this.DPListUnitType.SelectedValue;
				if(unitTypeSelValue.Length>0){
				  typeDpList.Enabled=false;
				}
				
				
			}  
			// The footer's organization list is built like the edit row's but nothing is
			// preselected, so the first organization is the default for a new row.
			if (e.Item.ItemType == ListItemType.Footer) 
			{
				//数据查询
				DropDownList orgDropList=(DropDownList)e.Item.FindControl("orgDropList_Input");
					
				//绑定
				string bindOrgSql="select org_id, org_name from (select pc_organization.org_id,org_name,level as lv " +
					"from pc_organization start with parent_id is null connect by prior org_id=parent_id) where lv<=2 ";//装载矿所用的结构 
					
				OleDbParameter[] bindOrgParams=null;
				if(userType.Equals("2"))
				{
					bindOrgSql += " and org_id = ?";
					bindOrgParams=new OleDbParameter[]{new OleDbParameter("org_id",OPCID)};
				}
			  
				orgDropList.DataSource=DBAccess.ExecuteDataTable(connStr,CommandType.Text,bindOrgSql,bindOrgParams);
				orgDropList.DataTextField="org_name";
				orgDropList.DataValueField="org_id";
				orgDropList.DataBind();

				TextBox t=(TextBox)((TextBox)e.Item.FindControl("year_Input"));
				t.Text=DPListYear.SelectedValue.Trim();
			
				//单元类型
				System.Web.UI.WebControls.DropDownList typeDpList=(System.Web.UI.WebControls.DropDownList)e.Item.FindControl("rptUnitType_Input");
				BindUnitTypeDropList(typeDpList);
				
			  // When a type filter is chosen, the matching type is preselected and the list is
			  // locked. With no filter the placeholder stays selected, so an empty type would be
			  // saved.
			  string SelValue=this.DPListUnitType.SelectedValue;
			  //处理年报单元类型
			  if(SelValue.Length>0){
					foreach(System.Web.UI.WebControls.ListItem item in typeDpList.Items){
					 if(item.Value==SelValue){
						item.Selected=true;
						typeDpList.Enabled=false;
					}
				 }
				
			  }
			 
			//单位级别
			DropDownList  rptUnitType= (DropDownList)e.Item.FindControl("rptUnitLevel_Input");
			if(userType!=null&&userType.Equals("1"))
			{
			  rptUnitType.Items.Add(new ListItem("采油厂级","1"));	
			  		
			  rptUnitType.Items.Add(new ListItem("油田公司级","2"));
			  
			  rptUnitType.Items.Add(new ListItem("股份公司级","3"));
			  
			}
			else if(userType!=null&&userType.Equals("2"))
			{
			  rptUnitType.Items.Add(new ListItem("采油厂级","1"));
			}

			if(connType!=null&&connType.Equals("2"))
			{
				((TextBox)e.Item.FindControl("year_Input")).ReadOnly = true;
			}
			}
			//嵌套链接
			if(e.Item.FindControl("LBEditSub")!=null)
			{
				Label l=(Label)e.Item.FindControl("LBEditSub");
				string strYear=String.Empty;
				strYear=((DropDownList)DPListYear).SelectedValue.Trim();	
				string strRptUnitId=String.Empty;
				strRptUnitId=((Label)e.Item.FindControl("rtpUnitId")).Text.Trim();
				string rptUnitType = String.Empty;
				rptUnitType = DPListUnitType.SelectedValue.Trim();
				
				l.Attributes.Add("onmouseenter","this.style.textDecorationUnderline=true;return SetCursorHand();");
				l.Attributes.Add("onmouseleave","this.style.textDecorationUnderline=false;return SetCursorDefault();");
				l.Attributes.Add("onclick","return showSub('"+strRptUnitId+"','"+strYear+"','"+connType+"','"+rptUnitType+"')");
			}
		}
		private void PcRptUnitYearGrid_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			string strSql=string.Empty;
			string strRptUnitId=string.Empty;
			string strYear=string.Empty;
			string strRptUnitName=string.Empty;
			string strRptUnitCode=string.Empty;
			string strOrgId=string.Empty;
			string strUnitLevel=string.Empty;
			string rptUnitType=String.Empty;
			strRptUnitId=((Label)e.Item.FindControl("rtpUnitId")).Text.Trim();
			strYear=((TextBox)e.Item.FindControl("year_Edit")).Text.Trim();
			strRptUnitName=((TextBox)e.Item.FindControl("rptUnitName_Edit")).Text.Trim();
			strRptUnitCode=((TextBox)e.Item.FindControl("rptUnitCode_Edit")).Text.Trim();
			strOrgId = ((DropDownList)e.Item.FindControl("orgDropList_Edit")).SelectedValue.Trim();
			strUnitLevel=((DropDownList)e.Item.FindControl("rptUnitLevel_Edit")).SelectedValue.Trim();
			rptUnitType = ((DropDownList)e.Item.FindControl("rptUnitType_Edit")).SelectedValue.Trim();
			
			// Checks run in order: name, then year, then year format. A failure shows a message
			// and returns, leaving the row in edit mode. The year must be exactly four digits, so
			// "123" or "12345" is rejected.
			if(strRptUnitName.Length<=0)
			{
				MessageBox.Show("单元名称不能为空!");
				return;
			}
			if(strYear.Length<=0)
			{
				MessageBox.Show("年度不能为空!");
				return;
			}

			string p = "^\\d{4}$";
			if(!System.Text.RegularExpressions.Regex.IsMatch(strYear,p))
			{
				MessageBox.Show("请您输入正确的年度！");
				return;
			}
			
			//修改数据
			strSql=" update PC_RPT_UNIT_YEAR set rpt_unit_name=?,rpt_unit_type = ?,year=?,rpt_unit_code=?"+
				",org_id = ?,rpt_unit_level=?,"+
				"update_user_id=?,update_date=sysdate"+
				" where rpt_unit_id = ? ";
			// The order matches the placeholders: name, type, year, code, org, level, user, then
			// the unit id for WHERE. update_date comes from the database's sysdate.
			OleDbParameter[] updateParams=new OleDbParameter[]{
				new OleDbParameter("rpt_unit_name",strRptUnitName),
				new OleDbParameter("rpt_unit_type",rptUnitType),
				new OleDbParameter("year",strYear),
				new OleDbParameter("rpt_unit_code",strRptUnitCode),
				new OleDbParameter("org_id",strOrgId),
				new OleDbParameter("rpt_unit_level",strUnitLevel),
				new OleDbParameter("update_user_id",UserName==null?"":UserName),
				new OleDbParameter("rpt_unit_id",strRptUnitId)};
			
			DBAccess.ExecuteNonQuery(connStr,CommandType.Text,strSql,updateParams);
			
			// After saving, the grid leaves edit mode. The year list is reloaded because the saved
			// year may be new, and that year is selected so the grid shows the saved row's year.
			PcRptUnitYearGrid.EditItemIndex=-1;
			this.BindDPListYear();
			this.DPListYear.SelectedValue = strYear;
			BindGridData();
			PcRptUnitYearGrid.DataSource=null;//清空为了实现textbox.text=""
		}

		private void PcRptUnitYearGrid_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// ItemIndex is relative to the current page. Rebinding lets ItemDataBound fill the
			// edit row's lists.
			PcRptUnitYearGrid.EditItemIndex = e.Item.ItemIndex;
			this.BindGridData();
		}

		private void PcRptUnitYearGrid_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
		  
			PcRptUnitYearGrid.EditItemIndex=-1;
			BindGridData();
			
		}
		/// <summary>
		/// 数据表格页
		/// </summary>
		/// <param name="source"></param>
		/// <param name="e"></param>
		protected void PcRptUnitYearGrid_Page(Object source,DataGridPageChangedEventArgs e)
		{

			// Clearing the edit index keeps an index from the old page from putting a different
			// row on the new page into edit mode.
			PcRptUnitYearGrid.EditItemIndex=-1;//避免异常出现 （出现错误：e.NewValue）
			PcRptUnitYearGrid.CurrentPageIndex=e.NewPageIndex;
			BindGridData();	

		}
		//查询报表单元名称是否已经存在
		private string CheckUnitName(string rptUnitName)
		{
			// Names are matched exactly across all years and organizations. The first non-empty
			// result is returned: the unit name joined to the organization name. An empty string
			// means no row matched.
			string strSql = "SELECT t.rpt_unit_name || ' 已在 ' || o.ORG_NAME FROM PC_RPT_UNIT_YEAR T, PC_ORGANIZATION O "+
			 "WHERE t.org_id=o.ORG_ID AND T.RPT_UNIT_NAME = ?";
			OleDbDataReader dr=null;
			using(dr=DBAccess.ExecuteReader(connStr,CommandType.Text,strSql,new OleDbParameter("rpt_unit_name",rptUnitName.Trim())))
			{
				if(dr.HasRows)
				{
					while(dr.Read())
					{
						if((dr[0]!=System.DBNull.Value)&&(dr[0].ToString()!=""))
						{
							return (dr[0].ToString());
						}						
					}
				}
			}
			return "";
		}

		private void PcRptUnitYearGrid_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// Insert reads the footer controls and checks that name and year are not empty. The
			// duplicate check then shows a message naming the organization that already uses the
			// name. Finally the year must be four digits.
			if(e.CommandName=="Insert")
			{
				string strSql=string.Empty;
				string strYear=string.Empty;
				string strRptUnitName=string.Empty;
				string strRptUnitCode=string.Empty;
				string strOrgId=string.Empty;
				string strUnitLevel=string.Empty;
				string rptUnitType=String.Empty;

			    strRptUnitName=((TextBox)e.Item.FindControl("rptUnitName_Input")).Text.Trim();
				strRptUnitCode=((TextBox)e.Item.FindControl("rptUnitCode_Input")).Text.Trim();
				strYear=((TextBox)e.Item.FindControl("year_Input")).Text.Trim();
				strOrgId=((DropDownList)e.Item.FindControl("orgDropList_Input")).SelectedValue.Trim();
				strUnitLevel=((DropDownList)e.Item.FindControl("rptUnitLevel_Input")).SelectedValue.Trim();
				rptUnitType = ((DropDownList)e.Item.FindControl("rptUnitType_Input")).SelectedValue.Trim();
				
				//非空判断
				if(strRptUnitName.Length<=0)
				{
					MessageBox.Show("单元名称不能为空!");
					return;
				}

				if(strYear.Length<=0)
				{
					MessageBox.Show("年度不能为空!");
					return;
				}

				//判断重名
				string checkUnitNameMsg = CheckUnitName(strRptUnitName);
				//判断是否已存在
				if(checkUnitNameMsg!="")
				{
					MessageBox.Show(checkUnitNameMsg+"\r\n 请您加标示!");
				}

				string p = "^\\d{4}$";
				if(!System.Text.RegularExpressions.Regex.IsMatch(strYear,p))
				{
					MessageBox.Show("请您输入正确的年度！");
					return;
				}

				//插入数据
				strSql="insert into  PC_RPT_UNIT_YEAR (rpt_unit_id,year,rpt_unit_name,rpt_unit_code,"+
					"org_id,rpt_unit_level,create_user_id,create_date,rpt_unit_type) "+
					"values(generate_key(10),?,?,?"+
				",?,?,?,sysdate ,?) ";
				OleDbParameter[] insertParams=new OleDbParameter[]{
					new OleDbParameter("year",strYear),
					new OleDbParameter("rpt_unit_name",strRptUnitName),
					new OleDbParameter("rpt_unit_code",strRptUnitCode),
					new OleDbParameter("org_id",strOrgId),
					new OleDbParameter("rpt_unit_level",strUnitLevel),
					new OleDbParameter("create_user_id",UserName==null?"":UserName),
					new OleDbParameter("rpt_unit_type",rptUnitType)};
				
				DBAccess.ExecuteNonQuery(connStr,CommandType.Text,strSql,insertParams);
				
				// As after an update, the year list is reloaded and the inserted year selected, so
				// the new row appears under its year.
				this.BindDPListYear();
				this.DPListYear.SelectedValue = strYear;
				BindGridData();	
				PcRptUnitYearGrid.DataSource=null;//清空为了实现textbox.text=""
			}
			// Rows in PC_RPT_UNIT_ASSOC that reference the unit as parent or as sub are deleted
			// first, then PC_RPT_UNIT_DEFI rows, then the unit row itself. Each delete uses the id
			// from the row's rtpUnitId label.
			if(e.CommandName=="Delete")
			{
				string strSql=string.Empty;
				string strRptUnitId=string.Empty;

				strRptUnitId=((Label)e.Item.FindControl("rtpUnitId")).Text.Trim();
				
				strSql="delete from PC_RPT_UNIT_ASSOC where rpt_unit_id = ?";
				DBAccess.ExecuteNonQuery(connStr,CommandType.Text,strSql,new OleDbParameter[]{new OleDbParameter("rpt_unit_id",strRptUnitId)});
				strSql="delete from PC_RPT_UNIT_ASSOC where sub_rpt_unit_id = ?";
				DBAccess.ExecuteNonQuery(connStr,CommandType.Text,strSql,new OleDbParameter[]{new OleDbParameter("sub_rpt_unit_id",strRptUnitId)});

				//年报类型关联表
				strSql="delete from  PC_RPT_UNIT_DEFI where rpt_unit_id= ?";
				DBAccess.ExecuteNonQuery(connStr,CommandType.Text,strSql,new OleDbParameter[]{new OleDbParameter("rpt_unit_id",strRptUnitId)});
				//删除表头
				strSql="delete from PC_RPT_UNIT_YEAR where rpt_unit_id = ?";
				DBAccess.ExecuteNonQuery(connStr,CommandType.Text,strSql,new OleDbParameter[]{new OleDbParameter("rpt_unit_id",strRptUnitId)});

				
				// The grid returns to page one because removing a row can leave the current page
				// index past the last page.
				PcRptUnitYearGrid.CurrentPageIndex=0;
				BindGridData();
			
			}

		}
		private void BtnSearch_Click(object sender, System.EventArgs e)
		{
			// A new search always starts on page one, since the old page may not exist in the new
			// results.
			PcRptUnitYearGrid.CurrentPageIndex=0;
			BindGridData();

		}
		private void BtnViewAll_Click(object sender, System.EventArgs e)
		{
			PcRptUnitYearGrid.CurrentPageIndex=0;
			// Only the name box is cleared; the selected year and type still filter the rows.
			TBSearchName.Text="";
			BindGridData();	
		}

		private void DPListYear_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			PcRptUnitYearGrid.CurrentPageIndex=0;
			BindGridData();	
		}
		#region 报表单位和年度关联

		private void BtnUnitRptRel_Click(object sender, System.EventArgs e)
		{
			// The selected year and connType are passed to the other page in the query string.
			Response.Redirect(@"PcRptUnitDefiManage.aspx?year="+DPListYear.SelectedValue.Trim()+"&connType="+connType);
		}
		#endregion


		protected System.Web.UI.WebControls.DropDownList DPListUnitType;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Button BtnTypeLink;
		
		private void DPListUnitType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			PcRptUnitYearGrid.CurrentPageIndex=0;
			this.BindGridData();
		}

		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.DropDownList ddlOPC;

		private void BtnTypeLink_Click(object sender, System.EventArgs e)
		{
			// Server.Transfer runs the other page within the same request, so the browser's
			// address stays on this page.
			Server.Transfer(@"PcRptUnitTypeManage.aspx");

		}
		

		//排序
		private void PcRptUnitYearGrid_SortCommand(object source, DataGridSortCommandEventArgs e)
		{
			string sortExpression = e.SortExpression;//排序条件
			// Example of the toggle: clicking "year" stores "year", and clicking it again stores
			// "year desc". A third click no longer equals the stored value, so the sort goes back
			// to ascending "year". A different column always starts ascending.
			if(Session["PcRptUnitYearGrid_Sort"]!=null && sortExpression.Equals((string)Session["PcRptUnitYearGrid_Sort"]))//逆序判断
			{
				sortExpression+=" desc";//逆序条件
				Session["PcRptUnitYearGrid_Sort"] = sortExpression;
				
			}
			else
			{
				Session["PcRptUnitYearGrid_Sort"] = e.SortExpression;
			}
			BindGridData();

		}
		
		
	}
}
