/*
 * Static logging front end. Each level method forwards its message to AddData with a fixed
 * LogLevel, and the accessors read and set the enabled flag and the console and file thresholds.
 * The static constructor sets both thresholds to Error and allocates room for 1000 entries.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Management;

internal partial class Logger
{
  /// Logging enabled.
  private static bool          m_enabled           = false;

  /// Mutex for log enries.
  private static Mutex         m_kitTimeMutex      = new Mutex();

  private static int           m_messageCount      = 0;

  private static int           m_entryIndex        = 0;

  private static DateTime      m_startTime         = DateTime.Now;

  /// <summary>
  /// Runs once before any static member is used, so these defaults hold until a setter is called.
  /// </summary>
  static Logger()
  {
    m_consoleLevel = LogLevel.Error;
    m_fileLevel    = LogLevel.Error;
    m_entries      = new LogEntry[1000];
  }

  public Logger()
  {
  }

  /// <summary>
  /// The level methods differ only in the LogLevel they pass.
  /// </summary>
  public static void LogTrace( string log )
  {
    AddData( LogLevel.Trace, log );
  }

  public static void LogDebug( string log )
  {
    AddData( LogLevel.Debug, log );
  }

  public static void LogInfo( string log )
  {
    AddData( LogLevel.Info, log );
  }

  public static void LogWarning( string log )
  {
    AddData( LogLevel.Warning, log );
  }

  public static void LogError( string log )
  {
    AddData( LogLevel.Error, log );
  }

  public static void LogFatal( string log )
  {
    AddData( LogLevel.Fatal, log );
  }

  public static LogLevel GetConsoleLevel()
  {
    return m_consoleLevel;
  }

  public static void SetConsoleLevel( LogLevel level )
  {
    m_consoleLevel = level;
  }

  public static LogLevel GetFileLevel()
  {
    return m_fileLevel;
  }

  public static void SetFileLevel( LogLevel level )
  {
    m_fileLevel = level;
  }

  public static bool IsEnabled()
  {
    return m_enabled;
  }

  public static void SetEnabled( bool enabled )
  {
    m_enabled = enabled;
  }

}
