// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android.Util
{
	public class TypedValue : Java.Lang.Object
	{
		public DataType Type { get; set; }

		public int Data { get; set; }

		public int ResourceId { get; set; }

		public static float ApplyDimension (ComplexUnitType unit, float value, DisplayMetrics metrics)
		{
			switch (unit) {
			case ComplexUnitType.Dip:
				return value * metrics.Density;
			case ComplexUnitType.Sp:
				return value * metrics.ScaledDensity;
			case ComplexUnitType.Pt:
				return value * metrics.Xdpi / 72f;
			case ComplexUnitType.In:
				return value * metrics.Xdpi;
			case ComplexUnitType.Mm:
				return value * metrics.Xdpi / 25.4f;
			}
			// Any other unit gives the value unchanged here, while Android returns 0.
			return value;
		}
	}
}
