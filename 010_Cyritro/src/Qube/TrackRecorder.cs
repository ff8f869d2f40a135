/*
 * Sends a 'T' tracking event when the distance moved or the time elapsed reaches its configured
 * limit, using settings from the Timing section. R messages change the limits and Q.R messages
 * query them. Run is called through the TrackMonitor base and returns at once if a previous call
 * is still in progress.
 */
using System;
using Evteza;
using Evteza.Diagnostics;
using Evteza.Text.Smdp;
using Cyritro.Locations;

namespace Cyritro.Qube
{
    public class TrackRecorder : TrackMonitor
    {
        const string TAG = "TrackRecorder";

        public TrackRecorder(QubeDevice qube)
            : base("Timing", qube)
        {
            Load();
            SmdpDispatcher.This.Add("R", ReportingHandler);
            SmdpDispatcher.This.Add("Q.R", ReportingHandler);
        }

        private void Load()
        {
            // Defaults are 600 and 300, which are the values an R message with 0.6 and 5 would
            // store.
            distance = sector.GetInt(KEY_DISTANCE, 600);
            period = sector.GetInt(KEY_PERIOD, 300);
        }

        public void ReportingHandler(string msgType, SmdpMessage smdp)
        {
            if (msgType[0] == 'Q') {
                SmdpBroker.SendQueryMessage(smdp, this);
                return;
            }
            try {
                // Field 8 is multiplied by 1000 and field 4 by 60. Example: 0.6 stores 600 and 5
                // stores 300.
                float distance = smdp.GetFloat(8, 0.6f) ;
                SetDistance((int)(distance * 1000));
                SetPeriod(smdp.GetInt(4, 5) * 60);
            }
            catch (Exception) {
                smdp.Reason = SmdpMessage.AckReason.InvalidParameter;
            }
        }

        public override string ToString()
        {
            // Reverses the scaling: period uses integer division by 60, and distance is divided by
            // 1000 with one decimal. The 5, O and 600 fields are fixed. Example: 300 and 600 give
            // "5,5,O,600,0.6".
            return LangCode.Format("{0},5,O,600,{1:F1}", period / 60, distance / 1000f);
        }

        private void SendEvent(bool isDistanceUpdate)
        {
            string loggingMsg = string.Format("Send {0} update event", isDistanceUpdate ? KEY_DISTANCE : "timing");
            Logger.Debug(TAG, loggingMsg);
            // The event carries only the voltage; isDistanceUpdate only changes the log text.
            qube.EventService.Send('T', qube.Voltage);
        }

        bool enter = false;
        public override void Run()
        {
            if (enter) {
                return; // discard
            }
            enter = true;
            try {
                // Distance is checked first, so only one event is sent when both limits are
                // reached. A zero limit turns that check off.
                if (distance > 0 && MovingDistance >= distance) {
                    SendEvent(true);
                }
                else if (period > 0 && Duration >= period) {
                    SendEvent(false);
                }
            }
            finally {
                enter = false;
            }
        }

        public override bool Available
        {
            // Requires ignition on and at least one nonzero limit.
            get { return qube.IgnitionState && (distance != 0 || period != 0); }
        }
    }
}
