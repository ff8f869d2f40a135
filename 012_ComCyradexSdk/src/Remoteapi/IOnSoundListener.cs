/*
 * Binds the Java interface com/cyradex/sdk/remoteapi/OnSoundListener, whose single callback passes
 * one boolean from Java to a C# implementation.
 */
using System;
using Android.Runtime;

namespace Com.Cyradex.Sdk.Remoteapi
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/interface[@name='OnSoundListener']"
	[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/OnSoundListener", "", "Com.Cyradex.Sdk.Remoteapi.IOnSoundListenerInvoker")]
	public interface IOnSoundListener : global::Android.Runtime.IJavaObject, IDisposable
	{

		/// <summary>
		/// The signature (Z)V turns a Java boolean into p0 and returns nothing.
		/// </summary>
		[global::Android.Runtime.Register ("onSound", "(Z)V", "GetOnSound_ZHandler:Com.Cyradex.Sdk.Remoteapi.IOnSoundListenerInvoker, Cyritro.Cyradex")] 
		void OnSound (bool p0);

	}
}
