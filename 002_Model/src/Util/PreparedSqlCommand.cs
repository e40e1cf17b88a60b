/*
 * Keeps an open OLE DB connection and a prepared command so one statement can run repeatedly with
 * new values. The constructor fixes the parameter types, Execute binds values by position, and
 * Dispose closes the connection.
 */
using System;
using System.Data.OleDb;
using System.Runtime.InteropServices;

namespace eBay.SDK.Util
{
	/// <summary>
	/// Summary description for PreparedSqlCommand.
	/// </summary>
	[ComVisible(false)]
	public class PreparedSqlCommand : IDisposable
	{
		private OleDbConnection mConn = null;
		private OleDbCommand mCmd = null;

		public PreparedSqlCommand(string connStr, string query, params object[] param)
		{
			mConn = new OleDbConnection(connStr);
			mConn.Open();

			mCmd = mConn.CreateCommand();
			mCmd.CommandText = query;

			// Each element is either an OleDbParameter, whose type and size are copied but not its
			// value, or a boxed OleDbType; any other object fails the cast.
			for (int i=0; i<param.Length; i++)
			{
				object obj = param[i];

				if (obj is OleDbParameter)
				{
					OleDbParameter p = (OleDbParameter)obj;
					mCmd.Parameters.Add("@p"+i, p.OleDbType, p.Size);
				}
				else
				{
					mCmd.Parameters.Add("@p"+i, (OleDbType)obj);
				}
			}
			mCmd.Prepare();
		}

		public int Execute(params object[] param)
		{
			if (param.Length != mCmd.Parameters.Count)
				throw new eBay.SDK.Model.SdkException("Paremeters count doesn't match.");

			for (int i=0; i<param.Length; i++)
			{
				object obj = param[i];
				
				mCmd.Parameters[i].Value = obj;
			}

			return mCmd.ExecuteNonQuery();
		}

		public void Dispose()
		{
			if (mConn != null)
			{
				mConn.Close();
				mConn.Dispose();
				mConn = null;
				mCmd = null; 
			}
		}

	}
}
