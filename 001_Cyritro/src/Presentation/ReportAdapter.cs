/*
 * Binds a list of ReportEntry key/value pairs to list rows, each inflated from a layout resource
 * holding a key TextView and a value TextView. The two shorter constructors chain to the
 * three-argument one with the ReportItem layout. GetView recycles rows but rewrites every field
 * each time, including layout parameters, so a reused row carries nothing over from its previous
 * entry.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;

namespace Cyritro.Presentation
{
    /// <summary>
    /// One report row; valueSmallFont, when present, is shown under value at half size.
    /// </summary>
    public class ReportEntry
    {
        public string key { get; set; }
        public string value { get; set; }
        public string valueSmallFont { get; set; }
    }
    class ReportAdapter : BaseAdapter<ReportEntry>
    {
        private Context context;
        private List<ReportEntry> entryList;
        private int rowItemLayoutResource;

        const string TAG = "ReportAdapter";

        public ReportAdapter(Activity context, List<ReportEntry> list)
            : this(context, list, Resource.Layout.ReportItem)
        { }



        public ReportAdapter(Activity context, List<ReportEntry> list, float keyWidth, float valueWidth)
            : this(context, list, Resource.Layout.ReportItem)
        {
            this.keyWidth = keyWidth;
            this.valueWidth = valueWidth;
        }
        private float keyWidth = 0.5f;
        private float valueWidth = 0.5f;

        public ReportAdapter(Activity context, List<ReportEntry> list, int rowLayoutResource)
        {
            this.context = context;
            this.entryList = list;
            this.rowItemLayoutResource = rowLayoutResource;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View row = convertView;

            if (row == null)
            {
                LayoutInflater inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
                row = inflater.Inflate(rowItemLayoutResource, null);
            }

            var item = this[position];
            var keyTextView = row.FindViewById<TextView>(Resource.Id.report_item_key);
            // Fixed weights split the row 40/60 between key and value; the key is cut to one line
            // and the value to two.
            keyTextView.LayoutParameters = new TableRow.LayoutParams(TableRow.LayoutParams.MatchParent, TableRow.LayoutParams.WrapContent, 0.4f);
            keyTextView.SetMaxLines(1);
            keyTextView.Text = item.key;

            var valueTextView = row.FindViewById<TextView>(Resource.Id.report_item_value);
            valueTextView.LayoutParameters = new TableRow.LayoutParams(TableRow.LayoutParams.MatchParent, TableRow.LayoutParams.WrapContent, 0.6f);
            valueTextView.SetMaxLines(2);
            if (!string.IsNullOrEmpty(item.valueSmallFont))
            {
                // The small text goes on its own line, and only that tail is scaled to half size.
                // For example, value "12" and small "km" give "12\nkm", with the span covering
                // characters 3 to 5.
                var data = item.value + "\n" + item.valueSmallFont;
                var spannableString = new SpannableString(data);
                spannableString.SetSpan(new RelativeSizeSpan(0.5f), spannableString.Length() - item.valueSmallFont.Length, spannableString.Length(), SpanTypes.ExclusiveExclusive);
                valueTextView.TextFormatted = spannableString;
            }
            else
            {
                valueTextView.Text = item.value;
            }

            return row;
        }

        public List<ReportEntry> EntryList
        {
            // Replaces the backing list; Count and the indexer read the new list on their next
            // call.
            set { entryList = value; }
        }

        public override ReportEntry this[int position]
        {
            get { return entryList[position]; }
        }

        public override int Count
        {
            get { return entryList.Count; }
        }

        public override long GetItemId(int position)
        {
            // The position doubles as the id, so ids follow row order rather than the entries
            // themselves.
            return position;
        }
    }
}
