/*
 * Lets managed code use a Java object that implements the serial-port status listener, and lets
 * Java call managed implementations. Each public method looks up the Java method ID on the wrapped
 * object's own class, packs its arguments into JValues and calls the Java method. In the other
 * direction, each static n_ method converts incoming JNI handles to managed objects and calls the
 * interface method on the managed instance. The Get...Handler methods create and cache the
 * delegates for those n_ methods. class_ref is a global reference that the constructor takes and
 * Dispose releases, and every method-ID lookup depends on it.
 */
using System;
using Android.Runtime;

namespace Com.Dorleren.Android.Comm {
	[global::Android.Runtime.Register ("com/dorleren/android/comm/SerialPortStatusListener", DoNotGenerateAcw=true)]
	internal class ISerialPortStatusListenerInvoker : global::Java.Lang.Object, ISerialPortStatusListener {

		/// <summary>
		/// Peer-member lookup for the Java interface type. java_class_ref reads the interface's
		/// class handle from it for Validate.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/dorleren/android/comm/SerialPortStatusListener", typeof (ISerialPortStatusListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Uses the concrete runtime class of the wrapped instance, held in class_ref, rather than
		/// the interface class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's class, so it stays valid across JNI calls until
		/// Dispose deletes it.
		/// </summary>
		IntPtr class_ref;

		public static ISerialPortStatusListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ISerialPortStatusListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor. If the handle's object does not implement the listener
		/// interface, it throws InvalidCastException naming the actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.dorleren.android.comm.SerialPortStatusListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deletes the global reference at most once. Zeroing the field makes a repeated
			// Dispose skip the delete.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ISerialPortStatusListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is only valid in the current JNI
			// frame. It is promoted to a global reference, and then the local one is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Created on the first call to the getter below and reused afterwards.
		/// </summary>
		static Delegate cb_serialPortAvailable_Lcom_dorleren_android_comm_SerialPort_;
#pragma warning disable 0169
		/// <summary>
		/// Wraps n_SerialPortAvailable... with JNINativeWrapper.CreateDelegate once and caches it,
		/// so every later call returns the same delegate.
		/// </summary>
		static Delegate GetSerialPortAvailable_Lcom_dorleren_android_comm_SerialPort_Handler ()
		{
			if (cb_serialPortAvailable_Lcom_dorleren_android_comm_SerialPort_ == null)
				cb_serialPortAvailable_Lcom_dorleren_android_comm_SerialPort_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SerialPortAvailable_Lcom_dorleren_android_comm_SerialPort_);
			return cb_serialPortAvailable_Lcom_dorleren_android_comm_SerialPort_;
		}

		/// <summary>
		/// Entry point when Java calls serialPortAvailable. Both handles use DoNotTransfer because
		/// the JNI caller still owns its local references.
		/// </summary>
		static void n_SerialPortAvailable_Lcom_dorleren_android_comm_SerialPort_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<ISerialPortStatusListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<SerialPort> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SerialPortAvailable (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the Java method ID, filled on the first call.
		/// </summary>
		IntPtr id_serialPortAvailable_Lcom_dorleren_android_comm_SerialPort_;
		public unsafe void SerialPortAvailable (SerialPort p0)
		{
			if (id_serialPortAvailable_Lcom_dorleren_android_comm_SerialPort_ == IntPtr.Zero)
				id_serialPortAvailable_Lcom_dorleren_android_comm_SerialPort_ = JNIEnv.GetMethodID (class_ref, "serialPortAvailable", "(Lcom/dorleren/android/comm/SerialPort;)V");
			JValue* __args = stackalloc JValue [1];
			// A null p0 is passed to Java as a null reference (IntPtr.Zero).
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_serialPortAvailable_Lcom_dorleren_android_comm_SerialPort_, __args);
		}

