/*
 * A short-lived, non-exported service that speaks the text passed in its start intents. Each start
 * enqueues one message. Queued messages are spoken once the engine reports successful
 * initialisation, and later ones are spoken right away. A delayed callback stops the service 15
 * seconds after creation, and OnDestroy then stops and shuts down the engine.
 */
using System;
using System.Collections.Concurrent;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Media;
using Evteza.Diagnostics;
using Android.Speech.Tts;
using Java.Util;

namespace Cyritro.Views
{
    [Android.App.Service(Exported = false )]
    public class TextToSpeechService : Android.App.Service, Android.Speech.Tts.TextToSpeech.IOnInitListener
    {
        readonly string TAG = "TextToSpeechService";

        private Android.Speech.Tts.TextToSpeech _textToSpeech;
        private Handler _handler;
        private bool _ttsInited;
        private ConcurrentQueue<string> _messageQueue;
        private const int SERVICE_LIFETIME_MILLISECONDS = 15000; // 15 seconds

        public override void OnCreate()
        {
            base.OnCreate();
            // Initialisation is asynchronous; until OnInit reports success, messages only wait in
            // the queue.
            _textToSpeech = new Android.Speech.Tts.TextToSpeech(this, this, "com.google.android.tts");

            _handler = new Handler();
            _messageQueue = new ConcurrentQueue<string>();
            // Stops the service 15 s after creation, whether or not queued messages were spoken;
            // OnDestroy then cuts off any speech in progress.
            _handler.PostDelayed(new Java.Lang.Runnable(() => StopSelf()), SERVICE_LIFETIME_MILLISECONDS);
            Logger.Debug(TAG, "OnCreate");
        }
        
		public override void OnDestroy()
		{
            Logger.Debug(TAG, "OnDestroy");

            if (_textToSpeech != null)
			{
				// Release the resources used by Text-To-Speech Engine and stop it
				_textToSpeech.Stop();
				_textToSpeech.Shutdown();
			}
            base.OnDestroy();
		}

        public override IBinder OnBind(Intent intent)
        {
            // NOT USED - required override method
            return null;
        }

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            Logger.Debug(TAG, "OnStartCommand");

            // Grab the String content message from the Service Intent and say it aloud
            string msg = intent.GetStringExtra("audible_message");

            _messageQueue.Enqueue(msg);
            if(_ttsInited)
                Speak();
            
            // The system does not restart the service if it is killed.
            return StartCommandResult.NotSticky;
        }

        public void OnInit(OperationResult status)
        {
            // On error the flag stays false, so queued and later messages are never spoken.
            if (status == OperationResult.Error)
            {
                Logger.Debug(TAG, "TTS error");
            }
            else if (status == OperationResult.Success)
            {
                _ttsInited = true;

                Locale locale = _textToSpeech.Language;
                Logger.Debug(TAG, string.Format("Language:{0}", locale.DisplayName));

                Speak();
            }
        }

        void Speak()
        {
            if (_textToSpeech != null)
            {
                Logger.Debug(TAG, "TTS speak");
                string line;
                while (_messageQueue.TryDequeue(out line))
                    _textToSpeech.Speak(line, QueueMode.Add, null);
            }
        }
    }
}
