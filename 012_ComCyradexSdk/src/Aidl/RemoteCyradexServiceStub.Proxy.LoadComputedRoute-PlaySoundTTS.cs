/*
 * Bridges a set of remote-service operations on the Proxy class between managed C# and Java. For
 * calls from managed code, a public virtual method turns its arguments into JNI values, invokes
 * the Java method registered under the same name and signature, and wraps the returned Java Bundle
 * or Bundle array as a managed object. For calls from Java, a static n_ method receives raw JNI
 * handles, resolves the managed Proxy and any strings, calls the virtual method so a managed
 * override runs, and hands the result back as a JNI handle. A static Get...Handler method creates
 * the delegate around its n_ method on first request and keeps it in a cb_ field, and each
 * Register attribute names that getter so the runtime can bind it. String arguments become Java
 * local references before a call and are deleted in a finally block, so they are released whether
 * the Java call returns or throws.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cyradex.Sdk.Aidl
{
	public abstract partial class RemoteCyradexServiceStub : global::Android.OS.Binder, global::Com.Cyradex.Sdk.Aidl.IRemoteCyradexService
	{
		public partial class Proxy : global::Java.Lang.Object, global::Com.Cyradex.Sdk.Aidl.IRemoteCyradexService
		{
#pragma warning disable 0169
			/// <summary>
			/// Entry point for a call arriving from Java. DoNotTransfer marks every incoming handle
			/// as borrowed from the JNI caller, which keeps ownership, so this method frees none of
			/// them. The null-forgiving operator assumes a managed peer exists for native__this.
			/// </summary>
			static IntPtr n_LoadComputedRoute_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The Java string is copied into a managed string here because the virtual method
				// takes string?, not a raw handle.
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// The call goes through the virtual method, so a managed subclass override handles
				// a call that started on the Java side.
				var __ret = __this.LoadComputedRoute (p0, p1, p2);
				// The managed Bundle's peer is handed back as a new local reference, which the
				// Java caller then owns.
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			/// <summary>
			/// The Register attribute links this method to the Java method loadComputedRoute with
			/// the JNI signature (String, int, int) returning Bundle. The third argument names the
			/// handler getter used for Java-to-managed calls. If the name or the signature is
			/// changed on only one side, the two no longer match.
			/// </summary>
			[Register ("loadComputedRoute", "(Ljava/lang/String;II)Landroid/os/Bundle;", "GetLoadComputedRoute_Ljava_lang_String_IIHandler")]
			public virtual unsafe Android.OS.Bundle? LoadComputedRoute (string? p0, int p1, int p2)
			{
				// The key combines the method name and the signature with a dot. _members uses it
				// to look up the Java method ID, so it must repeat the Register signature exactly.
				const string __id = "loadComputedRoute.(Ljava/lang/String;II)Landroid/os/Bundle;";
				// Creates a Java local reference holding a copy of p0. It is released in the
				// finally block below, so it does not stay in the thread's local reference table.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// The argument block lives on the stack, so the call makes no heap allocation.
					// Its length must equal the parameter count in the signature, here 3.
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					// Slots follow the JNI parameter order: the string reference first, then the
					// two ints.
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (p1);
					__args [2] = new JniArgumentValue (p2);
					// The call is dispatched virtually on the Java side, so an override in a Java
					// subclass of the proxy runs. The result is a raw object reference.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// TransferLocalRef passes ownership of the returned local reference to the
					// wrapper, so __rm must not be deleted separately.
					return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Runs after the return value has been wrapped, and also when the Java call
					// throws, so the string reference is freed on both paths.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Creates the delegate on first request and reuses it on later requests. The Func type
			/// arguments follow the n_ method exactly: JNI environment, instance, string handle,
			/// two ints, and an IntPtr result.
			/// </summary>
			static Delegate GetLoadExternalFile_Ljava_lang_String_IIHandler ()
			{
				// The check is not locked, so concurrent first calls may each build a delegate;
				// the last assignment is the one kept.
				if (cb_loadExternalFile_Ljava_lang_String_II == null)
					cb_loadExternalFile_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, IntPtr>) n_LoadExternalFile_Ljava_lang_String_II);
				return cb_loadExternalFile_Ljava_lang_String_II;
			}

			/// <summary>
			/// Same borrowed-handle pattern as the other n_ entry points. The Java string is copied
			/// to managed form before LoadExternalFile is dispatched virtually.
			/// </summary>
			static IntPtr n_LoadExternalFile_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				var __ret = __this.LoadExternalFile (p0, p1, p2);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			/// <summary>
			/// The signature (Ljava/lang/String;II) must stay in step with the three stackalloc
			/// slots and with __id below.
			/// </summary>
			[Register ("loadExternalFile", "(Ljava/lang/String;II)Landroid/os/Bundle;", "GetLoadExternalFile_Ljava_lang_String_IIHandler")]
			public virtual unsafe Android.OS.Bundle? LoadExternalFile (string? p0, int p1, int p2)
			{
				const string __id = "loadExternalFile.(Ljava/lang/String;II)Landroid/os/Bundle;";
				// This local reference is released in the finally block, even if
				// InvokeVirtualObjectMethod throws.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (p1);
					__args [2] = new JniArgumentValue (p2);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// The handler delegate type has one int after the string handle, which mirrors the
			/// (String, int) Java signature.
			/// </summary>
			static Delegate GetLoadGFFile_Ljava_lang_String_IHandler ()
			{
				if (cb_loadGFFile_Ljava_lang_String_I == null)
					cb_loadGFFile_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_LoadGFFile_Ljava_lang_String_I);
				return cb_loadGFFile_Ljava_lang_String_I;
			}

			/// <summary>
			/// Entry point from Java for loadGFFile. It resolves the managed Proxy and string, then
			/// returns the result as a local JNI handle.
			/// </summary>
			static IntPtr n_LoadGFFile_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				var __ret = __this.LoadGFFile (p0, p1);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			/// <summary>
			/// Binds loadGFFile with the signature (String, int) returning Bundle.
			/// </summary>
			[Register ("loadGFFile", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetLoadGFFile_Ljava_lang_String_IHandler")]
			public virtual unsafe Android.OS.Bundle? LoadGFFile (string? p0, int p1)
			{
				const string __id = "loadGFFile.(Ljava/lang/String;I)Landroid/os/Bundle;";
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// Two slots match the two Java parameters. A larger or smaller block would not
					// fit the method ID's signature.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (p1);
					// Looked up by __id and dispatched virtually on the Java object.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// In the Func type, bool stands for each JNI Z parameter. The order string, bool,
			/// bool, int must match the n_ method.
			/// </summary>
			static Delegate GetLocationFromAddress_Ljava_lang_String_ZZIHandler ()
			{
				if (cb_locationFromAddress_Ljava_lang_String_ZZI == null)
					cb_locationFromAddress_Ljava_lang_String_ZZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, bool, int, IntPtr>) n_LocationFromAddress_Ljava_lang_String_ZZI);
				return cb_locationFromAddress_Ljava_lang_String_ZZI;
			}

			/// <summary>
			/// The Java booleans arrive as bool, and the int stays as an int with no conversion.
			/// </summary>
			static IntPtr n_LocationFromAddress_Ljava_lang_String_ZZI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, bool p2, int p3)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				var __ret = __this.LocationFromAddress (p0, p1, p2, p3);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			/// <summary>
			/// In the JNI signature, Z means boolean, so (String, boolean, boolean, int) maps to p0
			/// through p3 in that order.
			/// </summary>
			[Register ("locationFromAddress", "(Ljava/lang/String;ZZI)Landroid/os/Bundle;", "GetLocationFromAddress_Ljava_lang_String_ZZIHandler")]
			public virtual unsafe Android.OS.Bundle? LocationFromAddress (string? p0, bool p1, bool p2, int p3)
			{
				const string __id = "locationFromAddress.(Ljava/lang/String;ZZI)Landroid/os/Bundle;";
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// Four slots: one string reference, two booleans and one int.
					JniArgumentValue* __args = stackalloc JniArgumentValue [4];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (p1);
					__args [2] = new JniArgumentValue (p2);
					__args [3] = new JniArgumentValue (p3);
					// Dispatched virtually. The returned Bundle reference is adopted by the
					// wrapper on the next line.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// The delegate shape matches locationFromAddress. Only the Java return type differs,
			/// and the delegate still returns a single IntPtr for the array handle.
			/// </summary>
			static Delegate GetLocationFromAddressEx2_Ljava_lang_String_ZZIHandler ()
			{
				if (cb_locationFromAddressEx2_Ljava_lang_String_ZZI == null)
					cb_locationFromAddressEx2_Ljava_lang_String_ZZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, bool, int, IntPtr>) n_LocationFromAddressEx2_Ljava_lang_String_ZZI);
				return cb_locationFromAddressEx2_Ljava_lang_String_ZZI;
			}

			/// <summary>
			/// Entry point for a call whose Java return type is an array of Bundle.
			/// </summary>
			static IntPtr n_LocationFromAddressEx2_Ljava_lang_String_ZZI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, bool p2, int p3)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				var __ret = __this.LocationFromAddressEx2 (p0, p1, p2, p3);
				// Unlike the single-Bundle handlers, this builds a new Java array from the managed
				// Bundle array and returns its handle to Java.
				return JNIEnv.NewArray (__ret);
			}
#pragma warning restore 0169

			/// <summary>
			/// The [ prefix in the signature marks a Java array of Bundle. The managed return type
			/// is declared without a nullable marker, unlike the single-Bundle methods.
			/// </summary>
			[Register ("locationFromAddressEx2", "(Ljava/lang/String;ZZI)[Landroid/os/Bundle;", "GetLocationFromAddressEx2_Ljava_lang_String_ZZIHandler")]
			public virtual unsafe Android.OS.Bundle[] LocationFromAddressEx2 (string? p0, bool p1, bool p2, int p3)
			{
				// The __id repeats the array return type. Without it, the lookup would not match
				// the Java method.
				const string __id = "locationFromAddressEx2.(Ljava/lang/String;ZZI)[Landroid/os/Bundle;";
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// Parameters and slot order are the same as in LocationFromAddress. Only the
					// return handling differs.
					JniArgumentValue* __args = stackalloc JniArgumentValue [4];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (p1);
					__args [2] = new JniArgumentValue (p2);
					__args [3] = new JniArgumentValue (p3);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// GetArray converts the Java array into a managed Bundle array, using
					// typeof(Bundle) as the element type, and TransferLocalRef releases the Java
					// array reference. The cast is needed because GetArray returns a general
					// Array.
					return (Android.OS.Bundle[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (Android.OS.Bundle));
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// The delegate has a single bool and an int after the string handle, matching the
			/// (String, boolean, int) signature.
			/// </summary>
			static Delegate GetLocationFromAddressEx_Ljava_lang_String_ZIHandler ()
			{
				if (cb_locationFromAddressEx_Ljava_lang_String_ZI == null)
					cb_locationFromAddressEx_Ljava_lang_String_ZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, int, IntPtr>) n_LocationFromAddressEx_Ljava_lang_String_ZI);
				return cb_locationFromAddressEx_Ljava_lang_String_ZI;
			}

			/// <summary>
			/// Like the Ex2 handler, it returns a freshly built Java array rather than a single
			/// object handle.
			/// </summary>
			static IntPtr n_LocationFromAddressEx_Ljava_lang_String_ZI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, int p2)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				var __ret = __this.LocationFromAddressEx (p0, p1, p2);
				return JNIEnv.NewArray (__ret);
			}
#pragma warning restore 0169

			/// <summary>
			/// The signature (String, boolean, int) returns an array of Bundle, so there are three
			/// parameters against Ex2's four.
			/// </summary>
			[Register ("locationFromAddressEx", "(Ljava/lang/String;ZI)[Landroid/os/Bundle;", "GetLocationFromAddressEx_Ljava_lang_String_ZIHandler")]
			public virtual unsafe Android.OS.Bundle[] LocationFromAddressEx (string? p0, bool p1, int p2)
			{
				const string __id = "locationFromAddressEx.(Ljava/lang/String;ZI)[Landroid/os/Bundle;";
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// Three slots in JNI order: string reference, boolean, int.
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (p1);
					__args [2] = new JniArgumentValue (p2);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Converts and takes over the returned Java array in the same way as
					// LocationFromAddressEx2.
					return (Android.OS.Bundle[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (Android.OS.Bundle));
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Here the string is the second Java parameter, so the delegate lists int before the
			/// string handle.
			/// </summary>
			static Delegate GetMakeUserPoiVisible_ILjava_lang_String_ZIHandler ()
			{
				if (cb_makeUserPoiVisible_ILjava_lang_String_ZI == null)
					cb_makeUserPoiVisible_ILjava_lang_String_ZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, bool, int, IntPtr>) n_MakeUserPoiVisible_ILjava_lang_String_ZI);
				return cb_makeUserPoiVisible_ILjava_lang_String_ZI;
			}

			/// <summary>
			/// Because the string arrives second, only native_p1 is converted. p0 passes through as
			/// a plain int.
			/// </summary>
			static IntPtr n_MakeUserPoiVisible_ILjava_lang_String_ZI (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, bool p2, int p3)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				var __ret = __this.MakeUserPoiVisible (p0, p1, p2, p3);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			/// <summary>
			/// Signature (int, String, boolean, int). Slot order below follows it, with the string
			/// in slot 1.
			/// </summary>
			[Register ("makeUserPoiVisible", "(ILjava/lang/String;ZI)Landroid/os/Bundle;", "GetMakeUserPoiVisible_ILjava_lang_String_ZIHandler")]
			public virtual unsafe Android.OS.Bundle? MakeUserPoiVisible (int p0, string? p1, bool p2, int p3)
			{
				const string __id = "makeUserPoiVisible.(ILjava/lang/String;ZI)Landroid/os/Bundle;";
				// Only p1 needs a Java local reference. The other three arguments are primitives
				// copied directly into the argument block.
				IntPtr native_p1 = JNIEnv.NewString (p1);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [4];
					__args [0] = new JniArgumentValue (p0);
					// The string reference goes into slot 1, not slot 0, to match the signature
					// order.
					__args [1] = new JniArgumentValue (native_p1);
					__args [2] = new JniArgumentValue (p2);
					__args [3] = new JniArgumentValue (p3);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases the one string reference this method created.
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Four int parameters and an IntPtr result. No handle needs converting apart from the
			/// instance.
			/// </summary>
			static Delegate GetMoveBitmap_IIIIHandler ()
			{
				if (cb_moveBitmap_IIII == null)
					cb_moveBitmap_IIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, int, IntPtr>) n_MoveBitmap_IIII);
				return cb_moveBitmap_IIII;
			}

			/// <summary>
			/// With no string parameters, only the Proxy instance is resolved before the virtual
			/// call.
			/// </summary>
			static IntPtr n_MoveBitmap_IIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var __ret = __this.MoveBitmap (p0, p1, p2, p3);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			/// <summary>
			/// Signature (int, int, int, int) returning Bundle.
			/// </summary>
			[Register ("moveBitmap", "(IIII)Landroid/os/Bundle;", "GetMoveBitmap_IIIIHandler")]
			public virtual unsafe Android.OS.Bundle? MoveBitmap (int p0, int p1, int p2, int p3)
			{
				const string __id = "moveBitmap.(IIII)Landroid/os/Bundle;";
				// No try/finally is needed because no local references are created before the
				// call; every argument is a primitive.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				// Dispatched virtually. Ownership of the result passes to the wrapper on the next
				// line.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

#pragma warning disable 0169
			/// <summary>
			/// The delegate order is string handle, bool, int, int, matching (String, boolean, int,
			/// int).
			/// </summary>
			static Delegate GetNavigateToAddress_Ljava_lang_String_ZIIHandler ()
			{
				if (cb_navigateToAddress_Ljava_lang_String_ZII == null)
					cb_navigateToAddress_Ljava_lang_String_ZII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, int, int, IntPtr>) n_NavigateToAddress_Ljava_lang_String_ZII);
				return cb_navigateToAddress_Ljava_lang_String_ZII;
			}

			/// <summary>
			/// Resolves the borrowed Proxy and string handles, then dispatches to
			/// NavigateToAddress.
			/// </summary>
			static IntPtr n_NavigateToAddress_Ljava_lang_String_ZII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, int p2, int p3)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				var __ret = __this.NavigateToAddress (p0, p1, p2, p3);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			/// <summary>
			/// Binds navigateToAddress. The four slots below must stay in the same order as this
			/// signature.
			/// </summary>
			[Register ("navigateToAddress", "(Ljava/lang/String;ZII)Landroid/os/Bundle;", "GetNavigateToAddress_Ljava_lang_String_ZIIHandler")]
			public virtual unsafe Android.OS.Bundle? NavigateToAddress (string? p0, bool p1, int p2, int p3)
			{
				const string __id = "navigateToAddress.(Ljava/lang/String;ZII)Landroid/os/Bundle;";
				// Freed in the finally block whether or not the Java call succeeds.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [4];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (p1);
					__args [2] = new JniArgumentValue (p2);
					__args [3] = new JniArgumentValue (p3);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Three ints and an IntPtr result, so no string conversion happens in the handler.
			/// </summary>
			static Delegate GetOnMenuCommand_IIIHandler ()
			{
				if (cb_onMenuCommand_III == null)
					cb_onMenuCommand_III = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, IntPtr>) n_OnMenuCommand_III);
				return cb_onMenuCommand_III;
			}

			/// <summary>
			/// Passes the three ints unchanged to the virtual OnMenuCommand and returns its Bundle
			/// as a local handle.
			/// </summary>
			static IntPtr n_OnMenuCommand_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var __ret = __this.OnMenuCommand (p0, p1, p2);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			/// <summary>
			/// Signature (int, int, int) returning Bundle.
			/// </summary>
			[Register ("onMenuCommand", "(III)Landroid/os/Bundle;", "GetOnMenuCommand_IIIHandler")]
			public virtual unsafe Android.OS.Bundle? OnMenuCommand (int p0, int p1, int p2)
			{
				const string __id = "onMenuCommand.(III)Landroid/os/Bundle;";
				// Only primitives are passed, so the argument block is filled directly with no
				// cleanup block.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

#pragma warning disable 0169
			/// <summary>
			/// Two string handles precede the int, so the delegate carries two IntPtr parameters
			/// before it.
			/// </summary>
			static Delegate GetOnlineServicesLogin_Ljava_lang_String_Ljava_lang_String_IHandler ()
			{
				if (cb_onlineServicesLogin_Ljava_lang_String_Ljava_lang_String_I == null)
					cb_onlineServicesLogin_Ljava_lang_String_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr>) n_OnlineServicesLogin_Ljava_lang_String_Ljava_lang_String_I);
				return cb_onlineServicesLogin_Ljava_lang_String_Ljava_lang_String_I;
			}

			/// <summary>
			/// Both Java strings are copied to managed strings before the call. Neither handle is
			/// owned here.
			/// </summary>
			static IntPtr n_OnlineServicesLogin_Ljava_lang_String_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				var __ret = __this.OnlineServicesLogin (p0, p1, p2);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			/// <summary>
			/// Signature (String, String, int) returning Bundle. Both strings become local
			/// references in the method body.
			/// </summary>
			[Register ("onlineServicesLogin", "(Ljava/lang/String;Ljava/lang/String;I)Landroid/os/Bundle;", "GetOnlineServicesLogin_Ljava_lang_String_Ljava_lang_String_IHandler")]
			public virtual unsafe Android.OS.Bundle? OnlineServicesLogin (string? p0, string? p1, int p2)
			{
				const string __id = "onlineServicesLogin.(Ljava/lang/String;Ljava/lang/String;I)Landroid/os/Bundle;";
				// Both references are created before the try block. The finally block deletes both
				// once the call has returned or thrown.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (native_p1);
					__args [2] = new JniArgumentValue (p2);
					// Dispatched virtually on the Java object with the two string references and
					// the int.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Each local reference created above is deleted here.
					JNIEnv.DeleteLocalRef (native_p0);
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Single int parameter, so the delegate type has just the two JNI context arguments,
			/// the int and the result.
			/// </summary>
			static Delegate GetOnlineServicesSettings_IHandler ()
			{
				if (cb_onlineServicesSettings_I == null)
					cb_onlineServicesSettings_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_OnlineServicesSettings_I);
				return cb_onlineServicesSettings_I;
			}

			/// <summary>
			/// Resolves the Proxy, calls the virtual OnlineServicesSettings with p0, and returns
			/// the Bundle's handle.
			/// </summary>
			static IntPtr n_OnlineServicesSettings_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var __ret = __this.OnlineServicesSettings (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			/// <summary>
			/// Signature (int) returning Bundle.
			/// </summary>
			[Register ("onlineServicesSettings", "(I)Landroid/os/Bundle;", "GetOnlineServicesSettings_IHandler")]
			public virtual unsafe Android.OS.Bundle? OnlineServicesSettings (int p0)
			{
				const string __id = "onlineServicesSettings.(I)Landroid/os/Bundle;";
				// A one-slot block for the single int argument.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

#pragma warning disable 0169
			/// <summary>
			/// Same shape as the onlineServicesSettings handler: one int in, one object handle out.
			/// </summary>
			static Delegate GetOptimizeRoute_IHandler ()
			{
				if (cb_optimizeRoute_I == null)
					cb_optimizeRoute_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_OptimizeRoute_I);
				return cb_optimizeRoute_I;
			}

			/// <summary>
			/// Entry point from Java for optimizeRoute. It dispatches to the virtual managed
			/// method.
			/// </summary>
			static IntPtr n_OptimizeRoute_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var __ret = __this.OptimizeRoute (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			/// <summary>
			/// Signature (int) returning Bundle.
			/// </summary>
			[Register ("optimizeRoute", "(I)Landroid/os/Bundle;", "GetOptimizeRoute_IHandler")]
			public virtual unsafe Android.OS.Bundle? OptimizeRoute (int p0)
			{
				const string __id = "optimizeRoute.(I)Landroid/os/Bundle;";
				// A single primitive argument, so no local references need releasing.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

#pragma warning disable 0169
			/// <summary>
			/// The delegate has a string handle and one int, matching (String, int).
			/// </summary>
			static Delegate GetPlaySoundTTS_Ljava_lang_String_IHandler ()
			{
				if (cb_playSoundTTS_Ljava_lang_String_I == null)
					cb_playSoundTTS_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_PlaySoundTTS_Ljava_lang_String_I);
				return cb_playSoundTTS_Ljava_lang_String_I;
			}

			/// <summary>
			/// Copies the Java string for p0, then passes it with p1 to PlaySoundTTS.
			/// </summary>
			static IntPtr n_PlaySoundTTS_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				var __ret = __this.PlaySoundTTS (p0, p1);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			/// <summary>
			/// Binds playSoundTTS with the signature (String, int) returning Bundle.
			/// </summary>
			[Register ("playSoundTTS", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetPlaySoundTTS_Ljava_lang_String_IHandler")]
			public virtual unsafe Android.OS.Bundle? PlaySoundTTS (string? p0, int p1)
			{
				const string __id = "playSoundTTS.(Ljava/lang/String;I)Landroid/os/Bundle;";
				// Released in the finally block after the result has been wrapped.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (p1);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// The delegate is an Action, not a Func, because the Java method returns void. The JNI
			/// environment, instance and callback handle are its only parameters.
			/// </summary>
			static Delegate GetRegisterCallback_Lcom_cyradex_sdk_aidl_IRemoteServiceCallback_Handler ()
			{
				if (cb_registerCallback_Lcom_cyradex_sdk_aidl_IRemoteServiceCallback_ == null)
					cb_registerCallback_Lcom_cyradex_sdk_aidl_IRemoteServiceCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterCallback_Lcom_cyradex_sdk_aidl_IRemoteServiceCallback_);
				return cb_registerCallback_Lcom_cyradex_sdk_aidl_IRemoteServiceCallback_;
			}

			/// <summary>
			/// The incoming callback handle is borrowed (DoNotTransfer) and wrapped as the callback
			/// interface type before RegisterCallback is called. No result is handed back to Java.
			/// </summary>
			static void n_RegisterCallback_Lcom_cyradex_sdk_aidl_IRemoteServiceCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The wrapper type is nullable, so RegisterCallback may receive null when
				// GetObject yields no object for the handle.
				global::Com.Cyradex.Sdk.Aidl.IRemoteServiceCallback? p0 = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.IRemoteServiceCallback> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.RegisterCallback (p0);
			}
#pragma warning restore 0169
		}
	}
}
