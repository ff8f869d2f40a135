// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.Media
{
	/// <summary>
	/// Plays a silent clip of no length: Start completes at once and raises Completion.
	/// </summary>
	public class MediaPlayer : Java.Lang.Object
	{
		IOnCompletionListener completionListener;
		bool released;

		public event EventHandler Completion;

		public static MediaPlayer Create (Context context, int resid)
		{
			return new MediaPlayer ();
		}

		public bool IsPlaying { get; private set; }

		public bool Looping { get; set; }

		public void SetAudioStreamType (Stream streamtype)
		{
		}

		public void SetWakeMode (Context context, WakeLockFlags mode)
		{
		}

		public void SetOnCompletionListener (IOnCompletionListener listener)
		{
			completionListener = listener;
		}

		public void Start ()
		{
			if (released)
				throw new Java.Lang.IllegalStateException ();
			IsPlaying = true;
			if (Looping)
				return;
			IsPlaying = false;
			if (completionListener != null)
				completionListener.OnCompletion (this);
			if (Completion != null)
				Completion (this, EventArgs.Empty);
		}

		public void Pause ()
		{
			IsPlaying = false;
		}

		public void Stop ()
		{
			IsPlaying = false;
		}

		public void Reset ()
		{
			IsPlaying = false;
		}

		public void Release ()
		{
			IsPlaying = false;
			released = true;
		}

		public interface IOnCompletionListener : IJavaObject
		{
			void OnCompletion (MediaPlayer mp);
		}
	}
}
