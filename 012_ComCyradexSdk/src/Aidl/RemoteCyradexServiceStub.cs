/*
 * Binds an existing Java abstract Binder stub class to C#, so that a managed subclass can answer a
 * remote service interface's calls over Binder IPC. The class-level Register attribute names that
 * Java nested class and sets DoNotGenerateAcw, so the build creates no new Java wrapper for this
 * type. Each abstract member carries three strings: the Java method name, its JNI type signature
 * and a connector name. The Android runtime uses these to send a Java call on the stub to the C#
 * override. A concrete subclass must override every abstract member before it can be created.
 */
using System;
using Android.Runtime;

namespace Com.Cyradex.Sdk.Aidl
{
	/// <summary>
	/// <para>Local-side IPC implementation stub class.</para>
	/// </summary>
	/// <java-name>
	/// com/cyradex/sdk/aidl/IRemoteCyradexService$Stub
	/// </java-name>
	[Register ("com/cyradex/sdk/aidl/IRemoteCyradexService$Stub", DoNotGenerateAcw = true)]
	public abstract partial class RemoteCyradexServiceStub : global::Android.OS.Binder, global::Com.Cyradex.Sdk.Aidl.IRemoteCyradexService
	{

		/// <summary>
		/// Each field name is cb_, then the Java method name, then the JNI descriptor of each
		/// parameter, with '/' and ';' written as '_' and an array marked by the prefix "array".
		/// The return type is left out. Example: showMessage with (Ljava/lang/String;IZI) gives
		/// cb_showMessage_Ljava_lang_String_IZI. asBinder, the IInterface method that hands back
		/// the Binder object, takes no parameters, so its field has no suffix.
		/// </summary>
		static Delegate cb_asBinder;
		static Delegate cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
		static Delegate cb_addBitmapToMap_Ljava_lang_String_III;
		static Delegate cb_addEntryToItinerary_Ljava_lang_String_Landroid_os_Bundle_II;
		/// <summary>
		/// The array descriptor [Landroid/os/Bundle; becomes arrayLandroid_os_Bundle_ in the name,
		/// followed by the string and int descriptors.
		/// </summary>
		static Delegate cb_addItinerary_arrayLandroid_os_Bundle_Ljava_lang_String_I;
		static Delegate cb_addJsonItinerary_Ljava_lang_String_Ljava_lang_String_I;
		static Delegate cb_addMapCorrectionEvents_Ljava_lang_String_I;
		static Delegate cb_addPoi_Landroid_os_Bundle_I;
		static Delegate cb_addPoiCategory_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I;
		static Delegate cb_addStopOffPointToHistory_Landroid_os_Bundle_I;
		static Delegate cb_addStopOffPointsToFavorites_Landroid_os_Bundle_I;
		static Delegate cb_addTMCEvent_Landroid_os_Bundle_I;
		/// <summary>
		/// bringApplicationToBackground takes no arguments, so like asBinder its field name carries
		/// no parameter suffix.
		/// </summary>
		static Delegate cb_bringApplicationToBackground;
		static Delegate cb_changeApplicationOptions_Landroid_os_Bundle_I;
		static Delegate cb_clearMapCorrectionEvents_I;
		static Delegate cb_clearTMCTable_I;
		static Delegate cb_closeDialogs_I;
		static Delegate cb_deleteEntryInItinerary_Ljava_lang_String_II;
		static Delegate cb_deleteItinerary_Ljava_lang_String_I;
		static Delegate cb_deletePoi_Landroid_os_Bundle_I;
		static Delegate cb_deletePoiCategory_Ljava_lang_String_Ljava_lang_String_I;
		static Delegate cb_disableExternalGpsInput_I;
		static Delegate cb_enableExternalGpsInput_I;
		static Delegate cb_endApplication_I;
		static Delegate cb_errorReport_I;
		static Delegate cb_findNearbyPoi_ILjava_lang_String_III;
		static Delegate cb_makeUserPoiVisible_ILjava_lang_String_ZI;
		static Delegate cb_moveBitmap_IIII;
		static Delegate cb_navigateToAddress_Ljava_lang_String_ZII;
		static Delegate cb_onMenuCommand_III;
		static Delegate cb_onlineServicesLogin_Ljava_lang_String_Ljava_lang_String_I;
		static Delegate cb_onlineServicesSettings_I;
		static Delegate cb_optimizeRoute_I;
		static Delegate cb_playSoundTTS_Ljava_lang_String_I;
		/// <summary>
		/// The callback parameter is an object type. Its descriptor ends in ';', which shows up as
		/// the trailing underscore, and no int follows it as one does in most command names here.
		/// </summary>
		static Delegate cb_registerCallback_Lcom_cyradex_sdk_aidl_IRemoteServiceCallback_;
		static Delegate cb_reloadExternalFiles_I;
		static Delegate cb_removeBitmap_II;
		static Delegate cb_removeFavoriteFromList_Landroid_os_Bundle_I;
		static Delegate cb_removeTMCEvent_II;
		static Delegate cb_resetMobileData_I;
		static Delegate cb_saveComputedRoute_Ljava_lang_String_I;
		/// <summary>
		/// sendGpsData takes only a string, so the suffix is a single class descriptor with no
		/// trailing I.
		/// </summary>
		static Delegate cb_sendGpsData_Ljava_lang_String_;
		static Delegate cb_setDefaultValues_I;
		static Delegate cb_setMobileData_Ljava_lang_String_I;
		static Delegate cb_setPoiWarning_Landroid_os_Bundle_I;
		static Delegate cb_setRoute_Ljava_lang_String_II;
		static Delegate cb_showBitmap_IZI;
		static Delegate cb_showCoordinatesOnMap_arrayIII;
		static Delegate cb_showHierarchyDialog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZI;
		static Delegate cb_showMessage_Ljava_lang_String_IZI;
		static Delegate cb_showRectangleOnMap_arrayII;
		static Delegate cb_skipNextWaypoint_I;
		/// <summary>
		/// Z is the JNI code for boolean, so soundMutex and startNavi each take one bool.
		/// </summary>
		static Delegate cb_soundMutex_Z;
		static Delegate cb_startNavi_Z;
		static Delegate cb_startNavigation_Landroid_os_Bundle_IZI;
		static Delegate cb_stopNavigation_I;
		static Delegate cb_switchMap_Ljava_lang_String_I;
		static Delegate cb_tripAddUserEvent_Ljava_lang_String_II;
		static Delegate cb_tripEnd_I;
		static Delegate cb_tripStart_Ljava_lang_String_II;
		static Delegate cb_unloadExternalFile_Ljava_lang_String_II;
		static Delegate cb_unloadGFFile_Ljava_lang_String_I;
		static Delegate cb_unregisterCallback_Lcom_cyradex_sdk_aidl_IRemoteServiceCallback_;
		/// <summary>
		/// isAppRunning and isRunning take no arguments; they back the two bool properties at the
		/// end of the class.
		/// </summary>
		static Delegate cb_isAppRunning;
		static Delegate cb_isRunning;

