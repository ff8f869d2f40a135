/*
 * Singleton that plays one sound resource at a time. It raises the music stream to a minimum
 * volume and requests transient, duckable audio focus, then replaces any player still running.
 * When playback completes it releases the player and gives up focus.
 */
using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Java.Lang;
using Cyritro.Misc;
using Evteza.Diagnostics;

namespace Cyritro.Views
{
    public class SoundPlayer : Java.Lang.Object, ISoundPlayer, MediaPlayer.IOnCompletionListener, AudioManager.IOnAudioFocusChangeListener
    {
        private AudioManager audioManager = null;
        private MediaPlayer mediaPlayer = null;

        public static readonly SoundPlayer This = new SoundPlayer();

        public void PlaySound(int SoundResId)
        {
            if (audioManager == null)
                audioManager = Application.Context.GetSystemService(Context.AudioService) as AudioManager;

            SoundLevel.SetMinimumVolumeLevel(Stream.Music);

            var audioFocusRequest = audioManager.RequestAudioFocus(this, Stream.Notification, AudioFocus.GainTransientMayDuck);
            // Without focus the sound is skipped, and the previous player, if any, keeps playing.
            if (audioFocusRequest == AudioFocusRequest.Failed)
            {
                Logger.Debug(this, "MediaPlayer could not get audio focus");
                return;
            }

            // The old player is stopped and released before a new one is created, so only one
            // sound plays and its native resources are freed.
            if (mediaPlayer != null)
            {
                mediaPlayer.Stop();
                mediaPlayer.Release();
                mediaPlayer = null;
            }

            mediaPlayer = MediaPlayer.Create(Application.Context, SoundResId);
            // A partial wake lock keeps the CPU running until playback ends, even with the screen
            // off.
            mediaPlayer.SetWakeMode(global::Android.App.Application.Context, WakeLockFlags.Partial);
            // Completion calls OnCompletion, which releases whichever player the field holds at
            // that moment.
            mediaPlayer.Completion += (s, e) => OnCompletion(mediaPlayer);

            try
            {
                mediaPlayer.Start();
            }
            catch (IllegalStateException e)
            {
                Logger.Debug(this, "Error e" + e.GetStackTrace());
            }
        }

        /// <summary>
        /// Focus changes are only logged; playback is neither paused nor ducked here.
        /// </summary>
        public void OnAudioFocusChange(AudioFocus focusChange)
        {
            Logger.Debug(this, "OnAudioFocusChange");
        }

        public void OnCompletion(MediaPlayer mp)
        {
            if (mediaPlayer != null)
            {
                mediaPlayer.Release();
                mediaPlayer = null;
            }

            if (audioManager != null)
            {
                // Gives up audio focus and drops the reference, and the next PlaySound looks the manager up again.
                audioManager.AbandonAudioFocus(this);
                audioManager = null;
            }
        }
    }
}
