/*
 * Binds the Java interface com/cyradex/sdk/remoteapi/OnTtsListener, whose single callback passes
 * one string from Java to a C# implementation.
 */
using System;
using Android.Runtime;

namespace Com.Cyradex.Sdk.Remoteapi
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/interface[@name='OnTtsListener']"
	[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/OnTtsListener", "", "Com.Cyradex.Sdk.Remoteapi.IOnTtsListenerInvoker")]
	public interface IOnTtsListener : global::Android.Runtime.IJavaObject, IDisposable
	{

		/// <summary>
		/// The signature (Ljava/lang/String;)V delivers a Java String as p0 and returns nothing.
		/// </summary>
		[global::Android.Runtime.Register ("onTts", "(Ljava/lang/String;)V", "GetOnTts_Ljava_lang_String_Handler:Com.Cyradex.Sdk.Remoteapi.IOnTtsListenerInvoker, Cyritro.Cyradex")] 
		void OnTts (string p0);

	}
}
