/*
 * The DOT transfer logs screen. On each resume it builds one list row per TransferLogsSummaryKey;
 * the COMMENT row gets a max length, a hint and a text color. Comment values bundled in Arguments,
 * keyed by row header, are copied into the rows once and then cleared. The send button reads the
 * comment from the first laid-out row and requests a web-service transfer for the current driver
 * with the vehicle's ELD id. It then clears the field, shows a confirmation dialog and finishes
 * the view.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cyritro.ELD.Presentation;
using Cyritro.Service.ELD;
using Cyritro.Service.ELD.Data;
using Cyritro.Views;
using Cyritro.Presentation.ELDDriver;
using Evteza;

namespace Cyritro.Presentation.ELD
{
    public class ELDTransferLogsView : ELDFragment
    {
        public const string TAG = "ELDTransferLogstView.cs";
        private string eldId;
        /// <summary>
        /// Filled from the current vehicle in OnCreateView and passed to RequestEldLogTransfer on
        /// send.
        /// </summary>
        public string EldId { get { return eldId; } set { eldId = value; } }
        public ELDTransferLogsView():this(442,"ELDTransferLogstView.cs")
        {
        }

        /// <summary>
        /// Rebuilt by SetRowData on each resume and handed to the adapter by populateList.
        /// </summary>
        List<TransferLogsListRow> transferLogsListRowList = new List<TransferLogsListRow>();
        private ELDTransferLogsAdapter eldTransferLogsViewAdpater;

        private View rootView;
        private View transferLogsRowView;
        protected ListView transferLogsListView;
        private ImageView SendButton;
        protected CyritroApplication application;
        private ELDVehicleInfo Vehicle;
        private VehicleInfoTable vehicleInfoTable;
        private EditText TextValue;

        /// <summary>
        /// Compared against the clicked view's Id in OnClick.
        /// </summary>
        const int sendBtn = Resource.Id.button2;

        public ELDTransferLogsView(int viewId, string viewName) : base(viewId, viewName)
        {
            IsTopLevel = false;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            rootView = base.OnCreateView(inflater, container, savedInstanceState);
            if (rootLayout == null)
            {
                rootLayout = rootView.FindViewById<LinearLayout>(Resource.Id.ELDSubVistaRootLayout);
            }

            rootLayout.AddView(inflater.Inflate(Resource.Layout.eld_transfer_logs_content, container, false));

            ELDPlugin.isDOTInspection = true;
            eldService = ServiceContainer.GetService<IELDService>();
            Vehicle = (eldService as ELDService).CurrentVehicle;
            // Without a current vehicle the transfer goes without an ELD id.
            EldId = Vehicle?.ELDIdentifierId;
            vehicleInfoTable = ServiceContainer.GetService<VehicleInfoTable>();
            application = ServiceContainer.GetService<Android.App.Application>() as CyritroApplication;
            SetTitle(Resources.GetString(Resource.String.dotTransferLogs));

            // This row is inflated on its own and never added to the list; it is used only to look
            // up TextValue.
            transferLogsRowView = inflater.Inflate(Resource.Layout.eld_transfer_logs_list_row, container, false);

            transferLogsListView = rootView.FindViewById<ListView>(Resource.Id.eldTransferLogsList);
            //to set second bar views
            SetSecondBarViews();
            SendButton.Click += (object sender, EventArgs e) =>
            {
                OnClick(sender, e);
            };

            TextValue = transferLogsRowView.FindViewById<EditText>(Resource.Id.editText);

            return rootView;
        }

        private void SetSecondBarViews()
        {
            SendButton = secondBarLayout.FindViewById<ImageView>(Resource.Id.button2);
            SendButton.SetImageResource(getResourceIdFromTheme(Resource.Attribute.sendButton));
            SendButton.Visibility = ViewStates.Visible;
        }

        private void OnClick(object sender, EventArgs e)
        {
            var button = (ImageView)sender;
            var id = (int)button.Id;

            // Only the send button starts a transfer.
            if (id != sendBtn) return;
            // The comment is read from the first row currently laid out in the list.
            var view = transferLogsListView.GetChildAt(0);
            var text = (EditText)view.FindViewById(Resource.Id.transferLogValue);
            
            // The comment is kept on ELDPlugin.Comment and the same value is passed to the
            // transfer request.
            ELDPlugin.Comment = text.Text;

            (eldService as ELDService).RequestEldLogTransfer(eldService.DriverID, ELDPlugin.Comment, eldId,
                DOTTransferLogsDeliveryMethod.WebService);

            // The field is cleared once the request call has returned.
            text.Text = null;
            
            // The dialog is shown without a result callback, and Finish follows immediately.
            var dialog = new CommonDialog("DOT Transfer Logs", new List<string> { "Details", "OK" })
                .AddContent("DOT Log Transfer completed successfully.", false);
            dialog.ShowDialog();
           Finish();
        }

        private void populateList()
        {
            // The scroll state is saved before rebinding and restored afterwards so the list keeps
            // its position.
            var listState = transferLogsListView.OnSaveInstanceState();

            if (eldTransferLogsViewAdpater != null)
            {
                eldTransferLogsViewAdpater.EntryList = transferLogsListRowList;
            }
            else
            {
                eldTransferLogsViewAdpater = new ELDTransferLogsAdapter(Activity, transferLogsListRowList);
            }

            transferLogsListView.Adapter = eldTransferLogsViewAdpater;

            eldTransferLogsViewAdpater.NotifyDataSetChanged();
            transferLogsListView.OnRestoreInstanceState(listState);

            //Preserve the comment text box value when switch to another tab and back.    
            if (Arguments != null && Arguments.Size() > 0)
            {
                // Cleared after SetRowData has copied the saved values into the rows, so a bundled
                // comment is restored only once.
                Arguments.Clear();
            }
        }

        public override void OnResume()
        {
            base.OnResume(); // base class reg.receiver here

            // SetRowData must run first, because populateList binds the current rows and then
            // clears the Arguments that SetRowData reads.
            SetRowData();
            populateList();
        }

        private void SetRowData()
        {
            // 4 is only the starting capacity; the list grows to the number of enum values.
            var list = new List<TransferLogsListRow>(4);

            foreach (ELDTransferLogsContstants.TransferLogsSummaryKey key in Enum.GetValues(typeof(ELDTransferLogsContstants.TransferLogsSummaryKey)))
            {
                var row = new TransferLogsListRow();
                row.header = ELDTransferLogsContstants.GetTransferLogsKeyString(key, this);

                switch (key)
                {
                    // Only the COMMENT row gets a length limit, a hint and a color; other rows
                    // keep just their header.
                    case ELDTransferLogsContstants.TransferLogsSummaryKey.COMMENT:
                        row.maxLength = ELDTransferLogsContstants.GetKeyMaxLength(ELDTransferLogsContstants.TransferLogsSummaryKey.COMMENT);
                        row.hint = GetString(Resource.String.optionalComment);
                        row.color = Resources.GetColor(getTextColorPrimaryIDFromTheme());
                        break;
                }

                //Preserve the comment text box value when switch to another tab and back.
                if (Arguments != null && Arguments.Size() > 0)
                {
                    // Saved values are looked up by the row's header text, so that header string
                    // acts as the key.
                    row.value = (string)Arguments.Get(row.header);
                }

                list.Add(row);
            }

            transferLogsListRowList = list;
        }
    }
}
