/*
 * Rebuilds the list of DVIR reports each time its view is created. Each report returned by the
 * service becomes one entry. The entry's status, summary and date come from the report's update
 * with the highest ID, or from the report itself when it has none. Tapping an entry opens the
 * review screen with that report's id. The add button opens the new-inspection screen, except for
 * mechanics, who see it disabled and grey. Creating the view also clears the comment text held by
 * DVIRRemarks.
 */
using Android.Content;
using Android.OS;
using Cyritro.Service.DVIR;
using Cyritro.Views;
using Android.Widget;
using Android.Views;
using Android.Graphics;
using A = Cyritro.Resource.Attribute;
using V = Cyritro.Resource.Id;
using System.Linq;
using System.Collections.Generic;
using System;
using Java.IO;
using Cyritro.Service.DVIR.Diatoms;

namespace Cyritro.Presentation.DVIR
{
    /** Load list of DVIR reports and display to the user */
    public class DVIRInspectionReportsList : DVIRBaseView
    {
        #region Class attributes

        public const string TAG = "DVIRInspectionReportsList";

        #endregion

        #region View members

        private View rootView;
        private ImageView createButton;
        private DVIRReportListAdapter dvirReportListAdapter;
        private ListView listViewReports;
        private List<DVIRReportListEntry> entrylist;

        #endregion

        public DVIRInspectionReportsList() : base(MainMenu.DVIR_INSPECTION_REPORT_LIST_VIEW, "DVIRInspectionReportsList")
        {
            IsTopLevel = false;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            rootView = inflater.Inflate(Resource.Layout.Dvir_InspectionReportsList, container, false);
            listViewReports = rootView.FindViewById<ListView>(Resource.Id.listview);
            secondBarLayout = rootView.FindViewById<LinearLayout>(Resource.Id.top_bar);
            // Resets the static comment text on DVIRRemarks whenever this list view is created.
            DVIRRemarks.Comments = string.Empty;

            entrylist = new List<DVIRReportListEntry>();
            var allReports = DVIRService.GetDvirReportsForAVLID();

            foreach (var report in allReports)
            {
                // Start with 0 so we can always get the latest update type. (There is always at least the create report update type!)
                UpdateStatusType statusType = UpdateStatusType.None;
                var date = report.Date;

                var updates = DVIRService.GetDvirReportUpdatesByReportId(report.ReportId);
                // With no updates, the status stays None and the report's own date is shown.
                if (updates.Count > 0)
                {
                    // The latest is the most important.
                    var item = updates.OrderByDescending(x => x.ID).FirstOrDefault();
                    statusType = item.Status;
                    date = item.Date;
                }

                string summary = string.Empty;
                // None shares the DefectsCorrected summary, so a report with no status-bearing
                // update reads the same as one with defects corrected.
                switch (statusType)
                {
                    case UpdateStatusType.None:
                    case UpdateStatusType.VehicleSatisfactoryDefectsCorrected:
                        summary = GetString(Resource.String.dvir_status_no_defect_no_need_to_repair);
                        break;
                    case UpdateStatusType.VehicleSatisfactoryNoSafetyDefects:
                        summary = GetString(Resource.String.dvir_status_good);
                        break;
                    case UpdateStatusType.VehicleUnsatisfactoryRepairRequired:
                        summary = GetString(Resource.String.dvir_status_bad);
                        break;
                }

                // Date and Time both hold the same local time.
                entrylist.Add(new DVIRReportListEntry() { ReportId = report.ReportId, Date = date.ToLocalTime(), Summary = summary, Time = date.ToLocalTime(), Status = statusType });
            }

            // The list's saved state is captured before the adapter is set and restored after it,
            // so the scroll position survives the rebuild.
            var savedState = listViewReports.OnSaveInstanceState();
            // An adapter this fragment instance already made is reused with the new list;
            // otherwise a new one is created.
            if (dvirReportListAdapter != null)
            {
                dvirReportListAdapter.EntryList = entrylist;
            }
            else
            {
                dvirReportListAdapter = new DVIRReportListAdapter(Activity, entrylist);
            }

            listViewReports.Adapter = dvirReportListAdapter;
            dvirReportListAdapter.NotifyDataSetChanged();
            listViewReports.OnRestoreInstanceState(savedState);

            listViewReports.ItemClick += (sender, e) =>
            {
                OnItemClick(e);
            };

            createButton = secondBarLayout.FindViewById<ImageView>(V.dvir_inspection_reports_add);
            initButtons();
            Activity.Title = GetString(Resource.String.dvirreports);        
            return rootView;
        }

        protected virtual void OnItemClick(AdapterView.ItemClickEventArgs e)
        {
            // Indexes entrylist directly. This matches the tapped row because the adapter was
            // given this same list.
            var entry = entrylist[e.Position];
            if (entry != null)
            {
                Bundle bundle = new Bundle();
                bundle.PutString("reportId", entry.ReportId);
                NavigationService.ShowView(MainMenu.DVIR_REVIEW, bundle);
            }
        }
        private void initButtons()
        {
            // add
            createButton.Visibility = ViewStates.Visible;
            createButton.SetImageResource( getResourceIdFromTheme(A.drawable_img_album_plus));

            // Mechanics get a disabled, grey button. The click handler is still attached below,
            // but a disabled view receives no clicks.
            if (DVIRService.DriverIsMechanic)
            {
                createButton.Enabled = false;
                createButton.SetColorFilter(Color.LightGray, PorterDuff.Mode.SrcAtop);
            }

            createButton.Click += (a, b) =>
            {
                NavigationService.ShowView(MainMenu.DVIR_NEW_INSPECTION_REPORT_LIST_VIEW);
            };
        }
    }
}
