/*
 * Shows one driver's log for a single day as a header, a time graph and a table, and lets the user
 * move between days, certify the log and review edits suggested by another user. OnCreateView
 * reads the driver, date and mode flags from the fragment arguments, resolves the driver and that
 * day's log, builds the three child views, wires the buttons and then calls updateData. updateData
 * is the one refresh path: it looks the log up again for LogDateUtc, recalculates it when stale
 * and pushes the same log object and its data sets into the graph, table and header. Day buttons,
 * the plugin's recalculation event and the sign form's callback all end in updateData. Reviewing
 * suggestions runs through a chain of dialogs that collects decided items in SuggestedEditItems
 * until their count matches the pending count, then signs and hands them to the service.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content;
using Evteza.Diagnostics;
using Cyritro.Service.ELD;
using Cyritro.Presentation;
using Evteza;
using Cyritro.Misc;
using Android.App;
using Cyritro.Presentation.ELDDriver;
using System.Linq;
using System.Collections.Generic;
using Cyritro.Views;
using Cyritro.Service;

namespace Cyritro.Presentation.ELD
{
    /// <summary>
    /// Implements the scroll listener so the fragment can register itself on its own scroll view's
    /// tree observer in OnCreateView.
    /// </summary>
    public class ELDDriverLogView : ELDFragment, ViewTreeObserver.IOnScrollChangedListener
    {
        public const string TAG = "DriverLogView";

        /// <summary>
        /// Items the user has decided during the current review. updateData replaces it with an
        /// empty list on each call, so decisions made before a refresh are dropped; its count is
        /// compared with suggestedItemCount to know when every suggestion has been decided.
        /// </summary>
        protected System.Collections.Generic.List<ELDDriverLogItem> SuggestedEditItems;

        #region Control Declaration

        protected Button nextDayButton;
        protected Button previousDayButton;
        protected ImageView signLogButton;
        
        protected Button acceptButton;
        protected Button rejectButton;
        protected ToggleButton SuggestedEditsButton;

        protected TextView dateView;
        protected TextView statusView;
        protected TextView driverName;
        protected TextView profileName;

        protected TextView tvEditsMsgCount;

        protected ELDDriverlogTimeGraph graph;
        protected Cyritro.Presentation.ELDDriver.ELDLogHeaderView logheader;
        protected Cyritro.Presentation.ELDDriver.ELDLogTableView logTable;
        protected LinearLayout driverLogSecondBarLayout;
        protected LinearLayout contentLayout;

        View rootView;

        private TextView LogDateRecord, DriverLogStatusRecord, SuggestedEditExists;

        #endregion

        #region PropDeclaration

        protected string DriverID { get; private set; }
        protected DateTime LogDateUtc { get; private set; }
        protected bool DOTInspection { get; private set; }
        protected ELDDriverUser driver;
        /// <summary>
        /// Log entry for LogDateUtc, looked up again by exact date in OnCreateView and updateData;
        /// FirstOrDefault leaves it null when the summary holds no entry for that day.
        /// </summary>
        protected ELDDriverLog driverLog = null;
        protected ELDVehicleInfo vehicle = null;
        /// <summary>
        /// Starts as the device timezone and is replaced with the driver's timezone in
        /// OnCreateView; every day shift and display conversion goes through it.
        /// </summary>
        protected TimeZoneInfo driverLocalTimezone = TimeZoneInfo.Local;
        protected bool IsDOTUnauthorised { get; private set; }
        protected bool TransferLogsEnabled {get; private set;} 
        /// <summary>
        /// Taken from the arguments, switched on by updateData when suggestions exist and cleared
        /// by both day buttons; while true the graph and table receive the variants that take true,
        /// sorted by StatusTime.
        /// </summary>
        protected bool IsSuggestedEdits { get; private set; }
        /// <summary>
        /// Both availability flags are computed by logDayExists and read by the day button handlers
        /// before they move the date.
        /// </summary>
        protected bool IsNextDayAvailable {get; private set;}
        protected bool IsPreviousDayAvailable {get; private set;}

        #endregion

        /// <summary>
        /// Passes view id 421 and TAG to the main constructor.
        /// </summary>
        public ELDDriverLogView() : this(421, TAG)
        {
        }

        public ELDDriverLogView(int viewId, string viewName) : base(viewId, viewName)
        {
            IsTopLevel = false;
        }

        public override void OnStart()
        {
            base.OnStart();

            // Paired with the unsubscribe in OnStop, so the handler runs only between start and
            // stop and is never attached twice across restarts.
            ELDPlugin.DriverTimeCalculated += plugin_DriverTimeCalculated;
        }

        public override void OnStop()
        {
            base.OnStop();

            ELDPlugin.DriverTimeCalculated -= plugin_DriverTimeCalculated;
        }

        /// <summary>
        /// Runs when the plugin has recalculated a driver's time. It acts only for this view's
        /// driver and only when data changed; an in-progress selection of suggested edits on the
        /// graph is then discarded with a notice dialog, because the refresh below rebuilds the
        /// data the selection came from.
        /// </summary>
        void plugin_DriverTimeCalculated(string drvrId, bool hasDataChanged)
        {
            if (drvrId == DriverID & hasDataChanged)
            {
                if (graph.CurrentSuggestedEditItems != null && graph.CurrentSuggestedEditItems.Any())
                {
                    graph.CurrentSuggestedEditItems.Clear();
                    var ctx = ((ServiceContainer.GetService<Android.App.Application>()) as Android.Content.Context).ApplicationContext;
                    string content = ctx.GetString(Resource.String.lbMsgEditsResetByELD);
                    var dialog = new Cyritro.Views.CommonDialog("", new List<string>(){ctx.GetString(Resource.String.ok)}).AddContent(content, false);
                    dialog.ShowDialog();
                }
                updateData();
            }
        }

        /// <summary>
        /// Returns null after Finish when an authorised driver is missing or not logged in and
        /// authenticated; returns the bare root view when arguments or driver info are absent,
        /// before any child view is built.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {   
            rootView = base.OnCreateView(inflater, container, savedInstanceState);

            // The base fragment may already have set rootLayout; only when it has not is it looked
            // up in the inflated root.
            if (rootLayout == null)
            {
                rootLayout = rootView.FindViewById<LinearLayout>(Resource.Id.eldRootLayout);
            }
            rootLayout.AddView(inflater.Inflate(Resource.Layout.ELDLogMainLayout, container, false));

	        driverLogSecondBarLayout = rootView.FindViewById<LinearLayout>(Resource.Id.driverlogSecondBarLayoutHolder);
            driverLogSecondBarLayout.AddView(inflater.Inflate(Resource.Layout.ELDDriverLogSecondBar, container, false));

            // Text shown in the toast when a day button has no log to move to.
            NoMoreDays = Activity.GetString(Resource.String.noMoreDays);

            TransferLogsEnabled = eldService.IsTransferLogsEnabled;

            // Must follow the inflation of the second bar above, since its labels and buttons are
            // looked up inside that bar.
            SetSecondBarViews();
            Bundle arguments = Arguments;
            if (arguments != null)
            {
                DriverID = arguments.GetString("parDriverLogDriverID");
                // dateString is empty on first creation, so the date comes from the arguments.
                // Once a day button has set it, that navigated date wins over the argument date
                // and the screen is scrolled to the table.
                if (string.IsNullOrEmpty(dateString))
                    dateString = arguments.GetString("parDriverLogDate");
                else
                    scrollScreenToLogTable();
                // DateTime.Parse uses the current culture and throws on null or unreadable text.
                // The parsed clock value is kept tick for tick and only its Kind is marked Utc, so
                // no offset is applied.
                DateTime date = DateTime.Parse(dateString);
                LogDateUtc = new DateTime(date.Ticks, DateTimeKind.Utc);
                DOTInspection = arguments.GetBoolean("parDriverLogDotInspection");
                IsDOTUnauthorised = arguments.GetBoolean("parDriverLogDOTUnAuthorised", false);
                IsSuggestedEdits = arguments.GetBoolean("parDriverLogSuggestedEdits", false);
                // Copies the inspection flag into the plugin so other parts of it can read the
                // mode this view was opened in.
                ELDPlugin.isDOTInspection = DOTInspection;
            }
            else
            {
                Logger.Warn(Tag, "arguments expected but not received.");
                return rootView;
            }

            SetTitle(GetString(Resource.String.driverlogTitle));

            // In unauthorised mode the driver comes from the service's UnauthorizedDriver instead
            // of a lookup by id, and no login check is made.
            if (!IsDOTUnauthorised)
            {
                driver = eldService.GetDriver(DriverID);

                if (driver == null || !driver.IsLoggedInAndAuthenticated)
                {
                    Finish();
                    return null;
                }
            }
            else
                driver = (eldService as ELDService).UnauthorizedDriver;

            vehicle = (eldService as ELDService).CurrentVehicle;

            if (driver != null && driver.DriverInfo != null)
            {
                // DateTime.Equals compares ticks only and ignores Kind, so a log matches when its
                // Date holds exactly the same clock value as LogDateUtc.
                driverLog = driver.DriverInfo.LogSummary.Logs.Where(l => l.Date.Equals(LogDateUtc)).FirstOrDefault();
                driverLocalTimezone = eldService.GetDriverTimezoneInfo(driver);
            }
            else
            {
                Logger.Warn(Tag, "arguments expected but not received.");
                return rootView;
            }

            contentLayout = rootView.FindViewById<LinearLayout>(Resource.Id.ContentLayout);
            driverName = rootView.FindViewById<TextView>(Resource.Id.driver_log_driver_name);
            profileName = rootView.FindViewById<TextView>(Resource.Id.driverLog_driverProfileName);
            LogDateRecord = rootView.FindViewById<TextView>(Resource.Id.txtLogDateRecord);
            DriverLogStatusRecord = rootView.FindViewById<TextView>(Resource.Id.txtDriverLogStatus);
            SuggestedEditExists = rootView.FindViewById<TextView>(Resource.Id.txtMsgSuggestedEdit);
            scrollView = rootView.FindViewById<ScrollView>(Resource.Id.scrollView);
            // Makes OnScrollChanged run on every scroll of this scroll view.
            scrollView.ViewTreeObserver.AddOnScrollChangedListener(this);
            tvEditsMsgCount = (TextView)rootView.FindViewById(Resource.Id.tvEditsMsgCount);

            // The header, graph and table are only built when the layout has a ContentLayout; the
            // graph is added after the header and before the table, which fixes their on-screen
            // order.
            if (contentLayout != null)
            {
                logheader = new Cyritro.Presentation.ELDDriver.ELDLogHeaderView(
                    Activity, inflater, container, eldService, IsDOTUnauthorised, DriverID);
                contentLayout.AddView(logheader);
                logTable = new Cyritro.Presentation.ELDDriver.ELDLogTableView(Activity, inflater, 
                    container, IsDOTUnauthorised, driverLocalTimezone, eldService, Resources.GetColor(getTextColorPrimaryIDFromTheme()), jd);
                // Lets the table ask this fragment to refresh everything through updateData.
                logTable.UpdateDataCallback = () => updateData();
                graph = new ELDDriverlogTimeGraph(Activity, IsDOTUnauthorised, IsSuggestedEdits, driver.DriverInfo, logTable);
                graph.LayoutParameters = new ViewGroup.LayoutParams(contentLayout.LayoutParameters);
                // Android treats this value as pixels, so the graph is at least 280 px tall even
                // with little data.
                graph.SetMinimumHeight(280);
                contentLayout.AddView(graph);
                contentLayout.AddView(logTable);
            }

            // initButtons runs first because updateData reads the sign button and the two
            // availability flags it sets up.
            initButtons();
            updateData();

            return rootView;
        }

        Android.Views.IMenuItem addItem;

        /// <summary>
        /// Keeps the add item so updateData can change its visibility later. SetAddMenuButton is
        /// called both here and at the end of updateData because the menu may be created before or
        /// after the first refresh.
        /// </summary>
        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.eld_loglist_menu, menu);
            this.addItem = menu.FindItem(Resource.Id.splus);
            SetAddMenuButton();

            base.OnCreateOptionsMenu(menu, inflater);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.splus)
            {
                // Adding an entry to today's log is refused with a dialog while the driver is in
                // an active duty status; any other day, or a non-active status, opens the log edit
                // form for this driver and date.
                if (IsTodaysLog() && ELDHelper.IsActiveDutyStatus(driver.Status))
                {
                    var dialog = new Cyritro.Views.CommonDialog(GetString(Resource.String.notAllowLogEditTitle),
                        new List<string>() { GetString(Resource.String.ok) }).AddContent(GetString(Resource.String.notAllowLogEdit), false);
                    dialog.ShowDialog();

                }
                else
                    logTable.ShowLogEdit(DriverID, LogDateUtc, 0, true);
            }
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Set once the user has reached the bottom; nothing here resets it.
        /// </summary>
        private bool isScrolled = false;
        public void OnScrollChanged()
        {
            // Distance from top to the lowest scroll position. Example: content 1500 px tall in an
            // 800 px view gives 700, so any ScrollY of 680 or more counts as the bottom.
            var lastPosition = scrollView.GetChildAt(0).Height - scrollView.Height;
            if (lastPosition <= scrollView.ScrollY + 20)
            {
                isScrolled = true;
            }
        }

        // View Binding
        private void SetSecondBarViews()
        {
            dateView = driverLogSecondBarLayout.FindViewById<TextView>(Resource.Id.date_label);
            statusView = secondBarLayout.FindViewById<TextView>(Resource.Id.statusLabel);
            signLogButton = secondBarLayout.FindViewById<ImageView>(Resource.Id.signLogButton);
            nextDayButton = secondBarLayout.FindViewById<Button>(Resource.Id.nextDayButton);
            previousDayButton = secondBarLayout.FindViewById<Button>(Resource.Id.previousDayButton);
        }

        /// <summary>
        /// Empty until a day button stores the navigated date here; OnCreateView reads it to tell a
        /// fresh view from a recreated one.
        /// </summary>
        private string dateString = "";
        private int suggestedItemCount = 0;
        private string NoMoreDays;
        private ScrollView scrollView;

        /// <summary>
        /// Shifts LogDateUtc by addDays within the driver's timezone and checks for a log with
        /// exactly that date. Example: addDays 1 with no next-day entry gives false, so the next
        /// button only shows the toast. Without driver info it always gives false.
        /// </summary>
        private bool logDayExists(int addDays)
        {
            DateTime TargetDate = Cyritro.Service.ELD.DateTimeHelper.AddDaysToUTCTime(LogDateUtc, driverLocalTimezone, addDays);
            if (driver != null && driver.DriverInfo != null)
            {
                return driver.DriverInfo.LogSummary.Logs.Where(l => l.Date.Equals(TargetDate)).Count() > 0;
            }
            return false;
        }

        /// <summary>
        /// Called from OnCreateView, both day buttons, the table callback, the plugin event and the
        /// sign form callback, so each step here has to be repeatable.
        /// </summary>
        void updateData()
        {
            CyritroApplication app = ServiceContainer.GetService<Android.App.Application>() as CyritroApplication;

            if (driver != null && driver.DriverInfo != null)
            {
                driverLog = driver.DriverInfo.LogSummary.Logs.Where(l => l.Date.Equals(LogDateUtc)).FirstOrDefault();
            }
            // Number of suggestions still pending on this log; the list of decisions is emptied
            // alongside it.
            suggestedItemCount = driverLog.GetSuggestedEditLogs().Count();
            SuggestedEditItems = new List<ELDDriverLogItem>();

            // A signed log that still has suggestions is passed to SignLog with false before the
            // status texts below read IsSigned.
            if (driverLog.IsSigned && suggestedItemCount > 0)
                ELDPlugin.SignLog(DriverID, LogDateUtc, false);

            // Recalculates only when the last run is more than an hour old. Example: last
            // calculated 90 minutes ago gives a new run; 30 minutes ago keeps the current figures.
            if (driverLog.LastCalculation < Clock.UtcNow.AddHours(-1)) driverLog.Calculate(IsDOTUnauthorised);

            if (dateView != null)
                dateView.Text = Cyritro.Service.ELD.DateTimeHelper.GetLocalTime(LogDateUtc, driverLocalTimezone).ToString("MMM dd yyyy");
            // The record label mirrors the second bar's date label, so both show the same local
            // date.
            LogDateRecord.Text = dateView.Text;

            if (DriverLogStatusRecord != null)
            {
                // A signed log shows the certified text followed by its signing time in the
                // driver's local time, in 12-hour format with AM or PM.
                if (driverLog.IsSigned)
                    DriverLogStatusRecord.Text = string.Format("{0} ({1})", 
                        app.ApplicationContext.GetText(Resource.String.lbDriverLogStatusCertified),
                        Cyritro.Service.ELD.DateTimeHelper.GetLocalTime(driverLog.SignedTimeUTC, driverLocalTimezone).ToString("MM/dd/yyyy hh:mm tt"));
                else
                    DriverLogStatusRecord.Text = app.ApplicationContext.GetText(Resource.String.lbDriverLogStatusChanged);
            }

            if (statusView != null)
            {
                if (driverLog.IsSigned)
                {
                    statusView.Text = app.ApplicationContext.GetText(Resource.String.lbDriverLogStatusCertified);
                    signLogButton.Visibility = ViewStates.Invisible;
                    // A signed log hides the sign button and detaches its handler.
                    signLogButton.Click -= signButtonOnCick;
                }
                else
                {
                    signLogButton.Visibility = ViewStates.Visible;
                    // Removing before adding leaves exactly one handler attached however many
                    // times updateData runs.
                    signLogButton.Click -= signButtonOnCick;
                    signLogButton.Click += signButtonOnCick;
                    statusView.Text = app.ApplicationContext.GetText(Resource.String.lbDriverLogStatusChanged);
                }
            }
            if (driverName != null)
                driverName.Text = IsDOTUnauthorised ? app.ApplicationContext.GetText(Resource.String.lbSelectUnAuthDriver) : 
                                        (eldService.DriverID != DriverID || DOTInspection ? driver.Realname : "");
            if (string.IsNullOrEmpty(driverName.Text)) driverName.Visibility = ViewStates.Gone;
            else driverName.Visibility = ViewStates.Visible;
            if (profileName != null)
                profileName.Text = !(eldService.DriverID != DriverID || DOTInspection) || driver.DriverInfo == null 
                                                ? "" : driver.DriverInfo.ELDRegulationName;
            if (string.IsNullOrEmpty(profileName.Text)) profileName.Visibility = ViewStates.Gone;
            else profileName.Visibility = ViewStates.Visible;


            // Must set once only, else will keep on true.
            if (suggestedItemCount > 0 && !IsSuggestedEdits)
            {
                // Only ever switched on here; the day buttons switch it off, so a day without
                // suggestions returns to the normal data sets.
                IsSuggestedEdits = true;
            }

            // Refreshed before the graph and table data are read from the log below.
            driverLog.RefreshData();

            // Unauthorised mode only replaces the graph data, leaving the table with its existing
            // data; the other two modes set both.
            if (IsDOTUnauthorised)
                graph.Data = driverLog.GetUnauthorisedLogs(false);
            else if (IsSuggestedEdits)
            {
                graph.Data = driverLog.GetLogGraphData(true).OrderBy(x => x.StatusTime).ToList();
                logTable.Data = driverLog.GetLogsWithoutSummarySignature(true).OrderBy(x => x.StatusTime).ToList();
            }
            else
            {
                graph.Data = driverLog.GetLogGraphData(false);
                logTable.Data = driverLog.GetLogsWithoutSummarySignature(false);
            }

            graph.Invalidate();

            // Header, table and graph all share the same log object, and the header's date is set
            // before it refreshes.
            logheader.DriverLogObj = logTable.DriverLogObj = graph.DriverLogObj = driverLog;
            logheader.LogDate = graph.LogDate = LogDateUtc;
            logheader.refreshData();

            //Suggested edit notifications
            if (suggestedItemCount > 0)
            {
                // Shows the suggestion notice and writes the pending count into the badge.
                SuggestedEditExists.Visibility = ViewStates.Visible;
                SetSuggestedEditCount(tvEditsMsgCount);
            }
            else
            {
                SuggestedEditExists.Visibility = ViewStates.Invisible;
            }

            // Recomputed on each refresh because it depends on motion, duty status, signing and
            // pending suggestions, all of which can change between calls.
            if (driverLog != null)
                signLogButton.Enabled = allowSignLog();

            // Called after Enabled changes so the button's look follows its new state.
            this.ELDPlugin.UpdateImageViewStyle(signLogButton);

            SetAddMenuButton();
        }

        /// <summary>
        /// Does nothing until OnCreateOptionsMenu has stored the add item; afterwards the item is
        /// visible exactly when the service allows log edits.
        /// </summary>
        private void SetAddMenuButton()
        {
            if (this.addItem == null) return;

            this.addItem.SetVisible(eldService.IsLogEditsEnabled);
        }

        /// <summary>
        /// Converts both the log date and the current time into the driver's timezone and compares
        /// only their calendar dates.
        /// </summary>
        private bool IsTodaysLog()
        {
            var driverLogLocalDate = Cyritro.Service.ELD.DateTimeHelper.GetLocalTime(LogDateUtc, driverLocalTimezone);
            var driverLocalCurrentTime = Cyritro.Service.ELD.DateTimeHelper.GetLocalTime(DateTime.Now, driverLocalTimezone);

            return driverLogLocalDate.Date == driverLocalCurrentTime.Date;
        }

        /// <summary>
        /// True only when the vehicle is not in motion and the log is not today's log of a driver
        /// in an active duty status, and then when the log is unsigned, has suggestions, or is
        /// signed outside unauthorised mode. Example: unsigned log, vehicle parked, driver off duty
        /// gives true; the same log while moving gives false.
        /// </summary>
        private bool allowSignLog()
        {
            var suggesteAddOrEditItems = driverLog.GetLogsWithoutSummarySignature(true)
                .Where(x => x.IsSuggestedAddItem || x.IsSuggestedEditItem);
            bool notAllowEditToActiveDuty =
                 ELDHelper.IsActiveDutyStatus(driver.Status) && IsTodaysLog();

            return !eldService.IsInMotion && (driverLog.IsSigned && !IsDOTUnauthorised
                 || (!driverLog.IsSigned || (driverLog.GetSuggestedEditLogs().Count())
                    > 0)) && !notAllowEditToActiveDuty;
        }

        /// <summary>
        /// Starts with the sign button disabled until updateData decides; each day button moves one
        /// day in the driver's timezone and then refreshes.
        /// </summary>
        private void initButtons()
        {
            signLogButton.Enabled = false;
            IsNextDayAvailable = logDayExists(1);
            nextDayButton.Click += (a, b) =>
            {
                if(!IsNextDayAvailable)
                {
                    Toast.MakeText(Activity, NoMoreDays, ToastLength.Short).Show();
                    return;
                }
                // Leaves suggestion mode so the new day's data is chosen afresh in updateData.
                IsSuggestedEdits = false;
                LogDateUtc = Cyritro.Service.ELD.DateTimeHelper.AddDaysToUTCTime(LogDateUtc, driverLocalTimezone, 1);
                // Stored so a recreated view reopens on this day and not on the argument date.
                dateString = LogDateUtc.ToString();
                IsNextDayAvailable = logDayExists(1);
                IsPreviousDayAvailable = logDayExists(-1);
                updateData();
            };

            IsPreviousDayAvailable = logDayExists(-1);
            previousDayButton.Click += (a, b) =>
            {
                if(!IsPreviousDayAvailable)
                {
                    Toast.MakeText(Activity, NoMoreDays, ToastLength.Short).Show();
                    return;
                }
                IsSuggestedEdits = false;
                LogDateUtc = Cyritro.Service.ELD.DateTimeHelper.AddDaysToUTCTime(LogDateUtc, driverLocalTimezone, -1);
                dateString = LogDateUtc.ToString();
                IsNextDayAvailable = logDayExists(1);
                IsPreviousDayAvailable = logDayExists(-1);
                updateData();
            };
            ELDPlugin.UpdateImageViewStyle (signLogButton);
        }

        /// <summary>
        /// Picks a step from the pending count. Example with three pending: no items selected on
        /// the graph gives the review dialog; a selection with one already decided gives the accept
        /// or reject dialog; with all three decided, or none pending, the sign form opens.
        /// </summary>
        void signButtonOnCick(object sender, EventArgs e)
        {
            if (suggestedItemCount > 0 &&
                ( graph.CurrentSuggestedEditItems == null || !graph.CurrentSuggestedEditItems.Any()))
            {
                showReviewSuggestedEditsDialog();
            }
            else if (suggestedItemCount > 0 &&
                    graph.CurrentSuggestedEditItems != null && SuggestedEditItems.Count < suggestedItemCount)
            {
                showSuggestedEditsDialog();
            }
            else if (driverLog != null &&
                    (suggestedItemCount == 0 || SuggestedEditItems.Count == suggestedItemCount))
            {
                // ShowEarliestUnsignedLog is the sign form's callback and refreshes the view once
                // the log is signed.
                ELDPlugin.ShowLogSignForm(DriverID, LogDateUtc, ShowEarliestUnsignedLog);
                signLogButton.Enabled = allowSignLog();
            }
        }

        void showReviewSuggestedEditsDialog()
        {
            var ctx = ((ServiceContainer.GetService<Android.App.Application>()) as Android.Content.Context).ApplicationContext;
            var titleDialog = ctx.GetString(Resource.String.lbReviewSuggestedEditViolation);
            var content = ctx.GetString(Resource.String.lbReviewSuggestedEditContent);
            var dialog = new Cyritro.Views.CommonDialog(
                titleDialog,
                new List<string>() { ctx.GetString(Resource.String.ok) })
                    .AddContent(content);
            // Closing the review dialog scrolls the screen to the graph, where the user selects
            // the suggestions to decide.
            var cb = new Action<Cyritro.Views.DialogResult>(okResultHandler);

            dialog.ShowDialog(cb);
        }

        private void okResultHandler(Cyritro.Views.DialogResult result)
        {
            // Runs on the UI thread and then posts the scroll, so ScrollTo reads graph.Top after
            // pending layout passes.
            UIThreadRunnable.RunOnUiThread(() =>
            {
                scrollScreenToGraph();
            });
        }

        private void scrollScreenToGraph()
        {
            scrollView.Post(new Java.Lang.Runnable(() =>
            {
                scrollView.ScrollTo(0, graph.Top);
            }));
        }
        private void scrollScreenToLogTable()
        {
            // Posted for the same reason as the graph scroll, so the table's Top reflects the
            // finished layout.
            scrollView.Post(new Java.Lang.Runnable(() =>
            {
                scrollView.ScrollTo(0, logTable.Top);
            }));
        }

        void showSuggestedEditsDialog()
        {
            var ctx = ((ServiceContainer.GetService<Android.App.Application>()) as Android.Content.Context).ApplicationContext;
            var titleDialog = ctx.GetString(Resource.String.lbReviewSuggestedEditViolation);
            // editsResultHandler matches the pressed button by its label text, so these strings
            // and the ones compared there must match.
            var buttons = new List<string>(){ctx.GetString(Resource.String.confirmButton),
                ctx.GetString(Resource.String.lbRejectAll),
                ctx.GetString(Resource.String.confirmEdit),
                ctx.GetString(Resource.String.lbAcceptAll)};
            var content = ctx.GetString(Resource.String.lbSuggestedEditNotification);
            var dialog = new Cyritro.Views.CommonDialog(titleDialog, buttons)
                    .AddContent(content);
            var cb = new Action<Cyritro.Views.DialogResult>(editsResultHandler);

            dialog.ShowDialog(cb);
        }

        private void editsResultHandler(Cyritro.Views.DialogResult result)
        {
            // confirmEdit accepts the selected items, lbRejectAll declines the selected items, and
            // lbAcceptAll accepts every suggestion; the confirmButton label and any other result
            // do nothing.
            if (result == null || result.ButtonResult == null) return;

            if (result.ButtonResult.Equals(((ServiceContainer.GetService<Android.App.Application>()) as Android.Content.Context).ApplicationContext.GetString(Resource.String.confirmEdit)))
            {
                showCommentDialog(AcceptDeclineRecordStatus.Accept);
            }
            else if (result.ButtonResult.Equals(((ServiceContainer.GetService<Android.App.Application>()) as Android.Content.Context).ApplicationContext.GetString(Resource.String.lbRejectAll)))
            {
                showCommentDialog(AcceptDeclineRecordStatus.Decline);
            }
            else if (result.ButtonResult.Equals(GetString(Resource.String.lbAcceptAll)))
            {
                showCommentDialog(AcceptDeclineRecordStatus.Accept, true);
            }
        }

        /// <summary>
        /// Every path opens the same comment dialog; only the handler that receives its result
        /// differs.
        /// </summary>
        private void showCommentDialog(AcceptDeclineRecordStatus status, bool acceptAll = false)
        {
            if (status == AcceptDeclineRecordStatus.Decline)
                ShowAcceptRejectConfirmation(rejectDialogResultHandler);
            else if (acceptAll)
                ShowAcceptRejectConfirmation(acceptAllDialogResultHandler);
            else
                ShowAcceptRejectConfirmation(acceptDialogResultHandler);
        }

        /// <summary>
        /// The dialog has a text editor and two buttons; the handler receives the pressed button's
        /// label and the typed text as InputResult. All three handlers act only when the ok label
        /// comes back.
        /// </summary>
        private void ShowAcceptRejectConfirmation(Action<Cyritro.Views.DialogResult> resultHandler)
        {
            var title = GetString(Resource.String.warning);
            var content = GetString(Resource.String.lbAcceptRejectWarning);
            var buttonAccept = GetString(Resource.String.confirmButton);
            var buttonReject = GetString(Resource.String.ok);
            var dialog = new Cyritro.Views.CommonDialog(title,
                new List<string>() { buttonAccept, buttonReject })
                    .AddContent(content).AddEditorView("", title);
            
            dialog.ShowDialog(resultHandler);
        }

        private void rejectDialogResultHandler(Cyritro.Views.DialogResult result)
        {
            if (result == null || result.ButtonResult == null) return;

            if (result.ButtonResult.Equals(((ServiceContainer.GetService<Android.App.Application>()) as Android.Content.Context).ApplicationContext.GetString(Resource.String.ok)))
            {
                // A decline requires a comment: an empty one reopens the dialog until text is
                // entered or the other button is pressed.
                if (!string.IsNullOrEmpty(result.InputResult))
                    acceptRejectCurrentEdit(AcceptDeclineRecordStatus.Decline, result.InputResult);
                else
                {
                    showCommentDialog(AcceptDeclineRecordStatus.Decline);
                }
            }
        }

        private void acceptDialogResultHandler(Cyritro.Views.DialogResult result)
        {
            if (result != null && result.ButtonResult != null && result.ButtonResult.Equals(
                                ((ServiceContainer.GetService<Android.App.Application>()) as Android.Content.Context).ApplicationContext.GetString(Resource.String.ok)))
            {
                // Unlike a decline, an accept goes ahead even with an empty comment.
                acceptRejectCurrentEdit(AcceptDeclineRecordStatus.Accept, result.InputResult);
            }
        }

        private void acceptAllDialogResultHandler(Cyritro.Views.DialogResult result)
        {
            if (result != null && result.ButtonResult != null && result.ButtonResult.Equals(
                                ((ServiceContainer.GetService<Android.App.Application>()) as Android.Content.Context).ApplicationContext.GetString(Resource.String.ok)))
            {
                AcceptRejectAllEdits(AcceptDeclineRecordStatus.Accept, result.InputResult);
            }
        }

        /// <summary>
        /// Marks each item currently selected on the graph with the comment and origin
        /// ManualByOtherUser, Active for accept and InactiveChanged for decline, and adds it to the
        /// decided list. isLogChange only reflects this batch. Example with three pending:
        /// accepting two leaves the count at 2, so the selection is cleared; declining the last
        /// then reaches 3 with isLogChange false, so the edits are processed without the sign form.
        /// </summary>
        private void acceptRejectCurrentEdit(AcceptDeclineRecordStatus status, string comment)
        {
            if (graph.CurrentSuggestedEditItems != null && graph.CurrentSuggestedEditItems.Any())
            {
                bool isLogChange = true;
                foreach (var logItem in graph.CurrentSuggestedEditItems)
                {
                    logItem.Note = comment;
                    if (status == AcceptDeclineRecordStatus.Accept)
                    {
                        logItem.EventOrigin = EventRecordOrigin.ManualByOtherUser;
                        logItem.EventState = EventRecordStatus.Active;
                        
                    }
                    else
                    {
                        logItem.EventOrigin = EventRecordOrigin.ManualByOtherUser;
                        logItem.EventState = EventRecordStatus.InactiveChanged;
                        isLogChange = false;
                    }
                    SuggestedEditItems.Add(logItem);
                }
                if (SuggestedEditItems.Count == suggestedItemCount)
                {
                    if (isLogChange)
                    {
                        ELDPlugin.ShowLogSignForm(DriverID, LogDateUtc, checkLogSigned);
                    }
                    else
                    {
                        this.ProcessSuggestedEdits();
                    }
                }
                else
                {
                    // Clears the graph selection and the table highlight so the next group of
                    // suggestions can be chosen.
                    this.graph.CurrentSuggestedEditItems.Clear();
                    this.logTable.HighlightCurrentSuggestedItem(null);
                }
                this.graph.Invalidate();
            }
        }

        /// <summary>
        /// Runs only while some items are selected on the graph, yet marks every suggested add or
        /// edit item in the graph data as Active with the comment, then always opens the sign form
        /// and clears the selection.
        /// </summary>
        private void AcceptRejectAllEdits(AcceptDeclineRecordStatus status, string comment)
        {
            if (graph.CurrentSuggestedEditItems != null && graph.CurrentSuggestedEditItems.Any())
            {
                bool isLogChange = true;
                var suggesteAddOrEditItems = graph.Data.Where(i => i.IsSuggestedAddItem || i.IsSuggestedEditItem);
                foreach (var logItem in suggesteAddOrEditItems)
                {
                    logItem.Note = comment;
                    logItem.EventOrigin = EventRecordOrigin.ManualByOtherUser;
                    logItem.EventState = EventRecordStatus.Active;
                    SuggestedEditItems.Add(logItem);
                }

                ELDPlugin.ShowLogSignForm(DriverID, LogDateUtc, checkLogSigned);
                this.graph.CurrentSuggestedEditItems.Clear();
                this.logTable.HighlightCurrentSuggestedItem(null);
                this.graph.Invalidate();
            }
        }

        /// <summary>
        /// Sign form callback: the decided items are processed only after a successful signing;
        /// otherwise they stay in the list until the next updateData empties it.
        /// </summary>
        public void checkLogSigned(bool isSigned)
        {
            if (isSigned)
            {
                ProcessSuggestedEdits();
            }
        }

        /// <summary>
        /// Hands each decided item to the service, recalculates the log, flags the driver's log
        /// summary for recalculation and then leaves for the driver's log list.
        /// </summary>
        private void ProcessSuggestedEdits()
        {
            foreach (var logItem in SuggestedEditItems)
            {
                eldService.ProcessSuggestedEditItem(logItem);
            }
            driverLog.Calculate(false);
            if (driver.DriverInfo != null && driver.DriverInfo.LogSummary != null)
                driver.DriverInfo.LogSummary.RequiresRecalculate = true;
            ShowDriverLogs(DriverID);
        }

        private void SetSuggestedEditCount(TextView tvEditsMsgCount)
        {
            tvEditsMsgCount.SetText(suggestedItemCount.ToString(), TextView.BufferType.Normal);
        }

        /// <summary>
        /// Opens view 423 with the same argument keys OnCreateView reads, both mode flags false and
        /// no date.
        /// </summary>
        private void ShowDriverLogs(string driverId)
        {
            var bundle = new Bundle();
            bundle.PutString("parDriverLogDriverID", driverId);
            bundle.PutBoolean("parDriverLogDotInspection", false);
            bundle.PutBoolean("parDriverLogDOTUnAuthorised", false);
            jd.ShowView(423, bundle);
        }

        /// <summary>
        /// Callback passed to the sign form from the sign button; a cancelled signing leaves the
        /// screen unchanged.
        /// </summary>
        public void ShowEarliestUnsignedLog(bool isSigned)
        {
            if (isSigned)
                updateData();
        }


    }

}
