/*
 * Wraps a Java object that exposes an int through Speed, readable from both sides. Managed code
 * calls the Java getter virtually. Java code reaching a managed subclass is routed back into the
 * managed property through the handler named in the Register attribute.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cyradex.Sdk.Remoteapi.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='GpsPosition']"
	[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/model/GpsPosition", DoNotGenerateAcw=true)]
	public class GpsPosition : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/cyradex/sdk/remoteapi/model/GpsPosition", typeof (GpsPosition));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected GpsPosition (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Delegate created once on first request and then returned for later requests, so the same
		/// callback is reused.
		/// </summary>
		static Delegate cb_getSpeed;
#pragma warning disable 0169
		static Delegate GetGetSpeedHandler ()
		{
			if (cb_getSpeed == null)
				cb_getSpeed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSpeed);
			return cb_getSpeed;
		}

		/// <summary>
		/// Java-to-managed entry point. It finds the managed wrapper for the Java this without
		/// taking ownership of that reference, then reads Speed, which may be a managed override.
		/// </summary>
		static int n_GetSpeed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cyradex.Sdk.Remoteapi.Model.GpsPosition __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.GpsPosition> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Speed;
		}
#pragma warning restore 0169

		public virtual unsafe int Speed {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='GpsPosition']/method[@name='getSpeed' and count(parameter)=0]"
			[Register ("getSpeed", "()I", "GetGetSpeedHandler")]
			get {
				// Virtual invocation, so a Java subclass's override of getSpeed is honored rather
				// than bypassed.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getSpeed.()I", this, null);
			}
		}
	}
}
