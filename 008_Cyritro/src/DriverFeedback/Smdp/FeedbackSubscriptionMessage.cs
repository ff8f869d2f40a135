namespace Cyritro.DriverFeedback.Smdp
{
    using Evteza.Diagnostics;
    using Evteza.Text.Smdp;

    /// <summary>
    /// The SE.7 message class for driver feedback events.<para />
    /// 
    /// Driving message being subscribed from the driving unit. The driving service notifies the driver feedback message by DriverAwareness service if the DFB event has subscribed from the client.<para />.
    /// The valid driver feedback service IDs are 0 to 3.
    /// </summary>
    public class FeedbackSubscriptionMessage
    {
        /// <summary>
        /// Driver feedback scheme Channel - SE.7.
        /// </summary>
        private const string SchemeChannel = "7";

        /// <summary>
        /// The number of major fields of SE.7.
        /// </summary>
        private const int MaxFields = 7;

        private readonly Evteza.BoolState ignitionState;

        /// <summary>
        /// Driver feedback event handler.
        /// </summary>
        public System.Action<DfbEvent> DfbEventOccured;

        DfbEvent dfbEvent;

        /// <summary>
        /// Gets or sets the driver feedback event.<para/>
        /// {@link DfbEventOccured} is dispatched if the ignition state is on.
        /// </summary>
        public DfbEvent DfbEvent
        {
            get
            {
                return this.dfbEvent;
            }

            set
            {
                this.dfbEvent = value;
                // Events that arrive while the ignition is off are stored but not counted or
                // shown.
                if (this.DfbEventOccured != null && this.ignitionState.Value)
                {
                    this.DfbEventOccured(this.dfbEvent);
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FeedbackSubscriptionMessage"/> class.
        /// </summary>
        public FeedbackSubscriptionMessage()
        {
            this.ignitionState = Evteza.StateService.This.Find<Evteza.BoolState>("ignition");
            SmdpPreParser.This["SE"].Handler += (id, smdp) =>
                {
                    // Only SE messages on channel 7 are renamed to SE2 so the handler below
                    // receives them; other SE messages are left for their own handlers.
                    if (smdp.MessageType == "SE" && smdp[4] == SchemeChannel)
                    {
                        smdp.MessageType = "SE2";
                    }
                };

            SmdpDispatcher.This["SE2"].Handler += (id, smdp) =>
            {
                // Seven fields are required, with the event id in field 5 and the upper flag in
                // field 6.
                if (smdp.Count != MaxFields)
                {
                    smdp.Reason = SmdpMessage.AckReason.InvalidParameter;
                    return;
                }

                var eid = smdp.GetInt(5);

                // Ids outside 0 to 3 are rejected here, before DfbEvent's constructor would throw
                // on them.
                if (eid < 0 || eid > 3)
                {
                    smdp.Reason = SmdpMessage.AckReason.InvalidParameter;
                    return;
                }

                // Only the text "1" marks the event as upper; any other value counts as lower.
                this.DfbEvent = new DfbEvent((DfbEventType)eid, smdp[6] == "1");
            };
        }
    }
}
