// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// An activity's action bar: its title, subtitle and home-as-up state.
namespace Android.App
{
	public abstract class ActionBar : Java.Lang.Object
	{
		internal sealed class Impl : ActionBar
		{
		}

		public string Subtitle { get; set; }

		internal bool DisplayHomeAsUpEnabled { get; private set; }

		public void SetDisplayHomeAsUpEnabled (bool showHomeAsUp) => DisplayHomeAsUpEnabled = showHomeAsUp;
	}
}
