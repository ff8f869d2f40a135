/*
 * Declares the managed side of a Java binder interface, so C# code can call the remote service's
 * methods with ordinary C# types. Each member pairs a C# signature with a Java method name and JNI
 * signature. Its connector string points the runtime at a handler on IRemoteCyradexServiceInvoker,
 * which carries the call across. Calls pass strings, ints, booleans, a long, int arrays, Bundles
 * or a callback, and every member that returns a Bundle or Bundle array takes an int as its last
 * parameter. The System import supplies IDisposable, which the interface inherits along with
 * IJavaObject.
 */
using System;
using Android.Runtime;

namespace Com.Cyradex.Sdk.Aidl
{
	/// <summary>
	/// Binds the Java interface com/cyradex/sdk/aidl/IRemoteCyradexService. The third argument names
	/// the invoker type that wraps a Java object implementing this interface so managed code can
	/// call it. Renaming or moving IRemoteCyradexServiceInvoker without updating this string breaks
	/// that wrapping. Because the interface extends IInterface, each member call goes to the remote
	/// service through its binder rather than running in this process.
	/// </summary>
	[Register ("com/cyradex/sdk/aidl/IRemoteCyradexService", "", "Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker")]
	public interface IRemoteCyradexService : global::Android.OS.IInterface, IJavaObject, IDisposable
	{
		/// <summary>
		/// The getter, not the property, carries the binding to the Java method isAppRunning. Its
		/// JNI signature ()Z means no arguments and a Java boolean result. The interface stores no
		/// value, so each read goes through that getter.
		/// </summary>
		bool IsAppRunning { [Register ("isAppRunning", "()Z", "GetIsAppRunningHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")] get; }

		/// <summary>
		/// Bound to a separate Java method, isRunning, with the same ()Z shape as IsAppRunning.
		/// IsApplicationRunning further down is a third, unrelated binding that takes an int and
		/// returns a Bundle rather than a bool.
		/// </summary>
		bool IsRunning { [Register ("isRunning", "()Z", "GetIsRunningHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")] get; }

