/*
 * Backs the page for reviewing and locking one organization's daily well data, both production and
 * injection, for a chosen day. Page_Load fills the organization list from the user's team IDs and
 * calls BindData. BindData decides which tab buttons and grids to show, enables or disables the
 * lock and verify buttons from existing verification statuses, and binds both summary grids. Each
 * tab handler either re-queries its own grid or only switches which grid is visible. All queries
 * go through DBAccess on Config.EDMConnStr. The lock and verify handlers write through stored
 * procedures and then call BindData again so the button states follow the new statuses.
 */
using System;
using System.Web;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using OPC.Utility;
using OPC.Entity;

namespace OPC
{
	/// <summary>
	/// Verify_Daily_Data 油水井生产数据审核.
	/// </summary>
    public class Verify_Daily_Data : IPage
    {
        /// <summary>
        /// Holds whatever result the latest bind produced; each handler overwrites it, so it never
        /// carries data from one grid to another.
        /// </summary>
        protected DataTable dt;

        /// <summary>
        /// Production, injection, production summary and injection summary grids; together with
        /// dgTilao, every handler leaves exactly one of them visible.
        /// </summary>
        protected System.Web.UI.WebControls.DataGrid dgPro;
        protected System.Web.UI.WebControls.DataGrid dgInj;
        protected System.Web.UI.WebControls.DataGrid dgProSum;
        protected System.Web.UI.WebControls.DataGrid dgInjSum;

        /// <summary>
        /// Tab buttons: the one whose grid is showing turns red and the rest turn black, and
        /// BindData hides the ones whose well type the organization lacks.
        /// </summary>
        protected System.Web.UI.WebControls.Button btnInj;
        protected System.Web.UI.WebControls.Button btnInjSum;
        protected System.Web.UI.WebControls.Button btnPro;
        protected System.Web.UI.WebControls.Button btnProSum;
        /// <summary>
        /// Runs the lock (审核) step; BindData enables it only when every existing verification row
        /// for the day is at or below the user's level and some are still at that level.
        /// </summary>
        protected System.Web.UI.WebControls.Button btLockStatus;
        protected System.Web.UI.WebControls.Button btnVerify;
        protected System.Web.UI.WebControls.Button btnQuery;
        protected System.Web.UI.WebControls.TextBox tbDayDate;
        protected System.Web.UI.WebControls.Label lbDayDate;
        protected System.Web.UI.WebControls.DropDownList dpOrganize;
        protected System.Web.UI.WebControls.Label lbOrganize;
        protected System.Web.UI.WebControls.Label lbTitle;
        protected System.Web.UI.WebControls.Label lblPro;
        protected System.Web.UI.WebControls.Label lblInj;
		protected System.Web.UI.WebControls.Button btnTilao;
		protected System.Web.UI.WebControls.DataGrid dgTilao;
        /// <summary>
        /// Comes from the current user on every request and is used only to build the organization
        /// drop-down on first load.
        /// </summary>
        string teamIDs = "";
		protected System.Web.UI.WebControls.Label lblError;
		/// <summary>
		/// Both write handlers go ahead only when this box reads OK, so a confirmation answer must
		/// be put here before the postback.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox txtConfirmResult;


        #region Web 窗体设计器生成的代码
        /// <summary>
        /// 引发 Init 事件。
        /// </summary>
        /// <param name="e">包含事件数据的 <see cref="EventArgs"/>。</param>
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            // InitializeComponent runs first so that every handler, Load included, is attached
            // before the base class raises Init.
            base.OnInit(e);
        }

