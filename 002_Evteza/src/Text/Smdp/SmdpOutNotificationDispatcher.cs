/*
 * Single shared dispatcher for outgoing SMDP messages. Parse hands a message to the base Process
 * only when its id is registered, and otherwise returns false.
 */
using Evteza.Net;

namespace Evteza.Text.Smdp
{
	public class SmdpOutNotificationDispatcher : MessageDispatcher<string, SmdpOutMessage>
	{
		static SmdpOutNotificationDispatcher()
		{
			This = new SmdpOutNotificationDispatcher();
		}

		private SmdpOutNotificationDispatcher()
		{
		}

		public static readonly SmdpOutNotificationDispatcher This;

		public bool Parse(string msgId, SmdpOutMessage smdp)
		{
			if (ContainsKey(msgId))
			{
				return Process(msgId, smdp);
			}
			return false;
		}
	}
}
