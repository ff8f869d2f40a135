// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;

namespace Android.Widget
{
	public class ArrayAdapter<T> : ArrayAdapter
	{
		public ArrayAdapter (Context context, int textViewResourceId) : base (context, textViewResourceId)
		{
		}

		public ArrayAdapter (Context context, int resource, int textViewResourceId) : base (context, resource, textViewResourceId)
		{
		}

		public ArrayAdapter (Context context, int resource, IList<T> objects) : base (context, resource, 0, objects?.ToList ())
		{
		}

		/// <summary>
		/// The array is copied into a growable list, so Add, Insert and Remove work here; Android
		/// wraps it in a fixed-size list, where they throw UnsupportedOperationException.
		/// </summary>
		public ArrayAdapter (Context context, int resource, T [] objects) : base (context, resource, 0, objects)
		{
		}

		public ArrayAdapter (Context context, int resource, int textViewResourceId, IList<T> objects) : base (context, resource, textViewResourceId, objects?.ToList ())
		{
		}

		protected ArrayAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public new T GetItem (int position) => (T) Items [position];

		public int GetPosition (T item) => Items.IndexOf (item);

		public void Add (T item)
		{
			Items.Add (item);
			Changed ();
		}

		public void AddAll (ICollection<T> collection)
		{
			Items.AddRange (collection.Cast<object> ());
			Changed ();
		}

		public void Insert (T item, int index)
		{
			Items.Insert (index, item);
			Changed ();
		}

		public void Remove (T item)
		{
			Items.Remove (item);
			Changed ();
		}

		public void Sort (IComparer<T> comparer)
		{
			var sorted = Items.Cast<T> ().OrderBy (x => x, comparer).Cast<object> ().ToList ();
			Items.Clear ();
			Items.AddRange (sorted);
			Changed ();
		}
	}
}
