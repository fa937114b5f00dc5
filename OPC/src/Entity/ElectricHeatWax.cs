/*
 * Holds one electric heating paraffin job as strings and saves or deletes it through
 * WellMaintainJob. WellMaintainJob writes the shared PC_PRO_WELL_MAINTAIN row and the
 * PC_ELECTRIC_HEAT_WAX row in one transaction. WELL_NAME is carried along but never written.
 */
using System;

namespace OPC.Entity
{
	/// <summary>An electric heating paraffin job of a well (PC_ELECTRIC_HEAT_WAX).</summary>
	public class ElectricHeatWax
	{
		public string WELL_NAME;
		public string WELL_ID;
		public string WELLBORE_ID;
		public string JOB_ID;
		public string PARAFFIN_REMOVAL_CYCLE;
		public string PARAFFIN_STIM_TYPE;
		public string HAVING_HOT_WASH_LINE;
		public string EVENT_DATE;
		public string ELEC_HEAT_CAB_MODE;
		public string RATED_POWER;
		public string RATED_VOLTAGE;
		public string RATED_CURRENT;
		public string CABLE_SETTING_DEPTH;
		public string CURRENT_ON_TIME;
		public string INTERVAL_TIME;
		public string MAX_LIQ_PROD_TEMP;
		public string MIN_LIQ_PROD_TEMP;
		public string REMARKS;
		public string UPDATE_DATE;
	}

	/// <summary>Saves and deletes electric heating jobs.</summary>
	public class ElectricHeatWaxBBL
	{
		/// <summary>Adds the job when it has no JOB_ID yet, else updates it.</summary>
		public static int SaveElectricHeat(ElectricHeatWax bean)
		{
			// The nine column names and the nine values pair by position, so both arrays must keep
			// the same order. Empty values become NULL, and an empty UPDATE_DATE becomes today's
			// date.
			return WellMaintainJob.Save(bean.WELL_ID, bean.WELLBORE_ID, bean.JOB_ID, bean.PARAFFIN_STIM_TYPE, bean.EVENT_DATE,
				bean.PARAFFIN_REMOVAL_CYCLE, bean.HAVING_HOT_WASH_LINE, bean.REMARKS, bean.UPDATE_DATE, "PC_ELECTRIC_HEAT_WAX",
				new string[] { "ELEC_HEAT_CAB_MODE", "RATED_POWER", "RATED_VOLTAGE", "RATED_CURRENT", "CABLE_SETTING_DEPTH",
					"CURRENT_ON_TIME", "INTERVAL_TIME", "MAX_LIQ_PROD_TEMP", "MIN_LIQ_PROD_TEMP" },
				new string[] { bean.ELEC_HEAT_CAB_MODE, bean.RATED_POWER, bean.RATED_VOLTAGE, bean.RATED_CURRENT, bean.CABLE_SETTING_DEPTH,
					bean.CURRENT_ON_TIME, bean.INTERVAL_TIME, bean.MAX_LIQ_PROD_TEMP, bean.MIN_LIQ_PROD_TEMP });
		}

		public static int DeleteElectricHeat(ElectricHeatWax bean)
		{
			// Returns the number of detail rows deleted; the maintain row is removed in the same
			// transaction.
			return WellMaintainJob.Delete(bean.WELL_ID, bean.JOB_ID, "PC_ELECTRIC_HEAT_WAX");
		}
	}
}
