/*
 * Lets a user pick which project units belong to one group unit, and saves that choice. On the
 * first request, Page_Load reads connType and unitId from the query, picks a connection string and
 * looks up the group's name and type. It then fills two list boxes from the project tree: units
 * not yet in the group, and units already in it. It also keeps the whole tree in ViewState. On
 * postback the four command buttons move items between the lists, and BtnSave_Click replaces the
 * group's rows in pc_group_unit_item with whatever the added list holds. Connection string, unit
 * id and group type live in ViewState-backed properties so every handler can reach them after the
 * first request.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Web;
using System.Web.UI.WebControls;
using OPC.Entity;

namespace OPC.RptWebForms
{
    public class Pc_Group_Unit_Item_Manage : IPage
    {
        #region 控件声明
        protected System.Web.UI.WebControls.ListBox LBUnitGroup;
        protected System.Web.UI.WebControls.Button BtnUnitGroup_AddAll;
        protected System.Web.UI.WebControls.Button BtnUnitGroup_Add;
        protected System.Web.UI.WebControls.Button BtnUnitGroup_Delete;
        protected System.Web.UI.WebControls.Button BtnUnitGroup_DeleteAll;
        protected System.Web.UI.WebControls.ListBox LBUnitGroup_Added;
        protected System.Web.UI.WebControls.Button BtnSave;
        protected System.Web.UI.WebControls.Label LBParent;
        #endregion

        #region 成员变量
        /// <summary>
        /// Fields are rebuilt on every request, so only dtUnitGroup_all survives postbacks, and
        /// only through its ViewState copy.
        /// </summary>
        DataTable dtUnitGroup = null;
        DataTable dtUnitGroup_add = null;
        DataTable dtUnitGroup_all = null;
        string sql = string.Empty;
        #endregion
        
        #region 页面加载
        private void Page_Load(object sender, System.EventArgs e)
        {
            // All setup runs once, on the first request; later postbacks rely on ViewState and on
            // the list boxes restoring their own items.
            if (IsPostBack == false)
            {
                // connType "1" selects the main EDM connection and "2" the EDM connection; the
                // value is kept in ViewState with the others.
                connType = Request["connType"].ToString().Trim();
                if (connType != null && connType.Equals("1"))
                {
                    connStr = OPC.Utility.Config.MainEDMConnStr;
                }
                else if (connType != null && connType.Equals("2"))
                {
                    connStr = OPC.Utility.Config.EDMConnStr;
                }
                unitId = Request["unitId"].ToString().Trim();
                // Both lookups use an OleDb "?" placeholder bound to unitId through MakeParams.
                sql = "select group_unit_name from pc_group_unit_source where group_unit_id= ? ";
                string unittitel = OPC.Utility.DBAccess.ExecuteScalar(connStr, CommandType.Text, sql, MakeParams(unitId)).ToString();
                sql = "select group_type from pc_group_unit_source where group_unit_id= ? ";
                //判断该组合单元类型
                groupType = OPC.Utility.DBAccess.ExecuteScalar(connStr, CommandType.Text, sql, MakeParams(unitId)).ToString();

                LBParent.Text = unittitel + "对应子单元维护";

                #region 绑定所有组合单元
                // Walks pc_project_assoc from the root rows with Oracle CONNECT BY, so LEVEL is
                // the depth. The name is indented with (LEVEL-1)*4 dots: level 3 gives 8 dots,
                // level 2 gives 4. Level 1 gives no prefix, because lpad to length 0 yields NULL
                // and Oracle CONCAT then returns just the name.
                sql = " select  concat(lpad('.',(t.lv-1)*4,'.....'),c.project_name) as unit_name "
                   + " ,c.project_id as unit_id from  "
                   + " ( select LEVEL as lv,project_id  "
                   + " from pc_project_assoc start with parent_project_id is null   connect by prior  project_id =parent_project_id ) t , "
                   + "cd_project_source c where c.PROJECT_ID = t.project_id";
                // For group type A1, each name gets the driver type description from
                // pk.pc_pk_driver_type appended in angle brackets. Only projects with a matching
                // pc_field_basedata row whose driving_type_code begins with 3 are kept.
                if (groupType.Equals("A1"))
                {
                    sql = "select  concat(lpad('.',(t.lv-1)*4,'.....'),c.project_name)||'<'||(select description from pk.pc_pk_driver_type where code =rtrim((select driving_type_code from   pc_field_basedata where project_id = c.project_id)))||'>' as unit_name "
                         + " ,  c.project_id as unit_id from  "
                    + " ( select LEVEL as lv,project_id  "
                    + " from pc_project_assoc start with parent_project_id is null  connect by prior  project_id =parent_project_id ) t , "
                         + "cd_project_source c where  c.PROJECT_ID = t.project_id  "
                          + "and  exists  (select project_id from pc_field_basedata where substr(driving_type_code,1,1)=3 and project_id=c.project_id) ";
                }
                SetListBoxTableBySql(sql, ref dtUnitGroup_all);
                // The full tree is saved so AddAll and DeleteAll can rebind from it on later
                // postbacks without querying again.
                this.ViewState["dtUnitGroup_all"] = dtUnitGroup_all;


                // Same tree, minus the sub units already saved for this group, so the left list
                // shows only what can still be added.
                sql = " select  concat(lpad('.',(t.lv-1)*4,'.....'),c.project_name) as unit_name "
                        + " ,c.project_id as unit_id from  "
                        + " ( select LEVEL as lv,project_id  "
                        + " from pc_project_assoc start with parent_project_id is null   connect by prior  project_id =parent_project_id ) t , "
                        + "cd_project_source c where c.PROJECT_ID = t.project_id"
                        + "  and c.PROJECT_ID not in ( select sub_unit_id from pc_group_unit_item  where group_unit_id=?) ";
                if (groupType.Equals("A1"))
                {
                    sql = "select  concat(lpad('.',(t.lv-1)*4,'.....'),c.project_name)||'<'||(select description from pk.pc_pk_driver_type where code =rtrim((select driving_type_code from   pc_field_basedata where project_id = c.project_id)))||'>' as unit_name "
                         + " ,  c.project_id as unit_id from  "
                         + " ( select LEVEL as lv,project_id  "
                         + " from pc_project_assoc start with parent_project_id is null  connect by prior  project_id =parent_project_id ) t , "
                         + "cd_project_source c where  c.PROJECT_ID = t.project_id  "
                          + "and   c.PROJECT_ID not in ( select sub_unit_id from pc_group_unit_item  where group_unit_id=?) "
                          + "and  exists  (select project_id from pc_field_basedata where substr(driving_type_code,1,1)=3 and project_id=c.project_id) ";
                }
                // The single "?" in the query is bound to unitId.
                SetListBoxTableBySql(sql, MakeParams(unitId), ref dtUnitGroup);
                BindListBox(LBUnitGroup, dtUnitGroup);
                #endregion
                #region 绑定已添加的组合单元
                // The complement of the query above: only units already saved under this group, so
                // together the two lists cover the full tree.
                sql = " select  concat(lpad('.',(t.lv-1)*4,'.....'),c.project_name) as unit_name "
                     + " ,c.project_id as unit_id from  "
                     + " ( select LEVEL as lv,project_id  "
                     + " from pc_project_assoc start with parent_project_id is null   connect by prior  project_id =parent_project_id ) t , "
                     + "cd_project_source c where c.PROJECT_ID = t.project_id and  "
                     + " c.PROJECT_ID  in ( select sub_unit_id from pc_group_unit_item  where group_unit_id=?) ";
                if (groupType.Equals("A1"))
                {
                    sql = "select  concat(lpad('.',(t.lv-1)*4,'.....'),c.project_name)||'<'||(select description from pk.pc_pk_driver_type where code =rtrim((select driving_type_code from   pc_field_basedata where project_id = c.project_id)))||'>' as unit_name "
                         + " ,  c.project_id as unit_id from  "
                         + " ( select LEVEL as lv,project_id  "
                         + " from pc_project_assoc start with parent_project_id is null  connect by prior  project_id =parent_project_id ) t , "
                         + "cd_project_source c where  c.PROJECT_ID = t.project_id  "
                          + "and   c.PROJECT_ID  in ( select sub_unit_id from pc_group_unit_item  where group_unit_id=?) "
                          + " and exists  (select project_id from pc_field_basedata where substr(driving_type_code,1,1)=3 and project_id=c.project_id) ";
                }
                SetListBoxTableBySql(sql, MakeParams(unitId), ref dtUnitGroup_add);
                BindListBox(LBUnitGroup_Added, dtUnitGroup_add);
                #endregion
            }
        } 
        #endregion

        #region Web 窗体设计"
        /// <summary>
        /// InitializeComponent runs before base.OnInit so the button handlers and Page_Load are
        /// attached before the Load event fires.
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
            this.BtnUnitGroup_Add.Command += new System.Web.UI.WebControls.CommandEventHandler(this.BtnUnitGroup_Command);
            this.BtnUnitGroup_Delete.Command += new System.Web.UI.WebControls.CommandEventHandler(this.BtnUnitGroup_Command);
            this.BtnUnitGroup_DeleteAll.Command += new System.Web.UI.WebControls.CommandEventHandler(this.BtnUnitGroup_Command);
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            this.Load += new System.EventHandler(this.Page_Load);
        }
        #endregion

        #region  成员属性
        /// <summary>
        /// Stored in ViewState so the value read on the first request is still there for the
        /// command and save handlers.
        /// </summary>
        private string groupType
        {
            set { this.ViewState["groupType"] = value; }
            get { return (string)this.ViewState["groupType"]; }
        }
        private string unitId
        {
            set { this.ViewState["unitId"] = value; }
            get { return (string)this.ViewState["unitId"]; }
        }
        private string connStr
        {
            set { this.ViewState["connStr"] = value; }
            get { return (string)this.ViewState["connStr"]; }
        }
        private string connType
        {
            set { this.ViewState["connType"] = value; }
            get { return (string)this.ViewState["connType"]; }
        } 
        #endregion
 
        #region 按钮控制操作
        private void BtnUnitGroup_Command(object sender, CommandEventArgs e)
        {

            // Reloaded from ViewState because the field is null on every postback.
            dtUnitGroup_all = (DataTable)this.ViewState["dtUnitGroup_all"];
            switch (e.CommandName)
            {
                case "AddAll":
                    // Rebinds the added list from the whole tree, replacing its contents, and
                    // empties the available list.
                    BindListBox(LBUnitGroup_Added, dtUnitGroup_all);
                    LBUnitGroup.Items.Clear();
                    break;
                case "Add":
                    // SelectedIndex is the first selected item. Each pass moves that item and
                    // removes it from the source, so the next selected item moves up and the loop
                    // stops when none are left.
                    while (LBUnitGroup.SelectedIndex >= 0)
                    {
                        LBUnitGroup_Added.Items.Add(LBUnitGroup.SelectedItem);
                        LBUnitGroup.Items.Remove(LBUnitGroup.SelectedItem);
                    }
                    break;
                case "Delete":
                    // Same one-at-a-time move as Add, in the other direction.
                    while (LBUnitGroup_Added.SelectedIndex >= 0)
                    {
                        LBUnitGroup.Items.Add(LBUnitGroup_Added.SelectedItem);
                        LBUnitGroup_Added.Items.Remove(LBUnitGroup_Added.SelectedItem);
                    }
                    break;
                case "DeleteAll":
                    // Puts the whole tree back into the available list and clears the added list.
                    BindListBox(LBUnitGroup, dtUnitGroup_all);
                    LBUnitGroup_Added.Items.Clear();
                    break;
            }
        }
        #endregion

        #region 数据绑定方法
        private void SetListBoxTable(string textField, string valueField, string tableName, string condition, ref DataTable dt)
        {
            string strSql;
            // The condition is appended right after the not-null test, so it must start with its
            // own connector, for example " and ...".
            strSql = "select " + textField + "," + valueField + " from " + tableName + " where " + textField + " is not null " + condition;
            dt = OPC.Utility.DBAccess.ExecuteDataTable(connStr, CommandType.Text, strSql, null);
        }
        private void SetListBoxTableBySql(string sql, ref DataTable dt)
        {
            dt = OPC.Utility.DBAccess.ExecuteDataTable(connStr, CommandType.Text, sql, null);
        }
        private void SetListBoxTableBySql(string sql, OleDbParameter[] parms, ref DataTable dt)
        {
            dt = OPC.Utility.DBAccess.ExecuteDataTable(connStr, CommandType.Text, sql, parms);
        }
        /// <summary>
        /// OleDb binds "?" placeholders by position, not by name, so values must be passed in the
        /// order the placeholders appear. The names p0, p1, … only label them. A null value becomes
        /// DBNull.Value so the provider receives a database NULL.
        /// </summary>
        private static OleDbParameter[] MakeParams(params string[] values)
        {
            OleDbParameter[] parms = new OleDbParameter[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                parms[i] = new OleDbParameter("p" + i, values[i] == null ? (object)DBNull.Value : values[i]);
            }
            return parms;
        }
        private void BindListBox(ListBox lb, DataTable dt)
        {
            // Leaves the list unchanged when there is no table or fewer than two columns. Column 0
            // is used as the text and column 1 as the value, which matches the unit_name, unit_id
            // order of the queries above.
            if (dt != null && dt.Columns.Count >= 2)
            {
                lb.DataSource = dt;
                // Caption defaults to the column name when none is set.
                lb.DataTextField = dt.Columns[0].Caption;
                lb.DataValueField = dt.Columns[1].Caption;
                lb.DataBind();
            }
        }

        #endregion
        #region 保存按钮
        private void BtnSave_Click(object sender, System.EventArgs e)
        {
            // Saving is delete-then-insert: every existing item row of this group is removed
            // first, and then one row is inserted for each entry in the added list.
            string sqlDel = " delete     from pc_group_unit_item "
                + " where group_unit_id =   ? ";
            OPC.Utility.DBAccess.ExecuteNonQuery(connStr, CommandType.Text, sqlDel, MakeParams(unitId));
            string sqlInsert = string.Empty;
            for (int i = 0; i < LBUnitGroup_Added.Items.Count; i++)
            {
                sqlInsert = "insert into  pc_group_unit_item ( item_id,group_unit_id,sub_unit_id,sub_unit_type,create_user_id,create_date ) "
                           + "  values (generate_key(10),?,?,'01',?,sysdate)";
                // The three "?" bind, in order, to the group id, the item's value (the project id)
                // and UserName; sub_unit_type is always '01'.
                OPC.Utility.DBAccess.ExecuteNonQuery(connStr, CommandType.Text, sqlInsert, MakeParams(unitId, LBUnitGroup_Added.Items[i].Value, UserName));
                LBUnitGroup_Added.Items[i].Selected = false;
            }
            while (LBUnitGroup_Added.SelectedIndex >= 0)
            {
                LBUnitGroup.Items.Add(LBUnitGroup_Added.SelectedItem);
                LBUnitGroup_Added.Items.Remove(LBUnitGroup_Added.SelectedItem);
            }
        }
        #endregion
    }
}
