# region

using System;
using Evteza.Text.Smdp;

# endregion

namespace Evteza.Text
{
    /// <summary>
    /// Sends messages out, routes SMDP to devices and passes NMEA input to the dispatcher.
    /// </summary>
    public interface IMessageGateway
    {
        void SendMessage(object message);

        /// <summary>
        /// Dispatcher will process the NMEA sentence.
        /// </summary>
        Func<NmeaDataMessage, bool> Dispatcher { set; get; }

        /// <summary>
        /// IO gateway will route the message to the destination device.
        /// </summary>
        Func<SmdpOutMessage, bool> RouteTo { set; get; }

        void AcceptMessage(NmeaDataMessage n);
    }

    /// <summary>
    /// Parses data according to the given message type.
    /// </summary>
    public interface IMessageHandler<D>
    {
        void ParseMessage(string msgType, D data);
    }
}
