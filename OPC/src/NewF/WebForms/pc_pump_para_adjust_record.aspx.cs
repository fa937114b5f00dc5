/*
 * Shows pumping-unit parameter adjustment records in the dgList grid and lets users add, edit,
 * delete and bulk-delete them. On each request Page_Load sets the SQL filter `condition`.
 * BindDataDgList then runs the joined query, numbers the rows and binds them. Before each bind,
 * MergeGrid builds a grouped first header row. It also hooks ItemCreated so that NewRenderMethod
 * draws that row above the grid's own header. Grid commands run parameterised SQL through DBAccess
 * and then rebind. ItemDataBound adds confirm dialogs, select-all, row-click and hover scripts to
 * the rows.
 */
namespace OPC.NewF.WebForms
{
	using System;
	using System.Data;
	using System.Data.OleDb;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using OPC.Utility;
	using System.Collections;
	using OPC.NewF.Entity;
	/// <summary>
	/// pc_pump_para_adjust_record(抽油机参数调整记录)。
	/// </summary>
	public class pc_pump_para_adjust_record : IPage
	{

		protected DataGrid dgList;
		protected System.Data.DataSet ds1;
		/// <summary>
		/// Holds the table from the most recent bind; it is replaced on every call to
		/// BindDataDgList.
		/// </summary>
		protected System.Data.DataTable dt1;

		/// <summary>
		/// A raw SQL fragment appended after the join predicate in BindDataDgList, so it must start
		/// with "and" (or be empty) to keep the where clause valid.
		/// </summary>
		private string condition=null;
		/// <summary>
		/// Comma-separated organisation ids placed inside "in ( ... )", so an empty value leaves
		/// the default filter with an empty list.
		/// </summary>
		private string orgids;
		#region 页面加载相关方法 
		private void Page_Load(object sender, System.EventArgs e) 
		{
			orgids=OrgIDs;
			// The filter comes from the request on every load, GET or postback, so each rebind in
			// a command handler uses the same filter the user chose.
			condition=Request["condition"];
			//默认时间为本月
			if(condition==null||condition.Equals(""))
			{
				// The default window runs from the first day of the database's current month to
				// the first day of the next month. "between" is inclusive at both ends.
				condition="and org_id in ("+orgids+") "
				+" and para_adj_date between to_date('"+getCurrentDateYM()[0]+"','yyyy-mm') and to_date('"+getCurrentDateYM()[1]+"','yyyy-mm')";
			}
			// Postbacks skip this bind because every command handler calls BindData itself after
			// changing data or edit state; binding here too would query twice.
			if(!IsPostBack)
			{
				BindData();
			}
		}

		//获取当前时间
		private string[] getCurrentDateYM()
		{

			// Uses the database clock rather than the web server clock, so the default month
			// follows the server holding the records.
			string sqlCurrentDateYM = "select sysdate from dual";
			//执行sql语句查询出数据，并添加到相应的datatable中
			DateTime dt=(DateTime)DBAccess.ExecuteScalar(
				Config.EDMConnStr,CommandType.Text,
				sqlCurrentDateYM);
			// Index 0 is the start month and index 1 the following month, both as "yyyy-MM" for
			// the 'yyyy-mm' mask used in Page_Load.
			string[] dateYM=new string[2];

			dateYM[0]=dt.ToString("yyyy-MM");//开始时间为当前年月
			//取当前时间的下个月 获取当前月的结束时间
			dt=dt.AddMonths(1);
			dateYM[1]=dt.ToString("yyyy-MM");
			return dateYM;
		}

		//页面数据绑定
		private void BindData()
		{
			// Every data change and paging action funnels through here, so anything added to the
			// bind must be added once here to reach all paths.
			BindDataDgList();//绑定DatagridList
		}

