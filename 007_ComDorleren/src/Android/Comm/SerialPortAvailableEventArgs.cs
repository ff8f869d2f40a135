/*
 * Carries the SerialPort reported when a port becomes available.
 */
namespace Com.Dorleren.Android.Comm {
	public class SerialPortAvailableEventArgs : global::System.EventArgs {

		SerialPort p0;

		public SerialPortAvailableEventArgs (SerialPort p0)
		{
			this.p0 = p0;
		}

		public SerialPort P0 {
			get { return p0; }
		}

	}
}
