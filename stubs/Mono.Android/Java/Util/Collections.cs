// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System.Collections;
using Android.Runtime;

namespace Java.Util
{
	[Register ("java/util/Collections", DoNotGenerateAcw = true)]
	public class Collections : Java.Lang.Object
	{
		Collections ()
		{
		}

		/// <summary>The elements of the enumeration, in order.</summary>
		public static IList List (IEnumeration enumeration)
		{
			var list = new ArrayList ();
			while (enumeration.HasMoreElements)
				list.Add (enumeration.NextElement ());
			return list;
		}
	}
}
