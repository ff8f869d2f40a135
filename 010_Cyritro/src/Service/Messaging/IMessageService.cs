/*
 * Messaging service contract: the new-message count, inbox and outbox, and the message being
 * replied to. It also declares calls to send text or forms, show a map, and delete a message.
 */
using Cyritro.Service.Messaging.Form;
using Evteza;

namespace Cyritro.Service.Messaging
{
	public interface IMessageService
	{
		int NewCount { get; }

		Inbox Inbox { get; }

		Outbox Outbox { get; }

		MessageItem ReplyMessage { get; set; }

		void SendMessage (string text, bool toOutBox = true);

		void SendForm (TextMessage sender);

		void ShowMap (MessageItem msgItem, bool go);

		void DeleteMessage (MessageItem item, string content);
	}
}
