/*
 * Provides per-group loggers over Logger: a LoggerGroup turns its bits on in the global LogMask
 * when built and toggles them with Enabled, while a NamedLogger keyed by a string filters only by
 * its own Enabled flag and logs under LogMask.NamedLog. LoggerManager caches one instance per mask
 * and per name, so repeated lookups share it.
 */
using System.Collections.Generic;

namespace Evteza.Diagnostics
{
  internal class LoggerGroup : ILog
  {
    private readonly LogMask groupMask;
    private static readonly Dictionary<LogMask, LoggerGroup> loggerGroups = new Dictionary<LogMask, LoggerGroup>();

    public static LoggerGroup GetLogger(LogMask groupMask) {
      LoggerGroup log;
      // This cache is kept apart from LoggerManager's, so each may build its own group for one
      // mask.
      if (!loggerGroups.TryGetValue(groupMask, out log)) {
        log = new LoggerGroup(groupMask);
        loggerGroups.Add(groupMask, log);
      }
      return log;
    }

    private bool enabled = true;
    public bool Enabled
    {
      get { return enabled; }
      set
      {
        // Setting the same value again leaves LogMask alone.
        if (enabled == value)
          return;
        enabled = value;
        MaskLogger(enabled);
      }
    }

    private void MaskLogger(bool enabled)
    {
      if (enabled)
        Logger.LogMask |= groupMask;
      else
        Logger.LogMask &= ~groupMask;
    }

    /// <summary>
    /// Construction sets the group's bits, overriding any earlier disable in LogMask.
    /// </summary>
    public LoggerGroup(LogMask groupMask)
    {
      this.groupMask = groupMask;
      MaskLogger(enabled);
    }

    public void Log(object sender, string fmt, params object[] args)
    {
      // Filtering happens in Logger.Log against the global mask, not against Enabled.
      Logger.Log(sender, groupMask, fmt, args);
    }
  }
  public sealed class LoggerManager
  {
    private static readonly Dictionary<LogMask, ILog> loggerGroups = new Dictionary<LogMask, ILog>();
    public static ILog GetLogger(LogMask groupMask) {
      ILog log;
      if (!loggerGroups.TryGetValue(groupMask, out log)) {
        log = new LoggerGroup(groupMask);
        loggerGroups.Add(groupMask, log);
      }
      return log;
    }
    private static readonly Dictionary<string, ILog> loggerGroups2 = new Dictionary<string, ILog>();
    public static ILog GetLogger(string groupMask) {
      ILog log;
      if (!loggerGroups2.TryGetValue(groupMask, out log)) {
        log = new NamedLogger(groupMask, LogMask.NamedLog);
        loggerGroups2.Add(groupMask, log);
      }
      return log;
    }
  }
  internal class NamedLogger : ILog
  {
    private readonly string groupMask;
    private bool enabled = true;
    private LogMask logMask;
    public bool Enabled
    {
      get { return enabled; }
      set
      {
        if (enabled == value)
          return;
        enabled = value;
      }
    }

    /// <summary>
    /// Disabling one named logger leaves the others and the shared NamedLog bit untouched.
    /// </summary>
    public NamedLogger(string groupMask, LogMask logMask = LogMask.NamedLog) {
      this.groupMask = groupMask;
      this.logMask = logMask;
    }

    public void Log(object sender, string fmt, params object[] args) {
      if (enabled)
        Logger.Log(sender, logMask, fmt, args);
    }
  }
}