		static Delegate cb_serialPortClosed_Lcom_dorleren_android_comm_SerialPort_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the four-pointer callback: JNI environment, this, port and
		/// string.
		/// </summary>
		static Delegate GetSerialPortClosed_Lcom_dorleren_android_comm_SerialPort_Ljava_lang_String_Handler ()
		{
			if (cb_serialPortClosed_Lcom_dorleren_android_comm_SerialPort_Ljava_lang_String_ == null)
				cb_serialPortClosed_Lcom_dorleren_android_comm_SerialPort_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SerialPortClosed_Lcom_dorleren_android_comm_SerialPort_Ljava_lang_String_);
			return cb_serialPortClosed_Lcom_dorleren_android_comm_SerialPort_Ljava_lang_String_;
		}

		static void n_SerialPortClosed_Lcom_dorleren_android_comm_SerialPort_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<ISerialPortStatusListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<SerialPort> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Converts the Java string handle to a managed string without taking ownership of the
			// reference.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SerialPortClosed (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_serialPortClosed_Lcom_dorleren_android_comm_SerialPort_Ljava_lang_String_;
		public unsafe void SerialPortClosed (SerialPort p0, string p1)
		{
			if (id_serialPortClosed_Lcom_dorleren_android_comm_SerialPort_Ljava_lang_String_ == IntPtr.Zero)
				id_serialPortClosed_Lcom_dorleren_android_comm_SerialPort_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "serialPortClosed", "(Lcom/dorleren/android/comm/SerialPort;Ljava/lang/String;)V");
			// The managed string becomes a new Java local reference, which is deleted after
			// CallVoidMethod returns.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_serialPortClosed_Lcom_dorleren_android_comm_SerialPort_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		static Delegate cb_serialPortNotAvailable_Lcom_dorleren_android_comm_SerialPort_;
#pragma warning disable 0169
		static Delegate GetSerialPortNotAvailable_Lcom_dorleren_android_comm_SerialPort_Handler ()
		{
			if (cb_serialPortNotAvailable_Lcom_dorleren_android_comm_SerialPort_ == null)
				cb_serialPortNotAvailable_Lcom_dorleren_android_comm_SerialPort_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SerialPortNotAvailable_Lcom_dorleren_android_comm_SerialPort_);
			return cb_serialPortNotAvailable_Lcom_dorleren_android_comm_SerialPort_;
		}

		/// <summary>
		/// Same conversion as the available callback, dispatching to SerialPortNotAvailable.
		/// </summary>
		static void n_SerialPortNotAvailable_Lcom_dorleren_android_comm_SerialPort_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<ISerialPortStatusListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<SerialPort> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SerialPortNotAvailable (p0);
		}
#pragma warning restore 0169

		IntPtr id_serialPortNotAvailable_Lcom_dorleren_android_comm_SerialPort_;
		public unsafe void SerialPortNotAvailable (SerialPort p0)
		{
			if (id_serialPortNotAvailable_Lcom_dorleren_android_comm_SerialPort_ == IntPtr.Zero)
				id_serialPortNotAvailable_Lcom_dorleren_android_comm_SerialPort_ = JNIEnv.GetMethodID (class_ref, "serialPortNotAvailable", "(Lcom/dorleren/android/comm/SerialPort;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_serialPortNotAvailable_Lcom_dorleren_android_comm_SerialPort_, __args);
		}

		static Delegate cb_serialPortOpened_Lcom_dorleren_android_comm_SerialPort_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSerialPortOpened_Lcom_dorleren_android_comm_SerialPort_Ljava_lang_String_Handler ()
		{
			if (cb_serialPortOpened_Lcom_dorleren_android_comm_SerialPort_Ljava_lang_String_ == null)
				cb_serialPortOpened_Lcom_dorleren_android_comm_SerialPort_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SerialPortOpened_Lcom_dorleren_android_comm_SerialPort_Ljava_lang_String_);
			return cb_serialPortOpened_Lcom_dorleren_android_comm_SerialPort_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the port and string handles, then calls SerialPortOpened on the managed
		/// listener.
		/// </summary>
		static void n_SerialPortOpened_Lcom_dorleren_android_comm_SerialPort_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<ISerialPortStatusListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<SerialPort> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SerialPortOpened (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_serialPortOpened_Lcom_dorleren_android_comm_SerialPort_Ljava_lang_String_;
		/// <summary>
		/// The signature "(Lcom/dorleren/android/comm/SerialPort;Ljava/lang/String;)V" takes a
		/// SerialPort and a String and returns void.
		/// </summary>
		public unsafe void SerialPortOpened (SerialPort p0, string p1)
		{
			if (id_serialPortOpened_Lcom_dorleren_android_comm_SerialPort_Ljava_lang_String_ == IntPtr.Zero)
				id_serialPortOpened_Lcom_dorleren_android_comm_SerialPort_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "serialPortOpened", "(Lcom/dorleren/android/comm/SerialPort;Ljava/lang/String;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_serialPortOpened_Lcom_dorleren_android_comm_SerialPort_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
		}
	}
}
