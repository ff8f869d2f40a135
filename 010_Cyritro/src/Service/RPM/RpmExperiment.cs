/*
 * Registers a handler for B.318 messages when the shared instance is built. Packets of type 1 have
 * their payload deserialized into an RpmEvent, and other types are ignored. Run fills a sample
 * event with the current time and fixed coordinates and serializes it to bytes.
 */
using System;
using Evteza.Text.Smdp;

namespace Cyritro.Service.RPM
{

    public class RpmExperiment
    {
        public static readonly RpmExperiment This;

        static RpmExperiment()
        {
            This = new RpmExperiment();
        }

        private RpmExperiment()
        {
            // Registration sits in the private constructor, so it runs once, when the static This
            // is first initialized.
            SmdpDispatcher.This.Add("B.318", (k, s) =>
            {
                Parse((SmdpBinMessage)s);
            });
        }

        private void Parse(SmdpBinMessage smdpBinMessage)
        {
            int type = smdpBinMessage.PackageType;
            switch (type)
            {
                case 1:
                    GetRpmEvent(smdpBinMessage.Payload);
                    break;
            }
        }

        public void Run()
        {
            RpmEvent rpmEvent = new RpmEvent();
            rpmEvent.DateTime = System.DateTime.Now;
            rpmEvent.Latitude = -36.345;
            rpmEvent.Longitude = 124.2345;
            byte[] bytesToSend = BinarySerializer.ToBytes(rpmEvent);
            return;
        }

        private RpmEvent GetRpmEvent(byte[] payLoad)
        {
            return BinarySerializer.ToObject<RpmEvent>(payLoad);
        }
    }
}
