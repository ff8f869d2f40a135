/*
 * Carries the SerialPort and the accompanying string reported when a port closes.
 */
namespace Com.Dorleren.Android.Comm {
	public class SerialPortClosedEventArgs : global::System.EventArgs {

		SerialPort p0;
		string p1;

		public SerialPortClosedEventArgs (SerialPort p0, string p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}

		public SerialPort P0 {
			get { return p0; }
		}

		public string P1 {
			get { return p1; }
		}

	}
}
