/*
 * Holds one magnetic paraffin inhibition job as strings and saves or deletes it through
 * WellMaintainJob against PC_PRO_WELL_MAGANIC_INHI_PARA, ignoring the row counts it returns.
 */
using System;

namespace OPC.Entity
{
	/// <summary>A magnetic paraffin inhibition job of a well (PC_PRO_WELL_MAGANIC_INHI_PARA).</summary>
	public class MagInhiWax
	{
		public string WELL_NAME;
		public string WELL_ID;
		public string WELLBORE_ID;
		public string JOB_ID;
		public string PARAFFIN_REMOVAL_CYCLE;
		public string PARAFFIN_STIM_TYPE;
		public string HAVING_HOT_WASH_LINE;
		/// <summary>
		/// EVENT_DATE and UPDATE_DATE are read as yyyy-mm-dd text.
		/// </summary>
		public string EVENT_DATE;
		public string MANUFACTURE;
		public string MAG_TYPE;
		public string CENTER_FIELD_STRENTH;
		public string FIELD_STRENG_DECL_CYCLE;
		public string MANUFACTURE_CLASS_NUM;
		public string MAG_INHI_WAX;
		public string MAG_CODE;
		public string REMARKS;
		public string UPDATE_DATE;
	}

	/// <summary>Saves and deletes magnetic inhibition jobs.</summary>
	public class MagInhiWaxBBL
	{
		/// <summary>Adds the job when it has no JOB_ID yet, else updates it.</summary>
		public static void SaveMagWax(MagInhiWax MI)
		{
			// Columns and values pair by position. Two fields fill columns with other names:
			// CENTER_FIELD_STRENTH fills CENTER_FIELD_STRENGTH and MANUFACTURE_CLASS_NUM fills
			// FACILITY_CLASS_NUM.
			WellMaintainJob.Save(MI.WELL_ID, MI.WELLBORE_ID, MI.JOB_ID, MI.PARAFFIN_STIM_TYPE, MI.EVENT_DATE,
				MI.PARAFFIN_REMOVAL_CYCLE, MI.HAVING_HOT_WASH_LINE, MI.REMARKS, MI.UPDATE_DATE, "PC_PRO_WELL_MAGANIC_INHI_PARA",
				new string[] { "MANUFACTURE", "MAG_TYPE", "CENTER_FIELD_STRENGTH", "FIELD_STRENG_DECL_CYCLE", "FACILITY_CLASS_NUM", "MAG_INHI_WAX", "MAG_CODE" },
				new string[] { MI.MANUFACTURE, MI.MAG_TYPE, MI.CENTER_FIELD_STRENTH, MI.FIELD_STRENG_DECL_CYCLE, MI.MANUFACTURE_CLASS_NUM, MI.MAG_INHI_WAX, MI.MAG_CODE });
		}

		public static void DeleteMagWax(MagInhiWax MI)
		{
			// Matches on well and job id only; the wellbore is not used.
			WellMaintainJob.Delete(MI.WELL_ID, MI.JOB_ID, "PC_PRO_WELL_MAGANIC_INHI_PARA");
		}
	}
}
