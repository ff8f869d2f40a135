/*
 * Driver service contract: ignition and login state, the driver's name and PIN, the status list,
 * the current status and its start time, and the work time service and config. It also declares
 * calls to change login, fetch a status keeper, change status, force a logoff, and send a logoff
 * message.
 */
using System;
using System.Collections.Generic;
using Evteza.IO;

namespace Cyritro.Service.Driver
{
	public interface IDriverService
	{
		bool Ignition { get; }

		bool DoingLogin { get; set; }

		int ServiceLevel { get; }

		bool LoginState { get; }

		String DriverName { get; }

		String DriverPin { get; set; }

		List<DriverStatus> StatusList { get; }

		IWorkTimeService WorkTimeService { get; }

		DriverStatus CurrentStatus { get; }

		DateTime? StatusBeginTime { get; }

		bool StatusIsSelected { set; }

		IniFile Config{ get; }

		void ChangeIdState (bool login, string pin, bool auto = false);

		DriverStatusKeeper GetStatusKeeper (int index);

		void ChangeStatus (DriverStatus status, bool enforced);

		void EnforcedLogoff (DriverStatusMessage.Reason reason, bool sendingStatus);

		void SendLogoffMessage (LogonType logonType);
	}
}
