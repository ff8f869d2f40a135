/*
 * Runs the last step of a DVIR inspection. The arguments bundle becomes a new report item and a
 * pending update item. The review text lists that pending update first, then the stored updates
 * for the same report. Accept stays disabled until a status is checked in the radio group;
 * updateStatus is written by the radio handler and read by the accept handler. Accepting sets the
 * report summary from that status, then sends and saves either the inspection plus the update
 * (pre-trip) or the update alone. It then navigates away and calls OnConcludeDvir.
 */
using System;
using Android.Content;
using Android.OS;
using Cyritro.Service;
using Cyritro.Views;
using Android.Widget;
using Android.Views;
using System.Linq;
using A = Cyritro.Resource.Attribute;
using V = Cyritro.Resource.Id;
using Cyritro.Service.DVIR.Diatoms;
using Android.Graphics;
using Cyritro.Service.DVIR;

namespace Cyritro.Presentation.DVIR
{ 
public class DVIRConfirmation : DVIRBaseView
	{
    	#region Class attributes

    	public const string TAG = "DVIRConfirmation";

    #endregion

    #region View members

    private View rootView;
    ImageView btnAccept;
    ImageView btnCancel;
    TextView pageText;
    RadioGroup rgStatus;
    #endregion


    /// <summary>
    /// Starts as None, so accept returns without doing anything until a radio button is checked.
    /// </summary>
    private UpdateStatusType updateStatus = UpdateStatusType.None;
    /// <summary>
    /// Stays None unless the bundle supplies a positive updateType.
    /// </summary>
    private DvirReportUpdateType updateType = DvirReportUpdateType.None;
    private DVIRInspectionReportItem reportItem;
    private DVIRInspectionReportUpdateItem updateItem;
    public DVIRConfirmation() : base(MainMenu.DVIR_CONFIRMATION, "DVIRConfirmation")
    {
        IsTopLevel = false;
    } 

