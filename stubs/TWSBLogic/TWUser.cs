// Stand-in for TWSBLogic.Entity.TWUser of the TWS portal (not available): the logged-in portal
// user that the portal puts into Session["TWUSER"]. Only the members OPC reads.
using System;
using System.Collections;

namespace TWSBLogic.Entity
{
	/// <summary>The workspace the portal user has entered.</summary>
	public class TWWorkspace
	{
		public string ID = "";

		public override string ToString()
		{
			return ID;
		}
	}

	/// <summary>The portal user of the session.</summary>
	public class TWUser
	{
		public int UserID;
		public string LoginUserName = "";
		public string UserUPN = "";
		public string UserType = "";
		public string OrgShortName = "";
		public string GroupList = "";
		public string HomeDirectory = "";
		public string DateFormatString = "yyyy-MM-dd";
		public string CurrentProjectId = "";
		public ArrayList ProjectCollection = new ArrayList();
		public TWWorkspace CurrentWorkspace = new TWWorkspace();
		public bool IsAuthenticated;
		public bool IsWorkspaceAdministrator;
	}
}
