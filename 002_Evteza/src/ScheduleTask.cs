using System;

namespace Evteza
{
    /// <summary>
    /// A task the schedule service runs when its countdown reaches zero; a Cycle task starts the
    /// countdown again from Period.
    /// </summary>
    public class ScheduleTask
    {
        internal readonly Action<ScheduleTask> action;

        public ScheduleTask(string key, int period, Action<ScheduleTask> action, bool enabled = true)
        {
            Key = key;
            Period = period;
            CountDown = period;
            Enabled = enabled;
            ScheduleOption = ScheduleTaskOption.Cycle;
            this.action = action;
        }

        public string Key { get; private set; }

        public int Period { get; set; }

        public int CountDown { get; set; }

        public bool Enabled { get; set; }

        public ScheduleTaskOption ScheduleOption { get; set; }

        public bool Stopped { get; private set; }

        /// <summary>
        /// Starts the countdown again from Period and enables the task.
        /// </summary>
        public void Reset()
        {
            CountDown = Period;
            Enabled = true;
        }

        public void Stop()
        {
            Enabled = false;
            Stopped = true;
        }
    }
}
