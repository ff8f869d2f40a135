// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Android.Runtime;

namespace Android.Database
{
	[Register ("android/database/Cursor", DoNotGenerateAcw = true)]
	public interface ICursor : IJavaObject
	{
		bool MoveToFirst ();

		int GetColumnIndexOrThrow (string columnName);

		string GetString (int columnIndex);

		void Close ();
	}
}
