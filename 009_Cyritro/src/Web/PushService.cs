/*
 * Handles incoming push strings, using their prefix or shape to decide what happens next. A
 * message can trigger an SMDP queue fetch, pull packets over HTTP, hand raw bytes to an NMEA
 * scanner, or raise an alert. The scanner is created only in Start. Until then, the branches that
 * feed it throw, and the exception is logged.
 */
using System;
using System.Text;
using Evteza;
using Evteza.Text;
using Evteza.Text.Smdp;
using Evteza.Diagnostics;
using Evteza.Client;
using Cyritro.RunTime;

namespace Cyritro.Web
{
    using E = Resource.String; 

    public class PushService
    {
        private readonly CyritroBaseEngine engine;
        private NmeaDataScanner inputDataAcceptor;

        public NmeaDataScanner InputDataAcceptor {
            get { return inputDataAcceptor; }
        }

        public Action<string> Alert { get; set; }

        public PushService(CyritroBaseEngine engine)
        {
            this.engine = engine;
            SmdpDispatcher.This["B.111"].Handler += TestMultiPartMessageHandler2;
        }

        void TestMultiPartMessageHandler2(string id, SmdpMessage smdp)
        {
            // Logs only whether the binary payload is exactly 256 bytes long.
            bool success = (smdp as SmdpBinMessage).Payload.Length==256;

            Logger.Debug(this, "Received [\"B.111\"] message: " + success);
            
        }

        public void ReceivePushMessage(string message)
        {
            if (string.IsNullOrEmpty(message))
            { return; }

            try 
            {
                // These prefixes are checked before "$push". StartsWith is case-sensitive here, so
                // "$Push2" never reaches the lowercase branch.
                if(message.StartsWith("$Push2") || message.StartsWith("$Poll2"))
                {
                    engine.GetSmdpQueue(QueueFetchTriggers.Push);
                    return;
                }
                if(message.StartsWith("$push"))
                {
                    var bin = engine.HttpChannel.GetSmdps ( engine.DeviceInfo.AvlIdState.Value);
                    // An empty or failed fetch feeds nothing to the scanner.
                    if(bin != null && bin.Length>0)
                    {
                        inputDataAcceptor.Receive("Push", bin, -1);
                    }
                    return;
                }
                // Shorter messages that matched no prefix are dropped without any action.
                if(message.Length >= 11)
                {
                    // Splitting into at most five fields keeps any further commas inside the
                    // fifth. When the fourth field is "MP", the whole text goes to the scanner as
                    // UTF-8 bytes tagged "PushA".
                    var sp = message.Split( new char[]{','},5);
                    if( sp.Length >= 5 && "MP".Equals(sp[3]))
                    {
                        inputDataAcceptor.Receive("PushA", Encoding.UTF8.GetBytes(message),-1);
                    }
                    else if(SmdpMessage.IsSmdp(message))
                    {
                        engine.GetSmdpQueue(QueueFetchTriggers.Push);
                    }
                    else if(Alert != null)
                    { 
                        Alert(message);
                    }
                }
            }
            catch(Exception ex)
            {
                Logger.Error(this, ex);
            }
        }

        internal void Start()
        {
            inputDataAcceptor = NmeaScannerFactory.New((int)KindOfSmdpDeviceChannel.Http);
        }
    }
}
