/*
 * Loads an auto-saving ini file and, when the file is missing or merging finds its main sector
 * empty, copies one sector of an older IniFile into the main sector; SetValue marks the copies
 * modified, so they get autosaved.
 */
namespace Evteza.IO
{
  public class AutoIniFileEx : AutoIniFile
  {
    public AutoIniFileEx(string name, int delayTime = 5, int maxPeriodToSave = 60)
      :base(name, delayTime, maxPeriodToSave){}

    public void Load(string filePath, IniFile oldConfig = null, string sectorName = null, bool merge = false)
    {
      base.Load(filePath);
      if (oldConfig == null || string.IsNullOrEmpty(sectorName))
        return;
      if (!System.IO.File.Exists(filePath) || (merge && this.MainSector.Keys.Count == 0))
      {
        Migrate(oldConfig, sectorName);
      }
    }
    /// <summary>
    /// Nothing happens when the old file lacks the sector.
    /// </summary>
    private void Migrate(IniFile oldConfig, string sectorName)
    {
      if (!oldConfig.ContainsSector(sectorName))
        return;
      var sector = oldConfig[sectorName];
      foreach (var kvp in sector)
      {
        this.MainSector.SetValue(kvp.Key, kvp.Value);
      }
      Evteza.Diagnostics.Logger.Debug(this, string.Format("Migrated {0} items {1}", sectorName, sector));
    }
  }
}
