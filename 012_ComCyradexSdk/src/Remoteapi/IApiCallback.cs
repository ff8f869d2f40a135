/*
 * Binds the Java interface com/cyradex/sdk/remoteapi/ApiCallback for .NET, so a C# implementation
 * can be passed to Java and receive its three callbacks. Java-side instances are wrapped by the
 * invoker type named in the attribute.
 */
using System;
using Android.Runtime;

namespace Com.Cyradex.Sdk.Remoteapi
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/interface[@name='ApiCallback']"
	[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/ApiCallback", "", "Com.Cyradex.Sdk.Remoteapi.IApiCallbackInvoker")]
	public interface IApiCallback : global::Android.Runtime.IJavaObject, IDisposable
	{

		/// <summary>
		/// The signature (ILjava/lang/String;)V maps a Java int and String to p0 and p1 and returns
		/// void.
		/// </summary>
		[global::Android.Runtime.Register ("onEvent", "(ILjava/lang/String;)V", "GetOnEvent_ILjava_lang_String_Handler:Com.Cyradex.Sdk.Remoteapi.IApiCallbackInvoker, Cyritro.Cyradex")] 
		void OnEvent (int p0, string p1);

		[global::Android.Runtime.Register ("onServiceConnected", "()V", "GetOnServiceConnectedHandler:Com.Cyradex.Sdk.Remoteapi.IApiCallbackInvoker, Cyritro.Cyradex")] 
		void OnServiceConnected ();

		[global::Android.Runtime.Register ("onServiceDisconnected", "()V", "GetOnServiceDisconnectedHandler:Com.Cyradex.Sdk.Remoteapi.IApiCallbackInvoker, Cyritro.Cyradex")] 
		void OnServiceDisconnected ();

	}
}
