/*
 * Represents the Java TruckProfileNotAcceptedException as a managed APICallException subclass,
 * with each instance tied to a Java object through its own cached member table.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Android.Fleet.Api {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfileNotAcceptedException']"
	[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/TruckProfileNotAcceptedException", DoNotGenerateAcw=true)]
	public class TruckProfileNotAcceptedException : global::Com.Dorleren.Android.Fleet.Api.APICallException {
		/// <summary>
		/// This class's own JNI member table; new hides the APICallException table so lookups
		/// resolve against this Java class.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/dorleren/android/fleet/api/TruckProfileNotAcceptedException", typeof (TruckProfileNotAcceptedException));

		internal static new IntPtr class_ref {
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
		/// Wraps an existing Java exception object, such as one received from Java, without running
		/// a constructor.
		/// </summary>
		protected TruckProfileNotAcceptedException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfileNotAcceptedException']/constructor[@name='TruckProfileNotAcceptedException' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TruckProfileNotAcceptedException () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already attached.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Allocates and attaches the Java object, then runs its no-argument constructor,
				// in that order.
				SetHandle (_members.InstanceMethods.StartCreateInstance ("()V", GetType (), null).Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
	}
}