        /// <summary>
        ///		设计器支持所需的方法 - 不要使用代码编辑器修改
        ///		此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tbDayDate.PreRender += new System.EventHandler(this.tbDayDate_PreRender);
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            this.btnVerify.Click += new System.EventHandler(this.btnVerify_Click);
            this.btLockStatus.Click += new System.EventHandler(this.btLockStatus_Click);
            this.btnProSum.Click += new System.EventHandler(this.btnProSum_Click);
            this.btnPro.Click += new System.EventHandler(this.btnPro_Click);
            this.btnTilao.Click += new System.EventHandler(this.btnTilao_Click);
            this.btnInjSum.Click += new System.EventHandler(this.btnInjSum_Click);
            this.btnInj.Click += new System.EventHandler(this.btnInj_Click);
            this.Load += new System.EventHandler(this.Page_Load);

        }
        #endregion

        /// <summary>
        /// Checks the user on every request, adds the client-side confirmations, and on first load
        /// only fills the list, sets the date to today and binds the data.
        /// </summary>
        private void Page_Load(object sender, System.EventArgs e)
        {
            // 在此处放置用户代码以初始化页面
            var userInfo = new Config().GetCurUser();
            // With no organization and an error message, the page stops here, so neither the list
            // nor the grids get bound.
            if (userInfo.OrgID == "" && userInfo.Error.Length > 0)
            {
                MessageBox.Show(userInfo.Error);
                return;
            }
            // Stored on the instance because BindDroplistData reads it below; it is set again on
            // every postback.
            teamIDs = userInfo.TeamIDs;
            // The onclick returns the confirmation result, so a false answer keeps the postback
            // from happening.
            this.btLockStatus.Attributes.Add("onclick","return PopupConfirm('确实要执行审核操作么?');");
            // This script doesn't return the confirmation result, so the button posts back either
            // way; the txtConfirmResult check in btnVerify_Click is what stops the work.
            this.btnVerify.Attributes.Add("onclick","var r = PopupConfirm('确实要执行验证处理操作么?');if(r) showBusy();");
            // On postbacks the list selection and date come back from the posted form, so
            // rebinding here would reset the user's choices.
            if (!Page.IsPostBack)
            {
                BindDroplistData(teamIDs);
                // Written as yyyy-MM-dd, the form that several queries below splice directly into
                // to_date(..., 'yyyy-mm-dd').
                tbDayDate.Text = DateTime.Now.ToString("yyyy-MM-dd");
                BindData();
            }
        }
        #region bind dropdownlist and data gird

        /// <summary>
        /// Fills dpOrganize with ORG_ID as the value and ORG_NAME as the text, sorted by
        /// report_sequ_num; every later query takes its organization from the selected value.
        /// </summary>
        private void BindDroplistData(string orgs)
        {
            // orgs is placed between the parentheses as it stands, so it must already be a
            // comma-separated list that the IN clause accepts.
            string strSQL = "SELECT ORG_ID,ORG_NAME FROM PC_ORGANIZATION_T WHERE ORG_ID IN (" + orgs + ") Order by report_sequ_num ";
            dpOrganize.DataSource = DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text,strSQL );
            dpOrganize.DataTextField = "ORG_NAME";
            dpOrganize.DataValueField = "ORG_ID";
            dpOrganize.DataBind();
        }
        #endregion

        #region button and texbox event
        /// <summary>
        /// Attaches the calendar pop-up to the date box just before it renders.
        /// </summary>
        private void tbDayDate_PreRender(object sender, System.EventArgs e)
        {
            this.tbDayDate.Attributes.Add("onclick","showCalendar(this,this,'yyyymmdd','cn',0,1);");
        }
  

        /// <summary>
        /// Locks the selected organization's data for the day inside a transaction on its own
        /// connection. It calls VERIFIED_STATUS_UPDATE and then marks the two pc_well_data_audit
        /// rows with audit_status '1'. It commits and rebinds on success, and rolls back and
        /// reports the error on failure.
        /// </summary>
        private void btLockStatus_Click(object sender, System.EventArgs e)
        {
			// Without OK, for example when the confirmation was declined, the handler does
			// nothing.
			if(txtConfirmResult.Text.Trim()!="OK")
			{
				return;
			}

            lblInj.Visible = false;
            lblPro.Visible = false;

            string strOrgId = dpOrganize.SelectedValue;
            // The level is used below both as the status the procedure receives (one less) and by
            // BindData as the threshold for what counts as verified.
            int userOrgLevel = AppCode.EdmFun.GetOrgLevel(strOrgId);
            DateTime VerifiedDate = new DateTime();
            try
            {
                VerifiedDate = System.Convert.ToDateTime(tbDayDate.Text.Trim());
            }
            catch
            {
                MessageBox.Show("请检查时间是否输入正确!");
                return;
            }
            string strDate = VerifiedDate.ToString("yyyyMMdd");
            // The double quotes keep the procedure name in Oracle's quoted, case-sensitive form.
            string procedureName = "\"VERIFIED_STATUS_UPDATE\"";
            // OleDb binds stored-procedure parameters by position, not by name, so this order must
            // match the procedure's argument order.
            OleDbParameter[] parameters =
                    {
                        new OleDbParameter("org_id_in",OleDbType.VarChar,4000),
                        new OleDbParameter("status_type",OleDbType.Integer),
                        new OleDbParameter("status_date",OleDbType.VarChar,4000)
                    };
            parameters[0].Value = strOrgId;
            // One below the organization's level; BindData counts any verified_status below the
            // level as already verified, so level 3 sends 2, for example.
            parameters[1].Value = userOrgLevel-1;
            parameters[2].Value = strDate;

            // The using block closes the connection even when Commit or Rollback throws.
            using (OleDbConnection myConnection = new OleDbConnection(Config.EDMConnStr))
            {
                myConnection.Open();

                OleDbTransaction myTrans = myConnection.BeginTransaction();

                try
                {
                    // This is the only statement given myTrans; the audit-table statements below
                    // pass the connection string and run on connections of their own.
                    DBAccess.ExecuteNonQuery(myTrans, CommandType.StoredProcedure,procedureName, parameters);
					//update dates in audit table;
					string sql = "select a.*                                                 from pc_well_data_audit a                                         where (a.module_id = '1000'                                           or a.module_id = '2000')                                          and a.audit_date = to_date('"+strDate+"','yyyymmdd')           and a.org_id = '"+SqlText(strOrgId)+"'                                  ";
					// Only whether any module 1000 or 2000 audit row exists for this date and
					// organization matters; the reader is closed at once.
					OleDbDataReader dr = DBAccess.ExecuteReader(Config.EDMConnStr,CommandType.Text,sql,null);
					bool hasRows = dr.HasRows;
					dr.Close();
					// With no row for either module, both are inserted as '1'; otherwise both are
					// updated to '1'. If just one row exists, only that one gets updated.
					if(!hasRows)
					{
						sql = "begin                                                                                    insert into  pc_well_data_audit a (a.module_id,a.org_id,a.audit_date,audit_status)           values('1000','"+SqlText(strOrgId)+"',to_date('"+strDate+" ','yyyymmdd'),'1');             insert into  pc_well_data_audit a (a.module_id,a.org_id,a.audit_date,audit_status)           values('2000','"+SqlText(strOrgId)+"',to_date('"+strDate+"','yyyymmdd'),'1');              commit;                                                                                 end;                                                                                      ";
						DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.Text,sql,null);
					}else
					{   
						sql = "begin                                                                update pc_well_data_audit                                                set audit_status = '1'                                              where module_id = '1000'                                                and audit_date = to_date('"+strDate+"', 'yyyy-mm-dd')             and org_id = '"+SqlText(strOrgId)+"';                                      update pc_well_data_audit                                                set audit_status = '1'                                              where module_id = '2000'                                                and audit_date = to_date('"+strDate+"', 'yyyy-mm-dd')             and org_id = '"+SqlText(strOrgId)+"';                                      commit;                                                             end;                                                                  ";
						DBAccess.ExecuteNonQuery(Config.EDMConnStr,CommandType.Text,sql,null);
					}
					// Commit comes after the audit writes, so an exception in any of them rolls
					// back the procedure call as well.
					myTrans.Commit();
                    MessageBox.Show("" + dpOrganize.SelectedItem.Text + "审核成功!");
                    BindData();
                }
                catch (Exception err)
                {
                    // Rollback undoes only the procedure call made on myTrans.
                    myTrans.Rollback();
                    MessageBox.Show("" + dpOrganize.SelectedItem.Text + "审核失败!" + err.Message);
                }
                finally
                {
                    myTrans.Dispose();
                }
            }
        }

        private void btnQuery_Click(object sender, System.EventArgs e)
        {
            BindData();
        }

        #region sql语句
        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted SQL literal, for
        /// example O'Neil becomes O''Neil; null passes through as null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds the per-well production query for one organization and a yyyy-mm-dd date. Each
        /// well's day row is outer-joined to the previous day's row, so the 日液差-style differences
        /// are null when there is no previous day. Station names show only on the first row of each
        /// group of wells sharing the first two digits of well_sequ padded to five. For example,
        /// 1203 pads to 01203 and 12034 stays as it is, giving groups 01 and 12; 序号 restarts at 1
        /// in each group. For the latest test readings, MAX runs over an 8-character yyyymmdd date
        /// prefixed to the value, and SUBSTR(..., 9) strips that prefix. Wells with
        /// oil_production_method starting 1G are left out; they appear in the dgTilao grid instead.
        /// </summary>
        private string BuildProSQL(string orgid, string date)
        {
            string strSql = @"SELECT *
                                  FROM(SELECT 
                                               CASE 
                                                 WHEN ROW_NUMBER() 
                                                  OVER(PARTITION BY SUBSTR( LPAD(To_Char(c.well_sequ),5,'0'),1,2) ORDER BY SUBSTR( LPAD(To_Char(c.well_sequ),5,'0'),1,2),c.well_sequ) = 1 then
                                                  to_char((select station_name
                                                            from pc_station
                                                           where station_id = w.station_id))
                                                 else
                                                  TO_CHAR(' ')
                                               end 计量间,
                                               ROW_NUMBER() 
                                               OVER(PARTITION BY SUBSTR( LPAD(To_Char(c.well_sequ),5,'0'),1,2) ORDER BY SUBSTR( LPAD(To_Char(c.well_sequ),5,'0'),1,2),c.well_sequ) 序号,
                                               NVL(w.well_common_name, w.WELL_DESC) 井号,
                                               (select m.description
                                                  from pc_dev_well_attr r, pk.pc_pk_prod_method m
                                                 where well_id = w.well_id
                                                   and substr(r.oil_production_method, 1, 2) =
                                                       substr(m.code, 1, 2)) 采油方式,
                                               a.prod_time 生产时间,
                                               a.liq_prod_daily 日液量,
                                               b.liq_prod_daily 昨日液量,
                                               a.liq_prod_daily - b.liq_prod_daily 日液差,
                                               a.oil_prod_daily 日油量,
                                               b.oil_prod_daily 昨日油量,
                                               a.oil_prod_daily - b.oil_prod_daily 日油差,
                                               a.water_prod_daily 日水量,
                                               b.water_prod_daily 昨日水量,
                                               a.water_prod_daily - b.water_prod_daily 日水差,
                                               a.gas_prod_daily 日气量,
                                               b.gas_prod_daily 昨日气量,
                                               a.gas_prod_daily - b.gas_prod_daily 日气差,
                                               a.water_cut 含水,
                                               TO_NUMBER(SUBSTR((SELECT MAX( TO_CHAR(test_date,'yyyymmdd') || dynamic_liq_level)
                                                            FROM temp_well_mech_liq_lev
                                                           WHERE well_id = a.well_id
                                                             AND test_date <= a.prod_date
                                                          )
                                                        ,9)
                                              ) 动液面,
                                               TO_NUMBER(SUBSTR((SELECT MAX( TO_CHAR(test_date,'yyyymmdd') || static_liq_lev)
                                                            FROM temp_well_mech_liq_lev
                                                           WHERE well_id = a.well_id
                                                             AND test_date <= a.prod_date
                                                          )
                                                        ,9)
                                              ) 静液面,
                                               TO_NUMBER(SUBSTR((SELECT MAX( TO_CHAR(test_date,'yyyymmdd') || flow_pres)
                                                            FROM temp_well_mech_pressure
                                                           WHERE well_id = a.well_id
                                                             AND test_date <= a.prod_date
                                                          )
                                                        ,9)
                                              ) 流压,
                                               TO_NUMBER(SUBSTR((SELECT MAX( TO_CHAR(test_date,'yyyymmdd') || static_pressure)
                                                            FROM temp_well_mech_pressure
                                                           WHERE well_id = a.well_id
                                                             AND test_date <= a.prod_date
                                                          )
                                                        ,9)
                                              ) 静压,
                                               s.tubing_pres 油压,
                                               s.casing_pres 套压,
                                               s.main_line_pres 干压,
                                               s.oil_nozzle 油嘴,
                                               s.water_mix_temp 掺水温度,
                                               s.water_mix_pres 掺水压力,
                                               s.retu_oil_temp 回油温度,
                                               s.back_pres 回油压力,
                                               s.elec_pump_current_c 泵电流,
                                               s.elec_pump_voltage 电压,
                                               s.up_current 上行电流,
                                               s.down_current 下行电流,
                                               null 取样浓度,
                                               (select item_value
                                                from pc_pro_lab_sample   sa1,
                                                       pc_pro_lab_analysis sa2,
                                                       pc_pro_lab_item     sa3
                         where sa1.sample_id = sa2.sample_id
                           and sa1.sample_id = sa3.sample_id
                           and sa2.analysis_code = '17014'
                           and sa3.seq_no = 1
                           and UPPER(sa1.sample_source_type) = 'WELL'
                           and sa1.sample_source_id = a.well_id
                           and sample_taken_date =
                               (select max(sample_taken_date)
                         from pc_pro_lab_sample   sa11,
                                               pc_pro_lab_analysis sa22,
                                               pc_pro_lab_item     sa33
                         where sa11.sample_id = sa22.sample_id
                           and sa11.sample_id = sa33.sample_id
                           and sa22.analysis_code = '17014'
                           and sa33.seq_no = 1
                           and UPPER(sa11.sample_source_type) = 'WELL'
                           and sa11.sample_source_id = a.well_id
                           and sample_taken_date <= a.prod_date)) 化验浓度,
              (select item_value
                                                from pc_pro_lab_sample   sa1,
                                                       pc_pro_lab_analysis sa2,
                                                       pc_pro_lab_item     sa3
                         where sa1.sample_id = sa2.sample_id
                           and sa1.sample_id = sa3.sample_id
                           and sa2.analysis_code = '17014'
                           and sa3.seq_no = 2
                           and UPPER(sa1.sample_source_type) = 'WELL'
                           and sa1.sample_source_id = a.well_id
                           and sample_taken_date =
                               (select max(sample_taken_date)
                         from pc_pro_lab_sample   sa11,
                                               pc_pro_lab_analysis sa22,
                                               pc_pro_lab_item     sa33
                         where sa11.sample_id = sa22.sample_id
                           and sa11.sample_id = sa33.sample_id
                           and sa22.analysis_code = '17014'
                           and sa33.seq_no = 2
                           and UPPER(sa11.sample_source_type) = 'WELL'
                           and sa11.sample_source_id = a.well_id
                           and sample_taken_date <= a.prod_date)) 液体粘度,
              (select item_value
                                                from pc_pro_lab_sample   sa1,
                                                       pc_pro_lab_analysis sa2,
                                                       pc_pro_lab_item     sa3
                         where sa1.sample_id = sa2.sample_id
                           and sa1.sample_id = sa3.sample_id
                           and sa2.analysis_code = '17013'
                           and sa3.seq_no = 1
                           and UPPER(sa1.sample_source_type) = 'WELL'
                           and sa1.sample_source_id = a.well_id
                           and sample_taken_date =
                               (select max(sample_taken_date)
                         from pc_pro_lab_sample   sa11,
                                               pc_pro_lab_analysis sa22,
                                               pc_pro_lab_item     sa33
                         where sa11.sample_id = sa22.sample_id
                           and sa11.sample_id = sa33.sample_id
                           and sa22.analysis_code = '17013'
                           and sa33.seq_no = 1
                           and UPPER(sa11.sample_source_type) = 'WELL'
                           and sa11.sample_source_id = a.well_id
                           and sample_taken_date <= a.prod_date)) 氯离子含量,
              (select item_value
                                                from pc_pro_lab_sample   sa1,
                                                       pc_pro_lab_analysis sa2,
                                                       pc_pro_lab_item     sa3
                         where sa1.sample_id = sa2.sample_id
                           and sa1.sample_id = sa3.sample_id
                           and sa2.analysis_code = '17013'
                           and sa3.seq_no = 2
                           and UPPER(sa1.sample_source_type) = 'WELL'
                           and sa1.sample_source_id = a.well_id
                           and sample_taken_date =
                               (select max(sample_taken_date)
                         from pc_pro_lab_sample   sa11,
                                               pc_pro_lab_analysis sa22,
                                               pc_pro_lab_item     sa33
                         where sa11.sample_id = sa22.sample_id
                           and sa11.sample_id = sa33.sample_id
                           and sa22.analysis_code = '17013'
                           and sa33.seq_no = 2
                           and UPPER(sa11.sample_source_type) = 'WELL'
                           and sa11.sample_source_id = a.well_id
                           and sample_taken_date <= a.prod_date)) 矿化度,
                               a.remarks 备注
                                       from pc_pro_well_vol_daily    a,
                                               (SELECT  b1.well_id
                                                       ,liq_prod_daily
                                                       ,oil_prod_daily
                                                       ,water_prod_daily
                                                       ,gas_prod_daily
                                                  FROM pc_pro_well_vol_daily b1
                                                 ,cd_well_source b2
                                                WHERE b1.prod_date = to_date('@@RQ@@','yyyy-mm-dd') - 1
                                                     AND b2.org_id IN (SELECT org_id
                                                                                       FROM pc_organization_t org
                                START WITH org.org_id = '@@DWDM@@'
                                CONNECT BY PRIOR org.org_id=org.parent_id)
                                                            AND b1.well_id=b2.well_id
                                              )  b,
                                               pc_pro_well_status_daily s,
                                               cd_well_source           w,
                                               pc_dev_well_attr         c          
          where c.oil_production_method not like '1G%'
                                                                 and c.well_id = w.well_id
                                                                 and w.well_id = a.well_id
                                                                 and a.well_id = b.well_id(+)
                                                                  and a.well_id = s.well_id(+)
                                                                  and a.prod_date = s.prod_date(+)
                                                                  and w.org_id = '@@DWDM@@'
                                                                 and a.prod_date = to_date('@@RQ@@','yyyy-mm-dd')
          order by SUBSTR( LPAD(To_Char(c.well_sequ),5,'0'),1,2),c.well_sequ
                                              )";
            // @@DWDM@@ is the organization and @@RQ@@ the date; both are quoted with SqlText
            // first, and every occurrence is replaced.
            strSql = strSql.Replace("@@DWDM@@", SqlText(orgid)).Replace("@@RQ@@", SqlText(date));
            return strSql;
        }
        /// <summary>
        /// Builds the per-well injection query. It keeps the station-group layout and the
        /// previous-day outer join of BuildProSQL, but keys on inj_date. 配注水量 and 配注母液量 sum the
        /// zones of the latest allocation plan starting on or before the day. Lab values come from
        /// the latest sample taken on or before the day.
        /// </summary>
        private string BuildInjSQL(string orgid, string date)
        {
            string strSql = @"SELECT *
        FROM (SELECT CASE WHEN ROW_NUMBER() OVER (PARTITION BY SUBSTR(LPAD(TO_CHAR(x.well_sequ),5,'0'),1,2) ORDER BY SUBSTR(LPAD(TO_CHAR(x.well_sequ),5,'0'),1,2),x.well_sequ)=1 
            then to_char((select station_name from pc_station where station_id = w.station_id)) 
           else TO_CHAR(' ') 
           end  注入站 
         ,ROW_NUMBER() OVER (PARTITION BY SUBSTR(LPAD(TO_CHAR(x.well_sequ),5,'0'),1,2) ORDER BY SUBSTR(LPAD(TO_CHAR(x.well_sequ),5,'0'),1,2),x.well_sequ) 序号 
         ,NVL(w.well_common_name,w.WELL_DESC) 井号 
         ,(select m.description 
            from pc_dev_well_attr r ,pk.pc_pk_inj_method m 
   where well_id=w.well_id and substr(r.injection_method,1,2) = substr(m.code,1,2) 
           ) 注水方式 
         ,a.prod_time 生产时间 
         ,a.inj_vol_daily 日注量 
          ,b.inj_vol_daily 昨日注量
           ,a.inj_vol_daily-b.inj_vol_daily 注入差值
           ,a.chem_vol 注入母液量
         ,(select sum(pz1.interval_alloc_inj_water_daily) 配注水量 
            from pc_inj_well_alloc_zone_plan pz1  
           where pz1.well_id = a.well_id and implementation_start_date=(
			select MAX(implementation_start_date)
								from pc_inj_well_alloc_zone_plan
								 where well_id = a.well_id
									and implementation_start_date<=a.inj_date)
      group by pz1.well_id, pz1.implementation_start_date
           ) 配注水量 
		   ,(select sum(pz1.inj_chem_daily)  配注母液量
            from pc_inj_well_alloc_zone_plan pz1  
           where pz1.well_id = a.well_id and implementation_start_date=(
			select MAX(implementation_start_date)
								from pc_inj_well_alloc_zone_plan
								 where well_id = a.well_id
									and implementation_start_date<=a.inj_date)
      group by pz1.well_id, pz1.implementation_start_date
           ) 配注母液量 ,TO_NUMBER(SUBSTR((SELECT MAX( TO_CHAR(test_date,'yyyymmdd') || dynamic_liq_level)
                FROM temp_well_mech_liq_lev
               WHERE well_id = a.well_id
                 AND test_date <= a.inj_date
              )
            ,9)
      ) 动液面,
           TO_NUMBER(SUBSTR((SELECT MAX( TO_CHAR(test_date,'yyyymmdd') || static_liq_lev)
                FROM temp_well_mech_liq_lev
               WHERE well_id = a.well_id
                 AND test_date <= a.inj_date
              )
            ,9)
      ) 静液面,
           TO_NUMBER(SUBSTR((SELECT MAX( TO_CHAR(test_date,'yyyymmdd') || flow_pres)
                FROM temp_well_mech_pressure
               WHERE well_id = a.well_id
                 AND test_date <= a.inj_date
              )
            ,9)
      ) 流压,
           TO_NUMBER(SUBSTR((SELECT MAX( TO_CHAR(test_date,'yyyymmdd') || static_pressure)
                FROM temp_well_mech_pressure
               WHERE well_id = a.well_id
                 AND test_date <= a.inj_date
              )
            ,9)
      ) 静压
          ,s.tubing_pres 油压
          ,s.casing_pres 套压
          ,s.main_line_pres  干压
          ,s.wat_nozzle 水嘴
      ,(select  item_value 
                  from pc_pro_lab_sample sa1 
                      ,pc_pro_lab_analysis sa2 
                      ,pc_pro_lab_item sa3 
                 where sa1.sample_id = sa2.sample_id 
                  and sa1.sample_id = sa3.sample_id 
                 and sa2.analysis_code = '17016' 
                  and sa3.seq_no = 4 
                  and sa1.sample_source_type = 'well' 
                  and sa1.sample_source_id = a.well_id 
                 and sample_taken_date=
                  (select max(sample_taken_date) 
                   from pc_pro_lab_sample sa11 
                       ,pc_pro_lab_analysis sa22 
                       ,pc_pro_lab_item sa33 
                 where  sa11.sample_id = sa22.sample_id 
                  and sa11.sample_id = sa33.sample_id 
                 and sa22.analysis_code = '17016' 
                  and sa33.seq_no = 4 
                  and sa11.sample_source_type = 'well' 
                  and sa11.sample_source_id = a.well_id 
                 and sample_taken_date<=a.inj_date 
               ) 
      ) 母液浓度 
          ,(select  item_value 
                   from pc_pro_lab_sample sa1 
                       ,pc_pro_lab_analysis sa2 
                       ,pc_pro_lab_item sa3 
                  where sa1.sample_id = sa2.sample_id 
                   and sa1.sample_id = sa3.sample_id 
                  and sa2.analysis_code = '17016' 
                   and sa3.seq_no = 5 
                   and sa1.sample_source_type = 'well' 
                   and sa1.sample_source_id = a.well_id 
                  and sample_taken_date= 
                   (select max(sample_taken_date) 
                    from pc_pro_lab_sample sa11 
                        ,pc_pro_lab_analysis sa22 
                        ,pc_pro_lab_item sa33 
                  where  sa11.sample_id = sa22.sample_id 
                   and sa11.sample_id = sa33.sample_id 
                  and sa22.analysis_code = '17016' 
                   and sa33.seq_no = 5 
                   and sa11.sample_source_type = 'well' 
                   and sa11.sample_source_id = a.well_id 
                  and sample_taken_date<=a.inj_date 
                ) 
      ) 母液粘度 
      ,(select  item_value 
                   from pc_pro_lab_sample sa1 
                       ,pc_pro_lab_analysis sa2 
                       ,pc_pro_lab_item sa3 
                  where sa1.sample_id = sa2.sample_id 
                   and sa1.sample_id = sa3.sample_id 
                  and sa2.analysis_code = '17016' 
                   and sa3.seq_no = 2 
                   and sa1.sample_source_type = 'well' 
                   and sa1.sample_source_id = a.well_id 
                  and sample_taken_date=
                   (select max(sample_taken_date) 
                    from pc_pro_lab_sample sa11 
                        ,pc_pro_lab_analysis sa22 
                        ,pc_pro_lab_item sa33 
                  where  sa11.sample_id = sa22.sample_id 
                   and sa11.sample_id = sa33.sample_id 
                  and sa22.analysis_code = '17016' 
                   and sa33.seq_no = 2 
                   and sa11.sample_source_type = 'well' 
                   and sa11.sample_source_id = a.well_id 
                  and sample_taken_date<=a.inj_date 
                ) 
      ) 注入液浓度 
      ,(select  item_value 
                  from pc_pro_lab_sample sa1 
                      ,pc_pro_lab_analysis sa2 
                      ,pc_pro_lab_item sa3 
                 where sa1.sample_id = sa2.sample_id 
                  and sa1.sample_id = sa3.sample_id 
                 and sa2.analysis_code = '17016' 
                  and sa3.seq_no = 3 
                  and sa1.sample_source_type = 'well' 
                  and sa1.sample_source_id = a.well_id 
                 and sample_taken_date=
                  (select max(sample_taken_date) 
                   from pc_pro_lab_sample sa11 
                       ,pc_pro_lab_analysis sa22 
                       ,pc_pro_lab_item sa33 
                 where  sa11.sample_id = sa22.sample_id 
                  and sa11.sample_id = sa33.sample_id 
                 and sa22.analysis_code = '17016' 
                  and sa33.seq_no = 3 
                  and sa11.sample_source_type = 'well' 
                  and sa11.sample_source_id = a.well_id 
                 and sample_taken_date<=a.inj_date 
               ) 
      ) 注入液粘度 
          ,a.remarks 备注 
          from pc_inj_well_vol_daily a 
                ,(SELECT b1.well_id,b1.inj_vol_daily 
                    FROM pc_inj_well_vol_daily b1 
                        ,cd_well_source  b2 
                   WHERE b1.inj_date=to_date('@@RQ@@','yyyy-mm-dd') - 1 
                   AND b2.org_id IN (SELECT org_id 
                             FROM pc_organization_t org 
            START WITH org.org_id='@@DWDM@@' 
          CONNECT BY PRIOR org.org_id=org.parent_id) 
                    AND b1.well_id=b2.well_id 
                   ) b 
                ,pc_inj_well_status_daily s 
                ,cd_well_source w 
                ,pc_dev_well_attr x 
          where w.well_id = a.well_id 
                  and w.well_id=x.well_id 
                 and a.well_id=b.well_id(+) 
                  and a.well_id = s.well_id(+) 
                  and a.inj_date = s.inj_date(+) 
                  and w.org_id = '@@DWDM@@' 
                 and a.inj_date=to_date('@@RQ@@','yyyy-mm-dd') 
        order by SUBSTR(LPAD(TO_CHAR(x.well_sequ),5,'0'),1,2),x.well_sequ 
                     )
                          ";
            // Same placeholders and quoting as in BuildProSQL.
            strSql = strSql.Replace("@@DWDM@@", SqlText(orgid)).Replace("@@RQ@@", SqlText(date));
            return strSql;
        }
        #endregion

        /// <summary>
        /// Returns 1, 2 or 3 for the selected organization's subtree, with 0 when it has neither
        /// kind of well. The inner query yields a distinct 1 if any well_purpose starts with 1 and
        /// a distinct 2 if any starts with 3, and the outer SUM adds them; both present gives 1 + 2
        /// = 3.
        /// </summary>
        private int onlyOilOrInj(string org)
        {
            int ly = 0;
            string sql = @"SELECT SUM(JLXY) LX
                                  FROM (SELECT distinct 1 JLXY
                                           FROM cd_well_source b
                                          WHERE b.well_purpose LIKE '1%'
                                    and org_id IN
                                              (SELECT org_id
                                                     FROM pc_organization_t org
                                    START WITH org.org_id = '@@DWDM@@'
                                       CONNECT BY PRIOR org.org_id = org.parent_id)
                       UNION ALL
                        SELECT distinct 2
                                                 FROM cd_well_source b
                                          WHERE b.well_purpose LIKE '3%'
                                    AND org_id IN
                                              (SELECT org_id
                                                     FROM pc_organization_t org
                                    START WITH org.org_id = '@@DWDM@@'
                                       CONNECT BY PRIOR org.org_id = org.parent_id))  ";
            sql = sql.Replace ("@@DWDM@@",SqlText(org));
            OleDbDataReader odr = DBAccess.ExecuteReader(Config.EDMConnStr, CommandType.Text, sql);
            // With no matching wells the SUM is null, so ly stays 0.
            if (odr.Read() && odr[0] != DBNull.Value)
            {
                ly = Convert.ToInt32(odr[0].ToString());
            }
            odr.Close();
            return ly;
        }
        #endregion

        #region bind data
        /// <summary>
        /// Refreshes everything that depends on the selected organization and date. It sets tab
        /// visibility from onlyOilOrInj and the 提捞 button from a 1G well count, and enables lock
        /// and verify from the verification statuses. It then picks the default grid and title and
        /// binds both summary grids. Any exception goes to AppFun.ErrorMsgTrans.
        /// </summary>
        private void BindData()
        {
            try
            {
                lblPro.Visible = false;
                lblInj.Visible = false;

                string strsql="";
                string orgID = dpOrganize.SelectedValue;
                int userOrgLevel = AppCode.EdmFun.GetOrgLevel(orgID);
                DateTime vDate = new DateTime();
                try
                {
                    vDate = System.Convert.ToDateTime(tbDayDate.Text.Trim());
                }
                catch
                {
                    MessageBox.Show("请检查时间是否输入正确!");
                    return;
                }

                // The result drives tab visibility, the 提捞 check, the default grid and the ly
                // fallback in the validity check below.
                int ly = onlyOilOrInj(orgID); //1 只有采油2 只有注水 3都有
                switch (ly)
                {
                    case 1:
                        btnPro.Visible = true;
                        btnProSum.Visible = true;
                        btnInj.Visible = false;
                        btnInjSum.Visible = false;
                        break;
                    case 2:
                        btnInj.Visible = true;
                        btnInjSum.Visible = true;
                        btnPro.Visible = false;
                        btnProSum.Visible = false;
                        break;
                    case 3:
                        btnInj.Visible = true;
                        btnInjSum.Visible = true;
                        btnPro.Visible =true;
                        btnProSum.Visible = true;
                        break;
                    default:
                        btnInj.Visible = false;
                        btnInjSum.Visible = false;
                        btnPro.Visible = false;
                        btnProSum.Visible = false;
                        // The error label shows only when the organization has no well of either
                        // kind.
                        lblError.Visible = true;
                        break;
                }
                #region 是否是抽油机采油井
				// The count looks only at wells whose org_id is the selected organization itself,
				// not its subtree.
				if((ly==1)||(ly==3))
				{
					strsql = "select count(*)                                         from pc_dev_well_attr a, cd_well_source b               where a.oil_production_method like '1G%'                   and b.org_id = '"+SqlText(dpOrganize.SelectedValue)+"'        and a.well_id = b.well_id                             ";

					OleDbDataReader odr = DBAccess.ExecuteReader(Config.EDMConnStr,CommandType.Text,strsql);
					odr.Read();
					int isExistChoudongJing = Convert.ToInt32(odr[0].ToString());
					if(isExistChoudongJing>0)
					{
						btnTilao.Visible = true;
					}
					else
					{
						btnTilao.Visible = false;
					}
					odr.Close();
				}
				else
				{
					btnTilao.Visible = false;
				}
				#endregion
                #region check data validity
                // Each table adds one row of 0/1 flags, and injection's are doubled, so every SUM
                // lands in 0..3. For example, production rows all still at the level give wsh 1,
                // and injection rows all below it give ysh 2, so wsh + ysh = 3 = ysj. Rows above
                // the level count only toward ysj.
                strsql = @"
                  SELECT SUM(wsh) wsh,SUM(ysh) ysh,SUM(ysj) ysj
                  FROM(SELECT SIGN(COUNT(CASE WHEN a.verified_status = @@LEVEL@@ OR a.verified_status IS NULL THEN 1 ELSE NULL END )) wsh
                          ,SIGN(COUNT(CASE WHEN a.verified_status < @@LEVEL@@     THEN 1 ELSE NULL END )) ysh
                          ,SIGN(COUNT(*))                                                                              ysj
                      FROM PC_OIL_PROD_DAILY a
                      WHERE a.prod_date       = TO_DATE('@@RQ@@','yyyy-mm-dd')
							and a.entity_id       = '@@DWDM@@'
							and a.entity_type     = '1'
						UNION ALL	
						SELECT SIGN(COUNT(CASE WHEN a.verified_status  = @@LEVEL@@ OR a.verified_status IS NULL THEN 1 ELSE NULL END ))*2 wsh
                          ,SIGN(COUNT(CASE WHEN a.verified_status  < @@LEVEL@@     THEN 1 ELSE NULL END ))*2 ysh
                          ,SIGN(COUNT(*))*2                                                                              ysj
						FROM pc_inj_pro_daily a
						WHERE a.inj_date     = TO_DATE('@@RQ@@','yyyy-mm-dd')
							and a.entity_id    = '@@DWDM@@'
							and a.entity_type  = '1'
                      )";
                // The date is formatted from the parsed value here, unlike the summary queries
                // below, which splice in the text box contents.
                strsql = strsql.Replace("@@DWDM@@", SqlText(orgID));
                strsql = strsql.Replace("@@RQ@@", vDate.ToString("yyyy-MM-dd"));
                strsql = strsql.Replace("@@LEVEL@@", userOrgLevel.ToString());
                OleDbDataReader odrCheckPrepeared = DBAccess.ExecuteReader(Config.EDMConnStr, CommandType.Text, strsql);
                if (odrCheckPrepeared.Read())
                {
                    int wsh = 0;
                    int ysh = 0;
                    int ysj = 0;
                    if (odrCheckPrepeared[0] != DBNull.Value)
                    {
                        // ysh is read only when wsh is non-null, and both SUMs are null together
                        // only if the inner rows are missing.
                        wsh = Convert.ToInt16(odrCheckPrepeared[0].ToString());
                        ysh = Convert.ToInt16(odrCheckPrepeared[1].ToString());

                    }
                    // With no status rows at all, ysj takes ly, so verify turns on whenever the
                    // organization has wells and lock stays off.
                    if (wsh == 0 && ysh == 0)
                    {
                        ysj = ly;
                    }
                    else
                    {
                        ysj = Convert.ToInt16(odrCheckPrepeared[2].ToString());
                    }
                    // Lock requires that no table mixes verified and unverified rows or holds rows
                    // above the level, and that something is still unverified; for example wsh 1,
                    // ysh 1, ysj 1 gives 2 ≠ 1, so lock stays disabled.
                    btLockStatus.Enabled = (((wsh + ysh) == ysj)&&(wsh>0));
                    // Verify stays available while any table with data (or, with no data, any well
                    // type) isn't fully below the level.
                    btnVerify.Enabled = (ysh<ysj);
                }
                odrCheckPrepeared.Close();
                #endregion
                // SelectedItem is null when the list is empty, in which case no grid or title is
                // set and neither summary is bound.
                if (dpOrganize.SelectedItem != null)
                {
                    // Injection-only organizations open on the injection summary; organizations
                    // with production wells open on the production summary.
                    if (ly == 2)
                    {
                        dgProSum.Visible = false;
                        dgInj.Visible = false;
                        dgPro.Visible = false;
					    dgTilao.Visible = false;
                        dgInjSum.Visible = true;

                        btnProSum.ForeColor = System.Drawing.Color.Black;
                        btnInj.ForeColor = System.Drawing.Color.Black;
                        btnPro.ForeColor = System.Drawing.Color.Black;
                        btnInjSum.ForeColor = System.Drawing.Color.Red;
						btnTilao.ForeColor = System.Drawing.Color.Black;
                        lbTitle.Text = dpOrganize.SelectedItem.Text + " " +
                            vDate.Year + "年" +
                            vDate.Month + "月" +
                            vDate.Day + "日 注入井日数据汇总";
                    }
                    else if (ly == 1 || ly == 3)
                    {
                        dgProSum.Visible = true;
                        dgInj.Visible = false;
                        dgPro.Visible = false;
					dgTilao.Visible = false;
                        dgInjSum.Visible = false;

                        btnProSum.ForeColor = System.Drawing.Color.Red;
                        btnInj.ForeColor = System.Drawing.Color.Black;
                        btnPro.ForeColor = System.Drawing.Color.Black;
                        btnInjSum.ForeColor = System.Drawing.Color.Black;
						btnTilao.ForeColor = System.Drawing.Color.Black;
                        lbTitle.Text = dpOrganize.SelectedItem.Text + " " +
                            vDate.Year + "年" +
                            vDate.Month + "月" +
                            vDate.Day + "日 采出井日数据汇总";
                    
                    }
                    else
					{
						dgProSum.Visible = false;
						dgInj.Visible = false;
						dgPro.Visible = false;
					dgTilao.Visible = false;
						dgInjSum.Visible = false;
						lbTitle.Text = dpOrganize.SelectedItem.Text + " " + vDate.Year + "年" + vDate.Month + "月" +vDate.Day + "日 日数据";
					}
                    #region pro sum
                    // Three parts joined by UNION ALL: a red 合计 total, one row per production
                    // method and a 报废 row. Each takes the day's totals for driving_type_code 000
                    // and outer-joins the previous day's rows by entity and method. 含水 is water /
                    // (oil + water) × 100 rounded to 2 places, so 30 oil and 70 water give 70.00;
                    // decode yields null when the sum is 0. The date comes from the text box as
                    // typed, so it has to be in yyyy-mm-dd form.
                    strsql = @"select to_char('<font color=red ><b>合计</b></font>') pro_type,to_char(a.PROD_DATE, 'yyyy-mm-dd') 生产日期, sum(a.TOTAL_WELL_NUM) 总井数, sum(a.OPEN_NUM) 开井数, sum(a.OIL_PROD_DAILY) 日产油量, sum(a.oil_prod_daily) - sum(c.oil_prod_daily) 日产油差, sum(a.WATER_PROD_DAILY) 日产水量, sum(a.WATER_PROD_DAILY) - sum(c.WATER_PROD_DAILY) 日产水差, sum(a.OIL_PROD_DAILY + a.WATER_PROD_DAILY) 日产液量, sum(a.OIL_PROD_DAILY + a.WATER_PROD_DAILY) - sum(c.OIL_PROD_DAILY + c.WATER_PROD_DAILY) 日产液差, decode(sum(nvl(a.OIL_PROD_DAILY, 0)) + sum(nvl(a.WATER_PROD_DAILY, 0)), 0, null, round(sum(nvl(a.WATER_PROD_DAILY, 0)) / (sum(nvl(a.OIL_PROD_DAILY, 0)) + sum(nvl(a.WATER_PROD_DAILY, 0))) * 100, 2)) 含水, sum(a.OIL_PROD_VOL_MON) 月产油量, sum(a.OIL_PROD_VOL_MON) - sum(c.OIL_PROD_VOL_MON) 月产油差, sum(a.oil_prod_vol_mon + a.water_prod_vol_mon) 月产液量, sum(a.oil_prod_vol_mon + a.water_prod_vol_mon) - sum(c.oil_prod_vol_mon + c.water_prod_vol_mon) 月产液差, sum(a.OIL_PROD_YEAR) 年产油量, sum(a.OIL_PROD_YEAR) - sum(c.OIL_PROD_YEAR) 年产油差, sum(a.oil_prod_year + a.water_prod_year) 年产液量, sum(a.oil_prod_year + a.water_prod_year) - sum(c.oil_prod_year + c.water_prod_year) 年产液差 from pc_oil_prod_daily a, pk.PC_PK_PROD_METHOD b, (select entity_id, oil_prod_method, oil_prod_daily, water_prod_daily, oil_prod_vol_mon, water_prod_vol_mon, OIL_PROD_YEAR, water_prod_year from pc_oil_prod_daily a, pk.PC_PK_PROD_METHOD b where trim(a.oil_prod_method) = trim(b.code) and entity_id = '" + SqlText(dpOrganize.SelectedValue) + "' and driving_type_code = '000' and a.entity_type = '1' and prod_date = to_date('" + SqlText(tbDayDate.Text.Trim()) + "', 'yyyy-mm-dd') - 1) c where trim(a.oil_prod_method) = trim(b.code) and a.entity_id = '" + SqlText(dpOrganize.SelectedValue) + @"' and a.entity_type = '1' and a.driving_type_code = '000' and a.entity_id = c.entity_id(+) and trim(a.oil_prod_method) = trim(c.oil_prod_method(+)) and a.prod_date = to_date('" + SqlText(tbDayDate.Text.Trim()) + @"', 'yyyy-mm-dd') group by to_char('<font color=red ><b>合计</b></font>'), to_char(a.PROD_DATE, 'yyyy-mm-dd') union all select translate(b.description using char_cs) pro_type, to_char(a.PROD_DATE, 'yyyy-mm-dd') 生产日期, sum(a.TOTAL_WELL_NUM) 总井数, sum(a.OPEN_NUM) 开井数, sum(a.OIL_PROD_DAILY) 日产油量, sum(a.oil_prod_daily) - sum(c.oil_prod_daily) 日产油差, sum(a.WATER_PROD_DAILY) 日产水量, sum(a.WATER_PROD_DAILY) - sum(c.WATER_PROD_DAILY) 日产水差, sum(a.OIL_PROD_DAILY + a.WATER_PROD_DAILY) 日产液量, sum(a.OIL_PROD_DAILY + a.WATER_PROD_DAILY) - sum(c.OIL_PROD_DAILY + c.WATER_PROD_DAILY) 日产液差, decode(sum(nvl(a.OIL_PROD_DAILY, 0)) + sum(nvl(a.WATER_PROD_DAILY, 0)), 0, null, round(sum(nvl(a.WATER_PROD_DAILY, 0)) / (sum(nvl(a.OIL_PROD_DAILY, 0)) + sum(nvl(a.WATER_PROD_DAILY, 0))) * 100, 2)) 含水, sum(a.OIL_PROD_VOL_MON) 月产油量, sum(a.OIL_PROD_VOL_MON) - sum(c.OIL_PROD_VOL_MON) 月产油差, sum(a.oil_prod_vol_mon + a.water_prod_vol_mon) 月产液量, sum(a.oil_prod_vol_mon + a.water_prod_vol_mon) - sum(c.oil_prod_vol_mon + c.water_prod_vol_mon) 月产液差, sum(a.OIL_PROD_YEAR) 年产油量, sum(a.OIL_PROD_YEAR) - sum(c.OIL_PROD_YEAR) 年产油差, sum(a.oil_prod_year + a.water_prod_year) 年产液量, sum(a.oil_prod_year + a.water_prod_year) - sum(c.oil_prod_year + c.water_prod_year) 年产液差 from pc_oil_prod_daily a, pk.PC_PK_PROD_METHOD b, (select entity_id, oil_prod_method, oil_prod_daily, water_prod_daily, oil_prod_vol_mon, water_prod_vol_mon, OIL_PROD_YEAR, water_prod_year from pc_oil_prod_daily a, pk.PC_PK_PROD_METHOD b where trim(a.oil_prod_method) = trim(b.code) and entity_id = '" + SqlText(dpOrganize.SelectedValue) + "' and driving_type_code = '000' and a.entity_type = '1' and prod_date = to_date('" + SqlText(tbDayDate.Text.Trim()) + "', 'yyyy-mm-dd') - 1) c where trim(a.oil_prod_method) = trim(b.code) and a.entity_id = '" + SqlText(dpOrganize.SelectedValue) + "' and a.entity_type = '1' and a.driving_type_code = '000' and a.entity_id = c.entity_id(+) and trim(a.oil_prod_method) = trim(c.oil_prod_method(+)) and a.prod_date = to_date('" + SqlText(tbDayDate.Text.Trim()) + @"', 'yyyy-mm-dd') group by b.description, to_char(a.PROD_DATE, 'yyyy-mm-dd') union all select to_char('报废') pro_type, to_char(a.PROD_DATE, 'yyyy-mm-dd') 生产日期, sum(a.total_well_num) 总井数, sum(a.OPEN_NUM) 开井数, sum(a.OIL_PROD_DAILY) 日产油量, sum(a.oil_prod_daily) 日产油差, sum(a.WATER_PROD_DAILY) 日产水量, sum(a.WATER_PROD_DAILY) 日产水差, sum(a.OIL_PROD_DAILY + a.WATER_PROD_DAILY) 日产液量, sum(a.OIL_PROD_DAILY + a.WATER_PROD_DAILY) 日产液差, decode(sum(nvl(a.OIL_PROD_DAILY, 0)) + sum(nvl(a.WATER_PROD_DAILY, 0)), 0, null, round(sum(nvl(a.WATER_PROD_DAILY, 0)) / (sum(nvl(a.OIL_PROD_DAILY, 0)) + sum(nvl(a.WATER_PROD_DAILY, 0))) * 100, 2)) 含水, sum(a.OIL_PROD_VOL_MON) 月产油量, sum(a.OIL_PROD_VOL_MON) 月产油差, sum(a.oil_prod_vol_mon + a.water_prod_vol_mon) 月产液量, sum(a.oil_prod_vol_mon + a.water_prod_vol_mon) 月产液差, sum(a.OIL_PROD_YEAR) 年产油量, sum(a.OIL_PROD_YEAR) 年产油差, sum(a.oil_prod_year + a.water_prod_year) 年产液量, sum(a.oil_prod_year + a.water_prod_year) 年产液差 from PC_WELL_PROD_DAILY_ABON a, pk.PC_PK_PROD_METHOD b, (select entity_id, oil_prod_method, oil_prod_daily, water_prod_daily, oil_prod_vol_mon, water_prod_vol_mon, OIL_PROD_YEAR, water_prod_year from pc_oil_prod_daily a, pk.PC_PK_PROD_METHOD b where trim(a.oil_prod_method) = trim(b.code) and entity_id = '" + SqlText(dpOrganize.SelectedValue) + "' and driving_type_code = '000' and a.entity_type = '1' and prod_date = to_date('" + SqlText(tbDayDate.Text.Trim()) + "', 'yyyy-mm-dd') - 1) c where trim(a.oil_prod_method) = trim(b.code) and a.entity_id = '" + SqlText(dpOrganize.SelectedValue) + "' and a.entity_type = '1' and a.driving_type_code = '000' and a.entity_id = c.entity_id(+) and trim(a.oil_prod_method) = trim(c.oil_prod_method(+)) and a.prod_date = to_date('" + SqlText(tbDayDate.Text.Trim()) + "', 'yyyy-mm-dd') group by to_char(a.PROD_DATE, 'yyyy-mm-dd')";

                    dt = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strsql);
                    dgProSum.DataSource = dt;
                    dgProSum.DataBind();
                    #endregion

                    #region inj sum
                    // ROLLUP over the first character of INJ_TYPE and the full INJ_TYPE gives
                    // detail rows, one subtotal per first character (inj_type null) and a grand
                    // total (both null). These are labelled 合计 and 小计. ord sorts them as strings:
                    // the total is 00, a subtotal for 1 is 100, type 12 stays 12 and a
                    // one-character type 1 becomes 1000. That sorts as 00, 100, 1000, 12, so each
                    // subtotal precedes its details.
                    strsql = @"SELECT CASE WHEN binj_type IS NULL AND inj_type IS NULL 
              THEN to_char('<font color=red ><b>合计</b></font>')
                       ELSE CASE WHEN trim(binj_type) IS NOT NULL AND trim(inj_type) IS NULL
                           THEN (SELECT to_char(description) 
                                 FROM pk.PC_PK_INJ_METHOD b
                                WHERE trim(a.binj_type)=trim(b.code))
                             ELSE NULL
                            END
                       END binj_type
                      ,CASE WHEN trim(binj_type) IS NOT NULL AND trim(inj_type) IS NULL
               THEN to_char('<font color=blue ><b>小计</b></font>')
                      ELSE (SELECT to_char(description)
                                          FROM pk.PC_PK_INJ_METHOD b
                                WHERE trim(a.inj_type)=trim(b.code))
                END inj_type
                      ,a.总井数 
                      ,a.开井数 
                      ,a.日配注水量 
                      ,a.日注水量 
                      ,a.日注水量差 
                      ,a.月注水量 
                      ,a.年注水量
                      ,CASE WHEN binj_type IS NULL AND inj_type IS NULL
                       THEN to_char('00')
                          ELSE CASE WHEN binj_type IS NOT NULL AND inj_type IS NULL
                           THEN to_char(binj_type || '00')
                           ELSE case when length(inj_type) < 2
                          then to_char(inj_type || '000') else to_char(inj_type) end
                        END
                       END ord
                 FROM(SELECT substr(trim(a.INJ_TYPE),1,1) binj_type,
                           trim(a.INJ_TYPE) inj_type, 
                                      sum(a.TOTAL_WELL_NUM) 总井数,
                                      sum(a.OPEN_NUM) 开井数,
                                      sum(a.WATER_INJ_DAILY_PLAN) 日配注水量,
                                      sum(a.WATER_INJ_DAILY) 日注水量,
                                      sum(a.WATER_INJ_VOL_DIFF_DAILY) 日注水量差,
                                      sum(a.WATER_INJ_VOL_MON) 月注水量,
                                      sum(a.WATER_INJ_YEAR) 年注水量
                                 from PC_INJ_PRO_DAILY a where a.entity_type = '1' and a.entity_id = '" + SqlText(dpOrganize.SelectedValue) + @"'
                               and a.driving_type_code = '000'
                                    and a.inj_date = to_date('" + SqlText(tbDayDate.Text.Trim()) + @"', 'yyyy-mm-dd') 
                               group by rollup(substr(trim(a.INJ_TYPE),1,1)
                                              ,trim(a.INJ_TYPE)
                                              )
                                              ) a 
                        ORDER BY ord
                    ";
                    dt = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strsql);
                    dgInjSum.DataSource = dt;
                    dgInjSum.DataBind();
                    #endregion
                }
            }
            catch (Exception err)
            {
                // Also reached by failures in the queries above; the grids and buttons then keep
                // whatever state they had reached.
                AppFun.ErrorMsgTrans(err.Message, null);
            }
        }
        /// <summary>
        /// Queries and shows the per-well production grid. The label gives the number of rows and
        /// the number with a positive 生产时间. A bad date or a query error is reported and leaves the
        /// visible grid unchanged.
        /// </summary>
        private void btnPro_Click(object sender, System.EventArgs e)
        {
            int rowCount=0;
            DateTime vDate =new DateTime();
            try
            {
                vDate = System.Convert.ToDateTime(tbDayDate.Text.Trim());
                // The date text is passed as typed, so it must be in the yyyy-mm-dd form that
                // BuildProSQL's to_date expects.
                string strSql = BuildProSQL(dpOrganize.SelectedValue, tbDayDate.Text.Trim());
                dt = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strSql);
				// DataTable.Select skips rows whose 生产时间 is null as well as those at 0, so the
				// open count can fall below the row count.
				rowCount=dt.Select("生产时间>0").Length;//只计算已经录入数据的井总数
                dgPro.DataSource = dt;
                dgPro.DataBind();
                lblPro.Visible=true;
                lblInj.Visible=false;
                lblPro.Text = dpOrganize.SelectedItem.Text + " " + vDate.Year + "年" + vDate.Month + "月" + vDate.Day + "日 采出井日数据井数共计 <font color=blue>" + dt.Rows.Count.ToString() + "</font> 口；其中开井数： <font color=blue>" + rowCount.ToString() + "</font> 口";
            }
            catch (Exception err)
            {
                AppFun.ErrorMsgTrans(err.Message, null);
                return;
            }
            // Only reached after a successful bind, because the catch returns.
            dgPro.Visible = true;
            dgInj.Visible = false;
            dgProSum.Visible = false;
			dgInjSum.Visible=false;
            dgTilao.Visible = false;
            btnPro.ForeColor = System.Drawing.Color.Red;
            btnInj.ForeColor = System.Drawing.Color.Black;
            btnProSum.ForeColor = System.Drawing.Color.Black;
            btnInjSum.ForeColor = System.Drawing.Color.Black;
			btnTilao.ForeColor = System.Drawing.Color.Black;
            if (dpOrganize.SelectedItem != null)
            {
                lbTitle.Text = dpOrganize.SelectedItem.Text + " " + vDate.Year + "年" + vDate.Month + "月" +vDate.Day + "日 采出井日数据";
            }
        }
        /// <summary>
        /// Mirrors btnPro_Click for injection wells, using BuildInjSQL and dgInj.
        /// </summary>
        private void btnInj_Click(object sender, System.EventArgs e)
        {
            int rowCount=0;
            DateTime vDate =new DateTime();
            try
            {
                vDate = System.Convert.ToDateTime(tbDayDate.Text.Trim());
                // The organization value is trimmed here but not in btnPro_Click.
                string strSql = BuildInjSQL(dpOrganize.SelectedValue.Trim(), tbDayDate.Text.Trim());
                dt = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, strSql);
				rowCount=dt.Select("生产时间>0").Length;//只计算已经录入数据的井总数
                dgInj.DataSource = dt;
                dgInj.DataBind();
				lblInj.Visible=true;
				lblPro.Visible=false;
				lblInj.Text = dpOrganize.SelectedItem.Text + " " + vDate.Year + "年" + vDate.Month + "月" + vDate.Day + "日 注入井日数据井数共计 <font color=blue>" + dt.Rows.Count.ToString() + "</font> 口；其中开井数： <font color=blue>" + rowCount.ToString() + "</font> 口";
            }
            catch (Exception err)
            {
                AppFun.ErrorMsgTrans(err.Message, null);
                return;
            }
            dgPro.Visible = false;
            dgInj.Visible = true;
            dgProSum.Visible = false;
			dgInjSum.Visible=false;
			dgTilao.Visible = false;
            btnPro.ForeColor = System.Drawing.Color.Black;
            btnInj.ForeColor = System.Drawing.Color.Red;
            btnProSum.ForeColor = System.Drawing.Color.Black;
            btnInjSum.ForeColor = System.Drawing.Color.Black;
			btnTilao.ForeColor = System.Drawing.Color.Black;
            if (dpOrganize.SelectedItem != null)
            {
                lbTitle.Text = dpOrganize.SelectedItem.Text + " " + vDate.Year + "年" + vDate.Month + "月" + vDate.Day + "日 注入井日数据";
            }
        }

        #endregion

        private void btLockStatus_PreRender(object sender, System.EventArgs e)
        {
            btLockStatus.Attributes.Add("OnClick", "return ConfirmExecute('确实要发布数据吗？'); ");
        }

        /// <summary>
        /// Only switches to the production summary; the grid shows the rows BindData last bound,
        /// which DataGrid restores from view state. A changed date or organization shows up only
        /// after Query is pressed.
        /// </summary>
        private void btnProSum_Click(object sender, System.EventArgs e)
        {
            lblPro.Visible = false;
            lblInj.Visible = false;
            DateTime vDate = new DateTime();
            try
            {
                vDate = System.Convert.ToDateTime(tbDayDate.Text.Trim());
            }
            catch
            {
                MessageBox.Show("请检查时间是否输入正确!");
                return;
            }
            dgPro.Visible = false;
            dgInj.Visible = false;
            dgProSum.Visible = true;
			dgTilao.Visible = false;
            dgInjSum.Visible = false;
            btnPro.ForeColor = System.Drawing.Color.Black;
            btnInj.ForeColor = System.Drawing.Color.Black;
            btnProSum.ForeColor = System.Drawing.Color.Red;
            btnInjSum.ForeColor = System.Drawing.Color.Black;
			btnTilao.ForeColor = System.Drawing.Color.Black;
            if (dpOrganize.SelectedItem != null)
            {
                lbTitle.Text = dpOrganize.SelectedItem.Text + " " +
                                      vDate.Year + "年" +
                                      vDate.Month + "月" +
                                      vDate.Day + "日 采出井日汇总数据";
            }

        }

        /// <summary>
        /// Like btnProSum_Click, this switches to the injection summary bound by the last BindData
        /// without querying again.
        /// </summary>
        private void btnInjSum_Click(object sender, System.EventArgs e)
        {
            lblPro.Visible = false;
            lblInj.Visible = false;
            DateTime vDate = new DateTime();
            try
            {
                vDate = System.Convert.ToDateTime(tbDayDate.Text.Trim());
            }
            catch
            {
                MessageBox.Show("请检查时间是否输入正确!");
                return;
            }
            dgPro.Visible = false;
            dgInj.Visible = false;
             dgProSum.Visible = false;
			dgTilao.Visible = false;
            dgInjSum.Visible = true;
            btnPro.ForeColor = System.Drawing.Color.Black;
            btnInj.ForeColor = System.Drawing.Color.Black;
             btnProSum.ForeColor = System.Drawing.Color.Black;
            btnInjSum.ForeColor = System.Drawing.Color.Red;
			btnTilao.ForeColor = System.Drawing.Color.Black;
            if (dpOrganize.SelectedItem != null)
            {
                lbTitle.Text = dpOrganize.SelectedItem.Text + " " +
                                      vDate.Year + "年" +
                                      vDate.Month + "月" +
                                      vDate.Day + "日 注入井日汇总数据";
            }

        }
        /// <summary>
        /// Runs P_PROD_DAILY_TEAM and then P_INJ_DAILY_TEAM for the selected organization and day,
        /// then rebinds so the lock and verify buttons reflect the new statuses. If the first
        /// procedure throws, the second is skipped and the failure message is shown.
        /// </summary>
        private void btnVerify_Click(object sender, System.EventArgs e)  //数据验证处理
        {
			// Same confirmation gate as btLockStatus_Click.
			if(txtConfirmResult.Text.Trim()!="OK")
			{
				return;
			}
            lblInj.Visible = false;
            lblPro.Visible = false;
            string strdate;
            try
            {
                strdate = System.Convert.ToDateTime(tbDayDate.Text).ToString("yyyyMMdd");
            }
            catch
            {
                MessageBox.Show("请检查时间是否输入正确!");
                return;
            }
            string DWDM = dpOrganize.SelectedItem.Value;
            // Each array slot needs its own parameter object before its name and value can be set.
            OleDbParameter[] oi_paraList = new OleDbParameter[3];            
            for (int i = 0; i < 3; i++)
                oi_paraList[i] = new OleDbParameter();
            OleDbParameter[] paraList_inj = new OleDbParameter[4];            
            for (int i = 0; i < 4; i++)
                paraList_inj[i] = new OleDbParameter();          
            try
            {
                // OleDb binds these by position, so the order (organization, date, result) has to
                // follow the procedure's signature; the names don't decide it.
                oi_paraList[0].ParameterName = "v_org_id";
                oi_paraList[0].Value = DWDM.Trim();
                oi_paraList[1].ParameterName = "v_prod_date";
                oi_paraList[1].Value = strdate;
                oi_paraList[2].ParameterName = "v_result";
                oi_paraList[2].DbType = DbType.Int32;
                oi_paraList[2].Direction = ParameterDirection.Output;
                oi_paraList[2].Value = 0;

				// Given the connection string rather than a transaction, so this procedure's work
				// doesn't depend on the injection call that follows.
				DBAccess.ExecuteNonQuery(Config.EDMConnStr, CommandType.StoredProcedure, "P_PROD_DAILY_TEAM", oi_paraList);

                paraList_inj[0].ParameterName = "v_date";
                paraList_inj[0].Value = strdate;
                paraList_inj[1].ParameterName = "success_inserted_rows";
                paraList_inj[1].DbType = System.Data.DbType.Int32;
                paraList_inj[1].Direction = System.Data.ParameterDirection.Output;
                paraList_inj[1].Value = 0;
                paraList_inj[2].ParameterName = "all_effected_rows";
                paraList_inj[2].DbType = System.Data.DbType.Int32;
                paraList_inj[2].Direction = System.Data.ParameterDirection.Output;
                paraList_inj[2].Value = 0;
                paraList_inj[3].ParameterName = "org_id_in";
                paraList_inj[3].Value = DWDM.Trim();

					// Argument order here is date, two output counts, then organization.
					DBAccess.ExecuteNonQuery(Config.EDMConnStr, CommandType.StoredProcedure, "P_INJ_DAILY_TEAM", paraList_inj);

					// Rebinding before the message means the lock button can become enabled as
					// soon as the verified statuses allow it.
					BindData();
                    MessageBox.Show("" + dpOrganize.SelectedItem.Text + "数据验证处理成功!");
            }
            catch (Exception err)
            {
				MessageBox.Show("" + dpOrganize.SelectedItem.Text + "数据验证处理失败!\n" + err.Message);
            }
        }

		/// <summary>
		/// Queries and shows dgTilao, which holds only wells with oil_production_method starting 1G
		/// and well_purpose Z1A or starting with 1. Each row shows the day's volumes, the
		/// previous-day differences and the 提捞 status fields.
		/// </summary>
		private void btnTilao_Click(object sender, System.EventArgs e)
		{
            lblPro.Visible = false;
            lblInj.Visible = false;
			DateTime vDate = new DateTime();
			try
			{
				vDate = System.Convert.ToDateTime(tbDayDate.Text.Trim());
				string lastdate, rqSql;
				// The parsed date is rebuilt as yyyy-MM-dd with zero padding, so any form that
				// Convert.ToDateTime accepts works here, unlike the text passed through in
				// btnPro_Click.
				lastdate = vDate.Year.ToString() + "-" + vDate.Month.ToString("00") + "-" + vDate.Day.ToString("00");
				// c.prod_date sits in the WHERE clause, so only wells with a volume row for the
				// day appear even though c is left-joined. Rows from the previous day are matched
				// only for wells whose org_id is the selected organization itself.
				rqSql = @"SELECT  *
  FROM (select rownum 序号,
               case
                 when ROW_NUMBER() 
                  OVER(PARTITION BY SUBSTR(LPAD(TO_CHAR(b.well_sequ),5,'0'),1,2) ORDER BY SUBSTR(LPAD(TO_CHAR(b.well_sequ),5,'0'),1,2),b.well_sequ) = 1 then 
                  to_char((select station_name
                            from pc_station
                           where station_id = a.station_id))
                 else 
                  to_char(' ')
               end 计量间,
               a.well_common_name 井号,
               c.liq_prod_daily 日产液量,
               e.liq_prod_daily 昨日产液量,
               (c.liq_prod_daily - e.liq_prod_daily) 日液差,
               c.oil_prod_daily 日产油量,
               e.oil_prod_daily 昨日产油量,
               (c.oil_prod_daily - e.oil_prod_daily) 日油差,
               c.water_prod_daily 日产水量,
               e.water_prod_daily 昨日产水量,
               (c.water_prod_daily - e.water_prod_daily) 日水差,
               c.gas_prod_daily 日产气量,
               e.gas_prod_daily 昨日产气量,
               (c.gas_prod_daily - e.gas_prod_daily) 日气差,
               c.water_cut 含水,
               d.bailing_times 提捞次数,
               d.start_liq_depth 初始液面,
               d.end_liq_depth 末次下泵深度,
               d.tank_vol 油罐体积,
               d.before_bailing_depth 捞前油罐液面,
               d.after_bailing_depth 捞后油罐液面,
               d.before_bailing_weight 捞前罐车重量,
               d.after_bailing_weight 捞后罐车重量,
               d.bound_water 束缚水量,
               c.remarks 备注
       from cd_well_source a
         left join pc_dev_well_attr b
            on a.well_id = b.well_id
         left join pc_pro_well_vol_daily c
            on a.well_id = c.well_id
         left join pc_pro_well_status_daily d
            on c.well_id = d.well_id and c.prod_date = d.prod_date
        left join (SELECT k.well_id,liq_prod_daily,oil_prod_daily,water_prod_daily,gas_prod_daily
                     FROM  pc_pro_well_vol_daily  k
                         , cd_well_source l
                     WHERE prod_date=to_date('@@RQ@@','yyyy-mm-dd') - 1
                       AND k.well_id=l.well_id
                       AND l.org_id = '@@DWDM@@'
                   ) e
            on a.well_id = e.well_id
         where (a.well_purpose = 'Z1A' or a.well_purpose like '1%')
           and b.oil_production_method like '1G%'
           and c.prod_date = to_date('@@RQ@@', 'YYYY-MM-DD')
           and a.org_id = '@@DWDM@@'
       order by SUBSTR(LPAD(TO_CHAR(b.well_sequ),5,'0'),1,2),b.well_sequ
     )";
				// @@RQ@@ gets the rebuilt date; only the organization needs SqlText.
				rqSql = rqSql.Replace("@@DWDM@@", SqlText(dpOrganize.SelectedValue)).Replace("@@RQ@@", lastdate);
				dt = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text, rqSql);
				dgTilao.DataSource = dt;
				dgTilao.DataBind();
			}
			catch (Exception err)
			{
				AppFun.ErrorMsgTrans(err.Message, null);
				return;
			}
			// Runs only after a successful bind; on error the catch returns and the current grid
			// stays.
			dgPro.Visible = false;
			dgInj.Visible = false;
			dgProSum.Visible = false;
			dgInjSum.Visible = false;
			dgTilao.Visible = true;
			btnPro.ForeColor = System.Drawing.Color.Black;
			btnInj.ForeColor = System.Drawing.Color.Black;
			btnProSum.ForeColor = System.Drawing.Color.Black;
			btnInjSum.ForeColor = System.Drawing.Color.Black;
			btnTilao.ForeColor = System.Drawing.Color.Red;
			if (dpOrganize.SelectedItem != null)
			{
				lbTitle.Text = dpOrganize.SelectedItem.Text + " " + vDate.Year + "年" + vDate.Month + "月" + vDate.Day + "日 提捞井日数据";
			}
		}
       
    }
}
