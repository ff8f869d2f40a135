/*
 * Shared constants: a miles-per-kilometre factor, the "eld" key, and the driver login type codes
 * together with the state name that holds them.
 */
using System;
using Evteza;

namespace Cyritro.Common
{
	public static class Constants
	{
		public const float MilesPerKm = 0.621371f;

		public const String EldKey = "eld";

		public static class DriverLoginType
		{
			public const int NONE = 0, DRIVER_ID = 1, ELD = 2;

			public const String STATE_NAME = "driver.Login.Type";
		}


		public const string PendingDriverName = "...";
	}
}
