/*
 * Lists, searches, edits, inserts and deletes the column items (pc_rpt_item rows) of one report,
 * whose rpt_id comes from the query string and is kept in view state. Each request first rebuilds
 * ddList, the pool of selectable associated attributes, from the column names of
 * pc_rpt_item_event. The DataGrid's ItemDataBound handler copies that pool into the edit-row and
 * footer dropdowns and drops names already in use. Every grid or button handler changes the paging
 * or edit index or writes SQL, then calls BindGridData, which appends the optional name filter and
 * rebinds. Insert and update both keep disp_seq unique within the report by shifting later items
 * down.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using OPC.Utility;

namespace OPC.RptWebForms
{
	/// <summary>
	/// Pc_Item_Manage 的摘要说明。
	/// </summary>
	public class Pc_Item_Manage : System.Web.UI.Page
	{
		#region 声明控件
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox TBSearchName;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Button BtnSearch;
		protected System.Web.UI.WebControls.Button BtnViewAll;
		protected System.Web.UI.WebControls.DataGrid PcItemGrid;
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtPreUrl;
		#endregion

		#region 变量声明
		private string connStr=string.Empty;
		private System.Web.UI.WebControls.DropDownList ddList=null;
		private DataTable dt=null;
		private string searchCondition=string.Empty;
		LoadData loadData=new LoadData();
		#endregion
        
		#region 属性
		/// <summary>
		/// 报表标识
		/// </summary>
		private string rptID
		{
			// Persisted in view state, though Page_Load also rewrites it from the query string on
			// every request.
			get{	return (string)ViewState["rptID"];	}
			set{	ViewState["rptID"]=value;	}
		}
		#endregion
		#region PAGE 加载
		private void Page_Load(object sender, System.EventArgs e)
		{
			// A missing rpt_id becomes an empty string, so the length check below catches both
			// absent and blank values.
			rptID=Request["rpt_id"]==null?string.Empty:Request["rpt_id"].ToString().Trim();
			if(rptID==null || rptID.Length==0)
			{
				MessageBox.Show("未获得报表ID，请重新选择！");
				Response.Redirect("Pc_Rpt_Source_Manage.aspx");
			}
			// Runs on postbacks too, because ddList is an ordinary field rebuilt each request and
			// grid rebinds during postback events read it.
			loadSaveCol();
			if(!Page.IsPostBack)
			{
				// The referring URL is stored in the hidden field only on the first request, so
				// later postbacks do not replace it with this page's own address.
				if(Request.UrlReferrer!=null)
					txtPreUrl.Value=Request.UrlReferrer.ToString();//传递前一页面的URL;
				//绑定报表名称
				string strSql="select RPT_NAME from pc_rpt_source where RPT_ID='"+SqlText(rptID)+"'";
				DataTable rptDT=loadData.LoadDataBySQL(strSql);
				if(rptDT!=null && rptDT.Rows.Count>0)
				{
					// The title is the report name followed by a fixed suffix; if the report row
					// is missing, the label keeps its markup text.
					Label5.Text=rptDT.Rows[0][0].ToString()+" 报表列管理";
				}
				BindGridData();
			}
		}
		#endregion

		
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
			this.BtnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
			this.BtnViewAll.Click += new System.EventHandler(this.BtnViewAll_Click);
			this.PcItemGrid.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.PcItemGrid_ItemCommand);
			this.PcItemGrid.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.PcItemGrid_Page);
			this.PcItemGrid.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.PcItemGrid_CancelCommand);
			this.PcItemGrid.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.PcItemGrid_EditCommand);
			this.PcItemGrid.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.PcItemGrid_UpdateCommand);
			this.PcItemGrid.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.PcItemGrid_ItemDataBound);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		
		#region 自定义函数
		/// <summary>
		/// SQL字符串转义
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		private string SqlText(string value)
		{
			// Doubles single quotes so values stay inside their quoted SQL literals; null is
			// returned as is.
			return value==null?value:value.Replace("'","''");
		}
		/// <summary>
		/// 选择哪些列可以被保存
		/// </summary>
		private void loadSaveCol()
		{
			int ColCnt=0;
			ddList=new DropDownList();
			// The always-false condition returns no rows but still yields the table's column
			// schema, which is all this method needs.
			string strSql="select * from pc_rpt_item_event where 0=1";
			DataTable tempTable=loadData.LoadDataBySQL(strSql);
			if(tempTable!=null)
			{
				ColCnt=0;
				while(ColCnt<tempTable.Columns.Count)
				{				
					// RPT_ID and EVENT_DATE are left out of the pool; every other column name is
					// added upper-cased, with the same string as text and value.
					if(tempTable.Columns[ColCnt].ColumnName.ToUpper().ToString()!="RPT_ID" && tempTable.Columns[ColCnt].ColumnName.ToUpper().ToString()!="EVENT_DATE")
					{
						ddList.Items.Add(new ListItem(tempTable.Columns[ColCnt].ColumnName.ToUpper(),tempTable.Columns[ColCnt].ColumnName.ToUpper()));
					}
					ColCnt++;
				}
			}
		}
		/// <summary>
		/// 查询条件绑定
		/// </summary>
		private void BindSearchCondition()
		{
			// The condition is appended to a field of a page object created per request, so it
			// does not accumulate across postbacks; empty search text adds no filter.
			if(TBSearchName.Text.Trim().Length>0)
				searchCondition+=" and item_name like '%"+SqlText(TBSearchName.Text.Trim())+"%' ";			
		}
		/// <summary>
		/// 绑定DataGrid数据
		/// </summary>
		private void BindGridData()
		{
			BindSearchCondition();		
			string strSql="select disp_seq,item_id,rpt_id,item_name,item_code,item_description,item_min_val,item_max_val,assoc_attribute,item_width,item_scale,";
			// The item_uitype codes 1 and 2 and the item_readonly codes 1 and 2 are replaced by
			// display labels, with any other value falling to a third label; the edit-row
			// dropdowns are later matched against these labels, not the codes.
			strSql+="case when item_uitype = '1' then '下拉框'when item_uitype = '2' then '选择框' else '文本框' end item_uitype,";
			strSql+="case when item_readonly=1 then  '公式计算'  when item_readonly=2 then '后台生成'  else  '直接录入' end item_readonly from pc_rpt_item where rpt_id = '"+SqlText(rptID)+"'";
				
			
			strSql+=searchCondition;
			// Ordering by disp_seq sets the row order shown and the DataSetIndex used in
			// ItemDataBound.
			strSql+=" order by disp_seq ";
			dt=loadData.LoadDataBySQL(strSql);
			PcItemGrid.DataSource=dt;
			PcItemGrid.DataBind();

		}
		/// <summary>
		/// Prepares each row as it is bound. For the edit row it preselects the three dropdowns
		/// from the bound values, for the footer it fills the insert dropdown, and for any row
		/// carrying the definition labels it adds popup click script.
		/// </summary>
		private void PcItemGrid_ItemDataBound(object sender,DataGridItemEventArgs e)
		{
			DropDownList ddlist=null;
			string sqlStr=string.Empty;
			string assoStr=string.Empty;
			if(e.Item.ItemType==ListItemType.EditItem)
			{
				ddlist=(DropDownList)e.Item.FindControl("DPListReadOnly_Edit");
				// Reads the bound DataTable through DataSource, so this relies on BindGridData
				// having set it in the same request; the row is located by DataSetIndex, its
				// position in that table.
				ddlist.Items.FindByText(((DataTable)PcItemGrid.DataSource).Rows[e.Item.DataSetIndex]["ITEM_READONLY"].ToString()).Selected=true;
                ddlist=(DropDownList)e.Item.FindControl("DPListUIType_Edit");
				foreach(ListItem Item in ddlist.Items)
				{
					if(Item.Text==((DataTable)PcItemGrid.DataSource).Rows[e.Item.DataSetIndex]["item_uitype"].ToString().Trim())
					{
						Item.Selected = true;
					}
				}
				
				//绑定关联属性下拉框
				ddlist=(DropDownList)e.Item.FindControl("DPListAssocAttributeEdit");
				// Clearing first keeps markup-defined entries out, leaving only the ddList pool.
				ddlist.Items.Clear();
				for(int i=0;i<ddList.Items.Count;i++)
				{
					ddlist.Items.Add(ddList.Items[i]);
				}
				string itemId=((Label)e.Item.FindControl("itemId")).Text.Trim();//获得当前行的数据项ID
				// The current item is excluded so its own attribute stays in the list and can be
				// preselected below, while names used by other items of this report are removed.
				// For example, with pool A, B, C, where this item uses B and another uses C, A and
				// B remain.
				sqlStr=" select distinct(assoc_attribute) from pc_rpt_item where rpt_id = '"+SqlText(rptID)+"' and item_id != '"+SqlText(itemId)+"'";
				dt=loadData.LoadDataBySQL(sqlStr);
				for(int i=0;i<dt.Rows.Count;i++)
				{
					assoStr=dt.Rows[i][0].ToString().Trim();
					ddlist.Items.Remove(assoStr);
				}
				foreach(ListItem Item in ddlist.Items)
				{
					if(Item.Text==((DataTable)PcItemGrid.DataSource).Rows[e.Item.DataSetIndex]["assoc_attribute"].ToString())
					{
						Item.Selected = true;
					}
				}
			}
			if(e.Item.ItemType==ListItemType.Footer)
			{
				//绑定下拉框内容
				ddlist=(DropDownList)e.Item.FindControl("DPListAssocAttributeInput");
				ddlist.Items.Clear();
				for(int i=0;i<ddList.Items.Count;i++)
				{
					ddlist.Items.Add(ddList.Items[i]);
				}
				// The footer is for a new item, so every attribute already used in the report is
				// removed with no exception.
				sqlStr=" select distinct(assoc_attribute) from pc_rpt_item where rpt_id = '"+SqlText(rptID)+"'";
				dt=loadData.LoadDataBySQL(sqlStr);
				for(int i=0;i<dt.Rows.Count;i++)
				{
					assoStr=dt.Rows[i][0].ToString().Trim();
					ddlist.Items.Remove(assoStr);
				}
			}
			//设置刷新定义弹出窗口
			if(e.Item.FindControl("LBRefreshDefine")!=null)
			{
				Label lb=(Label)e.Item.FindControl("LBRefreshDefine");
				string itemID=string.Empty;
				itemID=((Label)e.Item.FindControl("itemId")).Text.Trim();
				string linkValue=string.Empty;
				// itemIdR opens the refresh definition and itemIdS (below) the data source
				// definition, both through Pc_Unit_Frame.aspx with the row's item id.
				linkValue="Pc_Unit_Frame.aspx?itemIdR="+itemID;
				lb.Attributes.Add("onmouseenter","return SetCursorHand();");
				lb.Attributes.Add("onmouseleave","return SetCursorDefault();");
				lb.Attributes.Add("onclick", "return popup('" + linkValue + "')");
			}
			//设置数据源定义弹出窗口
			if(e.Item.FindControl("LBDataDefine")!=null)
			{
				Label lb=(Label)e.Item.FindControl("LBDataDefine");
				string itemID=string.Empty;
				itemID=((Label)e.Item.FindControl("itemId")).Text.Trim();
				string linkValue=string.Empty;
				linkValue="Pc_Unit_Frame.aspx?itemIdS="+itemID;
				lb.Attributes.Add("onmouseenter","return SetCursorHand();");
				lb.Attributes.Add("onmouseleave","return SetCursorDefault();");
				lb.Attributes.Add("onclick", "return popup('" + linkValue + "')");
			}		
		}
		/// <summary>
		///更新数据项表
		/// </summary>
		/// <param name="source"></param>
		/// <param name="e"></param>
		private void PcItemGrid_UpdateCommand(object source, DataGridCommandEventArgs e)
		{
			string strSql=string.Empty;
			string disSeq=string.Empty;
			string itemName=string.Empty;
			string itemCode=string.Empty;
			string itemDescription=string.Empty;
			string itemId=string.Empty;
			string itemMinVal=string.Empty;
			string itemMaxVal=string.Empty;
			string assoAttribute=string.Empty;
			string itemWidth=string.Empty;
			string itemScale=string.Empty;
			string itemUIType=string.Empty;//前台UI显示类型
			string itemReadOnly=string.Empty;//编辑状态(数据录入,公式计算,后台生成)
			itemId=((Label)e.Item.FindControl("itemId")).Text.Trim();
			disSeq=((TextBox)e.Item.FindControl("itemSeq_Edit")).Text.Trim();
			itemName=((TextBox)e.Item.FindControl("itemName_Edit")).Text.Trim();
			itemCode=((TextBox)e.Item.FindControl("itemCode_Edit")).Text.Trim();
			itemDescription=((TextBox)e.Item.FindControl("itemDescription_Edit")).Text.Trim();
			itemMinVal=((TextBox)e.Item.FindControl("itemMinVal_Edit")).Text.Trim();
			itemMaxVal=((TextBox)e.Item.FindControl("itemMaxVal_Edit")).Text.Trim();
			// The associated attribute, UI type and readonly mode come from dropdown values; the
			// other fields are trimmed text boxes.
			assoAttribute=((DropDownList)e.Item.FindControl("DPListAssocAttributeEdit")).SelectedValue;
			itemWidth=((TextBox)e.Item.FindControl("itemWidth_Edit")).Text.Trim();
			itemScale=((TextBox)e.Item.FindControl("itemScale_Edit")).Text.Trim();
			itemUIType=((DropDownList)e.Item.FindControl("DPListUIType_Edit")).SelectedValue;
			itemReadOnly=((DropDownList)e.Item.FindControl("DPListReadOnly_Edit")).SelectedValue;
			if(itemName.Length<=0)
			{
				MessageBox.Show("字段名称不能为空！");
				return;
			}

			//更新数据项显示序号
			if(disSeq.Equals("-1"))
			{						
			}
			else
			{
				// A sequence of -1 skips validation and shifting and is stored as given; any other
				// value must be at most two characters and parse as an integer.
				if(disSeq.Length>2)
				{
					MessageBox.Show("序号长度不能超过2位！");
					return;
				}
				try
				{
					// The parse only validates and its result is discarded, but it ensures disSeq
					// is numeric before it is concatenated unquoted into the shift statement.
					int.Parse(disSeq);
				}
				catch
				{
					MessageBox.Show("序号必须为数字!");
					return;
				}
				strSql=string.Empty;
				// Looks for another item of the same report already at this sequence; the item
				// being edited is excluded, so keeping its own number causes no shift.
				strSql=" select item_id  from pc_rpt_item where disp_seq='"+SqlText(disSeq)+"'  and item_id !='"+SqlText(itemId)+"' and  rpt_id = '"+SqlText(rptID)+"'";
				dt=loadData.LoadDataBySQL(strSql);
				int rowCount=dt.Rows.Count;
				if(rowCount>0)
				{
					// Opens the slot by moving every item at or after the requested sequence down
					// by one. For example, requesting 3 with items at 3, 4, 5 turns them into 4,
					// 5, 6. The edited item's own disp_seq is then overwritten by the update
					// below.
					strSql="update pc_rpt_item set disp_seq=disp_seq+1 where rpt_id = '"+SqlText(rptID)+"' and disp_seq>="+disSeq;
					loadData.ExecuteNonQuery(strSql);//将其他序号+1
				}				
			}
			
			if(itemWidth=="")
			{
				MessageBox.Show("必须输入数值宽度！");
				return;
			}
			strSql=" update pc_rpt_item set disp_Seq='"+SqlText(disSeq)+"', item_name='"+SqlText(itemName)+"',item_code='"+SqlText(itemCode)+
				"',item_description='"+SqlText(itemDescription)+"',item_min_val='"+SqlText(itemMinVal)+"',item_max_val='"+SqlText(itemMaxVal)+"',"+
				"assoc_attribute='"+SqlText(assoAttribute)+"',item_width='"+SqlText(itemWidth)+"',item_scale='"+SqlText(itemScale)+
				"',item_uitype='"+SqlText(itemUIType)+"',item_readonly='"+SqlText(itemReadOnly)+"' where item_id = '"+SqlText(itemId)+"' ";
			loadData.ExecuteNonQuery(strSql);
			// Leaves edit mode before rebinding so the grid shows the row read-only.
			PcItemGrid.EditItemIndex=-1;
			BindGridData();
		}
		/// <summary>
		/// 设置当前编辑行
		/// </summary>
		/// <param name="source"></param>
		/// <param name="e"></param>
		private void PcItemGrid_EditCommand(object source, DataGridCommandEventArgs e)
		{
			// ItemIndex is the row's position on the current page, which is what EditItemIndex
			// expects.
			PcItemGrid.EditItemIndex=e.Item.ItemIndex;
			BindGridData();
		}

		/// <summary>
		/// 取消当前编辑行
		/// </summary>
		/// <param name="source"></param>
		/// <param name="e"></param>
		private void PcItemGrid_CancelCommand(object source, DataGridCommandEventArgs e)
		{
			PcItemGrid.EditItemIndex=-1;
			BindGridData();
		}

		protected void PcItemGrid_Page(object source, DataGridPageChangedEventArgs e)
		{		
			// Editing is cancelled on a page change so the edit index does not land on a different
			// row of the new page.
			PcItemGrid.EditItemIndex=-1;
			PcItemGrid.CurrentPageIndex = e.NewPageIndex;
			BindGridData();
		}
	
		
		/// <summary>
		/// 操作数据项
		/// </summary>
		/// <param name="source"></param>
		/// <param name="e"></param>
		private void PcItemGrid_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			// Insert reads from the footer's _Input controls; its validation and sequence shift
			// mirror the update handler, except that no item is excluded from the duplicate check.
			if(e.CommandName=="Insert")//插入
			{
				string strSql=string.Empty;
				string disSeq=string.Empty;
				string itemName=string.Empty;
				string itemCode=string.Empty;
				string itemDescription=string.Empty;
				string itemMinVal=string.Empty;
				string itemMaxVal=string.Empty;
				string assoAttribute=string.Empty;
				string itemWidth=string.Empty;
				string itemScale=string.Empty;
				string itemUIType=string.Empty;//UI类型
				string itemReadOnly=string.Empty;//编辑状态(数据录入,公式计算,后台生成)
				disSeq=((TextBox)e.Item.FindControl("itemSeq_Input")).Text.Trim();
				itemName=((TextBox)e.Item.FindControl("itemName_Input")).Text.Trim();
				itemCode=((TextBox)e.Item.FindControl("itemCode_Input")).Text.Trim();
				itemDescription=((TextBox)e.Item.FindControl("itemDescription_Input")).Text.Trim();
				itemMinVal=((TextBox)e.Item.FindControl("itemMinVal_Input")).Text.Trim();
				itemMaxVal=((TextBox)e.Item.FindControl("itemMaxVal_Input")).Text.Trim();
				assoAttribute=((DropDownList)e.Item.FindControl("DPListAssocAttributeInput")).SelectedValue;
				itemWidth=((TextBox)e.Item.FindControl("itemWidth_Input")).Text.Trim();
				itemScale=((TextBox)e.Item.FindControl("itemScale_Input")).Text.Trim();
				itemUIType=((DropDownList)e.Item.FindControl("DPListUIType")).SelectedValue;
				itemReadOnly=((DropDownList)e.Item.FindControl("DPListReadOnly")).SelectedValue;
				if(itemName.Length<=0)
				{
					MessageBox.Show("字段名称不能为空！");
					return;
				}

				//更新数据项显示序号
				if(disSeq.Equals("-1"))
				{						
				}
				else
				{
					if(disSeq.Length>2)
					{
						MessageBox.Show("序号长度不能超过2位！");
						return;
					}
					try
					{
						int.Parse(disSeq);
					}
					catch
					{
						MessageBox.Show("序号必须为数字!");
						return;
					}
					string strSeq=string.Empty;
					strSeq=" select item_id  from pc_rpt_item where disp_seq='"+SqlText(disSeq)+"'   and  rpt_id = '"+SqlText(rptID)+"'";
					dt=loadData.LoadDataBySQL(strSeq);
					int rowCount=dt.Rows.Count;
					if(rowCount>0)
					{
						strSql="update pc_rpt_item set disp_seq=disp_seq+1 where rpt_id = '"+SqlText(rptID)+"' and disp_seq>="+disSeq;
						loadData.ExecuteNonQuery(strSql);//将其他序号+1
					}				
				}


				if(itemWidth=="")
				{
					MessageBox.Show("必须输入数值宽度！");
					return;
				}
				// The new item_id is computed in SQL as the table-wide maximum plus one,
				// left-padded with zeros to ten characters; for example, a maximum of 0000000041
				// gives 0000000042.
				strSql=" insert into pc_rpt_item (item_id,rpt_id,item_name,item_code,item_description,item_min_val,item_max_val,assoc_attribute,item_width,item_scale,disp_seq,item_uitype,item_readonly) values ((select ltrim(rtrim(lpad((max(item_id)+1),10,0))) from pc_rpt_item),'"+SqlText(rptID)+"','"+SqlText(itemName)+"','"+SqlText(itemCode)+"','"+SqlText(itemDescription)+"','"+SqlText(itemMinVal)+"','"+SqlText(itemMaxVal)+"','"+SqlText(assoAttribute)+"','"+SqlText(itemWidth)+"','"+SqlText(itemScale)+"','"+SqlText(disSeq)+"','"+SqlText(itemUIType)+"','"+SqlText(itemReadOnly)+"' )";
				loadData.ExecuteNonQuery(strSql);
				BindGridData();
			}

			if(e.CommandName=="Delete")//删除
			{
				string strSql=string.Empty;
				string itemId=string.Empty;
				itemId=((Label)e.Item.FindControl("itemId")).Text.Trim();
				// The item's pc_rpt_item_Source rows are deleted first, then the item row itself.
				strSql="delete from pc_rpt_item_Source  where item_id = '"+SqlText(itemId)+"'";
				loadData.ExecuteNonQuery(strSql);
				strSql="delete from pc_rpt_item  where item_id = '"+SqlText(itemId)+"'";
				loadData.ExecuteNonQuery(strSql);
				// Returns to the first page, since the current page may no longer exist after the
				// row count drops.
				PcItemGrid.CurrentPageIndex=0;
				BindGridData();
			}
		}

		/// <summary>
		/// 查询
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BtnSearch_Click(object sender, System.EventArgs e)
		{
			// Searching restarts at the first page; BindGridData picks up the filter from
			// TBSearchName.
			PcItemGrid.CurrentPageIndex=0;		
			BindGridData();
		}
		/// <summary>
		/// 查看所有
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BtnViewAll_Click(object sender, System.EventArgs e)
		{
			PcItemGrid.CurrentPageIndex=0;
			// Clearing the text box is what removes the filter, since BindSearchCondition adds
			// nothing for empty text.
			TBSearchName.Text="";		
			BindGridData();
		}
		#endregion
	}
}
