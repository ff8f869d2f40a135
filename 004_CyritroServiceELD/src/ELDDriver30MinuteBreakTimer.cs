using System;
using System.Timers;
using Evteza;

namespace Cyritro.Service.ELD
{
    /// <summary>
    /// Times a driver's rest break of the driver's minimum rest break length (30 minutes by
    /// default); the break ends by itself when the time is up. While it runs, the time left
    /// ("mm:ss") is put in its state each second.
    /// </summary>
    public class ELDDriver30MinuteBreakTimer
    {
        readonly ELDDriverInfo driverInfo;
        readonly BoolState runningState = StateService.This.Find<BoolState>("eld.break.timer.state");
        readonly StringState timeLeftState = StateService.This.Find<StringState>("eld.break.timer.seconds");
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
            breakTimer = new Timer(1000);
            breakTimer.Elapsed += (s, e) => tick();
            breakTimer.Start();
            runningState.Value = true;
        }

        void tick()
        {
            var left = getRemainingRestBreakInMinutes();
            timeLeftState.Value = left.ToString("mm':'ss");
            if (left == TimeSpan.Zero)
                Stop30minuteTimer();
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
            runningState.Value = false;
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
