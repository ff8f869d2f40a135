/*
 * Keeps an IsNight flag current from the GPS position and the clock, and calls the action given to
 * the constructor when the flag flips. A scheduled task and the "date.time.changed" state both
 * call UpdateLocation. On the first fix it calculates twilight and stores it. On later calls it
 * tests the stored sunrise and sunset, and recalculates after a move of more than 10 km or on
 * every thirtieth call. The last position and times are saved in the "Theme" config section, so
 * Start can calculate before any fix arrives.
 */
using Cyritro.Locations;
using Evteza;
using Evteza.Diagnostics;
using Evteza.IO;
using Evteza.Maps;
using Evteza.Misc;
using System;

namespace Cyritro.Theme
{
    public class TwilightService : TwilightCalculator, IService
    {
        /// <summary>
        /// Number of UpdateLocation calls after which twilight is recalculated even without
        /// movement. It is compared with count.
        /// </summary>
        private const int Mins5 = 30;
        private LatLong lastGpsPosition;


        private bool isNight;

        private DateTime sunrise;
        private DateTime sunset;
        private IniSector themeConfig;
        private IGpsProvider gpsProvider;
        private Action<bool> dayNightAction;
        /// <summary>
        /// Calls since the last recalculation. It is reset by each recalculation in UpdateLocation.
        /// </summary>
        private int count;
        public bool IsNight
        {
            get
            {
                return isNight;
            }
            private set
            {
                // The action runs only on a real change, so assigning the same value again does
                // nothing.
                if (isNight == value)
                {
                    return;
                }
                isNight = value;
                if (dayNightAction != null)
                {
                    dayNightAction(isNight);
                }
            }
        }
        public DateTime Sunrise
        {
            get
            {
                return sunrise;
            }
        }
        public DateTime Sunset
        {
            get
            {
                return sunset;
            }
        }

        public TwilightService(Action<bool> dayNightAction)
        {
            this.dayNightAction = dayNightAction;
            themeConfig = RuntimeEnvironment.This.Config["Theme"];
            // Schedules UpdateLocation under this service's Name. A change in the date/time state
            // also triggers it, without forcing a recalculation.
            ServiceContainer.GetService<IScheduleTaskService>().AddTask(Name, 10, t => UpdateLocation(), true);
            StateService.This.Find<IntState>("date.time.changed").StateChanged += (int n) => UpdateLocation();
            
        }

        protected void UpdateLocation(bool recalculate = false)
        {
            // The GPS provider is looked up on first use and cached. If none is registered yet,
            // the call returns and tries again next time.
            if (gpsProvider == null && !ServiceContainer.TryGetService(out gpsProvider))
            {
                return;
            }

            // With no fix, IsNight and the stored times stay as they were.
            if (gpsProvider.GpsFix == 0)
            {
                return;
            }

            var position = new LatLong(gpsProvider.Latitude, gpsProvider.Longitude);

            // Without a stored position (none in config and no earlier fix), the first fix
            // calculates at once and persists the result.
            if (!Initialized)
            {
                lastGpsPosition = position;
                IsNight = CalculateTwilight(CurrentTime, lastGpsPosition.Latitude, lastGpsPosition.Longitude);
                SaveLastKnowLocation();
                return;
            }

            // Between recalculations, night is judged only against the stored sunrise and sunset.
            IsNight = TestNight(CurrentTime);
            count++;
            
            // Distance is measured from the position of the previous call, because lastGpsPosition
            // is updated at the end of every call. A jump of more than 10 km between two calls
            // therefore recalculates, saves and resets count.
            if (MathHelper.CalculateDistance(lastGpsPosition, position, Units.Kilometers) > 10)
            {
                IsNight = CalculateTwilight(CurrentTime, position.Latitude, position.Longitude);
                SaveLastKnowLocation();
                count = 0;
            }

            else if (count >= Mins5 | recalculate)
            {
                // The periodic or forced path refreshes the times but does not save the location
                // to config.
                count = 0;
                IsNight = CalculateTwilight(CurrentTime, position.Latitude, position.Longitude);
            }
            lastGpsPosition = position;
        }

        public long CurrentTime
        {
            get
            {
                return DateTimeHelper.GetTimeMillis(Clock.UtcNow);
            }
        }


        #region IService Members

        public void Start()
        {
            GetLastKnownLocation();
            if (Initialized)
            {
                // Uses the stored position, so IsNight and the times are set before any GPS fix.
                IsNight = CalculateTwilight(CurrentTime, lastGpsPosition.Latitude, lastGpsPosition.Longitude);
            }
        }

        public void Stop()
        {
            SaveLastKnowLocation();
        }
        #endregion

        public bool Initialized
        {
            get
            {
                return lastGpsPosition != null;
            }
        }
        #region IService Members


        public string Name
        {
            get { return "TwilightService"; }
        }

        public int Order
        {
            get { return 1000; }
        }

        #endregion

        private void SaveLastKnowLocation()
        {
            if (lastGpsPosition == null)
            {
                return;
            }
            themeConfig.SetValue("Lan", NumericHelper.ToString(lastGpsPosition.Latitude));
            themeConfig.SetValue("Lon", NumericHelper.ToString(lastGpsPosition.Longitude));
            // Sunrise and Sunset are local times filled in by the CalculateTwilight override.
            themeConfig.SetValue("Sunrise", DateTimeHelper.GetIsoTimeString(Sunrise));
            themeConfig.SetValue("Sunset", DateTimeHelper.GetIsoTimeString(Sunset));
        }

        private void GetLastKnownLocation()
        {
            var latitude = themeConfig.GetDouble("Lan", 0);
            var longitude = themeConfig.GetDouble("Lon", 0);
            // A stored position of exactly 0,0 is treated as absent and leaves Initialized false.
            if (latitude == 0 && longitude == 0)
            {
                return;
            }
            lastGpsPosition = new LatLong(latitude, longitude);
        }

        /// <param name="time">Time in UTC milis</param>
        public override bool CalculateTwilight(long time, double latiude, double longitude)
        {

            // The base fills mSunrise and mSunset in milliseconds. They are divided to seconds and
            // turned into local DateTimes. When the base left -1, the int cast of -0.001 gives 0.
            var state = base.CalculateTwilight(time, latiude, longitude);
            sunrise = DateTimeHelper.GetDateTime((int)(mSunrise / 1000)).ToLocalTime();
            sunset = DateTimeHelper.GetDateTime((int)(mSunset / 1000)).ToLocalTime();
            return state;
        }

        public bool CheckNightTime()
        {
            // Forces a recalculation when there is a fix and a stored position, then re-tests
            // against the current time. It logs the result with both DateTime.UtcNow and
            // Clock.UtcNow.
            UpdateLocation(true);
            IsNight = TestNight(CurrentTime);
            Logger.Log(this, LogMask.Debug, "IsNight={0}; Current UTC={1}; Sunrize UTC={2}; Sunset UTC={3}; Qube UTC={4}",
                IsNight, DateTime.UtcNow, DateTimeHelper.GetDateTime((long)mSunrise / 1000), DateTimeHelper.GetDateTime((long)mSunset / 1000), Clock.UtcNow);
            return IsNight;
        }
    }
}
