/*
 * Lets .NET code use and extend the abstract Java class
 * com/dorleren/android/fleet/api/BaseProvider. Calls to isServiceReady, bindService and
 * unbindService go down to Java through _members as non-virtual calls. The five abstract members
 * run the other way. When Java calls getBindServiceAction, getServicePackageName,
 * checkServiceReady, connectServiceInterface or disconnectServiceInterface, the runtime uses the
 * handler named in that member's Register attribute to get a cached delegate to an n_ method. That
 * method finds the managed object for the Java reference and calls the subclass's override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Android.Fleet.Api
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='BaseProvider']"
	[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/BaseProvider", DoNotGenerateAcw=true)]
	public abstract class BaseProvider : global::Java.Lang.Object {
		/// <summary>
		/// Per-class JNI lookup keyed by the Java class name; the constructor, the direct calls and
		/// the callbacks' class data all go through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorleren/android/fleet/api/BaseProvider", typeof (BaseProvider));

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
		/// Wraps an existing Java object instead of creating one.
		/// </summary>
		protected BaseProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='BaseProvider']/constructor[@name='BaseProvider' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BaseProvider () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A handle is already set when the runtime builds this peer for an existing Java
			// object, so no second Java instance is made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The Java instance is created in three steps in this order: start the ()V constructor
			// call, adopt its local reference as this object's handle, then finish the call.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		public unsafe bool IsServiceReady {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='BaseProvider']/method[@name='isServiceReady' and count(parameter)=0]"
			[Register ("isServiceReady", "()Z", "")]
			get {
				const string __id = "isServiceReady.()Z";
				// A non-virtual call runs the Java class's own isServiceReady, whatever subclass
				// this object is.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='BaseProvider']/method[@name='bindService' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.dorleren.android.fleet.api.IConnectionListener&lt;T&gt;']]"
		[Register ("bindService", "(Landroid/content/Context;Lcom/dorleren/android/fleet/api/IConnectionListener;)V", "")]
		public unsafe void BindService (global::Android.Content.Context p0, global::Com.Dorleren.Android.Fleet.Api.IConnectionListener p1)
		{
			const string __id = "bindService.(Landroid/content/Context;Lcom/dorleren/android/fleet/api/IConnectionListener;)V";
			// Arguments are passed in a stack buffer; a null argument becomes a null Java
			// reference.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// Non-virtual, like the other direct calls, so the Java class's own bindService runs.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='BaseProvider']/method[@name='unbindService' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("unbindService", "(Landroid/content/Context;)V", "")]
		public unsafe void UnbindService (global::Android.Content.Context p0)
		{
			const string __id = "unbindService.(Landroid/content/Context;)V";
			// Same argument handling as BindService, with one slot.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Created on first use and kept for every later request.
		/// </summary>
		static Delegate cb_getBindServiceAction;
#pragma warning disable 0169
		/// <summary>
		/// Its name is the third argument of the Register attribute on BindServiceAction, which is
		/// how the runtime finds it to hook up getBindServiceAction.
		/// </summary>
		static Delegate GetGetBindServiceActionHandler ()
		{
			if (cb_getBindServiceAction == null)
				cb_getBindServiceAction = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBindServiceAction);
			return cb_getBindServiceAction;
		}

		static IntPtr n_GetBindServiceAction (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: the reference belongs to the JNI call, so the wrapper neither takes
			// nor frees it.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.BaseProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed string goes back to Java as a new Java string.
			return JNIEnv.NewString (__this.BindServiceAction);
		}
#pragma warning restore 0169

		/// <summary>
		/// The bind action string a subclass supplies; Java reads it through getBindServiceAction.
		/// </summary>
		protected abstract string BindServiceAction {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='BaseProvider']/method[@name='getBindServiceAction' and count(parameter)=0]"
			[Register ("getBindServiceAction", "()Ljava/lang/String;", "GetGetBindServiceActionHandler")]
			get;
		}

		/// <summary>
		/// Cached like cb_getBindServiceAction; its handler is named in the Register attribute on
		/// ServicePackageName.
		/// </summary>
		static Delegate cb_getServicePackageName;
#pragma warning disable 0169
		static Delegate GetGetServicePackageNameHandler ()
		{
			if (cb_getServicePackageName == null)
				cb_getServicePackageName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetServicePackageName);
			return cb_getServicePackageName;
		}

		static IntPtr n_GetServicePackageName (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.BaseProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ServicePackageName);
		}
#pragma warning restore 0169

		/// <summary>
		/// The package name a subclass supplies; Java reads it through getServicePackageName.
		/// </summary>
		protected abstract string ServicePackageName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='BaseProvider']/method[@name='getServicePackageName' and count(parameter)=0]"
			[Register ("getServicePackageName", "()Ljava/lang/String;", "GetGetServicePackageNameHandler")]
			get;
		}

		static Delegate cb_checkServiceReady;
#pragma warning disable 0169
		static Delegate GetCheckServiceReadyHandler ()
		{
			// The delegate type matches the ()Z signature: the JNI environment and this object go
			// in, and a bool comes out.
			if (cb_checkServiceReady == null)
				cb_checkServiceReady = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_CheckServiceReady);
			return cb_checkServiceReady;
		}

		static bool n_CheckServiceReady (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.BaseProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java's checkServiceReady call runs the subclass's CheckServiceReady.
			return __this.CheckServiceReady ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='BaseProvider']/method[@name='checkServiceReady' and count(parameter)=0]"
		[Register ("checkServiceReady", "()Z", "GetCheckServiceReadyHandler")]
		protected abstract bool CheckServiceReady ();

		static Delegate cb_connectServiceInterface_Landroid_os_IBinder_;
#pragma warning disable 0169
		static Delegate GetConnectServiceInterface_Landroid_os_IBinder_Handler ()
		{
			// The Action type matches the void signature, with one extra pointer for the binder
			// argument.
			if (cb_connectServiceInterface_Landroid_os_IBinder_ == null)
				cb_connectServiceInterface_Landroid_os_IBinder_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ConnectServiceInterface_Landroid_os_IBinder_);
			return cb_connectServiceInterface_Landroid_os_IBinder_;
		}

		static void n_ConnectServiceInterface_Landroid_os_IBinder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.BaseProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The binder argument is wrapped without taking ownership, like this object's
			// reference.
			var p0 = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ConnectServiceInterface (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='BaseProvider']/method[@name='connectServiceInterface' and count(parameter)=1 and parameter[1][@type='android.os.IBinder']]"
		[Register ("connectServiceInterface", "(Landroid/os/IBinder;)V", "GetConnectServiceInterface_Landroid_os_IBinder_Handler")]
		protected abstract void ConnectServiceInterface (global::Android.OS.IBinder p0);

		/// <summary>
		/// Cached like the other callback delegates and created on first request.
		/// </summary>
		static Delegate cb_disconnectServiceInterface;
#pragma warning disable 0169
		static Delegate GetDisconnectServiceInterfaceHandler ()
		{
			if (cb_disconnectServiceInterface == null)
				cb_disconnectServiceInterface = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DisconnectServiceInterface);
			return cb_disconnectServiceInterface;
		}

		static void n_DisconnectServiceInterface (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.BaseProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java's disconnectServiceInterface call runs the subclass's override.
			__this.DisconnectServiceInterface ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='BaseProvider']/method[@name='disconnectServiceInterface' and count(parameter)=0]"
		[Register ("disconnectServiceInterface", "()V", "GetDisconnectServiceInterfaceHandler")]
		protected abstract void DisconnectServiceInterface ();
	}
}
