/*
 * Shows the users who can be switched to as a grid, with an add-driver button in the second bar.
 * Tapping a user asks for that user's password. On success, if the service has no current driver,
 * that user becomes the driver and a home view opens. Otherwise a co-driver flow may offer to move
 * the current driver's latest driving entry from the last three hours to the co-driver, then sets
 * both duty statuses and switches drivers. The add button is enabled only while fewer than five
 * drivers are logged in and the vehicle is not moving; this is tracked by a handler on the
 * "eld.moving_state" BoolState that OnCreateView adds, OnStart re-adds and OnStop removes.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Evteza;
using Android.Runtime;
using Android.Widget;
using System.Collections.Generic;
using System.Linq;
using Cyritro.Presentation.ELDDriver;
using Cyritro.ELD.Presentation;
using Cyritro.Service.ELD;
using Cyritro.Views;
using Android.Content.Res;
using Cyritro.Service.ELD.Data;
using Evteza.Diagnostics;

namespace Cyritro.Presentation.ELD
{
	public class ELDChangeDriver : ELDFragment, AdapterView.IOnItemClickListener
	{
		/// <summary>
		/// Compared with LoggedInDriverCount using "&lt;", so with 4 drivers logged in the add
		/// button can be enabled, and with 5 it cannot.
		/// </summary>
		const int MAX_DRIVERS_ALLOWED = 5;
		/// <summary>
		/// Filled in OnCreateView and shared with the adapter, so a grid position in OnItemClick is
		/// an index into this list.
		/// </summary>
		List<ELDDriverUser> driverList = null;
		DriverListAdapter driverListAdapter;
		private int themeId = -1;

		View rootView = null;

		GridView driverListView = null;
		ImageView addDriverButton;

		BoolState EldMovingState = null;

		private bool DEBUG = true;

		public ELDChangeDriver () : this(430, "ELDChangeDriver")
		{
		}

		public ELDChangeDriver (int viewId, string viewName)
			: base (viewId, viewName)
		{
			IsTopLevel = false;
		}

		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);

		}
			
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) 
		{
			// This handler is removed in OnStop and added back in OnStart, which removes it first
			// so it does not stack up.
			EldMovingState = StateService.This.Find<BoolState>("eld.moving_state");

			EldMovingState.StateChanged += VehicleMoveStateChanged;

			rootView = base.OnCreateView (inflater, container, savedInstanceState);

			rootLayout = rootView.FindViewById<LinearLayout>(Resource.Id.BaseView);
			if (rootLayout == null)
				rootLayout = rootView.FindViewById<LinearLayout>(Resource.Id.BaseView);

			rootLayout.AddView (inflater.Inflate(Resource.Layout.BaseButtonLayout, container, false));

			// With no current driver, the list also includes non-ELD users and the title asks to
			// add a user; otherwise only co-driver users are listed.
			if ((eldService as ELDService).GetDriver () == null) {
				Activity.Title = GetString(Resource.String.eld_title_main_add_user);
				driverList = (eldService as ELDService).GetAllCoDriverUsersWithNonEld ();
			} else {
				Activity.Title = GetString (Resource.String.eld_title_change_driver);
				driverList = eldService.GetAllCoDriverUsers ();
			}


			driverListView = rootLayout.FindViewById<GridView> (Resource.Id.BaseButtonList);

			driverListAdapter = new DriverListAdapter (Activity, Resource.Layout.eld_item_driver_grid, driverList, themeId);
			driverListView.Adapter = driverListAdapter;
			driverListView.OnItemClickListener = this;

			// Must run before the next line because it assigns addDriverButton; in the other order
			// the Click subscription would have no button.
			SetSecondBarViews ();

			addDriverButton.Click += OnAddDriverButtonClick;
			// Example: 3 logged in and not moving gives enabled; 3 logged in while moving, or 5
			// logged in, gives disabled.
			addDriverButton.Enabled = eldService.LoggedInDriverCount < MAX_DRIVERS_ALLOWED && !EldMovingState.Value;

			var orientation = Resources.Configuration.Orientation;

			// Landscape shows 4 columns; any other orientation shows 2.
			driverListView.NumColumns = orientation == Android.Content.Res.Orientation.Landscape ? 4 : 2;

			this.ELDPlugin.UpdateImageViewStyle (addDriverButton);

			return rootView;
		}
			
		private void SetSecondBarViews()
		{
			addDriverButton = secondBarLayout.FindViewById<ImageView> (Resource.Id.manifestButton);
			addDriverButton.SetImageResource (getResourceIdFromTheme (Resource.Attribute.imgh_adddriver));
			addDriverButton.Visibility = ViewStates.Visible;
		}

		public override void OnCreateOptionsMenu (IMenu menu, MenuInflater inflater)
		{
			base.OnCreateOptionsMenu (menu, inflater);
		}

		void OnAddDriverButtonClick(object sender, EventArgs e)
		{
			// With no current driver and AtLeastOneDriverRemains false, the app navigates to view
			// 401 instead of the co-driver login.
			if ((eldService as ELDService).GetDriver() == null && !eldService.AtLeastOneDriverRemains)
			{
				NavigationService.ShowView (401, null);
			}
			else
				ELDPlugin.ShowCoDriverLogin();
		}

		public void OnItemClick(AdapterView parent, View view, int position, long id)
		{
			var driver = driverList [position];
			ELDPlugin.ShowVerifyPasswordView (driver, () => {
				driver.LastActivity = Clock.UtcNow;

				// True when the service has no current driver, in which case the tapped user is
				// made the driver directly.
				var hadLoggedInDriverBefore = eldService.GetDriver () == null;

				if (hadLoggedInDriverBefore)
				{
					// Setting DriverID makes this user current, and IsELDDriver picks which home
					// view opens.
					eldService.DriverID = driver.DriverID;
					driver.LastActivity = Clock.UtcNow;
					if (driver.IsELDDriver)
						ELDPlugin.ShowEldDriverHome ();
					else
						ELDPlugin.ShowHome ();
				}
				else
				{
					processSuccesfulCoDriverVerification(driver);
				}

			}, () => { // canceled password verification
                // do nothing
			},
			view.Context.GetString (Resource.String.enter_your_password), true);
			return;
		}

		/// <summary>
		/// Processes the succesful co driver verification.
		/// </summary>
		/// <param name="coDriver">Co driver.</param>
		private void processSuccesfulCoDriverVerification(ELDDriverUser coDriver)
		{
			var currentDriver = eldService.GetDriver ();

			// All three must hold: the flag is set, the co-driver's StatusTime is earlier than the
			// current driver's, and the current driver is Driving. The flag is cleared before the
			// prompt so it is offered once per setting. Declining goes straight to the co-driver's
			// panel.
			if (ELDPlugin.VehicleStoppedWithinLastFiveMinutesAndCoDriverExists &&
				coDriver.StatusTime < currentDriver.StatusTime &&
				currentDriver.Status == StatusCode.Driving)
			{
				ELDPlugin.VehicleStoppedWithinLastFiveMinutesAndCoDriverExists = false;
				ELDPlugin.ShowReassignCurrentDriveTimeView(coDriver, () => {
					processReassignCurrentDriveTime(coDriver);
				}, () => {
					ELDPlugin.ShowDriverPanel(coDriver.DriverID);
				});
			}
			else
				ELDPlugin.ShowDriverPanel(coDriver.DriverID);
		}

		private void processReassignCurrentDriveTime(ELDDriverUser coDriver)
		{
			// A second confirmation view; nothing changes unless it is confirmed. On confirm, the
			// entry is moved first, and the reassignment message is sent only when an entry was
			// found. Then both statuses are set, and the switch and home views are shown.
			ELDPlugin.ShowReassignCurrentDriveTimeView((eldService as ELDService).GetDriver (), coDriver, () => {
				// Reassign last drive log entry from current to co driver
				var last = ReassignLastDriveLogEntry ((eldService as ELDService).GetDriver (), coDriver);
				if (last != null)
					(eldService as ELDService).SendDriveTimeReassignmentMessage ((eldService as ELDService).GetDriver ().DriverID, coDriver.DriverID, last);

				// The current driver's new status is read only after ReassignLastDriveLogEntry has
				// saved the moved entry under the co-driver's ID.
				ELDPlugin.AssignStatus ((eldService as ELDService).GetDriver ().DriverID, getLastStatusFromLog ((eldService as ELDService).GetDriver ()));
				ELDPlugin.AssignStatus (coDriver.DriverID, StatusCode.Driving);

				ELDPlugin.ShowSwitchDrivers (coDriver.DriverID);
				ELDPlugin.ShowEldDriverHome ();
			});
		}

		/// <summary>
		/// Gets the last duty status of the driver from the log of the last day.
		/// </summary>
		/// <returns>The last status.</returns>
		/// <param name="coDriver">Driver.</param>
		private StatusCode getLastStatusFromLog(ELDDriverUser coDriver)
		{
			if (DEBUG)
				Logger.Debug ("ELDChangeDriver", "getLastStatusFromLog() " + coDriver.DriverInfo.LogSummary.LastCalculatedDutyStatus);

			// Default when no log items fall in the last 24 hours (one day back from now);
			// otherwise the final element of the returned list supplies the status.
			StatusCode lastStatus = StatusCode.OnDuty;
			var driverLog = ServiceContainer.GetService<DriverLogsTable>();

			List<ELDDriverLogItem> driverLogItemList = driverLog.GetDriverLogsByStatusTimeRangeForCalculation (coDriver.DriverID, Clock.UtcNow.AddDays (-1), Clock.UtcNow);
			if (DEBUG)
				Logger.Debug ("ELDChangeDriver", "driverLogItemList.Count: " + driverLogItemList.Count);

			if (driverLogItemList.Count > 0)
			{
				var lastItem = driverLogItemList [driverLogItemList.Count - 1];
				lastStatus = lastItem.Status;
			}

			if (DEBUG)
				Logger.Debug ("ELDChangeDriver", "driverLogItemList result: " + lastStatus);

			return lastStatus;
		}

		/// <summary>
		/// Reassigns the last drive log entry of the last 3 hours to the co driver.
		/// </summary>
		/// <returns>The last drive log entry.</returns>
		/// <param name="coDriver">Co driver.</param>
		private ELDDriverLogItem ReassignLastDriveLogEntry(ELDDriverUser eldDriverUser, ELDDriverUser coDriver) {
			if (DEBUG)
				Logger.Debug ("ELDChangeDriver", "ReassignLastDriveLogEntry() ");

			ELDDriverLogItem last = null;
			var driverLog = ServiceContainer.GetService<DriverLogsTable>();

			// The window runs from three hours ago to now; at 14:00 UTC it covers 11:00 to 14:00
			// UTC.
			DateTime theTime = Clock.UtcNow.AddHours (-3);
			DateTime endOfTime = Clock.UtcNow;

			List<ELDDriverLogItem> driverDrivingLog = driverLog.GetDriverLogsByStatusAndTimeRange (eldDriverUser.DriverID, theTime, endOfTime, StatusCode.Driving);
			if (DEBUG)
				Logger.Debug ("ELDChangeDriver", "DriverID: " + eldDriverUser.DriverID + ", FROM: " + theTime.ToLocalTime ().ToString ("HH:mm") +
				", TO: " + endOfTime.ToLocalTime ().ToString ("HH:mm"));

			if (DEBUG)
				Logger.Debug ("ELDChangeDriver", "lastFewHoursDrivingLog.Count: " + driverDrivingLog.Count);

			if (driverDrivingLog != null && driverDrivingLog.Count > 0)
			{
				// Takes the final element of the returned list and swaps roles on it: DriverID
				// becomes the co-driver and CoDriverID the original driver. After saving, both log
				// summaries are flagged and recalculated. Returns null when no driving entry was
				// found.
				last = driverDrivingLog [driverDrivingLog.Count - 1];
				if (DEBUG)
					Logger.Debug("ELDChangeDriver", "lastDriveTime: " + TimeZoneInfo.ConvertTimeFromUtc(last.StatusTime, TimeZoneInfo.Local).ToString("HH:mm"));

				// re-assign last entry
				last.DriverID = coDriver.DriverID;
				last.CoDriverID = eldDriverUser.DriverID;
				driverLog.Save(last, true);

				eldDriverUser.DriverInfo.LogSummary.RequiresRecalculate = true;
				eldDriverUser.DriverInfo.LogSummary.EvaluateCalculate(false);

				coDriver.DriverInfo.LogSummary.RequiresRecalculate = true;
				coDriver.DriverInfo.LogSummary.EvaluateCalculate(false);
			}

			return last;
		}

		public override void OnDestroy() 
		{
			base.OnDestroy();
		}

		void VehicleMoveStateChanged(bool isMoving)
		{
			try
			{
				// The handler updates views, so the work is posted to the UI thread. Exceptions
				// thrown while posting are logged, not rethrown.
				UIThreadRunnable.RunOnUiThread(() =>	{
					addDriverButton.Enabled = eldService.LoggedInDriverCount < MAX_DRIVERS_ALLOWED && !isMoving;
					this.ELDPlugin.UpdateImageViewStyle (addDriverButton);
				});
			}
			catch (Exception x)
			{
				Logger.Error(this, x);
			}
		}

		public override void OnStart()
		{
			base.OnStart();

			if (EldMovingState != null)
			{
				EldMovingState.StateChanged -= VehicleMoveStateChanged;
				EldMovingState.StateChanged += VehicleMoveStateChanged;
				// Applying the current value right away brings the button up to date with changes
				// missed while the handler was removed.
				VehicleMoveStateChanged(EldMovingState.Value);
			}
		}

		public override void OnStop()
		{
			base.OnStop();

			// Removed so the button is not updated while the fragment is stopped.
			if (EldMovingState != null)
				EldMovingState.StateChanged -= VehicleMoveStateChanged;
			
		}
	}
}
