// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// An exception no code caught on the UI thread is told to the UnhandledExceptionRaiser handlers.
using System;

namespace Android.Runtime
{
	public static class AndroidEnvironment
	{
		public static event EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;

		internal static void Raise (Exception e)
		{
			UnhandledExceptionRaiser?.Invoke (null, new RaiseThrowableEventArgs (e));
		}
	}
}
