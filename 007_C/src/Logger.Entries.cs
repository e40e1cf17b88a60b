using System;
using System.IO;
using System.Windows.Forms;

// The rest of the Update Assistant's Logger (Logger.cs holds the first half): the severities, the
// entries kept in memory, and each entry written to the console and, from the file threshold up, to
// UpdateAsst.log beside the program.
partial class Logger {
	public enum LogSeverity { Trace, Debug, Info, Warning, Error, Fatal }

	public class LogEntry {
		public int SequenceNo;
		public DateTime Time;
		public LogSeverity Severity;
		public string Message;
	}

	private static LogSeverity s_severityLevel;
	private static LogSeverity s_LogSeverityLevel;
	private static LogEntry [] s_allSequenceNos;
	private static StreamWriter s_logFile;

	public static void Log(string msg) {
		Log (LogSeverity.Error, msg);
	}
	public static void Log(LogSeverity severity, string msg) {
		s_lock.WaitOne ();
		try {
			LogEntry entry = new LogEntry ();
			entry.SequenceNo = ++s_sequenceNo;
			entry.Time = DateTime.Now;
			entry.Severity = severity;
			entry.Message = msg;
			s_allSequenceNos [entry.SequenceNo % s_allSequenceNos.Length] = entry;
			s_maxSequence = Math.Max (s_maxSequence, entry.SequenceNo);

			string line = severity + ": " + msg;
			if (s_showContext)
				line = "#" + entry.SequenceNo + " +" + (entry.Time - s_reportStartTime) + " " + line;
			if (severity >= s_severityLevel)
				Console.Error.WriteLine (line);
			if (severity >= s_LogSeverityLevel) {
				if (s_logFile == null)
					s_logFile = new StreamWriter (Path.Combine (Application.StartupPath, "UpdateAsst.log"), true);
				s_logFile.WriteLine (entry.Time.ToString ("s") + " " + line);
				s_logFile.Flush ();
			}
		} finally {
			s_lock.ReleaseMutex ();
		}
	}
	public static void Shutdown() {
		s_lock.WaitOne ();
		try {
			if (s_logFile != null)
				s_logFile.Close ();
			s_logFile = null;
		} finally {
			s_lock.ReleaseMutex ();
		}
	}
}
