using System;
using Android.Runtime;

#pragma warning disable 1591

namespace Com.Dorleren.Android.Comm
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dorleren.android.comm']/interface[@name='SerialPortReleaseCallback']"
	[Register ("com/dorleren/android/comm/SerialPortReleaseCallback", "", "Com.Dorleren.Android.Comm.ISerialPortReleaseCallbackInvoker")]
	public interface ISerialPortReleaseCallback : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.comm']/interface[@name='SerialPortReleaseCallback']/method[@name='serialPortReleaseRequested' and count(parameter)=2 and parameter[1][@type='com.dorleren.android.comm.SerialPort'] and parameter[2][@type='java.lang.String']]"
		[Register ("serialPortReleaseRequested", "(Lcom/dorleren/android/comm/SerialPort;Ljava/lang/String;)V", "GetSerialPortReleaseRequested_Lcom_dorleren_android_comm_SerialPort_Ljava_lang_String_Handler:Com.Dorleren.Android.Comm.ISerialPortReleaseCallbackInvoker, Cyritro.Dorleren")]
		void SerialPortReleaseRequested (global::Com.Dorleren.Android.Comm.SerialPort p0, string p1);
	}
}
