/*
 * Array adapter that turns ActionFieldValue items into list rows, using one initView for both the
 * closed view and the dropdown rows. initView reuses a recycled row or inflates the item layout,
 * and treats the row as a CheckedTextView. It formats the value by its data type: text-like types
 * as stored, Date as a short date, Time with the "t" pattern, DateTime as both joined by a space,
 * and Numeric through ToString. It then applies the theme's header label colour. A data type
 * missing from the switch leaves whatever text the recycled row already had.
 */
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using System.Collections.Generic;
using Cyritro.Service.Workflow.Data;
using Cyritro.Theme;
using System;

namespace Cyritro.Presentation.Workflow
{
	public class ActionFieldDropdownAdapter : ArrayAdapter<ActionFieldValue>
	{
		const string TAG = "ActionFieldDropdownAdapter";
		LayoutInflater inflater;
		int itemViewResourceId;
		Activity activity;
		int mThemeId = -1;

		public ActionFieldDropdownAdapter (Activity activity, int itemViewResourceId, List<ActionFieldValue> list, int themeId = -1)
			: base(activity, itemViewResourceId, list)
		{
			this.activity = activity;
			this.itemViewResourceId = itemViewResourceId;
			// The inflater comes from the application context, not from the activity passed in.
			inflater = Android.App.Application.Context.GetSystemService (Context.LayoutInflaterService) as LayoutInflater;
			mThemeId = themeId; 
		}

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			return initView (position, convertView, parent);
		}

		public override View GetDropDownView (int position, View convertView, ViewGroup parent)
		{
			return initView (position, convertView, parent);
		}
  

		View initView (int position, View convertView, ViewGroup parent)
		{
			View v = convertView;

            ActionFieldValue actionFieldValue = GetItem(position);

			// Android hands back a previously used row as convertView. A new row is inflated only
			// when there is none to reuse.
			if (v == null) 
			{
				v = inflater.Inflate (itemViewResourceId, parent, false);
			}

			switch (actionFieldValue.ActionFieldValueDataType) 
			{
				case AttributeDataType.DRIVER:
				case AttributeDataType.Geolocation:
				case AttributeDataType.Alphanumeric:
				case AttributeDataType.USERDEFINEDOBJECT:
				case AttributeDataType.Guid:
				case AttributeDataType.TEXTAREA:
				(v as CheckedTextView).SetText (actionFieldValue.StringValue, TextView.BufferType.Normal);
				break;
			
				case AttributeDataType.Date:
				(v as CheckedTextView).SetText (actionFieldValue.DateTimeValue.Value.ToShortDateString (), TextView.BufferType.Normal);
				break;
				
				case AttributeDataType.Time:
				(v as CheckedTextView).SetText (actionFieldValue.DateTimeValue.Value.ToString ("t"), TextView.BufferType.Normal);
				break;

				case AttributeDataType.DateTime:
				DateTime dt = actionFieldValue.DateTimeValue.Value;
				(v as CheckedTextView).SetText(string.Format("{0} {1}",dt.ToShortDateString (), dt.ToString ("t")), TextView.BufferType.Normal); 
				break;
			
				case AttributeDataType.Numeric:
				(v as CheckedTextView).SetText (actionFieldValue.NumericValue.ToString (), TextView.BufferType.Normal); 
				break;
			}

			(v as CheckedTextView).SetTextColor (ThemeUtils.This.ColorTable.WorkflowTaskHeaderLabel);
			return v;
		}
	}
}
