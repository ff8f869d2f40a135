/*
 * Lets C# throw and catch a Java exception type that derives directly from java.io.IOException. A
 * catch of Java.IO.IOException catches it, but a catch of Java.IO.FileNotFoundException does not.
 * Its two public constructors create the Java object with no arguments or with a message string.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace Com.Dorleren.Dashcam {


	// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='StorageStateException']"
	[global::Android.Runtime.Register ("com/dorleren/dashcam/StorageStateException", DoNotGenerateAcw=true)]
	public partial class StorageStateException : global::Java.IO.IOException {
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
		/// Wraps an existing Java instance, for example one thrown from Java, without constructing
		/// a new one.
		/// </summary>
		protected StorageStateException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='StorageStateException']/constructor[@name='StorageStateException' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe StorageStateException () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='StorageStateException']/constructor[@name='StorageStateException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe StorageStateException (string? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips construction when this instance is already bound to a Java object.
			if (Handle != IntPtr.Zero)
				return;

			// A null message is still passed through NewString, and the Java constructor receives
			// whatever reference results.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// GetType() lets a managed subclass of this exception get its own Java type.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Runs after FinishCreateInstance, once the Java constructor no longer needs the
				// string reference.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// The member table for this type, keyed by its Java class name.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorleren/dashcam/StorageStateException", typeof (StorageStateException));
	}
}
