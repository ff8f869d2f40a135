using Android.App;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using System.Collections.Generic;

namespace Cyritro.Presentation
{
    /// <summary>
    /// Report adapter that fills empty value cells with a configurable placeholder text and colour.
    /// </summary>
    class ReportAdapterEx : ReportAdapter
    {
        public ReportAdapterEx(Activity context, List<ReportEntry> list, int rowLayoutResource) : base(context, list, rowLayoutResource)
        {
        }

        public string DefaultValueText { get; set; }

        public Color DefaultValueColor { get; set; }

        Color valueColor;

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var v = base.GetView(position, convertView, parent);
            if (convertView == null)
                valueColor = new Color(v.FindViewById<TextView>(Resource.Id.report_item_value).CurrentTextColor);

            // The placeholder is used only when the row value is empty and a default is set.
            // Otherwise the value gets the layout's colour back, which a recycled row may have lost.
            if (string.IsNullOrEmpty(v.FindViewById<TextView>(Resource.Id.report_item_value).Text) && !string.IsNullOrEmpty(DefaultValueText))
            {
                v.FindViewById<TextView>(Resource.Id.report_item_value).Text = DefaultValueText;
                v.FindViewById<TextView>(Resource.Id.report_item_value).SetTextColor(DefaultValueColor);
            }
            else
            {
                v.FindViewById<TextView>(Resource.Id.report_item_value).SetTextColor(valueColor);
            }

            return v;
        }
    }
}
