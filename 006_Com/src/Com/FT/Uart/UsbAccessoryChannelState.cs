/*
 * Managed view of a Java enum with the five constants Closed, Destory, None, Opened and Resume.
 * Each constant property reads the Java static field again on every access and wraps the returned
 * local reference, taking ownership of it. Value calls the Java getValue on an instance, while
 * ValueOf and Values call the enum's static lookup methods. All calls go through the shared
 * _members table, keyed by member name plus JNI signature.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.FT.Uart
{
	[global::Android.Runtime.Register ("com/ft/uart/UsbAccessoryChannelState", DoNotGenerateAcw=true)]
	public sealed class UsbAccessoryChannelState : global::Java.Lang.Enum
	{


		// Metadata.xml XPath field reference: path="/api/package[@name='com.ft.uart']/class[@name='UsbAccessoryChannelState']/field[@name='Closed']"
		[Register ("Closed")]
		public static global::Com.FT.Uart.UsbAccessoryChannelState Closed {
			get {
				// The key is the field name, a dot and the field's JNI type descriptor.
				// StaticFields resolves the field from this string.
				const string __id = "Closed.Lcom/ft/uart/UsbAccessoryChannelState;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef passes ownership of the local reference to the wrapper. Nothing
				// is cached on the managed side, so each access repeats the JNI field read.
				var __rm = global::Java.Lang.Object.GetObject<global::Com.FT.Uart.UsbAccessoryChannelState> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				return __rm;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ft.uart']/class[@name='UsbAccessoryChannelState']/field[@name='Destory']"
		[Register ("Destory")]
		public static global::Com.FT.Uart.UsbAccessoryChannelState Destory {
			get {
				const string __id = "Destory.Lcom/ft/uart/UsbAccessoryChannelState;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				var __rm = global::Java.Lang.Object.GetObject<global::Com.FT.Uart.UsbAccessoryChannelState> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				return __rm;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ft.uart']/class[@name='UsbAccessoryChannelState']/field[@name='None']"
		[Register ("None")]
		public static global::Com.FT.Uart.UsbAccessoryChannelState None {
			get {
				const string __id = "None.Lcom/ft/uart/UsbAccessoryChannelState;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				var __rm = global::Java.Lang.Object.GetObject<global::Com.FT.Uart.UsbAccessoryChannelState> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				return __rm;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ft.uart']/class[@name='UsbAccessoryChannelState']/field[@name='Opened']"
		[Register ("Opened")]
		public static global::Com.FT.Uart.UsbAccessoryChannelState Opened {
			get {
				const string __id = "Opened.Lcom/ft/uart/UsbAccessoryChannelState;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				var __rm = global::Java.Lang.Object.GetObject<global::Com.FT.Uart.UsbAccessoryChannelState> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				return __rm;
			}
		}
		// Metadata.xml XPath field reference: path="/api/package[@name='com.ft.uart']/class[@name='UsbAccessoryChannelState']/field[@name='Resume']"
		[Register ("Resume")]
		public static global::Com.FT.Uart.UsbAccessoryChannelState Resume {
			get {
				const string __id = "Resume.Lcom/ft/uart/UsbAccessoryChannelState;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				var __rm = global::Java.Lang.Object.GetObject<global::Com.FT.Uart.UsbAccessoryChannelState> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				return __rm;
			}
		}
		/// <summary>
		/// Built once when the type is initialized; every static and instance call in this class
		/// resolves its members through it.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/ft/uart/UsbAccessoryChannelState", typeof (UsbAccessoryChannelState));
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
		/// Internal, so wrappers are created only from existing Java references such as those
		/// returned by the field getters and ValueOf; managed code cannot construct a new constant.
		/// </summary>
		internal UsbAccessoryChannelState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ft.uart']/class[@name='UsbAccessoryChannelState']/method[@name='getValue' and count(parameter)=0]"
		public unsafe int Value {
			[Register ("getValue", "()I", "GetGetValueHandler")]
			get {
				const string __id = "getValue.()I";
				// Calls getValue on the Java object with virtual dispatch and returns the
				// resulting int unchanged.
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ft.uart']/class[@name='UsbAccessoryChannelState']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/ft/uart/UsbAccessoryChannelState;", "")]
		public static unsafe global::Com.FT.Uart.UsbAccessoryChannelState ValueOf (string p0)
		{
			// The Java string made from p0 is freed in finally, so it is released even when
			// valueOf throws, as Java's enum valueOf does for a name that matches no constant.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/ft/uart/UsbAccessoryChannelState;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.FT.Uart.UsbAccessoryChannelState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ft.uart']/class[@name='UsbAccessoryChannelState']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/ft/uart/UsbAccessoryChannelState;", "")]
		public static unsafe global::Com.FT.Uart.UsbAccessoryChannelState[] Values ()
		{
			// Converts the Java array returned by values into a managed array of wrappers, taking
			// ownership of the array's local reference.
			return (global::Com.FT.Uart.UsbAccessoryChannelState[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/ft/uart/UsbAccessoryChannelState;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.FT.Uart.UsbAccessoryChannelState));
		}

	}
}
