/*
 * Routes Java calls on the service binder into the abstract managed methods of
 * RemoteCyradexServiceStub, with one group of members per remote method. Each group has a static
 * delegate cache field and a getter that fills the cache on first use. Most groups also have a
 * static callback whose Register attribute ties the Java method name and JNI descriptor to that
 * getter's name, so the runtime can ask the getter for the delegate. When Java invokes the method,
 * the callback finds the managed peer of the Java object, converts the JNI arguments to managed
 * values and calls the override a subclass supplies. It then turns the result back into a JNI
 * handle; int[] arguments are copied in and, when non-null, written back after the call.
 */
using System;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;


namespace Com.Cyradex.Sdk.Aidl {
        public abstract partial class RemoteCyradexServiceStub : global::Android.OS.Binder, global::Com.Cyradex.Sdk.Aidl.IRemoteCyradexService {
                /// <summary>
                /// Holds the wrapped callback for findNearbyPoiList. It stays null until
                /// GetFindNearbyPoiList_ILjava_lang_String_IIIIHandler first runs, and after that
                /// the same delegate instance is handed out on every later request.
                /// </summary>
                static Delegate cb_findNearbyPoiList_ILjava_lang_String_IIII;
#pragma warning disable 0169
                /// <summary>
                /// The Register attribute below refers to this method by its exact name in its
                /// third argument, so renaming it without changing that string leaves
                /// findNearbyPoiList with no connector the runtime can find.
                /// </summary>
                static Delegate GetFindNearbyPoiList_ILjava_lang_String_IIIIHandler ()
                {
                        // Builds the delegate only when the cache is empty. The cast fixes its
                        // shape to match (ILjava/lang/String;IIII): two leading IntPtrs carry the
                        // JNI environment and the Java this, then come int, IntPtr for the String
                        // handle and four ints, and a final IntPtr carries the returned array
                        // handle.
                        if (cb_findNearbyPoiList_ILjava_lang_String_IIII == null)
                                cb_findNearbyPoiList_ILjava_lang_String_IIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, int, int, int, int, IntPtr>) n_FindNearbyPoiList_ILjava_lang_String_IIII);
                        // Returns the cached delegate, so repeated lookups do not wrap the
                        // callback again.
                        return cb_findNearbyPoiList_ILjava_lang_String_IIII;
                }

                [global::Android.Runtime.Register ("findNearbyPoiList", "(ILjava/lang/String;IIII)[Landroid/os/Bundle;", "GetFindNearbyPoiList_ILjava_lang_String_IIIIHandler")]
                [return: global::Android.Runtime.GeneratedEnumAttribute]
                static IntPtr n_FindNearbyPoiList_ILjava_lang_String_IIII (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, int p2, int p3, int p4, int p5)
                {
                        // Finds the managed RemoteCyradexServiceStub peer behind the Java object
                        // the call arrived on. DoNotTransfer leaves the incoming reference owned
                        // by the JNI caller, so it is not released here.
                        global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                        // Turns the java.lang.String handle into a managed string before the
                        // override runs; the handle is not taken over, because the caller still
                        // owns it.
                        string p1 = Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
                        // Calls the subclass override, then copies the managed Bundle array it
                        // returns into a new Java array and returns that handle. Methods whose
                        // descriptor ends in an array use NewArray; the ones that return a single
                        // object use ToLocalJniHandle.
                        return JNIEnv.NewArray(__this.FindNearbyPoiList (p0, p1, p2, p3, p4, p5));
                }
#pragma warning restore 0169

                /// <summary>
                /// Delegate cache for flashMessage, filled by the getter below on first use and
                /// reused afterwards.
                /// </summary>
                static Delegate cb_flashMessage_Ljava_lang_String_I;
#pragma warning disable 0169
                /// <summary>
                /// Connector named in the Register attribute of n_FlashMessage_Ljava_lang_String_I;
                /// the runtime calls it to obtain the delegate for this entry.
                /// </summary>
                static Delegate GetFlashMessage_Ljava_lang_String_IHandler ()
                {
                        // For (Ljava/lang/String;I) the delegate shape is IntPtr, IntPtr, IntPtr,
                        // int returning IntPtr: the String comes in as a handle and the int
                        // arrives by value.
                        if (cb_flashMessage_Ljava_lang_String_I == null)
                                cb_flashMessage_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_FlashMessage_Ljava_lang_String_I);
                        return cb_flashMessage_Ljava_lang_String_I;
                }

                /// <summary>
                /// The return descriptor is Lcom/cyradex/sdk/position/GeoPosition;, so the override's
                /// result has to be a Java-backed object that can be converted to a JNI handle.
                /// </summary>
                [global::Android.Runtime.Register ("flashMessage", "(Ljava/lang/String;I)Lcom/cyradex/sdk/position/GeoPosition;", "GetFlashMessage_Ljava_lang_String_IHandler")]
                [return: global::Android.Runtime.GeneratedEnumAttribute]
                static IntPtr n_FlashMessage_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
                {
                        // Resolves the managed stub from the Java this reference without taking
                        // ownership of it.
                        global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                        // The string is converted before the override runs, so the override only
                        // ever sees a managed string, never a raw handle.
                        string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                        // ToLocalJniHandle gives the Java caller a local reference to the Java
                        // object behind the override's result.
                        return JNIEnv.ToLocalJniHandle (__this.FlashMessage (p0, p1));
                }
#pragma warning restore 0169

                /// <summary>
                /// Delegate cache for getActualGpsPosition; stays null until its getter first runs.
                /// </summary>
                static Delegate cb_getActualGpsPosition_ZI;
