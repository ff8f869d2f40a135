/*
 * A fragment that shows the driver's log summary as a key/value list. It picks the driver from the
 * "parDriverLogDriverID" argument or the ELD service and adds its content layout to the base root
 * layout. It also shows the gain-time button in the second bar. On each resume it rebuilds one row
 * per LogsSummaryKey value and rebinds the rows to the adapter, keeping the scroll position. Each
 * row's value comes from three passes, over driver fields, log-summary fields and vehicle fields,
 * and falls back to "N/A".
 */
using System;
using System.Collections.Generic;
using Android.Views;
using Android.OS;
using Android.Widget;
using Cyritro.Presentation.ELDDriver;
using static Cyritro.Presentation.ELDDriver.ELDLogsConstants;
using static Cyritro.Misc.ELDHelper;
using Evteza;
using Evteza.Diagnostics;
using Cyritro.Service.ELD;
using static Cyritro.Service.JDS.Maths;

namespace Cyritro.Presentation.ELD
{
    class ELDLogsSummaryFragment : ELDFragment
    {
        private const string TAG = "ELDLogsSummaryFragment";
  
        /// <summary>
        /// Replaced as a whole by setListData on each resume; populateReport then hands it to the
        /// adapter.
        /// </summary>
        List<ReportEntry> entrylist = new List<ReportEntry>();
        ReportAdapter reportAdapter = null;
        protected ListView listView;
        const long DEFAULT_CHECKTIME = 2000;

        private View rootView;

        protected ImageView gainTimeButton;
        /// <summary>
        /// Compared against the sender's Id in onButtonClick.
        /// </summary>
        const int gainTimebtn = Resource.Id.button2;
        protected string driverId;

        public ELDLogsSummaryFragment(int viewID, string name) : base(viewID, name)
        {
            IsTopLevel = false;
        }

        public ELDLogsSummaryFragment() : this(422, "ELDLogsSummaryFragment")
        {
        }


        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Lets this fragment add items to the options menu.
            this.HasOptionsMenu = true;

            SetTitle(GetString(Resource.String.logSummary));
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            //Get driver ID
            var data = this.Arguments;

            // A bundled driver id selects another driver's summary. Without the key, or if the
            // stored value is null, the service's current driver is used.
            if (data != null && data.ContainsKey("parDriverLogDriverID"))
            {
                driverId = data.GetString("parDriverLogDriverID", eldService.DriverID);
            }
            else
                driverId = eldService.DriverID;

            rootView = base.OnCreateView(inflater, container, savedInstanceState);
            // The base view may already have set rootLayout; it is looked up only when still null.
            if (rootLayout == null)
            {
                rootLayout = rootView.FindViewById<LinearLayout>(Resource.Id.ELDSubVistaRootLayout);
            }

            // The content is inflated with attachToRoot false and then added to rootLayout
            // explicitly.
            rootLayout.AddView(inflater.Inflate(Resource.Layout.eld_logs_summary_content, container, false));
            SetSecondBarViews();

            listView = rootView.FindViewById<ListView>(Resource.Id.eldLogsSummaryList);

            return rootView;
        }

        private void SetSecondBarViews()
        {
            // secondBarLayout comes from the base fragment; its button2 is reused as the gain-time
            // button.
            gainTimeButton = secondBarLayout.FindViewById<ImageView>(Resource.Id.button2);
            gainTimeButton.SetImageResource(getResourceIdFromTheme(Resource.Attribute.gain_time));
            gainTimeButton.Visibility = ViewStates.Visible;
        }

        void onButtonClick(object sender, EventArgs e)
        {
            var button = sender as ImageView;
            var id = button.Id;

            // Only the gain-time button reacts; any other ImageView is ignored.
            if (id != gainTimebtn) return;

            ELDPlugin.ShowAlertMessage("Gain Time");
        }

        public override void OnResume()
        {
            Logger.Debug(TAG, "OnResume(): ");
            base.OnResume(); // base class reg.receiver here

            // The rows must be rebuilt first, because populateReport binds whatever entrylist
            // holds at that moment.
            setListData(false);
            populateReport();
        }

        public override void OnPause()
        {
            Logger.Debug(TAG, "OnPause(): ");
            base.OnPause();
        }

        void setListData(bool isReset)
        {
            var list = new List<ReportEntry>();

            //Get Driver Details
            var eldService = ServiceContainer.GetService<IELDService>();
            // This local service shadows the base field and is cast to ELDService to reach
            // GetDriver(id) and CurrentVehicle.
            var driver = (eldService as ELDService).GetDriver(driverId);

            var vehicle = (eldService as ELDService).CurrentVehicle;

            // A fresh time evaluation is requested only for ELD drivers; the rows below are still
            // built from the DriverInfo present now.
            if (driver != null && driver.IsELDDriver)
            {
                //Request for DriverInfo with updated log summary for verification while viewing the screen
                eldService.EvaluateDriverTime(driverId);
            }

            // One row per enum value, in the enum's declaration order.
            foreach (LogsSummaryKey key in Enum.GetValues(typeof(LogsSummaryKey)))
            {
                var entry = new ReportEntry();
                entry.key = GetSummaryKeyString(key, this);
                entry.value = GetSummaryValue(key,driver,vehicle);
                list.Add(entry);
            }

            entrylist = list;

        }

