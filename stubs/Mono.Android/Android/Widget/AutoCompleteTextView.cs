// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// Keeps its suggestion adapter; no drop-down is shown.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
	public class AutoCompleteTextView : EditText
	{
		public AutoCompleteTextView (Context context) : base (context)
		{
		}

		public AutoCompleteTextView (Context context, IAttributeSet attrs) : this (context, attrs, 0)
		{
		}

		public AutoCompleteTextView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
		}

		protected AutoCompleteTextView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public IListAdapter Adapter { get; set; }
	}
}
