/*
 * Handles the "U" SMDP message that reports the result of a driver logon. The constructor
 * registers ParseMessage with the shared dispatcher. ParseMessage checks the fields, fills the
 * inherited Pin, Description, Response and SourceDevice, and then passes itself to UpdateAction.
 * Any failed check sets the message's ack reason to BadParam and skips the callback.
 */
using System;
using Evteza;
using Evteza.Text;
using Evteza.Text.Smdp;

namespace Cyritro.Service.Driver
{
    /// driver identity manager.
    public class DriverIdUpdateMessage : LogonResponse, ISmdpHandler
    {
        /// driver login update.
        public const string UPDATE_Cmd_Logon = "upd.logon";

        ///<summary>CMD U,I, attributes.</summary>
        const int NumOfFields = 6;

        internal System.Action<LogonResponse> UpdateAction = null;

        /// driver identity manager.
        public DriverIdUpdateMessage()
        {
            SmdpDispatcher.This.Add("U", ParseMessage);
        }

        ///<see cref="IMessageHandler.ParseMessage"/>
        public void ParseMessage(string msgType, SmdpMessage smdp)
        {
            // The message is kept before any checks, so the callback can later set an ack reason
            // on the original message.
            this.Tag = smdp;
            if (smdp.Count < NumOfFields)
            {
                smdp.Reason = SmdpMessage.AckReason.BadParam;
                return;
            }

            int logonSource;
            try
            {
                logonSource = smdp.GetInt(4);
                Pin = smdp[5];
                // The description in field 6 is optional. Without it, Description becomes an empty
                // string rather than keeping an earlier value.
                if (smdp.Count > 6)
                {
                    Description = smdp[6];
                }
                else
                {
                    Description = "";
                }
            }
            catch (Exception)
            {
                smdp.Reason = SmdpMessage.AckReason.BadParam;
                return;
            }

            // Only codes 1 to 4 are accepted. For example, 0 or 5 is rejected here before the cast
            // to LoginResponseCode.
            if (logonSource > 4 || logonSource < 1)
            {
                smdp.Reason = SmdpMessage.AckReason.BadParam;
                return;
            }

            Response = (LoginResponseCode)logonSource;
            SourceDevice = smdp.Source;

            if (UpdateAction != null)
            {
                UpdateAction(this);
            }
        }
    }
}
