/*
 * Connects a remote service's Java proxy methods to managed code in both directions. Each Java
 * method has a pair of static members. The first is a handler getter that builds a delegate once
 * and caches it. The second is an n_ callback, wrapped by that delegate, which turns incoming JNI
 * handles into managed values, calls the managed virtual method and hands the result back as a JNI
 * handle. Each managed virtual method goes the other way: it converts its arguments to JNI values,
 * invokes the Java method through _members by a name-and-signature key, and wraps the returned
 * Bundle or Bundle array. The Register attribute on each managed method names the Java method, its
 * JNI signature and the handler getter, which links the two halves. int[] arguments are copied
 * back after the call in both directions, so writes made by the callee reach the caller's array.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cyradex.Sdk.Aidl
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sdk.aidl']/class[@name='IRemoteCyradexService.Stub']"
	public abstract partial class RemoteCyradexServiceStub : global::Android.OS.Binder, global::Com.Cyradex.Sdk.Aidl.IRemoteCyradexService
	{
		// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sdk.aidl']/class[@name='IRemoteCyradexService.Stub.Proxy']"
		public partial class Proxy : global::Java.Lang.Object, global::Com.Cyradex.Sdk.Aidl.IRemoteCyradexService
		{

#pragma warning disable 0169
			/// <summary>
			/// Connector named in the Register attribute of GetLocationRoadInfo, so it is reached
			/// through that string rather than by a direct call. The delegate is built on the first
			/// request and stored in cb_getLocationRoadInfo_arrayII. Every later request returns
			/// that same instance.
			/// </summary>
			static Delegate GetGetLocationRoadInfo_arrayIIHandler ()
			{
				if (cb_getLocationRoadInfo_arrayII == null)
					cb_getLocationRoadInfo_arrayII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_GetLocationRoadInfo_arrayII);
				return cb_getLocationRoadInfo_arrayII;
			}

			/// <summary>
			/// Runs when Java calls getLocationRoadInfo on a peer of this class. DoNotTransfer
			/// leaves every incoming handle owned by the JNI caller, so this method deletes none of
			/// them.
			/// </summary>
			static IntPtr n_GetLocationRoadInfo_arrayII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// GetArray copies the Java int array into a separate managed int[]. Changes made
				// to it by the override do not reach Java until the copy-back below.
				int[] p0 = (int[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int));
				// The override runs before the copy-back, so all of its writes into p0 are
				// complete when they are copied. ToLocalJniHandle turns the returned Bundle into a
				// local reference that is passed back to the Java caller.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetLocationRoadInfo (p0, p1));
				// Writes the managed elements back into the caller's Java array, which gives the
				// parameter in-out behaviour. For example, if the override sets p0[0] = 4, the
				// Java caller then reads 4 from its own array. The copy is skipped when no array
				// was passed.
				if (p0 != null)
					JNIEnv.CopyArray (p0, native_p0);
				return __ret;
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Same lazy caching as the other getters, keyed on cb_getMapCorrectionEvents_I. The
			/// Func type lists the JNIEnv pointer, the object handle, the int argument and the
			/// returned handle, in that order.
			/// </summary>
			static Delegate GetGetMapCorrectionEvents_IHandler ()
			{
				if (cb_getMapCorrectionEvents_I == null)
					cb_getMapCorrectionEvents_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetMapCorrectionEvents_I);
				return cb_getMapCorrectionEvents_I;
			}

			/// <summary>
			/// Only a primitive argument, so the int passes straight through with no decoding and
			/// no copy-back.
			/// </summary>
			static IntPtr n_GetMapCorrectionEvents_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.GetMapCorrectionEvents (p0));
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Compared with the int-only getters, the delegate type has one extra IntPtr for the
			/// Java String handle, placed ahead of the int.
			/// </summary>
			static Delegate GetGetMapVersion_Ljava_lang_String_IHandler ()
			{
				if (cb_getMapVersion_Ljava_lang_String_I == null)
					cb_getMapVersion_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_GetMapVersion_Ljava_lang_String_I);
				return cb_getMapVersion_Ljava_lang_String_I;
			}

			static IntPtr n_GetMapVersion_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// GetString reads the Java string into a managed string. Under DoNotTransfer the
				// handle itself stays with the caller.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.GetMapVersion (p0, p1));
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Builds the getMobileData delegate on first request and reuses it afterwards.
			/// </summary>
			static Delegate GetGetMobileData_IHandler ()
			{
				if (cb_getMobileData_I == null)
					cb_getMobileData_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetMobileData_I);
				return cb_getMobileData_I;
			}

			/// <summary>
			/// Forwards the int unchanged and returns the Bundle as a local JNI handle.
			/// </summary>
			static IntPtr n_GetMobileData_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.GetMobileData (p0));
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Cached delegate for getNextInstruction, built on first request.
			/// </summary>
			static Delegate GetGetNextInstruction_IHandler ()
			{
				if (cb_getNextInstruction_I == null)
					cb_getNextInstruction_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetNextInstruction_I);
				return cb_getNextInstruction_I;
			}

			/// <summary>
			/// Same shape as the other single-int callbacks: look up the managed peer, call, and
			/// return a local handle.
			/// </summary>
			static IntPtr n_GetNextInstruction_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.GetNextInstruction (p0));
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Cached delegate for getPoiCategoryList. Its return is still a single IntPtr, because
			/// a Java array is passed as one handle.
			/// </summary>
			static Delegate GetGetPoiCategoryList_IHandler ()
			{
				if (cb_getPoiCategoryList_I == null)
					cb_getPoiCategoryList_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetPoiCategoryList_I);
				return cb_getPoiCategoryList_I;
			}

			/// <summary>
			/// The result is a Bundle[], so NewArray builds a new Java object array from it instead
			/// of wrapping a single object with ToLocalJniHandle.
			/// </summary>
			static IntPtr n_GetPoiCategoryList_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewArray (__this.GetPoiCategoryList (p0));
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// The delegate type includes a bool for the Java boolean argument, between the string
			/// handle and the int.
			/// </summary>
			static Delegate GetGetPoiList_Ljava_lang_String_ZIHandler ()
			{
				if (cb_getPoiList_Ljava_lang_String_ZI == null)
					cb_getPoiList_Ljava_lang_String_ZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, int, IntPtr>) n_GetPoiList_Ljava_lang_String_ZI);
				return cb_getPoiList_Ljava_lang_String_ZI;
			}

			/// <summary>
			/// The bool arrives already converted from the JNI boolean, so only the string handle
			/// needs decoding.
			/// </summary>
			static IntPtr n_GetPoiList_Ljava_lang_String_ZI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, int p2)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// As with the other array results, NewArray produces the Java Bundle array handed
				// back to the caller.
				return JNIEnv.NewArray (__this.GetPoiList (p0, p1, p2));
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Delegate type with five int parameters, matching the (IIIII) JNI signature.
			/// </summary>
			static Delegate GetGetPoiOnRoute_IIIIIHandler ()
			{
				if (cb_getPoiOnRoute_IIIII == null)
					cb_getPoiOnRoute_IIIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, int, int, IntPtr>) n_GetPoiOnRoute_IIIII);
				return cb_getPoiOnRoute_IIIII;
			}

			/// <summary>
			/// All five ints pass through in order, and the Bundle[] result is converted with
			/// NewArray.
			/// </summary>
			static IntPtr n_GetPoiOnRoute_IIIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3, int p4)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewArray (__this.GetPoiOnRoute (p0, p1, p2, p3, p4));
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Cached delegate for getRouteInfo, taking a bool then an int.
			/// </summary>
			static Delegate GetGetRouteInfo_ZIHandler ()
			{
				if (cb_getRouteInfo_ZI == null)
					cb_getRouteInfo_ZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, int, IntPtr>) n_GetRouteInfo_ZI);
				return cb_getRouteInfo_ZI;
			}

			/// <summary>
			/// No object arguments to decode, so the only conversion is on the returned Bundle.
			/// </summary>
			static IntPtr n_GetRouteInfo_ZI (IntPtr jnienv, IntPtr native__this, bool p0, int p1)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.GetRouteInfo (p0, p1));
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Cached delegate for getRouteStatus.
			/// </summary>
			static Delegate GetGetRouteStatus_IHandler ()
			{
				if (cb_getRouteStatus_I == null)
					cb_getRouteStatus_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetRouteStatus_I);
				return cb_getRouteStatus_I;
			}

			/// <summary>
			/// Forwards the int and returns the Bundle as a local handle.
			/// </summary>
			static IntPtr n_GetRouteStatus_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.GetRouteStatus (p0));
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Cached delegate for getUniqueDeviceId.
			/// </summary>
			static Delegate GetGetUniqueDeviceId_IHandler ()
			{
				if (cb_getUniqueDeviceId_I == null)
					cb_getUniqueDeviceId_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetUniqueDeviceId_I);
				return cb_getUniqueDeviceId_I;
			}

			/// <summary>
			/// Single-int callback. No arguments need conversion.
			/// </summary>
			static IntPtr n_GetUniqueDeviceId_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.GetUniqueDeviceId (p0));
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Cached delegate for goOnline, with a (bool, int) argument pair.
			/// </summary>
			static Delegate GetGoOnline_ZIHandler ()
			{
				if (cb_goOnline_ZI == null)
					cb_goOnline_ZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, int, IntPtr>) n_GoOnline_ZI);
				return cb_goOnline_ZI;
			}

			/// <summary>
			/// Forwards the bool and int unchanged to the managed GoOnline.
			/// </summary>
			static IntPtr n_GoOnline_ZI (IntPtr jnienv, IntPtr native__this, bool p0, int p1)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.GoOnline (p0, p1));
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Cached delegate for gpsSwitchOn, with the same (bool, int) shape as goOnline.
			/// </summary>
			static Delegate GetGpsSwitchOn_ZIHandler ()
			{
				if (cb_gpsSwitchOn_ZI == null)
					cb_gpsSwitchOn_ZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, int, IntPtr>) n_GpsSwitchOn_ZI);
				return cb_gpsSwitchOn_ZI;
			}

			/// <summary>
			/// Forwards both primitives and wraps the Bundle result as a local handle.
			/// </summary>
			static IntPtr n_GpsSwitchOn_ZI (IntPtr jnienv, IntPtr native__this, bool p0, int p1)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.GpsSwitchOn (p0, p1));
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// The delegate type carries four IntPtr arguments (three strings and an int array),
			/// then the int, then the returned handle.
			/// </summary>
			static Delegate GetHighlightPoi_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayIIHandler ()
			{
				if (cb_highlightPoi_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayII == null)
					cb_highlightPoi_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr>) n_HighlightPoi_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayII);
				return cb_highlightPoi_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayII;
			}

			/// <summary>
			/// The widest callback here: three strings and an int array are decoded before the
			/// managed call.
			/// </summary>
			static IntPtr n_HighlightPoi_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, int p4)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
				// The int array is copied into managed memory, as in
				// n_GetLocationRoadInfo_arrayII.
				int[] p3 = (int[]) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (int));
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.HighlightPoi (p0, p1, p2, p3, p4));
				// Only p3 is copied back, because strings are immutable and cannot carry changes
				// to the caller. The copy is skipped when no array was passed.
				if (p3 != null)
					JNIEnv.CopyArray (p3, native_p3);
				return __ret;
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Cached delegate for isApplicationInForeground.
			/// </summary>
			static Delegate GetIsApplicationInForeground_IHandler ()
			{
				if (cb_isApplicationInForeground_I == null)
					cb_isApplicationInForeground_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_IsApplicationInForeground_I);
				return cb_isApplicationInForeground_I;
			}

			/// <summary>
			/// Single-int callback that returns the Bundle as a local handle.
			/// </summary>
			static IntPtr n_IsApplicationInForeground_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.IsApplicationInForeground (p0));
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Cached delegate for isApplicationRunning.
			/// </summary>
			static Delegate GetIsApplicationRunning_IHandler ()
			{
				if (cb_isApplicationRunning_I == null)
					cb_isApplicationRunning_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_IsApplicationRunning_I);
				return cb_isApplicationRunning_I;
			}

			/// <summary>
			/// Looks up the managed peer without taking ownership of its handle, then forwards the
			/// int.
			/// </summary>
			static IntPtr n_IsApplicationRunning_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.IsApplicationRunning (p0));
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Builds and caches the delegate for loadComputedRoute. Its Func type takes a string
			/// handle and two ints.
			/// </summary>
			static Delegate GetLoadComputedRoute_Ljava_lang_String_IIHandler ()
			{
				if (cb_loadComputedRoute_Ljava_lang_String_II == null)
					cb_loadComputedRoute_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, IntPtr>) n_LoadComputedRoute_Ljava_lang_String_II);
				return cb_loadComputedRoute_Ljava_lang_String_II;
			}
#pragma warning restore 0169

			// AIDL declaration: Android.OS.Bundle getLocationAddressInfo(int[] p0, int p1);
			[global::Android.Runtime.Register ("getLocationAddressInfo", "([II)Landroid/os/Bundle;", "GetGetLocationAddressInfo_arrayIIHandler")]
			public unsafe virtual global::Android.OS.Bundle GetLocationAddressInfo (int[] p0, int p1)
			{
				const string __id = "getLocationAddressInfo.([II)Landroid/os/Bundle;";
				// Creates a Java int array holding a copy of p0's elements. This local reference
				// is released in the finally block.
				IntPtr native_p0 = JNIEnv.NewArray (p0);
				try {
					// The argument buffer lives on the stack and holds one slot per Java
					// parameter, in declaration order.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (p1);
					// Virtual invocation, so if a Java subclass overrides getLocationAddressInfo,
					// that override is the code that runs.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// TransferLocalRef hands the returned local reference to the Bundle wrapper,
					// which then owns it.
					return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Runs even if the Java call throws. The copy-back lets Java-side writes reach
					// the caller. For example, with GetLocationAddressInfo(new[] {3, 5}, 7), if
					// the Java method stores 9 at index 0, p0 becomes {9, 5}. The null guard skips
					// both steps when the caller passed no array.
					if (p0 != null) {
						JNIEnv.CopyArray (native_p0, p0);
						JNIEnv.DeleteLocalRef (native_p0);
					}
				}
			}

			// AIDL declaration: Android.OS.Bundle getLocationRoadInfo(int[] p0, int p1);
			[global::Android.Runtime.Register ("getLocationRoadInfo", "([II)Landroid/os/Bundle;", "GetGetLocationRoadInfo_arrayIIHandler")]
			public unsafe virtual global::Android.OS.Bundle GetLocationRoadInfo (int[] p0, int p1)
			{
				const string __id = "getLocationRoadInfo.([II)Landroid/os/Bundle;";
				// Same array round trip as GetLocationAddressInfo: copy in, call, copy back,
				// release.
				IntPtr native_p0 = JNIEnv.NewArray (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (p1);
					// The call resolves getLocationRoadInfo on the Java object through the cached
					// key above.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Copy-back and release happen together, and only when an array was supplied.
					if (p0 != null) {
						JNIEnv.CopyArray (native_p0, p0);
						JNIEnv.DeleteLocalRef (native_p0);
					}
				}
			}

			// AIDL declaration: Android.OS.Bundle getMapCorrectionEvents(int p0);
			[global::Android.Runtime.Register ("getMapCorrectionEvents", "(I)Landroid/os/Bundle;", "GetGetMapCorrectionEvents_IHandler")]
			public unsafe virtual global::Android.OS.Bundle GetMapCorrectionEvents (int p0)
			{
				// Only an int argument, so no JNI objects are created and no try/finally cleanup
				// is needed.
				const string __id = "getMapCorrectionEvents.(I)Landroid/os/Bundle;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Object-returning virtual call. The returned handle is a local reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// AIDL declaration: Android.OS.Bundle getMapVersion(String p0, int p1);
			[global::Android.Runtime.Register ("getMapVersion", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetGetMapVersion_Ljava_lang_String_IHandler")]
			public unsafe virtual global::Android.OS.Bundle GetMapVersion (string p0, int p1)
			{
				const string __id = "getMapVersion.(Ljava/lang/String;I)Landroid/os/Bundle;";
				// NewString creates a Java string local reference from p0. The finally block
				// releases it whether or not the call succeeds.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (p1);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releasing the local reference here keeps repeated calls from piling up
					// references in the current JNI frame.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// AIDL declaration: Android.OS.Bundle getMobileData(int p0);
			[global::Android.Runtime.Register ("getMobileData", "(I)Landroid/os/Bundle;", "GetGetMobileData_IHandler")]
			public unsafe virtual global::Android.OS.Bundle GetMobileData (int p0)
			{
				// Single-int call returning one Bundle.
				const string __id = "getMobileData.(I)Landroid/os/Bundle;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// AIDL declaration: Android.OS.Bundle getNextInstruction(int p0);
			[global::Android.Runtime.Register ("getNextInstruction", "(I)Landroid/os/Bundle;", "GetGetNextInstruction_IHandler")]
			public unsafe virtual global::Android.OS.Bundle GetNextInstruction (int p0)
			{
				// Single-int call returning one Bundle, with the same lookup key pattern.
				const string __id = "getNextInstruction.(I)Landroid/os/Bundle;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// AIDL declaration: Android.OS.Bundle[] getPoiCategoryList(int p0);
			[global::Android.Runtime.Register ("getPoiCategoryList", "(I)[Landroid/os/Bundle;", "GetGetPoiCategoryList_IHandler")]
			public unsafe virtual global::Android.OS.Bundle[] GetPoiCategoryList (int p0)
			{
				// [Landroid/os/Bundle; in the descriptor marks the return as an array of Bundle
				// objects.
				const string __id = "getPoiCategoryList.(I)[Landroid/os/Bundle;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// GetArray converts the Java array into a managed Bundle[]. Under TransferLocalRef
				// it also takes ownership of the array's local reference.
				return (global::Android.OS.Bundle[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Android.OS.Bundle));
			}

			// AIDL declaration: Android.OS.Bundle[] getPoiList(String p0, boolean p1, int p2);
			[global::Android.Runtime.Register ("getPoiList", "(Ljava/lang/String;ZI)[Landroid/os/Bundle;", "GetGetPoiList_Ljava_lang_String_ZIHandler")]
			public unsafe virtual global::Android.OS.Bundle[] GetPoiList (string p0, bool p1, int p2)
			{
				// In the descriptor, Z stands for the Java boolean parameter.
				const string __id = "getPoiList.(Ljava/lang/String;ZI)[Landroid/os/Bundle;";
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue (native_p0);
					// The bool is packed into a JNI boolean argument slot.
					__args [1] = new JniArgumentValue (p1);
					__args [2] = new JniArgumentValue (p2);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// The array result is converted the same way as in GetPoiCategoryList.
					return (global::Android.OS.Bundle[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Android.OS.Bundle));
				} finally {
					// Only the string was created here, so it is the only reference to release.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// AIDL declaration: Android.OS.Bundle[] getPoiOnRoute(int p0, int p1, int p2, int p3, int p4);
			[global::Android.Runtime.Register ("getPoiOnRoute", "(IIIII)[Landroid/os/Bundle;", "GetGetPoiOnRoute_IIIIIHandler")]
			public unsafe virtual global::Android.OS.Bundle[] GetPoiOnRoute (int p0, int p1, int p2, int p3, int p4)
			{
				// Five int parameters, matching (IIIII) in the descriptor.
				const string __id = "getPoiOnRoute.(IIIII)[Landroid/os/Bundle;";
				// Five slots, filled in parameter order, since JNI arguments are positional.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The Bundle array result is converted to managed form, and ownership of its
				// reference is taken.
				return (global::Android.OS.Bundle[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Android.OS.Bundle));
			}

			// AIDL declaration: Android.OS.Bundle getRouteInfo(boolean p0, int p1);
			[global::Android.Runtime.Register ("getRouteInfo", "(ZI)Landroid/os/Bundle;", "GetGetRouteInfo_ZIHandler")]
			public unsafe virtual global::Android.OS.Bundle GetRouteInfo (bool p0, int p1)
			{
				// ZI in the descriptor: a boolean followed by an int.
				const string __id = "getRouteInfo.(ZI)Landroid/os/Bundle;";
				// Two primitives only, so no try/finally cleanup is needed.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// AIDL declaration: Android.OS.Bundle getRouteStatus(int p0);
			[global::Android.Runtime.Register ("getRouteStatus", "(I)Landroid/os/Bundle;", "GetGetRouteStatus_IHandler")]
			public unsafe virtual global::Android.OS.Bundle GetRouteStatus (int p0)
			{
				// Single-int call returning one Bundle.
				const string __id = "getRouteStatus.(I)Landroid/os/Bundle;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// AIDL declaration: Android.OS.Bundle getUniqueDeviceId(int p0);
			[global::Android.Runtime.Register ("getUniqueDeviceId", "(I)Landroid/os/Bundle;", "GetGetUniqueDeviceId_IHandler")]
			public unsafe virtual global::Android.OS.Bundle GetUniqueDeviceId (int p0)
			{
				// Single-int call returning one Bundle.
				const string __id = "getUniqueDeviceId.(I)Landroid/os/Bundle;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// AIDL declaration: Android.OS.Bundle goOnline(boolean p0, int p1);
			[global::Android.Runtime.Register ("goOnline", "(ZI)Landroid/os/Bundle;", "GetGoOnline_ZIHandler")]
			public unsafe virtual global::Android.OS.Bundle GoOnline (bool p0, int p1)
			{
				// Same (bool, int) shape as getRouteInfo.
				const string __id = "goOnline.(ZI)Landroid/os/Bundle;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// AIDL declaration: Android.OS.Bundle gpsSwitchOn(boolean p0, int p1);
			[global::Android.Runtime.Register ("gpsSwitchOn", "(ZI)Landroid/os/Bundle;", "GetGpsSwitchOn_ZIHandler")]
			public unsafe virtual global::Android.OS.Bundle GpsSwitchOn (bool p0, int p1)
			{
				// Same (bool, int) shape as goOnline.
				const string __id = "gpsSwitchOn.(ZI)Landroid/os/Bundle;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// AIDL declaration: Android.OS.Bundle highlightPoi(String p0, String p1, String p2, int[] p3, int p4);
			[global::Android.Runtime.Register ("highlightPoi", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;[II)Landroid/os/Bundle;", "GetHighlightPoi_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayIIHandler")]
			public unsafe virtual global::Android.OS.Bundle HighlightPoi (string p0, string p1, string p2, int[] p3, int p4)
			{
				const string __id = "highlightPoi.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;[II)Landroid/os/Bundle;";
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				IntPtr native_p2 = JNIEnv.NewString (p2);
				// All four JNI objects are created before the try block. The finally block
				// releases them after the call.
				IntPtr native_p3 = JNIEnv.NewArray (p3);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [5];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (native_p1);
					__args [2] = new JniArgumentValue (native_p2);
					__args [3] = new JniArgumentValue (native_p3);
					__args [4] = new JniArgumentValue (p4);
					// Arguments go in the same order as the Java parameters: three strings, the
					// array, then the int.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
					JNIEnv.DeleteLocalRef (native_p1);
					JNIEnv.DeleteLocalRef (native_p2);
					// The int array is the only argument copied back. Its reference is released
					// only when p3 was supplied, while the three string references are always
					// released.
					if (p3 != null) {
						JNIEnv.CopyArray (native_p3, p3);
						JNIEnv.DeleteLocalRef (native_p3);
					}
				}
			}

			// AIDL declaration: Android.OS.Bundle isApplicationInForeground(int p0);
			[global::Android.Runtime.Register ("isApplicationInForeground", "(I)Landroid/os/Bundle;", "GetIsApplicationInForeground_IHandler")]
			public unsafe virtual global::Android.OS.Bundle IsApplicationInForeground (int p0)
			{
				// Single-int call returning one Bundle.
				const string __id = "isApplicationInForeground.(I)Landroid/os/Bundle;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// AIDL declaration: Android.OS.Bundle isApplicationRunning(int p0);
			[global::Android.Runtime.Register ("isApplicationRunning", "(I)Landroid/os/Bundle;", "GetIsApplicationRunning_IHandler")]
			public unsafe virtual global::Android.OS.Bundle IsApplicationRunning (int p0)
			{
				// Single-int call. The returned Bundle wrapper owns the local reference it was
				// given.
				const string __id = "isApplicationRunning.(I)Landroid/os/Bundle;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
