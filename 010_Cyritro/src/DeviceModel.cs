/*
 * Device model codes, marked as a protobuf contract for serialization.
 */
namespace Cyritro
{
	[ProtoBuf.ProtoContract()]
			public enum DeviceModel
	{
		iPhone = 0,
		Android = 1,
		Windows = 2,
		SmartPhone = 3,
		VIMIII = 4
	}
}
