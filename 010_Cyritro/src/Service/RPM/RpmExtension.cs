/*
 * Helpers for RPM framing. Outgoing payloads get a two-byte prefix whose first byte is the packet
 * type, and incoming payloads have that prefix read and stripped.
 */
using Evteza.Text.Smdp;
using System;

namespace Cyritro.Service.RPM
{
    public static class RpmExtension
    {
        private const int AppId = 101;

        public static DateTime Now
        {
            get
            {
                return DateTime.Now;
            }
        }

        public static SmdpBinMessage ToRpmDataMessage(this SmdpBinMessage smdp)
        {
            var data = smdp.Payload;
            smdp.PackageType = (int)data[0];
            // Example: payload [5, 0, a, b, c] gives PackageType 5 and payload [a, b, c]. A
            // payload shorter than two bytes makes the length negative, and the allocation throws.
            int payloadLength = data.Length - 2;
            byte[] payload = new byte[payloadLength];
            Array.Copy(data, 2, payload, 0, payloadLength);
            smdp.Payload = payload;
            return smdp;
        }

        public static void SendRpmMessage<T>(byte packetType, T routeHeaderRequest) where T : class
        {
            SmdpOutMessage smdp = SmdpBroker.ToServer("B", 1);
            byte[] bytes = BinarySerializer.ToBytes(routeHeaderRequest);
            var data = new byte[bytes.Length + 2];
            // The second byte stays zero; serialized data starts at index 2, the offset
            // ToRpmDataMessage strips.
            data[0] = packetType;
            Array.Copy(bytes, 0, data, 2, bytes.Length);
            SmdpBinary.Build(smdp, AppId, "", packetType, data);
            smdp.Send();
        }
    }
}
