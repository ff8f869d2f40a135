/*
 * Holds an optional-message setting: an enabled flag and a hint text. ParseMessage rejects
 * messages with fewer than five fields. It reads the flag from field 5 and the hint from field 6
 * when present. On any exception it restores the previous copy and marks the request invalid.
 * Modified is set only when the text form "62,<flag>,<escaped hint>" changes.
 */
using System;

using Text=Evteza.Text;
using Evteza.Text.Smdp;

namespace Cyritro.Service.Driver
{
    using Smdp=Evteza.Text.Smdp;
    public class SM62Message : Smdp.StatePersist
    {
        const int NumOfFields = 5;

        SM62Data smdpData;

        #region Properties
        public bool Enabled
        {
            get { return this.smdpData.enabled; }
        }
        public string HintText
        {
            get { return this.smdpData.hintText; }
        }
        #endregion

        #region Constructor
        public SM62Message ()
        {
            smdpData = new SM62Data();
        }
        #endregion

        #region Methods
        public override void ParseMessage (string msgType, Smdp.SmdpMessage smdp)
        {
            // SM_OPTIONAL_MESSAGE
            // S62,<enabled>,<hint text>
            if (smdp.Count < NumOfFields)
            {
                smdp.Reason = Smdp.SmdpMessage.AckReason.REQUEST_NOT_ACCEPTED_INVALID_DATA;
                return;
            }

            // The clone is restored if reading the fields throws.
            var smdpDataSave = this.smdpData.Clone ();
            try
            {
                var oldValue = this.ToString ();

                this.smdpData.enabled = smdp.GetBool (5);
                // When field 6 is absent the old hint stays, so leaving out the hint never clears
                // it.
                if (smdp.Count > 6)
                {
                    this.smdpData.hintText = smdp[6];
                }

                if (false == oldValue.Equals (this.ToString ()))
                {
                    this.Modified = true;
                }
            }
            catch (Exception)
            {
                this.smdpData = smdpDataSave;
                smdp.Reason = Smdp.SmdpMessage.AckReason.REQUEST_NOT_ACCEPTED_INVALID_DATA;
            }
        }

        public override string ToString()
        {
            return this.smdpData.ToString();
        }
        #endregion

        #region SM62Data
        class SM62Data
        {
            internal bool enabled = false;
            /// <summary>
            /// Starts null and is set only by a message that has field 6.
            /// </summary>
            internal string hintText;

            public object SmdpHelper { get; private set; }

            public SM62Data(SM62Data data)
            {
                this.enabled = data.enabled;
                this.hintText = data.hintText;
            }

            public SM62Data()
            {
            }

            public SM62Data Clone ()
            {
                return new SM62Data (this);
            }

            public override string ToString ()
            {
                // The hint is escaped before joining, since it is free text placed in a
                // comma-separated string.
                return string.Format ("62,{0},{1}", this.enabled ? "1" : "0", Text.MessageHelper.Escape (this.hintText));
            }
        }
        #endregion
    }
}
