/*
 * Lists a driver's ELD logs, one row per log day, under a top bar with buttons for the log
 * summary, unauthorized logs and suggested edits, plus log transfer during a DOT inspection.
 * OnCreateView reads the driver ID and mode flags from the fragment arguments, resolves the
 * driver, wires the buttons and shows badge counts and the transfer status. OnResume and the
 * suggested-edits toggle then call refreshData, which rebuilds LogsListRowList from the driver's
 * log summary and rebinds the adapter. The transfer dialogs keep the chosen delivery method and
 * comment in fields between dialogs. A TransferLogsReceived handler refreshes the status line when
 * a response for this driver arrives.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Database;
using Android.Graphics.Drawables;
using Android.Content.PM;
using Cyritro;
using Cyritro.Views;
using Cyritro.Service;
using Cyritro.Service.ELD;
using Cyritro.Service.ELD.Data;
using Cyritro.Presentation.Common;
using Cyritro.Presentation.ELDDriver;
using Evteza;
using Evteza.Diagnostics;

namespace Cyritro.Presentation.ELD
{
	/// <summary>
	/// ELDDriverLogListView shows the ELD Logs for a given driver
	/// </summary>
	public class ELDDriverLogListView : ELDFragment 
	{
        public const string TAG = "ELDDriverLogListView.cs";
        /// <summary>
        /// Caps the transfer comment twice: as the editor dialog's limit and again when the entered
        /// text is stored.
        /// </summary>
        private const int COMMENT_CHAR_LIMIT = 60;
		/// <summary>
		/// Forwards a fixed view id and TAG as the view name to the two-argument constructor.
		/// </summary>
		public ELDDriverLogListView() : this(423, TAG) { }
        /// <summary>
        /// Rows currently shown. SetRowData replaces this list, populateList hands it to the
        /// adapter, and OnItemClick indexes it by list position, so it must match what the adapter
        /// displays.
        /// </summary>
        private List<LogsListRow> LogsListRowList = new List<LogsListRow>();
        /// <summary>
        /// Created on the first populateList call and reused afterwards with only its EntryList
        /// swapped.
        /// </summary>
        private ELDDriverLogsListAdapter eldDriverLogsListAdapter;

        private View rootView;
        protected ListView driverLogsListView;
        private ImageView SummaryButton;
        private ImageView UnauthorizedButton;
        private ImageView TransferLogsButton;
        private ImageView SuggestedEditsButton;
        protected CyritroApplication application = null;
        /// <summary>
        /// Either the service's unauthorized driver or a driver that passed the logged-in and
        /// authenticated check in OnCreateView.
        /// </summary>
        protected ELDDriverUser driver = null;
        private string driverID;
        /// <summary>
        /// Number of days back from today that SetHeaderDate uses as the start of its range.
        /// </summary>
        private const int NUMOFDAYS = 7;
        private int unAuthorizedMessageCount = 0;
        private int suggestedEditsMessageCount = 0;
        /// <summary>
        /// Inspection mode turns on the transfer button, the TransferLogsReceived subscription, the
        /// transfer status line and the DOT titles, and turns off the unsigned logs warning in
        /// OnDestroy.
        /// </summary>
        private bool DOTInspection;
        private bool IsDOTUnauthorised;
        private bool transferLogsEnabled;
        /// <summary>
        /// Mirrors HasSuggestedEditsBtnBeenPressed. It is passed to the log view on row click and
        /// decides whether an empty filtered list raises a toast.
        /// </summary>
        private bool IsSuggestedEdits = false;
        /// <summary>
        /// Flipped on each press of the suggested edits button. OnResume resets it to false once
        /// the driver has no suggested edits left.
        /// </summary>
        private bool HasSuggestedEditsBtnBeenPressed = false;
        /// <summary>
        /// Set when the user drills into the summary, unauthorized logs or a log day, and reset in
        /// OnCreateView. OnDestroy shows the unsigned logs warning only while this is false.
        /// </summary>
        private bool isDrilldownDispose = false;
        /// <summary>
        /// The dialog captions are kept in fields because the result handler finds the pressed
        /// button by comparing ButtonResult against these exact strings.
        /// </summary>
        private string buttonOK = string.Empty;
        private string buttonComment = string.Empty;
        private string optionEmail = string.Empty;
        private string optionWS = string.Empty;
        /// <summary>
        /// Cast to the dialog's SelectedIndex and back from it. The option list order, web service
        /// then email, must therefore line up with the enum's numeric values.
        /// </summary>
        private DOTTransferLogsDeliveryMethod transferMethod = DOTTransferLogsDeliveryMethod.WebService;
        /// <summary>
        /// Survives between the transfer dialog and the comment editor. It is cleared only when the
        /// transfer dialog closes with neither OK nor Comment.
        /// </summary>
        private string comment = string.Empty;
        /// <summary>
        /// Kept so that a matching transfer response can dismiss the confirmation before its
        /// auto-hide runs out.
        /// </summary>
        private CommonDialog sentDialog = null;

        /// <summary>
        /// Declared const so these ids can serve as case labels in OnClick.
        /// </summary>
        private const int summaryBtn = Resource.Id.btnTopBarSummary;
        private const int unauthorizedBtn = Resource.Id.btnTopBarUnauthorized;
        private const int transferLogsBtn = Resource.Id.btnTopBarTransferLog;
        private TextView tvMsgCount;
        private TextView tvEditsMsgCount;
        private TextView tvDriverName;
        private LinearLayout suggestedDesc;
        private LinearLayout logsTransferStatus;
        private TextView logsTransferStatusText;

        public ELDDriverLogListView(int viewId, string viewName) : base(viewId, viewName)
        {
            this.IsTopLevel = false;
        }

        protected DateTime LogDate { get; private set; }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {           
            // The fragment cannot work without arguments; returning null leaves it without a view.
            if (Arguments != null)
            {
                driverID = Arguments.GetString("parDriverLogDriverID");
                DOTInspection = Arguments.GetBoolean("parDriverLogDotInspection");
                IsDOTUnauthorised = Arguments.GetBoolean("parDriverLogDOTUnAuthorised", false);
            }
            else
            {
                Logger.Warn(Tag, "arguments expected but not received.");
                return null;
            }
            // Read before SetSecondBarViews and SetLogsTransferStatus, which both depend on it.
            transferLogsEnabled = eldService.IsTransferLogsEnabled;
            isDrilldownDispose = false;
            rootView = base.OnCreateView(inflater, container, savedInstanceState);
            // The base may already have set rootLayout; otherwise it is looked up in the inflated
            // view.
            if (rootLayout == null)
            {
                rootLayout = rootView.FindViewById<LinearLayout>(Resource.Id.parentLayout);
            }
            rootLayout.AddView(inflater.Inflate(Resource.Layout.ELDDriverLogListTopBar, container, false));
            // Unauthorized mode uses the service's unauthorized driver with no login check. Any
            // other driver must be logged in and authenticated, or the fragment finishes.
            if (IsDOTUnauthorised)
                driver = eldService.UnauthorizedDriver;
            else
            {
                driver = eldService.GetDriver(driverID);
                if (driver == null || !driver.IsLoggedInAndAuthenticated)
                {
                    Finish();
                    return null;
                }
            }

            // Needed for the toasts shown from OnClick, OnResume and SetRowData.
            application = ServiceContainer.GetService<Android.App.Application>() as CyritroApplication;
            // Must follow driver resolution, because it reads driver.Realname. It must also
            // precede SetSuggestedEditCount, which uses the SuggestedEditsButton and
            // tvEditsMsgCount it assigns.
            SetSecondBarViews();
            driverLogsListView = rootView.FindViewById<ListView>(Resource.Id.driverlogslistview);
            suggestedDesc = rootView.FindViewById<LinearLayout>(Resource.Id.SuggestedEditsDescLayout);
            SetSuggestedEditCount(tvEditsMsgCount);
            logsTransferStatus = rootView.FindViewById<LinearLayout>(Resource.Id.logsTransferStatusLayout);
            logsTransferStatusText = rootView.FindViewById<TextView>(Resource.Id.logsTransferStatus);
            SetLogsTransferStatus();

            UnauthorizedButton.Click += delegate (object sender, EventArgs e) { OnClick(sender, e); };
            // Each press flips between the full list and only the days with suggested edits, then
            // rebuilds the rows.
            SuggestedEditsButton.Click += (sender, e) =>
            {
                HasSuggestedEditsBtnBeenPressed = !HasSuggestedEditsBtnBeenPressed;
                IsSuggestedEdits = HasSuggestedEditsBtnBeenPressed;
                refreshData(HasSuggestedEditsBtnBeenPressed);

            };

            SummaryButton.Click += delegate (object sender, EventArgs e) { OnClick(sender, e); };   // Summary button

            driverLogsListView.ItemClick += delegate (object sender, AdapterView.ItemClickEventArgs e) { OnItemClick(e); };

            return rootView;
        }

        
        public override void OnDestroyView()
        {
            base.OnDestroyView();
            // Undoes the subscription made in SetSecondBarViews, which also happens only when
            // DOTInspection is set.
            if(DOTInspection)
                ELDPlugin.TransferLogsReceived -= ELDPlugin_TransferLogsReceived;
        }

        private void SetSecondBarViews()
        {
            // Outside inspection mode TransferLogsButton stays null and no transfer events are
            // received. Inside it, the button is disabled when transfer is not enabled.
            if (DOTInspection)
            {
                TransferLogsButton = secondBarLayout.FindViewById<ImageView>(transferLogsBtn);
                TransferLogsButton.SetImageResource(getResourceIdFromTheme(Resource.Attribute.topbar_email_button_img));
                TransferLogsButton.Visibility = ViewStates.Visible;
                TransferLogsButton.Enabled = transferLogsEnabled;
                ELDPlugin.UpdateImageViewStyle(TransferLogsButton);
                TransferLogsButton.Click += delegate (object sender, EventArgs e) { OnClick(sender, e); };
                ELDPlugin.TransferLogsReceived += ELDPlugin_TransferLogsReceived;
            }
            
            UnauthorizedButton = secondBarLayout.FindViewById<ImageView>(unauthorizedBtn);
            UnauthorizedButton.SetImageResource(getResourceIdFromTheme(Resource.Attribute.topbar_descriptor_button_img));
            UnauthorizedButton.Visibility = ViewStates.Visible;
            tvMsgCount = rootView.FindViewById<TextView>(Resource.Id.text_topbar_unauthorizedCount);
            tvMsgCount.Visibility = ViewStates.Visible;
            SetUnauthorizedMsgCount(tvMsgCount);

            SuggestedEditsButton = secondBarLayout.FindViewById<ImageView>(Resource.Id.btnTopBarSugested);
            SuggestedEditsButton.SetImageResource(getResourceIdFromTheme(Resource.Attribute.topbar_suggestedEdits_button_img));
            // The suggested edits button's visibility is decided later by SetSuggestedEditCount.
            tvEditsMsgCount = secondBarLayout.FindViewById<TextView>(Resource.Id.text_topbar_sugestedEdits);

            SummaryButton = secondBarLayout.FindViewById<ImageView>(summaryBtn);
            SummaryButton.SetImageResource(getResourceIdFromTheme(Resource.Attribute.topbar_diag_button_img));
            SummaryButton.Visibility = ViewStates.Visible;

            tvDriverName = secondBarLayout.FindViewById<TextView>(Resource.Id.topbar_driver_name);
            tvDriverName.SetText(driver.Realname, TextView.BufferType.Normal);
            tvDriverName.Visibility = ViewStates.Visible;
        }
        public int UnAuthorizedMessageCount
        {
            get { return unAuthorizedMessageCount; }
            set { unAuthorizedMessageCount = value; }
        }


        public int SuggestedEditsMessageCount
        {
            get { return suggestedEditsMessageCount; }
            set { suggestedEditsMessageCount = value; }
        }


        /// <summary>
        /// Dispatches the top bar clicks by view id. The suggested edits button has its own
        /// handler.
        /// </summary>
        void OnClick(object sender, System.EventArgs e)
        {
            ImageView senderButton = (ImageView)sender;


            switch (senderButton.Id)
            {
                case (summaryBtn):
                    // Re-fetches the driver by ID. When it has no log summary, a toast is shown
                    // and the user stays on this list.
                    ELDDriverUser driverInfo = eldService.GetDriver(driverID);
                    ELDVehicleInfo vehicleInfo = (eldService as ELDService).CurrentVehicle;
                    ELDDriverLogSummary logSummary = null;
                    if (driverInfo != null && driverInfo.DriverInfo != null)
                        logSummary = driverInfo.DriverInfo.LogSummary;
                    if (logSummary == null)
                    {
                        string toastTitle = application.GetString(Resource.String.txt_videoOnfo_title_info);
                        string toastTxt = application.GetString(Resource.String.info_logsUnavailable);
                        PopupToast.MakeText(application.ApplicationContext, toastTxt, toastTitle, Android.Widget.ToastLength.Long).Show();
                        return;
                    }
                    isDrilldownDispose = true;
                    // Opens the summary for today's local midnight converted to UTC.
                    ELDPlugin.ShowDriverLogSummaryView(driverID, DateTime.Today.ToUniversalTime(), DOTInspection);
                    break;

                case (unauthorizedBtn):
                    isDrilldownDispose = true;
                    ELDPlugin.ShowUnauthorisedDriverLogs(driverID);
                    break;
                case (transferLogsBtn):
                    ShowTransferlogDialog();
                    break;
            }
        }


        /// <summary>
        /// Offers the two delivery methods with Comment and OK buttons and preselects the last
        /// chosen method. The same dialog is reopened after the comment editor closes.
        /// </summary>
        private void ShowTransferlogDialog()
        {
            buttonOK = GetString(Resource.String.text_ok);
            buttonComment = GetString(Resource.String.text_comment);
            optionEmail = GetString(Resource.String.text_email);
            optionWS = GetString(Resource.String.text_webservice);

            List<string> optionList = new List<string> {optionWS,
                                                        optionEmail };

            CommonDialog d = new CommonDialog(GetString(Resource.String.dlg_log_transfer),
                                                        new List<string> { buttonComment,buttonOK })
                                    .AddListView(optionList);
            d.SelectedIndex = (int)transferMethod;
            d.ShowDialog(TransferLogsdDialogResultHandler);
        }

        private void TransferLogsdDialogResultHandler(DialogResult result)
        {
            // An index of -1 means no option was selected, so the previously chosen method is
            // kept.
            if (result.SelectedIndex != -1)
                transferMethod = (DOTTransferLogsDeliveryMethod)result.SelectedIndex;

            if (result.ButtonResult == buttonOK)
            {
                ELDService service = eldService as ELDService;
                // The stored comment is sent with the current vehicle's ELD identifier, or null
                // when there is no current vehicle. The comment is not cleared after sending.
                service.RequestEldLogTransfer(driverID, comment, eldService.CurrentVehicle?.ELDIdentifierId, transferMethod);
                SetLogsTransferStatus();
                sentDialog = new CommonDialog(GetString(Resource.String.dlg_log_transfer), new List<string> { GetString(Resource.String.btn_close) }).AddContent(string.Format(GetString(Resource.String.dlg_log_transfer_Sent), driver.Realname), false, -1);
                // The confirmation hides itself after 30 seconds unless a matching response
                // dismisses it first.
                sentDialog.AutoHideSeconds = 30;
                sentDialog.ShowDialog();
            }
            else if (result.ButtonResult == buttonComment)
            {
                CommonDialog d = new CommonDialog(GetString(Resource.String.dlg_log_transfer_comment_title),
                                                    new List<string> { GetString(Resource.String.text_clear), GetString(Resource.String.btn_close) })
                                    .AddEditorView(comment, GetString(Resource.String.dlg_log_transfer_comment_Hint), false, COMMENT_CHAR_LIMIT);
                d.ShowDialog((r) =>
                {
                    // Only Close with non-empty text replaces the stored comment. Clear, or Close
                    // with empty text, keeps the earlier one.
                    if (r.ButtonResult == GetString(Resource.String.btn_close) && r.InputResult != string.Empty)
                    {
                        comment = r.InputResult;
                        // For example, a 75-character input is stored as its first 60 characters.
                        if (comment.Length > COMMENT_CHAR_LIMIT)
                            comment = comment.Substring(0, COMMENT_CHAR_LIMIT);
                    }
                    // Either way the transfer dialog comes back, so the user still chooses OK or
                    // cancels there.
                    ShowTransferlogDialog();
                });
            }
            else
            {
                comment = string.Empty;
            }
        }

        private void ELDPlugin_TransferLogsReceived(ELDTransferLogsInfoMessage transferLogsResponse)
        {
            try
            {
                // Responses for other drivers are ignored. The UI work is posted to the UI thread,
                // and any exception is only logged.
                if (transferLogsResponse.DriverId == driverID)
                    UIThreadRunnable.RunOnUiThread(() =>
                    {
                        if (sentDialog != null)
                        {
                            sentDialog.Dismiss();
                            sentDialog = null;
                        }
                        SetLogsTransferStatus();
                    });
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }
       
        /// <summary>
        /// Shows the state of the driver's last log transfer request during an inspection,
        /// or hides the status line when there is none.
        /// </summary>
        private void SetLogsTransferStatus()
        {
            // Shown only in inspection mode with transfer enabled, and only when a stored transfer
            // record exists for this driver.
            if (DOTInspection && transferLogsEnabled)
            {
                TransferLogsTable transferLogsTable = ServiceContainer.GetService<TransferLogsTable>();
                DOTTransferLogsData transferLogsLocalData = transferLogsTable.GetLastDOTTransferLogsData(driverID);
                if (transferLogsLocalData != null)
                {
                    logsTransferStatus.Visibility = ViewStates.Visible;
                    // The times are shown in the driver's configured time zone, falling back to
                    // the device zone when it is missing or unknown. A CompletedTime of
                    // DateTime.MinValue means the transfer has not finished yet, and the completed
                    // time is then left blank.
                    TimeZoneInfo tzi = eldService.GetDriverTimezoneInfo(driver);
                    string requestTime = Cyritro.Service.ELD.DateTimeHelper.GetLocalTime(transferLogsLocalData.RequestTime, tzi).ToString();
                    string completedTime = transferLogsLocalData.CompletedTime > DateTime.MinValue ? Cyritro.Service.ELD.DateTimeHelper.GetLocalTime(transferLogsLocalData.CompletedTime, tzi).ToString() : "";
                    string statusText = string.Empty;
                    int color = Resource.Color.logsTransferOriginal;
                    // A status outside the three handled codes leaves the text empty in the
                    // original colour.
                    if (transferLogsLocalData.Status == DOTTransferLogsResponseCode.Pending)
                    {
                        statusText = string.Format(GetString(Resource.String.TransferLogs_Waiting), requestTime);
                        color = Resource.Color.logsTransferOriginal;
                    }
                    else if (transferLogsLocalData.Status == DOTTransferLogsResponseCode.Success)
                    {
                        statusText = string.Format(GetString(Resource.String.TransferLogs_Success), requestTime, completedTime, transferLogsLocalData.Description);
                        color = Resource.Color.logsTransferSuccess;
                    }
                    else if (transferLogsLocalData.Status == DOTTransferLogsResponseCode.Failed)
                    {
                        statusText = string.Format(GetString(Resource.String.TransferLogs_Failure), requestTime, completedTime, transferLogsLocalData.Description);
                        color = Resource.Color.logsTransferFailure;
                    }
                    logsTransferStatusText.SetText(statusText, TextView.BufferType.Normal);
                    logsTransferStatusText.SetTextColor(Resources.GetColor(color));
                }
                else
                    logsTransferStatus.Visibility = ViewStates.Gone;
            }
            else
                logsTransferStatus.Visibility = ViewStates.Gone;
        }

        private void populateList()
        {
            // The scroll state is saved before rebinding and restored afterwards, so refreshing
            // does not jump the list back to the top.
            IParcelable listState = driverLogsListView.OnSaveInstanceState();
            if (eldDriverLogsListAdapter != null)
            {
                eldDriverLogsListAdapter.EntryList = LogsListRowList;
            }
            else
            {
                TimeZoneInfo tzi = eldService.GetDriverTimezoneInfo(driver);
                eldDriverLogsListAdapter = new ELDDriverLogsListAdapter(Activity, LogsListRowList, tzi);
            }

            driverLogsListView.Adapter = eldDriverLogsListAdapter; ;
            eldDriverLogsListAdapter.NotifyDataSetChanged();
            driverLogsListView.OnRestoreInstanceState(listState);
        }


        /// <summary>
        /// The row is looked up by its position in LogsListRowList and opened with the current
        /// inspection, unauthorized and suggested edits flags.
        /// </summary>
        protected virtual void OnItemClick(AdapterView.ItemClickEventArgs e)
        {           
            Java.Lang.Object driverInfo = driverLogsListView.GetItemAtPosition(e.Position);
            isDrilldownDispose = true;
            ELDPlugin.ShowDriverLogView(driverID, LogsListRowList[e.Position].date,DOTInspection, IsDOTUnauthorised, IsSuggestedEdits);
        }

        public override void OnResume()
        {
            
            try
            {
                base.OnResume();
                
                // When the driver has no suggested edits left in the log window, suggested-edits
                // mode is left automatically.
                eldService.GetLogDatesFromLogLengthLocalUTC(out DateTime startDate, out DateTime endDate, driverID);
                if (eldService.GetSuggestedEditCount(driverID, startDate, endDate) <= 0)
                {
                    IsSuggestedEdits = false;
                    this.HasSuggestedEditsBtnBeenPressed = false;
                }
                // An authorized driver without DriverInfo gets a toast, and the list is not
                // refreshed.
                if (!IsDOTUnauthorised && (driver == null || driver.DriverInfo == null))
                 {
                     string toastTitle = application.GetString(Resource.String.txt_videoOnfo_title_info);
                     string toastTxt = application.GetString(Resource.String.info_drivercantreceiveinfo);
                     PopupToast.MakeText(application.ApplicationContext, toastTxt, toastTitle, Android.Widget.ToastLength.Long).Show();
                     return;
                 }
                  refreshData(HasSuggestedEditsBtnBeenPressed);
            }
            catch (System.Exception ex)
            {
                // Any failure while resuming is logged and closes the fragment.
                Logger.Error(this, ex);
                Finish();
            }

            }
   


        private void refreshData(bool hasSuggestedEditsBtnBeenPressed)
        {
            // The title is set the same way in both branches; only the suggested edits description
            // line differs.
            if ( hasSuggestedEditsBtnBeenPressed )
            {
                setScreenTitle();
                suggestedDesc.Visibility = ViewStates.Visible;
            }
            else
            {
                setScreenTitle();
                suggestedDesc.Visibility = ViewStates.Gone;
            }
            SetRowData(hasSuggestedEditsBtnBeenPressed); // get row data
            populateList();
        }

        /// <summary>
        /// Outside inspection the logs title is used. During inspection the suggested edits title
        /// applies while that mode is on, and the DOT title otherwise.
        /// </summary>
        private void setScreenTitle()
        {
            if ( !DOTInspection)
            {
                Activity.SetTitle(Resource.String.txt_TopBarLogs); 
            }
            else if (this.HasSuggestedEditsBtnBeenPressed)
            {
                Activity.SetTitle(Resource.String.title_suggestedEdits);
            }
            else if (this.DOTInspection)
            {
                this.SetTitle(Resources.GetString(Resource.String.title_dot));
            }
        }
        public override void OnDestroy()
        {
            base.OnDestroy();
            // The driver is re-fetched because it may have changed status. The warning is shown
            // only outside inspection, when not drilling down, and when the driver is logged in or
            // present.
            ELDDriverUser driver = eldService.GetDriver(driverID);
            if (!DOTInspection && !isDrilldownDispose)
                if (driver != null && (driver.Status == StatusCode.DriverLoggedIn || driver.Status == StatusCode.DriverIsPresent))
                    ELDPlugin.EvaluateAndShowUnsighedLogsWarning(driverID);
        }

        
        private void SetRowData(bool hasSuggestedEditsPressed)
        {
            // Without a log summary the previous rows stay in place and only an error is logged.
            if (driver == null || driver.DriverInfo == null || driver.DriverInfo.LogSummary == null)
            {
                Logger.Error(Tag, "SetRowData LogSummary is null.");
                return;
            }
            // Capacity is LogLength plus one.
            List<LogsListRow> logLengthList = new List<LogsListRow>(driver.DriverInfo.LogLength + 1);
            List<ELDDriverLog> driverLogsList = new List<ELDDriverLog>(driver.DriverInfo.LogLength + 1);
            // SetSigned is called before the logs are read, so each row's IsSigned comes after
            // that call.
            driver.DriverInfo.LogSummary.SetSigned();
            driverLogsList = driver.DriverInfo.LogSummary.Logs;
            foreach (ELDDriverLog l in driverLogsList)
            {
                bool hasLocationError = l.DoDriverLogsHaveLocationError();
                LogsListRow row = new LogsListRow();
                row.date = l.Date;
                row.logsSigned = l.IsSigned;
                row.HasLocationError = hasLocationError;
                if (l.UnidentifiedDriverRecords)
                {
                    // Adds one per log with unidentified driver records on top of the service
                    // count set in SetUnauthorizedMsgCount. The badge text is not redrawn here.
                    UnAuthorizedMessageCount += 1;
                }
                // In suggested-edits mode only days that have at least one suggested edit log
                // become rows.
                if (hasSuggestedEditsPressed)
                {
                    if (l.GetSuggestedEditLogs().Count > 0)
                        logLengthList.Add(row);
                }
                else
                    logLengthList.Add(row);
            }
            LogsListRowList = logLengthList; // set full list

            // edit/suggested log btn pressed but 0 logs to view
            if (IsSuggestedEdits && logLengthList.Count <= 0)
            {
                string toastTitle = application.GetString(Resource.String.txt_videoOnfo_title_info);
                string toastTxt = application.GetString(Resource.String.info_logsUneditable);
                PopupToast.MakeText(application.ApplicationContext, toastTxt, toastTitle, Android.Widget.ToastLength.Long).Show();
                return;
            }
        }


        private void SetUnauthorizedMsgCount(TextView tvMsgCount)
        {
            // The badge takes its count from the service and is hidden when the count is zero.
            UnAuthorizedMessageCount = eldService.UnauthorisedLogsCount;
            if (unAuthorizedMessageCount > 0)
            {
                tvMsgCount.Visibility = ViewStates.Visible;
                tvMsgCount.SetText(UnAuthorizedMessageCount.ToString(), TextView.BufferType.Normal);
            }
            else
            {
                tvMsgCount.Visibility = ViewStates.Gone;
            }
        }

        private void SetSuggestedEditCount(TextView tvEditsMsgCount)
        {
            // Counts suggested edits over the driver's log-length window. The button and badge are
            // visible only when at least one exists.
            eldService.GetLogDatesFromLogLengthLocalUTC(out DateTime startDate, out DateTime endDate, driverID);
            SuggestedEditsMessageCount = eldService.GetSuggestedEditCount(driverID, startDate, endDate);
            SuggestedEditsButton.Visibility = tvEditsMsgCount.Visibility = SuggestedEditsMessageCount > 0 ? ViewStates.Visible : ViewStates.Gone;
            tvEditsMsgCount.SetText(SuggestedEditsMessageCount.ToString(), TextView.BufferType.Normal);
        }

        private void SetHeaderDate(TextView tvDate)
        {
            // The range ends at today and starts NUMOFDAYS earlier. The start shows month name and
            // day, and the end adds the year.
            DateTime end = DateTime.Today.ToUniversalTime();
            string start = end.AddDays(-1 * NUMOFDAYS).ToString("MMMM dd");
            string endDate = end.ToString("MMMM dd yyyy");
            tvDate.SetText(start + " - " + endDate, TextView.BufferType.Normal);
        }




    }
 }
