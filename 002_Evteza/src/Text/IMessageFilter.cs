/*
 * Predicate over a message string, answering true or false.
 */
namespace Evteza.Text {
	public interface IMessageFilter {

		bool Filter (string message);

	}
}
