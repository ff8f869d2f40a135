// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
	public class CheckedTextView : TextView
	{
		public CheckedTextView (Context context) : base (context)
		{
		}

		public CheckedTextView (Context context, IAttributeSet attrs) : this (context, attrs, 0)
		{
		}

		public CheckedTextView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
			// Null attrs throw here; Android accepts null attrs.
			Checked = attrs.GetAttributeBooleanValue (XmlAttributeSet.AndroidNs, "checked", false);
		}

		protected CheckedTextView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public virtual bool Checked { get; set; }

		public virtual void Toggle () => Checked = !Checked;
	}
}
