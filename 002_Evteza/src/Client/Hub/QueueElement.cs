using Evteza.Text.Smdp;

namespace Evteza.Client.Hub
{
	/// <summary>
	/// A queued outgoing message with the time it was last sent and how often it was sent.
	/// </summary>
	public class QueueElement
	{
		public QueueElement(SmdpOutMessage smdp)
		{
			Smdp = smdp;
		}

		public SmdpOutMessage Smdp { get; private set; }

		public long StartTime { get; set; }

		public int Count { get; set; }
	}
}