        /// <summary>
        /// Missing int keys read as 0 and missing string keys as null. A null or empty comment is
        /// replaced with the default empty-comment text before the report is built.
        /// </summary>
        private void InitView(Bundle bundle)
        {
            int version = bundle.GetInt("version");
            string reportId = bundle.GetString("reportId");
            string values = bundle.GetString("values");
            string comment = bundle.GetString("comment");
            string trailer1 = bundle.GetString("trailer1");
            string trailer2 = bundle.GetString("trailer2");
            int updateType = bundle.GetInt("updateType", 0);

            // The local updateType shadows the field. Only a positive value is cast and stored; 0,
            // the default for a missing key, leaves the field at None.
            if (updateType > 0)
            {
                this.updateType = (DvirReportUpdateType)updateType;
            }

            if (string.IsNullOrEmpty(comment))
                comment = GetString(Resource.String.dvir_default_empty_report_comment);

            // The values string goes to the report item constructor. The report date is the
            // current UTC time from Clock.
            reportItem = new DVIRInspectionReportItem(values)
            {
                Comments = comment,
                Version = version,
                DriverId = DVIRService.DriverId,
                Date = Clock.UtcNow,
                ReportId = reportId,
                Trailer1Name = trailer1,
                Trailer2Name = trailer2
            };

            // updateStatus is still None here. The accept handler writes the chosen status into
            // updateItem.Status before sending.
            updateItem = new DVIRInspectionReportUpdateItem(reportItem, updateStatus, this.updateType);

            // load history
            var updateItems = DVIRService.GetDvirReportUpdatesByReportId(reportItem.ReportId).OrderByDescending(x => x.ID).ToList();
            // Stored updates are sorted by descending ID. Inserting the pending update at index 0
            // puts it ahead of them, so the review reads newest first.
            updateItems.Insert(0, updateItem);
            pageText.Text = DVIRHelper.BuildReviewText(Activity, reportItem, updateItems);
        }


        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
    {
        base.OnCreateView(inflater, container, savedInstanceState);
            Bundle arguments = Arguments;

            // The accept and cancel buttons are searched inside the top bar, so secondBarLayout
            // must be assigned before initButtons runs.
            rootView = inflater.Inflate(Resource.Layout.dvir_confirmation, container, false);
            secondBarLayout = rootView.FindViewById<LinearLayout>(V.top_bar);
            rgStatus = rootView.FindViewById<RadioGroup>(Resource.Id._rgStatus);
            pageText = rootView.FindViewById<TextView>(Resource.Id.text);
        btnAccept = secondBarLayout.FindViewById<ImageView>(Resource.Id._btnRight);
        btnCancel = secondBarLayout.FindViewById<ImageView>(Resource.Id._btnLeft);

        // Button handlers are attached before InitView. InitView runs only when arguments were
        // passed.
        initButtons();

        if(arguments != null)
            InitView(arguments);

            Activity.Title = GetString(Resource.String.dvir_confirmation);

            return rootView;
    }
        private void initButtons()
        {
            // accept
            btnAccept.Enabled = false;
            // The grey tint and disabled state stay until the CheckedChange handler enables the
            // button and clears the filter.
            btnAccept.SetColorFilter(Color.LightGray, PorterDuff.Mode.SrcAtop);
            btnAccept.Visibility = ViewStates.Visible;
            btnAccept.SetImageResource(getResourceIdFromTheme(A.drawable_img_accept));
            btnAccept.Click += (a, b) => {
                switch (updateStatus)
                {
                    // With no status chosen, the click ends here: nothing is sent, saved or
                    // navigated.
                    case UpdateStatusType.None:
                        return;
                    case UpdateStatusType.VehicleSatisfactoryDefectsCorrected:
                        reportItem.Summary = GetString(Resource.String.dvir_status_no_defect_no_need_to_repair);
                        break;
                    case UpdateStatusType.VehicleUnsatisfactoryRepairRequired:
                        reportItem.Summary = GetString(Resource.String.dvir_status_bad);
                        break;
                    case UpdateStatusType.VehicleSatisfactoryNoSafetyDefects:
                        reportItem.Summary = GetString(Resource.String.dvir_status_good);
                        break;
                }

                var content = new SubmitInspectionBody(reportItem, updateType);

                updateItem.Status = updateStatus;
                var updateContent = new ReportUpdateBody(updateItem);

                // Pre-trip sends the inspection body together with the update and saves both the
                // report and the update. Every other update type sends and saves only the update.
                if (updateType == DvirReportUpdateType.PreTripInspection)
                {
                    DVIRService.SendInspection(content, updateContent);
                    DVIRService.SaveDvirReport(reportItem);
                    DVIRService.SaveDvirReportUpdate(updateItem);
                }
                else
                {
                    DVIRService.SendInspectionUpdate(updateContent);
                    DVIRService.SaveDvirReportUpdate(updateItem);
                }

                // Navigates to the report list when PostDvirLogoutAction is null and to the main
                // menu otherwise. OnConcludeDvir is called only after the navigation request.
                int viewId = DVIRService.PostDvirLogoutAction == null ? MainMenu.DVIR_INSPECTION_REPORT_LIST_VIEW : MainMenu.MAIN_MENU_VIEW;
                NavigationService.ShowView(viewId);
                DVIRService.OnConcludeDvir();
            };

            // cancel
            btnCancel.Visibility = ViewStates.Visible;
            btnCancel.SetImageResource(getResourceIdFromTheme(A.drawable_img_back));
            btnCancel.Click += (a, b) =>
            {
                showPreviousFragment();
            };

            // Any check change enables accept. An id outside the three known buttons resets the
            // status to None, which makes accept a no-op again.
            rgStatus.CheckedChange += (a, b) =>
            {
                btnAccept.Enabled = true;
                btnAccept.ClearColorFilter();

                switch (b.CheckedId)
                {
                    case Resource.Id.rbGood:
                        updateStatus = UpdateStatusType.VehicleSatisfactoryNoSafetyDefects;
                        break;
                    case Resource.Id.rbBad:
                        updateStatus = UpdateStatusType.VehicleUnsatisfactoryRepairRequired;
                        break;
                    case Resource.Id.rbNoDefect:
                        updateStatus = UpdateStatusType.VehicleSatisfactoryDefectsCorrected;
                        break;
                    default:
                        updateStatus = UpdateStatusType.None;
                        break;
                }
            };
        }


        private void showPreviousFragment()
        {
            // Cancel goes back the same way the device back button does.
            Activity.OnBackPressed();
        }
    }
}
