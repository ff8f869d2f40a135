namespace Evteza.Text
{
	/// <summary>
	/// Builds the scanner of a device channel: each sentence it finds is marked with the channel id
	/// and handed to the registered message gateway. A filter, when given, drops the sentences
	/// whose text it refuses.
	/// </summary>
	public static class NmeaScannerFactory
	{
		public static NmeaDataScanner New(int channel, IMessageFilter filter = null)
		{
			return new NmeaDataScanner(n => {
				if (filter != null && !filter.Filter(n.GetNmeaString()))
					return;
				n.ChannelId = channel;
				var gateway = ServiceContainer.GetService<IMessageGateway>();
				if (gateway != null)
					gateway.AcceptMessage(n);
			});
		}
	}
}
