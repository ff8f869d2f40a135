/*
 * Switchable log sink taking a sender, format string and arguments.
 */
namespace Evteza.Diagnostics {
	public interface ILog {
		bool Enabled { get; set; }

		void Log (object sender, string fmt, params object[] args);

	}
}
