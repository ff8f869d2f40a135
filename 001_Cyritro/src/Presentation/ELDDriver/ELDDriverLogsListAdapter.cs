/*
 * Shows one row per day of driver logs: the date in the driver's time zone, a checkbox showing
 * whether that day's logs are signed, and a location-error label shown only for flagged days.
 * LogsListRow carries these three values. The adapter reads them from a plain list, which the
 * EntryList property exposes and can replace. Rows are created once and recycled through a
 * ViewHolder kept on each row's Tag.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

using Cyritro.Service.ELD;

using Evteza.Diagnostics;

namespace Cyritro.Presentation.ELDDriver
{
    /// <summary>
    /// Plain data for one day: the date to display, whether its logs are signed, and whether a
    /// location error is flagged.
    /// </summary>
    public class LogsListRow
    {
        public DateTime date { get; set; }
        public bool logsSigned { get; set; }
        public bool HasLocationError { get; set; }
        public LogsListRow() { }

    }

    public class ELDDriverLogsListAdapter : BaseAdapter<LogsListRow>
    {
        private const string TAG = "ELDDriverLogsListAdapter";
        private LayoutInflater inflater;
        private Android.App.Activity activity;
        private ViewHolder holder;
        private List<LogsListRow> entryList;
        public List<LogsListRow> EntryList
        {
            get { return entryList; }
            set { entryList = value; }
        }

        /// <summary>
        /// Starts as the device's local zone but is overwritten by the constructor argument.
        /// </summary>
        protected TimeZoneInfo driverLocalTimezone = TimeZoneInfo.Local;

        public ELDDriverLogsListAdapter(Android.App.Activity activity, List<LogsListRow> list, TimeZoneInfo timezone)
        {
            this.activity = activity;

            entryList = list;
            driverLocalTimezone = timezone;
            this.inflater = Android.App.Application.Context.GetSystemService("layout_inflater") as LayoutInflater;
        }

        private class ViewHolder : Java.Lang.Object
        {
            public TextView label;
            public CheckBox checkBox;
            public TextView locationErrorLabel;
        }

        /// <summary>
        /// Count and the indexer read entryList directly, so they follow whatever list EntryList
        /// currently holds.
        /// </summary>
        public override int Count
        {
            get { return entryList.Count; }
        }

        /// <summary>
        /// Returns null for every position; row data is reachable only through the typed indexer,
        /// which GetView uses.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override LogsListRow this[int position]
        {
            get { return entryList[position]; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;

            if (view == null)
            {
                LayoutInflater controlInflater = (LayoutInflater)activity.GetSystemService("layout_inflater");
                // Inflated with a null parent, using an inflater fetched from the activity rather
                // than the one kept in the field.
                view = controlInflater.Inflate(Resource.Layout.ELDDriverLogsListRow, null);

                holder = new ViewHolder();

                holder.label = view.FindViewById<TextView>(Resource.Id.label);
                holder.checkBox = view.FindViewById<CheckBox>(Resource.Id.checkBox);
                holder.locationErrorLabel = view.FindViewById<TextView>(Resource.Id.locationNotReceived);

                view.Tag = holder;
            }
            else
            {
                holder = view.Tag as ViewHolder;
            }

            LogsListRow dayLog = this[position];
            // Converts the stored date into the driver's zone before formatting it with the full
            // month name, a two-digit day and a four-digit year in the current culture.
            string s = DateTimeHelper.GetLocalTime(dayLog.date, driverLocalTimezone).ToString("MMMM dd, yyyy");
            holder.label.SetText(s, TextView.BufferType.Normal);

            holder.checkBox.Checked = dayLog.logsSigned;
            // Both branches set visibility, because a recycled row keeps whatever visibility the
            // previous day left.
            if (dayLog.HasLocationError)
            {
                holder.locationErrorLabel.Visibility = ViewStates.Visible;
            }
            else
            {
                holder.locationErrorLabel.Visibility = ViewStates.Gone;
            }

            return view;
        }

        /// <summary>
        /// Returning false makes the list query each row's enabled state through IsEnabled.
        /// </summary>
        public override bool AreAllItemsEnabled()
        {
            return false;
        }
    }
}
