/*
 * Exposes accumulated rest, work, today and logon times, the minimum break duration, a login time
 * display with default pattern "HH:mm:ss dd/MM", and break alert sending.
 */
using System;
namespace Cyritro.Service.Driver
{
	public interface IWorkTimeService
	{
		AccumulativeTime RestTime { get; }

		AccumulativeTime WorkTime { get; }

		AccumulativeTime TodayTime { get; }

		AccumulativeTime LogonTime { get; }

		String GetDisplayLoginTime (String fmt = "HH:mm:ss dd/MM");

		int MinDurationOfBreak { get; }

		void SendDriverBreakAlert (BreakAlertReason breakAlertReason);
	}
}
