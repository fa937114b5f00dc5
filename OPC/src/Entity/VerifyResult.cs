using System;
using System.Data;
using OPC.Utility;

namespace OPC.Entity
{
	/// <summary>One line of a processing or verification result, as the result grids list it.</summary>
	public class VerifyResult
	{
		private string resultCode;
		private string tableName;
		private string message;
		private string detail;

		public VerifyResult(string resultCode, string tableName, string message, string detail)
		{
			this.resultCode = resultCode;
			this.tableName = tableName;
			this.message = message;
			this.detail = detail;
		}

		public string ResultCode { get { return resultCode; } }

		/// <summary>The data (table or procedure) the line is about; empty when nothing was found.</summary>
		public string TableName { get { return tableName; } }

		public string Message { get { return message; } }

		public string Detail { get { return detail; } }
	}

	/// <summary>
	/// Verifies the monthly unit data that the processing procedures write: every organisation
	/// of the plant (Config.OPCID and below) must have a unit row (entity type 1) for the month
	/// in the procedure's table. A procedure code is the value the processing pages list.
	/// </summary>
	public class OilField_MonthData_Verify_BBL
	{
		// Code, name and table of each processing procedure (REPL_x_UNIT writes PC_x).
		private static readonly string[,] procedures = {
			{ "11", "采出井关井分类统计月数据", "PC_WELL_SHUT_CLASS_MON" },
			{ "12", "注入井关井分类统计月数据", "PC_INJ_WELL_SHUT_MON" },
			{ "21", "采出井措施效果月数据", "PC_MEASURE_INC_MONTH" },
			{ "22", "注入井措施效果月数据", "PC_STIM_INJ_ENHANCE_MON" },
			{ "31", "见水井含水分级统计月数据", "PC_METWATER_WELL_GRADE" },
			{ "42", "投转注井统计月数据", "PC_NEWCONV_INJ_WELL_MON" },
			{ "51", "新井产量月数据", "PC_NEW_WELL_PROD_MON" },
			{ "71", "不同采油方式月数据(区块)", "PC_PRO_METHOD_MON" },
			{ "81", "报废井生产月数据(区块)", "PC_PRO_ABON_MON" },
			{ "91", "注入综合月数据(区块)", "PC_INJECTION_MONTHLY" },
			{ "110", "油田开发综合月数据(区块)", "PC_PRODUCT_MONTH" } };

		/// <summary>
		/// SQL listing the plant's organisations for the month: ORG_ID, TABLE_NAME (set only when
		/// the organisation has no row), ERR_MSG, ROW_COUNT, REPORT_SEQU_NUM. It ends inside its
		/// GROUP BY, so callers append ", O.REPORT_SEQU_NUM" and may order. tableName gets the
		/// procedure's name.
		/// </summary>
		public static string BuliderSql(string procedureID, string yearMon, ref string tableName)
		{
			string table = "";
			for (int i = 0; i < procedures.GetLength(0); i++)
			{
				if (procedures[i, 0] == procedureID)
				{
					tableName = procedures[i, 1];
					table = procedures[i, 2];
				}
			}
			if (table.Length == 0)
				throw new ArgumentException("未知的数据处理过程: " + procedureID);
			// The callers run this text without parameters, so the values go in as quoted literals.
			string month = Quote(yearMon);
			return "SELECT O.ORG_ID, CASE WHEN COUNT(T.ENTITY_ID) = 0 THEN " + Quote(tableName) + " END TABLE_NAME,"
				+ " O.ORG_NAME || '：' || " + month + " || '无数据' ERR_MSG, COUNT(T.ENTITY_ID) ROW_COUNT, O.REPORT_SEQU_NUM"
				+ " FROM (SELECT ORG_ID, ORG_NAME, REPORT_SEQU_NUM FROM PC_ORGANIZATION_T START WITH ORG_ID = " + Quote(Config.OPCID)
				+ " CONNECT BY PRIOR ORG_ID = PARENT_ID) O, " + table + " T"
				+ " WHERE T.ENTITY_ID(+) = O.ORG_ID AND T.ENTITY_TYPE(+) = '1' AND T.YEAR_MON(+) = " + month
				+ " GROUP BY O.ORG_ID, O.ORG_NAME";
		}

		/// <summary>BuliderSql for the month of a day (yyyymmdd or yyyy-mm-dd).</summary>
		public static string BuliderSqlDay(string procedureID, string day, ref string procedureName)
		{
			return BuliderSql(procedureID, MonthOf(day), ref procedureName);
		}

		/// <summary>
		/// Verifies the month's data of one procedure. The result names the procedure when
		/// organisations lack data, with a link to the details; otherwise its TableName is empty.
		/// </summary>
		public static VerifyResult verifyData(string procedureID, string yearMon)
		{
			return Verify(procedureID, yearMon, BuliderSqlOf(procedureID, yearMon), "OilField_MonthData_Verify_Info.aspx");
		}

		/// <summary>verifyData for the month of a day, with a link to the day's details.</summary>
		public static VerifyResult verifyDataDay(string procedureID, string day)
		{
			return Verify(procedureID, day, BuliderSqlOf(procedureID, MonthOf(day)), "DayData_Verify_Info.aspx");
		}

		private static string[] BuliderSqlOf(string procedureID, string yearMon)
		{
			string tableName = "";
			string sql = BuliderSql(procedureID, yearMon, ref tableName);
			return new string[] { sql, tableName };
		}

		private static VerifyResult Verify(string procedureID, string period, string[] sqlAndName, string infoPage)
		{
			DataTable dt = DBAccess.ExecuteDataTable(Config.MainEDMConnStr, CommandType.Text, sqlAndName[0] + ", O.REPORT_SEQU_NUM");
			int missing = 0;
			foreach (DataRow row in dt.Rows)
			{
				if (row["TABLE_NAME"] != DBNull.Value)
					missing++;
			}
			if (missing == 0)
				return new VerifyResult("", "", "", "");
			string link = "<a href='" + infoPage + "?procedureID=" + Uri.EscapeDataString(procedureID) + "&yearMon=" + Uri.EscapeDataString(period) + "'>详细</a>";
			return new VerifyResult(procedureID, sqlAndName[1], missing + "个单位无数据", link);
		}

		private static string MonthOf(string day)
		{
			string digits = day.Replace("-", "");
			return digits.Length > 6 ? digits.Substring(0, 6) : digits;
		}

		private static string Quote(string value)
		{
			return "'" + (value ?? "").Replace("'", "''") + "'";
		}
	}
}
