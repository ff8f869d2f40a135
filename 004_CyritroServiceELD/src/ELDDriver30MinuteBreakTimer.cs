using System;
using System.Timers;

namespace Cyritro.Service.ELD
{
    /// <summary>
    /// Times a driver's rest break of the driver's minimum rest break length (30 minutes by
    /// default); the break ends by itself when the time is up.
    /// </summary>
    public class ELDDriver30MinuteBreakTimer
    {
        readonly ELDDriverInfo driverInfo;
        Timer breakTimer;
        DateTime breakStartUTC = DateTime.MinValue;

        public ELDDriver30MinuteBreakTimer(ELDDriverInfo driverInfo)
        {
            this.driverInfo = driverInfo;
        }

        public bool _30MinuteBreakEnabled
        {
            get { return driverInfo != null && driverInfo.MinRestBreakTimeMinutes > 0; }
        }

        TimeSpan BreakLength
        {
            get { return TimeSpan.FromMinutes(driverInfo != null && driverInfo.MinRestBreakTimeMinutes > 0 ? driverInfo.MinRestBreakTimeMinutes : 30); }
        }

        public void Start30minuteTimer()
        {
            Stop30minuteTimer();
            breakStartUTC = Clock.UtcNow;
            breakTimer = new Timer(BreakLength.TotalMilliseconds) { AutoReset = false };
            breakTimer.Elapsed += (s, e) => Stop30minuteTimer();
            breakTimer.Start();
        }

        public void Stop30minuteTimer()
        {
            if (breakTimer != null)
            {
                breakTimer.Stop();
                breakTimer.Dispose();
                breakTimer = null;
            }
            breakStartUTC = DateTime.MinValue;
        }

        /// <summary>
        /// True while the driver's logs call for a rest break.
        /// </summary>
        public bool IsBreakDue
        {
            get { return driverInfo != null && driverInfo.LogSummary != null && driverInfo.LogSummary.IsBreakDue(); }
        }

        public bool IsInRestBreak()
        {
            return breakStartUTC != DateTime.MinValue && getRemainingRestBreakInMinutes() > TimeSpan.Zero;
        }

        /// <summary>
        /// The time left of the running break, or zero when no break runs.
        /// </summary>
        public TimeSpan getRemainingRestBreakInMinutes()
        {
            if (breakStartUTC == DateTime.MinValue)
                return TimeSpan.Zero;
            var remaining = breakStartUTC.Add(BreakLength) - Clock.UtcNow;
            return remaining > TimeSpan.Zero ? remaining : TimeSpan.Zero;
        }
    }
}
