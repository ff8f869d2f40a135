// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// A touch: its action and where it fell (view and screen coordinates are the same here).
namespace Android.Views
{
	public sealed class MotionEvent : Java.Lang.Object
	{
		float x, y;

		MotionEvent ()
		{
		}

		public static MotionEvent Obtain (long downTime, long eventTime, MotionEventActions action, float x, float y, MetaKeyStates metaState)
		{
			return new MotionEvent { Action = action, x = x, y = y };
		}

		public MotionEventActions Action { get; set; }

		public float RawX => x;

		public float RawY => y;

		public float GetX () => x;

		public float GetY () => y;
	}
}
