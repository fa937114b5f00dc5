/*
 * Holds one day's pumping unit diagnosis of a well and saves it as an upsert. It first runs an
 * update keyed by well and date, and inserts only when no row matched.
 */
using System;
using System.Data;

namespace OPC.Entity
{
	/// <summary>A pumping unit diagnosis of a well on a day (PC_PUMP_DIAGNOSTIC).</summary>
	public class PumpDiagnostic
	{
		public string WELL_NAME;
		public string WELL_ID;
		public string DIAGNOSTIC_DATE;
		public string BALENCE_LEVEL;
		public string SUSP_MAX_LOAD;
		public string SUSP_MIN_LOAD;
		public string POWER_FACTOR;
		public string STROKE_LOSS;
		public string POLISHED_ROD_POWER;
		public string ELECTRIC_TON;
		public string WATER_POWER;
		public string SYSTEM_EFFICIENCY;
		public string REMARKS;
	}

	/// <summary>Saves pumping unit diagnoses.</summary>
	public class PumpDiagnosticBBL
	{
		/// <summary>Updates the well's diagnosis of that day, or adds it when there is none.</summary>
		public static void SaveDiagnosticCur(PumpDiagnostic p)
		{
			// WELL_ID and DIAGNOSTIC_DATE come last so that one array fits both statements: they
			// fill the update's where clause and the insert's last two columns. DIAGNOSTIC_DATE is
			// read as yyyy-mm-dd. Some fields fill columns with other names, for example
			// BALENCE_LEVEL fills BALANCE_LEVEL and WATER_POWER fills HYDRAULIC_POWER.
			object[] values = new object[] { p.BALENCE_LEVEL, p.SUSP_MAX_LOAD, p.SUSP_MIN_LOAD, p.POWER_FACTOR, p.STROKE_LOSS,
				p.POLISHED_ROD_POWER, p.ELECTRIC_TON, p.WATER_POWER, p.SYSTEM_EFFICIENCY, p.REMARKS, p.WELL_ID, p.DIAGNOSTIC_DATE };
			int rows = Utility.DBAccess.ExecuteNonQuery(Utility.Config.EDMConnStr, CommandType.Text,
				"update PC_PUMP_DIAGNOSTIC set BALANCE_LEVEL=?,SUSP_MAX_LOAD=?,SUSP_MIN_LOAD=?,POWER_FACTOR=?,STROKE_LOSS=?,POLISHED_ROD_POWER=?,"
				+ "ELECTRIC_CONSUMPTION_TON=?,HYDRAULIC_POWER=?,SYSTEM_EFFICIENCY=?,REMARKS=?,UPDATE_DATE=sysdate where WELL_ID=? and DATE_DIAGNOSTIC=to_date(?,'yyyy-mm-dd')",
				WellMaintainJob.Params(values));
			// Zero rows means the well has no diagnosis on that date; the insert then sets both
			// CREATE_DATE and UPDATE_DATE to sysdate.
			if (rows == 0)
				Utility.DBAccess.ExecuteNonQuery(Utility.Config.EDMConnStr, CommandType.Text,
					"insert into PC_PUMP_DIAGNOSTIC (BALANCE_LEVEL,SUSP_MAX_LOAD,SUSP_MIN_LOAD,POWER_FACTOR,STROKE_LOSS,POLISHED_ROD_POWER,ELECTRIC_CONSUMPTION_TON,"
					+ "HYDRAULIC_POWER,SYSTEM_EFFICIENCY,REMARKS,WELL_ID,DATE_DIAGNOSTIC,CREATE_DATE,UPDATE_DATE) values (?,?,?,?,?,?,?,?,?,?,?,to_date(?,'yyyy-mm-dd'),sysdate,sysdate)",
					WellMaintainJob.Params(values));
		}
	}
}
