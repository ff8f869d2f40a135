// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
	public class ImageButton : ImageView
	{
		public ImageButton (Context context) : base (context)
		{
			Focusable = true;
			Clickable = true;
		}

		public ImageButton (Context context, IAttributeSet attrs) : this (context, attrs, 0)
		{
		}

		public ImageButton (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
			// Null attrs throw here; Android accepts null attrs.
			Focusable = attrs.GetAttributeBooleanValue (XmlAttributeSet.AndroidNs, "focusable", true);
			Clickable = attrs.GetAttributeBooleanValue (XmlAttributeSet.AndroidNs, "clickable", true);
		}

		protected ImageButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
