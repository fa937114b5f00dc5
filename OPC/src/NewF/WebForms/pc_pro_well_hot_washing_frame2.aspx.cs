/*
 * Lists hot-washing jobs for wells in a DataGrid and lets the user delete one job or all checked
 * jobs. Each load builds a SQL filter, either from the request or defaulting to the user's org ids
 * and the current database month. bindDataDgList joins maintenance, well, wellbore and hot-washing
 * rows, adds a row number and a duration column, and binds them. The grid's last three cells carry
 * the job key (well id, wellbore id, job id), which the delete handlers and the client-side showUp
 * call read back. Both delete paths remove the hot-washing row and then the maintenance row inside
 * one transaction, then rebind.
 */
namespace OPC.NewF.WebForms
{
	using System;
	using System.Data;
	using System.Data.OleDb;	
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;	
	using OPC.Utility;
	using OPC.NewF.Entity;
	using System.Collections;	
	public class pc_pro_well_hot_washing_frame2 :IPage
	{
		#region 定义控件
        protected System.Web.UI.WebControls.DataGrid dgList;
		protected DataSet ds1;
		protected DataTable dt1;
        /// <summary>
        /// SQL fragment appended after the fixed WHERE clause; it must begin with "and" because it
        /// is concatenated directly.
        /// </summary>
        private string condition;
		#endregion

		#region 声明变量
        /// <summary>
        /// Copied from OrgIDs on every load and placed inside "org_id in (...)", so it must already
        /// be SQL list text.
        /// </summary>
        string orgids;
		#endregion

