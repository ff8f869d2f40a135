/*
 * Shows a trip report of EMS data. Each screen cell that has a data type becomes a row with a
 * label and the cell's trip average, minimum and maximum. The cell list is taken from the EMS
 * plugin's controller in OnCreate. Rows are rebuilt and rebound on every resume, and again on each
 * dcu.message state change while the fragment is resumed. On a state change, rows are built on the
 * thread that raised the event and only the adapter binding is posted to the UI thread. The list's
 * scroll state is saved and restored around each binding.
 */
using System.Collections.Generic;
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Cyritro.MNav.Setup;
using Cyritro.ELD.Presentation;
using Evteza;
using Evteza.RunTime;
using Cyritro;
using Cyritro.MNav;
using Cyritro.Service;
using static Cyritro.MNav.Setup.UnitSupport;
using Cyritro.Views;
using Evteza.Diagnostics;
using Android.Text;
using Android.Graphics;
using A = Cyritro.Resource.Attribute;
using D = Cyritro.Resource.Drawable;
using E = Cyritro.Resource.Dimension;
using Color = Android.Graphics.Color;

namespace Cyritro.Presentation.EMS
{
    class EMSTripReportFragment : BaseFragment
    {
        /// <summary>
        /// Replaced as a whole by setEmsData rather than edited in place, then handed to the
        /// adapter by populateTripReport.
        /// </summary>
        private List<TripReportEntry> tripReportEntrylist = new List<TripReportEntry>();
        private TripReportAdapter tripReportAdapter;
        private const string NOT_CONNECTED_RESULT = "--";
        /// <summary>
        /// Looked up once per fragment instance; its StateChanged event drives the live refresh.
        /// </summary>
        Evteza.BoolState dcuDataMessage = Evteza.StateService.This.Find<Evteza.BoolState>("dcu.message");
        private const string TAG = "EMSTripReportFragment";
        private Handler handler = new Handler();
        
        protected ListView listView;
        Cyritro.MNav.Setup.EmsController emsController;
        List<ScreenCell> screenCellArrayList;

        public EMSTripReportFragment() : base(MainMenu.EMS_TRIP_REPORT, TAG)
        {
            IsTopLevel = false;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            HasOptionsMenu = true;
            SetTitle(GetString(Resource.String.ems_trip_report));

            //Get the EmsController
            emsController = EngineContext.Engine.FindPlugin<EMSPlugin>("EMS").EmsController;
            // Keeps a reference to the controller's cell list, and every later rebuild reads from
            // it.
            screenCellArrayList = emsController.layoutMessage.ScreenCellArrayList;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {            
            base.OnCreateView(inflater, container, savedInstanceState);

            View view = inflater.Inflate(Resource.Layout.TripReportList, container, false);            
            
            listView = view.FindViewById<ListView>(Resource.Id.trip_report_list_view);
            return view;
        }

        public override void OnResume()
        {
            Evteza.Diagnostics.Logger.Debug(TAG, "OnResume(): ");
            base.OnResume();
            
            // The first rebuild runs before the handler is subscribed. OnPause removes the
            // handler, so state changes refresh the list only while the fragment is resumed.
            setEmsData(false);
            populateTripReport();
            dcuDataMessage.StateChanged += DcuMessageEventHandler;
        }

        /// <summary>
        /// The bool value is ignored, and any change triggers a full rebuild.
        /// </summary>
        private void DcuMessageEventHandler(bool obj)
        {
            setEmsData(false);
            UIThreadRunnable.RunOnUiThread(() => populateTripReport());
        }

        public override void OnPause()
        {
            Evteza.Diagnostics.Logger.Debug(TAG, "OnPause(): ");
            dcuDataMessage.StateChanged -= DcuMessageEventHandler;
            base.OnPause();
        }

        /// <summary>
        /// Builds a fresh list and assigns it only at the end, so tripReportEntrylist never holds a
        /// partly built list.
        /// </summary>
        private void setEmsData(bool isReset)
        {
            var newTripReport = new List<TripReportEntry>();

            foreach (var cell in screenCellArrayList)
            {
                var unitType = cell.sm27UnitType;
                var dataType = cell.sm27DataType;

                // Cells whose data type is NONE get no row. The unit text is appended after a
                // space only when the cell has a unit.
                if (dataType != Sm27DataType.NONE)
                {
                    var entry = new TripReportEntry();
                    if (unitType != Sm27UnitType.NONE)
                    {
                        entry.key = EmsStringSupport.GetDataTypeText(dataType, this) + " " + EmsStringSupport.GetUnitText(unitType);
                    }
                    else
                    {
                        entry.key = EmsStringSupport.GetDataTypeText(dataType, this);
                    }

                    // All three values are stored as strings on the entry, ready for display.
                    entry.avg = cell.tripData.Average;
                    entry.min = cell.tripData.getMin();
                    entry.max = cell.tripData.getMax();

                    newTripReport.Add(entry);
                }
            }
            tripReportEntrylist = newTripReport;
        }

        private void populateTripReport()
        {
            // Same pattern as the DVIR list: save the list state, reuse or create the adapter,
            // notify it, then restore the state.
            var savedState = listView.OnSaveInstanceState();
            if (tripReportAdapter != null)
            {
                tripReportAdapter.EntryList = tripReportEntrylist;
            }
            else
            {
                tripReportAdapter = new TripReportAdapter(Activity, tripReportEntrylist);
            }

            listView.Adapter = tripReportAdapter;
            tripReportAdapter.NotifyDataSetChanged();
            listView.OnRestoreInstanceState(savedState);
        }
    }

    /// <summary>
    /// One row of the report: a label and three display strings.
    /// </summary>
    public class TripReportEntry
    {
        public string key { get; set; }
        public string min { get; set; }
        public string max { get; set; }
        public string avg { get; set; }

        public TripReportEntry() { }
    }

    class TripReportAdapter : BaseAdapter<TripReportEntry>
    {
        private Context context;
        private List<TripReportEntry> entryList;
        private const string TAG = "TripReportAdapter";

        /// <summary>
        /// Keeps the list by reference. After replacing it through EntryList, callers must call
        /// NotifyDataSetChanged.
        /// </summary>
        public TripReportAdapter(Activity context, List<TripReportEntry> list)
        {
            this.context = context;
            entryList = list;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            // Reuses a recycled row when one is given; otherwise inflates a new row with no
            // parent.
            if (view == null)
            {
                var inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
                view = inflater.Inflate(Resource.Layout.TripReportListItem, null);
            }

            var entry = this[position];
            view.FindViewById<TextView>(Resource.Id.trip_report_key).Text = entry.key;
            view.FindViewById<TextView>(Resource.Id.trip_report_avg).Text = entry.avg;
            view.FindViewById<TextView>(Resource.Id.trip_report_max).Text = entry.max;
            view.FindViewById<TextView>(Resource.Id.trip_report_min).Text = entry.min;
            return view;
        }

        /// <summary>
        /// Write-only. The new list is shown only after NotifyDataSetChanged.
        /// </summary>
        public List<TripReportEntry> EntryList
        {
            set { entryList = value; }
        }

        public override TripReportEntry this[int position]
        {
            get { return entryList[position]; }
        }

        public override int Count
        {
            get { return entryList.Count; }
        }

        /// <summary>
        /// Item ids are positions, so they do not follow an entry across rebuilds.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }
    }
}
