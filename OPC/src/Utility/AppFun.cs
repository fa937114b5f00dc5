using System;

namespace OPC.Utility
{
	/// <summary>Helpers shared by the pages.</summary>
	public class AppFun
	{
		/// <summary>
		/// Shows a database error in words the user understands. Oracle's common ORA- codes are
		/// translated; related names what still refers to a row that could not be deleted.
		/// Other messages are shown as they are.
		/// </summary>
		public static void ErrorMsgTrans(string errMsg, string related = null)
		{
			string message = errMsg;
			if (errMsg.IndexOf("ORA-00001") >= 0)
				message = "该记录已存在，不能重复保存。";
			else if (errMsg.IndexOf("ORA-02292") >= 0)
				message = "该记录已被" + (related ?? "其他数据") + "引用，不能删除。";
			else if (errMsg.IndexOf("ORA-02291") >= 0)
				message = "所引用的数据不存在。";
			else if (errMsg.IndexOf("ORA-01400") >= 0)
				message = "必填项不能为空。";
			else if (errMsg.IndexOf("ORA-01722") >= 0)
				message = "数字格式错误。";
			else if (errMsg.IndexOf("ORA-12899") >= 0 || errMsg.IndexOf("ORA-01438") >= 0)
				message = "输入的值超出允许的长度或范围。";
			else if (errMsg.IndexOf("ORA-01843") >= 0 || errMsg.IndexOf("ORA-01861") >= 0 || errMsg.IndexOf("ORA-01847") >= 0)
				message = "日期格式错误。";
			MessageBox.Show(message);
		}
	}
}
