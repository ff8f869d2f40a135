using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Evteza.Diagnostics;

namespace Evteza
{
    /// <summary>
    /// Runs scheduled tasks on a timer. Each tick counts every enabled task down by one; a task
    /// that reaches zero runs, then a Cycle task starts over and a Once task ends. Task periods
    /// are therefore counted in ticks of this service's period.
    /// </summary>
    public class ScheduleTaskService : IScheduleTaskService
    {
        private readonly Dictionary<string, ScheduleTask> tasks = new Dictionary<string, ScheduleTask>();
        private readonly Timer timer;
        private readonly object ticking = new object();
        private int lastKey;

        /// <param name="period">Tick length in milliseconds.</param>
        public ScheduleTaskService(int period)
        {
            Enabled = true;
            timer = new Timer(_ => Tick(), null, period, period);
        }

        public bool Enabled { get; set; }

        /// <summary>
        /// A task added under a key already in use replaces the earlier one.
        /// </summary>
        public ScheduleTask AddTask(string key, int period, Action<ScheduleTask> action, bool enabled = true)
        {
            var task = new ScheduleTask(key, period, action, enabled);
            lock (tasks)
            {
                ScheduleTask old;
                if (tasks.TryGetValue(key, out old)) old.Stop();
                tasks[key] = task;
            }
            return task;
        }

        /// <summary>
        /// A task without a name runs once.
        /// </summary>
        public ScheduleTask AddTask(int period, Action<ScheduleTask> action)
        {
            var task = AddTask("task." + Interlocked.Increment(ref lastKey), period, action);
            task.ScheduleOption = ScheduleTaskOption.Once;
            return task;
        }

        public bool RemoveTask(string key)
        {
            lock (tasks)
            {
                ScheduleTask task;
                if (!tasks.TryGetValue(key, out task)) return false;
                task.Stop();
                return tasks.Remove(key);
            }
        }

        public void EnableTask(string key, bool enabled)
        {
            lock (tasks)
            {
                ScheduleTask task;
                if (tasks.TryGetValue(key, out task)) task.Enabled = enabled;
            }
        }

        public void Dump()
        {
            lock (tasks)
            {
                foreach (var task in tasks.Values)
                    Logger.Debug(this, task.Key, task.ScheduleOption, task.Enabled, task.CountDown, task.Period);
            }
        }

        public void Stop()
        {
            timer.Dispose();
        }

        private void Tick()
        {
            // A tick that comes while the last one still runs is skipped.
            if (!Enabled || !Monitor.TryEnter(ticking)) return;
            try
            {
                List<ScheduleTask> due;
                lock (tasks)
                {
                    foreach (var stopped in tasks.Where(t => t.Value.Stopped).Select(t => t.Key).ToList())
                        tasks.Remove(stopped);
                    due = tasks.Values.Where(t => t.Enabled && --t.CountDown <= 0).ToList();
                }
                foreach (var task in due)
                {
                    if (task.ScheduleOption == ScheduleTaskOption.Once)
                        task.Stop();
                    else
                        task.CountDown = task.Period;
                    try
                    {
                        task.action(task);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(this, ex);
                    }
                }
            }
            finally
            {
                Monitor.Exit(ticking);
            }
        }
    }
}
