/*
 * Lets managed code call a Java object that implements com/ft/uart UsbAccessoryInterface through
 * JNI, and routes Java calls on the interface into a managed implementation through the static n_
 * callbacks. The constructor first checks that the handle is an instance of the interface, then
 * keeps a global reference to the object's concrete runtime class. Each member looks up its method
 * ID against that class on first use and caches it per instance. Each Get...Handler builds its
 * callback delegate once and keeps it in a static field. The byte-array methods copy the Java
 * array back into the managed array after the call, so both sides see the same bytes.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

namespace Com.FT.Uart {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ft.uart']/interface[@name='UsbAccessoryInterface']"
	[Register ("com/ft/uart/UsbAccessoryInterface", DoNotGenerateAcw=true)]
	internal class IUsbAccessoryInterfaceInvoker : global::Java.Lang.Object, global::Com.FT.Uart.IUsbAccessoryInterface {

		/// <summary>
		/// Peer-member table shared by all instances; java_class_ref reads the interface's class
		/// handle from it.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/ft/uart/UsbAccessoryInterface", typeof (IUsbAccessoryInterfaceInvoker));

		/// <summary>
		/// Refers to the interface class and is used only by Validate, unlike class_ref, which is
		/// the concrete class of this particular object.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the object's concrete class rather than the interface class, because an
		/// interface has no implementation of its own to look up.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference created in the constructor and released in Dispose. Every method-ID
		/// lookup below depends on it, so those lookups expect the wrapper not to have been
		/// disposed.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns a managed wrapper for the handle; transfer states whether the wrapper takes
		/// ownership of the JNI reference.
		/// </summary>
		public static new IUsbAccessoryInterface GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IUsbAccessoryInterface> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor, so a handle of the wrong type throws
		/// InvalidCastException before the wrapper takes ownership of it; the message names the
		/// object's actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.ft.uart.UsbAccessoryInterface"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check avoids deleting a reference that was never created, and zeroing it
			// afterward stops a second Dispose from deleting it twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IUsbAccessoryInterfaceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is valid only in the current JNI frame,
			// so it is promoted to a global reference and the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Created lazily on first request and reused afterward, so the delegate is not rebuilt for
		/// each Java call.
		/// </summary>
		static Delegate cb_getAlive;
#pragma warning disable 0169
		static Delegate GetGetAliveHandler ()
		{
			if (cb_getAlive == null)
				cb_getAlive = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetAlive);
			return cb_getAlive;
		}

		/// <summary>
		/// Direction from Java into managed code: finds the managed object behind native__this
		/// without taking over its reference, then returns its Alive.
		/// </summary>
		static bool n_GetAlive (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.FT.Uart.IUsbAccessoryInterface __this = global::Java.Lang.Object.GetObject<global::Com.FT.Uart.IUsbAccessoryInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Alive;
		}
#pragma warning restore 0169

		IntPtr id_getAlive;
		public unsafe bool Alive {
			get {
				// "()Z" is the JNI signature of a method with no arguments that returns a boolean.
				if (id_getAlive == IntPtr.Zero)
					id_getAlive = JNIEnv.GetMethodID (class_ref, "getAlive", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_getAlive);
			}
		}

		static Delegate cb_getStatus;
#pragma warning disable 0169
		static Delegate GetGetStatusHandler ()
		{
			if (cb_getStatus == null)
				cb_getStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetStatus);
			return cb_getStatus;
		}

		static int n_GetStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.FT.Uart.IUsbAccessoryInterface __this = global::Java.Lang.Object.GetObject<global::Com.FT.Uart.IUsbAccessoryInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Status;
		}
#pragma warning restore 0169

		IntPtr id_getStatus;
		public unsafe int Status {
			get {
				// "()I" means no arguments and an int result.
				if (id_getStatus == IntPtr.Zero)
					id_getStatus = JNIEnv.GetMethodID (class_ref, "getStatus", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getStatus);
			}
		}

		static Delegate cb_DestroyAccessory_Z;
#pragma warning disable 0169
		static Delegate GetDestroyAccessory_ZHandler ()
		{
			if (cb_DestroyAccessory_Z == null)
				cb_DestroyAccessory_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_DestroyAccessory_Z);
			return cb_DestroyAccessory_Z;
		}

		/// <summary>
		/// Forwards Java's boolean argument unchanged to the managed DestroyAccessory.
		/// </summary>
		static void n_DestroyAccessory_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.FT.Uart.IUsbAccessoryInterface __this = global::Java.Lang.Object.GetObject<global::Com.FT.Uart.IUsbAccessoryInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DestroyAccessory (p0);
		}
#pragma warning restore 0169

		IntPtr id_DestroyAccessory_Z;
		public unsafe void DestroyAccessory (bool p0)
		{
			if (id_DestroyAccessory_Z == IntPtr.Zero)
				id_DestroyAccessory_Z = JNIEnv.GetMethodID (class_ref, "DestroyAccessory", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_DestroyAccessory_Z, __args);
		}

		static Delegate cb_Read_arrayB;
#pragma warning disable 0169
		static Delegate GetRead_arrayBHandler ()
		{
			if (cb_Read_arrayB == null)
				cb_Read_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_Read_arrayB);
			return cb_Read_arrayB;
		}

		static int n_Read_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.FT.Uart.IUsbAccessoryInterface __this = global::Java.Lang.Object.GetObject<global::Com.FT.Uart.IUsbAccessoryInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java array into a new managed byte[]. After Read fills it,
			// CopyArray writes the contents back so the Java caller sees them. A null array skips
			// the copy-back.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.Read (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_Read_arrayB;
		public unsafe int Read (byte[] p0)
		{
			if (id_Read_arrayB == IntPtr.Zero)
				id_Read_arrayB = JNIEnv.GetMethodID (class_ref, "Read", "([B)I");
			// Makes a Java copy of p0. After the call, all its elements are copied back, so a
			// 64-byte buffer comes back with whatever the Java Read stored in any of its 64 slots.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			int __ret = JNIEnv.CallIntMethod  (Handle, id_Read_arrayB, __args);
			// When p0 is null, neither the copy-back nor the DeleteLocalRef runs.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		static Delegate cb_ResumeAccessory;
#pragma warning disable 0169
		static Delegate GetResumeAccessoryHandler ()
		{
			if (cb_ResumeAccessory == null)
				cb_ResumeAccessory = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_ResumeAccessory);
			return cb_ResumeAccessory;
		}

		static int n_ResumeAccessory (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.FT.Uart.IUsbAccessoryInterface __this = global::Java.Lang.Object.GetObject<global::Com.FT.Uart.IUsbAccessoryInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ResumeAccessory ();
		}
#pragma warning restore 0169

		IntPtr id_ResumeAccessory;
		public unsafe int ResumeAccessory ()
		{
			if (id_ResumeAccessory == IntPtr.Zero)
				id_ResumeAccessory = JNIEnv.GetMethodID (class_ref, "ResumeAccessory", "()I");
			return JNIEnv.CallIntMethod (Handle, id_ResumeAccessory);
		}

		static Delegate cb_SetConfig_IBBBB;
#pragma warning disable 0169
		static Delegate GetSetConfig_IBBBBHandler ()
		{
			if (cb_SetConfig_IBBBB == null)
				cb_SetConfig_IBBBB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, sbyte, sbyte, sbyte, sbyte>) n_SetConfig_IBBBB);
			return cb_SetConfig_IBBBB;
		}

		/// <summary>
		/// A Java byte is signed, so the four byte arguments arrive as sbyte: a byte value of 0x80
		/// is seen as -128.
		/// </summary>
		static void n_SetConfig_IBBBB (IntPtr jnienv, IntPtr native__this, int p0, sbyte p1, sbyte p2, sbyte p3, sbyte p4)
		{
			global::Com.FT.Uart.IUsbAccessoryInterface __this = global::Java.Lang.Object.GetObject<global::Com.FT.Uart.IUsbAccessoryInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetConfig (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		IntPtr id_SetConfig_IBBBB;
		public unsafe void SetConfig (int p0, sbyte p1, sbyte p2, sbyte p3, sbyte p4)
		{
			if (id_SetConfig_IBBBB == IntPtr.Zero)
				id_SetConfig_IBBBB = JNIEnv.GetMethodID (class_ref, "SetConfig", "(IBBBB)V");
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			JNIEnv.CallVoidMethod  (Handle, id_SetConfig_IBBBB, __args);
		}

		static Delegate cb_Write_arrayBI;
#pragma warning disable 0169
		static Delegate GetWrite_arrayBIHandler ()
		{
			if (cb_Write_arrayBI == null)
				cb_Write_arrayBI = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_Write_arrayBI);
			return cb_Write_arrayBI;
		}

		static void n_Write_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.FT.Uart.IUsbAccessoryInterface __this = global::Java.Lang.Object.GetObject<global::Com.FT.Uart.IUsbAccessoryInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The array is copied back after Write as well, so any change the managed Write makes
			// to the buffer reaches the Java array.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.Write (p0, p1);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		IntPtr id_Write_arrayBI;
		public unsafe void Write (byte[] p0, int p1)
		{
			if (id_Write_arrayBI == IntPtr.Zero)
				id_Write_arrayBI = JNIEnv.GetMethodID (class_ref, "Write", "([BI)V");
			// Same pattern as Read: Java copy in, call with the count p1 unchanged, copy back, and
			// free the local reference only when p0 was not null.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_Write_arrayBI, __args);
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
