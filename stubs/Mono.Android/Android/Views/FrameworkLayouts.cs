// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// The framework's own layouts the app names (android:layout/...), reduced to their views and ids.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Android.Views
{
	internal static class FrameworkLayouts
	{
		const string Ns = "xmlns:android=\"http://schemas.android.com/apk/res/android\"";
		const string Size = "android:layout_width=\"match_parent\" android:layout_height=\"wrap_content\"";

		/// <summary>
		/// Android's simple_list_item_2 has a TwoLineListItem root, not this LinearLayout, and the
		/// text sizes, padding and other styling of all these layouts are dropped.
		/// </summary>
		static readonly Dictionary<string, string> layouts = new Dictionary<string, string> {
			{ "android:layout/simple_list_item_1", "<TextView " + Ns + " android:id=\"@android:id/text1\" " + Size + "/>" },
			{ "android:layout/simple_spinner_item", "<TextView " + Ns + " android:id=\"@android:id/text1\" " + Size + "/>" },
			{ "android:layout/simple_spinner_dropdown_item", "<CheckedTextView " + Ns + " android:id=\"@android:id/text1\" " + Size + "/>" },
			{ "android:layout/simple_list_item_checked", "<CheckedTextView " + Ns + " android:id=\"@android:id/text1\" " + Size + "/>" },
			{ "android:layout/simple_list_item_single_choice", "<CheckedTextView " + Ns + " android:id=\"@android:id/text1\" " + Size + "/>" },
			{ "android:layout/simple_list_item_multiple_choice", "<CheckedTextView " + Ns + " android:id=\"@android:id/text1\" " + Size + "/>" },
			{ "android:layout/simple_list_item_2", "<LinearLayout " + Ns + " android:orientation=\"vertical\" " + Size + ">"
				+ "<TextView android:id=\"@android:id/text1\" " + Size + "/><TextView android:id=\"@android:id/text2\" " + Size + "/></LinearLayout>" },
		};

		public static Stream Open (string key) => layouts.TryGetValue (key, out var xml) ? new MemoryStream (Encoding.UTF8.GetBytes (xml)) : null;
	}
}
