/*
 * Makes a stream at least as loud as the volume in SM70Message when that message is enabled. It
 * only raises levels and never lowers them. On Dorleren units it also unmutes the master channel
 * and raises its volume the same way.
 */
using Android.App;
using Android.Content;
using Android.Media;
using Com.Dorleren.Android.Fleet.Api;
using Evteza;
using System;

namespace Cyritro.Misc
{
    public static class SoundLevel
    {
        public static void SetMinimumVolumeLevel(Stream type)
        {
            // When SM70 is disabled nothing is changed.
            if (!SM70Message.This.Enabled)
                return;

            AudioManager mAudioManager = Application.Context.GetSystemService(Context.AudioService) as AudioManager;

            int android_level = mAudioManager.GetStreamVolume(type);
            // Example: current level 3 with configured 5 sets 5 and shows the volume UI. Current
            // level 7 is left as it is.
            int android_NewLevel = Math.Max(android_level, (int)SM70Message.This.Volume);

            if (android_NewLevel > android_level)
                mAudioManager.SetStreamVolume(type, android_NewLevel, VolumeNotificationFlags.ShowUi);

            var device = ServiceContainer.GetService<DeviceInfo>();
            // On Dorleren units the master volume is handled as well, because mute or a low master
            // level would silence the stream even after it is raised.
            if (device.Platform == PlatformKind.Dorleren)
            {
                // Master Volume
                DeviceManagerProvider deviceProvider = DeviceManagerProvider.Instance;

                if (deviceProvider.MasterMute)
                    deviceProvider.MasterMute = false;

                // The same raise-only rule applies here. The existing master-volume lock flag is
                // passed back unchanged.
                var dorleren_level = deviceProvider.MasterVolume;
                var dorleren_NewLevel = Math.Max(dorleren_level, (int)SM70Message.This.Volume);

                if (dorleren_NewLevel > dorleren_level)
                    deviceProvider.SetMasterVolume(dorleren_NewLevel, deviceProvider.IsMasterVolumeLocked);
            }
        }
    }
}
