/*
 * Backs a grid editor for PC_DATA_VERIFY rows and a report checker. dg1_ItemCommand turns Edit,
 * Update, Cancel and Insert commands into DataGrid edit-state changes and parameterised OleDb
 * statements, then calls BindData to redraw. The ItemCreated and ItemDataBound handlers attach
 * client-side scripts and fill the footer region drop-down from dtId. check2_Click runs
 * ReportCheck2 for every report name in ListBox2 and gathers the returned text in PrintStr and
 * Session["PrintStr"]. The fields connStr, ds, dt1 and dtId are shared across these handlers, and
 * ViewState["NY"] supplies the month for updates.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.OleDb;
using OPC.Utility;
using System.Data.SqlClient;
namespace OPC.ShenPi
{
	/// <summary>
	/// _default 的摘要说明。
	/// </summary>
	public partial class _default : IPage
	{
		/// <summary>
		/// Passed as the connection string to every DBAccess call in these handlers; it starts
		/// empty here.
		/// </summary>
		string connStr = string.Empty;
		/// <summary>
		/// Collects the text returned by ReportCheck2 across all listed reports; a non-empty value
		/// after a check means at least one report produced output.
		/// </summary>
		public string PrintStr="";
		private string WriteStr="";
	
		private void dg1_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			string ljzz,bywzjhj,yjbf,sjbf,xjzz,xjtz,id,name;
			switch(e.CommandName)
			{
				case "Edit":
					// Takes the item's data-set index modulo 10, so an index of 23 gives edit row
					// 3.
					dg1.EditItemIndex = e.Item.DataSetIndex%10;
					Session["index_update"]=e.Item.ItemIndex+3;//+3是为了应对除去前三行的提交操作
					BindData();
					break;
				case "Update":
					id=((Label)e.Item.FindControl("txtYq")).Text;//油区
					bywzjhj=((TextBox)e.Item.FindControl("Txt_bywzjhj")).Text;
					yjbf=((TextBox)e.Item.FindControl("Txt_yjbf")).Text;
					sjbf=((TextBox)e.Item.FindControl("Txt_sjbf")).Text;
					xjzz=((TextBox)e.Item.FindControl("Txt_xjzz")).Text;
					xjtz=((TextBox)e.Item.FindControl("Txt_xjtz")).Text;
					ljzz=((TextBox)e.Item.FindControl("Txt_ljzz")).Text;
					
					
				
					// OleDb binds '?' placeholders by position, not by name, so the parms array
					// below must list the six values first and then RPT_GRP_NAME and NY, in
					// exactly this order.
					string sql="Update PC_DATA_VERIFY set ";
					sql +="bywzjhj = ?,";
					sql +="yjbf = ?,";
					sql +="sjbf = ?,";
					sql +="xjzz = ?,";
					sql +="xjtz = ?,";
					sql +="ljzz = ?";
		
					sql+=" where ";
					sql+="RPT_GRP_NAME = ? and ";
					sql+="NY = ?";
					// NY comes from ViewState, not from the Year/Mon drop-downs, so an update
					// targets the month stored there; if no value was stored, the cast yields
					// null.
					OleDbParameter[] parms = new OleDbParameter[]{
						new OleDbParameter("bywzjhj",bywzjhj),
						new OleDbParameter("yjbf",yjbf),
						new OleDbParameter("sjbf",sjbf),
						new OleDbParameter("xjzz",xjzz),
						new OleDbParameter("xjtz",xjtz),
						new OleDbParameter("ljzz",ljzz),
						new OleDbParameter("RPT_GRP_NAME",id),
						new OleDbParameter("NY",(string)ViewState["NY"])};
					//连数据库
					try
					{
						DBAccess.ExecuteNonQuery(connStr,CommandType.Text,sql,parms);
						MessageBox.Show("更新成功!");
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message);
					}
					// Editing is left and the grid rebound whether or not the update threw, so a
					// failed edit is discarded after its message is shown.
					dg1.EditItemIndex=-1;
					BindData();
					break;
				case "Cancel":
					dg1.EditItemIndex=-1;
					BindData();
					break;
				case "Insert":
					id=((DropDownList)e.Item.FindControl("Ft_ddlYq")).SelectedValue;//油区
					name=((DropDownList)e.Item.FindControl("Ft_ddlYq")).SelectedItem.Text;//油区
					bywzjhj=((TextBox)e.Item.FindControl("Ft_bywzjhj")).Text;
					yjbf=((TextBox)e.Item.FindControl("Ft_yjbf")).Text;
					sjbf=((TextBox)e.Item.FindControl("Ft_sjbf")).Text;
					xjzz=((TextBox)e.Item.FindControl("Ft_xjzz")).Text;
					xjtz=((TextBox)e.Item.FindControl("Ft_xjtz")).Text;
					ljzz=((TextBox)e.Item.FindControl("Ft_ljzz")).Text;
					// The duplicate lookup keys on RPT_GRP_ID plus NY, where NY is the Year value
					// followed directly by the Mon value with no separator.
					sql="select * from PC_DATA_VERIFY where RPT_GRP_ID=? and NY=?";//连数据库
					parms = new OleDbParameter[]{
						new OleDbParameter("RPT_GRP_ID",id),
						new OleDbParameter("NY",Year.SelectedValue+Mon.SelectedValue)};
					try
					{
						// Inserting is refused while any row is in edit mode; the return skips the
						// rebind, so the grid stays as it is.
						if (dg1.EditItemIndex != -1)
						{
							MessageBox.Show("有数据行处于编辑状态，不能插入!");
							return;
						}					
						dt1 = DBAccess.ExecuteDataTable(connStr,CommandType.Text,sql,parms);
						// A matching row for the same region and month stops the insert and only
						// rebinds the grid.
						if(dt1.Rows.Count > 0)//在插入之前查找一下数据库,如果本月,以及该月的油区不存在，则执行插入，否则报错。此处必须如此写。
						{
							MessageBox.Show("该条记录在本月已经存在!");
							BindData();
							return;
							
						}
					}
					catch(Exception ex)
					{
						// A failed lookup only shows its message; control then continues to the
						// insert below.
						MessageBox.Show(ex.Message);
					}
					
				//insert sql 语句		
					sql = "insert into PC_DATA_VERIFY (RPT_GRP_ID,RPT_GRP_NAME,bywzjhj,yjbf,sjbf,xjzz,xjtz,ljzz,NY) "+
						"values (?,?,?,?,?,?,?,?,?)";//连数据库
					// Same positional rule as the update: these nine values must follow the column
					// order in the insert statement.
					parms = new OleDbParameter[]{
						new OleDbParameter("RPT_GRP_ID",id),
						new OleDbParameter("RPT_GRP_NAME",name),
						new OleDbParameter("bywzjhj",bywzjhj),
						new OleDbParameter("yjbf",yjbf),
						new OleDbParameter("sjbf",sjbf),
						new OleDbParameter("xjzz",xjzz),
						new OleDbParameter("xjtz",xjtz),
						new OleDbParameter("ljzz",ljzz),
						new OleDbParameter("NY",Year.SelectedValue+Mon.SelectedValue)};
					try
					{
						if (dg1.EditItemIndex != -1)
						{
							MessageBox.Show("有数据行处于编辑状态，不能插入!");
							return;
						}					
						DBAccess.ExecuteNonQuery(connStr,CommandType.Text,sql,parms);
						MessageBox.Show("录入成功!");
						BindData();
						
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message);
					}
					BindData();
					break;
									
			}
		}

		private void dg1_ItemCreated(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			// Overwritten each time an item is created, so the last write holds the item count at
			// that moment plus three.
			Session["in_index"]=dg1.Items.Count+3;//插行操作时的总行数
			if (e.Item.ItemType==ListItemType.Item) 
			{
				//在添加入起始处添加入这个对话框
				Button btn=(Button)e.Item.FindControl("btnAdd");
				// Only rows of type Item get this handler, not AlternatingItem; when checkdata
				// returns false the button's click does not post back.
				btn.Attributes.Add("onclick","return checkdata(this)");
						
			}		
		}
		
		private void dg1_ItemDataBound(object sender, DataGridItemEventArgs e)
		{
			// Runs once for every bound item, header and footer included, not once per bind.
			InitDropDown();//ｄｇ１绑定数据的时候初始化下拉菜单
			if( e.Item.ItemType == ListItemType.Item )//在添加入起始处添加入这个对话框
			{  
				// Fills this row's drop-down from dtId, then empties dtId, so any later binding
				// from dtId sees no rows unless dtId is refilled.
				DropDownList ddlTemp1=(DropDownList)e.Item.FindControl("ft_ddlYq");
				ddlTemp1.Items.Clear();
                ddlTemp1.DataTextField = "RPT_GRP_NAME";
                ddlTemp1.DataValueField = "RPT_GRP_ID";
				ddlTemp1.DataSource = dtId;
				ddlTemp1.DataBind();
                dtId.Clear();
                
			}
			
			if (e.Item.ItemType == ListItemType.Header)
			{
				CheckBox chkAll= (CheckBox) e.Item.FindControl("chkAll");
				// Header and footer checkboxes both call SelectAll with their own checked state
				// and client id.
				chkAll.Attributes.Add("onclick", "javascript:return SelectAll(this.checked,this.id)");
			}
			else if (e.Item.ItemType == ListItemType.Footer)
			{
				CheckBox chkDelete=(CheckBox) e.Item.FindControl("chkDelete");
				chkDelete.Attributes.Add("onclick","javascript:return SelectAll(this.checked,this.id)");
			}
			
		}

		/// <summary>
		/// 进行表检查，每次选择一张表
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void check2_Click(object sender, System.EventArgs e)
		{
			// Cleared first so that the pass/fail message below reflects only this click.
			PrintStr="";
			if(this.ListBox2.Items.Count<1)
			{
				MessageBox.Show("请选择要检测的报表!");	
				return;
			}
			int i =this.ListBox2.SelectedIndex;
			// The selected index is overwritten, so every entry in ListBox2 is checked, not just
			// the selected one.
			i = 0;//只能选择一张表,从第一张开始
			for(;i<this.ListBox2.Items.Count;i++)
			{
				if(ds!=null)
				{
					// ds is reused across iterations and emptied before each new lookup.
					ds.Clear();
				}
				string sql = @"select distinct RPT_CODE FROM PC_RPT_SEQU_GEO_V_M Where rpt_name=?";
				ds = DBAccess.ExecuteDataTable(connStr,CommandType.Text,sql,
					new OleDbParameter[]{new OleDbParameter("rpt_name",this.ListBox2.Items[i].ToString())});

                // Uses the first row's RPT_CODE; a report name with no matching row makes Rows[0]
                // throw.
                PrintStr += ReportCheck2(ds.Rows[0][0].ToString().Trim(), this.ListBox2.Items[i].ToString());
                if (PrintStr != "")
                    this.word.Visible = true;
				// Session receives the running total after each report, so it holds all output so
				// far even if a later report throws.
				Session["PrintStr"]=PrintStr;
			}
			
			if(PrintStr=="")
			{
				//如果没有错误，则提示
				MessageBox.Show("所选报表检测通过，没有发现错误!");									
			}
		}
	}
}
