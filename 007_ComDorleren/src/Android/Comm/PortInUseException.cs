/*
 * Managed binding for a Java IOException subclass that carries an owner name. The public
 * constructors create the Java exception object through _members, releasing any Java strings they
 * made. OwnerName reads getOwnerName from the Java object. n_GetOwnerName is the path Java uses to
 * call the managed OwnerName, so a managed override supplies the value Java sees.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Android.Comm
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='PortInUseException']"
	[global::Android.Runtime.Register ("com/dorleren/android/comm/PortInUseException", DoNotGenerateAcw=true)]
	public class PortInUseException : global::Java.IO.IOException {
		/// <summary>
		/// Handle of the Java class, taken from _members.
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
		/// Wraps an existing Java exception reference instead of creating a new one. transfer says
		/// whether this object takes over that reference.
		/// </summary>
		protected PortInUseException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		static Delegate cb_getOwnerName;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for n_GetOwnerName on first use and returns the cached one
		/// afterwards.
		/// </summary>
		static Delegate GetGetOwnerNameHandler ()
		{
			if (cb_getOwnerName == null)
				cb_getOwnerName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOwnerName);
			return cb_getOwnerName;
		}

		/// <summary>
		/// Called from Java. It resolves the managed peer without taking ownership and returns the
		/// managed OwnerName as a new Java string local reference.
		/// </summary>
		static IntPtr n_GetOwnerName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Comm.PortInUseException __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Comm.PortInUseException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.OwnerName);
		}
#pragma warning restore 0169

		public virtual unsafe string OwnerName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='PortInUseException']/method[@name='getOwnerName' and count(parameter)=0]"
			[Register ("getOwnerName", "()Ljava/lang/String;", "GetGetOwnerNameHandler")]
			get {
				// The key joins the Java method name and its JNI signature; "()Ljava/lang/String;"
				// means no arguments and a String return.
				const string __id = "getOwnerName.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef frees the returned local reference once it has been converted
				// to a managed string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Binds this managed type to the Java class name. The class_ref and threshold members all
		/// read from this field.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorleren/android/comm/PortInUseException", typeof (PortInUseException));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='PortInUseException']/constructor[@name='PortInUseException' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe PortInUseException () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If this instance already has a handle, no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() lets a managed subclass instantiate its own Java type instead of
			// the base one.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='PortInUseException']/constructor[@name='PortInUseException' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe PortInUseException (string p0, string p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Both Java strings are made before the try, and the finally deletes their local
			// references even if construction throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				var __o = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", this.GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

	}
}
