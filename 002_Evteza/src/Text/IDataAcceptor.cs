/*
 * Receives a byte buffer with a length, plus its typed sender.
 */
namespace Evteza.Text {
	public interface IDataAcceptor<T> {
		
		void Receive (T sender, byte[] data, int length);

	}
}
