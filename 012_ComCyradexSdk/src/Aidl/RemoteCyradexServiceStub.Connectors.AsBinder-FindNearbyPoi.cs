/*
 * Connects the Java class behind this managed type to .NET through JNI, so Java can call managed
 * overrides and managed code can call the Java methods. Outbound calls (AsBinder, AsInterface,
 * OnTransact) look up a Java method by a name-plus-descriptor key in the shared _members table,
 * pack their arguments into a stack array and wrap the returned handle. Inbound calls run the
 * other way. The runtime asks a Get...Handler method for a delegate, stored once in its cb_ field.
 * Java then invokes the matching static n_ method, which wraps the raw JNI handles, calls the
 * virtual managed method on the peer and returns a new local reference.
 */
using System;
using Android.Runtime;
using Android.OS;
using Java.Interop;

namespace Com.Cyradex.Sdk.Aidl {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sdk.aidl']/class[@name='IRemoteCyradexService.Stub']"
	public abstract partial class RemoteCyradexServiceStub : global::Android.OS.Binder, global::Com.Cyradex.Sdk.Aidl.IRemoteCyradexService {
		/// <summary>
		/// JNI class handle of the Java type bound here, taken from the shared _members table;
		/// ThresholdClass returns the same handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base-class invocation helpers this class's member table, so method lookups
		/// resolve against this Java type rather than against Binder's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark the Java class and managed type where this binding
		/// sits, which the runtime uses to choose between virtual and non-virtual Java calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer decides whether this wrapper owns the
		/// reference, so a wrong mode either releases a reference still in use or leaks one.
		/// </summary>
		protected RemoteCyradexServiceStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cyradex.sdk.aidl']/class[@name='IRemoteCyradexService.Stub']/constructor[@name='IRemoteCyradexService.Stub' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe RemoteCyradexServiceStub () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists and this managed peer is
			// being attached to it; creating a second Java instance would give one managed object
			// two Java counterparts.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() means that constructing a managed subclass allocates the Java
			// class mapped to that subclass, not the base Java class.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Takes ownership of the returned local reference and records the handle before the
			// Java constructor runs, so any callback the constructor makes into an n_ method can
			// already find this peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the no-argument Java constructor named by the ()V descriptor in the Register
			// attribute; it must come after SetHandle, never before.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}


		/// <summary>
		/// Supplies the delegate the runtime registers as the native body of asBinder when a
		/// managed subclass overrides it; the method name must match the third argument of the
		/// Register attribute on AsBinder, or registration cannot find it.
		/// </summary>
		static Delegate GetAsBinderHandler ()
		{
			// Built only on the first request and kept in a static field, so later registrations
			// reuse one delegate and it stays reachable for as long as Java may call it.
			if (cb_asBinder == null)
				cb_asBinder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AsBinder);
			return cb_asBinder;
		}

