// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System;
using Android.Runtime;

namespace Android.Widget
{
	public abstract class BaseAdapter<T> : BaseAdapter
	{
		protected BaseAdapter ()
		{
		}

		protected BaseAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public abstract T this [int position] { get; }

		public override Java.Lang.Object GetItem (int position) => this [position] as Java.Lang.Object;
	}
}
