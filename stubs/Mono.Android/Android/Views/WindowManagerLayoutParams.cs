// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android.Views
{
	public class WindowManagerLayoutParams : ViewGroup.LayoutParams
	{
		/// <summary>
		/// Format stays at its default here; Android's parameterless constructor sets it to opaque.
		/// </summary>
		public WindowManagerLayoutParams () : base (MatchParent, MatchParent)
		{
			Type = WindowManagerTypes.Application;
		}

		public WindowManagerLayoutParams (int w, int h, WindowManagerTypes type, WindowManagerFlags flags, Android.Graphics.Format format) : base (w, h)
		{
			Type = type;
			Flags = flags;
			Format = format;
		}

		public int X { get; set; }
		public int Y { get; set; }
		public WindowManagerTypes Type { get; set; }
		public WindowManagerFlags Flags { get; set; }
		public Android.Graphics.Format Format { get; set; }
		public GravityFlags Gravity { get; set; }
		public SoftInput SoftInputMode { get; set; }
		public float DimAmount { get; set; } = 1f;
	}
}