#pragma warning disable 0169
                /// <summary>
                /// Connector for getActualGpsPosition; the name must match the third Register
                /// argument on n_GetActualGpsPosition_ZI exactly.
                /// </summary>
                static Delegate GetGetActualGpsPosition_ZIHandler ()
                {
                        if (cb_getActualGpsPosition_ZI == null)
                                cb_getActualGpsPosition_ZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, int, IntPtr>) n_GetActualGpsPosition_ZI);
                        return cb_getActualGpsPosition_ZI;
                }

                /// <summary>
                /// The descriptor takes no object parameters, so the callback below has no
                /// conversion step before it calls the override.
                /// </summary>
                [global::Android.Runtime.Register ("getActualGpsPosition", "(ZI)Lcom/cyradex/sdk/position/GeoPosition;", "GetGetActualGpsPosition_ZIHandler")]
                [return: global::Android.Runtime.GeneratedEnumAttribute]
                static IntPtr n_GetActualGpsPosition_ZI (IntPtr jnienv, IntPtr native__this, bool p0, int p1)
                {
                        // Looks up the managed peer; the bool and int arguments need no conversion
                        // because they arrive by value.
                        global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                        // The result is a single object, so it goes back as a local reference and
                        // not as a new array.
                        return JNIEnv.ToLocalJniHandle (__this.GetActualGpsPosition (p0, p1));
                }
#pragma warning restore 0169

                /// <summary>
                /// Delegate cache for getAddressList, built once on the first request.
                /// </summary>
                static Delegate cb_getAddressList_Ljava_lang_String_ZII;
#pragma warning disable 0169
                /// <summary>
                /// Connector for getAddressList, referred to by name from the Register attribute
                /// below.
                /// </summary>
                static Delegate GetGetAddressList_Ljava_lang_String_ZIIHandler ()
                {
                        // (Ljava/lang/String;ZII) gives the shape IntPtr for the String, then
                        // bool, int, int, and IntPtr for the returned Bundle[] handle.
                        if (cb_getAddressList_Ljava_lang_String_ZII == null)
                                cb_getAddressList_Ljava_lang_String_ZII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, int, int, IntPtr>) n_GetAddressList_Ljava_lang_String_ZII);
                        return cb_getAddressList_Ljava_lang_String_ZII;
                }

                /// <summary>
                /// The argument order is String, boolean, int, int; swapping any of the callback
                /// parameters would bind Java values to the wrong managed arguments.
                /// </summary>
                [global::Android.Runtime.Register ("getAddressList", "(Ljava/lang/String;ZII)[Landroid/os/Bundle;", "GetGetAddressList_Ljava_lang_String_ZIIHandler")]
                [return: global::Android.Runtime.GeneratedEnumAttribute]
                static IntPtr n_GetAddressList_Ljava_lang_String_ZII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, int p2, int p3)
                {
                        // Finds the managed stub for this call.
                        global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                        // Only the first argument is an object handle, so it is the only one
                        // converted here.
                        string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                        // The Bundle array from the override is copied into a new Java Bundle[]
                        // for the caller.
                        return JNIEnv.NewArray(__this.GetAddressList (p0, p1, p2, p3));
                }
#pragma warning restore 0169

                /// <summary>
                /// Delegate cache for getApplicationVersion.
                /// </summary>
                static Delegate cb_getApplicationVersion_I;
#pragma warning disable 0169
                /// <summary>
                /// Connector the runtime calls to get the delegate for getApplicationVersion.
                /// </summary>
                static Delegate GetGetApplicationVersion_IHandler ()
                {
                        // (I) gives a single int after the two environment and this pointers; the
                        // trailing IntPtr is the returned String handle.
                        if (cb_getApplicationVersion_I == null)
                                cb_getApplicationVersion_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetApplicationVersion_I);
                        return cb_getApplicationVersion_I;
                }

                /// <summary>
                /// The return type here is java.lang.String, so the managed override returns a
                /// string that has to be turned into a Java string reference.
                /// </summary>
                [global::Android.Runtime.Register ("getApplicationVersion", "(I)Ljava/lang/String;", "GetGetApplicationVersion_IHandler")]
                [return: global::Android.Runtime.GeneratedEnumAttribute]
                static IntPtr n_GetApplicationVersion_I (IntPtr jnienv, IntPtr native__this, int p0)
                {
                        // Resolves the managed stub; the one int argument is passed through
                        // unchanged.
                        global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                        // ToLocalJniHandle converts the managed string result into a local
                        // java.lang.String reference for the caller.
                        return JNIEnv.ToLocalJniHandle (__this.GetApplicationVersion (p0));
                }
#pragma warning restore 0169

                /// <summary>
                /// Delegate cache for getCoordinatesFromOffset.
                /// </summary>
                static Delegate cb_getCoordinatesFromOffset_Ljava_lang_String_JI;
#pragma warning disable 0169
                /// <summary>
                /// Connector for getCoordinatesFromOffset, named in its Register attribute.
                /// </summary>
                static Delegate GetGetCoordinatesFromOffset_Ljava_lang_String_JIHandler ()
                {
                        // J in (Ljava/lang/String;JI) is a 64-bit long, so the shape is IntPtr,
                        // long, int after the two leading pointers; declaring that slot as int
                        // would misread the argument.
                        if (cb_getCoordinatesFromOffset_Ljava_lang_String_JI == null)
                                cb_getCoordinatesFromOffset_Ljava_lang_String_JI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, long, int, IntPtr>) n_GetCoordinatesFromOffset_Ljava_lang_String_JI);
                        return cb_getCoordinatesFromOffset_Ljava_lang_String_JI;
                }

                /// <summary>
                /// Takes a String, a long and an int and returns a single GeoCoordinates object.
                /// </summary>
                [global::Android.Runtime.Register ("getCoordinatesFromOffset", "(Ljava/lang/String;JI)Lcom/cyradex/sdk/position/GeoCoordinates;", "GetGetCoordinatesFromOffset_Ljava_lang_String_JIHandler")]
                [return: global::Android.Runtime.GeneratedEnumAttribute]
                static IntPtr n_GetCoordinatesFromOffset_Ljava_lang_String_JI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, int p2)
                {
                        // Finds the managed stub behind the Java object.
                        global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                        // Only p0 needs conversion; the long and int arrive by value.
                        string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                        // Returns a local reference to the GeoCoordinates object produced by the
                        // override.
                        return JNIEnv.ToLocalJniHandle (__this.GetCoordinatesFromOffset (p0, p1, p2));
                }
#pragma warning restore 0169

                /// <summary>
                /// Delegate cache for getCurrentSpeedLimit.
                /// </summary>
                static Delegate cb_getCurrentSpeedLimit_I;
