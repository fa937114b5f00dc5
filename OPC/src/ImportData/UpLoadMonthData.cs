/*
 * Copies one month of block-level oil field figures from dBASE tables, read through the Jet OLE DB
 * provider, into tables of the main database. InitialUnitCode first restores UNITCODE.DBF from its
 * template and fills it with project codes tagged '2' and group unit codes tagged '3' from the
 * main database. Every Upload_* method then joins its DBF table to that file on the trimmed block
 * name, keeps the rows whose trimmed month text equals year_mon, and returns how many rows it
 * found. Six of the ten Upload_* methods first clear earlier rows stamped DBF_INPUT_USER through
 * the private DeleteOilMonthData, and all ten insert through an OleDbDataAdapter whose positional
 * parameters read the copied rows by column name. The shared state is the pair of static
 * connection strings and the UNITCODE.DBF file on disk, so InitialUnitCode has to run before the
 * imports, and the flowing-well import has to run before the other four imports that write
 * PC_PRO_METHOD_MON.
 */
#region
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections.Generic;
using OPC.Entity;
using OPC.Utility;
#endregion
namespace OPC.ImportData
{
    /// <summary>
    /// 仅仅处理了快速录入的以DBF方式导入月度数据
    /// </summary>
    public class UpLoadMonthData
    {
        /// <summary>
        /// All members are static. The constructor exists only so the type can be created.
        /// </summary>
        public UpLoadMonthData()
        {

        }

        #region
        /// <summary>
        /// 连接主数据库字符串
        /// </summary>
        public static string toConnString = Config.MainEDMConnStr;
        /// <summary>
        /// 连接导入的DBF文件
        /// </summary>
        public static string fromConnString = "Provider=Microsoft.Jet.OLEDB.4.0;Extended Properties=dBASE 5.0;Data Source=D:\\tws\\twsource\\wwwroot\\AppNet\\OPCNEW\\UploadMonthData;";
                       
        #endregion

        /// <summary>
        /// 删除单位编码文件
        /// </summary>
        private static void DeleUnitCode()
        {
            // UNITCODE.DBF is rebuilt from UNITCODE_BAK.DBF on every run, so the code table holds
            // only the rows added afterwards by InitialUnitCode.
            string dbfFilePathAllWell = System.Web.HttpContext.Current.Server.MapPath("../UploadMonthData/") + "UNITCODE.DBF";
            // Both paths come from Server.MapPath on the current request, so these lines need
            // HttpContext.Current; it is null outside a request, and the call would then throw.
            // The folder they resolve to has to be the one named by Data Source in fromConnString,
            // because InitialUnitCode and every Upload_* method reach UNITCODE through that
            // connection string, not through these paths.
            string dbfFilePathBack = System.Web.HttpContext.Current.Server.MapPath("../UploadMonthData/") + "UNITCODE_BAK.DBF";
            // File.Copy without an overwrite flag throws if the target exists, so the old file has
            // to be deleted first. If the backup file is missing, the copy throws after the old
            // file is already gone.
            System.IO.File.Delete(dbfFilePathAllWell);
            System.IO.File.Copy(dbfFilePathBack, dbfFilePathAllWell);
        }

        /// <summary>
        /// 导入配置区，将单位编码添加进去
        /// </summary>
        public static void InitialUnitCode()
        {
            // The template must be restored before the insert below. Otherwise the new codes would
            // be added on top of the previous run's rows.
            DeleUnitCode();

            // sourceData receives the codes read from the main database. destData, filled later
            // from UNITCODE.DBF, is the table whose new rows the second adapter writes back. The
            // two are kept apart because each is bound to a different connection and provider.
            DataTable sourceData = new DataTable();
            DataTable destData = new DataTable();

            OleDbConnection dbConnection = new OleDbConnection();
            // toConnString is a static field set from Config.MainEDMConnStr when the class is
            // first initialised. A later change to that setting is not seen here unless the field
            // itself is reassigned.
            dbConnection.ConnectionString = toConnString;
            OleDbCommand command = new OleDbCommand();
            command.CommandType = CommandType.Text;
            // The command is only attached to the connection here and is never opened by hand; the
            // adapter opens it during Fill.
            command.Connection = dbConnection;
            // Projects are tagged type '2' and group units type '3'. These tags become ENTITY_TYPE
            // in every Upload_* method, because each one joins its DBF table to UNITCODE.
            command.CommandText = "select s.Project_Id as Unit_ID, s.Project_Code as Unit_Code,'2' as Unit_Type From CD_Project_Source s,Pc_Project_Assoc a Where s.project_id = a.project_id and Project_Code is not null " +
                                    " Union " +
                                    " select Group_Unit_Id,Group_Unit_Code AS UNIT_CODE,'3' " +
                                    " From Pc_Group_Unit_Source " +
                                    " Where Group_Unit_Code is not null " +
                                    " Order by Unit_Code ";
            // In the query above, Union drops duplicate rows, so a code returned twice with the
            // same id and tag reaches UNITCODE once. A project and a group unit that share a code
            // stay as two rows, because their tags differ. Projects without a Pc_Project_Assoc row
            // are left out by the join, and both branches filter out null codes, so UNITCODE never
            // receives a null code from this query.
            OleDbDataAdapter dataAdapter = new OleDbDataAdapter();
            dataAdapter.SelectCommand = command;
            // Fill opens and closes the connection itself when it is closed, so no explicit Open
            // is needed here.
            dataAdapter.Fill(sourceData);

            // Close finds the connection already closed by the adapter and does nothing. Dispose
            // then releases the connection object, which is not used again.
            dbConnection.Close();
            dbConnection.Dispose();
        

            // This second connection points at the DBF folder. With the dBASE driver the folder
            // acts as the database and each .DBF file in it acts as a table, so the file restored
            // by DeleUnitCode is what the select and the insert below see.
            OleDbConnection dbC = new OleDbConnection();
            dbC.ConnectionString = fromConnString;
            OleDbCommand selectCommand = new OleDbCommand();
            selectCommand.Connection = dbC;
            // With the Jet dBASE provider, UNITCODE names the file UNITCODE.DBF in the folder
            // given by fromConnString.
            selectCommand.CommandText = "SELECT Unit_ID,Unit_Code,Unit_Type FROM UNITCODE ";

            // The insert targets the same UNITCODE table that the select reads. The adapter runs
            // it once for each row added to destData, so each code read from the main database
            // becomes one row in the file.
            OleDbCommand insertCommand = new OleDbCommand();
            insertCommand.CommandText = "INSERT INTO UNITCODE(Unit_ID,Unit_Code,Unit_Type) VALUES (?,?,?)";
            insertCommand.Connection = dbC;
            // OLE DB binds '?' placeholders by position. The parameter order must match the INSERT
            // column list, and SourceColumn picks the DataRow column for each one.
            insertCommand.Parameters.Add(new OleDbParameter("Unit_ID", OleDbType.VarChar, 10, "Unit_ID"));
            // Unit_Code gets 50 characters. It holds the text that each Upload_* query compares
            // with the block name of its DBF rows, and only the DBF side of that comparison is
            // trimmed.
            insertCommand.Parameters.Add(new OleDbParameter("Unit_Code", OleDbType.VarChar, 50, "Unit_Code"));
            // One character is enough for Unit_Type, because the source query only yields the tags
            // '2' and '3'. The Upload_* methods pass this value on unchanged as ENTITY_TYPE, whose
            // parameter is also one character wide.
            insertCommand.Parameters.Add(new OleDbParameter("Unit_Type", OleDbType.VarChar, 1, "Unit_Type"));

            // A fresh adapter replaces the one used for the main database. Its select reads the
            // DBF table and its insert writes back to that table over the same connection dbC.
            dataAdapter = new OleDbDataAdapter();
            dataAdapter.SelectCommand = selectCommand;
            dataAdapter.InsertCommand = insertCommand;
            try
            {
                // Filling from the freshly restored template mainly supplies the column schema
                // that NewRow needs below.
                dataAdapter.Fill(destData);
            }
            catch (Exception)
            {
            }

            // Columns are copied by ordinal. The source select must list its columns in the same
            // order as the destination table: Unit_ID, Unit_Code, Unit_Type.
            foreach (DataRow r in sourceData.Rows)
            {
                // NewRow gives a detached row shaped by destData's columns. It only becomes part
                // of the table, and visible to Update, once Rows.Add runs.
                DataRow r1 = destData.NewRow();
                for (int i = 0; i < sourceData.Columns.Count; i++)
                {
                    // Values move by position: column 0 of the main-database row goes to column 0
                    // of the DBF row, and so on. Assigning into a DataRow converts the value to
                    // the destination column's type and throws if it cannot. Such a failure stops
                    // the loop before Update has run, so nothing reaches the file.
                    r1[i] = r[i];
                }
                // Rows added here have RowState Added, which is the state the adapter turns into
                // INSERT statements. Rows that Fill loaded from the template are marked Unchanged
                // and are not written again.
                destData.Rows.Add(r1);
            }
            
            // Update sends one INSERT for each row in the Added state, which means every row
            // copied above.
            dataAdapter.Update(destData);
            // Update opens and closes dbC by itself, so this Close finds it closed, and Dispose
            // releases it. Update stops at the first row whose insert fails and throws to the
            // caller; rows inserted before that row stay in the file, because no transaction
            // encloses them.
            dbC.Close();
            dbC.Dispose();
        }


