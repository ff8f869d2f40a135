/*
 * Shows one stop of the active route as a header, footer navigation bar and one expandable row per
 * task. RefreshView is the hub: it sets the arrived/departed button from the stop's state, plays a
 * slide animation, and, once a task id has come in through the bundle, clears rootLayout and
 * rebuilds the stop row and all task rows. The previous and next buttons move
 * ActiveRoute.DisplayedStopIndex and refresh. On the last stop, next finishes the route. The
 * arrived button checks the geofence, asks for confirmation through dialogs and sends a manual
 * stop status. Task completion goes through the base class, with a lock confirmation or a
 * not-arrived warning. OnCreateView must bind every view before Init runs, because Init sets
 * texts, hooks clicks and refreshes.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Android.OS;
using Android.Content;
using Android.App;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Cyritro.Workflow;
using Field = Cyritro.Service.Workflow.Data.ActionFieldType;
using Right = Cyritro.Service.Workflow.Data.ActionFieldDisplayPosition;
using Cyritro.Service.Workflow.Data;
using Cyritro.Theme;
using Evteza.Diagnostics;
using static Cyritro.Workflow.WorkflowGeofenceMonitor;
using Cyritro.Views;

namespace Cyritro.Presentation.Workflow
{
    /// <summary>
    /// Uses baseTask, rootLayout, headerLayout, bodyLayout and footerLayout from BaseTaskView.
    /// BuildView points the three layout fields at the current row before BuildActionFields runs,
    /// so they always refer to the last row built.
    /// </summary>
    class StopViewWorkflow : BaseTaskView
    {
        private const string TAG = "StopViewWorkflow";
        private Animation animExpand;
        private Animation animCollapse;
        private View stopRootView;
        private TextView remainigStopsCount;
        private TextView routeLabel;
        private Button btnArrived;
        private Button btnPreviousStopLayout;
        private Button btnNextStopLayout;
        EditText errorText;
        RelativeLayout routeNameButton;
        LayoutInflater inflater;
        /// <summary>
        /// Parsed from the taskIndexByGuid bundle string. While it is Guid.Empty, RefreshView
        /// updates only the header button and animation and builds no rows.
        /// </summary>
        private Guid displayTaskID;

        Evteza.PopupService popupService;

        /// <summary>
        /// None skips the animation. LeftToRight is used when going back (slide_in_left) and
        /// RightToLeft when going forward (slide_in_right).
        /// </summary>
        enum RefreshDirection { None, LeftToRight, RightToLeft };

        public StopViewWorkflow() : base((int)Screen.WORKFLOW_STOP_VIEW, nameof(StopViewWorkflow), Resource.Layout.StopView)
        {
            popupService = Evteza.ServiceContainer.GetService<Evteza.IPopupService>() as Evteza.PopupService;
        }

        private void OnPreChangeEventStatus(EventStatus eventStatus)
        {
            Finish();
        }

        public override void OnResume()
        {
            base.OnResume();
            Activity.Title = GetString(Resource.String.StopTitle);  
        }

        #region BaseTaskView implementation

        /// <summary>
        /// Completes the task action. A lockable task asks for confirmation first,
        /// and a stop that has not been visited shows a warning.
        /// </summary>
        protected override bool DoTaskCompleteAction(ActionButton btn, bool verifyOnly = false)
        {
            // Every completion attempt starts by resetting the next button colour and hiding any
            // error text.
            SetNextButtonTextColor(Resource.Color.CompleteButtonText);
            SetErrorText(errorText);
            if (DisplayedStop.Visited)
            {
                // For a lockable task with a dialog, this first call only verifies through the
                // base check. The lock is applied later, after OK in ShowLockTaskDialog. A failed
                // verification returns false without showing the dialog.
                if (btn.IsLockable && btn.ShowDialog)
                {
                    verifyOnly = true;
                    if (!CompleteDoTaskCompleteAction(btn, verifyOnly)) return false;
                    ShowLockTaskDialog(btn);
                }
                else
                {
                    CompleteDoTaskCompleteAction(btn);
                }
            }
            else
            {
                // On a stop not yet visited, the button first passes through
                // OverrideCompleteButton and the completion runs, then the warning is shown. The
                // completion result is not checked, and true is returned.
                btn = OverrideCompleteButton(btn);
                CompleteDoTaskCompleteAction(btn);
                ShowStopNotArrivedDialog(btn);
            }

            return true;
        }

        /// <summary>
        /// Runs the base completion, then stores the button's IsLockable flag on the current
        /// TaskTask and updates its lock icons. It returns false when the base rejects the action
        /// or baseTask is not a TaskTask. With verifyOnly it returns after the base check and
        /// changes nothing here.
        /// </summary>
        private bool CompleteDoTaskCompleteAction(ActionButton btn, bool verifyOnly = false)
        {
            if (!base.DoTaskCompleteAction(btn, verifyOnly)) return false;

            if (verifyOnly) return true;

            var task = baseTask as TaskTask;
            if (task == null) return false;

            task.UpdateLock(btn.IsLockable);

            // Walks up four parents from the button to the task row's LinearLayout, so it depends
            // on that exact nesting in the task row layout.
            var taskRowLayout = btn.Btn.Parent.Parent.Parent.Parent as LinearLayout;
            SetLockIcons(taskRowLayout, task.Locked);
            // When the task is locked, RefreshView rebuilds the stop and task rows so the new
            // state is shown.
            if (task.Locked == true)
            {
                RefreshView();
            }
            return true;
        }

        /// <summary>
        /// This shows a dialog that asks you if you are sure you want to lock the task.
        /// If you choose Cancel then the task is not locked. If you Confirm you lock it.
        /// </summary>
        private void ShowLockTaskDialog(ActionButton btn)
        {
            var ok = Resources.GetString(Resource.String.SimpleDialogOK);
            var cancel = Resources.GetString(Resource.String.cancel_button_text);
            // Cancel comes first and OK second. The callback compares the pressed button text with
            // ok, so Cancel or any other result leaves the task unlocked.
            var buttons = new List<string> { cancel, ok };

            var dialog = new
                    CommonDialog(btn.Title, buttons)
                .AddContent(btn.Message, allowClick: false)
                .SetTitleBarBackground(ThemeUtils.This.ColorTable.WorkflowDialogHeaderBackground)
                .SetBackgroundColor(ThemeUtils.This.ColorTable.WorkflowDialogBackground)
                .SetBottomBarBackground(ThemeUtils.This.ColorTable.WorkflowDialogBackground)
                .SetContentColor(Android.Graphics.Color.Black);

            dialog.ShowDialog((r) =>
            {
                if (r.ButtonResult.Equals(ok))
                {
                    // A second call without verifyOnly, which performs the completion and applies
                    // the lock.
                    CompleteDoTaskCompleteAction(btn);
                }
            });
        }

        /// <summary>
        /// Called when the route is finished while task statuses are still unset.
        /// If all tasks must be set an error message is shown, otherwise a dialog
        /// asks whether to complete the route anyway.
        /// </summary>
        private void ShowIncompleteTaskDialog()
        {
            if (MustSetAllTasks)
            {
                // With MustSetAllTasks the route cannot be finished early, so only the
                // errorTryAgain text is shown on errorText.
                SetErrorText(errorText, GetString(Resource.String.errorTryAgain));
            }
            else
            {
                var ok = Resources.GetString(Resource.String.yes_button_text);
                var cancel = Resources.GetString(Resource.String.cancel_button_text);
                var buttons = new List<string> { cancel, ok };
                string title = Android.App.Application.Context.Resources.GetString(Resource.String.going_to_the_next_stop);
                string message = Android.App.Application.Context.GetString(Resource.String.skip_stops);

                var dialog = new
                        CommonDialog(title, buttons)
                    .AddContent(message, allowClick: false)
                    .SetTitleBarBackground(ThemeUtils.This.ColorTable.WorkflowDialogHeaderBackground)
                    .SetBackgroundColor(ThemeUtils.This.ColorTable.WorkflowDialogBackground)
                    .SetBottomBarBackground(ThemeUtils.This.ColorTable.WorkflowDialogBackground)
                    .SetContentColor(Android.Graphics.Color.Black);

                dialog.ShowDialog((r) =>
                {
                    if (r.ButtonResult.Equals(ok))
                    {
                        // Same finish path as OnButtonNextStop when all statuses are set: mark the
                        // route complete, then open the trip summary.
                        WorkflowService.SetActiveRouteComplete();
                        popupService.ShowView((int)Screen.WORKFLOW_TRIP_SUMMARY);
                    }
                });

            }
        }

        #endregion

        #region View stuff


        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            this.inflater = inflater;
            // When RouteRequired is true no view is built, no fields are bound, and Init never
            // runs.
            if (RouteRequired)
            {
                return null;
            }

            // The base produces the root view. Every FindViewById below expects the stop layout
            // ids inside it.
            stopRootView = base.OnCreateView(inflater, container, savedInstanceState);

            // rootLayout holds the task rows. ClearControls empties it and InitTaskTaskLayouts
            // appends to it.
            rootLayout = stopRootView.FindViewById<LinearLayout>(Resource.Id.root_layout);
            btnArrived = stopRootView.FindViewById<Button>(Resource.Id.btnArrivedFooter);
            btnPreviousStopLayout = stopRootView.FindViewById<Button>(Resource.Id.btnPreviousStopLayout);
            btnNextStopLayout = stopRootView.FindViewById<Button>(Resource.Id.btnNextStopLayout);

            remainigStopsCount = stopRootView.FindViewById<TextView>(Resource.Id.remainigStopsCount);
            routeLabel = stopRootView.FindViewById<TextView>(Resource.Id.routeInfoTitle);

            routeNameButton = stopRootView.FindViewById<RelativeLayout>(Resource.Id.ll_routeName);
            routeNameButton.Click += (sender, e) =>{ OnRouteNameClick(sender, e); };

            errorText = stopRootView.FindViewById<EditText>(Resource.Id.errorTextView);

            // Must run after all fields are bound, because Init writes to them and subscribes to
            // their clicks.
            Init();
            return stopRootView;
        }

        private void OnRouteNameClick(object sender, EventArgs e)
        {
            // Sets RouteRespondCandidate from the header of the active route's instance before
            // opening the route summary screen.
            WorkflowService.RouteRespondCandidate = WorkflowService.GetRouteHeader(WorkflowService.ActiveRoute.RouteInstanceId);

            popupService.ShowView((int)Screen.WORKFLOW_ROUTE_SUMMARY);
        }

        #endregion

        #region UI stuff
        public override void UpdateBundle(Android.OS.Bundle args)
        {
            // This uses the new bundle, falling back to the fragment Arguments when it is null.
            InitDisplayTaskId(args);
            RefreshView();
        }

        private void Init()
        {
            // The task id has to be read before the RefreshView at the end of Init. InitAnimation
            // must precede any SetWrapperVisibility call that uses the animations.
            InitDisplayTaskId(Arguments);
            InitMembers();
            InitAnimation();
            InitButtons();
            RefreshView();
        }

        private void InitDisplayTaskId(Bundle bundle)
        {
            // A null bundle falls back to Arguments.
            bundle = bundle ?? Arguments;
            // A missing or empty value leaves displayTaskID unchanged, so the previously shown
            // task stays selected. new Guid throws FormatException for a string that is not a
            // Guid.
            string index = bundle != null ? bundle.GetString("taskIndexByGuid") : string.Empty;
            if (!string.IsNullOrEmpty(index))
                displayTaskID = new Guid(index);
        }

        private void InitMembers()
        {
            var route = ActiveRoute;

            // Shows StopList.Count, for example 5 on a five-stop route. It is set only in Init and
            // is not updated by RefreshView.
            remainigStopsCount.Text = route.StopList.Count.ToString();
            routeLabel.Text = WorkflowBaseView.GetShortenedRouteName(route.Name);
        }

        private void InitAnimation()
        {
            // Loaded once and reused by SetWrapperVisibility for expanding and collapsing task
            // details.
            animExpand = AnimationUtils.LoadAnimation(Application.Context, Resource.Animation.abc_slide_bottom_in);
            animCollapse = AnimationUtils.LoadAnimation(Application.Context, Resource.Animation.popup_hide);
        }

        protected override void ClearControls()
        {
            base.ClearControls();
            // Removes all task rows so that BuildStopAndTasks starts from an empty container.
            rootLayout.RemoveAllViews();
        }

        #region View Builders
        /// <summary>
        /// Builds the row for the baseTask chosen in RefreshView. It then replaces baseTask with a
        /// new TaskTask for each task instance of the displayed stop and builds that row.
        /// Afterwards baseTask is the last task, or the original one when the stop has no task
        /// instances.
        /// </summary>
        private void BuildStopAndTasks()
        {
            BuildView();
            foreach (var item in DisplayedStop.StopInstanceTaskInstances)
            {
                baseTask = new TaskTask(ActiveRoute, item);
                BuildView();
            }
        }

        private void BuildView()
        {
            // Any type other than Stop or Task returns before BuildActionFields, so no fields are
            // built for it.
            switch (baseTask.Type)
            {
                case WfTaskType.Stop:
                    InitStopTaskLayouts();
                    break;
                case WfTaskType.Task:
                    InitTaskTaskLayouts();
                    break;
                default:
                    return;
            }
            BuildActionFields();
        }

        private void InitStopTaskLayouts()
        {
            // Leaves the layouts and navigation buttons untouched when the task, its
            // WorkflowAction or its ActionFields are missing.
            if (!(baseTask != null && baseTask.WorkflowAction != null) || baseTask.WorkflowAction.ActionFields == null) return;
            headerLayout = stopRootView.FindViewById<LinearLayout>(Resource.Id.headerBarWrapperContainer);
            bodyLayout = stopRootView.FindViewById<LinearLayout>(Resource.Id.root_layout);
            footerLayout = stopRootView.FindViewById<LinearLayout>(Resource.Id.footerBarWrapperContainer);

            var i = 0;

            // Only footer buttons, ordered by Sequence, feed the navigation bar. The first sets
            // the previous button, the second the next button, and the break ignores any further
            // ones.
            var visibleFields = baseTask.WorkflowAction.ActionFields
                                        .Where(x => x.ActionFieldDisplayPosition == Right.Footer
                                                    && x.ActionFieldType == Field.Button)
                                        .OrderBy(x => x.Sequence);

            foreach (var item in visibleFields)
            {
                if (i == 0)
                {
                    // On the first stop (index 0) the previous button gets no text and no icon.
                    if (ActiveRoute.DisplayedStopIndex == 0)
                    {
                        btnPreviousStopLayout.Text = "";
                        btnPreviousStopLayout.SetCompoundDrawables(null, null, null, null);
                    }
                    else
                    {
                        btnPreviousStopLayout.Text = item.Label;
                        btnPreviousStopLayout.SetCompoundDrawablesWithIntrinsicBounds(Resources.GetDrawable(Resource.Drawable.ic_done_blue_24dp), null, null, null);
                    }
                }
                else
                {
                    // For example, with 4 stops, index 3 gives 3 >= 3, so the label becomes
                    // FinishRoute. The highlight colour is used only on the last stop, when
                    // MustSetAllTasks is on and some statuses are unset.
                    var isLastStop = ActiveRoute.DisplayedStopIndex >= ActiveRoute.StopList.Count - 1;
                    var incompleteTasks = !AllTasksSet && MustSetAllTasks;

                    var label = isLastStop ? GetString(Resource.String.FinishRoute) : item.Label;
                    var color = isLastStop && incompleteTasks ?
                                Resource.Color.highlightColor : Resource.Color.CompleteButtonText;

                    btnNextStopLayout.Text = label;
                    SetNextButtonTextColor(color);
                    break;
                }
                i++;
            }
        }

        private void InitTaskTaskLayouts()
        {
            // Each task gets its own inflated TaskView, appended to rootLayout. The layout fields
            // are pointed into it for BuildActionFields.
            var taskView = (LinearLayout)inflater.Inflate(Resource.Layout.TaskView, null);
            headerLayout = taskView.FindViewById<LinearLayout>(Resource.Id.headerBarTaskDescWrapper);
            bodyLayout = taskView.FindViewById<LinearLayout>(Resource.Id.bodyTaskWrapper);
            footerLayout = taskView.FindViewById<LinearLayout>(Resource.Id.footerBarTaskWrapper);

            rootLayout.AddView(taskView);

            headerLayout.SetBackgroundResource(Resource.Drawable.gradientheader);
            var gradientFooter = taskView.FindViewById<LinearLayout>(Resource.Id.gradientFooter);
            // Task details start collapsed. This also plays the collapse animation and calls
            // SetStopHeaderFooterVisibility(true).
            SetWrapperVisibility(gradientFooter, false);

            headerLayout.Click += OnHeaderLayoutClick;
            // The cast relies on BuildStopAndTasks having made baseTask a TaskTask for Task-type
            // rows.
            SetLockIcons(taskView, ((TaskTask)baseTask).Locked);
            SetErrorText(errorText);
        }

        /// <summary>
        /// A null text clears the error and hides the view. Any other text is shown as the
        /// TextView's error. Focus is requested in both cases.
        /// </summary>
        private void SetErrorText(TextView tv, string text = null)
        {
            tv.SetError(text, null);
            tv.Visibility = text == null ? ViewStates.Gone : ViewStates.Visible;
            tv.RequestFocus();
        }

        private void SetNextButtonTextColor(int color)
        {
            // Skipped while the next button is unbound, for example before OnCreateView has run.
            if (btnNextStopLayout != null)
            {
                btnNextStopLayout.SetTextColor(Application.Context.Resources.GetColor(color));
            }
        }

        /// <summary>
        /// Shows or hides a details wrapper, animates its parent, and sets the stop header and
        /// footer to the opposite state, so expanding a task's details hides them. A null wrapper
        /// does nothing.
        /// </summary>
        private void SetWrapperVisibility(View wrapper, bool visible)
        {
            if (wrapper == null)
                return;

            wrapper.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
            (wrapper.Parent as LinearLayout).StartAnimation(visible ? animExpand : animCollapse);
            SetStopHeaderFooterVisibility(!visible);
        }
        #endregion

        /// <summary>
        /// Toggles the details of the tapped task: the wrapper is found through the header's
        /// parent. Gone becomes visible and any other state becomes hidden.
        /// </summary>
        void OnHeaderLayoutClick(object sender, EventArgs e)
        {
            var viewclicked = sender as LinearLayout;
            if (viewclicked == null) return;
            var wrapper = (viewclicked.Parent as LinearLayout).FindViewById<LinearLayout>(Resource.Id.gradientFooter);
            if (wrapper == null) return;
            SetErrorText(errorText);
            var visible = ViewStates.Gone == wrapper.Visibility;
            SetWrapperVisibility(wrapper, visible);
        }

        //Hookup this class to the buttons listeners
        #region Buttons

        void InitButtons()
        {
            // Handlers are added each time Init runs on newly bound buttons.
            btnPreviousStopLayout.Click += OnButtonPreviousStop;
            btnNextStopLayout.Click += OnButtonNextStop;
            btnArrived.Click += OnButtonArrivedDeparted;
        }

        void OnButtonPreviousStop(object sender, EventArgs e)
        {
            // Keeps the index at 0 or above and slides the previous stop in from the left.
            if (ActiveRoute.DisplayedStopIndex > 0)
            {
                ActiveRoute.DisplayedStopIndex--;
                RefreshView(RefreshDirection.LeftToRight);
            }
        }

        void OnButtonNextStop(object sender, EventArgs e)
        {
            // For example, with 3 stops, indexes 0 and 1 move forward. Index 2 is the last stop
            // and takes the finish path.
            var hasNextStop = ActiveRoute.DisplayedStopIndex < ActiveRoute.StopList.Count - 1;

            if (hasNextStop)
            {
                ActiveRoute.DisplayedStopIndex++;
                RefreshView(RefreshDirection.RightToLeft);
            }
            else
            {
                // Finishing directly needs every task status set. Otherwise
                // ShowIncompleteTaskDialog decides between an error and a confirm dialog.
                if (AllTasksSet)
                {
                    WorkflowService.SetActiveRouteComplete();
                    popupService.ShowView((int)Screen.WORKFLOW_TRIP_SUMMARY);
                }
                else
                {
                    ShowIncompleteTaskDialog();
                }
            }
        }

        void OnButtonArrivedDeparted(object sender, EventArgs e)
        {
            // The mode is read from the button's own text, which SetHeaderBtnState sets. The
            // arrived text means an arrival attempt and any other text sends a departure.
            if (btnArrived.Text.Equals(Application.Context.GetString(Resource.String.arrived)))
            {
                // Inside the geofence the flow goes straight to the visited check. Outside it the
                // driver is asked, and OK continues the same way.
                if (WorkflowService.WorkflowGeofenceMonitor.DetectArrivalDeparture(DisplayedStop) == WorkflowStopState.Arrived)
                {
                    ValidatePreviouslyVisited();
                }
                else
                {
                    ShowArrivedOutsideRadiusDialog();
                    Evteza.Diagnostics.Logger.Debug(this, "Stop is outside of the destination");
                }
            }
            else
            {
                // Sends StopDepartureManual for the displayed stop.
                SetStopStatus(false);
            }
        }

        /// <summary>
        /// Warns that the stop has not been arrived at when a task is completed there.
        /// Closes the task details once OK is pressed.
        /// </summary>
        private void ShowStopNotArrivedDialog(ActionButton btn)
        {
            // Same four-level walk up from the button to the task row as in
            // CompleteDoTaskCompleteAction.
            var taskRowLayout = btn.Btn.Parent.Parent.Parent.Parent as LinearLayout;
            var taskDetails = taskRowLayout.FindViewById<LinearLayout>(Resource.Id.gradientFooterWrapper);
            var viewClicked = taskDetails.FindViewById<LinearLayout>(Resource.Id.gradientFooter);

            var ok = Resources.GetString(Resource.String.ok_button_text);

            var title = Android.App.Application.Context.Resources.GetString(Resource.String.stop_not_completed);
            var message = Android.App.Application.Context.GetString(Resource.String.errorStopNotCompleted);

            var buttons = new List<string> { ok };

            var dialog = new
                    CommonDialog(title, buttons)
                .AddContent(message, allowClick: false)
                .SetTitleBarBackground(ThemeUtils.This.ColorTable.WorkflowDialogHeaderBackground)
                .SetBackgroundColor(ThemeUtils.This.ColorTable.WorkflowDialogBackground)
                .SetBottomBarBackground(ThemeUtils.This.ColorTable.WorkflowDialogBackground)
                .SetContentColor(Android.Graphics.Color.Black);
            dialog.ShowDialog((r) =>
            {
                if (r.ButtonResult.Equals(ok))
                {
                    // OK collapses the task's details when the gradientFooter view was found.
                    if (viewClicked != null)
                    {
                        SetWrapperVisibility(viewClicked, false);
                    }
                }
            });
        }
        
        /// <summary>
        /// Shows dialog asking if you agree that you have arrived at a stop.
        /// </summary>
        private void ShowArrivedConfirmDialog()
        {
            var confirm = Resources.GetString(Resource.String.confirm);
            // Cancel comes first and confirm second. Only the confirm text triggers the arrival.
            var buttons = new List<string> { Resources.GetString(Resource.String.cancel_button_text), confirm };
            string title = Android.App.Application.Context.Resources.GetString(Resource.String.alertPopupTitle);
            string message = Android.App.Application.Context.GetString(Resource.String.alertPopupMessage);
            var dialog = new
                    CommonDialog(title, buttons)
                .AddContent(message, allowClick: false)
                .SetContentColor(Android.Graphics.Color.Black)
                .SetTitleBarBackground(ThemeUtils.This.ColorTable.WorkflowDialogHeaderBackground)
                .SetBottomBarBackground(ThemeUtils.This.ColorTable.WorkflowDialogBackground)
                .SetBackgroundColor(ThemeUtils.This.ColorTable.WorkflowDialogBackground);
                dialog.ShowDialog((r) =>
                {
                    if (r.ButtonResult.Equals(confirm))
                    {
                        SetStopStatus(true);
                    }
                });            

        }

        /// <summary>
        /// Shows a dialog box when the driver has arrived outside of the stop's arrival radius
        /// </summary>
        private void ShowArrivedOutsideRadiusDialog()
        {
            // not_yet comes first and OK second. The callback compares against the OK string
            // looked up again from resources.
            var buttons = new List<string> { GetString(Resource.String.not_yet), Application.Context.Resources.GetString(Resource.String.SimpleDialogOK) };
            string title = Android.App.Application.Context.Resources.GetString(Resource.String.alert);
            string message = Android.App.Application.Context.GetString(Resource.String.outside_of_destination_radius);
            var dialog = new CommonDialog(title, buttons)
                .AddContent(message, allowClick: false)
                .SetContentColor(Android.Graphics.Color.Black)
                .SetTitleBarBackground(ThemeUtils.This.ColorTable.WorkflowDialogHeaderBackground)
                .SetBottomBarBackground(ThemeUtils.This.ColorTable.WorkflowDialogBackground)
                .SetBackgroundColor(ThemeUtils.This.ColorTable.WorkflowDialogBackground);

            dialog.ShowDialog((r) =>
            {
                if (r.ButtonResult.Equals(Application.Context.Resources.GetString(Resource.String.SimpleDialogOK)))
                {
                    ValidatePreviouslyVisited();
                }
            });
        }

        /// <summary>
        /// CHeck if you have visited the stop yet. If you have shows the Arrival alert
        /// asking if you are sure you arrived. If you haven't visited then calls set stop 
        /// status with arrived.
        /// </summary>
        private void ValidatePreviouslyVisited()
        {
            // A stop already visited needs an extra confirmation before arrival is sent again. A
            // stop not yet visited is marked arrived at once.
            if (DisplayedStop.Visited)
            {
                    ShowArrivedConfirmDialog();
            }
            else
            {
                SetStopStatus(true);
            }
        }

        #endregion

        /// <summary>
        /// Chooses the arrived button's look from the stop. If arrived with Manual stop detection,
        /// it shows the arrived text on the CHANGED background. If arrived otherwise, it shows
        /// departedtxt. If not arrived, it shows the arrived text on CHANGED when visited, else on
        /// DISABLED.
        /// </summary>
        private void SetHeaderBtnState()
        {
            var stop = DisplayedStop;

            int backGroundResource, textResource;

            if (stop.Arrived)
            {
                var isPalmMode = StopDetectionOption.Manual == WorkflowService.Fleet.StopDetectionOption;
                backGroundResource = isPalmMode
                                        ? Resource.Drawable.stopButtonRouteRowStatusItemCHANGED
                                        : Resource.Drawable.stopButtonRouteRowStatusItem;

                textResource = isPalmMode
                                ? Resource.String.arrived
                                : Resource.String.departedtxt;
            }
            else
            {
                textResource = Resource.String.arrived;
                backGroundResource = stop.Visited
                                        ? Resource.Drawable.stopButtonRouteRowStatusItemCHANGED
                                        : Resource.Drawable.stopButtonRouteRowStatusItemDISABLED;
            }
            btnArrived.SetBackgroundResource(backGroundResource);
            btnArrived.Text = Application.Context.GetString(textResource);
        }

        /// <summary>
        /// Always updates the header button and runs the requested animation. Rows are rebuilt only
        /// once displayTaskID is set. Exceptions during the rebuild are logged and not rethrown.
        /// </summary>
        private void RefreshView(RefreshDirection direction = RefreshDirection.None)
        {
            SetHeaderBtnState();
            AnimateView(direction);

            if (Guid.Empty == displayTaskID)
                return;

            try
            {
                ClearControls();
                // Yields null when no task in StopTasksHolder has the id.
                baseTask = ActiveRoute.StopTasksHolder.Tasks.Where(x => x.Id == displayTaskID).FirstOrDefault();
                BuildStopAndTasks();
            }
            catch (Exception ex)
            {
                Evteza.Diagnostics.Logger.Error(this, "Exception: " + ex.ToString());
            }
        }

        /// <summary>
        /// Does nothing until a layout builder has set headerLayout. Both lock indicators are
        /// looked up under the given view v and shown or hidden together.
        /// </summary>
        private void SetLockIcons(View v, bool showlockIcons)
        {
            if (headerLayout != null)
            {
                var showIcon = v.FindViewById<ImageView>(Resource.Id.showIconsImageView);
                var lockIcon = v.FindViewById<LinearLayout>(Resource.Id.isLockedIcon);

                if (showlockIcons)
                {
                    showIcon.Visibility = ViewStates.Visible;
                    lockIcon.Visibility = ViewStates.Visible;
                }
                else
                {
                    showIcon.Visibility = ViewStates.Gone;
                    lockIcon.Visibility = ViewStates.Gone;
                }
            }
        }

        private void AnimateView(RefreshDirection direction)
        {
            // The whole root_layout slides in; None returns without animating.
            var contentView = stopRootView.FindViewById<LinearLayout>(Resource.Id.root_layout);
            int resource;
            switch (direction)
            {
                case RefreshDirection.LeftToRight:
                    resource = Resource.Animation.slide_in_left;
                    break;
                case RefreshDirection.RightToLeft:
                    resource = Resource.Animation.slide_in_right;
                    break;
                default:
                    return;
            }
            contentView.StartAnimation(AnimationUtils.LoadAnimation(Application.Context, resource));
        }

        #endregion

        #region properties
        string PreviousStopDetail
        {
            get {
                // Empty on the first stop, otherwise the PreviousStopText string.
                return ActiveRoute.OnFirstStop ? string.Empty : GetString(Resource.String.PreviousStopText);
            } 
        }

        public View RootView
        {
            get { return stopRootView; }
            set { this.stopRootView = value; }
        }
        #endregion

        #region menu
        public override void OnPrepareOptionsMenu(IMenu menu)
        {
            var item = menu.FindItem(Resource.Id.details);
            // The details menu item always shows the map icon on this screen.
            item.SetIcon(Resources.GetDrawable(Resource.Drawable.map));

            base.OnPrepareOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem menuItem)
        {
            switch (menuItem.ItemId)
            {
                case Resource.Id.Back:
            {
                // Back closes the view, then the item is still passed to the base handler.
                Finish();
                break;
            }
            }
            return base.OnOptionsItemSelected(menuItem);
        }

        #endregion

        #region helper methods
        WorkflowStop DisplayedStop
        {
            // Read again on each access, so it follows DisplayedStopIndex changes made by the
            // navigation buttons.
            get { return ActiveRoute.GetDisplayedStop(); }
        }

        bool MustSetAllTasks
        {
            get { return ActiveRoute.MustSetAllTasks; }
        }

        bool AllTasksSet
        {
            // Evaluated fresh on each read, so each next-button press sees the latest task
            // statuses.
            get { return ActiveRoute.TaskPersistEx.AllTaskStatusesSet(); }
        }

        /// <summary>
        /// true maps to StopArrivalManual and false to StopDepartureManual. A stop already holding
        /// that status is reset first, then the status is sent, Arrived is updated and the
        /// service's EventStatus is set. The header button is not refreshed here.
        /// </summary>
        void SetStopStatus(bool isArrived)
        {
            EventStatus status = isArrived ? EventStatus.StopArrivalManual : EventStatus.StopDepartureManual;

            var service = WorkflowService;
            var stop = DisplayedStop;

            if (stop.EventStatus == status)
                stop.EventStatusReset();

            service.SendStopStatus(status, stop);
            stop.Arrived = isArrived;

            service.EventStatus = status;
        }
        #endregion
    }
}
