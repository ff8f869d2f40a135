/*
 * Exposes the Java class com/ft/uart/UsbUartAccessory and its inner read_thread class to managed
 * code as peer objects. Managed calls go out through the shared _members table, named by JNI
 * signature strings such as "Read.([B)I". Calls from Java into managed overrides come back through
 * the static Get...Handler methods, which cache delegates for the n_ functions; each n_ function
 * looks up the managed peer and calls its virtual member. Byte arrays are copied across the
 * boundary in both directions so that data filled in on either side reaches the caller.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.FT.Uart
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ft.uart']/class[@name='UsbUartAccessory']"
	[global::Android.Runtime.Register ("com/ft/uart/UsbUartAccessory", DoNotGenerateAcw=true)]
	public class UsbUartAccessory : global::Java.Lang.Object {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.ft.uart']/class[@name='UsbUartAccessory']/class[@name='read_thread']"
		[global::Android.Runtime.Register ("com/ft/uart/UsbUartAccessory$read_thread", DoNotGenerateAcw=true)]
		public class Read_thread : global::Java.Lang.Thread {

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Binds the nested type to the Java inner class, whose JNI name joins the outer and
			/// inner names with '$'; class_ref and the threshold properties above all read from
			/// this table.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/ft/uart/UsbUartAccessory$read_thread", typeof (Com.FT.Uart.UsbUartAccessory.Read_thread));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The only constructor shown for Read_thread, so managed code gets one by wrapping an
			/// existing Java reference; transfer says whether this peer takes ownership of that
			/// handle.
			/// </summary>
			protected Read_thread (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}


		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		static Delegate cb_getEmpty;
#pragma warning disable 0169
		/// <summary>
		/// The delegate is built on first request and reused afterwards; the method name must match
		/// the connector string in the Register attribute on Empty's getter.
		/// </summary>
		static Delegate GetGetEmptyHandler ()
		{
			if (cb_getEmpty == null)
				cb_getEmpty = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetEmpty);
			return cb_getEmpty;
		}

		static bool n_GetEmpty (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the caller's JNI reference alone while the existing managed
			// peer is found for it.
			global::Com.FT.Uart.UsbUartAccessory __this = global::Java.Lang.Object.GetObject<global::Com.FT.Uart.UsbUartAccessory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Empty;
		}
#pragma warning restore 0169

		static Delegate cb_Read_arrayB;
#pragma warning disable 0169
		static Delegate GetRead_arrayBHandler ()
		{
			if (cb_Read_arrayB == null)
				cb_Read_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_Read_arrayB);
			return cb_Read_arrayB;
		}

		/// <summary>
		/// Java passes a Java array, which is copied into a new managed array for the override;
		/// after Read returns, the managed contents are copied back so bytes the override wrote
		/// reach the Java caller.
		/// </summary>
		static int n_Read_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.FT.Uart.UsbUartAccessory __this = global::Java.Lang.Object.GetObject<global::Com.FT.Uart.UsbUartAccessory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = __this.Read (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ft.uart']/class[@name='UsbUartAccessory']/constructor[@name='UsbUartAccessory' and count(parameter)=1 and parameter[1][@type='java.io.FileDescriptor']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/io/FileDescriptor;)V", "")]
		public unsafe UsbUartAccessory (global::Java.IO.FileDescriptor fd) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, the Java object already exists and no second one is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Ljava/io/FileDescriptor;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null fd becomes a null JNI reference rather than a dereferenced handle.
			__args [0] = new JniArgumentValue ((fd == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fd).Handle);
			// StartCreateInstance allocates the Java object, SetHandle makes this peer own the
			// returned local reference, and FinishCreateInstance then runs the Java constructor
			// with the same arguments.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ft.uart']/class[@name='UsbUartAccessory']/method[@name='getEmpty' and count(parameter)=0]"
		public virtual unsafe bool Empty {
			[global::Android.Runtime.Register ("getEmpty", "()Z", "GetGetEmptyHandler")]
			get {
				const string __id = "getEmpty.()Z";
			
				// Dispatched virtually, so a Java subclass override of getEmpty is honoured.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ft.uart']/class[@name='UsbUartAccessory']/method[@name='Read' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("Read", "([B)I", "GetRead_arrayBHandler")]
		public virtual unsafe int Read (byte[] p0)
		{
			const string __id = "Read.([B)I";
			// p0 is copied into a fresh Java array that the Java Read can fill; the int result is
			// passed back unchanged.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// Runs even if the Java call throws, so bytes written before the failure are
				// copied back and the local reference is released; nothing is copied when p0 is
				// null.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ft.uart']/class[@name='UsbUartAccessory']/method[@name='Start' and count(parameter)=0]"

		static Delegate cb_Start;
#pragma warning disable 0169
		static Delegate GetStartHandler ()
		{
			if (cb_Start == null)
				cb_Start = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_Start);
			return cb_Start;
		}

		/// <summary>
		/// Java reaches this only through GetStartHandler, and the boolean from the managed Start
		/// is returned to the Java caller.
		/// </summary>
		static bool n_Start (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.FT.Uart.UsbUartAccessory __this = global::Java.Lang.Object.GetObject<global::Com.FT.Uart.UsbUartAccessory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Start ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("Start", "()Z", "GetStartHandler")]
		public virtual unsafe bool Start ()
		{
			const string __id = "Start.()Z";
		
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ft.uart']/class[@name='UsbUartAccessory']/method[@name='Stop' and count(parameter)=0]"

		static Delegate cb_Stop;
#pragma warning disable 0169
		static Delegate GetStopHandler ()
		{
			if (cb_Stop == null)
				cb_Stop = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Stop);
			return cb_Stop;
		}

		/// <summary>
		/// Stop returns nothing, so the delegate is an Action and no value flows back to Java.
		/// </summary>
		static void n_Stop (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.FT.Uart.UsbUartAccessory __this = global::Java.Lang.Object.GetObject<global::Com.FT.Uart.UsbUartAccessory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Stop ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("Stop", "()V", "GetStopHandler")]
		public virtual unsafe void Stop ()
		{
			const string __id = "Stop.()V";
		
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// One table per class, shared by every instance; all outgoing calls and class_ref use it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/ft/uart/UsbUartAccessory", typeof (UsbUartAccessory));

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
		/// Used when a Java object already exists and needs a managed wrapper; transfer decides
		/// ownership of javaReference.
		/// </summary>
		protected UsbUartAccessory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
