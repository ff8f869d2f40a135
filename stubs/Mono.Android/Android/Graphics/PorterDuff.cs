// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android.Graphics
{
	/// <summary>
	/// Holds blend modes as fixed named instances that are compared by reference; no blending is
	/// ever done with them.
	/// </summary>
	public class PorterDuff : Java.Lang.Object
	{
		public sealed class Mode : Java.Lang.Object
		{
			readonly string name;

			Mode (string name)
			{
				this.name = name;
			}

			public static Mode Clear { get; } = new Mode ("CLEAR");
			public static Mode Src { get; } = new Mode ("SRC");
			public static Mode Dst { get; } = new Mode ("DST");
			public static Mode SrcOver { get; } = new Mode ("SRC_OVER");
			public static Mode DstOver { get; } = new Mode ("DST_OVER");
			public static Mode SrcIn { get; } = new Mode ("SRC_IN");
			public static Mode DstIn { get; } = new Mode ("DST_IN");
			public static Mode SrcOut { get; } = new Mode ("SRC_OUT");
			public static Mode DstOut { get; } = new Mode ("DST_OUT");
			public static Mode SrcAtop { get; } = new Mode ("SRC_ATOP");
			public static Mode DstAtop { get; } = new Mode ("DST_ATOP");
			public static Mode Xor { get; } = new Mode ("XOR");
			public static Mode Multiply { get; } = new Mode ("MULTIPLY");
			public static Mode Screen { get; } = new Mode ("SCREEN");

			public override string ToString () => name;
		}

		public PorterDuff ()
		{
		}
	}
}
