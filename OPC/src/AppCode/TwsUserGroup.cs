using System;
using System.Data;
using System.Data.OleDb;
using OPC.Utility;

namespace OPC.AppCode
{
	/// <summary>The portal (TWS) groups a user belongs to.</summary>
	public class TwsUserGroup
	{
		/// <summary>Ids of the user's groups, comma separated ("47,51"); empty if none.</summary>
		public static string GetUserGroupStr(string userId)
		{
			DataTable dt = DBAccess.ExecuteDataTable(Config.TWSConnStr, CommandType.Text,
				"select groupid from tbl_ixUserGroup where userid = ? order by groupid", new OleDbParameter("userid", userId));
			string[] groupIds = new string[dt.Rows.Count];
			for (int i = 0; i < groupIds.Length; i++)
				groupIds[i] = dt.Rows[i][0].ToString();
			return string.Join(",", groupIds);
		}
	}
}