        private string GetSummaryValue(LogsSummaryKey summaryKey, ELDDriverUser driver, ELDVehicleInfo vehicle)
        {
            ELDDriverLogSummary logSummary = null;
            // Any key that none of the passes below sets keeps "N/A". For example, DATE stays
            // "N/A" when the driver has no DriverInfo.
            var resultVal = "N/A";

            //Set as local time zone, not to display blank
            TimeZoneInfo timeZoneInfo = TimeZoneInfo.Local;

            // The driver's own time zone is used only when DriverInfo exists; otherwise the local
            // zone set above is used.
            if (driver != null && driver.DriverInfo != null)
            {
                logSummary = driver.DriverInfo.LogSummary;
                timeZoneInfo = eldService.GetDriverTimezoneInfo(driver);
            }

            //This is the list of the items that doesn't require log summary to be set
            //This prevent the listview to show up with blank data
            if (driver != null)
            {
                // These two keys need only the driver, so they show even when there is no log
                // summary.
                switch (summaryKey)
                {
                    case LogsSummaryKey.DRIVER_ID:
                        resultVal = driver.DriverID;
                        break;

                    case LogsSummaryKey.CURRENT_STATUS:
                        resultVal = Cyritro.Misc.ELDHelper.GetStatusString(driver.Status, null);
                        break;
                }
            }

            //Skip the log summary rows if we don't have log summary set.  Leaving this after so that Driver info from above is set with
            //log summary.
            if (logSummary != null)
            switch (summaryKey)
            {
                // Converted into the driver's time zone before formatting, so the date matches the
                // driver's day rather than UTC.
                case LogsSummaryKey.DATE:
                    resultVal = Cyritro.Service.ELD.DateTimeHelper.GetLocalTime(logSummary.LogsSummaryDate, timeZoneInfo).ToString("MM/dd/yyyy");
                    break;

                case LogsSummaryKey.START_DATE_AND_TIME:
                    resultVal = Cyritro.Service.ELD.DateTimeHelper.GetLocalTime(logSummary.ShiftStartDateTimeUTC, timeZoneInfo).ToString("MM/dd/yyyy - HH:mm");
                    break;

                case LogsSummaryKey.CURRENT_STATUS_TIME:
                    // Formatted by hand so times over 24 hours are kept, e.g. 1500 minutes shows as 25:00.
                    var statusTime = TimeSpan.FromMinutes(logSummary.getCurrentStatusTimeMinutes());
                    resultVal = $"{(int)statusTime.TotalHours:00}:{statusTime.Minutes:00}";
                    break;

                case LogsSummaryKey.TOTAL_MILES:
                    resultVal = logSummary.getShiftDistance().ToString();
                    break;

                case LogsSummaryKey.DRIVE_TIME:
                    // The hh format shows only the Hours component, so a span of a day or more
                    // drops the days: 26h30m shows as 02:30.
                    resultVal = logSummary.ShiftDrivingTime.ToString(@"hh\:mm");
                    break;

                case LogsSummaryKey.DUTY_STATUS_TIME:
                    resultVal = logSummary.ShiftWorkTime.ToString(@"hh\:mm");
                    break;

                case LogsSummaryKey.ON_DUTY_TIME:
                    // Uses the first entry of Logs, converting its minutes to hh:mm.
                    resultVal = TimeSpan.FromMinutes(logSummary.Logs[0].OnDutyTimeMinutes).ToString(@"hh\:mm");
                    break;

                case LogsSummaryKey.SEVEN_EIGHT_DAY_DUTY_TIME:
                    // The hours are not padded but the minutes are: 70h05m gives "70:05" and 5h03m
                    // gives "5:03".
                    resultVal = $"{(int)logSummary.CycleWorkTime.TotalHours}:{logSummary.CycleWorkTime.Minutes:00}";
                    break;

                case LogsSummaryKey.SLEEPER_BIRTH_TIME:
                    resultVal = TimeSpan.FromMinutes(logSummary.Logs[0].BreakTimeMinutes).ToString(@"hh\:mm");
                    break;
            }

            // Without a current vehicle, the carrier, manifest, shipper and commodity rows keep
            // "N/A".
            if (vehicle == null) return resultVal;

            switch (summaryKey)
            {
                case LogsSummaryKey.CARRIER:
                    resultVal = vehicle.CarrierName;
                    break;

                case LogsSummaryKey.MANIFEST:
                    resultVal = vehicle.Manifest;
                    break;

                case LogsSummaryKey.SHIPPER:
                    resultVal = vehicle.Shipper;
                    break;

                case LogsSummaryKey.COMMODITY:
                    resultVal = vehicle.Commodity;
                    break;
            }

            return resultVal;
        }

        private void populateReport()
        {
            // The scroll state is saved before rebinding and restored after NotifyDataSetChanged,
            // so the list doesn't jump to the top on resume.
            var listState = listView.OnSaveInstanceState();

            if (reportAdapter != null)
            {
                // The existing adapter is reused and only its entries are swapped.
                reportAdapter.EntryList = entrylist;
            }
            else
            {
                reportAdapter = new ReportAdapter(Activity, entrylist);
            }

            listView.Adapter = reportAdapter;

            reportAdapter.NotifyDataSetChanged();
            listView.OnRestoreInstanceState(listState);
        }

    }
}
