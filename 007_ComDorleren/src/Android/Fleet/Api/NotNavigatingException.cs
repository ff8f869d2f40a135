/*
 * Managed wrapper for a Java exception raised when a call needs active navigation. Because it
 * subclasses APICallException, any handler for that type also catches it. Besides the
 * handle-wrapping constructor, it offers a no-argument constructor and one taking a message
 * string, each creating a matching Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Android.Fleet.Api {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NotNavigatingException']"
	/// <summary>
	///  Thrown when an API method is called that requires the device to be navigating, but it is not.
	/// </summary>
	[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/NotNavigatingException", DoNotGenerateAcw=true)]
	public partial class NotNavigatingException : global::Com.Dorleren.Android.Fleet.Api.APICallException {

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorleren/android/fleet/api/NotNavigatingException", typeof (NotNavigatingException));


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
		/// Wraps an existing Java object by handle instead of creating a new one.
		/// </summary>
		protected NotNavigatingException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NotNavigatingException']/constructor[@name='NotNavigatingException' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe NotNavigatingException () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NotNavigatingException']/constructor[@name='NotNavigatingException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe NotNavigatingException (string p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// This check comes before the string is converted, so an already bound wrapper
			// allocates no Java string.
			if (Handle != IntPtr.Zero)
				return;

			// The message becomes a Java string local reference, passed as the single constructor
			// argument. The signature string must match the Java constructor that takes one
			// String.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __o = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				// Both creation steps receive the same one-element argument block and signature,
				// so the message reaches the Java constructor.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Released in finally, so the string's local reference is freed even when
				// construction throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
