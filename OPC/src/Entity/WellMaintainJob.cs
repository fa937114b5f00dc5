using System;
using System.Data;
using System.Data.OleDb;
using OPC.Utility;

namespace OPC.Entity
{
	/// <summary>
	/// A paraffin job of a well: a PC_PRO_WELL_MAINTAIN row and its row in a detail table
	/// (electric heating, magnetic inhibition), keyed by well, wellbore and job id. Both rows get
	/// the same UPDATE_DATE, on which the pages join them.
	/// </summary>
	internal class WellMaintainJob
	{
		/// <summary>
		/// With no job id, inserts a new job (its id from generate_key); otherwise updates the
		/// job's rows. Returns the number of detail rows written.
		/// </summary>
		internal static int Save(string wellId, string wellboreId, string jobId, string stimType, string eventDate, string removalCycle,
			string hotWashLine, string remarks, string updateDate, string detailTable, string[] detailColumns, string[] detailValues)
		{
			using (OleDbConnection conn = new OleDbConnection(Config.EDMConnStr))
			{
				conn.Open();
				using (OleDbTransaction trans = conn.BeginTransaction())
				{
					bool isNew = jobId == null || jobId.Length == 0;
					if (isNew)
						jobId = Convert.ToString(DBAccess.ExecuteScalar(trans, CommandType.Text, "select generate_key(10) from dual"));
					string maintainSql = isNew
						? "insert into PC_PRO_WELL_MAINTAIN (PARAFFIN_STIM_TYPE,EVENT_DATE,PARAFFIN_REMOVAL_CYCLE,HAVING_HOT_WASH_LINE,REMARKS,UPDATE_DATE,WELL_ID,WELLBORE_ID,JOB_ID)"
							+ " values (?,to_date(?,'yyyy-mm-dd'),?,?,?,nvl(to_date(?,'yyyy-mm-dd'),trunc(sysdate)),?,?,?)"
						: "update PC_PRO_WELL_MAINTAIN set PARAFFIN_STIM_TYPE=?,EVENT_DATE=to_date(?,'yyyy-mm-dd'),PARAFFIN_REMOVAL_CYCLE=?,HAVING_HOT_WASH_LINE=?,REMARKS=?,"
							+ "UPDATE_DATE=nvl(to_date(?,'yyyy-mm-dd'),trunc(sysdate)) where WELL_ID=? and WELLBORE_ID=? and JOB_ID=?";
					DBAccess.ExecuteNonQuery(trans, CommandType.Text, maintainSql, Params(new string[] {
						stimType, eventDate, removalCycle, hotWashLine, remarks, updateDate, wellId, wellboreId, jobId }));

					string detailSql;
					if (isNew)
						detailSql = "insert into " + detailTable + " (" + string.Join(",", detailColumns) + ",REMARKS,UPDATE_DATE,WELL_ID,WELLBORE_ID,JOB_ID) values ("
							+ new string('?', detailColumns.Length).Replace("?", "?,") + "?,nvl(to_date(?,'yyyy-mm-dd'),trunc(sysdate)),?,?,?)";
					else
						detailSql = "update " + detailTable + " set " + string.Join("=?,", detailColumns) + "=?,REMARKS=?,"
							+ "UPDATE_DATE=nvl(to_date(?,'yyyy-mm-dd'),trunc(sysdate)) where WELL_ID=? and WELLBORE_ID=? and JOB_ID=?";
					string[] values = new string[detailValues.Length + 5];
					detailValues.CopyTo(values, 0);
					new string[] { remarks, updateDate, wellId, wellboreId, jobId }.CopyTo(values, detailValues.Length);
					int rows = DBAccess.ExecuteNonQuery(trans, CommandType.Text, detailSql, Params(values));
					trans.Commit();
					return rows;
				}
			}
		}

		/// <summary>Deletes the well's job from the detail table and PC_PRO_WELL_MAINTAIN.</summary>
		internal static int Delete(string wellId, string jobId, string detailTable)
		{
			using (OleDbConnection conn = new OleDbConnection(Config.EDMConnStr))
			{
				conn.Open();
				using (OleDbTransaction trans = conn.BeginTransaction())
				{
					int rows = DBAccess.ExecuteNonQuery(trans, CommandType.Text,
						"delete from " + detailTable + " where WELL_ID=? and JOB_ID=?", Params(new string[] { wellId, jobId }));
					DBAccess.ExecuteNonQuery(trans, CommandType.Text,
						"delete from PC_PRO_WELL_MAINTAIN where WELL_ID=? and JOB_ID=?", Params(new string[] { wellId, jobId }));
					trans.Commit();
					return rows;
				}
			}
		}

		/// <summary>Positional parameters; a null or empty value goes in as NULL.</summary>
		internal static OleDbParameter[] Params(object[] values)
		{
			OleDbParameter[] parms = new OleDbParameter[values.Length];
			for (int i = 0; i < values.Length; i++)
			{
				object value = values[i] == null || "".Equals(values[i]) ? DBNull.Value : values[i];
				parms[i] = new OleDbParameter("p" + i, value);
			}
			return parms;
		}
	}
}
