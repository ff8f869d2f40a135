/*
 * Bridges an Android Binder service interface between Java and managed code, in two directions.
 * Java calls into the static n_ methods when a Java-side call reaches a managed override. Each n_
 * method looks up the managed peer, converts the JNI handles to managed values, calls the managed
 * member, and turns the result back into a JNI value. The Get…Handler methods build each n_
 * method's delegate on first request and cache it in a static field. The nested Proxy class goes
 * the other way: its public members call the matching Java methods through the peer member table,
 * using a "name.signature" key.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cyradex.Sdk.Aidl
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sdk.aidl']/class[@name='IRemoteCyradexService.Stub']"
	public abstract partial class RemoteCyradexServiceStub : global::Android.OS.Binder, global::Com.Cyradex.Sdk.Aidl.IRemoteCyradexService {
		/// <summary>
		/// Peer member table for the Java class com/cyradex/sdk/aidl/IRemoteCyradexService$Stub,
		/// paired with this managed type. Instance method calls find their Java method IDs through
		/// it by their "name.signature" key, and the IDs are cached after the first lookup.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/cyradex/sdk/aidl/IRemoteCyradexService$Stub", typeof (global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub));

		/// <summary>
		/// Java calls this marshal method for tripAddUserEvent(String, int, int). The suffix
		/// Ljava_lang_String_II mirrors that JNI parameter list: one String then two ints. The two
		/// int arguments arrive already as managed ints, so only the string handle needs
		/// converting.
		/// </summary>
		static IntPtr n_TripAddUserEvent_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			// DoNotTransfer means the incoming handle still belongs to the JNI call frame. The
			// wrapper only borrows it and must not release it.
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.TripAddUserEvent (p0, p1, p2);
			// The managed result is handed back to Java as a new local reference, which the Java
			// caller receives as the method's return value.
			return JNIEnv.ToLocalJniHandle (__ret);
		}

#pragma warning disable 0169
		/// <summary>
		/// Reached by name through the connector string of a Register attribute, not by direct
		/// calls, which is why the unused-member warning is turned off around it. The delegate is
		/// built on first request and cached, so later registrations reuse the same instance.
		/// </summary>
		static Delegate GetTripEnd_IHandler ()
		{
			if (cb_tripEnd_I is null)
				cb_tripEnd_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_TripEnd_I);
			return cb_tripEnd_I;
		}

		/// <summary>
		/// Marshal method for tripEnd(int). The only argument is a plain int, so the only
		/// conversion is from the this handle to its managed peer.
		/// </summary>
		static IntPtr n_TripEnd_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.TripEnd (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for tripStart(String, int, int). It follows the same build-once and cache
		/// pattern as the other handlers, with a delegate shape of two handles, a string handle and
		/// two ints.
		/// </summary>
		static Delegate GetTripStart_Ljava_lang_String_IIHandler ()
		{
			if (cb_tripStart_Ljava_lang_String_II is null)
				cb_tripStart_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, IntPtr>) n_TripStart_Ljava_lang_String_II);
			return cb_tripStart_Ljava_lang_String_II;
		}

		/// <summary>
		/// Mirrors n_TripAddUserEvent. The string is copied out of its borrowed handle before the
		/// managed TripStart call, so the call sees a managed string and never the JNI reference.
		/// </summary>
		static IntPtr n_TripStart_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.TripStart (p0, p1, p2);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for unloadExternalFile(String, int, int). Its cache field stays null until the
		/// first request, after which the same delegate is returned every time.
		/// </summary>
		static Delegate GetUnloadExternalFile_Ljava_lang_String_IIHandler ()
		{
			if (cb_unloadExternalFile_Ljava_lang_String_II is null)
				cb_unloadExternalFile_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, IntPtr>) n_UnloadExternalFile_Ljava_lang_String_II);
			return cb_unloadExternalFile_Ljava_lang_String_II;
		}

		/// <summary>
		/// Marshal method for unloadExternalFile. The Bundle-typed result is returned to Java as a
		/// local reference, or as a zero handle when the managed method returns null.
		/// </summary>
		static IntPtr n_UnloadExternalFile_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.UnloadExternalFile (p0, p1, p2);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for unloadGFFile(String, int). The delegate shape has one string handle and
		/// one int, which the _I suffix records.
		/// </summary>
		static Delegate GetUnloadGFFile_Ljava_lang_String_IHandler ()
		{
			if (cb_unloadGFFile_Ljava_lang_String_I is null)
				cb_unloadGFFile_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_UnloadGFFile_Ljava_lang_String_I);
			return cb_unloadGFFile_Ljava_lang_String_I;
		}

		/// <summary>
		/// Marshal method for unloadGFFile. It converts the string and passes the int through
		/// unchanged before calling the managed override.
		/// </summary>
		static IntPtr n_UnloadGFFile_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.UnloadGFFile (p0, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for a method that returns nothing, so it uses an Action rather than a Func.
		/// Its only argument is the handle of a callback interface object.
		/// </summary>
		static Delegate GetUnregisterCallback_Lcom_cyradex_sdk_aidl_IRemoteServiceCallback_Handler ()
		{
			if (cb_unregisterCallback_Lcom_cyradex_sdk_aidl_IRemoteServiceCallback_ is null)
				cb_unregisterCallback_Lcom_cyradex_sdk_aidl_IRemoteServiceCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnregisterCallback_Lcom_cyradex_sdk_aidl_IRemoteServiceCallback_);
			return cb_unregisterCallback_Lcom_cyradex_sdk_aidl_IRemoteServiceCallback_;
		}

		/// <summary>
		/// Void marshal method. Java gets no return value from it, so there is no result handle to
		/// create.
		/// </summary>
		static void n_UnregisterCallback_Lcom_cyradex_sdk_aidl_IRemoteServiceCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Resolves the Java callback object's handle to its IRemoteServiceCallback binding.
			// The handle is borrowed, so the Java object stays owned by the caller.
			global::Com.Cyradex.Sdk.Aidl.IRemoteServiceCallback p0 = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.IRemoteServiceCallback> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.UnregisterCallback (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for isAppRunning. The delegate returns bool directly, because a JNI boolean
		/// needs no handle conversion.
		/// </summary>
		static Delegate GetIsAppRunningHandler ()
		{
			if (cb_isAppRunning is null)
				cb_isAppRunning = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAppRunning);
			return cb_isAppRunning;
		}

		/// <summary>
		/// Reads the managed IsAppRunning property and returns it to Java as the JNI boolean
		/// result.
		/// </summary>
		static bool n_IsAppRunning (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsAppRunning;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for isRunning. It follows the same cached-delegate pattern as
		/// GetIsAppRunningHandler, with a separate cache field.
		/// </summary>
		static Delegate GetIsRunningHandler ()
		{
			if (cb_isRunning is null)
				cb_isRunning = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsRunning);
			return cb_isRunning;
		}

		/// <summary>
		/// Property-backed marshal method: Java's isRunning() call ends in the managed IsRunning
		/// getter.
		/// </summary>
		static bool n_IsRunning (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsRunning;
		}
#pragma warning restore 0169

		// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sdk.aidl']/class[@name='IRemoteCyradexService.Stub']/class[@name='Proxy']"
		[global::Android.Runtime.Register ("com/cyradex/sdk/aidl/IRemoteCyradexService$Stub$Proxy", DoNotGenerateAcw=true)]
		public partial class Proxy : global::Java.Lang.Object, global::Com.Cyradex.Sdk.Aidl.IRemoteCyradexService {
			/// <summary>
			/// Cached connector delegates for Proxy, one per Java method name and signature. Each
			/// is filled on first use by its matching Get…Handler and kept for later registrations.
			/// </summary>
			static Delegate? cb_addPoi_Landroid_os_Bundle_I;
			static Delegate? cb_addPoiCategory_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I;
			static Delegate? cb_addStopOffPointToHistory_Landroid_os_Bundle_I;
			static Delegate? cb_addStopOffPointsToFavorites_Landroid_os_Bundle_I;
			static Delegate? cb_addTMCEvent_Landroid_os_Bundle_I;
			static Delegate? cb_asBinder;
			static Delegate? cb_bringApplicationToBackground;
			static Delegate? cb_changeApplicationOptions_Landroid_os_Bundle_I;
			static Delegate? cb_clearMapCorrectionEvents_I;
			static Delegate? cb_clearTMCTable_I;
			static Delegate? cb_closeDialogs_I;
			static Delegate? cb_deleteEntryInItinerary_Ljava_lang_String_II;
			static Delegate? cb_deleteItinerary_Ljava_lang_String_I;
			static Delegate? cb_deletePoi_Landroid_os_Bundle_I;
			static Delegate? cb_deletePoiCategory_Ljava_lang_String_Ljava_lang_String_I;
			static Delegate? cb_disableExternalGpsInput_I;
			static Delegate? cb_enableExternalGpsInput_I;
			static Delegate? cb_endApplication_I;
			static Delegate? cb_errorReport_I;
			static Delegate? cb_findNearbyPoi_ILjava_lang_String_III;
			static Delegate? cb_findNearbyPoiList_ILjava_lang_String_IIII;
			static Delegate? cb_flashMessage_Ljava_lang_String_I;
			static Delegate? cb_getActualGpsPosition_ZI;
			static Delegate? cb_getAddressList_Ljava_lang_String_ZII;
			static Delegate? cb_getApplicationVersion_I;
			static Delegate? cb_getCoordinatesFromOffset_Ljava_lang_String_JI;
			static Delegate? cb_getCurrentSpeedLimit_I;
			static Delegate? cb_getFavoritesList_ZI;
			static Delegate? cb_getHistoryList_ZI;
			static Delegate? cb_getItineraryList_Ljava_lang_String_I;
			static Delegate? cb_getLocationAddressInfo_arrayII;
			static Delegate? cb_getLocationRoadInfo_arrayII;
			static Delegate? cb_getMapCorrectionEvents_I;
			static Delegate? cb_getMapVersion_Ljava_lang_String_I;
			static Delegate? cb_getMobileData_I;
			static Delegate? cb_getNextInstruction_I;
			static Delegate? cb_getPoiCategoryList_I;
			static Delegate? cb_getPoiList_Ljava_lang_String_ZI;
			static Delegate? cb_getPoiOnRoute_IIIII;
			static Delegate? cb_getRouteInfo_ZI;
			static Delegate? cb_getRouteStatus_I;
			static Delegate? cb_getUniqueDeviceId_I;
			static Delegate? cb_goOnline_ZI;
			static Delegate? cb_gpsSwitchOn_ZI;
			static Delegate? cb_highlightPoi_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayII;
			static Delegate? cb_isApplicationInForeground_I;
			static Delegate? cb_isApplicationRunning_I;
			static Delegate? cb_loadComputedRoute_Ljava_lang_String_II;
			static Delegate? cb_loadExternalFile_Ljava_lang_String_II;
			static Delegate? cb_loadGFFile_Ljava_lang_String_I;
			static Delegate? cb_locationFromAddress_Ljava_lang_String_ZZI;
			static Delegate? cb_locationFromAddressEx2_Ljava_lang_String_ZZI;
			static Delegate? cb_locationFromAddressEx_Ljava_lang_String_ZI;
			static Delegate? cb_makeUserPoiVisible_ILjava_lang_String_ZI;
			static Delegate? cb_moveBitmap_IIII;
			static Delegate? cb_navigateToAddress_Ljava_lang_String_ZII;
			static Delegate? cb_onMenuCommand_III;
			static Delegate? cb_onlineServicesLogin_Ljava_lang_String_Ljava_lang_String_I;
			static Delegate? cb_onlineServicesSettings_I;
			static Delegate? cb_optimizeRoute_I;
			static Delegate? cb_playSoundTTS_Ljava_lang_String_I;
			static Delegate? cb_registerCallback_Lcom_cyradex_sdk_aidl_IRemoteServiceCallback_;
			static Delegate? cb_reloadExternalFiles_I;
			static Delegate? cb_removeBitmap_II;
			static Delegate? cb_removeFavoriteFromList_Landroid_os_Bundle_I;
			static Delegate? cb_removeTMCEvent_II;
			static Delegate? cb_resetMobileData_I;
			static Delegate? cb_saveComputedRoute_Ljava_lang_String_I;
			static Delegate? cb_sendGpsData_Ljava_lang_String_;
			static Delegate? cb_setDefaultValues_I;
			static Delegate? cb_setMobileData_Ljava_lang_String_I;
			static Delegate? cb_setPoiWarning_Landroid_os_Bundle_I;
			static Delegate? cb_setRoute_Ljava_lang_String_II;
			static Delegate? cb_showBitmap_IZI;
			static Delegate? cb_showCoordinatesOnMap_arrayIII;
			static Delegate? cb_showHierarchyDialog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZI;
			static Delegate? cb_showMessage_Ljava_lang_String_IZI;
			static Delegate? cb_showRectangleOnMap_arrayII;
			static Delegate? cb_skipNextWaypoint_I;
			static Delegate? cb_soundMutex_Z;
			static Delegate? cb_startNavi_Z;
			static Delegate? cb_startNavigation_Landroid_os_Bundle_IZI;
			static Delegate? cb_stopNavigation_I;
			static Delegate? cb_switchMap_Ljava_lang_String_I;
			static Delegate? cb_tripAddUserEvent_Ljava_lang_String_II;
			static Delegate? cb_tripEnd_I;
			static Delegate? cb_tripStart_Ljava_lang_String_II;
			static Delegate? cb_unloadExternalFile_Ljava_lang_String_II;
			static Delegate? cb_unloadGFFile_Ljava_lang_String_I;
			static Delegate? cb_unregisterCallback_Lcom_cyradex_sdk_aidl_IRemoteServiceCallback_;

			/// <summary>
			/// Hides the inherited static class_ref so that this type reports its own JNI class
			/// handle, taken from the peer member table.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Tells the Java.Lang.Object base which member table to use for method lookup and
			/// invocation.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// The Java class handle that the base type compares against when it resolves calls on
			/// this peer.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// The managed type paired with ThresholdClass. Together they let the base type tell
			/// whether the instance is exactly this binding type or a managed subclass of it.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java object. The transfer argument says whether this wrapper takes
			/// over ownership of javaReference or only borrows it.
			/// </summary>
			protected Proxy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static Delegate? cb_getInterfaceDescriptor;
#pragma warning disable 0169
			/// <summary>
			/// Connector for getInterfaceDescriptor, reached by name from the Register attribute on
			/// the InterfaceDescriptor getter below.
			/// </summary>
			static Delegate GetGetInterfaceDescriptorHandler ()
			{
				if (cb_getInterfaceDescriptor is null)
					cb_getInterfaceDescriptor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInterfaceDescriptor);
				return cb_getInterfaceDescriptor;
			}

			/// <summary>
			/// Lets Java reach a managed override of InterfaceDescriptor. JNIEnv.NewString turns
			/// the managed string into a new local Java string reference for the return value.
			/// </summary>
			static IntPtr n_GetInterfaceDescriptor (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.NewString (__this.InterfaceDescriptor);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.aidl']/class[@name='IRemoteCyradexService.Stub']/class[@name='Proxy']/method[@name='getInterfaceDescriptor' and count(parameter)=0]"
			public virtual unsafe string InterfaceDescriptor {
				// Binds this getter to the Java method getInterfaceDescriptor with JNI signature
				// ()Ljava/lang/String;, and names the connector that registers the reverse path.
				[Register ("getInterfaceDescriptor", "()Ljava/lang/String;", "GetGetInterfaceDescriptorHandler")]
				get {
					// The key is the method name, a dot, then the JNI signature. It must match the
					// Java method exactly, or the method lookup fails.
					const string __id = "getInterfaceDescriptor.()Ljava/lang/String;";

				// A null argument pointer is passed because the method takes no parameters.
				// Virtual invocation lets a Java subclass's override run.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef frees the returned local reference after its characters are
					// copied into a managed string.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			static Delegate? cb_isAppRunning;
#pragma warning disable 0169
			/// <summary>
			/// Separate cache from the outer class's cb_isAppRunning, so Proxy and the outer class
			/// each register their own delegate.
			/// </summary>
			static Delegate GetIsAppRunningHandler ()
			{
				if (cb_isAppRunning is null)
					cb_isAppRunning = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAppRunning);
				return cb_isAppRunning;
			}

			/// <summary>
			/// Reverse path for Proxy.IsAppRunning. It reads the managed property and returns it to
			/// Java as a JNI boolean.
			/// </summary>
			static bool n_IsAppRunning (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.IsAppRunning;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.aidl']/class[@name='IRemoteCyradexService.Stub']/class[@name='Proxy']/method[@name='isAppRunning' and count(parameter)=0]"
			public virtual unsafe bool IsAppRunning {
				// "()Z" is the JNI signature of a method with no parameters that returns boolean.
				[Register ("isAppRunning", "()Z", "GetIsAppRunningHandler")]
				get {
					const string __id = "isAppRunning.()Z";

				// A boolean result comes back as a plain value, so there is no reference to
				// release.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}

			static Delegate? cb_isRunning;
#pragma warning disable 0169
			/// <summary>
			/// Connector for isRunning on Proxy. The delegate is built once and cached in
			/// cb_isRunning.
			/// </summary>
			static Delegate GetIsRunningHandler ()
			{
				if (cb_isRunning is null)
					cb_isRunning = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsRunning);
				return cb_isRunning;
			}

			/// <summary>
			/// Reverse path for Proxy.IsRunning, returning the getter's value to Java unchanged.
			/// </summary>
			static bool n_IsRunning (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.IsRunning;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.aidl']/class[@name='IRemoteCyradexService.Stub']/class[@name='Proxy']/method[@name='isRunning' and count(parameter)=0]"
			public virtual unsafe bool IsRunning {
				[Register ("isRunning", "()Z", "GetIsRunningHandler")]
				get {
					const string __id = "isRunning.()Z";

				// Calls Java isRunning() virtually and returns its boolean result directly.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}

			static Delegate? cb_addBitmapToMap_Ljava_lang_String_III;
#pragma warning disable 0169
			/// <summary>
			/// Connector for addBitmapToMap(String, int, int, int). The delegate shape has a string
			/// handle, three ints and an object-handle result.
			/// </summary>
			static Delegate GetAddBitmapToMap_Ljava_lang_String_IIIHandler ()
			{
				if (cb_addBitmapToMap_Ljava_lang_String_III is null)
					cb_addBitmapToMap_Ljava_lang_String_III = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr>) n_AddBitmapToMap_Ljava_lang_String_III);
				return cb_addBitmapToMap_Ljava_lang_String_III;
			}

			/// <summary>
			/// Marshal method for addBitmapToMap. Only the string needs converting, and the Bundle
			/// result goes back to Java as a local reference.
			/// </summary>
			static IntPtr n_AddBitmapToMap_Ljava_lang_String_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
				var __ret = __this.AddBitmapToMap (p0, p1, p2, p3);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.aidl']/class[@name='IRemoteCyradexService.Stub']/class[@name='Proxy']/method[@name='addBitmapToMap' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
			[Register ("addBitmapToMap", "(Ljava/lang/String;III)Landroid/os/Bundle;", "GetAddBitmapToMap_Ljava_lang_String_IIIHandler")]
			public virtual unsafe global::Android.OS.Bundle? AddBitmapToMap (string? p0, int p1, int p2, int p3)
			{
				// The signature (Ljava/lang/String;III)Landroid/os/Bundle; means one String and
				// three ints in, and a Bundle out.
				const string __id = "addBitmapToMap.(Ljava/lang/String;III)Landroid/os/Bundle;";
				// Creates a new local Java string reference. It has to be deleted in the finally
				// block, because unreleased local references pile up in the current JNI frame.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// Four argument slots on the stack, in the same order as the signature. For
					// example, p0 = "a.png" with p1..p3 = 1, 2, 3 fills slot 0 with the string
					// handle and slots 1 to 3 with 1, 2 and 3.
					JniArgumentValue* __args = stackalloc JniArgumentValue [4];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (p1);
					__args [2] = new JniArgumentValue (p2);
					__args [3] = new JniArgumentValue (p3);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The Bundle wrapper takes over the returned local reference. A null Java result
				// gives a null managed Bundle.
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
					// Runs even when the Java call throws, so the string reference is always
					// released.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			static Delegate? cb_addEntryToItinerary_Ljava_lang_String_Landroid_os_Bundle_II;
#pragma warning disable 0169
			/// <summary>
			/// Connector for addEntryToItinerary(String, Bundle, int, int). It has two handle
			/// arguments, a string and a Bundle, before the two ints.
			/// </summary>
			static Delegate GetAddEntryToItinerary_Ljava_lang_String_Landroid_os_Bundle_IIHandler ()
			{
				if (cb_addEntryToItinerary_Ljava_lang_String_Landroid_os_Bundle_II is null)
					cb_addEntryToItinerary_Ljava_lang_String_Landroid_os_Bundle_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int, int, IntPtr>) n_AddEntryToItinerary_Ljava_lang_String_Landroid_os_Bundle_II);
				return cb_addEntryToItinerary_Ljava_lang_String_Landroid_os_Bundle_II;
			}

			static IntPtr n_AddEntryToItinerary_Ljava_lang_String_Landroid_os_Bundle_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, int p3)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
				// The Bundle handle is borrowed, so the managed wrapper must not release the
				// caller's reference.
				global::Android.OS.Bundle p1 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p1, JniHandleOwnership.DoNotTransfer)!;
				var __ret = __this.AddEntryToItinerary (p0, p1, p2, p3);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.aidl']/class[@name='IRemoteCyradexService.Stub']/class[@name='Proxy']/method[@name='addEntryToItinerary' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.os.Bundle'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
			[Register ("addEntryToItinerary", "(Ljava/lang/String;Landroid/os/Bundle;II)Landroid/os/Bundle;", "GetAddEntryToItinerary_Ljava_lang_String_Landroid_os_Bundle_IIHandler")]
			public virtual unsafe global::Android.OS.Bundle? AddEntryToItinerary (string? p0, global::Android.OS.Bundle? p1, int p2, int p3)
			{
				// JNI signature of addEntryToItinerary: a String, a Bundle and two ints in, and a
				// Bundle out.
				const string __id = "addEntryToItinerary.(Ljava/lang/String;Landroid/os/Bundle;II)Landroid/os/Bundle;";
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [4];
					__args [0] = new JniArgumentValue (native_p0);
					// Passes the Bundle's existing handle without creating a new reference, which
					// is why only native_p0 is deleted in finally. A null p1 becomes a Java null.
					__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
					__args [2] = new JniArgumentValue (p2);
					__args [3] = new JniArgumentValue (p3);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The Bundle wrapper takes over the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			static Delegate? cb_addItinerary_arrayLandroid_os_Bundle_Ljava_lang_String_I;
#pragma warning disable 0169
			/// <summary>
			/// Connector for addItinerary(Bundle[], String, int). Both the array and the string
			/// arrive as handles.
			/// </summary>
			static Delegate GetAddItinerary_arrayLandroid_os_Bundle_Ljava_lang_String_IHandler ()
			{
				if (cb_addItinerary_arrayLandroid_os_Bundle_Ljava_lang_String_I is null)
					cb_addItinerary_arrayLandroid_os_Bundle_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr>) n_AddItinerary_arrayLandroid_os_Bundle_Ljava_lang_String_I);
				return cb_addItinerary_arrayLandroid_os_Bundle_Ljava_lang_String_I;
			}

			static IntPtr n_AddItinerary_arrayLandroid_os_Bundle_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Copies the Java array into a new managed Bundle array, or gives null when Java
				// passed null.
				global::Android.OS.Bundle[]? p0 = (global::Android.OS.Bundle[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Android.OS.Bundle));
				string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
				var __ret = __this.AddItinerary (p0, p1, p2);
				// Writes the managed array's elements back into the Java array after the call, so
				// that element changes made by the managed override are seen by the Java caller.
				// This is skipped when the array is null.
				if (p0 != null) {
					JNIEnv.CopyArray<global::Android.OS.Bundle> (p0, native_p0);
				}
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.aidl']/class[@name='IRemoteCyradexService.Stub']/class[@name='Proxy']/method[@name='addItinerary' and count(parameter)=3 and parameter[1][@type='android.os.Bundle[]'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
			[Register ("addItinerary", "([Landroid/os/Bundle;Ljava/lang/String;I)Landroid/os/Bundle;", "GetAddItinerary_arrayLandroid_os_Bundle_Ljava_lang_String_IHandler")]
			public virtual unsafe global::Android.OS.Bundle? AddItinerary (global::Android.OS.Bundle[]? p0, string? p1, int p2)
			{
				const string __id = "addItinerary.([Landroid/os/Bundle;Ljava/lang/String;I)Landroid/os/Bundle;";
				// Creates a Java array from the managed one as a local reference, released in
				// finally.
				IntPtr native_p0 = JNIEnv.NewArray (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (native_p1);
					__args [2] = new JniArgumentValue (p2);
					// If the Java method replaces element 1 of a three-element array, the
					// copy-back in finally places the new Bundle's wrapper into p0[1].
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Copy-back happens before deletion, because the Java array must still be
					// alive to be read. When p0 is null no managed array exists to copy into, and
					// neither step runs.
					if (p0 != null) {
						JNIEnv.CopyArray (native_p0, p0);
						JNIEnv.DeleteLocalRef (native_p0);
					}
					// The string reference is released unconditionally, after the array handling.
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}

			static Delegate? cb_addJsonItinerary_Ljava_lang_String_Ljava_lang_String_I;
#pragma warning disable 0169
			/// <summary>
			/// Connector for addJsonItinerary(String, String, int). The delegate shape has two
			/// string handles followed by an int.
			/// </summary>
			static Delegate GetAddJsonItinerary_Ljava_lang_String_Ljava_lang_String_IHandler ()
			{
				if (cb_addJsonItinerary_Ljava_lang_String_Ljava_lang_String_I is null)
					cb_addJsonItinerary_Ljava_lang_String_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr>) n_AddJsonItinerary_Ljava_lang_String_Ljava_lang_String_I);
				return cb_addJsonItinerary_Ljava_lang_String_Ljava_lang_String_I;
			}

			/// <summary>
			/// Marshal method for addJsonItinerary. Both strings are copied from borrowed handles
			/// before the managed call.
			/// </summary>
			static IntPtr n_AddJsonItinerary_Ljava_lang_String_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
				string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
				var __ret = __this.AddJsonItinerary (p0, p1, p2);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.aidl']/class[@name='IRemoteCyradexService.Stub']/class[@name='Proxy']/method[@name='addJsonItinerary' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
			[Register ("addJsonItinerary", "(Ljava/lang/String;Ljava/lang/String;I)Landroid/os/Bundle;", "GetAddJsonItinerary_Ljava_lang_String_Ljava_lang_String_IHandler")]
			public virtual unsafe global::Android.OS.Bundle? AddJsonItinerary (string? p0, string? p1, int p2)
			{
				// Two String parameters and an int, returning a Bundle.
				const string __id = "addJsonItinerary.(Ljava/lang/String;Ljava/lang/String;I)Landroid/os/Bundle;";
				// Each string gets its own local reference, and both are released in finally even
				// if the call throws.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (native_p1);
					__args [2] = new JniArgumentValue (p2);
					// Invokes the Java method virtually with the three-slot argument block.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}

			static Delegate? cb_addMapCorrectionEvents_Ljava_lang_String_I;
#pragma warning disable 0169
			/// <summary>
			/// Connector for addMapCorrectionEvents(String, int). It builds its delegate on first
			/// request and caches it.
			/// </summary>
			static Delegate GetAddMapCorrectionEvents_Ljava_lang_String_IHandler ()
			{
				if (cb_addMapCorrectionEvents_Ljava_lang_String_I is null)
					cb_addMapCorrectionEvents_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_AddMapCorrectionEvents_Ljava_lang_String_I);
				return cb_addMapCorrectionEvents_Ljava_lang_String_I;
			}

			/// <summary>
			/// Marshal method for addMapCorrectionEvents. It converts the string, passes the int
			/// through, and returns the Bundle result as a local reference.
			/// </summary>
			static IntPtr n_AddMapCorrectionEvents_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
				var __ret = __this.AddMapCorrectionEvents (p0, p1);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169
		}
	}
}
