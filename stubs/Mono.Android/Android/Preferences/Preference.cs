// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// A setting on a preference screen: it reads key, title, summary, enabled and default value from
// its element of the screen's XML, keeps its value in the default shared preferences under its
// key, and shows as a row (title, summary) of the screen's list. A click runs OnClick, then the
// PreferenceClick handlers.
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;

namespace Android.Preferences
{
	public class Preference : Java.Lang.Object
	{
		string title, summary;
		bool enabled = true;
		bool dependencyMet = true;
		Drawable icon;

		public Preference (Context context) : this (context, null)
		{
		}

		public Preference (Context context, IAttributeSet attrs) : this (context, attrs, 0)
		{
		}

		public Preference (Context context, IAttributeSet attrs, int defStyleAttr)
		{
			Context = context;
			if (attrs is XmlAttributeSet a) {
				Key = a.GetString ("key");
				title = a.GetString ("title");
				summary = a.GetString ("summary");
				enabled = a.GetAttributeBooleanValue (XmlAttributeSet.AndroidNs, "enabled", true);
				Dependency = a.GetString ("dependency");
				DefaultValue = OnGetDefaultValue (a);
			}
		}

		protected Preference (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public Context Context { get; }

		public string Key { get; set; }

		public PreferenceManager PreferenceManager { get; private set; }

		internal ISharedPreferences SharedPreferences => PreferenceManager?.SharedPreferences;

		internal string Dependency { get; }

		internal object DefaultValue { get; }

		public string Title {
			get => title;
			set {
				title = value;
				NotifyChanged ();
			}
		}

		public virtual string Summary {
			get => summary;
			set {
				summary = value;
				NotifyChanged ();
			}
		}

		public void SetSummary (int summaryResId) => Summary = Context.GetString (summaryResId);

		public Drawable Icon {
			get => icon;
			set {
				icon = value;
				NotifyChanged ();
			}
		}

		public bool Enabled {
			get => enabled && dependencyMet;
			set {
				enabled = value;
				NotifyChanged ();
			}
		}

		/// <summary>A row that takes clicks; a category is a header only.</summary>
		internal virtual bool Selectable => true;

		public event EventHandler<PreferenceClickEventArgs> PreferenceClick;

		public class PreferenceClickEventArgs : EventArgs
		{
			public PreferenceClickEventArgs (bool handled, Preference preference)
			{
				Handled = handled;
				Preference = preference;
			}

			public bool Handled { get; set; }

			public Preference Preference { get; }
		}

		/// <summary>The element's android:defaultValue, for the kind of value the preference keeps.</summary>
		internal virtual object OnGetDefaultValue (XmlAttributeSet attrs) => attrs.GetString ("defaultValue");

		/// <summary>Takes the stored value, or the default one (stored then) when nothing is stored yet.</summary>
		internal virtual void OnSetInitialValue (bool restorePersistedValue, object defaultValue)
		{
		}

		internal void AttachToManager (PreferenceManager manager)
		{
			PreferenceManager = manager;
			if (ShouldPersist && SharedPreferences.Contains (Key))
				OnSetInitialValue (true, null);
			else if (DefaultValue != null)
				OnSetInitialValue (false, DefaultValue);
		}

		protected virtual void OnClick ()
		{
		}

		internal void PerformClick ()
		{
			if (!Enabled)
				return;
			OnClick ();
			PreferenceClick?.Invoke (this, new PreferenceClickEventArgs (true, this));
		}

		/// <summary>Asks the change listeners (none here) whether the new value may be set.</summary>
		protected bool CallChangeListener (Java.Lang.Object newValue) => true;

		bool ShouldPersist => PreferenceManager != null && !string.IsNullOrEmpty (Key);

		protected bool PersistString (string value)
		{
			if (!ShouldPersist)
				return false;
			SharedPreferences.Edit ().PutString (Key, value).Commit ();
			return true;
		}

		protected string GetPersistedString (string defaultReturnValue) => ShouldPersist ? SharedPreferences.GetString (Key, defaultReturnValue) : defaultReturnValue;

		protected bool PersistBoolean (bool value)
		{
			if (!ShouldPersist)
				return false;
			SharedPreferences.Edit ().PutBoolean (Key, value).Commit ();
			return true;
		}

		/// <summary>Enables or disables the preferences whose android:dependency names this one.</summary>
		public virtual void NotifyDependencyChange (bool disableDependents)
		{
			PreferenceManager?.ForEach (p => {
				if (p.Dependency != null && p.Dependency == Key) {
					p.dependencyMet = !disableDependents;
					p.NotifyChanged ();
				}
			});
		}

		protected virtual void NotifyChanged () => PreferenceManager?.OnPreferencesChanged ();

		public override string ToString () => (Title ?? "") + (string.IsNullOrEmpty (Summary) ? "" : " " + Summary);
	}
}
