/*
 * Shows a driver's personal details as a key/value list, using values passed in the fragment
 * arguments. If a driverId is given and the service reports that driver as missing or not logged
 * in and authenticated, the fragment calls Finish and returns no view. Empty or absent values are
 * shown as "-". The adapter is kept in a field, so a recreated view reuses it with a fresh entry
 * list.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Widget;
using Android.Graphics;
using Android.Views;
using Cyritro.Presentation.ELD;
using Android.Content.Res;
using Android.Content;
using Android.Runtime;
using Cyritro.Service.ELD;

namespace Cyritro.Presentation.ELDDriver
{
    public class ELDDriverDetailsView : ELDFragment
    {
        View rootView;
        ReportAdapter reportAdapter;

        /// <summary>
        /// These fields are filled only by InitView and stay null when the fragment has no
        /// arguments.
        /// </summary>
        private string drivername;
        private string profile;
        private string license_number;
        private string license_exp;
        private string address1;
        private string address2;
        private string email;
        private string phone;
        private string driverId;

        public ELDDriverDetailsView() : base(403, "ELDDriverDetails")
        {

        }

        /// <summary>
        /// Copies each argument by key, and any key that is missing leaves its field null.
        /// </summary>
        private void InitView(Bundle bundle)
        {
            driverId = bundle.GetString("driverId");
            drivername = bundle.GetString("drivername");
            profile = bundle.GetString("profile");
            license_number = bundle.GetString("license_number");
            license_exp = bundle.GetString("license_exp");
            address1 = bundle.GetString("address1");
            address2 = bundle.GetString("address2");
            email = bundle.GetString("email");
            phone = bundle.GetString("phone");
        }

        public override void OnResume()
        {
            base.OnResume();
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The base view is not used, and the layout below is returned instead. It is inflated
            // with attachToRoot set to false, so the framework attaches it to the container.
            base.OnCreateView(inflater, container, savedInstanceState);

            rootView = inflater.Inflate(Resource.Layout.eldacivework_details, container, false);

            var arguments = Arguments;
            if (arguments != null) InitView(arguments);

            // The login check runs only when a driverId was passed, so without one the details are
            // shown unchecked.
            if (!string.IsNullOrEmpty(driverId))
            {
                var currentDriver = eldService.GetDriver(driverId);

                if (currentDriver == null || !currentDriver.IsLoggedInAndAuthenticated)
                {
                    // Returning null means the fragment creates no view at all.
                    Finish();
                    return null;
                }
            }

            var orientation = Resources.Configuration.Orientation;

            var txtColor = Resources.GetColor(getTextColorPrimaryIDFromTheme());
            var listview = rootView.FindViewById<ListView>(Resource.Id.a_event_list);

            var entryList = new List<ReportEntry>();

            // The "-" fallback covers both a null value and an empty string.
            entryList.Add(new ReportEntry() { key = GetString(Resource.String.leo_drivername), value = String.IsNullOrEmpty(drivername) ? "-" : drivername });
            entryList.Add(new ReportEntry() { key = GetString(Resource.String.leo_profile), value = String.IsNullOrEmpty(profile) ? "-" : profile });

            entryList.Add(new ReportEntry() { key = GetString(Resource.String.lep_address1), value = String.IsNullOrEmpty(address1) ? "-" : address1 });
            entryList.Add(new ReportEntry() { key = GetString(Resource.String.lep_address2), value = String.IsNullOrEmpty(address2) ? "-" : address2 });

            entryList.Add(new ReportEntry() { key = GetString(Resource.String.lep_email), value = String.IsNullOrEmpty(email) ? "-" : email });
            entryList.Add(new ReportEntry() { key = GetString(Resource.String.lep_phone), value = String.IsNullOrEmpty(phone) ? "-" : phone });

            entryList.Add(new ReportEntry() { key = GetString(Resource.String.leo_license), value = String.IsNullOrEmpty(license_number) ? "-" : license_number });
            entryList.Add(new ReportEntry() { key = GetString(Resource.String.leo_license_exp), value = String.IsNullOrEmpty(license_exp) ? "-" : license_exp });

            // The list view's state is captured before the adapter is assigned and restored after
            // it.
            var listInstanceState = listview.OnSaveInstanceState();

            // When the fragment instance survives view recreation, its existing adapter gets the
            // new entries instead of being replaced.
            if (reportAdapter != null)
            {
                reportAdapter.EntryList = entryList;
            }
            else
            {
                reportAdapter = new ReportAdapter(Activity, entryList);
            }

            listview.Adapter = reportAdapter;

            // Tells the adapter that EntryList has changed, so it redraws even when only the list
            // was swapped.
            reportAdapter.NotifyDataSetChanged();

            listview.OnRestoreInstanceState(listInstanceState);

            var btnChangePass = rootView.FindViewById<Button>(Resource.Id.btn_passwordchange);
            btnChangePass.Click += (sender, e) =>
            {
                jd.ShowView(409, null);
            };

            Activity.Title = GetString(Resource.String.leo_mnuitm_personalinfo);

            return rootView;
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            base.OnCreateOptionsMenu(menu, inflater);
        }
    }
}
