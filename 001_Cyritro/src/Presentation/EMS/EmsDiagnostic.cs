/*
 * Shows a live diagnostic list with one row per Sm27DataType except NONE, pairing each type's
 * display text with its current value from RtComputeData. OnResume fills the list and subscribes
 * to the dcu.message state. It also asks the controller from ServiceContainer to send display data
 * for every type. Each later dcu.message change rebuilds the rows and refreshes the list on the UI
 * thread. OnPause removes the subscription, so updates stop while the screen is not resumed.
 */
using Android.OS;
using Android.Views;

using Evteza;
using Evteza.Diagnostics;
using Evteza.RunTime;

using System;
using Android.Widget;
using System.Collections.Generic;

using Cyritro.Views;
using Cyritro.MNav.Setup;
using static Cyritro.MNav.Setup.UnitSupport;
using Cyritro.MNav.EMS;

namespace Cyritro.Presentation.EMS
{
	class EmsDiagnostic : BaseFragment
    {
        private ReportAdapter diagnosticReportAdapter;

        const string NOT_CONNECTED_RESULT = "--";
        private List<ReportEntry> diagnosticEntrylist = new List<ReportEntry>();

        protected ListView listView;
        const long DEFAULT_CHECKTIME = 2000;
        /// <summary>
        /// Looked up when the fragment is constructed, so the state must already be registered in
        /// StateService by then.
        /// </summary>
        private Evteza.BoolState dcuDataMessage = StateService.This.Find <Evteza.BoolState>("dcu.message");
        const string TAG = "EmsDiagnostic";

        private Android.OS.Handler handler = new Android.OS.Handler();

        public EmsDiagnostic() : base((int)EmsViewIds.EmsDiagnosticId, TAG)
        {
            IsTopLevel = false;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            HasOptionsMenu = true;
            SetTitle(GetString(Resource.String.emsdiagnostic));
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            View view = inflater.Inflate(Resource.Layout.layout_list, container, false);
            listView = view.FindViewById<ListView>(Resource.Id.list);
            return view;
        }

        public override void OnResume()
        {
            Logger.Debug(TAG, "OnResume(): ");
            base.OnResume();
            
            setEmsData(false);
            populateDiagnosticReport();

            dcuDataMessage.StateChanged += DcuMessageEventHandler;

            
            EmsController emsController = ServiceContainer.GetService<EmsController>();
            List<ScreenCell> cellsToDisplay = new List<ScreenCell>();
            // Requests every data type except NONE without units, matching the rows setEmsData
            // builds, so each row has a value to show.
            foreach (Sm27DataType sm27DataType in Enum.GetValues(typeof(Sm27DataType)))
            {
                if (!sm27DataType.Equals(Sm27DataType.NONE))
                    cellsToDisplay.Add(new ScreenCell(sm27DataType, Sm27UnitType.NONE));
            }
            emsController.dataUpdate.processDisplayDataRequestMessage(cellsToDisplay);

        }

        /// <summary>
        /// The rows are rebuilt on the calling thread; only the list refresh, which touches views,
        /// is posted to the UI thread.
        /// </summary>
        private void DcuMessageEventHandler(bool obj)
        {
            setEmsData(false);
            UIThreadRunnable.RunOnUiThread(delegate () {
                populateDiagnosticReport();
            }); 
        }

        public override void OnPause()
        {
            Logger.Debug(TAG, "OnPause(): ");
            dcuDataMessage.StateChanged -= DcuMessageEventHandler;
            base.OnPause();
        }

        /// <summary>
        /// Builds a new list and swaps the field reference at the end. With isReset true, every
        /// value shows as NOT_CONNECTED_RESULT.
        /// </summary>
        private void setEmsData(bool isReset)
        {
            List<ReportEntry> reportEntrylist = new List<ReportEntry>();
            foreach (Sm27DataType sm27DataType in Enum.GetValues(typeof(Sm27DataType)))
            {
                if (!sm27DataType.Equals(Sm27DataType.NONE))
                {
                    ReportEntry entry = new ReportEntry();
                    // A value equal to -999, either as an integer string or formatted with two
                    // decimals (for example -999.00 under a culture that uses a dot), is shown as
                    // NOT_CONNECTED_RESULT.
                    if ((RtComputeData.getSM27Value(sm27DataType, Sm27UnitType.NONE).Equals((-999).ToString())
                        || RtComputeData.getSM27Value(sm27DataType, Sm27UnitType.NONE).Equals(String.Format("{0:0.00}", -999f).ToString())
                        ) || isReset)
                    {
                        entry.value = NOT_CONNECTED_RESULT;
                    }
                    else
                    {
                        entry.value = RtComputeData.getSM27Value(sm27DataType, Sm27UnitType.NONE);
                    }
                    entry.key = EmsStringSupport.GetDataTypeText(sm27DataType, this);
					reportEntrylist.Add(entry);
					
                }
            }

            diagnosticEntrylist = reportEntrylist; 
            
        }

        private void populateDiagnosticReport()
        {
            // Saves the list's scroll state first, because assigning the adapter again resets the
            // position. The state is restored after the data change.
            Android.OS.IParcelable liststate = listView.OnSaveInstanceState();
            // The adapter is created once; after that it only receives the new entry list.
            if (diagnosticReportAdapter != null)
            {
                diagnosticReportAdapter.EntryList = diagnosticEntrylist;
            }
            else
            {
                diagnosticReportAdapter = new ReportAdapter(Activity, diagnosticEntrylist);
            }

            listView.Adapter = diagnosticReportAdapter;
            
            diagnosticReportAdapter.NotifyDataSetChanged();
            listView.OnRestoreInstanceState(liststate);

        }


    }

}
