/*
 * Lets a user add or update one stimulation record for an injection well. Page_Load reads the
 * logged-in user's org into org_ID and attaches the client scripts. On the first request it fills
 * the org, site and stimulation lists, then the well list through searchJM. Mine and stimulation
 * selection changes and the query button rebuild the dependent lists from the current selections.
 * Save looks for a row with the same well and completion date: if one exists it is updated,
 * otherwise a new row keyed by RandStr is inserted in a transaction. The field dt1 is a scratch
 * table reused by every lookup query.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;

using OPC.Utility;
using OPC.AppCode;

namespace OPC.WebForms
{
	public class Inj_Stim_Mon_Add : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label lbTitle;
	
		protected System.Web.UI.WebControls.DropDownList ddlWell;
		protected System.Web.UI.WebControls.Label lbRated_Voltage;
		protected System.Web.UI.WebControls.Button btSave;
		protected System.Web.UI.WebControls.DropDownList ddlOrgKuang;
		protected System.Web.UI.WebControls.DropDownList ddlSite;
		protected System.Web.UI.WebControls.TextBox tbWellCommonName;
		protected System.Web.UI.WebControls.Button btnQuery;
		protected System.Web.UI.WebControls.TextBox tbDateBegin;
		protected System.Web.UI.WebControls.TextBox tbDateEnd;
		protected System.Web.UI.WebControls.Button btBack;
		/// <summary>
		/// Scratch table shared by all list-filling queries; each query clears the previous table
		/// and replaces it. DataBind copies rows into list items, so clearing after a bind leaves
		/// the bound list intact.
		/// </summary>
		private DataTable dt1;
		/// <summary>
		/// Holds the last well search result, which is bound to ddlWell.
		/// </summary>
		private DataTable dt;
		private string org_ID="";  //当前登录用户的org_id

		protected System.Web.UI.WebControls.TextBox tbOil;
		protected System.Web.UI.WebControls.TextBox tbLiqu;
		protected System.Web.UI.WebControls.TextBox tbGas;
		protected System.Web.UI.WebControls.DropDownList ddlOrgDui;
		protected System.Web.UI.WebControls.TextBox tbPressure;
		protected System.Web.UI.WebControls.TextBox tbInjWater;
		protected System.Web.UI.WebControls.DropDownList ddlStim;
		protected System.Web.UI.WebControls.TextBox tbIncrInj;
        protected System.Web.UI.HtmlControls.HtmlInputHidden tbZsl;
        protected System.Web.UI.WebControls.DropDownList ddlStimType;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// If there is no org ID and an error is set, the page returns before attaching scripts
			// or binding lists, and org_ID stays empty.
			UserInfo curUser= new Config().GetCurUser();
			if (curUser.OrgID == "" && curUser.Error.Length > 0) 
			{
				return;
			}
			org_ID=curUser.OrgID;
			// Passed to BindDropDownList, but with level 10 that method builds from org_ID and
			// only uses this value for levels 20 and 30.
			string org=Request.QueryString["org"];

			// Each handler returns the script's result, so a false from confirmAdd cancels the
			// save postback.
			tbDateBegin.Attributes.Add("onclick","showCalendar(this,this,'yyyymmdd','cn',0,1);");
			tbDateEnd.Attributes.Add("onclick","showCalendar(this,this,'yyyymmdd','cn',0,1);");
			tbDateEnd.Attributes.Add("onpropertychange","return showHistory();");
            ddlWell.Attributes.Add("onchange", "return showHistory();");
            tbInjWater.Attributes.Add("onblur","return checkWater(0);");
            tbIncrInj.Attributes.Add("onblur", "return checkWater(1);");
            btSave.Attributes.Add("onclick","return confirmAdd();");
			// On postbacks the lists and selections come back from view state, so they are only
			// bound once here.
			if(!this.Page.IsPostBack) 
			{
				// Must run before searchJM, which reads the selected values of ddlOrgKuang,
				// ddlOrgDui and ddlSite.
				BindDropDownList(10,org);
				searchJM();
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
			this.ddlOrgKuang.SelectedIndexChanged += new System.EventHandler(this.ddlOrgKuang_SelectedIndexChanged);
			this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
			this.ddlStim.SelectedIndexChanged += new System.EventHandler(this.ddlStim_SelectedIndexChanged);
			this.btSave.Click += new System.EventHandler(this.btSave_Click);
			this.btBack.Click += new System.EventHandler(this.btBack_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}

		#endregion
		
		/// <summary>
		/// 当前页面初始化时绑定下拉列表
		/// </summary>
		private void BindDropDownList(int orgLevel,string org)
		{
			string strSQL=string.Empty;
			// With orgLevel 10 the lists are filled from the user's org, and the org level of the
			// logged-in user decides the layout: above level 2 mine and team lists, otherwise the
			// team list only. For orgLevel 20 or 30 the query string org is used.
			int jb = EdmFun.MaxOrgLevel(org_ID);

			if(orgLevel==10)
				{
					if (jb>2)//油田级别
					{
						// The "all" row is inserted at index 0, so it becomes the default
						// selection and the check below is true whenever any mines were returned;
						// with no rows the mine list stays empty and the team list is not filled.
						strSQL="select org_id,org_name from pc_organization where parent_id='"+org_ID+"' order by report_sequ_num ";
						if (dt1 !=null)
							dt1.Clear();
						dt1=DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,strSQL);
		
						if (dt1 !=null && dt1.Rows.Count >0)
						{
							DataRow newRow = dt1.NewRow();
							newRow[0]="all";
							newRow[1]="所有矿";
							dt1.Rows.InsertAt(newRow, 0);
							ddlOrgKuang.DataSource=dt1;
							ddlOrgKuang.DataTextField="org_name";
							ddlOrgKuang.DataValueField="org_id";
							ddlOrgKuang.DataBind();
						}

						if (ddlOrgKuang.SelectedValue=="all")
						{
							// With START WITH parent_id = the user's org, direct children are
							// LEVEL 1, so LEVEL=2 selects the teams two steps below the user's
							// org.
							strSQL="select a.org_id,a.org_name,LEVEL  from pc_organization a where Level=2 start with a.parent_id=? connect by prior a.org_id=a.parent_id order by a.report_sequ_num";
							if (dt1 !=null)
								dt1.Clear();
							dt1=DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,strSQL,new OleDbParameter("parent_id",org_ID));
		
							if (dt1 !=null && dt1.Rows.Count >0)
							{
								DataRow newRow = dt1.NewRow();
								newRow[0]="all";
								newRow[1]="所有队";
								dt1.Rows.InsertAt(newRow, 0);
								ddlOrgDui.DataSource=dt1;
								ddlOrgDui.DataTextField="org_name";
								ddlOrgDui.DataValueField="org_id";
								ddlOrgDui.DataBind();
							}  
						}//if (ddlOrgKuang.SelectedValue=="all")
					}
					else
					{
						// Reads pc_organization_t and adds no "all" row, so the first team is
						// selected by default. The mine list is hidden and emptied; its
						// SelectedValue no longer equals "all", so searchJM uses the selected
						// team.
						strSQL="select org_id,org_name from pc_organization_t where parent_id='"+org_ID+"' order by report_sequ_num ";
						if (dt1 !=null)
							dt1.Clear();
						dt1=DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,strSQL);
		
						if (dt1 !=null && dt1.Rows.Count >0)
						{
							ddlOrgDui.DataSource=dt1;
							ddlOrgDui.DataTextField="org_name";
							ddlOrgDui.DataValueField="org_id";
							ddlOrgDui.DataBind();
						}
						ddlOrgKuang.Visible=false;
						ddlOrgKuang.Items.Clear();
					}
				  }
				  else if(orgLevel==20 || orgLevel == 30)
				  {
					  ///找出当前org_id 查找父 即矿   如果addorg =20  底下加所有的队 如果为30 只加自己的队 
					  string orgKuangIDtemp=string.Empty;
					  // Finds the parent (mine) of the org from the query string; if no row comes
					  // back, orgKuangIDtemp stays empty.
					  strSQL="Select Parent_ID from pc_organization Where Org_ID =?";
					  using(OleDbDataReader quautiy=DBAccess.ExecuteReader(Config.EDMConnStr,CommandType.Text,strSQL,new OleDbParameter("org",org)))
					  {
						if (quautiy.HasRows)
						  {
							  quautiy.Read();
							  orgKuangIDtemp=quautiy.GetString(0);
						  }
					  }
					  strSQL="select org_id,org_name from pc_organization where org_id='"+orgKuangIDtemp+"'";
					  if (dt1 !=null)
						  dt1.Clear();
					  dt1=DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,strSQL);
					  if (dt1 !=null && dt1.Rows.Count >0)
					  {
						  ddlOrgKuang.DataSource=dt1;
						  ddlOrgKuang.DataTextField="org_name";
						  ddlOrgKuang.DataValueField="org_id";
						  ddlOrgKuang.DataBind();
					  }
						// The mine list is locked to the single parent mine, even if the query
						// returned no row.
						ddlOrgKuang.Enabled=false;
						// Level 20 lists every team under that mine with an "all" entry first;
						// level 30 lists only the org itself.
						if(orgLevel==20)
						{
							strSQL="select org_id,org_name from pc_organization where parent_id='"+orgKuangIDtemp+"' order by report_sequ_num ";
							if (dt1 !=null)
								dt1.Clear();
							dt1=DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,strSQL);
		
							if (dt1 !=null && dt1.Rows.Count >0)
							{
								DataRow newRow = dt1.NewRow();
								newRow[0]="all";
								newRow[1]="所有队";
								dt1.Rows.InsertAt(newRow, 0);
								ddlOrgDui.DataSource=dt1;
								ddlOrgDui.DataTextField="org_name";
								ddlOrgDui.DataValueField="org_id";
								ddlOrgDui.DataBind();
							}  
						}
						else
						{
							strSQL="select org_id,org_name from pc_organization where org_id=?";
							if (dt1 !=null)
								dt1.Clear();
							dt1=DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,strSQL,new OleDbParameter("org",org));
		
							if (dt1 !=null && dt1.Rows.Count >0)
							{
								ddlOrgDui.DataSource=dt1;
								ddlOrgDui.DataTextField="org_name";
								ddlOrgDui.DataValueField="org_id";
								ddlOrgDui.DataBind();
							}  
						}
				
					}
					// The site list is filled for every org level, with all sites and an "all"
					// entry first.
					strSQL="select site_id,site_name from cd_site_source order by site_name ";
					if (dt1 !=null)
						dt1.Clear();
					dt1=DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,strSQL);
		

					if (dt1 !=null && dt1.Rows.Count >0)
					{
						DataRow newRow = dt1.NewRow();
						newRow[0]="all";
						newRow[1]="所有区块";
						dt1.Rows.InsertAt(newRow, 0);
						ddlSite.DataSource=dt1;
						ddlSite.DataTextField="site_name";
						ddlSite.DataValueField="site_id";
						ddlSite.DataBind();
					}
						   //压裂类型
				strSQL=" SELECT DISTINCT code,description  FROM  pk.pc_pk_stimu_type   WHERE well_type in ('INJ','PUB')   AND LENGTH(code)=2   ORDER BY 1";
				// LENGTH(code)=2 keeps only two-character codes as top-level categories; the query
				// below then loads every code that starts with the selected category, e.g.
				// category XY lists XY and any longer code beginning with XY.
				if (dt1 !=null)
					dt1.Clear();
				dt1=DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,strSQL);
				if(dt1 !=null && dt1.Rows.Count>0)
				{
					ddlStim.DataSource=dt1;
					ddlStim.DataTextField="description";
					ddlStim.DataValueField="code";
					ddlStim.DataBind();
				}

				// Same query as in ddlStim_SelectedIndexChanged; keep the two in step so the
				// subtype list is built the same way on load and on change.
				strSQL="SELECT DISTINCT code,description  FROM  pk.pc_pk_stimu_type   WHERE well_type in ('INJ','PUB')   AND CODE LIKE ? || '%'  ORDER BY 1";
				if (dt1 !=null)
					dt1.Clear();
				dt1=DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,strSQL,new OleDbParameter("code",ddlStim.SelectedValue.Trim()));

				if (dt1 !=null && dt1.Rows.Count >0)
				{
					ddlStimType.DataSource=dt1;
					ddlStimType.DataTextField="description";
					ddlStimType.DataValueField="code";
					ddlStimType.DataBind();
				}


		}

		//query well
		private void btnQuery_Click(object sender, System.EventArgs e)
		{
			searchJM();
		}

		//find the well in ddlWell
		private void searchJM()
		{
			string strInjOrg=string.Empty,strSiteCode=string.Empty,strSQL=string.Empty;
			// Resolves which org subtree to search: both "all" uses the user's org; a chosen mine
			// with team "all" uses the mine; a chosen team uses the team. When the team list is
			// empty, its SelectedValue is not "all", so the last branch assigns that empty
			// selection.
			if (ddlOrgKuang.SelectedValue=="all" && ddlOrgDui.SelectedValue=="all")
			{
				strInjOrg=org_ID;
			}
			else if(ddlOrgKuang.SelectedValue!="all" && ddlOrgDui.SelectedValue=="all")
				{
					strInjOrg=ddlOrgKuang.SelectedValue;
				}
				else if(ddlOrgDui.SelectedValue!="all")
					{
						strInjOrg=ddlOrgDui.SelectedValue;  //注水队
					}

			// OleDb binds "?" placeholders by position, so parameters are added in SQL order: org,
			// then name text if present, then site.
			if(ddlSite.SelectedValue=="all")
				strSiteCode="";
			else
				strSiteCode=" and c.site_id=? ";
		

			try
			{
				ArrayList paras=new ArrayList();
				paras.Add(new OleDbParameter("DWDM",strInjOrg));
				if(tbWellCommonName.Text=="")  //if text box is empty
				{
					// Restricts to wells whose well_purpose starts with '3' or equals 'Z3A',
					// inside the org subtree.
					strSQL="select c.well_id,c.well_common_name from cd_well_source c where org_id IN (SELECT t.org_id                           FROM pc_organization_t t                           START WITH t.org_id = ?                           CONNECT BY PRIOR t.org_id = t.parent_id)  and  (well_purpose like '3%' or well_purpose  = 'Z3A')"+strSiteCode+"order by c.well_common_name         ";
				}
				else    //if text box is not empty
				{
					// Picks the column to search from the first two characters. "A1": first is a
					// listed letter, second a digit, so well_desc. "AB": B is not in Vowels, so
					// well_desc. "AO": O is a vowel, so well_legal_name. "12": the first character
					// is not a listed letter, so the test below is false and well_common_name is
					// used.
					string Subscript_letters ="ASDFGHJKLZXCVBNMQWERTYUIOP";
					string Vowels ="AOEIUVH";
					string Arabic_numbers ="0123456789";
					string CZStr="";
					string strLike=this.tbWellCommonName.Text.ToUpper();

					if  (strLike.Trim().Length>1)
					{
						if  (Subscript_letters.IndexOf(strLike.Substring(0,1).ToUpper())>=0)
						{
							if (Arabic_numbers.IndexOf(strLike.Substring(1,1))>=0 || Vowels.IndexOf(strLike.Substring(1,1))<0)
								CZStr =" and c.well_desc LIKE '%' || ? || '%' ";
							else
								CZStr =" and c.well_legal_name LIKE '%' || ? || '%' ";
						}
						else
						{
							if  (Subscript_letters.IndexOf(strLike.Substring(0,1).ToUpper())>=0 && Arabic_numbers.IndexOf(strLike.Substring(1,1))<0)
								CZStr =" and c.well_legal_name LIKE '%' || ? || '%' ";
							else
								CZStr =" and c.well_common_name LIKE '%' || ? || '%' ";
						}
					}
					else
						if  (Subscript_letters.IndexOf(strLike.Trim().ToUpper())>=0)
						CZStr =" and c.well_desc LIKE '%' || ? || '%' ";
					else
						CZStr =" and c.well_common_name LIKE '%' || ? || '%' ";

					strSQL="select c.well_id,c.well_common_name from cd_well_source c where org_id IN (SELECT t.org_id                           FROM pc_organization_t t                           START WITH t.org_id = ?                           CONNECT BY PRIOR t.org_id = t.parent_id)  and  (well_purpose like '3%' or well_purpose  = 'Z3A')"+CZStr+strSiteCode+"order by c.well_common_name         ";
					// The bound text is trimmed and upper-cased, while the column choice above was
					// made on the untrimmed upper-cased text.
					paras.Add(new OleDbParameter("TT",this.tbWellCommonName.Text.Trim().ToUpper()));
				}
				if(ddlSite.SelectedValue!="all")
					paras.Add(new OleDbParameter("SITE",ddlSite.SelectedValue.Trim()));
			
			 dt = DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,strSQL,(OleDbParameter[])paras.ToArray(typeof(OleDbParameter)));
			
			 ddlWell.DataSource=dt;
			 ddlWell.DataTextField="well_common_name";
			 ddlWell.DataValueField="well_id";
			 ddlWell.DataBind();
            }
			catch(Exception ex)
			{
					// On any failure the error text goes to AppFun.ErrorMsgTrans and ddlWell keeps
					// its previous items.
					AppFun.ErrorMsgTrans(ex.Message,null);
                }
			}//searchJM

		/// <summary>
		/// Rebuilds the team list for the chosen mine ("all" uses the level-2 query with the user's
		/// org), then rebuilds the site list for the resulting org. If no teams are returned,
		/// ddlOrgDui keeps its old items.
		/// </summary>
		private void ddlOrgKuang_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string strOrgKuangID=ddlOrgKuang.SelectedValue;
			string  strSQL="";
			OleDbParameter[] paras=new OleDbParameter[0];
			if(strOrgKuangID=="all")
			{
				strSQL="select a.org_id,a.org_name,LEVEL  from pc_organization a where Level=2 start with a.parent_id='"+org_ID+"' connect by prior a.org_id=a.parent_id order by a.report_sequ_num";
			}
			else
			{
				strSQL="select org_id,org_name from pc_organization where parent_id=? order by report_sequ_num ";
				paras=new OleDbParameter[]{new OleDbParameter("parent_id",strOrgKuangID)};
			}
			if (dt1 !=null)
				dt1.Clear();
			dt1=DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,strSQL,paras);
			if (dt1 !=null && dt1.Rows.Count >0)
			{
				DataRow newRow = dt1.NewRow();
				newRow[0]="all";
				newRow[1]="所有队";
				dt1.Rows.InsertAt(newRow, 0);
				ddlOrgDui.DataSource=dt1;
				ddlOrgDui.DataTextField="org_name";
				ddlOrgDui.DataValueField="org_id";
				ddlOrgDui.DataBind();

			}
			// After a rebind the team list has its "all" entry selected, so this usually resolves
			// to the mine or, for "all", to the user's org.
			string strInjOrg=string.Empty;
			if (ddlOrgKuang.SelectedValue=="all" && ddlOrgDui.SelectedValue=="all")
			{
				strInjOrg=org_ID;
			}
			else if(ddlOrgKuang.SelectedValue!="all" && ddlOrgDui.SelectedValue=="all")
				{
					strInjOrg=ddlOrgKuang.SelectedValue;
				}
				else if(ddlOrgDui.SelectedValue!="all")
				{
					strInjOrg=ddlOrgDui.SelectedValue;  //注水队
				}
			// Lists only sites that have at least one well in the resolved org subtree.
			string SQLSITE="SELECT DISTINCT a.site_id      ,a.site_name   FROM CD_SITE_SOURCE a      ,cd_well_source b  WHERE b.org_id IN (SELECT z.org_id                       FROM pc_organization_t z                       START WITH z.org_id=?                       CONNECT BY PRIOR z.org_id=z.parent_id )     AND a.site_id=b.site_id  ORDER BY 2";
			if (dt1 !=null)
				dt1.Clear();
			dt1=DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,SQLSITE,new OleDbParameter("org_id",strInjOrg));
			if (dt1 !=null && dt1.Rows.Count >0)
			{
				DataRow newRow = dt1.NewRow();
				newRow[0]="all";
				newRow[1]="所有区块";
				dt1.Rows.InsertAt(newRow, 0);
				ddlSite.DataSource=dt1;
				ddlSite.DataTextField="site_name";
				ddlSite.DataValueField="site_id";
				ddlSite.DataBind();
			}
			else
			{
				// With no matching sites, an "all" item is inserted above whatever items the site
				// list already holds; the old items are not removed.
				ListItem item = new ListItem();
				item =new ListItem("所有区块","all");
				ddlSite.Items.Insert(0,item);
			}			
		}

		/// <summary>
		/// Same site-list rebuild as the second half of ddlOrgKuang_SelectedIndexChanged, driven by
		/// the current team selection.
		/// </summary>
		private void ddlOrgDui_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string strInjOrg=string.Empty;
			if (ddlOrgKuang.SelectedValue=="all" && ddlOrgDui.SelectedValue=="all")
			{
				strInjOrg=org_ID;
			}
			else if(ddlOrgKuang.SelectedValue!="all" && ddlOrgDui.SelectedValue=="all")
			{
				strInjOrg=ddlOrgKuang.SelectedValue;
			}
			else if(ddlOrgDui.SelectedValue!="all")
			{
				strInjOrg=ddlOrgDui.SelectedValue;  //注水队
			}
			string SQLSITE="SELECT DISTINCT a.site_id      ,a.site_name   FROM CD_SITE_SOURCE a      ,cd_well_source b  WHERE b.org_id IN (SELECT z.org_id                       FROM pc_organization_t z                       START WITH z.org_id=?                       CONNECT BY PRIOR z.org_id=z.parent_id )     AND a.site_id=b.site_id  ORDER BY 2";
			if (dt1 !=null)
				dt1.Clear();
			dt1=DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,SQLSITE,new OleDbParameter("org_id",strInjOrg));
			if (dt1 !=null && dt1.Rows.Count >0)
			{
				DataRow newRow = dt1.NewRow();
				newRow[0]="all";
				newRow[1]="所有区块";
				dt1.Rows.InsertAt(newRow, 0);
				ddlSite.DataSource=dt1;
				ddlSite.DataTextField="site_name";
				ddlSite.DataValueField="site_id";
				ddlSite.DataBind();
			}
			else
			{
				ListItem item = new ListItem();
				item =new ListItem("所有区块","all");
				ddlSite.Items.Insert(0,item);
			}
		}

		//random string
		private string RandStr()
		{
			// Returns the first column of the single row from Generate_key(10), or an empty string
			// if no row comes back; the result becomes Stim_Id for new records.
			string strSQL="select Generate_key(10) from dual";
			using(OleDbDataReader dr=DBAccess.ExecuteReader(Config.EDMConnStr,CommandType.Text,strSQL))
			{
				if(dr.HasRows)
				{
					dr.Read();
					return dr.GetString(0);
				}
				else
					return "";
			}
		}

        /// <summary>
        ///保存按钮处理函数
        /// </summary>
		private void btSave_Click(object sender, System.EventArgs e)
		{
			// Checks run in order; the first failure shows a message and stops the save before any
			// database work.
			if (ddlWell.Items.Count==0 || ddlWell.SelectedItem.Text == "")
			{
				MessageBox.Show("请选择井！");
				return;
			}
			if (tbDateBegin.Text.Trim()=="")
			{
				MessageBox.Show("请输入起始日期");
				return;
			}
			if (tbDateEnd.Text.Trim()=="")
			{
				MessageBox.Show("请输入完工日期");
				return;
			}
			string strSQL="";

			// A record is identified by well and completion date; the entered dates are converted
			// with the yyyy-mm-dd mask.
			strSQL=" select * from PC_INJ_WELL_STIM_MON where well_id =? and Completion_Date = to_date(?,'yyyy-mm-dd')";
			DataTable d= DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,strSQL,
				new OleDbParameter("well_id",ddlWell.SelectedValue.Trim()),
				new OleDbParameter("completion_date",tbDateEnd.Text.Trim()));
			// A matching row is updated in place: Stim_Id is kept, the other values are
			// overwritten, and update_date and update_user_id are set. This update runs outside
			// any explicit transaction.
			if (d!=null && d.Rows.Count >0)
			{
				strSQL="update PC_INJ_WELL_STIM_MON set  Stim_Key_Id = ?,START_DATE = to_date(?,'yyyy-mm-dd'),inj_pressure_pre_stim = ?,inj_prod_pre_stim_daily = ?,INITIAL_INCR_INJ_WATER_DAILY = ?,update_date  = sysdate ,update_user_id =  sys_context('USERENV', 'OS_USER' ) where well_id=?  and Completion_Date = to_date(?,'yyyy-mm-dd') ";
				DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.Text,strSQL,
					new OleDbParameter("stim_key_id",ddlStimType.SelectedValue.Trim()),
					new OleDbParameter("start_date",tbDateBegin.Text.Trim()),
					new OleDbParameter("pressure",tbPressure.Text.Trim()),
					new OleDbParameter("inj_water",tbInjWater.Text.Trim()),
					new OleDbParameter("incr_inj",tbIncrInj.Text.Trim()),
					new OleDbParameter("well_id",ddlWell.SelectedValue.Trim()),
					new OleDbParameter("completion_date",tbDateEnd.Text.Trim()));
				MessageBox.Show("更新成功!");
				return;
			}

			// Parameter order must match the placeholder order: well, Stim_Id, subtype, start
			// date, completion date, pressure, injection water, increment.
			strSQL="insert into PC_INJ_WELL_STIM_MON(well_id,Stim_Id,Stim_Key_Id,START_DATE,Completion_Date,inj_pressure_pre_stim, inj_prod_pre_stim_daily,INITIAL_INCR_INJ_WATER_DAILY,CREATE_DATE,create_user_id)values (?,?,?,to_date(?,'yyyy-mm-dd'),to_date(?,'yyyy-mm-dd'),?,?,?,sysdate, sys_context('USERENV', 'OS_USER') )";
			// RandStr runs while this array is built, so its key query runs before the insert
			// connection is opened.
			OleDbParameter[] insertParas=new OleDbParameter[]{
				new OleDbParameter("well_id",ddlWell.SelectedValue.Trim()),
				new OleDbParameter("stim_id",RandStr()),
				new OleDbParameter("stim_key_id",ddlStimType.SelectedValue.Trim()),
				new OleDbParameter("start_date",tbDateBegin.Text.Trim()),
				new OleDbParameter("completion_date",tbDateEnd.Text.Trim()),
				new OleDbParameter("pressure",tbPressure.Text.Trim()),
				new OleDbParameter("inj_water",tbInjWater.Text.Trim()),
				new OleDbParameter("incr_inj",tbIncrInj.Text.Trim())};
			using (OleDbConnection Conn = new OleDbConnection(Config.EDMConnStr))
			{
				Conn.Open();
				using(OleDbTransaction trans=Conn.BeginTransaction())
				{
					try
					{
						DBAccess.ExecuteNonQuery(trans,CommandType.Text,strSQL,insertParas);
						trans.Commit();
						// The first seven characters of a yyyy-mm-dd date are its year and month,
						// which the message shows.
						MessageBox.Show("已增加到"+tbDateEnd.Text.Substring(0,7)+"月份数据");
					}
					catch
					{
						// Rolls back the insert and rethrows, so the failure reaches the page's
						// normal error handling.
						trans.Rollback();
						throw;
					}
				}
			}
		}

		private void btBack_Click(object sender, System.EventArgs e)
		{
		// Returns to the record list page without saving.
		Response.Redirect("Inj_Stim_Mon.aspx");
		} 

		/// <summary>
		/// Reloads the subtype list for the newly chosen category; if no codes match, ddlStimType
		/// keeps its previous items.
		/// </summary>
		private void ddlStim_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string strSQL="SELECT DISTINCT code,description  FROM  pk.pc_pk_stimu_type   WHERE well_type in ('INJ','PUB')   AND CODE LIKE ? || '%'  ORDER BY 1";
			if (dt1 !=null)
				dt1.Clear();
			dt1=DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,strSQL,new OleDbParameter("code",ddlStim.SelectedValue.Trim()));

			if (dt1 !=null && dt1.Rows.Count >0)
			{
				ddlStimType.DataSource=dt1;
				ddlStimType.DataTextField="description";
				ddlStimType.DataValueField="code";
				ddlStimType.DataBind();
			}

		}

	}//end of class
}//end of namespace