		#region 启动类
		private void Page_Load(object sender, System.EventArgs e)
		{
            orgids = this.OrgIDs;
            condition = Request["condition"];
            // The default restricts rows to the user's orgs and to a start_time from midnight on
            // day 1 of this month through day 1 of next month, because to_date with 'yyyy-mm'
            // yields the first day of the month.
            if (condition == null || condition.Equals(""))
            {
                condition = "and org_id in (" + orgids + ")  and start_time between to_date('" + getCurrentDateYM()[0] + "','yyyy-mm') and to_date('" + getCurrentDateYM()[1] + "','yyyy-mm')";
            }
			// On postbacks the grid is rebuilt only by the delete and paging handlers, which call
			// bindData themselves.
			if (!IsPostBack)
			{
				bindData();
                initWebControl(sender, e);
			}
		}
        /// <summary>
        /// Reads the month from the database clock, not the web server's, and returns it with the
        /// following month as "yyyy-MM" strings. AddMonths rolls a December value over into January
        /// of the next year.
        /// </summary>
        private string[] getCurrentDateYM()
        {
            
            string strsql = "select sysdate from dual";
            DateTime sysdate =(DateTime) DBAccess.ExecuteScalar(Config.EDMConnStr, CommandType.Text, strsql);            
            string[] time = new string[2];
            time[0] = sysdate.ToString("yyyy-MM");
            sysdate = sysdate.AddMonths(1);
            time[1] = sysdate.ToString("yyyy-MM");
            return time;
        }
		private void bindData()
		{
            bindDataDgList();
		}		
        private void bindDataDgList()
        {
            string strSql =
                "select t1.well_id, nvl(t2.well_common_name,t2.well_desc) well_common_name,t1.wellbore_id,nvl(t3.wellbore_name,t3.wellbore_id) wellbore_name,t1.job_id,paraffin_stim_type,event_date,paraffin_removal_cycle,HOT_WASH_CYCLE_CHANGE,HAVING_HOT_WASH_LINE,WASH_MODE,FIRST_WASH_DATE_THISYEAR,plan_hot_wash_date,hot_wash_type,wash_product,start_time,import_temp,export_temp,pump_rate,hot_wash_pres,wash_vol,end_time,t2.remarks from PC_PRO_WELL_MAINTAIN t1,cd_well_source t2,CD_WELLBORE_T t3,PC_PRO_WELL_HOT_WASHING t4 where t1.well_id=t2.well_id(+) and (t1.wellbore_id=t3.wellbore_id(+) and t1.well_id=t3.well_id(+)) and (t1.well_id=t4.well_id and t1.wellbore_id=t4.wellbore_id and t1.job_id=t4.job_id ) " + condition +" order by t4.start_time desc,well_id ";

            // Clears any earlier table before the reference is replaced by a fresh query result.
            if (dt1 != null)
            {
                dt1.Clear();
            }
            dt1 = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strSql);
            // Two computed columns are added after the query, so they exist only in the bound
            // table and not in the database.
            dt1.Columns.Add("order_id", System.Type.GetType("System.Int32"));
            dt1.Columns.Add("wash_well_time");
            string tempTime = "";
            // Year 1 marks "no start time parsed yet"; rows are given a duration only once a real
            // start time has been read.
            DateTime dtStar = new DateTime(1,1,1);
            DateTime dtEnd;
            Int64 days=0;
            string[] htyps={"","热污水","软化水","清水"};
            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                tempTime = dt1.Rows[i]["start_time"].ToString();
                if (!tempTime.Equals(""))
                {
                    dtStar = (DateTime.Parse(tempTime));
                }
                if (dtStar.Year != 1 && !dt1.Rows[i]["end_time"].ToString().Equals(""))
                {
                    dtEnd = DateTime.Parse(dt1.Rows[i]["end_time"].ToString());
                    // A tick is 100 ns, so dividing by 3,600,000 and then 10,000 divides by
                    // 36,000,000,000 ticks, one hour, and truncates. A wash from 08:00 to 11:45
                    // gives 3.
                    days = (((dtEnd.Ticks - dtStar.Ticks) / 3600000) / 10000);
                    dt1.Rows[i]["wash_well_time"] = days.ToString();
                    days = 0;
                }
                dt1.Rows[i]["order_id"] = (i + 1);
                // Replaces the stored numeric code with a display label: an empty value maps to
                // index 0 (an empty string), and codes 1 to 3 map to the three labels. Any other
                // text fails in int.Parse or the array index and throws.
                dt1.Rows[i]["hot_wash_type"] = htyps[int.Parse(dt1.Rows[i]["hot_wash_type"].ToString().Equals("") ? "0" : dt1.Rows[i]["hot_wash_type"].ToString())];
                
            }

