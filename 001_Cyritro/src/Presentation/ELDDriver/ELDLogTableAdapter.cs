/*
 * Fills a table of ELD log events, one row per ELDDriverLogItem. Each row shows local time,
 * location, odometer in miles and kilometres, vehicle ID, engine hours, status, origin and a
 * comment icon. Row views are inflated once, coloured with the given text colour and wired to the
 * caller's location and comment click handlers; recycled rows keep those handlers and only rebind
 * data. Each bind stores the item ID in the location and comment views' Tag, so the shared
 * handlers can tell which event was tapped. The driver of each item is fetched from the ELD
 * service to build its status text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Widget;

using Cyritro.Misc;
using Cyritro.Service.ELD;

namespace Cyritro.Presentation.ELDDriver
{
    public class ELDLogTableAdapter : ArrayAdapter<ELDDriverLogItem>
    {
        /// <summary>
        /// Multiplying a distance in kilometres by this factor gives miles.
        /// </summary>
        private const decimal MILES_TO_KILOMETRES = 0.621371192M;
        /// <summary>
        /// The same list passed to the base ArrayAdapter, kept so callers can reach the items.
        /// </summary>
        public List<ELDDriverLogItem> List { get; private set; }
        private LayoutInflater inflater;
        private int itemViewResourceId = Resource.Layout.ELDDriverLogsTableRow;
        private Android.App.Activity activity;
        private TimeZoneInfo timeZoneInfo;
        private Color textColor;
        private IELDService eldService;

        private EventHandler onLocationClick;
        private EventHandler onCommentClick;

        /// <summary>
        /// Divides by 10 to turn hectometres into kilometres, then multiplies by the factor.
        /// Example: 12345 hectometres gives 1234.5 km and about 767.08 miles.
        /// </summary>
        private static decimal HectometresToMiles(decimal hectometres)
        {
            return hectometres / 10 * MILES_TO_KILOMETRES;
        }

        public ELDLogTableAdapter(Android.App.Activity activity, List<ELDDriverLogItem> list, TimeZoneInfo tzi,
                                  Color textColor,
                                 EventHandler onLocationClick, EventHandler onCommentClick)
            : base(activity, Resource.Layout.ELDDriverLogsTableRow, list)
        {
            this.activity = activity;
            this.timeZoneInfo = tzi;
            this.textColor = textColor;

            this.onLocationClick = onLocationClick;
            this.onCommentClick = onCommentClick;

            this.inflater = Android.App.Application.Context.GetSystemService("layout_inflater") as LayoutInflater;
            this.eldService = Evteza.ServiceContainer.GetService<IELDService>();

            this.List = list;
        }

        internal class ViewHolder : Java.Lang.Object
        {
            public int ID;
            public TextView LogTime;
            public TextView Location;
            public TextView Odometer;
            public TextView VehicleiId;
            public TextView EngineHours;
            public TextView Status;
            public TextView Origin;
            public ImageView Comment;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            if (view == null)
            {
                // Click handlers are attached only here, when the row is first created, so each
                // row view holds one subscription of each however often it is recycled.
                view = inflater.Inflate(itemViewResourceId, null);
                ViewHolder viewHolder = new ViewHolder();
                viewHolder.LogTime = view.FindViewById<TextView>(Resource.Id.logTime);
                viewHolder.Location = view.FindViewById<TextView>(Resource.Id.location);
                viewHolder.LogTime.SetTextColor(textColor);
                viewHolder.Location.SetTextColor(textColor);
                viewHolder.Location.SetBackgroundResource(Resource.Drawable.Evteza_ListItemBackgroundColorSelector);
                viewHolder.Location.Click += onLocationClick;

                viewHolder.Odometer = view.FindViewById<TextView>(Resource.Id.odometer);
                viewHolder.Odometer.SetTextColor(textColor);
                viewHolder.VehicleiId = view.FindViewById<TextView>(Resource.Id.vehicleId);
                viewHolder.VehicleiId.SetTextColor(textColor);
                viewHolder.EngineHours = view.FindViewById<TextView>(Resource.Id.engineHours);
                viewHolder.EngineHours.SetTextColor(textColor);
                viewHolder.Status = view.FindViewById<TextView>(Resource.Id.status);
                viewHolder.Status.SetTextColor(textColor);
                viewHolder.Origin = view.FindViewById<TextView>(Resource.Id.origin);
                viewHolder.Origin.SetTextColor(textColor);
                viewHolder.Comment = view.FindViewById<ImageView>(Resource.Id.comment);
                viewHolder.Comment.Click += onCommentClick;

                view.Tag = viewHolder;
            }

            // Set just above for a new row, or left by an earlier bind for a recycled one.
            ViewHolder holder = (ViewHolder)view.Tag;

            ELDDriverLogItem item = GetItem(position);

            // Looked up per row because items may belong to different drivers; the driver feeds
            // GetStatusString.
            ELDDriverUser driver = eldService.GetDriver(item.DriverID);

            holder.ID = item.ID;
            // Converts the status time into the given zone, then formats it on a 12-hour clock
            // with seconds and the AM/PM designator.
            holder.LogTime.Text = DateTimeHelper.GetLocalTime(item.StatusTime, timeZoneInfo).ToString("hh:mm:ss tt");
            // The handlers receive the tapped view as sender; this Tag holds the item ID for them.
            holder.Location.Tag = item.ID;
            holder.Location.SetText(item.Location, TextView.BufferType.Normal);

            //odometer
            string odometer = string.Format(activity.GetString(Resource.String.TheString_ELDLogsOdometerMiles), HectometresToMiles(item.OdometerHectometre).ToString("n1"))
                + "\n" + string.Format(activity.GetString(Resource.String.TheString_ELDLogsOdometerKm), ((decimal)item.OdometerHectometre / 10).ToString("n1"));
            // The first line holds miles and the second kilometres, each with one decimal and
            // culture group separators; for 12345 hectometres the values read 767.1 and 1,234.5 in
            // en-US. The span from the newline to the end draws the kilometres line at half size.
            SpannableString spanOdometer = new SpannableString(odometer);
            spanOdometer.SetSpan(new RelativeSizeSpan(0.5f), odometer.IndexOf("\n", 0), spanOdometer.Length(), SpanTypes.ExclusiveExclusive);
            holder.Odometer.TextFormatted = spanOdometer;

            holder.VehicleiId.Text = item.VehicleID;
            // "n1" rounds engine hours to one decimal and adds group separators.
            holder.EngineHours.Text = item.EngineHours.ToString("n1");
            holder.Status.Text = ELDHelper.GetStatusString(item.Status, driver);
            holder.Origin.Text = ELDHelper.GetOriginString(item.EventOrigin);

            holder.Comment.Tag = item.ID;
            // The icon's background shows whether the event already has a note; both branches set
            // it because a recycled row keeps its previous drawable.
            if (!string.IsNullOrEmpty(item.Note))
                holder.Comment.SetBackgroundResource(Resource.Drawable.Evteza_ELDLogs_response_on_status_change);
            else
                holder.Comment.SetBackgroundResource(Resource.Drawable.Evteza_ELDLogs_add_response_on_status_change_grey);

            return view;
        }
    }
}
