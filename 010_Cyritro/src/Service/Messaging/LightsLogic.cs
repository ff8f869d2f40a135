using ProtoBuf;

namespace Cyritro.Service.Messaging
{
	/// <summary>
	/// Entry of the protobuf MessageContainer; it carries no fields of its own.
	/// </summary>
	[ProtoContract]
	public class LightsLogic
	{
	}
}
