/*
 * Keeps recent log lines in memory: the LogList singleton receives every Logger call as a LogLine
 * carrying a timestamp and a thread id. Each line is also appended as text to a recording buffer.
 * Without a change listener, lines go straight into the list; with one, they wait in a cache until
 * Merge or TryMerge moves them in.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Evteza.Diagnostics
{
  public class LogLine
  {
    private readonly LogKind kind;
    public LogKind Kind { get { return kind; } }

    private readonly string tag;
    private readonly string content;
    private string timestamp;

    public string Tag {
      get { return this.tag + " " + tid; }
    }
    public string Content {
      get { return this.content; }
    }

    /// <summary>
    /// Thread id modulo 100, shown after the tag in Tag but not in ToString.
    /// </summary>
    private readonly int tid;
    private bool highlighted;

    public LogLine(LogKind kind, string tag, string content)
    {
      this.kind = kind;
      this.tag = tag;
      this.content = content;
      this.timestamp = DateTimeHelper.GetTimeStamp(DateTime.Now);
      this.tid = System.Threading.Thread.CurrentThread.ManagedThreadId % 100;
    }

    public string Timestamp { get { return this.timestamp; } }

    public bool isHighlighted()
    {
      return highlighted;
    }

    public void setHighlighted(bool highlighted)
    {
      this.highlighted = highlighted;
    }

    public string LogLevelChar
    {
      get
      {
        return getLogLevelChar(kind).ToString();
      }
    }

    /// <summary>
    /// Trace maps to 'V', and any kind not listed, such as Terminal, gives a space.
    /// </summary>
    public static char getLogLevelChar(LogKind kind)
    {
      switch (kind)
      {
        case LogKind.Debug: return 'D';
        case LogKind.Error: return 'E';
        case LogKind.Info: return 'I';
        case LogKind.Trace: return 'V';
        case LogKind.Warning: return 'W';
        case LogKind.Fatal: return 'F';
      }
      return ' ';
    }

    int MaxSize
    {
      get { return 10; }
    }
    /// <summary>
    /// One line holding the timestamp, the kind padded to 10, the raw tag padded to 10 and the
    /// content, then CRLF.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder();
      sb.Append(this.timestamp).Append(' ');
      sb.Append(kind.ToString().PadRight(MaxSize)).Append(' ');
      sb.Append(tag.PadRight(10)).Append(' ');
      sb.Append(this.content).Append("\r\n");
      return sb.ToString();
    }
  }

  public class LogList : List<LogLine>
  {
    public static readonly LogList This;
    public const int MAX_LINES = 1000;
    public const int MIN_LINES = 99;
    public const int MaxLogsSize = 10240; // 10KB
    private System.Action traceChangedAction = null;
    private readonly List<LogLine> logCache = new List<LogLine>();
    public List<LogLine> LogCache { get { return logCache; } }

    private readonly StringBuilder logRecordingCache = new StringBuilder();
    public StringBuilder LogRecordingCache { get { return logRecordingCache; } }
    static LogList() {
      This = new LogList();
    }
    private LogList() {
      // Registering Add here makes this list the sink for every Logger call.
      Logger.LogTraceAction = Add;
    }
    /// <summary>
    /// Assigning a listener at once moves any lines already cached into the list.
    /// </summary>
    public System.Action TraceChangedAction { set { traceChangedAction = value; Merge(); } }
    System.Action savingLogAction = null;
    public System.Action SavingLogAction
    {
      get { return savingLogAction; }
      set { savingLogAction = value; }
    }
    public void Add(LogKind kind, string tag, string content)
    {
      try
      {
        var newLine = new LogLine(kind, tag, content);
        lock (this)
        {
          logRecordingCache.Append(newLine.ToString());
        }
        // The buffer is not emptied here, so the callback runs on each Add until something clears
        // the buffer.
        if (logRecordingCache.Length >= MaxLogsSize)
          savingLogAction?.Invoke();
        if (traceChangedAction == null)
        {
          lock (this)
          {
            base.Add(newLine);
            CheckLimitation();
          }
        }
        else
        {
          lock (this)
          {
            logCache.Add(newLine);
          }
          // The listener runs outside the lock, and cached lines reach the list only through Merge
          // or TryMerge.
          traceChangedAction.Invoke();
        }
      }catch{
     }
    }

    private void CheckLimitation()
    {
      // Once 1000 lines are reached, the oldest 99 are dropped, so 1000 lines leave 901.
      if (Count < MAX_LINES) return;
      RemoveRange(0, MIN_LINES);
    }

    public void Reset()
    {
      Clear();
    }

    /// <summary>
    /// Returns null when nothing is cached and otherwise the moved lines; unlike Merge, it does not
    /// trim the list.
    /// </summary>
    public LogLine[] TryMerge()
    {
      if (logCache.Count == 0) return null;
      LogLine[] toBeSent = null;
      lock (this)
      {
        toBeSent = logCache.ToArray();
        AddRange(logCache);
        logCache.Clear();
      }
      return toBeSent;

    }

    public bool Merge()
    {
      if (logCache.Count == 0)
        return false;
      lock (this)
      {
        AddRange(logCache);
        logCache.Clear();
        // Trims repeatedly because a merge can add many lines at once.
        while (Count >= MAX_LINES)
          CheckLimitation();
      }
      return true;
    }
  }
}
