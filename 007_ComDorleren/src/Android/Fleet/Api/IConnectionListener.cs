/*
 * Declares the managed side of the Java callback interface
 * com/dorleren/android/fleet/api/IConnectionListener, which reports when a provider's service
 * connects or disconnects.
 */
using System;
using Android.Runtime;
using Com.Dorleren.Android.Fleet.Api;

#pragma warning disable 1591

namespace Com.Dorleren.Android.Fleet.Api {
	/// <summary>
	/// The third argument names the invoker type the runtime uses to wrap Java objects that
	/// implement this interface.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/dorleren/android/fleet/api/IConnectionListener", "", "Com.Dorleren.Android.Fleet.Api.IConnectionListenerInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.dorleren.android.fleet.api.BaseProvider<T>"})]
	public interface IConnectionListener : IJavaObject {

		// The JNI signature shows Java passes a BaseProvider, so p0 is never a non-provider object
		// unless it is null.
		[Register ("onServiceConnected", "(Lcom/dorleren/android/fleet/api/BaseProvider;)V", "GetOnServiceConnected_Lcom_dorleren_android_fleet_api_BaseProvider_Handler:Com.Dorleren.Android.Fleet.Api.IConnectionListenerInvoker, Cyritro.Dorleren")]
		void OnServiceConnected (global::Java.Lang.Object p0);

		[Register ("onServiceDisconnected", "(Lcom/dorleren/android/fleet/api/BaseProvider;)V", "GetOnServiceDisconnected_Lcom_dorleren_android_fleet_api_BaseProvider_Handler:Com.Dorleren.Android.Fleet.Api.IConnectionListenerInvoker, Cyritro.Dorleren")]
		void OnServiceDisconnected (global::Java.Lang.Object p0);
	}
}
