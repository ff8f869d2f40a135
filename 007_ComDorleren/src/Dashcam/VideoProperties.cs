/*
 * Wraps a Java object that carries one string and three long values, and lets C# both read those
 * values and override them. Construction passes the string and the three longs to the Java
 * constructor. Each property getter calls the Java getter through _members. The paired static
 * handler and n_ callback let Java calls to that getter reach a managed override. The handler
 * lazily builds and caches a delegate, and the callback finds the managed instance for the Java
 * this and returns the property value.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;


namespace Com.Dorleren.Dashcam {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='VideoProperties']"
	[global::Android.Runtime.Register ("com/dorleren/dashcam/VideoProperties", DoNotGenerateAcw=true)]
	public partial class VideoProperties : global::Java.Lang.Object {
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
		/// Wraps an existing Java instance without running the four-argument Java constructor.
		/// </summary>
		protected VideoProperties (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='VideoProperties']/constructor[@name='VideoProperties' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long'] and parameter[3][@type='long'] and parameter[4][@type='long']]"
		[Register (".ctor", "(Ljava/lang/String;JJJ)V", "")]
		public unsafe VideoProperties (string? p0, long p1, long p2, long p3) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Only the string needs a JNI reference and cleanup.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				// The long arguments go in as JNI jlong values directly, so nothing is allocated
				// for them.
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				// The signature lists the string and three longs in the same order as the slots
				// filled above.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;JJJ)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;JJJ)V", this, __args);
			} finally {
				// Deleted only after FinishCreateInstance, which reads the same argument buffer.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		static Delegate? cb_getCreationTime;
#pragma warning restore 0169

		static Delegate GetGetCreationTimeHandler ()
		{
			// The delegate is created on first request and cached in cb_getCreationTime, so later
			// requests reuse it. JNINativeWrapper.CreateDelegate wraps n_GetCreationTime so that
			// managed exceptions are handled at the Java boundary instead of escaping into native
			// code.
			if (cb_getCreationTime == null)
				cb_getCreationTime = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, long> (n_GetCreationTime));
			return cb_getCreationTime;
		}

		static long n_GetCreationTime (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the this reference belongs to the JNI call frame. The
			// ! only silences the nullable warning and adds no check.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.VideoProperties> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the virtual property, so Java receives the value from a subclass override.
			return __this.CreationTime;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='VideoProperties']/method[@name='getCreationTime' and count(parameter)=0]"
		public virtual unsafe long CreationTime {
			// The third Register argument names the handler method the runtime uses to connect
			// Java's getCreationTime to n_GetCreationTime for managed subclasses.
			[Register ("getCreationTime", "()J", "GetGetCreationTimeHandler")]
			get {
				// _members chooses between a virtual and a non-virtual call by comparing this
				// object's type with the binding type. That way base.CreationTime called from an
				// override reaches the Java implementation instead of looping back into the
				// override.
				return _members.InstanceMethods.InvokeVirtualInt64Method ("getCreationTime.()J", this, null);
			}
		}

#pragma warning disable 0169
		static Delegate? cb_getDuration;
#pragma warning restore 0169

		static Delegate GetGetDurationHandler ()
		{
			// Duration gets its own cached delegate, independent of the one for CreationTime.
			if (cb_getDuration == null)
				cb_getDuration = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, long> (n_GetDuration));
			return cb_getDuration;
		}

		static long n_GetDuration (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.VideoProperties> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Duration;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='VideoProperties']/method[@name='getDuration' and count(parameter)=0]"
		public virtual unsafe long Duration {
			[Register ("getDuration", "()J", "GetGetDurationHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt64Method ("getDuration.()J", this, null);
			}
		}

#pragma warning disable 0169
		static Delegate? cb_getFileSize;
#pragma warning restore 0169

		static Delegate GetGetFileSizeHandler ()
		{
			if (cb_getFileSize == null)
				cb_getFileSize = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, long> (n_GetFileSize));
			return cb_getFileSize;
		}

		static long n_GetFileSize (IntPtr jnienv, IntPtr native__this)
		{
			// Looks up the managed instance for the Java object without taking ownership of its
			// reference.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.VideoProperties> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.FileSize;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='VideoProperties']/method[@name='getFileSize' and count(parameter)=0]"
		public virtual unsafe long FileSize {
			[Register ("getFileSize", "()J", "GetGetFileSizeHandler")]
			get {
				// Returns the Java long unchanged, with no conversion of units or sign.
				return _members.InstanceMethods.InvokeVirtualInt64Method ("getFileSize.()J", this, null);
			}
		}

#pragma warning disable 0169
		static Delegate? cb_getUid;
#pragma warning restore 0169

		static Delegate GetGetUidHandler ()
		{
			if (cb_getUid == null)
				cb_getUid = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetUid));
			return cb_getUid;
		}

		static IntPtr n_GetUid (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.VideoProperties> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed string becomes a new Java string local reference. It is returned to Java
			// as the method's result, so it is not deleted here.
			return JNIEnv.NewString (__this.Uid);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='VideoProperties']/method[@name='getUid' and count(parameter)=0]"
		public virtual unsafe string? Uid {
			[Register ("getUid", "()Ljava/lang/String;", "GetGetUidHandler")]
			get {
				// GetString converts the returned Java string and releases its local reference; a
				// Java null becomes null.
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getUid.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The single member table through which every constructor and getter above resolves its
		/// Java method.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorleren/dashcam/VideoProperties", typeof (VideoProperties));
	}
}
