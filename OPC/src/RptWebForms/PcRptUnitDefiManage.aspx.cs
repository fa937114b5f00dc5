/*
 * Lets a user link reports from pc_rpt_source to the project units of one year in
 * PC_RPT_UNIT_YEAR, storing each link as a PC_RPT_UNIT_DEFI row. On first load the page finds out
 * whether the user's organization has a parent and sets userType to "2" if it does or "1" if not.
 * It then fills the unit-type dropdown from an XML file and fills the report list and the
 * available-unit list. Choosing reports or a type re-queries the available list (LBUnitGroup) and
 * the assigned list (LBUnitGroup_Added). The move buttons shift items between these two lists on
 * the server. Save replaces the links of every selected report in a single begin…end batch, and
 * values that must survive postbacks are kept in ViewState.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using OPC.Utility;
using System.Xml;

namespace OPC.RptWebForms
{
	public class PcRptUnitDefiManage : IPage
	{

		#region 声明控件
		protected Label LblUnitGroupTitle;

        protected Button BtnUnitGroup_AddAll;

        protected Button BtnUnitGroup_Add;

        protected Button BtnUnitGroup_Delete;

        protected Button BtnUnitGroup_DeleteAll;

        protected ListBox LBRpt;

        protected Label Label1;

        protected Label Label2;

        protected Label Label3;

        protected ListBox LBUnitGroup_Added;

        protected ListBox LBUnitGroup;

        protected Button BtnSave;

        protected Button BtnBack;

		#endregion

		#region 声明变量
		/// <summary>
		/// These tables belong to a single page instance, so each request has its own. They
		/// act only as scratch holders between a query and the bind that follows it.
		/// </summary>
		DataTable dt = null;
		DataTable dtUnitGroup = null;
		DataTable dtUnitGroup_add = null;
		DataTable dtUnitGroup_all = null;
		string sql = string.Empty;
        protected Label LByear;
        protected DropDownList DPListUnitType;
		#endregion

		#region 系统自动代码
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
            this.DPListUnitType.SelectedIndexChanged += new System.EventHandler(this.DPListUnitType_SelectedIndexChanged);
            this.LBRpt.SelectedIndexChanged += new System.EventHandler(this.LBRpt_SelectedIndexChanged);
            this.BtnUnitGroup_AddAll.Command += new System.Web.UI.WebControls.CommandEventHandler(this.BtnUnitGroup_Command);
            this.BtnUnitGroup_Add.Command += new System.Web.UI.WebControls.CommandEventHandler(this.BtnUnitGroup_Command);
            this.BtnUnitGroup_Delete.Command += new System.Web.UI.WebControls.CommandEventHandler(this.BtnUnitGroup_Command);
            this.BtnUnitGroup_DeleteAll.Command += new System.Web.UI.WebControls.CommandEventHandler(this.BtnUnitGroup_Command);
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            this.BtnBack.Click += new System.EventHandler(BtnBack_Click);
            this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Page_Load(object sender, EventArgs e)
		{
			// The organization id is reloaded from the current user on every request, postbacks
			// included, so the ViewState copy is refreshed each time.
			UserInfo opcUser = new Config().GetCurUser();
			OPCID = opcUser.OrgID;

			if(!IsPostBack)
			{
				// The selectAll script runs in the browser before the postback. BtnSave_Click
				// reads the posted value of LBUnitGroup_Added, and a browser posts only the
				// selected options of a list.
				this.BtnSave.Attributes.Add("onclick", "selectAll();");
				year =  Request["year"].ToString().Trim();
				connType = "2";
				connStr = OPC.Utility.Config.EDMConnStr;
				// A non-blank parent_id marks a sub-level user ("2"). Later queries then limit
				// units to those owned by the user's own organization or its parent. A null or
				// blank result gives "1", which means no organization filter.
				string sqlOrgId = " select parent_id from pc_organization_t where org_id ='"+Quote(OPCID)+"'";
				object orgId = DBAccess.ExecuteScalar(connStr, CommandType.Text, sqlOrgId, null);
				if( orgId != null && orgId.ToString().Trim().Length > 0)
				{
					userType = "2"; //下级用户
				}
				else
				{
					userType = "1"; //上级用户
				}
				BindUnitTypeDropList(DPListUnitType);
				LByear.Text = Server.HtmlEncode(year) + "年报表与年度项目单元关系维护";
				bindListBox();

			}
		}

		#region 内部页面操作
		/// <summary>
		/// These values are stored in ViewState, so they survive postbacks. Each one reads as null
		/// until it is first set.
		/// </summary>
		private string year
		{
			get{return (string)this.ViewState["year"];}
			set{this.ViewState["year"] = value;}
		}
		private string rptId 
		{
			get{return (string)this.ViewState["rptId"];}
			set{this.ViewState["rptId"] = value;}
		
		}
		private string connStr
		{
			get{return (string)this.ViewState["connStr"];}
			set{this.ViewState["connStr"] = value;}
		}
		
		private string connType
		{
			get{return (string)this.ViewState["connType"];}
			set{this.ViewState["connType"] = value;}
		}
		private string userType
		{
			get{return (string)this.ViewState["userType"];}
			set{this.ViewState["userType"] = value;}
		}		

		private string OPCID
		{
			get{return (string)this.ViewState["OPCID"];}
			set{this.ViewState["OPCID"] = value;}
		}
		#endregion

		#region 内部方法

		/// <summary>
		/// Doubles each single quote so the value stays inside its SQL string literal, for example
		/// O'Neil becomes O''Neil. A null value stays null.
		/// </summary>
		private static string Quote(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
		
		/// <summary>
		/// Fills the report list with every report. It fills the available-unit list with all units
		/// of the year, with no type filter and no exclusion of linked units. This runs on first
		/// load and again after each save.
		/// </summary>
		private void bindListBox()
		{
			//绑定报表列表
			sql="select  rpt_name,rpt_id from pc_rpt_source ORDER BY rpt_name";
			SetListBoxTableBySql(sql, ref dt);
			BindListBox(LBRpt,dt);

			//绑定项目单元组列表LBUnitGroup
			sql = "select rpt_unit_name,rpt_unit_id from PC_RPT_UNIT_YEAR where year='"+Quote(year)+"' ";
			if( userType != null && userType.Equals("2"))
			{
				sql = sql +" and ( org_id = '" + Quote(OPCID) +"'  or org_id = (  select parent_id from pc_organization_t where org_id = '"+Quote(OPCID)+"') )";
			}
			sql = sql + " order by rpt_unit_name";
			SetListBoxTableBySql(sql, ref dtUnitGroup_all);
			BindListBox(LBUnitGroup,dtUnitGroup_all);
		}

		//sql形式1，输入条件condition
		private void SetListBoxTable(string textField,string valueField,string tableName ,string condition, ref DataTable dt )
		{
			// The condition is appended as is, so a caller must begin it with " and ".
			string sql="select "+textField+","+valueField+" from "+tableName+" where "+textField+" is not null "+condition;
			dt = DBAccess.ExecuteDataTable(connStr, CommandType.Text,sql, null);
		}
		
		//sql形式2，输入完整的sql语句
		private void SetListBoxTableBySql(string sql, ref DataTable dt )
		{
			dt = DBAccess.ExecuteDataTable(connStr , CommandType.Text,sql, null);
		}

		/// <summary>
		/// The first column becomes the shown text and the second becomes the value, so every query
		/// feeding this must select the name before the id. A null table or one with fewer than two
		/// columns leaves the list as it was.
		/// </summary>
		private void BindListBox( ListBox lb, DataTable dt)
		{
			if( dt != null && dt.Columns.Count >= 2 )
			{
				lb.DataSource = dt;
				lb.DataTextField = dt.Columns[0].Caption;
				lb.DataValueField = dt.Columns[1].Caption;
				lb.DataBind();
			}
		}
		#endregion	

		#region 页面标签事件处理

		private void BindUnitTypeDropList(DropDownList dpList)
		{
			// Each xml/unit_type element's text becomes both the text and the value of one item.
			// The item inserted afterwards at index 0 has an empty value, which the queries treat
			// as no type filter.
			XmlTextReader xmlReader= new XmlTextReader(Server.MapPath("../ErrLog/Rpt_unit_type.xml"));
			xmlReader.XmlResolver = null;
			XmlDocument doc=new XmlDocument();
			doc.Load(xmlReader);
			XmlNodeList nodeList= doc.SelectNodes("xml/unit_type");
			foreach(XmlNode node in nodeList)
			{
				dpList.Items.Add(new ListItem(node.InnerText,node.InnerText));
			}
			xmlReader.Close();
			dpList.Items.Insert(0, new ListItem("--所有类型--", ""));
		}

		/// <summary>
		/// Items are moved, not copied: each one is added to the target list and then removed from
		/// the source. The "All" cases keep taking index 0 until the source list is empty.
		/// </summary>
		private void BtnUnitGroup_Command(Object sender, CommandEventArgs e)

		{
			switch (e.CommandName)
			{
				case "AddAll" : 
			
					while(   LBUnitGroup.Items.Count > 0 )
					{
						LBUnitGroup_Added.Items.Add(LBUnitGroup.Items[0]);
						LBUnitGroup.Items.Remove(LBUnitGroup.Items[0]);
					}
					break;
				case "Add" :
					// Each pass moves the first selected item. Its removal makes the next selected
					// item first, so the loop ends once no item is selected.
					while(   LBUnitGroup.SelectedIndex >= 0 )
					{
						LBUnitGroup_Added.Items.Add(LBUnitGroup.SelectedItem);
						LBUnitGroup.Items.Remove(LBUnitGroup.SelectedItem);
					}
					break;
				case "Delete" :
					while(   LBUnitGroup_Added.SelectedIndex >= 0 )
					{
						LBUnitGroup.Items.Add(LBUnitGroup_Added.SelectedItem);
						LBUnitGroup_Added.Items.Remove(LBUnitGroup_Added.SelectedItem);
					}
					break;
				case "DeleteAll" :
					while( LBUnitGroup_Added.Items.Count > 0)
					{
						LBUnitGroup.Items.Add(LBUnitGroup_Added.Items[0]);
						LBUnitGroup_Added.Items.Remove(LBUnitGroup_Added.Items[0]);
					}
					break;
			}
		}

		/// <summary>
		/// Moves each selected item up one place. iSortNo counts the selected items already passed,
		/// so a selected block at the top stays still. Example: A,B,C with A and C selected; A
		/// stays put, then C moves to index 1, giving A,C,B. If A and B are selected, neither
		/// moves.
		/// </summary>
		private void BtnSortUp_Click(object sender, EventArgs e)
		{
			int iSortNo = 0;
			for (int i = 0; i < LBUnitGroup_Added.Items.Count; i++)
			{
				if (LBUnitGroup_Added.Items[i].Selected)
				{
					if (i > iSortNo && i >= 1)
					{
						//选择上移
						ListItem item = LBUnitGroup_Added.Items[i];
						LBUnitGroup_Added.Items.Remove(LBUnitGroup_Added.Items[i]);
						LBUnitGroup_Added.Items.Insert(i - 1, item);
					}
					iSortNo++;
				}
			}
		}

		/// <summary>
		/// Mirrors the up move from the bottom. Example: A,B,C with A and C selected; C stays last,
		/// then A moves to index 1, giving B,A,C.
		/// </summary>
		private void BtnSortDown_Click(object sender, EventArgs e)
		{
			if (LBUnitGroup_Added.Items.Count < 1)
			{
				return;
			}
			int iSortNo = LBUnitGroup_Added.Items.Count - 1;
			for (int i = LBUnitGroup_Added.Items.Count - 1; i >= 0; i--)
			{
				if (LBUnitGroup_Added.Items[i].Selected)
				{
					if (i < iSortNo && i < (LBUnitGroup_Added.Items.Count - 1))
					{
						//选择下移
						ListItem item = LBUnitGroup_Added.Items[i];
						LBUnitGroup_Added.Items.Remove(LBUnitGroup_Added.Items[i]);
						LBUnitGroup_Added.Items.Insert(i + 1, item);
					}
					iSortNo--;
				}
			}
		}

		/// <summary>
		/// With more than one report selected, the available list shows every unit of the year,
		/// matching the chosen type and the organization rule. The assigned list is emptied because
		/// the selected reports may have different links.
		/// </summary>
		private void LBRpt_SelectedIndexChanged(object sender, EventArgs e)
		{
			int selectNum = 0;
			for( int i = 0; i < LBRpt.Items.Count ; i++ )
			{
				if( LBRpt.Items[i].Selected)
				{
					selectNum ++;
				}
			}
			if(selectNum > 1)
			{
				string unitType = string.Empty;
				//此时属于批量设置

				string unitSql = "select rpt_unit_name,rpt_unit_id from PC_RPT_UNIT_YEAR where year='"+Quote(year)+"' ";
				unitType = this.DPListUnitType.SelectedValue;
			
				if( unitType != null && unitType.Length > 0)
				{
					unitSql = unitSql + " and rpt_unit_type = '"+Quote(unitType)+"'";
				}

				if( userType != null && userType.Equals("2"))
				{
					unitSql = unitSql +" and ( org_id = '" + Quote(OPCID) +"'  or org_id = (  select parent_id from pc_organization_t where org_id = '"+Quote(OPCID)+"') )";
				}
				unitSql = unitSql + " order by rpt_unit_name";
				SetListBoxTableBySql(unitSql, ref dtUnitGroup);
				BindListBox(LBUnitGroup,dtUnitGroup);
				LBUnitGroup_Added.Items.Clear();
				return;
			}
			else
			{
				// SelectedValue is an empty string when nothing is selected, so the length check
				// below skips all queries.
				rptId = LBRpt.SelectedValue;
				if( rptId.Length > 0)
				{
					
					//绑定项目单元组列表LBUnitGroup
					sql = "select rpt_unit_name,rpt_unit_id from PC_RPT_UNIT_YEAR where year='"+Quote(year)+"'  ";
					if( userType != null && userType.Equals("2"))
					{
						sql = sql +" and ( org_id = '" + Quote(OPCID) +"'  or org_id = (  select parent_id from pc_organization_t where org_id = '"+Quote(OPCID)+"') )";
					}
					sql = sql + " order by rpt_unit_name";
					SetListBoxTableBySql(sql, ref dtUnitGroup_all);

					LBUnitGroup.Items.Clear();
					// Available units are those of the year not already linked to this report,
					// further narrowed by type and organization.
					sql = "select rpt_unit_name,rpt_unit_id from PC_RPT_UNIT_YEAR where year='" + Quote(year) + "'  and rpt_unit_id not in " 
						+" (select  rpt_unit_id from PC_RPT_UNIT_DEFI where  rpt_unit_id is not null and  rpt_id= '"+Quote(rptId)+"') ";

					string unitType = string.Empty;
					unitType = this.DPListUnitType.SelectedValue;
			
					if( unitType != null && unitType.Length > 0)
					{
						sql = sql + " and rpt_unit_type  = '"+Quote(unitType)+"'";
					}
					if( userType != null && userType.Equals("2"))
					{
						sql = sql +" and ( org_id = '" + Quote(OPCID) +"'  or org_id = (  select parent_id from pc_organization_t where org_id = '"+Quote(OPCID)+"') )";
					}
					sql = sql + " order by rpt_unit_name";
					SetListBoxTableBySql(sql, ref dtUnitGroup);
					BindListBox(LBUnitGroup,dtUnitGroup);
                
					LBUnitGroup_Added.Items.Clear();
					// The (+) marks an Oracle outer join on the unit table. Only links to units of
					// this year are kept, and they are ordered by the stored sequence. The name is
					// selected first so BindListBox shows it as the text.
					sql = "select a.rpt_unit_name as unitname, d.rpt_unit_id  from PC_RPT_UNIT_DEFI d  ,PC_RPT_UNIT_YEAR a where   a.rpt_unit_id(+)= d.rpt_unit_id and d.rpt_id = '"+Quote(rptId)+"' "
						+" and  d.rpt_unit_id in (select rpt_unit_id from PC_RPT_UNIT_YEAR where year='"+Quote(year)+"') ";
					if( userType != null && userType.Equals("2"))
					{
						sql = sql +"  and (a.org_id = '" + Quote(OPCID) +"'  or a.org_id = (  select parent_id from pc_organization_t where org_id = '"+Quote(OPCID)+"') ) ";
					}
					sql = sql + " order by  rpt_unit_sequ";
					SetListBoxTableBySql(sql, ref dtUnitGroup_add);
					BindListBox(LBUnitGroup_Added,dtUnitGroup_add);
				}
			}
		}

		/// <summary>
		/// rptId must already be set by a single-report selection. Each selected report gets a
		/// delete of its links to units of this year, limited for sub-level users to units of their
		/// own or parent organization. Then each posted unit id is inserted with its position as
		/// the sequence. Example: posted "U1,U2" with R1 and R2 selected gives two deletes and four
		/// inserts, where R1 gets U1 at '1' and U2 at '2'.
		/// </summary>
		private void BtnSave_Click(object sender, EventArgs e)
		{
			if( rptId == null || rptId.Trim().Length <= 0)
			{
				MessageBox.Show("请选择项目单元对应的报表!"); 
				return ;
			}

			string sql = "begin ";

			// Browsers post a multi-select list as comma-joined values, so unit ids containing
			// commas would split wrongly. If nothing is posted, existing links are deleted and none inserted.
			string value = Request.Form["LBUnitGroup_Added"];
			string delimStr = ",";
			char [] delimiter = delimStr.ToCharArray();  
			string [] valueGroup = new string[0];
			if( value != null && value.Length > 0)
			{
				valueGroup = value.Split(delimiter);
			}
			{
				for(int rptNum = 0; rptNum < LBRpt.Items.Count ; rptNum ++)
				{
					if(LBRpt.Items[rptNum].Selected)
					{
						// rptId is overwritten on each pass, so after the loop it holds the last
						// selected report.
						rptId = LBRpt.Items[rptNum].Value;
						//先删除原有的项目单元组
						sql = sql + " delete from   PC_RPT_UNIT_DEFI " +
							" where rpt_id='" + Quote(rptId) + "' and rpt_unit_id in " +
							" (select rpt_unit_id from PC_RPT_UNIT_YEAR where year ='"+Quote(year)+"') ";

						if( userType != null && userType.Equals("2"))
						{
							sql = sql + " and rpt_unit_id in (select rpt_unit_id from PC_RPT_UNIT_YEAR where org_id ='"+Quote(OPCID)+"' " +
								" OR ORG_ID = (SELECT PARENT_ID FROM PC_ORGANIZATION_T WHERE ORG_ID = '"+Quote(OPCID)+"'))  ";
						}


						sql = sql +";";
						int i =0;
						for(int j = 0; j < valueGroup.Length ; j++)
						{
							i = j + 1;
							sql = sql+"insert into  PC_RPT_UNIT_DEFI (rpt_id,rpt_unit_id,rpt_unit_sequ," +
								" create_user_id,create_date)" +
								"   values ('" +Quote(rptId) +"'"+",'" + Quote(valueGroup[j]) +"'"+","+ "'"+i+"'"+",'" + Quote(UserName) +"',sysdate);";
						}
					}
				}
				// If no report was selected the text is still just "begin ", and nothing is
				// executed.
				if( sql.Length > "begin ".Length)
				{
					DBAccess.ExecuteNonQuery(connStr,CommandType.Text, sql +"end;", null);
				}
			}
			bindListBox();
		}

		private void BtnBack_Click(object sender, EventArgs e)
		{
			// The connection type and year go back in the query string. Passing true ends the
			// current response.
			Response.Redirect("PcRptUnitYearManage.aspx?connType="+connType+"&year="+year ,true);
		}

		#endregion

        /// <summary>
        /// Re-queries the available list for the chosen type and excludes units already shown as
        /// assigned. Example: assigned values U1 and U2 build ",'U1','U2'", and Substring(1) drops
        /// the leading comma. With an empty assigned list no exclusion is added.
        /// </summary>
        private void DPListUnitType_SelectedIndexChanged(object sender, EventArgs e)
        {
            string unitType = string.Empty;
            string unitSql = "select rpt_unit_name,rpt_unit_id from PC_RPT_UNIT_YEAR where year='" + Quote(year) + "' ";

            unitType = this.DPListUnitType.SelectedValue;
            if (unitType != null && unitType.Length > 0)
            {
                unitSql = unitSql + " and rpt_unit_type = '" + Quote(unitType) + "'";
            }

            if (userType != null && userType.Equals("2"))
            {
                unitSql = unitSql + " and ( org_id = '" + Quote(OPCID) + "'  or org_id = (  select parent_id from pc_organization_t where org_id = '" + Quote(OPCID) + "') )";
            }
            string valueInfo = string.Empty;
            for (int j = 0; j < LBUnitGroup_Added.Items.Count; j++)
            {
                valueInfo = valueInfo + ",'" + Quote(LBUnitGroup_Added.Items[j].Value) + "'";
            }
            if (valueInfo != null && valueInfo.Length > 1)
            {
                valueInfo = valueInfo.Substring(1);
                unitSql = unitSql + " and rpt_unit_id not in (" + valueInfo + ") ";
            }
            SetListBoxTableBySql(unitSql, ref dtUnitGroup); 
            BindListBox(this.LBUnitGroup, dtUnitGroup);
        }
	}
}
