/*
 * Managed wrapper for the Java class UsbFactory. Its static CreateAccessoryInterface passes an
 * Application, a Runnable and a permission string to Java and returns the created object as
 * IUsbAccessoryInterface. The parameterless constructor creates a Java UsbFactory only when no
 * handle is bound yet.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.FT.Uart
{
	[global::Android.Runtime.Register ("com/ft/uart/UsbFactory", DoNotGenerateAcw=true)]
	public class UsbFactory : global::Java.Lang.Object
	{
		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/ft/uart/UsbFactory", typeof (UsbFactory));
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

		protected UsbFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ft.uart']/class[@name='UsbFactory']/constructor[@name='UsbFactory' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe UsbFactory () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a second Java object when the base constructor has already bound a
			// handle.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Passes the runtime type, which can be a subclass of UsbFactory. The handle is set
			// before FinishCreateInstance runs the Java constructor.
			var __rm = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ft.uart']/class[@name='UsbFactory']/method[@name='createAccessoryInterface' and count(parameter)=3 and parameter[1][@type='android.app.Application'] and parameter[2][@type='java.lang.Runnable'] and parameter[3][@type='java.lang.String']]"
		[Register ("createAccessoryInterface", "(Landroid/app/Application;Ljava/lang/Runnable;Ljava/lang/String;)Lcom/ft/uart/UsbAccessoryInterface;", "")]
		public static unsafe global::Com.FT.Uart.IUsbAccessoryInterface CreateAccessoryInterface (global::Android.App.Application application, global::Java.Lang.IRunnable runner, string usbAccessoryPermission)
		{
			IntPtr native_usbAccessoryPermission = JNIEnv.NewString (usbAccessoryPermission);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null application or runner is passed as a zero handle, which Java receives as
				// null. The cast reaches Handle through Java.Lang.Object, since IRunnable is an
				// interface.
				__args [0] = new JniArgumentValue (application == null ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
				__args [1] = new JniArgumentValue (runner == null ? IntPtr.Zero : ((global::Java.Lang.Object) runner).Handle);
				__args [2] = new JniArgumentValue (native_usbAccessoryPermission);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createAccessoryInterface.(Landroid/app/Application;Ljava/lang/Runnable;Ljava/lang/String;)Lcom/ft/uart/UsbAccessoryInterface;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.FT.Uart.IUsbAccessoryInterface> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the Java permission string whether the call returns normally or throws.
				JNIEnv.DeleteLocalRef (native_usbAccessoryPermission);
			}
		}

	}
}
