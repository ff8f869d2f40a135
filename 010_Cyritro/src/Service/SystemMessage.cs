/*
 * A global popup message whose title, text, IsTTS flag, audio ID and actions are protobuf fields 1
 * to 5.
 */
using System;

namespace Cyritro.Service
{
	/// <summary>
	/// Use for Global Popup Message
	/// </summary>
	[Serializable]
	[ProtoBuf.ProtoContract()]
			public sealed partial class SystemMessage
	{
		public SystemMessage ()
		{
		}

		[ProtoBuf.ProtoMember(1)]
		public String Title { get; set; }

		[ProtoBuf.ProtoMember (2)]
		public String Message { get; set; }

		[ProtoBuf.ProtoMember (3)]
		public bool IsTTS { get; set; }

		[ProtoBuf.ProtoMember (4)]
		public int AudioID { get; set; }

		[ProtoBuf.ProtoMember (5)]
		public SystemMessageAction[] Actions { get; set; }

		/// <summary>
		/// These delegates carry no ProtoMember, so protobuf-net does not serialize them; they
		/// exist only at runtime.
		/// </summary>
		public Action OnConfirm;
		public Action OnCancel;

		public class SystemMessageAction
		{
			public SystemMessageAction ()
			{
			}

			public string Label { get; set; }

			public Action OnClick { get; set; }

		}

	}
}
