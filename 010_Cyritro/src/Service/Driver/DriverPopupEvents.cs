/*
 * String event names for driver popups. They cover login state, updates and enabling, auto logoff,
 * Rfid logon, driver status, an SM34 setting change, and rest break alerts.
 */
using System;

namespace Cyritro.Service.Driver
{
	public static class DriverPopupEvents
	{
		public const String LoginState = "Login.State.Changed";

		public const String LoginUpdate = "Login.Update";

		public const String LoginEnbled = "Login.Enabled";

		public const String AutoLogoff = "Auto.Logoff";

		public const string RfidLogon = "Rfid.Logon";

		public const string StatusEnabled = "Driver.Status.Enabled";

		public const string StatusChanged = "Driver.Status.Changed";

		public const string SM34Changed = "SM34.Setting.Changed";

		public const string BreakAlert = "Rest.Break.Alert";
	}
}
