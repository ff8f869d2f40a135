using System;
using Android.Runtime;

#pragma warning disable 1591

namespace Com.Dorleren.Android.Comm
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dorleren.android.comm']/interface[@name='SerialPortStatusListener']"
	[Register ("com/dorleren/android/comm/SerialPortStatusListener", "", "Com.Dorleren.Android.Comm.ISerialPortStatusListenerInvoker")]
	public interface ISerialPortStatusListener : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.comm']/interface[@name='SerialPortStatusListener']/method[@name='serialPortAvailable' and count(parameter)=1 and parameter[1][@type='com.dorleren.android.comm.SerialPort']]"
		[Register ("serialPortAvailable", "(Lcom/dorleren/android/comm/SerialPort;)V", "GetSerialPortAvailable_Lcom_dorleren_android_comm_SerialPort_Handler:Com.Dorleren.Android.Comm.ISerialPortStatusListenerInvoker, Cyritro.Dorleren")]
		void SerialPortAvailable (global::Com.Dorleren.Android.Comm.SerialPort p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.comm']/interface[@name='SerialPortStatusListener']/method[@name='serialPortClosed' and count(parameter)=2 and parameter[1][@type='com.dorleren.android.comm.SerialPort'] and parameter[2][@type='java.lang.String']]"
		[Register ("serialPortClosed", "(Lcom/dorleren/android/comm/SerialPort;Ljava/lang/String;)V", "GetSerialPortClosed_Lcom_dorleren_android_comm_SerialPort_Ljava_lang_String_Handler:Com.Dorleren.Android.Comm.ISerialPortStatusListenerInvoker, Cyritro.Dorleren")]
		void SerialPortClosed (global::Com.Dorleren.Android.Comm.SerialPort p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.comm']/interface[@name='SerialPortStatusListener']/method[@name='serialPortNotAvailable' and count(parameter)=1 and parameter[1][@type='com.dorleren.android.comm.SerialPort']]"
		[Register ("serialPortNotAvailable", "(Lcom/dorleren/android/comm/SerialPort;)V", "GetSerialPortNotAvailable_Lcom_dorleren_android_comm_SerialPort_Handler:Com.Dorleren.Android.Comm.ISerialPortStatusListenerInvoker, Cyritro.Dorleren")]
		void SerialPortNotAvailable (global::Com.Dorleren.Android.Comm.SerialPort p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.comm']/interface[@name='SerialPortStatusListener']/method[@name='serialPortOpened' and count(parameter)=2 and parameter[1][@type='com.dorleren.android.comm.SerialPort'] and parameter[2][@type='java.lang.String']]"
		[Register ("serialPortOpened", "(Lcom/dorleren/android/comm/SerialPort;Ljava/lang/String;)V", "GetSerialPortOpened_Lcom_dorleren_android_comm_SerialPort_Ljava_lang_String_Handler:Com.Dorleren.Android.Comm.ISerialPortStatusListenerInvoker, Cyritro.Dorleren")]
		void SerialPortOpened (global::Com.Dorleren.Android.Comm.SerialPort p0, string p1);
	}
}
