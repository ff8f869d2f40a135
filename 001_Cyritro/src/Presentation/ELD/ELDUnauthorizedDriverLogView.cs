/*
 * Lists one driver's unauthorized driver log entries as checkable rows and lets the user assign
 * the checked rows to that driver or attach a comment to them. OnCreateView reads the driver ID
 * from the fragment arguments, loads the entries for the service's log date range into
 * unauthorizedDriverLogsList, and UpdateLogs binds that list to a fresh adapter. Tapping a row
 * toggles its Assign flag, and EnableActionButtons recomputes both buttons from those flags.
 * Assigning may pass through a bookending prompt and a user confirmation before assignLogsToDriver
 * stamps notes, removes the rows and submits them; comments must be at least four characters long.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using Cyritro.Presentation.ELDDriver;
using Cyritro.ELD;
using Cyritro.Service.ELD;
using Cyritro.Theme;
using Cyritro.Views;
using Newtonsoft.Json;
using Evteza;
using Evteza.Diagnostics;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Cyritro.Presentation.ELD
{
    /// <summary>
    /// Used as a child screen; both constructors reach the base with a view id and a view name.
    /// </summary>
    public class ELDUnauthorizedDriverLogView : ELDFragment
    {
        public const string TAG = nameof(ELDUnauthorizedDriverLogView);

        protected ImageView assignButton, commentButton;
        protected ListView contentListView;
        private UnauthorizedDriverLogAdapter unauthorizedDriverLogAdapter;
        protected TextView driverName;

        protected ELDDriverUser driver;
        private List<ELDUnassignedUseItem> unauthorizedDriverLogsList;

        protected CyritroApplication application;
        private string driverID;

        /// <summary>
        /// Passes a fixed view id and TAG to the two-argument constructor.
        /// </summary>
        public ELDUnauthorizedDriverLogView()
            : this(424, TAG)
        { }

        public ELDUnauthorizedDriverLogView(int viewId, string viewName)
            : base(viewId, viewName)
        {
            IsTopLevel = false;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Without an arguments bundle the fragment logs a warning and returns null, so no view
            // is built; if the bundle lacks the key, GetString yields null and that null is passed
            // to GetDriver.
            var parameters = Arguments;
            if(parameters != null)
            {
                driverID = parameters.GetString("parDriverLogDriverID");
            }
            else
            {
                Logger.Warn(Tag, "arguments expected but not received.");

                return null;
            }

            Activity.SetTitle(Resource.String.ELD_Utilities_Unauthorized_Driver_Log);

            // Kept for string lookups and the toast context in assignLogsToDriver.
            application = ServiceContainer.GetService<global::Android.App.Application>() as CyritroApplication;
            driver = eldService.GetDriver(driverID);

            var rootView = base.OnCreateView(inflater, container, savedInstanceState);

            // The base may already have set rootLayout; otherwise it is looked up in the view it
            // just built.
            if(rootLayout == null)
            {
                rootLayout = rootView.FindViewById<LinearLayout>(Resource.Id.menuRootLayout);
            }

            // The sublist layout is appended before the list view is searched for below.
            rootLayout.AddView(inflater.Inflate(Resource.Layout.ELD_Layout_Sublist, container, false));

            // Must run before the list block, which writes to driverName, and before UpdateLogs,
            // whose EnableActionButtons uses both buttons.
            SetSecondBarViews();

            contentListView = rootView.FindViewById<ListView>(Resource.Id.content_ListView);
            // If no list view is found, no entries are loaded and no click handler is attached,
            // but the view is still returned.
            if(contentListView != null)
            {
                contentListView.ItemClick += ContentListView_ItemClick;

                //display driver name in title bar to show co driver
                if(driver.DriverID != eldService.DriverID)
                {
                    driverName.Text = driver.Realname;
                    driverName.Visibility = ViewStates.Visible;
                }
                else
                {
                    driverName.Text = "";
                    driverName.Visibility = ViewStates.Gone;
                }

                DateTime start, end;
                eldService.GetLogDatesFromLogLengthLocalUTC(out start, out end, "");
                // Each resulting row wraps a StartLogItem and an EndLogItem that may be null, as
                // assignLogsToDriver and the comment handler expect.
                unauthorizedDriverLogsList = ELDUnassignedUseItem.FromLogItemList(eldService.GetUnauthorizedDriverLogs(start, end));
                UpdateLogs();
            }
            return rootView;
        }

        private void SetSecondBarViews()
        {
            assignButton = secondBarLayout.FindViewById<ImageView>(Resource.Id.second_bar_first_button);
            assignButton.SetImageResource(Resource.Drawable.menu_accept_tab);
            assignButton.Visibility = ViewStates.Visible;
            assignButton.Click += AssignButton_Click;

            commentButton = secondBarLayout.FindViewById<ImageView>(Resource.Id.second_bar_second_button);
            // The comment icon follows the current night mode, and its background is cleared.
            commentButton.SetImageResource(ThemeUtils.This.IsNightMode ? Resource.Drawable.icEd_night : Resource.Drawable.ic_ed);
            commentButton.Background = null;
            commentButton.Visibility = ViewStates.Visible;
            commentButton.Click += CommentButton_Click;

            driverName = secondBarLayout.FindViewById<TextView>(Resource.Id.title_drivername);
        }

        /// <summary>
        /// AssignButton_Click disables the assign button, so resuming turns it back on; any
        /// exception here is logged and the screen is finished.
        /// </summary>
        public override void OnResume()
        {
            try
            {
                base.OnResume();

                assignButton.Enabled = true;
            }
            catch(Exception e)
            {
                Logger.Error(this, e);
                Finish();
            }
        }

        /// <summary>
        /// A new adapter is built from the current list on each call, so rows removed by
        /// assignLogsToDriver disappear; SelectionChanged and the direct call keep the buttons in
        /// step with the Assign flags.
        /// </summary>
        private void UpdateLogs()
        {
            unauthorizedDriverLogAdapter = new UnauthorizedDriverLogAdapter(Activity, driver, Resource.Layout.ELD_Menu_Item_Check, unauthorizedDriverLogsList);
            contentListView.Adapter = unauthorizedDriverLogAdapter;
            unauthorizedDriverLogAdapter.SelectionChanged += (s, e) => EnableActionButtons();
            EnableActionButtons();
        }

        /// <summary>
        /// e.Position indexes unauthorizedDriverLogsList directly, which works because the adapter
        /// is built from that same list; NotifyDataSetChanged redraws the toggled check state.
        /// </summary>
        private void ContentListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            unauthorizedDriverLogsList[e.Position].ToggleAssigned();
            unauthorizedDriverLogAdapter.NotifyDataSetChanged();
            EnableActionButtons();
        }

        /// <summary>
        /// A confirmation is shown only when the viewed driver is the service's current driver,
        /// with assignLogsToDriver passed as its action; for any other driver the assignment runs
        /// at once.
        /// </summary>
        private void ShowConfirmationToAssign()
        {
            if(driverID == eldService.DriverID)
            {
                string cancelStr = GetString(Resource.String.button_cancel);
                ELDUserConfirmation.ShowELDUserConfirmation(driver, ELDPlugin, assignLogsToDriver, null, cancelStr, false);
            }
            else
                assignLogsToDriver();
        }

        /// <summary>
        /// The count reported and submitted is of log items, not rows: two selected rows, one with
        /// an end item, give 1 + 2 = 3 items.
        /// </summary>
        private void assignLogsToDriver()
        {
            List<ELDUnassignedUseItem> logsToAssignViews = GetSelectedLogs();
            List<ELDDriverLogItem> logsToAssign = new List<ELDDriverLogItem>();
            foreach(ELDUnassignedUseItem view in logsToAssignViews)
            {
                view.StartLogItem.Note = application.GetString(Resource.String.ELD_Utilities_UDT_Assigned_From_UDT_Screen);
                logsToAssign.Add(view.StartLogItem);

                if(view.EndLogItem != null)
                {
                    view.EndLogItem.Note = application.GetString(Resource.String.ELD_Utilities_UDT_Assigned_From_UDT_Screen);
                    logsToAssign.Add(view.EndLogItem);
                }

                // Removing from unauthorizedDriverLogsList is allowed inside this loop because the
                // loop walks the separate list returned by GetSelectedLogs.
                unauthorizedDriverLogsList.Remove(view);
            }

            UpdateLogs();

            // With nothing to assign, neither the toast nor the submission happens.
            if(logsToAssign.Count > 0)
            {
                // The success toast is posted to the UI thread and names the item count and the
                // driver.
                Activity.RunOnUiThread(() =>
                {
                    string successTitle = application.GetString(Resource.String.alert_title_success);
                    string message = string.Format(application.GetString(Resource.String.log_assigned_notification), logsToAssign.Count, driver.Realname);
                    Cyritro.Views.PopupToast.MakeText(application.ApplicationContext, successTitle, message, ToastLength.Long).Show();
                });

                //submit the request to server.
                eldService.AssignLogsToDriver(logsToAssign, driverID);
            }
        }

        /// <summary>
        /// Returns a new list of the rows whose Assign flag is set, in display order; it is empty
        /// when none are checked.
        /// </summary>
        private List<ELDUnassignedUseItem> GetSelectedLogs()
        {
            List<ELDUnassignedUseItem> selectedLogItems = new List<ELDUnassignedUseItem>();

            for(int i = 0; i < unauthorizedDriverLogsList.Count; i++)
            {
                if(unauthorizedDriverLogsList[i].Assign)
                    selectedLogItems.Add(unauthorizedDriverLogsList[i]);
            }
            return selectedLogItems;
        }

        private void ShowSelectItemsWarning()
        {
            var context = ServiceContainer.GetService<Application>().ApplicationContext;
            var titleString = context.GetString(Resource.String.alert_title_warning);
            var buttons = new List<string>() { context.GetString(Resource.String.button_ok) };

            // The dialog has an empty title, the warning title string as its body, and a single OK
            // button with no result callback.
            var dialog = new CommonDialog("", buttons)
                .AddContent(titleString);
            dialog.ShowDialog(null);
        }

        private void AssignButton_Click(object sender, EventArgs e)
        {
            // Disabled first to block repeated taps; on the early return below it stays disabled
            // until EnableActionButtons or OnResume turns it back on.
            assignButton.Enabled = false;

            if(GetSelectedLogs().Count == 0)
            {
                ShowSelectItemsWarning();
                return;
            }

            // With bookending enabled, only the yes label leads on to assignment; choosing no
            // leaves the button disabled.
            if(eldService.IsUDTBookendingEnabled)
            {
                string yesStr = GetString(Resource.String.button_yes);
                string buttonLabel = GetString(Resource.String.button_no);
                var buttons = new List<string>() { yesStr, buttonLabel };

                string titleStr = GetString(Resource.String.ELD_Utilities_Connect_Bookend_Logs);
                string messageStr = GetString(Resource.String.ELD_Utilities_Connect_Bookend_Logs_Msg);
                var color = Resources.GetColor(Resource.Color.color_widget_btn_selected);
                var dialog = new CommonDialog(titleStr, buttons)
                    .AddContent(messageStr)
                    .SetTitleBarBackground(color);

                dialog.ShowDialog(r =>
              {
                  if(r.ButtonResult == yesStr)
                  {
                      ShowConfirmationToAssign();
                  }
              });
            }
            else
            {
                ShowConfirmationToAssign();
            }
        }

        private void CommentButton_Click(object sender, EventArgs e)
        {
            // Left disabled if nothing is selected; otherwise it is re-enabled once ShowDialog
            // returns.
            commentButton.Enabled = false;
            List<ELDUnassignedUseItem> selectedLogs = GetSelectedLogs();
            if(selectedLogs.Count == 0)
            {
                ShowSelectItemsWarning();
                return;
            }

            // The editor is prefilled from the first selected row only, but the text confirmed is
            // written to every selected row.
            var addcomments = selectedLogs.FirstOrDefault()?.GetComment();// displays comments based on new log being added.  Editing comments will edit all receipients added to new log

            string ok = GetString(Resource.String.button_ok);
            string cancel = GetString(Resource.String.button_cancel);
            // The handler matches the button by its label text, not its position, so this order
            // only affects layout.
            var buttons = new List<string>() { cancel, ok };

            string titleStr = GetString(Resource.String.ELD_Utilities_Connect_Bookend_Logs);
            string messageStr = GetString(Resource.String.comments);
            var color = Resources.GetColor(Resource.Color.color_widget_btn_selected);
            var dialog = new CommonDialog(titleStr, buttons)
                .AddContent(messageStr)
                .AddEditorView(addcomments)
                .SetTitleBarBackground(color);


            dialog.ShowDialog(r => AddCommentResultHandler(r));
            commentButton.Enabled = true;
        }

        /// <summary>
        /// Re-reads the selection when the dialog closes; anything other than OK, or an empty
        /// selection, does nothing.
        /// </summary>
        private void AddCommentResultHandler(DialogResult r)
        {
            List<ELDUnassignedUseItem> selectedLogs = GetSelectedLogs();
            if(selectedLogs.Count == 0)
                return;

            string ok = GetString(Resource.String.button_ok);
            if(!r.ButtonResult.Equals(ok)) return;

            // Needs at least four characters: "abc" opens the validation error, while "abcd" is
            // applied.
            if(string.IsNullOrEmpty(r.InputResult) || r.InputResult.Length < 4)
            {
                ShowCommentValidationError();
            }
            else
            {
                // Each start item, and each end item if present, gets the note and is sent as its
                // own ELDDriverLogNote for driverID; the rows stay in the list and are only
                // redrawn.
                foreach(ELDUnassignedUseItem logView in selectedLogs)
                {
                    logView.StartLogItem.Note = r.InputResult;
                    eldService.AddLogItemComment(new ELDDriverLogNote(logView.StartLogItem, driverID));
                    if(logView.EndLogItem != null)
                    {
                        logView.EndLogItem.Note = r.InputResult;
                        eldService.AddLogItemComment(new ELDDriverLogNote(logView.EndLogItem, driverID));
                    }
                }
                unauthorizedDriverLogAdapter.NotifyDataSetChanged();
            }
        }

        private void ShowCommentValidationError()
        {
            string ok = GetString(Resource.String.button_ok);
            string cancel = GetString(Resource.String.button_cancel);
            var buttons = new List<string>() { cancel, ok };

            string titleStr = GetString(Resource.String.comments);
            // The 4 inserted into the message matches the length check in AddCommentResultHandler.
            string messageStr = string.Format(GetString(Resource.String.ELD_Utilities_Add_Comment_Validation_Error), 4);
            var dialog = new CommonDialog(titleStr, buttons).AddContent(messageStr);

            dialog.ShowDialog(r =>
            {
                // OK reopens the comment dialog with null arguments, so the user can keep retrying
                // until the text passes or they cancel.
                if(r.ButtonResult.Equals(ok))
                    CommentButton_Click(null, null);
            });
        }

        private void EnableActionButtons()
        {
            // Assign needs at least one checked row; comment also needs annotation enabled on the
            // service.
            var assignable = unauthorizedDriverLogsList.Any(i => i.Assign);
            var editable = eldService.IsUDTAnnotationEnabled;
            assignButton.Enabled = assignable;
            commentButton.Enabled = editable && assignable;

            //Style update for button when enabled/disabled because of selecting items
            ELDPlugin.UpdateImageViewStyle(assignButton);
            ELDPlugin.UpdateImageViewStyle(commentButton);
        }
    }
}
