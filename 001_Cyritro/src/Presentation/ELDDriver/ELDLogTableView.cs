/*
 * Renders one driver log's items as tappable table rows and handles the edits started from them.
 * Assigning DriverLogObj rebuilds the rows from Data, so Data should be set first. A row tap opens
 * the item edit screen. If the row is a claimed unassigned-driving item with its paired item, the
 * tap instead offers edit or unclaim. Unclaiming asks for a comment of at least four characters,
 * reverts and sends both items, and then calls UpdateDataCallback. Location and comment taps store
 * the tapped item and view in static fields, which the dialog result handlers read later.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cyritro.Misc;
using Cyritro.Presentation.ELD;
using Cyritro.Service;
using Cyritro.Service.ELD;
using Cyritro.Service.ELD.Data;
using Cyritro.Views;
using Evteza;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Cyritro.Presentation.ELDDriver
{
    public class ELDLogTableView : LinearLayout
    {
        private ELDDriverLog driverLogObj;
        private bool isUnauthorised;
        private TimeZoneInfo timeZoneInfo;
        private LayoutInflater inflater;
        private ELDLogTableAdapter eldLogTableAdapter;
        private Android.Views.View rootView;
        private LinearLayout dispositionLayout;
        private ViewGroup container;
        private IELDService eldService;
        private Android.Graphics.Color textColor;
        private readonly IDroidViewManager viewManager;
        /// <summary>
        /// Holds the pair found for the last tapped row: index 0 is the claimed driving item and
        /// index 1 is the item that follows it. The unclaim dialogs read it, and cancel sets it to
        /// null.
        /// </summary>
        private List<ELDDriverLogItem> claimedUdtPair;

        public ELDLogTableView(Context context, LayoutInflater inflater, ViewGroup container, bool isUnauthorised, TimeZoneInfo tzi,
            IELDService eldService, Android.Graphics.Color textColor, IDroidViewManager viewManager)
            : base(context)
        {
            this.container = container;

            this.inflater = inflater;
            this.isUnauthorised = isUnauthorised;
            this.timeZoneInfo = tzi;

            // The layout is inflated without attaching it to container, and then added to this
            // view. Container only supplies the layout parameters.
            rootView = inflater.Inflate(Resource.Layout.ELD_TableLayout, container, false);

            this.eldService = eldService;
            this.textColor = textColor;
            this.viewManager = viewManager;
            AddView(rootView);
        }

        public ELDDriverLog DriverLogObj
        {
            get { return driverLogObj; }
            // Every assignment rebuilds all rows, even when the same log is assigned again.
            set
            {
                driverLogObj = value;
                SetRowData();
            }
        }

        public List<ELDDriverLogItem> Data { get; set; }

        /// <summary>
        /// Invoked after an unclaim without a null check, so it must be set before a user can
        /// unclaim.
        /// </summary>
        public Action UpdateDataCallback { get; set; }

        void SetRowData()
        {
            // Ensures that only the first suggested item in InactiveChangeRequest state is painted
            // gray during a rebuild.
            bool isSuggestionHighlighted = false;
            if (Data == null)
                Data = new List<ELDDriverLogItem>();

            // The adapter is recreated on each rebuild and wires the location and comment views of
            // each row to the handlers below.
            eldLogTableAdapter = new ELDLogTableAdapter((Android.App.Activity)Context, Data, timeZoneInfo, textColor,
                new EventHandler(OnLocationClick), new EventHandler(OnCommentClick));

            dispositionLayout = rootView.FindViewById<LinearLayout>(Resource.Id.eld_table_disposition);
            // Clears the old rows so that repeated assignments do not stack duplicate rows.
            dispositionLayout.RemoveAllViews();

            foreach (ELDDriverLogItem driverLog in Data)
            {
                Android.Views.View cdView = eldLogTableAdapter.GetView(Data.IndexOf(driverLog), null, container);

                if (driverLog.IsSuggestedAddItem || driverLog.IsSuggestedEditItem)
                {
                    if (driverLog.EventState == EventRecordStatus.InactiveChangeRequest && !isSuggestionHighlighted)
                    {
                        setBackground(cdView, true);
                        isSuggestionHighlighted = true;
                    }
                }

                // The handler reads DriverLogObj when the tap happens, not when the row is built.
                // Passing false for isAdd opens the row's existing item for editing.
                cdView.Click += (s, e) => ShowEditOrRemovePrompt(DriverLogObj.DriverID, DriverLogObj.Date, GetIdFromViewTag(cdView), false);
                cdView.Touch += OnRowTouch;
                dispositionLayout.AddView(cdView);
            }
        }

        /// <summary>
        /// Set on Down and cleared on Cancel. Up performs the click only while this flag is still
        /// set, so a cancelled gesture opens nothing.
        /// </summary>
        bool shouldRowClick = false;
        private void OnRowTouch(object sender, View.TouchEventArgs args)
        {
            View clickedView = (View)sender;
            switch (args.Event.Action)
            {
                // Paints the row orange as pressed feedback until Up or Cancel restores it.
                case MotionEventActions.Down:
                    shouldRowClick = true;
                    clickedView.SetBackgroundResource(Resource.Color.eld_orange);
                    break;
                case MotionEventActions.Up:
                    // Restores the row to gray if its ID is among the currently highlighted IDs;
                    // otherwise it gets the normal or edited selector.
                    if (currentSuggestedItemID != null && currentSuggestedItemID.Contains(GetIdFromViewTag(clickedView).ToString()))
                        setBackground(clickedView, true);
                    else
                        setBackground(clickedView, false);
                        
                    if (shouldRowClick)
                        clickedView.PerformClick();
                    break;
                case MotionEventActions.Pointer1Down:
                    break;
                case MotionEventActions.Pointer1Up:
                    break;
                case MotionEventActions.Move:
                    break;
                case MotionEventActions.Cancel:
                    shouldRowClick = false;
                    if (currentSuggestedItemID != null && currentSuggestedItemID.Contains(GetIdFromViewTag(clickedView).ToString()))
                        setBackground(clickedView, true);
                    else
                        setBackground(clickedView, false);
                    break;
                default:
                    if (currentSuggestedItemID != null && currentSuggestedItemID.Contains(GetIdFromViewTag(clickedView).ToString()))
                        setBackground(clickedView, true);
                    else
                        setBackground(clickedView, false);
                    break;
            }
        }

        /// <summary>
        /// These static fields are shared by all instances and hold the last tapped item and view.
        /// The location and comment dialog handlers read them after the dialog closes.
        /// </summary>
        public static ELDDriverLogItem UpdatingLogItem;
        static TextView locationText;
        static ImageView commentImageView;
        static string commentLogItemComment = string.Empty;
        static string locationLogItem = string.Empty;
               
        private void OnLocationClick(object sender, EventArgs args)
        {
            locationText = (TextView)sender;
            // Rows carry the item ID as an int tag. If no item matches, the method returns without
            // opening a dialog.
            UpdatingLogItem = Data.Where(l => l.ID.Equals((Int32)locationText.Tag)).FirstOrDefault();
            if (UpdatingLogItem == null)
                return;

            ELDManualLocationDialog dialog = new ELDManualLocationDialog(UpdatingLogItem.Location, UpdatingLogItem.DriverID, UpdatingLogItem.Status, UpdatingLogItem.Note);
            dialog.ShowDialog(ManualLocationDialogResultHandler);
        }

        private void OnCommentClick(object sender, EventArgs args)
        {
            Context ctxt = ServiceContainer.GetService<Android.App.Application>().ApplicationContext;
            commentImageView = (ImageView)sender;
            UpdatingLogItem = Data.Where(l => l.ID.Equals((Int32)commentImageView.Tag)).FirstOrDefault();

            if (UpdatingLogItem == null)
                return;

            // Looks up the item's own driver so that the status text matches that driver. The time
            // is shown in the view's time zone, in 12-hour form with seconds.
            ELDDriverUser driver = eldService.GetDriver(UpdatingLogItem.DriverID);
            string title = ctxt.GetString(Resource.String.eld_addLogItem_comment_title);
            string body = string.Format(ctxt.GetString(Resource.String.eld_addLogItem_log_status_and_time),
                ELDHelper.GetStatusString(UpdatingLogItem.Status, driver),
                Cyritro.Service.ELD.DateTimeHelper.GetLocalTime(UpdatingLogItem.StatusTime, timeZoneInfo).ToString("hh:mm:ss tt"));
            ELDCommentConfirmation.ShowELDCommentConfirmation(eldService, UpdatingLogItem, commentImageView, title, body);
        }

        /// <summary>
        /// Checks if the item was claimed from unassigned driving and is followed by a non-driving item
        /// that also came from unassigned driving. If yes, returns both items as a pair.
        /// </summary>
        private bool IsClaimedFromUnassignedDrivingAndPaired(int itemId, out List<ELDDriverLogItem> pair)
        {
            bool isClaimedFromUnasssignedDriving = false;
            // The pair list is always assigned, so callers get an empty list rather than null when
            // the method returns false.
            pair = new List<ELDDriverLogItem>();

            // With the unassign feature off, no row qualifies, and every tap goes straight to the
            // edit screen.
            if (!eldService.IsUDTUnassignEnabled)
                return isClaimedFromUnasssignedDriving;

            var claimed = Data.Where(l => l.ID.Equals(itemId)).FirstOrDefault();
            if(claimed != null)
            {
                if (claimed.Status.IsDrivableStatus() && 
                    claimed.EventOrigin == EventRecordOrigin.AutoByELD &&
                    claimed.OriginalStatus == StatusCode.OffDuty)
                {
                    // Despite its name, previousItem is the earliest non-driving item timed after
                    // the claimed item. For example, with a claimed item at 10:00 and non-driving
                    // items at 10:30 and 11:00, it picks the 10:30 item.
                    var previousItem = Data.Where(l => l.StatusTime > claimed.StatusTime && l.Status.IsNonDrivingStatus())
                        .OrderBy(l => l.StatusTime).FirstOrDefault();

                    if (previousItem != null &&
                        previousItem.EventOrigin == EventRecordOrigin.AutoByELD &&
                        previousItem.OriginalStatus == StatusCode.UnauthorizedOnDuty)
                    {
                        pair.AddRange(new ELDDriverLogItem[] { claimed, previousItem });
                        isClaimedFromUnasssignedDriving = true;
                    }
                }
            }
            return isClaimedFromUnasssignedDriving;
        }

        /// <summary>
        /// Adds pass itemId 0, which skips the pair check entirely.
        /// </summary>
        private void ShowEditOrRemovePrompt(string driverId, DateTime date, int itemId = 0, bool isAdd = true)
        {
            Context ctxt = ServiceContainer.GetService<Android.App.Application>().ApplicationContext;

            // The out argument writes straight into the claimedUdtPair field, so the pair is still
            // there when the dialog callback runs.
            if(itemId != 0 && IsClaimedFromUnassignedDrivingAndPaired(itemId, out claimedUdtPair))
            {
                string edit = ctxt.GetString(Resource.String.eld_log_edit);
                string remove = ctxt.GetString(Resource.String.eld_unclaim_assignment);
                CommonDialog dialog = new CommonDialog(ctxt.GetString(Resource.String.eld_unclaim_udt_prompt_label), new List<string> { edit, remove })
                    .AddContent(ctxt.GetString(Resource.String.eld_unclaim_udt_description), false, -1);

                dialog.ShowDialog(r =>
                {
                    // Buttons are matched by their localized text. The remove path starts the
                    // comment dialog with an empty editor.
                    if (r.ButtonResult.Equals(remove))
                        ObtainCommentAndRemoveAssignedUDTPair(null);
                    else if (r.ButtonResult.Equals(edit))
                        ShowLogEdit(driverId, date, itemId, isAdd);
                });
            }
            else
            {
                ShowLogEdit(driverId, date, itemId, isAdd);
            }
        }

        /// <summary>
        /// The comment argument pre-fills the editor when the dialog is shown again after too short
        /// an input.
        /// </summary>
        private void ObtainCommentAndRemoveAssignedUDTPair(string comment = null)
        {
            if (claimedUdtPair == null || !claimedUdtPair.Any())
                return;

            Context appCtxt = ServiceContainer.GetService<Android.App.Application>().ApplicationContext;
            string ok = appCtxt.GetString(Resource.String.eld_common_ok);
            string cancel = appCtxt.GetString(Resource.String.eld_unclaim_cancel);

            List<string> buttons = new List<string> { cancel, ok };
            // Both times are converted to the view's time zone for the confirmation message.
            DateTime claimedStatusTimeLocal = Cyritro.Service.ELD.DateTimeHelper.GetLocalTime(claimedUdtPair[0].StatusTime, timeZoneInfo);
            DateTime prevStatusTimeLocal = Cyritro.Service.ELD.DateTimeHelper.GetLocalTime(claimedUdtPair[1].StatusTime, timeZoneInfo);

            string header = appCtxt.GetString(Resource.String.eld_unclaim_udt_label);
            string body = string.Format(appCtxt.GetString(Resource.String.eld_unclaim_note),
                claimedStatusTimeLocal, prevStatusTimeLocal);

            string suggestedComment = comment ?? string.Empty;

            var addNoteDialog = new CommonDialog(header, buttons)
                .AddContent(body, false)
                .AddEditorView(suggestedComment, null, false, 60);
            addNoteDialog.ShowDialog(r =>
            {
                if (r.ButtonResult.Equals(ok))
                {
                    // Input of fewer than 4 characters shows a toast and reopens this dialog with
                    // the typed text kept. For example, "abc" brings the dialog back pre-filled
                    // with "abc".
                    if (string.IsNullOrEmpty(r.InputResult) || r.InputResult.Length < 4)
                    {
                        Toast.MakeText(this.Context,
                        string.Format(appCtxt.GetString(Resource.String.eld_comment_length_insufficient),
                        4), ToastLength.Long).Show();

                        ObtainCommentAndRemoveAssignedUDTPair(r.InputResult);
                    }
                    else
                    {
                        this.UnclaimUdtPair(r.InputResult);
                    }
                }
                else
                {
                    // Cancel drops the pair, so a later remove must find the pair again through a
                    // fresh row tap.
                    claimedUdtPair = null;
                }
            });
        }

        private void UnclaimUdtPair(string comment)
        {
            if (claimedUdtPair == null || !claimedUdtPair.Any())
                return;

            var driver = this.eldService.GetDriver(this.DriverLogObj.DriverID);
            var driverLogsTable = ServiceContainer.GetService<DriverLogsTable>();
            var eldPlugin = ((CyritroApplication)ServiceContainer.GetService<Android.App.Application>()).Engine.FindPlugin<ELDPlugin>("ELD");

            // One timestamp is shared by both items, so they record the same edit date.
            DateTime editDate = Clock.UtcNow;

            foreach (var claimedItem in claimedUdtPair)
            {
                claimedItem.Note = comment;
                var temp = claimedItem.Status;
                DateTime tempTime = claimedItem.StatusTime;

                // Revert old time and status to the basic values and swap the new values so they can be edited respectively
                claimedItem.Status = claimedItem.OriginalStatus;
                claimedItem.StatusTime = claimedItem.OriginalStatusTime;
                claimedItem.OriginalStatus = temp;
                claimedItem.OriginalStatusTime = tempTime;

                claimedItem.EventOrigin = EventRecordOrigin.ManualByDriver;
                claimedItem.EventState = EventRecordStatus.InactiveChanged;
                claimedItem.EditType = DriverLogEditType.EDIT;
                // The editor name falls back to the driver ID when the real name is empty.
                claimedItem.EditorName = !string.IsNullOrEmpty(driver.Realname) ? driver.Realname : driver.DriverID;
                claimedItem.EditDate = editDate;

                // Only an item whose edit was sent is detached from the driver, has its original
                // values reset to the reverted ones, and is saved. An item that fails keeps its
                // swapped values in memory only.
                if (eldService.SendDriverLogEdit(claimedItem))
                {
                    claimedItem.DriverID = null;
                    claimedItem.OriginalStatus = claimedItem.Status;
                    claimedItem.OriginalStatusTime = claimedItem.StatusTime;
                    claimedItem.EditType = DriverLogEditType.NONE;
                    driverLogsTable.Save(claimedItem, true);
                }
            }
            // A log that was already signed is passed to SignLog again for the same date after the
            // change.
            if (DriverLogObj.IsSigned)
            {
                eldPlugin.SignLog(driver.DriverID, this.DriverLogObj.Date, false);
            }

            // Marks the summary for recalculation before the callback refreshes the view.
            driver.DriverInfo.LogSummary.RequiresRecalculate = true;
            this.UpdateDataCallback.Invoke();
        }

        public void ShowLogEdit(string driverId, System.DateTime date, int itemId = 0, bool isAdd = true)
        {
            Bundle editBundle = new Bundle();
            editBundle.PutInt("ItemID", itemId);
            editBundle.PutBoolean("IsAddItem", isAdd);
            editBundle.PutString("DriverID", driverId);
            // The date travels as a Windows file time, so the receiving view must rebuild it with
            // DateTime.FromFileTime.
            editBundle.PutLong("Logdate", date.ToFileTime());

            // if add/edit is called before or after driver signing, pass homeview to allow go back using back button
            if (this.viewManager.ViewId == (int)eLDView.ELD_CO_DriverLog_View)
                this.viewManager.ShowView((int)eLDView.ELD_CO_Driver_LogItemEdit, editBundle);
            else
                this.viewManager.ShowView((int)eLDView.ELD_LogItemEdit, editBundle);
        }

        /// <summary>
        /// Holds row IDs as strings, because the highlight comparison uses ToString of the tag ID.
        /// </summary>
        private List<string> currentSuggestedItemID;
        public void HighlightCurrentSuggestedItem(List<string> logItemsIds)
        {
            for (int i = 0; i < dispositionLayout.ChildCount; i++)
            {
                View rowView = dispositionLayout.GetChildAt(i);
                if (logItemsIds!= null && logItemsIds.Contains(GetIdFromViewTag(rowView).ToString()))
                {
                    setBackground(rowView, true);

                }
                else
                    setBackground(rowView, false);
            }

            // A null argument clears every highlight and is stored as an empty list, so the touch
            // handler never sees null after this call.
            currentSuggestedItemID = logItemsIds ?? new List<string>();
        }

        /// <summary>
        /// A non-highlighted row goes back to the edited selector if its item is a suggested add or
        /// edit; otherwise it gets the normal row selector.
        /// </summary>
        private void setBackground(View v, bool highlight)
        {            
            if (highlight) 
                v.SetBackgroundResource(Resource.Color.eld_gray);
            else
            {
                int id = GetIdFromViewTag(v);
                ELDDriverLogItem editedItem = Data.Find(l => l.ID == id);
                if (editedItem != null && (editedItem.IsSuggestedAddItem || editedItem.IsSuggestedEditItem))
                    v.SetBackgroundResource(Resource.Color.eld_table_edited_selector);
                else
                    v.SetBackgroundResource(Resource.Color.eld_table_row_selector);
            }
        }

        private void ManualLocationDialogResultHandler(ELDManualLocationDialogResult result)
        {
            if (result.Action == ELDManualLocationDialogAction.Submit)
            {
                // Only Submit with both city and state filled updates the location. For example,
                // "Austin" and "TX" are stored as "Austin,TX" with location type "M".
                if (!string.IsNullOrEmpty(result.City) && !string.IsNullOrEmpty(result.State))
                {
                    string newLocation = string.Format("{0},{1}",result.City ,result.State);

                    ELDDriverLogLocation locationUpdate = new ELDDriverLogLocation()
                    {
                        DriverID = driverLogObj.DriverID,
                        DriverLogID = UpdatingLogItem.ID,
                        Status = UpdatingLogItem.Status,
                        StatusTime = UpdatingLogItem.StatusTime,
                        Location = newLocation,
                        LocationType = "M"
                    };
                    eldService.UpdateDriverLogItemLocation(locationUpdate);

                    // Updates the text of the view from the last location tap so that the row
                    // shows the change without a rebuild.
                    if (locationText != null)
                    {
                        locationText.SetText(newLocation, TextView.BufferType.Normal);
                    }
                }
            }
        }

        private int GetIdFromViewTag(View view)
        {
            // The tag is either the adapter's ViewHolder or a boxed int. Any other tag makes the
            // int cast throw.
            if (view.Tag as ELDLogTableAdapter.ViewHolder is ELDLogTableAdapter.ViewHolder)
                return (view.Tag as ELDLogTableAdapter.ViewHolder).ID;
            return (int)view.Tag;
        }

    }
}
