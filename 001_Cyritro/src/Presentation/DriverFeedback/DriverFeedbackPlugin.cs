/*
 * Wires up driver feedback: a plugin that registers a metric report screen and its menu entry, an
 * AwarenessService, and a popup that raises an alert for awareness alerts. Build creates
 * AlertIconPopup, which subscribes to the dfb.awareness.state popup, and then registers the
 * service. When Notify runs, the plugin refreshes the report fragment if it is in front and
 * publishes the service on dfb.awareness.state; AlertIconPopup turns Alert kinds into
 * AlertPopupActivity popups. A dfb.activity state toggles the menu entry. The report fragment
 * shows trip and day counts per event subtype, coloured by count and severity.
 */
using System;
using System.Runtime.CompilerServices;
using Android.OS;
using Android.Telephony;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using Evteza;
using Cyritro.DriverFeedback;
using Cyritro.Presentation.Common;
using Cyritro.Theme;
using Cyritro.UI.Extensions;

namespace Cyritro.Presentation.DriverFeedback
{
    /// <summary>
    /// Build creates this without keeping a reference; the handler registered in the constructor is
    /// what reacts to popups.
    /// </summary>
    public class AlertIconPopup
    {
        public AlertIconPopup()
        {
            // Only the Alert kind raises a popup; the service is cast to IAwarenessAlert to reach
            // the triggering event.
            Evteza.ServiceContainer.GetService<IPopupService>().Add<IAwarenessService>("dfb.awareness.state", i => {
                if (i.PopupKind == PopupKind.Alert)
                    RaiseAlert(((IAwarenessAlert)i).DfbEvent);
            });
        }

        private void RaiseAlert(DfbEvent dfbEvent)
        {
            // Upper events map to 2 (RedAlert) and others to 1 (YellowAlert). The 5000 ms timeout
            // closes the popup after five seconds unless a newer alert replaces it, and a yellow
            // alert arriving while the last one shown was red is dropped.
            var level = dfbEvent.Upper ? 2 : 1;

            global::Android.App.Application.Context.StartAlert(GetFeedbackEventIconResourceId(dfbEvent.Type), GetEventTitle(dfbEvent.Type),
                level, 5000);
        }

        /// <summary>
        /// Unlisted event types keep the brake icon, so the icon id is not 0, which would make
        /// AlertPopupActivity finish without showing anything.
        /// </summary>
        private int GetFeedbackEventIconResourceId(DfbEventType eventType)
        {
            var resId = Resource.Drawable.alert_popup_event_brake;

            switch (eventType)
            {
                case DfbEventType.HarshBrake:
                    resId = Resource.Drawable.alert_popup_event_brake;
                    break;
                case DfbEventType.HarshAcceleration:
                    resId = Resource.Drawable.alert_popup_event_speeding;
                    break;
                case DfbEventType.HarshLeft:
                    resId = Resource.Drawable.alert_popup_event_rpm;
                    break;
                case DfbEventType.HarshRight:
                    resId = Resource.Drawable.alert_popup_event_cruise_control;
                    break;
            }

            return resId;
        }

        /// <summary>
        /// Unlisted types get an empty title while the popup still shows the icon.
        /// </summary>
        private string GetEventTitle(DfbEventType eventType)
        {
            var context = global::Android.App.Application.Context;

            switch (eventType)
            {
                case DfbEventType.HarshBrake:
                    return context.GetString(Resource.String.metric_report_brake_use_for_wheelbase);
                case DfbEventType.HarshAcceleration:
                    return context.GetString(Resource.String.metric_report_speed);
                case DfbEventType.HarshLeft:
                    return context.GetString(Resource.String.metric_report_rpm_over_chart);
                case DfbEventType.HarshRight:
                    return context.GetString(Resource.String.metric_report_cruise_control);
                default:
                    return string.Empty;
            }
        }
    }

    /// <summary>
    /// Shows trip and day counts for each event subtype in fixed cells of
    /// driver_metric_rt_event_report.
    /// </summary>
    internal class DriverAwarenessReportFragment : Cyritro.Views.BaseFragment
    {
        internal const int ViewKey = 50;

        private View rootView;

        private IAwarenessService awarenessService;
        public DriverAwarenessReportFragment()
            : base(ViewKey, "DriverAwarenessReportActivity")
        {
            IsTopLevel = false;
            awarenessService = ServiceContainer.GetService<IAwarenessService>();
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            this.HasOptionsMenu = true;

            SetTitle(Resources.GetString(Resource.String.driver_metric_report_title));
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            rootView = inflater.Inflate(Resource.Layout.driver_metric_rt_event_report, container, false);

            InitView();

            return rootView;
        }

