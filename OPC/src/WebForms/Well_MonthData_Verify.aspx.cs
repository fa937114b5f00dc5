/*
 * Runs a chosen set of monthly data procedures against a database for one year-month. Items move
 * between an available list and a selected list, and each move into the selected list calls
 * strMsg, which queries whether prerequisite monthly data exists and returns HTML table rows
 * naming what is missing, shown in lbbResult. btnVeri_Click joins the selected values into one
 * pipe-delimited string and passes it, with the year-month and the user's organization id, to a
 * stored procedure, then shows its output text. Page_Load fills orgid on every request before the
 * click handlers run.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text.RegularExpressions;
using OPC.Utility;
using System.Data.OleDb;

namespace OPC.WebForms
{
    public class Well_MonthData_Verify : IPage
    {
        protected System.Web.UI.WebControls.Label lblHead;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.Label Label3;
        protected System.Web.UI.WebControls.Button btnVeri;
        protected System.Web.UI.WebControls.Button btAddAll;
        protected System.Web.UI.WebControls.Button btRemove;
        protected System.Web.UI.WebControls.Button btAdd;
        protected System.Web.UI.WebControls.ListBox lbSelectedProcedures;
        protected System.Web.UI.WebControls.ListBox lbProcedures;
        protected System.Web.UI.WebControls.Button btRemoveAll;
        protected System.Web.UI.WebControls.Label lbbSelectedProcdures;
        protected System.Web.UI.WebControls.Label lbbProcedures;
        protected System.Web.UI.WebControls.TextBox tbYearMon;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.ListBox lboxProDone;
        protected System.Web.UI.WebControls.CheckBox ckBoxRemove;
        protected System.Web.UI.WebControls.Label lbbResult;

        private void Page_Load(object sender, EventArgs e)
        {
            // The user is read on every request, postbacks included, because orgid is a plain
            // field and would otherwise be empty when btnVeri_Click passes it to the stored
            // procedure.
            UserInfo userinfo = new Config().GetCurUser();
            orgid = userinfo.OrgID;

            if (!Page.IsPostBack)
            {
                // The period is defaulted only on first load, so a year-month the user typed
                // survives postbacks; the yyyyMM format gives the six characters btnVeri_Click
                // requires.
                tbYearMon.Text = DateTime.Now.ToString("yyyyMM");
            }
            // Runs the client script showBusy when the verify button is clicked, before the
            // postback happens.
            btnVeri.Attributes.Add("onclick", "showBusy()");
        }

        #region Web 窗体设计器生成的代码
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            // InitializeComponent runs before base.OnInit, so the Load and click handlers it
            // attaches are in place before those events fire.
            base.OnInit(e);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btRemoveAll.Click += new System.EventHandler(this.btRemoveAll_Click);
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            this.btRemove.Click += new System.EventHandler(this.btRemove_Click);
            this.btAddAll.Click += new System.EventHandler(this.btAddAll_Click);
            this.btnVeri.Click += new System.EventHandler(this.btnVeri_Click);
            this.Load += new System.EventHandler(this.Page_Load);

        }
        #endregion

        private void btAdd_Click(object sender, EventArgs e)
        {
            // With nothing selected the click does nothing and lbbResult keeps its previous text.
            if (lbProcedures.SelectedItem != null)
            {
                ListItem li = lbProcedures.SelectedItem;

                //检查任务执行前的条件
                string strTestResult = strMsg(li.Value);
                // An empty result means no prerequisite is missing or the check query failed, so
                // no table is built and lbbResult is cleared.
                if (strTestResult != "" && strTestResult != null)
                {
                    // Wraps the returned rows under a two-column header row: procedure, then the
                    // missing data.
                    strTestResult = "<TABLE  border=\"1\"><TR><TD align=center bgcolor=#CCCCFF>执行过程</TD><TD align=center bgcolor=#CCCCFF>缺少数据</TD></TR>" + strTestResult + "</TABLE>";
                }
                lbbResult.Text = strTestResult;

                // The Contains guard keeps an item from appearing twice in the selected list.
                if (!lbSelectedProcedures.Items.Contains(li))
                {
                    lbSelectedProcedures.Items.Add(li);
                }
                lbProcedures.Items.Remove(li);
                // Clearing Selected after the move keeps the item from arriving already selected
                // in the other list.
                li.Selected = false;
            }
        }

        private void btRemove_Click(object sender, EventArgs e)
        {
            if (lbSelectedProcedures.SelectedItem != null)
            {
                ListItem li = lbSelectedProcedures.SelectedItem;
                // Mirrors btAdd_Click, but moving back runs no prerequisite check and leaves
                // lbbResult unchanged.
                if (!lbProcedures.Items.Contains(li))
                {
                    lbProcedures.Items.Add(li);
                }
                lbSelectedProcedures.Items.Remove(li);
                li.Selected = false;
            }
        }

        private void btAddAll_Click(object sender, EventArgs e)
        {
            //检查任务执行前的条件
            string strTestResult = "";
            // Each item's check result is appended, so one table lists the missing data for every
            // procedure at once; unlike btAdd_Click, items are added with no duplicate check.
            foreach (ListItem li in lbProcedures.Items)
            {
                strTestResult = strTestResult + strMsg(li.Value);
                lbSelectedProcedures.Items.Add(li);
            }

            // Removal waits until after the loop because removing from lbProcedures inside its own
            // foreach would break the enumeration.
            while (lbProcedures.Items.Count > 0)
            {
                lbProcedures.Items.RemoveAt(0);
            }

            if (strTestResult != "" && strTestResult != null)
            {
                strTestResult = "<TABLE border=\"1\"><TR><TD align=center bgcolor=#CCCCFF>执行过程</TD><TD align=center bgcolor=#CCCCFF>缺少数据</TD></TR>" + strTestResult + "</TABLE>";
            }
            lbbResult.Text = strTestResult;
        }

        private void btRemoveAll_Click(object sender, EventArgs e)
        {
            RemoveAll();
        }

        private void RemoveAll()
        {
            // Same copy-then-clear order as btAddAll_Click, with no duplicate check and no
            // prerequisite check; btnVeri_Click also calls this when auto-removal is ticked.
            foreach (ListItem li in lbSelectedProcedures.Items)
            {
                lbProcedures.Items.Add(li);
            }

            while (lbSelectedProcedures.Items.Count > 0)
            {
                lbSelectedProcedures.Items.RemoveAt(0);
            }
        }

        private void btnVeri_Click(object sender, EventArgs e)
        {
            // Only the length is checked, so any six characters pass; the text is trimmed only
            // when passed on, so surrounding spaces count here.
            if (this.tbYearMon.Text.Length!=6)
            {
                MessageBox.Show("输入的年月不对！");
                return;
            }
            if (this.lbSelectedProcedures.Items.Count == 0)
            {
                MessageBox.Show("请至少选择一个需要验证的月数据!");
                return;
            }

            try
            {
                lbbResult.Text = "过程正在执行中......";

                string strProceNos = "";
                //获取执行过程
                for (int i = 0; i < this.lbSelectedProcedures.Items.Count; i++)
                {
                    // Each value gets a leading pipe, so selecting 11 then 71 gives "|11|71", with
                    // a separator at the start and none at the end.
                    strProceNos = strProceNos + "|" + this.lbSelectedProcedures.Items[i].Value;
                }

                // OleDb binds parameters by position, so this array order must match the stored
                // procedure's parameter order.
                OleDbParameter[] myParams = new OleDbParameter[4];
                for (int icount = 0; icount < 4; icount++)
                {
                    myParams[icount] = new OleDbParameter();
                }

                myParams[0].ParameterName = "Selected_Procedures";
                myParams[0].OleDbType = OleDbType.VarChar;
                myParams[0].Value = strProceNos;

                myParams[1].ParameterName = "year_mon";
                myParams[1].OleDbType = OleDbType.VarChar;
                myParams[1].Value = this.tbYearMon.Text.Trim();

                myParams[2].ParameterName = "v_org_id";
                myParams[2].OleDbType = OleDbType.VarChar;
                myParams[2].Value = orgid;

                myParams[3].ParameterName = "exceptionStr";
                myParams[3].OleDbType = OleDbType.VarChar;
                myParams[3].Direction = ParameterDirection.Output;
                // The output parameter needs a size; 5000 caps how many characters of the
                // procedure's message come back.
                myParams[3].Size = 5000;
                myParams[3].Value = " ";
                try
                {
                    // The script timeout is raised for the long-running procedure and restored
                    // after a successful call.
                    int oldTimeOut= Server.ScriptTimeout;
                    Server.ScriptTimeout = 1500000000;
                    DBAccess.ExecuteNonQuery(Config.EDMConnStr, CommandType.StoredProcedure, "EXECUTE_SELECTEDPROCEDURES", myParams);
                    // The procedure's output message replaces the in-progress text; that text
                    // stays only if the call throws.
                    lbbResult.Text = myParams[3].Value.ToString();
                    Server.ScriptTimeout = oldTimeOut; 

                }
                catch (Exception exp)
                {
                    MessageBox.Show(exp.Message.ToString());
                    // Rethrowing sends the error to the outer catch, which skips recording the
                    // procedures as done and the auto-removal.
                    throw;
                }

                for (int i = 0; i < this.lbSelectedProcedures.Items.Count; i++)
                {
                    ListItem liProcedure = this.lbSelectedProcedures.Items[i];
                    // Contains keeps lboxProDone free of duplicates when the same procedure is run
                    // again.
                    if (!this.lboxProDone.Items.Contains(liProcedure))
                    {
                        this.lboxProDone.Items.Add(liProcedure);
                    }
                }

                if (this.ckBoxRemove.Checked == true)
                {
                    RemoveAll();
                }
            }
            catch (Exception ep)
            {
                MessageBox.Show(ep.Message.ToString());
            }
        }

        private void lbProcedures_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Maps a procedure number to a prerequisite query and to the HTML rows to report when that
        /// data is absent. It returns the rows when data is missing, and "" when the data is
        /// present or the query throws. For numbers with no query it returns the preset message
        /// unchanged, which is empty for every such case shown.
        /// </summary>
        private string strMsg(string strProcNo)
        {
            string strSql = "";
            string strErroMsg = "";
            // Threshold that the query's first value must exceed for the data to count as present;
            // it is "0" unless a case changes it.
            string strProceNo = "0";

            switch (strProcNo)
            { 
                case "11"://产能预测月
                    strSql = "";
                    strErroMsg ="";
                    break;
                case "12"://措施增产效果
                    strSql = "";
                    strErroMsg = "";
                    break;
                case "31"://三次采油调整数据
                    strSql = "";
                    strErroMsg = "";
                    break;
                case "41"://开发井网部署月数据
                    strSql = "";
                    strErroMsg = "";
                    break;
                case "42"://开发井网数据
                    strSql = "";
                    strErroMsg = "";
                    break;
                case "51"://油井连通状况
                    strSql = "SELECT count)(*)  FROM PC_WELL_PRO_VERI_MONTHLY a  WHERE a.year_mon='@@NY@@'";
                    strErroMsg = "";
                    break;
                case "71"://泡排效果核实主表
                    // With threshold 0, a count of 0 keeps the message and any row for the month
                    // clears it.
                    strSql = "SELECT COUNT(*)  FROM PC_WELL_PRO_VERI_MONTHLY a  WHERE a.year_mon='@@NY@@'";
                    strErroMsg = "<TR><TD>不同采油方式月数据</TD><TD>单井核实产量数据</TD></TR>";
                    break;
                case "72"://偏排效果核实
                    strSql = "SELECT COUNT(*)  FROM PC_WELL_PRO_VERI_MONTHLY a  WHERE a.year_mon='@@NY@@'";
                    strErroMsg = "<TR><TD>不同采油方式月数据(组织)</TD><TD>单井核实产量数据</TD><TR>";
                    break;
                case "91"://油田生产统计月数据
                    strSql = "";
                    strErroMsg = "";
                    break;
                case "92"://油田生产跟踪年数据
                    strSql = "";
                    strErroMsg = "";
                    break;
                case "110":
                    // Each branch yields a weight when rows exist for the organization and its
                    // descendants: 1 for production-method rows, 4 for injection rows, 2 for
                    // stimulation-effect rows, so the sum ranges from 0 to 7.
                    strSql = "SELECT SUM(js) jls " +
                    " FROM( SELECT CASE WHEN COUNT(*)>0 THEN 1 ELSE 0 END JS" +
                    "          FROM PC_PRO_METHOD_MON a" +
                    "          WHERE a.year_mon='@@NY@@'" +
                    "             AND a.entity_type='1'" +
                    "            AND a.entity_id IN (SELECT t.org_id" +
                    "                                  FROM pc_organization_t t" +
                    "                                  START WITH t.org_id='@@DWDM@@'" +
                    "                                  CONNECT BY PRIOR t.org_id=t.parent_id)" +
                    "          UNION ALL" +
                    "            SELECT  CASE WHEN COUNT(*)>0 THEN 4 ELSE 0 END JS" +
                    "              FROM PC_INJECTION_MONTHLY b" +
                    "              WHERE b.year_mon='@@NY@@'" +
                    "                 AND b.entity_type='1'" +
                    "                AND b.entity_id IN (SELECT t.org_id" +
                    "                                      FROM pc_organization_t t" +
                    "                                      START WITH t.org_id='@@DWDM@@'" +
                    "                                      CONNECT BY PRIOR t.org_id=t.parent_id)" +
                    "          UNION ALL" +
                    "             SELECT CASE WHEN COUNT(*)>0 THEN 2 ELSE 0 END  scj" +
                    "              FROM PC_PRO_WELL_STIM_EFFCT_MON a" +
                    "                  ,cd_well_source b" +
                    "              WHERE a.year_mon='@@NY@@'" +
                    "                AND b.org_id IN (SELECT t.org_id" +
                    "                                   FROM pc_organization_t t" +
                    "                                   START WITH t.org_id='@@DWDM@@'" +
                    "                                   CONNECT BY PRIOR t.org_id=t.parent_id)" +
                    "                AND a.well_id=b.well_id" +
                    "       )  ";
                    strErroMsg = "<TR><TD rowspan=3>油田开发综合月数据</TD><TD>不同采油方式月数据</TD></TR><TR><TD>措施增产效果月数据</TD></TR><TR><TD>注入井生产月数据</TD></TR>";
                    // With threshold 6 only a sum of 7, with all three sources present, clears the
                    // message; for example 1+4 = 5 keeps all three rows.
                    strProceNo = "6";
                    break;
                default:
                    strSql = "";
                    strErroMsg = "";
                    break;
            }

            // The pattern includes the quotes, so each whole quoted marker becomes a bare ?
            // placeholder.
            string strSqlMarks = "'@@NY@@'|'@@DWDM@@'";
            // Matches are taken before the replace, in left-to-right order, which is the order of
            // the ? marks; case 110 yields six of them.
            MatchCollection sqlMarks = Regex.Matches(strSql, strSqlMarks);
            strSql = Regex.Replace(strSql, strSqlMarks, "?");
            if (strSql != "")
            {
                OleDbConnection Conn = new OleDbConnection(Config.EDMConnStr);
                OleDbCommand Command = new OleDbCommand(strSql, Conn);
                foreach (Match sqlMark in sqlMarks)
                {
                    // The year-month marker takes the textbox value and the other marker takes
                    // Config.OPCID, not the orgid field.
                    string strValue = sqlMark.Value == "'@@NY@@'" ? this.tbYearMon.Text.Trim() : Config.OPCID;
                    // The names p0, p1 and so on only need to be unique, because the values bind
                    // by position.
                    Command.Parameters.Add(new OleDbParameter("p" + Command.Parameters.Count, strValue == null ? "" : strValue));
                }
                try
                {
                    Conn.Open();
                    OleDbDataReader Stat = Command.ExecuteReader();
                    string strEveJs = "0";
                    // With no rows the value stays "0", which never exceeds a threshold, so the
                    // message is kept.
                    if (Stat.HasRows)
                    {
                        Stat.Read();
                        strEveJs = Stat.GetValue(0).ToString();
                    }

                    if (int.Parse(strEveJs) > int.Parse(strProceNo) && strErroMsg != "")
                    {
                        strErroMsg = "";
                    }
                }
                catch
                {
                    // Any failure, whether in connecting, in the SQL or in parsing the value,
                    // returns "", so the caller shows nothing missing.
                    return "";
                }
                finally
                {
                    // The finally block also runs after the catch returns, so the command and
                    // connection are released on every path.
                    Command.Dispose();
                    Conn.Close();
                }
            }
            return strErroMsg;
        }
        #region 私有变量
        /// <summary>
        /// Filled from the current user in Page_Load and sent to the stored procedure as v_org_id.
        /// </summary>
        private string orgid = string.Empty;
        #endregion
	}
}
