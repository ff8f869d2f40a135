// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Media
{
	/// <summary>
	/// Keeps a volume per stream (0 to 15, starting at 7) and grants every focus request; no
	/// sound is made.
	/// </summary>
	public class AudioManager : Java.Lang.Object
	{
		const int MaxVolume = 15;

		internal static readonly AudioManager Instance = new AudioManager ();

		readonly Dictionary<Stream, int> volumes = new Dictionary<Stream, int> ();

		public int GetStreamVolume (Stream streamType)
		{
			int volume;
			return volumes.TryGetValue (streamType, out volume) ? volume : 7;
		}

		public int GetStreamMaxVolume (Stream streamType)
		{
			return MaxVolume;
		}

		public void SetStreamVolume (Stream streamType, int index, VolumeNotificationFlags flags)
		{
			volumes [streamType] = System.Math.Max (0, System.Math.Min (MaxVolume, index));
		}

		public AudioFocusRequest RequestAudioFocus (IOnAudioFocusChangeListener l, Stream streamType, AudioFocus durationHint)
		{
			return AudioFocusRequest.Granted;
		}

		public AudioFocusRequest AbandonAudioFocus (IOnAudioFocusChangeListener l)
		{
			return AudioFocusRequest.Granted;
		}

		public interface IOnAudioFocusChangeListener : IJavaObject
		{
			void OnAudioFocusChange (AudioFocus focusChange);
		}
	}
}