#pragma warning disable 0169
                /// <summary>
                /// Connector for getCurrentSpeedLimit.
                /// </summary>
                static Delegate GetGetCurrentSpeedLimit_IHandler ()
                {
                        // One int parameter; the trailing IntPtr carries the returned Bundle
                        // handle.
                        if (cb_getCurrentSpeedLimit_I == null)
                                cb_getCurrentSpeedLimit_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetCurrentSpeedLimit_I);
                        return cb_getCurrentSpeedLimit_I;
                }

                /// <summary>
                /// The descriptor returns a single Landroid/os/Bundle; with no leading [, which is
                /// why the callback uses ToLocalJniHandle and not NewArray.
                /// </summary>
                [global::Android.Runtime.Register ("getCurrentSpeedLimit", "(I)Landroid/os/Bundle;", "GetGetCurrentSpeedLimit_IHandler")]
                [return: global::Android.Runtime.GeneratedEnumAttribute]
                static IntPtr n_GetCurrentSpeedLimit_I (IntPtr jnienv, IntPtr native__this, int p0)
                {
                        // Resolves the managed stub; p0 is passed through unchanged.
                        global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                        // Hands one Bundle reference back to the Java caller.
                        return JNIEnv.ToLocalJniHandle (__this.GetCurrentSpeedLimit (p0));
                }
#pragma warning restore 0169

                /// <summary>
                /// Delegate cache for getFavoritesList.
                /// </summary>
                static Delegate cb_getFavoritesList_ZI;
#pragma warning disable 0169
                /// <summary>
                /// Connector for getFavoritesList.
                /// </summary>
                static Delegate GetGetFavoritesList_ZIHandler ()
                {
                        // Same (ZI) shape as getActualGpsPosition, bool then int, but the returned
                        // handle is an array of Bundles.
                        if (cb_getFavoritesList_ZI == null)
                                cb_getFavoritesList_ZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, int, IntPtr>) n_GetFavoritesList_ZI);
                        return cb_getFavoritesList_ZI;
                }

                /// <summary>
                /// Returns Bundle[], so the override's managed array result is copied into a Java
                /// array below.
                /// </summary>
                [global::Android.Runtime.Register ("getFavoritesList", "(ZI)[Landroid/os/Bundle;", "GetGetFavoritesList_ZIHandler")]
                [return: global::Android.Runtime.GeneratedEnumAttribute]
                static IntPtr n_GetFavoritesList_ZI (IntPtr jnienv, IntPtr native__this, bool p0, int p1)
                {
                        // Finds the managed stub for the call.
                        global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                        // NewArray builds the Java Bundle[] from the override's result.
                        return JNIEnv.NewArray(__this.GetFavoritesList (p0, p1));
                }
#pragma warning restore 0169

                /// <summary>
                /// Delegate cache for getHistoryList.
                /// </summary>
                static Delegate cb_getHistoryList_ZI;
#pragma warning disable 0169
                /// <summary>
                /// Connector for getHistoryList.
                /// </summary>
                static Delegate GetGetHistoryList_ZIHandler ()
                {
                        // Uses the same (ZI) delegate shape as getFavoritesList; the two methods
                        // differ only in which override they reach.
                        if (cb_getHistoryList_ZI == null)
                                cb_getHistoryList_ZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, int, IntPtr>) n_GetHistoryList_ZI);
                        return cb_getHistoryList_ZI;
                }

                /// <summary>
                /// Descriptor identical in shape to getFavoritesList, (ZI)[Landroid/os/Bundle;.
                /// </summary>
                [global::Android.Runtime.Register ("getHistoryList", "(ZI)[Landroid/os/Bundle;", "GetGetHistoryList_ZIHandler")]
                [return: global::Android.Runtime.GeneratedEnumAttribute]
                static IntPtr n_GetHistoryList_ZI (IntPtr jnienv, IntPtr native__this, bool p0, int p1)
                {
                        // Resolves the managed stub.
                        global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                        // Copies the history result into a new Java Bundle[].
                        return JNIEnv.NewArray(__this.GetHistoryList (p0, p1));
                }
#pragma warning restore 0169

                /// <summary>
                /// Delegate cache for getItineraryList.
                /// </summary>
                static Delegate cb_getItineraryList_Ljava_lang_String_I;
#pragma warning disable 0169
                /// <summary>
                /// Connector for getItineraryList.
                /// </summary>
                static Delegate GetGetItineraryList_Ljava_lang_String_IHandler ()
                {
                        // (Ljava/lang/String;I) gives IntPtr for the String handle followed by
                        // int.
                        if (cb_getItineraryList_Ljava_lang_String_I == null)
                                cb_getItineraryList_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_GetItineraryList_Ljava_lang_String_I);
                        return cb_getItineraryList_Ljava_lang_String_I;
                }

                /// <summary>
                /// Takes a String and an int and returns Bundle[].
                /// </summary>
                [global::Android.Runtime.Register ("getItineraryList", "(Ljava/lang/String;I)[Landroid/os/Bundle;", "GetGetItineraryList_Ljava_lang_String_IHandler")]
                [return: global::Android.Runtime.GeneratedEnumAttribute]
                static IntPtr n_GetItineraryList_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
                {
                        // Finds the managed stub.
                        global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                        // Converts the String argument before the override runs.
                        string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                        // The Bundle array result is copied into a new Java array.
                        return JNIEnv.NewArray(__this.GetItineraryList (p0, p1));
                }
#pragma warning restore 0169

                /// <summary>
                /// Delegate cache for getLocationAddressInfo.
                /// </summary>
                static Delegate cb_getLocationAddressInfo_arrayII;
