/*
 * Protobuf wrapper that stores the route profile configuration as field 1.
 */
using ProtoBuf;

namespace Cyritro.Service.RPM
{
	[ProtoContract]
	public class RpmConfigStore
	{
		[ProtoMember(1)]
		public ProfileConfigurationSmdp Config;
	}
}
