// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// An animation resource gives an animation that keeps its id; nothing of it is read, since
// nothing moves.
using Android.Content;

namespace Android.Views.Animations
{
	public class AnimationUtils : Java.Lang.Object
	{
		sealed class ResourceAnimation : Animation
		{
			public ResourceAnimation (int id)
			{
				Id = id;
			}

			public int Id { get; }
		}

		public AnimationUtils ()
		{
		}

		public static Animation LoadAnimation (Context context, int id) => new ResourceAnimation (id);
	}
}
