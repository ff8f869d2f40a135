/*
 * Lets SMDP messages switch log groups: the singleton registers a handler for SM.59 that enables
 * the groups named in field 5 and disables those in field 6, and one for Q.SM.59 that passes this
 * object to SmdpBroker.SendQueryMessage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Smdp = Evteza.Text.Smdp;

namespace Evteza.Diagnostics
{
  public class LoggerConfiguration
  {
    public static readonly LoggerConfiguration This;

    /// <summary>
    /// Names and values come from the same enum in the same order, so one index selects a matching
    /// name and value.
    /// </summary>
    private readonly List<string> names;
    private readonly List<LogMask> values;

    static LoggerConfiguration()
    {
      This = new LoggerConfiguration();
    }

    private LoggerConfiguration()
    {
      names = Enum.GetNames(typeof(LogMask)).ToList();
      values = new List<LogMask>();
      foreach (var e in Enum.GetValues(typeof(LogMask)))
      {
        values.Add((LogMask)e);
      }
      Smdp.SmdpDispatcher.This.Add("SM.59", ParseMessage);
      Smdp.SmdpDispatcher.This.Add("Q.SM.59", (t, s) =>
      {
        Smdp.SmdpBroker.SendQueryMessage(s, this);
      }
      );
    }

    private Dictionary<string, LogMask> aliases = new Dictionary<string, LogMask>();
    /// <summary>
    /// An alias that is already present keeps its first mapping.
    /// </summary>
    public void AddGroupAlias(string alias, LogMask logMask)
    {
      if (!aliases.ContainsKey(alias))
        aliases.Add(alias, logMask);
    }

    private string GetLogMaskNameFromAlias(string alias)
    {
      if (aliases.ContainsKey(alias)) return Enum.GetName(typeof(LogMask), aliases[alias]);
      return alias;
    }

    /// <summary>
    /// Enabling runs before disabling, so a group named in both fields ends up off; any exception
    /// marks the message InvalidParameter.
    /// </summary>
    private void ParseMessage(string msgId, Smdp.SmdpMessage smdp)
    {
      try
      {
        EnableLogger(smdp[5], true);
        EnableLogger(smdp[6], false);
      }
      catch (Exception e)
      {
        smdp.Reason = Smdp.SmdpMessage.AckReason.InvalidParameter;
        Logger.Warn(this, e);
      }
    }

    private void EnableLogger(string text, bool enabled)
    {
      if (string.IsNullOrEmpty(text)) return;
      // Tokens are space-separated names, aliases or ranges like 'A-B', and unknown names are
      // skipped.
      var masks = text.Split(' ').Where(t => !string.IsNullOrEmpty(t)).ToList();
      foreach (var mask in masks)
      {
        var range = mask.Split('-');
        if (range.Length == 1)
        {
          var index = names.IndexOf(GetLogMaskNameFromAlias(mask));
          if (index >= 0)
            Set(values[index], enabled);
        }
        else if (range.Length == 2)
        {
          var fromIndex = names.IndexOf(GetLogMaskNameFromAlias(range[0]));
          var toIndex = names.IndexOf(GetLogMaskNameFromAlias(range[1]));
          // Ranges follow enum order and need the end strictly after the start, so 'A-A' or a
          // reversed range changes nothing.
          if (fromIndex >= 0 && toIndex > fromIndex)
          {
            for (var i = fromIndex; i <= toIndex; i++)
              Set(values[i], enabled);
          }
        }
      }
    }

    private void Set(LogMask mask, bool enabled)
    {
      if (enabled)
        Logger.LogMask |= mask;
      else
        Logger.LogMask &= ~mask;
    }

    public override string ToString()
    {
      // E.g. a mask of 0x15 gives '59,00000015'.
      return string.Format("59,{0:X8}", (long)Logger.LogMask);
    }
  }
}
