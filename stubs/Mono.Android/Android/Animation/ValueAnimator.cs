// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android.Animation
{
	public class ValueAnimator : Animator
	{
		int [] intValues = new int [0];

		public ValueAnimator ()
		{
		}

		public long Duration { get; private set; } = 300;

		public ValueAnimator SetDuration (long duration)
		{
			if (duration < 0)
				throw new Java.Lang.IllegalArgumentException ("Animators cannot have negative duration: " + duration);
			Duration = duration;
			return this;
		}

		public virtual void SetIntValues (params int [] values) => intValues = values ?? new int [0];

		/// <summary>Goes at once to the last value.</summary>
		public override void Start ()
		{
			if (intValues.Length > 0)
				SetAnimatedValue (intValues [intValues.Length - 1]);
		}

		internal virtual void SetAnimatedValue (int value)
		{
		}
	}
}