        /// <summary>
        /// Night mode paints the four label cells with the night meter background; otherwise they
        /// use the report cell colour.
        /// </summary>
        private void SetRowLabelDayNightColor()
        {
            var resourceId = ThemeUtils.This.IsNightMode ?
                Resource.Color.meter_background_night : Resource.Color.report_cell;

            rootView.FindViewById(Resource.Id.dlTripNumView).SetBackgroundResource(resourceId);
            rootView.FindViewById(Resource.Id.dlDayNumView).SetBackgroundResource(resourceId);
            rootView.FindViewById(Resource.Id.dlTripTempView).SetBackgroundResource(resourceId);
            rootView.FindViewById(Resource.Id.dlDayTempView).SetBackgroundResource(resourceId);
        }

        private void InitView()
        {
            SetRowLabelDayNightColor();

            RefreshView();
        }

        /// <summary>
        /// Runs its work on the UI thread. A Reset kind refreshes every cell pair, an Alert kind
        /// only the pair for the alerting subtype, and any other kind changes nothing.
        /// </summary>
        public override void UpdateLayout()
        {
            Cyritro.UIThreadRunnable.RunOnUiThread(() =>
            {
                switch (awarenessService.PopupKind)
                {
                    case PopupKind.Reset:
                        RefreshView();
                        break;
                    case PopupKind.Alert:
                        RefreshView(((IAwarenessAlert)awarenessService).DfbEvent.Subtype);
                        break;
                }
            });
        }

        private void RefreshView()
        {
            // Visits every DfbEventSubtype value, one cell pair each.
            foreach (DfbEventSubtype dfbEventSubtype in Enum.GetValues(typeof(DfbEventSubtype)))
            {
                RefreshView(dfbEventSubtype);
            }
        }

        private void RefreshView(DfbEventSubtype dfbEventSubtype)
        {
            var tempKeyId = 0;
            var tripKeyId = 0;

            // The service is indexed by the subtype's integer value, and the switch then uses the
            // subtype stored on that item.
            var item = awarenessService[(int)dfbEventSubtype];

            switch (item.DfbEvent.Subtype)
            {
                case DfbEventSubtype.HarshBrakeLower:
                    tempKeyId = Resource.Id.dwTempNumView_EventBrake;
                    tripKeyId = Resource.Id.dwTripNumView_EventBrake;
                    break;
                case DfbEventSubtype.HarshBrakekUpper:
                    tempKeyId = Resource.Id.dwTempNumView_EventCoast;
                    tripKeyId = Resource.Id.dwTripNumView_EventCoast;
                    break;
                case DfbEventSubtype.HarshAccelerationLower:
                    tempKeyId = Resource.Id.dwTempNumView_EventSpeedAccel;
                    tripKeyId = Resource.Id.dwTripNumView_EventSpeedAccel;
                    break;
                case DfbEventSubtype.HarshAccelerationUpper:
                    tempKeyId = Resource.Id.dwTempNumView_EventIdleRPM;
                    tripKeyId = Resource.Id.dwTripNumView_EventIdleRPM;
                    break;
                case DfbEventSubtype.HarshRightLower:
                    tempKeyId = Resource.Id.dwTempNumView_EventCruiseControl;
                    tripKeyId = Resource.Id.dwTripNumView_EventCruiseControl;
                    break;
                case DfbEventSubtype.HarshRightUpper:
                    tempKeyId = Resource.Id.dwTempNumView_EventIdleWarmUp;
                    tripKeyId = Resource.Id.dwTripNumView_EventIdleWarmUp;
                    break;
                case DfbEventSubtype.HarshLeftLower:
                    tempKeyId = Resource.Id.dwTempNumView_EventOverRPM;
                    tripKeyId = Resource.Id.dwTripNumView_EventOverRPM;
                    break;
                case DfbEventSubtype.HarshLeftUpper:
                    tempKeyId = Resource.Id.dwTempNumView_EventRPMOverChart;
                    tripKeyId = Resource.Id.dwTripNumView_EventRPMOverChart;
                    break;
            }

            // These are the defaults for a zero count: the low background and the over-text
            // colour.
            var isNightMode = ThemeUtils.This.IsNightMode;
            // Day
            var dayColor = isNightMode ? Resource.Color.report_low_night : Resource.Color.report_low;

            // Trip
            var tripColor = isNightMode ? Resource.Color.report_low_night : Resource.Color.report_low;

            // Text Color
            var dayTextColor = isNightMode ? Resource.Color.metric_report_text_over_night : Resource.Color.metric_report_text_over;
            var tripTextColor = isNightMode ? Resource.Color.metric_report_text_over_night : Resource.Color.metric_report_text_over;

            // Only QMnavLightTheme counts as white, which picks the report_over and report_normal
            // backgrounds.
            var isWhiteTheme = Resource.Style.QMnavLightTheme == ThemeUtils.This.ThemeId;

            var tripCount = item.TripCount;
            var dayCount = item.DayCount;

            // A nonzero count is coloured by severity: upper subtypes get the over background and
            // the important text colour, and lower ones the normal background. For example, a trip
            // count of 3 on an upper subtype in the white theme gives report_over.
            if (tripCount != 0)
            {
                if (item.DfbEvent.Upper)
                {
                    tripColor = isWhiteTheme ? Resource.Color.report_over : Resource.Color.selection_botton_background;
                    tripTextColor = Resource.Color.text_important_clickable_color;
                }
                else
                {
                    tripColor = isWhiteTheme ? Resource.Color.report_normal : Resource.Color.report_normal_button;
                }
            }

            if (dayCount != 0)
            {
                if (item.DfbEvent.Upper)
                {
                    dayColor = isWhiteTheme ? Resource.Color.report_over : Resource.Color.selection_botton_background;
                    dayTextColor = Resource.Color.text_important_clickable_color;
                }
                else
                {
                    dayColor = isWhiteTheme ? Resource.Color.report_normal : Resource.Color.report_normal_button;
                }
            }

            // Backgrounds are set from colour resource ids directly, while text colours are
            // resolved through Resources.GetColor first.
            var tripView = (TextView)rootView.FindViewById(tripKeyId);
            tripView.SetBackgroundResource(tripColor);
            tripView.Text = tripCount.ToString();
            tripView.SetTextColor(Resources.GetColor(tripTextColor));

            var dayView = (TextView)rootView.FindViewById(tempKeyId);
            dayView.SetBackgroundResource(dayColor);
            dayView.Text = dayCount.ToString();
            dayView.SetTextColor(Resources.GetColor(dayTextColor));
        }
    }

