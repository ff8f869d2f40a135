/*
 * Adds out-messages, holds a manual block flag, looks up TransmitQueue by key.
 */
namespace Evteza.Client.Hub {
	public interface ITransmitManager {
        void AddOutMessage(OutQueueAdo m, bool last);

		bool ManualBlock { get; set; }

	    TransmitQueue this[string key] { get; }

    }
}
