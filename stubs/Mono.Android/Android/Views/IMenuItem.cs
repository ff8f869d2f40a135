// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Android.Runtime;
using Java.Lang;

namespace Android.Views
{
	public interface IMenuItem : IJavaObject
	{
		int ItemId { get; }
		int GroupId { get; }
		int Order { get; }
		ICharSequence TitleFormatted { get; }
		IMenuItem SetTitle (ICharSequence title);
		IMenuItem SetTitle (int title);
		bool IsVisible { get; }
		IMenuItem SetVisible (bool visible);
		bool IsEnabled { get; }
		IMenuItem SetEnabled (bool enabled);
		bool IsCheckable { get; }
		IMenuItem SetCheckable (bool checkable);
		bool IsChecked { get; }
		IMenuItem SetChecked (bool @checked);
		IMenuItem SetIcon (int iconRes);
		IMenuItem SetIcon (Android.Graphics.Drawables.Drawable icon);
		Android.Graphics.Drawables.Drawable Icon { get; }
		ICharSequence TitleCondensedFormatted { get; }
		IMenuItem SetActionView (int resId);
		IMenuItem SetActionView (View view);
		bool HasSubMenu { get; }
		ISubMenu SubMenu { get; }
	}
}
