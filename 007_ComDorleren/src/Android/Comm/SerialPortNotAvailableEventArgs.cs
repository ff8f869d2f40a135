/*
 * Carries the SerialPort reported when a port is not available.
 */
namespace Com.Dorleren.Android.Comm {
	public class SerialPortNotAvailableEventArgs : global::System.EventArgs {

		SerialPort p0;

		public SerialPortNotAvailableEventArgs (SerialPort p0)
		{
			this.p0 = p0;
		}

		public SerialPort P0 {
			get { return p0; }
		}

	}
}
