// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	/// <summary>
	/// SetPopupBackgroundResource ignores its resource, where Android sets the background of the
	/// spinner's popup.
	/// </summary>
	public class Spinner : AbsSpinner
	{
		public Spinner (Context context) : base (context)
		{
		}

		public Spinner (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public Spinner (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
		}

		public Spinner (Context context, IAttributeSet attrs, int defStyleAttr, SpinnerMode mode) : base (context, attrs, defStyleAttr)
		{
			Mode = mode;
		}

		protected Spinner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public string Prompt { get; set; }

		/// <summary>How the choices are shown (the stand-in's own record).</summary>
		public SpinnerMode Mode { get; } = SpinnerMode.Dropdown;

		public GravityFlags Gravity { get; private set; } = GravityFlags.Start | GravityFlags.CenterVertical;

		public void SetGravity (GravityFlags gravity) => Gravity = gravity;

		public void SetPopupBackgroundResource (int resId)
		{
		}
	}
}
