/*
 * Wraps a Java object of the abstract Java class com/dorleren/android/comm/SerialPort so managed
 * code can call it as a SerialPort. Each override forwards to the Java method of the same name
 * through JNI. It looks the method up in the shared _members table by an id made of the Java name
 * and JNI signature, and packs any arguments into a stack-allocated JniArgumentValue array. It
 * then calls the matching InvokeAbstract*Method on this instance and turns any returned local
 * reference into a managed value that takes it over.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Android.Comm {
	/// <summary>
	/// DoNotGenerateAcw = true stops the build from emitting a Java wrapper class, so this managed
	/// type maps onto the existing Java class named here and adds no new one.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/dorleren/android/comm/SerialPort", DoNotGenerateAcw = true)]
	internal class SerialPortInvoker : SerialPort {
		/// <summary>
		/// The handle is an existing JNI reference to the Java object; transfer tells the base
		/// class whether to take over that reference or make its own.
		/// </summary>
		public SerialPortInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Static and shared by every instance, so Java method lookups are resolved by id string
		/// once per class rather than per object.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/dorleren/android/comm/SerialPort", typeof (SerialPortInvoker));

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the managed peer type, which lets the binding base class tell calls on this
		/// wrapper apart from calls on managed subclasses that override these members.
		/// </summary>
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public override unsafe global::System.IO.Stream InputStream {
			[global::Android.Runtime.RegisterAttribute ("getInputStream", "()Ljava/io/InputStream;", "GetGetInputStreamHandler")]
			get {
				// Each id is "javaName.jniSignature"; it must match the Java method exactly, or
				// the lookup fails at run time.
				const string __id = "getInputStream.()Ljava/io/InputStream;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// TransferLocalRef hands the returned local reference to the stream wrapper,
					// which becomes responsible for releasing it.
					return global::Android.Runtime.InputStreamInvoker.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public override unsafe bool IsOwned {
			[global::Android.Runtime.RegisterAttribute ("isOwned", "()Z", "GetIsOwnedHandler")]
			get {
				const string __id = "isOwned.()Z";
				try {
					// A Java boolean comes back as a plain value, so no reference needs releasing.
					var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		public override unsafe global::System.IO.Stream OutputStream {
			[global::Android.Runtime.RegisterAttribute ("getOutputStream", "()Ljava/io/OutputStream;", "GetGetOutputStreamHandler")]
			get {
				const string __id = "getOutputStream.()Ljava/io/OutputStream;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Android.Runtime.OutputStreamInvoker.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public override unsafe string OwnerName {
			[global::Android.Runtime.RegisterAttribute ("getOwnerName", "()Ljava/lang/String;", "GetGetOwnerNameHandler")]
			get {
				const string __id = "getOwnerName.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// GetString copies the Java string into a .NET string and, because of
					// TransferLocalRef, frees the local reference afterwards.
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		[global::Android.Runtime.RegisterAttribute ("addStatusListener", "(Lcom/dorleren/android/comm/SerialPortStatusListener;)V", "GetAddStatusListener_Lcom_dorleren_android_comm_SerialPortStatusListener_Handler")]
		public override unsafe void AddStatusListener (global::Com.Dorleren.Android.Comm.ISerialPortStatusListener p0)
		{
			const string __id = "addStatusListener.(Lcom/dorleren/android/comm/SerialPortStatusListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener is sent as IntPtr.Zero, which is Java null; a non-null one must
				// derive from Java.Lang.Object, or this cast throws InvalidCastException before
				// Java is called.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

		[global::Android.Runtime.RegisterAttribute ("checkPermissions", "()V", "GetCheckPermissionsHandler")]
		protected override unsafe void CheckPermissions ()
		{
			const string __id = "checkPermissions.()V";
			try {
				// Passing null for the arguments is correct here because the Java method takes
				// none.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}

		[global::Android.Runtime.RegisterAttribute ("close", "()V", "GetCloseHandler")]
		public override unsafe void Close ()
		{
			const string __id = "close.()V";
			try {
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}

		[global::Android.Runtime.RegisterAttribute ("getBaudRate", "()Lcom/dorleren/android/comm/SerialPort$BaudRate;", "GetGetBaudRateHandler")]
		public override unsafe global::Com.Dorleren.Android.Comm.SerialPort.BaudRate GetBaudRate ()
		{
			const string __id = "getBaudRate.()Lcom/dorleren/android/comm/SerialPort$BaudRate;";
			try {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// GetObject<T> returns a managed BaseRate wrapper for the returned Java object and
				// takes ownership of the local reference; the other getters follow the same
				// pattern.
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Comm.SerialPort.BaudRate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[global::Android.Runtime.RegisterAttribute ("getDataBits", "()Lcom/dorleren/android/comm/SerialPort$DataBits;", "GetGetDataBitsHandler")]
		public override unsafe global::Com.Dorleren.Android.Comm.SerialPort.DataBits GetDataBits ()
		{
			const string __id = "getDataBits.()Lcom/dorleren/android/comm/SerialPort$DataBits;";
			try {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Comm.SerialPort.DataBits> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[global::Android.Runtime.RegisterAttribute ("getParity", "()Lcom/dorleren/android/comm/SerialPort$Parity;", "GetGetParityHandler")]
		public override unsafe global::Com.Dorleren.Android.Comm.SerialPort.Parity GetParity ()
		{
			const string __id = "getParity.()Lcom/dorleren/android/comm/SerialPort$Parity;";
			try {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Comm.SerialPort.Parity> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[global::Android.Runtime.RegisterAttribute ("getStopBits", "()Lcom/dorleren/android/comm/SerialPort$StopBits;", "GetGetStopBitsHandler")]
		public override unsafe global::Com.Dorleren.Android.Comm.SerialPort.StopBits GetStopBits ()
		{
			const string __id = "getStopBits.()Lcom/dorleren/android/comm/SerialPort$StopBits;";
			try {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Comm.SerialPort.StopBits> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[global::Android.Runtime.RegisterAttribute ("open", "(Ljava/lang/String;ILcom/dorleren/android/comm/SerialPortReleaseCallback;I)V", "GetOpen_Ljava_lang_String_ILcom_dorleren_android_comm_SerialPortReleaseCallback_IHandler")]
		public override unsafe void Open (string p0, int p1, global::Com.Dorleren.Android.Comm.ISerialPortReleaseCallback p2, int p3)
		{
			const string __id = "open.(Ljava/lang/String;ILcom/dorleren/android/comm/SerialPortReleaseCallback;I)V";
			// The Java string is created before the try block so that the finally block always has
			// a reference to delete, even when the Java call throws.
			var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				// The four slots must follow the Java signature order: port name string, int,
				// release callback, int.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				// As with listeners, a null callback becomes Java null and a non-null one must be
				// a Java.Lang.Object.
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (p3);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Deleting the local reference here keeps repeated Open calls from exhausting the
				// JNI local reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.RegisterAttribute ("removeStatusListener", "(Lcom/dorleren/android/comm/SerialPortStatusListener;)V", "GetRemoveStatusListener_Lcom_dorleren_android_comm_SerialPortStatusListener_Handler")]
		public override unsafe void RemoveStatusListener (global::Com.Dorleren.Android.Comm.ISerialPortStatusListener p0)
		{
			const string __id = "removeStatusListener.(Lcom/dorleren/android/comm/SerialPortStatusListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Removal passes the listener's Java handle, so the Java side can only match the
				// same Java object that was added.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

		[global::Android.Runtime.RegisterAttribute ("setConfiguration", "(Lcom/dorleren/android/comm/SerialPort$BaudRate;Lcom/dorleren/android/comm/SerialPort$DataBits;Lcom/dorleren/android/comm/SerialPort$Parity;Lcom/dorleren/android/comm/SerialPort$StopBits;)V", "GetSetConfiguration_Lcom_dorleren_android_comm_SerialPort_BaudRate_Lcom_dorleren_android_comm_SerialPort_DataBits_Lcom_dorleren_android_comm_SerialPort_Parity_Lcom_dorleren_android_comm_SerialPort_StopBits_Handler")]
		public override unsafe void SetConfiguration (global::Com.Dorleren.Android.Comm.SerialPort.BaudRate p0, global::Com.Dorleren.Android.Comm.SerialPort.DataBits p1, global::Com.Dorleren.Android.Comm.SerialPort.Parity p2, global::Com.Dorleren.Android.Comm.SerialPort.StopBits p3)
		{
			const string __id = "setConfiguration.(Lcom/dorleren/android/comm/SerialPort$BaudRate;Lcom/dorleren/android/comm/SerialPort$DataBits;Lcom/dorleren/android/comm/SerialPort$Parity;Lcom/dorleren/android/comm/SerialPort$StopBits;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// Each of the four configuration objects is sent independently, and any one of
				// them may be null, which reaches Java as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

	}
}
