/*
 * Maintains which project and group-unit regions belong to one report sequence scheme of an
 * organization, using an available list and an assigned list. The first load builds both lists
 * with bindListBox and caches every unit in Session. The add and remove buttons then only move
 * items between the lists on postbacks. Saving replaces the sequence's stored region rows with the
 * posted assigned units in list order, then rebuilds both lists from the database.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using OPC.RptWebForms;

namespace OPC.DataTransfer
{
	/// <summary>
	/// SchemeTypeOrgRelManageForRptView 的摘要说明。
	/// </summary>
	public class SchemeTypeOrgRelManageForRptView : IPage
	{
		protected System.Web.UI.WebControls.Label LblRegionTitle;
		protected System.Web.UI.WebControls.ListBox LBRegion;
		protected System.Web.UI.WebControls.Button BtnRegion_AddAll;
		protected System.Web.UI.WebControls.Button BtnRegion_Add;
		protected System.Web.UI.WebControls.Button BtnRegion_Delete;
		protected System.Web.UI.WebControls.Button BtnRegion_DeleteAll;
		protected System.Web.UI.WebControls.Label LBSchemeType;

		LoadData loadData = new LoadData();

		protected System.Web.UI.WebControls.ListBox LBRegion_Added;
		private DataTable dtRegion ;
		private DataTable dtRegion_All ;

		private string orgid=string.Empty;
		
		protected System.Web.UI.WebControls.Button BtnSave;
		private DataTable dtRegion_Added ;

		private void Page_Load(object sender, System.EventArgs e)
		{
			//取得传来的机构队列参数
			if  (orgid==null  || orgid.Length<=0)
			{
				// Fields start empty on every request, so org_id is read here on postbacks too and
				// must always be present, or the ToString call throws.
				orgid=EscapeSql(Request["org_id"].ToString());
			}
			// 在此处放置用户代码以初始化页面
			if(!IsPostBack)
			{	 
				// A multi-select list box posts only its selected values, and BtnSave_Click reads
				// the assigned list from the posted form, so this client handler runs before the
				// save postback is sent.
				BtnSave.Attributes.Add("onclick","selectAll();") ;

				// Stored through the ViewState-backed property, because postbacks skip this block
				// but still need the sequence id.
				rptSequId = EscapeSql(Request["rptSequId"].ToString()) ;
				//查找报表方案类型的名称
				DataTable dt = loadData.LoadDataBySQL("select rpt_sequ_name  from pc_rpt_sequ_scheme where scheme_type!=1 and length(rpt_sequ_name )>0 and org_id='"+orgid+"' and rpt_sequ_id= '" +rptSequId+ "' " ); 
				if(dt.Rows .Count > 0)
				{ 
					string rpt_seq_type_name = dt.Rows[0][0].ToString();
					this.LBSchemeType.Text = HttpUtility.HtmlEncode(rpt_seq_type_name) + "对应区块维护";
				}

				bindListBox() ;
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
			this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
			this.BtnRegion_AddAll.Command += new System.Web.UI.WebControls.CommandEventHandler(this.BtnRegion_Command);
			this.BtnRegion_Add.Command += new System.Web.UI.WebControls.CommandEventHandler(this.BtnRegion_Command);
			this.BtnRegion_Delete.Command += new System.Web.UI.WebControls.CommandEventHandler(this.BtnRegion_Command);
			this.BtnRegion_DeleteAll.Command += new System.Web.UI.WebControls.CommandEventHandler(this.BtnRegion_Command);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
		 
		private void bindListBox()
		{
			// Derived table t lists the org's project tree, then its group-unit tree, each in
			// CONNECT BY order, with type_id '1' for projects and '2' for group units. Names are
			// indented by lpad: level 1 asks for length 0, which Oracle returns as null, so concat
			// gives the bare name; level 2 pads to 4 dots and level 3 to 8.
			string sql = "(select  concat(lpad('.',(t.lv-1)*4,'.....'),c.project_name) as unit_name "
				+" ,c.project_id as unit_id "  
				+" ,'1' as type_id "  
				+" from  "
				+" ( select LEVEL as lv,project_id " 
				+"  from pc_project_assoc where org_id='"+orgid+"' " 
				+" start with parent_project_id is null   "
				+" connect by prior " 
				+"  project_id =parent_project_id ) t ,cd_project_source c " 
				+" where c.PROJECT_ID = t.project_id " 
				+"  union all " 
				+"  select concat(lpad('.',(lv-1)*4,'.....'),group_unit_name) as unit_name " 
				+"  ,group_unit_id as unit_id " 
				+"  ,'2' as type_id "  
				+"  from   " 
				+"  (select  LEVEL as lv,pc_group_unit_source.group_unit_id,group_unit_name " 
				+"  from pc_group_unit_source" 
				+"  where org_id='"+orgid+"' "
				+"  start with parent_group_unit_id is null " 
				+"  connect by prior  " 
				+"  group_unit_id =parent_group_unit_id  ) temp ) t";
			// Unlike the list queries, this also selects type_id as the third column, which
			// BtnSave_Click reads by index 2.
			dtRegion_All = loadData.LoadDataBySQL("select unit_name,unit_id,type_id from " + sql);
			Session["dtRegion_All"] = dtRegion_All; 

			// Available units are the named units not already stored as rpt_grp_id of a non-type-1
			// row for this sequence; the condition starts with and because SetListBoxTable appends
			// it after its own where clause.
			SetListBoxTable("unit_name" ,"unit_id"
				,sql
				," and  unit_id not in" +
				"   (select rpt_grp_id from pc_rpt_sequ_scheme where length(rpt_grp_id)>0 and  scheme_type!=1 and " +
						" rpt_sequ_id ='"+rptSequId+"' ) "
				,ref dtRegion);
			BindListBox(LBRegion,dtRegion);		  
			
			// Putting the scheme table first lets the condition join s.rpt_grp_id to t.unit_id,
			// and ordering by rpt_sequ_num shows assigned units in their saved order.
			sql = "pc_rpt_sequ_scheme s,(select  concat(lpad('.',(t.lv-1)*4,'.....'),c.project_name) as unit_name " 
				+" ,c.project_id as unit_id "  
				+" from  "
				+" ( select LEVEL as lv,project_id " 
				+"  from pc_project_assoc " 
				+" start with parent_project_id is null   "
				+" connect by prior " 
				+"  project_id =parent_project_id ) t ,cd_project_source c " 
				+" where c.PROJECT_ID = t.project_id " 
				+"  union all " 
				+"  select concat(lpad('.',(lv-1)*4,'.....'),group_unit_name) as unit_name " 
				+"  ,group_unit_id as unit_id " 
				+"  from   " 
				+"  (select  LEVEL as lv,pc_group_unit_source.group_unit_id,group_unit_name " 
				+"  from pc_group_unit_source  "
				+"  start with parent_group_unit_id is null " 
				+"  connect by prior  " 
				+"  group_unit_id =parent_group_unit_id  ) temp ) t";
			
		    SetListBoxTable("unit_name" ,"unit_id"
					   ,sql
					   ," and  s.rpt_grp_id = " +
						"  t.unit_id  and length(rpt_grp_id)>0 and  scheme_type!=1  and  "+
						" rpt_sequ_id ='" + rptSequId + "' order by rpt_sequ_num   "
				   ,ref dtRegion_Added) ;
			BindListBox(LBRegion_Added,dtRegion_Added);

		}
		
		private void BtnSortUp_Click(object sender, System.EventArgs e)
		{
			int tmpIndex = 0 ;
			for(int i=0;i<LBRegion_Added.Items.Count;i++)
			{
				if(LBRegion_Added.Items[i].Selected == true)
				{
					if(i > tmpIndex && i >= 1) 
					{
						ListItem tmpItem = LBRegion_Added.Items[i] ;
						LBRegion_Added.Items.Remove(LBRegion_Added.Items[i]) ;
						LBRegion_Added.Items.Insert(i-1,tmpItem) ;
					}
					tmpIndex ++;
				}
			}
		}
		private void BtnSortDown_Click(object sender, System.EventArgs e)
		{
			if(LBRegion_Added.Items.Count < 1) return;
			int tmpIndex = LBRegion_Added.Items.Count - 1 ;
			for(int i = LBRegion_Added.Items.Count-1;i >=0 ;i--)
			{
				if(LBRegion_Added.Items[i].Selected == true)
				{
					if(i < tmpIndex && i < LBRegion_Added.Items.Count-1) 
					{
						ListItem tmpItem = LBRegion_Added.Items[i] ;
						LBRegion_Added.Items.Remove(LBRegion_Added.Items[i]) ;
						LBRegion_Added.Items.Insert(i+1,tmpItem) ;
					}
					tmpIndex --;
				}
			}
		}

		private string rptSequId 
		{
			get {return (string)ViewState["rptSequId"];}
			set {ViewState["rptSequId"] = value;}
		}
		 

		/// <summary>
		/// Only the list boxes change here, and their items carry across postbacks in view state;
		/// nothing is written until save. AddAll and DeleteAll rebind from the Session copy of
		/// every unit.
		/// </summary>
		private void BtnRegion_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
		{
			dtRegion_All = (DataTable) Session["dtRegion_All"] ;
			
			switch(e.CommandName)
			{
				case "AddAll" :
					BindListBox(LBRegion_Added,dtRegion_All);
					LBRegion.Items.Clear(); 
					break;				 
				case "Add":
					// Each pass moves the first selected item; removing it moves SelectedIndex to
					// the next selected item, or to -1 when none remain, which ends the loop.
					while(LBRegion.SelectedIndex >= 0)
					{
						LBRegion_Added.Items.Add(LBRegion.SelectedItem);
						LBRegion.Items.Remove(LBRegion.SelectedItem) ;
					}
					break;				  
				case "Delete":
					while(LBRegion_Added.SelectedIndex >= 0)
					{
						LBRegion.Items.Add(LBRegion_Added.SelectedItem);
						LBRegion_Added.Items.Remove(LBRegion_Added.SelectedItem) ;
					}
					break;
				case "DeleteAll":
					BindListBox(LBRegion,dtRegion_All);
					LBRegion_Added.Items.Clear(); 
					break;
				 

			}
		}
		
		/// <summary>
		/// For example, ("unit_name","unit_id","T"," and unit_id='a'") runs select
		/// unit_name,unit_id from T where unit_name is not null and unit_id='a'.
		/// </summary>
		private void SetListBoxTable(string textField ,string  valueField ,string tableName,string condition,ref DataTable dt)
		{
			string sql = "select "  + textField + "," + valueField
						+ " from "+ tableName 
						+  " where "+ textField + " is not null "
						+ condition ;
			dt = loadData.LoadDataBySQL(sql);
		}

		private void SetListBoxTableBySql(string sql,ref DataTable dt)
		{
			dt = loadData.LoadDataBySQL(sql);
		}

		/// <summary>
		/// The first column gives the display text and the second the value, whatever their names;
		/// a null table, or one with fewer than two columns, leaves the list as it was.
		/// </summary>
		private void BindListBox(ListBox lb, DataTable dt)
		{
			if(dt != null && dt.Columns .Count >= 2)
			{
				lb.DataSource = dt;
				lb.DataTextField = dt.Columns[0].Caption;
				lb.DataValueField = dt.Columns[1].Caption;
				lb.DataBind();
			}
		}

		/// <summary>
		/// Doubles each single quote so the value can sit inside a quoted SQL literal or a
		/// DataTable.Select filter, e.g. a'b becomes a''b; null is returned unchanged.
		/// </summary>
		private static string EscapeSql(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		//保存函数
		private void BtnSave_Click(object sender, System.EventArgs e)
		{
			// Each posted id is looked up in this table to find its type, so if the Session copy
			// is gone, bindListBox rebuilds it and sets the field.
			dtRegion_All = (DataTable) Session["dtRegion_All"] ;
			if(dtRegion_All == null)
			{
				bindListBox() ;
			}

			//删除原有数据
			string strSQL = " delete from pc_rpt_sequ_scheme where scheme_type!=1 and length(rpt_grp_id)>0   and " +
				"  rpt_sequ_id ='" + rptSequId + "'";
			// Existing region rows of the sequence are removed first, so the posted list fully
			// replaces the saved set; an empty list leaves none.
			loadData.ExecuteNonQuery(strSQL) ;
			// Request.Form joins repeated posted values with commas, giving for instance u1,u3.
			string  hidden_item = Request.Form["LBRegion_Added"];
			if(hidden_item != null && hidden_item.Length >0)
			{
				string strREGEX = "," ;
				char[] delimitersREGEX = strREGEX.ToCharArray() ;
				string[] hidden_items = null ;
				hidden_items = hidden_item.Split( delimitersREGEX ) ;

				string ValueStrs = string.Empty ;
				for(int iLoop = 0 ; iLoop < hidden_items.Length ; iLoop ++ )
				{
					string unitId = EscapeSql(hidden_items[iLoop]);
					DataRow[] drs = dtRegion_All.Select("unit_id ='" + unitId + "'");
					// Column 2 is type_id, so rpt_grp_type becomes '1' for a project or '2' for a
					// group unit; the variable is reused to hold it.
					hidden_item = drs[0].ItemArray[2].ToString() ;
					// rpt_sequ_num is the 1-based position in the posted list: for u1,u3, u1 gets
					// 1 and u3 gets 2, the order bindListBox later sorts by.
					ValueStrs = " insert into pc_rpt_sequ_scheme " +
								" (rpt_sequ_id,rpt_grp_id,rpt_sequ_num,scheme_type,rpt_grp_type,"
								+" driving_type_code"
						        + ",create_user_id,create_date,org_id) "+
								" values ('" + rptSequId + "','"
								+ unitId + "',"
								+ (iLoop+1) + ",0,'"
								+ EscapeSql(hidden_item) + "'"
								+ ",'000','" + EscapeSql(UserName) + "'"
						         + ",sysdate,'"+orgid+"')";
					loadData.ExecuteNonQuery(ValueStrs) ;
				}		  
			}

			bindListBox() ;
		}

	}
}
