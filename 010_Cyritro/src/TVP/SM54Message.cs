/*
 * Holds one persisted setting, an enable option, that is read from an SMDP message and written
 * back as text. ParseMessage reads field 5 into the nested data object. It sets Modified only when
 * the text form changes, and it puts back a saved copy if reading fails. EnabledOption exposes the
 * current value.
 */
using System;
using Evteza.Text.Smdp;

namespace Cyritro.TVP
{
    public class SM54Message : StatePersist
    {
        /// <summary>
        /// Current setting. A failed parse replaces it with the copy taken before parsing.
        /// </summary>
        private SM54Data smdpData;

        #region constructor
        public SM54Message()
        {
            smdpData = new SM54Data();
        }
        #endregion
        #region override ToString
        public override string ToString()
        {
            return smdpData.ToString();
        }
        #endregion
        #region ParseMessage
        public override void ParseMessage(string msgType, SmdpMessage smdp)
        {
            // A Count below 5 marks the message InvalidParameter and returns with the stored
            // setting untouched.
            if (smdp.Count < 5)
            {
                smdp.Reason = SmdpMessage.AckReason.InvalidParameter;
                return;
            }

            var recoveryData = smdpData.Clone();
            try
            {
                // The text form is compared before and after the read. Two different option values
                // give different text after the "54," prefix, which sets Modified; re-sending the
                // same value leaves Modified as it was.
                var oldStr = ToString();
                // Disabled is passed as GetInt's fallback value. The result is cast to
                // TvpEnableOption without checking its range.
                smdpData.enabledOption = (TvpEnableOption) smdp.GetInt(5, (int) TvpEnableOption.Disabled);
                if (!oldStr.Equals(ToString()))
                {
                    Modified = true;
                }
            }
            catch (Exception)
            {
                // Any exception puts back the pre-parse copy and marks the message
                // InvalidParameter.
                smdpData = recoveryData;
                smdp.Reason = SmdpMessage.AckReason.InvalidParameter;
            }
        }
        #endregion

        public TvpEnableOption EnabledOption
        {
            get
            {
                return smdpData.enabledOption;
            }
        }



        private class SM54Data
        {
            #region Properties
            internal TvpEnableOption enabledOption { get; set; }
            #endregion

            #region Non Default contructor
            internal SM54Data()
            {
                enabledOption = TvpEnableOption.Disabled;
            }
            /// <summary>
            /// Copy constructor used by Clone, so the rollback copy is a separate object from the
            /// one being changed.
            /// </summary>
            internal SM54Data(SM54Data data)
            {
                enabledOption = data.enabledOption;
            }
            #endregion
            #region Clone
            public SM54Data Clone()
            {
                return new SM54Data(this);

            }
            #endregion
            #region override ToString
            public override string ToString()
            {
                // Writes "54," and then the numeric enum value. ParseMessage compares this string
                // to detect changes.
                return string.Format("54,{0}",
                                     (int) enabledOption);
            }
            #endregion
        }
    }
}