        #region
        /// <summary>
        /// Removes every PC_NEW_WELL_PROD_MON row for the month whose entity belongs to org_id,
        /// whether it is a group unit or a project. This is unlike the private overload, which
        /// removes only rows that came from a DBF import.
        /// </summary>
        public static bool DeleteOilMonthData(string year_mon, string org_id)
        {
            // The subquery builds one list of (org_id, entity id, type) from two sources: every
            // group unit, tagged '3', and every project that has an association row, tagged '2',
            // with org_id taken from pc_project_assoc. The outer filter keeps the entries of the
            // given organisation, and only their ids go into the IN list, so the type column plays
            // no part in the match. The two '?' markers bind in text order, year_mon first and
            // then org_id.
            string command = "delete from PC_NEW_WELL_PROD_MON where year_mon = ? and entity_id in (select distinct entity_id from "
                +" (  (select org_id,group_unit_id entity_id,'3' as entity_type from pc_group_unit_source)  union "
                +"  (select p.org_id,s.project_id,'2' as entity_type  from cd_project_source s,pc_project_assoc p  where s.project_id=p.project_id) ) o "
                +" where o.org_id = ?) ";
            // A null argument is replaced before binding, so the provider always receives a string
            // value.
            OleDbParameter[] parameters = new OleDbParameter[] {
                new OleDbParameter("year_mon", year_mon ?? ""),
                new OleDbParameter("org_id", org_id ?? "")
            };
            // The using block disposes the connection on every exit path, including the return
            // inside the try and the rethrow from the catch.
            using (OleDbConnection conn = new OleDbConnection(toConnString))
            {
                // BeginTransaction needs an open connection, so this method opens it by hand
                // instead of leaving that to an adapter.
                conn.Open();
                // Runs in its own transaction. On failure it rolls back and rethrows, so the
                // caller sees the error and no rows are left half-deleted.
                using (OleDbTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        // The statement runs through DBAccess with the transaction and the two
                        // parameters. Whatever the call returns is discarded.
                        DBAccess.ExecuteNonQuery(trans, CommandType.Text, command, parameters);
                        // true therefore means the delete committed, not that any row was removed.
                        // A month with no matching rows also returns true.
                        trans.Commit();
                        return true;
                    }
                    catch
                    {
                        trans.Rollback();
                        // throw; without an argument passes the original exception and its stack
                        // trace on to the caller.
                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// Deletes the earlier DBF-imported rows of tableName for the entities in fromData and the
        /// month year_mon, so that a re-import replaces those rows instead of duplicating them.
        /// </summary>
        private static bool DeleteOilMonthData(string year_mon,DataTable fromData,string tableName)
        {
            // wellIds holds no ids. It collects only '?' markers, one per source row, while the
            // ids themselves go into parameters in the same order.
            string command = "";
            string wellIds = "";
            List<OleDbParameter> parameters = new List<OleDbParameter>();
            // A null or empty fromData leaves wellIds empty, and the method returns false without
            // touching the database.
            if (fromData != null && fromData.Rows.Count > 0)
            {
                // Every source row adds one marker, even when an entity repeats. In the
                // stimulation imports one block can bring several rows, so three rows for the same
                // entity give ?,?,? with the same id three times. The IN list then matches the
                // same rows, and only the parameter count grows.
                foreach (DataRow dr in fromData.Rows)
                {
                    // DBNull.ToString() returns an empty string, so a row without ENTITY_ID adds
                    // an empty-string parameter instead of throwing.
                    string entityId = dr["ENTITY_ID"].ToString();
                    string yearMon = dr["YEAR_MON"].ToString();
                    // One placeholder is added for each source row, and each parameter gets a
                    // unique name. For example, three rows build ",?,?,?", which is trimmed to
                    // "?,?,?".
                    wellIds = wellIds + ",?";
                    // parameters.Count is read before the Add, so the names run ENTITY_ID0,
                    // ENTITY_ID1, ENTITY_ID2 and so on. OLE DB still binds them by position, not
                    // by name.
                    parameters.Add(new OleDbParameter("ENTITY_ID" + parameters.Count, entityId));
                }
            }
            // A single row yields ",?", whose length of 2 passes this test. Zero rows leave the
            // string empty, with length 0, and take the early return.
            if (wellIds.Length > 1)
            {
                // Drops the leading comma.
                wellIds = wellIds.Substring(1);
            }
            else
            {
                return false;
            }
            // Only rows with CREATE_USER_ID 'DBF_INPUT_USER' are removed, so rows entered by other
            // users for the same entity and month stay. tableName is concatenated into the SQL, so
            // it must be one of the fixed table names passed by this class.
            command = "Delete " + tableName + "  WHERE ENTITY_ID in (" + wellIds + ") AND Year_Mon = ? AND CREATE_USER_ID ='DBF_INPUT_USER'";
            // YEAR_MON is added last because its '?' comes after the IN list in the command text.
            parameters.Add(new OleDbParameter("YEAR_MON", year_mon.Trim()));
            // The table name reaches the SQL as text. The six callers pass PC_NEW_WELL_PROD_MON,
            // PC_FIELD_NEWCONV_INJ_WELL_MON, PC_STIM_PRO_ENHANCE_MON, PC_STIM_INJ_ENHANCE_MON,
            // PC_PRO_METHOD_MON and PC_PRODUCTION_MONTHLY.
            using (OleDbConnection conn = new OleDbConnection(toConnString))
            {
                conn.Open();
                using (OleDbTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        // The list becomes an array in the order it was built: all ENTITY_ID
                        // values first, then YEAR_MON, which matches the order of the '?' markers
                        // in the statement. For example, two source rows give ENTITY_ID in (?,?)
                        // AND Year_Mon = ? with three parameters.
                        DBAccess.ExecuteNonQuery(trans, CommandType.Text, command, parameters.ToArray());
                        trans.Commit();
                        return true;
                    }
                    catch
                    {
                        // Rollback sits inside the catch, so if Rollback itself throws, that
                        // exception leaves the method and false is not returned.
                        trans.Rollback();
                        // A failed delete is rolled back and reported only as false. The calling
                        // Upload_* methods ignore the result and go on inserting.
                        return false;
                    }
                }
            }
        }
        #endregion
        #region 单井新井
        /// <summary>
        /// Imports new-well figures from dbb041 for year_mon into PC_NEW_WELL_PROD_MON. Returns the
        /// number of source rows as a string.
        /// </summary>
        public static string Upload_NEW_WELL(string year_mon)
        {
            // sourceData holds the joined DBF rows, already renamed to destination column names.
            // destData starts empty, and the destination select shapes it before the rows are
            // copied in.
            DataTable sourceData = new DataTable();
            DataTable destData = new DataTable();

            OleDbConnection dbConnection = new OleDbConnection();
            // The read side uses fromConnString, so dbb041 and unitcode are both files in the same
            // DBF folder.
            dbConnection.ConnectionString = fromConnString;
            OleDbCommand command = new OleDbCommand();
            command.CommandType = CommandType.Text;
            command.Connection = dbConnection;
            // START_PROD_year is the import run's own year and month taken from now, not the data
            // month. A null new/old-well mark is stored as 0.
            command.CommandText = "select unit_id as ENTITY_ID, UNIT_TYPE as ENTITY_TYPE,  '000' as DRIVING_TYPE_CODE,  '0' as START_PROD_STITUM," +
                                  " format(now,'YYYYMM') as START_PROD_year,  trim(时间) as YEAR_MON,  iif(新老井标志 IS NULL,0,新老井标志) as NEW_PORJECT_MARK," +
                                  "  新井投产井 as TOTAL_NEW_WELL_NUM,  新井开井数 as NEW_WELL_OPEN_NUM,  新井月产油 as NEW_WELL_VERI_OIL_PROD_MON,  " +
                                  "Round(新井月产液-新井月产油,3) as NEW_WELL_VERI_WATER_PROD_MON,  新井年产油 as NEW_WELL_VERI_OIL_PROD_YEAR,  " +
                                  "Round(新井年产液-新井年产油,3) as NEW_WELL_VERI_WATER_PROD_YEAR,  新综合含水 as NEW_WELL_COMP_WATER_CONT,  " +
                                  "now as create_date,  'DBF_INPUT_USER' as create_user_id  from dbb041 a, unitcode b where trim(a.区块名) = b.unit_code " +
                                  "and trim(a.时间) = ?";
            // The DBF month is trimmed before comparing, but year_mon is compared as passed. It
            // has to match the trimmed 时间 text exactly.
            command.Parameters.Add(new OleDbParameter("YEAR_MON", year_mon ?? ""));
            // In the select above, each water figure is derived as liquid minus oil, rounded to
            // three places; a month liquid of 120.5 and an oil figure of 80.25 give 40.25.
            // unitcode is joined with an inner join, so DBF rows whose trimmed block name has no
            // code in UNITCODE are dropped before they are counted or imported.
            OleDbDataAdapter dataAdapter = new OleDbDataAdapter();
            dataAdapter.SelectCommand = command;
            // Fill opens the DBF connection, reads every matching row and closes it again, so the
            // Close below finds it already closed.
            dataAdapter.Fill(sourceData);
            dbConnection.Close();
            dbConnection.Dispose();

            // The old imported rows are deleted before the insert, so running the same month again
            // replaces them.
            DeleteOilMonthData(year_mon, sourceData, "PC_NEW_WELL_PROD_MON");
            string sumCount = "0";
            // The count is the number of matched source rows, taken before any insert is
            // attempted.
            sumCount = sourceData.Rows.Count.ToString();         
            // The write side uses the main database. This connection is shared by the schema
            // select and the insert command, and the adapter opens and closes it around each call.
            OleDbConnection dbC = new OleDbConnection();
            dbC.ConnectionString = toConnString;
            OleDbCommand selectCommand = new OleDbCommand();
            selectCommand.Connection = dbC;
            // The condition 0 > 1 returns no rows. Fill uses it only to obtain the destination
            // schema, so NewRow has matching columns.
            selectCommand.CommandText = "SELECT ENTITY_ID, ENTITY_TYPE, DRIVING_TYPE_CODE, START_PROD_STITUM, START_PROD_YEAR, YEAR_MON, NEW_PORJECT_MARK, TOTAL_NEW_WELL_NUM, NEW_WELL_OPEN_NUM, NEW_WELL_VERI_OIL_PROD_MON, NEW_WELL_VERI_WATER_PROD_MON, NEW_WELL_VERI_OIL_PROD_YEAR, NEW_WELL_VERI_WATER_PROD_YEAR, NEW_WELL_COMP_WATER_CONT, CREATE_DATE, CREATE_USER_ID FROM PC_NEW_WELL_PROD_MON WHERE 0 > 1";

            OleDbCommand insertCommand = new OleDbCommand();
            // Sixteen '?' markers match the sixteen parameters added below, in the same order. A
            // column added to the INSERT needs its parameter added at the same position, or every
            // later value shifts by one column.
            insertCommand.CommandText = "INSERT INTO PC_NEW_WELL_PROD_MON (ENTITY_ID, ENTITY_TYPE, DRIVING_TYPE_CODE, START_PROD_STITUM, START_PROD_YEAR, YEAR_MON, NEW_PORJECT_MARK, TOTAL_NEW_WELL_NUM, NEW_WELL_OPEN_NUM, NEW_WELL_VERI_OIL_PROD_MON, NEW_WELL_VERI_WATER_PROD_MON, NEW_WELL_VERI_OIL_PROD_YEAR, NEW_WELL_VERI_WATER_PROD_YEAR, NEW_WELL_COMP_WATER_CONT, CREATE_DATE, CREATE_USER_ID) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            insertCommand.Connection = dbC;
            // ENTITY_ID comes from UNITCODE.Unit_ID, which was also written with a width of ten
            // characters.
            insertCommand.Parameters.Add(new OleDbParameter("ENTITY_ID", OleDbType.VarChar, 10, "ENTITY_ID"));
            insertCommand.Parameters.Add(new OleDbParameter("ENTITY_TYPE", OleDbType.VarChar, 1, "ENTITY_TYPE"));
            // DRIVING_TYPE_CODE and START_PROD_STITUM are constants in the select, '000' and '0',
            // so every imported row carries the same two values.
            insertCommand.Parameters.Add(new OleDbParameter("DRIVING_TYPE_CODE", OleDbType.VarChar, 16, "DRIVING_TYPE_CODE"));
            insertCommand.Parameters.Add(new OleDbParameter("START_PROD_STITUM", OleDbType.VarChar, 16, "START_PROD_STITUM"));
            // START_PROD_YEAR receives the six-character text produced by format(now,'YYYYMM') on
            // the DBF side, which fits in the twelve-character slot.
            insertCommand.Parameters.Add(new OleDbParameter("START_PROD_YEAR", OleDbType.VarChar, 12, "START_PROD_YEAR"));
            insertCommand.Parameters.Add(new OleDbParameter("YEAR_MON", OleDbType.VarChar, 12, "YEAR_MON"));
            // The mark is bound as text, although the select can supply the number 0 for a null
            // mark. The value sent is whatever destData's column holds after the copy loop
            // converted it.
            insertCommand.Parameters.Add(new OleDbParameter("NEW_PORJECT_MARK", OleDbType.VarChar, 16, "NEW_PORJECT_MARK"));
            // Precision and scale follow the destination column. For example, 7,0 holds whole
            // numbers up to 9,999,999, and 9,4 holds up to 99,999.9999.
            insertCommand.Parameters.Add(new OleDbParameter("TOTAL_NEW_WELL_NUM", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 0, "TOTAL_NEW_WELL_NUM", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("NEW_WELL_OPEN_NUM", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 0, "NEW_WELL_OPEN_NUM", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("NEW_WELL_VERI_OIL_PROD_MON", OleDbType.Decimal, 0, ParameterDirection.Input, false, 7, 0, "NEW_WELL_VERI_OIL_PROD_MON", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("NEW_WELL_VERI_WATER_PROD_MON", OleDbType.Decimal, 0, ParameterDirection.Input, false, 7, 0, "NEW_WELL_VERI_WATER_PROD_MON", DataRowVersion.Current, null));
            // Yearly oil and water get scale 4, while the monthly figures above get scale 0. The
            // monthly water difference, rounded to three places in the select, is therefore bound
            // with a declared scale of 0.
            insertCommand.Parameters.Add(new OleDbParameter("NEW_WELL_VERI_OIL_PROD_YEAR", OleDbType.Decimal, 0, ParameterDirection.Input, false, 9, 4, "NEW_WELL_VERI_OIL_PROD_YEAR", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("NEW_WELL_VERI_WATER_PROD_YEAR", OleDbType.Decimal, 0, ParameterDirection.Input, false, 9, 4, "NEW_WELL_VERI_WATER_PROD_YEAR", DataRowVersion.Current, null));
            // Precision 5 with scale 2 allows water cut values up to 999.99.
            insertCommand.Parameters.Add(new OleDbParameter("NEW_WELL_COMP_WATER_CONT", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 2, "NEW_WELL_COMP_WATER_CONT", DataRowVersion.Current, null));
            // CREATE_DATE is the now value evaluated by the Jet query. Rows therefore carry the
            // clock of the machine running this code at read time, not the database server's
            // clock.
            insertCommand.Parameters.Add(new OleDbParameter("CREATE_DATE", OleDbType.DBTimeStamp, 0, "CREATE_DATE"));
            // DBF_INPUT_USER, set as a constant in the select, is the marker the private
            // DeleteOilMonthData looks for. A different value here would make a later import of
            // the same month add rows instead of replacing them.
            insertCommand.Parameters.Add(new OleDbParameter("CREATE_USER_ID", OleDbType.VarChar, 30, "CREATE_USER_ID"));

            // The new adapter pairs the schema-only select with the insert. It has no link to the
            // DBF connection used earlier.
            dataAdapter = new OleDbDataAdapter();
            dataAdapter.SelectCommand = selectCommand;
            dataAdapter.InsertCommand = insertCommand;
            // Filling from the empty select gives destData the destination columns and types but
            // no rows, so every row added after this is new.
            dataAdapter.Fill(destData);
            foreach (DataRow r in sourceData.Rows)
            {
                DataRow r1 = destData.NewRow();
                // Copied by ordinal, so the source select must list columns in the same order as
                // this method's destination select.
                for (int i = 0; i < sourceData.Columns.Count; i++)
                {
                    // Only positions matter in this copy, so the spelling of the select aliases
                    // does not need to match. The parameters, however, find their values through
                    // SourceColumn, which has to name one of destData's columns.
                    r1[i] = r[i];
                }
                // Each Rows.Add marks the row as Added. With sixteen source columns and a matching
                // destination, one row here becomes one INSERT in Update.
                destData.Rows.Add(r1);
            }
            // The insert and the earlier delete run on separate connections without a shared
            // transaction. If the insert fails, the month's old imported rows are already gone.
            dataAdapter.Update(destData);
            dbC.Close();
            dbC.Dispose();
            // The returned figure is the source row count taken before Update, so it reports rows
            // read. If Update throws, the caller gets the exception instead of the count.
            return sumCount;
        }
        #endregion
        #region
        /// <summary>
        /// Imports injection-conversion figures from dbb04 into PC_FIELD_NEWCONV_INJ_WELL_MON. It
        /// follows the same delete-then-insert order as Upload_NEW_WELL.
        /// </summary>
        public static string Upload_NEWCONV_INJ_WELL_MON(string year_mon)
        {
            DataTable sourceData = new DataTable();
            DataTable destData = new DataTable();

            OleDbConnection dbConnection = new OleDbConnection();
            dbConnection.ConnectionString = fromConnString;
            OleDbCommand command = new OleDbCommand();
            command.CommandType = CommandType.Text;
            command.Connection = dbConnection;
            // NEW_WELL_BROU_IN_INJ_WELL_NUM is derived as 新井投注数 minus 新井转注数, rounded to three
            // places; 7 and 3 give 4. The other counts and volumes are copied as they are.
            command.CommandText = "select unit_id as ENTITY_ID, UNIT_TYPE as ENTITY_TYPE,  '000' as DRIVING_TYPE_CODE,  trim(时间) as YEAR_MON,  老井转注数 as INJ_CONV_WELL_NUM,"
                                 + " 老转月减油 as INJ_CONV_OIL_PROD_DECR_MON,  老转年减油 as INJ_CONV_OIL_PROD_DECR_YEAR,  老转月减液 as INJ_CONV_LIQ_PROD_DECR_MON,  老转年减液 as INJ_CONV_LIQ_PROD_DECR_YEAR,  "
                                 + "新井转注数 as NEW_WELL_INJ_CONV_WELL_NUM,  Round(新井投注数 - 新井转注数,3) as NEW_WELL_BROU_IN_INJ_WELL_NUM,  投转开井数 as NEW_CONV_INJ_WELL_OPEN_NUM,  投转均月注 as NEW_CONV_INJ_WELL_WATE_INJ_MON,"
                                 + " 投转年累注 as NEW_CONV_INJ_WELL_WAT_INJ_YEAR,  now as create_date,  'DBF_INPUT_USER' as create_user_id"
                                 + "  from dbb04 a, unitcode b where trim(a.区块名) = b.unit_code and trim(a.时间) = ?";
            command.Parameters.Add(new OleDbParameter("YEAR_MON", year_mon ?? ""));
            OleDbDataAdapter dataAdapter = new OleDbDataAdapter();
            dataAdapter.SelectCommand = command;
            // The sixteen columns read here line up position by position with the destination
            // select below. UNITCODE supplies the first two, and the select itself supplies the
            // constants and the two audit columns.
            dataAdapter.Fill(sourceData);
            dbConnection.Close();
            dbConnection.Dispose();

            // Replaces earlier DBF-imported rows for the entities found in this month's source.
            DeleteOilMonthData(year_mon, sourceData, "PC_FIELD_NEWCONV_INJ_WELL_MON");
            string sumCount = "0";
            // The count is taken after the delete, which does not change sourceData, so it still
            // equals the number of rows read.
            sumCount = sourceData.Rows.Count.ToString();
            OleDbConnection dbC = new OleDbConnection();
            dbC.ConnectionString = toConnString;
            OleDbCommand selectCommand = new OleDbCommand();
            selectCommand.Connection = dbC;
            // WHERE 0 > 1 returns no rows. The column list fixes both the shape and the order that
            // the copy loop relies on.
            selectCommand.CommandText = "SELECT ENTITY_ID, ENTITY_TYPE, DRIVING_TYPE_CODE, YEAR_MON, INJ_CONV_WELL_NUM, INJ_CONV_OIL_PROD_DECR_MON, INJ_CONV_OIL_PROD_DECR_YEAR, INJ_CONV_LIQ_PROD_DECR_MON, INJ_CONV_LIQ_PROD_DECR_YEAR, NEW_WELL_INJ_CONV_WELL_NUM, NEW_WELL_BROU_IN_INJ_WELL_NUM, NEW_CONV_INJ_WELL_OPEN_NUM, NEW_CONV_INJ_WELL_WATE_INJ_MON, NEW_CONV_INJ_WELL_WAT_INJ_YEAR,CREATE_DATE, CREATE_USER_ID FROM PC_FIELD_NEWCONV_INJ_WELL_MON WHERE 0 > 1";

            OleDbCommand insertCommand = new OleDbCommand();
            // Here the INSERT lists its sixteen columns in the same order as both selects, so
            // positions, SourceColumn names and markers all line up one to one.
            insertCommand.CommandText = "INSERT INTO PC_FIELD_NEWCONV_INJ_WELL_MON (ENTITY_ID, ENTITY_TYPE, DRIVING_TYPE_CODE, YEAR_MON, INJ_CONV_WELL_NUM, INJ_CONV_OIL_PROD_DECR_MON, INJ_CONV_OIL_PROD_DECR_YEAR, INJ_CONV_LIQ_PROD_DECR_MON, INJ_CONV_LIQ_PROD_DECR_YEAR, NEW_WELL_INJ_CONV_WELL_NUM, NEW_WELL_BROU_IN_INJ_WELL_NUM, NEW_CONV_INJ_WELL_OPEN_NUM, NEW_CONV_INJ_WELL_WATE_INJ_MON, NEW_CONV_INJ_WELL_WAT_INJ_YEAR,CREATE_DATE, CREATE_USER_ID) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            insertCommand.Connection = dbC;
            insertCommand.Parameters.Add(new OleDbParameter("ENTITY_ID", OleDbType.VarChar, 10, "ENTITY_ID"));
            insertCommand.Parameters.Add(new OleDbParameter("ENTITY_TYPE", OleDbType.VarChar, 1, "ENTITY_TYPE"));
            insertCommand.Parameters.Add(new OleDbParameter("DRIVING_TYPE_CODE", OleDbType.VarChar, 16, "DRIVING_TYPE_CODE"));
            insertCommand.Parameters.Add(new OleDbParameter("YEAR_MON", OleDbType.VarChar, 12, "YEAR_MON"));
            // Well counts are bound with precision 4 and scale 0, which holds whole numbers up to
            // 9,999.
            insertCommand.Parameters.Add(new OleDbParameter("INJ_CONV_WELL_NUM", OleDbType.Decimal, 0, ParameterDirection.Input, false, 4, 0, "INJ_CONV_WELL_NUM", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("INJ_CONV_OIL_PROD_DECR_MON", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 0, "INJ_CONV_OIL_PROD_DECR_MON", DataRowVersion.Current, null));
            // Yearly decreases use precision 7 and scale 4, which leaves three digits before the
            // point, for example 123.4567.
            insertCommand.Parameters.Add(new OleDbParameter("INJ_CONV_OIL_PROD_DECR_YEAR", OleDbType.Decimal, 0, ParameterDirection.Input, false, 7, 4, "INJ_CONV_OIL_PROD_DECR_YEAR", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("INJ_CONV_LIQ_PROD_DECR_MON", OleDbType.Decimal, 0, ParameterDirection.Input, false, 6, 0, "INJ_CONV_LIQ_PROD_DECR_MON", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("INJ_CONV_LIQ_PROD_DECR_YEAR", OleDbType.Decimal, 0, ParameterDirection.Input, false, 7, 4, "INJ_CONV_LIQ_PROD_DECR_YEAR", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("NEW_WELL_INJ_CONV_WELL_NUM", OleDbType.Decimal, 0, ParameterDirection.Input, false, 4, 0, "NEW_WELL_INJ_CONV_WELL_NUM", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("NEW_WELL_BROU_IN_INJ_WELL_NUM", OleDbType.Decimal, 0, ParameterDirection.Input, false, 4, 0, "NEW_WELL_BROU_IN_INJ_WELL_NUM", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("NEW_CONV_INJ_WELL_OPEN_NUM", OleDbType.Decimal, 0, ParameterDirection.Input, false, 4, 0, "NEW_CONV_INJ_WELL_OPEN_NUM", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("NEW_CONV_INJ_WELL_WATE_INJ_MON", OleDbType.Decimal, 0, ParameterDirection.Input, false, 6, 0, "NEW_CONV_INJ_WELL_WATE_INJ_MON", DataRowVersion.Current, null));
            // Precision 8 with scale 4 gives four integer digits, up to 9,999.9999, for the yearly
            // injection of the converted wells.
            insertCommand.Parameters.Add(new OleDbParameter("NEW_CONV_INJ_WELL_WAT_INJ_YEAR", OleDbType.Decimal, 0, ParameterDirection.Input, false, 8, 4, "NEW_CONV_INJ_WELL_WAT_INJ_YEAR", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("CREATE_DATE", OleDbType.DBTimeStamp, 0, "CREATE_DATE"));
            insertCommand.Parameters.Add(new OleDbParameter("CREATE_USER_ID", OleDbType.VarChar, 30, "CREATE_USER_ID"));

            dataAdapter = new OleDbDataAdapter();
            dataAdapter.SelectCommand = selectCommand;
            dataAdapter.InsertCommand = insertCommand;
            // Filling the empty schema select also opens and closes dbC, so the connection is
            // closed again before the copy loop starts.
            dataAdapter.Fill(destData);
            foreach (DataRow r in sourceData.Rows)
            {
                DataRow r1 = destData.NewRow();
                for (int i = 0; i < sourceData.Columns.Count; i++)
                {
                    r1[i] = r[i];
                }
                destData.Rows.Add(r1);
            }
            // The insert has no transaction of its own. Update sends one command for each added
            // row.
            dataAdapter.Update(destData);
            dbC.Close();
            dbC.Dispose();
            return sumCount;
        }
        #endregion
        #region
        /// <summary>
        /// Imports production stimulation figures from dbb042 into PC_STIM_PRO_ENHANCE_MON.
        /// </summary>
        public static string Upload_PRO_ENHANCE_MON(string year_mon)
        {
            DataTable sourceData = new DataTable();
            DataTable destData = new DataTable();

            OleDbConnection dbConnection = new OleDbConnection();
            dbConnection.ConnectionString = fromConnString;
            OleDbCommand command = new OleDbCommand();
            command.CommandType = CommandType.Text;
            command.Connection = dbConnection;
            // STIM_KEY_ID comes from the trimmed stimulation type. One block can yield several
            // rows per month, one for each type.
            command.CommandText = "select unit_id as ENTITY_ID, UNIT_TYPE as ENTITY_TYPE,  '000' as DRIVING_TYPE_CODE,  trim(时间) as YEAR_MON,  trim(措施类别) as STIM_KEY_ID,"
                                + "  措施总井次 as TOTAL_WELL_NUM_STIM,  措施有效井 as WELL_NUM_STIM_EFFECTIVE,  月有效井次 as STIM_EFFE_WELL_TIMES_MON,  开井数 as OPEN_NUM_STIM,"
                                + "  日增油 as OIL_PROD_INCR_DAILY,  日增液 as LIQUID_INCR_DAILY,  月增油 as VERI_OIL_PROD_INCR_MON,  月增液 as VERI_LIQ_PROD_INCR_MON,  "
                                + "Round(年增油,4) as VERI_OIL_PROD_INCR_YEAR,  Round(年增液,4) as VERI_FLUID_PROD_INCR_YEAR,  iif(新老井标志 IS NULL,0,新老井标志) as NEW_OLD_WELL_MARK,  "
                                + "now as create_date,  'DBF_INPUT_USER' as create_user_id  "
                                + "from dbb042 a, unitcode b where trim(a.区块名) = b.unit_code and trim(a.时间) = ?";
            // The select rounds the yearly figures to four places, which matches the scale 4 of
            // the two yearly parameters below; 12.345678 becomes 12.3457.
            command.Parameters.Add(new OleDbParameter("YEAR_MON", year_mon ?? ""));
            OleDbDataAdapter dataAdapter = new OleDbDataAdapter();
            dataAdapter.SelectCommand = command;
            dataAdapter.Fill(sourceData);
            dbConnection.Close();
            dbConnection.Dispose();

            // The delete key is entity and month only, so all stimulation types of those entities
            // are removed before reinserting.
            DeleteOilMonthData(year_mon, sourceData, "PC_STIM_PRO_ENHANCE_MON");
            string sumCount = "0";
            // The count covers every stimulation row, so a block with three stimulation types adds
            // three to it.
            sumCount = sourceData.Rows.Count.ToString();
            OleDbConnection dbC = new OleDbConnection();
            dbC.ConnectionString = toConnString;
            OleDbCommand selectCommand = new OleDbCommand();
            selectCommand.Connection = dbC;
            // The destination select lists eighteen columns in the same order as the source
            // select, which is what the copy loop needs. The insert below uses a different order.
            selectCommand.CommandText = "SELECT ENTITY_ID, ENTITY_TYPE, DRIVING_TYPE_CODE, YEAR_MON, STIM_KEY_ID, TOTAL_WELL_NUM_STIM, WELL_NUM_STIM_EFFECTIVE, STIM_EFFE_WELL_TIMES_MON, OPEN_NUM_STIM, OIL_PROD_INCR_DAILY, LIQUID_INCR_DAILY, VERI_OIL_PROD_INCR_MON, VERI_LIQ_PROD_INCR_MON, VERI_OIL_PROD_INCR_YEAR, VERI_FLUID_PROD_INCR_YEAR, NEW_OLD_WELL_MARK, CREATE_DATE, CREATE_USER_ID FROM PC_STIM_PRO_ENHANCE_MON WHERE (0 > 1) ";
            OleDbCommand insertCommand = new OleDbCommand();
            // The INSERT column order differs from the select order here. That is fine because
            // parameters bind by their position in this list and take values by SourceColumn name.
            insertCommand.CommandText = "INSERT INTO PC_STIM_PRO_ENHANCE_MON (ENTITY_ID, ENTITY_TYPE, DRIVING_TYPE_CODE, YEAR_MON, STIM_KEY_ID, NEW_OLD_WELL_MARK, CREATE_DATE, CREATE_USER_ID, TOTAL_WELL_NUM_STIM, WELL_NUM_STIM_EFFECTIVE, STIM_EFFE_WELL_TIMES_MON, OPEN_NUM_STIM, OIL_PROD_INCR_DAILY, LIQUID_INCR_DAILY, VERI_OIL_PROD_INCR_MON, VERI_LIQ_PROD_INCR_MON, VERI_OIL_PROD_INCR_YEAR, VERI_FLUID_PROD_INCR_YEAR) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?) ";
            insertCommand.Connection = dbC;
            insertCommand.Parameters.Add(new OleDbParameter("ENTITY_ID", OleDbType.VarChar, 10, "ENTITY_ID"));
            insertCommand.Parameters.Add(new OleDbParameter("ENTITY_TYPE", OleDbType.VarChar, 1, "ENTITY_TYPE"));
            insertCommand.Parameters.Add(new OleDbParameter("DRIVING_TYPE_CODE", OleDbType.VarChar, 16, "DRIVING_TYPE_CODE"));
            insertCommand.Parameters.Add(new OleDbParameter("YEAR_MON", OleDbType.VarChar, 12, "YEAR_MON"));
            // STIM_KEY_ID carries the trimmed stimulation type text as read from dbb042, in up to
            // sixteen characters.
            insertCommand.Parameters.Add(new OleDbParameter("STIM_KEY_ID", OleDbType.VarChar, 16, "STIM_KEY_ID"));
            // NEW_OLD_WELL_MARK is sixth here because it is sixth in the INSERT column list,
            // although both selects place it sixteenth.
            insertCommand.Parameters.Add(new OleDbParameter("NEW_OLD_WELL_MARK", OleDbType.VarChar, 16, "NEW_OLD_WELL_MARK"));
            insertCommand.Parameters.Add(new OleDbParameter("CREATE_DATE", OleDbType.DBTimeStamp, 0, "CREATE_DATE"));
            insertCommand.Parameters.Add(new OleDbParameter("CREATE_USER_ID", OleDbType.VarChar, 30, "CREATE_USER_ID"));
            insertCommand.Parameters.Add(new OleDbParameter("TOTAL_WELL_NUM_STIM", OleDbType.Decimal, 0, ParameterDirection.Input, false, 4, 0, "TOTAL_WELL_NUM_STIM", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("WELL_NUM_STIM_EFFECTIVE", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 0, "WELL_NUM_STIM_EFFECTIVE", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("STIM_EFFE_WELL_TIMES_MON", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 0, "STIM_EFFE_WELL_TIMES_MON", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("OPEN_NUM_STIM", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 0, "OPEN_NUM_STIM", DataRowVersion.Current, null));
            // Daily increases keep two decimals with seven integer digits, up to 9,999,999.99.
            insertCommand.Parameters.Add(new OleDbParameter("OIL_PROD_INCR_DAILY", OleDbType.Decimal, 0, ParameterDirection.Input, false, 9, 2, "OIL_PROD_INCR_DAILY", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("LIQUID_INCR_DAILY", OleDbType.Decimal, 0, ParameterDirection.Input, false, 9, 2, "LIQUID_INCR_DAILY", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("VERI_OIL_PROD_INCR_MON", OleDbType.Decimal, 0, ParameterDirection.Input, false, 7, 0, "VERI_OIL_PROD_INCR_MON", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("VERI_LIQ_PROD_INCR_MON", OleDbType.Decimal, 0, ParameterDirection.Input, false, 7, 0, "VERI_LIQ_PROD_INCR_MON", DataRowVersion.Current, null));
            // Precision 8 with scale 4 leaves four integer digits for the yearly increases, up to
            // 9,999.9999.
            insertCommand.Parameters.Add(new OleDbParameter("VERI_OIL_PROD_INCR_YEAR", OleDbType.Decimal, 0, ParameterDirection.Input, false, 8, 4, "VERI_OIL_PROD_INCR_YEAR", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("VERI_FLUID_PROD_INCR_YEAR", OleDbType.Decimal, 0, ParameterDirection.Input, false, 8, 4, "VERI_FLUID_PROD_INCR_YEAR", DataRowVersion.Current, null));
            dataAdapter = new OleDbDataAdapter();
            dataAdapter.SelectCommand = selectCommand;
            dataAdapter.InsertCommand = insertCommand;
            dataAdapter.Fill(destData);
            foreach (DataRow r in sourceData.Rows)
            {
                DataRow r1 = destData.NewRow();
                for (int i = 0; i < sourceData.Columns.Count; i++)
                {
                    r1[i] = r[i];
                }
                destData.Rows.Add(r1);
            }
            // Each copied row becomes one INSERT, so the table gains one row per block and
            // stimulation type found in the DBF file.
            dataAdapter.Update(destData);
            dbC.Close();
            dbC.Dispose();
            return sumCount;
        }
        #endregion

        #region
        /// <summary>
        /// Imports injection stimulation figures from dbb043 into PC_STIM_INJ_ENHANCE_MON.
        /// </summary>
        public static string Upload_INJ_ENHANCE_MON(string year_mon)
        {
            DataTable sourceData = new DataTable();
            DataTable destData = new DataTable();

            OleDbConnection dbConnection = new OleDbConnection();
            dbConnection.ConnectionString = fromConnString;
            OleDbCommand command = new OleDbCommand();
            command.CommandType = CommandType.Text;
            command.Connection = dbConnection;
            // Only the injection-side figures set this select apart from the production
            // stimulation import. It reads the daily, monthly and yearly injection increases, and
            // rounds the yearly one to four places to match its parameter's scale.
            command.CommandText = "select unit_id as ENTITY_ID, UNIT_TYPE as ENTITY_TYPE,  '000' as DRIVING_TYPE_CODE,  trim(时间) as YEAR_MON,  trim(措施类别) as STIM_KEY_ID,"
                                + "  措施总井次 as TOTAL_WELL_NUM_STIM,  措施有效井 as WELL_NUM_STIM_EFFECTIVE,  月有效井次 as STIM_EFFE_WELL_TIMES_MON,  开井数 as OPEN_NUM_STIM,"
                                + "  日增注 as WATER_INJ_INCR_DAILY, 月增注 as WATER_INJ_INCR_MON, Round(年累增注,4) as INCR_WATER_INJ_YEAR, iif(新老井标志 IS NULL,0,新老井标志) as NEW_OLD_WELL_MARK,  "
                                + "now as create_date,  'DBF_INPUT_USER' as create_user_id  "
                                + "from dbb043 a, unitcode b where trim(a.区块名) = b.unit_code and trim(a.时间) = ?";
            command.Parameters.Add(new OleDbParameter("YEAR_MON", year_mon ?? ""));
            OleDbDataAdapter dataAdapter = new OleDbDataAdapter();
            dataAdapter.SelectCommand = command;
            dataAdapter.Fill(sourceData);
            dbConnection.Close();
            dbConnection.Dispose();

            // The delete runs before sumCount is set, but it reads sourceData only to collect ids,
            // so the count is unaffected.
            DeleteOilMonthData(year_mon, sourceData, "PC_STIM_INJ_ENHANCE_MON");
            string sumCount = "0";
            sumCount = sourceData.Rows.Count.ToString();
            OleDbConnection dbC = new OleDbConnection();
            dbC.ConnectionString = toConnString;
            OleDbCommand selectCommand = new OleDbCommand();
            selectCommand.Connection = dbC;
            // Both selects and the INSERT name the same fifteen columns in the same order, so
            // positions, SourceColumn names and '?' markers line up one to one.
            selectCommand.CommandText = "SELECT ENTITY_ID, ENTITY_TYPE, DRIVING_TYPE_CODE, YEAR_MON, STIM_KEY_ID, TOTAL_WELL_NUM_STIM, WELL_NUM_STIM_EFFECTIVE, STIM_EFFE_WELL_TIMES_MON, OPEN_NUM_STIM, WATER_INJ_INCR_DAILY, WATER_INJ_INCR_MON, INCR_WATER_INJ_YEAR, NEW_OLD_WELL_MARK, CREATE_DATE, CREATE_USER_ID FROM PC_STIM_INJ_ENHANCE_MON WHERE (0 > 1)";
            OleDbCommand insertCommand = new OleDbCommand();
            insertCommand.CommandText = "INSERT INTO PC_STIM_INJ_ENHANCE_MON (ENTITY_ID, ENTITY_TYPE, DRIVING_TYPE_CODE, YEAR_MON, STIM_KEY_ID, TOTAL_WELL_NUM_STIM, WELL_NUM_STIM_EFFECTIVE, STIM_EFFE_WELL_TIMES_MON, OPEN_NUM_STIM, WATER_INJ_INCR_DAILY, WATER_INJ_INCR_MON, INCR_WATER_INJ_YEAR, NEW_OLD_WELL_MARK, CREATE_DATE, CREATE_USER_ID) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?) ";
            insertCommand.Connection = dbC;
            insertCommand.Parameters.Add(new OleDbParameter("ENTITY_ID", OleDbType.VarChar, 10, "ENTITY_ID"));
            insertCommand.Parameters.Add(new OleDbParameter("ENTITY_TYPE", OleDbType.VarChar, 1, "ENTITY_TYPE"));
            insertCommand.Parameters.Add(new OleDbParameter("DRIVING_TYPE_CODE", OleDbType.VarChar, 16, "DRIVING_TYPE_CODE"));
            insertCommand.Parameters.Add(new OleDbParameter("YEAR_MON", OleDbType.VarChar, 12, "YEAR_MON"));
            insertCommand.Parameters.Add(new OleDbParameter("STIM_KEY_ID", OleDbType.VarChar, 16, "STIM_KEY_ID"));
            // All four counts of this table use precision 4 and scale 0, which allows whole
            // numbers up to 9,999.
            insertCommand.Parameters.Add(new OleDbParameter("TOTAL_WELL_NUM_STIM", OleDbType.Decimal, 0, ParameterDirection.Input, false, 4, 0, "TOTAL_WELL_NUM_STIM", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("WELL_NUM_STIM_EFFECTIVE", OleDbType.Decimal, 0, ParameterDirection.Input, false, 4, 0, "WELL_NUM_STIM_EFFECTIVE", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("STIM_EFFE_WELL_TIMES_MON", OleDbType.Decimal, 0, ParameterDirection.Input, false, 4, 0, "STIM_EFFE_WELL_TIMES_MON", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("OPEN_NUM_STIM", OleDbType.Decimal, 0, ParameterDirection.Input, false, 4, 0, "OPEN_NUM_STIM", DataRowVersion.Current, null));
            // The daily injection increase keeps two decimals with six integer digits, up to
            // 999,999.99.
            insertCommand.Parameters.Add(new OleDbParameter("WATER_INJ_INCR_DAILY", OleDbType.Decimal, 0, ParameterDirection.Input, false, 8, 2, "WATER_INJ_INCR_DAILY", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("WATER_INJ_INCR_MON", OleDbType.Decimal, 0, ParameterDirection.Input, false, 7, 0, "WATER_INJ_INCR_MON", DataRowVersion.Current, null));
            // Precision 9 with scale 4 leaves five integer digits for the yearly increase, up to
            // 99,999.9999. The four-place rounding in the select matches this scale.
            insertCommand.Parameters.Add(new OleDbParameter("INCR_WATER_INJ_YEAR", OleDbType.Decimal, 0, ParameterDirection.Input, false, 9, 4, "INCR_WATER_INJ_YEAR", DataRowVersion.Current, null));
            // NEW_OLD_WELL_MARK sits near the end here, following the INSERT column order. Its
            // position only has to agree with that list.
            insertCommand.Parameters.Add(new OleDbParameter("NEW_OLD_WELL_MARK", OleDbType.VarChar, 16, "NEW_OLD_WELL_MARK"));
            insertCommand.Parameters.Add(new OleDbParameter("CREATE_DATE", OleDbType.DBTimeStamp, 0, "CREATE_DATE"));
            insertCommand.Parameters.Add(new OleDbParameter("CREATE_USER_ID", OleDbType.VarChar, 30, "CREATE_USER_ID"));
            dataAdapter = new OleDbDataAdapter();
            dataAdapter.SelectCommand = selectCommand;
            dataAdapter.InsertCommand = insertCommand;
            dataAdapter.Fill(destData);
            foreach (DataRow r in sourceData.Rows)
            {
                DataRow r1 = destData.NewRow();
                for (int i = 0; i < sourceData.Columns.Count; i++)
                {
                    r1[i] = r[i];
                }
                destData.Rows.Add(r1);
            }
            // finally closes the connection whether Update succeeds or throws, and the exception
            // still reaches the caller.
            try
            {
                dataAdapter.Update(destData);
                // return inside try evaluates sumCount first, and the finally block then runs
                // before control reaches the caller.
                return sumCount;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                dbC.Close();
                dbC.Dispose();
            }
           
        }
        #endregion
        #region
        /// <summary>
        /// Imports flowing-well figures from dbb012 into PC_PRO_METHOD_MON with OIL_PROD_METHOD
        /// '000'.
        /// </summary>
        public static string Upload_NATURAL_METHOD_MON(string year_mon)
        {
            DataTable sourceData = new DataTable();
            DataTable destData = new DataTable();

            OleDbConnection dbConnection = new OleDbConnection();
            dbConnection.ConnectionString = fromConnString;
            OleDbCommand command = new OleDbCommand();
            command.CommandType = CommandType.Text;
            command.Connection = dbConnection;
            // Thirteen columns are read. The constant method code is fourth, right after the
            // driving type, which is where OIL_PROD_METHOD sits in the destination select.
            command.CommandText = "select unit_id as ENTITY_ID, UNIT_TYPE as ENTITY_TYPE,  '000' as DRIVING_TYPE_CODE,  '000' as OIL_PROD_METHOD,  trim(时间) as YEAR_MON," +
                                  " 自喷井数 as TOTAL_NUM_OIL_WELL,  采开自喷 as OPEN_NUM_OIL_WELL,  自月产油 as OIL_PROD_MON,  自月产水 as WATER_PROD_MON," +
                                  "  自月产气 as GAS_PROD_MON,  自喷产水井 as OPEN_NUM_WATERPROD_WELL, now as create_date,  'DBF_INPUT_USER' as create_user_id" +
                                  "  from dbb012 a, unitcode b where trim(a.区块名) = b.unit_code and trim(a.时间) = ?";
            command.Parameters.Add(new OleDbParameter("YEAR_MON", year_mon ?? ""));
            OleDbDataAdapter dataAdapter = new OleDbDataAdapter();
            dataAdapter.SelectCommand = command;
            dataAdapter.Fill(sourceData);
            dbConnection.Close();
            dbConnection.Dispose();

            // This is the only delete for PC_PRO_METHOD_MON. It matches on entity and month, not
            // on OIL_PROD_METHOD, so it also removes the other lifting methods' imported rows. Run
            // this method before the pumping, electric pump, screw pump and bail-down imports, or
            // their new rows would be deleted.
            DeleteOilMonthData(year_mon, sourceData, "PC_PRO_METHOD_MON");
            string sumCount = "0";
            // The count covers the flowing-well rows only. The other four lifting-method imports
            // report their own counts for the same month.
            sumCount = sourceData.Rows.Count.ToString();
            OleDbConnection dbC = new OleDbConnection();
            dbC.ConnectionString = toConnString;
            OleDbCommand selectCommand = new OleDbCommand();
            selectCommand.Connection = dbC;
            // This schema select has the same text in all five lifting-method imports, so their
            // copy loops all depend on the same column order.
            selectCommand.CommandText = "SELECT ENTITY_ID, ENTITY_TYPE, DRIVING_TYPE_CODE, OIL_PROD_METHOD, YEAR_MON, TOTAL_NUM_OIL_WELL, OPEN_NUM_OIL_WELL, OIL_PROD_MON, WATER_PROD_MON, GAS_PROD_MON, OPEN_NUM_WATERPROD_WELL, CREATE_DATE, CREATE_USER_ID FROM PC_PRO_METHOD_MON WHERE (0 > 1)";
            OleDbCommand insertCommand = new OleDbCommand();
            insertCommand.CommandText = "INSERT INTO PC_PRO_METHOD_MON (ENTITY_ID, ENTITY_TYPE, DRIVING_TYPE_CODE, OIL_PROD_METHOD, YEAR_MON, TOTAL_NUM_OIL_WELL, OPEN_NUM_OIL_WELL, OIL_PROD_MON, WATER_PROD_MON, GAS_PROD_MON, OPEN_NUM_WATERPROD_WELL, CREATE_DATE, CREATE_USER_ID) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            insertCommand.Connection = dbC;
            insertCommand.Parameters.Add(new OleDbParameter("ENTITY_ID", OleDbType.VarChar, 10, "ENTITY_ID"));
            insertCommand.Parameters.Add(new OleDbParameter("ENTITY_TYPE", OleDbType.VarChar, 1, "ENTITY_TYPE"));
            insertCommand.Parameters.Add(new OleDbParameter("DRIVING_TYPE_CODE", OleDbType.VarChar, 16, "DRIVING_TYPE_CODE"));
            // The method code parameter is sixteen characters wide, which is enough for the
            // three-character codes '000', '1A0', '1B0', '1E1' and '1G1' used by the five imports.
            insertCommand.Parameters.Add(new OleDbParameter("OIL_PROD_METHOD", OleDbType.VarChar, 16, "OIL_PROD_METHOD"));
            insertCommand.Parameters.Add(new OleDbParameter("YEAR_MON", OleDbType.VarChar, 12, "YEAR_MON"));
            insertCommand.Parameters.Add(new OleDbParameter("TOTAL_NUM_OIL_WELL", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 0, "TOTAL_NUM_OIL_WELL", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("OPEN_NUM_OIL_WELL", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 0, "OPEN_NUM_OIL_WELL", DataRowVersion.Current, null));
            // Monthly oil gets precision 7 and monthly water precision 8, both with scale 0, so
            // they allow up to 9,999,999 and 99,999,999.
            insertCommand.Parameters.Add(new OleDbParameter("OIL_PROD_MON", OleDbType.Decimal, 0, ParameterDirection.Input, false, 7, 0, "OIL_PROD_MON", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("WATER_PROD_MON", OleDbType.Decimal, 0, ParameterDirection.Input, false, 8, 0, "WATER_PROD_MON", DataRowVersion.Current, null));
            // Monthly gas is the only volume here with decimals: precision 12 and scale 4, up to
            // 99,999,999.9999.
            insertCommand.Parameters.Add(new OleDbParameter("GAS_PROD_MON", OleDbType.Decimal, 0, ParameterDirection.Input, false, 12, 4, "GAS_PROD_MON", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("OPEN_NUM_WATERPROD_WELL", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 0, "OPEN_NUM_WATERPROD_WELL", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("CREATE_DATE", OleDbType.DBTimeStamp, 0, "CREATE_DATE"));
            insertCommand.Parameters.Add(new OleDbParameter("CREATE_USER_ID", OleDbType.VarChar, 30, "CREATE_USER_ID"));
            dataAdapter = new OleDbDataAdapter();
            dataAdapter.SelectCommand = selectCommand;
            dataAdapter.InsertCommand = insertCommand;
            dataAdapter.Fill(destData);
            foreach (DataRow r in sourceData.Rows)
            {
                DataRow r1 = destData.NewRow();
                for (int i = 0; i < sourceData.Columns.Count; i++)
                {
                    r1[i] = r[i];
                }
                destData.Rows.Add(r1);
            }
            // Rows inserted here share entity and month with the rows the next four imports add.
            // Within the table, only OIL_PROD_METHOD tells them apart.
            dataAdapter.Update(destData);
            dbC.Close();
            dbC.Dispose();
            return sumCount;
        }
        #endregion
        #region
        /// <summary>
        /// Imports rod-pumping figures from dbb012 with OIL_PROD_METHOD '1A0'. It deletes nothing,
        /// and relies on Upload_NATURAL_METHOD_MON having cleared the month first.
        /// </summary>
        public static string Upload_PUMPING_UNIT_METHOD_MON(string year_mon)
        {
            DataTable sourceData = new DataTable();
            DataTable destData = new DataTable();

            OleDbConnection dbConnection = new OleDbConnection();
            dbConnection.ConnectionString = fromConnString;
            OleDbCommand command = new OleDbCommand();
            command.CommandType = CommandType.Text;
            command.Connection = dbConnection;
            // The same dbb012 rows feed all five lifting methods. Only the method code and the
            // source columns differ.
            command.CommandText = "select unit_id as ENTITY_ID, UNIT_TYPE as ENTITY_TYPE,  '000' as DRIVING_TYPE_CODE,  '1A0' as OIL_PROD_METHOD,  trim(时间) as YEAR_MON,"
                                + "  抽油井数 as TOTAL_NUM_OIL_WELL,  采开抽油 as OPEN_NUM_OIL_WELL,  抽月产油 as OIL_PROD_MON,  抽月产水 as WATER_PROD_MON,  抽月产气 as GAS_PROD_MON,"
                                + "  抽油产水井 as OPEN_NUM_WATERPROD_WELL, now as create_date,  'DBF_INPUT_USER' as create_user_id"
                                + "  from dbb012 a, unitcode b where trim(a.区块名) = b.unit_code and trim(a.时间) = ?";
            // Nothing in this method removes earlier rows with method '1A0'. Running it twice for
            // a month without the flowing-well import in between leaves both sets of rows in the
            // table.
            command.Parameters.Add(new OleDbParameter("YEAR_MON", year_mon ?? ""));
            OleDbDataAdapter dataAdapter = new OleDbDataAdapter();
            dataAdapter.SelectCommand = command;
            dataAdapter.Fill(sourceData);
            dbConnection.Close();
            dbConnection.Dispose();

            // sumCount is the number of rod-pumping rows read from dbb012. It matches the
            // flowing-well import's count for the same month, because both read the same joined
            // and filtered rows.
            string sumCount = "0";
            sumCount = sourceData.Rows.Count.ToString();
            OleDbConnection dbC = new OleDbConnection();
            dbC.ConnectionString = toConnString;
            OleDbCommand selectCommand = new OleDbCommand();
            selectCommand.Connection = dbC;
            selectCommand.CommandText = "SELECT ENTITY_ID, ENTITY_TYPE, DRIVING_TYPE_CODE, OIL_PROD_METHOD, YEAR_MON, TOTAL_NUM_OIL_WELL, OPEN_NUM_OIL_WELL, OIL_PROD_MON, WATER_PROD_MON, GAS_PROD_MON, OPEN_NUM_WATERPROD_WELL, CREATE_DATE, CREATE_USER_ID FROM PC_PRO_METHOD_MON WHERE (0 > 1)";
            OleDbCommand insertCommand = new OleDbCommand();
            insertCommand.CommandText = "INSERT INTO PC_PRO_METHOD_MON (ENTITY_ID, ENTITY_TYPE, DRIVING_TYPE_CODE, OIL_PROD_METHOD, YEAR_MON, TOTAL_NUM_OIL_WELL, OPEN_NUM_OIL_WELL, OIL_PROD_MON, WATER_PROD_MON, GAS_PROD_MON, OPEN_NUM_WATERPROD_WELL, CREATE_DATE, CREATE_USER_ID) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            insertCommand.Connection = dbC;
            insertCommand.Parameters.Add(new OleDbParameter("ENTITY_ID", OleDbType.VarChar, 10, "ENTITY_ID"));
            insertCommand.Parameters.Add(new OleDbParameter("ENTITY_TYPE", OleDbType.VarChar, 1, "ENTITY_TYPE"));
            insertCommand.Parameters.Add(new OleDbParameter("DRIVING_TYPE_CODE", OleDbType.VarChar, 16, "DRIVING_TYPE_CODE"));
            // '1A0' reaches this parameter through destData's OIL_PROD_METHOD column, which the
            // copy loop fills at position four.
            insertCommand.Parameters.Add(new OleDbParameter("OIL_PROD_METHOD", OleDbType.VarChar, 16, "OIL_PROD_METHOD"));
            insertCommand.Parameters.Add(new OleDbParameter("YEAR_MON", OleDbType.VarChar, 12, "YEAR_MON"));
            insertCommand.Parameters.Add(new OleDbParameter("TOTAL_NUM_OIL_WELL", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 0, "TOTAL_NUM_OIL_WELL", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("OPEN_NUM_OIL_WELL", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 0, "OPEN_NUM_OIL_WELL", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("OIL_PROD_MON", OleDbType.Decimal, 0, ParameterDirection.Input, false, 7, 0, "OIL_PROD_MON", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("WATER_PROD_MON", OleDbType.Decimal, 0, ParameterDirection.Input, false, 8, 0, "WATER_PROD_MON", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("GAS_PROD_MON", OleDbType.Decimal, 0, ParameterDirection.Input, false, 12, 4, "GAS_PROD_MON", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("OPEN_NUM_WATERPROD_WELL", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 0, "OPEN_NUM_WATERPROD_WELL", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("CREATE_DATE", OleDbType.DBTimeStamp, 0, "CREATE_DATE"));
            insertCommand.Parameters.Add(new OleDbParameter("CREATE_USER_ID", OleDbType.VarChar, 30, "CREATE_USER_ID"));
            dataAdapter = new OleDbDataAdapter();
            dataAdapter.SelectCommand = selectCommand;
            dataAdapter.InsertCommand = insertCommand;
            dataAdapter.Fill(destData);
            foreach (DataRow r in sourceData.Rows)
            {
                DataRow r1 = destData.NewRow();
                for (int i = 0; i < sourceData.Columns.Count; i++)
                {
                    r1[i] = r[i];
                }
                destData.Rows.Add(r1);
            }
            // Update runs one INSERT per row. If an insert fails, Update throws at that row, and
            // the rows before it remain in PC_PRO_METHOD_MON because no transaction encloses them.
            dataAdapter.Update(destData);
            dbC.Close();
            dbC.Dispose();
            return sumCount;
        }
        #endregion
        #region
        /// <summary>
        /// Imports electric pump figures from dbb012 with OIL_PROD_METHOD '1B0'. It deletes
        /// nothing, and relies on Upload_NATURAL_METHOD_MON having cleared the month first.
        /// </summary>
        public static string Upload_ELECTRIC_PUMP_METHOD_MON(string year_mon)
        {
            DataTable sourceData = new DataTable();
            DataTable destData = new DataTable();

            OleDbConnection dbConnection = new OleDbConnection();
            dbConnection.ConnectionString = fromConnString;
            OleDbCommand command = new OleDbCommand();
            command.CommandType = CommandType.Text;
            command.Connection = dbConnection;
            // Only the method code '1B0' and the electric-pump columns of dbb012 set this import
            // apart. Its join, filter and column order are the same as in the other lifting-method
            // imports.
            command.CommandText = "select unit_id as ENTITY_ID, UNIT_TYPE as ENTITY_TYPE,  '000' as DRIVING_TYPE_CODE,  '1B0' as OIL_PROD_METHOD,  trim(时间) as YEAR_MON,"
                                + "  电泵井数 as TOTAL_NUM_OIL_WELL,  采开电泵 as OPEN_NUM_OIL_WELL,  电月产油 as OIL_PROD_MON,  电月产水 as WATER_PROD_MON,  电月产气 as GAS_PROD_MON,"
                                + "  电泵产水井 as OPEN_NUM_WATERPROD_WELL, now as create_date,  'DBF_INPUT_USER' as create_user_id"
                                + "  from dbb012 a, unitcode b where trim(a.区块名) = b.unit_code and trim(a.时间) = ?";
            command.Parameters.Add(new OleDbParameter("YEAR_MON", year_mon ?? ""));
            OleDbDataAdapter dataAdapter = new OleDbDataAdapter();
            dataAdapter.SelectCommand = command;
            dataAdapter.Fill(sourceData);
            dbConnection.Close();
            dbConnection.Dispose();

            string sumCount = "0";
            // No delete comes before the count here. The month's electric-pump rows are removed
            // only by the flowing-well import's delete.
            sumCount = sourceData.Rows.Count.ToString();
            OleDbConnection dbC = new OleDbConnection();
            dbC.ConnectionString = toConnString;
            OleDbCommand selectCommand = new OleDbCommand();
            selectCommand.Connection = dbC;
            selectCommand.CommandText = "SELECT ENTITY_ID, ENTITY_TYPE, DRIVING_TYPE_CODE, OIL_PROD_METHOD, YEAR_MON, TOTAL_NUM_OIL_WELL, OPEN_NUM_OIL_WELL, OIL_PROD_MON, WATER_PROD_MON, GAS_PROD_MON, OPEN_NUM_WATERPROD_WELL, CREATE_DATE, CREATE_USER_ID FROM PC_PRO_METHOD_MON WHERE (0 > 1)";
            OleDbCommand insertCommand = new OleDbCommand();
            insertCommand.CommandText = "INSERT INTO PC_PRO_METHOD_MON (ENTITY_ID, ENTITY_TYPE, DRIVING_TYPE_CODE, OIL_PROD_METHOD, YEAR_MON, TOTAL_NUM_OIL_WELL, OPEN_NUM_OIL_WELL, OIL_PROD_MON, WATER_PROD_MON, GAS_PROD_MON, OPEN_NUM_WATERPROD_WELL, CREATE_DATE, CREATE_USER_ID) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            insertCommand.Connection = dbC;
            insertCommand.Parameters.Add(new OleDbParameter("ENTITY_ID", OleDbType.VarChar, 10, "ENTITY_ID"));
            insertCommand.Parameters.Add(new OleDbParameter("ENTITY_TYPE", OleDbType.VarChar, 1, "ENTITY_TYPE"));
            insertCommand.Parameters.Add(new OleDbParameter("DRIVING_TYPE_CODE", OleDbType.VarChar, 16, "DRIVING_TYPE_CODE"));
            insertCommand.Parameters.Add(new OleDbParameter("OIL_PROD_METHOD", OleDbType.VarChar, 16, "OIL_PROD_METHOD"));
            insertCommand.Parameters.Add(new OleDbParameter("YEAR_MON", OleDbType.VarChar, 12, "YEAR_MON"));
            insertCommand.Parameters.Add(new OleDbParameter("TOTAL_NUM_OIL_WELL", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 0, "TOTAL_NUM_OIL_WELL", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("OPEN_NUM_OIL_WELL", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 0, "OPEN_NUM_OIL_WELL", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("OIL_PROD_MON", OleDbType.Decimal, 0, ParameterDirection.Input, false, 7, 0, "OIL_PROD_MON", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("WATER_PROD_MON", OleDbType.Decimal, 0, ParameterDirection.Input, false, 8, 0, "WATER_PROD_MON", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("GAS_PROD_MON", OleDbType.Decimal, 0, ParameterDirection.Input, false, 12, 4, "GAS_PROD_MON", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("OPEN_NUM_WATERPROD_WELL", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 0, "OPEN_NUM_WATERPROD_WELL", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("CREATE_DATE", OleDbType.DBTimeStamp, 0, "CREATE_DATE"));
            insertCommand.Parameters.Add(new OleDbParameter("CREATE_USER_ID", OleDbType.VarChar, 30, "CREATE_USER_ID"));
            dataAdapter = new OleDbDataAdapter();
            dataAdapter.SelectCommand = selectCommand;
            dataAdapter.InsertCommand = insertCommand;
            // Each call fills a new local destData, so no rows from an earlier import in the same
            // request are carried over.
            dataAdapter.Fill(destData);
            foreach (DataRow r in sourceData.Rows)
            {
                DataRow r1 = destData.NewRow();
                for (int i = 0; i < sourceData.Columns.Count; i++)
                {
                    r1[i] = r[i];
                }
                destData.Rows.Add(r1);
            }
            // Update opens dbC for the inserts and closes it when it finishes, so the Close below
            // finds the connection already closed.
            dataAdapter.Update(destData);
            dbC.Close();
            dbC.Dispose();
            return sumCount;
        }
        #endregion
        #region
        /// <summary>
        /// Imports screw pump figures from dbb012 with OIL_PROD_METHOD '1E1'. It deletes nothing,
        /// and relies on Upload_NATURAL_METHOD_MON having cleared the month first.
        /// </summary>
        public static string Upload_SCREW_PUMP_METHOD_MON(string year_mon)
        {
            DataTable sourceData = new DataTable();
            DataTable destData = new DataTable();

            OleDbConnection dbConnection = new OleDbConnection();
            dbConnection.ConnectionString = fromConnString;
            OleDbCommand command = new OleDbCommand();
            command.CommandType = CommandType.Text;
            command.Connection = dbConnection;
            // Screw pump rows use the code '1E1'. The join does not filter on any of these
            // columns, so a block with no screw pump wells still yields a row.
            command.CommandText = "select unit_id as ENTITY_ID, UNIT_TYPE as ENTITY_TYPE,  '000' as DRIVING_TYPE_CODE,  '1E1' as OIL_PROD_METHOD,  trim(时间) as YEAR_MON,"
                                + "  螺杆泵井数 as TOTAL_NUM_OIL_WELL,  采开螺杆泵 as OPEN_NUM_OIL_WELL,  螺杆月产油 as OIL_PROD_MON,  螺杆月产水 as WATER_PROD_MON,  螺杆月产气 as GAS_PROD_MON,"
                                + "  螺杆产水井 as OPEN_NUM_WATERPROD_WELL, now as create_date,  'DBF_INPUT_USER' as create_user_id"
                                + "  from dbb012 a, unitcode b where trim(a.区块名) = b.unit_code and trim(a.时间) = ?";
            command.Parameters.Add(new OleDbParameter("YEAR_MON", year_mon ?? ""));
            OleDbDataAdapter dataAdapter = new OleDbDataAdapter();
            dataAdapter.SelectCommand = command;
            dataAdapter.Fill(sourceData);
            dbConnection.Close();
            dbConnection.Dispose();

            string sumCount = "0";
            sumCount = sourceData.Rows.Count.ToString();
            OleDbConnection dbC = new OleDbConnection();
            dbC.ConnectionString = toConnString;
            OleDbCommand selectCommand = new OleDbCommand();
            selectCommand.Connection = dbC;
            selectCommand.CommandText = "SELECT ENTITY_ID, ENTITY_TYPE, DRIVING_TYPE_CODE, OIL_PROD_METHOD, YEAR_MON, TOTAL_NUM_OIL_WELL, OPEN_NUM_OIL_WELL, OIL_PROD_MON, WATER_PROD_MON, GAS_PROD_MON, OPEN_NUM_WATERPROD_WELL, CREATE_DATE, CREATE_USER_ID FROM PC_PRO_METHOD_MON WHERE (0 > 1)";
            OleDbCommand insertCommand = new OleDbCommand();
            insertCommand.CommandText = "INSERT INTO PC_PRO_METHOD_MON (ENTITY_ID, ENTITY_TYPE, DRIVING_TYPE_CODE, OIL_PROD_METHOD, YEAR_MON, TOTAL_NUM_OIL_WELL, OPEN_NUM_OIL_WELL, OIL_PROD_MON, WATER_PROD_MON, GAS_PROD_MON, OPEN_NUM_WATERPROD_WELL, CREATE_DATE, CREATE_USER_ID) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            insertCommand.Connection = dbC;
            insertCommand.Parameters.Add(new OleDbParameter("ENTITY_ID", OleDbType.VarChar, 10, "ENTITY_ID"));
            insertCommand.Parameters.Add(new OleDbParameter("ENTITY_TYPE", OleDbType.VarChar, 1, "ENTITY_TYPE"));
            insertCommand.Parameters.Add(new OleDbParameter("DRIVING_TYPE_CODE", OleDbType.VarChar, 16, "DRIVING_TYPE_CODE"));
            insertCommand.Parameters.Add(new OleDbParameter("OIL_PROD_METHOD", OleDbType.VarChar, 16, "OIL_PROD_METHOD"));
            insertCommand.Parameters.Add(new OleDbParameter("YEAR_MON", OleDbType.VarChar, 12, "YEAR_MON"));
            insertCommand.Parameters.Add(new OleDbParameter("TOTAL_NUM_OIL_WELL", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 0, "TOTAL_NUM_OIL_WELL", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("OPEN_NUM_OIL_WELL", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 0, "OPEN_NUM_OIL_WELL", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("OIL_PROD_MON", OleDbType.Decimal, 0, ParameterDirection.Input, false, 7, 0, "OIL_PROD_MON", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("WATER_PROD_MON", OleDbType.Decimal, 0, ParameterDirection.Input, false, 8, 0, "WATER_PROD_MON", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("GAS_PROD_MON", OleDbType.Decimal, 0, ParameterDirection.Input, false, 12, 4, "GAS_PROD_MON", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("OPEN_NUM_WATERPROD_WELL", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 0, "OPEN_NUM_WATERPROD_WELL", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("CREATE_DATE", OleDbType.DBTimeStamp, 0, "CREATE_DATE"));
            insertCommand.Parameters.Add(new OleDbParameter("CREATE_USER_ID", OleDbType.VarChar, 30, "CREATE_USER_ID"));
            dataAdapter = new OleDbDataAdapter();
            dataAdapter.SelectCommand = selectCommand;
            dataAdapter.InsertCommand = insertCommand;
            dataAdapter.Fill(destData);
            foreach (DataRow r in sourceData.Rows)
            {
                DataRow r1 = destData.NewRow();
                for (int i = 0; i < sourceData.Columns.Count; i++)
                {
                    r1[i] = r[i];
                }
                destData.Rows.Add(r1);
            }
            dataAdapter.Update(destData);
            dbC.Close();
            dbC.Dispose();
            return sumCount;
        }
        #endregion
        #region
        /// <summary>
        /// Imports bail-down figures from dbb012 with OIL_PROD_METHOD '1G1'. It deletes nothing,
        /// and relies on Upload_NATURAL_METHOD_MON having cleared the month first.
        /// </summary>
        public static string Upload_BAIL_DOWN_METHOD_MON(string year_mon)
        {
            DataTable sourceData = new DataTable();
            DataTable destData = new DataTable();

            OleDbConnection dbConnection = new OleDbConnection();
            dbConnection.ConnectionString = fromConnString;
            OleDbCommand command = new OleDbCommand();
            command.CommandType = CommandType.Text;
            command.Connection = dbConnection;
            // Bail-down rows carry '1G1'. None of the four non-deleting imports removes rows, so
            // any order among them gives the same table contents.
            command.CommandText = "select unit_id as ENTITY_ID, UNIT_TYPE as ENTITY_TYPE,  '000' as DRIVING_TYPE_CODE,  '1G1' as OIL_PROD_METHOD,  trim(时间) as YEAR_MON,"
                                + "  捞油井数 as TOTAL_NUM_OIL_WELL,  采开捞油 as OPEN_NUM_OIL_WELL,  捞月产油 as OIL_PROD_MON,  捞月产水 as WATER_PROD_MON,  捞月产气 as GAS_PROD_MON,"
                                + "  捞油产水井 as OPEN_NUM_WATERPROD_WELL, now as create_date,  'DBF_INPUT_USER' as create_user_id"
                                + "  from dbb012 a, unitcode b where trim(a.区块名) = b.unit_code and trim(a.时间) = ?";
            command.Parameters.Add(new OleDbParameter("YEAR_MON", year_mon ?? ""));
            OleDbDataAdapter dataAdapter = new OleDbDataAdapter();
            dataAdapter.SelectCommand = command;
            dataAdapter.Fill(sourceData);
            dbConnection.Close();
            dbConnection.Dispose();

            string sumCount = "0";
            sumCount = sourceData.Rows.Count.ToString();
            OleDbConnection dbC = new OleDbConnection();
            dbC.ConnectionString = toConnString;
            OleDbCommand selectCommand = new OleDbCommand();
            selectCommand.Connection = dbC;
            selectCommand.CommandText = "SELECT ENTITY_ID, ENTITY_TYPE, DRIVING_TYPE_CODE, OIL_PROD_METHOD, YEAR_MON, TOTAL_NUM_OIL_WELL, OPEN_NUM_OIL_WELL, OIL_PROD_MON, WATER_PROD_MON, GAS_PROD_MON, OPEN_NUM_WATERPROD_WELL, CREATE_DATE, CREATE_USER_ID FROM PC_PRO_METHOD_MON WHERE (0 > 1)";
            OleDbCommand insertCommand = new OleDbCommand();
            insertCommand.CommandText = "INSERT INTO PC_PRO_METHOD_MON (ENTITY_ID, ENTITY_TYPE, DRIVING_TYPE_CODE, OIL_PROD_METHOD, YEAR_MON, TOTAL_NUM_OIL_WELL, OPEN_NUM_OIL_WELL, OIL_PROD_MON, WATER_PROD_MON, GAS_PROD_MON, OPEN_NUM_WATERPROD_WELL, CREATE_DATE, CREATE_USER_ID) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            insertCommand.Connection = dbC;
            insertCommand.Parameters.Add(new OleDbParameter("ENTITY_ID", OleDbType.VarChar, 10, "ENTITY_ID"));
            insertCommand.Parameters.Add(new OleDbParameter("ENTITY_TYPE", OleDbType.VarChar, 1, "ENTITY_TYPE"));
            insertCommand.Parameters.Add(new OleDbParameter("DRIVING_TYPE_CODE", OleDbType.VarChar, 16, "DRIVING_TYPE_CODE"));
            insertCommand.Parameters.Add(new OleDbParameter("OIL_PROD_METHOD", OleDbType.VarChar, 16, "OIL_PROD_METHOD"));
            insertCommand.Parameters.Add(new OleDbParameter("YEAR_MON", OleDbType.VarChar, 12, "YEAR_MON"));
            insertCommand.Parameters.Add(new OleDbParameter("TOTAL_NUM_OIL_WELL", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 0, "TOTAL_NUM_OIL_WELL", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("OPEN_NUM_OIL_WELL", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 0, "OPEN_NUM_OIL_WELL", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("OIL_PROD_MON", OleDbType.Decimal, 0, ParameterDirection.Input, false, 7, 0, "OIL_PROD_MON", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("WATER_PROD_MON", OleDbType.Decimal, 0, ParameterDirection.Input, false, 8, 0, "WATER_PROD_MON", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("GAS_PROD_MON", OleDbType.Decimal, 0, ParameterDirection.Input, false, 12, 4, "GAS_PROD_MON", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("OPEN_NUM_WATERPROD_WELL", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 0, "OPEN_NUM_WATERPROD_WELL", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("CREATE_DATE", OleDbType.DBTimeStamp, 0, "CREATE_DATE"));
            insertCommand.Parameters.Add(new OleDbParameter("CREATE_USER_ID", OleDbType.VarChar, 30, "CREATE_USER_ID"));
            dataAdapter = new OleDbDataAdapter();
            dataAdapter.SelectCommand = selectCommand;
            dataAdapter.InsertCommand = insertCommand;
            dataAdapter.Fill(destData);
            foreach (DataRow r in sourceData.Rows)
            {
                DataRow r1 = destData.NewRow();
                for (int i = 0; i < sourceData.Columns.Count; i++)
                {
                    r1[i] = r[i];
                }
                destData.Rows.Add(r1);
            }
            // If the flowing-well import cleared the month first, each matched block now has five
            // rows for the month in PC_PRO_METHOD_MON, one for each method code.
            dataAdapter.Update(destData);
            dbC.Close();
            dbC.Dispose();
            return sumCount;
        }
        #endregion
        #region
        /// <summary>
        /// Imports overall monthly production from dbb01, dbb011 and dbb012 into
        /// PC_PRODUCTION_MONTHLY.
        /// </summary>
        public static string Upload_PRODUCTION_MONTHLY(string year_mon)
        {
            DataTable sourceData = new DataTable();
            DataTable destData = new DataTable();

            OleDbConnection dbConnection = new OleDbConnection();
            dbConnection.ConnectionString = fromConnString;
            OleDbCommand command = new OleDbCommand();
            command.CommandType = CommandType.Text;
            command.Connection = dbConnection;
            // The join keeps a block only when dbb01, dbb011 and dbb012 all have a row with the
            // same trimmed block name and month, and dbb01's block name appears in UNITCODE. b
            // supplies the production, injection, deficit and pressure figures, c the ratios and
            // rates, and d the water-breakthrough and abandonment counts. Yearly gas is divided by
            // 10000 and rounded to four places, so 123456 becomes 12.3456.
            command.CommandText = "Select e.unit_id as  ENTITY_ID, e.unit_type as ENTITY_TYPE,'000' as DRIVING_TYPE_CODE,  trim(b.时间) as YEAR_MON, b.采油总井数 as TOTAL_NUM_OIL_WELL, " +
                                    "b.采油开井数 as OPEN_NUM_OIL_WELL, b.井口月采油 as OIL_PROD_MON, b.月产水量 as WATER_PROD_MON, b.月产气 as GAS_PROD_MON, b.井口年采油 as OIL_PROD_YEAR," +
                                    " b.年产水量 as WATER_PROD_YEAR, Round(b.年产气/10000,4) as GAS_PROD_YEAR, b.井口累采油 as OIL_PROD_CUM, b.累产水量 as WATER_PROD_CUM, b.累积产气 as GAS_PROD_CUM," +
                                    " b.注水总井数 as TOTAL_WATER_INJ_WELLS, b.注水开井数 as INJ_WATER_WELL_OPEN_NUM, b.日配注水量 as ALLOC_WATER_DAILY, b.月注水量 as UNIT_WATER_INJ_MON, b.年注水量 as WATER_INJ_YEAR, " +
                                    "b.累注水量 as WATER_INJ_CUM, b.月亏空 as DEFICIT_MON, b.年亏空 as DEFICIT_YEAR, b.累亏空 as DEFICIT_CUM, c.月注采比 as INJ_AND_PROD_RATIO_MON, " +
                                    "c.累注采比 as INJ_AND_PROD_RATIO_CUM, c.年注采比 as INJ_PROD_RATIO_YEAR, c.综合油气比 as COMP_GAS_OIL_RATIO,c.综合含水 as COMP_WATER_CONT_RATIO, " +
                                    "c.含水上升率 as WATER_CUT_ASCEND_RATE, c.井采油速度 as OIL_PROD_RATE, c.井采液速度 as LIQUID_PROD_RATE, c.井采出程度 as GEOLOGICAL_RECOVERY," +
                                    " c.综合递减 as OIL_COMP_DECLINE_RATE, c.自然递减 as OIL_NATU_DECLINE_RATE, b.核实月采油 as VERI_OIL_PROD_MON, b.核实月产水 as VERI_WATER_PROD_MON, " +
                                    "b.核实年采油 as VERI_OIL_PROD_YEAR, b.核实年产水 as VERI_WATER_PROD_YEAR, b.核实累采油 as VERI_OIL_PROD_CUM, b.核实累产水 as VERI_WATER_PROD_CUM, " +
                                    "c.核采油速度 as VERI_OIL_PROD_RATE, c.核采液速度 as VERI_FLUID_PROD_RATE, c.核采出程度 as VERI_GEOLOGICAL_RECOVERY, d.产水总井数 as TOTAL_NUM_WATER_BREAKTHROUGH, " +
                                    "d.油报废开井 as PROD_OPEN_NUM_ABAN,d.水报废开井 as INJ_OPEN_NUM_ABAN, d.油井报废井 as OIL_WELL_NUM_ABAN, d.水井报废井 as INJ_WELL_NUM_ABAN, d.油待报废井 as OIL_WELL_NUM_TO_BE_ABAN, " +
                                    "d.水待报废井 as TO_BE_INJ_WELL_NUM_ABAN, b.动液面井数 as DYNAMIC_LIQ_LEVL_STAT_WELL_NUM, b.平均动液面 as AVG_LIQ_LEVEL, b.静液面井数 as STATIC_LIQ_LEv_STAT_WELL_NUM, " +
                                    "b.平均静液面 as AVG_STATIC_LIQ_LEVEL, b.流压井数 as FLOW_WELL_PRES_WELL_NUM_STAT, b.平均流压 as AVG_FLOW_PRES, b.静压井数 as STATIC_PRES_STAT_WELL_NUM, " +
                                    "b.平均静压 as AVG_STATIC_PRES, c.剩采油速度 as VERI_OIL_PROD_RATE_RECOVERY, c.可采油速度 as VERI_OIL_RATE_RECOVERY_REMAIN, c.可采出程度 as VERI_RECOVERABLE_RECOVERY, " +
                                    "d.产水开井数 as OPEN_NUM_WATER_BREAKTHROUGH,  now as create_date,  'DBF_INPUT_USER' as create_user_id" +
                                    " From dbb01 b, dbb011 c, dbb012 d,UNITCODE e Where trim(b.区块名)=trim(c.区块名) and trim(b.时间)=trim(c.时间)" +
                                    " And trim(c.区块名)=trim(d.区块名) and trim(c.时间)=trim(d.时间) And trim(b.区块名)=e.unit_code and trim(b.时间) = ?";
            // The single '?' is compared with trim(b.时间), and the join ties c and d to that same
            // month, so one parameter filters all three files.
            command.Parameters.Add(new OleDbParameter("YEAR_MON", year_mon ?? ""));
            OleDbDataAdapter dataAdapter = new OleDbDataAdapter();
            dataAdapter.SelectCommand = command;
            dataAdapter.Fill(sourceData);
            dbConnection.Close();
            dbConnection.Dispose();

            string sumCount = "0";
            sumCount = sourceData.Rows.Count.ToString();
            // Here the count is taken before the delete. That does not matter, because the delete
            // does not touch sourceData.
            DeleteOilMonthData(year_mon, sourceData, "PC_PRODUCTION_MONTHLY");
            OleDbConnection dbC = new OleDbConnection();
            dbC.ConnectionString = toConnString;
            OleDbCommand selectCommand = new OleDbCommand();
            selectCommand.Connection = dbC;
            // These 65 columns line up by position with the source select. The alias
            // STATIC_LIQ_LEv differs from the destination name STATIC_LIQ_LEV_STAT_WELL_NUM, which
            // the ordinal copy tolerates.
            selectCommand.CommandText = "SELECT ENTITY_ID, ENTITY_TYPE, DRIVING_TYPE_CODE, YEAR_MON, TOTAL_NUM_OIL_WELL, OPEN_NUM_OIL_WELL, OIL_PROD_MON, WATER_PROD_MON, GAS_PROD_MON, OIL_PROD_YEAR, WATER_PROD_YEAR, GAS_PROD_YEAR, OIL_PROD_CUM, WATER_PROD_CUM, GAS_PROD_CUM, TOTAL_WATER_INJ_WELLS, INJ_WATER_WELL_OPEN_NUM, ALLOC_WATER_DAILY, UNIT_WATER_INJ_MON, WATER_INJ_YEAR, WATER_INJ_CUM, DEFICIT_MON, DEFICIT_YEAR, DEFICIT_CUM, INJ_AND_PROD_RATIO_MON, INJ_AND_PROD_RATIO_CUM, INJ_PROD_RATIO_YEAR, COMP_GAS_OIL_RATIO, COMP_WATER_CONT_RATIO, WATER_CUT_ASCEND_RATE, OIL_PROD_RATE, LIQUID_PROD_RATE, GEOLOGICAL_RECOVERY, OIL_COMP_DECLINE_RATE, OIL_NATU_DECLINE_RATE, VERI_OIL_PROD_MON, VERI_WATER_PROD_MON, VERI_OIL_PROD_YEAR, VERI_WATER_PROD_YEAR, VERI_OIL_PROD_CUM, VERI_WATER_PROD_CUM, VERI_OIL_PROD_RATE, VERI_FLUID_PROD_RATE, VERI_GEOLOGICAL_RECOVERY, TOTAL_NUM_WATER_BREAKTHROUGH, PROD_OPEN_NUM_ABAN, INJ_OPEN_NUM_ABAN, OIL_WELL_NUM_ABAN, INJ_WELL_NUM_ABAN, OIL_WELL_NUM_TO_BE_ABAN, TO_BE_INJ_WELL_NUM_ABAN, DYNAMIC_LIQ_LEVL_STAT_WELL_NUM, AVG_LIQ_LEVEL, STATIC_LIQ_LEV_STAT_WELL_NUM, AVG_STATIC_LIQ_LEVEL, FLOW_WELL_PRES_WELL_NUM_STAT, AVG_FLOW_PRES, STATIC_PRES_STAT_WELL_NUM, AVG_STATIC_PRES, VERI_OIL_PROD_RATE_RECOVERY, VERI_OIL_RATE_RECOVERY_REMAIN, VERI_RECOVERABLE_RECOVERY, OPEN_NUM_WATER_BREAKTHROUGH, CREATE_DATE, CREATE_USER_ID FROM PC_PRODUCTION_MONTHLY WHERE (0 > 1)";
            OleDbCommand insertCommand = new OleDbCommand();
            // The INSERT names the same columns in the same order, and the parameters below follow
            // it one for one. The last two carry the audit values CREATE_DATE and CREATE_USER_ID.
            insertCommand.CommandText = "INSERT INTO PC_PRODUCTION_MONTHLY (ENTITY_ID, ENTITY_TYPE, DRIVING_TYPE_CODE, YEAR_MON, TOTAL_NUM_OIL_WELL, OPEN_NUM_OIL_WELL, OIL_PROD_MON, WATER_PROD_MON, GAS_PROD_MON, OIL_PROD_YEAR, WATER_PROD_YEAR, GAS_PROD_YEAR, OIL_PROD_CUM, WATER_PROD_CUM, GAS_PROD_CUM, TOTAL_WATER_INJ_WELLS, INJ_WATER_WELL_OPEN_NUM, ALLOC_WATER_DAILY, UNIT_WATER_INJ_MON, WATER_INJ_YEAR, WATER_INJ_CUM, DEFICIT_MON, DEFICIT_YEAR, DEFICIT_CUM, INJ_AND_PROD_RATIO_MON, INJ_AND_PROD_RATIO_CUM, INJ_PROD_RATIO_YEAR, COMP_GAS_OIL_RATIO, COMP_WATER_CONT_RATIO, WATER_CUT_ASCEND_RATE, OIL_PROD_RATE, LIQUID_PROD_RATE, GEOLOGICAL_RECOVERY, OIL_COMP_DECLINE_RATE, OIL_NATU_DECLINE_RATE, VERI_OIL_PROD_MON, VERI_WATER_PROD_MON, VERI_OIL_PROD_YEAR, VERI_WATER_PROD_YEAR, VERI_OIL_PROD_CUM, VERI_WATER_PROD_CUM, VERI_OIL_PROD_RATE, VERI_FLUID_PROD_RATE, VERI_GEOLOGICAL_RECOVERY, TOTAL_NUM_WATER_BREAKTHROUGH, PROD_OPEN_NUM_ABAN, INJ_OPEN_NUM_ABAN, OIL_WELL_NUM_ABAN, INJ_WELL_NUM_ABAN, OIL_WELL_NUM_TO_BE_ABAN, TO_BE_INJ_WELL_NUM_ABAN, DYNAMIC_LIQ_LEVL_STAT_WELL_NUM, AVG_LIQ_LEVEL, STATIC_LIQ_LEV_STAT_WELL_NUM, AVG_STATIC_LIQ_LEVEL, FLOW_WELL_PRES_WELL_NUM_STAT, AVG_FLOW_PRES, STATIC_PRES_STAT_WELL_NUM, AVG_STATIC_PRES, VERI_OIL_PROD_RATE_RECOVERY, VERI_OIL_RATE_RECOVERY_REMAIN, VERI_RECOVERABLE_RECOVERY, OPEN_NUM_WATER_BREAKTHROUGH, CREATE_DATE, CREATE_USER_ID) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            insertCommand.Connection = dbC;
            insertCommand.Parameters.Add(new OleDbParameter("ENTITY_ID", OleDbType.VarChar, 10, "ENTITY_ID"));
            insertCommand.Parameters.Add(new OleDbParameter("ENTITY_TYPE", OleDbType.VarChar, 1, "ENTITY_TYPE"));
            insertCommand.Parameters.Add(new OleDbParameter("DRIVING_TYPE_CODE", OleDbType.VarChar, 16, "DRIVING_TYPE_CODE"));
            insertCommand.Parameters.Add(new OleDbParameter("YEAR_MON", OleDbType.VarChar, 12, "YEAR_MON"));
            insertCommand.Parameters.Add(new OleDbParameter("TOTAL_NUM_OIL_WELL", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 0, "TOTAL_NUM_OIL_WELL", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("OPEN_NUM_OIL_WELL", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 0, "OPEN_NUM_OIL_WELL", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("OIL_PROD_MON", OleDbType.Decimal, 0, ParameterDirection.Input, false, 7, 0, "OIL_PROD_MON", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("WATER_PROD_MON", OleDbType.Decimal, 0, ParameterDirection.Input, false, 8, 0, "WATER_PROD_MON", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("GAS_PROD_MON", OleDbType.Decimal, 0, ParameterDirection.Input, false, 12, 4, "GAS_PROD_MON", DataRowVersion.Current, null));
            // Yearly oil uses precision 9 and yearly water precision 10, both with scale 4, so
            // they allow up to 99,999.9999 and 999,999.9999.
            insertCommand.Parameters.Add(new OleDbParameter("OIL_PROD_YEAR", OleDbType.Decimal, 0, ParameterDirection.Input, false, 9, 4, "OIL_PROD_YEAR", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("WATER_PROD_YEAR", OleDbType.Decimal, 0, ParameterDirection.Input, false, 10, 4, "WATER_PROD_YEAR", DataRowVersion.Current, null));
            // Yearly and cumulative gas use scale 8, which is wider than the other volumes because
            // of the /10000 scaling applied above.
            insertCommand.Parameters.Add(new OleDbParameter("GAS_PROD_YEAR", OleDbType.Decimal, 0, ParameterDirection.Input, false, 15, 8, "GAS_PROD_YEAR", DataRowVersion.Current, null));
            // Cumulative oil and water use precision 11 with scale 4, which leaves seven integer
            // digits, up to 9,999,999.9999.
            insertCommand.Parameters.Add(new OleDbParameter("OIL_PROD_CUM", OleDbType.Decimal, 0, ParameterDirection.Input, false, 11, 4, "OIL_PROD_CUM", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("WATER_PROD_CUM", OleDbType.Decimal, 0, ParameterDirection.Input, false, 11, 4, "WATER_PROD_CUM", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("GAS_PROD_CUM", OleDbType.Decimal, 0, ParameterDirection.Input, false, 15, 8, "GAS_PROD_CUM", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("TOTAL_WATER_INJ_WELLS", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 0, "TOTAL_WATER_INJ_WELLS", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("INJ_WATER_WELL_OPEN_NUM", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 0, "INJ_WATER_WELL_OPEN_NUM", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("ALLOC_WATER_DAILY", OleDbType.Decimal, 0, ParameterDirection.Input, false, 7, 0, "ALLOC_WATER_DAILY", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("UNIT_WATER_INJ_MON", OleDbType.Decimal, 0, ParameterDirection.Input, false, 8, 0, "UNIT_WATER_INJ_MON", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("WATER_INJ_YEAR", OleDbType.Decimal, 0, ParameterDirection.Input, false, 10, 4, "WATER_INJ_YEAR", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("WATER_INJ_CUM", OleDbType.Decimal, 0, ParameterDirection.Input, false, 11, 4, "WATER_INJ_CUM", DataRowVersion.Current, null));
            // The monthly deficit keeps two decimals, while the yearly and cumulative deficits
            // keep four with precision 12.
            insertCommand.Parameters.Add(new OleDbParameter("DEFICIT_MON", OleDbType.Decimal, 0, ParameterDirection.Input, false, 9, 2, "DEFICIT_MON", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("DEFICIT_YEAR", OleDbType.Decimal, 0, ParameterDirection.Input, false, 12, 4, "DEFICIT_YEAR", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("DEFICIT_CUM", OleDbType.Decimal, 0, ParameterDirection.Input, false, 12, 4, "DEFICIT_CUM", DataRowVersion.Current, null));
            // The three injection-production ratios share precision 7 and scale 3, up to
            // 9,999.999.
            insertCommand.Parameters.Add(new OleDbParameter("INJ_AND_PROD_RATIO_MON", OleDbType.Decimal, 0, ParameterDirection.Input, false, 7, 3, "INJ_AND_PROD_RATIO_MON", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("INJ_AND_PROD_RATIO_CUM", OleDbType.Decimal, 0, ParameterDirection.Input, false, 7, 3, "INJ_AND_PROD_RATIO_CUM", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("INJ_PROD_RATIO_YEAR", OleDbType.Decimal, 0, ParameterDirection.Input, false, 7, 3, "INJ_PROD_RATIO_YEAR", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("COMP_GAS_OIL_RATIO", OleDbType.Decimal, 0, ParameterDirection.Input, false, 6, 3, "COMP_GAS_OIL_RATIO", DataRowVersion.Current, null));
            // Water cut uses precision 5 and scale 2, up to 999.99. Several of the rate and
            // recovery parameters below use the same size.
            insertCommand.Parameters.Add(new OleDbParameter("COMP_WATER_CONT_RATIO", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 2, "COMP_WATER_CONT_RATIO", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("WATER_CUT_ASCEND_RATE", OleDbType.Decimal, 0, ParameterDirection.Input, false, 7, 2, "WATER_CUT_ASCEND_RATE", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("OIL_PROD_RATE", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 2, "OIL_PROD_RATE", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("LIQUID_PROD_RATE", OleDbType.Decimal, 0, ParameterDirection.Input, false, 6, 2, "LIQUID_PROD_RATE", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("GEOLOGICAL_RECOVERY", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 2, "GEOLOGICAL_RECOVERY", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("OIL_COMP_DECLINE_RATE", OleDbType.Decimal, 0, ParameterDirection.Input, false, 7, 2, "OIL_COMP_DECLINE_RATE", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("OIL_NATU_DECLINE_RATE", OleDbType.Decimal, 0, ParameterDirection.Input, false, 7, 2, "OIL_NATU_DECLINE_RATE", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("VERI_OIL_PROD_MON", OleDbType.Decimal, 0, ParameterDirection.Input, false, 7, 0, "VERI_OIL_PROD_MON", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("VERI_WATER_PROD_MON", OleDbType.Decimal, 0, ParameterDirection.Input, false, 8, 0, "VERI_WATER_PROD_MON", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("VERI_OIL_PROD_YEAR", OleDbType.Decimal, 0, ParameterDirection.Input, false, 9, 4, "VERI_OIL_PROD_YEAR", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("VERI_WATER_PROD_YEAR", OleDbType.Decimal, 0, ParameterDirection.Input, false, 10, 4, "VERI_WATER_PROD_YEAR", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("VERI_OIL_PROD_CUM", OleDbType.Decimal, 0, ParameterDirection.Input, false, 11, 4, "VERI_OIL_PROD_CUM", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("VERI_WATER_PROD_CUM", OleDbType.Decimal, 0, ParameterDirection.Input, false, 11, 4, "VERI_WATER_PROD_CUM", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("VERI_OIL_PROD_RATE", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 2, "VERI_OIL_PROD_RATE", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("VERI_FLUID_PROD_RATE", OleDbType.Decimal, 0, ParameterDirection.Input, false, 6, 2, "VERI_FLUID_PROD_RATE", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("VERI_GEOLOGICAL_RECOVERY", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 2, "VERI_GEOLOGICAL_RECOVERY", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("TOTAL_NUM_WATER_BREAKTHROUGH", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 0, "TOTAL_NUM_WATER_BREAKTHROUGH", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("PROD_OPEN_NUM_ABAN", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 0, "PROD_OPEN_NUM_ABAN", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("INJ_OPEN_NUM_ABAN", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 0, "INJ_OPEN_NUM_ABAN", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("OIL_WELL_NUM_ABAN", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 0, "OIL_WELL_NUM_ABAN", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("INJ_WELL_NUM_ABAN", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 0, "INJ_WELL_NUM_ABAN", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("OIL_WELL_NUM_TO_BE_ABAN", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 0, "OIL_WELL_NUM_TO_BE_ABAN", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("TO_BE_INJ_WELL_NUM_ABAN", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 0, "TO_BE_INJ_WELL_NUM_ABAN", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("DYNAMIC_LIQ_LEVL_STAT_WELL_NUM", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 0, "DYNAMIC_LIQ_LEVL_STAT_WELL_NUM", DataRowVersion.Current, null));
            // Average levels use precision 7 and scale 2, up to 99,999.99, while the average
            // pressures further down use precision 5 and scale 2, up to 999.99.
            insertCommand.Parameters.Add(new OleDbParameter("AVG_LIQ_LEVEL", OleDbType.Decimal, 0, ParameterDirection.Input, false, 7, 2, "AVG_LIQ_LEVEL", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("STATIC_LIQ_LEV_STAT_WELL_NUM", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 0, "STATIC_LIQ_LEV_STAT_WELL_NUM", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("AVG_STATIC_LIQ_LEVEL", OleDbType.Decimal, 0, ParameterDirection.Input, false, 7, 2, "AVG_STATIC_LIQ_LEVEL", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("FLOW_WELL_PRES_WELL_NUM_STAT", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 0, "FLOW_WELL_PRES_WELL_NUM_STAT", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("AVG_FLOW_PRES", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 2, "AVG_FLOW_PRES", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("STATIC_PRES_STAT_WELL_NUM", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 0, "STATIC_PRES_STAT_WELL_NUM", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("AVG_STATIC_PRES", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 2, "AVG_STATIC_PRES", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("VERI_OIL_PROD_RATE_RECOVERY", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 2, "VERI_OIL_PROD_RATE_RECOVERY", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("VERI_OIL_RATE_RECOVERY_REMAIN", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 2, "VERI_OIL_RATE_RECOVERY_REMAIN", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("VERI_RECOVERABLE_RECOVERY", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 2, "VERI_RECOVERABLE_RECOVERY", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("OPEN_NUM_WATER_BREAKTHROUGH", OleDbType.Decimal, 0, ParameterDirection.Input, false, 5, 0, "OPEN_NUM_WATER_BREAKTHROUGH", DataRowVersion.Current, null));
            insertCommand.Parameters.Add(new OleDbParameter("CREATE_DATE", OleDbType.DBTimeStamp, 0, "CREATE_DATE"));
            insertCommand.Parameters.Add(new OleDbParameter("CREATE_USER_ID", OleDbType.VarChar, 30, "CREATE_USER_ID"));
            dataAdapter = new OleDbDataAdapter();
            dataAdapter.SelectCommand = selectCommand;
            dataAdapter.InsertCommand = insertCommand;
            dataAdapter.Fill(destData);
            foreach (DataRow r in sourceData.Rows)
            {
                DataRow r1 = destData.NewRow();
                for (int i = 0; i < sourceData.Columns.Count; i++)
                {
                    r1[i] = r[i];
                }
                destData.Rows.Add(r1);
            }
            dataAdapter.Update(destData);
            dbC.Close();
            dbC.Dispose();
            // The returned count was taken before the delete and the insert, so it reports rows
            // read from the joined DBF files.
            return sumCount;
        }
        #endregion 
    }
}
