// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Android.Runtime;
using Android.Views;

namespace Android.Text.Method
{
	public interface IKeyListener : IJavaObject
	{
		InputTypes InputType { get; }

		void ClearMetaKeyState (View view, IEditable content, [GeneratedEnum] MetaKeyStates states);

		bool OnKeyDown (View view, IEditable text, [GeneratedEnum] Keycode keyCode, KeyEvent e);

		bool OnKeyOther (View view, IEditable text, KeyEvent e);

		bool OnKeyUp (View view, IEditable text, [GeneratedEnum] Keycode keyCode, KeyEvent e);
	}
}
