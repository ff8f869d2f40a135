// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// Ties a preference screen to the default shared preferences, which its preferences keep their
// values in, and tells the screen's list when a preference changes.
using System;
using Android.Content;

namespace Android.Preferences
{
	public class PreferenceManager : Java.Lang.Object
	{
		internal PreferenceManager (Context context)
		{
			Context = context;
		}

		internal Context Context { get; }

		internal PreferenceScreen PreferenceScreen { get; set; }

		/// <summary>Runs when a preference of the screen changes (the list shows it again).</summary>
		internal Action Changed { get; set; }

		public ISharedPreferences SharedPreferences => GetDefaultSharedPreferences (Context);

		public static ISharedPreferences GetDefaultSharedPreferences (Context context)
		{
			return context.GetSharedPreferences (context.PackageName + "_preferences", FileCreationMode.Private);
		}

		internal void OnPreferencesChanged () => Changed?.Invoke ();

		internal void ForEach (Action<Preference> action)
		{
			if (PreferenceScreen != null)
				ForEach (PreferenceScreen, action);
		}

		static void ForEach (PreferenceGroup group, Action<Preference> action)
		{
			foreach (var p in group.Children) {
				action (p);
				if (p is PreferenceGroup g)
					ForEach (g, action);
			}
		}
	}
}
