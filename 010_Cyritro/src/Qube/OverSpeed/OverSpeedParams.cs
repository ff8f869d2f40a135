/*
 * Adds the enable flag and the sampling settings to the thresholds, clamps each numeric setting
 * into a fixed range, and copies a full set from another instance.
 */
using System;
using System.Linq;

namespace Cyritro.Qube.OverSpeed
{
    public class OverSpeedParams : OverSpeedThreshold
    {
        bool enabled;
        public bool Enabled { get { return enabled; }
            set {
                enabled = value;
            }
        }

        int samplePeriod;
        public int SamplePeriod { 
            get {
                return samplePeriod;
            }
            set {
                // Clamped to 1..255; for example, 0 becomes 1 and 300 becomes 255.
                samplePeriod = Math.Min(255, Math.Max(1, value));
            }
        }

        int numOfSamples;
        public int NumOfSamples { 
            get {
                return numOfSamples;
            }
            set {
                // The upper limit of 128 equals the averaging buffer size in OverSpeedMonitor.
                numOfSamples = Math.Min(128, Math.Max(1, value));
            }
        }

        int minJitterNum;
        public int MinJitterNum {  
            get {
                return minJitterNum;
            }
            set {
                minJitterNum = Math.Min(255, Math.Max(1, value));
            }
        }

        /// <summary>
        /// The start threshold is copied before the end threshold because the end setter caps its
        /// value at the current start. In the other order the end value could be cut to the old
        /// start.
        /// </summary>
        public void Copy(OverSpeedParams overSpeedParams)
        {
            Enabled = overSpeedParams.Enabled;
            SpeedStartThreshold = overSpeedParams.SpeedStartThreshold;
            SpeedEndThreshold = overSpeedParams.SpeedEndThreshold;
            SamplePeriod = overSpeedParams.SamplePeriod;
            NumOfSamples = overSpeedParams.NumOfSamples;
            MinJitterNum = overSpeedParams.MinJitterNum;
        }
    }
}
