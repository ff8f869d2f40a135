/*
 * Builds a menu of buttons, one per manual task on the active route, laid out three to a row, and
 * opens the task input view when one is tapped. On each resume, LoadManualTaskButton reads the
 * tasks from ActiveRoute. If there are none, it shows a no-task label; otherwise it clears the
 * holder layout and fills it with rows from GetLayoutRow holding buttons from GetManualButton.
 * Each button's Tag holds its position in the task list, which OnClick sends on under "taskIndex".
 * rootView is set in OnCreateView, and the loading on resume looks up its views through it.
 */
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using System;
using Cyritro.Theme;
using Cyritro.Workflow;

namespace Cyritro.Presentation.Workflow
{
    public class ManualTasksMenuView : WorkflowBaseView
    {
        private const string TAG = "ManualTaskWorkflowView";

        /// <summary>
        /// A row is closed once its count reaches this value; for example, 7 tasks give two full
        /// rows of 3 and a last row holding 1.
        /// </summary>
        private const int ButtonsPerRow = 3;

        private View rootView;

        public ManualTasksMenuView()
            : base(Desktop.MENU_OTHER_INPUTS, TAG)
        {
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // Inflated with attachToRoot false; the view is returned to the framework, which
            // attaches it to the container.
            rootView = inflater.Inflate(Resource.Layout.cc_manual_task_workflow_menu, container, false);

            // Update the action bar title
            Activity.Title = GetString(Resource.String.other_inputs);

            return rootView;
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            base.OnCreateOptionsMenu(menu, inflater);

            // The submit item is looked up in the menu the base call built, and only its icon is
            // changed here.
            var action = menu.FindItem(Resource.Id.submit);
            action.SetIcon(Resource.Drawable.ic_action_content_new);
        }

        public override void OnResume()
        {
            base.OnResume();

            // Buttons are built on every resume; the holder is cleared first, so views added on an
            // earlier resume are replaced.
            LoadManualTaskButton();
        }

        private void LoadManualTaskButton()
        {
            var wr = ActiveRoute;
            // A missing route and a missing holder both give null, which the next test treats the
            // same as an empty task list.
            var tasks = (wr != null && wr.ManualTasksHolder != null) ? wr.ManualTasksHolder.Tasks : null;
            if (tasks == null || 0 >= tasks.Count)
            {
                TextView noTask = rootView.FindViewById<TextView>(Resource.Id.workflowManualTaskNoTask);
                noTask.Visibility = Android.Views.ViewStates.Visible;
            }
            else
            {
                // cnt counts buttons in the current row and goes back to 0 for each new row;
                // taskIndex counts across all tasks, so it matches each task's position in
                // enumeration order.
                int cnt = 0;
                int taskIndex = 0;
                var layout = (LinearLayout)rootView.FindViewById(Resource.Id.workflowManualTaskButtonLayoutHolder);
                layout.RemoveAllViews();
                var buttonRowLayout = GetLayoutRow();

                foreach (var t in tasks)
                {
                    var btn = GetManualButton();
                    btn.Text = t.Name;
                    // OnClick casts this Tag back to int, so the value stored here must stay an
                    // int.
                    btn.Tag = taskIndex++;

                    buttonRowLayout.AddView(btn);
                    cnt++;

                    // A full row is added to the holder straight away and a fresh row is started,
                    // so the last row reaches the holder only through the check after the loop.
                    if (ButtonsPerRow <= cnt)
                    {
                        layout.AddView(buttonRowLayout);
                        buttonRowLayout = GetLayoutRow();
                        cnt = 0;
                    }
                }

                // Full rows stay centred, but a leftover row is left-aligned, full width and
                // indented by the activity padding. For example, 4 tasks give one centred row of
                // three, then one left-aligned row holding the fourth button.
                if (0 != cnt)  // Add the last partial row
                {
                    buttonRowLayout.SetGravity(GravityFlags.NoGravity);
                    var lp1 = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                    lp1.LeftMargin = (int)Activity.Resources.GetDimension(Resource.Dimension.common_activity_padding_size);
                    buttonRowLayout.LayoutParameters = lp1;

                    layout.AddView(buttonRowLayout);
                }
            }
        }

        /// <summary>
        /// Every button shares the OnClick handler. Its text is kept to one line and cut off with
        /// an ellipsis at the end. Width and height are fixed from dimension resources, the right
        /// and bottom margins of half padding space the buttons apart, and padding is set only on
        /// the left and right.
        /// </summary>
        private Button GetManualButton()
        {
            var button = new Button(Activity);
            button.Click += OnClick;
            button.SetSingleLine(true);
            button.Ellipsize = TextUtils.TruncateAt.End;
            button.SetBackgroundResource(Resource.Drawable.btn_addpayment_code);
            button.SetTextColor(ThemeUtils.This.ColorTable.WorkflowManualTaskButtonText);
            var lp = new LinearLayout.LayoutParams(
                (int)Activity.Resources.GetDimension(Resource.Dimension.workflow_taskmanual_button_width),
                (int)Activity.Resources.GetDimension(Resource.Dimension.workflow_taskmanual_button_height));
            lp.RightMargin = (int)Activity.Resources.GetDimension(Resource.Dimension.common_activity_padding_size_half);
            lp.BottomMargin = (int)Activity.Resources.GetDimension(Resource.Dimension.common_activity_padding_size_half);
            button.SetPadding((int)Activity.Resources.GetDimension(Resource.Dimension.workflow_taskmanual_button_pad_size),
                0, (int)Activity.Resources.GetDimension(Resource.Dimension.workflow_taskmanual_button_pad_size), 0);
            button.LayoutParameters = lp;
            return button;
        }

        private LinearLayout GetLayoutRow()
        {
            var buttonRowLayout = new LinearLayout(Activity);
            buttonRowLayout.Orientation = Orientation.Horizontal;
            buttonRowLayout.SetGravity(GravityFlags.CenterHorizontal);
            return buttonRowLayout;
        }

        /// <summary>
        /// The sender is the tapped button; its Tag gives the task's position, which is passed in a
        /// bundle under "taskIndex" to the MENU_WORKFLOW_OTHER_INPUTS view.
        /// </summary>
        private void OnClick(object sender, EventArgs e)
        {
            var button = sender as Button;
            int taskIndex = (int)button.Tag;

            var bundle = new Bundle();
            bundle.PutInt("taskIndex", taskIndex);

            NavigationService.ShowView(Desktop.MENU_WORKFLOW_OTHER_INPUTS, bundle);
        }
    }
}