#pragma warning disable 0169
                /// <summary>
                /// Connector for getLocationAddressInfo.
                /// </summary>
                static Delegate GetGetLocationAddressInfo_arrayIIHandler ()
                {
                        if (cb_getLocationAddressInfo_arrayII == null)
                                cb_getLocationAddressInfo_arrayII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_GetLocationAddressInfo_arrayII);
                        return cb_getLocationAddressInfo_arrayII;
                }

                /// <summary>
                /// Takes an int[] and an int and returns one AddressInfo object.
                /// </summary>
                [global::Android.Runtime.Register ("getLocationAddressInfo", "([II)Lcom/cyradex/sdk/search/AddressInfo;", "GetGetLocationAddressInfo_arrayIIHandler")]
                [return: global::Android.Runtime.GeneratedEnumAttribute]
                static IntPtr n_GetLocationAddressInfo_arrayII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
                {
                        // Resolves the managed stub.
                        global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                        // Copies the Java int[] into a new managed int[]; the override works on
                        // this copy, not on the Java array itself.
                        int[] p0 = (int[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int));
                        // The result handle is stored first so the array can be written back
                        // before returning.
                        IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetLocationAddressInfo (p0, p1));
                        // Writes the managed values back into the Java array, so changes the
                        // override makes to p0 reach the caller. The null check skips this when no
                        // array was passed.
                        if (p0 != null)
                                JNIEnv.CopyArray (p0, native_p0);
                        // Returns the AddressInfo reference only after the copy-back has run.
                        return __ret;
                }
#pragma warning restore 0169

                /// <summary>
                /// Delegate cache for getLocationRoadInfo.
                /// </summary>
                static Delegate cb_getLocationRoadInfo_arrayII;
#pragma warning disable 0169
                /// <summary>
                /// Connector for getLocationRoadInfo.
                /// </summary>
                static Delegate GetGetLocationRoadInfo_arrayIIHandler ()
                {
                        // Same ([II) shape as getLocationAddressInfo: an array handle, then an
                        // int.
                        if (cb_getLocationRoadInfo_arrayII == null)
                                cb_getLocationRoadInfo_arrayII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_GetLocationRoadInfo_arrayII);
                        return cb_getLocationRoadInfo_arrayII;
                }

                /// <summary>
                /// Mirrors getLocationAddressInfo but returns a RoadInfo object.
                /// </summary>
                [global::Android.Runtime.Register ("getLocationRoadInfo", "([II)Lcom/cyradex/sdk/search/RoadInfo;", "GetGetLocationRoadInfo_arrayIIHandler")]
                [return: global::Android.Runtime.GeneratedEnumAttribute]
                static IntPtr n_GetLocationRoadInfo_arrayII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
                {
                        // Resolves the managed stub.
                        global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                        // Copies the Java int[] into a managed array for the override.
                        int[] p0 = (int[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int));
                        // Keeps the result handle so the copy-back can run before the method
                        // returns.
                        IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetLocationRoadInfo (p0, p1));
                        // Writes any changes the override made to p0 back into the Java array; a
                        // null array is skipped.
                        if (p0 != null)
                                JNIEnv.CopyArray (p0, native_p0);
                        // Returns the RoadInfo reference after the array has been synchronized.
                        return __ret;
                }
#pragma warning restore 0169

                /// <summary>
                /// Delegate cache for getMapCorrectionEvents.
                /// </summary>
                static Delegate cb_getMapCorrectionEvents_I;
#pragma warning disable 0169
                /// <summary>
                /// Connector for getMapCorrectionEvents.
                /// </summary>
                static Delegate GetGetMapCorrectionEvents_IHandler ()
                {
                        // One int parameter; the trailing IntPtr is the returned
                        // CorrectionEventList handle.
                        if (cb_getMapCorrectionEvents_I == null)
                                cb_getMapCorrectionEvents_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetMapCorrectionEvents_I);
                        return cb_getMapCorrectionEvents_I;
                }

                /// <summary>
                /// Returns a single CorrectionEventList object, so no array conversion is involved.
                /// </summary>
                [global::Android.Runtime.Register ("getMapCorrectionEvents", "(I)Lcom/cyradex/sdk/geocorrection/CorrectionEventList;", "GetGetMapCorrectionEvents_IHandler")]
                [return: global::Android.Runtime.GeneratedEnumAttribute]
                static IntPtr n_GetMapCorrectionEvents_I (IntPtr jnienv, IntPtr native__this, int p0)
                {
                        // Resolves the managed stub.
                        global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                        // Returns a local reference to the override's result.
                        return JNIEnv.ToLocalJniHandle (__this.GetMapCorrectionEvents (p0));
                }
#pragma warning restore 0169

                /// <summary>
                /// Delegate cache for getMapVersion.
                /// </summary>
                static Delegate cb_getMapVersion_Ljava_lang_String_I;
#pragma warning disable 0169
                /// <summary>
                /// Connector for getMapVersion.
                /// </summary>
                static Delegate GetGetMapVersion_Ljava_lang_String_IHandler ()
                {
                        // (Ljava/lang/String;I) gives a String handle and an int.
                        if (cb_getMapVersion_Ljava_lang_String_I == null)
                                cb_getMapVersion_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_GetMapVersion_Ljava_lang_String_I);
                        return cb_getMapVersion_Ljava_lang_String_I;
                }

                /// <summary>
                /// Both the first parameter and the return value are java.lang.String.
                /// </summary>
                [global::Android.Runtime.Register ("getMapVersion", "(Ljava/lang/String;I)Ljava/lang/String;", "GetGetMapVersion_Ljava_lang_String_IHandler")]
                [return: global::Android.Runtime.GeneratedEnumAttribute]
                static IntPtr n_GetMapVersion_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
                {
                        // Resolves the managed stub.
                        global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                        // The incoming String is converted to a managed string.
                        string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                        // The managed string result is turned back into a Java String reference.
                        return JNIEnv.ToLocalJniHandle (__this.GetMapVersion (p0, p1));
                }
#pragma warning restore 0169

                /// <summary>
                /// Delegate cache for getMobileData.
                /// </summary>
                static Delegate cb_getMobileData_I;
#pragma warning disable 0169
                /// <summary>
                /// Connector for getMobileData.
                /// </summary>
                static Delegate GetGetMobileData_IHandler ()
                {
                        // One int argument; the result is a single Bundle handle.
                        if (cb_getMobileData_I == null)
                                cb_getMobileData_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetMobileData_I);
                        return cb_getMobileData_I;
                }

                /// <summary>
                /// Returns one Bundle, not an array.
                /// </summary>
                [global::Android.Runtime.Register ("getMobileData", "(I)Landroid/os/Bundle;", "GetGetMobileData_IHandler")]
                [return: global::Android.Runtime.GeneratedEnumAttribute]
                static IntPtr n_GetMobileData_I (IntPtr jnienv, IntPtr native__this, int p0)
                {
                        // Resolves the managed stub.
                        global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                        // Hands the single Bundle back as a local reference.
                        return JNIEnv.ToLocalJniHandle (__this.GetMobileData (p0));
                }
