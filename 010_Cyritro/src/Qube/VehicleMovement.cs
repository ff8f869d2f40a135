/*
 * Tracks whether the vehicle is moving or stationary and sends an 's' event each time that state
 * flips, using settings from the M2S section. Run compares MovingDistance with distance and
 * Duration with period. Moving far enough flips to moving at once, while a return to stationary is
 * reported only after the period passes without reaching the distance. S.68 sets enable, distance
 * and period, Q.S.68 answers queries, and an NMEA "MS" message with state 1 forces a flip.
 */
using System;
using Evteza;
using Evteza.Diagnostics;
using Evteza.Text;
using Evteza.Text.Smdp;
using Cyritro.Locations;

namespace Cyritro.Qube
{
    public class VehicleMovement : TrackMonitor
    {
        const string TAG = "VehicleMovement";
        private readonly bool D = false;

        private const int NUM_FIELDS = 8;
        private const string KEY_ENABLED = "enabled";
        private const string KEY_M2S = "m2s";

        private readonly VehicleMovement me;

        public VehicleMovement(QubeDevice qube)
            : base("M2S", qube)
        {
            me = this;
            Load();
            SmdpDispatcher.This.Add("S.68", new Action<String, SmdpMessage>(M2sHandler));
            SmdpDispatcher.This.Add("Q.S.68", new Action<String, SmdpMessage>(M2sHandler));
            
            NmeaDispatcher.This.Add("MS", new Action<String, NmeaDataMessage>(TestHandler));
        }

        void TestHandler(String msgType, NmeaDataMessage nmea) 
        {
            // State is read from index 2, so at least three fields are needed; any state other
            // than 1 is ignored.
            if (nmea.Count < 3) return;
            int state = nmea.GetInt(2);
            if (state == 1) {
                SendEvent();
            }
        }

        bool enabled = false;
        /// <summary>
        /// Writes only on a real change and sets modified so that OnChanged commits the section.
        /// </summary>
        public void SetEnabled(bool enabled)
        {
            if (this.enabled == enabled) {
                return; // no change 
            }
            this.enabled = enabled;
            sector.SetBool(KEY_ENABLED, enabled);
            modified = true;
        }

        private void Load()
        {
            // Defaults are enabled, 100 and 300, and m2s false; m2s true means moving, so the
            // field initializer is overwritten here.
            enabled = sector.GetBool(KEY_ENABLED, true);
            distance = sector.GetInt(KEY_DISTANCE, 100);
            period = sector.GetInt(KEY_PERIOD, 300);
            m2s = sector.GetBool(KEY_M2S, false);
        }

        public void M2sHandler(string msgType, SmdpMessage smdp)
        {
            if (msgType[0] == 'Q') {
                SmdpBroker.SendQueryMessage(smdp, me);
                return;
            }
            try {
                // Defaults 100 and 300 match Load. OnChanged commits only if modified has been
                // set.
                SetEnabled(smdp.GetBool(5, false));
                SetDistance(smdp.GetInt(6, 100));
                SetPeriod(smdp.GetInt(7, 300));
                OnChanged();
            }
            catch (Exception) {
                smdp.Reason = SmdpMessage.AckReason.InvalidParameter;
            }
        }

        public override string ToString()
        {
            // Example: enabled with 100 and 300 gives "68,1,100,300".
            return string.Format("68,{0},{1},{2}", enabled ? 1 : 0, distance, period);
        }

        protected void OnChanged()
        {
            if (!modified) {
                return;
            }
            sector.Commit();
        }

        private bool m2s = true;
        /// <summary>
        /// The setter stores the value in the section but does not commit it.
        /// </summary>
        public bool M2s { get { return m2s; }
            set {
                m2s = value;
                sector.SetBool(KEY_M2S, value);
            }
        }

        private void SendEvent()
        {
            // Flips the state, stores it, sends 1 for moving or 0 for stationary, then calls
            // Reset.
            M2s = !m2s;
            Logger.Debug(TAG, m2s ? "Stationary to Moving" : "Moving to Stationary");
            qube.EventService.Send('s', m2s ? 1 : 0);
            Reset();
        }

        bool isMoving, timeout;
        public override void Run()
        {
            // Example with distance 100 and period 300: while stationary, 120 moved within the
            // period sends a moving event; while moving, reaching 300 with under 100 moved sends a
            // stationary event. Any other timeout only resets.
            isMoving = MovingDistance >= distance;
            timeout = Duration >= period;

            if (timeout) {
                if (D) {
                    Logger.Debug(TAG, "isMoving: " + isMoving + ", m2s: " + m2s);
                }
                if (m2s && !isMoving) {
                    SendEvent();
                }
                else {
                    Reset();
                }
                return;
            }
            if (isMoving && !m2s) {
                SendEvent();
            }
        }

        public override bool Available
        {
            get { return enabled; }
        }
    }
}
