/*
 * A string-to-string dictionary for one ini section, with typed getters and setters. SetValue
 * skips values that are unchanged and otherwise marks the owning IniFile modified; getters return
 * the default for missing keys and log the miss at debug level. ToString renders the header and
 * indented key=value lines, which IniFile's parser reads back after trimming.
 */
using Evteza.Diagnostics;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Evteza.IO
{
  public class IniSector : Dictionary<string, string>
  {
    private const string TAG = "IniSector";
    private readonly bool D = false;

    private readonly string sectorName;
    private readonly IniFile iniFile;

    /// <summary>
    /// Without an owning file, changes mark nothing modified and Commit does nothing.
    /// </summary>
    public IniSector() : this(null, "") { }

    public IniSector(IniFile iniFile, string sectorName)
    {
      this.iniFile = iniFile;
      this.sectorName = sectorName;
    }

    private void LogKeyNotFound(string key, string defaultVal) {
      Logger.Debug(TAG, String.Format(
          "'{0}' key not found in sector '{1}', using default value of '{2}'",
          key, sectorName, defaultVal));
    }

    public string GetValue(string key)
    {
      return GetValue(key, "");

    }
    public string GetValue(string key, string defaultValue) {
      if (ContainsKey(key))
        return this[key];
      LogKeyNotFound(key, defaultValue);
      return defaultValue;
    }

    public void SetValue(string key, string value) {
      if (D) Logger.Debug(TAG, "setValue() " + key + "=" + value);
      if (ContainsKey(key))
      {
        string currValue = GetValue(key);
        // Writing the same value again neither stores it nor flags a change.
        if (currValue != null && currValue.Equals(value)) return;
      }
      this[key] = value;
      if (iniFile != null)
        iniFile.Modified = true;
    }

    /// <summary>
    /// Booleans are stored as '1' and '0'.
    /// </summary>
    public void SetBool(string key, bool state) {
      SetValue(key, state ? "1" : "0");
    }

    public void SetInt(string key, int value) {
      SetValue(key, value.ToString());
    }

    public void SetLong(string key, long value) {
      SetValue(key, value.ToString());
    }

    public bool GetBool(string key)
    {
      return GetBool(key, false);
    }

    public int GetInt(string key)
    {
      return GetInt(key, 0);
    }

    /// <summary>
    /// Only '1' reads as true, so 'true' gives false, and a missing or empty value gives the
    /// default.
    /// </summary>
    public bool GetBool(string key, bool defaultValue)
    {
      string val = GetValue(key);
      if (string.IsNullOrEmpty(val))
        return defaultValue;
      return val.Equals("1");
    }

    /// <summary>
    /// A value that fails to parse, e.g. '12a', is logged and the default is returned.
    /// </summary>
    public int GetInt(string key, int defaultValue) {
      string val = GetValue(key);
      if (string.IsNullOrEmpty(val))
        return defaultValue;
      try {
        return Int32.Parse(val);
      } catch (Exception e) {
        Logger.Debug(TAG, string.Format(
            "Sector '{0}', Attempted to parse '{2}', {1}",
            this.sectorName, e, val));
      }
      return defaultValue;
    }
    public override string ToString() {
      StringBuilder sb = new StringBuilder();
      sb.Append(string.Format("[{0}]\r\n", sectorName));
      Keys.ToList().ForEach(k => sb.Append(string.Format("  {0}={1}\r\n", k, this[k])));
      return sb.ToString();
    }
    /// <summary>
    /// Works like GetInt but with a 64-bit range.
    /// </summary>
    public long GetLong(string key, long defaultValue) {
      string val = GetValue(key);
      if (string.IsNullOrEmpty(val))
        return defaultValue;
      try {
        return Int64.Parse(val);
      } catch (Exception e) {
        Logger.Debug(TAG, string.Format(
            "Sector '{0}', Attempted to parse '{2}', {1}",
            this.sectorName, e, val));
      }
      return defaultValue;
    }

    public void Commit() {
      // Saves the whole owning file, which writes only while it is marked modified.
      if (this.iniFile != null) this.iniFile.Save();
    }
  }
}
