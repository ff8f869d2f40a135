/*
 * Managed binding for a Java IOException subclass signalling an unavailable port. Its constructors
 * create the Java object through _members, and the string constructor releases its temporary Java
 * string afterwards. The protected constructor wraps an existing Java reference instead.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Android.Comm
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='PortNotAvailableException']"
	[global::Android.Runtime.Register ("com/dorleren/android/comm/PortNotAvailableException", DoNotGenerateAcw=true)]
	public class PortNotAvailableException : global::Java.IO.IOException {
		/// <summary>
		/// Handle of the Java class, resolved through _members.
		/// </summary>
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
		/// Wraps an already existing Java exception reference, with ownership as given by transfer.
		/// </summary>
		protected PortNotAvailableException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		/// <summary>
		/// Associates this managed type with the Java class name that every other member resolves
		/// through.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorleren/android/comm/PortNotAvailableException", typeof (PortNotAvailableException));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='PortNotAvailableException']/constructor[@name='PortNotAvailableException' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe PortNotAvailableException () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already present means the Java object exists, so creation is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// "()V" selects the Java no-argument constructor. GetType() makes a subclass create
			// its own Java type.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='PortNotAvailableException']/constructor[@name='PortNotAvailableException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe PortNotAvailableException (string p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The message becomes a Java local reference, freed in the finally block whether or
			// not construction succeeds.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __o = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", this.GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
