/*
 * Binds a Java serial-port class and its nested enum classes to .NET over JNI, in both directions.
 * Calls from .NET go through a static _members table, which looks up each Java method or field by
 * a "name.signature" id, passes arguments as JNI handles and wraps the returned reference as a
 * managed peer. Calls from Java into a managed subclass arrive at the static n_ methods, which the
 * runtime finds through the handler name in each Register attribute; each turns raw handles back
 * into managed objects and calls the abstract or virtual member. The four status events share one
 * listener implementor, held through a weak reference, which is registered through
 * AddStatusListener and removed through RemoveStatusListener. The enum classes read their
 * constants from Java static fields on each access.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Android.Comm {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort']"
	[global::Android.Runtime.Register ("com/dorleren/android/comm/SerialPort", DoNotGenerateAcw=true)]
	public abstract class SerialPort : global::Java.Lang.Object {
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort']/field[@name='OPEN_OPTIONS_NONE']"
		[global::Android.Runtime.Register ("OPEN_OPTIONS_NONE")]
		public const int OpenOptionsNone = 0;
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort']/field[@name='OPEN_OPTION_FORCE_FMI_CLOSED']"
		[global::Android.Runtime.Register ("OPEN_OPTION_FORCE_FMI_CLOSED")]
		public const int OpenOptionForceFmiClosed = 1;
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort']/field[@name='PERMISSION_SERIAL_PORT']"
		[global::Android.Runtime.Register ("PERMISSION_SERIAL_PORT")]
		public const string PermissionSerialPort = "com.dorleren.android.comm.permission.SERIAL_PORT";
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort']/field[@name='SERIAL_PORT_CDT_0']"
		[global::Android.Runtime.Register ("SERIAL_PORT_CDT_0")]
		public const string SerialPortCdt0 = "tty0_cdt";
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort']/field[@name='SERIAL_PORT_FMI_CLIENT']"
		[global::Android.Runtime.Register ("SERIAL_PORT_FMI_CLIENT")]
		public const string SerialPortFmiClient = "fmi0";
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort']/field[@name='SERIAL_PORT_RAW_0']"
		[global::Android.Runtime.Register ("SERIAL_PORT_RAW_0")]
		public const string SerialPortRaw0 = "tty0_raw";
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort']/field[@name='SERIAL_PORT_TCP_6000']"
		[global::Android.Runtime.Register ("SERIAL_PORT_TCP_6000")]
		public const string SerialPortTcp6000 = "tcp_port_6000";
		/// <summary>
		/// Cached delegate for the Java-to-.NET getInputStream callback. It stays null until the
		/// runtime first asks for the handler, and then holds the one delegate reused by every
		/// later request, since the field is static.
		/// </summary>
		static Delegate cb_getInputStream;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the Register attribute on InputStream's getter, so the runtime
		/// calls it when it binds the Java native method for a managed subclass.
		/// JNINativeWrapper.CreateDelegate wraps n_GetInputStream with the runtime's exception
		/// handling for calls that come in from Java.
		/// </summary>
		static Delegate GetGetInputStreamHandler ()
		{
			// Lazy creation: the first call builds the delegate and every later call returns the
			// cached one.
			if (cb_getInputStream == null)
				cb_getInputStream = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInputStream);
			return cb_getInputStream;
		}

		/// <summary>
		/// Entry point from Java. native__this is the Java object's handle, owned by the JNI
		/// caller, so it is read with DoNotTransfer and not deleted here; GetObject finds the
		/// managed peer for it. The peer's .NET Stream is adapted to a java.io.InputStream and
		/// returned as a local reference, which JNI hands to the Java caller.
		/// </summary>
		static IntPtr n_GetInputStream (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Comm.SerialPort> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).InputStream);
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Subclasses supply the stream; a Java caller of getInputStream reaches the override only
		/// through n_GetInputStream, which adapts whatever Stream it returns.
		/// </summary>
		public abstract global::System.IO.Stream InputStream {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort']/method[@name='getInputStream' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getInputStream", "()Ljava/io/InputStream;", "GetGetInputStreamHandler")]
			get;
		}
		
		/// <summary>
		/// Delegate cache for the isOwned callback, filled on first use by GetIsOwnedHandler.
		/// </summary>
		static Delegate cb_isOwned;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy pattern as GetGetInputStreamHandler, for the Func&lt;IntPtr, IntPtr, bool&gt;
		/// shape that isOwned needs.
		/// </summary>
		static Delegate GetIsOwnedHandler ()
		{
			if (cb_isOwned == null)
				cb_isOwned = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsOwned);
			return cb_isOwned;
		}

		/// <summary>
		/// The value comes from the managed IsOwned override; it goes back through JNI as the Java
		/// boolean result, with no handle to manage.
		/// </summary>
		static bool n_IsOwned (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Comm.SerialPort> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsOwned;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Java's isOwned, whose signature ()Z means no arguments and a boolean result, maps to
		/// this getter on a managed subclass.
		/// </summary>
		public abstract bool IsOwned {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort']/method[@name='isOwned' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isOwned", "()Z", "GetIsOwnedHandler")]
			get;
		}
		
		/// <summary>
		/// Delegate cache for the getOutputStream callback.
		/// </summary>
		static Delegate cb_getOutputStream;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once, on the first request, and returns the cached one afterwards.
		/// </summary>
		static Delegate GetGetOutputStreamHandler ()
		{
			if (cb_getOutputStream == null)
				cb_getOutputStream = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOutputStream);
			return cb_getOutputStream;
		}

		/// <summary>
		/// Mirror of n_GetInputStream for writing: the subclass's .NET Stream is adapted to
		/// java.io.OutputStream before its local handle goes back to Java.
		/// </summary>
		static IntPtr n_GetOutputStream (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Comm.SerialPort> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OutputStream);
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Subclasses supply the stream that Java callers of getOutputStream receive through
		/// n_GetOutputStream.
		/// </summary>
		public abstract global::System.IO.Stream OutputStream {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort']/method[@name='getOutputStream' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getOutputStream", "()Ljava/io/OutputStream;", "GetGetOutputStreamHandler")]
			get;
		}
		
		/// <summary>
		/// Delegate cache for the getOwnerName callback.
		/// </summary>
		static Delegate cb_getOwnerName;
#pragma warning disable 0169
		/// <summary>
		/// Lazy: creates the delegate on first use only.
		/// </summary>
		static Delegate GetGetOwnerNameHandler ()
		{
			if (cb_getOwnerName == null)
				cb_getOwnerName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOwnerName);
			return cb_getOwnerName;
		}

		/// <summary>
		/// The managed string from the OwnerName override is turned into a new Java string local
		/// reference, which JNI returns to the Java caller.
		/// </summary>
		static IntPtr n_GetOwnerName (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JNIEnv.NewString (global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Comm.SerialPort> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OwnerName);
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Abstract; Java callers of getOwnerName reach the override through n_GetOwnerName, which
		/// converts the string.
		/// </summary>
		public abstract string OwnerName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort']/method[@name='getOwnerName' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getOwnerName", "()Ljava/lang/String;", "GetGetOwnerNameHandler")]
			get;
		}
		
		/// <summary>
		/// Delegate cache for the getPortName callback; unlike the abstract getters, PortName has a
		/// Java implementation, so this path matters only when a managed subclass overrides
		/// PortName.
		/// </summary>
		static Delegate cb_getPortName;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate once and returns the cached one afterwards.
		/// </summary>
		static Delegate GetGetPortNameHandler ()
		{
			if (cb_getPortName == null)
				cb_getPortName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPortName);
			return cb_getPortName;
		}

		/// <summary>
		/// Calls the managed PortName on the peer; for an override that is the subclass's value,
		/// and the string goes back to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetPortName (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JNIEnv.NewString (global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Comm.SerialPort> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PortName);
		}
#pragma warning restore 0169
		/// <summary>
		/// Delegate cache for the addStatusListener callback.
		/// </summary>
		static Delegate cb_addStatusListener_Lcom_dorleren_android_comm_SerialPortStatusListener_;
#pragma warning disable 0169
		/// <summary>
		/// Lazy: one delegate for the process, built on the first request.
		/// </summary>
		static Delegate GetAddStatusListener_Lcom_dorleren_android_comm_SerialPortStatusListener_Handler ()
		{
			if (cb_addStatusListener_Lcom_dorleren_android_comm_SerialPortStatusListener_ == null)
				cb_addStatusListener_Lcom_dorleren_android_comm_SerialPortStatusListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddStatusListener_Lcom_dorleren_android_comm_SerialPortStatusListener_);
			return cb_addStatusListener_Lcom_dorleren_android_comm_SerialPortStatusListener_;
		}

		/// <summary>
		/// Java passes two handles after jnienv: the SerialPort and the listener. Both belong to
		/// the JNI caller, so both are read with DoNotTransfer and neither is deleted here.
		/// </summary>
		static void n_AddStatusListener_Lcom_dorleren_android_comm_SerialPortStatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Dorleren.Android.Comm.SerialPort __this = global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Comm.SerialPort> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetObject finds or creates a managed peer for the listener handle, typed as
			// ISerialPortStatusListener, so listeners written in Java and in .NET reach the
			// override the same way.
			Com.Dorleren.Android.Comm.ISerialPortStatusListener p0 = global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Comm.ISerialPortStatusListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the subclass's AddStatusListener override.
			__this.AddStatusListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the checkPermissions callback.
		/// </summary>
		static Delegate cb_checkPermissions;
#pragma warning disable 0169
		/// <summary>
		/// Lazy: builds the Action&lt;IntPtr, IntPtr&gt; delegate only once.
		/// </summary>
		static Delegate GetCheckPermissionsHandler ()
		{
			if (cb_checkPermissions == null)
				cb_checkPermissions = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CheckPermissions);
			return cb_checkPermissions;
		}

		/// <summary>
		/// No arguments beyond jnienv and this, so the only conversion is finding the managed peer
		/// before calling its protected override.
		/// </summary>
		static void n_CheckPermissions (IntPtr jnienv, IntPtr native__this)
		{
			Com.Dorleren.Android.Comm.SerialPort __this = global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Comm.SerialPort> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CheckPermissions ();
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Abstract; the four status events below register their shared implementor only through
		/// this method, so what the override does with the listener decides whether those events
		/// can be raised.
		/// </summary>
		[global::Android.Runtime.Register ("addStatusListener", "(Lcom/dorleren/android/comm/SerialPortStatusListener;)V", "GetAddStatusListener_Lcom_dorleren_android_comm_SerialPortStatusListener_Handler")]
		public abstract void AddStatusListener (global::Com.Dorleren.Android.Comm.ISerialPortStatusListener p0);

		/// <summary>
		/// Protected and abstract, so only subclasses implement it; Java reaches the override
		/// through n_CheckPermissions.
		/// </summary>
		[global::Android.Runtime.Register ("checkPermissions", "()V", "GetCheckPermissionsHandler")]
		protected abstract void CheckPermissions ();

		/// <summary>
		/// Delegate cache for the close callback.
		/// </summary>
		static Delegate cb_close;
#pragma warning disable 0169
		/// <summary>
		/// Lazy: creates the delegate on first use.
		/// </summary>
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Finds the managed peer for the Java object and forwards to its Close override.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			Com.Dorleren.Android.Comm.SerialPort __this = global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Comm.SerialPort> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract; Java's close()V reaches a managed override through n_Close.
		/// </summary>
		[global::Android.Runtime.Register ("close", "()V", "GetCloseHandler")]
		public abstract void Close ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort']/method[@name='getAllPortNames' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getAllPortNames", "()[Ljava/lang/String;", "")]
		public static unsafe string[] GetAllPortNames ()
		{
			// The id joins the Java method name and its JNI signature with a dot; _members uses it
			// to look up the method. Here ()[Ljava/lang/String; means no arguments and a String
			// array result.
			const string __id = "getAllPortNames.()[Ljava/lang/String;";
			try {
				// A static call with no arguments, so null is passed in place of an argument
				// array.
				JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray converts the Java String array into a managed string[], and
				// TransferLocalRef lets it release the array's local reference.
				return (string[]) global::Android.Runtime.JNIEnv.GetArray (__result.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the getBaudRate callback.
		/// </summary>
		static Delegate cb_getBaudRate;
#pragma warning disable 0169
		/// <summary>
		/// Lazy: created on the first request and reused afterwards.
		/// </summary>
		static Delegate GetGetBaudRateHandler ()
		{
			if (cb_getBaudRate == null)
				cb_getBaudRate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBaudRate);
			return cb_getBaudRate;
		}

		/// <summary>
		/// The BaudRate returned by the managed override goes back to Java as a new local JNI
		/// reference, which the Java caller receives; a null result becomes a null handle.
		/// </summary>
		static IntPtr n_GetBaudRate (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Comm.SerialPort> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetBaudRate ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the getDataBits callback.
		/// </summary>
		static Delegate cb_getDataBits;
#pragma warning disable 0169
		/// <summary>
		/// Lazy: created once, then reused.
		/// </summary>
		static Delegate GetGetDataBitsHandler ()
		{
			if (cb_getDataBits == null)
				cb_getDataBits = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDataBits);
			return cb_getDataBits;
		}

		/// <summary>
		/// Same as n_GetBaudRate: the override's DataBits peer goes back to Java as a local
		/// reference to the same Java enum constant.
		/// </summary>
		static IntPtr n_GetDataBits (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Comm.SerialPort> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetDataBits ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the getParity callback.
		/// </summary>
		static Delegate cb_getParity;
#pragma warning disable 0169
		/// <summary>
		/// Lazy: created once, then reused.
		/// </summary>
		static Delegate GetGetParityHandler ()
		{
			if (cb_getParity == null)
				cb_getParity = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetParity);
			return cb_getParity;
		}

		/// <summary>
		/// Returns the managed override's Parity to Java as a local reference.
		/// </summary>
		static IntPtr n_GetParity (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Comm.SerialPort> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetParity ());
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Abstract; the signature's return type is the nested Java class SerialPort$BaudRate,
		/// where $ marks a nested class in JNI names.
		/// </summary>
		[global::Android.Runtime.Register ("getBaudRate", "()Lcom/dorleren/android/comm/SerialPort$BaudRate;", "GetGetBaudRateHandler")]
		public abstract global::Com.Dorleren.Android.Comm.SerialPort.BaudRate GetBaudRate ();

		/// <summary>
		/// Abstract; Java callers reach the override through n_GetDataBits.
		/// </summary>
		[global::Android.Runtime.Register ("getDataBits", "()Lcom/dorleren/android/comm/SerialPort$DataBits;", "GetGetDataBitsHandler")]
		public abstract global::Com.Dorleren.Android.Comm.SerialPort.DataBits GetDataBits ();

		/// <summary>
		/// Abstract; Java callers reach the override through n_GetParity.
		/// </summary>
		[global::Android.Runtime.Register ("getParity", "()Lcom/dorleren/android/comm/SerialPort$Parity;", "GetGetParityHandler")]
		public abstract global::Com.Dorleren.Android.Comm.SerialPort.Parity GetParity ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort']/method[@name='getSerialPort' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getSerialPort", "(Landroid/content/Context;Ljava/lang/String;)Lcom/dorleren/android/comm/SerialPort;", "")]
		public static unsafe global::Com.Dorleren.Android.Comm.SerialPort GetSerialPort (global::Android.Content.Context p0, string p1)
		{
			// Static factory id: the method takes a Context and a String and returns a SerialPort.
			const string __id = "getSerialPort.(Landroid/content/Context;Ljava/lang/String;)Lcom/dorleren/android/comm/SerialPort;";
			// The port name is converted before the try, so the finally block has a handle to
			// free; this method created the local reference and must delete it.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				// Two argument slots on the stack, one per Java parameter, valid only for the
				// duration of this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null Context goes to Java as a null reference; otherwise the wrapper's
				// existing handle is passed without creating a new reference.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				// Example: GetSerialPort(context, SerialPortRaw0) passes the string "tty0_raw" as
				// the second argument to Java's getSerialPort.
				JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The returned reference is wrapped as a SerialPort peer; TransferLocalRef hands
				// the local reference to the wrapper so it is released instead of kept.
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Comm.SerialPort> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the Java copy of the port name whether the call returns or throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for the getStopBits callback.
		/// </summary>
		static Delegate cb_getStopBits;
#pragma warning disable 0169
		/// <summary>
		/// Lazy: created once, then reused.
		/// </summary>
		static Delegate GetGetStopBitsHandler ()
		{
			if (cb_getStopBits == null)
				cb_getStopBits = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStopBits);
			return cb_getStopBits;
		}

		/// <summary>
		/// Returns the managed override's StopBits to Java as a local reference.
		/// </summary>
		static IntPtr n_GetStopBits (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Comm.SerialPort> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetStopBits ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract; Java callers reach the override through n_GetStopBits.
		/// </summary>
		[global::Android.Runtime.Register ("getStopBits", "()Lcom/dorleren/android/comm/SerialPort$StopBits;", "GetGetStopBitsHandler")]
		public abstract global::Com.Dorleren.Android.Comm.SerialPort.StopBits GetStopBits ();

		/// <summary>
		/// Per the signature
		/// "(Ljava/lang/String;ILcom/dorleren/android/comm/SerialPortReleaseCallback;I)V", the
		/// arguments are a String, an int, a release callback, and an int, and nothing is returned.
		/// The handler's delegate type mirrors that order.
		/// </summary>
		[global::Android.Runtime.Register ("open", "(Ljava/lang/String;ILcom/dorleren/android/comm/SerialPortReleaseCallback;I)V", "GetOpen_Ljava_lang_String_ILcom_dorleren_android_comm_SerialPortReleaseCallback_IHandler")]
		public abstract void Open (string p0, int p1, global::Com.Dorleren.Android.Comm.ISerialPortReleaseCallback p2, int p3);

		/// <summary>
		/// Delegate cache for the open callback.
		/// </summary>
		static Delegate cb_open_Ljava_lang_String_ILcom_dorleren_android_comm_SerialPortReleaseCallback_I;
#pragma warning disable 0169
		/// <summary>
		/// Lazy: builds the six-parameter delegate once, on the first request.
		/// </summary>
		static Delegate GetOpen_Ljava_lang_String_ILcom_dorleren_android_comm_SerialPortReleaseCallback_IHandler ()
		{
			if (cb_open_Ljava_lang_String_ILcom_dorleren_android_comm_SerialPortReleaseCallback_I == null)
				cb_open_Ljava_lang_String_ILcom_dorleren_android_comm_SerialPortReleaseCallback_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr, int>) n_Open_Ljava_lang_String_ILcom_dorleren_android_comm_SerialPortReleaseCallback_I);
			return cb_open_Ljava_lang_String_ILcom_dorleren_android_comm_SerialPortReleaseCallback_I;
		}

		/// <summary>
		/// Arguments arrive after jnienv and this, in Java order: the String handle, an int, the
		/// callback handle, and another int. The two ints need no conversion; the two handles do.
		/// </summary>
		static void n_Open_Ljava_lang_String_ILcom_dorleren_android_comm_SerialPortReleaseCallback_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2, int p3)
		{
			Com.Dorleren.Android.Comm.SerialPort __this = global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Comm.SerialPort> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString with DoNotTransfer reads the Java string into a managed one and leaves the
			// caller's reference alone.
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The callback handle is wrapped as ISerialPortReleaseCallback without taking
			// ownership of it.
			Com.Dorleren.Android.Comm.ISerialPortReleaseCallback p2 = global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Comm.ISerialPortReleaseCallback> (native_p2, JniHandleOwnership.DoNotTransfer);
			// Calls the subclass's Open with the four converted values in the same order.
			__this.Open (p0, p1, p2, p3);
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Abstract; the remove accessors of the status events call this with the shared
		/// implementor once it holds no handlers.
		/// </summary>
		[global::Android.Runtime.Register ("removeStatusListener", "(Lcom/dorleren/android/comm/SerialPortStatusListener;)V", "GetRemoveStatusListener_Lcom_dorleren_android_comm_SerialPortStatusListener_Handler")]
		public abstract void RemoveStatusListener (global::Com.Dorleren.Android.Comm.ISerialPortStatusListener p0);

		/// <summary>
		/// Delegate cache for the removeStatusListener callback.
		/// </summary>
		static Delegate cb_removeStatusListener_Lcom_dorleren_android_comm_SerialPortStatusListener_;
#pragma warning disable 0169
		/// <summary>
		/// Lazy: created once, then reused.
		/// </summary>
		static Delegate GetRemoveStatusListener_Lcom_dorleren_android_comm_SerialPortStatusListener_Handler ()
		{
			if (cb_removeStatusListener_Lcom_dorleren_android_comm_SerialPortStatusListener_ == null)
				cb_removeStatusListener_Lcom_dorleren_android_comm_SerialPortStatusListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveStatusListener_Lcom_dorleren_android_comm_SerialPortStatusListener_);
			return cb_removeStatusListener_Lcom_dorleren_android_comm_SerialPortStatusListener_;
		}

		/// <summary>
		/// Mirror of the addStatusListener callback: both handles are read without ownership and
		/// the listener peer is passed to the override.
		/// </summary>
		static void n_RemoveStatusListener_Lcom_dorleren_android_comm_SerialPortStatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Dorleren.Android.Comm.SerialPort __this = global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Comm.SerialPort> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Dorleren.Android.Comm.ISerialPortStatusListener p0 = global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Comm.ISerialPortStatusListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemoveStatusListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the setBaudRate callback. SetBaudRate is virtual rather than
		/// abstract, so this callback lets Java callers reach a managed override of it.
		/// </summary>
		static Delegate cb_setBaudRate_Lcom_dorleren_android_comm_SerialPort_BaudRate_;
#pragma warning disable 0169
		/// <summary>
		/// Lazy: created once, then reused.
		/// </summary>
		static Delegate GetSetBaudRate_Lcom_dorleren_android_comm_SerialPort_BaudRate_Handler ()
		{
			if (cb_setBaudRate_Lcom_dorleren_android_comm_SerialPort_BaudRate_ == null)
				cb_setBaudRate_Lcom_dorleren_android_comm_SerialPort_BaudRate_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBaudRate_Lcom_dorleren_android_comm_SerialPort_BaudRate_);
			return cb_setBaudRate_Lcom_dorleren_android_comm_SerialPort_BaudRate_;
		}

		/// <summary>
		/// Wraps the rate handle as a BaudRate peer without taking ownership and calls SetBaudRate
		/// on the managed peer.
		/// </summary>
		static void n_SetBaudRate_Lcom_dorleren_android_comm_SerialPort_BaudRate_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Dorleren.Android.Comm.SerialPort __this = global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Comm.SerialPort> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Dorleren.Android.Comm.SerialPort.BaudRate p0 = global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Comm.SerialPort.BaudRate> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetBaudRate (p0);
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort']/method[@name='setBaudRate' and count(parameter)=1 and parameter[1][@type='com.dorleren.android.comm.SerialPort.BaudRate']]"
		[global::Android.Runtime.Register ("setBaudRate", "(Lcom/dorleren/android/comm/SerialPort$BaudRate;)V", "GetSetBaudRate_Lcom_dorleren_android_comm_SerialPort_BaudRate_Handler")]
		public virtual unsafe void SetBaudRate (global::Com.Dorleren.Android.Comm.SerialPort.BaudRate p0)
		{
			// One argument of the nested BaudRate class, no result (V).
			const string __id = "setBaudRate.(Lcom/dorleren/android/comm/SerialPort$BaudRate;)V";
			try {
				// One stack slot for the single argument.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null rate is sent to Java as a null reference; otherwise the peer's handle is
				// passed as it is.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Calls Java's setBaudRate on this object with the one argument.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the setConfiguration callback.
		/// </summary>
		static Delegate cb_setConfiguration_Lcom_dorleren_android_comm_SerialPort_BaudRate_Lcom_dorleren_android_comm_SerialPort_DataBits_Lcom_dorleren_android_comm_SerialPort_Parity_Lcom_dorleren_android_comm_SerialPort_StopBits_;
#pragma warning disable 0169
		/// <summary>
		/// Lazy: builds the six-IntPtr delegate once: jnienv, this, and four enum handles.
		/// </summary>
		static Delegate GetSetConfiguration_Lcom_dorleren_android_comm_SerialPort_BaudRate_Lcom_dorleren_android_comm_SerialPort_DataBits_Lcom_dorleren_android_comm_SerialPort_Parity_Lcom_dorleren_android_comm_SerialPort_StopBits_Handler ()
		{
			if (cb_setConfiguration_Lcom_dorleren_android_comm_SerialPort_BaudRate_Lcom_dorleren_android_comm_SerialPort_DataBits_Lcom_dorleren_android_comm_SerialPort_Parity_Lcom_dorleren_android_comm_SerialPort_StopBits_ == null)
				cb_setConfiguration_Lcom_dorleren_android_comm_SerialPort_BaudRate_Lcom_dorleren_android_comm_SerialPort_DataBits_Lcom_dorleren_android_comm_SerialPort_Parity_Lcom_dorleren_android_comm_SerialPort_StopBits_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_SetConfiguration_Lcom_dorleren_android_comm_SerialPort_BaudRate_Lcom_dorleren_android_comm_SerialPort_DataBits_Lcom_dorleren_android_comm_SerialPort_Parity_Lcom_dorleren_android_comm_SerialPort_StopBits_);
			return cb_setConfiguration_Lcom_dorleren_android_comm_SerialPort_BaudRate_Lcom_dorleren_android_comm_SerialPort_DataBits_Lcom_dorleren_android_comm_SerialPort_Parity_Lcom_dorleren_android_comm_SerialPort_StopBits_;
		}

		/// <summary>
		/// Example: a Java call setConfiguration(BAUD_RATE_9600, DATA_BITS_8, PARITY_NONE,
		/// STOP_BITS_1) arrives as four handles in that order and reaches the override as
		/// BaudRate9600, DataBits8, ParityNone and StopBits1.
		/// </summary>
		static void n_SetConfiguration_Lcom_dorleren_android_comm_SerialPort_BaudRate_Lcom_dorleren_android_comm_SerialPort_DataBits_Lcom_dorleren_android_comm_SerialPort_Parity_Lcom_dorleren_android_comm_SerialPort_StopBits_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			Com.Dorleren.Android.Comm.SerialPort __this = global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Comm.SerialPort> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Each handle is wrapped as its own enum type without taking ownership; the order
			// baud, data bits, parity, stop bits follows the Java signature.
			Com.Dorleren.Android.Comm.SerialPort.BaudRate p0 = global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Comm.SerialPort.BaudRate> (native_p0, JniHandleOwnership.DoNotTransfer);
			Com.Dorleren.Android.Comm.SerialPort.DataBits p1 = global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Comm.SerialPort.DataBits> (native_p1, JniHandleOwnership.DoNotTransfer);
			Com.Dorleren.Android.Comm.SerialPort.Parity p2 = global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Comm.SerialPort.Parity> (native_p2, JniHandleOwnership.DoNotTransfer);
			Com.Dorleren.Android.Comm.SerialPort.StopBits p3 = global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Comm.SerialPort.StopBits> (native_p3, JniHandleOwnership.DoNotTransfer);
			// Calls the subclass's SetConfiguration with the four wrapped values.
			__this.SetConfiguration (p0, p1, p2, p3);
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Abstract; the parameter order must match the Java signature for n_SetConfiguration to
		/// pass each value to the right parameter.
		/// </summary>
		[global::Android.Runtime.Register ("setConfiguration", "(Lcom/dorleren/android/comm/SerialPort$BaudRate;Lcom/dorleren/android/comm/SerialPort$DataBits;Lcom/dorleren/android/comm/SerialPort$Parity;Lcom/dorleren/android/comm/SerialPort$StopBits;)V", "GetSetConfiguration_Lcom_dorleren_android_comm_SerialPort_BaudRate_Lcom_dorleren_android_comm_SerialPort_DataBits_Lcom_dorleren_android_comm_SerialPort_Parity_Lcom_dorleren_android_comm_SerialPort_StopBits_Handler")]
		public abstract void SetConfiguration (global::Com.Dorleren.Android.Comm.SerialPort.BaudRate p0, global::Com.Dorleren.Android.Comm.SerialPort.DataBits p1, global::Com.Dorleren.Android.Comm.SerialPort.Parity p2, global::Com.Dorleren.Android.Comm.SerialPort.StopBits p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort']/method[@name='getPortName' and count(parameter)=0]"
		public virtual unsafe string PortName {
			// The registration sits on the getter because Java calls it as getPortName; the
			// property is virtual so a subclass may override it.
			[global::Android.Runtime.Register ("getPortName", "()Ljava/lang/String;", "GetGetPortNameHandler")]
			get {
				// No arguments, String result.
				const string __id = "getPortName.()Ljava/lang/String;";
				try {
					// Invoked through the instance-method table with null for the empty argument
					// list.
					JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetString reads the Java string into a managed string and, under
					// TransferLocalRef, releases the local reference.
					return global::Android.Runtime.JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		/// <summary>
		/// Hides the base class_ref so code inside this type gets the JNI class for
		/// com/dorleren/android/comm/SerialPort rather than java.lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			// The handle is held by _members' JNI type, so callers use it without deleting it.
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Routes the base class's JNI lookups for this object to this class's member table instead
		/// of java.lang.Object's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the base Java.Lang.Object this class's JNI class
		/// and managed type, both taken from _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer tells the base whether to take over
		/// the given reference or leave it with its owner.
		/// </summary>
		protected SerialPort (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// One member table per class, shared by all instances and static members; every id string
		/// above is resolved against the Java class named here.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorleren/android/comm/SerialPort", typeof (SerialPort));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort']/constructor[@name='SerialPort' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		protected unsafe SerialPort (string p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor is given IntPtr.Zero, so Handle is non-zero here only when the
			// runtime has already bound a Java object to this peer; then no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;
			// Java copy of the constructor argument, freed in the finally block.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// StartCreateInstance uses GetType(), so for a managed subclass the Java object is
				// created from the class registered for that subclass, not from the abstract
				// class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				// The handle is attached before the Java constructor runs, so Java calls back into
				// this object during construction can already find the managed peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the same signature and argument that were passed
				// to StartCreateInstance.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Frees the string whether construction succeeds or throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort']/method[@name='addSerialPortAvailableListener' and count(parameter)=1 and parameter[1][@type='com.dorleren.android.comm.SerialPortStatusListener']]/parameter[1][@type='com.dorleren.android.comm.SerialPortStatusListener']"
		public event global::System.EventHandler<global::Com.Dorleren.Android.Comm.SerialPortAvailableEventArgs> SerialPortAvailable {
			// The first handler added to any of the four status events creates an implementor
			// through __CreateISerialPortStatusListenerImplementor, keeps it in
			// weak_implementor_AddStatusListener and registers it with AddStatusListener; while
			// that implementor is alive, later adds only attach the handler to it.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Dorleren.Android.Comm.ISerialPortStatusListener, global::Com.Dorleren.Android.Comm.ISerialPortStatusListenerImplementor>(
						ref weak_implementor_AddStatusListener,
						__CreateISerialPortStatusListenerImplementor,
						AddStatusListener,
						__h => __h.SerialPortAvailableHandler += value);
			}
			// Detaches the handler, then asks __IsEmpty whether the implementor still holds
			// handlers; only when it reports empty is it passed to RemoveStatusListener.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Dorleren.Android.Comm.ISerialPortStatusListener, global::Com.Dorleren.Android.Comm.ISerialPortStatusListenerImplementor>(
						ref weak_implementor_AddStatusListener,
						global::Com.Dorleren.Android.Comm.ISerialPortStatusListenerImplementor.__IsEmpty,
						__v => RemoveStatusListener (__v),
						__h => __h.SerialPortAvailableHandler -= value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort']/method[@name='addSerialPortClosedListener' and count(parameter)=1 and parameter[1][@type='com.dorleren.android.comm.SerialPortStatusListener']]/parameter[1][@type='com.dorleren.android.comm.SerialPortStatusListener']"
		public event global::System.EventHandler<global::Com.Dorleren.Android.Comm.SerialPortClosedEventArgs> SerialPortClosed {
			// Shares the implementor with SerialPortAvailable: adding a handler here after one was
			// added there makes no second AddStatusListener call while the implementor is alive;
			// it only adds to SerialPortClosedHandler.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Dorleren.Android.Comm.ISerialPortStatusListener, global::Com.Dorleren.Android.Comm.ISerialPortStatusListenerImplementor>(
						ref weak_implementor_AddStatusListener,
						__CreateISerialPortStatusListenerImplementor,
						AddStatusListener,
						__h => __h.SerialPortClosedHandler += value);
			}
			// Same removal rule as SerialPortAvailable, acting on SerialPortClosedHandler.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Dorleren.Android.Comm.ISerialPortStatusListener, global::Com.Dorleren.Android.Comm.ISerialPortStatusListenerImplementor>(
						ref weak_implementor_AddStatusListener,
						global::Com.Dorleren.Android.Comm.ISerialPortStatusListenerImplementor.__IsEmpty,
						__v => RemoveStatusListener (__v),
						__h => __h.SerialPortClosedHandler -= value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort']/method[@name='addSerialPortNotAvailableListener' and count(parameter)=1 and parameter[1][@type='com.dorleren.android.comm.SerialPortStatusListener']]/parameter[1][@type='com.dorleren.android.comm.SerialPortStatusListener']"
		public event global::System.EventHandler<global::Com.Dorleren.Android.Comm.SerialPortNotAvailableEventArgs> SerialPortNotAvailable {
			// Shares the implementor; the handler goes into SerialPortNotAvailableHandler.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Dorleren.Android.Comm.ISerialPortStatusListener, global::Com.Dorleren.Android.Comm.ISerialPortStatusListenerImplementor>(
						ref weak_implementor_AddStatusListener,
						__CreateISerialPortStatusListenerImplementor,
						AddStatusListener,
						__h => __h.SerialPortNotAvailableHandler += value);
			}
			// Unregisters the implementor only once __IsEmpty reports it empty.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Dorleren.Android.Comm.ISerialPortStatusListener, global::Com.Dorleren.Android.Comm.ISerialPortStatusListenerImplementor>(
						ref weak_implementor_AddStatusListener,
						global::Com.Dorleren.Android.Comm.ISerialPortStatusListenerImplementor.__IsEmpty,
						__v => RemoveStatusListener (__v),
						__h => __h.SerialPortNotAvailableHandler -= value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort']/method[@name='addSerialPortOpenedListener' and count(parameter)=1 and parameter[1][@type='com.dorleren.android.comm.SerialPortStatusListener']]/parameter[1][@type='com.dorleren.android.comm.SerialPortStatusListener']"
		public event global::System.EventHandler<global::Com.Dorleren.Android.Comm.SerialPortOpenedEventArgs> SerialPortOpened {
			// Shares the implementor; the handler goes into SerialPortOpenedHandler.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Dorleren.Android.Comm.ISerialPortStatusListener, global::Com.Dorleren.Android.Comm.ISerialPortStatusListenerImplementor>(
						ref weak_implementor_AddStatusListener,
						__CreateISerialPortStatusListenerImplementor,
						AddStatusListener,
						__h => __h.SerialPortOpenedHandler += value);
			}
			// Removing the last opened handler unregisters the listener only if __IsEmpty reports
			// no handlers left.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Dorleren.Android.Comm.ISerialPortStatusListener, global::Com.Dorleren.Android.Comm.ISerialPortStatusListenerImplementor>(
						ref weak_implementor_AddStatusListener,
						global::Com.Dorleren.Android.Comm.ISerialPortStatusListenerImplementor.__IsEmpty,
						__v => RemoveStatusListener (__v),
						__h => __h.SerialPortOpenedHandler -= value);
			}
		}

		/// <summary>
		/// Shared by all four events, which is why one registration serves them; being a
		/// WeakReference, it does not keep the implementor alive by itself.
		/// </summary>
		global::System.WeakReference weak_implementor_AddStatusListener;

		/// <summary>
		/// Factory passed to EventHelper; the implementor receives this SerialPort as its
		/// constructor argument.
		/// </summary>
		global::Com.Dorleren.Android.Comm.ISerialPortStatusListenerImplementor __CreateISerialPortStatusListenerImplementor ()
		{
			return new global::Com.Dorleren.Android.Comm.ISerialPortStatusListenerImplementor (this);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort$BaudRate']"
		[global::Android.Runtime.Register ("com/dorleren/android/comm/SerialPort$BaudRate", DoNotGenerateAcw=true)]
		public sealed class BaudRate : global::Java.Lang.Enum {
			
			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort$BaudRate']/field[@name='BAUD_RATE_115200']"
			[global::Android.Runtime.Register ("BAUD_RATE_115200")]
			public static global::Com.Dorleren.Android.Comm.SerialPort.BaudRate BaudRate115200 {
				// Reads the Java static field on each access, with no managed cache, and wraps the
				// returned local reference as a BaudRate peer that takes over that reference.
				get {
					// The field id is the field name plus the field's JNI type, which here is the
					// BaudRate class itself.
					const string __id = "BAUD_RATE_115200.Lcom/dorleren/android/comm/SerialPort$BaudRate;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Comm.SerialPort.BaudRate> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			
			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort$BaudRate']/field[@name='BAUD_RATE_1200']"
			[global::Android.Runtime.Register ("BAUD_RATE_1200")]
			public static global::Com.Dorleren.Android.Comm.SerialPort.BaudRate BaudRate1200 {
				// Same pattern as BaudRate115200, for BAUD_RATE_1200.
				get {
					const string __id = "BAUD_RATE_1200.Lcom/dorleren/android/comm/SerialPort$BaudRate;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Comm.SerialPort.BaudRate> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			
			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort$BaudRate']/field[@name='BAUD_RATE_19200']"
			[global::Android.Runtime.Register ("BAUD_RATE_19200")]
			public static global::Com.Dorleren.Android.Comm.SerialPort.BaudRate BaudRate19200 {
				// Same pattern, for BAUD_RATE_19200.
				get {
					const string __id = "BAUD_RATE_19200.Lcom/dorleren/android/comm/SerialPort$BaudRate;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Comm.SerialPort.BaudRate> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			
			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort$BaudRate']/field[@name='BAUD_RATE_2400']"
			[global::Android.Runtime.Register ("BAUD_RATE_2400")]
			public static global::Com.Dorleren.Android.Comm.SerialPort.BaudRate BaudRate2400 {
				// Same pattern, for BAUD_RATE_2400.
				get {
					const string __id = "BAUD_RATE_2400.Lcom/dorleren/android/comm/SerialPort$BaudRate;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Comm.SerialPort.BaudRate> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			
			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort$BaudRate']/field[@name='BAUD_RATE_38400']"
			[global::Android.Runtime.Register ("BAUD_RATE_38400")]
			public static global::Com.Dorleren.Android.Comm.SerialPort.BaudRate BaudRate38400 {
				// Same pattern, for BAUD_RATE_38400.
				get {
					const string __id = "BAUD_RATE_38400.Lcom/dorleren/android/comm/SerialPort$BaudRate;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Comm.SerialPort.BaudRate> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			
			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort$BaudRate']/field[@name='BAUD_RATE_4800']"
			[global::Android.Runtime.Register ("BAUD_RATE_4800")]
			public static global::Com.Dorleren.Android.Comm.SerialPort.BaudRate BaudRate4800 {
				// Same pattern, for BAUD_RATE_4800.
				get {
					const string __id = "BAUD_RATE_4800.Lcom/dorleren/android/comm/SerialPort$BaudRate;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Comm.SerialPort.BaudRate> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			
			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort$BaudRate']/field[@name='BAUD_RATE_57600']"
			[global::Android.Runtime.Register ("BAUD_RATE_57600")]
			public static global::Com.Dorleren.Android.Comm.SerialPort.BaudRate BaudRate57600 {
				// Same pattern, for BAUD_RATE_57600.
				get {
					const string __id = "BAUD_RATE_57600.Lcom/dorleren/android/comm/SerialPort$BaudRate;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Comm.SerialPort.BaudRate> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			
			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort$BaudRate']/field[@name='BAUD_RATE_9600']"
			[global::Android.Runtime.Register ("BAUD_RATE_9600")]
			public static global::Com.Dorleren.Android.Comm.SerialPort.BaudRate BaudRate9600 {
				// Same pattern, for BAUD_RATE_9600.
				get {
					const string __id = "BAUD_RATE_9600.Lcom/dorleren/android/comm/SerialPort$BaudRate;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Comm.SerialPort.BaudRate> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Hides the inherited class_ref with the JNI class of the nested BaudRate class, taken
			/// from its own _members table.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Sends this enum's JNI lookups to the BaudRate member table rather than
			/// Java.Lang.Enum's.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Gives the base class the BaudRate JNI class and managed type, both from _members.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal and sealed, so code outside this assembly gets values only through the
			/// static properties, ValueOf and Values.
			/// </summary>
			internal BaudRate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// The $ in the class name is how JNI names the nested Java class BaudRate inside
			/// SerialPort.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorleren/android/comm/SerialPort$BaudRate", typeof (BaudRate));

			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/dorleren/android/comm/SerialPort$BaudRate;", "")]
			public static new unsafe global::Com.Dorleren.Android.Comm.SerialPort.BaudRate ValueOf (string p0)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/dorleren/android/comm/SerialPort$BaudRate;";
				// The name is converted before the try so the finally block can free it.
				IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Comm.SerialPort.BaudRate> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the Java name string whether the lookup succeeds or throws.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort$BaudRate']/method[@name='values' and count(parameter)=0]"
			[global::Android.Runtime.Register ("values", "()[Lcom/dorleren/android/comm/SerialPort$BaudRate;", "")]
			public static unsafe global::Com.Dorleren.Android.Comm.SerialPort.BaudRate[] Values ()
			{
				// Java's values() returns the constants in declaration order, as a new array on
				// each call.
				const string __id = "values.()[Lcom/dorleren/android/comm/SerialPort$BaudRate;";
				try {
					JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// GetArray converts each element into a BaudRate wrapper and, under
					// TransferLocalRef, releases the array's local reference.
					return (global::Com.Dorleren.Android.Comm.SerialPort.BaudRate[]) global::Android.Runtime.JNIEnv.GetArray (__result.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dorleren.Android.Comm.SerialPort.BaudRate));
				} finally {
				}
			}

		}
		
		// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort$DataBits']"
		[global::Android.Runtime.Register ("com/dorleren/android/comm/SerialPort$DataBits", DoNotGenerateAcw=true)]
		public sealed class DataBits : global::Java.Lang.Enum {
			
			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort$DataBits']/field[@name='DATA_BITS_7']"
			[global::Android.Runtime.Register ("DATA_BITS_7")]
			public static global::Com.Dorleren.Android.Comm.SerialPort.DataBits DataBits7 {
				// Reads DATA_BITS_7 from Java on each access and wraps it as a DataBits peer.
				get {
					const string __id = "DATA_BITS_7.Lcom/dorleren/android/comm/SerialPort$DataBits;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Comm.SerialPort.DataBits> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			
			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort$DataBits']/field[@name='DATA_BITS_8']"
			[global::Android.Runtime.Register ("DATA_BITS_8")]
			public static global::Com.Dorleren.Android.Comm.SerialPort.DataBits DataBits8 {
				// Same pattern, for DATA_BITS_8.
				get {
					const string __id = "DATA_BITS_8.Lcom/dorleren/android/comm/SerialPort$DataBits;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Comm.SerialPort.DataBits> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Hides the inherited class_ref with the nested DataBits class's JNI handle.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Routes this enum's JNI lookups to the DataBits member table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Gives the base class the DataBits JNI class and managed type.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so outside code gets DataBits values only from this class's static
			/// members.
			/// </summary>
			internal DataBits (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Member table for the nested Java class DataBits inside SerialPort.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorleren/android/comm/SerialPort$DataBits", typeof (DataBits));

			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/dorleren/android/comm/SerialPort$DataBits;", "")]
			public static new unsafe global::Com.Dorleren.Android.Comm.SerialPort.DataBits ValueOf (string p0)
			{
				// Unknown names make Java's valueOf throw IllegalArgumentException;
				// ValueOf("DATA_BITS_8") wraps the same constant as DataBits8.
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/dorleren/android/comm/SerialPort$DataBits;";
				// Local reference freed in the finally block below.
				IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Comm.SerialPort.DataBits> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the name string on every exit path.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort$DataBits']/method[@name='values' and count(parameter)=0]"
			[global::Android.Runtime.Register ("values", "()[Lcom/dorleren/android/comm/SerialPort$DataBits;", "")]
			public static unsafe global::Com.Dorleren.Android.Comm.SerialPort.DataBits[] Values ()
			{
				// Returns the DataBits constants in Java declaration order.
				const string __id = "values.()[Lcom/dorleren/android/comm/SerialPort$DataBits;";
				try {
					JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// Each element becomes a DataBits wrapper; the array's local reference is
					// released.
					return (global::Com.Dorleren.Android.Comm.SerialPort.DataBits[]) global::Android.Runtime.JNIEnv.GetArray (__result.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dorleren.Android.Comm.SerialPort.DataBits));
				} finally {
				}
			}

		}
		
		// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort$FlowControl']"
		[global::Android.Runtime.Register ("com/dorleren/android/comm/SerialPort$FlowControl", DoNotGenerateAcw=true)]
		public sealed class FlowControl : global::Java.Lang.Enum {
			
			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort$FlowControl']/field[@name='FLOW_CONTROL_NONE']"
			[global::Android.Runtime.Register ("FLOW_CONTROL_NONE")]
			public static global::Com.Dorleren.Android.Comm.SerialPort.FlowControl FlowControlNone {
				// Reads FLOW_CONTROL_NONE from Java on each access and wraps it as a FlowControl
				// peer.
				get {
					const string __id = "FLOW_CONTROL_NONE.Lcom/dorleren/android/comm/SerialPort$FlowControl;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Comm.SerialPort.FlowControl> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			
			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort$FlowControl']/field[@name='FLOW_CONTROL_RTS_CTS']"
			[global::Android.Runtime.Register ("FLOW_CONTROL_RTS_CTS")]
			public static global::Com.Dorleren.Android.Comm.SerialPort.FlowControl FlowControlRtsCts {
				// Same pattern, for FLOW_CONTROL_RTS_CTS.
				get {
					const string __id = "FLOW_CONTROL_RTS_CTS.Lcom/dorleren/android/comm/SerialPort$FlowControl;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Comm.SerialPort.FlowControl> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			
			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort$FlowControl']/field[@name='FLOW_CONTROL_XON_XOFF']"
			[global::Android.Runtime.Register ("FLOW_CONTROL_XON_XOFF")]
			public static global::Com.Dorleren.Android.Comm.SerialPort.FlowControl FlowControlXonXoff {
				// Same pattern, for FLOW_CONTROL_XON_XOFF.
				get {
					const string __id = "FLOW_CONTROL_XON_XOFF.Lcom/dorleren/android/comm/SerialPort$FlowControl;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Comm.SerialPort.FlowControl> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Hides the inherited class_ref with the nested FlowControl class's JNI handle.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Routes this enum's JNI lookups to the FlowControl member table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Gives the base class the FlowControl JNI class and managed type.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so outside code gets FlowControl values only from the static properties.
			/// </summary>
			internal FlowControl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Member table for the nested Java class FlowControl inside SerialPort.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorleren/android/comm/SerialPort$FlowControl", typeof (FlowControl));
		}
		
		// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort$Parity']"
		[global::Android.Runtime.Register ("com/dorleren/android/comm/SerialPort$Parity", DoNotGenerateAcw=true)]
		public sealed class Parity : global::Java.Lang.Enum {
			
			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort$Parity']/field[@name='PARITY_EVEN']"
			[global::Android.Runtime.Register ("PARITY_EVEN")]
			public static global::Com.Dorleren.Android.Comm.SerialPort.Parity ParityEven {
				// Reads PARITY_EVEN from Java on each access and wraps it as a Parity peer.
				get {
					const string __id = "PARITY_EVEN.Lcom/dorleren/android/comm/SerialPort$Parity;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Comm.SerialPort.Parity> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			
			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort$Parity']/field[@name='PARITY_NONE']"
			[global::Android.Runtime.Register ("PARITY_NONE")]
			public static global::Com.Dorleren.Android.Comm.SerialPort.Parity ParityNone {
				// Same pattern, for PARITY_NONE.
				get {
					const string __id = "PARITY_NONE.Lcom/dorleren/android/comm/SerialPort$Parity;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Comm.SerialPort.Parity> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			
			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort$Parity']/field[@name='PARITY_ODD']"
			[global::Android.Runtime.Register ("PARITY_ODD")]
			public static global::Com.Dorleren.Android.Comm.SerialPort.Parity ParityOdd {
				// Same pattern, for PARITY_ODD.
				get {
					const string __id = "PARITY_ODD.Lcom/dorleren/android/comm/SerialPort$Parity;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Comm.SerialPort.Parity> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Hides the inherited class_ref with the nested Parity class's JNI handle.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Routes this enum's JNI lookups to the Parity member table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Gives the base class the Parity JNI class and managed type.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so outside code gets Parity values only from this class's static members.
			/// </summary>
			internal Parity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Member table for the nested Java class Parity inside SerialPort.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorleren/android/comm/SerialPort$Parity", typeof (Parity));

			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/dorleren/android/comm/SerialPort$Parity;", "")]
			public static new unsafe global::Com.Dorleren.Android.Comm.SerialPort.Parity ValueOf (string p0)
			{
				// ValueOf("PARITY_ODD") wraps the same constant as ParityOdd; a name that matches
				// no constant makes Java throw IllegalArgumentException.
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/dorleren/android/comm/SerialPort$Parity;";
				// Local reference freed in the finally block below.
				IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Comm.SerialPort.Parity> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the name string on every exit path.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort$Parity']/method[@name='values' and count(parameter)=0]"
			[global::Android.Runtime.Register ("values", "()[Lcom/dorleren/android/comm/SerialPort$Parity;", "")]
			public static unsafe global::Com.Dorleren.Android.Comm.SerialPort.Parity[] Values ()
			{
				// Returns the Parity constants in Java declaration order.
				const string __id = "values.()[Lcom/dorleren/android/comm/SerialPort$Parity;";
				try {
					JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// Each element becomes a Parity wrapper; the array's local reference is
					// released.
					return (global::Com.Dorleren.Android.Comm.SerialPort.Parity[]) global::Android.Runtime.JNIEnv.GetArray (__result.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dorleren.Android.Comm.SerialPort.Parity));
				} finally {
				}
			}

		}
		
		// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort$StopBits']"
		[global::Android.Runtime.Register ("com/dorleren/android/comm/SerialPort$StopBits", DoNotGenerateAcw=true)]
		public sealed class StopBits : global::Java.Lang.Enum {
			
			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort$StopBits']/field[@name='STOP_BITS_1']"
			[global::Android.Runtime.Register ("STOP_BITS_1")]
			public static global::Com.Dorleren.Android.Comm.SerialPort.StopBits StopBits1 {
				// Reads STOP_BITS_1 from Java on each access and wraps it as a StopBits peer.
				get {
					const string __id = "STOP_BITS_1.Lcom/dorleren/android/comm/SerialPort$StopBits;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Comm.SerialPort.StopBits> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			
			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort$StopBits']/field[@name='STOP_BITS_2']"
			[global::Android.Runtime.Register ("STOP_BITS_2")]
			public static global::Com.Dorleren.Android.Comm.SerialPort.StopBits StopBits2 {
				// Same pattern, for STOP_BITS_2.
				get {
					const string __id = "STOP_BITS_2.Lcom/dorleren/android/comm/SerialPort$StopBits;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Comm.SerialPort.StopBits> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Hides the inherited class_ref with the nested StopBits class's JNI handle.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Routes this enum's JNI lookups to the StopBits member table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Gives the base class the StopBits JNI class and managed type.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so outside code gets StopBits values only from this class's static
			/// members.
			/// </summary>
			internal StopBits (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Member table for the nested Java class StopBits inside SerialPort.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorleren/android/comm/SerialPort$StopBits", typeof (StopBits));

			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/dorleren/android/comm/SerialPort$StopBits;", "")]
			public static new unsafe global::Com.Dorleren.Android.Comm.SerialPort.StopBits ValueOf (string p0)
			{
				// ValueOf("STOP_BITS_2") wraps the same constant as StopBits2; other names make
				// Java throw IllegalArgumentException.
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/dorleren/android/comm/SerialPort$StopBits;";
				// Local reference freed in the finally block below.
				IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Comm.SerialPort.StopBits> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the name string on every exit path.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.comm']/class[@name='SerialPort$StopBits']/method[@name='values' and count(parameter)=0]"
			[global::Android.Runtime.Register ("values", "()[Lcom/dorleren/android/comm/SerialPort$StopBits;", "")]
			public static unsafe global::Com.Dorleren.Android.Comm.SerialPort.StopBits[] Values ()
			{
				// Returns the StopBits constants in Java declaration order.
				const string __id = "values.()[Lcom/dorleren/android/comm/SerialPort$StopBits;";
				try {
					JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// Each element becomes a StopBits wrapper; the array's local reference is
					// released.
					return (global::Com.Dorleren.Android.Comm.SerialPort.StopBits[]) global::Android.Runtime.JNIEnv.GetArray (__result.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dorleren.Android.Comm.SerialPort.StopBits));
				} finally {
				}
			}

		}
		
	}
	
}
