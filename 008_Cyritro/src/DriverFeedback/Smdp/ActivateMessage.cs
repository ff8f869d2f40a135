namespace Cyritro.DriverFeedback.Smdp
{
    using Evteza.Diagnostics;
    using Evteza.Text.Smdp;

    /// <summary>
    /// The smdp message class for handling driver feedback awareness message set which turn on or off of 2nd level screen.
    /// </summary>
    public class ActivateMessage : StatePersist
    {      
        /// <summary>
        /// The number of major fields of SM.47.
        /// </summary>
        private const int NumOfFields = 6;

        /// <summary>
        /// The state changed event.
        /// </summary>
        public event System.EventHandler StateChanged;        

        /// <summary>
        /// Never assigned in the code shown, so it stays false and the debug logging below does not
        /// run.
        /// </summary>
        readonly bool debug;

        /// <summary>
        /// Value indicating whether DFB awareness service activated.
        /// </summary>
        protected bool activated;

        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether the DFB awareness service is activated.
        /// </summary>
        public bool Activated
        {
            get
            {
                return this.activated;
            }

            set
            {
                // Setting the same value does nothing, so StateChanged fires only on a real change
                // and no needless resubscribe or save follows.
                if (this.activated == value)
                {
                    return;
                }

                this.activated = value;
                this.OnStateChanged();
            }
        }

        #endregion
       
        public void Init()
        {
            SmdpDispatcher.This["SM.47"].Handler += this.ParseMessage;
            SmdpDispatcher.This.Add("Q.SM.47", (t, s) => { SmdpBroker.SendQueryMessage(s, this); });
        }

        /// <summary>
        /// Raises the <see cref="StateChanged"/> event.
        /// </summary>
        protected virtual void OnStateChanged()
        {
            // Marked modified before handlers run, so a save made by a handler sees the change.
            this.Modified = true;
            if (this.StateChanged != null)
            {
                this.StateChanged(this, System.EventArgs.Empty);
            }
        }

        #region Override methods


        /// <summary>
        /// Parses the SM.47 message from the driving service side.
        /// </summary>
        /// <param name="msgId">The SM.47 id.</param>
        /// <param name="smdp">The smdp message.</param>
        public override void ParseMessage(string msgId, SmdpMessage smdp)
        {
            if (this.debug)
            {
                Logger.Debug("ActivateMessage", "ParseMessages");
            }

            // Any message without exactly six fields is rejected and leaves the activation state
            // unchanged.
            if (smdp.Count != ActivateMessage.NumOfFields)
            {
                if (this.debug)
                {
                    Logger.Debug("ActivateMessage", "InvalidParameter");
                }

                smdp.Reason = SmdpMessage.AckReason.InvalidParameter;
                return;
            }

            try
            {
                // Only the value 1 turns activation on; any other number turns it off, and text
                // that is not a number is rejected with InvalidParameter.
                this.Activated = int.Parse(smdp[5]) == 1;
                if (this.debug)
                {
                    Logger.Debug("ActivateMessage", "Activated = " + this.Activated.ToString());
                }
            }
            catch (System.Exception e)
            {
                smdp.Reason = SmdpMessage.AckReason.InvalidParameter;
                Logger.Debug("ActivateMessage", "Exception = " + e.Data);
            }
        }

        /// <summary>
        /// Gets this instance as string.
        /// </summary>
        /// <returns>Returns this instance as string.</returns>
        public override string ToString()
        {
            // Only the activation flag is written, as "47,1" or "47,0".
            return string.Format("47,{0}", this.activated ? 1 : 0);
        }

        #endregion
    }
}