		/// <summary>
		/// Java enters here when asBinder runs on an object backed by a managed peer; jnienv and
		/// native__this are the raw JNI environment and object handles.
		/// </summary>
		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because Java still owns native__this, so the wrapper must not delete
			// that reference.
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual AsBinder so a managed override runs; the result goes back as a
			// fresh local reference owned by Java, and a null result becomes IntPtr.Zero.
			return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.aidl']/class[@name='IRemoteCyradexService.Stub']/method[@name='asBinder' and count(parameter)=0]"
		[Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
		public virtual unsafe global::Android.OS.IBinder AsBinder ()
		{
			// JNI method name joined to its descriptor; _members uses this key to find and cache
			// the method ID.
			const string __id = "asBinder.()Landroid/os/IBinder;";
			try {
				// For an instance whose managed type is exactly this class the call dispatches
				// virtually in Java; for a managed subclass the Java implementation is called
				// non-virtually, so an override that calls base.AsBinder does not loop back into
				// itself.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets the wrapper take over and later release the returned local
				// reference; a null Java result yields null.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.aidl']/class[@name='IRemoteCyradexService.Stub']/method[@name='asInterface' and count(parameter)=1 and parameter[1][@type='android.os.IBinder']]"
		[Register ("asInterface", "(Landroid/os/IBinder;)Lcom/cyradex/sdk/aidl/IRemoteCyradexService;", "")]
		public static unsafe global::Com.Cyradex.Sdk.Aidl.IRemoteCyradexService AsInterface (global::Android.OS.IBinder p0)
		{
			// Same key format as in AsBinder: the JNI name and descriptor joined by a dot.
			const string __id = "asInterface.(Landroid/os/IBinder;)Lcom/cyradex/sdk/aidl/IRemoteCyradexService;";
			try {
				// One JniArgumentValue slot for each Java parameter, allocated on the stack so the
				// buffer lives only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null binder is sent as a null JNI reference; a non-null one must derive from
				// Java.Lang.Object, or the cast throws InvalidCastException before Java is
				// reached.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Static invocation, so no instance is involved; the result is whatever the Java
				// asInterface returns for that binder.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps the returned reference as IRemoteCyradexService and takes ownership of the
				// local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.IRemoteCyradexService> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}


		/// <summary>
		/// The delegate type lists env and this, then code, data, reply and flags, and ends with
		/// the bool result, mirroring the descriptor (ILandroid/os/Parcel;Landroid/os/Parcel;I)Z.
		/// </summary>
		static Delegate GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I == null)
				cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, IntPtr, int, bool>) n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I);
			return cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// Java's Binder dispatch arrives here for each incoming transaction: p0 is the transaction
		/// code, native_p1 the data parcel, native_p2 the reply parcel and p3 the flags, as in
		/// Android's Binder.onTransact.
		/// </summary>
		static bool n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, int p3)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both parcels are wrapped without taking ownership. Java keeps them and reads the
			// reply after this method returns, so whatever the override writes into p2 is what the
			// caller receives.
			global::Android.OS.Parcel p1 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Parcel p2 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p2, JniHandleOwnership.DoNotTransfer);
			// The bool goes straight back to Java's Binder machinery; returning false there
			// reports the transaction as not handled.
			bool __ret = __this.OnTransact (p0, p1, p2, p3);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.aidl']/class[@name='IRemoteCyradexService.Stub']/method[@name='onTransact' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='android.os.Parcel'] and parameter[3][@type='android.os.Parcel'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register ("onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z", "GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe bool OnTransact (int p0, global::Android.OS.Parcel p1, global::Android.OS.Parcel p2, int p3)
		{
			const string __id = "onTransact.(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// Slot order must follow the descriptor exactly: int code, data Parcel, reply
				// Parcel, int flags.
				__args [0] = new JniArgumentValue (p0);
				// Null parcels go to Java as null references rather than throwing here.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (p3);
				// Uses the same virtual or non-virtual rule as AsBinder, so a managed override can
				// call base.OnTransact to reach the Java implementation without recursing.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}


		/// <summary>
		/// Each Get...Handler below follows the same lazy pattern: it wraps its n_ method in a
		/// JNINativeWrapper delegate once, stores that delegate in its cb_ field and returns the
		/// stored one on every later call.
		/// </summary>
		static Delegate GetAddBitmapToMap_Ljava_lang_String_IIIHandler ()
		{
			// Delegate shape: env, this, a string handle, three ints, then the result handle,
			// matching the descriptor (Ljava/lang/String;III).
			if (cb_addBitmapToMap_Ljava_lang_String_III == null)
				cb_addBitmapToMap_Ljava_lang_String_III = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr>) n_AddBitmapToMap_Ljava_lang_String_III);
			return cb_addBitmapToMap_Ljava_lang_String_III;
		}

		/// <summary>
		/// Java passes the string as a jstring handle; GetString copies it into a managed string,
		/// and a null handle gives null, before AddBitmapToMap runs.
		/// </summary>
		static IntPtr n_AddBitmapToMap_Ljava_lang_String_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The three ints pass through unchanged in JNI order, and the managed result returns
			// as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.AddBitmapToMap (p0, p1, p2, p3));
		}

		static Delegate GetAddEntryToItinerary_Ljava_lang_String_Landroid_os_Bundle_IIHandler ()
		{
			// Shape: env, this, a string handle, a Bundle handle and two ints, then the result
			// handle.
			if (cb_addEntryToItinerary_Ljava_lang_String_Landroid_os_Bundle_II == null)
				cb_addEntryToItinerary_Ljava_lang_String_Landroid_os_Bundle_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int, int, IntPtr>) n_AddEntryToItinerary_Ljava_lang_String_Landroid_os_Bundle_II);
			return cb_addEntryToItinerary_Ljava_lang_String_Landroid_os_Bundle_II;
		}

		static IntPtr n_AddEntryToItinerary_Ljava_lang_String_Landroid_os_Bundle_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, int p3)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The Bundle wrapper refers to the caller's Java Bundle without owning it, so changes
			// the override makes act on that same object and stay visible to Java.
			global::Android.OS.Bundle p1 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AddEntryToItinerary (p0, p1, p2, p3));
		}
