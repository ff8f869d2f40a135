/*
 * Holds the last reported GPS position in a static property and stamps it onto each outgoing text
 * message before the message is formatted and sent to the server. Send lets a caller adjust the
 * formatted message through preAction before it goes out. The position starts at zero latitude and
 * longitude until UpdateLocation is called.
 */
using System;
using Evteza;
using Evteza.IO;
using Evteza.Threading;
using Evteza.Diagnostics;
using Evteza.Text.Smdp;

namespace Cyritro.Service.Messaging
{
	public class AsyncTextMessageSender
	{
		private const bool D = false;
		private static readonly AsyncTextMessageSender This;
		static AsyncTextMessageSender()
		{
			AsyncTextMessageSender.This = new AsyncTextMessageSender();
		}

		private AsyncTextMessageSender()
		{
			AsyncTextMessageSender.GpsLocation = new GpsPosition(true, 0.0, 0.0);
		}

		public static GpsPosition GpsLocation
		{
			get;private set;
		}
		
		public static void UpdateLocation(float lat, float lon)
		{
			AsyncTextMessageSender.GpsLocation = new GpsPosition(true,lat, lon);
		}

		public static void Send(TextMessage textMsg, Action<SmdpOutMessage> preAction = null)
		{
			textMsg.SetPosition(AsyncTextMessageSender.GpsLocation);
			SmdpOutMessage smdp = SmdpBroker.ToServer(textMsg.MsgType, 1).Format(textMsg.ToString());
			if (preAction != null) {
				preAction(smdp);
			}
			smdp.Send();
		}
	}
}
