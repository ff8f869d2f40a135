/*
 * Watches speed samples and raises over-speed start and end events, using settings copied from an
 * OverSpeedMessage. Samples go into a rolling average, and once it is full the average (times 3.6,
 * rounded) is compared with the thresholds. Going above SpeedStartThreshold sends a 'J' "101"
 * event and shows a popup. Dropping to SpeedEndThreshold or below, or staying at or below the
 * start threshold for MinJitterNum averages in a row, sends "102" with the highest average seen. A
 * settings change copies the new values, clears all tracking state and restarts only when
 * over-speed is enabled and ignition is on.
 */
using System;
using Evteza;
using Evteza.Diagnostics;
using Evteza.Xml;

namespace Cyritro.Qube.OverSpeed
{
    public class OverSpeedMonitor : OverSpeedParams
    {
        private const string TAG = "OverSpeedMonitor";
        public const string GlobalOverSpeedAlert = "global.overspeed.alert";

        private const int MaxSize = 128;
        private readonly AverageFloat aveSpeed;
        private OverSpeedMessage overSpeedMessage;
        private QubeDevice qube;
        private readonly bool D = true;

        public Action<int> OverSpeedChecker { get; set; }
        /// <summary>
        /// Scales the average by 3.6 and rounds; for example, an average of 25 becomes 90.
        /// </summary>
        public int AverageSpeed { get { return (int)Math.Round(aveSpeed.Value * 3.6); } }
        public bool OverSpeedEnabled { get { return qube.OverSpeedEnabled; } }
        private bool running;
        public bool Running
        {
            get {
                return this.running;
            }
            set {
                this.running = value;
            }
        }

        public OverSpeedMonitor(QubeDevice qube)
        {
            this.qube = qube;
            running = false;
            // MaxSize equals the upper clamp of NumOfSamples in OverSpeedParams, so any allowed
            // NumSamples fits.
            aveSpeed = new AverageFloat(MaxSize);
            overSpeedMessage = new OverSpeedMessage() {
                OverSpeedSettingChanged = OnOverSpeedSettingChanged
            };
            // Copy must run before NumSamples is set, because NumOfSamples gets its value only
            // from this copy.
            Copy(overSpeedMessage);
            aveSpeed.NumSamples = NumOfSamples;
        }

        private void OnOverSpeedSettingChanged()
        {
            Logger.Debug(TAG, "onOverSpeedSettingChanged");
            // Stops sampling while values are swapped, then runs again only if over-speed is
            // enabled and ignition is on.
            Running = false;
            Copy(overSpeedMessage);
            Reset();
            Running = OverSpeedEnabled && qube.IgnitionState;
        }

        private void Reset()
        {
            aveSpeed.Reset();
            aveSpeed.NumSamples = NumOfSamples;
            MaxAverageOverSpeed = 0;
            IsOverSpeed = false;
            JitterCount = 0;
            // MinValue lets the next sample pass the SamplePeriod gate at once.
            lastSampleTime = DateTime.MinValue;
        }

        internal void OnIgnition(bool state)
        {
            if (!state) {
                Running = false;
            }
            // Any call made while over-speed is enabled clears the average and all tracking state
            // before running.
            if (OverSpeedEnabled) {
                Reset();
                Running = true;
            }
        }

        private DateTime lastSampleTime = DateTime.MinValue;
        public void TestOverSpeed(float speed, bool production = true)
        {
            if (!OverSpeedEnabled) {
                return;
            }

            // A stopped monitor restarts itself on the first sample that arrives with ignition on.
            if (!running) {
                if (qube.IgnitionState) OnIgnition(true);
                if (!running) return;
            }

            // Only production samples are gated by SamplePeriod; callers passing false have every
            // sample averaged.
            if (production) {
                //Samplingjob may receives Pending events when system busy, which cause this overSpeedChecker misoperation.
                if ((DateTime.UtcNow - lastSampleTime).TotalSeconds < SamplePeriod) {
                    return; //discard too soon event
                }
            }
            // The time is recorded for every sample that gets through, including non-production
            // ones.
            lastSampleTime = DateTime.UtcNow;

            aveSpeed.Add(speed);
            // No decision is made until the average buffer is full.
            if (!aveSpeed.IsFull) {
                return;
            }

            int averageSpeed = AverageSpeed;
            // Enabled is the S.59 flag held in this object, while OverSpeedEnabled comes from the
            // device. Events need both, but OverSpeedChecker receives every full average
            // regardless of Enabled.
            if (Enabled) {
                if (IsOverSpeed) {
                    TestEndOverSpeed(averageSpeed);
                }
                else if (averageSpeed > SpeedStartThreshold) {
                    if (D) Logger.Debug(TAG, string.Format("SpeedStartThreshold: {0}", averageSpeed));
                    MaxAverageOverSpeed = averageSpeed;
                    JitterCount = 0;
                    SendOverSpeedEvent(true, averageSpeed);
                }
            }

            if (OverSpeedChecker != null) {
                OverSpeedChecker(averageSpeed);
            }
        }

        /// <summary>
        /// Works in three bands: at or below the end threshold the over-speed ends at once; between
        /// end and start it counts a jitter; above start it clears the jitter count and tracks the
        /// peak. Example with start 100, end 80 and MinJitterNum 3: averages 95, 97, 92 end the
        /// over-speed on the third, while 95, 105, 90 restart the count at 105.
        /// </summary>
        private void TestEndOverSpeed(int averageSpeed)
        {
            if (averageSpeed <= SpeedEndThreshold) {
                if (D) Logger.Debug(TAG, string.Format("SpeedEndThreshold: {0}", averageSpeed));
                SendOverSpeedEvent(false, MaxAverageOverSpeed);
                return;
            }
            if (averageSpeed <= SpeedStartThreshold) {
                ++JitterCount;
                if (JitterCount >= MinJitterNum) {
                    SendOverSpeedEvent(false, MaxAverageOverSpeed);
                    if (D) Logger.Debug(TAG, string.Format("SpeedEndThreshold: {0} with jitters {1}", averageSpeed, JitterCount));
                }
            }
            else {
                JitterCount = 0;
                if (averageSpeed > MaxAverageOverSpeed) {
                    MaxAverageOverSpeed = averageSpeed;
                }
            }
        }

        private void SendOverSpeedEvent(bool overSpeed, int maxSpeed)
        {
            // End events carry the peak average, not the current one. IsOverSpeed changes only
            // after the event is sent.
            qube.EventService.Send('J', (overSpeed ? "101" : "102"), maxSpeed.ToString());
            IsOverSpeed = overSpeed;
            if (overSpeed) {
                ServiceContainer.GetService<IPopupService>().Popup(GlobalOverSpeedAlert, this);
            }
        }
    }
}
