# region

using System;

# endregion

namespace Evteza
{
	/// <summary>
	/// Whether a scheduled task runs once or repeats.
	/// </summary>
	public enum ScheduleTaskOption
	{
		Once,
		Cycle,
		/// <summary>
		/// Repeats like Cycle until the task is stopped.
		/// </summary>
		Cancel
	}

	/// <summary>
	/// Scheduled tasks keyed by name. Period is the interval between runs.
	/// </summary>
	public interface IScheduleTaskService
	{
		bool Enabled { get; set; }

		ScheduleTask AddTask(string key, int period, Action<ScheduleTask> action, bool enabled = true);

		ScheduleTask AddTask(int period, Action<ScheduleTask> action);

		bool RemoveTask(string key);

		void EnableTask (string key, bool enabled);

		void Dump();
    }
}
