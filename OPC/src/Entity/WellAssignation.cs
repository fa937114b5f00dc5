using System;
using System.Data;
using OPC.Utility;

namespace OPC.Entity
{
	/// <summary>The share of a well's production split to a geological unit (PC_WELL_ASSIGNATION).</summary>
	public class WellAssignation
	{
		public string ASSIGN_ID;
		public string WELL_ID;
		public string ASSIGN_TYPE;
		public DateTime ASSIGN_DATE;
		public string ASSIGN_GEO_UNIT_ID;
		public double ASSIGN_PROPORTION;
	}

	/// <summary>Adds, updates and deletes well assignations.</summary>
	public class WellAssignationBBL
	{
		/// <summary>Adds the assignation under a new id from generate_key.</summary>
		public void AddWellAssignation(WellAssignation a)
		{
			DBAccess.ExecuteNonQuery(Config.EDMConnStr, CommandType.Text, "insert into PC_WELL_ASSIGNATION (ASSIGN_ID,WELL_ID,ASSIGN_TYPE,ASSIGN_DATE,ASSIGN_GEO_UNIT_ID,ASSIGN_PROPORTION)"
				+ " values (generate_key(10),?,?,?,?,?)", WellMaintainJob.Params(new object[] { a.WELL_ID, a.ASSIGN_TYPE, a.ASSIGN_DATE, a.ASSIGN_GEO_UNIT_ID, a.ASSIGN_PROPORTION }));
		}

		/// <summary>Updates type, unit and share; a type or unit left unset keeps its value.</summary>
		public void UpdateWellAssignation(WellAssignation a)
		{
			DBAccess.ExecuteNonQuery(Config.EDMConnStr, CommandType.Text, "update PC_WELL_ASSIGNATION set ASSIGN_TYPE=nvl(?,ASSIGN_TYPE),"
				+ "ASSIGN_GEO_UNIT_ID=nvl(?,ASSIGN_GEO_UNIT_ID),ASSIGN_PROPORTION=? where ASSIGN_ID=? and WELL_ID=?",
				WellMaintainJob.Params(new object[] { a.ASSIGN_TYPE, a.ASSIGN_GEO_UNIT_ID, a.ASSIGN_PROPORTION, a.ASSIGN_ID, a.WELL_ID }));
		}

		public void DeleteWellAssignation(WellAssignation a)
		{
			DBAccess.ExecuteNonQuery(Config.EDMConnStr, CommandType.Text, "delete from PC_WELL_ASSIGNATION where ASSIGN_ID=? and WELL_ID=?",
				WellMaintainJob.Params(new object[] { a.ASSIGN_ID, a.WELL_ID }));
		}
	}

	/// <summary>The share of a well's production split to an organisation (PC_WELL_ASSIGNATION_EXT).</summary>
	public class WellAssignationExt
	{
		public string ASSIGN_ID;
		public string WELL_ID;
		public string ASSIGN_TYPE;
		public DateTime ASSIGN_DATE;
		public string ASSIGN_ORG_ID;
		public double ASSIGN_PROPORTION;
	}

	/// <summary>Adds, updates and deletes well assignations to organisations.</summary>
	public class WellAssignationExtBBL
	{
		/// <summary>Adds the assignation under a new id from generate_key.</summary>
		public void AddWellAssignationExt(WellAssignationExt a)
		{
			DBAccess.ExecuteNonQuery(Config.EDMConnStr, CommandType.Text, "insert into PC_WELL_ASSIGNATION_EXT (ASSIGN_ID,WELL_ID,ASSIGN_TYPE,ASSIGN_DATE,ASSIGN_ORG_ID,ASSIGN_PROPORTION)"
				+ " values (generate_key(10),?,?,?,?,?)", WellMaintainJob.Params(new object[] { a.WELL_ID, a.ASSIGN_TYPE, a.ASSIGN_DATE, a.ASSIGN_ORG_ID, a.ASSIGN_PROPORTION }));
		}

		/// <summary>Updates type, organisation and share; a type or organisation left unset keeps its value.</summary>
		public void UpdateWellAssignationExt(WellAssignationExt a)
		{
			DBAccess.ExecuteNonQuery(Config.EDMConnStr, CommandType.Text, "update PC_WELL_ASSIGNATION_EXT set ASSIGN_TYPE=nvl(?,ASSIGN_TYPE),"
				+ "ASSIGN_ORG_ID=nvl(?,ASSIGN_ORG_ID),ASSIGN_PROPORTION=? where ASSIGN_ID=? and WELL_ID=?",
				WellMaintainJob.Params(new object[] { a.ASSIGN_TYPE, a.ASSIGN_ORG_ID, a.ASSIGN_PROPORTION, a.ASSIGN_ID, a.WELL_ID }));
		}

		public void DeleteWellAssignationExt(WellAssignationExt a)
		{
			DBAccess.ExecuteNonQuery(Config.EDMConnStr, CommandType.Text, "delete from PC_WELL_ASSIGNATION_EXT where ASSIGN_ID=? and WELL_ID=?",
				WellMaintainJob.Params(new object[] { a.ASSIGN_ID, a.WELL_ID }));
		}
	}
}
