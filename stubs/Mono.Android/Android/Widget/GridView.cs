// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
	public class GridView : AbsListView
	{
		public const int AutoFit = -1;

		public GridView (Context context) : base (context)
		{
		}

		public GridView (Context context, IAttributeSet attrs) : this (context, attrs, 0)
		{
		}

		public GridView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
			var n = (attrs as XmlAttributeSet)?.Get ("numColumns");
			if (n != null)
				NumColumns = n == "auto_fit" ? AutoFit : attrs.GetAttributeIntValue (XmlAttributeSet.AndroidNs, "numColumns", 1);
		}

		protected GridView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Starts as AutoFit here; Android's GridView reads numColumns with a default of 1.
		/// </summary>
		public virtual int NumColumns { get; set; } = AutoFit;
	}
}