#pragma warning restore 0169

                /// <summary>
                /// Delegate cache for getNextInstruction.
                /// </summary>
                static Delegate cb_getNextInstruction_I;
#pragma warning disable 0169
                /// <summary>
                /// Connector for getNextInstruction.
                /// </summary>
                static Delegate GetGetNextInstruction_IHandler ()
                {
                        // One int argument; the result is a NavigationInstruction handle.
                        if (cb_getNextInstruction_I == null)
                                cb_getNextInstruction_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetNextInstruction_I);
                        return cb_getNextInstruction_I;
                }

                /// <summary>
                /// Returns a single NavigationInstruction object.
                /// </summary>
                [global::Android.Runtime.Register ("getNextInstruction", "(I)Lcom/cyradex/sdk/route/NavigationInstruction;", "GetGetNextInstruction_IHandler")]
                [return: global::Android.Runtime.GeneratedEnumAttribute]
                static IntPtr n_GetNextInstruction_I (IntPtr jnienv, IntPtr native__this, int p0)
                {
                        // Resolves the managed stub.
                        global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                        // Returns a local reference to the instruction object.
                        return JNIEnv.ToLocalJniHandle (__this.GetNextInstruction (p0));
                }
#pragma warning restore 0169

                /// <summary>
                /// Delegate cache for getPoiCategoryList.
                /// </summary>
                static Delegate cb_getPoiCategoryList_I;
#pragma warning disable 0169
                /// <summary>
                /// Connector for getPoiCategoryList.
                /// </summary>
                static Delegate GetGetPoiCategoryList_IHandler ()
                {
                        // One int argument; the trailing IntPtr holds a Bundle[] handle.
                        if (cb_getPoiCategoryList_I == null)
                                cb_getPoiCategoryList_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetPoiCategoryList_I);
                        return cb_getPoiCategoryList_I;
                }

                /// <summary>
                /// Returns Bundle[], so NewArray is used below.
                /// </summary>
                [global::Android.Runtime.Register ("getPoiCategoryList", "(I)[Landroid/os/Bundle;", "GetGetPoiCategoryList_IHandler")]
                [return: global::Android.Runtime.GeneratedEnumAttribute]
                static IntPtr n_GetPoiCategoryList_I (IntPtr jnienv, IntPtr native__this, int p0)
                {
                        // Resolves the managed stub.
                        global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                        // Copies the category array into a new Java Bundle[].
                        return JNIEnv.NewArray(__this.GetPoiCategoryList (p0));
                }
#pragma warning restore 0169

                /// <summary>
                /// Delegate cache for getPoiList.
                /// </summary>
                static Delegate cb_getPoiList_Ljava_lang_String_ZI;
#pragma warning disable 0169
                /// <summary>
                /// Connector for getPoiList.
                /// </summary>
                static Delegate GetGetPoiList_Ljava_lang_String_ZIHandler ()
                {
                        // (Ljava/lang/String;ZI) gives a String handle, then bool, then int.
                        if (cb_getPoiList_Ljava_lang_String_ZI == null)
                                cb_getPoiList_Ljava_lang_String_ZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, int, IntPtr>) n_GetPoiList_Ljava_lang_String_ZI);
                        return cb_getPoiList_Ljava_lang_String_ZI;
                }

                /// <summary>
                /// Takes String, boolean and int and returns Bundle[].
                /// </summary>
                [global::Android.Runtime.Register ("getPoiList", "(Ljava/lang/String;ZI)[Landroid/os/Bundle;", "GetGetPoiList_Ljava_lang_String_ZIHandler")]
                [return: global::Android.Runtime.GeneratedEnumAttribute]
                static IntPtr n_GetPoiList_Ljava_lang_String_ZI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, int p2)
                {
                        // Resolves the managed stub.
                        global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                        // Converts the String argument.
                        string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                        // Copies the POI array into a new Java array.
                        return JNIEnv.NewArray(__this.GetPoiList (p0, p1, p2));
                }
#pragma warning restore 0169

                /// <summary>
                /// Delegate cache for getPoiOnRoute.
                /// </summary>
                static Delegate cb_getPoiOnRoute_IIIII;
#pragma warning disable 0169
                /// <summary>
                /// Connector for getPoiOnRoute.
                /// </summary>
                static Delegate GetGetPoiOnRoute_IIIIIHandler ()
                {
                        // (IIIII) is five ints, so the delegate has five int slots between the two
                        // leading pointers and the returned IntPtr.
                        if (cb_getPoiOnRoute_IIIII == null)
                                cb_getPoiOnRoute_IIIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, int, int, IntPtr>) n_GetPoiOnRoute_IIIII);
                        return cb_getPoiOnRoute_IIIII;
                }

                /// <summary>
                /// All five parameters are ints passed by value; the method returns Bundle[].
                /// </summary>
                [global::Android.Runtime.Register ("getPoiOnRoute", "(IIIII)[Landroid/os/Bundle;", "GetGetPoiOnRoute_IIIIIHandler")]
                [return: global::Android.Runtime.GeneratedEnumAttribute]
                static IntPtr n_GetPoiOnRoute_IIIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3, int p4)
                {
                        // Resolves the managed stub.
                        global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                        // The five ints pass straight through, and the result is copied into a new
                        // Java array.
                        return JNIEnv.NewArray(__this.GetPoiOnRoute (p0, p1, p2, p3, p4));
                }
#pragma warning restore 0169

                /// <summary>
                /// Delegate cache for getRouteInfo.
                /// </summary>
                static Delegate cb_getRouteInfo_ZI;
