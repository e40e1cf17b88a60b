using System;
using System.IO;

// The rest of Logger: levels, the ring of recent entries and the output to the console and events.log.
internal partial class Logger
{
  internal enum LogLevel { Trace, Debug, Info, Warning, Error, Fatal, INFO = Info, ERROR = Error }

  internal struct LogEntry { internal DateTime Time; internal LogLevel Level; internal string Text; }

  private static LogLevel m_consoleLevel, m_fileLevel;
  private static LogEntry[] m_entries;
  private static StreamWriter m_file;

  public static void Log(int level, string log) { AddData((LogLevel)level, log); }
  public static void Log(LogLevel level, string log) { AddData(level, log); }
  public static void Write(LogLevel level, string log) { AddData(level, log); }

  // keeps the entry; prints it when its level reaches the console level, and writes it to events.log
  // (in the data folder) when logging is on (-t) and it reaches the file level
  private static void AddData(LogLevel level, string log)
  {
    m_kitTimeMutex.WaitOne();
    try
    {
      m_messageCount++;
      m_entries[m_entryIndex] = new LogEntry { Time = DateTime.Now, Level = level, Text = log };
      m_entryIndex = (m_entryIndex + 1) % m_entries.Length;
      string line = string.Format("{0:HH:mm:ss.fff} {1} {2}", DateTime.Now, level, log);
      if (level >= m_consoleLevel)
        Console.Error.WriteLine(line);
      if (m_enabled && level >= m_fileLevel)
      {
        if (m_file == null)
          m_file = new StreamWriter(Path.Combine(AppPaths.DataDirectory, "events.log"), true);
        m_file.WriteLine(line);
        m_file.Flush();
      }
    }
    catch (IOException)
    {
    }
    finally
    {
      m_kitTimeMutex.ReleaseMutex();
    }
  }

  public static void Close()
  {
    m_kitTimeMutex.WaitOne();
    try
    {
      if (m_file != null) m_file.Close();
      m_file = null;
    }
    finally
    {
      m_kitTimeMutex.ReleaseMutex();
    }
  }
}
