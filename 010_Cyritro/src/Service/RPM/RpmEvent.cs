/*
 * ProtoBuf contract for an RPM event; member numbers 1 to 4 fix each field's wire tag.
 */
using ProtoBuf;
using System;

namespace Cyritro.Service.RPM
{
    [ProtoContract]
    public class RpmEvent
    {
        [ProtoMember(1)]
        public DateTime DateTime;
        [ProtoMember(2)]
        public double Latitude;

        [ProtoMember(3)]
        public double Longitude;

        [ProtoMember(4)]
        public int Number;
    }
}
