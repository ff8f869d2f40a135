/*
 * Decodes an SMDP auxiliary output message into a sub-type, numeric code, event type and optional
 * info text. It forwards them as an event through the device's event service. It also exposes
 * checks for login, ID-change and status-change events based on the last decoded message.
 */
using Evteza.Text;
using Evteza.Text.Smdp;

namespace Cyritro.Qube
{
    public class AuxiliaryMessageHandler
    {
        private string evtInfo = "";
		private char subType;
        private int enumCode;
        private char evtType;

        private readonly QubeDevice qube;

        public AuxiliaryMessageHandler(QubeDevice qube)
        {
            this.qube = qube;
        }

        private void Reset()
        {
            // Clearing the info matters because field 7 is optional; without it, a short message
            // would resend the previous message's text.
            evtInfo = "";
            subType = '-';
        }

        public bool ParseMessage(SmdpOutMessage smdp)
        {
            Reset();
            Parse(smdp);
            // The code is sent as its decimal string, and the method returns true in every case
            // that does not throw.
            qube.EventService.Send(evtType, enumCode + "", evtInfo);
            return true;
        }

        public bool Parse(SmdpOutMessage outSmdp)
		{
			SmdpMessage parsedSmdp = outSmdp.Parse ();
			
			// Fields 4 and 6 contribute only their first character; an empty field throws on the
			// [0] index.
			this.subType = parsedSmdp[4][0];
            this.enumCode = parsedSmdp.GetInt(5);
            this.evtType = parsedSmdp[6][0];
			if (parsedSmdp.Count > 7) {
                this.evtInfo = parsedSmdp[7];
            }

            return true;
		}

        public bool IsLogin
        {
            get
            {
                // All three checks require sub-type 'I' and differ only in event type, which is
                // case-sensitive: 'R' means login, 'r' means status change.
                return subType=='I' && evtType=='R';
            }
        }

        public bool IsAvlIdChanged
        {
            get
            {
                return subType == 'I' && evtType == 'H';
            }
        }

        public bool IsStatusChanged
        {
            get
            {
                return subType == 'I' && evtType == 'r';
            }
        }
    }
}