    /// <summary>
    /// Plugin entry point: the constructor registers the report view and menu entry, Build sets up
    /// the service and subscriptions, and Start applies the stored visibility and click handler.
    /// </summary>
    internal class DriverFeedbackPlugin : CyritroPlugin, Evteza.INotify
    {
        CyritroApplication application;
        Cyritro.DriverFeedback.AwarenessService awarenessService;
        Cyritro.Views.MenuItem metricsButton;
        Cyritro.Views.ViewManager viewManager;

        bool isActive;

        public DriverFeedbackPlugin()
            : base(CyritroPluginKind.DriverFeedback.ToString())
        {
            application = ServiceContainer.GetService<global::Android.App.Application>() as CyritroApplication;
            viewManager = ServiceContainer.GetService<Cyritro.Views.ViewManager>();

            // Registers a factory that builds the report fragment for ViewKey.
            viewManager.Add(DriverAwarenessReportFragment.ViewKey, (i) => new DriverAwarenessReportFragment());

            // The entry's visibility is set later, in Start and on each dfb.activity change.
            this.metricsButton = mainMenu.AddItem(10, Resource.String.driver_menu_metric_report, Resource.Drawable.driver_metric_nor, null);
        }

        public void Notify()
        {
            // Only a report fragment currently in front is refreshed; the popup is published
            // either way.
            if (viewManager.FrontView is DriverAwarenessReportFragment)
                (viewManager.FrontView as DriverAwarenessReportFragment).UpdateLayout();

            PopupService.Popup<IAwarenessService>("dfb.awareness.state", awarenessService);
        }

        /// <summary>
        /// Stores the state, updates the menu entry and broadcasts notify.adapter.data.changed;
        /// SetVisible sends that broadcast as well.
        /// </summary>
        private void ActiveMessage_StateChanged(Evteza.BoolState isActive)
        {
            this.isActive = isActive.Value;
            SetVisible(isActive.Value);
            application.SendBroadcast("notify.adapter.data.changed");
        }

        public override void Build()
        {
            base.Build();

            // The alert subscription is registered before AwarenessService is created and added to
            // the service container.
            new AlertIconPopup();

            ServiceContainer.AddService<IAwarenessService, AwarenessService>(awarenessService = new AwarenessService(this));

            // The initial visibility comes from the service's activation message, read once here.
            isActive = awarenessService.ActivateMessage.Activated;

            PopupService.Add("dfb.activity", new Action<Evteza.BoolState>(this.ActiveMessage_StateChanged));
        }

        public override void Start()
        {
            metricsButton.Visible = isActive;
            // Clicking the entry asks the view manager to show the report by its view key.
            metricsButton.Click = (k, s) => viewManager.ShowView(DriverAwarenessReportFragment.ViewKey);
        }

        private void SetVisible(bool state)
        {
            metricsButton.Visible = state;
            mainMenu.Refresh();
            application.SendBroadcast("notify.adapter.data.changed");
        }
    }
}
