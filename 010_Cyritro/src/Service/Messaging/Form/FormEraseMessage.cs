/*
 * Reads an erase request from an SMDP message and reports problems through the message's Reason
 * instead of throwing.
 */
using System;
using Evteza.Text.Smdp;

namespace Cyritro.Service.Messaging.Form
{
    /// <summary>
    /// Form erase "FE": formId, defId, utc, NameID.
    /// </summary>
    public class FormEraseMessage
    {
        const int NumOfFields = 8;

        public int FormId { get; private set; }
        public int DefId { get; private set; }
        public String Utc { get; private set; }
        public int NameId { get; private set; }

        public void Parse(SmdpMessage smdp)
        {
            // Fewer than eight parts sets InvalidContext and leaves every property unchanged.
            if (smdp.Count < NumOfFields)
            {
                smdp.Reason = SmdpMessage.AckReason.InvalidContext;
                return;
            }
            try
            {
                // Only the form id has no fallback. A failing read sets InvalidParameter, and
                // properties assigned before the failure keep their new values.
                FormId = smdp.GetInt(4);
                DefId = smdp.GetInt(5, -1);
                Utc = smdp[6];
                NameId = smdp.GetInt(7, -1);
            }
            catch (Exception)
            {
                smdp.Reason = SmdpMessage.AckReason.InvalidParameter;
            }
        }
    }
}
