using System;
using System.Data;
using System.Data.OleDb;
using OPC.AppCode;

namespace OPC.Utility
{
	/// <summary>
	/// The logged-in user and the organisations the user's portal groups are tied to
	/// (pc_twsuid_edmuser_relation). Kept in Session["User"].
	/// </summary>
	public class UserInfo
	{
		public string UserID = "";
		public string UserName = "";
		public string UserIP = "";
		public string WksID = "";

		/// <summary>The user's portal group ids, comma separated.</summary>
		public string GroupID = "";

		/// <summary>The one unit the user's groups may edit (tight_type 1); empty if none.</summary>
		public string OrgID = "";
		public string OrgName = "";
		public int OrgLevel = 0;

		/// <summary>
		/// Every organisation tied to the user's groups as a SQL list: "''" followed by
		/// ,'org_id' for each, so "''" alone means none.
		/// </summary>
		public string TeamIDs = "''";

		/// <summary>Why the organisations could not be read; empty when they were.</summary>
		public string Error = "";

		public UserInfo()
		{
		}

		/// <summary>Reads the groups and organisations of the portal user userID.</summary>
		public UserInfo(string userID)
		{
			UserID = userID.Trim();
			if (UserID.Length == 0)
				return;
			try
			{
				GroupID = TwsUserGroup.GetUserGroupStr(UserID);
				TeamIDs = EdmUserGroup.GetOrgGroupStr(GroupID);
				string marks;
				OleDbParameter[] parms = EdmFun.IdParams(GroupID, out marks);
				object orgID = DBAccess.ExecuteScalar(Config.EDMConnStr, CommandType.Text,
					"select min(org_id) from pc_twsuid_edmuser_relation where tight_type = '1' and tws_group_id in (" + marks + ")", parms);
				OrgID = Convert.ToString(orgID);
				if (OrgID.Length > 0)
				{
					OrgName = EdmFun.GetOrgName(OrgID);
					OrgLevel = EdmFun.GetOrgLevel(OrgID);
				}
			}
			catch (Exception ex)
			{
				Error = ex.Message;
			}
		}
	}
}
