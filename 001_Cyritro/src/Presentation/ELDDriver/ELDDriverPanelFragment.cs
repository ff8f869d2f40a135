/*
 * Shows one ELD driver's hours-of-service dashboard: four time graphs, a second bar of icon
 * buttons and a pop-up menu list, for either the primary driver or a co-driver passed in the
 * arguments. OnCreateView picks the driver, builds the menu with initMenuList, wires the buttons
 * with SetSecondBarViews and creates the graphs. updateTimer_Elapsed then redraws every graph
 * through updateGraph and re-arms itself every 10 seconds until OnStop sets stopTestTimer. Changes
 * in motion state, downloaded logs and broadcasts all lead to SetButtonStates or Refresh, which
 * enable menu entries by their ids 21 to 29 and rebuild the list adapter and badge count.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Media;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Telephony;
using Android.Util;
using Android.Views;
using Android.Widget;
using Cyritro.MNav;
using Cyritro.Presentation.ELD;
using Cyritro.Service;
using Cyritro.Service.ELD;
using Cyritro.Views;
using Evteza;

namespace Cyritro.Presentation.ELDDriver
{
	/// <summary>
	/// The fragment is its own item click listener for menuListView, so OnItemClick forwards list
	/// taps to driverMenu.
	/// </summary>
	public class ELDDriverPanelFragment : ELDFragment, AdapterView.IOnItemClickListener
	{
		/// <summary>
		/// The driver shown by this panel. It is compared with eldService.DriverID everywhere to
		/// tell the primary driver from a co-driver.
		/// </summary>
		string driverId = string.Empty;
		View rootView;
		/// <summary>
		/// Stays -1 and is passed unchanged to every MainMenuAdapter built in Refresh.
		/// </summary>
		int mThemeId = -1;
		/// <summary>
		/// Set by OnStop and cleared by OnStart. The finally block of updateTimer_Elapsed reads it
		/// to decide whether to re-arm the timer.
		/// </summary>
		bool stopTestTimer = false;

		UITimer updateTimer;
		HalfRoundTimeGraph onDutyGraph, breakGraph, driveGraph;
		VerticalBarTimeGraph cycleTimeGraph;
		ImageView eld_btn_change_status, eld_btn_nav, eld_btn_logs, eld_btn_coDriver, eld_btn_ForceDownload;
		TextView driver_name, logs_count_red;
		ListView menuListView;
		ELDMenuList driverMenu;
		MainMenuAdapter menuItemAdapter;
		/// <summary>
		/// Subscribed in the constructor, before any view exists, so HandleLogDownloaded checks
		/// IsAdded before touching views.
		/// </summary>
		StringState logDownloadState;
		/// <summary>
		/// Looked up again on every OnResume, then subscribed there and unsubscribed in OnPause.
		/// </summary>
		BoolState EldMovingState;

		/// <summary>
		/// The default constructor uses view id 410 and the fragment's own name.
		/// </summary>
		public ELDDriverPanelFragment() : this(410, "ELDDriverPanelFragment") { }

		public ELDDriverPanelFragment(int viewId, string viewName) : base(viewId, viewName)
		{
			IsTopLevel = false;
			logDownloadState = Evteza.StateService.This.Find<StringState>("eld.logs.downloaded");
			logDownloadState.StateChanged += HandleLogDownloaded;
			// intentReceiver is declared by the base fragment. The receiver is disposed and
			// cleared in OnDetach.
			intentReceiver = new UpdateReceiver(this);
		}

		public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			try
			{
				// A "parCoDriverID" argument selects a co-driver. GetString falls back to the
				// primary id when the stored value is null, and a missing key also means the
				// primary driver.
				Bundle extras = Arguments;
				if (extras != null && extras.ContainsKey("parCoDriverID"))
				{
					driverId = extras.GetString("parCoDriverID", eldService.DriverID);
				}
				else
				{
					driverId = eldService.DriverID;
				}

				// May be null. The first branch below handles that by showing a toast but still
				// building the view.
				ELDDriverUser driver = eldService.GetDriver(driverId);

				// if there isn't any driver info available show the
				// please wait prompt.
				if (driver == null || driver.DriverInfo == null || driver.DriverInfo.LogSummary == null)
				{
					// Only a toast is shown here. The graphs are still created with zero values,
					// and the block that evaluates time and starts the timer later needs this same
					// data.
					PopupToast.MakeText(Activity, GetString(Resource.String.DialogTitleLoading), GetString(Resource.String.PleaseWaitDriverLoading), ToastLength.Short).Show();
				}
				else if (!driver.IsLoggedInAndAuthenticated || driver.IsLocked)
				{
					// Driver is not logged in or not authenticated.  This will happen when
					// a driver walks off the truck and logs off his co-driver.
					Finish();
					// Returning null after Finish leaves the fragment with no view to show.
					return null;
				}

				// The primary driver is the one whose id equals eldService.DriverID. This same test drives
				// titles, icons, menu visibility and enabling.
				bool isPrimaryDriver = driverId == eldService.DriverID;
				// The subtitle reads Driver or CoDriver, using the same primary test as below.
				string subtitle = isPrimaryDriver ? GetString(Resource.String.Driver) : GetString(Resource.String.CoDriver);
				SetTitle(subtitle);

				// The base view builds the root and the second bar. rootLayout and secondBarLayout
				// are base fields used below.
				this.rootView = base.OnCreateView(inflater, container, savedInstanceState);
				rootLayout = rootView.FindViewById<LinearLayout>(Resource.Id.root_layout);
				if (rootLayout == null)
					rootLayout = rootView.FindViewById<LinearLayout>(Resource.Id.root_layout);

				// When the user clicks on a non-menu area, hide the menu.
				rootLayout.Touch += RootLayout_Touch;

				// The content must be added here because it must be added after
				// the second bar has already been added.
				// This way the content is always below the second bar.
				rootLayout.AddView(inflater.Inflate(Resource.Layout.eld_driver_panel, container, false));

				// get reference to list item
				menuListView = this.rootLayout.FindViewById<ListView>(Resource.Id.menuListView);
				// Taps on menu rows reach OnItemClick, which maps them to driverMenu entries.
				menuListView.OnItemClickListener = this;
				// The menu must exist before OnResume runs, because SetButtonStates indexes
				// driverMenu by id.
				driverMenu = initMenuList(driverId);
				// This assigns driver_name, so it must run before the next line.
				SetSecondBarViews(isPrimaryDriver);

				// The null-conditional covers the loading branch, where driver can be null.
				driver_name.Text = driver?.Realname;

				// set colors for time graphs
				int defaultTrackColorResID = isNightMode ? Resource.Color.DarkRed : Resource.Color.LightGray;
				// These theme color ids are read again on every tick so updateGraph can restore
				// normal colors after a violation clears.
				int defaultKPIFontIDFrmTheme = getTextColorSecondaryIDFromTheme();
				int defaultValueFontIDFrmTheme = getTextColorPrimaryIDFromTheme();
				int defaultTimeGraphColor = isNightMode ? Resource.Color.green_light_pressed : Resource.Color.MidGrayStroke;

				float defaultKPIFont = Resources.GetDimension(Resource.Dimension.KPIFont);
				float defaultMeasurementFont = Resources.GetDimension(Resource.Dimension.MeasurementFont);
				float defaultValueFont = Resources.GetDimension(Resource.Dimension.ValueFont);
				// The graph stroke width, in pixels, shared by all four graphs.
				int graphWeight = Resources.GetDimensionPixelSize(Resource.Dimension.daylistactivity_graph);

				// All graphs start with a max and value of 0, so they stay empty until the first
				// updateTimer_Elapsed fills them.
				onDutyGraph = new HalfRoundTimeGraph(Activity)
				{
					KPILabel = this.GetString(Resource.String.OnDutyRemaining),
					MeasurementLabel = this.GetString(Resource.String.MinutesLabel),
					GraphColor = Resources.GetColor(Resource.Color.LightGreen),
					TrackColor = Resources.GetColor(defaultTimeGraphColor),
					KPIFontColor = Resources.GetColor(defaultKPIFontIDFrmTheme),
					ValueFontColor = Resources.GetColor(defaultValueFontIDFrmTheme),
					MaxvalueMinutes = 0,
					ValueMinutes = 0,
					AutoSizeLabelFonts = false,
					KPILabelFontSize = defaultKPIFont,
					MeasurementLabelFontSize = defaultMeasurementFont,
					ValueLabelFontSize = defaultValueFont,
					GraphWeight = graphWeight
				};

				// The rest-break graph. Its label and meaning change with the break state in
				// updateTimer_Elapsed.
				breakGraph = new HalfRoundTimeGraph(Activity)
				{
					KPILabel = this.GetString(Resource.String.RestBreak),
					MeasurementLabel = this.GetString(Resource.String.MinutesLabel),
					GraphColor = Resources.GetColor(Resource.Color.LightGreen),
					TrackColor = Resources.GetColor(defaultTimeGraphColor),
					KPIFontColor = Resources.GetColor(defaultKPIFontIDFrmTheme),
					ValueFontColor = Resources.GetColor(defaultValueFontIDFrmTheme),
					MaxvalueMinutes = 0,
					ValueMinutes = 0,
					AutoSizeLabelFonts = false,
					KPILabelFontSize = defaultKPIFont,
					MeasurementLabelFontSize = defaultMeasurementFont,
					ValueLabelFontSize = defaultValueFont,
					GraphWeight = graphWeight
				};

				driveGraph = new HalfRoundTimeGraph(Activity)
				{

					KPILabel = this.GetString(Resource.String.DriveRemaining),
					MeasurementLabel = this.GetString(Resource.String.MinutesLabel),
					GraphColor = Resources.GetColor(Resource.Color.LightGreen),
					TrackColor = Resources.GetColor(defaultTimeGraphColor),
					KPIFontColor = Resources.GetColor(defaultKPIFontIDFrmTheme),
					ValueFontColor = Resources.GetColor(defaultValueFontIDFrmTheme),
					MaxvalueMinutes = 0,
					ValueMinutes = 0,
					AutoSizeLabelFonts = false,
					KPILabelFontSize = defaultKPIFont,
					MeasurementLabelFontSize = defaultMeasurementFont,
					ValueLabelFontSize = defaultValueFont,
					GraphWeight = graphWeight
				};

				// The cycle graph is a vertical bar with an hours label, but its values are set in
				// minutes like the others.
				cycleTimeGraph = new VerticalBarTimeGraph(Activity)
				{
					KPILabel = this.GetString(Resource.String.CycleRemaining),
					MeasurementLabel = this.GetString(Resource.String.HoursLabel),
					GraphColor = Resources.GetColor(Resource.Color.LightGreen),
					TrackColor = Resources.GetColor(defaultTimeGraphColor),
					KPIFontColor = Resources.GetColor(defaultKPIFontIDFrmTheme),
					ValueFontColor = Resources.GetColor(defaultValueFontIDFrmTheme),
					MaxvalueMinutes = 0,
					ValueMinutes = 0,
					AutoSizeLabelFonts = false,
					KPILabelFontSize = defaultKPIFont,
					MeasurementLabelFontSize = defaultMeasurementFont,
					ValueLabelFontSize = defaultValueFont,
					GraphWeight = graphWeight
				};

				// Each graph is hosted in its own container from eld_driver_panel.
				this.rootLayout.FindViewById<LinearLayout>(Resource.Id.on_duty_graph).AddView(onDutyGraph);
				this.rootLayout.FindViewById<LinearLayout>(Resource.Id.driveGraph).AddView(driveGraph);
				this.rootLayout.FindViewById<LinearLayout>(Resource.Id.breakGraph).AddView(breakGraph);
				this.rootLayout.FindViewById<LinearLayout>(Resource.Id.cycle_time_graph).AddView(cycleTimeGraph);

				// updateTimer_Elapsed sets Mills to 10 seconds each time it re-arms, so later
				// ticks are 10 seconds apart.
				updateTimer = new UITimer(1, updateTimer_Elapsed);

				// even with driver valid we still have to wait for the log summary to finish
				// downloading.  updateGraphs will start the timer when everything is available.
				if (driver != null && driver.DriverInfo != null && driver.DriverInfo.LogSummary != null)
				{
					// Time for this driver is evaluated before the first tick reads the log
					// summary.
					eldService.EvaluateDriverTime(driverId);
					updateTimer.Start = true;
				}

				return this.rootView;
			}
			catch (Exception exc)
			{
				// Any failure while building the view finishes the fragment and returns no view.
				Evteza.Diagnostics.Logger.Warn(this, exc);
				Finish();
				return null;
			}
		}

		public override void OnResume()
		{
			try
			{
				base.OnResume();
				// State events only report changes, so SetButtonStates is applied once with the
				// current value right after subscribing.
				EldMovingState = Evteza.StateService.This.Find<BoolState>("eld.moving_state");
				EldMovingState.StateChanged += EldMovingState_StateChanged;
				SetButtonStates(EldMovingState.Value);
			}
			catch (Exception exc)
			{
				Evteza.Diagnostics.Logger.Error(this, exc);
			}
		}

		public override void OnPause()
		{
			try
			{
				base.OnPause();
				// Unsubscribing here pairs with the subscribe in OnResume, so each visible period
				// has one handler.
				EldMovingState.StateChanged -= EldMovingState_StateChanged;
			}
			catch (Exception exc)
			{
				Evteza.Diagnostics.Logger.Error(this, exc);
			}
		}

		private void RootLayout_Touch(object sender, View.TouchEventArgs e)
		{
			// Touching anywhere outside the list, including the second bar, hides the pop-up menu.
			menuListView.Visibility = Android.Views.ViewStates.Gone;
		}

		public override void OnDetach()
		{
			try
			{
				base.OnDetach();
				// When leaving a co-driver panel whose DriverInfo never arrived, that co-driver is
				// logged out.
				if (driverId != eldService.DriverID)
				{
					ELDDriverUser driver = eldService.GetDriver(driverId);
					if (driver != null && driver.DriverInfo == null)
					{
						eldService.ProcessLogout(driverId, "", true, true);
					}
				}

				if (intentReceiver != null)
				{
					// Disposed once and set to null, so a second detach skips it.
					intentReceiver.Dispose();
					intentReceiver = null;
				}
			}
			catch (Exception exc)
			{
				Evteza.Diagnostics.Logger.Error(this, exc);
			}
		}

		/// <summary>
		/// Builds the menu keyed by ids 21 to 29. Entries 25, 27 and 28 stay enabled for a
		/// co-driver even while moving, and the others are disabled in motion. For example, a
		/// co-driver in a moving truck gets Edit, Periods and Change Status enabled, while Cancel
		/// and Logout are disabled. SetButtonStates later recomputes these flags.
		/// </summary>
		private ELDMenuList initMenuList(string driverId)
		{
			ELDMenuList menu = new ELDMenuList();
			bool isPrimary = eldService.DriverID == driverId;

			// Manifest
			menu.AddItem(21, Resource.String.ShippingDocuments, Resource.Drawable.document, null).Enabled = !eldService.IsInMotion;
			// Trailer
			menu.AddItem(22, Resource.String.Vehicle, Resource.Drawable.trailer, null).Enabled = !eldService.IsInMotion;
			// Inspections
			menu.AddItem(23, Resource.String.DVIR, Resource.Drawable.inspection_226, null).Enabled = !eldService.IsInMotion;
			// Lock Out
			menu.AddItem(24, Resource.String.Cancel, Resource.Drawable.close, null).Enabled = !eldService.IsInMotion;
			// Logoff
			menu.AddItem(26, Resource.String.Logout, Resource.Drawable.logout, null).Enabled = !eldService.IsInMotion;
			// Edit
			menu.AddItem(25, Resource.String.Edit, Resource.Drawable.edit, null).Enabled = !eldService.IsInMotion || !isPrimary;
			// Transfer
			menu.AddItem(27, Resource.String.Periods, Resource.Drawable.manage_violations, null).Enabled = !eldService.IsInMotion || !isPrimary;
			// Change Status
			menu.AddItem(28, Resource.String.ChangeStatus, Resource.Drawable.change_status, null).Enabled = !eldService.IsInMotion || !isPrimary;

			// Both branches give entry 29 the same handler. They differ only in label, icon and
			// whether motion disables it.
			if (isPrimary)
			{
				// set the Co-Driver icon to driver because this is the primary driver.
				menu.AddItem(29, Resource.String.CoDriver, Resource.Drawable.driver, null);
				menu[29].Click += (a1, a2) => Eld_btn_coDriver_Click(null, null);
			}
			else
			{
				// Co-Driver icon is a generic person icon because this is not the primary driver.
				menu.AddItem(29, Resource.String.CoDrivers, Resource.Drawable.persongeneric, null).Enabled = !eldService.IsInMotion;
				menu[29].Click += (a1, a2) => Eld_btn_coDriver_Click(null, null);
			}

			// The lambdas capture the driverId parameter, so each menu keeps acting on the driver
			// it was built for.
			menu[25].Click += (a1, a2) => ELDPlugin.ShowDriverDetails(driverId);
			menu[27].Click += (a1, a2) => Eld_btn_logs_Click(null, null);
			menu[28].Click += (a1, a2) => ELDPlugin.ShowChangeStatus(driverId);
			menu[21].Click += (a1, a2) => ELDPlugin.ShowManifest();
			menu[22].Click += (a1, a2) => ELDPlugin.ShowTrailer();
			// Passing a boxed true as the sender makes Eld_btn_logs_Click open the logs in
			// transfer mode.
			menu[23].Click += (a1, a2) => Eld_btn_logs_Click(true, null);
			// The panel finishes before the lockout screen is shown.
			menu[24].Click += (a1, a2) =>
			{
				Finish();
				ELDPlugin.LockOutDriver();
			};
			// Assigned rather than added, so logoff_click is the only handler on entry 26. Its
			// signature takes an index and the item.
			menu[26].Click = logoff_click;

			// Manifest, vehicle and inspections appear only for the primary driver, and logout
			// only for a co-driver.
			menu[22].Visible = isPrimary;
			menu[21].Visible = isPrimary;
			menu[23].Visible = isPrimary;
			menu[26].Visible = !isPrimary;
			// only visible globally when EOB / Transfer is enabled
			menu[28].Visible = false;
			// Entries 27, 28 and 29 start hidden. The panel only reaches these actions through the
			// second-bar buttons.
			menu[27].Visible = false;
			menu[29].Visible = false;

			return menu;
		}

		/// <summary>
		/// Sets Second bar day buttons.
		/// </summary>
		private void SetSecondBarViews(bool isPrimaryDriver)
		{
			// When the user clicks on a non-menu area, hide the menu.
			secondBarLayout.Touch += RootLayout_Touch;

			// change status button.
			eld_btn_change_status = secondBarLayout.FindViewById<ImageView>(Resource.Id.eld_btn_change_status);
			// The change-status button always opens the change-status screen for the shown driver.
			eld_btn_change_status.SetImageResource(Resource.Drawable.change_status);
			eld_btn_change_status.Visibility = ViewStates.Visible;
			eld_btn_change_status.Click += Eld_btn_change_status_Click;
			eld_btn_change_status.ContentDescription = GetString(Resource.String.ChangeStatus);

			// Navigation ICON
			eld_btn_nav = secondBarLayout.FindViewById<ImageView>(Resource.Id.eld_btn_nav);
			// The nav icon comes from a theme attribute, so it follows the current theme.
			eld_btn_nav.SetImageResource(getResourceIdFromTheme(Resource.Attribute.eld_nav_icon));
			eld_btn_nav.Visibility = ViewStates.Visible;
			eld_btn_nav.Click += Eld_btn_nav_Click;

			driver_name = secondBarLayout.FindViewById<TextView>(Resource.Id.driverName);
			driver_name.Visibility = ViewStates.Visible;
			// In night mode the driver name is drawn in light blue.
			if (isNightMode) driver_name.SetTextColor(Android.Graphics.Color.LightBlue);

			// Co-Driver
			eld_btn_coDriver = secondBarLayout.FindViewById<ImageView>(Resource.Id.eld_btn_coDriver);
			// The icon and description match menu entry 29 as built in initMenuList.
			if(isPrimaryDriver)
			{
				eld_btn_coDriver.SetImageResource(Resource.Drawable.driver);
				eld_btn_coDriver.ContentDescription = GetString(Resource.String.CoDriver);
			}
			else
			{
				eld_btn_coDriver.SetImageResource(Resource.Drawable.persongeneric);
				eld_btn_coDriver.ContentDescription = GetString(Resource.String.CoDrivers);
			}
			eld_btn_coDriver.Visibility = ViewStates.Visible;
			eld_btn_coDriver.Click += Eld_btn_coDriver_Click;

			// Log button
			ELDDriverUser driver = eldService.GetDriver(driverId);
			eld_btn_logs = secondBarLayout.FindViewById<ImageView>(Resource.Id.eld_btn_logs);
			eld_btn_logs.SetImageResource(Resource.Drawable.logs);
			// Hidden only for exempt drivers who are not non-CDL exempt. For example, with
			// IsExemptDriver true and IsDriverNonCDLExempt false the button is Gone.
			eld_btn_logs.Visibility = driver != null && driver.IsExemptDriver && !driver.IsDriverNonCDLExempt ? ViewStates.Gone : ViewStates.Visible;
			eld_btn_logs.Click += Eld_btn_logs_Click;
			eld_btn_logs.ContentDescription = GetString(Resource.String.Periods);
			// The red counter badge that Refresh shows or hides.
			logs_count_red = secondBarLayout.FindViewById<TextView>(Resource.Id.counts_log_edit_new);
			// Force Download Log Button
			eld_btn_ForceDownload = secondBarLayout.FindViewById<ImageView>(Resource.Id.eld_btn_forceDownload);
			eld_btn_ForceDownload.SetImageResource(Resource.Drawable.refresh);
			// SetButtonStates re-applies this visibility on each call.
			eld_btn_ForceDownload.Visibility = driver != null && driver.AllowForceDownloadLogs ? ViewStates.Visible : ViewStates.Gone;
			eld_btn_ForceDownload.Click += Eld_btn_ForceDownload_Click;
		}

		/// <summary>
		/// Asks the concrete ELDService to download the shown driver's logs, with the force flag
		/// set.
		/// </summary>
		private void Eld_btn_ForceDownload_Click(object sender, EventArgs e)
		{
			(eldService as Cyritro.Service.ELD.ELDService).RequestEldDriverLog(driverId, true);
		}

		private void Eld_btn_coDriver_Click(object sender, EventArgs e)
		{
			menuListView.Visibility = Android.Views.ViewStates.Gone;
			// From the primary panel, or when there is no primary id, this opens the co-driver
			// list. From a co-driver panel it offers switching drivers.
			if (eldService.DriverID == driverId || string.IsNullOrEmpty(eldService.DriverID))
				ELDPlugin.ShowCoDriverList();
			else
			{
				// If co-driver is currentl on duty then they want to make them the
				// current driver otherwise they want to go back to the primary driver.
				if (eldService.GetDriver().Status == StatusCode.OnDuty)
					ELDPlugin.CoDriverStillOnDuty = eldService.DriverID;
				ELDPlugin.ShowSwitchDrivers(driverId);
			}

		}

		/// <summary>
		/// The sender is compared with a boxed true. Menu entry 23 passes true and gets transfer
		/// mode, while a button click passes the ImageView and gets the normal log view.
		/// </summary>
		private void Eld_btn_logs_Click(object sender, EventArgs e)
		{
			bool transfer = true;
			bool transferEnabled = eldService.IsTransferLogsEnabled;

			if (sender.Equals(transfer))
			{  // Show log transfer logic
				ELDPlugin.ShowDriverLogs(driverId, transfer);
			}
			else
			{
				ELDPlugin.ShowDriverLogs(driverId, false);
			}
		}

		private void Eld_btn_nav_Click(object sender, EventArgs e)
		{
			// The nav button toggles the pop-up menu.
			if (menuListView.Visibility == Android.Views.ViewStates.Visible)
				menuListView.Visibility = Android.Views.ViewStates.Gone;
			else
				menuListView.Visibility = Android.Views.ViewStates.Visible;
		}

		private void Eld_btn_change_status_Click(object sender, EventArgs e)
		{
			menuListView.Visibility = Android.Views.ViewStates.Gone;
			ELDPlugin.ShowChangeStatus(driverId);
		}

		private void EldMovingState_StateChanged(bool isMoving)
		{
			try
			{
				// SetButtonStates touches views, so it runs through RunOnUiThread.
				UIThreadRunnable.RunOnUiThread(() => SetButtonStates(isMoving));
			}
			catch (Exception exc)
			{
				Evteza.Diagnostics.Logger.Error(this, exc);
			}
		}

		/// <summary>
		/// Runs only for events about this panel's driver and only while attached to an activity.
		/// It is subscribed in OnStart and removed in OnStop.
		/// </summary>
		void plugin_DriverTimeCalculated(string drvrId, bool hasDataChanged)
		{
			if (this.Activity != null && drvrId.Equals(this.driverId))
				updateTimer_Elapsed();
		}

		/// <summary>
		/// Updates each clock based on its position status
		/// Red = Overage
		/// Yello = Grace Period / At-Risk (5 min)
		/// Green = Normal
		/// </summary>
		private void updateTimer_Elapsed()
		{
			// Stopping first and re-arming in finally makes each tick one-shot. The next tick
			// starts 10 seconds after this one ends, even if an exception escapes.
			updateTimer.Start = false;
			try
			{
				// set colors for time graphs

				int defaultKPIFontIDFrmTheme = getTextColorSecondaryIDFromTheme();
				int defaultValueFontIDFrmTheme = getTextColorPrimaryIDFromTheme();
				int defaultTimeGraphColor = isNightMode ? Resource.Color.green_light_pressed : Resource.Color.MidGrayStroke;
				ELDDriverUser driver = eldService.GetDriver(driverId);
				ELDDriverInfo driverInfo = driver.DriverInfo;
				ELDDriverLogSummary logSummary = driverInfo.LogSummary;

				// isOnDutyAvailable is true for CDL drivers, and for non-CDL exempt drivers only
				// when they are also asphalt exempt. It gates the at-risk and violation colors of
				// the duty, drive and cycle graphs. isAvailable is true only when neither
				// exemption applies, and gates the break violation.
				bool isOnDutyAvailable = (driver.IsDriverNonCDLExempt ? driver.IsDriverAsphaltExempt : true);
				bool isAvailable = (!driver.IsDriverNonCDLExempt && !driver.IsDriverAsphaltExempt);

				// The value passed is minutes used (max minus remaining), which updateGraph turns
				// back into remaining. For example, a 840-minute max with 120 remaining passes
				// 720, so the graph shows 120 of 840, and it turns yellow if 120 is below
				// AtRiskThresholdMinutes.
				updateGraph(
					onDutyGraph,
					logSummary.MaxDutyShiftTime.TotalMinutes,
					logSummary.MaxDutyShiftTime.TotalMinutes - logSummary.ShiftWorkMinutesRemaining,
					Resource.String.MinutesLabel,
					defaultKPIFontIDFrmTheme, defaultValueFontIDFrmTheme,
					isOnDutyAvailable && logSummary.ShiftWorkMinutesRemaining < logSummary.AtRiskThresholdMinutes,
					isOnDutyAvailable && logSummary.ShiftWorkMinutesRemaining <= 0, true);

				updateGraph(
					driveGraph,
					logSummary.MaxShiftDrivingTime.TotalMinutes,
					logSummary.MaxShiftDrivingTime.TotalMinutes - logSummary.ShiftDrivingMinutesRemaining,
					Resource.String.MinutesLabel,
					defaultKPIFontIDFrmTheme, defaultValueFontIDFrmTheme,
					isOnDutyAvailable && logSummary.ShiftDrivingMinutesRemaining < logSummary.AtRiskThresholdMinutes,
					isOnDutyAvailable && logSummary.ShiftDrivingMinutesRemaining <= 0, true);

				// This initial value is overwritten by the out parameter of every IsBreakDue call
				// below.
				DateTime currentUtcTime = Clock.UtcNow;

				// During a rest break, the max is the minimum break length. When the break is due,
				// used equals that length minus the time left. For example, 30 minimum with 10
				// left passes 20 and shows 10 of 30. When the break is not due, used equals the
				// full length and the graph shows 0 left. This graph never shows at-risk, and it
				// keeps remaining time rather than overdue time.
				if (driver.BreakTimer.IsInRestBreak())
				{
					updateGraph(
						breakGraph,
						driverInfo.MinRestBreakTimeMinutes,
						driver.BreakTimer.IsBreakDue ?
							driverInfo.MinRestBreakTimeMinutes - driver.BreakTimer.getRemainingRestBreakInMinutes().TotalMinutes :
							driverInfo.MinRestBreakTimeMinutes,
						Resource.String.MinutesLabel,
						defaultKPIFontIDFrmTheme, defaultValueFontIDFrmTheme,
						false,
						logSummary.IsBreakDue(out currentUtcTime, 0), false)
					;
				}
				else
				{
					// Outside a break, the graph shows the time left in the interval before a
					// break is due. It turns yellow when IsBreakDue reports due within the at-risk
					// threshold, and red when due now for a driver with no exemption.
					updateGraph(
						breakGraph,
						logSummary.MaxRestBreakIntervalMinutes,
						logSummary.MaxRestBreakIntervalMinutes - logSummary.RestBreakIntervalMinutesRemaining,
						Resource.String.AtRiskMinutesLabel,
						defaultKPIFontIDFrmTheme, defaultValueFontIDFrmTheme,
						logSummary.IsBreakDue(out currentUtcTime, logSummary.AtRiskThresholdMinutes),
						isAvailable && logSummary.IsBreakDue(out currentUtcTime, 0), false)
					;
				}

				// For a cycle-exempt driver, 0 used gives a full bar with the exempt label, and
				// the bar is never colored as a warning.
				if (logSummary.IsDriveCycleExempt)
				{
					updateGraph(
						cycleTimeGraph,
						driverInfo.MaxOnDutyWorkCycleTimeMinutes,
						0,
						Resource.String.CycleExemptLabel,
						defaultKPIFontIDFrmTheme, defaultValueFontIDFrmTheme,
						false, false, true);
				}
				else
				{
					updateGraph(
						cycleTimeGraph,
						driverInfo.MaxOnDutyWorkCycleTimeMinutes,
						driverInfo.MaxOnDutyWorkCycleTimeMinutes - logSummary.CycleWorkMinutesRemaining,
						Resource.String.HoursLabel,
						defaultKPIFontIDFrmTheme, defaultValueFontIDFrmTheme,
						isOnDutyAvailable && logSummary.CycleWorkMinutesRemaining < logSummary.AtRiskThresholdMinutes,
						isOnDutyAvailable && logSummary.CycleWorkMinutesRemaining <= 0, true);
				}
				// The menu and buttons are re-evaluated on every tick from the service's current
				// motion flag.
				SetButtonStates(eldService.IsInMotion);
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if (!stopTestTimer)
				{
					updateTimer.Mills = 10 * 1000; // 10 second update
					updateTimer.Start = true;
				}
			}
		}

		/// <summary>
		/// The caller passes minutes used, and the graph receives remaining minutes as max minus
		/// value. In a violation with ShowOverdueTime, the bar instead shows the overage: max 660
		/// with 700 used becomes max 700 and value 40, drawn in red with the over-allowable label.
		/// Without ShowOverdueTime, the remaining values are kept but drawn in red.
		/// </summary>
		void updateGraph(TimeGraphBase graph, double max, double value, int measurementLabelID, int kpiColorID, int valueColorID, bool IsAtRisk = false, bool IsInViolation = false, bool ShowOverdueTime = true)
		{
			// The same track color rule as in OnCreateView, so a recovered graph returns to its
			// original look.
			int defaultTimeGraphColor = isNightMode ? Resource.Color.green_light_pressed : Resource.Color.MidGrayStroke;
			graph.MaxvalueMinutes = (float)max;
			graph.ValueMinutes = (float)(max - value);
			if (!IsInViolation)
			{
				graph.MeasurementLabel = Resources.GetString(measurementLabelID);
				graph.TrackColor = Resources.GetColor(defaultTimeGraphColor);
				graph.KPIFontColor = Resources.GetColor(kpiColorID);
				graph.ValueFontColor = Resources.GetColor(valueColorID);
				// Outside a violation, an at-risk graph turns yellow and any other graph turns
				// green.
				if (!IsAtRisk)
					graph.GraphColor = Resources.GetColor(Resource.Color.LightGreen);
				else
					graph.GraphColor = Resources.GetColor(Resource.Color.yield);
			}
			else
			{
				if (ShowOverdueTime)
				{
					graph.MaxvalueMinutes = (float)value;
					graph.ValueMinutes = (float)(value - max);
				}
				graph.MeasurementLabel = Resources.GetString(Resource.String.OverAllowableLabel);
				graph.TrackColor = Resources.GetColor(defaultTimeGraphColor);
				graph.KPIFontColor = Resources.GetColor(Resource.Color.red);
				graph.ValueFontColor = Resources.GetColor(Resource.Color.red);
				graph.GraphColor = Resources.GetColor(Resource.Color.red);
			}
		}

		/// <summary>
		/// Sets the menu disabled or enabled depending on the current state of the IsInMotion property.
		/// </summary>
		private void SetButtonStates(bool isInMotion)
		{
			ELDDriverUser driver = eldService.GetDriver(driverId);

			// True when the shown driver is the primary driver, despite the name.
			bool isTransferDriver = eldService.DriverID == driverId;
			// Gates the ELD actions. If the driver is missing, not an ELD driver or not
			// authenticated, those actions stay disabled.
			bool enableMenu = (driver != null && driver.IsELDDriver && driver.IsAuthenticated);

			// Change status
			eld_btn_change_status.Enabled = enableMenu && (!isInMotion || !isTransferDriver);

			// Navigation
			eld_btn_nav.Enabled = enableMenu;

			// Reload the menu in case it is already visible.
			driverMenu.Refresh();

			// Co-driver panel: entry 29 and the co-driver button need the driver returned by
			// GetDriver() to be not Driving, the shown driver to be on duty, and the truck to be
			// stopped. If GetDriver() returns null, these flags keep their previous values.
			if (!isTransferDriver)
			{
				ELDDriverUser codriver = eldService.GetDriver();

				// Transfer
				if (codriver != null)
				{
					driverMenu[29].Enabled = enableMenu && codriver.Status != StatusCode.Driving &&
						driver.Status == StatusCode.OnDuty && !isInMotion;
					driverMenu[27].Enabled = enableMenu;
					eld_btn_coDriver.Enabled = enableMenu && codriver.Status != StatusCode.Driving &&
						driver.Status == StatusCode.OnDuty && !isInMotion;
					eld_btn_logs.Enabled = enableMenu;
				}
			}
			else
			{
				// Primary panel: Edit, Periods and the logs button are disabled while moving.
				driverMenu[25].Enabled = enableMenu && !isInMotion; // edit

				driverMenu[27].Enabled = enableMenu && !isInMotion; // periods
				// Here isTransferDriver is true, so this reduces to enableMenu and not moving.
				driverMenu[28].Enabled = enableMenu && (!isInMotion || !isTransferDriver); // ChangeStatus
				// On the primary panel the co-driver button is always enabled, so the co-driver
				// list stays reachable while moving.
				eld_btn_coDriver.Enabled = true;
				eld_btn_logs.Enabled = enableMenu && !isInMotion; // periods
			}

			// These five entries are disabled in motion for both roles, overriding the flags set
			// in initMenuList.
			driverMenu[24].Enabled = !isInMotion; // cancel
			driverMenu[26].Enabled = !isInMotion; // Logoff
			driverMenu[22].Enabled = !isInMotion; // trailer
			driverMenu[21].Enabled = !isInMotion; // manifest
			driverMenu[23].Enabled = !isInMotion; // inspection

			// Force Download
			eld_btn_ForceDownload.Visibility = driver.AllowForceDownloadLogs ? ViewStates.Visible : ViewStates.Gone;

			// Rebuilds the adapter so the new enabled flags appear in the list.
			Refresh();
		}

		/// <summary>
		/// Every call builds a fresh ELDBadgeCount and MainMenuAdapter and swaps the adapter into
		/// the list. On failure it logs under the fragment name and calls jd.ShowHome().
		/// </summary>
		private void Refresh()
		{
			try
			{
				driverMenu.Refresh();

				ELDBadgeCount badges = new ELDBadgeCount(driverId);
				menuItemAdapter = new MainMenuAdapter(this.Activity, Resource.Layout.MenuItem, driverMenu.Menu,
							mThemeId, badges, Resource.Layout.HeaderItem);
				menuListView.Adapter = menuItemAdapter;
				// The badge is the sum of the new counts on both sides. For example, 2 right and 1
				// left shows "3" in red, unless the driver is exempt, in which case the badge is
				// hidden.
				int count = badges.RightBadgeCount.NewCount + badges.LeftBadgeCount.NewCount;
				if (count > 0 && !eldService.GetDriver(driverId).IsExemptDriver)
				{
					logs_count_red.Visibility = ViewStates.Visible;
					logs_count_red.SetText(count.ToString(), TextView.BufferType.Normal);
				}
				else
					logs_count_red.Visibility = ViewStates.Gone;
				ELDPlugin.UpdateImageViewStyle(eld_btn_change_status);
				ELDPlugin.UpdateImageViewStyle(eld_btn_logs);
				ELDPlugin.UpdateImageViewStyle(eld_btn_coDriver);
				ELDPlugin.UpdateImageViewStyle(eld_btn_nav);

			}
			catch (Exception exc)
			{
				Evteza.Diagnostics.Logger.Error(base.Name, exc);
				jd.ShowHome();
			}
		}

		public override void OnStop()
		{
			// stopTestTimer is set before stopping the timer, so a tick already running does not
			// re-arm it in its finally block.
			ELDPlugin.DriverTimeCalculated -= plugin_DriverTimeCalculated;
			stopTestTimer = true;
			if (updateTimer != null)
				updateTimer.Start = false;
			base.OnStop();
		}

		public override void OnStart()
		{
			base.OnStart();
			ELDPlugin.DriverTimeCalculated += plugin_DriverTimeCalculated;
			// updateTimer is null until OnCreateView has built it, so there is nothing to start
			// before that.
			if (updateTimer != null)
			{
				stopTestTimer = false;
				updateTimer.Start = true;
			}
		}

		void HandleLogDownloaded(string obj)
		{
			// The state subscription outlives the view, so this returns without refreshing when
			// the fragment is not added.
			if (IsAdded == false)
			{
				return;
			}

			Refresh();
		}

		public override void UpdateLayout()
		{
			// Called from UpdateReceiver. Refresh has just created a new adapter, and this
			// notifies it.
			if (IsAdded)
			{
				Refresh();
				menuItemAdapter.NotifyDataSetChanged();
			}
		}

		public void OnItemClick(AdapterView parent, View view, int position, long id)
		{
			// The tapped row's MenuItem is passed to driverMenu, which runs the Click handler
			// registered in initMenuList.
			Cyritro.Views.MenuItem menuItem = (Cyritro.Views.MenuItem)menuItemAdapter.GetItem(position);
			driverMenu.Click(Activity, menuItem);
		}

		/// <summary>
		/// Log off button
		/// </summary>
		/// <param name="index">Index of the item.</param>
		/// <param name="item">The clicked item.</param>
		void logoff_click(int index, object item)
		{
			ELDDriverUser driver = eldService.GetDriver(driverId);
			// An exempt driver is set off duty if needed and logged out as a non-driver with no
			// dialogs. Any other driver goes through the sign-logs dialog first, which runs the
			// logoff dialog.
			if (driver.IsExemptDriver)
			{
				if (driver.Status != StatusCode.OffDuty)
					ELDPlugin.ChangeStatus(driver.DriverID, StatusCode.OffDuty, true, true, null);
				ELDPlugin.ProcessNonDriverLogout(driver, false);
			}
			else
			{
				// Define the Logoff code in a lambda
				Action logoffAction = () =>
				{
					ELDPlugin.ShowLogoffDialog(driverId, eldService.IsAutoOffDutyEnabled, () =>
					{
						// After logoff completes, the vehicle-stopped flag is cleared and the
						// panel closes.
						ELDPlugin.VehicleStoppedWithinLastFiveMinutesAndCoDriverExists = false;
						Finish();
					});
				};

				// check to see if we need to prompt for signature
				ELDPlugin.ShowSignLogsDialog(driverId, logoffAction, eldService.IsSignLogsPromptOnLogOutEnabed);
			}
		}

		/// <summary>
		/// Holds the fragment it was built for. Every broadcast it receives calls UpdateLayout,
		/// which does nothing unless the fragment is added.
		/// </summary>
		public class UpdateReceiver : BroadcastReceiver
		{
			ELDDriverPanelFragment view;

			public UpdateReceiver(ELDDriverPanelFragment view)
			{
				this.view = view;
			}

			public override void OnReceive(Context context, Intent intent)
			{
				view.UpdateLayout();
			}
		}
	}
}
