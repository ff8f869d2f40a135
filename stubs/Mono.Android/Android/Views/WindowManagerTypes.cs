// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android.Views
{
	public enum WindowManagerTypes
	{
		BaseApplication = 1,
		Application = 2,
		ApplicationStarting = 3,
		ApplicationPanel = 1000,
		ApplicationAttachedDialog = 1003,
		StatusBar = 2000,
		Phone = 2002,
		SystemAlert = 2003,
		Toast = 2005,
		SystemOverlay = 2006,
		PriorityPhone = 2007,
		SystemDialog = 2008,
		SystemError = 2010,
		ApplicationOverlay = 2038,
	}
}
