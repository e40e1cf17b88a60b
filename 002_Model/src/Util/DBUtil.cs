/*
 * Static helpers for OLE DB work: converting column values that may be DBNull, binding and running
 * parameterized commands, filling a DataSet, altering columns, and composing INSERT and UPDATE
 * text with ? placeholders. CreateCommand binds the parameters, and RunSelect, RunUpdate and
 * RunInsertIntoIdentity build on it. Overloads that take a connection string open their own
 * connection and close and dispose it in a finally block. Overloads that take a connection use it
 * as given and leave it open.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Runtime.InteropServices;

namespace eBay.SDK.Util
{
	/// <summary>
	/// Pairs a value with an explicit OleDbType, so CreateCommand binds it with that type instead
	/// of inferring one from the value.
	/// </summary>
	[ComVisible(false)]
	public class DBParam
	{
		public OleDbType Type;
		public object Value;

		public DBParam(OleDbType type, object obj)
		{
			Type = type;
			Value = obj;
		}
	}
    
	/// <summary>
	/// Convenience methods for accessing the eBay SDK database.
	/// </summary>
	[ComVisible(false)]
	public class DBUtil
	{
		/// <summary>
		/// Each DB_ helper maps DBNull to a default (0, 0, empty string, SDKUtil.NULL_TIME) and
		/// otherwise unboxes directly. The boxed value must be exactly the target type, so a boxed
		/// short passed to DB_Int throws InvalidCastException.
		/// </summary>
		public static int DB_Int(object obj)
		{
			if (obj is DBNull)
				return 0;
			else
				return (int)obj;
		}
		public static decimal DB_decimal(object obj)
		{
			if (obj is DBNull)
				return 0;
			else
				return (decimal)obj;
		}
		public static string DB_String(object obj)
		{
			if (obj is DBNull)
				return "";
			else
				return (string)obj;
		}
		public static DateTime DB_DateTime(object obj)
		{
			if (obj is DBNull)
				return SDKUtil.NULL_TIME;
			else
				return (DateTime)obj;
		}
		public static int BoolToInt(bool b)
		{
			if (b) return 1;
			return 0;
		}
		/// <summary>
		/// DBNull and 0 give false and any other int gives true; the value must be a boxed int, so
		/// a boxed bool throws InvalidCastException.
		/// </summary>
		public static bool DB_Bool(object objBool)
		{
			if (objBool is DBNull)
				return false;
			else if ((int)objBool == 0)
				return false;
			else
				return true;
		}

		public static bool IsJetConnectionString(string connectionString)
		{
			return connectionString.IndexOf("Microsoft.Jet.OLEDB.4.0") != -1;
		}
		#region RunSelect

		/// <summary>
		/// Run the specified query
		/// </summary>
		/// <param name="conn"></param>
		/// <param name="query"></param>
		/// <param name="param"></param>
		/// <returns></returns>
		public static IDataReader RunSelect(OleDbConnection conn, string query, params object[] param)
		{
			OleDbCommand cmd = CreateCommand(conn, query, param);

			return cmd.ExecuteReader();
		}
		#endregion

		#region RunUpdate
		public static int RunUpdate(string connStr, string query, params object[] param)
		{
			int result = 0;

			OleDbConnection conn = null;
			try
			{
				conn = new OleDbConnection(connStr);
				conn.Open();

				result = RunUpdate(conn, query, param);
			}
			catch (OleDbException e)
			{
				throw e;
			}
			finally
			{
				if (conn != null)
				{
					conn.Close();
					conn.Dispose();
				}
			}
			return result;
		}
		public static int RunUpdate(OleDbConnection conn, string query, params object[] param)
		{
			OleDbCommand cmd = CreateCommand(conn, query, param);

			return cmd.ExecuteNonQuery();
		}
		#endregion

		#region CreateCommand
		public static OleDbCommand CreateCommand(OleDbConnection conn, string query, params object[] param)
		{
			OleDbCommand cmd = conn.CreateCommand();
			cmd.CommandText = query;

			for (int i=0; i<param.Length; i++)
			{
				object obj = param[i];

				DBParam p = obj as DBParam;

				if (p != null)
				{
					OleDbParameter parameter = new OleDbParameter("@p"+i, p.Type);
					cmd.Parameters.Add(parameter);
					parameter.Value = p.Value;
				}
				else
				{
					cmd.Parameters.Add("@p"+i, obj);
				}
			}
			return cmd;
		}
		#endregion


		/// <summary>
		/// Runs an insert into the table and returns the newly generated
		/// identity (newly generated primary key)
		/// </summary>
		/// <param name="conn"></param>
		/// <param name="query"></param>
		/// <param name="param"></param>
		/// <returns></returns>
		public static int RunInsertIntoIdentity(OleDbConnection conn, string query, params object[] param)
		{
			// @@IDENTITY is read on the same connection right after the insert because it reports
			// the last identity generated in that session. If the scalar comes back as DBNull, its
			// empty text makes Int32.Parse throw FormatException.
			object objId = null;

			OleDbCommand cmd = CreateCommand(conn, query, param);
			cmd.ExecuteNonQuery();

			cmd.CommandText = "SELECT @@IDENTITY";
			objId = cmd.ExecuteScalar();

			return Int32.Parse(objId.ToString());

		}
		
		public static int RunInsertIntoIdentity(string connStr, string query, params object[] param)
		{
			int result = 0;

			OleDbConnection conn = null;
			try
			{
				conn = new OleDbConnection(connStr);
				conn.Open();

				result = RunInsertIntoIdentity(conn, query, param);
			}
			catch (OleDbException e)
			{
				throw e;
			}
			finally
			{
				if (conn != null)
				{
					conn.Close();
					conn.Dispose();
				}
			}
			return result;
		}
		#region LoadIntoDataSet
		/// <summary>
		/// Each value becomes a positional ? parameter in list order. Fill puts the rows in a table
		/// named tableName; it opens a closed conn for the call and leaves an open one open.
		/// </summary>
		public static DataSet LoadIntoDataSet(OleDbConnection conn, string tableName, string query, params object[] paramList)
		{
			DataSet ds = null;

			try
			{
				OleDbDataAdapter adapter = new OleDbDataAdapter();

				adapter.SelectCommand = new OleDbCommand(query, conn);
				foreach (object param in paramList)
				{
					adapter.SelectCommand.Parameters.Add("?", param);
				}
				OleDbCommandBuilder builder = new OleDbCommandBuilder(adapter);

				ds = new DataSet();
				// Fill the DataSet.
				adapter.Fill(ds, tableName);
			}
			catch (OleDbException e)
			{
				throw e;
			}

			return ds;
		}
		public static DataSet LoadIntoDataSet(string connStr, string tableName, string query, params object[] paramList)
		{
			DataSet ds = null;

			OleDbConnection conn = null;
			try
			{
				conn = new OleDbConnection(connStr);
				conn.Open();

				ds = LoadIntoDataSet(conn, tableName, query, paramList);
			}
			catch (OleDbException e)
			{
				throw e;
			}
			finally
			{
				if (conn != null)
				{
					conn.Close();
					conn.Dispose();
				}
			}
			return ds;
		}
		#endregion

		public static void AddColumnToTable(string connStr, string table, string column, 
			string typeStr, bool acceptNULL)
		{
			// Example: ("Items", "Version", "INTEGER", true) produces "ALTER TABLE Items ADD
			// Version INTEGER NULL"; the names and type text are inserted as given.
			string addVersionQuery = "ALTER TABLE {0} ADD {1} {2} {3}";

			string query = string.Format(addVersionQuery, table, column, typeStr, 
				acceptNULL ? "NULL" : "NOT NULL");

			RunUpdate(connStr, query);
		}
		public static void DeleteColumn(string connStr, string table, string column)
		{
			string query = string.Format("ALTER TABLE {0} DROP COLUMN {1}", table, column);
			RunUpdate(connStr, query);
		}

		/// <summary>
		/// Drops one column per statement, each on its own connection; the first failure
		/// propagates, and columns dropped before it stay dropped.
		/// </summary>
		public static void DeleteColumns(string connStr, string table, string[] columns)
		{
			foreach (string c in columns)
			{
				DeleteColumn(connStr, table, c);
			}
		}

		#region Util

		/// <summary>
		/// Appends the newParams to the from array and returns a new array containing a copy
		/// of from and the newParams
		/// </summary>
		/// <param name="from"></param>
		/// <param name="newParams"></param>
		/// <returns></returns>
		public static object[] AppendParams(object[] from, params object[] newParams)
		{
			int fromLen = from.Length;
			object[] results = new object[fromLen+newParams.Length];

			from.CopyTo(results, 0);
			newParams.CopyTo(results, fromLen);

			return results;
		}
		public static string[] AppendStrings(string[] from, params string[] newParams)
		{
			int fromLen = from.Length;
			string[] results = new string[fromLen+newParams.Length];

			from.CopyTo(results, 0);
			newParams.CopyTo(results, fromLen);

			return results;
		}
		/// <summary>
		/// Example: ("T", "A", "B") gives "INSERT INTO T (A, B) VALUES (?, ?)", so values must be
		/// passed in column order.
		/// </summary>
		public static string BuildInsertQuery(string table, params string[] columns)
		{
			StringBuilder sb = new StringBuilder();
			
			sb.Append("INSERT INTO "+table+" (");

			for (int i=0; i<columns.Length; i++)
			{
				if (i != 0)
					sb.Append(", ");

				sb.Append(columns[i]);
			}
			sb.Append(") VALUES (");

			for (int i=0; i<columns.Length; i++)
			{
				if (i != 0)
					sb.Append(", ");

				sb.Append("?");
			}
			sb.Append(")");

			return sb.ToString();
		}

		/// <summary>
		/// Example: ("T", {"A", "B"}, "Id", "Ver") gives "UPDATE T SET A=?, B=? WHERE Id=? AND
		/// Ver=? ". Each WHERE term ends with a space, which separates it from the next "AND ", and
		/// the SET values must come before the WHERE values in the parameter list. With no
		/// whereColumns there is no WHERE clause.
		/// </summary>
		public static string BuildUpdateQuery(string table, string[] columns, params string[] whereColumns)
		{
			StringBuilder sb = new StringBuilder();

			sb.Append("UPDATE "+table+" SET ");
			for (int i=0; i<columns.Length; i++)
			{
				if (i != 0)
					sb.Append(", ");

				sb.Append(columns[i] + "=?");
			}

			if (whereColumns.Length > 0)
			{
				sb.Append(" WHERE ");
				for (int i=0; i<whereColumns.Length; i++)
				{
					if (i != 0)
						sb.Append("AND ");

					sb.Append(whereColumns[i] + "=? ");
				}

			}
			return sb.ToString();
		}
		#endregion

	}
}