		//DatagridList数据绑定
		private void BindDataDgList()
		{
			// Runs before DataBind so that the ItemCreated hook is in place and the header cells
			// exist when the header item is created during binding.
			MergeGrid();
			// The (+) outer join keeps adjustment records whose well has no cd_well_source row.
			// nvl shows well_desc when well_common_name is null. Rows are ordered by well_id so
			// numbering and paging are stable.
			string sql = " select p.well_id, record_id, para_adj_date,PUMP_SN,"
				+" CRANK_CW_RADIUS,CRANK_CW_QUANTITY, CRANK_CW_WEIGHT, CRANK_CW_CENT_RADIUS,"
				+"walk_beam_cw_quantity, walk_beam_cw_grav, WALK_BEAM_CW_CENT_RADIUS,PUMP_JACK_SHEAVE_SIZE, PRIME_MOVER_SHEAVE_SIZE, "
				+"cylinder_pres, PRE_STROKE_RATE, PRE_STROKE_LENGTH, stroke_length, STROKE_RATE, "
				+" p.remarks,nvl(c.well_common_name,c.well_desc)well_common_name"
				+" from pc_pump_para_adjust_record p,cd_well_source c"
				+" where p.well_id=c.well_id(+) "+condition
				+" order by p.well_id ";
			if(this.dt1!=null)
				this.dt1.Clear();
			//查询出数据，并添加到数据集dt1中
			this.dt1=DBAccess.ExecuteDataTable(
				Config.EDMConnStr,CommandType.Text,sql);


			//添加"index“列
			dt1.Columns.Add("order_id");
			// Numbers are 1-based over the whole result in well_id order, assigned before the grid
			// takes the table. For three rows the column holds 1, 2, 3.
			for(int i=0;i<dt1.Rows.Count;i++)
			{
				dt1.Rows[i]["order_id"]=i+1;
			}


			dgList.DataSource = dt1;
			dgList.DataBind();

		}
		#endregion
		#region 合并Datagrid中的列标题
		/// <summary>
		/// 添加表头Table显示信息
		/// </summary>
		/// <param name="arrHeaderCells"></param>
		private void AddMergeHeader(ArrayList arrHeaderCells)
		{
			// Keeps a reference to the list, not a copy. NewRenderMethod reads it when the header
			// renders, which happens after binding.
			m_arrHeaderCells = arrHeaderCells;
		}

		/// <summary>
		/// 定义操作的DataGrid
		/// </summary>
		private DataGrid DatagridToDecorate
		{
			get
			{
				return m_dgDatagridToDecorate;
			}
			set
			{
				// Removing the old handler first means repeated assignments within one request
				// never attach the handler twice, so the header is not redrawn twice.
				if (m_dgDatagridToDecorate != null)
				{
					m_dgDatagridToDecorate.ItemCreated -= new DataGridItemEventHandler(DatagridToDecorate_ItemCreated);
				}
				m_dgDatagridToDecorate = value;
				// The new value must not be null, or this line throws.
				m_dgDatagridToDecorate.ItemCreated += new DataGridItemEventHandler(DatagridToDecorate_ItemCreated);
			}
		}

		/// <summary>
		/// Datagrid行创建时响应
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DatagridToDecorate_ItemCreated(object sender, DataGridItemEventArgs e)
		{
			//当行类型为DataGrid中的标题列时，指派方法NewRenderMethod重绘
			switch (e.Item.ItemType)
			{
				case ListItemType.Header:
					// Only the header item is redrawn. The grid still writes the header's own
					// opening and closing TR tags around whatever the delegate writes.
					e.Item.SetRenderMethodDelegate(new  RenderMethod(NewRenderMethod));
					break;
				default:
					break;
			}

		}

