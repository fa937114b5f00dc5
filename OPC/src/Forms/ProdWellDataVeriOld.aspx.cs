/*
 * Checks, for the date typed into txtDate, whether each organization unit in the user's scope has
 * daily production-well and injection-well data, and then publishes that data through stored
 * procedures. Page_Load fills orgids on every request. The verify and publish handlers rely on it
 * because ASP.NET raises Load before postback click events. Verifying runs one query per checked
 * category and binds the result to a grid. Any unit with no data disables btnPub. Publishing
 * reuses the same date and orgids.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using OPC.Utility;
using OPC.Entity;
using OPC.AppCode;

using System.Data.OleDb;
using System.Web.
   UI;

namespace OPC.Forms
{
	/// <summary>
	/// ProdWellDataVeriOld 的摘要说明。
	/// </summary>
	public class ProdWellDataVeriOld : OPC.IPage
	{
		protected System.Web.UI.WebControls.TextBox txtDate;
		protected System.Web.UI.WebControls.Button btnVeri;
		protected System.Web.UI.WebControls.CheckBox ckPro;
		protected System.Web.UI.WebControls.CheckBox ckInj;
		protected System.Web.UI.WebControls.Button btnPub;
		protected System.Web.UI.WebControls.Label lblPro;
		protected System.Web.UI.WebControls.Label lblInj;
		protected System.Web.UI.WebControls.DataGrid dgInj;
		protected System.Web.UI.WebControls.Label lblHead;
		protected System.Web.UI.HtmlControls.HtmlTableRow trMsg2;
		protected System.Web.UI.HtmlControls.HtmlTableRow trGrid2;
		protected System.Web.UI.HtmlControls.HtmlTableRow trGrid1;
		protected System.Web.UI.WebControls.DataGrid dgPro;
		protected System.Web.UI.WebControls.Label Label2;
		

		/// <summary>
		/// Comma-separated list of organization ids. It is spliced verbatim into every SQL IN
		/// clause and passed as the procedures' org_id_in, so validation and publishing cover the
		/// same units. An empty string here would make the IN lists invalid SQL.
		/// </summary>
		string orgids = "";

		protected override void OnInit(EventArgs e)
		{
			// Wiring happens during Init, so the Load handler and the control events are attached
			// before the page raises them.
			InitializeComponent();
			base.OnInit(e);
		}
		private void InitializeComponent()
		{				
			this.txtDate.PreRender += new System.EventHandler(this.txtDate_PreRender);
			this.btnVeri.Click += new System.EventHandler(this.btnVeri_Click);
			this.btnPub.Click += new System.EventHandler(this.btnPub_Click);
			this.dgInj.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.dgInj_SelectedIndexChanged);
		 
			this.Load += new System.EventHandler(this.Page_Load);

		}

		/// <summary>
		/// 页面装载事件， 主要初始化页面控件数据
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Page_Load(object sender, EventArgs e)
		{

			 //获取用户的orgids(用户连接组织机构)
			orgids = OrgIDs;
			//获取用户连接（用户连接组织机构）水驱采油厂的orgids
			orgids = EdmUserGroup.GetOrgGroupStr("47,51,164");
			//增加页头
			lblHead.Text = "<FONT face=黑体 size=4>"+HttpUtility.HtmlEncode(txtDate.Text.Trim())+"采出井、注入井日数据验证与处理</FONT>";
		}

		/// <summary>
		/// 用户点击验证按钮， 进行数据验证
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnVeri_Click(object sender, EventArgs e)
		{
			//进行采出井数据验证
			if(ckPro.Checked)
			{
				// Each category's grid row follows its checkbox, so only the checked categories
				// are shown and queried.
				trGrid1.Visible = true;
				ProVeri();
			}
			else
			{
				trGrid1.Visible = false;
			}
			//进行注入井数据验证
			if(ckInj.Checked)
			{
				// The injection category also has a message row, which is shown and hidden
				// together with its grid row.
				trGrid2.Visible = true;
				trMsg2.Visible = true;
				InjVeri();
			}
			else
			{
				trGrid2.Visible = false;
				trMsg2.Visible = false;
			}
		}

		/// <summary>
		/// 进行采出井数据验证
		/// </summary>
		private void ProVeri()
		{
			// Any exception, such as unparseable date text or a database error, is reported in a
			// message box instead of failing the page. The grid and label were already made
			// visible before the failure.
			try
			{
				dgPro.Visible = true;
				lblPro.Visible = true;
				DataBindPro();

			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message);				
			}
		}

		/// <summary>
		/// 将数据绑定到采出井DataGrid
		/// </summary>
		private void DataBindPro()
		{
			string vdate,strSql; 
			DataTable dt;
			int z,i,j;
			DataRow dr;

			//取得查询日期
			string choosedate = Convert.ToDateTime(txtDate.Text).ToString("yyyyMMdd");
			// The date text is parsed with the server's culture and rewritten as eight digits
			// (year, month, day). These match the 'yyyymmdd' mask of the SQL to_date call.
			vdate = choosedate;			

			lblPro.Visible = true;
			
			// The inner query sums each unit's rows for the date. The Oracle (+) outer join then
			// keeps every unit in orgids, even one with no rows. Such a unit gets a null prod_date
			// and its name is wrapped in red bold HTML. Oracle sorts nulls first in a descending
			// order, so units without data are listed at the top. For example, with three ids and
			// data for two, the table has three rows and one of them is null-dated.
			strSql="SELECT CASE WHEN prod_date IS NULL " +
                " THEN '<font color=red><B>'|| b.org_name || '</B></font>'  " +
                " ELSE  b.org_name  " +
                " END  org_name" +
                "      , prod_date" +
                "      ,total_well_num" +
                "      ,open_num" +
                "      ,oil_prod_daily" +
                "      ,water_prod_daily" +
                "      ,oil_prod_vol_mon" +
                "      ,water_prod_vol_mon" +
                "      ,oil_prod_year" +
                "      ,water_prod_year" +
                "      ,gas_prod_daily" +
                "      ,gas_prod_mon" +
                "      ,gas_prod_year" +
                "      ,gas_prod_year from " +
                "          ( SELECT" +
                "                  ENTITY_ID" +
                "                 ,to_char(PROD_DATE,'yyyy-mm-dd') prod_date" +
                "                    ,sum(TOTAL_WELL_NUM) total_well_num" +
                "                    ,sum(OPEN_NUM) open_num" +
                "                    ,sum(OIL_PROD_DAILY) oil_prod_daily" +
                "                    ,sum(WATER_PROD_DAILY) water_prod_daily" +
                "                    ,sum(OIL_PROD_VOL_MON) oil_prod_vol_mon" +
                "                    ,sum(WATER_PROD_VOL_MON) water_prod_vol_mon" +
                "                    ,sum(OIL_PROD_YEAR) oil_prod_year" +
                "                    ,sum(WATER_PROD_YEAR) water_prod_year" +
                "                    ,sum(GAS_PROD_DAILY) gas_prod_daily" +
                "                    ,sum(GAS_PROD_MON) gas_prod_mon" +
                "                    ,sum(GAS_PROD_YEAR) gas_prod_year" +
                "             FROM PC_OIL_PROD_DAILY a" +
                "                ,pc_organization_t b" +
                "             WHERE a.Entity_Id=b.ORG_ID " +
                "                 AND b.org_id in ("+orgids+")" +
                "                AND a.PROD_DATE=to_date('" + vdate + "','yyyymmdd') " +
                "             GROUP BY ENTITY_ID,to_char(PROD_DATE,'yyyy-mm-dd')" +
                "           )a " +
                "           ,(select  p.org_name,p.org_id from  pc_organization_t p where p.org_id in ("+orgids+") )b" +
                "  WHERE a.Entity_Id(+)=b.ORG_ID" +
                "   ORDER BY prod_date desc , b.org_name";

			//通过连接获取一采油厂下各个单位数据
			dt = DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,
				strSql, new OleDbParameter[0]);
				
			// The table is bound as returned, including the HTML markup built into org_name.
			dgPro.DataSource = dt;
			dgPro.DataBind();

			//差出没有数据的单位
			z=dt.Rows.Count; 
			// Counts rows whose prod_date is null. DBNull converts to an empty string, so those
			// rows match the test. For example, z = 5 with two null-dated rows gives j = 2.
			j=0;
			for(i=0;i<z;i++)
			{
				dr=dt.Rows[i];
				if(dr["prod_date"].ToString()=="")
				{
					j++;
				}
			}
			if(j>0)
			{
				// Publishing is blocked while any unit lacks data. Nothing in this class sets
				// Enabled back to true.
				btnPub.Enabled = false;
			}
			// The summary shows the unit count z and, in red, the count j of units without data.
			lblPro.Text = "采出井生产日数据处理结果：共有" + z.ToString() 
				+ "个单位，其中" + "<font color=\"red\" >" + "<b>" + j.ToString() 
				+ "</b></font>" + "个单位没有数据";
								
		}

		/// <summary>
		/// 进行注入井数据验证
		/// </summary>
		private void InjVeri()
		{
			// Visibility of lblInj is set inside DataBindInj. Unlike ProVeri, nothing here makes
			// the grid itself visible.
			try
			{
				DataBindInj();

			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message);
			}
		}

		/// <summary>
		/// 将注入井数据绑定到DataGrid
		/// </summary>
		private void DataBindInj()
		{
			lblInj.Visible = true;			
			string vdate=null,strSql=null;
			DataTable dt = null;
			int z,i,j;
			DataRow dr;
			
			//取得查询日期
			string choosedate = Convert.ToDateTime(txtDate.Text).ToString("yyyyMMdd");
			// The injection query has the same shape as the production one. It filters the daily
			// table directly on ENTITY_ID with ENTITY_TYPE='1' instead of joining in the inner
			// query. The outer join then lists every unit in orgids, and units missing injection
			// data get a null inj_date and a red name.
			vdate = choosedate;
			
			//拼纯查询sql
			strSql = "SELECT CASE WHEN inj_date IS NULL "
                        +" THEN '<font color=red><B>'|| b.org_name || '</B></font>' "
                        +" ELSE  b.org_name "
                        +" END  org_name "
                        +"  , open_num "
                        +"  , water_inj_daily "
                        +"  , water_inj_vol_diff_daily "
                        +"  , water_inj_vol_mon "
                        +"  , water_inj_year "
                        +"  , old_well_water_inj_mon "
                        +"  , new_well_water_inj_vol_mon "
                        +"  , ole_well_water_inj_year "
                        +"  , new_well_water_inj_vol_year "
                        +"  , well_num_to_be_aban "
                        +"  , total_num_aban "
                        +"  , well_open_num_aban "
                        +"  , alloc_inj_vol_aban_daily "
                        +"  , inj_vol_aban_daily "
                        +"  , inj_date"
                        +" FROM"
                        +"(SELECT TO_CHAR(INJ_DATE,'yyyy-mm-dd') inj_date"
                        +"          ,ENTITY_ID"
                        +"          ,SUM(OPEN_NUM) open_num"
                        +"          ,SUM(WATER_INJ_DAILY) water_inj_daily"
                        +"          ,SUM(WATER_INJ_VOL_DIFF_DAILY) water_inj_vol_diff_daily"
                        +"          ,SUM(WATER_INJ_VOL_MON) water_inj_vol_mon"
                        +"          ,SUM(WATER_INJ_YEAR) water_inj_year"
                        +"          ,SUM(OLD_WELL_WATER_INJ_MON) old_well_water_inj_mon"
                        +"          ,SUM(NEW_WELL_WATER_INJ_VOL_MON) new_well_water_inj_vol_mon"
                        +"          ,SUM(OLD_WELL_WATER_INJ_YEAR) ole_well_water_inj_year"
                        +"          ,SUM(NEW_WELL_WATER_INJ_VOL_YEAR) new_well_water_inj_vol_year"
                        +"          ,SUM(WELL_NUM_TO_BE_ABAN) well_num_to_be_aban"
                        +"          ,SUM(TOTAL_NUM_ABAN) total_num_aban"
                        +"          ,SUM(WELL_OPEN_NUM_ABAN) well_open_num_aban"
                        +"          ,SUM(ALLOC_INJ_VOL_ABAN_DAILY) alloc_inj_vol_aban_daily"
                        +"          ,SUM(INJ_VOL_ABAN_DAILY) inj_vol_aban_daily"
                        +"        FROM PC_INJ_PRO_DAILY"
                        +"        WHERE INJ_DATE=to_date('"
                        +			vdate
                        +"','yyyymmdd')"
                        +"          AND ENTITY_TYPE='1'"
                        +"         AND ENTITY_ID IN ("+orgids+")"
				        +"         GROUP BY ENTITY_ID,to_char(INJ_DATE,'yyyy-mm-dd')"
                        +"     )  a"
                        +"    ,(select  p.org_name,p.org_id from  pc_organization_t p where p.org_id in ("
                        +orgids
                        +") )b"
				        +" WHERE a.Entity_Id(+)=b.ORG_ID"
			
                        +" ORDER BY a.inj_date desc,b.org_name";

			//通过连接获取一采油厂下各个单位注入井数据
			dt = DBAccess.ExecuteDataTable(Config.EDMConnStr,
                CommandType.Text, 
                strSql, new OleDbParameter[0]);

			// dgInj is paged. Each page change re-runs this whole method, so the query, the count
			// and the label are recomputed each time.
			dgInj.DataSource=dt;
			dgInj.DataBind();

			//差出没有数据的单位
			z=dt.Rows.Count; 
			// Same count of null-dated rows as for production, here keyed on inj_date.
			j=0;
			for(i=0;i<z;i++)
			{
				dr=dt.Rows[i];
				if(dr["inj_date"].ToString()=="")
				{
					j++;
				}
			}
			if(j>0)
			{
				// Either category can disable publishing on its own.
				btnPub.Enabled = false;
			}
			// The leading line break separates this summary from the production summary when both
			// are shown.
			lblInj.Text = "<br>注入井生产日数据处理结果：共有" + z.ToString() 
				+ "个单位，其中" + "<font color=\"red\" >" + "<b>" + j.ToString() 
				+ "</b></font>" + "个单位没有数据";			
		}

		/// <summary>
		/// 调用存储过程发布数据
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnPub_Click(object sender, EventArgs e)
		{
			//发送数据
			string vdate = Convert.ToDateTime(txtDate.Text).ToString("yyyyMMdd");
			// One try block covers both categories. If the production call throws, the injection
			// call is skipped and only the error is shown.
			try
			{
				//采出井生产日数据发送
				if(ckPro.Checked)
				{
					// OleDb binds stored-procedure parameters by position, so this array order
					// must match the procedure's parameter order.
					OleDbParameter[] parms = new OleDbParameter[4];
					for(int i=0; i<4; i++ )
					{
						parms[i]=new OleDbParameter();
					}
					parms[0].ParameterName = "v_rq";
					parms[0].OleDbType = OleDbType.VarChar;
					parms[0].Value = vdate;
					// The two outputs are VarChar with size 50. The initial 0 is only a starting
					// value, and the procedure's results are read back from Value after the call.
					parms[1].ParameterName = "success_inserted_rows";
					parms[1].OleDbType = OleDbType.VarChar;
					parms[1].Size=50;
					parms[1].Direction = ParameterDirection.Output;
					parms[1].Value = 0;
					parms[2].ParameterName = "all_effected_rows";
					parms[2].OleDbType = OleDbType.VarChar;
					parms[2].Size = 50;
					parms[2].Direction = ParameterDirection.Output; 
					parms[2].Value = 0;
					parms[3].ParameterName = "org_id_in";
					parms[3].OleDbType = OleDbType.VarChar;
					// Uses the same orgids as validation, so the units published are the units
					// that were just checked.
					parms[3].Value = orgids;
					
					// After execution, parms[1] and parms[2] hold the inserted and affected row
					// counts shown in the message.
					DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.StoredProcedure,
						"REPL_PC_PRODUCT_DAILY_SUB_TSUM",parms);
					MessageBox.Show("成功插入：" + parms[1].Value + 
						"条数据，共影响到：" + parms[2].Value + "条数据!");				
				}
				//注入井生产日数据发送
				if(ckInj.Checked)
				{
					// Identical to the production block except for the procedure called.
					OleDbParameter[] parms = new OleDbParameter[4];
					for(int i=0; i<4; i++ )
					{
						parms[i]=new OleDbParameter();
					}
					parms[0].ParameterName = "v_rq";
					parms[0].OleDbType = OleDbType.VarChar;
					parms[0].Value = vdate;
					parms[1].ParameterName = "success_inserted_rows";
					parms[1].OleDbType = OleDbType.VarChar;
					parms[1].Size=50;
					parms[1].Direction = ParameterDirection.Output;
					parms[1].Value = 0;
					parms[2].ParameterName = "all_effected_rows";
					parms[2].OleDbType = OleDbType.VarChar;
					parms[2].Size = 50;
					parms[2].Direction = ParameterDirection.Output; 
					parms[2].Value = 0;
					parms[3].ParameterName = "org_id_in";
					parms[3].OleDbType = OleDbType.VarChar;
					parms[3].Value = orgids;
					
					DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.StoredProcedure,
						"REPL_PC_INJ_DAILY_SUB_TSUM",parms);
					// Reports the injection procedure's output counts in the same form as for
					// production.
					MessageBox.Show("成功插入：" + parms[1].Value + 
						"条数据，共影响到：" + parms[2].Value + "条数据!");				
				}
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message);
			}
		}

		private void txtDate_PreRender(object sender, System.EventArgs e)
		{
			// Runs on every render, so the textbox's onclick attribute is re-added on each
			// postback. The calendar script is told to write dates in 'yyyymmdd' form.
			this.txtDate.Attributes.Add("onclick","showCalendar(this,this,'yyyymmdd','cn',0,1);");
		}

		/// <summary>
		/// 分页事件
		/// </summary>
		/// <param name="source"></param>
		/// <param name="e"></param>
		private void dgInj_SelectedIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			// Leaves edit mode, moves to the requested page and rebinds. Only the injection grid
			// is re-queried. Its recount can again disable btnPub.
			dgInj.EditItemIndex=-1;
			dgInj.CurrentPageIndex=e.NewPageIndex;
			DataBindInj();
		}
	}
}
