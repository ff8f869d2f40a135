/*
 * Callback receiving a log entry's kind, tag and content.
 */
namespace Evteza.Diagnostics {

	public interface LogListener {
		void OnLog (LogKind kind, string tag, string content);
	}

}