		/// <summary>
		/// The JNI signature (Ljava/lang/String;III)Landroid/os/Bundle; maps one string and three
		/// ints to a Bundle result. If the C# parameter list changes and this string does not, the
		/// Java method no longer matches the override.
		/// </summary>
		[Register ("addBitmapToMap", "(Ljava/lang/String;III)Landroid/os/Bundle;", "GetAddBitmapToMap_Ljava_lang_String_IIIHandler")]
		public abstract global::Android.OS.Bundle AddBitmapToMap (string p0, int p1, int p2, int p3);

		[Register ("addEntryToItinerary", "(Ljava/lang/String;Landroid/os/Bundle;II)Landroid/os/Bundle;", "GetAddEntryToItinerary_Ljava_lang_String_Landroid_os_Bundle_IIHandler")]
		public abstract global::Android.OS.Bundle AddEntryToItinerary (string p0, global::Android.OS.Bundle p1, int p2, int p3);

		/// <summary>
		/// Here a leading [Landroid/os/Bundle; is the Bundle[] p0, and the string and int follow in
		/// the same order as in C#.
		/// </summary>
		[Register ("addItinerary", "([Landroid/os/Bundle;Ljava/lang/String;I)Landroid/os/Bundle;", "GetAddItinerary_arrayLandroid_os_Bundle_Ljava_lang_String_IHandler")]
		public abstract global::Android.OS.Bundle AddItinerary (global::Android.OS.Bundle[] p0, string p1, int p2);

		[Register ("addJsonItinerary", "(Ljava/lang/String;Ljava/lang/String;I)Landroid/os/Bundle;", "GetAddJsonItinerary_Ljava_lang_String_Ljava_lang_String_IHandler")]
		public abstract global::Android.OS.Bundle AddJsonItinerary (string p0, string p1, int p2);

