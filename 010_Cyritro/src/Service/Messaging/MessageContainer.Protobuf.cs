/*
 * Protobuf-net contracts: a group of text messages under field 100, and a container holding lists
 * of tools, canned menu items, inbox items, outboxes, message IDs and light logics as fields 1 to
 * 6. IgnoreListHandling makes protobuf-net serialize the container's members instead of treating
 * the class itself as a list.
 */
using System;
using System.Collections.Generic;
using Cyritro;
using ProtoBuf;
using Evteza.IO;

namespace Cyritro.Service.Messaging
{
	//For APIService Text Message
	[ProtoContract]
			public class TextMessageGroup
	{
		[ProtoMember (100)]
		public List<TextMessage> TextMessages { get; set; }
	}

	[Serializable]
	[ProtoContract (IgnoreListHandling = true)]
			public partial class MessageContainer
	{
		/// <summary>
		/// The private constructor stops other code from creating instances with new.
		/// </summary>
		private MessageContainer ()
		{
		}

		[ProtoMember (1)]
		public List<ToolsCollection> Tools { get; set; }

		[ProtoMember (2)]
		public List<CannedMenuItem> CannedMenu { get; set; }

		[ProtoMember (3)]
		public List<Inbox.InboxItem> Inbox { get; set; }

		[ProtoMember (4)]
		public List<Outbox> OutBox { get; set; }

		[ProtoMember (5)]
		public List<MessageId> MessageIds { get; set; }

		[ProtoMember (6)]
		public List<LightsLogic> LightLogics { get; set; }
	}
}
