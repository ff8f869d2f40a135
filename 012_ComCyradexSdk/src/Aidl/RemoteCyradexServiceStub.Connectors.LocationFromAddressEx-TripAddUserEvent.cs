/*
 * Connects calls made on the stub's Java peer to the managed RemoteCyradexServiceStub instance
 * methods of the same name. Each Get…Handler method builds one delegate around its n_ counterpart
 * with JNINativeWrapper.CreateDelegate on first use, caches it in a static cb_ field, and returns
 * that same delegate on every later call. Each n_ method follows one path: resolve the managed
 * object for the incoming Java handle, convert reference arguments (strings, Bundles, int arrays,
 * a callback interface) into managed values, call the instance method, and turn its result back
 * into something JNI can return. Every incoming handle is read with DoNotTransfer, so the Java
 * side keeps ownership of it.
 */
using System;
using Android.Runtime;

namespace Com.Cyradex.Sdk.Aidl {
	public abstract partial class RemoteCyradexServiceStub {
		/// <summary>
		/// Connector for LocationFromAddressEx. As in every n_ method here, jnienv and native__this
		/// come first, followed by the Java arguments in order: a string handle, a boolean and an
		/// int.
		/// </summary>
		static IntPtr n_LocationFromAddressEx_Ljava_lang_String_ZI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, int p2)
		{
			// GetObject maps the Java handle to the managed stub peer. DoNotTransfer means the
			// managed side neither takes over nor releases the JNI reference it was given.
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The string argument arrives as a JNI handle and is converted to a .NET string before
			// the managed method sees it.
			string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// This is the only connector here that passes its result to JNIEnv.NewArray, which
			// builds a new Java array from the returned managed array and hands back its handle.
			// The other object-returning connectors use ToLocalJniHandle instead.
			return JNIEnv.NewArray(__this.LocationFromAddressEx (p0, p1, p2));
		}
		
