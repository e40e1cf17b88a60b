/*
 * Logger is a static facade whose wrappers each pass one severity and a message to Log. It keeps
 * two separate severity thresholds and an on/off flag as static state, set up once by the static
 * constructor before any member is used. A Mutex, sequence counters, a start time and a fixed-size
 * entry array are also created here for the logging code to share.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

partial class Logger {
	private static bool s_showContext;
	private static Mutex s_lock;
	private static int s_sequenceNo;
	private static int s_maxSequence;
	private static DateTime s_reportStartTime;

	/// <summary>
	/// Each wrapper only fixes the severity, so callers never pass LogSeverity themselves.
	/// </summary>
	public static void LogFatal(string msg) {

		Log (LogSeverity.Fatal, msg);
	}
	public static void LogError(string msg) {
		Log (LogSeverity.Error, msg);
	}
	public static void LogWarning(string msg) {
		Log (LogSeverity.Warning, msg);
	}
	public static void LogInfo(string msg) {
		Log (LogSeverity.Info, msg);
	}
	public static void LogDebug(string msg) {
		Log (LogSeverity.Debug, msg);
	}
	public static void LogTrace(string msg) {
		Log (LogSeverity.Trace, msg);
	}
	/// <summary>
	/// Threshold and FileThreshold are independent, so changing one leaves the other as it was.
	/// </summary>
	public static LogSeverity Threshold {
		get {
			return s_severityLevel;
		}
		set {
			Logger.s_severityLevel = value;
		}
	}
	public static LogSeverity FileThreshold {
		get {
			return s_LogSeverityLevel;
		}
		set {
			Logger.s_LogSeverityLevel = value;
		}
	}
	public static bool Enabled {
		get {
			return s_showContext;
		}
		set {
			Logger.s_showContext = value;
		}
	}
	/// <summary>
	/// Defaults are Threshold Debug, FileThreshold Error and Enabled false, so Enabled must be set
	/// true before the flag reports logging as on.
	/// </summary>
	static Logger () {
		s_severityLevel = LogSeverity.Debug;
		s_LogSeverityLevel = LogSeverity.Error;
		s_showContext = false;
		s_lock = new Mutex ();
		s_sequenceNo = 0;
		s_maxSequence = 0;
		// The entry array has a fixed capacity of 10000 and is allocated once.
		s_allSequenceNos = new LogEntry [10000];
		s_reportStartTime = DateTime.Now;
	}
}
