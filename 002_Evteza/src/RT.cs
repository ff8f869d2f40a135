/*
 * Compile-time constants shared across the program. Channel numbers mirror the matching
 * DeviceTypeOption codes, and Trigger holds the names under which runtime states are looked up;
 * TransmitQueue2, for example, finds its BoolState through StateService with
 * SatelliteConnectivity. Because these are const, referencing assemblies copy the values in at
 * build time, so changing one requires rebuilding every caller.
 */
# region


# endregion

namespace Evteza
{
	public static class RT
	{
		/// <summary>
		/// Same codes as DeviceTypeOption for Default, Com, Bluetooth, Http, Udp and Dummy; Usb 50
		/// and Ble 60 have no entry here.
		/// </summary>
		public static class Channel
        {
			public const int DEFAULT = 0;
			public const int BLUETOOTH = 20;
			public const int COMPORT = 10;
			public const int HTTP = 30;
			public const int UDP = 40;
			public const int DUMMY_PORT = 100;
        }

        /// <summary>
        /// State keys are dot-separated names grouped by prefix, such as driver, eld, diag and
        /// update; reuse these constants rather than retyping the strings.
        /// </summary>
        public static class Trigger
		{
            public const string DriverPin = "driver.pin";

            public const string DriverName = "driver.name";

            public const string DriverUsername = "driver.username";

            public const string DriverPassword = "driver.password";

			public const string AvlIdState = "avlid.state";
			
            public const string IgnitionState = "ignition";
			
            public const string GpsEnabled = "gps_enabled";
			
            public const string GpsFixState = "gps_fix";
			
            public const string LoginState = "login";
			
            public const string DriverState = "driver";
			
            public const string Online = "online";
			
            public const string EnvCount = "env.message.count";

            public const string DcuConnectivity = "dcu.connectivity";

            public const string DcuMessage = "dcu.message";

            public const string EmsEnabled = "ems.enabled";

            public const string EmsThresholdExceed = "ems.threshold_exceed";

            /// <summary>
            /// The eld group mixes plain eld keys with eld.ems keys for speed, odometer and engine
            /// hours.
            /// </summary>
            public const string EldMovingState = "eld.moving_state";

            public const string EldPersonalUseEnabled = "eld.personal.conveyance.enabled";

            public const string EldYardMoveUseEnabled = "eld.yard.move.enabled";

            public const string EldBreakTimerState = "eld.break.timer.state";

            public const string EldBreakTimerInSeconds = "eld.break.timer.seconds";

            public const string EldRiskViolationState = "eld.risk_violation.state";

            public const string EldIsBigDay = "eld.risk_violation.isbigday";

            public const string EldPowerEngineState = "eld.power_engine_state";

            public const string EldCurrentSpeed = "eld.ems.currenspeed";

            public const string EldPeakSpeed = "eld.ems.peakspeed";

            public const string EldOdometer = "eld.ems.odometer";

            public const string EldEngineHours = "eld.ems.enginehours";

            public const string EldMechanicSupportUsername = "eld.mechanic.username";

            public const string EldLogsDownloaded = "eld.logs.downloaded";

            public const string EldAutoDrivingStatusEnabled = "eld.auto.driving.status.enabled";

            public const string NetConnectivity = "net.connectivity";

            public const string QubeConnectivity = "qube.connectivity";

            /// <summary>
            /// TransmitQueue2 subscribes to this state to switch between satellite and normal
            /// filtering.
            /// </summary>
            public const string SatelliteConnectivity = "satellite.connectivity";

            public const string DockConnectivity = "dock.connectivity";

            public const string EmsConnectivity = "ems.connectivity";

            public const string UpdateProgress = "update.progress";

            public const string UpdateStatus = "update.status";

            public const string UpdateAvailable = "update.available";
            
			/// <summary>
			/// The value has a capital R, unlike the other keys; keep it as written when matching.
			/// </summary>
			public const string UpdateAvailableRemotely = "update.available.Remotely";

			public const string MsgRetryTotal = "total.retry.count";

            public const string DfbCount = "driverfeedback.count";

            public const string ScreenChange = "pwn.screen.state";

            public const string DayNightState = "day.night.state";

            public const string WorkflowRouteMessage = "workflow.route.message";

            public const string PostedSpeedAlertEnabled = "posted.speed.alert.enabled";

            public const string PowerOn = "power.on";

			/// <summary>
			/// These two key strings carry a type suffix, .int and .double, unlike the others.
			/// </summary>
			public const string BatteryPercentage = "battery.percentage.int";
			
            public const string BatteryTrend = "battery.trend.double";

			public const string UsbConnectionAvailability = "usb.connect";

			public const string DorlerenPortAvailability = "dorleren.port.availability";

            /// <summary>
            /// Config state and setup message keys pair up by the same four suffixes: dvir,
            /// eld.drv.id, wf.rpm and videos.
            /// </summary>
            public const string DiagConfigStateDvir = "diag.config.state.dvir";

            public const string DiagConfigStateEldDrvId = "diag.config.state.eld.drv.id";

            public const string DiagConfigStateWfRpm = "diag.config.state.wf.rpm";

            public const string DiagConfigStateVideos = "diag.config.state.videos";

            public const string DiagSetupMessageDvir = "diag.setup.msg.dvir";

            public const string DiagSetupMessageEldDrvId = "diag.setup.msg.eld.drv.id";

            public const string DiagSetupMessageWfRpm = "diag.setup.msg.wf.rpm";

            public const string DiagSetupMessageVideos = "diag.setup.msg.videos";

			public const string DateTimeChanged = "date.time.changed";

		}
    }
}
