/*
 * Managed wrapper for a Java exception type that reports a missing GPS fix. It can be created from
 * managed code, which builds a matching Java object, or attached to an existing Java instance by
 * handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Android.Fleet.Api {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NoGpsFixException']"
	/// <summary>
	///  Thrown when there is no GPS fix available.
	/// </summary>
	[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/NoGpsFixException", DoNotGenerateAcw=true)]
	public partial class NoGpsFixException : global::Java.Lang.Exception {

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorleren/android/fleet/api/NoGpsFixException", typeof (NoGpsFixException));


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
		/// Wraps an existing Java object by handle, and transfer says whether this wrapper takes
		/// over that reference.
		/// </summary>
		protected NoGpsFixException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NoGpsFixException']/constructor[@name='NoGpsFixException' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe NoGpsFixException () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle here means the wrapper is already bound to a Java object, so
			// building a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// GetType() lets a managed subclass get a Java object of its own type. The handle is
			// bound before FinishCreateInstance, so the constructor step runs against this
			// wrapper.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}
}
