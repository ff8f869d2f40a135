using System;
using Android.Runtime;

namespace Com.Cyradex.Sdk.Aidl
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.cyradex.sdk.aidl']/interface[@name='IRemoteServiceCallback']"
	[Register ("com/cyradex/sdk/aidl/IRemoteServiceCallback", "", "Com.Cyradex.Sdk.Aidl.IRemoteServiceCallbackInvoker")]
	public interface IRemoteServiceCallback : global::Android.OS.IInterface, IJavaObject, IDisposable
	{
	}
}
