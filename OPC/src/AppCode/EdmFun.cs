using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using OPC.Utility;

namespace OPC.AppCode
{
	/// <summary>
	/// Look-ups in the organisation tree (pc_organization_t: org_id, org_name, parent_id,
	/// org_level 10/20/30). Ids may come bare (RLjwAn459I), quoted ('RLjwAn459I') or as a
	/// list such as UserInfo.TeamIDs ('','RLjwAn459I').
	/// </summary>
	public class EdmFun
	{
		/// <summary>Name of the organisation; for a list, the names joined by commas.</summary>
		public static string GetOrgName(string orgIds)
		{
			string marks;
			OleDbParameter[] parms = IdParams(orgIds, out marks);
			return JoinColumn(DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text,
				"select org_name from pc_organization_t where org_id in (" + marks + ") order by report_sequ_num", parms));
		}

		/// <summary>Name of the organisation's parent.</summary>
		public static string GetParentName(string orgIds)
		{
			string marks;
			OleDbParameter[] parms = IdParams(orgIds, out marks);
			return JoinColumn(DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text,
				"select org_name from pc_organization_t where org_id in (select parent_id from pc_organization_t where org_id in (" + marks + ")) order by report_sequ_num", parms));
		}

		/// <summary>org_level of the organisation (10, 20 or 30); 0 if it is not found.</summary>
		public static int GetOrgLevel(string orgId)
		{
			string marks;
			OleDbParameter[] parms = IdParams(orgId, out marks);
			object level = DBAccess.ExecuteScalar(Config.EDMConnStr, CommandType.Text,
				"select max(org_level) from pc_organization_t where org_id in (" + marks + ")", parms);
			return level == null || level == DBNull.Value ? 0 : Convert.ToInt32(level);
		}

		/// <summary>Depth of the organisation's subtree: 1 for an organisation without children.</summary>
		public static int MaxOrgLevel(string orgId)
		{
			string marks;
			OleDbParameter[] parms = IdParams(orgId, out marks);
			object depth = DBAccess.ExecuteScalar(Config.EDMConnStr, CommandType.Text,
				"select max(level) from pc_organization_t start with org_id in (" + marks + ") connect by prior org_id = parent_id", parms);
			return depth == null || depth == DBNull.Value ? 0 : Convert.ToInt32(depth);
		}

		/// <summary>
		/// Id of the organisation at org_level orgLevel that the (first) given organisation is, or
		/// lies under; empty if there is none.
		/// </summary>
		public static string GetOrgNameFromOrgids(int orgLevel, string orgIds)
		{
			string marks;
			OleDbParameter[] parms = IdParams(orgIds, out marks);
			OleDbParameter[] all = new OleDbParameter[parms.Length + 1];
			parms.CopyTo(all, 0);
			all[parms.Length] = new OleDbParameter("org_level", orgLevel);
			object orgId = DBAccess.ExecuteScalar(Config.EDMConnStr, CommandType.Text,
				"select min(org_id) from (select org_id, org_level from pc_organization_t start with org_id in (" + marks + ") connect by org_id = prior parent_id) where org_level = ?",
				all);
			return Convert.ToString(orgId);
		}

		/// <summary>Id of the oil production plant (org_level 10) the organisation belongs to.</summary>
		public static string GetChangID(string orgId)
		{
			return GetOrgNameFromOrgids(10, orgId);
		}

		/// <summary>Appends a line of login information to the file, creating its folder.</summary>
		public static void WriteCurInfo(string path, string info)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.AppendAllText(path, info + "\r\n");
		}

		/// <summary>
		/// One parameter for each id in ids (quotes and blanks dropped), and the "?,?" marks for
		/// an IN list. With no id the list is a single NULL, which matches nothing.
		/// </summary>
		internal static OleDbParameter[] IdParams(string ids, out string marks)
		{
			System.Collections.ArrayList parms = new System.Collections.ArrayList();
			foreach (string id in (ids ?? "").Split(','))
			{
				string bare = id.Trim().Trim('\'').Trim();
				if (bare.Length > 0)
					parms.Add(new OleDbParameter("id" + parms.Count, bare));
			}
			marks = parms.Count == 0 ? "null" : "?" + new string(',', parms.Count - 1).Replace(",", ",?");
			return (OleDbParameter[])parms.ToArray(typeof(OleDbParameter));
		}

		private static string JoinColumn(DataTable dt)
		{
			string[] values = new string[dt.Rows.Count];
			for (int i = 0; i < values.Length; i++)
				values[i] = dt.Rows[i][0].ToString();
			return string.Join(",", values);
		}
	}
}
