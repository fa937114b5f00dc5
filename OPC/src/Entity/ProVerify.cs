using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using OPC.Utility;

namespace OPC.Entity
{
	/// <summary>The verified oil production of an entity in a month (PC_PROD_VERI_MON, driving type 000).</summary>
	public class ProVerify
	{
		public string ENTITY_ID;
		public string ENTITY_NAME;
		public string ENTITY_TYPE;
		public string YEAR_MON;
		public string OIL_PROD_MON;
		public string PRO_VERIFY;
		public string PRO_VERIFYHYD;
		public double TRANS_LOSS;
	}

	/// <summary>Saves and deletes verified productions, a list at a time in one transaction.</summary>
	public class ProVerifyBBL
	{
		/// <summary>Updates each entity's month, adding the rows that do not exist yet.</summary>
		public static void UpdateProVerifyCurList(ArrayList list)
		{
			Run(list, delegate(OleDbTransaction trans, ProVerify v)
			{
				object[] values = new object[] { v.PRO_VERIFY, v.PRO_VERIFYHYD, v.TRANS_LOSS, v.ENTITY_ID, v.ENTITY_TYPE, v.YEAR_MON };
				if (DBAccess.ExecuteNonQuery(trans, CommandType.Text, "update PC_PROD_VERI_MON set VERI_OIL_PROD_MON=?,ACCEPT_LIGHT_HYD_MON=?,TRANS_LOSS=?"
					+ " where ENTITY_ID=? and ENTITY_TYPE=? and YEAR_MON=? and DRIVING_TYPE_CODE='000'", WellMaintainJob.Params(values)) == 0)
					DBAccess.ExecuteNonQuery(trans, CommandType.Text, "insert into PC_PROD_VERI_MON (VERI_OIL_PROD_MON,ACCEPT_LIGHT_HYD_MON,TRANS_LOSS,"
						+ "ENTITY_ID,ENTITY_TYPE,YEAR_MON,DRIVING_TYPE_CODE) values (?,?,?,?,?,?,'000')", WellMaintainJob.Params(values));
			});
		}

		/// <summary>Deletes each entity's month.</summary>
		public static void DeleteProVerifyCurList(ArrayList list)
		{
			Run(list, delegate(OleDbTransaction trans, ProVerify v)
			{
				DBAccess.ExecuteNonQuery(trans, CommandType.Text, "delete from PC_PROD_VERI_MON where ENTITY_ID=? and ENTITY_TYPE=? and YEAR_MON=? and DRIVING_TYPE_CODE='000'",
					WellMaintainJob.Params(new object[] { v.ENTITY_ID, v.ENTITY_TYPE, v.YEAR_MON }));
			});
		}

		private delegate void RowAction(OleDbTransaction trans, ProVerify v);

		private static void Run(ArrayList list, RowAction action)
		{
			using (OleDbConnection conn = new OleDbConnection(Config.EDMConnStr))
			{
				conn.Open();
				using (OleDbTransaction trans = conn.BeginTransaction())
				{
					foreach (ProVerify v in list)
						action(trans, v);
					trans.Commit();
				}
			}
		}
	}
}
