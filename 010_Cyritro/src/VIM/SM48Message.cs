/*
 * Holds the VIM activation flag, velocity and delay taken from SM.48 messages and answers Q.SM.48
 * queries with its formatted state. Public setters mark AppSettings modified only on a real
 * change, and Activated also raises ActivatedChanged. Each message that parses fully raises
 * StateChanged after its fields are applied.
 */
using System;
using Evteza;
using Evteza.Text.Smdp;

namespace Cyritro.VIM
{
    public class SM48Message
    {
        const int NumOfFields = 7;
        protected bool activated;
        private int velocity;

        public event System.EventHandler StateChanged;
        public event System.EventHandler ActivatedChanged;

        public bool Activated
        {
            get { return activated; }
            set {
                if (activated == value) {
                    return; //no change
                }
                activated = value;
                AppSettings.This.Modified = true;

                if (ActivatedChanged != null) ActivatedChanged(this, System.EventArgs.Empty);
            }
        }

        public int Velocity
        {
            get { return velocity; }
            set {
                if (velocity == value) {
                    return; // no change
                }
                velocity = value;
                AppSettings.This.Modified = true;
            }
        }

        /// <summary>
        /// Default of 20, kept until a message or an internal setter changes it.
        /// </summary>
        private int delayTime = 20;

        public int DelayTime
        {
            get { return delayTime; }
            set {
                if (delayTime == value) {
                    return; // no change
                }
                delayTime = value;
                AppSettings.This.Modified = true;
            }
        }

        public SM48Message()
        {
            SmdpDispatcher.This.Add("SM.48", Parse);
            SmdpDispatcher.This.Add("Q.SM.48", (t, s) => {
                SmdpBroker.SendQueryMessage(s, this);
            });
        }

        /// <summary>
        /// The internal setters write fields directly, with no change check, no AppSettings marking
        /// and no events.
        /// </summary>
        internal void SetActive(bool state)
        {
            this.activated = state;
        }

        internal void SetVelocity(int speed)
        {
            this.velocity = speed;
        }

        internal void SetDelayTime(int delay)
        {
            this.delayTime = delay;
        }

        protected virtual void OnSateChanged()
        {
            if (StateChanged != null) StateChanged(this, System.EventArgs.Empty);
        }

        public void Parse(String msgId, SmdpMessage smdp)
        {
            // At least seven fields are required; the delay at index 7 may be left out.
            if (smdp.Count < NumOfFields) {
                smdp.Reason = SmdpMessage.AckReason.InvalidParameter;
                return;
            }
            try {
                // Only 1 activates; any other integer deactivates. Fields are applied in order, so
                // a bad velocity after a good flag leaves the flag changed and skips StateChanged.
                Activated = int.Parse(smdp[5]) == 1;
                // An empty velocity or delay field keeps the current value.
                if (!string.IsNullOrEmpty(smdp[6])) {
                    Velocity = int.Parse(smdp[6]);
                }
                if (smdp.Count > NumOfFields && !string.IsNullOrEmpty(smdp[7])) {
                    DelayTime = int.Parse(smdp[7]);
                }
                OnSateChanged();
            }
            catch (FormatException) {
                smdp.Reason = SmdpMessage.AckReason.InvalidParameter;
            }
        }

        public override string ToString()
        {
            // Example: active with 80 and 20 gives "48,1,80,20".
            return string.Format("48,{0},{1},{2}", activated ? 1 : 0, velocity, delayTime);
        }
    }
}
