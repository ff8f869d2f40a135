/*
 * Tracks a driver's rest, work, daily and logon durations and raises rest-break alerts. Three
 * setting messages are registered on the driver service's storage: id 34 for the rest-break
 * switch, and ids 32 and 33 for the default and driver-dedicated break parameters. Changes to them
 * select the active parameters again and re-evaluate the break monitor. A scheduled task runs the
 * daily time's overnight check and then runs RestBreakMonitor against the active parameters, while
 * logon and work-state changes start and stop the four accumulative times.
 */
using System;
using System.Collections.Generic;
using Evteza;
using Evteza.Diagnostics;
using Evteza.IO;
using Evteza.Text.Smdp;

namespace Cyritro.Service.Driver
{
	public class WorkTimeService : IWorkTimeService
	{
		private const string TAG = "DriverWorkTimeService";

		private const bool D = true;

		private const string KEY_BREAK_STATE = "BreakState";

		private bool hidingRestAlertWindow;

		internal RestBreakMessage restBreak;


		internal RestBreakParamSettingMessage restBreak32;

		internal RestBreakParamSettingMessage restBreak33;

		private RestBreakParamSettingMessage rbpSetting;

		private RestBreakMonitor restBreakMonitor;

		internal readonly IniSector workTimeSettings;

		public readonly DriverService driverService;

		public readonly RestAccumulativeTime restTime;

		public readonly WorkAccumulativeTime workTime;

		public readonly TodayAccumulativeTime todayTime;

		public readonly LogonAccumulativeTime logonTime;

		private string lastPin = "";

		/// <summary>
		/// Load and Save walk these in the order they were added: rest, work, today, logon.
		/// </summary>
		private readonly List<AccumulativeTime> accumulativeTimes = new List<AccumulativeTime>();

		internal RestBreakParamSettingMessage RbpSetting
		{
			get { return rbpSetting; }
		}

		private BreakAlertState breakAlertState;

		internal WorkTimeService(DriverService driverService)
		{
			this.driverService = driverService;

			accumulativeTimes.Add(restTime = new RestAccumulativeTime(this));
			accumulativeTimes.Add(workTime = new WorkAccumulativeTime(this));
			accumulativeTimes.Add(todayTime = new TodayAccumulativeTime(this));
			accumulativeTimes.Add(logonTime = new LogonAccumulativeTime(this));

			restBreak = new RestBreakMessage();
			restBreak.settingChanged = RestSettingChanged;
			driverService.settingStorage.AddHandler(34, restBreak);

			restBreak32 = new RestBreakParamSettingMessage(SubType.Default);
			driverService.settingStorage.AddHandler(32, restBreak32);

			restBreak33 = new RestBreakParamSettingMessage(SubType.Dedicated);
			driverService.settingStorage.AddHandler(33, restBreak33);

			// The default parameters stay active until Load or a setting change chooses between 32
			// and 33.
			rbpSetting = restBreak32;
			restBreak32.ChangedAction = RestBreakSettingChanged;
			restBreak33.ChangedAction = RestBreakSettingChanged;
			restBreakMonitor = new RestBreakMonitor(this);
			ServiceContainer.GetService<IScheduleTaskService>().AddTask(TAG, 5, RunScheduleTask, true);
			workTimeSettings = driverService.config["WorkTime"];
		}

		internal bool WorkState
		{
			get { return driverService.statusService.WorkState; }
		}

		public BreakAlertState BreakAlertState
		{
			get { return breakAlertState; }
			set
			{
				// Setting the same value does nothing; the new value is persisted only once the
				// driver service is initialized, and before that it changes only in memory.
				if (value == breakAlertState)
				{
					return;
				}
				Logger.Debug(TAG, "Change break alert: ", value);
				breakAlertState = value;
				if (driverService.Initialized)
				{
					workTimeSettings.SetInt(KEY_BREAK_STATE, (int)value);
				}
			}
		}

		public void Load()
		{
			// 10 is the default when nothing is stored, and a stored or default 10 leaves
			// breakAlertState unchanged.
			int breakState = workTimeSettings.GetInt(KEY_BREAK_STATE, 10);
			if (breakState != 10)
			{
				breakAlertState = (BreakAlertState)breakState;
			}
			logonTime.SetLoginTime();
			lastPin = driverService.loginService.Pin;
			accumulativeTimes.ForEach(a =>a.Load());
			// The parameters are chosen last, after the login PIN is known.
			ResetRestBreakParam();
		}

		public void Save()
		{
			accumulativeTimes.ForEach(a => a.Save(false));
		}

		private void RestSettingChanged(RestBreakMessage sm34)
		{
			// Work time is reset only when the rest-break switch goes from disabled to enabled.
			ValidateWorkingTimeState(restBreak.oldEnabled);
			driverService.PopupService.Popup("SM34.Setting.Changed", restBreak);
		}

		private void RestBreakSettingChanged(int kind)
		{
			if (!driverService.Initialized)
			{
				return;
			}
			// kind is not used; GetRestBreakKind selects the parameters again first, and the
			// monitor adjusts only when the result is SettingChanged.
			if (GetRestBreakKind(true) == RestBreakKind.SettingChanged)
			{
				restBreakMonitor.AdjustBreakAlertState();
			}
		}

		private void RunScheduleTask(ScheduleTask task)
		{
			todayTime.CheckOverNight();
			CheckBreakAlert();
		}

		private void CheckBreakAlert()
		{
			// Break checks need service level 3 or higher and an active working state.
			if (driverService.ServiceLevel < 3 || !WorkState)
			{
				return;
			}
			restBreakMonitor.Run(RbpSetting);
		}

