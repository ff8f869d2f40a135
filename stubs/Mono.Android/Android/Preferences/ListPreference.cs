// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// A preference picking one of its entries (android:entries, shown) whose value (android:entryValues)
// it keeps; its dialog lists the entries, and a pick closes it and keeps the entry's value.
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Preferences
{
	public class ListPreference : DialogPreference
	{
		string [] entries, entryValues;
		string value;
		int clickedIndex = -1;

		public ListPreference (Context context) : this (context, null)
		{
		}

		public ListPreference (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			if (attrs is XmlAttributeSet a) {
				entries = Array (a, "entries");
				entryValues = Array (a, "entryValues");
			}
		}

		protected ListPreference (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		string [] Array (XmlAttributeSet attrs, string name)
		{
			int id = attrs.GetAttributeResourceValue (XmlAttributeSet.AndroidNs, name, 0);
			return id == 0 ? null : Context.Resources.GetStringArray (id);
		}

		public string [] GetEntries () => entries;

		public void SetEntries (string [] entries) => this.entries = entries;

		public void SetEntryValues (string [] entryValues) => this.entryValues = entryValues;

		/// <summary>The value kept; setting it stores it.</summary>
		public string Value {
			get => value;
			set {
				this.value = value;
				PersistString (value);
				NotifyChanged ();
			}
		}

		public void SetValueIndex (int index)
		{
			if (entryValues != null)
				Value = entryValues [index];
		}

		internal int FindIndexOfValue (string value)
		{
			if (value != null && entryValues != null)
				for (int i = entryValues.Length - 1; i >= 0; i--)
					if (entryValues [i] == value)
						return i;
			return -1;
		}

		/// <summary>The entry shown for the value, or null.</summary>
		public string Entry {
			get {
				int i = FindIndexOfValue (value);
				return i >= 0 && entries != null && i < entries.Length ? entries [i] : null;
			}
		}

		internal override void OnSetInitialValue (bool restorePersistedValue, object defaultValue)
		{
			Value = restorePersistedValue ? GetPersistedString (value) : defaultValue as string;
		}

		internal override bool HasPositiveButton => false;

		protected override void OnPrepareDialogBuilder (AlertDialog.Builder builder)
		{
			if (entries == null || entryValues == null)
				throw new Java.Lang.IllegalStateException ("ListPreference requires an entries array and an entryValues array.");
			clickedIndex = FindIndexOfValue (value);
			builder.SetSingleChoiceItems (entries, clickedIndex, (s, e) => {
				clickedIndex = e.Which;
				CloseAsPositive ();
			});
		}

		protected override void OnDialogClosed (bool positiveResult)
		{
			base.OnDialogClosed (positiveResult);
			if (positiveResult && clickedIndex >= 0 && entryValues != null) {
				var v = entryValues [clickedIndex];
				if (CallChangeListener (new Java.Lang.String (v)))
					Value = v;
			}
		}
	}
}
