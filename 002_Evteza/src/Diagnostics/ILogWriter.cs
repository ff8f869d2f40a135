/*
 * Sink appending one already formatted log message string.
 */
# region


# endregion

namespace Evteza.Diagnostics {
	public interface ILogWriter {
		void Append (string message);
	}
}
