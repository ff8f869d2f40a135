/*
 * Static logging front end over one private instance: each call builds a tag from the sender,
 * joins the arguments into content, and sends the result both to the ILogger (a NullLogger until
 * one is assigned) and to LogTraceAction. Warn, Info and Error are always emitted, while Debug,
 * Trace and the group-mask Log overloads are filtered by LogMask. Log with only a format string
 * reaches LogTraceAction alone, as kind Terminal.
 */
using System;
using System.Text;

namespace Evteza.Diagnostics
{
  public sealed class Logger
  {
    private static readonly Logger me;
    private Action<LogKind, string, string> logTraceAction;
    public static Action<LogKind, string, string> LogTraceAction
    {
      get { return me.logTraceAction; }
      set { me.logTraceAction = value; }
    }
    private static LogMask logMask = LogMask.DefaultRelease;
    public static LogMask LogMask
    {
      get { return logMask; }
      set { logMask = value; }
    }
    /// <summary>
    /// When true, the content starts with the tag and ' | '.
    /// </summary>
    public static bool AllowTag { get; set; }

    static Logger() {
      me = new Logger();
      AllowTag = false;
    }

    private Logger() {
      log = new NullLogger();
    }

    private ILogger log;
    public static ILogger ILogger
    {
      // Null is ignored, so the current logger stays.
      set { if (value != null) me.log = value; }
    }

    /// <summary>
    /// Arguments are joined with ' |', e.g. tag 'X' with args 1 and 'a' under AllowTag gives 'X | 1
    /// |a'.
    /// </summary>
    private StringBuilder Append(string tag, params object[] args)
    {
      var buf = new StringBuilder();
      if (AllowTag)
        buf.Append(tag).Append(" | ");
      for (var i = 0; i < args.Length; i++)
      {
        buf.Append(args[i]);
        if (i < args.Length - 1)
          buf.Append(" |");
      }
      return buf;
    }

    /// <summary>
    /// Null gives an empty tag, a string is used as is, and anything else gives its type name.
    /// </summary>
    private static string GetTag(object sender)
    {
      if (sender == null) return string.Empty;
      if (sender is string) return sender as string;
      return sender.GetType().Name;
    }

    public static void Warn(object sender, params object[] args)
    {
      var tag = GetTag(sender);
      var content = me.Append(tag, args).ToString();
      me.log.InsertLog(LogKind.Warning, tag, content);
      me.OnLog(LogKind.Warning, tag, content);
    }

    public static void Info(object sender, params object[] args)
    {
      var tag = GetTag(sender);
      var content = me.Append(tag, args).ToString();
      me.log.InsertLog(LogKind.Info, tag, content);
      me.OnLog(LogKind.Info, tag, content);
    }

    public static void Error(object sender, params object[] args)
    {
      var tag = GetTag(sender);
      var content = me.Append(tag, args).ToString();
      me.log.InsertLog(LogKind.Error, tag, content);
      me.OnLog(LogKind.Error, tag, content);
    }

    public static void Warn(object sender, Exception e)
    {
      var tag = GetTag(sender);
      // Only the message is logged for warnings.
      var txt = e.Message;
      me.log.InsertLog(LogKind.Warning, tag, txt);
      me.OnLog(LogKind.Warning, tag, txt);
    }

    /// <summary>
    /// Logs two entries: the exception's ToString, then its stack trace on its own.
    /// </summary>
    public static void Error(object sender, Exception e)
    {
      var tag = GetTag(sender);
      var txt = e.ToString();
      me.log.InsertLog(LogKind.Error, tag, txt);
      me.OnLog(LogKind.Error, tag, txt);
      txt = e.StackTrace;
      me.log.InsertLog(LogKind.Error, tag, txt);
      me.OnLog(LogKind.Error, tag, txt);
    }

    public static void Debug(object sender, params object[] args)
    {
      // Every bit of the flag must be set in LogMask.
      if ((logMask & LogMask.Debug) != LogMask.Debug) return;
      me._Debug(sender, args);
    }

    private void _Debug(object sender, params object[] args)
    {
      var tag = GetTag(sender);
      var content = me.Append(tag, args).ToString();
      me.log.InsertLog(LogKind.Debug, tag, content);
      me.OnLog(LogKind.Debug, tag, content);
    }

    public static void Trace(object sender, params object[] args)
    {
      if ((logMask & LogMask.Trace) != LogMask.Trace) return;
      var tag = GetTag(sender);
      var content = me.Append(tag, args).ToString();
      me.log.InsertLog(LogKind.Trace, tag, content);
      me.OnLog(LogKind.Trace, tag, content);
    }



    /// <summary>
    /// Passes only if all bits of groupMask are set in LogMask, and the output is recorded with
    /// kind Debug.
    /// </summary>
    public static void Log(object sender, LogMask groupMask, string fmt, params object[] args)
    {
      if ((logMask & groupMask) != groupMask) return;
      var s = string.Format(fmt, args);
      me._Debug(sender, s);
    }

    public static void Log(object sender, LogMask groupMask, params object[] args)
    {
      if ((logMask & groupMask) != groupMask) return;
      me._Debug(sender, args);
    }

    public static void Log(string fmt, params object[] args)
    {
      var s = string.Format(fmt, args);
      // Goes to LogTraceAction only; neither the ILogger nor LogMask is involved.
      me.OnLog(LogKind.Terminal, "", s);
    }

    private void OnLog(LogKind kind, string tag, string content)
    {
      // Nothing happens until something assigns LogTraceAction, as LogList does.
      if (logTraceAction != null)
        logTraceAction(kind, tag, content);
    }
  }

  /// <summary>
  /// Default sink that reports every level as disabled and discards entries.
  /// </summary>
  public class NullLogger : ILogger
  {
    public bool IsEnabled(LogKind level) {
      return false;
    }

    public void InsertLog(LogKind logLevel, string shortMessage, string fullMessage = "", object customer = null) {
      // do nothing
    }
  }
}
