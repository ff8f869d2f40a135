/*
 * Watches vehicle speed against the current road speed limit and raises a popup each time the
 * averaged speed crosses into or out of the over-speed band. The static constructor builds the one
 * instance, which also registers itself as the IPostSpeedAlert singleton. A state flag turns the
 * GPS subscription on and off. Each GPS update goes through UpdateLocation, which compares a
 * three-sample average with the navigation limit plus a threshold from the SM65 settings. The
 * Visible flag is persisted in the SM65 config.
 */
using Cyritro.Locations;
using Cyritro.Service.NavAPI;
using Evteza;

namespace Cyritro.Service.PostSpeed
{
    public class PostSpeedMonitor : IPostSpeedAlert
    {
        public static readonly PostSpeedMonitor This;

        public const string PostSpeedWarning = "post.speed.warning";
        public const string PostSpeedEnabled = "post.speed.enabled";
        const string PsvKey = "pspdVisible";

        SM65Message sm65;
        BoolState postspeedEnabled;
        INavigation navigation;
        AverageFloat avgSpeed;
        IPopupService PopupService;
        bool addedGpsHandler;

        /// <summary>
        /// Last reported over-speed status; a popup fires only when a new evaluation differs from
        /// it.
        /// </summary>
        bool isOverSpeed;
        bool visible;



        static PostSpeedMonitor()
        {
            This = new PostSpeedMonitor();
        }

        private PostSpeedMonitor()
        {
            avgSpeed = new AverageFloat(3);
            sm65 = new SM65Message();
            // Visibility is restored from config and defaults to true when the key is absent.
            visible = sm65.PspdConfig.GetBool(PsvKey, true);
            sm65.PostSpeedSettingChanged = SpeedSettingHasChanged;
            Singleton<IPostSpeedAlert>.This = this;
            navigation = ServiceContainer.GetService<INavigation>();

            postspeedEnabled = StateService.This.Find<BoolState>("post.speed.notification");
            postspeedEnabled.StateChanged += s =>
            {
                AddGpsUpdateHandle(s);
            };
            // Applies the flag's current value once, because StateChanged only covers later
            // changes.
            AddGpsUpdateHandle(postspeedEnabled.Value);
            PopupService = ServiceContainer.GetService<IPopupService>();
        }

        /// <summary>
        /// Subscribes UpdateLocation when s is true and no handler has been added; otherwise it
        /// removes the handler. The flag then records s.
        /// </summary>
        private void AddGpsUpdateHandle(bool s)
        {
            if (s && !addedGpsHandler)
                ServiceContainer.GetService<IGpsProvider>().LocationUpdated += UpdateLocation;
            else
                ServiceContainer.GetService<IGpsProvider>().LocationUpdated -= UpdateLocation;
            addedGpsHandler = s;
        }

        public bool Enabled
        {
            get { return sm65.Enabled; }
        }

        public bool Visible
        {
            get
            {
                return visible;
            }
            set
            {
                // Skips the config write when the value is unchanged.
                if (visible == value)
                {
                    return;
                }
                visible = value;
                sm65.PspdConfig.SetBool(PsvKey, visible);
            }
        }

        private void SpeedSettingHasChanged(bool s)
        {
            PopupService.Popup<bool>(PostSpeedMonitor.PostSpeedEnabled, s);
        }

        private void UpdateLocation(IGpsProvider gps)
        {
            // Readings with no GPS fix (zero or less) are ignored, as are readings whose speed
            // cannot be read.
            if (gps.GpsFix <= 0) return;
            int vehicleSpeed = 0;
            if (!gps.GetSpeed(ref vehicleSpeed))
                return;
            avgSpeed.Add(vehicleSpeed);
            // Evaluates only once the average holds its full sample count and a positive limit is
            // known. Example: with limit 50, average 58 and threshold 5, 58 - 50 = 8 >= 5, so the
            // state becomes over-speed.
            if (avgSpeed.IsFull && navigation.RoadSpeedLimit > 0)
            {
                bool statusChanged = false;
                if (avgSpeed.Value - navigation.RoadSpeedLimit >= sm65.GetSpeedThreshold(navigation.RoadSpeedLimit))
                {
                    if (!isOverSpeed)
                    {
                        isOverSpeed = true;
                        statusChanged = true;
                    }
                }
                else
                {
                    if (isOverSpeed)
                    {
                        isOverSpeed = false;
                        statusChanged = true;
                    }
                }

                if (statusChanged)
                {
                    PopupService.Popup<PostSpeedOverPlace>(PostSpeedWarning, new PostSpeedOverPlace(gps.Latitude, gps.Longitude, avgSpeed.Value, navigation.RoadSpeedLimit) { IsOverSpeed = isOverSpeed });
                }
            }
        }
    }
}