		[Register ("addMapCorrectionEvents", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetAddMapCorrectionEvents_Ljava_lang_String_IHandler")]
		public abstract global::Android.OS.Bundle AddMapCorrectionEvents (string p0, int p1);

		[Register ("addPoi", "(Landroid/os/Bundle;I)Landroid/os/Bundle;", "GetAddPoi_Landroid_os_Bundle_IHandler")]
		public abstract global::Android.OS.Bundle AddPoi (global::Android.OS.Bundle p0, int p1);

		[Register ("addPoiCategory", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;I)Landroid/os/Bundle;", "GetAddPoiCategory_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IHandler")]
		public abstract global::Android.OS.Bundle AddPoiCategory (string p0, string p1, string p2, int p3);

		[Register ("addStopOffPointToHistory", "(Landroid/os/Bundle;I)Landroid/os/Bundle;", "GetAddStopOffPointToHistory_Landroid_os_Bundle_IHandler")]
		public abstract global::Android.OS.Bundle AddStopOffPointToHistory (global::Android.OS.Bundle p0, int p1);

		[Register ("addStopOffPointsToFavorites", "(Landroid/os/Bundle;I)Landroid/os/Bundle;", "GetAddStopOffPointsToFavorites_Landroid_os_Bundle_IHandler")]
		public abstract global::Android.OS.Bundle AddStopOffPointsToFavorites (global::Android.OS.Bundle p0, int p1);

		[Register ("addTMCEvent", "(Landroid/os/Bundle;I)Landroid/os/Bundle;", "GetAddTMCEvent_Landroid_os_Bundle_IHandler")]
		public abstract global::Android.OS.Bundle AddTMCEvent (global::Android.OS.Bundle p0, int p1);

		/// <summary>
		/// The signature ()V means no arguments and a void result, so no Bundle comes back from
		/// this call.
		/// </summary>
		[Register ("bringApplicationToBackground", "()V", "GetBringApplicationToBackgroundHandler")]
		public abstract void BringApplicationToBackground ();

		[Register ("changeApplicationOptions", "(Landroid/os/Bundle;I)Landroid/os/Bundle;", "GetChangeApplicationOptions_Landroid_os_Bundle_IHandler")]
		public abstract global::Android.OS.Bundle ChangeApplicationOptions (global::Android.OS.Bundle p0, int p1);

		/// <summary>
		/// (I)Landroid/os/Bundle; describes a single int in and a Bundle out. ClearTMCTable,
		/// CloseDialogs and many later commands share this shape.
		/// </summary>
		[Register ("clearMapCorrectionEvents", "(I)Landroid/os/Bundle;", "GetClearMapCorrectionEvents_IHandler")]
		public abstract global::Android.OS.Bundle ClearMapCorrectionEvents (int p0);

		[Register ("clearTMCTable", "(I)Landroid/os/Bundle;", "GetClearTMCTable_IHandler")]
		public abstract global::Android.OS.Bundle ClearTMCTable (int p0);

		[Register ("closeDialogs", "(I)Landroid/os/Bundle;", "GetCloseDialogs_IHandler")]
		public abstract global::Android.OS.Bundle CloseDialogs (int p0);

		[Register ("deleteEntryInItinerary", "(Ljava/lang/String;II)Landroid/os/Bundle;", "GetDeleteEntryInItinerary_Ljava_lang_String_IIHandler")]
		public abstract global::Android.OS.Bundle DeleteEntryInItinerary (string p0, int p1, int p2);

		[Register ("deleteItinerary", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetDeleteItinerary_Ljava_lang_String_IHandler")]
		public abstract global::Android.OS.Bundle DeleteItinerary (string p0, int p1);

		[Register ("deletePoi", "(Landroid/os/Bundle;I)Landroid/os/Bundle;", "GetDeletePoi_Landroid_os_Bundle_IHandler")]
		public abstract global::Android.OS.Bundle DeletePoi (global::Android.OS.Bundle p0, int p1);

		[Register ("deletePoiCategory", "(Ljava/lang/String;Ljava/lang/String;I)Landroid/os/Bundle;", "GetDeletePoiCategory_Ljava_lang_String_Ljava_lang_String_IHandler")]
		public abstract global::Android.OS.Bundle DeletePoiCategory (string p0, string p1, int p2);

		[Register ("disableExternalGpsInput", "(I)Landroid/os/Bundle;", "GetDisableExternalGpsInput_IHandler")]
		public abstract global::Android.OS.Bundle DisableExternalGpsInput (int p0);

		[Register ("enableExternalGpsInput", "(I)Landroid/os/Bundle;", "GetEnableExternalGpsInput_IHandler")]
		public abstract global::Android.OS.Bundle EnableExternalGpsInput (int p0);

		[Register ("endApplication", "(I)Landroid/os/Bundle;", "GetEndApplication_IHandler")]
		public abstract global::Android.OS.Bundle EndApplication (int p0);

		[Register ("errorReport", "(I)Landroid/os/Bundle;", "GetErrorReport_IHandler")]
		public abstract global::Android.OS.Bundle ErrorReport (int p0);

		/// <summary>
		/// Takes an int, a string and three ints, and returns one Bundle.
		/// </summary>
		[Register ("findNearbyPoi", "(ILjava/lang/String;III)Landroid/os/Bundle;", "GetFindNearbyPoi_ILjava_lang_String_IIIHandler")]
		public abstract global::Android.OS.Bundle FindNearbyPoi (int p0, string p1, int p2, int p3, int p4);

		/// <summary>
		/// The return descriptor [Landroid/os/Bundle; yields Bundle[] instead of one Bundle.
		/// Compared with FindNearbyPoi above, it takes one more int: six arguments against five.
		/// </summary>
		[Register ("findNearbyPoiList", "(ILjava/lang/String;IIII)[Landroid/os/Bundle;", "GetFindNearbyPoiList_ILjava_lang_String_IIIIHandler")]
		public abstract global::Android.OS.Bundle[] FindNearbyPoiList (int p0, string p1, int p2, int p3, int p4, int p5);

		[Register ("flashMessage", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetFlashMessage_Ljava_lang_String_IHandler")]
		public abstract global::Android.OS.Bundle FlashMessage (string p0, int p1);

		/// <summary>
		/// The Java name already starts with "get", so the C# method keeps a single Get while the
		/// connector name has two, as in GetGetActualGpsPosition_ZIHandler. Z maps p0 to bool.
		/// </summary>
		[Register ("getActualGpsPosition", "(ZI)Landroid/os/Bundle;", "GetGetActualGpsPosition_ZIHandler")]
		public abstract global::Android.OS.Bundle GetActualGpsPosition (bool p0, int p1);

		/// <summary>
		/// Returns Bundle[], and takes a string, a bool and two ints.
		/// </summary>
		[Register ("getAddressList", "(Ljava/lang/String;ZII)[Landroid/os/Bundle;", "GetGetAddressList_Ljava_lang_String_ZIIHandler")]
		public abstract global::Android.OS.Bundle[] GetAddressList (string p0, bool p1, int p2, int p3);

		[Register ("getApplicationVersion", "(I)Landroid/os/Bundle;", "GetGetApplicationVersion_IHandler")]
		public abstract global::Android.OS.Bundle GetApplicationVersion (int p0);

		/// <summary>
		/// J is the JNI code for a 64-bit long, so p1 must stay long. An int in its place would not
		/// match the signature.
		/// </summary>
		[Register ("getCoordinatesFromOffset", "(Ljava/lang/String;JI)Landroid/os/Bundle;", "GetGetCoordinatesFromOffset_Ljava_lang_String_JIHandler")]
		public abstract global::Android.OS.Bundle GetCoordinatesFromOffset (string p0, long p1, int p2);

		[Register ("getCurrentSpeedLimit", "(I)Landroid/os/Bundle;", "GetGetCurrentSpeedLimit_IHandler")]
		public abstract global::Android.OS.Bundle GetCurrentSpeedLimit (int p0);

		/// <summary>
		/// GetFavoritesList and GetHistoryList share the signature (ZI)[Landroid/os/Bundle;, a bool
		/// and an int returning a Bundle array.
		/// </summary>
		[Register ("getFavoritesList", "(ZI)[Landroid/os/Bundle;", "GetGetFavoritesList_ZIHandler")]
		public abstract global::Android.OS.Bundle[] GetFavoritesList (bool p0, int p1);

		[Register ("getHistoryList", "(ZI)[Landroid/os/Bundle;", "GetGetHistoryList_ZIHandler")]
		public abstract global::Android.OS.Bundle[] GetHistoryList (bool p0, int p1);

		[Register ("getItineraryList", "(Ljava/lang/String;I)[Landroid/os/Bundle;", "GetGetItineraryList_Ljava_lang_String_IHandler")]
		public abstract global::Android.OS.Bundle[] GetItineraryList (string p0, int p1);

		[Register ("getLocationAddressInfo", "([II)Landroid/os/Bundle;", "GetGetLocationAddressInfo_arrayIIHandler")]
		public abstract global::Android.OS.Bundle GetLocationAddressInfo (int[] p0, int p1);

		[Register ("getLocationRoadInfo", "([II)Landroid/os/Bundle;", "GetGetLocationRoadInfo_arrayIIHandler")]
		public abstract global::Android.OS.Bundle GetLocationRoadInfo (int[] p0, int p1);

		[Register ("getMapCorrectionEvents", "(I)Landroid/os/Bundle;", "GetGetMapCorrectionEvents_IHandler")]
		public abstract global::Android.OS.Bundle GetMapCorrectionEvents (int p0);

		[Register ("getMapVersion", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetGetMapVersion_Ljava_lang_String_IHandler")]
		public abstract global::Android.OS.Bundle GetMapVersion (string p0, int p1);

		[Register ("getMobileData", "(I)Landroid/os/Bundle;", "GetGetMobileData_IHandler")]
		public abstract global::Android.OS.Bundle GetMobileData (int p0);

		[Register ("getNextInstruction", "(I)Landroid/os/Bundle;", "GetGetNextInstruction_IHandler")]
		public abstract global::Android.OS.Bundle GetNextInstruction (int p0);

		[Register ("getPoiCategoryList", "(I)[Landroid/os/Bundle;", "GetGetPoiCategoryList_IHandler")]
		public abstract global::Android.OS.Bundle[] GetPoiCategoryList (int p0);

		[Register ("getPoiList", "(Ljava/lang/String;ZI)[Landroid/os/Bundle;", "GetGetPoiList_Ljava_lang_String_ZIHandler")]
		public abstract global::Android.OS.Bundle[] GetPoiList (string p0, bool p1, int p2);

		/// <summary>
		/// Five int arguments and an array result. The signature (IIIII) fixes the count, so adding
		/// or dropping a C# parameter breaks the match.
		/// </summary>
		[Register ("getPoiOnRoute", "(IIIII)[Landroid/os/Bundle;", "GetGetPoiOnRoute_IIIIIHandler")]
		public abstract global::Android.OS.Bundle[] GetPoiOnRoute (int p0, int p1, int p2, int p3, int p4);

		[Register ("getRouteInfo", "(ZI)Landroid/os/Bundle;", "GetGetRouteInfo_ZIHandler")]
		public abstract global::Android.OS.Bundle GetRouteInfo (bool p0, int p1);

		[Register ("getRouteStatus", "(I)Landroid/os/Bundle;", "GetGetRouteStatus_IHandler")]
		public abstract global::Android.OS.Bundle GetRouteStatus (int p0);

		[Register ("getUniqueDeviceId", "(I)Landroid/os/Bundle;", "GetGetUniqueDeviceId_IHandler")]
		public abstract global::Android.OS.Bundle GetUniqueDeviceId (int p0);

		/// <summary>
		/// GoOnline and GpsSwitchOn both take a bool and then an int.
		/// </summary>
		[Register ("goOnline", "(ZI)Landroid/os/Bundle;", "GetGoOnline_ZIHandler")]
		public abstract global::Android.OS.Bundle GoOnline (bool p0, int p1);

		[Register ("gpsSwitchOn", "(ZI)Landroid/os/Bundle;", "GetGpsSwitchOn_ZIHandler")]
		public abstract global::Android.OS.Bundle GpsSwitchOn (bool p0, int p1);

		/// <summary>
		/// The descriptor mixes three strings, an int array and an int. Its order must follow the
		/// C# parameter order exactly, because JNI matches by position.
		/// </summary>
		[Register ("highlightPoi", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;[II)Landroid/os/Bundle;", "GetHighlightPoi_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayIIHandler")]
		public abstract global::Android.OS.Bundle HighlightPoi (string p0, string p1, string p2, int[] p3, int p4);

		[Register ("isApplicationInForeground", "(I)Landroid/os/Bundle;", "GetIsApplicationInForeground_IHandler")]
		public abstract global::Android.OS.Bundle IsApplicationInForeground (int p0);

		[Register ("isApplicationRunning", "(I)Landroid/os/Bundle;", "GetIsApplicationRunning_IHandler")]
		public abstract global::Android.OS.Bundle IsApplicationRunning (int p0);

		[Register ("loadComputedRoute", "(Ljava/lang/String;II)Landroid/os/Bundle;", "GetLoadComputedRoute_Ljava_lang_String_IIHandler")]
		public abstract global::Android.OS.Bundle LoadComputedRoute (string p0, int p1, int p2);

		[Register ("loadExternalFile", "(Ljava/lang/String;II)Landroid/os/Bundle;", "GetLoadExternalFile_Ljava_lang_String_IIHandler")]
		public abstract global::Android.OS.Bundle LoadExternalFile (string p0, int p1, int p2);

		[Register ("loadGFFile", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetLoadGFFile_Ljava_lang_String_IHandler")]
		public abstract global::Android.OS.Bundle LoadGFFile (string p0, int p1);

		/// <summary>
		/// Takes one string, two bools and an int, and returns a single Bundle.
		/// </summary>
		[Register ("locationFromAddress", "(Ljava/lang/String;ZZI)Landroid/os/Bundle;", "GetLocationFromAddress_Ljava_lang_String_ZZIHandler")]
		public abstract global::Android.OS.Bundle LocationFromAddress (string p0, bool p1, bool p2, int p3);

		/// <summary>
		/// Same arguments as LocationFromAddress, but the result is Bundle[] instead of one Bundle.
		/// </summary>
		[Register ("locationFromAddressEx2", "(Ljava/lang/String;ZZI)[Landroid/os/Bundle;", "GetLocationFromAddressEx2_Ljava_lang_String_ZZIHandler")]
		public abstract global::Android.OS.Bundle[] LocationFromAddressEx2 (string p0, bool p1, bool p2, int p3);

		/// <summary>
		/// Compared with LocationFromAddressEx2, this takes one bool fewer: (Ljava/lang/String;ZI).
		/// It also returns Bundle[].
		/// </summary>
		[Register ("locationFromAddressEx", "(Ljava/lang/String;ZI)[Landroid/os/Bundle;", "GetLocationFromAddressEx_Ljava_lang_String_ZIHandler")]
		public abstract global::Android.OS.Bundle[] LocationFromAddressEx (string p0, bool p1, int p2);

		[Register ("makeUserPoiVisible", "(ILjava/lang/String;ZI)Landroid/os/Bundle;", "GetMakeUserPoiVisible_ILjava_lang_String_ZIHandler")]
		public abstract global::Android.OS.Bundle MakeUserPoiVisible (int p0, string p1, bool p2, int p3);

		/// <summary>
		/// Four ints in and a Bundle out. The JNI signature holds no names, only types and order.
		/// </summary>
		[Register ("moveBitmap", "(IIII)Landroid/os/Bundle;", "GetMoveBitmap_IIIIHandler")]
		public abstract global::Android.OS.Bundle MoveBitmap (int p0, int p1, int p2, int p3);

		[Register ("navigateToAddress", "(Ljava/lang/String;ZII)Landroid/os/Bundle;", "GetNavigateToAddress_Ljava_lang_String_ZIIHandler")]
		public abstract global::Android.OS.Bundle NavigateToAddress (string p0, bool p1, int p2, int p3);

		[Register ("onMenuCommand", "(III)Landroid/os/Bundle;", "GetOnMenuCommand_IIIHandler")]
		public abstract global::Android.OS.Bundle OnMenuCommand (int p0, int p1, int p2);

		/// <summary>
		/// Takes two strings and then an int.
		/// </summary>
		[Register ("onlineServicesLogin", "(Ljava/lang/String;Ljava/lang/String;I)Landroid/os/Bundle;", "GetOnlineServicesLogin_Ljava_lang_String_Ljava_lang_String_IHandler")]
		public abstract global::Android.OS.Bundle OnlineServicesLogin (string p0, string p1, int p2);

		[Register ("onlineServicesSettings", "(I)Landroid/os/Bundle;", "GetOnlineServicesSettings_IHandler")]
		public abstract global::Android.OS.Bundle OnlineServicesSettings (int p0);

		[Register ("optimizeRoute", "(I)Landroid/os/Bundle;", "GetOptimizeRoute_IHandler")]
		public abstract global::Android.OS.Bundle OptimizeRoute (int p0);

		[Register ("playSoundTTS", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetPlaySoundTTS_Ljava_lang_String_IHandler")]
		public abstract global::Android.OS.Bundle PlaySoundTTS (string p0, int p1);

		/// <summary>
		/// The callback interface is passed across Binder as an object reference. The descriptor
		/// names the Java interface com/cyradex/sdk/aidl/IRemoteServiceCallback, so the C# parameter
		/// must stay the interface bound to that Java type. This method returns void, unlike the
		/// Bundle-returning commands.
		/// </summary>
		[Register ("registerCallback", "(Lcom/cyradex/sdk/aidl/IRemoteServiceCallback;)V", "GetRegisterCallback_Lcom_cyradex_sdk_aidl_IRemoteServiceCallback_Handler")]
		public abstract void RegisterCallback (global::Com.Cyradex.Sdk.Aidl.IRemoteServiceCallback p0);

		[Register ("reloadExternalFiles", "(I)Landroid/os/Bundle;", "GetReloadExternalFiles_IHandler")]
		public abstract global::Android.OS.Bundle ReloadExternalFiles (int p0);

		[Register ("removeBitmap", "(II)Landroid/os/Bundle;", "GetRemoveBitmap_IIHandler")]
		public abstract global::Android.OS.Bundle RemoveBitmap (int p0, int p1);

		[Register ("removeFavoriteFromList", "(Landroid/os/Bundle;I)Landroid/os/Bundle;", "GetRemoveFavoriteFromList_Landroid_os_Bundle_IHandler")]
		public abstract global::Android.OS.Bundle RemoveFavoriteFromList (global::Android.OS.Bundle p0, int p1);

		[Register ("removeTMCEvent", "(II)Landroid/os/Bundle;", "GetRemoveTMCEvent_IIHandler")]
		public abstract global::Android.OS.Bundle RemoveTMCEvent (int p0, int p1);

		[Register ("resetMobileData", "(I)Landroid/os/Bundle;", "GetResetMobileData_IHandler")]
		public abstract global::Android.OS.Bundle ResetMobileData (int p0);

		[Register ("saveComputedRoute", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetSaveComputedRoute_Ljava_lang_String_IHandler")]
		public abstract global::Android.OS.Bundle SaveComputedRoute (string p0, int p1);

		/// <summary>
		/// The return descriptor is I, a plain int, which makes this the one command here that
		/// returns an int. It also has no trailing int argument.
		/// </summary>
		[Register ("sendGpsData", "(Ljava/lang/String;)I", "GetSendGpsData_Ljava_lang_String_Handler")]
		public abstract int SendGpsData (string p0);

		[Register ("setDefaultValues", "(I)Landroid/os/Bundle;", "GetSetDefaultValues_IHandler")]
		public abstract global::Android.OS.Bundle SetDefaultValues (int p0);

		[Register ("setMobileData", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetSetMobileData_Ljava_lang_String_IHandler")]
		public abstract global::Android.OS.Bundle SetMobileData (string p0, int p1);

		[Register ("setPoiWarning", "(Landroid/os/Bundle;I)Landroid/os/Bundle;", "GetSetPoiWarning_Landroid_os_Bundle_IHandler")]
		public abstract global::Android.OS.Bundle SetPoiWarning (global::Android.OS.Bundle p0, int p1);

		[Register ("setRoute", "(Ljava/lang/String;II)Landroid/os/Bundle;", "GetSetRoute_Ljava_lang_String_IIHandler")]
		public abstract global::Android.OS.Bundle SetRoute (string p0, int p1, int p2);

		/// <summary>
		/// The order int, bool, int in (IZI) must match p0, p1 and p2.
		/// </summary>
		[Register ("showBitmap", "(IZI)Landroid/os/Bundle;", "GetShowBitmap_IZIHandler")]
		public abstract global::Android.OS.Bundle ShowBitmap (int p0, bool p1, int p2);

		/// <summary>
		/// [III maps to an int[] followed by two ints.
		/// </summary>
		[Register ("showCoordinatesOnMap", "([III)Landroid/os/Bundle;", "GetShowCoordinatesOnMap_arrayIIIHandler")]
		public abstract global::Android.OS.Bundle ShowCoordinatesOnMap (int[] p0, int p1, int p2);

		[Register ("showHierarchyDialog", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZI)Landroid/os/Bundle;", "GetShowHierarchyDialog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZIHandler")]
		public abstract global::Android.OS.Bundle ShowHierarchyDialog (string p0, string p1, string p2, bool p3, int p4);

		[Register ("showMessage", "(Ljava/lang/String;IZI)Landroid/os/Bundle;", "GetShowMessage_Ljava_lang_String_IZIHandler")]
		public abstract global::Android.OS.Bundle ShowMessage (string p0, int p1, bool p2, int p3);

		[Register ("showRectangleOnMap", "([II)Landroid/os/Bundle;", "GetShowRectangleOnMap_arrayIIHandler")]
		public abstract global::Android.OS.Bundle ShowRectangleOnMap (int[] p0, int p1);

		[Register ("skipNextWaypoint", "(I)Landroid/os/Bundle;", "GetSkipNextWaypoint_IHandler")]
		public abstract global::Android.OS.Bundle SkipNextWaypoint (int p0);

		/// <summary>
		/// (Z)V describes a bool in and nothing back. StartNavi below has the same shape.
		/// </summary>
		[Register ("soundMutex", "(Z)V", "GetSoundMutex_ZHandler")]
		public abstract void SoundMutex (bool p0);

		[Register ("startNavi", "(Z)V", "GetStartNavi_ZHandler")]
		public abstract void StartNavi (bool p0);

		/// <summary>
		/// The parameters are a Bundle, an int, a bool and an int, in the order given by
		/// (Landroid/os/Bundle;IZI).
		/// </summary>
		[Register ("startNavigation", "(Landroid/os/Bundle;IZI)Landroid/os/Bundle;", "GetStartNavigation_Landroid_os_Bundle_IZIHandler")]
		public abstract global::Android.OS.Bundle StartNavigation (global::Android.OS.Bundle p0, int p1, bool p2, int p3);

		[Register ("stopNavigation", "(I)Landroid/os/Bundle;", "GetStopNavigation_IHandler")]
		public abstract global::Android.OS.Bundle StopNavigation (int p0);

		[Register ("switchMap", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetSwitchMap_Ljava_lang_String_IHandler")]
		public abstract global::Android.OS.Bundle SwitchMap (string p0, int p1);

		[Register ("tripAddUserEvent", "(Ljava/lang/String;II)Landroid/os/Bundle;", "GetTripAddUserEvent_Ljava_lang_String_IIHandler")]
		public abstract global::Android.OS.Bundle TripAddUserEvent (string p0, int p1, int p2);

		[Register ("tripEnd", "(I)Landroid/os/Bundle;", "GetTripEnd_IHandler")]
		public abstract global::Android.OS.Bundle TripEnd (int p0);

		/// <summary>
		/// TripStart and TripAddUserEvent share (Ljava/lang/String;II), a string and two ints.
		/// </summary>
		[Register ("tripStart", "(Ljava/lang/String;II)Landroid/os/Bundle;", "GetTripStart_Ljava_lang_String_IIHandler")]
		public abstract global::Android.OS.Bundle TripStart (string p0, int p1, int p2);

		[Register ("unloadExternalFile", "(Ljava/lang/String;II)Landroid/os/Bundle;", "GetUnloadExternalFile_Ljava_lang_String_IIHandler")]
		public abstract global::Android.OS.Bundle UnloadExternalFile (string p0, int p1, int p2);

		[Register ("unloadGFFile", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetUnloadGFFile_Ljava_lang_String_IHandler")]
		public abstract global::Android.OS.Bundle UnloadGFFile (string p0, int p1);

		/// <summary>
		/// This mirrors RegisterCallback: it has the same Java interface descriptor and a void
		/// result. The C# parameter type must stay bound to that Java interface for the signature
		/// to match.
		/// </summary>
		[Register ("unregisterCallback", "(Lcom/cyradex/sdk/aidl/IRemoteServiceCallback;)V", "GetUnregisterCallback_Lcom_cyradex_sdk_aidl_IRemoteServiceCallback_Handler")]
		public abstract void UnregisterCallback (global::Com.Cyradex.Sdk.Aidl.IRemoteServiceCallback p0);

		/// <summary>
		/// The Java method isAppRunning()Z appears here as a read-only bool property. The Register
		/// attribute sits on the getter because the Java side is a method, not a field.
		/// </summary>
		public abstract bool IsAppRunning {
			[Register ("isAppRunning", "()Z", "GetIsAppRunningHandler")]
			get;
		}

		/// <summary>
		/// This is bound the same way as IsAppRunning, from the Java method isRunning()Z, with the
		/// Register attribute on the getter.
		/// </summary>
		public abstract bool IsRunning {
			[Register ("isRunning", "()Z", "GetIsRunningHandler")]
			get;
		}
	}
}
