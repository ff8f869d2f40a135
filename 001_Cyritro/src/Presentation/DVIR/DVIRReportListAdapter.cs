/*
 * Fills a list with saved inspection reports, one row per DVIRReportListEntry, showing its date,
 * time, summary and a status icon. A row is inflated from DVIRCell only when no recycled view is
 * offered. The whole list can be swapped through EntryList.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;

using Cyritro.Service.DVIR.Diatoms;

namespace Cyritro.Presentation.DVIR
{
    public class DVIRReportListEntry
    {
        public string ReportId { get; set; }
        public DateTime Date { get; set; }
        public DateTime Time { get; set; }
        public string Summary { get; set; }
        /// <summary>
        /// Selects the row's status icon, and only two of its values show one.
        /// </summary>
        public UpdateStatusType Status { get; set; }
    }

    class DVIRReportListAdapter : BaseAdapter<DVIRReportListEntry>
    {
        private Context context;
        private List<DVIRReportListEntry> entryList;

        private const string TAG = "DVIRReportListAdapter";

        public DVIRReportListAdapter(Activity context, List<DVIRReportListEntry> list)
        {
            this.context = context;
            this.entryList = list;
        }


        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView;

            // A recycled row is reused as it is, so every field below must be set on each call.
            if (view == null)
            {
                var inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
                view = inflater.Inflate(Resource.Layout.DVIRCell, null);
            }

            var entry = this[position];

            // Date and Time are separate properties, and each is formatted with the current
            // culture's short pattern.
            view.FindViewById<TextView>(Resource.Id.EntryDate).Text = entry.Date.ToShortDateString();
            view.FindViewById<TextView>(Resource.Id.EntryTime).Text = entry.Time.ToShortTimeString();
            view.FindViewById<TextView>(Resource.Id.EntrySummary).Text = entry.Summary;
            var status = view.FindViewById<ImageView>(Resource.Id.EntryResolved);

            if (entry.Status == UpdateStatusType.VehicleSatisfactoryNoSafetyDefects)
            {
                status.Visibility = ViewStates.Visible;
                status.SetImageDrawable( context.Resources.GetDrawable(Resource.Drawable.dvircheck));
            } 
            else if (entry.Status == UpdateStatusType.VehicleSatisfactoryDefectsCorrected)
            {
                status.Visibility = ViewStates.Visible;
                status.SetImageDrawable( context.Resources.GetDrawable(Resource.Drawable.dvirscratchedout));
            }
            else
                status.Visibility = ViewStates.Invisible;

            return view;
        }

        public List<DVIRReportListEntry> EntryList
        {
            // The setter only swaps the list. The list view redraws only after the adapter's
            // data-set-changed notification.
            set { entryList = value; }
        }

        public override DVIRReportListEntry this[int position]
        {
            get { return entryList[position]; }
        }

        public override int Count
        {
            get { return entryList.Count; }
        }

        public override long GetItemId(int position)
        {
            // The row id is the position, so ids shift whenever the list changes.
            return position;
        }
    }


}
