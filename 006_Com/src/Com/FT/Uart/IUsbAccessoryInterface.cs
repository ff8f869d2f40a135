#pragma warning disable 1591

namespace Com.FT.Uart
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ft.uart']/interface[@name='UsbAccessoryInterface']"
	[global::Android.Runtime.Register ("com/ft/uart/UsbAccessoryInterface", "", "Com.FT.Uart.IUsbAccessoryInterfaceInvoker")]
	public interface IUsbAccessoryInterface : global::Android.Runtime.IJavaObject, global::System.IDisposable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ft.uart']/interface[@name='UsbAccessoryInterface']/method[@name='DestroyAccessory' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("DestroyAccessory", "(Z)V", "GetDestroyAccessory_ZHandler:Com.FT.Uart.IUsbAccessoryInterfaceInvoker, Cyritro.FtUart")]
		void DestroyAccessory (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ft.uart']/interface[@name='UsbAccessoryInterface']/method[@name='Read' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("Read", "([B)I", "GetRead_arrayBHandler:Com.FT.Uart.IUsbAccessoryInterfaceInvoker, Cyritro.FtUart")]
		int Read (byte[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ft.uart']/interface[@name='UsbAccessoryInterface']/method[@name='ResumeAccessory' and count(parameter)=0]"
		[global::Android.Runtime.Register ("ResumeAccessory", "()I", "GetResumeAccessoryHandler:Com.FT.Uart.IUsbAccessoryInterfaceInvoker, Cyritro.FtUart")]
		int ResumeAccessory ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ft.uart']/interface[@name='UsbAccessoryInterface']/method[@name='SetConfig' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='byte'] and parameter[3][@type='byte'] and parameter[4][@type='byte'] and parameter[5][@type='byte']]"
		[global::Android.Runtime.Register ("SetConfig", "(IBBBB)V", "GetSetConfig_IBBBBHandler:Com.FT.Uart.IUsbAccessoryInterfaceInvoker, Cyritro.FtUart")]
		void SetConfig (int p0, sbyte p1, sbyte p2, sbyte p3, sbyte p4);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ft.uart']/interface[@name='UsbAccessoryInterface']/method[@name='Write' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("Write", "([BI)V", "GetWrite_arrayBIHandler:Com.FT.Uart.IUsbAccessoryInterfaceInvoker, Cyritro.FtUart")]
		void Write (byte[] p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ft.uart']/interface[@name='UsbAccessoryInterface']/method[@name='getAlive' and count(parameter)=0]"
		bool Alive {
			// The runtime finds the handler by this name on IUsbAccessoryInterfaceInvoker in the
			// Cyritro.FtUart assembly. Renaming either the handler or the invoker without updating
			// this string breaks registration of Java implementations. The "()Z" signature must
			// match the Java getAlive method exactly.
			[global::Android.Runtime.Register ("getAlive", "()Z", "GetGetAliveHandler:Com.FT.Uart.IUsbAccessoryInterfaceInvoker, Cyritro.FtUart")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ft.uart']/interface[@name='UsbAccessoryInterface']/method[@name='getStatus' and count(parameter)=0]"
		int Status {
			// As with Alive, the handler name, the invoker type and the "()I" signature must all
			// match the Java getStatus method, or the binding fails at runtime, not at compile
			// time.
			[global::Android.Runtime.Register ("getStatus", "()I", "GetGetStatusHandler:Com.FT.Uart.IUsbAccessoryInterfaceInvoker, Cyritro.FtUart")]
			get;
		}

	}
}
