// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android.Graphics
{
	public class DashPathEffect : PathEffect
	{
		public DashPathEffect (float [] intervals, float phase)
		{
		}
	}
}
