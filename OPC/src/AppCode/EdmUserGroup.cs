using System;
using System.Data;
using System.Data.OleDb;
using OPC.Utility;

namespace OPC.AppCode
{
	/// <summary>
	/// The organisations (EDM side) tied to portal user groups in pc_twsuid_edmuser_relation,
	/// and lists of organisations for the pages' drop-downs.
	/// </summary>
	public class EdmUserGroup
	{
		/// <summary>
		/// The organisations tied to the given portal groups ("47,51,164") as a SQL list:
		/// "''" followed by ,'org_id' for each; the editable one (tight_type 1) comes first.
		/// </summary>
		public static string GetOrgGroupStr(string twsGroupIds)
		{
			string marks;
			OleDbParameter[] parms = EdmFun.IdParams(twsGroupIds, out marks);
			string orgIds = "''";
			if (parms.Length == 0)
				return orgIds;
			DataTable dt = DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text,
				"select org_id from pc_twsuid_edmuser_relation where tws_group_id in (" + marks + ") group by org_id order by min(tight_type), org_id", parms);
			foreach (DataRow row in dt.Rows)
				orgIds += ",'" + row[0].ToString().Replace("'", "''") + "'";
			return orgIds;
		}

		/// <summary>The direct children of an organisation (ORG_ID, ORG_NAME).</summary>
		public static DataTable GetChildOrg(string parentId)
		{
			return DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text,
				"select org_id ORG_ID, org_name ORG_NAME from pc_organization_t where parent_id = ? order by report_sequ_num",
				new OleDbParameter("parent_id", parentId));
		}

		/// <summary>
		/// The teams (org_level 30) of the current user's organisations (ORG_ID, ORG_NAME);
		/// condition, when given, is further SQL for the where clause ("and ...").
		/// </summary>
		public static DataTable GetOrgTeams(string condition)
		{
			string marks;
			OleDbParameter[] parms = EdmFun.IdParams(new Config().GetCurUser().TeamIDs, out marks);
			return DBAccess.ExecuteDataTable(Config.EDMConnStr, CommandType.Text,
				"select org_id ORG_ID, org_name ORG_NAME from pc_organization_t where org_level = 30 and org_id in (select org_id from pc_organization_t start with org_id in (" + marks + ") connect by prior org_id = parent_id) "
				+ condition + " order by report_sequ_num", parms);
		}
	}
}
