// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// Shows its on or off text (textOn / textOff) as its checked state says.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
	public class ToggleButton : CompoundButton
	{
		readonly string textOn = "ON", textOff = "OFF";

		public ToggleButton (Context context) : base (context)
		{
			SyncText ();
		}

		public ToggleButton (Context context, IAttributeSet attrs) : this (context, attrs, 0)
		{
		}

		public ToggleButton (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
			if (attrs is XmlAttributeSet a) {
				if (a.Get ("textOn") != null)
					textOn = a.GetString ("textOn");
				if (a.Get ("textOff") != null)
					textOff = a.GetString ("textOff");
			}
			SyncText ();
		}

		protected ToggleButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public override bool Checked {
			get => base.Checked;
			set {
				base.Checked = value;
				SyncText ();
			}
		}

		void SyncText ()
		{
			var t = Checked ? textOn : textOff;
			if (Text != t)
				SetText (t);
		}
	}
}
