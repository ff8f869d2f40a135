/*
 * Shows a non-cancelable Android dialog where one driver picks a new duty status from a menu of
 * ten entries, adds an optional or required comment, and applies the choice through the ELD plugin
 * when OK is pressed. The constructor builds the menu, subscribes to four shared boolean states
 * (motion, personal conveyance, yard move, break timer) and inflates the layout. Dismiss removes
 * those subscriptions again. UpdateLayout decides which entries are visible from the driver's
 * current status and flags, then binds a fresh adapter to the list. Tapping an entry maps its menu
 * key to a status code and may open a follow-up dialog; secondDialog holds whichever follow-up
 * dialog is current, so a motion change can close it.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using Cyritro.Presentation;
using Cyritro.Presentation.ELDDriver;
using Cyritro.Service.ELD;
using Cyritro.Views;
using Newtonsoft.Json;
using Evteza;
using Evteza.Diagnostics;
using Evteza.RunTime;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Cyritro.Presentation.ELD
{
    public class ELDDriverStatusSelectionDialog : Android.App.Dialog, Android.Widget.AdapterView.IOnItemClickListener
    {
        /// <summary>
        /// Integer keys that identify each entry in eldStatusSelectionMenu. The same values are
        /// used with the menu indexer and in the two switch mappings to and from StatusCode, so
        /// each constant must stay distinct.
        /// </summary>
        private static class MenuKeys
        {
            public const int YM = 35;
            public const int PC = 36;
            public const int Waiting = 37;
            public const int NonDriving = 38;
            public const int RestBreak = 39;
            public const int OnDuty = 40;
            public const int SleeperBerth = 41;
            public const int OffDuty = 42;
            public const int Driving = 43;
            public const int OthersLabelable = 44;
        }

        private const bool DEBUG = false;
        ELDPlugin eldPlugin;
        IELDService eldService;

        readonly ELDMenuList eldStatusSelectionMenu;
        MainMenuAdapter menuItemAdapter;

        /// <summary>
        /// Passed unchanged to every MainMenuAdapter that bindMenuAdapter creates.
        /// </summary>
        private int mThemeId = -1;

        private View rootView;

        private BoolState allowPersonalConveyance;
        private BoolState allowYardMoves;

        /// <summary>
        /// Shared break-timer state; each change triggers a full UpdateLayout on the UI thread.
        /// </summary>
        private BoolState breakTimerState; 

        string driverID;

        ListView listView;
        Button okButton;
        Button addCommentButton;
        Button closeButton;

        /// <summary>
        /// Starts as OffDuty and is replaced by the driver's current status in the constructor.
        /// OkButton_Click applies whatever value it holds when OK is pressed.
        /// </summary>
        StatusCode selectedStatus = StatusCode.OffDuty;
        Activity activity;
        /// <summary>
        /// Comment carried across every annotation dialog opened by this instance and passed to
        /// each status change. It is only filled in when empty, so a value typed once is reused for
        /// later selections.
        /// </summary>
        private string comment;
        private BoolState isInMotion;
        /// <summary>
        /// Only the most recent follow-up dialog is kept; opening another one replaces the
        /// reference without closing the previous one.
        /// </summary>
        private CommonDialog secondDialog;

        public ELDDriverStatusSelectionDialog(Android.App.Activity context, string driverId)
               : base(context)
        {
            activity = context;
            // The dialog cannot be closed by the back key or by touching outside it, so the close
            // button and OK button are the only ways out, apart from the vehicle starting to move.
            SetCancelable(false);
            SetCanceledOnTouchOutside(false);
            driverID = driverId;
            // The service is later cast to ELDService in several methods, so the registered
            // IELDService is expected to be that concrete type.
            eldService = ServiceContainer.GetService<Service.ELD.IELDService>();
            eldPlugin = EngineContext.Engine.FindPlugin<ELDPlugin>("ELD");
            isInMotion = StateService.This.Find<BoolState>("eld.moving_state");
            // These subscriptions hold a reference to this dialog and must be removed in Dismiss,
            // or state changes would keep reaching a closed dialog.
            isInMotion.StateChanged += IsInMotion_StateChanged;
            allowPersonalConveyance = StateService.This.Find<BoolState>("eld.personal.conveyance.enabled");
            allowPersonalConveyance.StateChanged += PersonalConveyanceEnableEventHandler;
            allowYardMoves = StateService.This.Find<BoolState>("eld.yard.move.enabled");
            allowYardMoves.StateChanged += YardMoveEnableEventHandler;
            eldStatusSelectionMenu = new ELDMenuList();
            // The menu is built before the layout is inflated, because initMenulist only touches
            // menu items and the driver, not views.
            initMenulist();

            breakTimerState = StateService.This.Find<BoolState>("eld.break.timer.state");
            breakTimerState.StateChanged += HandleBreakTimerStateUpdate;

            Window.RequestFeature(WindowFeatures.NoTitle);
            Window.SetBackgroundDrawable(new Android.Graphics.Drawables.ColorDrawable(Color.Transparent));
            LinearLayout.LayoutParams lp = new LinearLayout.LayoutParams(
                    ViewGroup.LayoutParams.WrapContent,
                    ViewGroup.LayoutParams.WrapContent);
            var inflater =
                Application.Context.GetSystemService("layout_inflater") as LayoutInflater;
            // The layout is inflated with no parent and added through AddContentView with
            // wrap-content sizing, so the dialog takes the size of its content.
            rootView = inflater.Inflate(Resource.Layout.eld_status_selection_dialog_layout, null);
            AddContentView(rootView, lp);

            listView = rootView.FindViewById<ListView>(Resource.Id.dialog_listview);
            okButton = rootView.FindViewById<Button>(Resource.Id.dialog_bt_ok);
            // OK stays disabled until setSelectedStatus runs for a status that differs from the
            // driver's current one.
            okButton.Enabled = false;
            okButton.Click += OkButton_Click;
            addCommentButton = rootView.FindViewById<Button>(Resource.Id.dialog_bt_comment);
            addCommentButton.Click += AddCommentButton_Click;
            closeButton = rootView.FindViewById<Button>(Resource.Id.dialog_bt_close);
            closeButton.Click += CloseButton_Click;

            // With no driver or no DriverInfo, selectedStatus stays OffDuty and the PC/YM option
            // checks are skipped.
            ELDDriverUser activeDriver = (eldService as ELDService).GetDriver(driverID);
            if (activeDriver != null && activeDriver.DriverInfo != null)
            {
                // Seeding selectedStatus with the current status makes bindMenuAdapter highlight
                // the current entry on first display.
                selectedStatus = activeDriver.Status;
                if (!activeDriver.DriverInfo.DriverOption1.HasFlag(DriverOption1enum.PERSONAL_CONVEYANCE))
                    AddOrRemoveMenuItems(MenuKeys.PC, false);
                if (!activeDriver.DriverInfo.DriverOption1.HasFlag(DriverOption1enum.YARD_MOVE))
                    AddOrRemoveMenuItems(MenuKeys.YM, false);
            }

            // Must run after listView and closeButton are assigned, because UpdateLayout binds the
            // adapter and may change the close button state.
            UpdateLayout();
        }

        /// <summary>
        /// Any motion change closes the follow-up dialog, but only a change to moving closes this
        /// dialog itself. Errors are logged rather than rethrown, so a failing Dismiss does not
        /// escape the state event.
        /// </summary>
        private void IsInMotion_StateChanged(bool isMoving)
        {
            try
            {
                if (isMoving)
                {
                    Dismiss();
                }
                if (secondDialog != null)
                {
                    secondDialog.Dismiss();
                    secondDialog = null;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(this, ex);
            }
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Dismiss();
        }

        /// <summary>
        /// Adds all ten entries, then hides some according to the driver. UpdateLayout later
        /// reassigns Visible for every entry, so these hides act as starting values.
        /// </summary>
        private void initMenulist()
        {
            eldStatusSelectionMenu.AddItem(MenuKeys.Driving, Resource.String.driving, Resource.Drawable.img_driving_exempt);
            eldStatusSelectionMenu.AddItem(MenuKeys.OnDuty, Resource.String.oil_well_wait, Resource.Drawable.img_oil_well_wait);
            eldStatusSelectionMenu.AddItem(MenuKeys.OffDuty, Resource.String.oil_well_driving, Resource.Drawable.img_oil_well_driving);
            eldStatusSelectionMenu.AddItem(MenuKeys.SleeperBerth, Resource.String.oil_well_on_duty, Resource.Drawable.img_oil_well_on_duty);
            eldStatusSelectionMenu.AddItem(MenuKeys.RestBreak, Resource.String.oil_well_off_duty, Resource.Drawable.img_oil_well_off_duty);
            // The yard-move entry is enabled only if the vehicle was not in motion when the dialog
            // was built; this Enabled value is not recalculated later in this class.
            eldStatusSelectionMenu.AddItem(MenuKeys.YM,
                Resource.String.eld_bt_yard_move, Resource.Drawable.img_settings).Enabled = !eldService.IsInMotion;
            eldStatusSelectionMenu.AddItem(MenuKeys.PC, Resource.String.eld_bt_personal_conveyance, Resource.Drawable.status_menu_pc_2x);
            eldStatusSelectionMenu.AddItem(MenuKeys.Waiting, Resource.String.driver_waiting, Resource.Drawable.img_waiting);
            eldStatusSelectionMenu.AddItem(MenuKeys.NonDriving, Resource.String.non_driving, Resource.Drawable.img_non_driver);
            // This entry is added without a text resource; its text comes from the driver's
            // ExemptDrivingLabel below when the driver qualifies.
            eldStatusSelectionMenu.AddItem(MenuKeys.OthersLabelable, 0, Resource.Drawable.img_exempt_label);
            ELDDriverUser eldDriver = eldService.GetDriver(driverID);

            // An ELD driver with DriverInfo keeps the full menu, minus four entries when the
            // driver is non-CDL exempt. Any other driver keeps only yard move and personal
            // conveyance.
            if (eldDriver.DriverInfo != null && eldDriver.IsELDDriver)
            {
                if (eldDriver.DriverInfo.DriverOption1.HasFlag(DriverOption1enum.DRIVING_EXEMPT) || eldDriver.IsDriverNonCDLExemptable)
                    eldStatusSelectionMenu[MenuKeys.OthersLabelable].Text = eldDriver.DriverInfo.ExemptDrivingLabel;
                if (eldDriver.IsDriverNonCDLExempt)
                {
                    AddOrRemoveMenuItems(MenuKeys.RestBreak, false);
                    AddOrRemoveMenuItems(MenuKeys.Waiting, false);
                    AddOrRemoveMenuItems(MenuKeys.NonDriving, false);
                    AddOrRemoveMenuItems(MenuKeys.OthersLabelable, false);
                }
            }
            else
            {
                AddOrRemoveMenuItems(MenuKeys.Waiting, false);
                AddOrRemoveMenuItems(MenuKeys.NonDriving, false);
                AddOrRemoveMenuItems(MenuKeys.RestBreak, false);
             
                AddOrRemoveMenuItems(MenuKeys.OnDuty, false);
                AddOrRemoveMenuItems(MenuKeys.SleeperBerth, false);
                AddOrRemoveMenuItems(MenuKeys.OffDuty, false);
                AddOrRemoveMenuItems(MenuKeys.Driving, false);

                AddOrRemoveMenuItems(MenuKeys.OthersLabelable, false);
            }
        }

        /// <summary>
        /// Unsubscribes the same four handlers added in the constructor before the base dismissal.
        /// Every close path, including OK, close and motion, goes through this override.
        /// </summary>
        public override void Dismiss()
        {
            breakTimerState.StateChanged -= HandleBreakTimerStateUpdate;
            isInMotion.StateChanged -= IsInMotion_StateChanged;
            allowPersonalConveyance.StateChanged -= PersonalConveyanceEnableEventHandler;
            allowYardMoves.StateChanged -= YardMoveEnableEventHandler;
            base.Dismiss();
        }

        private void HandleBreakTimerStateUpdate(bool timerState)
        {
            // State events can arrive off the UI thread, and UpdateLayout changes views, so the
            // work is posted to the UI thread.
            UIThreadRunnable.RunOnUiThread(() => UpdateLayout());
        }

        public void OnItemClick(AdapterView parent, View view, int position, long id)
        {
            // The tapped position is looked up in the full Menu list, and the key is then turned
            // into a status code with getStatusCodeFromMenuKey.
            int key = eldStatusSelectionMenu.Menu[position].Key;
            StatusCode status = getStatusCodeFromMenuKey(key);
            ELDDriverUser activeDriver = (eldService as ELDService).GetDriver(driverID);
            // Tapping the entry for the driver's current status does nothing, so OK stays as it
            // was.
            if (activeDriver.Status !=status)
            {
                // For off duty with oil-well wait enabled, the yes/no query opens, and
                // setSelectedStatus(OffDuty) also runs right after it. A later Yes answer replaces
                // the selection with OilFieldOffDuty plus the waiting-at-well annotation.
                if (status == StatusCode.OffDuty && activeDriver != null && activeDriver.DriverInfo != null && activeDriver.DriverInfo.OilWellWaitEnable != YesOrNo125.No)
                {
                    ShowWaitingAtWellQuery();
                }

                // Exempt driving always opens the annotation dialog, prefilled with the driver's
                // ExemptDrivingComment when no comment exists yet.
                if (status == StatusCode.ExemptDriving && activeDriver.DriverInfo != null)
                {
                    setSelectedStatus(status, true, activeDriver.DriverInfo.ExemptDrivingComment);
                }
                else
                {
                    setSelectedStatus(status);
                }
            }
        }

        /// <summary>
        /// The status is recorded and OK is enabled at once, whether or not the annotation dialog
        /// that may open is later confirmed. A missing or short comment is caught only when OK is
        /// pressed.
        /// </summary>
        private void setSelectedStatus(StatusCode status, bool showAnnotation = false, string annotationText = "")
        {
            if (eldService.IsAnnotationRequired(status) || showAnnotation)
            {
                ShowAnnotationDialog(annotationText);
            }
            okButton.Enabled = true;
            selectedStatus = status;
        }

        /// <summary>
        /// The Yes answer is matched by comparing the pressed button's text with the localized Yes
        /// string. Any other answer selects plain OffDuty without forcing an annotation.
        /// </summary>
        private void ShowWaitingAtWellQuery()
        {
            var appContext = this.Context;
            string message = appContext.GetString(Resource.String.dialog_waiting_at_well_warning);
            string title = appContext.GetString(Resource.String.app_name);
            List<string> options = new List<string>() { appContext.GetString(Resource.String.label_no), appContext.GetString(Resource.String.label_Yes) };

            secondDialog
                   = (new CommonDialog(title, options)).AddContent(message);
            secondDialog.ShowDialog(result =>
            {
                if (result.ButtonResult == appContext.GetString(Resource.String.label_Yes))
                {
                    setSelectedStatus(StatusCode.OilFieldOffDuty, true, appContext.GetString(Resource.String.annotation_waitingatwell));
                }
                else
                {
                    setSelectedStatus(StatusCode.OffDuty, false);
                }
            });
        }

        private void AddCommentButton_Click(object sender, EventArgs e)
        {
            ShowAnnotationDialog();
        }

        /// <summary>
        /// The default text is used only when no comment exists yet. For example, after a first
        /// comment "fuel stop" was saved, a later call with the exempt-driving default still shows
        /// "fuel stop".
        /// </summary>
        private void ShowAnnotationDialog(string defaultAnnotation = "")
        {
            var appContext = (ServiceContainer.GetService<Android.App.Application>() as Context).ApplicationContext;
            List<string> options = new List<string>() { appContext.GetString(Resource.String.btn_cancel), appContext.GetString(Resource.String.btn_ok) };
            String hint = appContext.GetString(Resource.String.dialog_comment_hint);
            // The hint embeds ELDConstants.MinimunAnnotationLength, the same minimum that
            // OkButton_Click enforces.
            string msg = string.Format(appContext.GetString(Resource.String.dialog_comment_minimun_length_hint), ELDConstants.MinimunAnnotationLength);

            if (String.IsNullOrEmpty(comment))
                comment = defaultAnnotation;

            secondDialog
                   = (new CommonDialog(hint, options)).AddEditorView(comment, msg);

            secondDialog.ShowDialog(dialogResultHandler);
        }

        /// <summary>
        /// The comment changes only when the OK button text matches and the input is not empty.
        /// Cancel, or OK with empty input, keeps the previous comment.
        /// </summary>
        private void dialogResultHandler(DialogResult result)
        {
            var appContext = (ServiceContainer.GetService<Android.App.Application>() as Context).ApplicationContext;
            if (!String.IsNullOrEmpty(result.InputResult))
            {
                if (result.ButtonResult == appContext.GetString(Resource.String.btn_ok))
                {
                    comment = result.InputResult;
                }
            }
        }

        /// <summary>
        /// Applies selectedStatus through eldPlugin.ChangeStatus and then closes the dialog. The
        /// only exit without a status change is the annotation check, which keeps the dialog open.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            ELDDriverUser activeDriverObj = (eldService as ELDService).GetDriver(driverID);

            //Program to temporary exempt from mandatory break
            if (selectedStatus == StatusCode._30MinBreak)
            {
                //temporary disable the mandatory break timer
                eldService.driverInactivityTimer.StopInactivityTimer();
                //set the comment by the system and not annotatable
                if (string.IsNullOrEmpty(comment))
                    comment = this.Context.ApplicationContext.GetString(Resource.String.driving_exempt_log_comment);

                //set the next driving mode
                StatusCode nextStatus =
                        activeDriverObj.DriverInfo != null && activeDriverObj.DriverInfo.DriverOption1.HasFlag(DriverOption1enum.DRIVING_EXEMPT) && activeDriverObj.Status == StatusCode.ExemptDriving
                            ? activeDriverObj.Status : StatusCode.OnDuty;
                // The break timer is started before the break timer dialog opens, and that dialog
                // receives nextStatus: the current exempt-driving status for a driving-exempt
                // driver already in ExemptDriving, otherwise OnDuty.
                activeDriverObj.BreakTimer.Start30minuteTimer();
                
                // The timer dialog is given the plugin and is shown separately from this dialog,
                // which is dismissed at the end of this method.
                var timerdialog = new ELDBreakTimerDialog(this.eldPlugin);
                timerdialog.Show(driverID, nextStatus);
               
                // Two status changes are written in order: first OnDuty if explosive attendance is
                // enabled, otherwise OffDuty; then the 30-minute break itself. Both use the same
                // comment.
                StatusCode prevStatusCode = activeDriverObj.DriverInfo != null && activeDriverObj.DriverInfo.ExplosiveAttendanceEnable ? 
                    StatusCode.OnDuty : StatusCode.OffDuty;
                // Example: with ExplosiveAttendanceEnable false, the log receives OffDuty and then
                // _30MinBreak.
                eldPlugin.ChangeStatus(driverID, prevStatusCode, comment, changeToSelectedDriver: true);

                eldPlugin.ChangeStatus(driverID, this.selectedStatus, comment, changeToSelectedDriver: true);

            }
            else
            {
                //Check if Annotation is required and annotated
                if (eldService.IsAnnotationRequired(selectedStatus) &&
                        (string.IsNullOrEmpty(comment) || comment.Length < ELDConstants.MinimunAnnotationLength))
                {
                    // Leaves the dialog open with the selection intact. Closing the warning
                    // reopens the annotation dialog through AnnotationRequiredDialogResultHandler,
                    // so the driver can extend the comment and press OK again.
                    ShowAnnotationRequiredWarning();
                    return;
                }

                //refresh next statuses are normal statuses
                activeDriverObj.BreakTimer.Stop30minuteTimer();

                // An ELD driver gets a single status change. A non-ELD driver first has an active
                // PC or YM indicator switched off through UpdateStatusChange, then receives the
                // same ChangeStatus call.
                if (activeDriverObj != null && activeDriverObj.IsELDDriver)
                { //Handle ELDStatusChange by EldDriver
                    eldPlugin.ChangeStatus(driverID, this.selectedStatus, comment, changeToSelectedDriver: true);
                }
                else if (activeDriverObj != null && !activeDriverObj.IsELDDriver)
                { //Handle the case when Non-ELD driver is driving 

                        //Change the status of a Non-ELD driver back if his PC/YM indicator is on
                        if (activeDriverObj.Status == StatusCode.PersonalUseOn)
                        {
                            // The indicator is switched off before the new status is applied, so
                            // the off event comes first in order.
                            eldPlugin.UpdateStatusChange(driverID, StatusCode.PersonalUseOff, comment);
                        }
                        else if (activeDriverObj.Status == StatusCode.YardMoveOn)
                    {
                        eldPlugin.UpdateStatusChange(driverID, StatusCode.YardMoveOff, comment);
                    }

                    //Perform status change on ED driver as well
                    eldPlugin.ChangeStatus(driverID, this.selectedStatus, comment, changeToSelectedDriver: true);
                }
            }
            // Dismiss runs after either branch succeeds, which also removes the state
            // subscriptions.
            this.Dismiss();
        }

        private void updateLayoutAndChangeDriver()
        {
            UpdateLayout();

            ELDDriverUser candidateDriver =
                                              (eldService as ELDService).GetPossibleActiveDriver();
            if (candidateDriver.DriverID != (eldService as ELDService).GetDriver().DriverID)
            {
                System.Action onSuccess = () =>
                {
                    eldPlugin.ShowVerifyPasswordView(candidateDriver, success: () =>
                    {
                        eldService.DriverID = candidateDriver.DriverID;
                        eldPlugin.ShowEldDriverHome();
                    }, cancel: null, cancelText: Android.App.Application.Context.GetString(Resource.String.btn_cancel));
                };

                ELDChangeDriverDialog changeDriverDialog
                    = new ELDChangeDriverDialog(candidateDriver, onSuccess);
                changeDriverDialog.Show();
            }
        }

        //Hide the menu options that are not available for this driver
        private void hideStatusMenuItem(int menuKey, ELDDriverUser driver)
        {
            // Computes the base visibility of all ten entries from the driver's flags, then hides
            // the entry for menuKey, which is the current status. The per-status blocks below then
            // narrow the remaining choices.
            var isELDDriver = driver.IsELDDriver;
            var isActiveDriver = driver.DriverID == eldService.DriverID;
            var isCanbeNonCDLExempt = driver.IsDriverNonCDLExemptable;
            var isNonCDLExempt = driver.IsDriverNonCDLExempt;
            // DriverInfo is read without a null check, so the driver passed here must have
            // DriverInfo set.
            var driverOption = driver.DriverInfo.DriverOption1;
            
            // Yard move and personal conveyance are offered to the active driver or to any non-ELD
            // driver, and only when the matching DriverOption1 flag is set.
            eldStatusSelectionMenu[MenuKeys.YM].Visible = (isActiveDriver || ! isELDDriver) 
                && driverOption.HasFlag(DriverOption1enum.YARD_MOVE);

            eldStatusSelectionMenu[MenuKeys.PC].Visible = (isActiveDriver || !isELDDriver) 
                && driverOption.HasFlag(DriverOption1enum.PERSONAL_CONVEYANCE);
            eldStatusSelectionMenu[MenuKeys.Waiting].Visible = isELDDriver && isActiveDriver && !isNonCDLExempt;
            eldStatusSelectionMenu[MenuKeys.NonDriving].Visible = isELDDriver && !isNonCDLExempt;
            eldStatusSelectionMenu[MenuKeys.RestBreak].Visible = isELDDriver && !driver.IsDriverAsphaltExempt && !isNonCDLExempt;
            eldStatusSelectionMenu[MenuKeys.OnDuty].Visible = isELDDriver;
            eldStatusSelectionMenu[MenuKeys.SleeperBerth].Visible = isELDDriver;
            eldStatusSelectionMenu[MenuKeys.OffDuty].Visible = isELDDriver;
            eldStatusSelectionMenu[MenuKeys.Driving].Visible = isELDDriver && isActiveDriver;
            eldStatusSelectionMenu[MenuKeys.OthersLabelable].Visible = isELDDriver && isActiveDriver && (driverOption.HasFlag(DriverOption1enum.DRIVING_EXEMPT) || isCanbeNonCDLExempt);
            // The entry matching the current status is always hidden, so the driver cannot pick
            // the status they already have.
            eldStatusSelectionMenu[menuKey].Visible = false;

            // From yard move, an ELD driver keeps on duty, driving, exempt driving when allowed,
            // and non-driving. Off duty, sleeper berth, waiting, rest break and personal
            // conveyance are hidden, though personal conveyance stays for a non-ELD driver.
            if (menuKey == MenuKeys.YM)
            {
                eldStatusSelectionMenu[MenuKeys.OffDuty].Visible = false;
                eldStatusSelectionMenu[MenuKeys.PC].Visible = !isELDDriver;
                eldStatusSelectionMenu[MenuKeys.Waiting].Visible = false;
                eldStatusSelectionMenu[MenuKeys.NonDriving].Visible = isELDDriver;
                eldStatusSelectionMenu[MenuKeys.RestBreak].Visible = false;
                eldStatusSelectionMenu[MenuKeys.SleeperBerth].Visible = false;
            }
            // From personal conveyance, on duty, driving, waiting, rest break and sleeper berth
            // are hidden. A non-ELD driver can still choose yard move.
            if (menuKey == MenuKeys.PC)
            {
                eldStatusSelectionMenu[MenuKeys.OnDuty].Visible = false;
                eldStatusSelectionMenu[MenuKeys.Driving].Visible = false;
                eldStatusSelectionMenu[MenuKeys.YM].Visible = !isELDDriver;  
                eldStatusSelectionMenu[MenuKeys.Waiting].Visible = false;
                eldStatusSelectionMenu[MenuKeys.NonDriving].Visible = isELDDriver;  
                eldStatusSelectionMenu[MenuKeys.RestBreak].Visible = false;
                eldStatusSelectionMenu[MenuKeys.SleeperBerth].Visible = false;
            }
            if (menuKey == MenuKeys.Waiting)
            {
                eldStatusSelectionMenu[MenuKeys.PC].Visible = !isELDDriver;
            }
            // For any of these current statuses, an ELD driver loses the PC or YM switch that the
            // base rule may have offered, while a non-ELD driver keeps it.
            if (menuKey == MenuKeys.OffDuty)
            {
                eldStatusSelectionMenu[MenuKeys.RestBreak].Visible = false;
                eldStatusSelectionMenu[MenuKeys.Waiting].Visible = false;
                eldStatusSelectionMenu[MenuKeys.YM].Visible = !isELDDriver;
            }
            if (menuKey == MenuKeys.NonDriving)
            {
                eldStatusSelectionMenu[MenuKeys.PC].Visible = !isELDDriver;
            }
            if (menuKey == MenuKeys.OnDuty)
            {
                eldStatusSelectionMenu[MenuKeys.PC].Visible = !isELDDriver;
            }
            //Cannot Change from Driving to PC or YM
            if (menuKey == MenuKeys.Driving)
            {
                eldStatusSelectionMenu[MenuKeys.PC].Visible = !isELDDriver;
                eldStatusSelectionMenu[MenuKeys.YM].Visible = !isELDDriver;
            }
            if (menuKey == MenuKeys.SleeperBerth)
            {
                eldStatusSelectionMenu[MenuKeys.YM].Visible = !isELDDriver;
                eldStatusSelectionMenu[MenuKeys.Waiting].Visible = false;
            }

            ELDDriverUser driverObj = (eldService as ELDService).GetDriver(driverID);
            // The rest-break entry may stay visible but is enabled only when the driver's break
            // timer reports the 30-minute break as available.
            eldStatusSelectionMenu[MenuKeys.RestBreak].Enabled = (driverObj.BreakTimer._30MinuteBreakEnabled);
        }

        /// <summary>
        /// Hides every entry. UpdateLayout uses this for exempt drivers, which leaves the list
        /// empty.
        /// </summary>
        private void hideStatusMenuItem()
        {
            eldStatusSelectionMenu[MenuKeys.YM].Visible = false;
            eldStatusSelectionMenu[MenuKeys.PC].Visible = false;
            eldStatusSelectionMenu[MenuKeys.Waiting].Visible = false;
            eldStatusSelectionMenu[MenuKeys.NonDriving].Visible = false;
            eldStatusSelectionMenu[MenuKeys.RestBreak].Visible = false;
            eldStatusSelectionMenu[MenuKeys.OnDuty].Visible = false;
            eldStatusSelectionMenu[MenuKeys.SleeperBerth].Visible = false;
            eldStatusSelectionMenu[MenuKeys.OffDuty].Visible = false;
            eldStatusSelectionMenu[MenuKeys.Driving].Visible = false;
            eldStatusSelectionMenu[MenuKeys.OthersLabelable].Visible = false;
        }

        /// <summary>
        /// Each pass reassigns Visible for all ten entries through one of the two
        /// hideStatusMenuItem overloads, then rebinds the adapter. Visibility set elsewhere lasts
        /// only until the next pass.
        /// </summary>
        public void UpdateLayout()
        {
            eldStatusSelectionMenu.Refresh();
            ELDDriverUser driverObj = (eldService as ELDService).GetDriver(driverID);
            // Exempt drivers (excluding asphalt exempt) who are not non-CDL exempt get an empty
            // menu.
            if (isExemptDriver(driverID) && !driverObj.IsDriverNonCDLExempt)
            {
                hideStatusMenuItem();
                this.bindMenuAdapter();
            }
            else
            {
                // While a rest break is running, the menu is built as if the current status were
                // the rest-break entry, whatever driverObj.Status holds.
                if (driverObj.BreakTimer.IsInRestBreak())
                {
                    hideStatusMenuItem(MenuKeys.RestBreak, driverObj);
                    this.bindMenuAdapter();
                }
                else
                {
                  
                    hideStatusMenuItem(getMenuKeyFromStatusCode(driverObj.Status), driverObj);
                    this.bindMenuAdapter();

                    // A non-ELD driver who is on or off duty cannot close the dialog without
                    // choosing. If the adapter then reports no rows, close is enabled again so the
                    // dialog can still be left.
                    if (!driverObj.IsELDDriver && (driverObj.Status == StatusCode.OnDuty || driverObj.Status == StatusCode.OffDuty))
                    {
                        closeButton.Enabled = false;
                    }

                    if (this.listView.Adapter.Count < 1)
                        closeButton.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Matches the entry for the pending selection, not the driver's stored status. After a
        /// tap, a rebind highlights the tapped choice.
        /// </summary>
        private bool isSelectedStatusItem(MenuItem m) => m.Key == getMenuKeyFromStatusCode(selectedStatus);

        /// <summary>
        /// A new adapter is created from the full Menu list on every call, and this dialog is set
        /// as the click listener.
        /// </summary>
        private void bindMenuAdapter()
        {
            menuItemAdapter = new MainMenuAdapter(
                activity, Resource.Layout.cell_status_list, eldStatusSelectionMenu.Menu,
                mThemeId, null, -1);

            listView.Adapter = menuItemAdapter;
            listView.OnItemClickListener = this;
            
            // FindIndex returns -1 when no entry matches selectedStatus.
            listView.SetSelection(eldStatusSelectionMenu.Menu.FindIndex(isSelectedStatusItem));  //set selected item to the current status
        }

        private bool isNonDriver(string driverId)
        {
            if (!string.IsNullOrEmpty(this.driverID))
                return !(eldService as ELDService).GetDriver(driverId).IsELDDriver;
            else
                return true;
        }
        /// <summary>
        /// Asphalt-exempt drivers are treated as not exempt here, so they get the normal menu in
        /// UpdateLayout.
        /// </summary>
        private bool isExemptDriver(string driverId)
        {
            ELDDriverUser driverUser = (eldService as ELDService).GetDriver(driverId);
            return driverUser.IsExemptDriver && !driverUser.IsDriverAsphaltExempt;
        }
        /// <summary>
        /// Reduces many status codes to one menu key. Example: OilFieldOffDuty and OffDuty both
        /// give the off-duty key, and inspection or fueling give the on-duty key. Any status not
        /// listed also falls back to the off-duty key.
        /// </summary>
        private int getMenuKeyFromStatusCode(StatusCode status)
        {
            int key = MenuKeys.OffDuty;

            switch (status)
            {
                case StatusCode.Driving:
                    key = MenuKeys.Driving;
                    break;
                case StatusCode.OffDuty:
                case StatusCode.OilFieldOffDuty:
                    key = MenuKeys.OffDuty;
                    break;
                case StatusCode.OnDuty:
                case StatusCode.Extra30MinuteBreakTime:
                case StatusCode.ExtraShortOffDutyTime:
                case StatusCode.YardMovesPrivate:
                case StatusCode.YardMovesPublic:
                case StatusCode.OilWellOffDutyPrivate:
                case StatusCode.OilWellDrivingPrivate:
                case StatusCode.OilWellYardMove:
                case StatusCode.AttendanceIndicatorSwitchOn:
                case StatusCode.OnDutyInspection:
                case StatusCode.OnDutyFueling:
                    key = MenuKeys.OnDuty;
                    break;
                case StatusCode.SleeperBerth:
                    key = MenuKeys.SleeperBerth;
                    break;
                case StatusCode.ErdNonDriving:
                case StatusCode.MiscClockNonDriving:
                    key = MenuKeys.NonDriving;
                    break;
                // Both the on and off forms of yard move map to the YM key, but
                // getStatusCodeFromMenuKey maps that key back only to YardMoveOn, so the two
                // mappings are not inverses.
                case StatusCode.YardMoveOff:
                case StatusCode.YardMoveOn:
                    key = MenuKeys.YM;
                    break;
                case StatusCode.PersonalUseOff:
                case StatusCode.PersonalUseOn:
                    key = MenuKeys.PC;
                    break;
                case StatusCode.DriverWaiting:
                    key = MenuKeys.Waiting;
                    break;
                case StatusCode._30MinBreak:
                    key = MenuKeys.RestBreak;
                    break;
                case StatusCode.ExemptDriving:
                    key = MenuKeys.OthersLabelable;
                    break;
            }
            return key;
        }

        /// <summary>
        /// Turns a tapped key into the status that will be requested. Each key gives one code, and
        /// an unknown key gives OffDuty.
        /// </summary>
        private StatusCode getStatusCodeFromMenuKey(int menuKey)
        {
            StatusCode status = StatusCode.OffDuty;

            switch (menuKey)
            {
                case MenuKeys.YM:
                    status = StatusCode.YardMoveOn;
                    break;
                case MenuKeys.PC:
                    status = StatusCode.PersonalUseOn;
                    break;
                case MenuKeys.Waiting:
                    status = StatusCode.DriverWaiting;
                    break;
                // The non-driving entry always requests MiscClockNonDriving, even though
                // ErdNonDriving also maps to this key in the opposite direction.
                case MenuKeys.NonDriving:
                    status = StatusCode.MiscClockNonDriving;
                    break;
                case MenuKeys.RestBreak:
                    status = StatusCode._30MinBreak;
                    break;
                case MenuKeys.OnDuty:
                    status = StatusCode.OnDuty;
                    break;
                case MenuKeys.SleeperBerth:
                    status = StatusCode.SleeperBerth;
                    break;
                case MenuKeys.OffDuty:
                    status = StatusCode.OffDuty;
                    break;
                case MenuKeys.Driving:
                    status = StatusCode.Driving;
                    break;
                case MenuKeys.OthersLabelable:
                    status = StatusCode.ExemptDriving;
                    break;
            }
            return status;
        }

        /// <summary>
        /// Runs on the UI thread because it changes menu state and rebinds the list. The visibility
        /// set here is assigned again by the UpdateLayout call that follows.
        /// </summary>
        private void PersonalConveyanceEnableEventHandler(bool isVisible)
        {
            UIThreadRunnable.RunOnUiThread(() =>
            {
                AddOrRemoveMenuItems(MenuKeys.PC, isVisible);
                UpdateLayout();
            });
        }
        private void YardMoveEnableEventHandler(bool isVisible)
        {
            UIThreadRunnable.RunOnUiThread(() =>
            {
                AddOrRemoveMenuItems(MenuKeys.YM, isVisible);
                UpdateLayout();
            });
        }
        /// <summary>
        /// The parameter holds a menu key, not a StatusCode. Entries are never removed from the
        /// list; only their Visible flag changes.
        /// </summary>
        private void AddOrRemoveMenuItems(int statusCode, bool isAdding)
        {
            if (isAdding)
            {
                eldStatusSelectionMenu[statusCode].Visible =  true;
            }
            else
            {
                eldStatusSelectionMenu[statusCode].Visible = false;
            }
        }

        private void ShowAnnotationRequiredWarning()
        {
            var appContext = (ServiceContainer.GetService<Android.App.Application>() as Context).ApplicationContext;
            // The message embeds the same minimum length as the check in OkButton_Click, and its
            // single OK button leads back to the annotation dialog.
            string msg = string.Format(appContext.GetString(Resource.String.dialog_annotationrequired_hint), ELDConstants.MinimunAnnotationLength);
            List<string> options = new List<string>() { appContext.GetString(Resource.String.btn_ok) };
            secondDialog = new CommonDialog("", options).AddContent(msg);
            secondDialog.ShowDialog(AnnotationRequiredDialogResultHandler);
        }

        /// <summary>
        /// Reopens the annotation dialog whatever the result, so dismissing the warning always
        /// gives the driver another chance to enter a comment.
        /// </summary>
        private void AnnotationRequiredDialogResultHandler(DialogResult result)
        {
            ShowAnnotationDialog();
        }

        /// <summary>
        /// Broadcast receiver that rebuilds the dialog's menu on each received intent, whatever the
        /// intent holds. It keeps a strong reference to the dialog it was built with.
        /// </summary>
        public class UpdateReceiver : BroadcastReceiver
        {
            ELDDriverStatusSelectionDialog fragment;
            public UpdateReceiver(ELDDriverStatusSelectionDialog fragment)
            {
                this.fragment = fragment;
            }
            public override void OnReceive(Context context, Intent intent)
            {
                this.fragment.UpdateLayout();
            }
        }
    }
}
