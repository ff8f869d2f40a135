/*
 * Runs the Android fragment screen that adds a new driver duty-status log entry or edits an
 * existing one. OnCreateView drives a fixed sequence: InitViewData loads the driver, the item and
 * the surrounding logs from the bundle arguments, InitEditors wires every field, SetSecondBarViews
 * sets up the save and cancel buttons, and InitView fills the fields. Field edits mark the form
 * changed, and losing focus validates a field and commits its value to currentLogItem. The status
 * time, status, vehicle and odometer are cross-checked against neighbouring log items. Saving
 * revalidates everything, sends the edit through the ELD service, stores it locally, and updates
 * or unsigns the driver's daily log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Cyritro.Misc;
using Cyritro.MNav;
using Cyritro.Presentation.ELD;
using Cyritro.Service.ELD;
using Cyritro.Service.ELD.Data;
using Cyritro.Service.HoS;
using Evteza;
using Evteza.Diagnostics;

namespace Cyritro.Presentation.ELDDriver
{
    /// <summary>
    /// Each instance serves as its own TimePickerDialog listener, so the time picker reports the
    /// chosen hour and minute back through OnTimeSet.
    /// </summary>
    public class ELDLogItemEditView : ELD.ELDFragment, TimePickerDialog.IOnTimeSetListener
    {
        /// <summary>
        /// Keys that the caller places in the fragment's Arguments bundle; InitViewData reads each
        /// of them.
        /// </summary>
        public const string Bundle_Is_Add = "IsAddItem";
        public const string Bundle_Item_Id = "ItemID";
        public const string Bundle_DriverId = "DriverID";
        /// <summary>
        /// The log date is stored in the bundle as a long and read back with
        /// DateTime.FromFileTimeUtc.
        /// </summary>
        public const string Bundle_Item_Date = "Logdate";
        /// <summary>
        /// Shows the day, abbreviated month and year, followed by 12-hour time with AM/PM; used
        /// both for the initial time text and after each pick.
        /// </summary>
        public const string TimeFormat = "dd MMM yyyy hh:mm tt";

        private View rootView;
        /// <summary>
        /// The item being built or edited; validators and focus handlers write into it, and
        /// SaveButton_Click sends it.
        /// </summary>
        private ELDDriverLogItem currentLogItem;
        private StatusCode originalStatusCode;
        private DateTime originalStatusTime;
        /// <summary>
        /// Status code and UTC time of the item as loaded, captured before any edit; these stay
        /// fixed while currentLogItem changes and become the original values of an edit.
        /// </summary>
        private StatusCode currentStatusCode;
        private DateTime currentStatusTime;
        private IELDService eldService;
        private ELDDriverUser driver;
        /// <summary>
        /// Driver's time zone, used for every conversion between the UTC times in the logs and the
        /// local times shown to the user.
        /// </summary>
        private TimeZoneInfo timeZoneInfo;
        /// <summary>
        /// Status time in the driver's local zone; this is the value the time picker edits and
        /// ValidateStatusTime checks.
        /// </summary>
        private DateTime localStatusTime;
        /// <summary>
        /// Filled by GetSpinnerItems; the spinner shows its Values in order, so a spinner position
        /// maps to the key at the same position.
        /// </summary>
        private Dictionary<StatusCode, string> statusDict;
        /// <summary>
        /// Valid state entries, loaded from a string array resource; ValidateState requires an
        /// exact match with one of them.
        /// </summary>
        private List<string> _USStateAbbreviations;
        /// <summary>
        /// Logs within the driver's log length; loaded only when the form is editable and null
        /// otherwise, which is why the validators check for null.
        /// </summary>
        private List<ELDDriverLogItem> logItems;
        /// <summary>
        /// Set by the first user change; together with isInitialized it controls when
        /// SetChangedFlag reevaluates the Save button.
        /// </summary>
        private bool hasChanged;
        /// <summary>
        /// False while the view is being built, so the TextChanged events raised by InitView's
        /// SetText calls do not count as user edits.
        /// </summary>
        private bool isInitialized;
        private bool IsAddItem;
        private int itemId;
        private DateTime logDate;

        #region views
        private ScrollView scrollView;
        private EditText timeEditText;
        private TextView timeValidation;
        private Spinner statusSpinner;
        private TextView cityLabel;
        private EditText cityEditText;
        private TextView cityValidation;
        private TextView stateLabel;
        private EditText stateEditText;
        private TextView stateValidation;
        private TextView noteLabel;
        private EditText noteEditText;
        private TextView noteValidation;
        private EditText coDriverEditText;
        private AutoCompleteTextView vehicleIdEditText;
        private TextView vehicleIdValidation;
        private EditText odometerEditText;
        private TextView odometerValidation;
        private EditText trailer1EditText;
        private EditText trailer2EditText;
        private EditText shipperEditText;
        private EditText manifestEditText;
        private EditText commodityEditText;
        private ImageView SaveButton;
        private ImageView cancelButton;        
        /// <summary>
        /// Parameterless constructor, which Android uses when it recreates a fragment; it passes a
        /// fixed view id and view name to the main constructor.
        /// </summary>
        public ELDLogItemEditView() : this(425, "LogItemEdit") { }

        #endregion

        private bool IsEditable = true;
        private string driverId = string.Empty;
        

        /// <summary>
        /// HectometresToMiles multiplies by this value after converting hectometres to kilometres,
        /// and MilesToHectometers divides by it.
        /// </summary>
        private const decimal MILES_TO_KILOMETRES = 0.621371192M;

        public ELDLogItemEditView(int viewId, string viewName) : base(viewId, viewName)
        {
            // The ELD service is resolved once here and used for driver lookup, permission flags,
            // the current vehicle and sending the edit.
            eldService = ServiceContainer.GetService<IELDService>();
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Cleared first so that any text change raised during setup is ignored by
            // SetChangedFlag.
            isInitialized = false;
            rootView = base.OnCreateView(inflater, container, savedInstanceState);

            try
            {
                Bundle bundle = Arguments;
                // Without arguments InitViewData is skipped, and InitView falls back to a blank
                // item for the default driverId.
                if (bundle != null) InitViewData(bundle);

                if (rootLayout == null)
                    rootLayout = rootView.FindViewById<LinearLayout>(Resource.Id.viewLayout);

                // The edit form is inflated into the base fragment's layout; the editors are
                // looked up in rootLayout afterwards.
                rootLayout.AddView(inflater.Inflate(Resource.Layout.ELDLogItemEdit, container, false));

                // The order matters: InitEditors calls GetSpinnerItems, which fills statusDict
                // before InitView selects a spinner position, and SetSecondBarViews creates
                // SaveButton before any user edit can reach SetChangedFlag.
                InitEditors();
                SetSecondBarViews();
                InitView();

                // Set only after InitView has written the initial values, so from here on text
                // changes count as edits.
                isInitialized = true;
            }
            catch (Exception ex)
            {
                // Any failure during setup is logged with the arguments, the screen closes, and no
                // view is returned.
                Logger.Error(this, "OnCreateView()", Arguments, ex.Message, ex.StackTrace);
                Finish();
                return null;
            }

            return rootView;
        }

        #region private members
        /// <summary>
        /// Reads the arguments, resolves the driver and the item, fills in the edit metadata,
        /// decides whether the form is editable, and loads the logs that the validators compare
        /// against.
        /// </summary>
        private void InitViewData(Bundle bundle)
        {
            Logger.Debug(this, "InitViewData()", bundle.ToString());

            // An empty bundle leaves every field at its default, including driver and
            // currentLogItem, both of which are still null.
            if (bundle.IsEmpty) return;

            IsAddItem = bundle.GetBoolean(Bundle_Is_Add);
            driverId = bundle.GetString(Bundle_DriverId);
            itemId = bundle.GetInt(Bundle_Item_Id);
            // A missing key yields 0 from GetLong, which converts to the earliest file-time date.
            logDate = DateTime.FromFileTimeUtc(bundle.GetLong(Bundle_Item_Date));
            // A missing driver id gives null from GetString; GetDriver() without an argument is
            // then used to pick the driver.
            if (driverId != null)
                driver = eldService.GetDriver(driverId);
            else
                driver = eldService.GetDriver();
            // Every later UTC/local conversion on this screen uses this zone.
            timeZoneInfo = eldService.GetDriverTimezoneInfo(driver);

            DriverLogsTable logsTable = ServiceContainer.GetService<DriverLogsTable>();
            // A positive id loads an existing item; zero or a negative id means no item was
            // passed.
            if(itemId > 0)
            {
                currentLogItem = eldService.GetDriverLogItemByID(itemId);
            }
            else
            {
                // We're creating a new log item for a date for which there is no logs.
                currentLogItem = logsTable.GetDriverDutyLogItemAtTime(driverId, logDate.AddDaysToUTCTime(timeZoneInfo, 1), false);

                // If no item exists at that time, a blank item for the driver is created instead.
                if(currentLogItem == null)
                {
                    currentLogItem = new ELDDriverLogItem(driverId);
                }
            }

            //Set is editable
            IsEditable = eldService.IsLogEditsEnabled && (IsStatusEditAllowed(currentLogItem.Status, currentLogItem.EventOrigin) || IsAddItem);
            // Even when edits are allowed, today's log is locked while the driver is in an active
            // duty status.
            IsEditable &= !IsTodaysLog() || !driver.Status.IsActiveDutyStatus(); // Set as non-editable if on duty and it's today's date

            // A new item is given ID 0, manual-by-driver origin, off duty status at the log date,
            // and an original time of DateTime.MinValue; CaptureEditorValues replaces the original
            // values at save time.
            if(IsAddItem)
            {
                Activity.SetTitle(Resource.String.eld_log_item_win_title_add);
                currentLogItem.ID = 0;
                currentLogItem.EditType = DriverLogEditType.ADD;
                currentLogItem.EventOrigin = EventRecordOrigin.ManualByDriver;
                currentLogItem.EditorName = driver.Realname;
                currentLogItem.Status = StatusCode.OffDuty;   // set off_duty as default
                currentLogItem.StatusTime = logDate;
                currentLogItem.OriginalStatus = StatusCode.OffDuty;
                currentLogItem.OriginalStatusTime = DateTime.MinValue;
            }
            else
            {
                // An existing item keeps its ID, status and time, but is restamped as a manual
                // driver edit carrying the driver's name.
                Activity.SetTitle(Resource.String.eld_log_item_win_title_edit);
                currentLogItem.EditType = DriverLogEditType.EDIT;
                currentLogItem.EventOrigin = EventRecordOrigin.ManualByDriver;
                currentLogItem.EditorName = driver.Realname;
            }
            // Both branches mark the item active before its status and time are captured as the
            // pre-edit reference values.
            currentLogItem.EventState = EventRecordStatus.Active;
            // These copies are not touched by later edits; ValidateStatusTime and
            // CaptureEditorValues rely on them as the values before editing.
            currentStatusCode = currentLogItem.Status;
            currentStatusTime = currentLogItem.StatusTime;

            //for zip code validation
            _USStateAbbreviations = Resources.GetStringArray(Resource.Array.us_state_abbreviation_array).ToList();

            // Read-only forms skip this query, so logItems stays null, and GetKnownVehicles, which
            // needs it, is called only when the form is editable.
            if(IsEditable)
            {
                // The window runs from LogLength days before the summary date up to the start of
                // the day after it, in the driver's zone; for example, a LogLength of 7 covers the
                // summary day plus the seven days before it.
                DateTime startDate = driver.DriverInfo.LogSummary.LogsSummaryDate.AddDaysToUTCTime(timeZoneInfo, -driver.DriverInfo.LogLength);
                DateTime endDate = driver.DriverInfo.LogSummary.LogsSummaryDate.AddDaysToUTCTime(timeZoneInfo, 1); //Must be the start date of the next log day
                logItems = logsTable.GetDriverLogsByStatusTimeRange(driverId, startDate, endDate); // get all logs within the log length
            }
        }

        /// <summary>
        /// Determines whether the log item is of today.
        /// </summary>
        /// <returns><c>true</c> if is todays log; otherwise, <c>false</c>.</returns>
        private bool IsTodaysLog()
        {
            // Both times are converted into the driver's zone before their calendar dates are
            // compared, so a UTC time just past midnight can still fall on the previous local day.
            DateTime startDate = logDate.GetLocalTime(timeZoneInfo);
            DateTime endDate = Clock.UtcNow.GetLocalTime(timeZoneInfo);
            // Only the date parts are compared; the times of day are ignored.
            return startDate.Date == endDate.Date;
        }

        /// <summary>
        /// Determines whether [is status edit allowed] [the specified status code].
        /// </summary>
        /// <returns><c>true</c> if [is status edit allowed] [the specified status code]; otherwise, <c>false</c>.</returns>
        /// <param name="statusCode">Status code.</param>
        private bool IsStatusEditAllowed(StatusCode statusCode, EventRecordOrigin eventOrigin = EventRecordOrigin.AutoByELD)
        {
            // Any status not listed below stays editable.
            bool isEditable = true;
            switch(statusCode)
            {
                // Driving is locked only when the ELD recorded it automatically; a manually
                // entered Driving status stays editable.
                case StatusCode.Driving:
                    if(eventOrigin == EventRecordOrigin.AutoByELD) isEditable = false;
                    break;
                // Each status from here down to CO_DRIVER is locked whatever its origin.
                case StatusCode.DRIVING_MINOR:
                case StatusCode.DRIVING_MOBILE:
                case StatusCode.DRIVING_PAPER:
                case StatusCode.DRIVING_MANUAL:
                case StatusCode.DRIVING_IFTA:
                case StatusCode.DRIVING_DEVICE_FAULT:
                case StatusCode.DRIVING_FMCSA_FLEX:
                case StatusCode.YardMoveOn:
                case StatusCode.PersonalUseOn:
                case StatusCode.PERSONAL_CONVEYANCE_MINOR:
                case StatusCode.FMCSA_RESTART_EDIT:
                case StatusCode.ExemptDriving:
                case StatusCode.FMCSA_EXEMPT_PERSONAL_USE_W_RESTART:
                case StatusCode.FMCSAEXEMPTEDX:
                case StatusCode.FMCSAEXEMPTED:
                case StatusCode.DRIVING_MINOR_PC:
                case StatusCode.DRIVING_MOBILE_PC:
                case StatusCode.DRIVING_PAPER_PC:
                case StatusCode.DRIVING_ELD:
                case StatusCode.DRIVING_TIME_SHORTENED:
                case StatusCode.DRIVING_MANITOBA_COMPRESSED:
                case StatusCode.DRIVING_MAXHOURS_EXCEPTION_EDIT:
                case StatusCode.CO_DRIVER:
                    isEditable = false;
                    break;
            }
            return isEditable;
        }
        #endregion

        #region utilities
        /// <summary>
        /// Save is shown only when log edits are enabled and starts disabled; Cancel is always
        /// shown and closes the screen without saving.
        /// </summary>
        private void SetSecondBarViews()
        {
            SaveButton = secondBarLayout.FindViewById<ImageView>(Resource.Id.secondbar_checkmark);
            SaveButton.SetImageResource(getResourceIdFromTheme(Resource.Attribute.img_btn_secondbar_checkmark_src));

            if(eldService.IsLogEditsEnabled)
            {
                SaveButton.Visibility = ViewStates.Visible;
                // SetChangedFlag enables the button after the first change, and only if no
                // validation message is visible at that moment.
                SaveButton.Enabled = false; // The save button will be enabled when the "hasChanged" flag is true
                SaveButton.Click += SaveButton_Click;
                ELDPlugin.UpdateImageViewStyle(SaveButton);
            }
            else
            {
                SaveButton.Visibility = ViewStates.Gone;
            }

            cancelButton = secondBarLayout.FindViewById<ImageView>(Resource.Id.secondbar_cross);
            cancelButton.SetImageResource(getResourceIdFromTheme(Resource.Attribute.img_btn_secondbar_cancel_src));
            cancelButton.Visibility = ViewStates.Visible;
            // The keyboard is lowered before Finish so it does not stay open over the screen shown
            // next.
            cancelButton.Click += (s, e) => {
                LowerKeyboard();
                Finish();
            };
        }

        /// <summary>
        /// Saves the edit: all fields are validated again, the editor values are copied into the
        /// item, and the item is sent; the screen closes only if the send succeeds.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            if(IsValidated())
            {
                LowerKeyboard();
                // This runs after validation, so the fields copied here passed their checks,
                // including any fields whose focus-loss commit was skipped.
                CaptureEditorValues();

                // If the send fails nothing is stored locally and the screen stays open with the
                // edits intact.
                if(eldService.SendDriverLogEdit(currentLogItem))
                {
                    DriverLogsTable logsTable = ServiceContainer.GetService<DriverLogsTable>();
                    logsTable.Save(currentLogItem, true);

                    // The driver's current status is moved to this item when the item is at or
                    // after the driver's status time, or when the item's original status and time
                    // are exactly the driver's current status.
                    if(currentLogItem.StatusTime >= driver.StatusTime || (currentLogItem.OriginalStatus == driver.Status && currentLogItem.OriginalStatusTime == driver.StatusTime)) //Update current driver status
                    {
                        driver.Status = currentLogItem.Status;
                        driver.StatusTime = currentLogItem.StatusTime;
                    }

                    // The log summary is flagged for recalculation because an edit can change the
                    // totals already computed for it.
                    driver.DriverInfo.LogSummary.RequiresRecalculate = true;

                    //Unsign the log with the new edit
                    ELDDriverLog log = driver.DriverInfo.LogSummary.Logs.Where(l => l.Date.Equals(logDate)).FirstOrDefault();
                    // A signed daily log for the edited date is unsigned, since its content has
                    // changed since it was signed.
                    if(log != null && log.IsSigned)
                        ELDPlugin.SignLog(driver.DriverID, logDate, false);

                    Finish();
                }
            }
        }

        /// <summary>
        /// Hides the soft keyboard; the Activity check skips this when the fragment is detached.
        /// </summary>
        private void LowerKeyboard()
        {
            if(Activity != null)
            {
                Cyritro.KeypadHelper.ShowSoftKeyboard(Activity, false);
            }
        }

        #endregion

        #region edit View Init Methods
        /// <summary>
        /// Finds every editor, attaches the shared TextChanged and FocusChange handlers, and
        /// enables each editor according to IsEditable.
        /// </summary>
        private void InitEditors()
        {
            scrollView = rootLayout.FindViewById<ScrollView>(Resource.Id.eld_log_edit_form);

            timeEditText = rootLayout.FindViewById<EditText>(Resource.Id.eld_log_edit_time);
            timeEditText.Click += (s, e) => {
                // The picker opens at the current local hour and minute in 12-hour mode; the
                // result arrives in OnTimeSet.
                TimePickerDialog dataTimePicker = new TimePickerDialog(Activity, this, localStatusTime.Hour, localStatusTime.Minute, false);
                dataTimePicker.Show();
            };
            timeEditText.Enabled = IsEditable;

            timeValidation = rootLayout.FindViewById<TextView>(Resource.Id.eld_log_edit_time_validation);

            statusSpinner = rootLayout.FindViewById<Spinner>(Resource.Id.eld_log_edit_status);
            // GetSpinnerItems also rebuilds statusDict, whose order the spinner positions follow.
            statusSpinner.Adapter = new ArrayAdapter(Activity, Resource.Layout.dropdown_item, GetSpinnerItems());
            statusSpinner.ItemSelected += StatusSpinner_ItemSelected;
            statusSpinner.Enabled = IsEditable;

            //city label
            cityLabel = rootLayout.FindViewById<TextView>(Resource.Id.eld_log_edit_city_label);
            cityLabel.Text = string.Empty;
            // The label text is run through GetHtml so that markup in the string resource is
            // rendered.
            cityLabel.TextFormatted = GetHtml(GetString(Resource.String.eld_log_edit_city_label));

            //city field
            cityEditText = rootLayout.FindViewById<EditText>(Resource.Id.eld_log_edit_city);
            // Every editor below gets the same two handlers: TextChanged marks the form changed,
            // and focus loss validates and commits the field.
            cityEditText.TextChanged += EditText_TextChanged;
            cityEditText.FocusChange += EditText_FocusChange;
            cityEditText.Enabled = IsEditable;

            cityValidation = rootLayout.FindViewById<TextView>(Resource.Id.eld_log_edit_city_validation);

            //state label
            stateLabel = rootLayout.FindViewById<TextView>(Resource.Id.eld_log_edit_state_label);
            stateLabel.Text = string.Empty;
            stateLabel.TextFormatted = GetHtml(GetString(Resource.String.eld_log_edit_state_label));

            //state field
            stateEditText = rootLayout.FindViewById<EditText>(Resource.Id.eld_log_edit_state);
            stateEditText.TextChanged += EditText_TextChanged;
            stateEditText.FocusChange += EditText_FocusChange;
            stateEditText.Enabled = IsEditable;

            stateValidation = rootLayout.FindViewById<TextView>(Resource.Id.eld_log_edit_state_validation);

            //note label
            noteLabel = rootLayout.FindViewById<TextView>(Resource.Id.eld_log_edit_note_label);
            noteLabel.Text = string.Empty;
            noteLabel.TextFormatted = GetHtml(GetString(Resource.String.eld_log_edit_note_label));

            //note field
            noteEditText = rootLayout.FindViewById<EditText>(Resource.Id.eld_log_edit_note);
            noteEditText.TextChanged += EditText_TextChanged;
            noteEditText.FocusChange += EditText_FocusChange;
            noteEditText.Enabled = IsEditable;

            noteValidation = rootLayout.FindViewById<TextView>(Resource.Id.eld_log_edit_note_validation);

            //co driver
            coDriverEditText = rootLayout.FindViewById<EditText>(Resource.Id.eld_log_edit_co_driver_id_input);
            coDriverEditText.TextChanged += EditText_TextChanged;
            coDriverEditText.FocusChange += EditText_FocusChange;
            coDriverEditText.Enabled = IsEditable;
            
            //vehicle
            vehicleIdEditText = rootLayout.FindViewById<AutoCompleteTextView>(Resource.Id.eld_log_edit_vehicle_id);
            vehicleIdEditText.TextChanged += EditText_TextChanged;
            vehicleIdEditText.FocusChange += EditText_FocusChange;
            vehicleIdEditText.Enabled = IsEditable;

            //Enable and set a dropdown list of the known vehicles
            if(IsEditable)
            {
                // The suggestions come from GetKnownVehicles, which needs logItems; those are
                // loaded only when the form is editable.
                vehicleIdEditText.Adapter = new ArrayAdapter(Activity, Resource.Layout.dropdown_item, GetKnownVehicles());
            }
            vehicleIdValidation = rootLayout.FindViewById<TextView>(Resource.Id.eld_log_edit_vehicle_id_validation);

            //odometer
            odometerEditText = rootLayout.FindViewById<EditText>(Resource.Id.eld_log_edit_odometer);
            odometerEditText.TextChanged += EditText_TextChanged;
            odometerEditText.FocusChange += EditText_FocusChange;
            odometerEditText.Enabled = IsEditable;
            odometerValidation = rootLayout.FindViewById<TextView>(Resource.Id.eld_log_edit_odometer_validation);
            
            //trailer1
            trailer1EditText = rootLayout.FindViewById<EditText>(Resource.Id.eld_log_edit_trailer1);
            trailer1EditText.TextChanged += EditText_TextChanged;
            trailer1EditText.FocusChange += EditText_FocusChange;
            trailer1EditText.Enabled = IsEditable;
            
            //trailer2
            trailer2EditText = rootLayout.FindViewById<EditText>(Resource.Id.eld_log_edit_trailer2);
            trailer2EditText.TextChanged += EditText_TextChanged;
            trailer2EditText.FocusChange += EditText_FocusChange;
            trailer2EditText.Enabled = IsEditable;
            
            //shipper
            shipperEditText = rootLayout.FindViewById<EditText>(Resource.Id.eld_log_edit_shipper);
            shipperEditText.TextChanged += EditText_TextChanged;
            shipperEditText.FocusChange += EditText_FocusChange;
            shipperEditText.Enabled = IsEditable;
            
            //manifest
            manifestEditText = rootLayout.FindViewById<EditText>(Resource.Id.eld_log_edit_manifest);
            manifestEditText.TextChanged += EditText_TextChanged;
            manifestEditText.FocusChange += EditText_FocusChange;
            manifestEditText.Enabled = IsEditable;
            
            //commodity
            commodityEditText = rootLayout.FindViewById<EditText>(Resource.Id.eld_log_edit_commodity);
            commodityEditText.TextChanged += EditText_TextChanged;
            commodityEditText.FocusChange += EditText_FocusChange;
            commodityEditText.Enabled = IsEditable;
        }

        /// <summary>
        /// Gets the known vehicles.
        /// </summary>
        /// <returns>The known vehicles.</returns>
        private string[] GetKnownVehicles()
        {
            //We add only the unique vehicleIDs found within the logs of the driver and then we add the current vehicle if not found
            List<string> unique = logItems.Select(l => l.VehicleID).Distinct().ToList();
            // The current vehicle's AVL_ID is added when missing, so the vehicle in use can be
            // chosen even if no log mentions it yet.
            if(eldService.CurrentVehicle != null && !unique.Contains(eldService.CurrentVehicle.AVL_ID)) { unique.Add(eldService.CurrentVehicle.AVL_ID); }

            return unique.ToArray();
        }

        /// <summary>
        /// Converts an HTML string to styled text for the labels; from API 24 (Android N) the
        /// overload with the legacy mode flag is used, and on older versions the single-argument
        /// overload is used.
        /// </summary>
        private ISpanned GetHtml(string html)
        {
            if((int)Build.VERSION.SdkInt >= (int)BuildVersionCodes.N)
                return Android.Text.Html.FromHtml(html, FromHtmlOptions.ModeLegacy);
            else
                return Android.Text.Html.FromHtml(html);
        }

        /// <summary>
        /// Writes the item's values into the editors; this must run after InitEditors and
        /// GetSpinnerItems, because it uses the views and statusDict.
        /// </summary>
        private void InitView()
        {
            // Covers the case where InitViewData was skipped because there were no arguments.
            if(currentLogItem == null) currentLogItem = new ELDDriverLogItem(driverId);
            // The UTC status time is shown in the driver's zone and kept as the starting point for
            // the time picker.
            localStatusTime = currentLogItem.StatusTime.GetLocalTime(timeZoneInfo);
            timeEditText.SetText(localStatusTime.ToString(TimeFormat), TextView.BufferType.Normal);
            // Looks up the item's status among the dictionary keys to get the spinner position;
            // GetSpinnerItems always adds the item's own status, so the index exists.
            statusSpinner.SetSelection(statusDict.Keys.ToList().IndexOf(currentLogItem.Status));

            string city, state;
            // The stored single location string is split back into the separate city and state
            // fields.
            SplitLocation(currentLogItem.Location, out city, out state);
            cityEditText.SetText(city, TextView.BufferType.Normal);
            stateEditText.SetText(state, TextView.BufferType.Normal);
            noteEditText.SetText(currentLogItem.Note, TextView.BufferType.Normal);
            coDriverEditText.SetText(currentLogItem.CoDriverID, TextView.BufferType.Normal);
            vehicleIdEditText.SetText(currentLogItem.VehicleID, TextView.BufferType.Normal);
            // The odometer is stored in hectometres and shown in miles with one decimal; for
            // example, 1000 hectometres shows as 62.1.
            odometerEditText.SetText(HectometresToMiles(currentLogItem.OdometerHectometre).ToString("f1"), TextView.BufferType.Normal);
            trailer1EditText.SetText(currentLogItem.Trailer1, TextView.BufferType.Normal);
            trailer2EditText.SetText(currentLogItem.Trailer2, TextView.BufferType.Normal);
            shipperEditText.SetText(currentLogItem.Shipper, TextView.BufferType.Normal);
            manifestEditText.SetText(currentLogItem.Manifest, TextView.BufferType.Normal);
            commodityEditText.SetText(currentLogItem.Commodity, TextView.BufferType.Normal);
        }

        // Split currentLogLocation "city,state"
        private void SplitLocation(string location, out string city, out string state)
        {
            city = state = string.Empty;
            try
            {
                location = location.Trim();
                char[] split = new char[] { ' ', ',', '|', '/', ';' };
                int index = location.LastIndexOfAny(split);

                if(index > 0)
                {
                    city = location.Substring(0, index);
                    // Moving the index past the separator keeps the separator out of the state.
                    state = location.Substring(++index); //skip the split char and set 
                }
                else
                    city = location;
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Builds the spinner's status choices and returns their labels in insertion order;
        /// statusDict keeps the same order so a position can be mapped back to a status code.
        /// </summary>
        private string[] GetSpinnerItems()
        {
            statusDict = new Dictionary<StatusCode, string>();
            // The choice is based on the status as loaded, not on any later spinner pick: a
            // drivable item can switch only among driving variants the driver's options allow.
            if(currentStatusCode.IsDrivableStatus()) //Restricted to only Drivable status
            {
                statusDict.Add(StatusCode.Driving, StatusCode.Driving.GetStatusString());
                if(driver.DriverInfo.DriverOption1.HasFlag(DriverOption1enum.PERSONAL_CONVEYANCE)) statusDict.Add(StatusCode.PersonalUseOn, StatusCode.PersonalUseOn.GetStatusString());
                if(driver.DriverInfo.DriverOption1.HasFlag(DriverOption1enum.YARD_MOVE)) statusDict.Add(StatusCode.YardMoveOn, StatusCode.YardMoveOn.GetStatusString());
                if(driver.DriverInfo.DriverOption1.HasFlag(DriverOption1enum.RestartUsePCFlag) || driver.IsDriverNonCDLExemptable) statusDict.Add(StatusCode.ExemptDriving, driver.DriverInfo.ExemptDrivingLabel ?? StatusCode.YardMoveOn.GetStatusString());
            }
            else
            {
                // For a non-drivable item the usual duty statuses are offered, plus oil-field off
                // duty when the driver has it enabled.
                statusDict.Add(StatusCode.OffDuty, StatusCode.OffDuty.GetStatusString());
                statusDict.Add(StatusCode.SleeperBerth, StatusCode.SleeperBerth.GetStatusString());
                statusDict.Add(StatusCode.OnDuty, StatusCode.OnDuty.GetStatusString());
                statusDict.Add(StatusCode.Driving, StatusCode.Driving.GetStatusString());
                statusDict.Add(StatusCode.UNASSIGNED_DRIVER_STATUS, StatusCode.UNASSIGNED_DRIVER_STATUS.GetStatusString());
                if(driver.DriverInfo.OilWellWaitEnable > 0) statusDict.Add(StatusCode.OilFieldOffDuty, StatusCode.OilFieldOffDuty.GetStatusString());
            }
            
            //after all check if it doesn't contain the current status, must in the tab although it can't be selectable
            if(!statusDict.ContainsKey(currentLogItem.Status)) statusDict.Add(currentLogItem.Status, currentLogItem.Status.GetStatusString());
            // Dictionary Keys and Values enumerate in matching order, so
            // StatusSpinner_ItemSelected can use ElementAt(position).Key for this list.
            return statusDict.Values.ToArray();
        }

        #endregion

        #region validation tab
        /// <summary>
        /// Receives the picked time and builds the new local time from the current local date; if
        /// validation passes, it marks the form changed, copies vehicle data from an earlier log
        /// and updates the item's UTC status time.
        /// </summary>
        public void OnTimeSet(TimePicker view, int hourOfDay, int minute)
        {
            // Only hour and minute are replaced and seconds become zero, so picking 14:05 on a
            // given local date gives 14:05:00 on that date.
            localStatusTime = localStatusTime.Date.AddHours(hourOfDay).AddMinutes(minute);
            var newUtcTime = TimeZoneInfo.ConvertTimeToUtc(localStatusTime, timeZoneInfo);
            // The field shows the picked time even when validation then rejects it; in that case
            // the item's StatusTime keeps its previous value.
            timeEditText.SetText(localStatusTime.ToString(TimeFormat), TextView.BufferType.Normal);
            if(ValidateStatusTime())
            {
                SetChangedFlag();

                //Only for existing items; we update the engine hours/rec lock based on the previous log item of the same vehicle
                if(!IsAddItem)
                {
                    // Finds the latest log before the new time whose vehicle matches the text
                    // currently in the vehicle field.
                    ELDDriverLogItem nextLogItem = logItems.OrderByDescending(l => l.StatusTime).FirstOrDefault(l => l.StatusTime < newUtcTime && l.VehicleID.Equals(vehicleIdEditText.Text));
                    if(nextLogItem != null)
                    {
                        // Engine hours are copied only when the item has none yet and both items
                        // name the same vehicle; RecLock is copied whenever a match was found.
                        if(currentLogItem.EngineHours == decimal.Zero && currentLogItem.VehicleID == nextLogItem.VehicleID) //don't copy if vehicles are different
                        {
                            currentLogItem.EngineHours = nextLogItem.EngineHours;
                        }
                        currentLogItem.RecLock = nextLogItem.RecLock;
                    }
                }

                currentLogItem.StatusTime = newUtcTime;
                // The odometer limits depend on which logs come before and after the time, so they
                // are checked again after the time moves.
                ValidateOdometer(); //Check if odometer is ok for this new time
            }
        }

        /// <summary>
        /// Checks the local status time against every time rule in turn, shows the first error
        /// found and returns false, or clears the message and returns true.
        /// </summary>
        private bool ValidateStatusTime()
        {
            // Single out time 00:00:00 as invalid (null) time entered
            if(localStatusTime.Hour == 0 && localStatusTime.Minute == 0 && localStatusTime.Second == 0)
            {
                // An exact local midnight is treated as if no time was entered.
                SetTimeValidation(Resource.String.eld_log_edit_time_zero_validation);
                return false;
            }

            var newTime = TimeZoneInfo.ConvertTimeToUtc(localStatusTime, timeZoneInfo);
            // Time cannot be future
            if(newTime > Clock.UtcNow)
            {
                SetTimeValidation(Resource.String.eld_log_edit_time_future_validation);
                return false;
            }

            // The comparisons with neighbouring logs run only when logs were loaded, which happens
            // only for editable forms.
            if(logItems != null)
            {
                // Time cannot be same as another existing log
                if(logItems.Any(l => l.ID != itemId && newTime == l.StatusTime && l.IsDutyStatus))
                {
                    SetTimeValidation(Resource.String.eld_log_edit_time_previous_validation);
                    return false;
                }

                //Ensure a valid duty status; when adding a log, we do not allow a status change entry directly after a change drive time record
                //Also, when updating a log, we do not allow the time to be changed to a time that is greater than the next log item
                DateTime referenceTime = IsAddItem ? newTime : currentStatusTime;

                // Editing an item whose loaded status is drivable restricts how late it can move;
                // every other case restricts how early it can move.
                bool changesDriveTimeRecords = !IsAddItem && currentStatusCode.IsDrivableStatus();

                bool intervalLimitBroken = false;
                if(changesDriveTimeRecords)
                {
                    var minimumStatusTime = currentStatusTime; //Default to the original log date to avoid restrict validation
                    // Takes the first duty-status log after the item's loaded time, skipping the
                    // item itself.
                    var logItem = logItems.OrderBy(l => l.StatusTime).FirstOrDefault(l => l.StatusTime > referenceTime && l.ID != itemId && l.Status.IsDutyStatus()); //The last activity DB (if any)
                    // The upper limit applies when the item was recorded automatically or
                    // time-shortened, or when that next log is on the same vehicle with more
                    // engine hours.
                    intervalLimitBroken = (currentLogItem.EventOrigin == EventRecordOrigin.AutoByELD || currentLogItem.EventOrigin == EventRecordOrigin.TimeShortened || (logItem != null && logItem.VehicleID == currentLogItem.VehicleID && logItem.EngineHours > currentLogItem.EngineHours));
                    if (intervalLimitBroken)
                    {
                        // If not enable or nextLogItem is driving type, then currentLogItem's StatusTime cannot be bigger than nextLogItem.StatusTime-1
                        // Else the currentLogItem's StatusTime cannot be bigger than nextLogItem.StatusTime - (nextLogItem.EngH - currentLogItem.EngH)
                        minimumStatusTime = eldService.IsDriveTimeShorteningEnabled ? logItem.StatusTime.AddHours(-(double)(logItem.EngineHours - currentLogItem.EngineHours)) : logItem.StatusTime.AddMinutes(-1);
                        if (newTime > minimumStatusTime) //The time set must be one minute before the next DRIVING activity
                        {
                            SetTimeValidation(Resource.String.eld_log_edit_time_change_previous_validation, minimumStatusTime);
                            return false;
                        }
                    }
                }
                else
                {
                    // Takes the last duty-status log before the reference time, skipping the item
                    // itself.
                    ELDDriverLogItem logItem = logItems.OrderByDescending(l => l.StatusTime).FirstOrDefault(l => l.StatusTime < referenceTime && l.ID != itemId && l.Status.IsDutyStatus());

                    // If not enable or item is driving type, then currentLogItem's StatusTime cannot be smaller than nextLogItem.StatusTime+1
                    // Else the currentLogItem's StatusTime cannot be smaller than nextLogItem.StatusTime + (currentLogItem.EngH - nextLogItem.EngH)
                    intervalLimitBroken = logItem != null && logItem.Status.IsDrivableStatus() && ((logItem.EventOrigin == EventRecordOrigin.AutoByELD || logItem.EventOrigin == EventRecordOrigin.TimeShortened) || (logItem.VehicleID == currentLogItem.VehicleID && logItem.EngineHours < currentLogItem.EngineHours));
                    if (intervalLimitBroken)
                    {
                        var minimumStatusTime = currentStatusTime;  //Default to the original log date to avoid restrict validation
                        // With shortening, the limit is the previous log's time plus the
                        // engine-hour gap; for example, a previous log at 08:00 with 100.0 engine
                        // hours against the item's 100.25 gives 08:15. Without it, the limit is
                        // one minute after the previous log.
                        minimumStatusTime = eldService.IsDriveTimeShorteningEnabled ? logItem.StatusTime.AddHours((double)(currentLogItem.EngineHours - logItem.EngineHours)) : logItem.StatusTime.AddMinutes(1);
                        if (newTime < minimumStatusTime) //The time set must be one minute after the previous DRIVING activity
                        {
                            SetTimeValidation(Resource.String.eld_log_edit_time_change_next_validation, minimumStatusTime);
                            return false;
                        }
                    }


                }
            }

            ClearTimeValidation();
            return true;
        }

        /// <summary>
        /// For messages that have no time placeholder; DateTime.MinValue is passed and goes unused
        /// in the format.
        /// </summary>
        private void SetTimeValidation(int resourceId)
        {
            SetTimeValidation(resourceId, DateTime.MinValue);
        }

        /// <summary>
        /// Inserts the limit, converted to the driver's local time, into the resource text, shows
        /// the message and gives the time field the error background; HasValidationErrors detects
        /// errors by this visibility.
        /// </summary>
        private void SetTimeValidation(int resourceId, DateTime minStatusTimeUTC)
        {
            timeValidation.SetText(string.Format(GetText(resourceId), minStatusTimeUTC.GetLocalTime(timeZoneInfo)), TextView.BufferType.Normal);
            timeValidation.Visibility = ViewStates.Visible;
            timeEditText.Background = ContextCompat.GetDrawable(Activity, Resource.Drawable.login_nopadding_error);
        }

        private void ClearTimeValidation()
        {
            timeValidation.Visibility = ViewStates.Gone;
            timeEditText.Background = ContextCompat.GetDrawable(Activity, Resource.Drawable.login_nopadding_normal);
        }

        /// <summary>
        /// Parses the odometer entry as miles, treating unparsable text as 0, and checks it against
        /// the nearest earlier and later readings for the same vehicle, or against the live
        /// odometer when no log comparison is possible.
        /// </summary>
        private bool ValidateOdometer()
        {
            var newUtcTime = TimeZoneInfo.ConvertTimeToUtc(localStatusTime, timeZoneInfo);
            decimal newOdometer;
            decimal.TryParse(odometerEditText.Text, out newOdometer);

            //No need to validate without odometer set or when the vehicle Id is null
            if(logItems != null && !String.IsNullOrEmpty(vehicleIdEditText.Text))
            {
                // The neighbours must be on the vehicle typed in the field and have a positive
                // odometer; the item itself is skipped.
                var prevLogItem = logItems.OrderByDescending(l => l.StatusTime).FirstOrDefault(l => l.StatusTime < newUtcTime && l.ID != itemId && l.VehicleID.Equals(vehicleIdEditText.Text) && l.OdometerHectometre > decimal.Zero);
                var nextLogItem = logItems.OrderBy(l => l.StatusTime).FirstOrDefault(l => l.StatusTime > newUtcTime && l.ID != itemId && l.VehicleID.Equals(vehicleIdEditText.Text) && l.OdometerHectometre > decimal.Zero);
                // With both neighbours, the entry must fall within their range; for example, 1000
                // and 1200 hectometres give 62.1 to 74.6 miles, so 80 fails.
                if(prevLogItem != null && nextLogItem != null && (newOdometer < HectometresToMiles(prevLogItem.OdometerHectometre) || newOdometer > HectometresToMiles(nextLogItem.OdometerHectometre)))
                {
                    SetOdometerValidation(string.Format(GetString(Resource.String.eld_log_edit_odo_validation_range), HectometresToMiles(prevLogItem.OdometerHectometre), HectometresToMiles(nextLogItem.OdometerHectometre)));
                    return false;
                }
                else if(prevLogItem != null && nextLogItem == null && newOdometer < HectometresToMiles(prevLogItem.OdometerHectometre))
                {
                    SetOdometerValidation(string.Format(GetString(Resource.String.eld_log_edit_odo_validation_prev), HectometresToMiles(prevLogItem.OdometerHectometre)));
                    return false;
                }
                else if(prevLogItem == null && nextLogItem != null && newOdometer > HectometresToMiles(nextLogItem.OdometerHectometre))
                {
                    SetOdometerValidation(string.Format(GetString(Resource.String.eld_log_edit_odo_validation_next), HectometresToMiles(nextLogItem.OdometerHectometre)));
                    return false;
                }
            }
            else
            {
                // Without logs or a vehicle id, the entry can be compared only with the live
                // odometer, and only when the field matches the current vehicle's VehicleID.
                if(eldService.CurrentVehicle != null && vehicleIdEditText.Text.Equals(eldService.CurrentVehicle.VehicleID))
                {
                    // The kilometre reading times 10 gives hectometres, which are then converted
                    // to miles like the stored readings.
                    decimal currentOdometerMiles = HectometresToMiles((decimal)ServiceContainer.GetService<IHosEmsTranlatorService>().OdometerInKilometer*10);
                    if(newOdometer > currentOdometerMiles)
                    {
                        SetOdometerValidation(string.Format(GetString(Resource.String.eld_log_edit_odo_validation_next), currentOdometerMiles));
                        return false;
                    }
                }
            }

            ClearOdometerValidation();
            return true;
        }

        private void SetOdometerValidation(string validation)
        {
            odometerValidation.SetText(validation, TextView.BufferType.Normal);
            odometerValidation.Visibility = ViewStates.Visible;
            odometerEditText.Background = ContextCompat.GetDrawable(Activity, Resource.Drawable.login_nopadding_error);
        }

        private void ClearOdometerValidation()
        {
            odometerValidation.Visibility = ViewStates.Gone;
            odometerEditText.Background = ContextCompat.GetDrawable(Activity, Resource.Drawable.login_nopadding_normal);
        }

        /// <summary>
        /// Valid only when the trimmed city is 2 to 56 characters long; an empty city fails.
        /// </summary>
        private bool ValidateCity()
        {
            if(!string.IsNullOrEmpty(cityEditText.Text))
            {
                int len = cityEditText.Text.Trim().Length;
                if(2 <= len && len <= 56)
                {
                    cityValidation.Visibility = ViewStates.Gone;
                    cityEditText.Background = ContextCompat.GetDrawable(Activity, Resource.Drawable.login_nopadding_normal);
                    return true;
                }
            }

            cityValidation.SetText(Resource.String.eld_log_edit_city_validation, TextView.BufferType.Normal);
            cityValidation.Visibility = ViewStates.Visible;
            cityEditText.Background = ContextCompat.GetDrawable(Activity, Resource.Drawable.login_nopadding_error);
            return false;
        }

        private bool ValidateState()
        {
            if(!string.IsNullOrEmpty(stateEditText.Text))
            {
                // The comparison is exact and case-sensitive against the resource list, and
                // untrimmed text fails.
                if(_USStateAbbreviations.Any(x => x.Equals(stateEditText.Text)))
                {
                    stateValidation.Visibility = ViewStates.Gone;
                    stateEditText.Background = ContextCompat.GetDrawable(Activity, Resource.Drawable.login_nopadding_normal);
                    return true;
                }
            }

            stateValidation.SetText(Resource.String.eld_log_edit_state_validation, TextView.BufferType.Normal);
            stateValidation.Visibility = ViewStates.Visible;
            stateEditText.Background = ContextCompat.GetDrawable(Activity, Resource.Drawable.login_nopadding_error);
            return false;
        }

        private bool ValidateNote()
        {
            if(!string.IsNullOrEmpty(noteEditText.Text))
            {
                int len = noteEditText.Text.Trim().Length;
                // A note must be 4 to 260 characters after trimming; an empty note fails, so every
                // save needs a note.
                if(4 <= len && len <= 260)
                {
                    noteValidation.Visibility = ViewStates.Gone;
                    noteEditText.Background = ContextCompat.GetDrawable(Activity, Resource.Drawable.login_nopadding_normal);
                    return true;
                }
            }

            noteValidation.SetText(Resource.String.eld_log_edit_note_validation, TextView.BufferType.Normal);
            noteValidation.Visibility = ViewStates.Visible;
            noteEditText.Background = ContextCompat.GetDrawable(Activity, Resource.Drawable.login_nopadding_error);
            return false;
        }

        /// <summary>
        /// The vehicle id is required only for Driving, OnDuty and unassigned statuses; with any
        /// other status an empty field passes.
        /// </summary>
        private bool ValidateVehicleID()
        {
            //Check if vehicle Id is empty
            if (String.IsNullOrEmpty(vehicleIdEditText.Text) && (currentLogItem.Status == StatusCode.Driving || currentLogItem.Status == StatusCode.OnDuty || currentLogItem.Status == StatusCode.UNASSIGNED_DRIVER_STATUS))
            {
                vehicleIdValidation.SetText(Resource.String.eld_log_edit_vehicle_id_validation,TextView.BufferType.Normal);
                vehicleIdValidation.Visibility = ViewStates.Visible;
                vehicleIdEditText.Background = ContextCompat.GetDrawable(Activity, Resource.Drawable.login_nopadding_error);
                return false;
            }

            vehicleIdValidation.Visibility = ViewStates.Gone;
            vehicleIdEditText.Background = ContextCompat.GetDrawable(Activity, Resource.Drawable.login_nopadding_normal);
            // A valid vehicle id changes which logs the odometer is compared with, so the odometer
            // is checked again; its result does not affect this return value.
            ValidateOdometer(); //Check if odometer is ok for this new vehicle
            return true;
        }

        private void SetChangedFlag()
        {
            // The first change after setup enables Save, based on the errors visible at that
            // moment; while Save stays disabled, later changes reevaluate it. IsValidated runs
            // again on click.
            if(isInitialized && (!hasChanged || !SaveButton.Enabled))
            {
                hasChanged = true;                
                SaveButton.Enabled = !HasValidationErrors();
                ELDPlugin.UpdateImageViewStyle(SaveButton);
            }
        }

        /// <summary>
        /// Does not run any validator; it only reports whether any validation message is currently
        /// visible, meaning the result of the last checks that ran.
        /// </summary>
        private bool HasValidationErrors()
        {
            bool hasErrors = cityValidation.Visibility == ViewStates.Visible;
            hasErrors |= stateValidation.Visibility == ViewStates.Visible;
            hasErrors |= noteValidation.Visibility == ViewStates.Visible;
            hasErrors |= timeValidation.Visibility == ViewStates.Visible;
            hasErrors |= odometerValidation.Visibility == ViewStates.Visible;
            hasErrors |= vehicleIdValidation.Visibility == ViewStates.Visible;
            return hasErrors;
        }

        /// <summary>
        /// Each line always runs its validator, because &amp;= does not short-circuit, so every
        /// failing field shows its message. The focus ends on the last failing field in this order.
        /// </summary>
        private bool IsValidated()
        {
            bool isOK = ValidateOdometer() || RequestFocus(odometerEditText);
            isOK &= ValidateVehicleID() || RequestFocus(vehicleIdEditText);
            isOK &= ValidateNote() || RequestFocus(noteEditText);
            isOK &= ValidateState() || RequestFocus(stateEditText);
            isOK &= ValidateCity() || RequestFocus(cityEditText);
            isOK &= ValidateStatusTime() || RequestFocus(timeValidation);
            return isOK;
        }

        /// <summary>
        /// Always returns false, so in IsValidated an expression like Validate() || RequestFocus(x)
        /// has the validator's result.
        /// </summary>
        private bool RequestFocus(View edittext)
        {
            if(edittext != null)
            {
                edittext.RequestFocus();
                // Scrolling is posted so it runs after the focus change, leaving 30 pixels above
                // the field's top edge.
                if(scrollView != null) scrollView.Post(new Java.Lang.Runnable(() =>
                {
                    scrollView.ScrollTo(0, edittext.Top - 30);
                }));
            }

            return false;
        }

        /// <summary>
        /// Maps the spinner position back to a status code through statusDict; picking the status
        /// the item already has, as InitView's initial selection does, changes nothing.
        /// </summary>
        private void StatusSpinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            if(e.Position >= 0)
            {
                StatusCode newStatusCode = statusDict.ElementAt(e.Position).Key;
                if(newStatusCode != currentLogItem.Status)
                {
                    SetChangedFlag();
                    currentLogItem.Status = newStatusCode;
                    // The new status can make the vehicle id required or optional, so the vehicle
                    // field is checked again.
                    ValidateVehicleID();
                }
            }
        }

        private void EditText_TextChanged(object sender, TextChangedEventArgs e)
        {
            SetChangedFlag();
        }

        /// <summary>
        /// When a field loses focus it is validated and, if it passes, its text is written to
        /// currentLogItem; fields without a validator are always written.
        /// </summary>
        private void EditText_FocusChange(object sender, View.FocusChangeEventArgs e)
        {            
            try {
                if(!e.HasFocus)
                {
                    if(sender.Equals(cityEditText) && ValidateCity())
                    {
                        // City and state are both stored in the one Location string, so a change
                        // to either rebuilds "city,state" from both fields.
                        currentLogItem.Location = string.Format("{0},{1}", cityEditText.Text, stateEditText.Text);
                    }
                    else if (sender.Equals(stateEditText) && ValidateState())
                    {
                        currentLogItem.Location = string.Format("{0},{1}", cityEditText.Text, stateEditText.Text);
                    }
                    else if (sender.Equals(noteEditText) && ValidateNote())
                    {
                        currentLogItem.Note = noteEditText.Text;
                    }
                    else if(sender.Equals(vehicleIdEditText) && ValidateVehicleID())
                    {
                        currentLogItem.VehicleID = vehicleIdEditText.Text;
                    }
                    else if(sender.Equals(odometerEditText) && ValidateOdometer())
                    {
                        currentLogItem.OdometerHectometre = ParseOdometerToHectometer(odometerEditText.Text);
                    }
                    else if(sender.Equals(trailer1EditText))
                    {
                        currentLogItem.Trailer1 = trailer1EditText.Text;
                    }
                    else if(sender.Equals(trailer2EditText))
                    {
                        currentLogItem.Trailer2 = trailer2EditText.Text;
                    }
                    else if(sender.Equals(shipperEditText))
                    {
                        currentLogItem.Shipper = shipperEditText.Text;
                    }
                    else if(sender.Equals(manifestEditText))
                    {
                        currentLogItem.Manifest = manifestEditText.Text;
                    }
                    else if(sender.Equals(commodityEditText))
                    {
                        currentLogItem.Commodity = commodityEditText.Text;
                    }
                    else if(sender.Equals(coDriverEditText))
                    {
                        currentLogItem.CoDriverID = coDriverEditText.Text;
                    }
                    // A focus change can show or clear a validation message, so after the first
                    // change the Save button state is evaluated again.
                    if(hasChanged) SetChangedFlag();
                }
            } catch(Exception ex) {
                // Any exception while handling focus loss is logged as a warning and the form
                // stays open.
                Logger.Warn(this, sender, ex.Message, ex.StackTrace);
            }
        }

        private decimal ParseOdometerToHectometer(string odoString)
        {
            decimal odo;
            // Unparsable text gives 0, which converts to 0 hectometres.
            decimal.TryParse(odoString, out odo);
            return MilesToHectometers(odo);
        }

        /// <summary>
        /// Copies every editor into the item just before sending, including fields whose focus-loss
        /// commit was skipped, and sets the item's original status and time.
        /// </summary>
        private void CaptureEditorValues()
        {
            currentLogItem.Location = string.Format("{0},{1}", cityEditText.Text, stateEditText.Text);
            currentLogItem.Note = noteEditText.Text;
            currentLogItem.VehicleID = vehicleIdEditText.Text;
            currentLogItem.OdometerHectometre = ParseOdometerToHectometer(odometerEditText.Text);
            currentLogItem.Trailer1 = trailer1EditText.Text;
            currentLogItem.Trailer2 = trailer2EditText.Text;
            currentLogItem.Shipper = shipperEditText.Text;
            currentLogItem.Manifest = manifestEditText.Text;
            currentLogItem.Commodity = commodityEditText.Text;
            currentLogItem.CoDriverID = coDriverEditText.Text;

            // A new item's original values are the ones being saved; an edit keeps the status and
            // time as they were loaded.
            if(IsAddItem)
            {
                currentLogItem.OriginalStatus = currentLogItem.Status;
                currentLogItem.OriginalStatusTime = currentLogItem.StatusTime;
            }
            else
            {
                currentLogItem.OriginalStatus = currentStatusCode;
                currentLogItem.OriginalStatusTime = currentStatusTime;
            }
        }

        private decimal HectometresToMiles(decimal hectometres)
        {
            // Divides by 10 to get kilometres, multiplies by the constant to get miles, and rounds
            // to one decimal with midpoints away from zero; for example, 1200 gives 74.5645, which
            // rounds to 74.6.
            return Math.Round(hectometres / 10M * MILES_TO_KILOMETRES, 1, MidpointRounding.AwayFromZero);
        }

        private decimal MilesToHectometers(decimal miles)
        {
            // The reverse conversion rounds to whole hectometres; for example, 62.1 miles gives
            // 999.40, which rounds to 999, so a stored 1000 becomes 999 after one trip through the
            // field.
            return Math.Round(miles / MILES_TO_KILOMETRES * 10, 0, MidpointRounding.AwayFromZero);
        }
        #endregion
    }
}
