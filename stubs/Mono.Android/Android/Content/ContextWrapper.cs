// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System;
using Android.Runtime;

namespace Android.Content
{
	public class ContextWrapper : Context
	{
		Context baseContext;

		public ContextWrapper (Context @base)
		{
			baseContext = @base;
		}

		protected ContextWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public virtual Context BaseContext => baseContext;

		protected virtual void AttachBaseContext (Context @base)
		{
			baseContext = @base;
		}
	}
}
