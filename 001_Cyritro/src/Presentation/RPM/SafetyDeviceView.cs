/*
 * Shows the equipment listed on each payload of the active route and lets the driver confirm it
 * before the route starts. Confirm starts the route, calls ConfirmEquipment(true) and moves to
 * RouteStop. Cancel finishes the view and returns home. The list shows one row per payload with
 * equipment, or a single placeholder row when none has any.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cyritro.Presentation;
using Cyritro.Service;
using Cyritro.Service.RPM;
using Cyritro.Views;
using ListView = Android.Widget.ListView;

namespace Cyritro.Presentation.RPM
{
    public class SafetyDeviceView : RpmBaseView
    {
        public SafetyDeviceView()
            : base((int)ViewIds.SafetyDeviceConfirm, TAG)
        {
           IsTopLevel = true;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            if (RouteRequired)
                return null;
            base.OnCreateView(inflater, container, savedInstanceState);
            // The active route's short name fills the title's format placeholder.
            string title = string.Format(GetString(Resource.String.safety_device_setup), RpmService.ActiveRoute.NameShort);
            Activity.Title = title;
            rootView = inflater.Inflate(Resource.Layout.safety_device, container, false);
            btnConfirm = rootView.FindViewById<Button>(Resource.Id.btnConfirm);
            btnCancel = rootView.FindViewById<Button>(Resource.Id.btnCancel);
            InitButtons();
            InitList();
            return rootView;
        }

        void InitButtons()
        {
            btnConfirm.Click += delegate(object a, System.EventArgs b)
            {
                RpmService.ActiveRoute.Start();
                // StartViewGenEd makes the same Start call but passes false here.
                RpmService.ActiveRoute.ConfirmEquipment(true);
                // The view is finished before RouteStop is shown.
                Finish();
                jd.ShowView((int)Cyritro.Service.ViewIds.RouteStop, null);
            };

            btnCancel.Click += delegate(object a, System.EventArgs b)
            {
                Finish();
                jd.ShowHome();
            };
        }

        void InitList()
        {
            List<ReportEntry> reportEntries = new List<ReportEntry>();
            foreach (Payload payload in RpmService.ActiveRoute.Payloads.Values)
            {
                // Only the exact empty string is skipped. A null Equipment does not equal
                // string.Empty and still gets a row.
                if (string.Empty == payload.Equipment)
                    continue;
                reportEntries.Add(new ReportEntry() { key = payload.Name, value = payload.Equipment });
            }
            // A lone placeholder row with a key and no value keeps the list from being blank.
            if (reportEntries.Count == 0)
            {
                reportEntries.Add(new ReportEntry() { key = GetString(Resource.String.no_safety_device) });
            }
            ListView listView1 = rootView.FindViewById<ListView>(Resource.Id.listView1);
            ReportAdapter reportAdapter = new ReportAdapter(Activity, reportEntries, 
                                                Resource.Layout.report_item);
            listView1.Adapter = reportAdapter;
        }

        private View rootView;
        private Button btnConfirm, btnCancel;
        private const string TAG = "SafetyDeviceView";
    }
}
