/*
 * Wraps a Java instance of the abstract DeviceManagerProvider class so managed code can call its
 * members when the Java object has no managed subclass of its own. Each bridged property accessor
 * and method follows one route: pack any arguments into a stack-allocated JNI argument array, look
 * up the Java method by its name-and-signature key through the shared static _members, make a
 * virtual call on the wrapped Java object, and convert the result back to a managed value. Strings
 * sent to Java become JNI local references that a finally block deletes. Strings, objects and
 * lists coming back are passed on with TransferLocalRef, so the conversion takes over and releases
 * the returned reference. The class keeps no state of its own beyond the Java handle held by its
 * base, and all instances share the one _members.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Android.Fleet.Api
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']"
	[global::Android.Runtime.Register("com/dorleren/android/fleet/api/DeviceManagerProvider", DoNotGenerateAcw=true)]
	internal class DeviceManagerProviderInvoker : global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider {

		/// <summary>
		/// The Android runtime calls this, not app code, to wrap an existing Java object. The
		/// transfer value says whether this peer takes over the handle's reference
		/// (TransferLocalRef) or leaves it with the caller (DoNotTransfer).
		/// </summary>
		public DeviceManagerProviderInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Returns the single static _members, so every instance shares one cache of resolved Java
		/// method IDs instead of resolving them per object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/* You must NEVER return "typeof (DeviceManagerProvider)" from this property! */
		protected override global::System.Type ThresholdType {
			// ManagedPeerType is DeviceManagerProviderInvoker here, because that is the type given
			// to _members where it is constructed.
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='isDashCamApplicationDisabled' and count(parameter)=0]"
		public override unsafe bool DashCamApplicationDisabled {
			[Register ("isDashCamApplicationDisabled", "()Z", "GetIsDashCamApplicationDisabledHandler")]
			get {
				// The id is the Java method name joined to its JNI signature. ()Z means no
				// parameters and a boolean result. It must match the Java declaration exactly, or
				// the lookup fails when the getter first runs.
				const string __id = "isDashCamApplicationDisabled.()Z";
			
				// InvokeAbstract calls make a virtual call on the wrapped Java object, so the
				// implementation of whatever Java subclass it really is runs. Passing null means
				// the method takes no arguments.
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
			}
			[Register ("setDashCamApplicationDisabled", "(Z)V", "GetSetDashCamApplicationDisabled_ZHandler")]
			set {
				const string __id = "setDashCamApplicationDisabled.(Z)V";
				// A single stack slot holds the one boolean argument. It lives only until the
				// setter returns, which is enough because the JNI call completes before then.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='isLogcatLoggingEnabled' and count(parameter)=0]"
		public override unsafe bool IsLogcatLoggingEnabled {
			[Register ("isLogcatLoggingEnabled", "()Z", "GetIsLogcatLoggingEnabledHandler")]
			get {
				const string __id = "isLogcatLoggingEnabled.()Z";
			
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='isMasterVolumeLocked' and count(parameter)=0]"
		public override unsafe bool IsMasterVolumeLocked {
			[Register ("isMasterVolumeLocked", "()Z", "GetIsMasterVolumeLockedHandler")]
			get {
				const string __id = "isMasterVolumeLocked.()Z";
			
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='getKeyboardLanguage' and count(parameter)=0]"
		public override unsafe string KeyboardLanguage {
			[Register ("getKeyboardLanguage", "()Ljava/lang/String;", "GetGetKeyboardLanguageHandler")]
			get {
				const string __id = "getKeyboardLanguage.()Ljava/lang/String;";
			
				// GetString reads the returned java.lang.String into a managed string and, because
				// of TransferLocalRef, releases the local reference afterwards. A Java null comes
				// back as a managed null.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setKeyboardLanguage", "(Ljava/lang/String;)V", "GetSetKeyboardLanguage_Ljava_lang_String_Handler")]
			set {
				const string __id = "setKeyboardLanguage.(Ljava/lang/String;)V";
				// NewString creates a JNI local reference for the managed string. It is created
				// before the try, so the finally only ever deletes a reference that exists.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
					// Deleting the reference in finally stops repeated calls from filling the
					// limited JNI local reference table, and this holds even when the Java setter
					// throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='getKeyboardLanguageOptions' and count(parameter)=0]"
		public override unsafe global::System.Collections.Generic.IList<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.ILanguageOption> KeyboardLanguageOptions {
			[Register ("getKeyboardLanguageOptions", "()Ljava/util/List;", "GetGetKeyboardLanguageOptionsHandler")]
			get {
				const string __id = "getKeyboardLanguageOptions.()Ljava/util/List;";
			
				// FromJniHandle wraps the returned java.util.List as a JavaList whose elements are
				// typed as ILanguageOption, taking over the returned local reference.
				return global::Android.Runtime.JavaList<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.ILanguageOption>.FromJniHandle (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='isMasterMute' and count(parameter)=0]"
		public override unsafe bool MasterMute {
			[Register ("isMasterMute", "()Z", "GetIsMasterMuteHandler")]
			get {
				const string __id = "isMasterMute.()Z";
			
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
			}
			[Register ("setMasterMute", "(Z)V", "GetSetMasterMute_ZHandler")]
			set {
				const string __id = "setMasterMute.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='getMasterVolume' and count(parameter)=0]"
		public override unsafe int MasterVolume {
			[Register ("getMasterVolume", "()I", "GetGetMasterVolumeHandler")]
			get {
				const string __id = "getMasterVolume.()I";
			
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='getNavigationAudioStreamType' and count(parameter)=0]"
		public override unsafe int NavigationAudioStreamType {
			[Register ("getNavigationAudioStreamType", "()I", "GetGetNavigationAudioStreamTypeHandler")]
			get {
				const string __id = "getNavigationAudioStreamType.()I";
			
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='getPreferredApn' and count(parameter)=0]"
		public override unsafe global::Com.Dorleren.Android.Fleet.Api.Apn PreferredApn {
			[Register ("getPreferredApn", "()Lcom/dorleren/android/fleet/api/Apn;", "GetGetPreferredApnHandler")]
			get {
				const string __id = "getPreferredApn.()Lcom/dorleren/android/fleet/api/Apn;";
			
				// GetObject turns the returned handle into the managed Apn peer, reusing a peer
				// already registered for that Java object. A Java null yields null.
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.Apn> (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='isSleepInDockEnabled' and count(parameter)=0]"
		public override unsafe bool SleepInDockEnabled {
			[Register ("isSleepInDockEnabled", "()Z", "GetIsSleepInDockEnabledHandler")]
			get {
				const string __id = "isSleepInDockEnabled.()Z";
			
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
			}
			[Register ("setSleepInDockEnabled", "(Z)V", "GetSetSleepInDockEnabled_ZHandler")]
			set {
				const string __id = "setSleepInDockEnabled.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='isSleepWithPowerButtonEnabled' and count(parameter)=0]"
		public override unsafe bool SleepWithPowerButtonEnabled {
			[Register ("isSleepWithPowerButtonEnabled", "()Z", "GetIsSleepWithPowerButtonEnabledHandler")]
			get {
				const string __id = "isSleepWithPowerButtonEnabled.()Z";
			
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
			}
			[Register ("setSleepWithPowerButtonEnabled", "(Z)V", "GetSetSleepWithPowerButtonEnabled_ZHandler")]
			set {
				const string __id = "setSleepWithPowerButtonEnabled.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='getTextLanguage' and count(parameter)=0]"
		public override unsafe string TextLanguage {
			[Register ("getTextLanguage", "()Ljava/lang/String;", "GetGetTextLanguageHandler")]
			get {
				const string __id = "getTextLanguage.()Ljava/lang/String;";
			
				return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setTextLanguage", "(Ljava/lang/String;)V", "GetSetTextLanguage_Ljava_lang_String_Handler")]
			set {
				const string __id = "setTextLanguage.(Ljava/lang/String;)V";
				// Same ownership rule as the KeyboardLanguage setter: one local reference per
				// call, released in finally whether or not Java throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='getTextLanguageOptions' and count(parameter)=0]"
		public override unsafe global::System.Collections.Generic.IList<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.ILanguageOption> TextLanguageOptions {
			[Register ("getTextLanguageOptions", "()Ljava/util/List;", "GetGetTextLanguageOptionsHandler")]
			get {
				const string __id = "getTextLanguageOptions.()Ljava/util/List;";
			
				return global::Android.Runtime.JavaList<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.ILanguageOption>.FromJniHandle (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='getVoiceLanguage' and count(parameter)=0]"
		public override unsafe string VoiceLanguage {
			[Register ("getVoiceLanguage", "()Ljava/lang/String;", "GetGetVoiceLanguageHandler")]
			get {
				const string __id = "getVoiceLanguage.()Ljava/lang/String;";
			
				return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setVoiceLanguage", "(Ljava/lang/String;)V", "GetSetVoiceLanguage_Ljava_lang_String_Handler")]
			set {
				const string __id = "setVoiceLanguage.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='getVoiceLanguageOptions' and count(parameter)=0]"
		public override unsafe global::System.Collections.Generic.IList<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.ILanguageOption> VoiceLanguageOptions {
			[Register ("getVoiceLanguageOptions", "()Ljava/util/List;", "GetGetVoiceLanguageOptionsHandler")]
			get {
				const string __id = "getVoiceLanguageOptions.()Ljava/util/List;";
			
				return global::Android.Runtime.JavaList<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.ILanguageOption>.FromJniHandle (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='addOrUpdateApn' and count(parameter)=1 and parameter[1][@type='com.dorleren.android.fleet.api.Apn']]"
		[Register ("addOrUpdateApn", "(Lcom/dorleren/android/fleet/api/Apn;)Z", "GetAddOrUpdateApn_Lcom_dorleren_android_fleet_api_Apn_Handler")]
		public override unsafe bool AddOrUpdateApn (global::Com.Dorleren.Android.Fleet.Api.Apn p0)
		{
			const string __id = "addOrUpdateApn.(Lcom/dorleren/android/fleet/api/Apn;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null Apn is sent as IntPtr.Zero, which Java receives as null. Otherwise the peer's
			// existing handle is passed without creating a new reference, so nothing here needs
			// deleting afterwards.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='clearLogcatLogs' and count(parameter)=0]"
		[Register ("clearLogcatLogs", "()Z", "GetClearLogcatLogsHandler")]
		public override unsafe bool ClearLogcatLogs ()
		{
			const string __id = "clearLogcatLogs.()Z";
				// The boolean result is whatever the Java implementation returns; the invoker does
				// not check or change it.
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='deleteApn' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("deleteApn", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetDeleteApn_Ljava_lang_String_Ljava_lang_String_Handler")]
		public override unsafe bool DeleteApn (string p0, string p1)
		{
			const string __id = "deleteApn.(Ljava/lang/String;Ljava/lang/String;)Z";
			// One local reference per string, in the order the signature lists them: p0 is the
			// first java.lang.String and p1 the second.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				// Keeping the result in __rm lets the method return from inside the try, while the
				// finally still deletes both string references before control leaves.
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='disableScreen' and count(parameter)=0]"
		[Register ("disableScreen", "()V", "GetDisableScreenHandler")]
		public override unsafe void DisableScreen ()
		{
			const string __id = "disableScreen.()V";
				// Exceptions thrown by the Java method are not caught here. They surface in
				// managed code as exceptions of the Java.Lang.Throwable family.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='enableLogcatLogging' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("enableLogcatLogging", "(Z)Z", "GetEnableLogcatLogging_ZHandler")]
		public override unsafe bool EnableLogcatLogging (bool p0)
		{
			const string __id = "enableLogcatLogging.(Z)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// (Z)Z means one boolean in and one boolean out. EnableLogcatLogging(true) puts true
			// in the only slot and returns what the Java method reports.
			__args [0] = new JniArgumentValue (p0);
			return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='enableScreen' and count(parameter)=0]"
		[Register ("enableScreen", "()V", "GetEnableScreenHandler")]
		public override unsafe void EnableScreen ()
		{
			const string __id = "enableScreen.()V";
				// The call is synchronous and returns nothing, so it completes only after the Java
				// method has returned or thrown.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='getApn' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("getApn", "(Ljava/lang/String;Ljava/lang/String;)Lcom/dorleren/android/fleet/api/Apn;", "GetGetApn_Ljava_lang_String_Ljava_lang_String_Handler")]
		public override unsafe global::Com.Dorleren.Android.Fleet.Api.Apn GetApn (string p0, string p1)
		{
			const string __id = "getApn.(Ljava/lang/String;Ljava/lang/String;)Lcom/dorleren/android/fleet/api/Apn;";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// The returned Apn reference is handed to GetObject with TransferLocalRef, which
				// frees it. That leaves only the two argument strings for the finally block.
				var __retval = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.Apn> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				return __retval;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='getColorMode' and count(parameter)=0]"
		[Register ("getColorMode", "()Lcom/dorleren/android/fleet/api/DeviceManagerProvider$ColorMode;", "GetGetColorModeHandler")]
		[global::System.Obsolete ("deprecated")]
		public override unsafe global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.ColorMode GetColorMode ()
		{
			const string __id = "getColorMode.()Lcom/dorleren/android/fleet/api/DeviceManagerProvider$ColorMode;";
				// The $ in the signature marks ColorMode as a nested class of
				// DeviceManagerProvider, matching the nested managed type. The Obsolete attribute
				// gives callers a deprecation warning.
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.ColorMode> (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='getSettingLock' and count(parameter)=1 and parameter[1][@type='com.dorleren.android.fleet.api.DeviceManagerProvider.SettingLock']]"
		[Register ("getSettingLock", "(Lcom/dorleren/android/fleet/api/DeviceManagerProvider$SettingLock;)Z", "GetGetSettingLock_Lcom_dorleren_android_fleet_api_DeviceManagerProvider_SettingLock_Handler")]
		public override unsafe bool GetSettingLock (global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.SettingLock p0)
		{
			const string __id = "getSettingLock.(Lcom/dorleren/android/fleet/api/DeviceManagerProvider$SettingLock;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// SettingLock crosses as a Java object handle. Null becomes IntPtr.Zero and reaches
			// Java as null.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='reboot' and count(parameter)=0]"
		[Register ("reboot", "()V", "GetRebootHandler")]
		public override unsafe void Reboot ()
		{
			const string __id = "reboot.()V";
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='restoreApnDefault' and count(parameter)=0]"
		[Register ("restoreApnDefault", "()Z", "GetRestoreApnDefaultHandler")]
		public override unsafe bool RestoreApnDefault ()
		{
			const string __id = "restoreApnDefault.()Z";
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='setColorMode' and count(parameter)=1 and parameter[1][@type='com.dorleren.android.fleet.api.DeviceManagerProvider.ColorMode']]"
		[Register ("setColorMode", "(Lcom/dorleren/android/fleet/api/DeviceManagerProvider$ColorMode;)V", "GetSetColorMode_Lcom_dorleren_android_fleet_api_DeviceManagerProvider_ColorMode_Handler")]
		[global::System.Obsolete ("deprecated")]
		public override unsafe void SetColorMode (global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.ColorMode p0)
		{
			const string __id = "setColorMode.(Lcom/dorleren/android/fleet/api/DeviceManagerProvider$ColorMode;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='setMasterVolume' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='boolean']]"
		[Register ("setMasterVolume", "(IZ)V", "GetSetMasterVolume_IZHandler")]
		public override unsafe void SetMasterVolume (int p0, bool p1)
		{
			const string __id = "setMasterVolume.(IZ)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Slots follow the signature order (IZ): slot 0 holds the int p0 and slot 1 the
			// boolean p1. Swapping them would hand JNI values of the wrong types.
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='setPreferredApn' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("setPreferredApn", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetSetPreferredApn_Ljava_lang_String_Ljava_lang_String_Handler")]
		public override unsafe bool SetPreferredApn (string p0, string p1)
		{
			const string __id = "setPreferredApn.(Ljava/lang/String;Ljava/lang/String;)Z";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='setSettingLocked' and count(parameter)=2 and parameter[1][@type='com.dorleren.android.fleet.api.DeviceManagerProvider.SettingLock'] and parameter[2][@type='boolean']]"
		[Register ("setSettingLocked", "(Lcom/dorleren/android/fleet/api/DeviceManagerProvider$SettingLock;Z)V", "GetSetSettingLocked_Lcom_dorleren_android_fleet_api_DeviceManagerProvider_SettingLock_ZHandler")]
		public override unsafe void SetSettingLocked (global::Com.Dorleren.Android.Fleet.Api.DeviceManagerProvider.SettingLock p0, bool p1)
		{
			const string __id = "setSettingLocked.(Lcom/dorleren/android/fleet/api/DeviceManagerProvider$SettingLock;Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Mixed argument kinds: slot 0 is an object handle (IntPtr.Zero for null) and slot 1 a
			// boolean, as (L…SettingLock;Z)V requires.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='shutdown' and count(parameter)=0]"
		[Register ("shutdown", "()V", "GetShutdownHandler")]
		public override unsafe void Shutdown ()
		{
			const string __id = "shutdown.()V";
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		/// <summary>
		/// This property, ServicePackageName and the three service methods after it are protected,
		/// so only DeviceManagerProvider and its subclasses can call them. The invoker still
		/// forwards each one to the Java object.
		/// </summary>
		protected override unsafe string BindServiceAction {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='getBindServiceAction' and count(parameter)=0]"
			[Register ("getBindServiceAction", "()Ljava/lang/String;", "GetGetBindServiceActionHandler")]
			get {
				const string __id = "getBindServiceAction.()Ljava/lang/String;";
			
				return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Read through JNI on every access; nothing is cached on the managed side.
		/// </summary>
		protected override unsafe string ServicePackageName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='getServicePackageName' and count(parameter)=0]"
			[Register ("getServicePackageName", "()Ljava/lang/String;", "GetGetServicePackageNameHandler")]
			get {
				const string __id = "getServicePackageName.()Ljava/lang/String;";
			
				return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='checkServiceReady' and count(parameter)=0]"
		[Register ("checkServiceReady", "()Z", "GetCheckServiceReadyHandler")]
		protected override unsafe bool CheckServiceReady ()
		{
			// No caching either: each call crosses JNI again and returns the Java implementation's
			// current answer.
			const string __id = "checkServiceReady.()Z";
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='connectServiceInterface' and count(parameter)=1 and parameter[1][@type='android.os.IBinder']]"
		[Register ("connectServiceInterface", "(Landroid/os/IBinder;)V", "GetConnectServiceInterface_Landroid_os_IBinder_Handler")]
		protected override unsafe void ConnectServiceInterface (global::Android.OS.IBinder p0)
		{
			const string __id = "connectServiceInterface.(Landroid/os/IBinder;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The IBinder is passed by its existing handle, with null sent as IntPtr.Zero, so no
			// reference is created that would need deleting.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='DeviceManagerProvider']/method[@name='disconnectServiceInterface' and count(parameter)=0]"
		[Register ("disconnectServiceInterface", "()V", "GetDisconnectServiceInterfaceHandler")]
		protected override unsafe void DisconnectServiceInterface ()
		{
			const string __id = "disconnectServiceInterface.()V";
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Built once, when the class is first used. The Java class name must match the Register
		/// attribute on the class, and the managed type given here is what ThresholdType returns.
		/// Method IDs are resolved from the __id strings on first use and cached in this object.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/dorleren/android/fleet/api/DeviceManagerProvider", typeof (DeviceManagerProviderInvoker));
	}
}