		/// <summary>
		/// 重绘Datagrid Header方法
		/// </summary>
		/// <param name="writer"></param>
		/// <param name="ctl"></param>
		private void NewRenderMethod(HtmlTextWriter writer, Control ctl)
		{
			//rowspan 
			int intColumnIndex = 0;

			//添加新表头
			for(int i=0; i <m_arrHeaderCells.Count; i++)
			{
				//列标题Cell
				TableCell tc = (TableCell)m_arrHeaderCells[i];

				//普通ColumnSpan处理 总列缩减
				if (tc.ColumnSpan > 1)
				{
					// intColumnIndex counts the extra columns covered by earlier multi-column
					// cells, so intColumnIndex + i is the grid column under cell i. For example,
					// after the 4-, 3- and 2-wide groups, intColumnIndex is 6, so the ninth cell
					// (i = 8) sits over grid column 14.
					intColumnIndex += tc.ColumnSpan-1;
				}

				//存储被rowspan的Header Index
				if (tc.RowSpan > 1)
				{
					// Records the grid columns whose own header cell must be skipped because a
					// two-row cell already covers them. With the cells built in MergeGrid, these
					// are columns 0–4, 14 and 17–19. NewRenderMethod reads this table by index; a
					// missing key returns null.
					m_htblRowspanIndex.Add(intColumnIndex + i, intColumnIndex + i);
				}
                
				//输出Header
				tc.RenderControl(writer);
			}
			// Closes the TR the grid opened, so the merged cells form the first header row and the
			// grid's own cells follow in a second row. The grid's closing tag then ends that
			// second row.
			writer.WriteEndTag("TR");
			//Header当前Style
			this.m_dgDatagridToDecorate.HeaderStyle.AddAttributesToRender(writer);
			//重开新的Table Row 显示原有列名Header
			writer.RenderBeginTag("TR");

			//输出列名
			for (int i=0; i < ctl.Controls.Count; i++)
			{
				//非被rowspan的列标题输出
				if (m_htblRowspanIndex[i] == null)
				{
					// Only columns under a multi-column group are written here. With the cells
					// from MergeGrid that is columns 5–13 and 15–16: 11 cells, matching the 20
					// columns spanned by the first row.
					ctl.Controls[i].RenderControl(writer);
				}
			}

		}

		/// <summary>
		/// 合并Datagrid中的标题列
		/// </summary>
		private void MergeGrid()
		{
			//向新表头添加列
			TableCell tcItem = null;


			//定义操作的DataGrid
			this.DatagridToDecorate = this.dgList;

			//列表头向内行列添加储存数组
			ArrayList arrHeaderCells = new ArrayList();

			//#
			tcItem = new TableCell();
			// Cells are added left to right and must follow the grid's column order. The
			// ColumnSpan values plus one per two-row cell must total the grid's column count, 20
			// here.
			tcItem.Text = "序号";
			tcItem.RowSpan = 2;
			tcItem.HorizontalAlign = HorizontalAlign.Center;
			arrHeaderCells.Add(tcItem);

			//井号
			tcItem = new TableCell();
			tcItem.Text = "井号";
			tcItem.RowSpan = 2;
			tcItem.HorizontalAlign = HorizontalAlign.Center;
			arrHeaderCells.Add(tcItem);

			//记录号
			tcItem = new TableCell();
			tcItem.Text = "记录号";
			tcItem.RowSpan = 2;
			tcItem.HorizontalAlign = HorizontalAlign.Center;
			arrHeaderCells.Add(tcItem);

			//调参日期
			tcItem = new TableCell();
			tcItem.Text = "调参日期";
			tcItem.RowSpan = 2;
			tcItem.HorizontalAlign = HorizontalAlign.Center;
			arrHeaderCells.Add(tcItem);

			//抽油机编号
			tcItem = new TableCell();
			tcItem.Text = "抽油机编号";
			tcItem.RowSpan = 2;
			tcItem.HorizontalAlign = HorizontalAlign.Center;
			arrHeaderCells.Add(tcItem);

			//曲柄平衡块
			tcItem = new TableCell();
			tcItem.Text = "曲柄平衡块";
			// Spans four grid columns; the second header row shows those columns' own header texts
			// beneath it.
			tcItem.ColumnSpan = 4;
			tcItem.HorizontalAlign = HorizontalAlign.Center;
			arrHeaderCells.Add(tcItem);

			//游梁平衡块
			tcItem = new TableCell();
			tcItem.Text = "游梁平衡块";
			// Spans three grid columns, so the next cell's index shifts by a further two.
			tcItem.ColumnSpan = 3;
			tcItem.HorizontalAlign = HorizontalAlign.Center;
			arrHeaderCells.Add(tcItem);

			//皮带轮直径
			tcItem = new TableCell();
			tcItem.Text = "皮带轮直径";
			// Spans two grid columns.
			tcItem.ColumnSpan = 2;
			tcItem.HorizontalAlign = HorizontalAlign.Center;
			arrHeaderCells.Add(tcItem);

			//气缸压力
			tcItem = new TableCell();
			tcItem.Text = "气缸压力";
			// A two-row cell placed after the groups. Its grid column is 14 because 6 extra
			// columns precede it.
			tcItem.RowSpan = 2;
			tcItem.HorizontalAlign = HorizontalAlign.Center;
			arrHeaderCells.Add(tcItem);

			//调前
			tcItem = new TableCell();
			tcItem.Text = "调前";
			// Spans the two columns after column 14, which are 15 and 16.
			tcItem.ColumnSpan = 2;
			tcItem.HorizontalAlign = HorizontalAlign.Center;
			arrHeaderCells.Add(tcItem);

			//冲程
			tcItem = new TableCell();
			tcItem.Text = "冲程";
			tcItem.RowSpan = 2;
			tcItem.HorizontalAlign = HorizontalAlign.Center;
			arrHeaderCells.Add(tcItem);

			//冲次
			tcItem = new TableCell();
			tcItem.Text = "冲次";
			tcItem.RowSpan = 2;
			tcItem.HorizontalAlign = HorizontalAlign.Center;
			arrHeaderCells.Add(tcItem);

			//备注
			tcItem = new TableCell();
			tcItem.Text = "备注";
			tcItem.RowSpan = 2;
			tcItem.HorizontalAlign = HorizontalAlign.Center;
			arrHeaderCells.Add(tcItem);


			//添加数组中的控件指派为新grid表头
			AddMergeHeader(arrHeaderCells);
		}

