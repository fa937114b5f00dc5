/*
 * A maintenance page that chooses which yearly report units are recorded as child units of one
 * report unit. The first load reads the unit, year and type from the query string and keeps them
 * in view state. It then loads three tables: every candidate unit, the units not yet linked and
 * the units already linked. It binds the last two to the left and right list boxes. The move
 * buttons shift items between the boxes across postbacks, and Save rewrites the association rows
 * from the right box, refusing any unit that is already an ancestor of this one.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using webCtrl;
using OPC.Utility;


namespace OPC.RptWebForms
{
    /// <summary>
    /// 描述生产建设情况
    /// </summary>
    public class PcRptUnitAssoc : IPage
    {
        #region 静态DataTable变量
        /// <summary>
        /// 机构列表
        /// </summary>
        private DataTable dtUnitGroup = null;
        /// <summary>
        /// 已分配的机构列表
        /// </summary>
        private DataTable dtUnitGroup_add = null;

        /// <summary>
        /// Every candidate unit for the year except the unit itself, under the same type and
        /// organisation filter. It is stored in view state because AddAll and DeleteAll rebind from
        /// it on later postbacks, when these fields start out null again.
        /// </summary>
        private DataTable dtUnitGroup_all = null;
        #endregion
        #region 控件生成代码

        // 注意: 以下占位符声明是 Web 窗体设计器所必需的。
        // 不要删除或移动该控件。
        protected System.Web.UI.WebControls.ListBox LBUnitGroup;
        protected System.Web.UI.WebControls.Button BtnUnitGroup_AddAll;
        protected System.Web.UI.WebControls.Button BtnUnitGroup_Add;
        protected System.Web.UI.WebControls.Button BtnUnitGroup_Delete;
        protected System.Web.UI.WebControls.Button BtnUnitGroup_DeleteAll;
        protected System.Web.UI.WebControls.ListBox LBUnitGroup_Added;
        protected System.Web.UI.WebControls.Button BtnSave;

        /// <summary>
        /// Scratch SQL text reused by successive queries in Page_Load.
        /// </summary>
        private string sql = string.Empty;
        protected System.Web.UI.WebControls.Label LBParent;
        /// <summary>
        /// Only read during the first load; unlike the properties below it is not kept in view
        /// state.
        /// </summary>
        private string unitType = "";

        #endregion
        /// <summary>
        /// 页面加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Page_Load(object sender, System.EventArgs e)
        {
            // The current user's organisation decides below whether the candidate lists are
            // limited to that organisation.
            UserInfo ui = new Config().GetCurUser();  //为判断是否为空行政区域
            OPCID = ui.OrgID;  //为判断是否为空行政区域
          
            // Query-string values are read only on the first request; postbacks rely on the
            // view-state properties. unitId, year and unitType must all be present, or ToString
            // throws.
            if (!IsPostBack)
            {
                connType = "2";
                connStr = Config.EDMConnStr;
                unitId = Request["unitId"].ToString().Trim();
                year = Request["year"].ToString().Trim();
                unitType = Request["unitType"].ToString().Trim();
                unitType = Server.HtmlDecode(unitType).Trim();

                // Placeholders added to whereStr must stay in the same order as whereValues,
                // because OleDb binds parameters by position, not by name.
                string whereStr = "";
                ArrayList whereValues = new ArrayList();
                if (unitType != "")
                {
                    whereStr = "and rpt_unit_Type = ?";
                    whereValues.Add(unitType);
                }
                //获取年报单位名称
                sql = "select rpt_unit_name from PC_RPT_UNIT_YEAR where rpt_unit_id= ? ";
                string Objname = OPC.Utility.DBAccess.ExecuteScalar(connStr, CommandType.Text, sql, CreateParams(unitId)).ToString();
       
        //为判断是否为空行政区域
                string nullsql = @" select parent_id from pc_organization_t where org_id =?";                
                object Obj = OPC.Utility.DBAccess.ExecuteScalar(connStr, CommandType.Text, nullsql, CreateParams(OPCID));
                //如果为空｛不为国家，同时parent_id不是null ，不用进行关系过滤｝
                if (Obj!=null && Obj.ToString().Trim().Length > 0 )
                {
                    whereStr=  whereStr + " and org_id= ? ";
                    whereValues.Add(OPCID);
                }
                
                LBParent.Text = Objname + "对应子单元维护";
                // The values are ordered to match the placeholders: unitId, then the optional type
                // and organisation, then year. For example, with both filters active they bind as
                // p0=unitId, p1=unitType, p2=OPCID, p3=year.
                ArrayList values = new ArrayList();
                values.Add(unitId);
                values.AddRange(whereValues);
                values.Add(year);
                sql = "select rpt_unit_name , rpt_unit_id from PC_RPT_UNIT_YEAR  where rpt_unit_id !=? "+ whereStr +"  and year=?  ";
                SetListBoxTableBySql(sql, CreateParams((string[])values.ToArray(typeof(string))), ref dtUnitGroup_all);
                ViewState["dtUnitGroup_all"] = dtUnitGroup_all;
                // The second query adds one more placeholder in its subquery, so unitId is
                // appended last.
                values.Add(unitId);
                sql = "select rpt_unit_name , rpt_unit_id from PC_RPT_UNIT_YEAR  where  rpt_unit_id !=? " + whereStr + " and year=? and  rpt_unit_id not in ( select sub_rpt_unit_id from PC_RPT_UNIT_ASSOC  where rpt_unit_id=?) ";
                SetListBoxTableBySql(sql, CreateParams((string[])values.ToArray(typeof(string))), ref dtUnitGroup);
                BindListBox(LBUnitGroup, dtUnitGroup);
                // The linked list ignores the type and organisation filter, so existing links
                // still appear even when they fall outside it.
                sql = "select rpt_unit_name , rpt_unit_id from PC_RPT_UNIT_YEAR  where rpt_unit_id !=? and  year=? and  rpt_unit_id in ( select sub_rpt_unit_id from PC_RPT_UNIT_ASSOC  where rpt_unit_id=?) ";
                SetListBoxTableBySql(sql, CreateParams(unitId, year, unitId), ref dtUnitGroup_add);
                BindListBox(LBUnitGroup_Added, dtUnitGroup_add);
            }

        }
        /// <summary>
        /// These view-state properties return null until the first load sets them.
        /// </summary>
        private string year
        {
            get { return (string)ViewState["year"]; }
            set { ViewState["year"] = value; }
        }

        private string unitId
        {
            get { return (string)ViewState["unitId"]; }
            set { ViewState["unitId"] = value; }
        }
        private string connStr
        {

            get { return (string)ViewState["connStr"]; }
            set { ViewState["connStr"] = value; }

        }
        private string connType
        {
            get { return (string)ViewState["connType"]; }
            set { ViewState["connType"] = value; }
        }

        /// <summary>
        /// 机构ID
        /// </summary>
        private string OPCID
        {
            get { return (string)ViewState["OPCID"]; }
            set { ViewState["OPCID"] = value; }
        }

        #region Web 窗体设计器生成的代码
        /// <summary>
        /// Handlers are wired before base.OnInit, so Page_Load is already attached when the Load
        /// event fires.
        /// </summary>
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
            this.BtnUnitGroup_AddAll.Command += new System.Web.UI.WebControls.CommandEventHandler(this.BtnUnitGroup_Command);
            this.BtnUnitGroup_AddAll.Click += new System.EventHandler(this.BtnUnitGroup_AddAll_Click);
            this.BtnUnitGroup_Add.Command += new System.Web.UI.WebControls.CommandEventHandler(this.BtnUnitGroup_Command);
            this.BtnUnitGroup_Delete.Command += new System.Web.UI.WebControls.CommandEventHandler(this.BtnUnitGroup_Command);
            this.BtnUnitGroup_DeleteAll.Command += new System.Web.UI.WebControls.CommandEventHandler(this.BtnUnitGroup_Command);
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            this.Load += new System.EventHandler(this.Page_Load);
        }
        #endregion
        /// <summary>
        ///  检测要选择的下拉菜单的名称集合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnUnitGroup_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
        {
            // The field is empty on every postback, so the full candidate table is read back from
            // view state first.
            dtUnitGroup_all = (DataTable)ViewState["dtUnitGroup_all"];
            switch (e.CommandName)
            {
                case "AddAll":
                    {
                        // DataBind replaces the right box's items with all candidates, so nothing
                        // is duplicated.
                        BindListBox(LBUnitGroup_Added, dtUnitGroup_all);
                        LBUnitGroup.Items.Clear();
                        break;
                    }
                case "Add":
                    // Each pass moves the first selected item. Removing it makes SelectedIndex
                    // point to the next selected item, until it returns -1.
                    while (LBUnitGroup.SelectedIndex >= 0)
                    {
                        LBUnitGroup_Added.Items.Add(LBUnitGroup.SelectedItem);
                        LBUnitGroup.Items.Remove(LBUnitGroup.SelectedItem);
                    }
                    break;
                case "Delete":
                    while (LBUnitGroup_Added.SelectedIndex >= 0)
                    {
                        LBUnitGroup.Items.Add(LBUnitGroup_Added.SelectedItem);
                        LBUnitGroup_Added.Items.Remove(LBUnitGroup_Added.SelectedItem);
                    }
                    break;
                case "DeleteAll":
                    {
                        BindListBox(LBUnitGroup, dtUnitGroup_all);
                        LBUnitGroup_Added.Items.Clear();
                        break;
                    }
            }
        }

        #region 绑定listBox


        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="textField">显示值</param>
        /// <param name="valueField">选择值</param>
        /// <param name="TableName">查询表名称</param>
        /// <param name="condition">条件语句</param>
        /// <param name="Dt">返回的DataTable</param>
        private void SetListBoxTable(string textField, string valueField, string tableName, string condition, ref DataTable dt)
        {
            // Rows whose text column is null are skipped. The condition is appended verbatim, so
            // it must start with a connector such as "and".
            string sql = "select " + textField + "," + valueField + " from " + tableName + " where " + textField + " is not null " + condition;
            dt = OPC.Utility.DBAccess.ExecuteDataTable(connStr, CommandType.Text, sql, null);
        }
        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="Sql">SQL语句</param>
        private void SetListBoxTableBySql(string strSql, OleDbParameter[] parms, ref DataTable dt)
        {
            dt = OPC.Utility.DBAccess.ExecuteDataTable(connStr, CommandType.Text, strSql, parms);
        }
        /// <summary>
        /// 生成按顺序对应的查询参数
        /// </summary>
        /// <param name="values">参数值</param>
        private static OleDbParameter[] CreateParams(params string[] values)
        {
            // Names run p0, p1 and so on only to be unique, since binding is by position. A null
            // value becomes an empty string, so an unset OPCID is sent as "".
            OleDbParameter[] parms = new OleDbParameter[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                string value = values[i];
                if (value == null)
                {
                    value = string.Empty;
                }
                parms[i] = new OleDbParameter("p" + i, value);
            }
            return parms;
        }
        /// <summary>
        /// 绑定listBox
        /// </summary>
        /// <param name="lb">显示listBox</param>
        /// <param name="dt">显示的数据表</param>
        private void BindListBox(ListBox lb, DataTable dt)
        {

            if (dt != null)
            {
                // The first column supplies the display text and the second the value, which
                // matches the name-then-id order of every select here. A null table, or one with
                // fewer than two columns, leaves the list unchanged.
                if (dt.Columns.Count >= 2)
                {
                    lb.DataSource = dt;
                    lb.DataTextField = dt.Columns[0].Caption;
                    lb.DataValueField = dt.Columns[1].Caption;
                    lb.DataBind();
                }
            }
        }
        #endregion

        #region 保存数据

        private void BtnSave_Click(object sender, System.EventArgs e)
        {
            //首先清除单位对应信息表
            string sql = " delete     from PC_RPT_UNIT_ASSOC where rpt_unit_id =   ? ";
            // All links of this unit are removed first, and the loop below inserts the right box's
            // units again.
            OPC.Utility.DBAccess.ExecuteNonQuery(connStr, CommandType.Text, sql, CreateParams(unitId));
            string msql = string.Empty;

            Hashtable unitHash = new Hashtable();
            // An Oracle hierarchical query walks upward from unitId and collects every ancestor.
            // With rows (B,A) and (C,B) as parent/child and unitId A, the result is B and C.
            // DISTINCT keeps Hashtable.Add from seeing a key twice.
            string getAllParentid = " select distinct(PC_RPT_UNIT_ASSOC.rpt_unit_id) from PC_RPT_UNIT_ASSOC start with sub_rpt_unit_id=? connect by prior rpt_unit_id = sub_rpt_unit_id";
            DataTable dtParentHas = new DataTable();
            dtParentHas = OPC.Utility.DBAccess.ExecuteDataTable(connStr, CommandType.Text, getAllParentid, CreateParams(unitId));
            for (int i = 0; i < dtParentHas.Rows.Count; i++)
            {
                unitHash.Add(dtParentHas.Rows[i][0].ToString(), dtParentHas.Rows[i][0].ToString());
            }

            string unitStr = string.Empty;

            for (int i = 0; i < LBUnitGroup_Added.Items.Count; i++)
            {
                // Linking an ancestor as a child would create a cycle. Its name is collected
                // instead, and it is left selected so the loop below moves it back.
                if (unitHash.ContainsKey(LBUnitGroup_Added.Items[i].Value))
                {
                    unitStr += "," + LBUnitGroup_Added.Items[i].Text.ToString();
                    LBUnitGroup_Added.Items[i].Selected = true;
                    continue;
                }
                string sqlinsert = "insert into  PC_RPT_UNIT_ASSOC ( rpt_unit_id,sub_rpt_unit_id,create_user_id,create_date )   values (?,?,?,sysdate)";
                msql = sqlinsert;
                // Each link records this unit as the parent, the list item as the child and the
                // current user, with the database clock as its date.
                OPC.Utility.DBAccess.ExecuteNonQuery(connStr, CommandType.Text, msql, CreateParams(unitId, LBUnitGroup_Added.Items[i].Value, UserName));
                // Inserted items are deselected so that only the rejected ancestors remain
                // selected.
                LBUnitGroup_Added.Items[i].Selected = false;
            }

            // Returns the rejected ancestors to the unassigned box, so the right box matches what
            // was saved.
            while (LBUnitGroup_Added.SelectedIndex >= 0)
            {
                LBUnitGroup.Items.Add(LBUnitGroup_Added.SelectedItem);
                LBUnitGroup_Added.Items.Remove(LBUnitGroup_Added.SelectedItem);
            }

            if (unitStr.Length > 0)
            {
                // Substring(1) drops the leading comma of the accumulated names. The message tells
                // the user that these units already appear as parent nodes and cannot be child
                // nodes.
                OPC.Utility.MessageBox.Show(unitStr.Substring(1) + "已经在父节点中出现，不能作为子节点!");

            }
        }
        #endregion
        #region 添加整个机构

        private void BtnUnitGroup_AddAll_Click(object sender, System.EventArgs e)
        {
        }
        #endregion
    }
}
