/*
 * Keeps the night-mode setting in step with the fleet device's color mode through the two
 * INightModeAccessor calls. Any exception from the provider sends the call to the wrapped accessor
 * instead. Day, Night and Auto map one-to-one onto No, Yes and Auto. The constructor subscribes to
 * the "dorleren.provider.ready" notification, so the current mode is read and written back once
 * the provider reports ready.
 */
using Evteza.Diagnostics;
using Cyritro.Theme;
using Evteza;
using System;

namespace Cyritro.Dorleren.Theme
{
    /// <summary>
    /// Maps day/night mode to the navigator's color mode and falls back to the Android accessor
    /// when the Dorleren calls throw.
    /// </summary>
    class Dorleren670NightMode : INightModeAccessor
    {
        /// <summary>
        /// The wrapped accessor. It handles the call in both directions whenever the provider
        /// throws.
        /// </summary>
        INightModeAccessor androidNightMode;

        /// <summary>
        /// The lambda ignores its bool argument. It reads the mode and writes that same mode back,
        /// so a value read from the wrapped accessor can be pushed to the provider once it is
        /// ready.
        /// </summary>
        internal Dorleren670NightMode(INightModeAccessor androidNightMode)
        {
            // Reapplies the current mode once the Dorleren provider reports ready.
            ServiceContainer.GetService<IPopupService>().Add<bool>("dorleren.provider.ready", s => SetNightMode(GetNightMode()));
            this.androidNightMode = androidNightMode;
        }

        public Android.App.UiNightMode GetNightMode()
        {
            // Auto is the starting value, so a color mode that matches none of the three branches
            // is reported as Auto.
            var result = Android.App.UiNightMode.Auto;
            try {
                var mode = Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.Instance.GetColorMode();
                if (mode.Equals(Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.ColorMode.ColorModeAuto))
                    result = Android.App.UiNightMode.Auto;
                else if (mode.Equals(Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.ColorMode.ColorModeDay))
                    result = Android.App.UiNightMode.No;
                else if (mode.Equals(Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.ColorMode.ColorModeNight))
                    result = Android.App.UiNightMode.Yes;
            }
            catch (Exception) {
                // Failing to reach the Dorleren API gives the Android setting instead.
                result = androidNightMode.GetNightMode();
            }

            return result;
        }

        public void SetNightMode(Android.App.UiNightMode mode)
        {
            Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.ColorMode buildMode;

            // This mirrors GetNightMode: No becomes Day and Yes becomes Night. Auto and any other
            // UiNightMode value become Auto.
            switch (mode)
            {
                case Android.App.UiNightMode.No:
                    buildMode = Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.ColorMode.ColorModeDay;
                    break;
                case Android.App.UiNightMode.Yes:
                    buildMode = Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.ColorMode.ColorModeNight;
                    break;
                default:
                    buildMode = Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.ColorMode.ColorModeAuto;
                    break;
            }
            
            // On failure the wrapped accessor gets the original UiNightMode, not the converted
            // color mode.
            try
            {
                Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.Instance.SetColorMode(buildMode);
            }
            catch (Exception ex)
            {
                Logger.Error(this, "Exception:" + ex.Message);
                androidNightMode.SetNightMode(mode);
            }
        }
    }
}