		#endregion 合并Datagrid中的列标题
		#region DataGrid的相关事件
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// InitializeComponent runs before base.OnInit so the Load handler is attached before
			// the page raises Load.
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			
			this.dgList.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgList_ItemCommand);
			this.dgList.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.dgList_PageIndexChanged);
			this.dgList.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dgList_ItemDataBound);
			this.Load += new System.EventHandler(this.Page_Load);
			
		}

		//dgList的按钮相关事件
		private void dgList_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{

			// Command names not listed, such as a paging command, fall through and do nothing
			// here.
			switch (e.CommandName)
			{

				case "Edit": //编辑
					this.edit(source,e);
					break;
				case "Update" : //更新
					this.update(source,e);
					break;
				case "Cancel":	//取消
					this.cancel(source,e);
					break;
				case "Add":		//增加数据
					this.add(source,e);
					break;
				case "Delete":	//删除
					this.delete(source,e);
					break;
				case "DeleteAll":	//删除
					this.deleteAll(source,e);
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// 增加数据
		/// </summary>
		/// <param name="source"></param>
		/// <param name="e"></param>
		private void add(object source,System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// Values come from the footer row's TextBoxes with the "_foot" suffix. If a control is
			// missing, FindControl returns null and the .Text access throws. All values stay
			// strings, and the database converts them to column types.
			Pc_pump_para_adjust_record pc = new Pc_pump_para_adjust_record();

			pc.Well_id = ((TextBox)e.Item.FindControl("well_id_foot")).Text.Trim();
			pc.Record_id = ((TextBox)e.Item.FindControl("record_id_foot")).Text.Trim();
			pc.Para_adj_date = ((TextBox)e.Item.FindControl("para_adj_date_foot")).Text.Trim();
			pc.Pump_serial_number = ((TextBox)e.Item.FindControl("pump_serial_number_foot")).Text.Trim();
			pc.Crank_balance_semidia = ((TextBox)e.Item.FindControl("crank_balance_semidia_foot")).Text.Trim();
			pc.Crank_blance_quantity = ((TextBox)e.Item.FindControl("crank_blance_quantity_foot")).Text.Trim();
			pc.Crank_blance_weight = ((TextBox)e.Item.FindControl("crank_blance_weight_foot")).Text.Trim();
			pc.Crank_balance_grav_cen_semidia = ((TextBox)e.Item.FindControl("crank_balance_grav_cen_semidia_foot")).Text.Trim();
			pc.Walk_beam_cw_quantity = ((TextBox)e.Item.FindControl("walk_beam_cw_quantity_foot")).Text.Trim();
			pc.Walk_beam_cw_grav = ((TextBox)e.Item.FindControl("walk_beam_cw_grav_foot")).Text.Trim();
			pc.Walk_beam_cw_grav_cent_semidia = ((TextBox)e.Item.FindControl("walk_beam_cw_grav_cent_semidia_foot")).Text.Trim();
			pc.Big_pulley_diameter = ((TextBox)e.Item.FindControl("big_pulley_diameter_foot")).Text.Trim();
			pc.Small_pulley_diam = ((TextBox)e.Item.FindControl("small_pulley_diam_foot")).Text.Trim();
			pc.Cylinder_pres = ((TextBox)e.Item.FindControl("cylinder_pres_foot")).Text.Trim();
			pc.Pre_adj_stroke_freq = ((TextBox)e.Item.FindControl("pre_adj_stroke_freq_foot")).Text.Trim();
			pc.Pre_adj_stroke_length = ((TextBox)e.Item.FindControl("pre_adj_stroke_length_foot")).Text.Trim();
			pc.Stroke_length = ((TextBox)e.Item.FindControl("stroke_length_foot")).Text.Trim();
			pc.Stroke_frequency = ((TextBox)e.Item.FindControl("stroke_frequency_foot")).Text.Trim();
			pc.Remarks = ((TextBox)e.Item.FindControl("remarks_foot")).Text.Trim();
			
			// OleDb binds "?" markers by position, not name, so the parameter array must keep
			// exactly the column order listed here. The date must be entered as yyyy-mm-dd text.
			string sqlAdd="insert into pc_pump_para_adjust_record" 
				+"(well_id,record_id,para_adj_date,PUMP_SN,CRANK_CW_RADIUS,CRANK_CW_QUANTITY," 
				+"CRANK_CW_WEIGHT, CRANK_CW_CENT_RADIUS,walk_beam_cw_quantity, walk_beam_cw_grav," 
				+"WALK_BEAM_CW_CENT_RADIUS,PUMP_JACK_SHEAVE_SIZE, PRIME_MOVER_SHEAVE_SIZE,cylinder_pres," 
				+"PRE_STROKE_RATE,PRE_STROKE_LENGTH,stroke_length,STROKE_RATE,remarks)" 
				+"values(?,?,to_date(?,'yyyy-mm-dd'),"
				+"?,?,?,"
				+"?,?,?,"
				+"?,?,?,"
				+"?,?,?,?,"
				+"?,?,?)";
			OleDbParameter[] parasAdd = new OleDbParameter[]
			{
				new OleDbParameter("well_id",pc.Well_id),
				new OleDbParameter("record_id",pc.Record_id),
				new OleDbParameter("para_adj_date",pc.Para_adj_date),
				new OleDbParameter("PUMP_SN",pc.Pump_serial_number),
				new OleDbParameter("CRANK_CW_RADIUS",pc.Crank_balance_semidia),
				new OleDbParameter("CRANK_CW_QUANTITY",pc.Crank_blance_quantity),
				new OleDbParameter("CRANK_CW_WEIGHT",pc.Crank_blance_weight),
				new OleDbParameter("CRANK_CW_CENT_RADIUS",pc.Crank_balance_grav_cen_semidia),
				new OleDbParameter("walk_beam_cw_quantity",pc.Walk_beam_cw_quantity),
				new OleDbParameter("walk_beam_cw_grav",pc.Walk_beam_cw_grav),
				new OleDbParameter("WALK_BEAM_CW_CENT_RADIUS",pc.Walk_beam_cw_grav_cent_semidia),
				new OleDbParameter("PUMP_JACK_SHEAVE_SIZE",pc.Big_pulley_diameter),
				new OleDbParameter("PRIME_MOVER_SHEAVE_SIZE",pc.Small_pulley_diam),
				new OleDbParameter("cylinder_pres",pc.Cylinder_pres),
				new OleDbParameter("PRE_STROKE_RATE",pc.Pre_adj_stroke_freq),
				new OleDbParameter("PRE_STROKE_LENGTH",pc.Pre_adj_stroke_length),
				new OleDbParameter("stroke_length",pc.Stroke_length),
				new OleDbParameter("STROKE_RATE",pc.Stroke_frequency),
				new OleDbParameter("remarks",pc.Remarks)
			};
			System.Console.WriteLine(sqlAdd);
			// Any database error, such as a duplicate key, propagates out of the handler, and the
			// grid is not rebound.
			DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.Text,sqlAdd,parasAdd);
			BindData();
		}

		//删除
		private void delete(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// The row key is read from labels in the clicked row. If either value is blank,
			// nothing is deleted and the grid is left as it was.
			string Well_id = ((Label)e.Item.FindControl("lblWell_id")).Text.Trim();
			string Record_id = ((Label)e.Item.FindControl("lblRecord_id")).Text.Trim();
			if(!Well_id.Equals("")&&!Record_id.Equals(""))
			{
				string sqlDelete="delete from pc_pump_para_adjust_record where well_id=? and record_id=?";
				DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.Text,sqlDelete,
					new OleDbParameter("well_id",Well_id),
					new OleDbParameter("record_id",Record_id));
				BindData();
			}
		}

		//删除所有选择的数据
		private void deleteAll(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			string strSQLRecord="";
			ArrayList alKeyValues=new ArrayList();
			Pc_pump_para_adjust_record sql;
			// dgList.Items holds only the rows rendered on the current page, so only checked rows
			// on that page are collected.
			foreach(DataGridItem dgi in dgList.Items)
			{
				if(((CheckBox)dgi.FindControl("chkOne")).Checked)
				{
					sql=new Pc_pump_para_adjust_record();
					sql.Well_id=((Label)dgi.FindControl("lblWell_id")).Text;
					sql.Record_id=((Label)dgi.FindControl("lblRecord_id")).Text;
					alKeyValues.Add(sql);
				}
			}
			// All deletes share one connection and transaction: either every selected row is
			// removed or, on any failure, none are, and the exception is rethrown. With nothing
			// checked, an empty transaction commits and the grid simply rebinds.
			using (OleDbConnection conn = new OleDbConnection(Config.EDMConnStr))
			{
				conn.Open();
				using (OleDbTransaction transaction = conn.BeginTransaction())
				{
					try
					{
						for(int m=0;m<alKeyValues.Count;m++)
						{
						strSQLRecord="delete from pc_pump_para_adjust_record where well_id=? and record_id=?";
						DBAccess.ExecuteNonQuery(transaction,CommandType.Text,strSQLRecord,
							new OleDbParameter[]
							{
								new OleDbParameter("well_id",((Pc_pump_para_adjust_record)alKeyValues[m]).Well_id),
								new OleDbParameter("record_id",((Pc_pump_para_adjust_record)alKeyValues[m]).Record_id)
							});
						}
						transaction.Commit();
					}
					catch
					{
						transaction.Rollback();
						throw;
					}
				}
			}

			BindData();
		}

		/// <summary>
		/// 修改某行数据
		/// </summary>
		/// <param name="source"></param>
		/// <param name="e"></param>
		private void edit(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// EditItemIndex is the row's index within the current page. Rebinding renders that row
			// with its edit templates, which update reads.
			dgList.EditItemIndex =e.Item.ItemIndex;
			BindData();
		}

		/// <summary>
		/// 更新某行数据
		/// </summary>
		/// <param name="source"></param>
		/// <param name="e"></param>
		private void update(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			Pc_pump_para_adjust_record pc = new Pc_pump_para_adjust_record();

			// The key comes from labels rather than TextBoxes, so an update cannot change well_id
			// or record_id; it only targets the existing row.
			pc.Well_id = ((Label)e.Item.FindControl("lblWell_id")).Text.Trim();
			pc.Record_id = ((Label)e.Item.FindControl("lblRecord_id")).Text.Trim();
			pc.Para_adj_date = ((TextBox)e.Item.FindControl("para_adj_date_edit")).Text.Trim();
			pc.Pump_serial_number = ((TextBox)e.Item.FindControl("pump_serial_number_edit")).Text.Trim();
			pc.Crank_balance_semidia = ((TextBox)e.Item.FindControl("crank_balance_semidia_edit")).Text.Trim();
			pc.Crank_blance_quantity = ((TextBox)e.Item.FindControl("crank_blance_quantity_edit")).Text.Trim();
			pc.Crank_blance_weight = ((TextBox)e.Item.FindControl("crank_blance_weight_edit")).Text.Trim();
			pc.Crank_balance_grav_cen_semidia = ((TextBox)e.Item.FindControl("crank_balance_grav_cen_semidia_edit")).Text.Trim();
			pc.Walk_beam_cw_quantity = ((TextBox)e.Item.FindControl("walk_beam_cw_quantity_edit")).Text.Trim();
			pc.Walk_beam_cw_grav = ((TextBox)e.Item.FindControl("walk_beam_cw_grav_edit")).Text.Trim();
			pc.Walk_beam_cw_grav_cent_semidia = ((TextBox)e.Item.FindControl("walk_beam_cw_grav_cent_semidia_edit")).Text.Trim();
			pc.Big_pulley_diameter = ((TextBox)e.Item.FindControl("big_pulley_diameter_edit")).Text.Trim();
			pc.Small_pulley_diam = ((TextBox)e.Item.FindControl("small_pulley_diam_edit")).Text.Trim();
			pc.Cylinder_pres = ((TextBox)e.Item.FindControl("cylinder_pres_edit")).Text.Trim();
			pc.Pre_adj_stroke_freq = ((TextBox)e.Item.FindControl("pre_adj_stroke_freq_edit")).Text.Trim();
			pc.Pre_adj_stroke_length = ((TextBox)e.Item.FindControl("pre_adj_stroke_length_edit")).Text.Trim();
			pc.Stroke_length = ((TextBox)e.Item.FindControl("stroke_length_edit")).Text.Trim();
			pc.Stroke_frequency = ((TextBox)e.Item.FindControl("stroke_frequency_edit")).Text.Trim();
			pc.Remarks = ((TextBox)e.Item.FindControl("remarks_edit")).Text.Trim();
            
			string sqlUpdate="update Pc_pump_para_adjust_record set"
				+" para_adj_date=to_date(?,'yyyy_mm_dd'),PUMP_SN=?,"
				+"CRANK_CW_RADIUS=?,CRANK_CW_QUANTITY=?,"
				+"CRANK_CW_WEIGHT=?,CRANK_CW_CENT_RADIUS=?,"
				+"walk_beam_cw_quantity=?,walk_beam_cw_grav=?,"
				+"WALK_BEAM_CW_CENT_RADIUS=?,PUMP_JACK_SHEAVE_SIZE=?,"
				+"PRIME_MOVER_SHEAVE_SIZE=?,cylinder_pres=?,PRE_STROKE_RATE=?,"
				+"PRE_STROKE_LENGTH=?,stroke_length=?,STROKE_RATE=?,"
				+"remarks=? where well_id=? and record_id=?";
			// Positional order again: the 17 SET values first, then well_id and record_id for the
			// where clause, matching the markers in sqlUpdate.
			OleDbParameter[] parasUpdate = new OleDbParameter[]
			{
				new OleDbParameter("para_adj_date",pc.Para_adj_date),
				new OleDbParameter("PUMP_SN",pc.Pump_serial_number),
				new OleDbParameter("CRANK_CW_RADIUS",pc.Crank_balance_semidia),
				new OleDbParameter("CRANK_CW_QUANTITY",pc.Crank_blance_quantity),
				new OleDbParameter("CRANK_CW_WEIGHT",pc.Crank_blance_weight),
				new OleDbParameter("CRANK_CW_CENT_RADIUS",pc.Crank_balance_grav_cen_semidia),
				new OleDbParameter("walk_beam_cw_quantity",pc.Walk_beam_cw_quantity),
				new OleDbParameter("walk_beam_cw_grav",pc.Walk_beam_cw_grav),
				new OleDbParameter("WALK_BEAM_CW_CENT_RADIUS",pc.Walk_beam_cw_grav_cent_semidia),
				new OleDbParameter("PUMP_JACK_SHEAVE_SIZE",pc.Big_pulley_diameter),
				new OleDbParameter("PRIME_MOVER_SHEAVE_SIZE",pc.Small_pulley_diam),
				new OleDbParameter("cylinder_pres",pc.Cylinder_pres),
				new OleDbParameter("PRE_STROKE_RATE",pc.Pre_adj_stroke_freq),
				new OleDbParameter("PRE_STROKE_LENGTH",pc.Pre_adj_stroke_length),
				new OleDbParameter("stroke_length",pc.Stroke_length),
				new OleDbParameter("STROKE_RATE",pc.Stroke_frequency),
				new OleDbParameter("remarks",pc.Remarks),
				new OleDbParameter("well_id",pc.Well_id),
				new OleDbParameter("record_id",pc.Record_id)
			};
			
			DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.Text,sqlUpdate,parasUpdate);

			// -1 leaves edit mode so the rebind shows the updated row as read-only.
			this.dgList.EditItemIndex = -1;
			BindData();
		}

		private void cancel(object source,System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// Leaves edit mode without touching the database, discarding whatever was typed.
			this.dgList.EditItemIndex=-1;
			BindData();
		}
		#endregion
		#region datagrid 点击鼠标实现行颜色变化

		//为datagrid加样式
		private void initWebControl(object sender,EventArgs e)
		{
			// The empty catch drops any exception from the cast or from initDataGridControl. For
			// the header row, the select-all script is attached, then the lookup of lblWell_id
			// returns null and throws, so the header gets no click script.
			try
			{
				DataGridItemEventArgs dgArgs = (DataGridItemEventArgs)e;
				initDataGridControl(sender,dgArgs);
			}
			catch
			{
			}
		}

		/// <summary>
		/// 为datagrid['btnDelete', 'btnDeleteAll' ,'chkAll_head','chkAll_foot']确认删除 和 全选按钮 加上
		/// JavaScript
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void initDataGridControl(object sender,System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			Button btn =null;
			CheckBox cbx = null;        
			//为DataGrid中的删除按钮加删除时的确认信息
			btn = (Button)e.Item.FindControl("btnDelete");
			if (btn != null)
			{
				btn.Attributes.Add("onclick","return confirm(\"您确实要删除此行数据吗?\")");
			}

			btn = (Button)e.Item.FindControl("btnDeleteAll");
			if (btn != null)
			{
				btn.Attributes.Add("onclick","return confirm(\"您确实要删除选择的所有数据吗?\")");
			}

			//为DataGrid中的“全选”按钮事件中添加jsp事件			
			cbx = (CheckBox)e.Item.FindControl("chkAll_head");
			if (cbx != null)
			{
				// selectAll is a client function expected in the page markup; the checkbox passes
				// itself so the script can read its checked state.
				cbx.Attributes.Add("onclick","selectAll(this)");
			}			
			cbx = (CheckBox)e.Item.FindControl("chkAll_foot");
			if (cbx != null)
			{
				cbx.Attributes.Add("onclick","selectAll(this)");
			}

			// The well id is read from the label in the last cell and the record id from cell 2,
			// so changing column order breaks this. JavaScriptStringEncode and UrlEncode keep
			// quotes and special characters from breaking the single-quoted showUp arguments.
			TableRow tr = (TableRow)e.Item;
			tr.Cells[1].Attributes.Add(
				"onclick","showUp('"+
				System.Web.HttpUtility.JavaScriptStringEncode(((Label)tr.Cells[tr.Cells.Count-1].FindControl("lblWell_id")).Text)+"','"+
				Server.UrlEncode(((Label)tr.Cells[2].FindControl("lblRecord_id")).Text)+"');");
			tr.Cells[1].Attributes.Add("style","cursor:hand;");
			tr.Cells[1].Attributes.Add("bgcolor","#E6E6FA");
		}
		#endregion
		#region datagrid中添加控件及数据绑定

		private void dgList_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			this.initWebControl(sender,e);
			// Header and footer items have ItemIndex -1, so only data rows, including the row
			// being edited, get the underline hover on the well cell.
			if(e.Item.ItemIndex!=-1){
				(e.Item as TableRow).Cells[1].Attributes.Add(
					"onmouseenter",
					"this.style.textDecorationUnderline=true;this.style.cursor='hand';");

				(e.Item as TableRow).Cells[1].Attributes.Add(
					"onmouseleave",
					"this.style.textDecorationUnderline=false;");
			}
			if(e.Item.ItemType!=ListItemType.Header){
				// Captures the row's inline background colour at bind time so leaving the row
				// restores it. When no inline colour is set, the value is empty and the script
				// clears the colour.
				e.Item.Attributes.Add("onmouseleave","this.style.backgroundColor=\""+e.Item.Style["BACKGROUND-COLOR"]+"\"");
				e.Item.Attributes.Add("onmouseenter","this.style.backgroundColor=\"#A9A9A9\"");
			}
		}

		private void dgList_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
		{
			// The new page index applies to the next bind. EditItemIndex is not reset here, so an
			// open edit index carries over to the same position on the new page.
			this.dgList.CurrentPageIndex=e.NewPageIndex;
			BindData();
		}
		#endregion

		#region 变量定义
		//定义操作的DataGrid
		private DataGrid m_dgDatagridToDecorate=null;

		//定义新添加的Row Cells
		private ArrayList m_arrHeaderCells=null;
		// 定义被rowspan的对应Datagrid Header Index集合
		private Hashtable m_htblRowspanIndex= new Hashtable();
		#endregion
    
    

	}
}
