/*
 * Holds one testing-frequency row of PC_WELL_TESTING_SCHEME and inserts, updates or deletes it on
 * the EDM connection of the current workspace. Each method passes the record's values in the order
 * of the statement's ? marks, because the parameters are matched by position.
 */
using System;
using System.Data;
using OPC.Utility;

namespace OPC.Entity
{
	/// <summary>How often a monitoring test runs on a wellbore in a year (PC_WELL_TESTING_SCHEME).</summary>
	public class WellTestingScheme
	{
		public string WELL_ID;
		/// <summary>
		/// Written to the WELLBORE_ID column.
		/// </summary>
		public string WELL_BORE_ID;
		public string YEAR;
		public string MONITORING_CODE;
		public double TESTING_FREQUENCY;
	}

	/// <summary>Adds, updates and deletes testing schemes, keyed by well, wellbore, year and monitoring code.</summary>
	public class WellTestingSchemeBBL
	{
		public void AddWellTestingScheme(WellTestingScheme s)
		{
			// TESTING_FREQUENCY comes first in both the column list and the values.
			DBAccess.ExecuteNonQuery(Config.EDMConnStr, CommandType.Text, "insert into PC_WELL_TESTING_SCHEME (TESTING_FREQUENCY,WELL_ID,WELLBORE_ID,YEAR,MONITORING_CODE) values (?,?,?,?,?)",
				WellMaintainJob.Params(new object[] { s.TESTING_FREQUENCY, s.WELL_ID, s.WELL_BORE_ID, s.YEAR, s.MONITORING_CODE }));
		}

		public void UpdateTestingScheme(WellTestingScheme s)
		{
			// Only the frequency changes; the four key values follow it in the order of the where
			// clause.
			DBAccess.ExecuteNonQuery(Config.EDMConnStr, CommandType.Text, "update PC_WELL_TESTING_SCHEME set TESTING_FREQUENCY=? where WELL_ID=? and WELLBORE_ID=? and YEAR=? and MONITORING_CODE=?",
				WellMaintainJob.Params(new object[] { s.TESTING_FREQUENCY, s.WELL_ID, s.WELL_BORE_ID, s.YEAR, s.MONITORING_CODE }));
		}

		public void DeleteTestingScheme(WellTestingScheme s)
		{
			// The row count is not used, so deleting a row that does not exist changes nothing.
			DBAccess.ExecuteNonQuery(Config.EDMConnStr, CommandType.Text, "delete from PC_WELL_TESTING_SCHEME where WELL_ID=? and WELLBORE_ID=? and YEAR=? and MONITORING_CODE=?",
				WellMaintainJob.Params(new object[] { s.WELL_ID, s.WELL_BORE_ID, s.YEAR, s.MONITORING_CODE }));
		}
	}
}
