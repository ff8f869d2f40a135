/*
 * Debounces saves: setting Modified to true counts a change and starts or resets a scheduled task,
 * which later calls UpdateChanges to save. Saving runs storage.Save on a background task, and
 * setting Modified to false stops the task. Every instance is kept in the static AutoStores list.
 */
using System;
using System.Collections.Generic;

namespace Evteza.IO
{
  public class AutoStore : IModificable
  {
    const string TAG = "AutoStore";
    private ScheduleTask worker;
    private int delayTime;
    public int MaxPeriodToSave { get; set; }

    private readonly string taskName;

    private static readonly List<AutoStore> autoStores;
    public static List<AutoStore> AutoStores
    {
      get { return autoStores; }
    }

    static AutoStore() {
      autoStores = new List<AutoStore>();
    }

    public AutoStore(string name, int delayTime = 5, int maxPeriodToSave = 60) {
      taskName = "AutoStore_" + name;
      this.delayTime = delayTime;
      this.MaxPeriodToSave = maxPeriodToSave;
      autoStores.Add(this);
    }

    public IModificable Storage { get; set; }

    private bool modified = false;
    /// <summary>
    /// Start of the current burst of changes in seconds, reset at each Save.
    /// </summary>
    long modifiedBeginTime = 0;
    private volatile int changeCount = 0;
    public virtual bool Modified
    {
      get { return modified; }
      set
      {
        modified = value;
        if (modified)
        {
          changeCount++;
          // E.g. with delay 5 and max 60, edits every 2 seconds keep resetting the task until 60
          // seconds after the first edit, and then it saves directly.
          if (worker == null)
          {
            worker = ServiceContainer.GetService<IScheduleTaskService>().AddTask(taskName, delayTime, UpdateChanges, true);
            modifiedBeginTime = DateTimeHelper.GetTimeSecs(DateTime.UtcNow);
          }
          else if (DateTimeHelper.GetTimeSecs(DateTime.UtcNow) - modifiedBeginTime >= MaxPeriodToSave)
            Save();
          else
            worker.Reset();
        }
        else if (worker != null)
        {
          worker.Stop();
          worker = null;
        }
      }
    }
    public virtual void Save() {
      if (this.Storage == null) return;
      modifiedBeginTime = DateTimeHelper.GetTimeSecs(DateTime.UtcNow);
      // Snapshot of the change count, compared after the write to catch edits made in the
      // meantime.
      int savedCount = changeCount;
      var storage = this.Storage;
      System.Threading.Tasks.Task.Factory.StartNew(() => {
        storage.Save();
        // A change made while writing is marked again so it gets written later.
        if (changeCount != savedCount) {
          storage.Modified = true;
          this.Modified = true;
        }
      });
    }

    /// <summary>
    /// Called by the scheduled task; it saves, then disables the task.
    /// </summary>
    public void UpdateChanges(ScheduleTask task = null) {
      try {
        this.Save();
        worker.Enabled = false;
      } catch (Exception) {
      }
    }
  }


}
