/*
 * Two protobuf-net enums whose wire values are fixed explicitly. Ignition actions run from 0 to 4.
 * In registration states, NetworkError is -1, None is 0, and the remaining states run from 100 to
 * 104. Each ProtoEnum attribute pins both the name and the number, so renumbering a member changes
 * how already serialized data decodes.
 */
namespace Cyritro {
	using ProtoBuf;

	[global::ProtoBuf.ProtoContract()]
			public enum IgnitionAction {

		[global::ProtoBuf.ProtoEnum(Name="Activated", Value=0)]
				Activated = 0,

		[global::ProtoBuf.ProtoEnum(Name="On", Value=1)]
				On = 1,

		[global::ProtoBuf.ProtoEnum(Name="Off", Value=2)]
				Off = 2,

		[global::ProtoBuf.ProtoEnum(Name="SelectStatusOn", Value=3)]
				SelectStatusOn = 3,

		[global::ProtoBuf.ProtoEnum(Name="SelectStatusOff", Value=4)]
				SelectStatusOff = 4
	}

	[global::ProtoBuf.ProtoContract()]
			public enum RegistrationStates {

		[global::ProtoBuf.ProtoEnum(Name="NetworkError", Value=-1)]
				NetworkError = -1,

		[global::ProtoBuf.ProtoEnum(Name="None", Value=0)]
				None = 0,

		[global::ProtoBuf.ProtoEnum(Name="Registered", Value=100)]
				Registered = 100,

		[global::ProtoBuf.ProtoEnum(Name="Preparing", Value=101)]
				Preparing = 101,

		[global::ProtoBuf.ProtoEnum(Name="Success", Value=102)]
				Success = 102,

		[global::ProtoBuf.ProtoEnum(Name="Unauthorised", Value=103)]
				Unauthorised = 103,

		[global::ProtoBuf.ProtoEnum(Name="Blocked", Value=104)]
				Blocked = 104
	}
}
