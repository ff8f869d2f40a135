/*
 * Logs the signed-in driver out after the vehicle has been stopped for a configured number of
 * minutes. The constructor subscribes to the eld.moving_state state: stopping starts a
 * System.Timers.Timer and moving stops it. When the timer expires and the vehicle is still
 * stopped, an on-duty driver is set to off duty, LastActivity is backdated and the service's
 * current driver is cleared. ForceInactivityTimerExpiration runs the same expiry path without
 * waiting.
 */
using System;
using Evteza;
using Evteza.Diagnostics;
using System.Timers;

namespace Cyritro.Service.ELD.ELDDriver
{
	public class ELDDriverInactivityTimer
	{
		#region Members

		/// <summary>
		/// Created on the first start that finds no running timer; null until then, so
		/// StopInactivityTimer checks for null.
		/// </summary>
		private Timer inactivityTimer = null;

		ELDService eldService;
		BoolState EldMovingState;

		// For testing purposes only.
		bool INACTIVITY_TIMER_DEBUG = false;

		#endregion--------------------------------------------------------------------------------------



		#region C-tors & Initialization Routines

		public ELDDriverInactivityTimer(ELDService service)
		{
			eldService = service;

			EldMovingState = StateService.This.Find<BoolState>("eld.moving_state");
			EldMovingState.StateChanged += VehicleMoveStateChanged;
		}

		#endregion--------------------------------------------------------------------------------------



		#region Method

		void VehicleMoveStateChanged(bool isMoving)
		{
			try
			{
				if (isMoving)
					StopInactivityTimer();
				else
					StartInactivityTimer();
			}
			catch (Exception ex)
			{
				Logger.Error(this, ex);
			}
		}

		public void StartInactivityTimer()
		{
			var eldUser = eldService.GetDriver();
			// The timer is armed only if the vehicle is stopped, a driver with a non-default
			// status is signed in and the timeout is positive; otherwise a running timer is left
			// untouched.
			if (!eldService.IsInMotion
			   && eldUser != null
			   && eldUser.Status != default(StatusCode)
				&& eldService.eldConfiguration.DriverInActivityTimeInMinutes > 0)
			{
				if (INACTIVITY_TIMER_DEBUG)
					Logger.Debug("Robin",
										"StartInactivityTimer. IsInMotion:"
										+ eldService.IsInMotion.ToString());

				// A running timer is stopped so that the countdown restarts from now. If there is
				// no running timer, a new Timer is created and the handler is attached.
				if (inactivityTimer != null && inactivityTimer.Enabled)
					inactivityTimer.Stop();
				else
				{
					inactivityTimer = new Timer();
					inactivityTimer.Elapsed += OnInactivityTimerExpiredEvent;
				}

				// Minutes become milliseconds; for example, 15 minutes gives 15 * 60 * 1000 =
				// 900000 ms.
				inactivityTimer.Interval = eldService.eldConfiguration.DriverInActivityTimeInMinutes * 60 * 1000;

				if (INACTIVITY_TIMER_DEBUG)
					inactivityTimer.Interval = 10000; // after 10 seconds

				inactivityTimer.Start();
			}
		}

		public void StopInactivityTimer()
		{
			if (INACTIVITY_TIMER_DEBUG)
				Logger.Debug("Robin",
									"StopInactivityTimer. IsInMotion:"
									+ eldService.IsInMotion.ToString());

			if (inactivityTimer != null && inactivityTimer.Enabled)
				inactivityTimer.Stop();
		}

		public void ForceInactivityTimerExpiration()
		{
			if (INACTIVITY_TIMER_DEBUG)
				Logger.Debug("Robin", "OnInactivityTimerExpiredEvent.");

			HandleInactivityTimerExpirations();
		}


		void OnInactivityTimerExpiredEvent(object source, ElapsedEventArgs e)
		{
			if (INACTIVITY_TIMER_DEBUG)
				Logger.Debug("Robin", "OnInactivityTimerExpiredEvent.");

			// The motion check is repeated because the vehicle may have started moving just as the
			// timer fired.
			if (!eldService.IsInMotion)
				HandleInactivityTimerExpirations();
		}

		void HandleInactivityTimerExpirations()
		{
			// Stopping first keeps an auto-resetting timer from firing again after logout.
			StopInactivityTimer();
			var eldUser = eldService.GetDriver();

			if (eldUser != null && eldUser.Status != default(StatusCode))
			{
				if (eldUser.Status == StatusCode.OnDuty)
					eldService.UpdateDutyStatus(eldUser.DriverID,
																	eldUser.Password,
																	StatusCode.OffDuty,
																	"",
																	true);

				var elapsedTime = eldUser.IsELDDriver
										? eldService.eldConfiguration.DriverInActivityTimeInMinutes
										: eldService.eldConfiguration.NonDriverInactivityTimeoutInMinutes;

				// A recent activity is pushed back to exactly one timeout before now. For example,
				// with 15 minutes and activity 5 minutes ago, LastActivity becomes now minus 15
				// minutes.
				if (eldUser.LastActivity.AddMinutes(elapsedTime) > Clock.UtcNow)
					eldUser.LastActivity = Clock.UtcNow.AddMinutes(-elapsedTime);

				eldService.DriverID = null;
				eldService.DriverState.Value = null;
				eldService.PopupService.Popup<BoolState>("ELD.Active.Driver.Update", null);
			}
		}

		#endregion--------------------------------------------------------------------------------------
	}
}
