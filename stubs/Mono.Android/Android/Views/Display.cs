// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Android.Content.Res;
using Android.Util;

namespace Android.Views
{
	public class Display : Java.Lang.Object
	{
		internal static readonly Display Default = new Display ();

		public int DisplayId => 0;

		public int Width => Resources.System.DisplayMetrics.WidthPixels;

		public void GetSize (Android.Graphics.Point outSize)
		{
			outSize.Set (Width, Resources.System.DisplayMetrics.HeightPixels);
		}

		public void GetMetrics (DisplayMetrics outMetrics)
		{
			outMetrics.SetTo (Resources.System.DisplayMetrics);
		}

		/// <summary>
		/// Same as GetMetrics here; Android's real metrics also count system decoration areas.
		/// </summary>
		public void GetRealMetrics (DisplayMetrics outMetrics)
		{
			GetMetrics (outMetrics);
		}
	}
}