#pragma warning disable 0169
                /// <summary>
                /// Connector for getRouteInfo.
                /// </summary>
                static Delegate GetGetRouteInfo_ZIHandler ()
                {
                        // (ZI) gives a bool and an int.
                        if (cb_getRouteInfo_ZI == null)
                                cb_getRouteInfo_ZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, int, IntPtr>) n_GetRouteInfo_ZI);
                        return cb_getRouteInfo_ZI;
                }

                /// <summary>
                /// Returns a single RouteInfo object.
                /// </summary>
                [global::Android.Runtime.Register ("getRouteInfo", "(ZI)Lcom/cyradex/sdk/route/RouteInfo;", "GetGetRouteInfo_ZIHandler")]
                [return: global::Android.Runtime.GeneratedEnumAttribute]
                static IntPtr n_GetRouteInfo_ZI (IntPtr jnienv, IntPtr native__this, bool p0, int p1)
                {
                        // Resolves the managed stub.
                        global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                        // Returns a local reference to the RouteInfo result.
                        return JNIEnv.ToLocalJniHandle (__this.GetRouteInfo (p0, p1));
                }
#pragma warning restore 0169

                /// <summary>
                /// Delegate cache for getRouteStatus.
                /// </summary>
                static Delegate cb_getRouteStatus_I;
#pragma warning disable 0169
                /// <summary>
                /// Connector for getRouteStatus.
                /// </summary>
                static Delegate GetGetRouteStatus_IHandler ()
                {
                        // One int argument.
                        if (cb_getRouteStatus_I == null)
                                cb_getRouteStatus_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetRouteStatus_I);
                        return cb_getRouteStatus_I;
                }

                /// <summary>
                /// Returns the same RouteInfo type as getRouteInfo, but takes only the int
                /// argument.
                /// </summary>
                [global::Android.Runtime.Register ("getRouteStatus", "(I)Lcom/cyradex/sdk/route/RouteInfo;", "GetGetRouteStatus_IHandler")]
                [return: global::Android.Runtime.GeneratedEnumAttribute]
                static IntPtr n_GetRouteStatus_I (IntPtr jnienv, IntPtr native__this, int p0)
                {
                        // Resolves the managed stub.
                        global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                        // Returns a local reference to the RouteInfo result.
                        return JNIEnv.ToLocalJniHandle (__this.GetRouteStatus (p0));
                }
#pragma warning restore 0169

                /// <summary>
                /// Delegate cache for getUniqueDeviceId.
                /// </summary>
                static Delegate cb_getUniqueDeviceId_I;
#pragma warning disable 0169
                /// <summary>
                /// Connector for getUniqueDeviceId.
                /// </summary>
                static Delegate GetGetUniqueDeviceId_IHandler ()
                {
                        // One int argument; the result is a String handle.
                        if (cb_getUniqueDeviceId_I == null)
                                cb_getUniqueDeviceId_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetUniqueDeviceId_I);
                        return cb_getUniqueDeviceId_I;
                }

                /// <summary>
                /// Returns java.lang.String.
                /// </summary>
                [global::Android.Runtime.Register ("getUniqueDeviceId", "(I)Ljava/lang/String;", "GetGetUniqueDeviceId_IHandler")]
                [return: global::Android.Runtime.GeneratedEnumAttribute]
                static IntPtr n_GetUniqueDeviceId_I (IntPtr jnienv, IntPtr native__this, int p0)
                {
                        // Resolves the managed stub.
                        global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                        // Converts the managed string result into a Java String reference.
                        return JNIEnv.ToLocalJniHandle (__this.GetUniqueDeviceId (p0));
                }
#pragma warning restore 0169

                /// <summary>
                /// Delegate cache for goOnline.
                /// </summary>
                static Delegate cb_goOnline_ZI;
#pragma warning disable 0169
                /// <summary>
                /// Connector for goOnline.
                /// </summary>
                static Delegate GetGoOnline_ZIHandler ()
                {
                        // (ZI) gives a bool and an int.
                        if (cb_goOnline_ZI == null)
                                cb_goOnline_ZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, int, IntPtr>) n_GoOnline_ZI);
                        return cb_goOnline_ZI;
                }

                /// <summary>
                /// Returns a single GeoPosition object.
                /// </summary>
                [global::Android.Runtime.Register ("goOnline", "(ZI)Lcom/cyradex/sdk/position/GeoPosition;", "GetGoOnline_ZIHandler")]
                [return: global::Android.Runtime.GeneratedEnumAttribute]
                static IntPtr n_GoOnline_ZI (IntPtr jnienv, IntPtr native__this, bool p0, int p1)
                {
                        // Resolves the managed stub.
                        global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                        // Returns a local reference to the GeoPosition result.
                        return JNIEnv.ToLocalJniHandle (__this.GoOnline (p0, p1));
                }
#pragma warning restore 0169

                /// <summary>
                /// Delegate cache for gpsSwitchOn.
                /// </summary>
                static Delegate cb_gpsSwitchOn_ZI;
#pragma warning disable 0169
                /// <summary>
                /// Connector for gpsSwitchOn.
                /// </summary>
                static Delegate GetGpsSwitchOn_ZIHandler ()
                {
                        // Same (ZI) shape as goOnline.
                        if (cb_gpsSwitchOn_ZI == null)
                                cb_gpsSwitchOn_ZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, int, IntPtr>) n_GpsSwitchOn_ZI);
                        return cb_gpsSwitchOn_ZI;
                }

                /// <summary>
                /// Returns a GeoPosition, like goOnline.
                /// </summary>
                [global::Android.Runtime.Register ("gpsSwitchOn", "(ZI)Lcom/cyradex/sdk/position/GeoPosition;", "GetGpsSwitchOn_ZIHandler")]
                [return: global::Android.Runtime.GeneratedEnumAttribute]
                static IntPtr n_GpsSwitchOn_ZI (IntPtr jnienv, IntPtr native__this, bool p0, int p1)
                {
                        // Resolves the managed stub.
                        global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                        // Returns a local reference to the result.
                        return JNIEnv.ToLocalJniHandle (__this.GpsSwitchOn (p0, p1));
                }
#pragma warning restore 0169

                /// <summary>
                /// Delegate cache for highlightPoi.
                /// </summary>
                static Delegate cb_highlightPoi_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayII;
