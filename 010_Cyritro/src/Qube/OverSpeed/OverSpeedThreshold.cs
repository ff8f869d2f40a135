/*
 * Holds the start and end speed thresholds and the live over-speed tracking values the monitor
 * updates. Both thresholds begin at 0, which Available treats as unset; setters clamp to 1..255
 * and keep the end at or below the start.
 */
using System;
using System.Linq;

namespace Cyritro.Qube.OverSpeed
{
    public class OverSpeedThreshold
    {
        int speedStartThreshold;
        int speedEndThreshold;
        
        public OverSpeedThreshold()
        {
            speedStartThreshold = 0;
            speedEndThreshold = 0;
        }

        public bool IsOverSpeed { get; set; }
        public int MaxAverageOverSpeed { get; set; }
        public int JitterCount { get; set; }

        public int SpeedStartThreshold
        {
            get { return speedStartThreshold; }
            set {
                int threshold = Math.Min(255, Math.Max(1, value));
                if (threshold == speedStartThreshold) {
                    return;
                }
                speedStartThreshold = threshold;
            }
        }


        public int SpeedEndThreshold
        {
            get { return speedEndThreshold; }
            set {
                // Capped at the current start value. With start 80, setting 100 stores 80; while
                // start is still 0 the result is 0.
                int threshold = Math.Min(speedStartThreshold, Math.Max(1, value));
                if (threshold == speedEndThreshold) {
                    return;
                }
                speedEndThreshold = threshold;
            }
        }

        public bool Available
        {
            get {
                // True only after both setters have stored nonzero values.
                return speedEndThreshold > 0 && speedStartThreshold > 0;
            }
        }
    }
}
