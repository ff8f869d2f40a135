// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
	public abstract class Service : ContextWrapper
	{
		Application application;

		protected Service () : base ((Context) null)
		{
		}

		protected Service (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		internal void Attach (Application app)
		{
			application = app;
			AttachBaseContext (app);
		}

		public Application Application => application;

		public virtual void OnCreate ()
		{
		}

		public virtual StartCommandResult OnStartCommand (Intent intent, StartCommandFlags flags, int startId)
		{
			return StartCommandResult.Sticky;
		}

		public abstract IBinder OnBind (Intent intent);

		public virtual bool OnUnbind (Intent intent)
		{
			return false;
		}

		public virtual void OnDestroy ()
		{
		}

		public virtual void OnTaskRemoved (Intent rootIntent)
		{
		}

		public void StopSelf ()
		{
			ActivityThread.Post (() => ActivityThread.StopService (GetType ()));
		}
	}
}
