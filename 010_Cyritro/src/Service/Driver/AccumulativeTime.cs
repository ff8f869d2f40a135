/*
 * Tracks a named amount of accumulated driver time. The total is a stored span plus the time since
 * a start instant, with both read against Clock.UtcNow. Subclasses open an active period with
 * BeginActive, which moves the start to now, and close it with EndActive, which adds the elapsed
 * time to the span. Every write through the Span or StartTime setter stores "isoStart`seconds" in
 * workTimeSettings under Name, and Load parses that same string back. Saving does nothing until
 * the driver service reports Initialized.
 */
using Evteza;
using Evteza.Diagnostics;
using Evteza.Text.Smdp;
using Smdp=Evteza.Text.Smdp;
using System;

namespace Cyritro.Service.Driver
{
    public abstract class AccumulativeTime
    {
        #region Fields
        readonly bool D;
        const string TAG = "AccumulativeTime";

        /// <summary>
        /// This is the suffix of the key written by Save(string pin), which is Name + pin +
        /// "TimeSpan".
        /// </summary>
        public const string CONST_TimeSpan = "TimeSpan";

        string name;

        protected TimeSpan timeSpan;
        protected DateTime startTime;
        protected readonly DriverService driverService;
        protected readonly WorkTimeService worktimeService;
        #endregion

        #region Properties
        public string Name 
        {
          get { return name; } 
          set { name = value; } 
        }

        /// <summary>
        /// Every assignment, including the += in UpdateDuration, persists the pair through Save.
        /// </summary>
        public TimeSpan Span
        {
            get { return timeSpan; }
            set 
            { 
                timeSpan = value;
                Save ();
            }
        }
        public DateTime StartTime
        {
            get { return startTime; }
            set 
            { 
                startTime = value; 
                Save ();
            }
        }
        public virtual  DateTime StartLocalTime
        {
            get { return startTime.ToLocalTime(); }
        }
        /// <summary>
        /// Gives the time since startTime. It is negative only if startTime lies in the future,
        /// which Load prevents for restored values.
        /// </summary>
        public virtual TimeSpan Duration
        {
            get { return Clock.UtcNow - startTime; }
        }
        /// <summary>
        /// Always adds Duration, whether or not an active period is open. For example, a span of 30
        /// min with a start 10 min ago gives 40 min.
        /// </summary>
        public TimeSpan TotalDuration
        {
            get { return Span + Duration; }
        }
        #endregion

        #region Property: Statekeeping
        internal bool WorkState
        {
            get { return driverService.statusService.WorkState; }
        }
        #endregion
        #region Constructor
        /// <summary>
        /// Settings are not read here, so call Load to restore a saved state. workTimeService must
        /// be non-null because its driverService is read.
        /// </summary>
        public AccumulativeTime (string name, WorkTimeService workTimeService)
        {
            this.name = name;
            this.worktimeService = workTimeService;
            this.driverService = worktimeService.driverService;
            timeSpan = TimeSpan.Zero;
            startTime = Clock.UtcNow;
        }
        #endregion

        #region Methods: Category
        /// <summary>
        /// Both values go through their setters, so settings are written once for each property.
        /// </summary>
        internal void Reset ()
        {
            Span = TimeSpan.Zero;
            StartTime = Clock.UtcNow;
            if (D) Logger.Debug (TAG, "Reset() " + this.name  + " start time: " + startTime.ToString() + " span: " + Span.ToString());
        }

        public virtual void BeginActive ()
        {
            StartTime = Clock.UtcNow;
        }
        /// <summary>
        /// startTime is not moved, so each call adds the whole time since the last BeginActive. For
        /// example, with a start at 10:00, EndActive at 10:30 adds 30 min, and a second call at
        /// 10:40 adds another 40 min.
        /// </summary>
        public virtual void EndActive ()
        {
            UpdateDuration ();
        }

        protected void UpdateDuration ()
        {
            TimeSpan ts = Clock.UtcNow - startTime;

            // Going through the Span setter saves the new total at once.
            Span += ts;
        }
        #endregion

        #region Methods: Storage
        /// <summary>
        /// Reads the string written by Save. An empty or absent value keeps the constructor's zero
        /// span and current start. Text without a backtick, or with non-numeric seconds, makes the
        /// index or int.Parse throw out of Load.
        /// </summary>
        public void Load ()
        {
            string str = worktimeService.workTimeSettings.GetValue (Name, string.Empty);
            if (string.IsNullOrEmpty (str))
            {
                return;
            }
            var timeInSpan = str.Split ('`');
            int seconds = int.Parse (timeInSpan [1]);
            // A negative stored count is loaded as zero and written back corrected. For example,
            // "…`-5" loads as a zero span and is saved again as "…`0".
            bool updateSeconds = seconds < 0;
            timeSpan = TimeSpan.FromSeconds (updateSeconds ? 0 : seconds);
            DateTime val;
            // A start that cannot be parsed falls back to now, and a future start is clamped to
            // now, so Duration is not negative right after loading.
            try
            {
                val = DateTimeHelper.ParseIsoTime (timeInSpan[0], true);
            }
            catch (Exception)
            {
                val = Clock.UtcNow;
            }
            if (val > Clock.UtcNow)
            {
                val = Clock.UtcNow;
            }
            // The fields are assigned directly rather than through the setters, so loading writes
            // nothing back except in the negative-seconds case.
            startTime = val;
            if (updateSeconds)
            {
                Save(true);
            }
        }

        public void Save (bool must = false)
        {
            if (!driverService.Initialized) 
            {
                return;
            }

            // The span is cast to int, which truncates it to whole seconds. For example, 90.7 s is
            // stored as 90.
            string str = string.Format (
                "{0}`{1}",
                DateTimeHelper.GetIsoTimeString (startTime),
                (int)Span.TotalSeconds
            );
            worktimeService.workTimeSettings.SetValue (Name, str);
        }

        /// <summary>
        /// Stores only the span's whole seconds, as an int under Name + pin + "TimeSpan". This key
        /// is separate from the one Load reads.
        /// </summary>
        public void Save (string pin)
        {
            if (!driverService.Initialized) 
            {
                return;
            }
            int highWaterValue = (int)Span.TotalSeconds;
            worktimeService.workTimeSettings.SetInt (Name + pin + CONST_TimeSpan, highWaterValue);
        }
        #endregion
       

        /// <summary>
        /// Only Hours, Minutes and Seconds are used, so whole days are dropped. For example, 1 day
        /// 2 h 3 min prints as 02:03:00.
        /// </summary>
        public static string SpanToString (TimeSpan ts)
        {
            return string.Format ("{0:D2}:{1:D2}:{2:D2}",
                ts.Hours,
                ts.Minutes,
                ts.Seconds);
        }

        /// <summary>
        /// The base value is zero for subclasses that do not override it.
        /// </summary>
        public virtual float Percentage
        {
            get
            {
                return 0;
            }
        }

        public static int TotalSeconds (int mins)
        {
            return mins * 60;
        }

        public static TimeSpan FormSeconds (int seconds)
        {
            return TimeSpan.FromSeconds (seconds);
        }
        public static TimeSpan FormMinutes (int mins)
        {
            return TimeSpan.FromMinutes (mins);
        }
    }
}