		/// <summary>
		/// Returns the cached delegate for MakeUserPoiVisible. The Func lists the env handle, this
		/// handle, int, string handle, bool and int, with IntPtr as the returned object handle. Its
		/// parameter list must match n_MakeUserPoiVisible exactly, or the cast to the Func type
		/// does not compile.
		/// </summary>
		static Delegate GetMakeUserPoiVisible_ILjava_lang_String_ZIHandler ()
		{
			// The null check makes creation lazy. The first call builds and stores the wrapper,
			// and every later call goes straight to the return.
			if (cb_makeUserPoiVisible_ILjava_lang_String_ZI == null)
				cb_makeUserPoiVisible_ILjava_lang_String_ZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, bool, int, IntPtr>) n_MakeUserPoiVisible_ILjava_lang_String_ZI);
			return cb_makeUserPoiVisible_ILjava_lang_String_ZI;
		}

		/// <summary>
		/// The string is the second Java argument here, so native_p1 is the one converted, while
		/// the int p0 passes through unchanged.
		/// </summary>
		static IntPtr n_MakeUserPoiVisible_ILjava_lang_String_ZI (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, bool p2, int p3)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p1 = Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed return value into a JNI local reference, which
			// the IntPtr return carries back to the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.MakeUserPoiVisible (p0, p1, p2, p3));
		}


		/// <summary>
		/// MoveBitmap takes four ints, so the wrapper is a Func of the two handles, four ints and
		/// an IntPtr result.
		/// </summary>
		static Delegate GetMoveBitmap_IIIIHandler ()
		{
			if (cb_moveBitmap_IIII == null)
				cb_moveBitmap_IIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, int, IntPtr>) n_MoveBitmap_IIII);
			return cb_moveBitmap_IIII;
		}

		/// <summary>
		/// Ints cross JNI by value, so this connector only resolves the peer and converts the
		/// result; no argument needs conversion.
		/// </summary>
		static IntPtr n_MoveBitmap_IIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.MoveBitmap (p0, p1, p2, p3));
		}


		/// <summary>
		/// Cached delegate for NavigateToAddress. Its shape (IntPtr, IntPtr, IntPtr, bool, int,
		/// int, IntPtr) puts the string handle third, matching native_p0 below.
		/// </summary>
		static Delegate GetNavigateToAddress_Ljava_lang_String_ZIIHandler ()
		{
			if (cb_navigateToAddress_Ljava_lang_String_ZII == null)
				cb_navigateToAddress_Ljava_lang_String_ZII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, int, int, IntPtr>) n_NavigateToAddress_Ljava_lang_String_ZII);
			return cb_navigateToAddress_Ljava_lang_String_ZII;
		}

		/// <summary>
		/// The bool and both ints arrive as plain values; only the leading string needs conversion.
		/// </summary>
		static IntPtr n_NavigateToAddress_Ljava_lang_String_ZII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, int p2, int p3)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The result is converted to a local reference after the call; p1, p2 and p3 are
			// passed on exactly as received.
			return JNIEnv.ToLocalJniHandle (__this.NavigateToAddress (p0, p1, p2, p3));
		}


		/// <summary>
		/// Delegate for OnMenuCommand, built once and reused. It is a Func over three ints and
		/// returns an object handle.
		/// </summary>
		static Delegate GetOnMenuCommand_IIIHandler ()
		{
			if (cb_onMenuCommand_III == null)
				cb_onMenuCommand_III = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, IntPtr>) n_OnMenuCommand_III);
			return cb_onMenuCommand_III;
		}

		/// <summary>
		/// All three arguments are ints, so the path is just peer lookup, call, and result
		/// conversion.
		/// </summary>
		static IntPtr n_OnMenuCommand_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.OnMenuCommand (p0, p1, p2));
		}


		/// <summary>
		/// Cached delegate for OnlineServicesLogin, whose Java signature carries two string handles
		/// followed by an int.
		/// </summary>
		static Delegate GetOnlineServicesLogin_Ljava_lang_String_Ljava_lang_String_IHandler ()
		{
			if (cb_onlineServicesLogin_Ljava_lang_String_Ljava_lang_String_I == null)
				cb_onlineServicesLogin_Ljava_lang_String_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr>) n_OnlineServicesLogin_Ljava_lang_String_Ljava_lang_String_I);
			return cb_onlineServicesLogin_Ljava_lang_String_Ljava_lang_String_I;
		}

		/// <summary>
		/// native_p0 and native_p1 are separate JNI string handles, converted one at a time below.
		/// </summary>
		static IntPtr n_OnlineServicesLogin_Ljava_lang_String_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The two conversions follow argument order. Exchanging them would swap the two
			// strings handed to OnlineServicesLogin without any type error, since both are
			// strings.
			string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// The int p2 needs no conversion; the managed result becomes a local reference for the
			// caller.
			return JNIEnv.ToLocalJniHandle (__this.OnlineServicesLogin (p0, p1, p2));
		}


		/// <summary>
		/// Delegate for OnlineServicesSettings, the smallest object-returning shape here: env,
		/// this, one int, IntPtr result.
		/// </summary>
		static Delegate GetOnlineServicesSettings_IHandler ()
		{
			if (cb_onlineServicesSettings_I == null)
				cb_onlineServicesSettings_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_OnlineServicesSettings_I);
			return cb_onlineServicesSettings_I;
		}

		/// <summary>
		/// With a single int argument, the connector does no argument conversion at all.
		/// </summary>
		static IntPtr n_OnlineServicesSettings_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.OnlineServicesSettings (p0));
		}


		/// <summary>
		/// Same single-int shape as OnlineServicesSettings, wrapping n_OptimizeRoute_I.
		/// </summary>
		static Delegate GetOptimizeRoute_IHandler ()
		{
			if (cb_optimizeRoute_I == null)
				cb_optimizeRoute_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_OptimizeRoute_I);
			return cb_optimizeRoute_I;
		}

		/// <summary>
		/// The peer lookup uses the jnienv overload of GetObject, like every other resolution of
		/// native__this in this class.
		/// </summary>
		static IntPtr n_OptimizeRoute_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.OptimizeRoute (p0));
		}


		/// <summary>
		/// Delegate for PlaySoundTTS, taking a string handle and an int.
		/// </summary>
		static Delegate GetPlaySoundTTS_Ljava_lang_String_IHandler ()
		{
			if (cb_playSoundTTS_Ljava_lang_String_I == null)
				cb_playSoundTTS_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_PlaySoundTTS_Ljava_lang_String_I);
			return cb_playSoundTTS_Ljava_lang_String_I;
		}

		static IntPtr n_PlaySoundTTS_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The text argument is converted to a managed string before PlaySoundTTS runs. The int
			// p1 is forwarded unchanged.
			string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PlaySoundTTS (p0, p1));
		}


		/// <summary>
		/// RegisterCallback uses Action rather than Func because the Java method returns nothing,
		/// so the wrapper has no return slot.
		/// </summary>
		static Delegate GetRegisterCallback_Lcom_cyradex_sdk_aidl_IRemoteServiceCallback_Handler ()
		{
			if (cb_registerCallback_Lcom_cyradex_sdk_aidl_IRemoteServiceCallback_ == null)
				cb_registerCallback_Lcom_cyradex_sdk_aidl_IRemoteServiceCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterCallback_Lcom_cyradex_sdk_aidl_IRemoteServiceCallback_);
			return cb_registerCallback_Lcom_cyradex_sdk_aidl_IRemoteServiceCallback_;
		}

		/// <summary>
		/// The void return means there is no result conversion step; the connector ends once the
		/// managed call returns.
		/// </summary>
		static void n_RegisterCallback_Lcom_cyradex_sdk_aidl_IRemoteServiceCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The callback argument is resolved through GetObject to the managed
			// IRemoteServiceCallback interface, again without taking ownership of the handle.
			global::Com.Cyradex.Sdk.Aidl.IRemoteServiceCallback p0 = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.IRemoteServiceCallback> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The resolved callback is handed to the managed RegisterCallback; whatever it stores
			// is up to that method.
			__this.RegisterCallback (p0);
		}


		/// <summary>
		/// Delegate for ReloadExternalFiles, a single-int, object-returning shape.
		/// </summary>
		static Delegate GetReloadExternalFiles_IHandler ()
		{
			if (cb_reloadExternalFiles_I == null)
				cb_reloadExternalFiles_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_ReloadExternalFiles_I);
			return cb_reloadExternalFiles_I;
		}

		/// <summary>
		/// The same resolve, call and convert path as the other int-only connectors.
		/// </summary>
		static IntPtr n_ReloadExternalFiles_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ReloadExternalFiles (p0));
		}


		/// <summary>
		/// RemoveBitmap takes two ints, so the Func has two int slots between the handles and the
		/// IntPtr result.
		/// </summary>
		static Delegate GetRemoveBitmap_IIHandler ()
		{
			if (cb_removeBitmap_II == null)
				cb_removeBitmap_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr>) n_RemoveBitmap_II);
			return cb_removeBitmap_II;
		}

		/// <summary>
		/// Both ints are forwarded in order as p0 and p1.
		/// </summary>
		static IntPtr n_RemoveBitmap_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RemoveBitmap (p0, p1));
		}


		/// <summary>
		/// Delegate for RemoveFavoriteFromList, whose first Java argument is an android.os.Bundle
		/// handle.
		/// </summary>
		static Delegate GetRemoveFavoriteFromList_Landroid_os_Bundle_IHandler ()
		{
			if (cb_removeFavoriteFromList_Landroid_os_Bundle_I == null)
				cb_removeFavoriteFromList_Landroid_os_Bundle_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_RemoveFavoriteFromList_Landroid_os_Bundle_I);
			return cb_removeFavoriteFromList_Landroid_os_Bundle_I;
		}

		static IntPtr n_RemoveFavoriteFromList_Landroid_os_Bundle_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Bundle handle is mapped to the managed Android.OS.Bundle wrapper, so
			// RemoveFavoriteFromList works with a managed type rather than a raw IntPtr.
			global::Android.OS.Bundle p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RemoveFavoriteFromList (p0, p1));
		}


		/// <summary>
		/// Two-int shape, wrapping n_RemoveTMCEvent_II.
		/// </summary>
		static Delegate GetRemoveTMCEvent_IIHandler ()
		{
			if (cb_removeTMCEvent_II == null)
				cb_removeTMCEvent_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr>) n_RemoveTMCEvent_II);
			return cb_removeTMCEvent_II;
		}

		/// <summary>
		/// No argument conversion; only the returned object is turned into a JNI handle.
		/// </summary>
		static IntPtr n_RemoveTMCEvent_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RemoveTMCEvent (p0, p1));
		}


		/// <summary>
		/// Delegate for ResetMobileData, a single-int shape.
		/// </summary>
		static Delegate GetResetMobileData_IHandler ()
		{
			if (cb_resetMobileData_I == null)
				cb_resetMobileData_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_ResetMobileData_I);
			return cb_resetMobileData_I;
		}

		static IntPtr n_ResetMobileData_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ResetMobileData (p0));
		}


		/// <summary>
		/// Delegate for SaveComputedRoute, taking a string handle and an int.
		/// </summary>
		static Delegate GetSaveComputedRoute_Ljava_lang_String_IHandler ()
		{
			if (cb_saveComputedRoute_Ljava_lang_String_I == null)
				cb_saveComputedRoute_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_SaveComputedRoute_Ljava_lang_String_I);
			return cb_saveComputedRoute_Ljava_lang_String_I;
		}

		static IntPtr n_SaveComputedRoute_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The route string is converted from its JNI handle before SaveComputedRoute runs.
			string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SaveComputedRoute (p0, p1));
		}


		/// <summary>
		/// SendGpsData is the only Func here whose last type argument is int, so this delegate
		/// returns a primitive rather than an object handle.
		/// </summary>
		static Delegate GetSendGpsData_Ljava_lang_String_Handler ()
		{
			if (cb_sendGpsData_Ljava_lang_String_ == null)
				cb_sendGpsData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_SendGpsData_Ljava_lang_String_);
			return cb_sendGpsData_Ljava_lang_String_;
		}

		/// <summary>
		/// Because the return type is int, this connector's signature differs from the
		/// IntPtr-returning ones, and the delegate cast above must match it.
		/// </summary>
		static int n_SendGpsData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The int from SendGpsData goes back to Java as is; primitives need no
			// ToLocalJniHandle conversion.
			return __this.SendGpsData (p0);
		}


		/// <summary>
		/// Single-int shape, wrapping n_SetDefaultValues_I.
		/// </summary>
		static Delegate GetSetDefaultValues_IHandler ()
		{
			if (cb_setDefaultValues_I == null)
				cb_setDefaultValues_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetDefaultValues_I);
			return cb_setDefaultValues_I;
		}

		static IntPtr n_SetDefaultValues_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetDefaultValues (p0));
		}


		/// <summary>
		/// Delegate for SetMobileData, taking a string handle and an int.
		/// </summary>
		static Delegate GetSetMobileData_Ljava_lang_String_IHandler ()
		{
			if (cb_setMobileData_Ljava_lang_String_I == null)
				cb_setMobileData_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_SetMobileData_Ljava_lang_String_I);
			return cb_setMobileData_Ljava_lang_String_I;
		}

		static IntPtr n_SetMobileData_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The converted string and the untouched int are passed on; the result becomes a local
			// reference.
			return JNIEnv.ToLocalJniHandle (__this.SetMobileData (p0, p1));
		}


		/// <summary>
		/// Delegate for SetPoiWarning, which takes a Bundle handle and an int.
		/// </summary>
		static Delegate GetSetPoiWarning_Landroid_os_Bundle_IHandler ()
		{
			if (cb_setPoiWarning_Landroid_os_Bundle_I == null)
				cb_setPoiWarning_Landroid_os_Bundle_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_SetPoiWarning_Landroid_os_Bundle_I);
			return cb_setPoiWarning_Landroid_os_Bundle_I;
		}

		static IntPtr n_SetPoiWarning_Landroid_os_Bundle_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// As in RemoveFavoriteFromList, the Bundle handle becomes a managed Bundle wrapper
			// before the call.
			global::Android.OS.Bundle p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetPoiWarning (p0, p1));
		}


		/// <summary>
		/// Delegate for SetRoute: a string handle followed by two ints.
		/// </summary>
		static Delegate GetSetRoute_Ljava_lang_String_IIHandler ()
		{
			if (cb_setRoute_Ljava_lang_String_II == null)
				cb_setRoute_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, IntPtr>) n_SetRoute_Ljava_lang_String_II);
			return cb_setRoute_Ljava_lang_String_II;
		}

		static IntPtr n_SetRoute_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Only the first argument needs conversion; p1 and p2 are ints.
			string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetRoute (p0, p1, p2));
		}


		/// <summary>
		/// ShowBitmap takes an int, a bool and an int. The bool is declared directly in the Func,
		/// so the wrapper passes it as a managed bool.
		/// </summary>
		static Delegate GetShowBitmap_IZIHandler ()
		{
			if (cb_showBitmap_IZI == null)
				cb_showBitmap_IZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool, int, IntPtr>) n_ShowBitmap_IZI);
			return cb_showBitmap_IZI;
		}

		static IntPtr n_ShowBitmap_IZI (IntPtr jnienv, IntPtr native__this, int p0, bool p1, int p2)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ShowBitmap (p0, p1, p2));
		}


		/// <summary>
		/// Delegate for ShowCoordinatesOnMap. Its first argument is an int[] carried as an IntPtr
		/// array handle.
		/// </summary>
		static Delegate GetShowCoordinatesOnMap_arrayIIIHandler ()
		{
			if (cb_showCoordinatesOnMap_arrayIII == null)
				cb_showCoordinatesOnMap_arrayIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, IntPtr>) n_ShowCoordinatesOnMap_arrayIII);
			return cb_showCoordinatesOnMap_arrayIII;
		}

		/// <summary>
		/// Array arguments need more than a one-way conversion, because changes the managed method
		/// makes must reach the Java array afterwards.
		/// </summary>
		static IntPtr n_ShowCoordinatesOnMap_arrayIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java int[] elements into a new managed int[], so the managed
			// method works on a copy rather than on the Java array itself.
			var p0 = (int[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int));
			// The result is captured in __ret instead of returned at once, so the copy-back below
			// runs after the call and before the handle goes back to Java.
			var __ret = JNIEnv.ToLocalJniHandle (__this.ShowCoordinatesOnMap (p0, p1, p2));
			// Copies the managed array back into the Java array. For example, if Java passes a
			// 4-element array and ShowCoordinatesOnMap sets p0[0] to 7, CopyArray writes 7 into
			// the Java array's first element. The null check skips the copy when no managed array
			// was produced.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}


		/// <summary>
		/// ShowHierarchyDialog has the widest delegate here: two handles, three string handles, a
		/// bool, an int and the IntPtr result.
		/// </summary>
		static Delegate GetShowHierarchyDialog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZIHandler ()
		{
			if (cb_showHierarchyDialog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZI == null)
				cb_showHierarchyDialog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool, int, IntPtr>) n_ShowHierarchyDialog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZI);
			return cb_showHierarchyDialog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZI;
		}

		/// <summary>
		/// All three string handles are converted in order, while the bool and int pass through
		/// unchanged.
		/// </summary>
		static IntPtr n_ShowHierarchyDialog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, bool p3, int p4)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = Android.Runtime.JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			// The managed result is turned into a local reference only after all three strings
			// have been converted and the call has returned.
			return JNIEnv.ToLocalJniHandle (__this.ShowHierarchyDialog (p0, p1, p2, p3, p4));
		}


		/// <summary>
		/// Delegate for ShowMessage: string handle, int, bool, int, with an object handle returned.
		/// </summary>
		static Delegate GetShowMessage_Ljava_lang_String_IZIHandler ()
		{
			if (cb_showMessage_Ljava_lang_String_IZI == null)
				cb_showMessage_Ljava_lang_String_IZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, bool, int, IntPtr>) n_ShowMessage_Ljava_lang_String_IZI);
			return cb_showMessage_Ljava_lang_String_IZI;
		}

		static IntPtr n_ShowMessage_Ljava_lang_String_IZI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, bool p2, int p3)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Only the message string is converted; the int, bool and int are forwarded as p1, p2
			// and p3.
			string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ShowMessage (p0, p1, p2, p3));
		}


		/// <summary>
		/// ShowRectangleOnMap follows the same array pattern as ShowCoordinatesOnMap, with one int
		/// after the array.
		/// </summary>
		static Delegate GetShowRectangleOnMap_arrayIIHandler ()
		{
			if (cb_showRectangleOnMap_arrayII == null)
				cb_showRectangleOnMap_arrayII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_ShowRectangleOnMap_arrayII);
			return cb_showRectangleOnMap_arrayII;
		}

		static IntPtr n_ShowRectangleOnMap_arrayII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed copy of the Java int[] is what ShowRectangleOnMap receives.
			var p0 = (int[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int));
			// As above, the result is held in __ret so the copy-back can happen before returning.
			var __ret = JNIEnv.ToLocalJniHandle (__this.ShowRectangleOnMap (p0, p1));
			// Writes any changes to the managed copy back into the Java array; this is skipped
			// when the converted array is null.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}


		/// <summary>
		/// Single-int shape, wrapping n_SkipNextWaypoint_I.
		/// </summary>
		static Delegate GetSkipNextWaypoint_IHandler ()
		{
			if (cb_skipNextWaypoint_I == null)
				cb_skipNextWaypoint_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SkipNextWaypoint_I);
			return cb_skipNextWaypoint_I;
		}

		static IntPtr n_SkipNextWaypoint_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SkipNextWaypoint (p0));
		}


		/// <summary>
		/// SoundMutex returns nothing, so its delegate is an Action over the two handles and a
		/// bool.
		/// </summary>
		static Delegate GetSoundMutex_ZHandler ()
		{
			if (cb_soundMutex_Z == null)
				cb_soundMutex_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SoundMutex_Z);
			return cb_soundMutex_Z;
		}

		/// <summary>
		/// A void connector with a single bool: resolve the peer and call SoundMutex, with nothing
		/// returned.
		/// </summary>
		static void n_SoundMutex_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SoundMutex (p0);
		}


		/// <summary>
		/// Same Action shape as SoundMutex, wrapping n_StartNavi_Z.
		/// </summary>
		static Delegate GetStartNavi_ZHandler ()
		{
			if (cb_startNavi_Z == null)
				cb_startNavi_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_StartNavi_Z);
			return cb_startNavi_Z;
		}

		static void n_StartNavi_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StartNavi (p0);
		}


		/// <summary>
		/// Delegate for StartNavigation: a Bundle handle, an int, a bool and an int.
		/// </summary>
		static Delegate GetStartNavigation_Landroid_os_Bundle_IZIHandler ()
		{
			if (cb_startNavigation_Landroid_os_Bundle_IZI == null)
				cb_startNavigation_Landroid_os_Bundle_IZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, bool, int, IntPtr>) n_StartNavigation_Landroid_os_Bundle_IZI);
			return cb_startNavigation_Landroid_os_Bundle_IZI;
		}

		static IntPtr n_StartNavigation_Landroid_os_Bundle_IZI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, bool p2, int p3)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Bundle handle is mapped to its managed wrapper; the three value arguments need
			// no conversion.
			global::Android.OS.Bundle p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.StartNavigation (p0, p1, p2, p3));
		}


		/// <summary>
		/// Single-int shape, wrapping n_StopNavigation_I.
		/// </summary>
		static Delegate GetStopNavigation_IHandler ()
		{
			if (cb_stopNavigation_I == null)
				cb_stopNavigation_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_StopNavigation_I);
			return cb_stopNavigation_I;
		}

		static IntPtr n_StopNavigation_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.StopNavigation (p0));
		}


		/// <summary>
		/// Delegate for SwitchMap, taking a string handle and an int.
		/// </summary>
		static Delegate GetSwitchMap_Ljava_lang_String_IHandler ()
		{
			if (cb_switchMap_Ljava_lang_String_I == null)
				cb_switchMap_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_SwitchMap_Ljava_lang_String_I);
			return cb_switchMap_Ljava_lang_String_I;
		}

		static IntPtr n_SwitchMap_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The string is converted before SwitchMap runs, and its result becomes a local
			// reference.
			string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SwitchMap (p0, p1));
		}


		/// <summary>
		/// Cached delegate for TripAddUserEvent. Its Func shape is a string handle followed by two
		/// ints, with an IntPtr result, and n_TripAddUserEvent_Ljava_lang_String_II must match that
		/// shape for the cast to compile.
		/// </summary>
		static Delegate GetTripAddUserEvent_Ljava_lang_String_IIHandler ()
		{
			if (cb_tripAddUserEvent_Ljava_lang_String_II == null)
				cb_tripAddUserEvent_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, IntPtr>) n_TripAddUserEvent_Ljava_lang_String_II);
			return cb_tripAddUserEvent_Ljava_lang_String_II;
		}
	}
}