#pragma warning disable 0169
                /// <summary>
                /// Connector for highlightPoi.
                /// </summary>
                static Delegate GetHighlightPoi_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayIIHandler ()
                {
                        // Three String handles, one int[] handle and an int give four IntPtr slots
                        // and one int after the leading pair.
                        if (cb_highlightPoi_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayII == null)
                                cb_highlightPoi_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr>) n_HighlightPoi_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayII);
                        return cb_highlightPoi_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayII;
                }

                /// <summary>
                /// Parameters are three Strings, an int[] and an int, in that order.
                /// </summary>
                [global::Android.Runtime.Register ("highlightPoi", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;[II)V", "GetHighlightPoi_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayIIHandler")]
                [return: global::Android.Runtime.GeneratedEnumAttribute]
                static IntPtr n_HighlightPoi_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, int p4)
                {
                        // Resolves the managed stub.
                        global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                        // The three strings are converted one by one, each without taking over its
                        // handle.
                        string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                        string p1 = Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
                        string p2 = Android.Runtime.JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
                        // Copies the Java int[] into a managed array for the override.
                        int[] p3 = (int[]) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (int));
                        // Calls the override and keeps its result handle so the array copy-back
                        // can run before returning.
                        IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.HighlightPoi (p0, p1, p2, p3, p4));
                        // Writes the override's changes to p3 back into the Java array; a null
                        // array is skipped.
                        if (p3 != null)
                                JNIEnv.CopyArray (p3, native_p3);
                        // Returns only after the array has been synchronized.
                        return __ret;
                }
#pragma warning restore 0169

                /// <summary>
                /// Delegate cache for isApplicationInForeground.
                /// </summary>
                static Delegate cb_isApplicationInForeground_I;
#pragma warning disable 0169
                /// <summary>
                /// Connector for isApplicationInForeground.
                /// </summary>
                static Delegate GetIsApplicationInForeground_IHandler ()
                {
                        // One int argument; the result is an object handle.
                        if (cb_isApplicationInForeground_I == null)
                                cb_isApplicationInForeground_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_IsApplicationInForeground_I);
                        return cb_isApplicationInForeground_I;
                }

                /// <summary>
                /// Returns a boxed java.lang.Integer, not a primitive int, so the result travels as
                /// an object reference.
                /// </summary>
                [global::Android.Runtime.Register ("isApplicationInForeground", "(I)Ljava/lang/Integer;", "GetIsApplicationInForeground_IHandler")]
                [return: global::Android.Runtime.GeneratedEnumAttribute]
                static IntPtr n_IsApplicationInForeground_I (IntPtr jnienv, IntPtr native__this, int p0)
                {
                        // Resolves the managed stub.
                        global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                        // Converts the override's result into a local Integer reference.
                        return JNIEnv.ToLocalJniHandle (__this.IsApplicationInForeground (p0));
                }
#pragma warning restore 0169

                /// <summary>
                /// Delegate cache for isApplicationRunning.
                /// </summary>
                static Delegate cb_isApplicationRunning_I;
#pragma warning disable 0169
                /// <summary>
                /// Connector for isApplicationRunning.
                /// </summary>
                static Delegate GetIsApplicationRunning_IHandler ()
                {
                        // One int argument; the result is an object handle.
                        if (cb_isApplicationRunning_I == null)
                                cb_isApplicationRunning_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_IsApplicationRunning_I);
                        return cb_isApplicationRunning_I;
                }

                /// <summary>
                /// Returns a boxed java.lang.Boolean object reference, not a primitive boolean.
                /// </summary>
                [global::Android.Runtime.Register ("isApplicationRunning", "(I)Ljava/lang/Boolean;", "GetIsApplicationRunning_IHandler")]
                [return: global::Android.Runtime.GeneratedEnumAttribute]
                static IntPtr n_IsApplicationRunning_I (IntPtr jnienv, IntPtr native__this, int p0)
                {
                        // Resolves the managed stub.
                        global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                        // Converts the override's result into a local Boolean reference.
                        return JNIEnv.ToLocalJniHandle (__this.IsApplicationRunning (p0));
                }
#pragma warning restore 0169

                /// <summary>
                /// Delegate cache for loadComputedRoute.
                /// </summary>
                static Delegate cb_loadComputedRoute_Ljava_lang_String_II;
#pragma warning disable 0169
                /// <summary>
                /// Connector for loadComputedRoute.
                /// </summary>
                static Delegate GetLoadComputedRoute_Ljava_lang_String_IIHandler ()
                {
                        // (Ljava/lang/String;II) gives a String handle and two ints.
                        if (cb_loadComputedRoute_Ljava_lang_String_II == null)
                                cb_loadComputedRoute_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, IntPtr>) n_LoadComputedRoute_Ljava_lang_String_II);
                        return cb_loadComputedRoute_Ljava_lang_String_II;
                }

                /// <summary>
                /// Returns a single LoadComputedRouteResult.
                /// </summary>
                [global::Android.Runtime.Register ("loadComputedRoute", "(Ljava/lang/String;II)Lcom/cyradex/sdk/route/LoadComputedRouteResult;", "GetLoadComputedRoute_Ljava_lang_String_IIHandler")]
                [return: global::Android.Runtime.GeneratedEnumAttribute]
                static IntPtr n_LoadComputedRoute_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
                {
                        // Resolves the managed stub.
                        global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                        // Converts the String argument.
                        string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                        // Returns a local reference to the result object.
                        return JNIEnv.ToLocalJniHandle (__this.LoadComputedRoute (p0, p1, p2));
                }
#pragma warning restore 0169

                /// <summary>
                /// Delegate cache for loadExternalFile.
                /// </summary>
                static Delegate cb_loadExternalFile_Ljava_lang_String_II;
#pragma warning disable 0169
                /// <summary>
                /// Connector for loadExternalFile.
                /// </summary>
                static Delegate GetLoadExternalFile_Ljava_lang_String_IIHandler ()
                {
                        // (Ljava/lang/String;II) gives a String handle and two ints.
                        if (cb_loadExternalFile_Ljava_lang_String_II == null)
                                cb_loadExternalFile_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, IntPtr>) n_LoadExternalFile_Ljava_lang_String_II);
                        return cb_loadExternalFile_Ljava_lang_String_II;
                }

                /// <summary>
                /// $ in LoadJniCallback$LoadStatus is the JNI form of a nested type, so the result
                /// is LoadStatus nested inside LoadJniCallback.
                /// </summary>
                [global::Android.Runtime.Register ("loadExternalFile", "(Ljava/lang/String;II)Lcom/cyradex/sdk/LoadJniCallback$LoadStatus;", "GetLoadExternalFile_Ljava_lang_String_IIHandler")]
                [return: global::Android.Runtime.GeneratedEnumAttribute]
                static IntPtr n_LoadExternalFile_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
                {
                        // Resolves the managed stub.
                        global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                        // Converts the String argument.
                        string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                        // Returns a local reference to the LoadStatus result.
                        return JNIEnv.ToLocalJniHandle (__this.LoadExternalFile (p0, p1, p2));
                }
