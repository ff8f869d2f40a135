// Stand-in for the in-vehicle gateway device (the Qube), for running the app on a desktop.
// It listens on UDP 127.0.0.1:2001, where the app's UDP channel (40) sends from its port 2000,
// acknowledges each SMDP message the app sends, prints every sentence it receives and sends each
// line typed on standard input to the app as a sentence. It answers nothing else by itself.
// Usage: Gateway.exe [address [listenPort [appPort]]]   (defaults 127.0.0.1 2001 2000)
using System;
using System.Net;
using System.Text;
using System.Threading;
using Evteza.Net;
using Evteza.Text;
using Evteza.Text.Smdp;

namespace Gateway
{
	static class Program
	{
		static UdpService udp;
		static IPEndPoint app;

		static int Main(string[] args)
		{
			var address = IPAddress.Parse(args.Length > 0 ? args[0] : "127.0.0.1");
			var listen = new IPEndPoint(address, args.Length > 1 ? int.Parse(args[1]) : 2001);
			app = new IPEndPoint(address, args.Length > 2 ? int.Parse(args[2]) : 2000);

			var scanner = new NmeaDataScanner(Receive);
			udp = new UdpService((ep, data) => {
				foreach (var text in Encoding.UTF8.GetString(data).TrimEnd('\r', '\n').Split('\n'))
					Console.WriteLine("<- " + text.TrimEnd('\r'));
				scanner.Receive(ep, data);
			});
			udp.Start("Gateway", listen);
			if (!udp.IsAlive) {
				Console.Error.WriteLine("cannot listen on " + listen);
				return 1;
			}
			Console.WriteLine("gateway on " + listen + ", app at " + app);

			string line;
			while ((line = Console.ReadLine()) != null) {
				line = line.Trim();
				if (line.Length == 0)
					continue;
				// A typed sentence without its checksum gets "*HH\r\n", as the app's own frames end.
				var sentence = "$" + line.TrimStart('$');
				Send(SmdpMessage.IsSmdp(sentence) ? sentence + "\r\n" : MessageHelper.ToNmeaMessage("{0}", sentence.Substring(1)));
			}
			// Standard input closed: keep acknowledging until the process is ended.
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}

		/// <summary>
		/// Each complete sentence with a valid checksum; every SMDP message but an acknowledgement is
		/// acknowledged as the app's transmit queue expects: "A" (or "N") with the same sequence.
		/// </summary>
		static void Receive(NmeaDataMessage n)
		{
			if (!n.IsSmdp())
				return;
			var smdp = n.ToSmdp();
			if (smdp.IsAckedMessage)
				return;
			// A compressed message ("d") is shown unpacked as well.
			if (smdp.IsSpecificMessage("d")) {
				var unzipped = n.Decompress();
				Console.WriteLine("   $" + Encoding.UTF8.GetString(unzipped.Raw, 0, unzipped.RawLength).TrimEnd('\r', '\n'));
			}
			Send(smdp.Acknowledge().Text);
		}

		static void Send(string sentence)
		{
			Console.WriteLine("-> " + sentence.TrimEnd('\r', '\n'));
			udp.Client.SendTo(app, sentence);
		}
	}
}
