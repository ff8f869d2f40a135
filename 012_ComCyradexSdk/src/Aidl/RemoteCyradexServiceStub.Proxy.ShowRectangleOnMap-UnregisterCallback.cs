/*
 * Binds a group of Java methods on the Java proxy class to managed code, in both directions. Each
 * Java method gets three members. A static getter creates a marshalling delegate on first use and
 * caches it in a static cb_ field. A static n_ callback runs when Java calls the method on an
 * object whose managed type overrides it. A public virtual method calls the Java implementation
 * through _members. Outgoing calls pack arguments into a stack-allocated JniArgumentValue array,
 * invoke by name-plus-signature key and wrap the returned local reference as a Bundle, while
 * callbacks wrap raw handles as managed objects and return the result as a new local reference.
 */
#pragma warning disable 1591
#nullable restore

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cyradex.Sdk.Aidl
{
	public abstract partial class RemoteCyradexServiceStub : global::Android.OS.Binder, global::Com.Cyradex.Sdk.Aidl.IRemoteCyradexService
	{
		public partial class Proxy : global::Java.Lang.Object, global::Com.Cyradex.Sdk.Aidl.IRemoteCyradexService
		{
			/// <summary>
			/// Lookup table for the Java peer "com/cyradex/sdk/aidl/IRemoteCyradexService$Stub$Proxy";
			/// every Invoke call below resolves its method ID through it from the "name.signature"
			/// key, so a key that does not match the Java signature exactly fails at call time, not
			/// at build time.
			/// </summary>
			internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/cyradex/sdk/aidl/IRemoteCyradexService$Stub$Proxy", typeof (Proxy));

#pragma warning disable 0169
			/// <summary>
			/// Named as the connector in the Register attribute below. It builds the delegate only
			/// while the cached field is null and returns the same instance afterwards, so repeated
			/// lookups allocate nothing.
			/// </summary>
			static Delegate GetShowRectangleOnMap_arrayIIHandler ()
			{
				// The delegate type mirrors the JNI native call: environment pointer, handle of
				// the Java this, handle of the int array and the plain int.
				if (cb_showRectangleOnMap_arrayII == null)
					cb_showRectangleOnMap_arrayII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_ShowRectangleOnMap_arrayII);
				return cb_showRectangleOnMap_arrayII;
			}

			/// <summary>
			/// Runs when Java invokes showRectangleOnMap on an object backed by a managed subclass.
			/// The virtual call below then reaches that subclass's override.
			/// </summary>
			static IntPtr n_ShowRectangleOnMap_arrayII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				// DoNotTransfer because the JNI caller still owns native__this. The call only
				// looks up the managed peer for the handle.
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Produces a managed int[] that is a separate copy of the Java array, so edits
				// made by the override are not seen by Java until they are copied back.
				int[] p0 = (int[]) global::Android.Runtime.JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof (int));
				global::Android.OS.IParcelable __ret = __this.ShowRectangleOnMap (p0, p1);
				// Writes the managed elements back into the Java array. For example, if the
				// override changes p0[0] from 1 to 7, the Java caller then reads 7.
				if (p0 != null)
					global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
				// Hands the Bundle back as a new local reference for the JNI caller to own.
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
			}

			/// <summary>
			/// The signature ([II)Landroid/os/Bundle; reads as int array plus int, returning
			/// Bundle. The runtime uses the connector name to bind an override of this method to
			/// the Java method.
			/// </summary>
			[Register ("showRectangleOnMap", "([II)Landroid/os/Bundle;", "GetShowRectangleOnMap_arrayIIHandler")]
			public virtual unsafe global::Android.OS.Bundle ShowRectangleOnMap (int[] p0, int p1)
			{
				// Creates a Java int[] holding a copy of p0 as a local reference. For p0 = {10,
				// 20, 30, 40} and p1 = 5, Java receives an int[4] with those values plus 5.
				IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
				// The try begins after NewArray, so the finally only deals with a reference that
				// was actually created.
				try {
					// The buffer lives only for this call. Its length must equal the parameter
					// count in the signature, two here.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (p1);
					// A virtual invoke, so a Java subclass override of showRectangleOnMap also
					// runs. The key string must match the Register signature character for
					// character.
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("showRectangleOnMap.([II)Landroid/os/Bundle;", this, __args);
					// TransferLocalRef gives the returned local reference to the Bundle wrapper,
					// so this method must not delete it.
					return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Copying back in finally means changes Java made to the array reach p0 even
					// when the Java method throws.
					if (p0 != null) {
						// Copies Java's elements into p0 in place, making the int[] an in/out
						// parameter. After the call, p0 holds whatever Java left in the array.
						global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
						// Frees the temporary array reference. JNI local references are limited
						// per native frame, so repeated calls would otherwise pile them up.
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
					}
				}
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Connector for skipNextWaypoint, cached in the same way as the other handlers.
			/// </summary>
			static Delegate GetSkipNextWaypoint_IHandler ()
			{
				if (cb_skipNextWaypoint_I == null)
					cb_skipNextWaypoint_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SkipNextWaypoint_I);
				return cb_skipNextWaypoint_I;
			}

			/// <summary>
			/// An int arrives as a plain value, so only the this handle needs converting.
			/// </summary>
			static IntPtr n_SkipNextWaypoint_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// __ret is typed as IParcelable but holds the Bundle returned by the virtual
				// method. ToLocalJniHandle only needs the underlying Java object.
				global::Android.OS.IParcelable __ret = __this.SkipNextWaypoint (p0);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
			}

			/// <summary>
			/// The signature (I)Landroid/os/Bundle; takes one int and returns a Bundle.
			/// </summary>
			[Register ("skipNextWaypoint", "(I)Landroid/os/Bundle;", "GetSkipNextWaypoint_IHandler")]
			public unsafe virtual global::Android.OS.Bundle SkipNextWaypoint (int p0)
			{
				const string __id = "skipNextWaypoint.(I)Landroid/os/Bundle;";
				// One slot for the single int argument.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// The finally is empty because an int argument creates no JNI reference that would
				// need releasing.
				try {
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ( __id, this, __args);
					// The returned local reference is owned by the wrapper from here on.
					return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Connector for soundMutex. The delegate is an Action because the Java method returns
			/// void.
			/// </summary>
			static Delegate GetSoundMutex_ZHandler ()
			{
				if (cb_soundMutex_Z == null)
					cb_soundMutex_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SoundMutex_Z);
				return cb_soundMutex_Z;
			}

			/// <summary>
			/// A void callback returns nothing to Java, so it creates no local reference.
			/// </summary>
			static void n_SoundMutex_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Dispatches to the virtual SoundMutex, which reaches any managed override.
				__this.SoundMutex (p0);
			}

			[Register ("soundMutex", "(Z)V", "GetSoundMutex_ZHandler")]
			public unsafe virtual void SoundMutex (bool p0)
			{
				// The signature (Z)V takes one boolean and returns void.
				const string __id = "soundMutex.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool is sent as a JNI boolean, matching the Z in the key.
				__args [0] = new JniArgumentValue (p0);
				try {
					// InvokeVirtualVoidMethod is required because the signature ends in V. There
					// is no result to wrap or free.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Connector for startNavi. Its shape is the same as soundMutex: one boolean, void
			/// result.
			/// </summary>
			static Delegate GetStartNavi_ZHandler ()
			{
				if (cb_startNavi_Z == null)
					cb_startNavi_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_StartNavi_Z);
				return cb_startNavi_Z;
			}

			/// <summary>
			/// Apart from the method called, this matches the soundMutex callback.
			/// </summary>
			static void n_StartNavi_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.StartNavi (p0);
			}

			/// <summary>
			/// Only the name differs from soundMutex, so a key copied from that method would
			/// compile and silently call the other Java method.
			/// </summary>
			[Register ("startNavi", "(Z)V", "GetStartNavi_ZHandler")]
			public unsafe virtual void StartNavi (bool p0)
			{
				const string __id = "startNavi.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				try {
					// Void invoke with the single boolean argument set up above.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// The delegate takes three handles and three plain values in the order Bundle, int,
			/// bool, int, ending with the returned handle.
			/// </summary>
			static Delegate GetStartNavigation_Landroid_os_Bundle_IZIHandler ()
			{
				if (cb_startNavigation_Landroid_os_Bundle_IZI == null)
					cb_startNavigation_Landroid_os_Bundle_IZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, bool, int, IntPtr>) n_StartNavigation_Landroid_os_Bundle_IZI);
				return cb_startNavigation_Landroid_os_Bundle_IZI;
			}

			/// <summary>
			/// The parameters follow (Landroid/os/Bundle;IZI) in order: a Bundle handle, an int, a
			/// boolean and an int.
			/// </summary>
			static IntPtr n_StartNavigation_Landroid_os_Bundle_IZI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, bool p2, int p3)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Wraps the incoming Bundle handle without taking ownership. The caller keeps its
				// reference.
				global::Android.OS.Bundle p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				// Here __ret is declared as Bundle rather than IParcelable. ToLocalJniHandle
				// accepts either.
				global::Android.OS.Bundle __ret = __this.StartNavigation (p0, p1, p2, p3);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
			}

			/// <summary>
			/// Takes a Bundle, int, boolean and int, and returns a Bundle.
			/// </summary>
			[Register ("startNavigation", "(Landroid/os/Bundle;IZI)Landroid/os/Bundle;", "GetStartNavigation_Landroid_os_Bundle_IZIHandler")]
			public unsafe virtual global::Android.OS.Bundle StartNavigation (global::Android.OS.Bundle? p0, int p1, bool p2, int p3)
			{
				const string __id = "startNavigation.(Landroid/os/Bundle;IZI)Landroid/os/Bundle;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// Object arguments pass the existing peer handle without creating a new reference,
				// and null becomes IntPtr.Zero, which Java receives as null. That is why the
				// finally below has nothing to free.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Slots must follow the signature order. Swapping p1 and p3 would compile and
				// silently send the values to the wrong Java parameters.
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				try {
					// Invokes virtually with the four slots. The key must match the Register
					// signature exactly.
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ( __id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Connector for stopNavigation, which takes one int and returns a Bundle.
			/// </summary>
			static Delegate GetStopNavigation_IHandler ()
			{
				if (cb_stopNavigation_I == null)
					cb_stopNavigation_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_StopNavigation_I);
				return cb_stopNavigation_I;
			}

			/// <summary>
			/// Same conversion as the skipNextWaypoint callback: an int arrives by value and the
			/// Bundle returns as a new local reference.
			/// </summary>
			static IntPtr n_StopNavigation_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.OS.IParcelable __ret = __this.StopNavigation (p0);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
			}

			[Register ("stopNavigation", "(I)Landroid/os/Bundle;", "GetStopNavigation_IHandler")]
			public unsafe virtual global::Android.OS.Bundle StopNavigation (int p0)
			{
				const string __id = "stopNavigation.(I)Landroid/os/Bundle;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// No temporary references are created for an int, so the finally has nothing to
				// release.
				try {
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ( __id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// The delegate carries the string as a raw handle next to the int.
			/// </summary>
			static Delegate GetSwitchMap_Ljava_lang_String_IHandler ()
			{
				if (cb_switchMap_Ljava_lang_String_I == null)
					cb_switchMap_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_SwitchMap_Ljava_lang_String_I);
				return cb_switchMap_Ljava_lang_String_I;
			}

			/// <summary>
			/// Entry point for Java calls to switchMap on an object with a managed override.
			/// </summary>
			static IntPtr n_SwitchMap_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Reads a managed copy of the Java string. DoNotTransfer leaves the caller's
				// reference untouched.
				string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Android.OS.IParcelable __ret = __this.SwitchMap (p0, p1);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
			}

			[Register ("switchMap", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetSwitchMap_Ljava_lang_String_IHandler")]
			public unsafe virtual global::Android.OS.Bundle SwitchMap (string? p0, int p1)
			{
				// NewString creates a Java string local reference from p0. It is released in the
				// finally whether or not the call throws.
				IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (p1);
					// The key is written inline rather than in an __id constant, but it must match
					// the Register signature just the same.
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("switchMap.(Ljava/lang/String;I)Landroid/os/Bundle;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Unlike the array case, the delete is unconditional. It always covers the
					// reference made by NewString.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Connector for tripAddUserEvent, which takes (String, int, int) and returns a Bundle.
			/// </summary>
			static Delegate GetTripAddUserEvent_Ljava_lang_String_IIHandler ()
			{
				if (cb_tripAddUserEvent_Ljava_lang_String_II == null)
					cb_tripAddUserEvent_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, IntPtr>) n_TripAddUserEvent_Ljava_lang_String_II);
				return cb_tripAddUserEvent_Ljava_lang_String_II;
			}

			/// <summary>
			/// The string handle comes first, then the two ints in signature order.
			/// </summary>
			static IntPtr n_TripAddUserEvent_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// The converted string and both ints go straight to the virtual method.
				global::Android.OS.IParcelable __ret = __this.TripAddUserEvent (p0, p1, p2);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
			}

			[Register ("tripAddUserEvent", "(Ljava/lang/String;II)Landroid/os/Bundle;", "GetTripAddUserEvent_Ljava_lang_String_IIHandler")]
			public unsafe virtual global::Android.OS.Bundle TripAddUserEvent (string? p0, int p1, int p2)
			{
				// A temporary Java string is freed in the finally below.
				IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
				try {
					// Three slots: the string handle, then the two ints.
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (p1);
					__args [2] = new JniArgumentValue (p2);
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("tripAddUserEvent.(Ljava/lang/String;II)Landroid/os/Bundle;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases the string reference even if the Java call throws.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Connector for tripEnd, with one int parameter.
			/// </summary>
			static Delegate GetTripEnd_IHandler ()
			{
				if (cb_tripEnd_I == null)
					cb_tripEnd_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_TripEnd_I);
				return cb_tripEnd_I;
			}

			/// <summary>
			/// Same conversion as the other int-only callbacks that return a Bundle.
			/// </summary>
			static IntPtr n_TripEnd_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.OS.IParcelable __ret = __this.TripEnd (p0);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
			}

			[Register ("tripEnd", "(I)Landroid/os/Bundle;", "GetTripEnd_IHandler")]
			public unsafe virtual global::Android.OS.Bundle TripEnd (int p0)
			{
				const string __id = "tripEnd.(I)Landroid/os/Bundle;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Nothing to release, because an int creates no reference.
				try {
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ( __id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Connector for tripStart. Its parameter list matches tripAddUserEvent, so only the
			/// key tells them apart.
			/// </summary>
			static Delegate GetTripStart_Ljava_lang_String_IIHandler ()
			{
				if (cb_tripStart_Ljava_lang_String_II == null)
					cb_tripStart_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, IntPtr>) n_TripStart_Ljava_lang_String_II);
				return cb_tripStart_Ljava_lang_String_II;
			}

			/// <summary>
			/// Converts the string handle to a managed string, while the ints pass through
			/// unchanged.
			/// </summary>
			static IntPtr n_TripStart_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Android.OS.IParcelable __ret = __this.TripStart (p0, p1, p2);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
			}

			[Register ("tripStart", "(Ljava/lang/String;II)Landroid/os/Bundle;", "GetTripStart_Ljava_lang_String_IIHandler")]
			public unsafe virtual global::Android.OS.Bundle TripStart (string? p0, int p1, int p2)
			{
				// Creates the local string reference that the finally deletes.
				IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (p1);
					__args [2] = new JniArgumentValue (p2);
					// For p0 = "a", p1 = 1, p2 = 2, Java receives a new String "a" followed by 1
					// and 2.
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("tripStart.(Ljava/lang/String;II)Landroid/os/Bundle;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the temporary string reference whatever the outcome of the call.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Connector for unloadExternalFile, which again takes (String, int, int).
			/// </summary>
			static Delegate GetUnloadExternalFile_Ljava_lang_String_IIHandler ()
			{
				if (cb_unloadExternalFile_Ljava_lang_String_II == null)
					cb_unloadExternalFile_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, IntPtr>) n_UnloadExternalFile_Ljava_lang_String_II);
				return cb_unloadExternalFile_Ljava_lang_String_II;
			}

			/// <summary>
			/// Reads the string without taking ownership, then dispatches to the virtual method.
			/// </summary>
			static IntPtr n_UnloadExternalFile_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Android.OS.IParcelable __ret = __this.UnloadExternalFile (p0, p1, p2);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
			}

			[Register ("unloadExternalFile", "(Ljava/lang/String;II)Landroid/os/Bundle;", "GetUnloadExternalFile_Ljava_lang_String_IIHandler")]
			public unsafe virtual global::Android.OS.Bundle UnloadExternalFile (string? p0, int p1, int p2)
			{
				// The string argument needs a temporary Java reference, unlike the two ints.
				IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (p1);
					__args [2] = new JniArgumentValue (p2);
					// The returned Bundle reference passes to the wrapper and is not deleted here.
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("unloadExternalFile.(Ljava/lang/String;II)Landroid/os/Bundle;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deletes only the string reference created above.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Connector for unloadGFFile, which takes a string and one int.
			/// </summary>
			static Delegate GetUnloadGFFile_Ljava_lang_String_IHandler ()
			{
				if (cb_unloadGFFile_Ljava_lang_String_I == null)
					cb_unloadGFFile_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_UnloadGFFile_Ljava_lang_String_I);
				return cb_unloadGFFile_Ljava_lang_String_I;
			}

			/// <summary>
			/// Two arguments: a string handle and an int.
			/// </summary>
			static IntPtr n_UnloadGFFile_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Android.OS.IParcelable __ret = __this.UnloadGFFile (p0, p1);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
			}

			[Register ("unloadGFFile", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetUnloadGFFile_Ljava_lang_String_IHandler")]
			public unsafe virtual global::Android.OS.Bundle UnloadGFFile (string? p0, int p1)
			{
				// A temporary Java string is created for p0 and freed in the finally.
				IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (p1);
					// Virtual invoke using the (Ljava/lang/String;I) key.
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("unloadGFFile.(Ljava/lang/String;I)Landroid/os/Bundle;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the string reference even when the Java method throws.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// The delegate is an Action taking a single object handle, because the Java method
			/// returns void.
			/// </summary>
			static Delegate GetUnregisterCallback_Lcom_cyradex_sdk_aidl_IRemoteServiceCallback_Handler ()
			{
				if (cb_unregisterCallback_Lcom_cyradex_sdk_aidl_IRemoteServiceCallback_ == null)
					cb_unregisterCallback_Lcom_cyradex_sdk_aidl_IRemoteServiceCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnregisterCallback_Lcom_cyradex_sdk_aidl_IRemoteServiceCallback_);
				return cb_unregisterCallback_Lcom_cyradex_sdk_aidl_IRemoteServiceCallback_;
			}

			/// <summary>
			/// Runs when Java calls unregisterCallback on an object with a managed override.
			/// </summary>
			static void n_UnregisterCallback_Lcom_cyradex_sdk_aidl_IRemoteServiceCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Resolves the managed peer for the callback handle, typed as
				// IRemoteServiceCallback. The caller keeps ownership.
				global::Com.Cyradex.Sdk.Aidl.IRemoteServiceCallback p0 = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.IRemoteServiceCallback> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.UnregisterCallback (p0);
			}

			/// <summary>
			/// The signature takes one IRemoteServiceCallback and returns void.
			/// </summary>
			[Register ("unregisterCallback", "(Lcom/cyradex/sdk/aidl/IRemoteServiceCallback;)V", "GetUnregisterCallback_Lcom_cyradex_sdk_aidl_IRemoteServiceCallback_Handler")]
			public unsafe virtual void UnregisterCallback (global::Com.Cyradex.Sdk.Aidl.IRemoteServiceCallback? p0)
			{
				const string __id = "unregisterCallback.(Lcom/cyradex/sdk/aidl/IRemoteServiceCallback;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cast requires the implementing object to derive from Java.Lang.Object, or it
				// throws InvalidCastException. Passing null sends IntPtr.Zero.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				try {
					// A void invoke with no new references created, so the finally stays empty.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
#pragma warning restore 0169
		}
	}
}
