/*
 * Binds a Java device-management class and its nested types into .NET, so that managed code can
 * call the Java side and can also subclass the abstract provider. Each abstract member has a
 * Register attribute whose connector names a static handler. The handler builds, on first request,
 * a delegate around a matching n_ method. When Java invokes that method on an instance of a
 * managed subclass, the n_ method finds the managed peer for the incoming handle and forwards the
 * call to the override, converting strings, lists and object references between JNI handles and
 * managed values. Instance runs the other way, calling a static Java method and wrapping the
 * reference it returns. The nested enum wrappers read Java static fields and call valueOf and
 * values, and the invoker lets any Java LanguageOption object be used through ILanguageOption.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Android.Fleet.Api {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']"
	[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/DeviceManagerProvider", DoNotGenerateAcw=true)]
	public abstract class DeviceManagerProvider : Com.Dorleren.Android.Fleet.Api.BaseProvider {
		/// <summary>
		/// Lookup table for the Java class named in the Register attribute above. The class handle,
		/// ThresholdClass, ThresholdType and the public constructor all read it. If this class name
		/// and the one in the attribute ever diverged, calls would resolve against a different Java
		/// class than the one registered.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorleren/android/fleet/api/DeviceManagerProvider", typeof (DeviceManagerProvider));

		/// <summary>
		/// JNI handle of the Java class, taken from the shared lookup table. In this class only the
		/// static Instance property uses it, as the target for finding and calling the static
		/// getInstance method.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object the same lookup table, so that members it runs for this
		/// object resolve against this Java class rather than a base one.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this Java class handle to the base Java.Lang.Object as the class this binding
		/// level stands for. It is paired with ThresholdType below.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Always the abstract DeviceManagerProvider type taken from the lookup table, even when
		/// the instance is a managed subclass. A subclass therefore reports a different runtime
		/// type than this value.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists. The handle and its
		/// ownership mode go straight to the base class, and no Java constructor is run.
		/// </summary>
		protected DeviceManagerProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/constructor[@name='DeviceManagerProvider' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DeviceManagerProvider () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the runtime already attached a Java object to this instance
			// before the constructor body ran, as happens when Java code constructs a managed
			// subclass. Creating a second Java object in that case must be skipped.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The three calls must run in this order. StartCreateInstance creates the Java object
			// for the actual runtime type, so a managed subclass gets an instance of its own Java
			// class. SetHandle then binds that object to this instance and takes over the local
			// reference. FinishCreateInstance completes construction and relies on the handle
			// already being set.
			try {
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='isDashCamApplicationDisabled' and count(parameter)=0]"
		// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='setDashCamApplicationDisabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		public abstract bool DashCamApplicationDisabled {
			// The third argument names the handler method below. The runtime finds that method by
			// this name when it registers native methods for a managed subclass, so renaming
			// either the handler or the string alone breaks the call from Java into managed code.
			[global::Android.Runtime.Register ("isDashCamApplicationDisabled", "()Z", "GetIsDashCamApplicationDisabledHandler")]
			get;
			[global::Android.Runtime.Register ("setDashCamApplicationDisabled", "(Z)V", "GetSetDashCamApplicationDisabled_ZHandler")]
			set;
		}

		/// <summary>
		/// Holds the getter callback delegate. It is null until the handler is first asked for it,
		/// and the same delegate is returned on every later request.
		/// </summary>
		static Delegate cb_isDashCamApplicationDisabled;
		/// <summary>
		/// Runs when Java calls isDashCamApplicationDisabled on a managed subclass instance. It
		/// looks up the managed peer for the handle and returns the overriding property's value to
		/// Java as a JNI boolean.
		/// </summary>
		static bool n_IsDashCamApplicationDisabled (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the this reference belongs to the calling Java frame.
			// The runtime must wrap it without deleting a reference the caller still holds.
			global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DashCamApplicationDisabled;
		}
#pragma warning disable 0169
		/// <summary>
		/// This handler is reached only through the name in the getter's Register attribute, so no
		/// direct caller appears in the code. It creates the delegate on first use and returns the
		/// cached one after that.
		/// </summary>
		static Delegate GetIsDashCamApplicationDisabledHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps the n_ method, so an exception thrown by the
			// managed override goes through the runtime's exception handling instead of unwinding
			// straight into Java.
			if (cb_isDashCamApplicationDisabled == null)
				cb_isDashCamApplicationDisabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDashCamApplicationDisabled);
			return cb_isDashCamApplicationDisabled;
		}

#pragma warning restore 0169

		/// <summary>
		/// Holds the setter callback delegate, separate from the getter's, because the two Java
		/// methods are registered independently.
		/// </summary>
		static Delegate cb_setDashCamApplicationDisabled_Z;
		/// <summary>
		/// Runs when Java calls setDashCamApplicationDisabled. The JNI boolean arrives already
		/// converted to a managed bool and is assigned to the overriding setter, and nothing is
		/// returned to Java.
		/// </summary>
		static void n_SetDashCamApplicationDisabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DashCamApplicationDisabled = p0;
		}
#pragma warning disable 0169
		/// <summary>
		/// Same pattern as the getter handler, but uses an Action signature because the Java setter
		/// returns void.
		/// </summary>
		static Delegate GetSetDashCamApplicationDisabled_ZHandler ()
		{
			if (cb_setDashCamApplicationDisabled_Z == null)
				cb_setDashCamApplicationDisabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetDashCamApplicationDisabled_Z);
			return cb_setDashCamApplicationDisabled_Z;
		}

#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/field[@name='ACTION_EXTRACT_LOG_FILES']"
		[Register ("ACTION_EXTRACT_LOG_FILES")]
		public const string ActionExtractLogFiles = (string) "com.dorleren.android.fleet.intent.action.EXTRACT_LOG_FILES";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/field[@name='ACTION_HIDE_BATTERY_DISCHARGE_NOTIFICATION']"
		[Register ("ACTION_HIDE_BATTERY_DISCHARGE_NOTIFICATION")]
		public const string ActionHideBatteryDischargeNotification = (string) "com.dorleren.android.fleet.intent.action.HIDE_BATTERY_DISCHARGE_NOTIFICATION";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/field[@name='ACTION_HIDE_STORAGE_SD_NOTIFICATION']"
		[Register ("ACTION_HIDE_STORAGE_SD_NOTIFICATION")]
		public const string ActionHideStorageSdNotification = (string) "com.dorleren.android.fleet.intent.action.HIDE_STORAGE_SD_NOTIFICATION";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/field[@name='ACTION_HIDE_STORAGE_USB_NOTIFICATION']"
		[Register ("ACTION_HIDE_STORAGE_USB_NOTIFICATION")]
		public const string ActionHideStorageUsbNotification = (string) "com.dorleren.android.fleet.intent.action.HIDE_STORAGE_USB_NOTIFICATION";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/field[@name='ACTION_SCREEN_OFF']"
		[Register ("ACTION_SCREEN_OFF")]
		public const string ActionScreenOff = (string) "com.dorleren.android.fleet.intent.action.SCREEN_OFF";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/field[@name='ACTION_SCREEN_ON']"
		[Register ("ACTION_SCREEN_ON")]
		public const string ActionScreenOn = (string) "com.dorleren.android.fleet.intent.action.SCREEN_ON";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/field[@name='ACTION_STARTUP_WARNING_ACCEPT']"
		[Register ("ACTION_STARTUP_WARNING_ACCEPT")]
		public const string ActionStartupWarningAccept = (string) "com.dorleren.android.fleet.intent.action.STARTUP_WARNING_ACCEPT";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/field[@name='DOCK_SUPPORT_NONE']"
		[Register ("DOCK_SUPPORT_NONE")]
		public const int DockSupportNone = (int) 0;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/field[@name='DOCK_SUPPORT_VIDEOIN']"
		[Register ("DOCK_SUPPORT_VIDEOIN")]
		public const int DockSupportVideoin = (int) 1;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/field[@name='EXTRA_DOCK_ATTRIBUTES']"
		[Register ("EXTRA_DOCK_ATTRIBUTES")]
		public const string ExtraDockAttributes = (string) "com.dorleren.android.intent.extra.DOCK_ATTRIBUTES";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/field[@name='EXTRA_HIDE_NOTIFICATION']"
		[Register ("EXTRA_HIDE_NOTIFICATION")]
		public const string ExtraHideNotification = (string) "com.dorleren.android.fleet.intent.EXTRA_HIDE_NOTIFICATION";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/field[@name='EXTRA_LOG_END_DATE']"
		[Register ("EXTRA_LOG_END_DATE")]
		public const string ExtraLogEndDate = (string) "com.dorleren.android.fleet.intent.EXTRA_LOG_END_DATE";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/field[@name='EXTRA_LOG_SFTP_ALTERNATIVE_CREDENTIALS']"
		[Register ("EXTRA_LOG_SFTP_ALTERNATIVE_CREDENTIALS")]
		public const string ExtraLogSftpAlternativeCredentials = (string) "com.dorleren.android.fleet.intent.EXTRA_LOG_SFTP_ALTERNATIVE_CREDENTIALS";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/field[@name='EXTRA_LOG_START_DATE']"
		[Register ("EXTRA_LOG_START_DATE")]
		public const string ExtraLogStartDate = (string) "com.dorleren.android.fleet.intent.EXTRA_LOG_START_DATE";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/field[@name='EXTRA_LOG_TRANSFER_RECENT']"
		[Register ("EXTRA_LOG_TRANSFER_RECENT")]
		public const string ExtraLogTransferRecent = (string) "com.dorleren.android.fleet.intent.EXTRA_LOG_TRANSFER_RECENT";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/field[@name='EXTRA_LOG_TYPES']"
		[Register ("EXTRA_LOG_TYPES")]
		public const string ExtraLogTypes = (string) "com.dorleren.android.fleet.intent.EXTRA_LOG_TYPES";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/field[@name='EXTRA_MASTER_VOLUME']"
		[Register ("EXTRA_MASTER_VOLUME")]
		public const string ExtraMasterVolume = (string) "android.media.EXTRA_MASTER_VOLUME_VALUE";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/field[@name='EXTRA_MASTER_VOLUME_MUTED']"
		[Register ("EXTRA_MASTER_VOLUME_MUTED")]
		public const string ExtraMasterVolumeMuted = (string) "android.media.EXTRA_MASTER_VOLUME_MUTED";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/field[@name='MASTER_MUTE_CHANGED_ACTION']"
		[Register ("MASTER_MUTE_CHANGED_ACTION")]
		public const string MasterMuteChangedAction = (string) "android.media.MASTER_MUTE_CHANGED_ACTION";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/field[@name='MASTER_VOLUME_CHANGED_ACTION']"
		[Register ("MASTER_VOLUME_CHANGED_ACTION")]
		public const string MasterVolumeChangedAction = (string) "android.media.MASTER_VOLUME_CHANGED_ACTION";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/field[@name='MAX_VOLUME_LEVEL']"
		[Register ("MAX_VOLUME_LEVEL")]
		public const int MaxVolumeLevel = (int) 10;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/field[@name='PERMISSION_DEVICE_MANAGER_PROVIDER']"
		[Register ("PERMISSION_DEVICE_MANAGER_PROVIDER")]
		public const string PermissionDeviceManagerProvider = (string) "com.dorleren.android.fleet.permission.DEVICE_MANAGER_PROVIDER";

		/// <summary>
		/// Method ID for the static getInstance. Zero means it has not been resolved yet, and the
		/// value is kept for all later reads of Instance.
		/// </summary>
		static IntPtr id_getInstance;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider Instance {
			[Register ("getInstance", "()Lcom/dorleren/android/fleet/api/DeviceManagerProvider;", "GetGetInstanceHandler")]
			get {
			// The ID is resolved against class_ref using the exact JNI signature. A signature that
			// does not match the Java class makes the JNI lookup fail at this point.
			if (id_getInstance == IntPtr.Zero)
				id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lcom/dorleren/android/fleet/api/DeviceManagerProvider;");
			try {
				// The static call returns a new local reference, and TransferLocalRef lets the
				// wrapping step take it over and release it. If a managed peer already exists for
				// that Java object, the runtime returns that peer. A null Java result gives null.
				return global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
		}

		/// <summary>
		/// Holds the callback delegate for the read-only logcat flag. Only a getter exists, so
		/// there is no setter slot.
		/// </summary>
		static Delegate cb_isLogcatLoggingEnabled;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='isLogcatLoggingEnabled' and count(parameter)=0]"
		public abstract bool IsLogcatLoggingEnabled {
			// This getter's connector names GetIsLogcatLoggingEnabledHandler, which must keep that
			// exact spelling.
			[global::Android.Runtime.Register ("isLogcatLoggingEnabled", "()Z", "GetIsLogcatLoggingEnabledHandler")]
			get;
		}

		/// <summary>
		/// Runs when Java asks a managed subclass for isLogcatLoggingEnabled. It wraps the caller's
		/// handle and returns the override's value.
		/// </summary>
		static bool n_IsLogcatLoggingEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsLogcatLoggingEnabled;
		}
#pragma warning disable 0169
		/// <summary>
		/// Builds the logcat-flag delegate over a Func of two handles returning bool on first
		/// request, then returns the same instance each time.
		/// </summary>
		static Delegate GetIsLogcatLoggingEnabledHandler ()
		{
			if (cb_isLogcatLoggingEnabled == null)
				cb_isLogcatLoggingEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsLogcatLoggingEnabled);
			return cb_isLogcatLoggingEnabled;
		}

#pragma warning restore 0169

		/// <summary>
		/// Holds the callback delegate for the read-only volume-lock flag.
		/// </summary>
		static Delegate cb_isMasterVolumeLocked;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='isMasterVolumeLocked' and count(parameter)=0]"
		public abstract bool IsMasterVolumeLocked {
			[global::Android.Runtime.Register ("isMasterVolumeLocked", "()Z", "GetIsMasterVolumeLockedHandler")]
			get;
		}

		/// <summary>
		/// Runs when Java calls isMasterVolumeLocked on a managed subclass. The override's bool is
		/// passed back unchanged.
		/// </summary>
		static bool n_IsMasterVolumeLocked (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsMasterVolumeLocked;
		}
#pragma warning disable 0169
		/// <summary>
		/// Builds the volume-lock delegate once and reuses it afterwards.
		/// </summary>
		static Delegate GetIsMasterVolumeLockedHandler ()
		{
			if (cb_isMasterVolumeLocked == null)
				cb_isMasterVolumeLocked = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsMasterVolumeLocked);
			return cb_isMasterVolumeLocked;
		}

#pragma warning restore 0169

		/// <summary>
		/// Holds the keyboard-language getter callback. The setter has its own slot further down.
		/// </summary>
		static Delegate cb_getKeyboardLanguage;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='getKeyboardLanguage' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='setKeyboardLanguage' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public abstract string KeyboardLanguage {
			[global::Android.Runtime.Register ("getKeyboardLanguage", "()Ljava/lang/String;", "GetGetKeyboardLanguageHandler")]
			get;
			[global::Android.Runtime.Register ("setKeyboardLanguage", "(Ljava/lang/String;)V", "GetSetKeyboardLanguage_Ljava_lang_String_Handler")]
			set;
		}

		/// <summary>
		/// Runs when Java calls getKeyboardLanguage. The managed string is copied into a new Java
		/// string, and that local reference becomes the method result for the Java caller.
		/// </summary>
		static IntPtr n_GetKeyboardLanguage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.KeyboardLanguage);
		}
#pragma warning disable 0169
		/// <summary>
		/// The handler returns a Func that produces an IntPtr because a Java object reference, not
		/// a managed string, goes back across JNI.
		/// </summary>
		static Delegate GetGetKeyboardLanguageHandler ()
		{
			if (cb_getKeyboardLanguage == null)
				cb_getKeyboardLanguage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetKeyboardLanguage);
			return cb_getKeyboardLanguage;
		}

#pragma warning restore 0169

		/// <summary>
		/// Holds the keyboard-language setter callback.
		/// </summary>
		static Delegate cb_setKeyboardLanguage_Ljava_lang_String_;

		/// <summary>
		/// Runs when Java calls setKeyboardLanguage with a Java string reference.
		/// </summary>
		static void n_SetKeyboardLanguage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The string reference is read with DoNotTransfer. Its text is copied into a managed
			// string, and the Java caller keeps ownership of its reference.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.KeyboardLanguage = p0;
		}
#pragma warning disable 0169
		/// <summary>
		/// Builds the keyboard-language setter delegate over three handles once, then returns the
		/// cached delegate.
		/// </summary>
		static Delegate GetSetKeyboardLanguage_Ljava_lang_String_Handler ()
		{
			if (cb_setKeyboardLanguage_Ljava_lang_String_ == null)
				cb_setKeyboardLanguage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetKeyboardLanguage_Ljava_lang_String_);
			return cb_setKeyboardLanguage_Ljava_lang_String_;
		}

#pragma warning restore 0169

		/// <summary>
		/// Holds the callback delegate for the keyboard language choices.
		/// </summary>
		static Delegate cb_getKeyboardLanguageOptions;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='getKeyboardLanguageOptions' and count(parameter)=0]"
		public abstract System.Collections.Generic.IList<Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.ILanguageOption> KeyboardLanguageOptions {
			[global::Android.Runtime.Register ("getKeyboardLanguageOptions", "()Ljava/util/List;", "GetGetKeyboardLanguageOptionsHandler")]
			get;
		}

		/// <summary>
		/// Runs when Java calls getKeyboardLanguageOptions on a managed subclass.
		/// </summary>
		static IntPtr n_GetKeyboardLanguageOptions (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaList of ILanguageOption converts the managed list into a java.util.List local
			// reference, which is the form Java expects for this method's result.
			return JavaList<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.ILanguageOption>.ToLocalJniHandle (__this.KeyboardLanguageOptions);
		}
#pragma warning disable 0169
		/// <summary>
		/// Builds the keyboard-options delegate on first request.
		/// </summary>
		static Delegate GetGetKeyboardLanguageOptionsHandler ()
		{
			if (cb_getKeyboardLanguageOptions == null)
				cb_getKeyboardLanguageOptions = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetKeyboardLanguageOptions);
			return cb_getKeyboardLanguageOptions;
		}

#pragma warning restore 0169

		/// <summary>
		/// Holds the mute getter callback. The setter for the same property is stored separately
		/// below.
		/// </summary>
		static Delegate cb_isMasterMute;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='isMasterMute' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='setMasterMute' and count(parameter)=1 and parameter[1][@type='boolean']]"
		public abstract bool MasterMute {
			[global::Android.Runtime.Register ("isMasterMute", "()Z", "GetIsMasterMuteHandler")]
			get;
			[global::Android.Runtime.Register ("setMasterMute", "(Z)V", "GetSetMasterMute_ZHandler")]
			set;
		}

		/// <summary>
		/// Runs when Java calls isMasterMute. It returns the override's mute state.
		/// </summary>
		static bool n_IsMasterMute (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MasterMute;
		}
#pragma warning disable 0169
		/// <summary>
		/// Builds the mute getter delegate once.
		/// </summary>
		static Delegate GetIsMasterMuteHandler ()
		{
			if (cb_isMasterMute == null)
				cb_isMasterMute = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsMasterMute);
			return cb_isMasterMute;
		}

#pragma warning restore 0169

		/// <summary>
		/// Holds the mute setter callback.
		/// </summary>
		static Delegate cb_setMasterMute_Z;

		/// <summary>
		/// Runs when Java calls setMasterMute. The bool is passed straight to the override's
		/// setter.
		/// </summary>
		static void n_SetMasterMute_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MasterMute = p0;
		}
#pragma warning disable 0169
		/// <summary>
		/// Builds the mute setter delegate with an Action signature, because setMasterMute returns
		/// void.
		/// </summary>
		static Delegate GetSetMasterMute_ZHandler ()
		{
			if (cb_setMasterMute_Z == null)
				cb_setMasterMute_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetMasterMute_Z);
			return cb_setMasterMute_Z;
		}

#pragma warning restore 0169

		/// <summary>
		/// Holds the callback for the read-only master volume.
		/// </summary>
		static Delegate cb_getMasterVolume;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='getMasterVolume' and count(parameter)=0]"
		public abstract int MasterVolume {
			[global::Android.Runtime.Register ("getMasterVolume", "()I", "GetGetMasterVolumeHandler")]
			get;
		}

		/// <summary>
		/// Runs when Java calls getMasterVolume. The override's int is returned unchanged, and
		/// nothing here checks it against MaxVolumeLevel.
		/// </summary>
		static int n_GetMasterVolume (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MasterVolume;
		}
#pragma warning disable 0169
		/// <summary>
		/// Builds the volume getter delegate over a Func returning int.
		/// </summary>
		static Delegate GetGetMasterVolumeHandler ()
		{
			if (cb_getMasterVolume == null)
				cb_getMasterVolume = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMasterVolume);
			return cb_getMasterVolume;
		}

#pragma warning restore 0169

		/// <summary>
		/// Holds the callback for the navigation audio stream type.
		/// </summary>
		static Delegate cb_getNavigationAudioStreamType;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='getNavigationAudioStreamType' and count(parameter)=0]"
		public abstract int NavigationAudioStreamType {
			[global::Android.Runtime.Register ("getNavigationAudioStreamType", "()I", "GetGetNavigationAudioStreamTypeHandler")]
			get;
		}

		/// <summary>
		/// Runs when Java calls getNavigationAudioStreamType. The integer passes through as is.
		/// </summary>
		static int n_GetNavigationAudioStreamType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NavigationAudioStreamType;
		}
#pragma warning disable 0169
		/// <summary>
		/// Builds the stream-type delegate on first request.
		/// </summary>
		static Delegate GetGetNavigationAudioStreamTypeHandler ()
		{
			if (cb_getNavigationAudioStreamType == null)
				cb_getNavigationAudioStreamType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetNavigationAudioStreamType);
			return cb_getNavigationAudioStreamType;
		}

#pragma warning restore 0169

		/// <summary>
		/// Holds the callback for the preferred APN getter.
		/// </summary>
		static Delegate cb_getPreferredApn;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='getPreferredApn' and count(parameter)=0]"
		public abstract Com.Dorleren.Android.Fleet.Api.Apn PreferredApn {
			[global::Android.Runtime.Register ("getPreferredApn", "()Lcom/dorleren/android/fleet/api/Apn;", "GetGetPreferredApnHandler")]
			get;
		}

		/// <summary>
		/// Runs when Java calls getPreferredApn on a managed subclass.
		/// </summary>
		static IntPtr n_GetPreferredApn (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.ToLocalJniHandle gives Java a new local reference to the Java object behind
			// the returned Apn. The managed wrapper keeps its own reference untouched.
			return JNIEnv.ToLocalJniHandle (__this.PreferredApn);
		}
#pragma warning disable 0169
		/// <summary>
		/// Builds the preferred-APN delegate once.
		/// </summary>
		static Delegate GetGetPreferredApnHandler ()
		{
			if (cb_getPreferredApn == null)
				cb_getPreferredApn = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPreferredApn);
			return cb_getPreferredApn;
		}

#pragma warning restore 0169

		/// <summary>
		/// Holds the getter callback for the sleep-in-dock flag.
		/// </summary>
		static Delegate cb_isSleepInDockEnabled;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='isSleepInDockEnabled' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='setSleepInDockEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		public abstract bool SleepInDockEnabled {
			[global::Android.Runtime.Register ("isSleepInDockEnabled", "()Z", "GetIsSleepInDockEnabledHandler")]
			get;
			[global::Android.Runtime.Register ("setSleepInDockEnabled", "(Z)V", "GetSetSleepInDockEnabled_ZHandler")]
			set;
		}

		/// <summary>
		/// Runs when Java calls isSleepInDockEnabled. It returns the override's value.
		/// </summary>
		static bool n_IsSleepInDockEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SleepInDockEnabled;
		}
#pragma warning disable 0169
		/// <summary>
		/// Builds the sleep-in-dock getter delegate once.
		/// </summary>
		static Delegate GetIsSleepInDockEnabledHandler ()
		{
			if (cb_isSleepInDockEnabled == null)
				cb_isSleepInDockEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSleepInDockEnabled);
			return cb_isSleepInDockEnabled;
		}

#pragma warning restore 0169

		/// <summary>
		/// Holds the setter callback for the sleep-in-dock flag.
		/// </summary>
		static Delegate cb_setSleepInDockEnabled_Z;

		/// <summary>
		/// Runs when Java calls setSleepInDockEnabled, and assigns the bool to the override.
		/// </summary>
		static void n_SetSleepInDockEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SleepInDockEnabled = p0;
		}
#pragma warning disable 0169
		/// <summary>
		/// Builds the sleep-in-dock setter delegate.
		/// </summary>
		static Delegate GetSetSleepInDockEnabled_ZHandler ()
		{
			if (cb_setSleepInDockEnabled_Z == null)
				cb_setSleepInDockEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetSleepInDockEnabled_Z);
			return cb_setSleepInDockEnabled_Z;
		}

#pragma warning restore 0169

		/// <summary>
		/// Holds the getter callback for the power-button sleep flag.
		/// </summary>
		static Delegate cb_isSleepWithPowerButtonEnabled;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='isSleepWithPowerButtonEnabled' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='setSleepWithPowerButtonEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		public abstract bool SleepWithPowerButtonEnabled {
			[global::Android.Runtime.Register ("isSleepWithPowerButtonEnabled", "()Z", "GetIsSleepWithPowerButtonEnabledHandler")]
			get;
			[global::Android.Runtime.Register ("setSleepWithPowerButtonEnabled", "(Z)V", "GetSetSleepWithPowerButtonEnabled_ZHandler")]
			set;
		}

		/// <summary>
		/// Runs when Java calls isSleepWithPowerButtonEnabled on a managed subclass.
		/// </summary>
		static bool n_IsSleepWithPowerButtonEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SleepWithPowerButtonEnabled;
		}
#pragma warning disable 0169
		/// <summary>
		/// Builds the power-button getter delegate on first use.
		/// </summary>
		static Delegate GetIsSleepWithPowerButtonEnabledHandler ()
		{
			if (cb_isSleepWithPowerButtonEnabled == null)
				cb_isSleepWithPowerButtonEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSleepWithPowerButtonEnabled);
			return cb_isSleepWithPowerButtonEnabled;
		}

#pragma warning restore 0169

		/// <summary>
		/// Holds the setter callback for the power-button sleep flag.
		/// </summary>
		static Delegate cb_setSleepWithPowerButtonEnabled_Z;

		/// <summary>
		/// Runs when Java calls setSleepWithPowerButtonEnabled. The bool is forwarded unchanged.
		/// </summary>
		static void n_SetSleepWithPowerButtonEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SleepWithPowerButtonEnabled = p0;
		}
#pragma warning disable 0169
		/// <summary>
		/// Builds the power-button setter delegate.
		/// </summary>
		static Delegate GetSetSleepWithPowerButtonEnabled_ZHandler ()
		{
			if (cb_setSleepWithPowerButtonEnabled_Z == null)
				cb_setSleepWithPowerButtonEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetSleepWithPowerButtonEnabled_Z);
			return cb_setSleepWithPowerButtonEnabled_Z;
		}

#pragma warning restore 0169

		/// <summary>
		/// Holds the text-language getter callback.
		/// </summary>
		static Delegate cb_getTextLanguage;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='getTextLanguage' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='setTextLanguage' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public abstract string TextLanguage {
			[global::Android.Runtime.Register ("getTextLanguage", "()Ljava/lang/String;", "GetGetTextLanguageHandler")]
			get;
			[global::Android.Runtime.Register ("setTextLanguage", "(Ljava/lang/String;)V", "GetSetTextLanguage_Ljava_lang_String_Handler")]
			set;
		}

		/// <summary>
		/// Runs when Java calls getTextLanguage. The result is copied into a new Java string.
		/// </summary>
		static IntPtr n_GetTextLanguage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.TextLanguage);
		}
#pragma warning disable 0169
		/// <summary>
		/// Builds the text-language getter delegate.
		/// </summary>
		static Delegate GetGetTextLanguageHandler ()
		{
			if (cb_getTextLanguage == null)
				cb_getTextLanguage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTextLanguage);
			return cb_getTextLanguage;
		}

#pragma warning restore 0169

		/// <summary>
		/// Holds the text-language setter callback.
		/// </summary>
		static Delegate cb_setTextLanguage_Ljava_lang_String_;

		/// <summary>
		/// Runs when Java calls setTextLanguage. The Java string is copied to a managed string
		/// without taking its reference, then assigned.
		/// </summary>
		static void n_SetTextLanguage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.TextLanguage = p0;
		}
#pragma warning disable 0169
		/// <summary>
		/// Builds the text-language setter delegate.
		/// </summary>
		static Delegate GetSetTextLanguage_Ljava_lang_String_Handler ()
		{
			if (cb_setTextLanguage_Ljava_lang_String_ == null)
				cb_setTextLanguage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTextLanguage_Ljava_lang_String_);
			return cb_setTextLanguage_Ljava_lang_String_;
		}

#pragma warning restore 0169

		/// <summary>
		/// Holds the callback for the text language choices.
		/// </summary>
		static Delegate cb_getTextLanguageOptions;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='getTextLanguageOptions' and count(parameter)=0]"
		public abstract System.Collections.Generic.IList<Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.ILanguageOption> TextLanguageOptions {
			[global::Android.Runtime.Register ("getTextLanguageOptions", "()Ljava/util/List;", "GetGetTextLanguageOptionsHandler")]
			get;
		}

		/// <summary>
		/// Runs when Java calls getTextLanguageOptions.
		/// </summary>
		static IntPtr n_GetTextLanguageOptions (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the override's list into a java.util.List reference, in the same way as the
			// keyboard options.
			return JavaList<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.ILanguageOption>.ToLocalJniHandle (__this.TextLanguageOptions);
		}
#pragma warning disable 0169
		/// <summary>
		/// Builds the text-options delegate once.
		/// </summary>
		static Delegate GetGetTextLanguageOptionsHandler ()
		{
			if (cb_getTextLanguageOptions == null)
				cb_getTextLanguageOptions = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTextLanguageOptions);
			return cb_getTextLanguageOptions;
		}

#pragma warning restore 0169

		/// <summary>
		/// Holds the voice-language getter callback.
		/// </summary>
		static Delegate cb_getVoiceLanguage;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='getVoiceLanguage' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='setVoiceLanguage' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public abstract string VoiceLanguage {
			[global::Android.Runtime.Register ("getVoiceLanguage", "()Ljava/lang/String;", "GetGetVoiceLanguageHandler")]
			get;
			[global::Android.Runtime.Register ("setVoiceLanguage", "(Ljava/lang/String;)V", "GetSetVoiceLanguage_Ljava_lang_String_Handler")]
			set;
		}

		/// <summary>
		/// Runs when Java calls getVoiceLanguage, and returns a new Java string built from the
		/// override's value.
		/// </summary>
		static IntPtr n_GetVoiceLanguage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.VoiceLanguage);
		}
#pragma warning disable 0169
		/// <summary>
		/// Builds the voice-language getter delegate.
		/// </summary>
		static Delegate GetGetVoiceLanguageHandler ()
		{
			if (cb_getVoiceLanguage == null)
				cb_getVoiceLanguage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVoiceLanguage);
			return cb_getVoiceLanguage;
		}

#pragma warning restore 0169

		/// <summary>
		/// Holds the voice-language setter callback.
		/// </summary>
		static Delegate cb_setVoiceLanguage_Ljava_lang_String_;

		/// <summary>
		/// Runs when Java calls setVoiceLanguage. The incoming reference stays owned by the caller.
		/// </summary>
		static void n_SetVoiceLanguage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.VoiceLanguage = p0;
		}
#pragma warning disable 0169
		/// <summary>
		/// Builds the voice-language setter delegate.
		/// </summary>
		static Delegate GetSetVoiceLanguage_Ljava_lang_String_Handler ()
		{
			if (cb_setVoiceLanguage_Ljava_lang_String_ == null)
				cb_setVoiceLanguage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetVoiceLanguage_Ljava_lang_String_);
			return cb_setVoiceLanguage_Ljava_lang_String_;
		}

#pragma warning restore 0169

		/// <summary>
		/// Holds the callback for the voice language choices.
		/// </summary>
		static Delegate cb_getVoiceLanguageOptions;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='getVoiceLanguageOptions' and count(parameter)=0]"
		public abstract System.Collections.Generic.IList<Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.ILanguageOption> VoiceLanguageOptions {
			[global::Android.Runtime.Register ("getVoiceLanguageOptions", "()Ljava/util/List;", "GetGetVoiceLanguageOptionsHandler")]
			get;
		}

		/// <summary>
		/// Runs when Java calls getVoiceLanguageOptions.
		/// </summary>
		static IntPtr n_GetVoiceLanguageOptions (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's list as a java.util.List local reference.
			return JavaList<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.ILanguageOption>.ToLocalJniHandle (__this.VoiceLanguageOptions);
		}
#pragma warning disable 0169
		/// <summary>
		/// Builds the voice-options delegate on first request.
		/// </summary>
		static Delegate GetGetVoiceLanguageOptionsHandler ()
		{
			if (cb_getVoiceLanguageOptions == null)
				cb_getVoiceLanguageOptions = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVoiceLanguageOptions);
			return cb_getVoiceLanguageOptions;
		}

#pragma warning restore 0169

		/// <summary>
		/// Holds the callback for adding or updating an APN. The field name carries the JNI
		/// parameter type so it stays unique among overloads.
		/// </summary>
		static Delegate cb_addOrUpdateApn_Lcom_dorleren_android_fleet_api_Apn_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='addOrUpdateApn' and count(parameter)=1 and parameter[1][@type='com.dorleren.android.fleet.api.Apn']]"
		[Register ("addOrUpdateApn", "(Lcom/dorleren/android/fleet/api/Apn;)Z", "GetAddOrUpdateApn_Lcom_dorleren_android_fleet_api_Apn_Handler")]
		public abstract bool AddOrUpdateApn (global::Com.Dorleren.Android.Fleet.Api.Apn p0);

		/// <summary>
		/// Runs when Java calls addOrUpdateApn with an Apn object, and returns the override's bool
		/// result to Java.
		/// </summary>
		static bool n_AddOrUpdateApn_Lcom_dorleren_android_fleet_api_Apn_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Apn argument is wrapped with DoNotTransfer, because the reference belongs to the
			// Java caller. The runtime can hand back an existing managed peer for that object.
			global::Com.Dorleren.Android.Fleet.Api.Apn p0 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.Apn> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.AddOrUpdateApn (p0);
			return __ret;
		}
#pragma warning disable 0169
		/// <summary>
		/// Builds the add-or-update delegate over three handles returning bool.
		/// </summary>
		static Delegate GetAddOrUpdateApn_Lcom_dorleren_android_fleet_api_Apn_Handler ()
		{
			if (cb_addOrUpdateApn_Lcom_dorleren_android_fleet_api_Apn_ == null)
				cb_addOrUpdateApn_Lcom_dorleren_android_fleet_api_Apn_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_AddOrUpdateApn_Lcom_dorleren_android_fleet_api_Apn_);
			return cb_addOrUpdateApn_Lcom_dorleren_android_fleet_api_Apn_;
		}

#pragma warning restore 0169

		/// <summary>
		/// Holds the callback for clearing logcat logs.
		/// </summary>
		static Delegate cb_clearLogcatLogs;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='clearLogcatLogs' and count(parameter)=0]"
		[Register ("clearLogcatLogs", "()Z", "GetClearLogcatLogsHandler")]
		public abstract bool ClearLogcatLogs ();

		/// <summary>
		/// Runs when Java calls clearLogcatLogs, and passes the override's bool back as the result.
		/// </summary>
		static bool n_ClearLogcatLogs (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ClearLogcatLogs ();
			return __ret;
		}
#pragma warning disable 0169
		/// <summary>
		/// Builds the clear-logs delegate once.
		/// </summary>
		static Delegate GetClearLogcatLogsHandler ()
		{
			if (cb_clearLogcatLogs == null)
				cb_clearLogcatLogs = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_ClearLogcatLogs);
			return cb_clearLogcatLogs;
		}

#pragma warning restore 0169

		/// <summary>
		/// Holds the callback for deleting an APN by two string arguments.
		/// </summary>
		static Delegate cb_deleteApn_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='deleteApn' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("deleteApn", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetDeleteApn_Ljava_lang_String_Ljava_lang_String_Handler")]
		public abstract bool DeleteApn (string p0, string p1);

		/// <summary>
		/// Runs when Java calls deleteApn with two Java strings.
		/// </summary>
		static bool n_DeleteApn_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both strings are copied in parameter order, so the first Java argument always
			// becomes p0 and the second p1 of the override.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.DeleteApn (p0, p1);
			return __ret;
		}
#pragma warning disable 0169
		/// <summary>
		/// Builds the delete delegate over four handles returning bool.
		/// </summary>
		static Delegate GetDeleteApn_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_deleteApn_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_deleteApn_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_DeleteApn_Ljava_lang_String_Ljava_lang_String_);
			return cb_deleteApn_Ljava_lang_String_Ljava_lang_String_;
		}

#pragma warning restore 0169

		/// <summary>
		/// Holds the callback for turning the screen off.
		/// </summary>
		static Delegate cb_disableScreen;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='disableScreen' and count(parameter)=0]"
		[Register ("disableScreen", "()V", "GetDisableScreenHandler")]
		public abstract void DisableScreen ();

		/// <summary>
		/// Runs when Java calls disableScreen. It takes no arguments and returns nothing.
		/// </summary>
		static void n_DisableScreen (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DisableScreen ();
		}
#pragma warning disable 0169
		/// <summary>
		/// Builds the disable-screen delegate with an Action of two handles.
		/// </summary>
		static Delegate GetDisableScreenHandler ()
		{
			if (cb_disableScreen == null)
				cb_disableScreen = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DisableScreen);
			return cb_disableScreen;
		}

#pragma warning restore 0169

		/// <summary>
		/// Holds the callback for switching logcat logging.
		/// </summary>
		static Delegate cb_enableLogcatLogging_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='enableLogcatLogging' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("enableLogcatLogging", "(Z)Z", "GetEnableLogcatLogging_ZHandler")]
		public abstract bool EnableLogcatLogging (bool p0);

		/// <summary>
		/// Runs when Java calls enableLogcatLogging. The boolean argument goes in and the
		/// override's boolean result comes back, matching the (Z)Z signature.
		/// </summary>
		static bool n_EnableLogcatLogging_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.EnableLogcatLogging (p0);
			return __ret;
		}
#pragma warning disable 0169
		/// <summary>
		/// Builds the logging delegate over a Func taking a bool and returning a bool.
		/// </summary>
		static Delegate GetEnableLogcatLogging_ZHandler ()
		{
			if (cb_enableLogcatLogging_Z == null)
				cb_enableLogcatLogging_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, bool>) n_EnableLogcatLogging_Z);
			return cb_enableLogcatLogging_Z;
		}

#pragma warning restore 0169

		/// <summary>
		/// Holds the callback for turning the screen on.
		/// </summary>
		static Delegate cb_enableScreen;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='enableScreen' and count(parameter)=0]"
		[Register ("enableScreen", "()V", "GetEnableScreenHandler")]
		public abstract void EnableScreen ();

		/// <summary>
		/// Runs when Java calls enableScreen on a managed subclass.
		/// </summary>
		static void n_EnableScreen (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EnableScreen ();
		}
#pragma warning disable 0169
		/// <summary>
		/// Builds the enable-screen delegate once.
		/// </summary>
		static Delegate GetEnableScreenHandler ()
		{
			if (cb_enableScreen == null)
				cb_enableScreen = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_EnableScreen);
			return cb_enableScreen;
		}

#pragma warning restore 0169

		/// <summary>
		/// Holds the callback for looking up one APN by two strings.
		/// </summary>
		static Delegate cb_getApn_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='getApn' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("getApn", "(Ljava/lang/String;Ljava/lang/String;)Lcom/dorleren/android/fleet/api/Apn;", "GetGetApn_Ljava_lang_String_Ljava_lang_String_Handler")]
		public abstract global::Com.Dorleren.Android.Fleet.Api.Apn GetApn (string p0, string p1);

		/// <summary>
		/// Runs when Java calls getApn. The two strings are copied in order, and the Apn returned
		/// by the override is handed back as a Java reference.
		/// </summary>
		static IntPtr n_GetApn_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Dorleren.Android.Fleet.Api.Apn __ret = __this.GetApn (p0, p1);
			// A new local reference to the Apn's Java object is what Java receives. A null Apn is
			// passed back as a null handle.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning disable 0169
		/// <summary>
		/// Builds the get-APN delegate over four handles returning a handle.
		/// </summary>
		static Delegate GetGetApn_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_getApn_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_getApn_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetApn_Ljava_lang_String_Ljava_lang_String_);
			return cb_getApn_Ljava_lang_String_Ljava_lang_String_;
		}

#pragma warning restore 0169

		/// <summary>
		/// Holds the callback for reading the color mode.
		/// </summary>
		static Delegate cb_getColorMode;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='getColorMode' and count(parameter)=0]"
		[Register ("getColorMode", "()Lcom/dorleren/android/fleet/api/DeviceManagerProvider$ColorMode;", "GetGetColorModeHandler")]
		public abstract global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.ColorMode GetColorMode ();

		/// <summary>
		/// Runs when Java calls getColorMode. The ColorMode wrapper returned by the override is
		/// turned back into a reference to its Java enum constant.
		/// </summary>
		static IntPtr n_GetColorMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.ColorMode __ret = __this.GetColorMode ();
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning disable 0169
		/// <summary>
		/// Builds the get-color-mode delegate.
		/// </summary>
		static Delegate GetGetColorModeHandler ()
		{
			if (cb_getColorMode == null)
				cb_getColorMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetColorMode);
			return cb_getColorMode;
		}

#pragma warning restore 0169

		/// <summary>
		/// Holds the callback for querying whether one setting is locked.
		/// </summary>
		static Delegate cb_getSettingLock_Lcom_dorleren_android_fleet_api_DeviceManagerProvider_SettingLock_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='getSettingLock' and count(parameter)=1 and parameter[1][@type='com.dorleren.android.fleet.api.DeviceManagerProvider.SettingLock']]"
		[global::Android.Runtime.Register ("getSettingLock", "(Lcom/dorleren/android/fleet/api/DeviceManagerProvider$SettingLock;)Z", "GetGetSettingLock_Lcom_dorleren_android_fleet_api_DeviceManagerProvider_SettingLock_Handler")]
		public abstract bool GetSettingLock (global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.SettingLock p0);

		/// <summary>
		/// Runs when Java calls getSettingLock with a SettingLock constant, and returns the
		/// override's bool.
		/// </summary>
		static bool n_GetSettingLock_Lcom_dorleren_android_fleet_api_DeviceManagerProvider_SettingLock_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The enum argument is wrapped without taking over the caller's reference. The
			// override receives a SettingLock wrapper for that Java constant.
			global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.SettingLock p0 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.SettingLock> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.GetSettingLock (p0);
			return __ret;
		}
#pragma warning disable 0169
		/// <summary>
		/// Builds the setting-lock query delegate.
		/// </summary>
		static Delegate GetGetSettingLock_Lcom_dorleren_android_fleet_api_DeviceManagerProvider_SettingLock_Handler ()
		{
			if (cb_getSettingLock_Lcom_dorleren_android_fleet_api_DeviceManagerProvider_SettingLock_ == null)
				cb_getSettingLock_Lcom_dorleren_android_fleet_api_DeviceManagerProvider_SettingLock_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_GetSettingLock_Lcom_dorleren_android_fleet_api_DeviceManagerProvider_SettingLock_);
			return cb_getSettingLock_Lcom_dorleren_android_fleet_api_DeviceManagerProvider_SettingLock_;
		}

#pragma warning restore 0169

		/// <summary>
		/// Holds the callback for rebooting.
		/// </summary>
		static Delegate cb_reboot;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='reboot' and count(parameter)=0]"
		[Register ("reboot", "()V", "GetRebootHandler")]
		public abstract void Reboot ();

		/// <summary>
		/// Runs when Java calls reboot, and forwards to the override with no arguments.
		/// </summary>
		static void n_Reboot (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Reboot ();
		}
#pragma warning disable 0169
		/// <summary>
		/// Builds the reboot delegate once.
		/// </summary>
		static Delegate GetRebootHandler ()
		{
			if (cb_reboot == null)
				cb_reboot = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Reboot);
			return cb_reboot;
		}

#pragma warning restore 0169

		/// <summary>
		/// Holds the callback for restoring the APN defaults.
		/// </summary>
		static Delegate cb_restoreApnDefault;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='restoreApnDefault' and count(parameter)=0]"
		[Register ("restoreApnDefault", "()Z", "GetRestoreApnDefaultHandler")]
		public abstract bool RestoreApnDefault ();

		/// <summary>
		/// Runs when Java calls restoreApnDefault, and returns the override's bool.
		/// </summary>
		static bool n_RestoreApnDefault (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.RestoreApnDefault ();
			return __ret;
		}
#pragma warning disable 0169
		/// <summary>
		/// Builds the restore-defaults delegate.
		/// </summary>
		static Delegate GetRestoreApnDefaultHandler ()
		{
			if (cb_restoreApnDefault == null)
				cb_restoreApnDefault = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_RestoreApnDefault);
			return cb_restoreApnDefault;
		}

#pragma warning restore 0169

		/// <summary>
		/// Holds the callback for setting the color mode.
		/// </summary>
		static Delegate cb_setColorMode_Lcom_dorleren_android_fleet_api_DeviceManagerProvider_ColorMode_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='setColorMode' and count(parameter)=1 and parameter[1][@type='com.dorleren.android.fleet.api.DeviceManagerProvider.ColorMode']]"
		[global::Android.Runtime.Register ("setColorMode", "(Lcom/dorleren/android/fleet/api/DeviceManagerProvider$ColorMode;)V", "GetSetColorMode_Lcom_dorleren_android_fleet_api_DeviceManagerProvider_ColorMode_Handler")]
		public abstract void SetColorMode (global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.ColorMode p0);

		/// <summary>
		/// Runs when Java calls setColorMode with a ColorMode constant.
		/// </summary>
		static void n_SetColorMode_Lcom_dorleren_android_fleet_api_DeviceManagerProvider_ColorMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming enum reference with DoNotTransfer before the override receives
			// it.
			global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.ColorMode p0 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.ColorMode> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetColorMode (p0);
		}
#pragma warning disable 0169
		/// <summary>
		/// Builds the set-color-mode delegate over three handles.
		/// </summary>
		static Delegate GetSetColorMode_Lcom_dorleren_android_fleet_api_DeviceManagerProvider_ColorMode_Handler ()
		{
			if (cb_setColorMode_Lcom_dorleren_android_fleet_api_DeviceManagerProvider_ColorMode_ == null)
				cb_setColorMode_Lcom_dorleren_android_fleet_api_DeviceManagerProvider_ColorMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetColorMode_Lcom_dorleren_android_fleet_api_DeviceManagerProvider_ColorMode_);
			return cb_setColorMode_Lcom_dorleren_android_fleet_api_DeviceManagerProvider_ColorMode_;
		}

#pragma warning restore 0169

		/// <summary>
		/// Holds the callback for setting the master volume.
		/// </summary>
		static Delegate cb_setMasterVolume_IZ;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='setMasterVolume' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='boolean']]"
		[Register ("setMasterVolume", "(IZ)V", "GetSetMasterVolume_IZHandler")]
		public abstract void SetMasterVolume (int p0, bool p1);

		/// <summary>
		/// Runs when Java calls setMasterVolume with an int and a bool. Both values pass through
		/// unchanged, so any range check against MaxVolumeLevel is left to the override.
		/// </summary>
		static void n_SetMasterVolume_IZ (IntPtr jnienv, IntPtr native__this, int p0, bool p1)
		{
			global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetMasterVolume (p0, p1);
		}
#pragma warning disable 0169
		/// <summary>
		/// Builds the set-volume delegate over two handles plus an int and a bool.
		/// </summary>
		static Delegate GetSetMasterVolume_IZHandler ()
		{
			if (cb_setMasterVolume_IZ == null)
				cb_setMasterVolume_IZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, bool>) n_SetMasterVolume_IZ);
			return cb_setMasterVolume_IZ;
		}

#pragma warning restore 0169

		/// <summary>
		/// Holds the callback for choosing the preferred APN.
		/// </summary>
		static Delegate cb_setPreferredApn_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='setPreferredApn' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("setPreferredApn", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetSetPreferredApn_Ljava_lang_String_Ljava_lang_String_Handler")]
		public abstract bool SetPreferredApn (string p0, string p1);

		/// <summary>
		/// Runs when Java calls setPreferredApn. The two strings are copied in order and the
		/// override's bool is returned.
		/// </summary>
		static bool n_SetPreferredApn_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SetPreferredApn (p0, p1);
			return __ret;
		}
#pragma warning disable 0169
		/// <summary>
		/// Builds the set-preferred delegate once.
		/// </summary>
		static Delegate GetSetPreferredApn_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_setPreferredApn_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_setPreferredApn_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_SetPreferredApn_Ljava_lang_String_Ljava_lang_String_);
			return cb_setPreferredApn_Ljava_lang_String_Ljava_lang_String_;
		}

#pragma warning restore 0169

		/// <summary>
		/// Holds the callback for locking or unlocking one setting.
		/// </summary>
		static Delegate cb_setSettingLocked_Lcom_dorleren_android_fleet_api_DeviceManagerProvider_SettingLock_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='setSettingLocked' and count(parameter)=2 and parameter[1][@type='com.dorleren.android.fleet.api.DeviceManagerProvider.SettingLock'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register ("setSettingLocked", "(Lcom/dorleren/android/fleet/api/DeviceManagerProvider$SettingLock;Z)V", "GetSetSettingLocked_Lcom_dorleren_android_fleet_api_DeviceManagerProvider_SettingLock_ZHandler")]
		public abstract void SetSettingLocked (global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.SettingLock p0, bool p1);

		/// <summary>
		/// Runs when Java calls setSettingLocked. The enum reference is wrapped and the bool is
		/// passed as is.
		/// </summary>
		static void n_SetSettingLocked_Lcom_dorleren_android_fleet_api_DeviceManagerProvider_SettingLock_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.SettingLock p0 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.SettingLock> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetSettingLocked (p0, p1);
		}
#pragma warning disable 0169
		/// <summary>
		/// Builds the set-lock delegate over three handles and a bool.
		/// </summary>
		static Delegate GetSetSettingLocked_Lcom_dorleren_android_fleet_api_DeviceManagerProvider_SettingLock_ZHandler ()
		{
			if (cb_setSettingLocked_Lcom_dorleren_android_fleet_api_DeviceManagerProvider_SettingLock_Z == null)
				cb_setSettingLocked_Lcom_dorleren_android_fleet_api_DeviceManagerProvider_SettingLock_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_SetSettingLocked_Lcom_dorleren_android_fleet_api_DeviceManagerProvider_SettingLock_Z);
			return cb_setSettingLocked_Lcom_dorleren_android_fleet_api_DeviceManagerProvider_SettingLock_Z;
		}

#pragma warning restore 0169

		/// <summary>
		/// Holds the callback for shutting down.
		/// </summary>
		static Delegate cb_shutdown;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='shutdown' and count(parameter)=0]"
		[Register ("shutdown", "()V", "GetShutdownHandler")]
		public abstract void Shutdown ();

		/// <summary>
		/// Runs when Java calls shutdown on a managed subclass.
		/// </summary>
		static void n_Shutdown (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Shutdown ();
		}
#pragma warning disable 0169
		/// <summary>
		/// Builds the shutdown delegate on first request.
		/// </summary>
		static Delegate GetShutdownHandler ()
		{
			if (cb_shutdown == null)
				cb_shutdown = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Shutdown);
			return cb_shutdown;
		}

#pragma warning restore 0169

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider.ColorMode']"
		[Register ("com/dorleren/android/fleet/api/DeviceManagerProvider$ColorMode", DoNotGenerateAcw=true)]
		public sealed class ColorMode : global::Java.Lang.Enum {
			/// <summary>
			/// Lookup table for the nested Java enum class. The new modifier hides the table
			/// inherited from Java.Lang.Enum, and inside this class the name also takes precedence
			/// over the outer provider's table.
			/// </summary>
			internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/dorleren/android/fleet/api/DeviceManagerProvider$ColorMode", typeof (ColorMode));

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider.ColorMode']/field[@name='COLOR_MODE_AUTO']"
			[Register ("COLOR_MODE_AUTO")]
			public static global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.ColorMode ColorModeAuto {
				get {
					// Each read performs a JNI static-field read and wraps the returned local
					// reference. Nothing is cached on the managed side, so repeated reads repeat
					// that work.
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.ColorMode> (_members.StaticFields.GetObjectValue ("COLOR_MODE_AUTO.Lcom/dorleren/android/fleet/api/DeviceManagerProvider$ColorMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider.ColorMode']/field[@name='COLOR_MODE_DAY']"
			[Register ("COLOR_MODE_DAY")]
			public static global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.ColorMode ColorModeDay {
				get {
					// Read the same way as ColorModeAuto, from a different Java static field.
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.ColorMode> (_members.StaticFields.GetObjectValue ("COLOR_MODE_DAY.Lcom/dorleren/android/fleet/api/DeviceManagerProvider$ColorMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider.ColorMode']/field[@name='COLOR_MODE_NIGHT']"
			[Register ("COLOR_MODE_NIGHT")]
			public static global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.ColorMode ColorModeNight {
				get {
					// Read the same way as the other two constants.
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.ColorMode> (_members.StaticFields.GetObjectValue ("COLOR_MODE_NIGHT.Lcom/dorleren/android/fleet/api/DeviceManagerProvider$ColorMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Handle of the enum's Java class. The new modifier hides the inherited member of the
			/// same name.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Returns the enum's own lookup table rather than the one from Java.Lang.Enum.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports the enum's Java class to the base class, in the same way as the outer
			/// provider does.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Always the managed ColorMode type. Being sealed, it has no subclasses that could
			/// differ.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so only this assembly can wrap existing Java constants. Managed code
			/// outside it cannot create new ones.
			/// </summary>
			internal ColorMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider.ColorMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/dorleren/android/fleet/api/DeviceManagerProvider$ColorMode;", "")]
			public static unsafe Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.ColorMode ValueOf (string p0)
			{
				// The name is copied into a new Java string local reference. The finally block
				// deletes that reference whether or not the call succeeds.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// A one-slot argument array on the stack holds that string as the only
					// argument to valueOf.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// Java's enum valueOf throws IllegalArgumentException for a name that matches
					// no constant, and the exception is not caught here.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/dorleren/android/fleet/api/DeviceManagerProvider$ColorMode;", __args);
					// The result is a new local reference, handed to the wrapper with
					// TransferLocalRef.
					return global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.ColorMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider.ColorMode']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/dorleren/android/fleet/api/DeviceManagerProvider$ColorMode;", "")]
			public static unsafe Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.ColorMode[] Values ()
			{
				try {
					// values() returns a fresh Java array. GetArray copies it into a managed array
					// of ColorMode wrappers and, because of TransferLocalRef, releases the array
					// reference.
					return (Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.ColorMode[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/dorleren/android/fleet/api/DeviceManagerProvider$ColorMode;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.ColorMode));
				} finally {
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider.LanguageOption']"
		[Register ("com/dorleren/android/fleet/api/DeviceManagerProvider$LanguageOption", DoNotGenerateAcw=true)]
		internal class ILanguageOptionInvoker : global::Java.Lang.Object, ILanguageOption {
			/// <summary>
			/// Lookup table for the Java LanguageOption interface itself. Its class handle is what
			/// Validate tests incoming objects against.
			/// </summary>
			internal static new readonly JniPeerMembers _members = new JniPeerMembers ("com/dorleren/android/fleet/api/DeviceManagerProvider$LanguageOption", typeof (ILanguageOptionInvoker));

			/// <summary>
			/// Per-instance global reference to the concrete Java class of the wrapped object, not
			/// to the interface. Method IDs are resolved on it, and Dispose releases it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Interface handle shared by every invoker instance, used only for the instanceof
			/// check in Validate.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Unlike the enum wrappers, this reports the wrapped object's own class, so two
			/// invokers can report different classes.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Maps a raw handle to ILanguageOption through the runtime's peer lookup, so an
			/// existing managed peer can be returned instead of a new invoker.
			/// </summary>
			public static ILanguageOption GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<ILanguageOption> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base-constructor call, so an object that does not implement the
			/// interface is rejected before any wrapper state exists. The exception message names
			/// the object's actual class and the expected interface.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.dorleren.android.fleet.api.DeviceManagerProvider.LanguageOption"));
				return handle;
			}

			/// <summary>
			/// Deletes the class global reference before the base disposes the object handle.
			/// Zeroing the field makes a second Dispose skip the delete instead of freeing the same
			/// reference twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}
			
			/// <summary>
			/// Validate in the base-call argument makes the type check happen before the base class
			/// takes the handle.
			/// </summary>
			public ILanguageOptionInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference, which is valid only until the current
				// native frame returns. It is promoted to a global reference for this object's
				// lifetime, and the local one is deleted at once.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Holds the callback for getId when a managed type implements ILanguageOption and Java
			/// calls into it.
			/// </summary>
			static Delegate cb_getId;
#pragma warning disable 0169
			/// <summary>
			/// The interface's Register connector names this handler together with the invoker
			/// type, so the runtime looks it up here rather than on the implementing class.
			/// </summary>
			static Delegate GetGetIdHandler ()
			{
				if (cb_getId == null)
					cb_getId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetId);
				return cb_getId;
			}

			/// <summary>
			/// Runs when Java calls getId on a managed implementation. The managed Id is copied
			/// into a new Java string.
			/// </summary>
			static IntPtr n_GetId (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.ILanguageOption __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.ILanguageOption> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.Id);
			}
#pragma warning restore 0169

			/// <summary>
			/// The method ID is cached per invoker, because class_ref may differ between instances.
			/// It is resolved on the first read of Id.
			/// </summary>
			IntPtr id_getId;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider.LanguageOption']/method[@name='getId' and count(parameter)=0]"
			public string Id {
				get {
					if (id_getId == IntPtr.Zero)
						id_getId = JNIEnv.GetMethodID (class_ref, "getId", "()Ljava/lang/String;");
					// CallObjectMethod returns a local reference to a Java string.
					// TransferLocalRef lets GetString release it after copying the text.
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Holds the callback for getLabel on managed implementations.
			/// </summary>
			static Delegate cb_getLabel;
#pragma warning disable 0169
			/// <summary>
			/// Found through the connector on the interface's Label property.
			/// </summary>
			static Delegate GetGetLabelHandler ()
			{
				if (cb_getLabel == null)
					cb_getLabel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLabel);
				return cb_getLabel;
			}

			/// <summary>
			/// Runs when Java calls getLabel on a managed implementation, and returns a new Java
			/// string.
			/// </summary>
			static IntPtr n_GetLabel (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.ILanguageOption __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.ILanguageOption> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.Label);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance method ID for getLabel, resolved on first read against this object's
			/// class.
			/// </summary>
			IntPtr id_getLabel;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider.LanguageOption']/method[@name='getLabel' and count(parameter)=0]"
			public string Label {
				get {
					if (id_getLabel == IntPtr.Zero)
						id_getLabel = JNIEnv.GetMethodID (class_ref, "getLabel", "()Ljava/lang/String;");
					// Same sequence as Id: call the method, copy the text, release the returned
					// local reference.
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getLabel), JniHandleOwnership.TransferLocalRef);
				}
			}
		}

		/// <summary>
		/// The last argument names the invoker type. When a Java object arrives where
		/// ILanguageOption is expected and no managed peer exists, the runtime wraps it in an
		/// ILanguageOptionInvoker.
		/// </summary>
		[Register ("com/dorleren/android/fleet/api/DeviceManagerProvider$LanguageOption", "", "Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider/ILanguageOptionInvoker")]
		public interface ILanguageOption : IJavaObject {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider.LanguageOption']/method[@name='getId' and count(parameter)=0]"
			string Id {
				// After the colon, the connector gives the type and assembly that hold the
				// handler, so a managed implementer does not need its own GetGetIdHandler.
				[Register ("getId", "()Ljava/lang/String;", "GetGetIdHandler:Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider/ILanguageOptionInvoker, Cyritro.Dorleren")]
				get;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider.LanguageOption']/method[@name='getLabel' and count(parameter)=0]"
			string Label {
				// Points at GetGetLabelHandler on the invoker in the same way.
				[Register ("getLabel", "()Ljava/lang/String;", "GetGetLabelHandler:Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider/ILanguageOptionInvoker, Cyritro.Dorleren")]
				get;
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider.LogType']"
		[Register ("com/dorleren/android/fleet/api/DeviceManagerProvider$LogType", DoNotGenerateAcw=true)]
		public sealed class LogType : global::Java.Lang.Enum {
			/// <summary>
			/// Lookup table for the nested log-type enum class, hiding the member inherited from
			/// Java.Lang.Enum.
			/// </summary>
			internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/dorleren/android/fleet/api/DeviceManagerProvider$LogType", typeof (LogType));

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider.LogType']/field[@name='ANR']"
			[Register ("ANR")]
			public static global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.LogType Anr {
				get {
					// Reads the Java static field on every access and wraps the new local
					// reference.
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.LogType> (_members.StaticFields.GetObjectValue ("ANR.Lcom/dorleren/android/fleet/api/DeviceManagerProvider$LogType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider.LogType']/field[@name='BROWSER']"
			[Register ("BROWSER")]
			public static global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.LogType Browser {
				get {
					// Same static-field read, for a different constant.
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.LogType> (_members.StaticFields.GetObjectValue ("BROWSER.Lcom/dorleren/android/fleet/api/DeviceManagerProvider$LogType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider.LogType']/field[@name='FLEET']"
			[Register ("FLEET")]
			public static global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.LogType Fleet {
				get {
					// Same static-field read, for a different constant.
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.LogType> (_members.StaticFields.GetObjectValue ("FLEET.Lcom/dorleren/android/fleet/api/DeviceManagerProvider$LogType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider.LogType']/field[@name='DORLEREN_UPDATE']"
			[Register ("DORLEREN_UPDATE")]
			public static global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.LogType DorlerenUpdate {
				get {
					// Same static-field read, for a different constant.
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.LogType> (_members.StaticFields.GetObjectValue ("DORLEREN_UPDATE.Lcom/dorleren/android/fleet/api/DeviceManagerProvider$LogType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider.LogType']/field[@name='LOGCAT']"
			[Register ("LOGCAT")]
			public static global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.LogType Logcat {
				get {
					// Same static-field read, for a different constant.
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.LogType> (_members.StaticFields.GetObjectValue ("LOGCAT.Lcom/dorleren/android/fleet/api/DeviceManagerProvider$LogType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The log-type enum's Java class handle.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Exposes the log-type lookup table to the base class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports the log-type Java class as this binding level's class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Always the sealed LogType type.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal constructor, used only to wrap existing constants.
			/// </summary>
			internal LogType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider.LogType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/dorleren/android/fleet/api/DeviceManagerProvider$LogType;", "")]
			public static unsafe Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.LogType ValueOf (string p0)
			{
				// Copies the name into a Java string. The finally block below deletes it even when
				// valueOf throws.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// Stack-allocated argument slot for the single string argument.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// An unknown name makes Java's valueOf throw IllegalArgumentException, which
					// propagates to the caller.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/dorleren/android/fleet/api/DeviceManagerProvider$LogType;", __args);
					// The returned constant's local reference is taken over by the wrapper.
					return global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.LogType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases the argument string on both the success path and the failure path.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider.LogType']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/dorleren/android/fleet/api/DeviceManagerProvider$LogType;", "")]
			public static unsafe Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.LogType[] Values ()
			{
				try {
					// Copies the Java array of constants into a managed LogType array and releases
					// the array reference.
					return (Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.LogType[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/dorleren/android/fleet/api/DeviceManagerProvider$LogType;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.LogType));
				} finally {
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider.SettingLock']"
		[Register ("com/dorleren/android/fleet/api/DeviceManagerProvider$SettingLock", DoNotGenerateAcw=true)]
		public sealed class SettingLock : global::Java.Lang.Enum {
			/// <summary>
			/// Lookup table for the setting-lock enum. GetSettingLock and SetSettingLocked exchange
			/// its constants with Java.
			/// </summary>
			internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/dorleren/android/fleet/api/DeviceManagerProvider$SettingLock", typeof (SettingLock));

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider.SettingLock']/field[@name='BLUETOOTH']"
			[Register ("BLUETOOTH")]
			public static global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.SettingLock Bluetooth {
				get {
					// Reads the Java static field each time. No managed value is cached.
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.SettingLock> (_members.StaticFields.GetObjectValue ("BLUETOOTH.Lcom/dorleren/android/fleet/api/DeviceManagerProvider$SettingLock;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider.SettingLock']/field[@name='GPS']"
			[Register ("GPS")]
			public static global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.SettingLock Gps {
				get {
					// Same per-read static-field access, for a different constant.
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.SettingLock> (_members.StaticFields.GetObjectValue ("GPS.Lcom/dorleren/android/fleet/api/DeviceManagerProvider$SettingLock;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider.SettingLock']/field[@name='SYNC']"
			[Register ("SYNC")]
			public static global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.SettingLock Sync {
				get {
					// Same per-read static-field access, for a different constant.
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.SettingLock> (_members.StaticFields.GetObjectValue ("SYNC.Lcom/dorleren/android/fleet/api/DeviceManagerProvider$SettingLock;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider.SettingLock']/field[@name='WIFI']"
			[Register ("WIFI")]
			public static global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.SettingLock Wifi {
				get {
					// Same per-read static-field access, for a different constant.
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.SettingLock> (_members.StaticFields.GetObjectValue ("WIFI.Lcom/dorleren/android/fleet/api/DeviceManagerProvider$SettingLock;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The setting-lock enum's Java class handle.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Exposes this enum's own lookup table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports the setting-lock Java class to the base class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Always the sealed SettingLock type.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so managed code outside the assembly cannot create new constants.
			/// </summary>
			internal SettingLock (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider.SettingLock']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/dorleren/android/fleet/api/DeviceManagerProvider$SettingLock;", "")]
			public static unsafe Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.SettingLock ValueOf (string p0)
			{
				// The name becomes a Java string local reference for the call. The finally block
				// always frees it.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// A single stack slot for the valueOf argument.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// Java throws IllegalArgumentException when the name matches none of the
					// enum's constants.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/dorleren/android/fleet/api/DeviceManagerProvider$SettingLock;", __args);
					// Wraps the returned constant, taking over its local reference.
					return global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.SettingLock> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deletes the argument string after the call, whether or not it succeeded.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider.SettingLock']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/dorleren/android/fleet/api/DeviceManagerProvider$SettingLock;", "")]
			public static unsafe Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.SettingLock[] Values ()
			{
				try {
					// Converts the Java values() array into a managed SettingLock array and
					// releases the array reference.
					return (Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.SettingLock[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/dorleren/android/fleet/api/DeviceManagerProvider$SettingLock;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.SettingLock));
				} finally {
				}
			}
		}
	}
}
