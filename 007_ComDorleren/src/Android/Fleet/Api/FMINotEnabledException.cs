/*
 * Managed counterpart of the Java exception FMINotEnabledException, derived from APICallException.
 * Its public constructors create a new Java exception object, with or without a message string,
 * and bind it to this managed object. The protected constructor instead wraps a Java object that
 * already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Android.Fleet.Api
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='FMINotEnabledException']"
	[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/FMINotEnabledException", DoNotGenerateAcw=true)]
	public class FMINotEnabledException : global::Com.Dorleren.Android.Fleet.Api.APICallException {

		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dorleren/android/fleet/api/FMINotEnabledException", typeof (FMINotEnabledException));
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

		protected FMINotEnabledException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='FMINotEnabledException']/constructor[@name='FMINotEnabledException' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe FMINotEnabledException () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already bound to this instance, so
			// returning here avoids creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			// Passing this.GetType() lets a managed subclass get an instance of its own Java
			// class. SetHandle sits between the start and finish steps, so the managed object is
			// bound as the peer before creation completes.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='FMINotEnabledException']/constructor[@name='FMINotEnabledException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe FMINotEnabledException (string p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The message becomes a local reference that the finally deletes once the constructor
			// has run. If Java stores the message, it holds its own reference, so deleting this
			// one does not affect it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