		/// <summary>
		/// Every Register attribute here has three parts: the Java method name, the JNI signature,
		/// and a connector string. The connector string names a static handler getter, then the
		/// invoker type, then the assembly "Cyritro.Cyradex". The name and signature must match the
		/// Java method exactly, because the runtime looks the method up by that pair. The assembly
		/// part must match the name this project builds; otherwise the handler cannot be resolved.
		/// A different parameter order or type here is not a managed-only change.
		/// </summary>
		[Register ("addBitmapToMap", "(Ljava/lang/String;III)Landroid/os/Bundle;", "GetAddBitmapToMap_Ljava_lang_String_IIIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle AddBitmapToMap (string p0, int p1, int p2, int p3);

		/// <summary>
		/// The handler name is built from "Get", the method name and the JNI parameter list, with
		/// '/' and ';' turned into '_'. For example, Ljava/lang/String; becomes Ljava_lang_String_
		/// and Landroid/os/Bundle; becomes Landroid_os_Bundle_, while II stays as it is. Editing
		/// the signature means rebuilding this name the same way.
		/// </summary>
		[Register ("addEntryToItinerary", "(Ljava/lang/String;Landroid/os/Bundle;II)Landroid/os/Bundle;", "GetAddEntryToItinerary_Ljava_lang_String_Landroid_os_Bundle_IIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle AddEntryToItinerary (string p0, global::Android.OS.Bundle p1, int p2, int p3);

		/// <summary>
		/// A leading '[' in JNI marks an array, so [Landroid/os/Bundle; is the Bundle[] p0. In the
		/// handler name the '[' is spelled "array", which gives arrayLandroid_os_Bundle_.
		/// </summary>
		[Register ("addItinerary", "([Landroid/os/Bundle;Ljava/lang/String;I)Landroid/os/Bundle;", "GetAddItinerary_arrayLandroid_os_Bundle_Ljava_lang_String_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle AddItinerary (global::Android.OS.Bundle[] p0, string p1, int p2);

		/// <summary>
		/// Both string parameters are java.lang.String in the signature, so swapping p0 and p1 at a
		/// call site still compiles and reaches Java in the swapped order.
		/// </summary>
		[Register ("addJsonItinerary", "(Ljava/lang/String;Ljava/lang/String;I)Landroid/os/Bundle;", "GetAddJsonItinerary_Ljava_lang_String_Ljava_lang_String_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle AddJsonItinerary (string p0, string p1, int p2);

		/// <summary>
		/// Takes a string plus the trailing int. ClearMapCorrectionEvents and
		/// GetMapCorrectionEvents, bound separately below, take only an int.
		/// </summary>
		[Register ("addMapCorrectionEvents", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetAddMapCorrectionEvents_Ljava_lang_String_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle AddMapCorrectionEvents (string p0, int p1);

		/// <summary>
		/// The signature only requires an android.os.Bundle. The compiler cannot check which keys
		/// the Bundle holds, so a Bundle with wrong or missing keys still builds and is passed on.
		/// </summary>
		[Register ("addPoi", "(Landroid/os/Bundle;I)Landroid/os/Bundle;", "GetAddPoi_Landroid_os_Bundle_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle AddPoi (global::Android.OS.Bundle p0, int p1);

		/// <summary>
		/// Three java.lang.String parameters come before the int. That is why Ljava_lang_String_
		/// appears three times in the handler name, once for each position.
		/// </summary>
		[Register ("addPoiCategory", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;I)Landroid/os/Bundle;", "GetAddPoiCategory_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle AddPoiCategory (string p0, string p1, string p2, int p3);

		/// <summary>
		/// Has the same (Bundle, int) to Bundle shape as the favorites method below. Only the Java
		/// name tells these two apart when the runtime looks them up.
		/// </summary>
		[Register ("addStopOffPointToHistory", "(Landroid/os/Bundle;I)Landroid/os/Bundle;", "GetAddStopOffPointToHistory_Landroid_os_Bundle_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle AddStopOffPointToHistory (global::Android.OS.Bundle p0, int p1);

		/// <summary>
		/// The Java name uses the plural "Points", unlike AddStopOffPointToHistory. Because lookup
		/// matches the exact Java name, making the two spellings agree here would break the
		/// binding.
		/// </summary>
		[Register ("addStopOffPointsToFavorites", "(Landroid/os/Bundle;I)Landroid/os/Bundle;", "GetAddStopOffPointsToFavorites_Landroid_os_Bundle_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle AddStopOffPointsToFavorites (global::Android.OS.Bundle p0, int p1);

		/// <summary>
		/// Takes a Bundle, while RemoveTMCEvent below takes two ints, and ClearTMCTable takes only
		/// the int.
		/// </summary>
		[Register ("addTMCEvent", "(Landroid/os/Bundle;I)Landroid/os/Bundle;", "GetAddTMCEvent_Landroid_os_Bundle_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle AddTMCEvent (global::Android.OS.Bundle p0, int p1);

		/// <summary>
		/// Has no parameters and returns void (()V). No Bundle comes back, so the caller gets no
		/// result from this call to inspect.
		/// </summary>
		[Register ("bringApplicationToBackground", "()V", "GetBringApplicationToBackgroundHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		void BringApplicationToBackground ();

		/// <summary>
		/// Has the same (Landroid/os/Bundle;I) shape and handler suffix as AddPoi, DeletePoi and
		/// SetPoiWarning.
		/// </summary>
		[Register ("changeApplicationOptions", "(Landroid/os/Bundle;I)Landroid/os/Bundle;", "GetChangeApplicationOptions_Landroid_os_Bundle_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle ChangeApplicationOptions (global::Android.OS.Bundle p0, int p1);

		/// <summary>
		/// The single-int form (I)Landroid/os/Bundle; recurs across many members. In each case the
		/// handler suffix is _IHandler after the method name.
		/// </summary>
		[Register ("clearMapCorrectionEvents", "(I)Landroid/os/Bundle;", "GetClearMapCorrectionEvents_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle ClearMapCorrectionEvents (int p0);

		/// <summary>
		/// Takes only the trailing int. It is bound to clearTMCTable, whose Java name writes TMC in
		/// capitals, so the C# name keeps that spelling.
		/// </summary>
		[Register ("clearTMCTable", "(I)Landroid/os/Bundle;", "GetClearTMCTable_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle ClearTMCTable (int p0);

		/// <summary>
		/// Has the same single-int shape as ClearTMCTable. Only the Java name separates the two.
		/// </summary>
		[Register ("closeDialogs", "(I)Landroid/os/Bundle;", "GetCloseDialogs_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle CloseDialogs (int p0);

		/// <summary>
		/// Takes a string and two ints. AddEntryToItinerary differs in placing a Bundle between the
		/// string and the ints.
		/// </summary>
		[Register ("deleteEntryInItinerary", "(Ljava/lang/String;II)Landroid/os/Bundle;", "GetDeleteEntryInItinerary_Ljava_lang_String_IIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle DeleteEntryInItinerary (string p0, int p1, int p2);

		/// <summary>
		/// Takes one string plus the trailing int. DeleteEntryInItinerary differs by having one
		/// more int.
		/// </summary>
		[Register ("deleteItinerary", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetDeleteItinerary_Ljava_lang_String_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle DeleteItinerary (string p0, int p1);

		/// <summary>
		/// Takes the same (Bundle, int) arguments as AddPoi but binds to the Java method deletePoi.
		/// </summary>
		[Register ("deletePoi", "(Landroid/os/Bundle;I)Landroid/os/Bundle;", "GetDeletePoi_Landroid_os_Bundle_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle DeletePoi (global::Android.OS.Bundle p0, int p1);

		/// <summary>
		/// Takes two strings and the int, one string fewer than AddPoiCategory. The order of p0 and
		/// p1 is positional and not checked by type.
		/// </summary>
		[Register ("deletePoiCategory", "(Ljava/lang/String;Ljava/lang/String;I)Landroid/os/Bundle;", "GetDeletePoiCategory_Ljava_lang_String_Ljava_lang_String_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle DeletePoiCategory (string p0, string p1, int p2);

		/// <summary>
		/// This method and EnableExternalGpsInput are two separate Java methods with the same (I)
		/// shape. No single method with a boolean switches between them.
		/// </summary>
		[Register ("disableExternalGpsInput", "(I)Landroid/os/Bundle;", "GetDisableExternalGpsInput_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle DisableExternalGpsInput (int p0);

		/// <summary>
		/// Mirrors DisableExternalGpsInput, using its own handler name.
		/// </summary>
		[Register ("enableExternalGpsInput", "(I)Landroid/os/Bundle;", "GetEnableExternalGpsInput_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle EnableExternalGpsInput (int p0);

		/// <summary>
		/// Takes only the int and returns a Bundle, unlike BringApplicationToBackground, which
		/// returns void.
		/// </summary>
		[Register ("endApplication", "(I)Landroid/os/Bundle;", "GetEndApplication_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle EndApplication (int p0);

		/// <summary>
		/// Has the plain single-int shape.
		/// </summary>
		[Register ("errorReport", "(I)Landroid/os/Bundle;", "GetErrorReport_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle ErrorReport (int p0);

		[Register ("findNearbyPoi", "(ILjava/lang/String;III)Landroid/os/Bundle;", "GetFindNearbyPoi_ILjava_lang_String_IIIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle FindNearbyPoi (int p0, string p1, int p2, int p3, int p4);

		/// <summary>
		/// Takes six parameters, five of them ints, and the return descriptor [Landroid/os/Bundle;
		/// makes the result a Bundle[]. FindNearbyPoi, by contrast, takes five parameters and
		/// returns a single Bundle.
		/// </summary>
		[Register ("findNearbyPoiList", "(ILjava/lang/String;IIII)[Landroid/os/Bundle;", "GetFindNearbyPoiList_ILjava_lang_String_IIIIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle[] FindNearbyPoiList (int p0, string p1, int p2, int p3, int p4, int p5);

		/// <summary>
		/// Takes one string and the int.
		/// </summary>
		[Register ("flashMessage", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetFlashMessage_Ljava_lang_String_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle FlashMessage (string p0, int p1);

		/// <summary>
		/// The Java method is getActualGpsPosition, and the connector adds its own "Get" prefix,
		/// which gives GetGetActualGpsPosition. The doubled word must stay as it is, or the handler
		/// cannot be found. Z is a Java boolean.
		/// </summary>
		[Register ("getActualGpsPosition", "(ZI)Landroid/os/Bundle;", "GetGetActualGpsPosition_ZIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle GetActualGpsPosition (bool p0, int p1);

		/// <summary>
		/// The parameters are String, boolean, int and int, in that order. The result is a Bundle
		/// array.
		/// </summary>
		[Register ("getAddressList", "(Ljava/lang/String;ZII)[Landroid/os/Bundle;", "GetGetAddressList_Ljava_lang_String_ZIIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle[] GetAddressList (string p0, bool p1, int p2, int p3);

		/// <summary>
		/// The "GetGet" handler prefix comes about as it does for GetActualGpsPosition.
		/// </summary>
		[Register ("getApplicationVersion", "(I)Landroid/os/Bundle;", "GetGetApplicationVersion_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle GetApplicationVersion (int p0);

		/// <summary>
		/// J in the signature is a Java long, so p1 is 64-bit. A C# int passed here widens
		/// implicitly, and a value such as 5000000000 fits here although it would not fit in an
		/// int.
		/// </summary>
		[Register ("getCoordinatesFromOffset", "(Ljava/lang/String;JI)Landroid/os/Bundle;", "GetGetCoordinatesFromOffset_Ljava_lang_String_JIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle GetCoordinatesFromOffset (string p0, long p1, int p2);

		/// <summary>
		/// Has the single-int shape.
		/// </summary>
		[Register ("getCurrentSpeedLimit", "(I)Landroid/os/Bundle;", "GetGetCurrentSpeedLimit_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle GetCurrentSpeedLimit (int p0);

		/// <summary>
		/// Has a (ZI) shape and returns a Bundle array. GetHistoryList matches it exactly.
		/// </summary>
		[Register ("getFavoritesList", "(ZI)[Landroid/os/Bundle;", "GetGetFavoritesList_ZIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle[] GetFavoritesList (bool p0, int p1);

		/// <summary>
		/// Has the same signature as GetFavoritesList, so only the Java name routes the call.
		/// </summary>
		[Register ("getHistoryList", "(ZI)[Landroid/os/Bundle;", "GetGetHistoryList_ZIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle[] GetHistoryList (bool p0, int p1);

		/// <summary>
		/// Takes a string and the int and returns a Bundle array.
		/// </summary>
		[Register ("getItineraryList", "(Ljava/lang/String;I)[Landroid/os/Bundle;", "GetGetItineraryList_Ljava_lang_String_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle[] GetItineraryList (string p0, int p1);

		[Register ("getLocationAddressInfo", "([II)Landroid/os/Bundle;", "GetGetLocationAddressInfo_arrayIIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle GetLocationAddressInfo (int[] p0, int p1);

		/// <summary>
		/// Has the same ([II) shape as GetLocationAddressInfo.
		/// </summary>
		[Register ("getLocationRoadInfo", "([II)Landroid/os/Bundle;", "GetGetLocationRoadInfo_arrayIIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle GetLocationRoadInfo (int[] p0, int p1);

		/// <summary>
		/// Reads through its own single-int binding, separate from the add and clear bindings for
		/// the same kind of events.
		/// </summary>
		[Register ("getMapCorrectionEvents", "(I)Landroid/os/Bundle;", "GetGetMapCorrectionEvents_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle GetMapCorrectionEvents (int p0);

		/// <summary>
		/// Takes a string and the int.
		/// </summary>
		[Register ("getMapVersion", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetGetMapVersion_Ljava_lang_String_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle GetMapVersion (string p0, int p1);

		/// <summary>
		/// This method, SetMobileData and ResetMobileData are three separate bindings. Only
		/// SetMobileData takes a string.
		/// </summary>
		[Register ("getMobileData", "(I)Landroid/os/Bundle;", "GetGetMobileData_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle GetMobileData (int p0);

		/// <summary>
		/// Has the single-int shape.
		/// </summary>
		[Register ("getNextInstruction", "(I)Landroid/os/Bundle;", "GetGetNextInstruction_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle GetNextInstruction (int p0);

		/// <summary>
		/// Takes only the int but returns a Bundle array, not a single Bundle.
		/// </summary>
		[Register ("getPoiCategoryList", "(I)[Landroid/os/Bundle;", "GetGetPoiCategoryList_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle[] GetPoiCategoryList (int p0);

		/// <summary>
		/// Has the shape String, boolean, int and returns a Bundle array.
		/// </summary>
		[Register ("getPoiList", "(Ljava/lang/String;ZI)[Landroid/os/Bundle;", "GetGetPoiList_Ljava_lang_String_ZIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle[] GetPoiList (string p0, bool p1, int p2);

		/// <summary>
		/// Takes five ints, (IIIII), and nothing in the types tells them apart. A swapped argument
		/// compiles without warning.
		/// </summary>
		[Register ("getPoiOnRoute", "(IIIII)[Landroid/os/Bundle;", "GetGetPoiOnRoute_IIIIIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle[] GetPoiOnRoute (int p0, int p1, int p2, int p3, int p4);

		/// <summary>
		/// Has the shape boolean then int.
		/// </summary>
		[Register ("getRouteInfo", "(ZI)Landroid/os/Bundle;", "GetGetRouteInfo_ZIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle GetRouteInfo (bool p0, int p1);

		/// <summary>
		/// Has the single-int shape.
		/// </summary>
		[Register ("getRouteStatus", "(I)Landroid/os/Bundle;", "GetGetRouteStatus_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle GetRouteStatus (int p0);

		/// <summary>
		/// Has the single-int shape.
		/// </summary>
		[Register ("getUniqueDeviceId", "(I)Landroid/os/Bundle;", "GetGetUniqueDeviceId_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle GetUniqueDeviceId (int p0);

		/// <summary>
		/// Has a (ZI) shape.
		/// </summary>
		[Register ("goOnline", "(ZI)Landroid/os/Bundle;", "GetGoOnline_ZIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle GoOnline (bool p0, int p1);

		/// <summary>
		/// Has a (ZI) shape, the same as GoOnline.
		/// </summary>
		[Register ("gpsSwitchOn", "(ZI)Landroid/os/Bundle;", "GetGpsSwitchOn_ZIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle GpsSwitchOn (bool p0, int p1);

		/// <summary>
		/// Takes three strings, then an int array, then the int. In the handler name these become
		/// Ljava_lang_String_ three times, followed by arrayI and I.
		/// </summary>
		[Register ("highlightPoi", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;[II)Landroid/os/Bundle;", "GetHighlightPoi_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayIIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle HighlightPoi (string p0, string p1, string p2, int[] p3, int p4);

		/// <summary>
		/// Returns a Bundle, not a bool, even though the name reads like a yes/no query.
		/// </summary>
		[Register ("isApplicationInForeground", "(I)Landroid/os/Bundle;", "GetIsApplicationInForeground_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle IsApplicationInForeground (int p0);

		/// <summary>
		/// Unlike the IsRunning and IsAppRunning properties, this one takes an int and returns a
		/// Bundle.
		/// </summary>
		[Register ("isApplicationRunning", "(I)Landroid/os/Bundle;", "GetIsApplicationRunning_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle IsApplicationRunning (int p0);

		/// <summary>
		/// Takes a string and two ints.
		/// </summary>
		[Register ("loadComputedRoute", "(Ljava/lang/String;II)Landroid/os/Bundle;", "GetLoadComputedRoute_Ljava_lang_String_IIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle LoadComputedRoute (string p0, int p1, int p2);

		/// <summary>
		/// Has the same (String, int, int) shape as UnloadExternalFile.
		/// </summary>
		[Register ("loadExternalFile", "(Ljava/lang/String;II)Landroid/os/Bundle;", "GetLoadExternalFile_Ljava_lang_String_IIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle LoadExternalFile (string p0, int p1, int p2);

		/// <summary>
		/// Takes a string and the int. It pairs by shape with UnloadGFFile.
		/// </summary>
		[Register ("loadGFFile", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetLoadGFFile_Ljava_lang_String_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle LoadGFFile (string p0, int p1);

		/// <summary>
		/// Of the three locationFromAddress bindings, only this one returns a single Bundle. It
		/// takes String, boolean, boolean and int.
		/// </summary>
		[Register ("locationFromAddress", "(Ljava/lang/String;ZZI)Landroid/os/Bundle;", "GetLocationFromAddress_Ljava_lang_String_ZZIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle LocationFromAddress (string p0, bool p1, bool p2, int p3);

		/// <summary>
		/// Has the same parameter list as LocationFromAddress but returns a Bundle array. The Ex2
		/// suffix is part of the Java name.
		/// </summary>
		[Register ("locationFromAddressEx2", "(Ljava/lang/String;ZZI)[Landroid/os/Bundle;", "GetLocationFromAddressEx2_Ljava_lang_String_ZZIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle[] LocationFromAddressEx2 (string p0, bool p1, bool p2, int p3);

		/// <summary>
		/// Takes one boolean, not two, and returns a Bundle array.
		/// </summary>
		[Register ("locationFromAddressEx", "(Ljava/lang/String;ZI)[Landroid/os/Bundle;", "GetLocationFromAddressEx_Ljava_lang_String_ZIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle[] LocationFromAddressEx (string p0, bool p1, int p2);

		/// <summary>
		/// Takes an int, a string, a boolean and the trailing int. The handler suffix reads
		/// _ILjava_lang_String_ZIHandler.
		/// </summary>
		[Register ("makeUserPoiVisible", "(ILjava/lang/String;ZI)Landroid/os/Bundle;", "GetMakeUserPoiVisible_ILjava_lang_String_ZIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle MakeUserPoiVisible (int p0, string p1, bool p2, int p3);

		/// <summary>
		/// Takes four ints, (IIII). Only their order distinguishes them.
		/// </summary>
		[Register ("moveBitmap", "(IIII)Landroid/os/Bundle;", "GetMoveBitmap_IIIIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle MoveBitmap (int p0, int p1, int p2, int p3);

		/// <summary>
		/// Has the shape String, boolean, int, int.
		/// </summary>
		[Register ("navigateToAddress", "(Ljava/lang/String;ZII)Landroid/os/Bundle;", "GetNavigateToAddress_Ljava_lang_String_ZIIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle NavigateToAddress (string p0, bool p1, int p2, int p3);

		/// <summary>
		/// Takes three ints, (III).
		/// </summary>
		[Register ("onMenuCommand", "(III)Landroid/os/Bundle;", "GetOnMenuCommand_IIIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle OnMenuCommand (int p0, int p1, int p2);

		/// <summary>
		/// Both strings are positional java.lang.String parameters. Nothing in the types stops p0
		/// and p1 from being swapped.
		/// </summary>
		[Register ("onlineServicesLogin", "(Ljava/lang/String;Ljava/lang/String;I)Landroid/os/Bundle;", "GetOnlineServicesLogin_Ljava_lang_String_Ljava_lang_String_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle OnlineServicesLogin (string p0, string p1, int p2);

		/// <summary>
		/// Has the single-int shape.
		/// </summary>
		[Register ("onlineServicesSettings", "(I)Landroid/os/Bundle;", "GetOnlineServicesSettings_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle OnlineServicesSettings (int p0);

		/// <summary>
		/// Has the single-int shape.
		/// </summary>
		[Register ("optimizeRoute", "(I)Landroid/os/Bundle;", "GetOptimizeRoute_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle OptimizeRoute (int p0);

		/// <summary>
		/// The Java name writes TTS in capitals, and the C# name and handler follow it exactly.
		/// </summary>
		[Register ("playSoundTTS", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetPlaySoundTTS_Ljava_lang_String_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle PlaySoundTTS (string p0, int p1);

		/// <summary>
		/// The JNI signature takes com/cyradex/sdk/aidl/IRemoteServiceCallback, so only an object
		/// bound to that Java interface can be passed. The call returns void, so nothing comes back
		/// to confirm the registration.
		/// </summary>
		[Register ("registerCallback", "(Lcom/cyradex/sdk/aidl/IRemoteServiceCallback;)V", "GetRegisterCallback_Lcom_cyradex_sdk_aidl_IRemoteServiceCallback_Handler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		void RegisterCallback (IRemoteServiceCallback p0);

		/// <summary>
		/// Takes only the int, unlike LoadExternalFile and UnloadExternalFile, which also take a
		/// string and a second int.
		/// </summary>
		[Register ("reloadExternalFiles", "(I)Landroid/os/Bundle;", "GetReloadExternalFiles_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle ReloadExternalFiles (int p0);

		/// <summary>
		/// Takes two ints, (II).
		/// </summary>
		[Register ("removeBitmap", "(II)Landroid/os/Bundle;", "GetRemoveBitmap_IIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle RemoveBitmap (int p0, int p1);

		/// <summary>
		/// Has the (Bundle, int) shape.
		/// </summary>
		[Register ("removeFavoriteFromList", "(Landroid/os/Bundle;I)Landroid/os/Bundle;", "GetRemoveFavoriteFromList_Landroid_os_Bundle_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle RemoveFavoriteFromList (global::Android.OS.Bundle p0, int p1);

		/// <summary>
		/// Takes two ints, whereas AddTMCEvent takes a Bundle.
		/// </summary>
		[Register ("removeTMCEvent", "(II)Landroid/os/Bundle;", "GetRemoveTMCEvent_IIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle RemoveTMCEvent (int p0, int p1);

		/// <summary>
		/// Has the single-int shape.
		/// </summary>
		[Register ("resetMobileData", "(I)Landroid/os/Bundle;", "GetResetMobileData_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle ResetMobileData (int p0);

		/// <summary>
		/// Takes a string and the int. LoadComputedRoute, by comparison, has one more int.
		/// </summary>
		[Register ("saveComputedRoute", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetSaveComputedRoute_Ljava_lang_String_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle SaveComputedRoute (string p0, int p1);

		/// <summary>
		/// Returns a Java int, (Ljava/lang/String;)I, not a Bundle. It also lacks the trailing int
		/// parameter that every Bundle-returning member has.
		/// </summary>
		[Register ("sendGpsData", "(Ljava/lang/String;)I", "GetSendGpsData_Ljava_lang_String_Handler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		int SendGpsData (string p0);

		/// <summary>
		/// Has the single-int shape.
		/// </summary>
		[Register ("setDefaultValues", "(I)Landroid/os/Bundle;", "GetSetDefaultValues_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle SetDefaultValues (int p0);

		/// <summary>
		/// Is the only one of the three mobile data bindings that takes a string.
		/// </summary>
		[Register ("setMobileData", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetSetMobileData_Ljava_lang_String_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle SetMobileData (string p0, int p1);

		/// <summary>
		/// Has the (Bundle, int) shape.
		/// </summary>
		[Register ("setPoiWarning", "(Landroid/os/Bundle;I)Landroid/os/Bundle;", "GetSetPoiWarning_Landroid_os_Bundle_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle SetPoiWarning (global::Android.OS.Bundle p0, int p1);

		/// <summary>
		/// Takes a string and two ints.
		/// </summary>
		[Register ("setRoute", "(Ljava/lang/String;II)Landroid/os/Bundle;", "GetSetRoute_Ljava_lang_String_IIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle SetRoute (string p0, int p1, int p2);

		/// <summary>
		/// Has an (IZI) shape: int, boolean, int.
		/// </summary>
		[Register ("showBitmap", "(IZI)Landroid/os/Bundle;", "GetShowBitmap_IZIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle ShowBitmap (int p0, bool p1, int p2);

		/// <summary>
		/// Takes an int array followed by two ints. In the handler name this reads arrayI and then
		/// II, giving _arrayIIIHandler.
		/// </summary>
		[Register ("showCoordinatesOnMap", "([III)Landroid/os/Bundle;", "GetShowCoordinatesOnMap_arrayIIIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle ShowCoordinatesOnMap (int[] p0, int p1, int p2);

		/// <summary>
		/// Takes three strings, a boolean and the int. The boolean comes just before the trailing
		/// int.
		/// </summary>
		[Register ("showHierarchyDialog", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZI)Landroid/os/Bundle;", "GetShowHierarchyDialog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle ShowHierarchyDialog (string p0, string p1, string p2, bool p3, int p4);

		/// <summary>
		/// Has the shape string, int, boolean, int.
		/// </summary>
		[Register ("showMessage", "(Ljava/lang/String;IZI)Landroid/os/Bundle;", "GetShowMessage_Ljava_lang_String_IZIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle ShowMessage (string p0, int p1, bool p2, int p3);

		/// <summary>
		/// Has the same ([II) shape as GetLocationAddressInfo.
		/// </summary>
		[Register ("showRectangleOnMap", "([II)Landroid/os/Bundle;", "GetShowRectangleOnMap_arrayIIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle ShowRectangleOnMap (int[] p0, int p1);

		/// <summary>
		/// Has the single-int shape.
		/// </summary>
		[Register ("skipNextWaypoint", "(I)Landroid/os/Bundle;", "GetSkipNextWaypoint_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle SkipNextWaypoint (int p0);

		/// <summary>
		/// Has a (Z)V shape: it takes one boolean and returns nothing.
		/// </summary>
		[Register ("soundMutex", "(Z)V", "GetSoundMutex_ZHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		void SoundMutex (bool p0);

		/// <summary>
		/// Is bound to startNavi, not startNavigation. It takes only a boolean and returns void.
		/// </summary>
		[Register ("startNavi", "(Z)V", "GetStartNavi_ZHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		void StartNavi (bool p0);

		/// <summary>
		/// Takes a Bundle, an int, a boolean and the trailing int, and returns a Bundle. StartNavi,
		/// by contrast, returns nothing.
		/// </summary>
		[Register ("startNavigation", "(Landroid/os/Bundle;IZI)Landroid/os/Bundle;", "GetStartNavigation_Landroid_os_Bundle_IZIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle StartNavigation (global::Android.OS.Bundle p0, int p1, bool p2, int p3);

		/// <summary>
		/// Has the single-int shape.
		/// </summary>
		[Register ("stopNavigation", "(I)Landroid/os/Bundle;", "GetStopNavigation_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle StopNavigation (int p0);

		/// <summary>
		/// Takes a string and the int.
		/// </summary>
		[Register ("switchMap", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetSwitchMap_Ljava_lang_String_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle SwitchMap (string p0, int p1);

		/// <summary>
		/// Has the shape string, int, int, the same as TripStart.
		/// </summary>
		[Register ("tripAddUserEvent", "(Ljava/lang/String;II)Landroid/os/Bundle;", "GetTripAddUserEvent_Ljava_lang_String_IIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle TripAddUserEvent (string p0, int p1, int p2);

		/// <summary>
		/// Takes only the int.
		/// </summary>
		[Register ("tripEnd", "(I)Landroid/os/Bundle;", "GetTripEnd_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle TripEnd (int p0);

		/// <summary>
		/// Has the same signature as TripAddUserEvent. Only the Java name routes the call.
		/// </summary>
		[Register ("tripStart", "(Ljava/lang/String;II)Landroid/os/Bundle;", "GetTripStart_Ljava_lang_String_IIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle TripStart (string p0, int p1, int p2);

		/// <summary>
		/// Has the same (String, int, int) shape as LoadExternalFile.
		/// </summary>
		[Register ("unloadExternalFile", "(Ljava/lang/String;II)Landroid/os/Bundle;", "GetUnloadExternalFile_Ljava_lang_String_IIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle UnloadExternalFile (string p0, int p1, int p2);

		/// <summary>
		/// Mirrors LoadGFFile's (String, int) shape.
		/// </summary>
		[Register ("unloadGFFile", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetUnloadGFFile_Ljava_lang_String_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		global::Android.OS.Bundle UnloadGFFile (string p0, int p1);

		/// <summary>
		/// Takes the same callback type as RegisterCallback. The handler name ends in "_Handler"
		/// because the ';' closing Lcom/cyradex/sdk/aidl/IRemoteServiceCallback; becomes '_' with
		/// no further parameters after it.
		/// </summary>
		[Register ("unregisterCallback", "(Lcom/cyradex/sdk/aidl/IRemoteServiceCallback;)V", "GetUnregisterCallback_Lcom_cyradex_sdk_aidl_IRemoteServiceCallback_Handler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, Cyritro.Cyradex")]
		void UnregisterCallback (IRemoteServiceCallback p0);

	}
}
