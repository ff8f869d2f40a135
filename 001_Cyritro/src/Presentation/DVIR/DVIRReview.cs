/*
 * Shows an existing inspection report for review before a follow-up update is recorded. The report
 * id arrives in the fragment arguments. The report and its updates are loaded through DVIRService
 * and turned into page text by DVIRHelper. Continue sends the review page the same bundle keys the
 * new-report screen uses, but keeps the report's own id and trailer names and marks the update as
 * a mechanic or post inspection. Remarks opens the shared remarks editor, and Cancel goes back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;

using Cyritro.Service.DVIR;

namespace Cyritro.Presentation.DVIR
{
    public class DVIRReview : DVIRBaseView
    {
        public const string TAG = "DVIRReview";

        private ImageView btnAddRemarks;
        private ImageView btnContinue;
        private ImageView btnCancel;
        private TextView pageText;

        private View rootView;

        private DVIRInspectionReportItem reportItem;
        private List<DVIRInspectionReportUpdateItem> reportUpdateItems;

        public DVIRReview() : base(ViewNumber.DVIR_Review, TAG)
        {
            IsTopLevel = false;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            var bundle = this.Arguments;

            rootView = inflater.Inflate(Resource.Layout.dvir_review, container, false);
            this.secondBarLayout = rootView.FindViewById<LinearLayout>(Resource.Id.secondBarNav);
            this.btnAddRemarks = secondBarLayout.FindViewById<ImageView>(Resource.Id.btnAddRemarks);
            this.btnContinue = secondBarLayout.FindViewById<ImageView>(Resource.Id.btnContinue);
            this.btnCancel = secondBarLayout.FindViewById<ImageView>(Resource.Id.btnSecondBarCancel);
            this.pageText = rootView.FindViewById<TextView>(Resource.Id.pagetext);

            InitButtons();
            // Without arguments, the page text and the report stay unset.
            if (bundle != null)
                InitView(bundle);
            Activity.Title = GetString(Resource.String.DVIR_Review_Title);

            return rootView;
        }

        void InitView(Bundle bundle)
        {
            reportItem = new DVIRInspectionReportItem("");
            reportUpdateItems = new List<DVIRInspectionReportUpdateItem>();

            string reportId = bundle.GetString("reportId");
            reportItem = DVIRService.GetDvirReportByReportId(reportId);
            // The updates are ordered by ID, highest first, before the text is built.
            reportUpdateItems = DVIRService.GetDvirReportUpdatesByReportId(reportId).OrderByDescending(x=>x.ID).ToList();

            this.pageText.Text = DVIRHelper.BuildReviewText(this.Activity, reportItem, reportUpdateItems);
        }

        void InitButtons()
        {
            //Remarks button
            this.btnAddRemarks.SetImageResource(getResourceIdFromTheme(Resource.Attribute.remarksIcon));
            (this.btnAddRemarks as View).Click += delegate
            {
                // The remarks screen writes the static DVIRRemarks.Comments, which Continue reads.
                jd.ShowView(ViewNumber.DVIR_Remarks, null);
            };

            //Continue button
            this.btnContinue.SetImageResource(getResourceIdFromTheme(Resource.Attribute.validateIcon));
            (this.btnContinue as View).Click += delegate
            {
                var bundle = new Bundle();
                bundle.PutInt("version", 1);

                // Uses the report loaded in InitView, so Continue relies on arguments having been
                // present.
                bundle.PutString("values", reportItem.Defects.DefectValues);
                bundle.PutString("comment", DVIRRemarks.Comments);
                bundle.PutString("trailer1", reportItem.Trailer1Name);
                bundle.PutString("trailer2", reportItem.Trailer2Name);

                // Drivers flagged as mechanics record a mechanic inspection, and everyone else
                // records a post inspection.
                if (DVIRService.DriverIsMechanic)
                    bundle.PutInt("updateType", (int)Cyritro.Service.DVIR.Diatoms.DvirReportUpdateType.MechanicInspection);
                else
                    bundle.PutInt("updateType", (int)Cyritro.Service.DVIR.Diatoms.DvirReportUpdateType.PostInspection);
                
                // The reviewed report's own id is sent, whereas a new report gets a fresh
                // tick-based id.
                bundle.PutString("reportId", reportItem.ReportId);

                jd.ShowView(ViewNumber.DVIR_Review_Page, bundle);
            };


            //Cancel button
            this.btnCancel.SetImageResource(getResourceIdFromTheme(Resource.Attribute.clearIcon));
            (this.btnCancel as View).Click += delegate
            {
                showPreviousFragment();
            };
        }

        private void showPreviousFragment()
        {
            // Returns through the back stack to the previous screen.
            Activity.OnBackPressed();
        }
    }
}
