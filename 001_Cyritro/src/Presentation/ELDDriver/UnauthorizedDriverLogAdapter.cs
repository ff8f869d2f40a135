/*
 * Binds a list of unassigned-use items to rows showing start and end times in the driver's zone,
 * duration, location, origin, a comment icon and an assignment checkbox. GetView inflates a row
 * once, caches its child views in a ViewHolder stored on the row's Tag, and then fills the fields
 * on every bind. The checkbox writes the item's Assign flag and raises SelectionChanged, so a
 * listener can react to each change. Tapping the comment icon opens a dialog with the item's note.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.App;
using Cyritro.Service.ELD;
using Cyritro.Presentation.ELD;
using Java.Lang;
using System.Collections.Generic;
using System;

namespace Cyritro.Presentation.ELDDriver
{
    public class UnauthorizedDriverLogAdapter : ArrayAdapter<ELDUnassignedUseItem>
    {
        private const string TAG = "UnauthorizedDriverLogAdapter";
        LayoutInflater inflater;
        int itemViewResourceId;
        Activity activity;
        /// <summary>
        /// Reassigned on every GetView call to the holder of the row being bound; the click
        /// handlers do not use it, as they locate their item through the clicked view's Tag.
        /// </summary>
        ViewHolder holder;
        ELDDriverUser driver;
        public event EventHandler SelectionChanged;
        /// <summary>
        /// Multiplier used by HectometresToMiles.
        /// </summary>
        const decimal MILES_TO_KILOMETRES = 0.621371192M;

        /// <summary>
        /// The inflater comes from the application context, not from the activity passed in.
        /// </summary>
        public UnauthorizedDriverLogAdapter(Activity activity, ELDDriverUser driver, int itemViewResourceId, List<ELDUnassignedUseItem> list) : base(activity, itemViewResourceId, list)
        {
            this.activity = activity;
            this.driver = driver;
            this.itemViewResourceId = itemViewResourceId;
            inflater = Application.Context.GetSystemService(Context.LayoutInflaterService) as LayoutInflater;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView;
            var item = GetItem(position);
            int count = Count;

            if (view == null)
            {
                view = inflater.Inflate(itemViewResourceId, parent, false);
                holder = new ViewHolder();

                holder.startTime = view.FindViewById<TextView>(Resource.Id.listitem_view_eldevents_txt_starttime);
                holder.endTime = view.FindViewById<TextView>(Resource.Id.listitem_view_eldevents_txt_endtime);
                holder.duration = view.FindViewById<TextView>(Resource.Id.listitem_view_eldevents_txt_duration);
                holder.location = view.FindViewById<TextView>(Resource.Id.listitem_view_eldevents_txt_location);
                holder.origin = view.FindViewById<TextView>(Resource.Id.listitem_view_eldevents_txt_origin);
                holder.hasComment = view.FindViewById<ImageView>(Resource.Id.listitem_view_eldevents_img_hasComment);
                holder.selected = view.FindViewById<CheckBox>(Resource.Id.listitem_view_eldevents_rdo_selected);

                holder.startTime.SetTextColor(Cyritro.Theme.ThemeUtils.This.ColorTable.TextColor);
                holder.endTime.SetTextColor(Cyritro.Theme.ThemeUtils.This.ColorTable.TextColor);
                holder.duration.SetTextColor(Cyritro.Theme.ThemeUtils.This.ColorTable.TextColor);
                holder.location.SetTextColor(Cyritro.Theme.ThemeUtils.This.ColorTable.TextColor);
                holder.origin.SetTextColor(Cyritro.Theme.ThemeUtils.This.ColorTable.TextColor);
                holder.selected.SetTextColor(Cyritro.Theme.ThemeUtils.This.ColorTable.TextColor);

                holder.hasComment.Visibility = ViewStates.Invisible;
                holder.selected.SetButtonDrawable(Resource.Drawable.selectdriver_checkbox);

                // The handler is attached once per inflated row, so it reads the position from the
                // checkbox Tag, which is reset on every bind, to act on the row's current item
                // after recycling.
                holder.selected.Click += delegate (object sender, EventArgs e)
                {
                    var check = (CheckBox)sender;
                    var index = (int)check.Tag;
                    var uitem = GetItem(index);
                    uitem.Assign = check.Checked;
                    if (SelectionChanged != null) SelectionChanged(this, new EventArgs());
                };

                holder.hasComment.Click += delegate(object s, EventArgs e)
                {
                    var iv = (ImageView)s;
                    var index = (int)iv.Tag;
                    var uitem = GetItem(index);
                    // The dialog has only a Cancel button; it shows a fixed comment message, then
                    // the start item's note, or the end item's note when that is null.
                    var dlg = new Cyritro.Views.CommonDialog(Context.GetString(Resource.String.AMSG_ComTitle), new List<string> { Context.GetString(Resource.String.Cancel) })
                    .AddContent(Context.GetString(Resource.String.MESSAGE_COMMENT), false)
                    .AddContent(uitem.StartLogItem.Note ?? uitem.EndLogItem.Note, false);
                    
                    dlg.ShowDialog(null);
                };
                view.Tag = holder;
            }
            else
            {
                holder = view.Tag as ViewHolder;
            }

            // The device zone is used when the driver has no time zone or one unknown on the device.
            TimeZoneInfo tz = Evteza.ServiceContainer.GetService<IELDService>().GetDriverTimezoneInfo(driver);
            // Both times are stored in UTC and are shown converted to the driver's zone, formatted
            // by DateTime.ToString with the current culture.
            holder.startTime.SetText(TimeZoneInfo.ConvertTimeFromUtc(item.StartTime, tz).ToString(), TextView.BufferType.Normal);
            holder.endTime.SetText(TimeZoneInfo.ConvertTimeFromUtc(item.EndTime, tz).ToString(), TextView.BufferType.Normal);
            // Hours come from truncated TotalHours, so they go past 24: a duration of 1 day 2 h 5
            // min 7 s shows as "26:05:07".
            holder.duration.SetText(string.Format("{0:0}:{1:00}:{2:00}", (int)item.Duration.TotalHours, item.Duration.Minutes, item.Duration.Seconds), TextView.BufferType.Normal);
            holder.location.SetText(item.Location, TextView.BufferType.Normal);
            holder.origin.SetText(string.Format("{0}", Cyritro.Misc.ELDHelper.GetOriginString(item.Origin)), TextView.BufferType.Normal);
            holder.hasComment.Visibility = item.HasComment ? ViewStates.Visible : ViewStates.Invisible;
            // Positions are boxed as Java.Lang.Object because a view's Tag holds a Java object;
            // the handlers cast them back with (int).
            holder.hasComment.Tag = (Java.Lang.Object)position;
            holder.selected.Tag = (Java.Lang.Object)position;
            // Setting Checked in code does not raise Click, so binding a row never raises
            // SelectionChanged.
            holder.selected.Checked = item.Assign;
            return view;
        }

        /// <summary>
        /// Returning false makes the list ask IsEnabled for each position.
        /// </summary>
        public override bool AreAllItemsEnabled()
        {
            return false;
        }

        /// <summary>
        /// Every position is reported enabled; the fetched item does not affect the result.
        /// </summary>
        public override bool IsEnabled(int position)
        {
            bool enabled = false;
            var item = GetItem(position);

            enabled = true;

            return enabled;
        }

        /// <summary>
        /// Divides by 10, then multiplies by the constant: 100 hectometres becomes 10 × 0.621371192
        /// = 6.21371192.
        /// </summary>
        static decimal HectometresToMiles(decimal hectometres)
        {
            return ((hectometres / 10) * MILES_TO_KILOMETRES);
        }

        /// <summary>
        /// Derives from Java.Lang.Object so an instance can be stored in a view's Tag and read back
        /// with a cast.
        /// </summary>
        private class ViewHolder : Java.Lang.Object
        {
            public TextView startTime, endTime, duration, location, origin;
            public ImageView hasComment;
            public CheckBox selected;
        }
    }
}
