/*
 * Managed wrapper for a Java exception derived from Android's RemoteException, so any handler
 * catching RemoteException also catches it. It is built either from managed code, which creates a
 * new Java object, or around an existing Java instance by handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Android.Fleet.Api {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NotConnectedException']"
	/// <summary>
	///  Thrown by all API methods when there is not a connection to the DorlerenFleetApiService.
	/// </summary>
	[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/NotConnectedException", DoNotGenerateAcw=true)]
	public partial class NotConnectedException : global::Android.OS.RemoteException {

		/// <summary>
		/// Binds the JNI class path to this type, and all class lookups below go through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorleren/android/fleet/api/NotConnectedException", typeof (NotConnectedException));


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

		/// <summary>
		/// Wraps an existing Java object, and transfer says whether this wrapper takes over the
		/// reference or leaves it with the caller.
		/// </summary>
		protected NotConnectedException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NotConnectedException']/constructor[@name='NotConnectedException' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe NotConnectedException () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The constructor skips creation if the wrapper is already bound. Otherwise it
			// allocates through StartCreateInstance using the runtime type, binds the handle, then
			// finishes the Java no-argument constructor.
			if (Handle != IntPtr.Zero)
				return;

			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}
}