		protected void ValidateWorkingTimeState(bool oldEnabled)
		{
			if (restBreak.Enabled && !oldEnabled)
			{
				ResetWorkTime();
			}
		}

		private void ResetRestBreakParam()
		{
			// The dedicated parameters apply only when the logged-in PIN matches the one in
			// message 33 and specific alerts are enabled.
			if (driverService.loginService.Pin.Equals(restBreak33.driverPin) &&
			    restBreak.SpecificAlertEnabled)
			{
				rbpSetting = restBreak33;
			}
			else
			{
				rbpSetting = restBreak32;
			}
		}

		private RestBreakKind GetRestBreakKind(bool Reset)
		{
			// The previous selection is captured before choosing again, so the two can be
			// compared.
			RestBreakParamSettingMessage old = RbpSetting;
			ResetRestBreakParam();
			if (driverService.ServiceLevel < 3)
			{
				return RestBreakKind.Disabled;
			}

			if (old == null && RbpSetting != null && Reset)
			{
				ResetWorkTime();
				return RestBreakKind.Enabled;
			}

			return RestBreakKind.SettingChanged;
		}

		public void CheckRestBreakParam()
		{
			if (RbpSetting == null)
			{
				ResetRestBreakParam();
			}
		}

		internal void ResetWorkTime()
		{
			restBreakMonitor.Reset();
			restTime.Reset();
			workTime.Reset();
		}

		/// <summary>
		/// Break parameters exist only from service level 3; IsWorkTimeAvailable and
		/// MinDurationOfBreak read through this property.
		/// </summary>
		public RestBreakParamSettingMessage RestBreakParam
		{
			get
			{
				if (driverService.ServiceLevel >= 3)
				{
					return RbpSetting;
				}
				return null;
			}
		}

		public bool Enabled
		{
			get { return restBreak.Enabled; }
		}

		public bool IsWorkTimeAvailable
		{
			get { return RestBreakParam != null; }
		}

		public bool WorkingState
		{
			set
			{
				if (WorkState == value)
				{
					return;
				}
				// Logon and daily times follow every change, but work and rest swap only when
				// break parameters are available. The stored state is written last, so the early
				// return compares against the previous value.
				if (value)
				{
					logonTime.BeginActive();
					todayTime.BeginActive();
					if (IsWorkTimeAvailable)
					{
						restTime.EndActive();
						workTime.BeginActive();
					}
				}
				else
				{
					logonTime.EndActive();
					todayTime.EndActive();
					if (IsWorkTimeAvailable)
					{
						restTime.BeginActive();
						workTime.EndActive();
					}
				}
				driverService.statusService.WorkState = value;
			}
		}

		public int RemainWorkTime()
		{
			// A remainder is computed only at exactly level 3; a maximum of 16200 s with 15000 s
			// worked returns 1200, and overtime is clamped to 0.
			if (driverService.ServiceLevel == 3)
			{
				int remainTime = AccumulativeTime.TotalSeconds(RbpSetting.maxDrivingTime) -
				                 (int)workTime.TotalDuration.TotalSeconds;
				return Math.Max(0, remainTime);
			}
			return 0;
		}

		public void SendDriverBreakAlert(BreakAlertReason reason)
		{
			Logger.Debug(TAG, reason.ToString(), "Send driver break alert message");
			// Sends an "X" message to the Qube in the form "I,<reason number>,b".
			SmdpBroker.ToQube("X").Format("I,{0},b", (int)reason).Send();
		}

		public void OnRestBreakAlert(RestBreakEvent breakAlert)
		{
			driverService.PopupService.Popup("Rest.Break.Alert", new IntState((int)breakAlert));
		}

		public void OnLogonStateChanged(bool state)
		{
			if (state)
			{
				// On login, a PIN change saves the daily time under the old PIN. It then restores
				// the new PIN's saved span into both daily and work time, or resets them when the
				// stored value is 0. A logout only updates the login time.
				string nowPin = driverService.loginService.Pin;
				RestBreakSettingChanged(3);
				if (!lastPin.Equals(nowPin))
				{
					todayTime.Save(lastPin);
					int ts = workTimeSettings.GetInt(todayTime.Name + nowPin + "TimeSpan", 0);
					if (ts == 0)
					{
						todayTime.Reset();
						ResetWorkTime();
					}
					else
					{
						todayTime.Span = TimeSpan.FromSeconds(ts);
						workTime.Span = TimeSpan.FromSeconds(ts);
						restBreakMonitor.Reset();
						restTime.Reset();
					}
				}
				lastPin = nowPin;
			}
			logonTime.SetLoginTime(state);
		}

		public TimeSpan MinBreakTime
		{
			get
			{
				if (RbpSetting != null)
				{
					return AccumulativeTime.FormMinutes(RbpSetting.minDurationOfBreak);
				}
				return TimeSpan.Zero;
			}
		}

		public bool HidingRestAlertWindow
		{
			get { return hidingRestAlertWindow; }
			set { hidingRestAlertWindow = value; }
		}

		AccumulativeTime IWorkTimeService.RestTime
		{
			get { return restTime; }
		}

		AccumulativeTime IWorkTimeService.WorkTime
		{
			get { return workTime; }
		}

		AccumulativeTime IWorkTimeService.TodayTime
		{
			get { return todayTime; }
		}

		AccumulativeTime IWorkTimeService.LogonTime
		{
			get { return logonTime; }
		}


		string IWorkTimeService.GetDisplayLoginTime(string fmt)
		{
			if (driverService.LoginState)
			{
				return logonTime.GetLoginTime(fmt);
			}
			return String.Empty;
		}

		public int MinDurationOfBreak
		{
			// Needs service level 3 or higher, since RestBreakParam is null below that level.
			get { return RestBreakParam.minDurationOfBreak; }
		}
	}
}
