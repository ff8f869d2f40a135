/*
 * Holds eight auto status-change schemes and routes SMDP set and query messages to them.
 * ParseMessage builds a fresh SchemeItem from an SC message and swaps it into the array only when
 * parsing succeeds. QueryMessage records which scheme was asked for, so ToString formats that
 * scheme. The Start and Stop methods pass the request to every item to subscribe or unsubscribe
 * movement events. Reset returns all items to disabled and puts scheme 0 on its defaults.
 */
using Evteza;
using Evteza.Text;
using Evteza.Text.Smdp;

namespace Cyritro.Service.Driver
{
    /// Driver status scheme manager.
    public class DriverScheme : StatePersist
    {
        internal const int MaxSchemes = 8;

        internal DriverStatusMessage driverStatus;

        /// SMDP Parser - AUTO COS (click).
        ///commands:ACC,ACT,SC,NEWC,CURR,ES,EE
        internal SchemeItem[] items = new SchemeItem[MaxSchemes];

        /// Subscribe event message.
        private readonly SubscribeEventMessage subscribeEventMessage;

        int querySchemeId;

        public DriverScheme(DriverStatusMessage driverStatus)
        {
            this.Query = QueryMessage;

            this.driverStatus = driverStatus;
            this.subscribeEventMessage = new SubscribeEventMessage(this);

            for (int i = 0; i < MaxSchemes; ++i)
            {
                items[i] = new SchemeItem(this, i);
            }
            Reset();
        }

        /// Return true if parameters of SC are ok.
        /// @Response
        /// <para>Acknowledgement</para>
        /// @Set
        /// <c>A00,SC,scheme_no,type,distance,destination_status_id,originating_id_list</c>
        /// <para>Example</para>
        /// <c>A00,SC,1,0</c> -- Disable Scheme 1
        public override void ParseMessage(string msgType, SmdpMessage smdp)
        {
            // The scheme number must be 0 to 7. For example, 8 or -1 is answered with BadParam and
            // leaves the array untouched.
            int index = smdp.GetInt(5);
            if (index < 0 || index >= MaxSchemes)
            {
                smdp.Reason = SmdpMessage.AckReason.BadParam;
                return;
            }

            SchemeItem newItem = new SchemeItem(this, index);

            // The old item's subscription is stopped before the new one is parsed. If parsing
            // fails, the old item stays in the array with detection stopped.
            items[index].StopAutoDetectionOfMovement();

            if (newItem.ProcessAutoCosConfigMessage(smdp))
            {
                items[index] = newItem;
                newItem.StartAutoDetectionOfMovement();
                Modified = true;
            }
        }

        ///
        /// @Request
        /// <c>A00,QC,scheme_no</c>
        /// @Response
        /// <c>Q00,SC,scheme_no,type,distance,destination_status_id,originating_id_list</c>
        void QueryMessage(SmdpMessage smdp)
        {
            int index = smdp.GetInt(6);
            if (index < 0 || index >= MaxSchemes)
            {
                smdp.Reason = SmdpMessage.AckReason.BadParam;
                return;
            }
            // ToString formats the scheme at this index, so it has to be set before the query
            // reply is sent.
            querySchemeId = index;
            SmdpBroker.SendQueryMessage(smdp, this);
        }

        /// Save parameters.
        public override string ToString()
        {
            // The record starts with 10, the handler id that DriverService registers for this
            // object. For example, a disabled scheme 1 gives "10,1,0".
            return string.Format("{0},{1},{2}", 10, querySchemeId, items[querySchemeId].ToString());
        }

        /// Callback on changed auto-status
        public void OnAutoSchemeChanged()
        {
            for (int i = 0; i < MaxSchemes; ++i)
            {
                items[i].StartAutoDetectionOfMovement();
            }
        }

        /// Stop detecting "vehicle movement" event.
        public void StopAllDetectionOfMovement()
        {
            for (int i = 0; i < MaxSchemes; ++i)
            {
                items[i].StopAutoDetectionOfMovement();
            }
        }

        /// Start detecting "vehicle movement" event.
        public void StartAllDetectionOfMovement()
        {
            for (int i = 0; i < MaxSchemes; ++i)
            {
                items[i].StartAutoDetectionOfMovement();
            }
        }

        internal void Reset()
        {
            for (int i = 0; i < DriverScheme.MaxSchemes; ++i)
            {
                this.items[i].Reset();
            }
            // Only scheme 0 gets defaults; schemes 1 to 7 stay disabled after a reset.
            this.items[0].SetDefault();
        }

        public void ResetScheme0()
        {
            // A configured scheme 0 is left as it is. Defaults apply only when it is not
            // available.
            if (items[0].available)
            {
                return;
            }
            items[0].SetDefault();
        }
    }
}
