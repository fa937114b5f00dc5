/*
 * Backs a page for uploading monthly DBF data files into one shared upload folder, listing and
 * deleting them, and importing them for a chosen year-month. Each time FillGrid lists the folder,
 * it also saves the file names to the session. ValidateData later reads that saved list to check
 * that the required files are present before btImport_Click runs the import steps one after
 * another. Each import step reports its result as a delimited text record, and GetResult parses
 * those records into rows for the result grid.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.IO;
using OPC.Utility;
using System.Text;
using OPC.Entity;

namespace OPC.ImportData
{
    public class Oil_MonthData_Import : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.Label strStatus;
        protected System.Web.UI.WebControls.Button BtDelFile;
        protected System.Web.UI.WebControls.Button UploadButton;
        protected System.Web.UI.WebControls.DataGrid DataGrid1;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.TextBox tbYearMon;
        protected System.Web.UI.WebControls.Label Label3;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.DropDownList DPListOrg;
        protected System.Web.UI.WebControls.Button btImport;
        protected System.Web.UI.WebControls.DataGrid DGResult;
        protected System.Web.UI.WebControls.Button BtYearImport;

        /// <summary>
        /// Refilled on every FillGrid call. A new page instance serves each request, so the file
        /// list that must outlive a postback is kept in the session instead.
        /// </summary>
        string[] subdirectoryEntries;
        string[] files;

        private void Page_Load(object sender, System.EventArgs e)
        {
            // 在此处放置用户代码以初始化页面
            if (!IsPostBack)
            {
                // Shown only on the first request. It defaults the import period to the current
                // year and month as six digits, and the user can edit it before importing.
                tbYearMon.Text = DateTime.Now.ToString("yyyyMM");
                BindOrganization();
                FillGrid("", 0);
            }
        }

        private void BindOrganization()
        {
            // Only organizations at level 10 are offered in the drop-down; org_name is displayed
            // and org_id is the posted value.
            string sql = "select org_id,org_name from  PC_ORGANIZATION where Org_LEVEL = 10";
            
            DPListOrg.DataSource = DBAccess.ExecuteDataTable(Config.EDMConnStr,CommandType.Text, sql, null );
             DPListOrg.DataTextField = "org_name";
            DPListOrg.DataValueField = "org_id";
            DPListOrg.DataBind();
        }

        ///<summary>
        /// 将选定的文件保存到接收数据的相应目录
        /// <summary>
        private bool SaveFiles()
        {

            //取得 FileCollection:
            HttpFileCollection uploadFiles = HttpContext.Current.Request.Files;

            StringBuilder sb = new StringBuilder();
            sb.Append("上传信息如下：<br>");
            try
            {
                // Walks every posted file, so one upload can carry several files. Inputs left
                // empty give an empty name and are skipped without a message.
                for (int iFiles = 0; iFiles < uploadFiles.Count; iFiles++)
                {
                    HttpPostedFile PostedFile = uploadFiles[iFiles];
                    string FileName = Path.GetFileName(PostedFile.FileName);
                    if (FileName != string.Empty)
                    {

                        string fileExt = Path.GetExtension(FileName);
                        // The extension test is exact and case-sensitive, so "a.dbf" and "A.DBF"
                        // pass but "a.Dbf" is reported as rejected.
                        if (fileExt == ".dbf" || fileExt == ".DBF")
                        {
                            sb.Append(FileName + " ：上传成功" + "<br>");
                            // Saves under the client's own file name, stripped of its directory by
                            // Path.GetFileName. Two uploads with the same name therefore land on
                            // the same path.
                            PostedFile.SaveAs(this.Server.MapPath("../UploadMonthData/") + FileName);
                        }
                        else
                            sb.Append(FileName + " ：上传失败(非DBF文件)" + "<br>");
                    }
                }
                // The label shows one line per file, written in the order the files were posted.
                // If saving throws, the loop stops, files already saved stay on disk, and the
                // label shows only the exception message.
                strStatus.Text = sb.ToString();
                return true;
            }
            catch (Exception Exc)
            {
                strStatus.Text = Exc.Message;
                return false;
            }

        }

        ///<summary>
        /// 数据列表绑定数据
        /// <summary>
        public void FillGrid(string category, int val)
        {

            // Builds the table the file grid binds to, with the columns Name, Size, CreationTime,
            // Type and FileIcon in that order. Type is "D" for a folder and "F" for a file, and
            // the delete handler reads that flag back from the grid.
            DataTable table = new System.Data.DataTable("datatable1");
            DataColumn column;
            DataRow row = table.NewRow();

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Name";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "Size";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.DateTime");
            column.ColumnName = "CreationTime";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Type";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "FileIcon";
            table.Columns.Add(column);


            subdirectoryEntries = Directory.GetDirectories(this.Server.MapPath("../UploadMonthData/"));
            foreach (string subdirectory in subdirectoryEntries)
            {
                row = table.NewRow();
                DirectoryInfo directoryInfo = new DirectoryInfo(subdirectory);
                row[0] = directoryInfo.Name;
                // Folders get a fixed size of 1000 instead of a measured one.
                row[1] = 1000;
                row[2] = directoryInfo.CreationTime;
                row[3] = "D";
                row[4] = "../images/folder.gif";
                table.Rows.Add(row);
            }

            string files_def = "";
            files = Directory.GetFiles(this.Server.MapPath("../UploadMonthData/"));
            foreach (string filename in files)
            {
                row = table.NewRow();
                FileInfo fileInfo = new FileInfo(filename);
                // The UNITCODE files are hidden from both the grid and the session list. The row
                // created above is simply not added for them.
                if (fileInfo.Name != "UNITCODE.DBF" && fileInfo.Name != "UNITCODE.MDX" && fileInfo.Name != "UNITCODE_BAK.DBF")
                {
                    row[0] = fileInfo.Name;
                    // Integer division by 1000, plus 1, so the size is never zero. For example,
                    // 2500 bytes gives 2 + 1 = 3, and an empty file gives 1.
                    row[1] = fileInfo.Length / 1000 + 1;
                    row[2] = fileInfo.CreationTime;
                    row[3] = "F";
                    row[4] = "../images/txt.gif";
                    table.Rows.Add(row);
                    files_def = files_def + "@" + fileInfo.Name;
                }
            }

            // Overwritten on every listing, so the import check sees the folder as it was at the
            // last grid refresh.
            Page.Session["sCurrentFileList"] = files_def;
            DataView dataView = new DataView(table);
            DataGrid1.DataSource = dataView;
            DataGrid1.DataBind();

        }



        #region Web 窗体设计器生成的代码
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            // InitializeComponent runs before the base OnInit, so the click and Load handlers are
            // attached before the page raises those events.
            base.OnInit(e);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.UploadButton.Click += new System.EventHandler(this.UploadButton_Click);
            this.BtDelFile.Click += new System.EventHandler(this.BtDelFile_Click);
            this.btImport.Click += new System.EventHandler(this.btImport_Click);
            this.Load += new System.EventHandler(this.Page_Load);

        }
        #endregion

        ///<summary>
        /// 将选定的文件保存到接收数据的相应目录，并绑定数据列表
        /// <summary>
        private void UploadButton_Click(object sender, System.EventArgs e)
        {
            // The bool result is not checked. SaveFiles has already written its outcome to
            // strStatus, and the grid is refreshed either way so newly saved files appear.
            SaveFiles();
            FillGrid("", 0);
        }

        ///<summary>
        ///删除选定文件
        /// </summary>
        /// 
        private void BtDelFile_Click(object sender, System.EventArgs e)
        {

            System.Web.UI.WebControls.CheckBox chk;
            StringBuilder sb = new StringBuilder();
            sb.Append("删除信息如下：<br>");
            try
            {
                foreach (System.Web.UI.WebControls.DataGridItem oItemTemp in DataGrid1.Items)
                {
                    // Each grid row is expected to hold a CheckBox with ID "chk". Its cast would
                    // throw for a row without one, and the catch below would then replace the
                    // whole report with a single failure message.
                    chk = (System.Web.UI.WebControls.CheckBox)oItemTemp.FindControl("chk");
                    if (chk.Checked)
                    {
                        // Cell 2 of the grid holds the entry name and cell 1 holds the "F"/"D"
                        // type flag.
                        string targetPath = GetUploadEntryPath(oItemTemp.Cells[2].Text);
                        // Names that do not resolve inside the upload folder are reported as
                        // failures and skipped. Nothing is deleted for them.
                        if (targetPath == null)
                        {
                            sb.Append(oItemTemp.Cells[2].Text + " ：删除失败" + "<br>");
                            continue;
                        }
                        if (oItemTemp.Cells[1].Text.Equals("F"))
                        {
                            System.IO.File.Delete(targetPath);
                            sb.Append(oItemTemp.Cells[2].Text + " ：删除成功" + "<br>");
                        }
                        else
                        {
                            // Folders are deleted recursively, with everything inside them.
                            System.IO.Directory.Delete(targetPath, true);
                            sb.Append(oItemTemp.Cells[2].Text + " ：删除成功" + "<br>");
                        }
                    }
                }
                // The grid and the session file list are refreshed only when the whole loop
                // finishes. An exception part-way through leaves the grid showing entries that may
                // already be gone.
                FillGrid("", 0);
                strStatus.Text = sb.ToString();
            }
            catch
            {
                strStatus.Text = " 删除失败";
            }
        }

        private string GetUploadEntryPath(string name)
        {
            // Converts a grid entry name into an absolute path and returns null unless that path
            // lies strictly inside the upload folder.
            string baseDir = Path.GetFullPath(this.Server.MapPath("../UploadMonthData/"));
            // The trailing separator keeps a sibling folder whose name only begins with the same
            // text from passing the prefix test below.
            if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                baseDir += Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(Path.Combine(baseDir, name));
            // Path.GetFullPath has already resolved any ".." parts. A name such as "..\x.dbf"
            // therefore resolves outside the folder and fails the prefix test. An empty name or
            // "." resolves to the folder itself and fails the length test.
            if (!fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase) || fullPath.Length <= baseDir.Length)
                return null;
            return fullPath;
        }

        /// <summary>
        /// 检测要导入的月数据文件是否齐全
        /// </summary>
        private string ValidateData()
        {
            // Lists the required files missing from the last directory listing as numbered lines.
            // An empty result means every required file is present.
            string sfile = "";
            string sresult = "";
            if (this.Page.Session["sCurrentFileList"] != null)
            {
                sfile = Session["sCurrentFileList"].ToString();
            }
            // Lower-casing makes the match case-insensitive. The added trailing "@" closes off the
            // last name, so each name sits between two "@" signs. "@dbb04.dbf@" then cannot match
            // inside "@dbb041.dbf@". If no listing exists yet, the list becomes just "@" and every
            // file is reported missing.
            sfile = sfile.ToLower() + "@";
            // iNo increases once for each missing file, so the lines are numbered 1, 2, 3 with no
            // gaps.
            int iNo = 1;

            if (sfile.IndexOf("@dbb041.dbf@") < 0)
            {
                sresult = sresult + iNo.ToString() + ".新井月数据[dbb041.dbf]" + "\n";
                iNo += 1;
            }
            if (sfile.IndexOf("@dbb04.dbf@") < 0)
            {
                sresult = sresult + iNo.ToString() + ".新投转注井月数据[dbb04.dbf]" + "\n";
                iNo += 1;
            }
            if (sfile.IndexOf("@dbb042.dbf@") < 0)
            {
                sresult = sresult + iNo.ToString() + ".采出井措施增产月数据[dbb042.dbf]" + "\n";
                iNo += 1;
            }
            if (sfile.IndexOf("@dbb043.dbf@") < 0)
            {
                sresult = sresult + iNo.ToString() + ".上传注入井措施增注月数据[dbb043.dbf]" + "\n";
                iNo += 1;
            }
            if (sfile.IndexOf("@dbb012.dbf@") < 0)
            {
                sresult = sresult + iNo.ToString() + ".自喷井、抽油机、电泵、螺杆泵、提捞井月数据[dbb012.dbf]" + "\n";
                iNo += 1;
            }
            // The dbb01/dbb011/dbb012 group is built as one entry. The numbered label is added
            // only when dbb01 is missing, and each further missing file in the group adds its name
            // in brackets.
            string sresult1 = "";
            if (sfile.IndexOf("@dbb01.dbf@") < 0)
            {
                sresult1 = sresult1 + iNo.ToString() + ".综合开发月数据[dbb01.dbf]";
            }
            if (sfile.IndexOf("@dbb011.dbf@") < 0)
            {
                if (sresult1 != "")
                { sresult1 += "[dbb011.dbf]" + "\n"; }
                else
                { sresult1 += "综合开发月数据[dbb011.dbf]"; }

            }
            if (sfile.IndexOf("@dbb012.dbf@") < 0)
            {
                if (sresult1 != "")
                { sresult1 += "[dbb012.dbf]" + "\n"; }
                else
                { sresult1 += "综合开发月数据[dbb012.dbf]"; }

            }

            return sresult + sresult1;
        }

        /// <summary>
        /// 数据导入
        /// </summary>
        private void btImport_Click(object sender, System.EventArgs e)
        {
            //验证
            string verifyResult = ValidateData();
            // Nothing is imported unless ValidateData returns an empty string. The user sees the
            // list of missing files instead.
            if (verifyResult != "")
            {
                MessageBox.Show("请上传下面数据文件：\n" + verifyResult);
                return;
            }

            // Points the Jet OLE DB provider, with the dBASE extended property, at the upload
            // folder. In this mode each .dbf file in the folder is read as a table.
            UpLoadMonthData.fromConnString = "Provider=Microsoft.Jet.OLEDB.4.0;"
                + "Extended Properties=dBASE 5.0;" + "Data Source=" + Server.MapPath("../UploadMonthData/");

            //判断该单位是否有单位编码，没有则进行赋值；有则不进行操作

            UpLoadMonthData.InitialUnitCode();


            string strMessage = "";
            string successMessage = "";

            //导入新井月数据
            try
            {
                // Every import step has its own try/catch, so a failure in one is recorded and the
                // remaining steps still run. Each step gets the same trimmed year-month text.
                strMessage = UpLoadMonthData.Upload_NEW_WELL(tbYearMon.Text.Trim());
                // Each result is a record of the form "name@status@count@0&". "&" separates
                // records and "@" separates fields, and GetResult splits on both. The step's
                // returned string goes into the third field.
                successMessage = successMessage + "新井月数据传输@成功@" + strMessage + "@0&";
            }
            catch
            {
                // A failed step records a red "failed" status and a count of 0.
                successMessage = successMessage + "新井月数据传输@<font color='red'>失败</font>@0@0&";
            }

            //导入新投转注井月数据
            try
            {
                strMessage = UpLoadMonthData.Upload_NEWCONV_INJ_WELL_MON(tbYearMon.Text.Trim());
                successMessage = successMessage + "新投转注井月数据@成功@" + strMessage + "@0&";
            }
            catch
            {
                // This record ends with "& ". The trailing space becomes a separate blank piece,
                // which GetResult trims and skips.
                successMessage = successMessage + "新投转注井月数据@<font color='red'>失败</font>@0@0& ";
            }

            //导入采出井措施增产月数据
            try
            {
                strMessage = UpLoadMonthData.Upload_PRO_ENHANCE_MON(tbYearMon.Text.Trim());
                successMessage = successMessage + "采出井措施增产月数据@成功@" + strMessage + "@0&";
            }
            catch
            {
                successMessage = successMessage + "采出井措施增产月数据@<font color='red'>失败</font>@0@0&";
            }

            //导入注入井措施增注月数据
            try
            {
                strMessage = UpLoadMonthData.Upload_INJ_ENHANCE_MON(tbYearMon.Text.Trim());
                successMessage = successMessage + "注入井措施增注月数据@成功@" + strMessage + "@0&";
            }
            catch
            {
                successMessage = successMessage + "注入井措施增注月数据@<font color='red'>失败</font>@0@0&";
            }

            //导入自喷井月数据
            try
            {
                strMessage = UpLoadMonthData.Upload_NATURAL_METHOD_MON(tbYearMon.Text.Trim());
                successMessage = successMessage + "不同采油方式(自喷)月数据@成功@" + strMessage + "@0&";
            }
            catch
            {
                successMessage = successMessage + "不同采油方式(自喷)月数据@<font color='red'>失败</font>@0@0&";
            }

            //导入抽油机月数据
            try
            {
                strMessage = UpLoadMonthData.Upload_PUMPING_UNIT_METHOD_MON(tbYearMon.Text.Trim());
                successMessage = successMessage + "不同采油方式(抽油机)月数据@成功@" + strMessage + "@0&";
            }
            catch
            {
                successMessage = successMessage + "不同采油方式(抽油机)月数据@<font color='red'>失败</font>@0@0&";
            }

            //导入电泵月数据
            try
            {
                strMessage = UpLoadMonthData.Upload_ELECTRIC_PUMP_METHOD_MON(tbYearMon.Text.Trim());
                successMessage = successMessage + "不同采油方式(电泵)月数据@成功@" + strMessage + "@0&";
            }
            catch
            {
                successMessage = successMessage + "不同采油方式(电泵)月数据@<font color='red'>失败</font>@0@0&";
            }

            //导入螺杆泵月数据
            try
            {
                strMessage = UpLoadMonthData.Upload_SCREW_PUMP_METHOD_MON(tbYearMon.Text.Trim());
                successMessage = successMessage + "不同采油方式(螺杆泵)月数据@成功@" + strMessage + "@0&";
            }
            catch
            {
                successMessage = successMessage + "不同采油方式(螺杆泵)月数据@<font color='red'>失败</font>@0@0&";
            }

            //导入提捞井月数据
            try
            {
                strMessage = UpLoadMonthData.Upload_BAIL_DOWN_METHOD_MON(tbYearMon.Text.Trim());
                successMessage = successMessage + "不同采油方式(提捞井)月数据@成功@" + strMessage + "@0&";
            }
            catch
            {
                successMessage = successMessage + "不同采油方式(提捞井)月数据@<font color='red'>失败</font>@0@0&";
            }

            //导入综合开发月数据月数据
            try
            {
                strMessage = UpLoadMonthData.Upload_PRODUCTION_MONTHLY(tbYearMon.Text.Trim());
                successMessage = successMessage + "综合开发月数据月数据@成功@" + strMessage + "@0&";
            }
            catch
            {
                successMessage = successMessage + "综合开发月数据月数据@<font color='red'>失败</font>@0@0&";
            }


            // The result grid gets one row per import step, in the order the steps ran.
            DGResult.DataSource = GetResult(successMessage);
            DGResult.DataBind();


        }

        /// <summary>
        /// 读取验证结果
        /// </summary>
        private ArrayList GetResult(string exceptionStrs)
        {
            // Parses the "&"/"@" result string into VerifyResult objects.
            ArrayList alResult = new ArrayList();
            VerifyResult verifyResult=null;

            // The final "&" leaves an empty last piece, which the Trim check below drops.
            string[] strArr = exceptionStrs.Split(new char[]{'&'});
            try
            {
                foreach (string sInfo in strArr)
                {
                    if (sInfo.Trim() != "")
                    {
                        string[] strInfo = sInfo.Split(new char[] { '@' });
                        string sTableName = "";
                        string sStatus = "";
                        string sImportRows = "";
                        string sRemousRows = "";
                        // Each record needs at least four "@" fields. With fewer, the index
                        // throws, the catch returns the rows parsed so far, and every later record
                        // is dropped.
                        sTableName = strInfo[0].ToString();
                        sStatus = strInfo[1].ToString();
                        sImportRows = strInfo[2].ToString();
                        sRemousRows = strInfo[3].ToString();

                        // The constructor takes status first, then name, then count and the fourth
                        // field. This differs from the order of fields in the record.
                        verifyResult = new VerifyResult(sStatus, sTableName, sImportRows, sRemousRows);

                        alResult.Add(verifyResult); 
                    }

                }
                return alResult;
            }
            catch
            {

                return alResult;
            }
        }
    
    }
}
