/*
 * Supplies the editable rows of the transfer-logs form and the list adapter that renders them. The
 * constants class maps its single COMMENT key to a 60-character limit and a localized label. Each
 * TransferLogsListRow carries a label, an optional value and hint, the hint colour, a length limit
 * and whether the row may be edited. ELDTransferLogsAdapter inflates one label-plus-edit-text row
 * per entry and caches the two views in a holder stored on the row's Tag. It rebinds them from the
 * row on every GetView call.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Graphics;
using Android.Views;
using Android.Graphics.Drawables.Shapes;
using Android.Graphics.Drawables;
using Android.Content;
using Android.Widget;
using Android.Text;
using Evteza;
using Evteza.Diagnostics;

namespace Cyritro.Presentation.ELDDriver
{
    public class ELDTransferLogsContstants
    {
        public enum TransferLogsSummaryKey
        {
           COMMENT
        }

        /// <summary>
        /// Every key gets 60, including any value outside the enum.
        /// </summary>
        public static int GetKeyMaxLength(TransferLogsSummaryKey key)
        {
            int labelLength = 60;
            switch (key)
            {
                case TransferLogsSummaryKey.COMMENT:
                    return labelLength;
            }
            return labelLength;
        }
        public static string GetTransferLogsKeyString(TransferLogsSummaryKey key, Android.App.Fragment fragment)
        {
            switch (key)
            {
                case TransferLogsSummaryKey.COMMENT:
                    return fragment.GetString(Resource.String.Comment);
            }
            // Keys without a case get an empty label.
            return "";
        }

        public static string GetRequiredValue(TransferLogsSummaryKey summaryKey, Cyritro.Service.ELD.Data.VehicleInfoTable vehicleInfoTable)
        {
            Cyritro.Service.ELD.IELDService eldService = ServiceContainer.GetService<Cyritro.Service.ELD.IELDService>();
            Cyritro.Service.ELD.ELDVehicleInfo selectedVehicleInfo = (eldService as Cyritro.Service.ELD.ELDService).CurrentVehicle;
            Cyritro.Service.ELD.ELDVehicleInfo vehicleInfo = vehicleInfoTable.GetVehicle(selectedVehicleInfo.VehicleID);
            return "";

        }
    }
    public class TransferLogsListRow
    {
        public string header { get; set; }
        public string value { get; set; }
        public string hint { get; set; } 
        public Android.Graphics.Color color { get; set; } 
        public int maxLength { get; set; }
        /// <summary>
        /// Rows are editable unless modify is set to false; GetView maps this to the edit text's
        /// Enabled flag.
        /// </summary>
        private bool Modify = true;
        public bool modify
        {
            get
            {
                return Modify;
            }
            set
            {
                Modify = value;
            }
        }

    }
    public class ELDTransferLogsAdapter : BaseAdapter<TransferLogsListRow>
    {
        private const string TAG = "ELDTransferLogsAdapter";
        LayoutInflater inflater;
        private Activity activity;
        private ViewHolderTransferLogs holder;
        private List<TransferLogsListRow> entryList;
        /// <summary>
        /// Replacing the list here does not by itself refresh any attached view.
        /// </summary>
        public List<TransferLogsListRow> EntryList
        {
            get
            {
                return entryList;
            }

            set
            {
                entryList = value;
            }
        }
        EditText TextValue;
        public ELDTransferLogsAdapter(Activity activity, List<TransferLogsListRow> list)
        {
            this.activity = activity;
            entryList = list;
            inflater = (Application.Context.GetSystemService(Context.LayoutInflaterService)) as LayoutInflater;
        }

        public override int Count
        {
            get { return entryList.Count; }
        }

        /// <summary>
        /// Items are read through the typed indexer; the Java-facing GetItem returns null for every
        /// position.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override TransferLogsListRow this[int position]
        {
            get { return entryList[position]; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView;
            if (view == null)
            {
                LayoutInflater inflater = (LayoutInflater)activity.GetSystemService(Context.LayoutInflaterService);
                view = inflater.Inflate(Resource.Layout.TransferLogsParamList, null);
                TextValue = view.FindViewById<EditText>(Resource.Id.transferLogValue);
                holder = new ViewHolderTransferLogs();
                holder.label = view.FindViewById<TextView>(Resource.Id.transferLogLabel);
                holder.editText = view.FindViewById<EditText>(Resource.Id.transferLogValue);
                // Only a freshly inflated view for position 0 takes focus with the cursor at the
                // start; a recycled view shown at position 0 skips this.
                if (position == 0)
                {
                    holder.editText.RequestFocus();
                    holder.editText.SetSelection(0);
                }
                view.Tag = holder;

            }
            else
                holder = view.Tag as ViewHolderTransferLogs;

            var rowItem = this[position];
            holder.label.SetText((rowItem.header).ToString(), TextView.BufferType.Normal);
            // A null value leaves whatever text the edit text already holds, which for a recycled
            // view is the previous row's text.
            if (rowItem.value != null)
            {   
                holder.editText.SetText((rowItem.value).ToString(), TextView.BufferType.Normal);
            }
            // The length limit is replaced on each bind; a row left with maxLength 0 accepts no
            // typed characters.
            holder.editText.SetFilters(new IInputFilter[]{ new InputFilterLengthFilter(rowItem.maxLength)});
            holder.editText.Enabled = rowItem.modify;
            // The hint and its colour are set only when a hint exists; otherwise a recycled view
            // keeps its earlier hint.
            if (rowItem.hint != null) {
                holder.editText.Hint = rowItem.hint;
                holder.editText.SetHintTextColor(rowItem.color); 
           }
            return view;
        }
        /// <summary>
        /// Returning false tells the list that some rows may be disabled.
        /// </summary>
        public override bool AreAllItemsEnabled()
        {
            return false;
        }
        class ViewHolderTransferLogs : Java.Lang.Object
        {
            public TextView label;
            public EditText editText;
        }
    }
}
