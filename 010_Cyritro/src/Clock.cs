using System;
using System.Linq;
using Evteza;
using Evteza.Diagnostics;
using Evteza.IO;

namespace Cyritro
{
    /// <summary>
    /// Keeps an offset from the device clock to the unit's clock, persisted in clock.txt so it
    /// survives restarts. UtcNow is device UTC plus the offset.
    /// </summary>
    public class Clock
    {
        private static object timeOffsetSync = new object();
        private const string TimeOffsetKey = "TimeOffset";
        /// <summary>
        /// One tick is 100 ns, so 50,000,000 ticks is 5 s.
        /// </summary>
        private const long FiveSeconds = 50000000L;
        private long delta = 0L;
        private long refTimeOffset;
        
        /// <summary>
        /// Device CLock instance.
        /// </summary>
        public static readonly Clock This;

        /// <summary>
        /// Gets time from UTC clock since 1970.
        /// </summary>
        public static DateTime UtcNow
        {
            // With an offset of 300,000,000 ticks (+30 s), a device reading of 12:00:00 gives
            // 12:00:30.
            get { return DateTime.UtcNow.AddTicks(This.TimeOffsetTicks); }
        }

        /// <summary>
        /// Gets local time from the adjusted UTC clock.
        /// </summary>
        public static DateTime Now
        {
            get { return TimeZoneInfo.ConvertTime(UtcNow, TimeZoneInfo.Local); }
        }

        private IniSector Setting {
            get; set;
        }

        /// <summary>
        /// Gets or sets time-offset in ticktime.
        /// </summary>
        public long TimeOffsetTicks
        {
            get 
            {
                // Reads and writes share one lock, so the offset, delta and the stored value
                // change together.
                lock (timeOffsetSync) 
                {
                    return refTimeOffset;
                }
            }
            private set 
            {
                lock (timeOffsetSync) 
                {
                    // Only a real change is stored. delta is old minus new, so raising the offset
                    // by 10 s gives delta -10 s.
                    if (refTimeOffset != value) 
                    {
                        delta = refTimeOffset - value;
                        refTimeOffset = value;
                        Setting.SetLong(TimeOffsetKey, refTimeOffset);
                    }
                }
            }
        }

        static Clock()
        {
            This = new Clock();
        }

        private Clock()
        {
            AutoIniFile sfile = new AutoIniFile("clock", 15, 60);

            string configfile = RuntimeEnvironment.This.GetConfigFilePath("clock.txt");
            sfile.Load(configfile);

            Setting = sfile.MainSector;
            // A missing key starts the offset at 0, so UtcNow equals device UTC.
            refTimeOffset = Setting.GetLong(TimeOffsetKey, 0L);
        }

        /// <summary>
        /// Sets clock with qubetime and local device time to correct delta.
        /// </summary>
        /// <param name="qubeTime">Gets qube time.</param>
        /// <param name="receivedSystemTime">Gets local system received time.</param>
        public void SetTime(DateTime qubeTime, DateTime receivedSystemTime)
        {
            //It is the UTC times that we want to use here, as we want to keep UTC times on the device.
            TimeOffsetTicks = qubeTime.Ticks - receivedSystemTime.Ticks;

            // Logs only when the last change to the offset exceeded five seconds in either
            // direction. Smaller changes are applied without a log line.
            if (Math.Abs(delta) > FiveSeconds)
            {
                int deltaInSeconds = (int)TimeSpan.FromTicks(delta).TotalSeconds;
                int offsetInSeconds = (int)TimeSpan.FromTicks(TimeOffsetTicks).TotalSeconds;

                string fmt = "yyyy-MM-dd HH:mm:ss";
                string envTime = qubeTime.ToString(fmt);
                string clockUtc = UtcNow.ToString(fmt);
                string localUtc = DateTime.UtcNow.ToString(fmt);
                short seq = EnvMessage.This.Sequence;

                Logger.Debug(this, string.Format("Adjust Offset {0}s to {1}s. UTC's: EN = {2}, Ck = {3}, DT = {4}. Seq = {5}", 
                                                 deltaInSeconds, 
                                                 offsetInSeconds,
                                                 envTime,
                                                 clockUtc,
                                                 localUtc,
                                                 seq));
            }
        }

        /// <summary>
        /// If the device clock was itself moved forward by n ticks, lowering the offset by n keeps
        /// UtcNow unchanged.
        /// </summary>
        public void ClockChanged(long adjustmentTicks = 0)
        {
            TimeOffsetTicks -= adjustmentTicks;
        }
    }
}
