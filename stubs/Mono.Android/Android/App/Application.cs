// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.App
{
	public class Application : ContextWrapper
	{
		public Application () : base ((Context) null)
		{
		}

		protected Application (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>The application context.</summary>
		public static Context Context => ActivityThread.Application;

		public override Context ApplicationContext => this;

		public virtual void OnCreate ()
		{
		}

		public virtual void OnTerminate ()
		{
		}

		public virtual void OnLowMemory ()
		{
		}

		public virtual void OnTrimMemory ([GeneratedEnum] TrimMemory level)
		{
		}
	}
}
