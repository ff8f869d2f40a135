/*
 * Protobuf wrapper that stores an array of route records as field 1.
 */
using Cyritro.Language;
using Cyritro.Data;
using Evteza;

namespace Cyritro.Service.RPM
{
    [ProtoBuf.ProtoContract]
    public class RpmDataStore
    {
        [ProtoBuf.ProtoMember(1)]
        public RouteSmdp[] RouteArray;
    }
}
