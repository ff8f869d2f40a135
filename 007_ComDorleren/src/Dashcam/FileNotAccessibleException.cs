/*
 * Lets C# throw and catch a Java exception type that derives from java.io.FileNotFoundException. A
 * catch of Java.IO.FileNotFoundException or Java.IO.IOException therefore also catches it. Each
 * public constructor creates the matching Java object through _members, one with no arguments and
 * one with a message string.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace Com.Dorleren.Dashcam {


	// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='FileNotAccessibleException']"
	[global::Android.Runtime.Register ("com/dorleren/dashcam/FileNotAccessibleException", DoNotGenerateAcw=true)]
	public partial class FileNotAccessibleException : global::Java.IO.FileNotFoundException {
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
		/// Used when an existing Java instance, such as one thrown from Java, is wrapped as a
		/// managed object.
		/// </summary>
		protected FileNotAccessibleException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='FileNotAccessibleException']/constructor[@name='FileNotAccessibleException' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe FileNotAccessibleException () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='FileNotAccessibleException']/constructor[@name='FileNotAccessibleException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe FileNotAccessibleException (string? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The message becomes a Java string local reference owned by this constructor. It is
			// deleted in the finally even when construction throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The message slot is passed to both StartCreateInstance and FinishCreateInstance.
				// The string reference must therefore stay valid until the Finish call returns,
				// which is why deletion waits for the finally.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Binds this type to its Java class name for the constructors above.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorleren/dashcam/FileNotAccessibleException", typeof (FileNotAccessibleException));
	}
}
