/*
 * Extends the report list adapter to color each row's value. The value is compared with the
 * planned value of the payload at the same position, and the row gets the affirmative color on a
 * match or the negative color otherwise.
 */
using System;
using System.Collections.Generic;


using Cyritro.Service;
using Cyritro.Service.RPM;
using Cyritro.Presentation;

using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;

namespace Cyritro.Presentation.RPM
{
	class ReportAdapterRpm : ReportAdapter
	{
		public Android.Graphics.Color ValueColorStandard { get; set; }
		public Android.Graphics.Color ValueColorAffirmative { get; set; }
		public Android.Graphics.Color ValueColorNegative { get; set; }

		public Payload[] Payloads { get; set; }

		public ReportAdapterRpm(Activity context, List<ReportEntry> list, int rowLayoutResource)
			: base(context, list, rowLayoutResource)
		{
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			View view = base.GetView(position, convertView, parent);
			TextView itemValue = view.FindViewById<TextView>(Resource.Id.report_item_value);
			var value =  itemValue.Text;
			// A row keeps the base styling when its value is empty, when no payloads were given,
			// or when the position is past the end of Payloads. Payloads must therefore be in the
			// same order as the list entries.
			if (string.IsNullOrEmpty(value) || Payloads == null || Payloads.Length <= position) return view;

			var expectedStatus = Payloads[position].PlannedValueText;
			if (string.IsNullOrEmpty(expectedStatus)) return view;

			// This is an exact string match: with a planned "5", a shown "5" is affirmative and a
			// shown "3" is negative.
			bool isAffirmative= expectedStatus.Equals(value);
			itemValue.SetTextColor(isAffirmative ? ValueColorAffirmative : ValueColorNegative);

			return view;
		} // GetView
	}
}
