/*
 * Outgoing message queue contract with Start/Stop, a Ready flag, enqueueing and gateway
 * attachment.
 */
# region

using Evteza.Text;
using Evteza.Text.Smdp;

# endregion

namespace Evteza.Client.Hub {
	public interface IOutMessageQueue
    {
        bool Ready { get; set; }

		void Start ();

		void Stop ();

		void Enqueue (SmdpOutMessage smdp);

		void SetGateway(IMessageGateway messageGateway);
	}
}
