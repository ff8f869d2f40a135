// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android.Util
{
	public class DisplayMetrics : Java.Lang.Object
	{
		public const int DensityDefault = 160;

		public int WidthPixels { get; set; }
		public int HeightPixels { get; set; }
		public float Density { get; set; }
		public float ScaledDensity { get; set; }
		public int DensityDpi { get; set; }
		public float Xdpi { get; set; }
		public float Ydpi { get; set; }

		public void SetTo (DisplayMetrics o)
		{
			WidthPixels = o.WidthPixels;
			HeightPixels = o.HeightPixels;
			Density = o.Density;
			ScaledDensity = o.ScaledDensity;
			DensityDpi = o.DensityDpi;
			Xdpi = o.Xdpi;
			Ydpi = o.Ydpi;
		}
	}
}
