/*
 * Exposes the Java USB accessory UART class com/ft/uart/UsbFt311Uart to managed code through JNI.
 * Each property reads or writes a Java field, and each method calls a Java method, found through
 * the shared _members table by name and JNI type signature. Values are copied across the boundary,
 * and each temporary local reference created on the way is released afterwards. Each virtual
 * method is paired with a cached delegate and a static n_ callback, so a Java call on an object
 * whose managed class overrides the method runs the managed override. Instances either create a
 * new Java object through the public constructor or wrap an existing one through the protected
 * handle constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.FT.Uart {
	/// <summary>
	/// Binds this type to the Java class com/ft/uart/UsbFt311Uart; DoNotGenerateAcw means no extra
	/// Java wrapper class is produced for it, since the Java class already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/ft/uart/UsbFt311Uart", DoNotGenerateAcw=true)]
	public class UsbFt311Uart : global::Com.FT.Uart.UsbUartAccessory, global::Com.FT.Uart.IUsbAccessoryInterface {

		/// <summary>
		/// Static Java string field; the id joins the field name with its JNI type,
		/// java.lang.String, and both accessors must use the same id.
		/// </summary>
		[global::Android.Runtime.Register ("ManufacturerString")]
		public static string ManufacturerString {
			get {
				const string __id = "ManufacturerString.Ljava/lang/String;";
			var __v = _members.StaticFields.GetObjectValue (__id);
			// The value read from the field is a local reference; TransferLocalRef lets GetString
			// release it once the characters are copied into a managed string.
			return Android.Runtime.JNIEnv.GetString (__v.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "ManufacturerString.Ljava/lang/String;";
			// NewString creates a Java string as a local reference, and the finally block deletes
			// it even if SetValue throws; the static field keeps its own reference to the string,
			// so deleting the local one does not clear the field.
			IntPtr native_value = Android.Runtime.JNIEnv.NewString (value);
			try {
				_members.StaticFields.SetValue (__id, new Java.Interop.JniObjectReference (native_value));
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
			}
		}

		/// <summary>
		/// Second static string field, with the same read and write handling as ManufacturerString.
		/// </summary>
		[global::Android.Runtime.Register ("ModelString1")]
		public static string ModelString1 {
			get {
				const string __id = "ModelString1.Ljava/lang/String;";
			var __v = _members.StaticFields.GetObjectValue (__id);
			return Android.Runtime.JNIEnv.GetString (__v.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "ModelString1.Ljava/lang/String;";
			IntPtr native_value = Android.Runtime.JNIEnv.NewString (value);
			try {
				_members.StaticFields.SetValue (__id, new Java.Interop.JniObjectReference (native_value));
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
			}
		}

		/// <summary>
		/// Third static string field, handled the same way.
		/// </summary>
		[global::Android.Runtime.Register ("ModelString2")]
		public static string ModelString2 {
			get {
				const string __id = "ModelString2.Ljava/lang/String;";
			var __v = _members.StaticFields.GetObjectValue (__id);
			return Android.Runtime.JNIEnv.GetString (__v.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "ModelString2.Ljava/lang/String;";
			IntPtr native_value = Android.Runtime.JNIEnv.NewString (value);
			try {
				_members.StaticFields.SetValue (__id, new Java.Interop.JniObjectReference (native_value));
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
			}
		}

		/// <summary>
		/// Static field as well, so a value set here is seen by every Java and managed user of the
		/// class, not just one instance.
		/// </summary>
		[global::Android.Runtime.Register ("VersionString")]
		public static string VersionString {
			get {
				const string __id = "VersionString.Ljava/lang/String;";
			var __v = _members.StaticFields.GetObjectValue (__id);
			return Android.Runtime.JNIEnv.GetString (__v.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "VersionString.Ljava/lang/String;";
			IntPtr native_value = Android.Runtime.JNIEnv.NewString (value);
			try {
				_members.StaticFields.SetValue (__id, new Java.Interop.JniObjectReference (native_value));
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
			}
		}

		/// <summary>
		/// Instance boolean field (JNI type Z); get and set act directly on this Java object's
		/// field, with no copy kept on the managed side, so Java-side changes are seen at once.
		/// </summary>
		[global::Android.Runtime.Register ("accessory_attached")]
		public bool AccessoryAttached {
			get {
				const string __id = "accessory_attached.Z";
			try {
				var __rm = _members.InstanceFields.GetBooleanValue (__id, this);
				return __rm;
			} finally {
			}
			}
			set {
				const string __id = "accessory_attached.Z";
			try {
				_members.InstanceFields.SetValue (__id, this, value);
			} finally {
			}
			}
		}

		/// <summary>
		/// Boolean instance field, read and written the same way as accessory_attached.
		/// </summary>
		[global::Android.Runtime.Register ("datareceived")]
		public bool Datareceived {
			get {
				const string __id = "datareceived.Z";
			try {
				var __rm = _members.InstanceFields.GetBooleanValue (__id, this);
				return __rm;
			} finally {
			}
			}
			set {
				const string __id = "datareceived.Z";
			try {
				_members.InstanceFields.SetValue (__id, this, value);
			} finally {
			}
			}
		}

		/// <summary>
		/// Object-typed instance field; the getter wraps the returned local reference in a managed
		/// ParcelFileDescriptor, and TransferLocalRef hands that reference over to the wrapper.
		/// </summary>
		[global::Android.Runtime.Register ("filedescriptor")]
		public global::Android.OS.ParcelFileDescriptor Filedescriptor {
			get {
				const string __id = "filedescriptor.Landroid/os/ParcelFileDescriptor;";
			try {
				var __rm = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Android.OS.ParcelFileDescriptor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
			set {
				const string __id = "filedescriptor.Landroid/os/ParcelFileDescriptor;";
			// ToLocalJniHandle gives a fresh local reference to the value's Java object; it is
			// deleted in finally once the field has been assigned.
			IntPtr native_value = Android.Runtime.JNIEnv.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new Java.Interop.JniObjectReference (native_value));
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
			}
		}

		/// <summary>
		/// Instance field holding an Android Context, with the same local-reference handling as
		/// filedescriptor.
		/// </summary>
		[global::Android.Runtime.Register ("global_context")]
		public global::Android.Content.Context GlobalContext {
			get {
				const string __id = "global_context.Landroid/content/Context;";
			try {
				var __rm = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
			set {
				const string __id = "global_context.Landroid/content/Context;";
			IntPtr native_value = Android.Runtime.JNIEnv.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new Java.Interop.JniObjectReference (native_value));
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
			}
		}

		/// <summary>
		/// Field typed as the SharedPreferences interface; GetObject returns a managed object
		/// implementing ISharedPreferences for the Java object held there.
		/// </summary>
		[global::Android.Runtime.Register ("intsharePrefSettings")]
		public global::Android.Content.ISharedPreferences IntsharePrefSettings {
			get {
				const string __id = "intsharePrefSettings.Landroid/content/SharedPreferences;";
			try {
				var __rm = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Android.Content.ISharedPreferences> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
			set {
				const string __id = "intsharePrefSettings.Landroid/content/SharedPreferences;";
			IntPtr native_value = Android.Runtime.JNIEnv.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new Java.Interop.JniObjectReference (native_value));
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
			}
		}

		/// <summary>
		/// PendingIntent instance field, read and written like the other object fields.
		/// </summary>
		[global::Android.Runtime.Register ("mPermissionIntent")]
		public global::Android.App.PendingIntent MPermissionIntent {
			get {
				const string __id = "mPermissionIntent.Landroid/app/PendingIntent;";
			try {
				var __rm = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Android.App.PendingIntent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
			set {
				const string __id = "mPermissionIntent.Landroid/app/PendingIntent;";
			IntPtr native_value = Android.Runtime.JNIEnv.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new Java.Interop.JniObjectReference (native_value));
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
			}
		}

		/// <summary>
		/// Boolean instance field, accessed like accessory_attached.
		/// </summary>
		[global::Android.Runtime.Register ("mPermissionRequestPending")]
		public bool MPermissionRequestPending {
			get {
				const string __id = "mPermissionRequestPending.Z";
			try {
				var __rm = _members.InstanceFields.GetBooleanValue (__id, this);
				return __rm;
			} finally {
			}
			}
			set {
				const string __id = "mPermissionRequestPending.Z";
			try {
				_members.InstanceFields.SetValue (__id, this, value);
			} finally {
			}
			}
		}

		/// <summary>
		/// The Java field holds a java.io.FileOutputStream but is exposed as a System.IO.Stream, so
		/// both accessors go through stream adapters instead of GetObject.
		/// </summary>
		[global::Android.Runtime.Register ("outputstream")]
		public global::System.IO.Stream Outputstream {
			get {
				const string __id = "outputstream.Ljava/io/FileOutputStream;";
			try {
				var __rm = _members.InstanceFields.GetObjectValue (__id, this);
				// OutputStreamInvoker presents the Java output stream as a managed Stream and
				// takes over the local reference.
				return global::Android.Runtime.OutputStreamInvoker.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
			set {
				const string __id = "outputstream.Ljava/io/FileOutputStream;";
			// OutputStreamAdapter works the other way: it presents the managed Stream to Java as
			// an output stream and returns a local reference, which is deleted after the
			// assignment.
			IntPtr native_value = Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new Java.Interop.JniObjectReference (native_value));
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
			}
		}

		/// <summary>
		/// Boolean instance field accessed like accessory_attached.
		/// </summary>
		[global::Android.Runtime.Register ("readEnabled")]
		public bool ReadEnabled {
			get {
				const string __id = "readEnabled.Z";
			try {
				var __rm = _members.InstanceFields.GetBooleanValue (__id, this);
				return __rm;
			} finally {
			}
			}
			set {
				const string __id = "readEnabled.Z";
			try {
				_members.InstanceFields.SetValue (__id, this, value);
			} finally {
			}
			}
		}

		/// <summary>
		/// UsbAccessory instance field, with the same handling as the other object fields.
		/// </summary>
		[global::Android.Runtime.Register ("usbaccessory")]
		public global::Android.Hardware.Usb.UsbAccessory Usbaccessory {
			get {
				const string __id = "usbaccessory.Landroid/hardware/usb/UsbAccessory;";
			try {
				var __rm = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Android.Hardware.Usb.UsbAccessory> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
			set {
				const string __id = "usbaccessory.Landroid/hardware/usb/UsbAccessory;";
			IntPtr native_value = Android.Runtime.JNIEnv.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new Java.Interop.JniObjectReference (native_value));
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
			}
		}

		/// <summary>
		/// UsbManager instance field, same handling.
		/// </summary>
		[global::Android.Runtime.Register ("usbmanager")]
		public global::Android.Hardware.Usb.UsbManager Usbmanager {
			get {
				const string __id = "usbmanager.Landroid/hardware/usb/UsbManager;";
			try {
				var __rm = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Android.Hardware.Usb.UsbManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
			set {
				const string __id = "usbmanager.Landroid/hardware/usb/UsbManager;";
			IntPtr native_value = Android.Runtime.JNIEnv.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new Java.Interop.JniObjectReference (native_value));
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
			}
		}

		/// <summary>
		/// Raw JNI class handle of com/ft/uart/UsbFt311Uart; it hides the base class's class_ref so
		/// that callers in this assembly get this class and not the parent.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this class's member table, so calls made through the
		/// base type resolve against com/ft/uart/UsbFt311Uart.
		/// </summary>
		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Java class at this level of the hierarchy, reported to the Java.Lang.Object base.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type at this level of the hierarchy, paired with ThresholdClass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the given reference or leaves it with the caller.
		/// </summary>
		protected UsbFt311Uart (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ft.uart']/class[@name='UsbFt311Uart']/constructor[@name='UsbFt311Uart' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public unsafe UsbFt311Uart (global::Android.Content.Context p0, string p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the Java constructor: a Context and a String in, void out.
			const string __id = "(Landroid/content/Context;Ljava/lang/String;)V";

			// The base constructor was given no handle, so a non-zero handle here means the Java
			// object and its link to this managed object already exist, as when Java itself
			// constructs the object; it returns early and creates no second Java object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Java copy of p1 as a local reference, deleted in finally after construction, whether
			// or not it succeeds.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null Context is sent as a null JNI reference; a non-null one must be a
				// Java.Lang.Object so its handle can be read.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				// Passing the runtime type rather than UsbFt311Uart lets a managed subclass get
				// its own Java counterpart. StartCreateInstance yields the new Java object's
				// reference, SetHandle makes this managed object its peer, and
				// FinishCreateInstance completes construction with the same arguments; these three
				// steps stay in this order.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate shared by all instances and built at most once; the Register attribute on Alive
		/// names GetGetAliveHandler as the way the runtime gets it.
		/// </summary>
		static Delegate cb_getAlive;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on first use; if two threads race here, each may build one, and
		/// either works because both wrap n_GetAlive.
		/// </summary>
		static Delegate GetGetAliveHandler ()
		{
			if (cb_getAlive == null)
				cb_getAlive = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetAlive);
			return cb_getAlive;
		}

		/// <summary>
		/// Runs when Java calls getAlive: it finds the managed peer for the Java reference without
		/// taking ownership of it, then reads the virtual Alive, so a managed override answers.
		/// </summary>
		static bool n_GetAlive (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.FT.Uart.UsbFt311Uart __this = global::Java.Lang.Object.GetObject<global::Com.FT.Uart.UsbFt311Uart> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Alive;
		}
#pragma warning restore 0169

		public virtual unsafe bool Alive {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ft.uart']/class[@name='UsbFt311Uart']/method[@name='getAlive' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getAlive", "()Z", "GetGetAliveHandler")]
			get {
				// The id is the Java method name getAlive plus its signature ()Z: no arguments,
				// boolean result.
				const string __id = "getAlive.()Z";

			// No arguments, so null is passed in place of an argument array.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for getStatus, created once by the handler below.
		/// </summary>
		static Delegate cb_getStatus;
#pragma warning disable 0169
		static Delegate GetGetStatusHandler ()
		{
			if (cb_getStatus == null)
				cb_getStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetStatus);
			return cb_getStatus;
		}

		/// <summary>
		/// Runs when Java calls getStatus; it returns the managed Status, so a managed override's
		/// value goes back to Java.
		/// </summary>
		static int n_GetStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.FT.Uart.UsbFt311Uart __this = global::Java.Lang.Object.GetObject<global::Com.FT.Uart.UsbFt311Uart> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Status;
		}
#pragma warning restore 0169

		public virtual unsafe int Status {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ft.uart']/class[@name='UsbFt311Uart']/method[@name='getStatus' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getStatus", "()I", "GetGetStatusHandler")]
			get {
				// Signature ()I: no arguments, int result passed back unchanged.
				const string __id = "getStatus.()I";

			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for DestroyAccessory, whose single argument is a Java boolean (JNI type
		/// Z).
		/// </summary>
		static Delegate cb_DestroyAccessory_Z;
#pragma warning disable 0169
		static Delegate GetDestroyAccessory_ZHandler ()
		{
			if (cb_DestroyAccessory_Z == null)
				cb_DestroyAccessory_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_DestroyAccessory_Z);
			return cb_DestroyAccessory_Z;
		}

		/// <summary>
		/// The Java boolean arrives already as a managed bool, so only the object reference needs
		/// converting before the virtual call.
		/// </summary>
		static void n_DestroyAccessory_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.FT.Uart.UsbFt311Uart __this = global::Java.Lang.Object.GetObject<global::Com.FT.Uart.UsbFt311Uart> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DestroyAccessory (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ft.uart']/class[@name='UsbFt311Uart']/method[@name='DestroyAccessory' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("DestroyAccessory", "(Z)V", "GetDestroyAccessory_ZHandler")]
		public virtual unsafe void DestroyAccessory (bool p0)
		{
			const string __id = "DestroyAccessory.(Z)V";

			// Single argument slot on the stack, matching the one boolean parameter of (Z)V.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for OpenAccessory.
		/// </summary>
		static Delegate cb_OpenAccessory_Landroid_hardware_usb_UsbAccessory_;
#pragma warning disable 0169
		static Delegate GetOpenAccessory_Landroid_hardware_usb_UsbAccessory_Handler ()
		{
			if (cb_OpenAccessory_Landroid_hardware_usb_UsbAccessory_ == null)
				cb_OpenAccessory_Landroid_hardware_usb_UsbAccessory_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OpenAccessory_Landroid_hardware_usb_UsbAccessory_);
			return cb_OpenAccessory_Landroid_hardware_usb_UsbAccessory_;
		}

		/// <summary>
		/// Converts both the object reference and the UsbAccessory argument to managed objects
		/// without taking ownership, since Java still owns those references during the call.
		/// </summary>
		static void n_OpenAccessory_Landroid_hardware_usb_UsbAccessory_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.FT.Uart.UsbFt311Uart __this = global::Java.Lang.Object.GetObject<global::Com.FT.Uart.UsbFt311Uart> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Hardware.Usb.UsbAccessory p0 = global::Java.Lang.Object.GetObject<global::Android.Hardware.Usb.UsbAccessory> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OpenAccessory (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ft.uart']/class[@name='UsbFt311Uart']/method[@name='OpenAccessory' and count(parameter)=1 and parameter[1][@type='android.hardware.usb.UsbAccessory']]"
		[global::Android.Runtime.Register ("OpenAccessory", "(Landroid/hardware/usb/UsbAccessory;)V", "GetOpenAccessory_Landroid_hardware_usb_UsbAccessory_Handler")]
		public virtual unsafe void OpenAccessory (global::Android.Hardware.Usb.UsbAccessory p0)
		{
			const string __id = "OpenAccessory.(Landroid/hardware/usb/UsbAccessory;)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null accessory reaches Java as a null reference.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for ResumeAccessory.
		/// </summary>
		static Delegate cb_ResumeAccessory;
#pragma warning disable 0169
		static Delegate GetResumeAccessoryHandler ()
		{
			if (cb_ResumeAccessory == null)
				cb_ResumeAccessory = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_ResumeAccessory);
			return cb_ResumeAccessory;
		}

		/// <summary>
		/// Returns the int from the managed ResumeAccessory, so an override's result reaches the
		/// Java caller.
		/// </summary>
		static int n_ResumeAccessory (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.FT.Uart.UsbFt311Uart __this = global::Java.Lang.Object.GetObject<global::Com.FT.Uart.UsbFt311Uart> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ResumeAccessory ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ft.uart']/class[@name='UsbFt311Uart']/method[@name='ResumeAccessory' and count(parameter)=0]"
		[global::Android.Runtime.Register ("ResumeAccessory", "()I", "GetResumeAccessoryHandler")]
		public virtual unsafe int ResumeAccessory ()
		{
			const string __id = "ResumeAccessory.()I";

			// Signature ()I: no arguments, and the Java method's int result is returned unchanged.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Cached delegate for SendData, signature (I[B)B.
		/// </summary>
		static Delegate cb_SendData_IarrayB;
#pragma warning disable 0169
		static Delegate GetSendData_IarrayBHandler ()
		{
			if (cb_SendData_IarrayB == null)
				cb_SendData_IarrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, sbyte>) n_SendData_IarrayB);
			return cb_SendData_IarrayB;
		}

		/// <summary>
		/// GetArray copies the Java byte array into a new managed array. After SendData runs, the
		/// managed contents are copied back with CopyArray, so changes made by a managed override
		/// reach the Java caller's array; the null check skips the copy-back when there is no
		/// array.
		/// </summary>
		static sbyte n_SendData_IarrayB (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.FT.Uart.UsbFt311Uart __this = global::Java.Lang.Object.GetObject<global::Com.FT.Uart.UsbFt311Uart> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			sbyte __ret = __this.SendData (p0, p1);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ft.uart']/class[@name='UsbFt311Uart']/method[@name='SendData' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='byte[]']]"
		[global::Android.Runtime.Register ("SendData", "(I[B)B", "GetSendData_IarrayBHandler")]
		public virtual unsafe sbyte SendData (int p0, byte[] p1)
		{
			// Signature (I[B)B: an int and a byte array in, one Java byte out. C# sees that byte
			// as sbyte, so results range from -128 to 127.
			const string __id = "SendData.(I[B)B";
			// NewArray copies p1 into a new Java byte array held as a local reference.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod (__id, this, __args);
				return __rm;
			} finally {
				// Copies whatever Java wrote into its array back into p1, then releases the local
				// reference; when p1 is null both steps are skipped.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}
		}

		/// <summary>
		/// Cached delegate for SetConfig, signature (IBBBB)V.
		/// </summary>
		static Delegate cb_SetConfig_IBBBB;
#pragma warning disable 0169
		static Delegate GetSetConfig_IBBBBHandler ()
		{
			if (cb_SetConfig_IBBBB == null)
				cb_SetConfig_IBBBB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, sbyte, sbyte, sbyte, sbyte>) n_SetConfig_IBBBB);
			return cb_SetConfig_IBBBB;
		}

		/// <summary>
		/// All five arguments are primitives, so only the object reference needs converting before
		/// the managed SetConfig runs.
		/// </summary>
		static void n_SetConfig_IBBBB (IntPtr jnienv, IntPtr native__this, int p0, sbyte p1, sbyte p2, sbyte p3, sbyte p4)
		{
			global::Com.FT.Uart.UsbFt311Uart __this = global::Java.Lang.Object.GetObject<global::Com.FT.Uart.UsbFt311Uart> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetConfig (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ft.uart']/class[@name='UsbFt311Uart']/method[@name='SetConfig' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='byte'] and parameter[3][@type='byte'] and parameter[4][@type='byte'] and parameter[5][@type='byte']]"
		[global::Android.Runtime.Register ("SetConfig", "(IBBBB)V", "GetSetConfig_IBBBBHandler")]
		public virtual unsafe void SetConfig (int p0, sbyte p1, sbyte p2, sbyte p3, sbyte p4)
		{
			// Signature (IBBBB)V: one int followed by four Java bytes, each passed as sbyte. A
			// value above 127 must be given in its two's-complement form, so 200 becomes 200 - 256
			// = -56.
			const string __id = "SetConfig.(IBBBB)V";

			// Argument slots must follow the Java parameter order exactly; swapping two of the
			// sbyte values still compiles but changes what Java receives.
			JniArgumentValue* __args = stackalloc JniArgumentValue [5];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			__args [4] = new JniArgumentValue (p4);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for Write, signature ([BI)V.
		/// </summary>
		static Delegate cb_Write_arrayBI;
#pragma warning disable 0169
		static Delegate GetWrite_arrayBIHandler ()
		{
			if (cb_Write_arrayBI == null)
				cb_Write_arrayBI = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_Write_arrayBI);
			return cb_Write_arrayBI;
		}

		/// <summary>
		/// Works like n_SendData: the Java array is copied into managed memory for the call and
		/// copied back afterwards, so a managed override's writes reach Java.
		/// </summary>
		static void n_Write_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.FT.Uart.UsbFt311Uart __this = global::Java.Lang.Object.GetObject<global::Com.FT.Uart.UsbFt311Uart> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.Write (p0, p1);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ft.uart']/class[@name='UsbFt311Uart']/method[@name='Write' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("Write", "([BI)V", "GetWrite_arrayBIHandler")]
		public virtual unsafe void Write (byte[] p0, int p1)
		{
			// Signature ([BI)V: the byte array comes first and the int second, the reverse of
			// SendData's order.
			const string __id = "Write.([BI)V";
			// Same copy-in and copy-back handling of the array as SendData, including the skip
			// when p0 is null.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Cached delegate for saveDefaultPreference.
		/// </summary>
		static Delegate cb_saveDefaultPreference;
#pragma warning disable 0169
		static Delegate GetSaveDefaultPreferenceHandler ()
		{
			if (cb_saveDefaultPreference == null)
				cb_saveDefaultPreference = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SaveDefaultPreference);
			return cb_saveDefaultPreference;
		}

		/// <summary>
		/// Lets Java's call to saveDefaultPreference reach a managed override.
		/// </summary>
		static void n_SaveDefaultPreference (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.FT.Uart.UsbFt311Uart __this = global::Java.Lang.Object.GetObject<global::Com.FT.Uart.UsbFt311Uart> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SaveDefaultPreference ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ft.uart']/class[@name='UsbFt311Uart']/method[@name='saveDefaultPreference' and count(parameter)=0]"
		[global::Android.Runtime.Register ("saveDefaultPreference", "()V", "GetSaveDefaultPreferenceHandler")]
		protected virtual unsafe void SaveDefaultPreference ()
		{
			// Protected, with no arguments and no result; the call still goes through virtual
			// dispatch on the Java side.
			const string __id = "saveDefaultPreference.()V";

			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for saveDetachPreference.
		/// </summary>
		static Delegate cb_saveDetachPreference;
#pragma warning disable 0169
		static Delegate GetSaveDetachPreferenceHandler ()
		{
			if (cb_saveDetachPreference == null)
				cb_saveDetachPreference = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SaveDetachPreference);
			return cb_saveDetachPreference;
		}

		/// <summary>
		/// Lets Java's call to saveDetachPreference reach a managed override.
		/// </summary>
		static void n_SaveDetachPreference (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.FT.Uart.UsbFt311Uart __this = global::Java.Lang.Object.GetObject<global::Com.FT.Uart.UsbFt311Uart> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SaveDetachPreference ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ft.uart']/class[@name='UsbFt311Uart']/method[@name='saveDetachPreference' and count(parameter)=0]"
		[global::Android.Runtime.Register ("saveDetachPreference", "()V", "GetSaveDetachPreferenceHandler")]
		protected virtual unsafe void SaveDetachPreference ()
		{
			// Signature ()V, invoked the same way as saveDefaultPreference.
			const string __id = "saveDetachPreference.()V";

			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for setRunner.
		/// </summary>
		static Delegate cb_setRunner_Ljava_lang_Runnable_;
#pragma warning disable 0169
		static Delegate GetSetRunner_Ljava_lang_Runnable_Handler ()
		{
			if (cb_setRunner_Ljava_lang_Runnable_ == null)
				cb_setRunner_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRunner_Ljava_lang_Runnable_);
			return cb_setRunner_Ljava_lang_Runnable_;
		}

		/// <summary>
		/// Converts the Java Runnable reference to a managed IRunnable before calling the virtual
		/// SetRunner.
		/// </summary>
		static void n_SetRunner_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.FT.Uart.UsbFt311Uart __this = global::Java.Lang.Object.GetObject<global::Com.FT.Uart.UsbFt311Uart> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.IRunnable p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetRunner (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ft.uart']/class[@name='UsbFt311Uart']/method[@name='setRunner' and count(parameter)=1 and parameter[1][@type='java.lang.Runnable']]"
		[global::Android.Runtime.Register ("setRunner", "(Ljava/lang/Runnable;)V", "GetSetRunner_Ljava_lang_Runnable_Handler")]
		public virtual unsafe void SetRunner (global::Java.Lang.IRunnable p0)
		{
			const string __id = "setRunner.(Ljava/lang/Runnable;)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The runnable must be a Java.Lang.Object so its handle can be read; any other
			// IRunnable implementation makes the cast throw InvalidCastException. Null is sent as
			// a null reference.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for setStatus.
		/// </summary>
		static Delegate cb_setStatus_Lcom_ft_uart_UsbAccessoryChannelState_;
#pragma warning disable 0169
		static Delegate GetSetStatus_Lcom_ft_uart_UsbAccessoryChannelState_Handler ()
		{
			if (cb_setStatus_Lcom_ft_uart_UsbAccessoryChannelState_ == null)
				cb_setStatus_Lcom_ft_uart_UsbAccessoryChannelState_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetStatus_Lcom_ft_uart_UsbAccessoryChannelState_);
			return cb_setStatus_Lcom_ft_uart_UsbAccessoryChannelState_;
		}

		static void n_SetStatus_Lcom_ft_uart_UsbAccessoryChannelState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Finds the managed peer and converts the channel-state argument before calling the
			// virtual SetStatus.
			global::Com.FT.Uart.UsbFt311Uart __this = global::Java.Lang.Object.GetObject<global::Com.FT.Uart.UsbFt311Uart> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.FT.Uart.UsbAccessoryChannelState p0 = global::Java.Lang.Object.GetObject<global::Com.FT.Uart.UsbAccessoryChannelState> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetStatus (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ft.uart']/class[@name='UsbFt311Uart']/method[@name='setStatus' and count(parameter)=1 and parameter[1][@type='com.ft.uart.UsbAccessoryChannelState']]"
		[global::Android.Runtime.Register ("setStatus", "(Lcom/ft/uart/UsbAccessoryChannelState;)V", "GetSetStatus_Lcom_ft_uart_UsbAccessoryChannelState_Handler")]
		public virtual unsafe void SetStatus (global::Com.FT.Uart.UsbAccessoryChannelState p0)
		{
			const string __id = "setStatus.(Lcom/ft/uart/UsbAccessoryChannelState;)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null state reaches Java as a null reference.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Static member table for this class: it resolves the Java class by its JNI name and looks
		/// up each field and method id used above, such as readEnabled.Z, against that class. All
		/// instances share it, and every accessor and method here depends on it.
		/// </summary>
		internal static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/ft/uart/UsbFt311Uart", typeof (UsbFt311Uart));
	}
}
#pragma warning restore 1591
