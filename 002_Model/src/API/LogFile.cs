using System;
using System.IO;

namespace eBay.SDK.API
{
	/// <summary>
	/// Log that a session writes its requests, responses and errors to.
	/// </summary>
	public interface ILogFile
	{
		void Write(string message);
	}

	/// <summary>
	/// Log that appends each message, with the time, to a text file.
	/// </summary>
	public class LogFile : ILogFile
	{
		private string mFileName;

		public LogFile(string fileName)
		{
			mFileName = fileName;
		}

		public string FileName { get { return mFileName; } }

		public void Write(string message)
		{
			lock (this)
			{
				File.AppendAllText(mFileName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
			}
		}
	}
}
