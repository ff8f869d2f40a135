/*
 * Binds a Java exception class derived from APICallException, letting managed code create it with
 * no message or with one; both constructors follow the same order of start, set handle, then
 * finish.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Android.Fleet.Api
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolNotReadyException']"
	[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/MapToolNotReadyException", DoNotGenerateAcw=true)]
	public class MapToolNotReadyException : global::Com.Dorleren.Android.Fleet.Api.APICallException {

		/// <summary>
		/// Its own member table, separate from the base class's, so the constructors resolve
		/// against this Java class.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorleren/android/fleet/api/MapToolNotReadyException", typeof (MapToolNotReadyException));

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
		/// Wrapping path for an existing Java throwable reference; transfer decides whether the
		/// wrapper takes it over.
		/// </summary>
		protected MapToolNotReadyException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolNotReadyException']/constructor[@name='MapToolNotReadyException' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe MapToolNotReadyException ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// The cast to Throwable reads the base handle; non-zero means a Java-side creation is
			// activating this peer, so no second object is made.
			if (((global::Java.Lang.Throwable) this).Handle != IntPtr.Zero)
				return;

			// No arguments, hence null; the handle is set before FinishCreateInstance runs the
			// Java constructor.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolNotReadyException']/constructor[@name='MapToolNotReadyException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe MapToolNotReadyException (string p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Ljava/lang/String;)V";

			if (((global::Java.Lang.Throwable) this).Handle != IntPtr.Zero)
				return;

			// The message becomes a Java string held only for the call and freed in finally, even
			// if construction throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __jargs = stackalloc JniArgumentValue [1];
				__jargs [0] = new JniArgumentValue (native_p0);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), __jargs);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __jargs);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
