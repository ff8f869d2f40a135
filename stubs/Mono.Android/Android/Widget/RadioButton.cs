// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
	public class RadioButton : CompoundButton
	{
		public RadioButton (Context context) : base (context)
		{
		}

		public RadioButton (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public RadioButton (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
		}

		protected RadioButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>A tap checks a radio button; it never unchecks it.</summary>
		public override void Toggle ()
		{
			if (!Checked)
				Checked = true;
		}
	}
}
