// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// A fragment showing a preference screen as a list (android:id/list): a row per preference with
// its title (android:id/title) and summary (android:id/summary), a category as a header row. A
// tap on a row clicks its preference.
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.Preferences
{
	public abstract class PreferenceFragment : Fragment
	{
		PreferenceManager manager;
		ListView list;
		RowAdapter adapter;

		protected PreferenceFragment ()
		{
		}

		protected PreferenceFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public PreferenceManager PreferenceManager {
			get {
				if (manager == null) {
					manager = new PreferenceManager (Activity);
					manager.Changed = () => adapter?.Refresh ();
				}
				return manager;
			}
		}

		public PreferenceScreen PreferenceScreen {
			get => manager?.PreferenceScreen;
			set {
				PreferenceManager.PreferenceScreen = value;
				if (value != null)
					PreferenceGroup.Attach (value, manager);
				adapter?.Refresh ();
			}
		}

		/// <summary>As on Android, each creation starts with a new preference manager and no screen.</summary>
		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			manager = null;
		}

		public void AddPreferencesFromResource (int preferencesResId)
		{
			var screen = PreferenceInflater.Inflate (Activity, preferencesResId);
			if (PreferenceScreen == null) {
				PreferenceScreen = screen;
				return;
			}
			foreach (var p in new List<Preference> (screen.Children))
				PreferenceScreen.AddPreference (p);
		}

		public Preference FindPreference (string key) => PreferenceScreen?.FindPreference (key);

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var root = new LinearLayout (Activity) { Orientation = Orientation.Vertical };
			adapter = new RowAdapter (this);
			// Built in code with no layout resource, unlike Android, which inflates its own layout
			// holding the list.
			list = new ListView (Activity) { Id = Android.Resource.Id.List, Adapter = adapter };
			list.ItemClick += (s, e) => adapter.Row (e.Position)?.PerformClick ();
			root.AddView (list);
			return root;
		}

		public override void OnDestroyView ()
		{
			list = null;
			adapter = null;
			base.OnDestroyView ();
		}

		sealed class RowAdapter : BaseAdapter
		{
			readonly PreferenceFragment fragment;
			List<Preference> rows;

			public RowAdapter (PreferenceFragment fragment)
			{
				this.fragment = fragment;
			}

			List<Preference> Rows => rows ?? (rows = fragment.PreferenceScreen?.Rows () ?? new List<Preference> ());

			public Preference Row (int position) => position >= 0 && position < Rows.Count ? Rows [position] : null;

			public void Refresh ()
			{
				rows = null;
				NotifyDataSetChanged ();
			}

			public override int Count => Rows.Count;

			public override Java.Lang.Object GetItem (int position) => Row (position);

			public override long GetItemId (int position) => position;

			public override bool AreAllItemsEnabled () => false;

			public override bool IsEnabled (int position) => Row (position) is Preference p && p.Selectable && p.Enabled;

			public override View GetView (int position, View convertView, ViewGroup parent)
			{
				// Builds a new row on every call and ignores convertView; Android's preference
				// rows reuse convertView when one is given.
				var p = Rows [position];
				var context = parent?.Context ?? fragment.Activity;
				var row = new LinearLayout (context) { Orientation = Orientation.Vertical, Enabled = p.Enabled };
				row.AddView (new TextView (context) { Id = Android.Resource.Id.Title, Text = p.Title, Enabled = p.Enabled });
				if (!(p is PreferenceCategory) && !string.IsNullOrEmpty (p.Summary))
					row.AddView (new TextView (context) { Id = Android.Resource.Id.Summary, Text = p.Summary, Enabled = p.Enabled });
				return row;
			}
		}
	}
}
