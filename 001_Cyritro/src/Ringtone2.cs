using Android.Content.Res;
using Android.Media;
using System;

namespace Cyritro
{
    /// <summary>
    /// Plays short alert tones through a single shared instance. Its constructor registers Play2 as
    /// the app-wide sound player.
    /// </summary>
    public class Ringtone2
    {
        public static readonly Ringtone2 This = new Ringtone2();
        public bool IsPlaying
        {
            get
            {
                // ringtone is set while a tone plays and cleared once the delayed stop has run.
                if (ringtone != null)
                    return ringtone.IsPlaying;
                else
                    return false;
            }
        }

        Ringtone ringtone = null;
        private Ringtone2()
        {
            Misc.Sound.This.SoundPlayer = Play2;
        }
        /// <summary>
        /// Entry point for the sound player. It moves the call onto the UI thread, which both Play
        /// and its delayed stop use.
        /// </summary>
        public void Play2(int beepType)
        {
            UIThreadRunnable.RunOnUiThread(Play, beepType);
        }
        public void Play(int beepType = 0)
        {
            try

            {
                RingtoneType type = RingtoneType.Notification;
                // 1 plays the alarm tone on the notification stream, 2 plays the ringtone on the
                // ring stream, and any other value plays the notification tone. Each case first
                // sets a minimum volume on its stream.
                switch (beepType)
                {
                    case 1:
                        Misc.SoundLevel.SetMinimumVolumeLevel(Android.Media.Stream.Notification);
                        type = RingtoneType.Alarm;
                        break;
                    case 2:
                        Misc.SoundLevel.SetMinimumVolumeLevel(Android.Media.Stream.Ring);
                        type = RingtoneType.Ringtone;
                        break;
                    default:
                        Misc.SoundLevel.SetMinimumVolumeLevel(Android.Media.Stream.Notification);
                        break;
                }
                // A request made while a tone is still playing is dropped instead of overlapping.
                // The volume change above has still been applied.
                if (!IsPlaying)
                {
                    var uri = RingtoneManager.GetDefaultUri(type);
                    ringtone = RingtoneManager.GetRingtone(Android.App.Application.Context, uri);
                    var tone = ringtone;
                    if (ringtone != null)
                    {
                        ringtone.Play();
                        // Stops and releases the tone after 2000 ms, so each alert lasts at most
                        // about two seconds. Only the tone started by this call is stopped, and
                        // ringtone is cleared only if it still refers to that tone.
                        UIThreadRunnable.PostDelayed(() =>
                        {
                            tone.Stop();
                            tone.Dispose();
                            if (ringtone == tone)
                                ringtone = null;
                        }, 2000);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
