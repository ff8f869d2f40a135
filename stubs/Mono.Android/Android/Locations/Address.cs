// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Locations
{
	[Register ("android/location/Address", DoNotGenerateAcw = true)]
	public class Address : Java.Lang.Object
	{
		readonly List<string> lines = new List<string> ();

		/// <summary>The index of the last address line, or -1 when there is none.</summary>
		public int MaxAddressLineIndex => lines.Count - 1;

		public string GetAddressLine (int index)
		{
			return index >= 0 && index < lines.Count ? lines [index] : null;
		}
	}
}