#pragma warning restore 0169

                /// <summary>
                /// Delegate cache for loadGFFile.
                /// </summary>
                static Delegate cb_loadGFFile_Ljava_lang_String_I;
#pragma warning disable 0169
                /// <summary>
                /// Connector for loadGFFile.
                /// </summary>
                static Delegate GetLoadGFFile_Ljava_lang_String_IHandler ()
                {
                        // (Ljava/lang/String;I) gives a String handle and an int.
                        if (cb_loadGFFile_Ljava_lang_String_I == null)
                                cb_loadGFFile_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_LoadGFFile_Ljava_lang_String_I);
                        return cb_loadGFFile_Ljava_lang_String_I;
                }

                /// <summary>
                /// Returns a single LoadGFStatus.
                /// </summary>
                [global::Android.Runtime.Register ("loadGFFile", "(Ljava/lang/String;I)Lcom/cyradex/sdk/gestures/LoadGFStatus;", "GetLoadGFFile_Ljava_lang_String_IHandler")]
                [return: global::Android.Runtime.GeneratedEnumAttribute]
                static IntPtr n_LoadGFFile_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
                {
                        // Resolves the managed stub.
                        global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                        // Converts the String argument.
                        string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                        // Returns a local reference to the result.
                        return JNIEnv.ToLocalJniHandle (__this.LoadGFFile (p0, p1));
                }
#pragma warning restore 0169

                /// <summary>
                /// Delegate cache for locationFromAddress.
                /// </summary>
                static Delegate cb_locationFromAddress_Ljava_lang_String_ZZI;
#pragma warning disable 0169
                /// <summary>
                /// Connector for locationFromAddress.
                /// </summary>
                static Delegate GetLocationFromAddress_Ljava_lang_String_ZZIHandler ()
                {
                        // (Ljava/lang/String;ZZI) gives a String handle, two bools and an int; the
                        // two bools are told apart only by position, so their order must match the
                        // descriptor.
                        if (cb_locationFromAddress_Ljava_lang_String_ZZI == null)
                                cb_locationFromAddress_Ljava_lang_String_ZZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, bool, int, IntPtr>) n_LocationFromAddress_Ljava_lang_String_ZZI);
                        return cb_locationFromAddress_Ljava_lang_String_ZZI;
                }

                /// <summary>
                /// Returns a single GeoLocation object.
                /// </summary>
                [global::Android.Runtime.Register ("locationFromAddress", "(Ljava/lang/String;ZZI)Lcom/cyradex/sdk/geo/GeoLocation;", "GetLocationFromAddress_Ljava_lang_String_ZZIHandler")]
                [return: global::Android.Runtime.GeneratedEnumAttribute]
                static IntPtr n_LocationFromAddress_Ljava_lang_String_ZZI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, bool p2, int p3)
                {
                        // Resolves the managed stub.
                        global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                        // Converts the String argument.
                        string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                        // Returns a local reference to the GeoLocation result.
                        return JNIEnv.ToLocalJniHandle (__this.LocationFromAddress (p0, p1, p2, p3));
                }
#pragma warning restore 0169

                /// <summary>
                /// Delegate cache for locationFromAddressEx2.
                /// </summary>
                static Delegate cb_locationFromAddressEx2_Ljava_lang_String_ZZI;
#pragma warning disable 0169
                /// <summary>
                /// Connector for locationFromAddressEx2.
                /// </summary>
                static Delegate GetLocationFromAddressEx2_Ljava_lang_String_ZZIHandler ()
                {
                        // Same (Ljava/lang/String;ZZI) shape as locationFromAddress.
                        if (cb_locationFromAddressEx2_Ljava_lang_String_ZZI == null)
                                cb_locationFromAddressEx2_Ljava_lang_String_ZZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, bool, int, IntPtr>) n_LocationFromAddressEx2_Ljava_lang_String_ZZI);
                        return cb_locationFromAddressEx2_Ljava_lang_String_ZZI;
                }

                /// <summary>
                /// Takes the same arguments as locationFromAddress but returns Bundle[] instead of
                /// one GeoLocation.
                /// </summary>
                [global::Android.Runtime.Register ("locationFromAddressEx2", "(Ljava/lang/String;ZZI)[Landroid/os/Bundle;", "GetLocationFromAddressEx2_Ljava_lang_String_ZZIHandler")]
                [return: global::Android.Runtime.GeneratedEnumAttribute]
                static IntPtr n_LocationFromAddressEx2_Ljava_lang_String_ZZI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, bool p2, int p3)
                {
                        // Resolves the managed stub.
                        global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                        // Converts the String argument.
                        string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                        // Copies the Bundle array into a new Java array.
                        return JNIEnv.NewArray(__this.LocationFromAddressEx2 (p0, p1, p2, p3));
                }
#pragma warning restore 0169

                /// <summary>
                /// Delegate cache for locationFromAddressEx, filled by the getter below.
                /// </summary>
                static Delegate cb_locationFromAddressEx_Ljava_lang_String_ZI;
#pragma warning disable 0169
                /// <summary>
                /// Connector for locationFromAddressEx.
                /// </summary>
                static Delegate GetLocationFromAddressEx_Ljava_lang_String_ZIHandler ()
                {
                        // (Ljava/lang/String;ZI) gives a String handle, a bool and an int, so this
                        // has one bool fewer than locationFromAddress.
                        if (cb_locationFromAddressEx_Ljava_lang_String_ZI == null)
                                cb_locationFromAddressEx_Ljava_lang_String_ZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, int, IntPtr>) n_LocationFromAddressEx_Ljava_lang_String_ZI);
                        // Returns the cached delegate once it has been built.
                        return cb_locationFromAddressEx_Ljava_lang_String_ZI;
                }
#pragma warning restore 0169

        }
}
