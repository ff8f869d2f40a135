/*
 * An IniFile whose Modified flag lives in an AutoStore, which schedules the delayed save; changes
 * reported while Loading is true are ignored.
 */
namespace Evteza.IO
{
  public class AutoIniFile : IniFile
  {
    const string TAG = "AutoIniFile";
    private readonly AutoStore autoStore;
    public AutoIniFile(string name, int delayTime = 15, int maxPeriodToSave = 60) {
      this.autoStore = new AutoStore(name, delayTime, maxPeriodToSave);
      this.autoStore.Storage = this;
    }
    public override bool Modified
    {
      get
      {
        return this.autoStore.Modified;
      }
      set
      {
        if (Loading) return;
        this.autoStore.Modified = value;
      }
    }
  }
}