static Delegate GetAddItinerary_arrayLandroid_os_Bundle_Ljava_lang_String_IHandler ()
		{
			// Shape: env, this, a Bundle[] handle, a string handle and an int, then the result
			// handle.
			if (cb_addItinerary_arrayLandroid_os_Bundle_Ljava_lang_String_I == null)
				cb_addItinerary_arrayLandroid_os_Bundle_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr>) n_AddItinerary_arrayLandroid_os_Bundle_Ljava_lang_String_I);
			return cb_addItinerary_arrayLandroid_os_Bundle_Ljava_lang_String_I;
		}

		/// <summary>
		/// This is the only entry point here that takes an array, so it copies the array in before
		/// the call and back out after it.
		/// </summary>
		static IntPtr n_AddItinerary_arrayLandroid_os_Bundle_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray builds a new managed array from the Java Bundle[]; its elements wrap the
			// same Java Bundles, but the array itself is a separate copy.
			global::Android.OS.Bundle[] p0 = (global::Android.OS.Bundle[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Android.OS.Bundle));
			string p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// AddItinerary sees only the managed copy, so on its own, replacing an element would
			// not reach the Java array.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddItinerary (p0, p1, p2));
			// Writes the managed elements back into the Java array so replacements made by the
			// override reach the Java caller; a null Java array gave a null p0, and there is
			// nothing to copy into.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}

		static Delegate GetAddJsonItinerary_Ljava_lang_String_Ljava_lang_String_IHandler ()
		{
			// Shape: env, this, two string handles and an int, then the result handle.
			if (cb_addJsonItinerary_Ljava_lang_String_Ljava_lang_String_I == null)
				cb_addJsonItinerary_Ljava_lang_String_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr>) n_AddJsonItinerary_Ljava_lang_String_Ljava_lang_String_I);
			return cb_addJsonItinerary_Ljava_lang_String_Ljava_lang_String_I;
		}

		static IntPtr n_AddJsonItinerary_Ljava_lang_String_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Each string is converted separately, and either may be null when Java passes null.
			string p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AddJsonItinerary (p0, p1, p2));
		}
