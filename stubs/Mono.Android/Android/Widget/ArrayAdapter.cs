// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// Shows each item's text in the TextView of the row layout (the layout itself, or the view with
// the id given).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Android.Widget
{
	public class ArrayAdapter : BaseAdapter
	{
		internal readonly List<object> Items;
		readonly int resource;
		readonly int fieldId;
		int dropDownResource;

		public ArrayAdapter (Context context, int textViewResourceId) : this (context, textViewResourceId, 0, (IList) null)
		{
		}

		public ArrayAdapter (Context context, int resource, int textViewResourceId) : this (context, resource, textViewResourceId, (IList) null)
		{
		}

		public ArrayAdapter (Context context, int resource, IList objects) : this (context, resource, 0, objects)
		{
		}

		public ArrayAdapter (Context context, int resource, Java.Lang.Object [] objects) : this (context, resource, 0, objects)
		{
		}

		public ArrayAdapter (Context context, int resource, int textViewResourceId, IList objects)
		{
			Context = context;
			this.resource = dropDownResource = resource;
			fieldId = textViewResourceId;
			Items = objects == null ? new List<object> () : objects.Cast<object> ().ToList ();
		}

		protected ArrayAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
			Items = new List<object> ();
		}

		public Context Context { get; }

		/// <summary>
		/// Stays false after a direct NotifyDataSetChanged call here; Android's ArrayAdapter sets
		/// it back to true in that call.
		/// </summary>
		public bool NotifyOnChange { get; set; } = true;

		public override int Count => Items.Count;

		public override Java.Lang.Object GetItem (int position) => Items [position] as Java.Lang.Object ?? new Java.Lang.String (Items [position]?.ToString ());

		public override long GetItemId (int position) => position;

		internal void Changed ()
		{
			if (NotifyOnChange)
				NotifyDataSetChanged ();
		}

		public void Clear ()
		{
			Items.Clear ();
			Changed ();
		}

		public void SetDropDownViewResource (int resource) => dropDownResource = resource;

		public override View GetView (int position, View convertView, ViewGroup parent) => Row (position, convertView, parent, resource);

		public override View GetDropDownView (int position, View convertView, ViewGroup parent) => Row (position, convertView, parent, dropDownResource);

		View Row (int position, View convertView, ViewGroup parent, int layout)
		{
			var view = convertView ?? LayoutInflater.From (Context).Inflate (layout, parent, false);
			var text = fieldId == 0 ? view as TextView : view.FindViewById<TextView> (fieldId);
			if (text == null)
				throw new Java.Lang.IllegalStateException ("ArrayAdapter requires the resource ID to be a TextView");
			// A null item is given null text here; Android calls toString on it and throws
			// NullPointerException.
			text.Text = Items [position]?.ToString ();
			return view;
		}
	}
}
