// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// A titled header over the preferences it holds.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Preferences
{
	public class PreferenceCategory : PreferenceGroup
	{
		public PreferenceCategory (Context context) : this (context, null)
		{
		}

		public PreferenceCategory (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public PreferenceCategory (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
		}

		protected PreferenceCategory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		internal override bool Selectable => false;
	}
}
