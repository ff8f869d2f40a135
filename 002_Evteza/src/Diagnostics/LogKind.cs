/*
 * Severity levels rising from Terminal 1 to Fatal 50, with gaps between values.
 */
namespace Evteza.Diagnostics {
	// API level 23
	// http://developer.android.com/reference/android/util/Log.html#d%28java.lang.String,%20java.lang.String%29

	public enum LogKind {
		Terminal = 1,
		Debug = 10,
		Trace = 12,
		Info = 20,
		Warning = 30,
		Error = 40,
		Fatal = 50
	}

}
