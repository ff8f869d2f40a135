/*
 * Builds the header table of an ELD driver log for one day. refreshData collects driver,
 * co-driver, vehicle, log-flag, odometer and engine-hour values into key/value ReportEntry rows,
 * then binds them to an embedded ListView through a ReportAdapter. The view is created with the
 * ELD service, the logged-in driver id and an unauthorised flag. DriverLogObj and LogDate must be
 * set before refreshData runs, because it reads both without a null check on the log. After
 * binding, the list's height is set to the sum of its rows, so every row takes space in the parent
 * layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Cyritro.Service.ELD;
using Cyritro.Service.HoS;
using Cyritro.Theme;
using Cyritro.Presentation.ELDDriver;

namespace Cyritro.Presentation.ELDDriver
{
    public class ELDLogHeaderView : Android.Widget.LinearLayout
    {

        /// <summary>
        /// The setter sends no change notification. The header is rebuilt only when refreshData is
        /// called.
        /// </summary>
        public ELDDriverLog DriverLogObj
        {
            get { return _driverLogObj; }
            set
            {
                if (_driverLogObj != value)
                    _driverLogObj = value;
            }
        }

        public DateTime LogDate
        {
            get { return logDate; }
            set
            {
                if (logDate != value)
                    logDate = value;
            }
        }

        private DateTime logDate;
        private const string eld_manufacturer = "Example Fleet Systems";
        private ELDDriverUser _driver = null;
        /// <summary>
        /// Starts as the device zone and is replaced only for authorised drivers. An unauthorised
        /// header therefore keeps whichever zone was set last.
        /// </summary>
        private TimeZoneInfo timeZoneInfo = TimeZoneInfo.Local;
        Android.Widget.ListView listView;
        /// <summary>
        /// Created on the first refreshData call. Later calls reuse it and replace its entry list.
        /// </summary>
        private ReportAdapter reportAdapter;
        private IELDService eldService = null;
        string _loggedInDriverId = string.Empty;
        private ELDDriverLog _driverLogObj = null;
        private Android.Content.Context _context;
        ELDVehicleInfo _vehicle;
        bool _isUnauthorised;

        public ELDLogHeaderView(Android.Content.Context context, Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, IELDService eldService, bool isUnauthorised, string driverId) : base(context)
        {
            this.eldService = eldService;
            this._loggedInDriverId = driverId;
            // The vehicle is read once here, so later refreshes show this same vehicle. The as
            // cast gives null for any IELDService that is not an ELDService, and then this line
            // throws.
            _vehicle = (eldService as ELDService).CurrentVehicle;
            _isUnauthorised = isUnauthorised;
            _context = context;
            Android.Views.View rootView = inflater.Inflate(Resource.Layout.ELD_LogHeaderView, container, false);

            // Link Java file elements
            listView = rootView.FindViewById<Android.Widget.ListView>(Resource.Id.HeaderView_ListView);

            // The layout was inflated without attaching it to container, so it is added to this
            // LinearLayout here.
            AddView(rootView);
        }

        /// <summary>
        /// KilometresToMiles multiplies by this value to turn kilometres into miles. For example,
        /// 100 km gives 62.1371192, which the "n1" format shows as 62.1.
        /// </summary>
        private static readonly decimal MILES_TO_KILOMETRES = (decimal)0.621371192;

        static decimal KilometresToMiles(decimal kilometres)
        {
            return kilometres * MILES_TO_KILOMETRES;
        }

        /// <summary>
        /// Rebuilds every header row from the current log, driver and vehicle, then rebinds the
        /// list while keeping its saved state.
        /// </summary>
        internal void refreshData()
        {
            var driversNamesStr = "";
            var driversIDStr = "";

            // Unauthorised logs use the service's unauthorized driver and skip the time-zone
            // lookup. Otherwise the log's own driver id is used, and the logged-in id is the
            // fallback when the log has none.
            if (_isUnauthorised)
                _driver = eldService.UnauthorizedDriver;
            else
            {
                if (!string.IsNullOrEmpty(_driverLogObj.DriverID))
                    _driver = eldService.GetDriver(_driverLogObj.DriverID);
                else
                    _driver = eldService.GetDriver(_loggedInDriverId);

                timeZoneInfo = eldService.GetDriverTimezoneInfo(_driver);
            }

            // Unauthorised mode lists unauthorised logs. Otherwise the logs without the summary
            // signature are used.
            var logs = _isUnauthorised ? _driverLogObj.GetUnauthorisedLogs(false) : _driverLogObj.GetLogsWithoutSummarySignature(false);
            var count = 0;
            // A missing driver or DriverInfo leaves every co-driver in the list. Distinct lists
            // each co-driver once and leaves out the header driver.
            var coDrivers = logs.Where(l => !string.IsNullOrEmpty(l.CoDriverID) && (_driver == null || _driver.DriverInfo == null || _driver.DriverInfo.DriverID != l.CoDriverID)).Select(l => l.CoDriverID).Distinct().ToList();
            // Ids and names get a comma after every co-driver except the last, so co-drivers A and
            // B produce "A,B". A co-driver the service cannot find is skipped but still counts
            // toward the position.
            foreach (var coId in coDrivers)
            {
                var driver = eldService.GetDriver(coId);
                if (driver != null)
                {
                    driversIDStr += driver.DriverID + ((count < coDrivers.Count - 1) ? "," : "");
                    driversNamesStr += driver.Realname + ((count < coDrivers.Count - 1) ? "," : "");
                }
                count++;
            }
            string yesStr = this.Resources.GetString(Resource.String.Cyritro_ELD_YES);
            string NoStr = this.Resources.GetString(Resource.String.Cyritro_ELD_NO);
            // The VIN comes from the translator service at refresh time, not from the vehicle
            // stored in the constructor.
            var vin = Evteza.ServiceContainer.GetService<IHosEmsTranlatorService>().VIN;

            // The last log supplies the vehicle location row. With no logs, that row shows "-".
            var lastLog = logs.LastOrDefault();
            var theme = ThemeUtils.This;
            var defaultColour = Resources.GetColor(theme.IsNightMode ? Resource.Color.Cyritro_ELD_TableHeader_night : Resource.Color.Cyritro_ELD_TableHeader);
            List<ReportEntry> resultSource = new List<ReportEntry>();

            // Rows are added in display order. Any value that depends on a missing vehicle, driver
            // or DriverInfo falls back to "-".
            resultSource.Add(new ReportEntry { key = this.Resources.GetString(Resource.String.Cyritro_ELD_ELD_DeviceID), value = _vehicle != null ? _vehicle.ELDIdentifierId : "-" });
            resultSource.Add(new ReportEntry { key = this.Resources.GetString(Resource.String.Cyritro_ELD_Header_ELD_Provider), value = eld_manufacturer });
            // Times and dates are converted to timeZoneInfo. An unauthorised header therefore uses
            // the zone left from earlier, which at first is the device zone.
            resultSource.Add(new ReportEntry { key = this.Resources.GetString(Resource.String.Cyritro_ELD_Start_24_hours), value = _driverLogObj.FirstStatus24HourStartTime.GetLocalTime(timeZoneInfo).ToString("HH:mm") });
            resultSource.Add(new ReportEntry { key = this.Resources.GetString(Resource.String.Cyritro_ELD_Date), value = logDate.GetLocalTime(timeZoneInfo).ToString("dd MMM yyyy") });
            resultSource.Add(new ReportEntry { key = this.Resources.GetString(Resource.String.Cyritro_ELD_DOT_Number), value = _vehicle != null ? _vehicle.DOTNumber : "-" });
            resultSource.Add(new ReportEntry { key = this.Resources.GetString(Resource.String.Cyritro_ELD_Driver_Licence_number), value = _driver != null && _driver.DriverInfo != null ? _driver.DriverInfo.LicenseNumber : "-" });
            resultSource.Add(new ReportEntry { key = this.Resources.GetString(Resource.String.Cyritro_ELD_Driver_Licence_state), value = _driver != null && _driver.DriverInfo != null ? _driver.DriverInfo.LicenseState : "-" });
            resultSource.Add(new ReportEntry { key = this.Resources.GetString(Resource.String.Cyritro_ELD_Driver_TimeZone), value = _driver != null && _driver.DriverInfo != null ? GetTimeZoneAbbreviation(_driver.DriverInfo.TimeZone) : "-" });
            resultSource.Add(new ReportEntry { key = this.Resources.GetString(Resource.String.Cyritro_ELD_Driver_userID), value = _driver != null && _driver.DriverInfo != null ? _driver.DriverInfo.DriverID : "-" });
            resultSource.Add(new ReportEntry { key = this.Resources.GetString(Resource.String.Cyritro_ELD_Header_Driver), value = _isUnauthorised ? this.Resources.GetString(Resource.String.Cyritro_ELD_Unauthorised_driver) : (_driver != null ? _driver.Realname : "-") });
            resultSource.Add(new ReportEntry { key = this.Resources.GetString(Resource.String.Cyritro_ELD_Driver_other), value = driversIDStr != string.Empty ? driversIDStr : "-" });
            resultSource.Add(new ReportEntry { key = this.Resources.GetString(Resource.String.Cyritro_ELD_Header_Driver_other), value = driversNamesStr != string.Empty ? driversNamesStr : "-" });
            // Besides a driver and its DriverInfo, this row also needs a non-null DriverID before
            // it shows yes or no.
            resultSource.Add(new ReportEntry { key = this.Resources.GetString(Resource.String.Cyritro_ELD_Exempt_Driver), value = _driver != null && _driver.DriverInfo != null && _driver.DriverInfo.DriverID != null ? (_driver.DriverInfo.EldExemptDriverEnable ? yesStr : NoStr) : "-" });
            resultSource.Add(new ReportEntry { key = this.Resources.GetString(Resource.String.Cyritro_ELD_Driver_edit), value = _driverLogObj.DataDiagIndicators ? yesStr : NoStr });
            resultSource.Add(new ReportEntry { key = this.Resources.GetString(Resource.String.Cyritro_ELD_Malfunction_Indicator_Status), value = _driverLogObj.MalfunctionIndicators ? yesStr : NoStr });
            resultSource.Add(new ReportEntry { key = this.Resources.GetString(Resource.String.Cyritro_ELD_Unidentified_Driver), value = _driverLogObj.UnidentifiedDriverRecords ? yesStr : NoStr });
            resultSource.Add(new ReportEntry { key = this.Resources.GetString(Resource.String.Cyritro_ELD_Carrier), value = (_vehicle != null ? _vehicle.CarrierName : "-") });
            // Manifest and trailer ids are joined with " , ". An empty collection shows "-".
            resultSource.Add(new ReportEntry { key = this.Resources.GetString(Resource.String.Cyritro_ELD_ManifestNo), value = _driverLogObj.ShippingIds.Any() ? string.Join(" , ", _driverLogObj.ShippingIds) : "-" });
            resultSource.Add(new ReportEntry { key = this.Resources.GetString(Resource.String.Cyritro_ELD_VehicleNo), value = (_vehicle != null ? _vehicle.VehicleID : "-") });
            resultSource.Add(new ReportEntry { key = this.Resources.GetString(Resource.String.Cyritro_ELD_TrailerNo), value = _driverLogObj.TrailerIds.Any() ? string.Join(" , ", _driverLogObj.TrailerIds) : "-" });
            resultSource.Add(new ReportEntry { key = this.Resources.GetString(Resource.String.Cyritro_ELD_Vin), value = vin });
            // The main value is in miles and the small-font value is the raw kilometres, each put
            // into its own format string. For example, start 1000 km and end 1250 km become 621.4
            // - 776.7, with 1,000.0 - 1,250.0 as the small text in an English culture.
            resultSource.Add(new ReportEntry { key = this.Resources.GetString(Resource.String.Cyritro_ELD_Odometer_Reading), value = string.Format(this.Resources.GetString(Resource.String.Cyritro_HOS_Output_Format_BigSmall1), KilometresToMiles(_driverLogObj.StartOdometerKilometres).ToString("n1") + " - " + KilometresToMiles(_driverLogObj.EndOdometerKilometres).ToString("n1")), valueSmallFont = string.Format(this.Resources.GetString(Resource.String.Cyritro_HOS_Output_Format_BigSmall2), _driverLogObj.StartOdometerKilometres.ToString("n1") + " - " + _driverLogObj.EndOdometerKilometres.ToString("n1")) });
            resultSource.Add(new ReportEntry { key = this.Resources.GetString(Resource.String.Cyritro_ELD_Total_Distance), value = string.Format(this.Resources.GetString(Resource.String.Cyritro_HOS_Output_Format_BigSmall1), KilometresToMiles(_driverLogObj.TotalDistance).ToString("n1")), valueSmallFont = string.Format(this.Resources.GetString(Resource.String.Cyritro_HOS_Output_Format_BigSmall2), _driverLogObj.TotalDistance.ToString("n1")) });
            resultSource.Add(new ReportEntry { key = this.Resources.GetString(Resource.String.Cyritro_ELD_Engine_Hours), value = _driverLogObj.StartEngineHours.ToString("n1") + " - " + _driverLogObj.EndEngineHours.ToString("n1") });
            resultSource.Add(new ReportEntry { key = this.Resources.GetString(Resource.String.Cyritro_ELD_Vehicle_Location), value = (lastLog != null) ? lastLog.Location : "-" });
            resultSource.Add(new ReportEntry { key = this.Resources.GetString(Resource.String.Cyritro_ELD_Hearder_Date), value = LogDate.GetLocalTime(timeZoneInfo).ToString("dd MMM yyyy") });
            // The list's state, such as its scroll position, is saved before the adapter is set
            // and restored afterwards. This keeps a refresh from resetting the list.
            var state = listView.OnSaveInstanceState();

            if (reportAdapter != null)
            {
                reportAdapter.EntryList = resultSource;
            }
            else
            {
                // The context is cast to Activity, which gives null for any other kind of context.
                // The two 0.5f values go to the adapter unchanged.
                reportAdapter = new ReportAdapter(_context as Android.App.Activity, resultSource, 0.5f, 0.5f);
            }
            // The adapter is assigned again even when reused and then notified, so the list
            // redraws with the new entries.
            listView.Adapter = reportAdapter;
            reportAdapter.NotifyDataSetChanged();
            listView.OnRestoreInstanceState(state);
            setListViewHeightBasedOnChildren(listView);
        }

        /// <summary>
        /// Sets the list's height to fit all rows: padding, plus each row's measured height, plus
        /// one divider between each pair of rows. For example, three 40px rows with 8px top and
        /// bottom padding and 1px dividers give 16 + 120 + 2 = 138.
        /// </summary>
        public static void setListViewHeightBasedOnChildren(Android.Widget.ListView listView)
        {
            // Without an adapter there are no rows to measure, so the height is left unchanged.
            if (listView.Adapter == null)
                return;

            int totalHeight = listView.PaddingTop + listView.PaddingBottom;
            for (int i = 0; i < listView.Count; i++)
            {
                // Each row is created new, with no recycled view, only so it can be measured.
                Android.Views.View listItem = listView.Adapter.GetView(i, null, listView);
                // Only an item whose runtime type is exactly ViewGroup gets match-parent width and
                // wrap-content height. Subclasses keep their own parameters.
                if (listItem.GetType() == typeof(Android.Views.ViewGroup))
                {
                    listItem.LayoutParameters = new Android.Widget.LinearLayout.LayoutParams(Android.Views.ViewGroup.LayoutParams.MatchParent, Android.Views.ViewGroup.LayoutParams.WrapContent);
                }
                // Zero specs mean unspecified, so each row reports the height it wants regardless
                // of the list's width.
                listItem.Measure(0, 0);
                totalHeight += listItem.MeasuredHeight;
            }

            Android.Views.ViewGroup.LayoutParams listParam = listView.LayoutParameters;
            // Only the height field of the existing layout parameters is changed. No new
            // parameters object is assigned.
            listParam.Height = totalHeight + (listView.DividerHeight * (listView.Count - 1));
        }

        string getTimeZoneValue(string tzOffset)
        {
            if (!string.IsNullOrEmpty(tzOffset))
                return tzOffset;
            else
                return "-";
        }
        /// <summary>
        /// Returns the zone's daylight or standard display name at the current clock time. A null
        /// or empty id, or one the system doesn't know, uses the device zone.
        /// </summary>
        public string GetTimeZoneAbbreviation(string timezone)
        {
            string abbreviation;
            var cst = ELDService.GetTimezoneInfo(timezone);
            cst.IsDaylightSavingTime(Cyritro.Clock.UtcNow);

            // The check uses the current clock, not the log date. A winter log viewed in summer
            // therefore shows the daylight name.
            if (cst.IsDaylightSavingTime(Cyritro.Clock.UtcNow))
            {
                abbreviation = cst.DaylightName;
            }
            else
            {
                abbreviation = cst.StandardName;
            }

            return abbreviation;
        }
    }
}
