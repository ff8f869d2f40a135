/*
 * Represents a Java exception class as a .NET peer derived from APICallException, so the Java
 * object and this managed wrapper share one JNI handle. The static _members descriptor names the
 * Java class and serves the class handle, the threshold overrides and the constructor calls. Each
 * public constructor either keeps a Java object already bound to this peer or creates one in three
 * ordered JNI steps.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Android.Fleet.Api
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TripFormatException']"
	[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/TripFormatException", DoNotGenerateAcw=true)]
	public partial class TripFormatException : global::Com.Dorleren.Android.Fleet.Api.APICallException {

		/// <summary>
		/// Hides the base class_ref and returns the JNI handle of this exception's own Java class,
		/// resolved through _members.
		/// </summary>
		internal static new global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}


		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}


		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer tells the runtime whether this peer takes
		/// over that reference or leaves it with the caller.
		/// </summary>
		protected TripFormatException (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The JNI class name must match the Java class exactly, since every handle lookup and
		/// constructor call in this class goes through this descriptor.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dorleren/android/fleet/api/TripFormatException", typeof (TripFormatException));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TripFormatException']/constructor[@name='TripFormatException' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe TripFormatException () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound to this peer, so creating
			// another here would give one wrapper two Java objects.
			if (Handle != IntPtr.Zero)
				return;


{			var __id = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// StartCreateInstance allocates the Java object, SetHandle binds it and takes over its
			// local reference, and only then does FinishCreateInstance run the Java constructor on
			// the bound object.
			SetHandle (__id.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TripFormatException']/constructor[@name='TripFormatException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe TripFormatException (string? p0) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;


			// The managed message becomes a Java string local reference that the finally block
			// deletes, even when the Java constructor throws.
			var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __id = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__id.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