static Delegate GetAddMapCorrectionEvents_Ljava_lang_String_IHandler ()
		{
			// Shape: env, this, one string handle and one int, then the result handle.
			if (cb_addMapCorrectionEvents_Ljava_lang_String_I == null)
				cb_addMapCorrectionEvents_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_AddMapCorrectionEvents_Ljava_lang_String_I);
			return cb_addMapCorrectionEvents_Ljava_lang_String_I;
		}

		static IntPtr n_AddMapCorrectionEvents_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converted before the call, so AddMapCorrectionEvents gets a managed string; the int
			// needs no conversion.
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AddMapCorrectionEvents (p0, p1));
		}

		static Delegate GetAddPoi_Landroid_os_Bundle_IHandler ()
		{
			// Shape: env, this, a Bundle handle and an int, then the result handle; several
			// handlers below share this shape.
			if (cb_addPoi_Landroid_os_Bundle_I == null)
				cb_addPoi_Landroid_os_Bundle_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_AddPoi_Landroid_os_Bundle_I);
			return cb_addPoi_Landroid_os_Bundle_I;
		}

		static IntPtr n_AddPoi_Landroid_os_Bundle_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Bundle wrapped without ownership, as for every Bundle argument in this class.
			global::Android.OS.Bundle p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The same wrap, call and return-as-local-reference pattern recurs in
			// n_AddStopOffPointToHistory, n_AddStopOffPointsToFavorites, n_AddTMCEvent,
			// n_ChangeApplicationOptions and n_DeletePoi.
			return JNIEnv.ToLocalJniHandle (__this.AddPoi (p0, p1));
		}

		static Delegate GetAddPoiCategory_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IHandler ()
		{
			// Three string slots come before the int, matching
			// (Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;I); reordering them would
			// hand the wrong strings to AddPoiCategory.
			if (cb_addPoiCategory_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I == null)
				cb_addPoiCategory_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr>) n_AddPoiCategory_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I);
			return cb_addPoiCategory_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I;
		}

		static IntPtr n_AddPoiCategory_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, int p3)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The strings are converted in parameter order, p0 to p2; any of them may be null.
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = global::Android.Runtime.JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AddPoiCategory (p0, p1, p2, p3));
		}

		static Delegate GetAddStopOffPointToHistory_Landroid_os_Bundle_IHandler ()
		{
			if (cb_addStopOffPointToHistory_Landroid_os_Bundle_I == null)
				cb_addStopOffPointToHistory_Landroid_os_Bundle_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_AddStopOffPointToHistory_Landroid_os_Bundle_I);
			return cb_addStopOffPointToHistory_Landroid_os_Bundle_I;
		}

		static IntPtr n_AddStopOffPointToHistory_Landroid_os_Bundle_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Bundle is wrapped and the int passed through, as in n_AddPoi.
			global::Android.OS.Bundle p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AddStopOffPointToHistory (p0, p1));
		}

		static Delegate GetAddStopOffPointsToFavorites_Landroid_os_Bundle_IHandler ()
		{
			if (cb_addStopOffPointsToFavorites_Landroid_os_Bundle_I == null)
				cb_addStopOffPointsToFavorites_Landroid_os_Bundle_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_AddStopOffPointsToFavorites_Landroid_os_Bundle_I);
			return cb_addStopOffPointsToFavorites_Landroid_os_Bundle_I;
		}

		static IntPtr n_AddStopOffPointsToFavorites_Landroid_os_Bundle_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same Bundle-plus-int handling as n_AddStopOffPointToHistory, with the call going to
			// a different virtual method.
			global::Android.OS.Bundle p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AddStopOffPointsToFavorites (p0, p1));
		}

		static Delegate GetAddTMCEvent_Landroid_os_Bundle_IHandler ()
		{
			if (cb_addTMCEvent_Landroid_os_Bundle_I == null)
				cb_addTMCEvent_Landroid_os_Bundle_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_AddTMCEvent_Landroid_os_Bundle_I);
			return cb_addTMCEvent_Landroid_os_Bundle_I;
		}

		static IntPtr n_AddTMCEvent_Landroid_os_Bundle_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The TMC event arrives as a Bundle and is handled like the other Bundle arguments.
			global::Android.OS.Bundle p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AddTMCEvent (p0, p1));
		}

		/// <summary>
		/// Uses Action rather than Func because the Java method returns void, so there is no result
		/// handle.
		/// </summary>
		static Delegate GetBringApplicationToBackgroundHandler ()
		{
			if (cb_bringApplicationToBackground == null)
				cb_bringApplicationToBackground = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_BringApplicationToBackground);
			return cb_bringApplicationToBackground;
		}

		/// <summary>
		/// Nothing is returned to Java; only the peer lookup is needed before the call.
		/// </summary>
		static void n_BringApplicationToBackground (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BringApplicationToBackground ();
		}

		static Delegate GetChangeApplicationOptions_Landroid_os_Bundle_IHandler ()
		{
			// Another Bundle-plus-int shape, like addPoi's.
			if (cb_changeApplicationOptions_Landroid_os_Bundle_I == null)
				cb_changeApplicationOptions_Landroid_os_Bundle_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_ChangeApplicationOptions_Landroid_os_Bundle_I);
			return cb_changeApplicationOptions_Landroid_os_Bundle_I;
		}

		static IntPtr n_ChangeApplicationOptions_Landroid_os_Bundle_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Options travel as a Bundle wrapper that does not own the Java object.
			global::Android.OS.Bundle p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ChangeApplicationOptions (p0, p1));
		}

		static Delegate GetClearMapCorrectionEvents_IHandler ()
		{
			// Int-only shape: env, this and an int, then the result handle, shared with
			// clearTMCTable, closeDialogs, the GPS toggles, endApplication and errorReport.
			if (cb_clearMapCorrectionEvents_I == null)
				cb_clearMapCorrectionEvents_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_ClearMapCorrectionEvents_I);
			return cb_clearMapCorrectionEvents_I;
		}

		/// <summary>
		/// With only an int argument, nothing needs converting except the peer itself and the
		/// returned object.
		/// </summary>
		static IntPtr n_ClearMapCorrectionEvents_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ClearMapCorrectionEvents (p0));
		}

		static Delegate GetClearTMCTable_IHandler ()
		{
			if (cb_clearTMCTable_I == null)
				cb_clearTMCTable_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_ClearTMCTable_I);
			return cb_clearTMCTable_I;
		}

		/// <summary>
		/// Same int-only pattern as n_ClearMapCorrectionEvents.
		/// </summary>
		static IntPtr n_ClearTMCTable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ClearTMCTable (p0));
		}

		static Delegate GetCloseDialogs_IHandler ()
		{
			if (cb_closeDialogs_I == null)
				cb_closeDialogs_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_CloseDialogs_I);
			return cb_closeDialogs_I;
		}

		/// <summary>
		/// Same int-only pattern again; the int reaches CloseDialogs as is.
		/// </summary>
		static IntPtr n_CloseDialogs_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CloseDialogs (p0));
		}

		static Delegate GetDeleteEntryInItinerary_Ljava_lang_String_IIHandler ()
		{
			// Shape: env, this, a string handle and two ints, then the result handle.
			if (cb_deleteEntryInItinerary_Ljava_lang_String_II == null)
				cb_deleteEntryInItinerary_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, IntPtr>) n_DeleteEntryInItinerary_Ljava_lang_String_II);
			return cb_deleteEntryInItinerary_Ljava_lang_String_II;
		}

		static IntPtr n_DeleteEntryInItinerary_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Only the string needs converting; both ints follow it in descriptor order.
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.DeleteEntryInItinerary (p0, p1, p2));
		}

		static Delegate GetDeleteItinerary_Ljava_lang_String_IHandler ()
		{
			if (cb_deleteItinerary_Ljava_lang_String_I == null)
				cb_deleteItinerary_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_DeleteItinerary_Ljava_lang_String_I);
			return cb_deleteItinerary_Ljava_lang_String_I;
		}

		/// <summary>
		/// String then int, like n_AddMapCorrectionEvents.
		/// </summary>
		static IntPtr n_DeleteItinerary_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.DeleteItinerary (p0, p1));
		}

		static Delegate GetDeletePoi_Landroid_os_Bundle_IHandler ()
		{
			if (cb_deletePoi_Landroid_os_Bundle_I == null)
				cb_deletePoi_Landroid_os_Bundle_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_DeletePoi_Landroid_os_Bundle_I);
			return cb_deletePoi_Landroid_os_Bundle_I;
		}

		/// <summary>
		/// Bundle then int, wrapped as in n_AddPoi.
		/// </summary>
		static IntPtr n_DeletePoi_Landroid_os_Bundle_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.DeletePoi (p0, p1));
		}

		static Delegate GetDeletePoiCategory_Ljava_lang_String_Ljava_lang_String_IHandler ()
		{
			if (cb_deletePoiCategory_Ljava_lang_String_Ljava_lang_String_I == null)
				cb_deletePoiCategory_Ljava_lang_String_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr>) n_DeletePoiCategory_Ljava_lang_String_Ljava_lang_String_I);
			return cb_deletePoiCategory_Ljava_lang_String_Ljava_lang_String_I;
		}

		/// <summary>
		/// Two strings then an int, converted the same way as in n_AddJsonItinerary.
		/// </summary>
		static IntPtr n_DeletePoiCategory_Ljava_lang_String_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.DeletePoiCategory (p0, p1, p2));
		}

		static Delegate GetDisableExternalGpsInput_IHandler ()
		{
			if (cb_disableExternalGpsInput_I == null)
				cb_disableExternalGpsInput_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_DisableExternalGpsInput_I);
			return cb_disableExternalGpsInput_I;
		}

		static IntPtr n_DisableExternalGpsInput_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Int-only call; DisableExternalGpsInput and EnableExternalGpsInput share this
			// marshalling.
			return JNIEnv.ToLocalJniHandle (__this.DisableExternalGpsInput (p0));
		}

		static Delegate GetEnableExternalGpsInput_IHandler ()
		{
			if (cb_enableExternalGpsInput_I == null)
				cb_enableExternalGpsInput_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_EnableExternalGpsInput_I);
			return cb_enableExternalGpsInput_I;
		}

		static IntPtr n_EnableExternalGpsInput_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.EnableExternalGpsInput (p0));
		}

		static Delegate GetEndApplication_IHandler ()
		{
			if (cb_endApplication_I == null)
				cb_endApplication_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_EndApplication_I);
			return cb_endApplication_I;
		}

		static IntPtr n_EndApplication_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Int-only call; any result from EndApplication is returned as a local reference in
			// the usual way.
			return JNIEnv.ToLocalJniHandle (__this.EndApplication (p0));
		}

		static Delegate GetErrorReport_IHandler ()
		{
			if (cb_errorReport_I == null)
				cb_errorReport_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_ErrorReport_I);
			return cb_errorReport_I;
		}

		static IntPtr n_ErrorReport_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Int-only call, the last of that group.
			return JNIEnv.ToLocalJniHandle (__this.ErrorReport (p0));
		}

		static Delegate GetFindNearbyPoi_ILjava_lang_String_IIIHandler ()
		{
			// Here the int comes before the string, so the delegate type is IntPtr, IntPtr, int,
			// IntPtr, int, int, int, IntPtr; swapping those slots would hand the string handle to
			// an int parameter.
			if (cb_findNearbyPoi_ILjava_lang_String_III == null)
				cb_findNearbyPoi_ILjava_lang_String_III = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, int, int, int, IntPtr>) n_FindNearbyPoi_ILjava_lang_String_III);
			return cb_findNearbyPoi_ILjava_lang_String_III;
		}

		/// <summary>
		/// Example: a Java call findNearbyPoi(5, "a", 1, 2, 3) arrives as p0=5, native_p1 holding
		/// the jstring, and p2, p3 and p4 as 1, 2 and 3.
		/// </summary>
		static IntPtr n_FindNearbyPoi_ILjava_lang_String_III (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, int p2, int p3, int p4)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Only native_p1 needs converting; in the example it becomes "a" before
			// FindNearbyPoi(5, "a", 1, 2, 3) runs.
			string p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// The managed result goes back to Java as a new local reference, or IntPtr.Zero when
			// it is null.
			return JNIEnv.ToLocalJniHandle (__this.FindNearbyPoi (p0, p1, p2, p3, p4));
		}
	}
}
