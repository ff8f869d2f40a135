// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// A preference holding others in order; they show in its place on the screen's list.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Preferences
{
	public abstract class PreferenceGroup : Preference
	{
		readonly List<Preference> children = new List<Preference> ();

		protected PreferenceGroup (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		protected PreferenceGroup (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
		}

		protected PreferenceGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public int PreferenceCount => children.Count;

		public Preference GetPreference (int index) => children [index];

		public bool AddPreference (Preference preference)
		{
			if (children.Contains (preference))
				return true;
			children.Add (preference);
			if (PreferenceManager != null)
				Attach (preference, PreferenceManager);
			NotifyChanged ();
			return true;
		}

		/// <summary>Removes a child of this group (not one deeper down).</summary>
		public bool RemovePreference (Preference preference)
		{
			if (!children.Remove (preference))
				return false;
			NotifyChanged ();
			return true;
		}


		/// <summary>The preference of that key: this group's or one in a group below it.</summary>
		public Preference FindPreference (string key)
		{
			if (key == Key)
				return this;
			foreach (var p in children) {
				if (p.Key == key)
					return p;
				if (p is PreferenceGroup g && g.FindPreference (key) is Preference found)
					return found;
			}
			return null;
		}

		internal IList<Preference> Children => children;

		internal static void Attach (Preference preference, PreferenceManager manager)
		{
			preference.AttachToManager (manager);
			if (preference is PreferenceGroup g)
				foreach (var c in g.children)
					Attach (c, manager);
		}
	}
}
