// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// The root of a preference screen: its preferences, categories opened out, are the rows of the
// fragment's list.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Preferences
{
	public sealed class PreferenceScreen : PreferenceGroup
	{
		internal PreferenceScreen (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		PreferenceScreen (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>The list's rows: each preference, and a category followed by its own.</summary>
		internal List<Preference> Rows ()
		{
			var rows = new List<Preference> ();
			Flatten (this, rows);
			return rows;
		}

		static void Flatten (PreferenceGroup group, List<Preference> rows)
		{
			foreach (var p in group.Children) {
				rows.Add (p);
				if (p is PreferenceCategory c)
					Flatten (c, rows);
			}
		}
	}
}
