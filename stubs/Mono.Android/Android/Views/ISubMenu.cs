// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android.Views
{
	public interface ISubMenu : IMenu
	{
		IMenuItem Item { get; }
	}
}
