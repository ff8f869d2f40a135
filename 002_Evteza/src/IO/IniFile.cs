/*
 * Holds an ini file as named IniSectors, with a 'Main' sector created up front and shortcut
 * methods that act on it. Load reads the file line by line into sectors, and Save writes every
 * sector back to the last used path. Sectors report their changes through Modified, and Save
 * writes only while Modified is set.
 */
using Evteza.Diagnostics;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Evteza.IO
{
  public class IniFile : IModificable
  {
    const string TAG = "IniFile";
    private readonly bool D = false;
    private readonly IniSector mainSector;
    private Dictionary<string, IniSector> sectors;

    public virtual bool Modified { get; set; }

    public bool Loading { get; set; }
    public IniSector MainSector
    {
      get { return this.mainSector; }
    }
    public string GetValue(string key) { return this.mainSector.GetValue(key); }
    public string GetValue(string key, string defaultValue) { return this.mainSector.GetValue(key, defaultValue); }
    public void SetValue(string key, string value) { this.mainSector.SetValue(key, value); }
    public void SetBool(string key, bool value) { this.mainSector.SetBool(key, value); }
    public void SetValue(string key, int value) { this.mainSector.SetInt(key, value); }
    public bool GetBool(string key) { return this.mainSector.GetBool(key); }
    public bool GetBool(string key, bool defaultValue) { return this.mainSector.GetBool(key, defaultValue); }
    public int GetInt(string key, int defaultValue) { return this.mainSector.GetInt(key, defaultValue); }

    /// <summary>
    /// Guards Save against running again while a write is in progress.
    /// </summary>
    bool inSaving = false;
    string filePath;

    /// <summary>
    /// Switches the target path for this and later saves, and forces a write.
    /// </summary>
    public void Save(string outputFile)
    {
      this.filePath = outputFile;
      this.Modified = true;
      this.Save();
    }
    public void Save()
    {
      if (D) Logger.Debug(TAG, "save() " + (Modified ? "1" : "0"));
      if (!Modified || inSaving) return;
      try
      {
        inSaving = true;
        StringBuilder sb = new StringBuilder();
        // Each sector renders its own header and key=value lines.
        sectors.Values.ToList().ForEach(s => sb.Append(s.ToString()));
        System.IO.File.WriteAllText(this.filePath, sb.ToString());
      }
      catch (Exception e) {
        Logger.Debug(TAG, string.Format("Error saving .ini file: {0}", e));
      }
      finally {
        // Runs whether or not the write succeeded.
        Modified = false;
        inSaving = false;
      }
    }
    /// <summary>
    /// Parser state; it is null after a malformed header, so that header's lines are skipped until
    /// the next valid one.
    /// </summary>
    private string currSection = "Main";


    public IniFile() {
      this.sectors = new Dictionary<string, IniSector>();
      this.mainSector = new IniSector(this, this.currSection);
      this.sectors[this.currSection] = this.mainSector;
    }

    public void Load(string filePath) {
      // The path is kept even when the file is missing, so a later Save creates the file there.
      this.filePath = filePath;
      if (!File.Exists(filePath))
      {
        Logger.Warn(TAG, "File not found: " + filePath);
        return;
      }

      try
      {
        // Loading lets AutoIniFile ignore the Modified changes made while parsing.
        Loading = true;
        StreamReader sr = new StreamReader(filePath);
        while (!sr.EndOfStream)
        {
          string line = sr.ReadLine();
          if (String.IsNullOrEmpty(line)) continue;
          this.ParseLine(line);
        }
        sr.Close();
      }
      catch (IOException e)
      {
        Logger.Warn(TAG, e);
      }
      finally
      {
        Loading = false;
        // Values set while parsing count as unchanged.
        this.Modified = false;
      }
    }


    public IniSector this[string sectorName]
    {
      get
      {
        return this.GetSector(sectorName);
      }
    }

    /// <summary>
    /// The indexer creates a missing sector and marks the file modified; the parser passes
    /// initializing so that loading does not.
    /// </summary>
    private IniSector GetSector(string sectorName, bool initializing = false) {
      if (sectors.ContainsKey(sectorName))
        return sectors[sectorName];
      IniSector sector = new IniSector(this, sectorName);
      sectors[sectorName] = sector;
      if (!initializing)
        Modified = true;
      return sector;
    }

    public bool ContainsSector(string sectorName)
    {
      return sectors.ContainsKey(sectorName);
    }


    private void ParseLine(string line) {
      string cleanLine = line.Trim();
      if (String.IsNullOrEmpty(cleanLine) || cleanLine.StartsWith("#")
          || cleanLine.StartsWith(";"))
        return;
      // Fetch Section name
      if (line.StartsWith("["))
      {
        // Rejects headers with a ']' before the end, e.g. '[a]b]'.
        if (!cleanLine.EndsWith("]") || cleanLine.IndexOf("]") != cleanLine.Length - 1)
        {
          currSection = null;
          return;
        }
        currSection = cleanLine.Substring(1, cleanLine.Length - 2);
        GetSector(currSection, true);
        return;
      }
      if (currSection == null) return;
      // Splits at the first '=', so 'url = a=b' gives key 'url' and value 'a=b'; lines without '='
      // are dropped.
      string[] keyValue = cleanLine.Split(new[] {'='}, 2).ToList().Select(s => s.Trim()).ToArray();
      if (keyValue.Length != 2)
        return;
      GetSector(currSection, true).SetValue(keyValue[0], keyValue[1]);
    }
  }
}
