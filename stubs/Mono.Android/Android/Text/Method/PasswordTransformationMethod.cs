// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// The text shown in place of a password: a dot for each character.
using Android.Views;
using Java.Lang;

namespace Android.Text.Method
{
	public class PasswordTransformationMethod : Java.Lang.Object, ITransformationMethod
	{
		static PasswordTransformationMethod instance;

		public PasswordTransformationMethod ()
		{
		}

		public static PasswordTransformationMethod Instance => instance ?? (instance = new PasswordTransformationMethod ());

		public ICharSequence GetTransformationFormatted (ICharSequence source, View view) => new Java.Lang.String (new string ('\u2022', source?.Length () ?? 0));
	}
}