            dgList.DataSource = dt1;
            dgList.DataBind();
        }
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
            this.dgList.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgList_ItemCommand);
            this.dgList.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.dgList_PageIndexChanged);
            this.dgList.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dgList_ItemDataBound);
            this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
        #region 控件事件
        /// <summary>
        /// Command names come from the buttons in the grid template; any other command is ignored.
        /// </summary>
        private void dgList_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            switch (e.CommandName)
            {
                case "Delete":
                    delete(source, e);
                    break;
                case "DeleteAll":
                    deleteAll(source, e);
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Runs for every created row, including header, footer and pager, so each branch checks
        /// the item kind itself.
        /// </summary>
        private void dgList_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            initWebControl(sender,e);
            // ItemIndex is -1 for header, footer and pager items, so only data rows get the hover
            // underline on cell 1.
            if (e.Item.ItemIndex != -1)
            {
                e.Item.Cells[1].Attributes.Add("onmouseenter", "this.style.textDecorationUnderline=true;this.style.cursor='hand';");
               e.Item.Cells[1].Attributes.Add("onmouseleave", "this.style.textDecorationUnderline=false;");
            }
            if (e.Item.ItemType!=System.Web.UI.WebControls.ListItemType.Header)
            {
                // Captures the row's background at bind time so mouseleave restores alternating or
                // selected colours instead of a fixed one.
                e.Item.Attributes.Add("onmouseleave", "this.style.backgroundColor=\"" + e.Item.Style["BACKGROUND-COLOR"] + "\"");
                e.Item.Attributes.Add("onmouseenter", "this.style.backgroundColor=\"#A9A9A9\"");
            }
        }
        /// <summary>
        /// The parameter order must match the three "?" placeholders in the delete statements,
        /// because OleDb binds by position, not by name.
        /// </summary>
        private static OleDbParameter[] keyParameters(string wellId, string wellboreId, string jobId)
        {
            return new OleDbParameter[] {
                new OleDbParameter("well_id", wellId),
                new OleDbParameter("wellbore_id", wellboreId),
                new OleDbParameter("job_id", jobId) };
        }
        /// <summary>
        /// Deletes the job whose key sits in the row's last three cells and skips the delete if any
        /// part of the key is blank.
        /// </summary>
        private void delete(object source, DataGridCommandEventArgs e)
        {

            string stOId_tmp = e.Item.Cells[e.Item.Cells.Count - 1].Text.Trim();
            string stOnm_tmp = e.Item.Cells[e.Item.Cells.Count - 2].Text.Trim();
            string stOfcd_tmp = e.Item.Cells[e.Item.Cells.Count - 3].Text.Trim();

            if (!stOId_tmp.Equals("") && !stOnm_tmp.Equals("") && !stOfcd_tmp.Equals(""))
            {
                using (OleDbConnection conn = new OleDbConnection(Config.EDMConnStr))
                {
                    conn.Open();
                    using (OleDbTransaction trans = conn.BeginTransaction())
                    {
                        try
                        {
                        // The hot-washing row is removed before its maintenance row. Both deletes
                        // share the transaction, so if either fails the rollback keeps the pair
                        // together and the exception still propagates.
                        string strSql = "delete from pc_pro_well_hot_washing where well_id=? and wellbore_id=? and job_id=?";
                        DBAccess.ExecuteNonQuery(trans, CommandType.Text, strSql, keyParameters(stOId_tmp, stOnm_tmp, stOfcd_tmp));

                        strSql = "delete from pc_pro_well_maintain where well_id=? and wellbore_id=? and job_id=?";
                        DBAccess.ExecuteNonQuery(trans, CommandType.Text, strSql, keyParameters(stOId_tmp, stOnm_tmp, stOfcd_tmp));
                            
                            trans.Commit();
                        }
                        catch
                        {
                            trans.Rollback();
                            throw;
                        }
                    }
                }
                // Rebinding runs only after a successful commit, so the grid reflects the deleted
                // row.
                this.bindData();
            }
        }
        /// <summary>
        /// Collects every checked row's key first, then deletes all of them in one transaction, so
        /// a failure on any key undoes them all. With nothing checked, it commits an empty
        /// transaction and just rebinds.
        /// </summary>
        private void deleteAll(object source, DataGridCommandEventArgs e)
        {
            string strSql = "";
            ArrayList arylist = new ArrayList();//存放一组
            Pc_pro_well_hot_washing EP;
            foreach (DataGridItem item in dgList.Items)
            {
                CheckBox ck = (CheckBox)item.FindControl("chkOne");

                if (ck.Checked)
                {
                    EP = new Pc_pro_well_hot_washing();


                    EP.Well_id = item.Cells[item.Cells.Count - 1].Text.Trim();
                    EP.Wellbore_id = item.Cells[item.Cells.Count - 2].Text.Trim();
                    EP.Job_id = item.Cells[item.Cells.Count - 3].Text.Trim();


                    arylist.Add(EP);
                }
            }
            using (OleDbConnection conn = new OleDbConnection(Config.EDMConnStr))
            {
                conn.Open();
                // Without braces, this using statement covers the following try statement, so the
                // transaction is still disposed after commit or rollback.
                using (OleDbTransaction trans = conn.BeginTransaction())

                    try
                    {
                        for (int i = 0; i < arylist.Count; i++)
                        {
                            strSql = "delete from pc_pro_well_hot_washing where well_id=? and wellbore_id=? and job_id=?";
                            DBAccess.ExecuteNonQuery(trans, CommandType.Text, strSql, keyParameters(((Pc_pro_well_hot_washing)arylist[i]).Well_id, ((Pc_pro_well_hot_washing)arylist[i]).Wellbore_id, ((Pc_pro_well_hot_washing)arylist[i]).Job_id));
                            strSql = "delete from pc_pro_well_maintain where well_id=? and wellbore_id=? and job_id=?";
                            DBAccess.ExecuteNonQuery(trans, CommandType.Text, strSql, keyParameters(((Pc_pro_well_hot_washing)arylist[i]).Well_id, ((Pc_pro_well_hot_washing)arylist[i]).Wellbore_id, ((Pc_pro_well_hot_washing)arylist[i]).Job_id));
                        }
                        trans.Commit();
                    }
                    catch
                    {
                        trans.Rollback();
                        throw;
                    }
            }

            bindData();
        }

        /// <summary>
        /// Page_Load passes plain EventArgs, so the cast throws and the empty catch swallows it.
        /// Only calls from ItemDataBound actually reach initDataGridControl.
        /// </summary>
        private void initWebControl(object sender, EventArgs e)
        {
            try
            {
                DataGridItemEventArgs datagrid_item = (DataGridItemEventArgs)e;
                initDataGridControl(sender, datagrid_item);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Each FindControl lookup returns null on items that lack the control, so one method
        /// serves header, footer and data rows alike.
        /// </summary>
        private void initDataGridControl(object sender, DataGridItemEventArgs e)
        {
            Button btnControl = null;
            CheckBox ckebControl = null;
            btnControl = (Button)e.Item.FindControl("btnDelete");
            if (btnControl != null)
            {
                btnControl.Attributes.Add("onclick", "return confirm(\"您确实要删除此行数据吗?\")");
            }
            btnControl = (Button)e.Item.FindControl("btnDeleteAll");
            if (btnControl != null)
            {
                btnControl.Attributes.Add("onclick", "return confirm(\"您确实要删除选择的所有数据吗?\")");
            }

            ckebControl = (CheckBox)e.Item.FindControl("chkAll_head");
            if (ckebControl != null)
            {
                ckebControl.Attributes.Add("onclick", "selectAll(this)");
            }
            ckebControl = (CheckBox)e.Item.FindControl("chkAll_foot");
            if (ckebControl != null)
            {
                ckebControl.Attributes.Add("onclick", "selectAll(this)");
            }
            if (e.Item.ItemType!=System.Web.UI.WebControls.ListItemType.Header)
            {
                // Passes the row's well, wellbore and job ids to the page script, escaped for a
                // JavaScript string literal, in the same last-three-cell order that delete uses.
                e.Item.Cells[2].Attributes.Add("onclick", "showUp('" + System.Web.HttpUtility.JavaScriptStringEncode(e.Item.Cells[e.Item.Cells.Count - 1].Text.Trim()) + "','" + System.Web.HttpUtility.JavaScriptStringEncode(e.Item.Cells[e.Item.Cells.Count - 2].Text.Trim()) + "','" + System.Web.HttpUtility.JavaScriptStringEncode(e.Item.Cells[e.Item.Cells.Count - 3].Text.Trim()) + "');");

                e.Item.Cells[2].Attributes.Add("style", "cursor:hand;");
                e.Item.Cells[2].Attributes.Add("bgcolor", "#E6E6FA");
            }

        }
        #endregion

        #region 分页
        /// <summary>
        /// DataGrid paging does not keep the data source, so the table is rebuilt with the
        /// condition computed on this request and then rebound at the new page index.
        /// </summary>
        private void dgList_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
        {
            dgList.CurrentPageIndex = e.NewPageIndex;
            bindData();
        }
        #endregion
	}
}
