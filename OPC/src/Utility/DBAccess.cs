using System;
using System.Data;
using System.Data.OleDb;

namespace OPC.Utility
{
	/// <summary>
	/// Runs SQL over OleDb, either on a new connection opened from a connection string or inside
	/// an open transaction. Values go in as positional (?) parameters.
	/// </summary>
	public class DBAccess
	{
		/// <summary>Runs the command and returns all rows it selects.</summary>
		public static DataTable ExecuteDataTable(string connStr, CommandType cmdType, string cmdText, params OleDbParameter[] parms)
		{
			using (OleDbConnection conn = new OleDbConnection(connStr))
			{
				return Fill(PrepareCommand(conn, null, cmdType, cmdText, parms));
			}
		}

		/// <summary>Runs the command in the transaction and returns all rows it selects.</summary>
		public static DataTable ExecuteDataTable(OleDbTransaction trans, CommandType cmdType, string cmdText, params OleDbParameter[] parms)
		{
			return Fill(PrepareCommand(trans.Connection, trans, cmdType, cmdText, parms));
		}

		/// <summary>Runs the command and returns the number of rows it changed.</summary>
		public static int ExecuteNonQuery(string connStr, CommandType cmdType, string cmdText, params OleDbParameter[] parms)
		{
			using (OleDbConnection conn = new OleDbConnection(connStr))
			{
				return PrepareCommand(conn, null, cmdType, cmdText, parms).ExecuteNonQuery();
			}
		}

		/// <summary>Runs the command in the transaction and returns the number of rows it changed.</summary>
		public static int ExecuteNonQuery(OleDbTransaction trans, CommandType cmdType, string cmdText, params OleDbParameter[] parms)
		{
			return PrepareCommand(trans.Connection, trans, cmdType, cmdText, parms).ExecuteNonQuery();
		}

		/// <summary>
		/// Runs the command and returns a reader; closing the reader closes its connection.
		/// </summary>
		public static OleDbDataReader ExecuteReader(string connStr, CommandType cmdType, string cmdText, params OleDbParameter[] parms)
		{
			OleDbConnection conn = new OleDbConnection(connStr);
			try
			{
				return PrepareCommand(conn, null, cmdType, cmdText, parms).ExecuteReader(CommandBehavior.CloseConnection);
			}
			catch
			{
				conn.Close();
				throw;
			}
		}

		/// <summary>Runs the command in the transaction and returns a reader.</summary>
		public static OleDbDataReader ExecuteReader(OleDbTransaction trans, CommandType cmdType, string cmdText, params OleDbParameter[] parms)
		{
			return PrepareCommand(trans.Connection, trans, cmdType, cmdText, parms).ExecuteReader();
		}

		/// <summary>Runs the command and returns the first column of the first row.</summary>
		public static object ExecuteScalar(string connStr, CommandType cmdType, string cmdText, params OleDbParameter[] parms)
		{
			using (OleDbConnection conn = new OleDbConnection(connStr))
			{
				return PrepareCommand(conn, null, cmdType, cmdText, parms).ExecuteScalar();
			}
		}

		/// <summary>Runs the command in the transaction and returns the first column of the first row.</summary>
		public static object ExecuteScalar(OleDbTransaction trans, CommandType cmdType, string cmdText, params OleDbParameter[] parms)
		{
			return PrepareCommand(trans.Connection, trans, cmdType, cmdText, parms).ExecuteScalar();
		}

		private static DataTable Fill(OleDbCommand cmd)
		{
			DataTable dt = new DataTable();
			new OleDbDataAdapter(cmd).Fill(dt);
			return dt;
		}

		private static OleDbCommand PrepareCommand(OleDbConnection conn, OleDbTransaction trans, CommandType cmdType, string cmdText, OleDbParameter[] parms)
		{
			if (conn.State != ConnectionState.Open)
				conn.Open();
			OleDbCommand cmd = new OleDbCommand(cmdText, conn, trans);
			cmd.CommandType = cmdType;
			if (parms != null)
			{
				foreach (OleDbParameter parm in parms)
					cmd.Parameters.Add(parm);
			}
			return cmd;
		}
	}
}
