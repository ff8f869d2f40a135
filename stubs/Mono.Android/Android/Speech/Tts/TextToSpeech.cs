// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Java.Util;

namespace Android.Speech.Tts
{
	/// <summary>
	/// An engine that speaks nothing: it reports itself ready on the main looper and accepts
	/// every utterance.
	/// </summary>
	[Register ("android/speech/tts/TextToSpeech", DoNotGenerateAcw = true)]
	public class TextToSpeech : Java.Lang.Object
	{
		public TextToSpeech (Context context, IOnInitListener listener, string engine)
		{
			if (listener != null)
				new Handler (Looper.MainLooper).Post (() => listener.OnInit (OperationResult.Success));
		}

		public virtual Locale Language => Locale.Default;

		public virtual OperationResult Speak (string text, QueueMode queueMode, IDictionary<string, string> @params)
		{
			return OperationResult.Success;
		}

		public virtual OperationResult Stop ()
		{
			return OperationResult.Success;
		}

		public virtual void Shutdown ()
		{
		}

		[Register ("android/speech/tts/TextToSpeech$OnInitListener", DoNotGenerateAcw = true)]
		public interface IOnInitListener : IJavaObject
		{
			void OnInit ([GeneratedEnum] OperationResult status);
		}
	}
}
