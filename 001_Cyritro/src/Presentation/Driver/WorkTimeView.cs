/*
 * Shows the logged-in driver's name, status and a grid of timers for login, today, work and rest
 * time, with the set of timers depending on the driver service level. OnCreateView builds the four
 * WorkTimeItem models once. UpdateLayout then decides which of them the WorkTimeAdapter lists, and
 * UpdateTime copies current values from IWorkTimeService into them and redraws. A UITimer calls
 * UpdateTime; it runs between OnResume and OnPause and is disposed with the view. A
 * driver.status.setting.changed broadcast rebuilds the layout through UpdateReceiver.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Cyritro.Views;
using Cyritro.Misc;
using Cyritro.Service;
using Cyritro.Theme;
using Cyritro.Service.Driver;

#pragma warning disable 0618

namespace Cyritro.Presentation.Driver
{
    public class WorkTimeView : DriverFragment
    {
        private const string TAG = "WorkTimeView";
        private readonly IWorkTimeService workTimeService;
        private GridView gridView;
        private TextView driverNameTextView;
        private TextView driverStatusTextView;
        private WorkTimeAdapter workTimeAdapter;
        private UITimer timer;

        private WorkTimeItem loginItem;
        private WorkTimeItem todayItem;
        private WorkTimeItem workItem;
        private WorkTimeItem restItem;

        public WorkTimeView()
            : base(11, "WorkTime")
        {
            this.intentReceiver = new UpdateReceiver(this);
            this.workTimeService = driverService.WorkTimeService;
            this.IsTopLevel = false;
        }
        /// <summary>
        /// Any broadcast with this single action reaches UpdateReceiver, which rebuilds the adapter
        /// through UpdateLayout.
        /// </summary>
        protected override IntentFilter RegisterFilter
        {
            get
            {
                IntentFilter filter = new IntentFilter();
                filter.AddAction("driver.status.setting.changed");

                return filter;
            }
        }

        public class UpdateReceiver : BroadcastReceiver
        {
            WorkTimeView view;

            public UpdateReceiver(WorkTimeView view)
            {
                this.view = view;
            }

            public override void OnReceive(Context context, Intent intent)
            {
                view.UpdateLayout();
            }

        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            this.HasOptionsMenu = true;

            Activity.SetTitle(Resource.String.MenuWorkTime);
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.driver_login_view, container, false);

            driverNameTextView = view.FindViewById<TextView>(Resource.Id.driver_textView);
            driverStatusTextView = view.FindViewById<TextView>(Resource.Id.driver_status_textView);

            gridView = view.FindViewById<GridView>(Resource.Id.grid_view);

            var res = global::Android.App.Application.Context.Resources;

            LinearLayout layout = view.FindViewById<LinearLayout>(Resource.Id.driver_layout);

            // The dark theme replaces the status background resource with the theme table's
            // background colour.
            var backColor = res.GetColor(Resource.Color.driver_status_background);
            if (ThemeUtils.This.Theme == ThemeUtils.Dark)
            {
                backColor = ThemeUtils.This.ColorTable.BackgroundColor;
            }
            layout.SetBackgroundColor(backColor);

            driverNameTextView.SetTextColor(ThemeUtils.This.ColorTable.ListTextColor);
            driverStatusTextView.SetTextColor(ThemeUtils.This.ColorTable.ListTextColor);

            // Only workItem gets a warning text, the localized overdue string, so only its timer
            // text can switch to the warning colour.
            loginItem = new WorkTimeItem((int)Key.LoginTimeKey, GetString(Resource.String.login_time), null);
            todayItem = new WorkTimeItem((int)Key.TodayTimeKey, GetString(Resource.String.today_time), null);
            workItem = new WorkTimeItem((int)Key.WorkTimeKey, GetString(Resource.String.work_time), GetString(Resource.String.overdue));
            // Alpha 136 of 255 makes the work and rest bars a little over half opaque.
            workItem.BarColor = Color.Argb(136, 22, 108, 237);
            restItem = new WorkTimeItem((int)Key.RestTimeKey, GetString(Resource.String.rest_time), null);
            restItem.BarColor = Color.Argb(136, 77, 184, 73);

            // The timer is created stopped here and only runs once OnResume sets Start.
            timer = new UITimer(1, UpdateTime);

            // UpdateLayout must come first because it creates workTimeAdapter, which UpdateTime
            // then notifies.
            UpdateLayout();

            UpdateTime();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            timer.Start = true;
        }
        public override void OnPause()
        {

            timer.Start = false;
            base.OnPause();
        }
        public override void OnDestroyView()
        {
            // The disposed timer is not reused; a view created again gets a new one in
            // OnCreateView.
            timer.Dispose();

            base.OnDestroyView();
        }
        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.drv_work_time_menu, menu);
            IMenuItem item = menu.FindItem(Resource.Id.driverStatus);
            // The status menu entry is shown only above service level 1, the same condition under
            // which UpdateLayout keeps the status text.
            item.SetVisible(driverService.ServiceLevel > 1);

            base.OnCreateOptionsMenu(menu, inflater);
        }

        public override void OnPrepareOptionsMenu(IMenu menu)
        {
            // The null check covers menus that don't contain the logout item; when it is present,
            // it is always hidden on this screen.
            IMenuItem item = menu.FindItem(Resource.Id.DriverLogout);
            if (item != null) item.SetVisible(false);

            base.OnPrepareOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.driverStatus)
            {
                DriverPlugin.ShowStatusView(StatusViewState.Change);
            }

            return base.OnOptionsItemSelected(item);
        }

        private void SetNumColumns()
        {
            var orientation = Resources.Configuration.Orientation;
            // Two columns in landscape and one in portrait; UpdateLayout may still reduce this to
            // one.
            gridView.NumColumns = (orientation == Android.Content.Res.Orientation.Landscape) ? 2 : 1;
        }

        /// <summary>
        /// Rebuilds the adapter from the same item objects, so texts and percentages survive. Level
        /// 1 or below lists only login and hides the status text, level 2 adds today, and level 3
        /// and above add work and rest for four items.
        /// </summary>
        public override void UpdateLayout()
        {
            SetNumColumns();

            if (workTimeAdapter != null) workTimeAdapter.Clear();

            workTimeAdapter = new WorkTimeAdapter(this, Resource.Layout.driver_login_view_item);
            workTimeAdapter.Add(loginItem);

            if (driverService.ServiceLevel > 1)
            {
                workTimeAdapter.Add(todayItem);

                if (driverService.ServiceLevel > 2)
                {
                    workTimeAdapter.Add(workItem);
                    workTimeAdapter.Add(restItem);
                }
            }
            else
            {
                driverStatusTextView.Visibility = ViewStates.Gone;
            }

            // With only the login item, one column is forced even in landscape.
            if (workTimeAdapter.Count == 1) gridView.NumColumns = 1;

            gridView.Adapter = workTimeAdapter;
        }

        /// <summary>
        /// Reads every time from the service on each tick. Only work and rest carry percentages for
        /// their bars, and the driver status line is refreshed only above service level 1.
        /// </summary>
        private void UpdateTime()
        {
            // Login Timer
            var logintext = workTimeService.LogonTime.ToString();

            // Today Timer
            var todaytext = workTimeService.TodayTime.ToString();

            // Work Timer
            var worktext = workTimeService.WorkTime.ToString();
            // ConvertText maps the raw markers overdue and notreq to localized strings. Because
            // workItem's warning text is that same localized overdue string, an overdue work time
            // switches its text to the warning colour.
            worktext = ConvertText(worktext);

            // Rest Timer
            var resttext = workTimeService.RestTime.ToString();
            resttext = ConvertText(resttext);

            loginItem.Text = logintext;

            todayItem.Text = todaytext;

            workItem.Text = worktext;
            workItem.Percentage = workTimeService.WorkTime.Percentage;

            restItem.Text = resttext;
            restItem.Percentage = workTimeService.RestTime.Percentage;

            workTimeAdapter.NotifyDataSetChanged();

            driverNameTextView.Text = driverService.DriverName;
            if (driverService.ServiceLevel > 1)
            {
                var currentStatus = driverService.CurrentStatus;

                // A null current status shows the driver_valid_driver_status string instead.
                driverStatusTextView.Text = (currentStatus != null) ? currentStatus.descriptor : GetString(Resource.String.driver_valid_driver_status);
            }
        }

        /// <summary>
        /// Matching is exact and case-sensitive; any other text, such as 01:23:45, is returned
        /// unchanged.
        /// </summary>
        private string ConvertText(string text)
        {
            if (text.Equals("overdue"))
                return GetString(Resource.String.overdue);
            else if (text.Equals("notreq"))
                return GetString(Resource.String.notrequired);

            return text;
        }
    }

    /// <summary>
    /// Display model for one timer cell; the adapter reads Text, TextColor, Percentage and BarColor
    /// on each bind.
    /// </summary>
    public class WorkTimeItem
    {
        private const string DefaultTime = "00:00:00";

        private string text;
        private readonly string warningText;
        public string Title { get; set; }

        public string Text
        {
            get { return text; }
            set
            {
                try
                {
                    // Unchanged text returns early and leaves TextColor alone; a null value throws
                    // here, and the empty catch leaves Text as it was.
                    if (value.Equals(text)) return;

                    text = value;

                    // Items without a warning text keep whatever TextColor they already have.
                    if (warningText == null) return;

                    var isWarning = value.Equals(warningText);

                    if (isWarning)
                        TextColor = global::Android.App.Application.Context.Resources.GetColor(Resource.Color.driver_lose_status_text);
                    else
                        TextColor = ThemeUtils.This.ColorTable.ListTextColor;
                }
                catch { }
            }
        }
        public float Percentage { get; set; }
        public Color TextColor { get; protected set; }
        public Color BarColor { get; set; }
        public int Key { get; set; } // 0 Login 1 Today 2 Work 3 Rest

        public WorkTimeItem(int key, string title, string warningText = null)
        {
            // warningText is assigned before Text so the setter sees it; the first Text assignment
            // always takes effect because text starts out null.
            this.warningText = warningText;
            TextColor = ThemeUtils.This.ColorTable.ListTextColor;
            Key = key;
            Text = DefaultTime;
            Title = title;
            Percentage = 0;
            // Color.Black is opaque, so its ARGB value is nonzero and the adapter still applies it
            // as the bar colour.
            BarColor = Color.Black;
        }
    }

    public class WorkTimeAdapter : ArrayAdapter<WorkTimeItem>
    {
        private readonly LayoutInflater inflate;
        private readonly int textViewResourceId;
        private readonly Cyritro.CyritroApplication cyritroApplication;
        private readonly WorkTimeView workTimeView;
        /// <summary>
        /// iconViewResourceId is the row layout inflated for each cell.
        /// </summary>
        public WorkTimeAdapter(WorkTimeView workTimeView, int iconViewResourceId)
            : base(workTimeView.Activity, iconViewResourceId)
        {
            this.workTimeView = workTimeView;
            cyritroApplication = workTimeView.Activity.Application as CyritroApplication;
            textViewResourceId = iconViewResourceId;
            inflate = global::Android.App.Application.Context.GetSystemService("layout_inflater") as LayoutInflater;
        }

        /// <summary>
        /// Follows the ViewHolder pattern: a new row is inflated and its child views cached in Tag,
        /// while a recycled row reuses the cached holder. All item-specific values are then bound
        /// for the current position.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View v = convertView;
            WorkTimeItem workTime = GetItem(position);
            ViewHolder vh;

            if (v == null)
            {
                v = inflate.Inflate(textViewResourceId, parent, false);

                vh = new ViewHolder();
                vh.titleView = v.FindViewById<TextView>(Resource.Id.driver_login_item_textView);
                vh.timerView = v.FindViewById<ProgressTextView>(Resource.Id.driver_login_item_timer_view);
                // These settings run when a row view is first inflated. Title, response-view
                // visibility and bar colour are applied again on every bind below.
                vh.timerView.SetTextColor(workTime.TextColor);
                vh.timerView.SetBackgroundColor(ThemeUtils.This.ColorTable.BackgroundColor);

                vh.respView = v.FindViewById<TextView>(Resource.Id.driver_login_item_resp_view);
                if (workTime.Key != (int)Key.LoginTimeKey)
                    vh.respView.Visibility = ViewStates.Invisible;

                vh.titleView.Text = workTime.Title;

                var fontsize = 28;
                if (DeviceInfoExtension.IsDorleren670(cyritroApplication.DeviceInfo))
                {
                    fontsize = 22;
                    // Dorleren 670 devices get a smaller font and a bar 80% as tall, for example a
                    // height of 100 becomes 80.
                    vh.timerView.LayoutParameters.Height = (int)(vh.timerView.LayoutParameters.Height * 0.8);
                }

                vh.timerView.SetSize(fontsize);

                // Only an all-zero ARGB value is skipped as a bar colour.
                if (workTime.BarColor.ToArgb() != 0)
                {
                    vh.timerView.ProgressBarColor = workTime.BarColor;
                }

                v.Tag = vh;
            }
            else
            {
                vh = v.Tag as ViewHolder;
            }

            // Going by the numbering noted on WorkTimeItem.Key, this sets the bar only for work
            // and rest rows.
            if (workTime.Key >= (int)Key.WorkTimeKey)
                vh.timerView.Percent = workTime.Percentage;

            vh.titleView.Text = workTime.Title;
            vh.respView.Visibility = (workTime.Key != (int)Key.LoginTimeKey) ? ViewStates.Invisible : ViewStates.Visible;
            if (workTime.BarColor.ToArgb() != 0)
                vh.timerView.ProgressBarColor = workTime.BarColor;

            vh.timerView.Text = workTime.Text;
            vh.timerView.SetTextColor(workTime.TextColor);

            // The login row's second text shows the plugin's DisplayLoginTime in the theme's time
            // colour.
            if (workTime.Key == (int)Key.LoginTimeKey)
            {
                vh.respView.Text = workTimeView.DriverPlugin.DisplayLoginTime;
                vh.respView.SetTextColor(ThemeUtils.This.ColorTable.TimeTextColor);
            }

            return v;
        }

        /// <summary>
        /// Derives from Java.Lang.Object so it can be stored in View.Tag, which holds a Java
        /// object.
        /// </summary>
        class ViewHolder : Java.Lang.Object
        {
            public TextView titleView;
            public TextView respView;
            public ProgressTextView timerView;
        }
    }
}
