/*
 * Managed face of the Java Proxy class nested in RemoteCyradexServiceStub. Each Java method has a
 * virtual managed method that converts its arguments to JNI values, calls the Java method by name
 * and signature through _members, and wraps the result. Most methods also have a static
 * Get…Handler that builds and caches a delegate to an n_ callback, which lets Java calls reach a
 * managed override. Java strings and arrays created for a call are local references, and each is
 * freed in a finally block once the call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cyradex.Sdk.Aidl
{
	public abstract partial class RemoteCyradexServiceStub
	{
		public partial class Proxy
		{
			/// <summary>
			/// The delegate is created on first request and kept in the static field, so it stays
			/// reachable while native code may call it, and later requests return the same
			/// instance.
			/// </summary>
			static Delegate GetAsBinderHandler ()
			{
				if (cb_asBinder == null)
					cb_asBinder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AsBinder);
				return cb_asBinder;
			}

			/// <summary>
			/// Java calls this entry point. DoNotTransfer leaves the incoming reference with its
			/// caller, and the returned IBinder is handed back as a new local reference for Java to
			/// own.
			/// </summary>
			static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
			{
				var __this = GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.aidl']/class[@name='IRemoteCyradexService.Stub.Proxy']/method[@name='asBinder' and count(parameter)=0]"
			[Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
			public virtual unsafe global::Android.OS.IBinder AsBinder ()
			{
				// The id joins the Java method name with its JNI signature: no parameters,
				// returning android.os.IBinder. _members uses it to look up the method.
				const string __id = "asBinder.()Landroid/os/IBinder;";
				// No arguments are passed, so null is given. Virtual dispatch means an override on
				// the Java side runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef gives the local reference returned by the call to the wrapper,
				// so it is not deleted again here.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// JNI signature: a String and an int, returning a Bundle. This method has no handler
			/// pair here, so the managed method only calls out to Java.
			/// </summary>
			[Register ("addMapCorrectionEvents", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetAddMapCorrectionEvents_Ljava_lang_String_IHandler")]
			public virtual unsafe global::Android.OS.Bundle AddMapCorrectionEvents (string p0, int p1)
			{
				const string __id = "addMapCorrectionEvents.(Ljava/lang/String;I)Landroid/os/Bundle;";
				// The managed string is copied into a new Java string as a local reference, which
				// the finally block frees even when the call throws.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// The stack buffer holds one slot per Java parameter in signature order and
					// lives only for this call.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (p1);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Local references are a limited per-thread JNI resource, so each string made
					// for a call is released as soon as the call ends.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			#pragma warning disable 0169
			/// <summary>
			/// Handler for addPoi. The delegate shape is JNI environment, this handle, Bundle
			/// handle and int, returning a handle.
			/// </summary>
			static Delegate GetAddPoi_Landroid_os_Bundle_IHandler ()
			{
				if (cb_addPoi_Landroid_os_Bundle_I == null)
					cb_addPoi_Landroid_os_Bundle_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_AddPoi_Landroid_os_Bundle_I);
				return cb_addPoi_Landroid_os_Bundle_I;
			}

			/// <summary>
			/// The Bundle argument is wrapped without taking ownership of its reference, then
			/// passed to the virtual AddPoi so that a managed override handles the call.
			/// </summary>
			static IntPtr n_AddPoi_Landroid_os_Bundle_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				var __this = GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
				var __ret = JNIEnv.ToLocalJniHandle (__this.AddPoi (p0, p1));
				return __ret;
			}
			#pragma warning restore 0169

			[Register ("addPoi", "(Landroid/os/Bundle;I)Landroid/os/Bundle;", "GetAddPoi_Landroid_os_Bundle_IHandler")]
			public virtual unsafe global::Android.OS.Bundle AddPoi (global::Android.OS.Bundle p0, int p1)
			{
				const string __id = "addPoi.(Landroid/os/Bundle;I)Landroid/os/Bundle;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null Bundle goes to Java as IntPtr.Zero, which is Java null; otherwise the
				// handle of the existing Java object is passed.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			#pragma warning disable 0169
			/// <summary>
			/// Handler for addPoiCategory. Its delegate takes three string handles and an int after
			/// the environment and this handle.
			/// </summary>
			static Delegate GetAddPoiCategory_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IHandler ()
			{
				if (cb_addPoiCategory_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I == null)
					cb_addPoiCategory_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr>) n_AddPoiCategory_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I);
				return cb_addPoiCategory_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I;
			}

			/// <summary>
			/// Each of the three Java strings is read into a managed string before the override is
			/// called; the caller keeps ownership of the originals.
			/// </summary>
			static IntPtr n_AddPoiCategory_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, int p3)
			{
				var __this = GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
				var __ret = JNIEnv.ToLocalJniHandle (__this.AddPoiCategory (p0, p1, p2, p3));
				return __ret;
			}
			#pragma warning restore 0169

			/// <summary>
			/// JNI signature: three Strings and an int, returning a Bundle.
			/// </summary>
			[Register ("addPoiCategory", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;I)Landroid/os/Bundle;", "GetAddPoiCategory_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IHandler")]
			public virtual unsafe global::Android.OS.Bundle AddPoiCategory (string p0, string p1, string p2, int p3)
			{
				const string __id = "addPoiCategory.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;I)Landroid/os/Bundle;";
				// All three Java strings are created before the try block, and the finally block
				// deletes all three once the call has run.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				IntPtr native_p2 = JNIEnv.NewString (p2);
				try {
					// Four slots: the three string handles in order, then the int.
					JniArgumentValue* __args = stackalloc JniArgumentValue [4];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (native_p1);
					__args [2] = new JniArgumentValue (native_p2);
					__args [3] = new JniArgumentValue (p3);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
					JNIEnv.DeleteLocalRef (native_p1);
					JNIEnv.DeleteLocalRef (native_p2);
				}
			}

			#pragma warning disable 0169
			/// <summary>
			/// Handler for addStopOffPointToHistory, taking a Bundle and an int like the addPoi
			/// handler.
			/// </summary>
			static Delegate GetAddStopOffPointToHistory_Landroid_os_Bundle_IHandler ()
			{
				if (cb_addStopOffPointToHistory_Landroid_os_Bundle_I == null)
					cb_addStopOffPointToHistory_Landroid_os_Bundle_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_AddStopOffPointToHistory_Landroid_os_Bundle_I);
				return cb_addStopOffPointToHistory_Landroid_os_Bundle_I;
			}

			/// <summary>
			/// Wraps the incoming Bundle without owning it and returns the override's Bundle as a
			/// fresh local reference.
			/// </summary>
			static IntPtr n_AddStopOffPointToHistory_Landroid_os_Bundle_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				var __this = GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
				var __ret = JNIEnv.ToLocalJniHandle (__this.AddStopOffPointToHistory (p0, p1));
				return __ret;
			}
			#pragma warning restore 0169

			/// <summary>
			/// JNI signature: a Bundle and an int, returning a Bundle.
			/// </summary>
			[Register ("addStopOffPointToHistory", "(Landroid/os/Bundle;I)Landroid/os/Bundle;", "GetAddStopOffPointToHistory_Landroid_os_Bundle_IHandler")]
			public virtual unsafe global::Android.OS.Bundle AddStopOffPointToHistory (global::Android.OS.Bundle p0, int p1)
			{
				const string __id = "addStopOffPointToHistory.(Landroid/os/Bundle;I)Landroid/os/Bundle;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null Bundle becomes Java null here.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			#pragma warning disable 0169
			/// <summary>
			/// Handler for addStopOffPointsToFavorites, with the Bundle-and-int delegate shape.
			/// </summary>
			static Delegate GetAddStopOffPointsToFavorites_Landroid_os_Bundle_IHandler ()
			{
				if (cb_addStopOffPointsToFavorites_Landroid_os_Bundle_I == null)
					cb_addStopOffPointsToFavorites_Landroid_os_Bundle_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_AddStopOffPointsToFavorites_Landroid_os_Bundle_I);
				return cb_addStopOffPointsToFavorites_Landroid_os_Bundle_I;
			}

			/// <summary>
			/// Routes a Java call into the managed AddStopOffPointsToFavorites.
			/// </summary>
			static IntPtr n_AddStopOffPointsToFavorites_Landroid_os_Bundle_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				var __this = GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
				var __ret = JNIEnv.ToLocalJniHandle (__this.AddStopOffPointsToFavorites (p0, p1));
				return __ret;
			}
			#pragma warning restore 0169

			/// <summary>
			/// JNI signature: a Bundle and an int, returning a Bundle.
			/// </summary>
			[Register ("addStopOffPointsToFavorites", "(Landroid/os/Bundle;I)Landroid/os/Bundle;", "GetAddStopOffPointsToFavorites_Landroid_os_Bundle_IHandler")]
			public virtual unsafe global::Android.OS.Bundle AddStopOffPointsToFavorites (global::Android.OS.Bundle p0, int p1)
			{
				const string __id = "addStopOffPointsToFavorites.(Landroid/os/Bundle;I)Landroid/os/Bundle;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			#pragma warning disable 0169
			/// <summary>
			/// Handler for addTMCEvent, with the Bundle-and-int delegate shape.
			/// </summary>
			static Delegate GetAddTMCEvent_Landroid_os_Bundle_IHandler ()
			{
				if (cb_addTMCEvent_Landroid_os_Bundle_I == null)
					cb_addTMCEvent_Landroid_os_Bundle_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_AddTMCEvent_Landroid_os_Bundle_I);
				return cb_addTMCEvent_Landroid_os_Bundle_I;
			}

			/// <summary>
			/// Routes a Java call into the managed AddTMCEvent; the result Bundle goes back as a
			/// new local reference.
			/// </summary>
			static IntPtr n_AddTMCEvent_Landroid_os_Bundle_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				var __this = GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
				var __ret = JNIEnv.ToLocalJniHandle (__this.AddTMCEvent (p0, p1));
				return __ret;
			}
			#pragma warning restore 0169

			/// <summary>
			/// JNI signature: a Bundle and an int, returning a Bundle.
			/// </summary>
			[Register ("addTMCEvent", "(Landroid/os/Bundle;I)Landroid/os/Bundle;", "GetAddTMCEvent_Landroid_os_Bundle_IHandler")]
			public virtual unsafe global::Android.OS.Bundle AddTMCEvent (global::Android.OS.Bundle p0, int p1)
			{
				const string __id = "addTMCEvent.(Landroid/os/Bundle;I)Landroid/os/Bundle;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			#pragma warning disable 0169
			/// <summary>
			/// Handler for bringApplicationToBackground. The method returns nothing, so the
			/// delegate is an Action rather than a Func.
			/// </summary>
			static Delegate GetBringApplicationToBackgroundHandler ()
			{
				if (cb_bringApplicationToBackground == null)
					cb_bringApplicationToBackground = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_BringApplicationToBackground);
				return cb_bringApplicationToBackground;
			}

			/// <summary>
			/// With no result there is nothing to convert back; the call only reaches the managed
			/// override.
			/// </summary>
			static void n_BringApplicationToBackground (IntPtr jnienv, IntPtr native__this)
			{
				var __this = GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.BringApplicationToBackground ();
			}
			#pragma warning restore 0169

			/// <summary>
			/// JNI signature "()V": no parameters and no result.
			/// </summary>
			[Register ("bringApplicationToBackground", "()V", "GetBringApplicationToBackgroundHandler")]
			public virtual unsafe void BringApplicationToBackground ()
			{
				const string __id = "bringApplicationToBackground.()V";
				// The void form of the call is used, and null stands for the empty argument list.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			}

			#pragma warning disable 0169
			/// <summary>
			/// Handler for changeApplicationOptions, with the Bundle-and-int delegate shape.
			/// </summary>
			static Delegate GetChangeApplicationOptions_Landroid_os_Bundle_IHandler ()
			{
				if (cb_changeApplicationOptions_Landroid_os_Bundle_I == null)
					cb_changeApplicationOptions_Landroid_os_Bundle_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_ChangeApplicationOptions_Landroid_os_Bundle_I);
				return cb_changeApplicationOptions_Landroid_os_Bundle_I;
			}

			/// <summary>
			/// Routes a Java call into the managed ChangeApplicationOptions.
			/// </summary>
			static IntPtr n_ChangeApplicationOptions_Landroid_os_Bundle_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				var __this = GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
				var __ret = JNIEnv.ToLocalJniHandle (__this.ChangeApplicationOptions (p0, p1));
				return __ret;
			}
			#pragma warning restore 0169

			/// <summary>
			/// JNI signature: a Bundle and an int, returning a Bundle.
			/// </summary>
			[Register ("changeApplicationOptions", "(Landroid/os/Bundle;I)Landroid/os/Bundle;", "GetChangeApplicationOptions_Landroid_os_Bundle_IHandler")]
			public virtual unsafe global::Android.OS.Bundle ChangeApplicationOptions (global::Android.OS.Bundle p0, int p1)
			{
				const string __id = "changeApplicationOptions.(Landroid/os/Bundle;I)Landroid/os/Bundle;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			#pragma warning disable 0169
			/// <summary>
			/// Handler for clearMapCorrectionEvents, whose only argument is an int.
			/// </summary>
			static Delegate GetClearMapCorrectionEvents_IHandler ()
			{
				if (cb_clearMapCorrectionEvents_I == null)
					cb_clearMapCorrectionEvents_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_ClearMapCorrectionEvents_I);
				return cb_clearMapCorrectionEvents_I;
			}

			/// <summary>
			/// An int needs no conversion, so it goes straight to the override.
			/// </summary>
			static IntPtr n_ClearMapCorrectionEvents_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var __ret = JNIEnv.ToLocalJniHandle (__this.ClearMapCorrectionEvents (p0));
				return __ret;
			}
			#pragma warning restore 0169

			/// <summary>
			/// JNI signature "(I)": one int, returning a Bundle.
			/// </summary>
			[Register ("clearMapCorrectionEvents", "(I)Landroid/os/Bundle;", "GetClearMapCorrectionEvents_IHandler")]
			public virtual unsafe global::Android.OS.Bundle ClearMapCorrectionEvents (int p0)
			{
				const string __id = "clearMapCorrectionEvents.(I)Landroid/os/Bundle;";
				// A single slot for the int, which is passed by value.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			#pragma warning disable 0169
			/// <summary>
			/// Handler for clearTMCTable, whose only argument is an int.
			/// </summary>
			static Delegate GetClearTMCTable_IHandler ()
			{
				if (cb_clearTMCTable_I == null)
					cb_clearTMCTable_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_ClearTMCTable_I);
				return cb_clearTMCTable_I;
			}

			/// <summary>
			/// Routes a Java call into the managed ClearTMCTable.
			/// </summary>
			static IntPtr n_ClearTMCTable_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var __ret = JNIEnv.ToLocalJniHandle (__this.ClearTMCTable (p0));
				return __ret;
			}
			#pragma warning restore 0169

			/// <summary>
			/// JNI signature: one int, returning a Bundle.
			/// </summary>
			[Register ("clearTMCTable", "(I)Landroid/os/Bundle;", "GetClearTMCTable_IHandler")]
			public virtual unsafe global::Android.OS.Bundle ClearTMCTable (int p0)
			{
				const string __id = "clearTMCTable.(I)Landroid/os/Bundle;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			#pragma warning disable 0169
			/// <summary>
			/// Handler for closeDialogs, whose only argument is an int.
			/// </summary>
			static Delegate GetCloseDialogs_IHandler ()
			{
				if (cb_closeDialogs_I == null)
					cb_closeDialogs_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_CloseDialogs_I);
				return cb_closeDialogs_I;
			}

			/// <summary>
			/// Routes a Java call into the managed CloseDialogs.
			/// </summary>
			static IntPtr n_CloseDialogs_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var __ret = JNIEnv.ToLocalJniHandle (__this.CloseDialogs (p0));
				return __ret;
			}
			#pragma warning restore 0169

			/// <summary>
			/// JNI signature: one int, returning a Bundle.
			/// </summary>
			[Register ("closeDialogs", "(I)Landroid/os/Bundle;", "GetCloseDialogs_IHandler")]
			public virtual unsafe global::Android.OS.Bundle CloseDialogs (int p0)
			{
				const string __id = "closeDialogs.(I)Landroid/os/Bundle;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			#pragma warning disable 0169
			/// <summary>
			/// Handler for deleteEntryInItinerary. Its delegate takes a string handle and two ints.
			/// </summary>
			static Delegate GetDeleteEntryInItinerary_Ljava_lang_String_IIHandler ()
			{
				if (cb_deleteEntryInItinerary_Ljava_lang_String_II == null)
					cb_deleteEntryInItinerary_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, IntPtr>) n_DeleteEntryInItinerary_Ljava_lang_String_II);
				return cb_deleteEntryInItinerary_Ljava_lang_String_II;
			}

			/// <summary>
			/// The Java string is read into a managed string before the call; the two ints pass
			/// through unchanged.
			/// </summary>
			static IntPtr n_DeleteEntryInItinerary_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
			{
				var __this = GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				var __ret = JNIEnv.ToLocalJniHandle (__this.DeleteEntryInItinerary (p0, p1, p2));
				return __ret;
			}
			#pragma warning restore 0169

			/// <summary>
			/// JNI signature "(Ljava/lang/String;II)": a String and two ints, returning a Bundle.
			/// </summary>
			[Register ("deleteEntryInItinerary", "(Ljava/lang/String;II)Landroid/os/Bundle;", "GetDeleteEntryInItinerary_Ljava_lang_String_IIHandler")]
			public virtual unsafe global::Android.OS.Bundle DeleteEntryInItinerary (string p0, int p1, int p2)
			{
				const string __id = "deleteEntryInItinerary.(Ljava/lang/String;II)Landroid/os/Bundle;";
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// Three slots: the string handle, then both ints in order.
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
			/// Handler for deleteItinerary, taking a string handle and an int.
			/// </summary>
			static Delegate GetDeleteItinerary_Ljava_lang_String_IHandler ()
			{
				if (cb_deleteItinerary_Ljava_lang_String_I == null)
					cb_deleteItinerary_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_DeleteItinerary_Ljava_lang_String_I);
				return cb_deleteItinerary_Ljava_lang_String_I;
			}

			/// <summary>
			/// Routes a Java call into the managed DeleteItinerary.
			/// </summary>
			static IntPtr n_DeleteItinerary_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				var __this = GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				var __ret = JNIEnv.ToLocalJniHandle (__this.DeleteItinerary (p0, p1));
				return __ret;
			}
			#pragma warning restore 0169

			/// <summary>
			/// JNI signature: a String and an int, returning a Bundle.
			/// </summary>
			[Register ("deleteItinerary", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetDeleteItinerary_Ljava_lang_String_IHandler")]
			public virtual unsafe global::Android.OS.Bundle DeleteItinerary (string p0, int p1)
			{
				const string __id = "deleteItinerary.(Ljava/lang/String;I)Landroid/os/Bundle;";
				// The Java copy of the string is freed in the finally block after the call.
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
			/// Handler for deletePoi, with the Bundle-and-int delegate shape.
			/// </summary>
			static Delegate GetDeletePoi_Landroid_os_Bundle_IHandler ()
			{
				if (cb_deletePoi_Landroid_os_Bundle_I == null)
					cb_deletePoi_Landroid_os_Bundle_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_DeletePoi_Landroid_os_Bundle_I);
				return cb_deletePoi_Landroid_os_Bundle_I;
			}

			/// <summary>
			/// Routes a Java call into the managed DeletePoi.
			/// </summary>
			static IntPtr n_DeletePoi_Landroid_os_Bundle_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				var __this = GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
				var __ret = JNIEnv.ToLocalJniHandle (__this.DeletePoi (p0, p1));
				return __ret;
			}
			#pragma warning restore 0169

			/// <summary>
			/// JNI signature: a Bundle and an int, returning a Bundle.
			/// </summary>
			[Register ("deletePoi", "(Landroid/os/Bundle;I)Landroid/os/Bundle;", "GetDeletePoi_Landroid_os_Bundle_IHandler")]
			public virtual unsafe global::Android.OS.Bundle DeletePoi (global::Android.OS.Bundle p0, int p1)
			{
				const string __id = "deletePoi.(Landroid/os/Bundle;I)Landroid/os/Bundle;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// JNI signature: one IRemoteServiceCallback and no result. Only the outbound call is
			/// present here.
			/// </summary>
			[Register ("registerCallback", "(Lcom/cyradex/sdk/aidl/IRemoteServiceCallback;)V", "GetRegisterCallback_Lcom_cyradex_sdk_aidl_IRemoteServiceCallback_Handler")]
			public virtual unsafe void RegisterCallback (global::Com.Cyradex.Sdk.Aidl.IRemoteServiceCallback p0)
			{
				const string __id = "registerCallback.(Lcom/cyradex/sdk/aidl/IRemoteServiceCallback;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The callback is cast to Java.Lang.Object to get its handle, so a non-null p0
				// must derive from it or the cast throws; null goes to Java as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			#pragma warning disable 0169
			/// <summary>
			/// Handler for reloadExternalFiles, whose only argument is an int.
			/// </summary>
			static Delegate GetReloadExternalFiles_IHandler ()
			{
				if (cb_reloadExternalFiles_I == null)
					cb_reloadExternalFiles_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_ReloadExternalFiles_I);
				return cb_reloadExternalFiles_I;
			}

			/// <summary>
			/// Routes a Java call into the managed ReloadExternalFiles.
			/// </summary>
			static IntPtr n_ReloadExternalFiles_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var __ret = JNIEnv.ToLocalJniHandle (__this.ReloadExternalFiles (p0));
				return __ret;
			}
			#pragma warning restore 0169

			/// <summary>
			/// JNI signature: one int, returning a Bundle.
			/// </summary>
			[Register ("reloadExternalFiles", "(I)Landroid/os/Bundle;", "GetReloadExternalFiles_IHandler")]
			public virtual unsafe global::Android.OS.Bundle ReloadExternalFiles (int p0)
			{
				const string __id = "reloadExternalFiles.(I)Landroid/os/Bundle;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			#pragma warning disable 0169
			/// <summary>
			/// Handler for removeBitmap, taking two ints.
			/// </summary>
			static Delegate GetRemoveBitmap_IIHandler ()
			{
				if (cb_removeBitmap_II == null)
					cb_removeBitmap_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr>) n_RemoveBitmap_II);
				return cb_removeBitmap_II;
			}

			/// <summary>
			/// Both ints go straight to the override.
			/// </summary>
			static IntPtr n_RemoveBitmap_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
			{
				var __this = GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var __ret = JNIEnv.ToLocalJniHandle (__this.RemoveBitmap (p0, p1));
				return __ret;
			}
			#pragma warning restore 0169

			/// <summary>
			/// JNI signature "(II)": two ints, returning a Bundle.
			/// </summary>
			[Register ("removeBitmap", "(II)Landroid/os/Bundle;", "GetRemoveBitmap_IIHandler")]
			public virtual unsafe global::Android.OS.Bundle RemoveBitmap (int p0, int p1)
			{
				const string __id = "removeBitmap.(II)Landroid/os/Bundle;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			#pragma warning disable 0169
			/// <summary>
			/// Handler for removeFavoriteFromList, with the Bundle-and-int delegate shape.
			/// </summary>
			static Delegate GetRemoveFavoriteFromList_Landroid_os_Bundle_IHandler ()
			{
				if (cb_removeFavoriteFromList_Landroid_os_Bundle_I == null)
					cb_removeFavoriteFromList_Landroid_os_Bundle_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_RemoveFavoriteFromList_Landroid_os_Bundle_I);
				return cb_removeFavoriteFromList_Landroid_os_Bundle_I;
			}

			/// <summary>
			/// Routes a Java call into the managed RemoveFavoriteFromList.
			/// </summary>
			static IntPtr n_RemoveFavoriteFromList_Landroid_os_Bundle_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				var __this = GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
				var __ret = JNIEnv.ToLocalJniHandle (__this.RemoveFavoriteFromList (p0, p1));
				return __ret;
			}
			#pragma warning restore 0169

			/// <summary>
			/// JNI signature: a Bundle and an int, returning a Bundle.
			/// </summary>
			[Register ("removeFavoriteFromList", "(Landroid/os/Bundle;I)Landroid/os/Bundle;", "GetRemoveFavoriteFromList_Landroid_os_Bundle_IHandler")]
			public virtual unsafe global::Android.OS.Bundle RemoveFavoriteFromList (global::Android.OS.Bundle p0, int p1)
			{
				const string __id = "removeFavoriteFromList.(Landroid/os/Bundle;I)Landroid/os/Bundle;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			#pragma warning disable 0169
			/// <summary>
			/// Handler for removeTMCEvent, taking two ints.
			/// </summary>
			static Delegate GetRemoveTMCEvent_IIHandler ()
			{
				if (cb_removeTMCEvent_II == null)
					cb_removeTMCEvent_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr>) n_RemoveTMCEvent_II);
				return cb_removeTMCEvent_II;
			}

			/// <summary>
			/// Routes a Java call into the managed RemoveTMCEvent.
			/// </summary>
			static IntPtr n_RemoveTMCEvent_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
			{
				var __this = GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var __ret = JNIEnv.ToLocalJniHandle (__this.RemoveTMCEvent (p0, p1));
				return __ret;
			}
			#pragma warning restore 0169

			/// <summary>
			/// JNI signature: two ints, returning a Bundle.
			/// </summary>
			[Register ("removeTMCEvent", "(II)Landroid/os/Bundle;", "GetRemoveTMCEvent_IIHandler")]
			public virtual unsafe global::Android.OS.Bundle RemoveTMCEvent (int p0, int p1)
			{
				const string __id = "removeTMCEvent.(II)Landroid/os/Bundle;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			#pragma warning disable 0169
			/// <summary>
			/// Handler for resetMobileData, whose only argument is an int.
			/// </summary>
			static Delegate GetResetMobileData_IHandler ()
			{
				if (cb_resetMobileData_I == null)
					cb_resetMobileData_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_ResetMobileData_I);
				return cb_resetMobileData_I;
			}

			/// <summary>
			/// Routes a Java call into the managed ResetMobileData.
			/// </summary>
			static IntPtr n_ResetMobileData_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var __ret = JNIEnv.ToLocalJniHandle (__this.ResetMobileData (p0));
				return __ret;
			}
			#pragma warning restore 0169

			/// <summary>
			/// JNI signature: one int, returning a Bundle.
			/// </summary>
			[Register ("resetMobileData", "(I)Landroid/os/Bundle;", "GetResetMobileData_IHandler")]
			public virtual unsafe global::Android.OS.Bundle ResetMobileData (int p0)
			{
				const string __id = "resetMobileData.(I)Landroid/os/Bundle;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			#pragma warning disable 0169
			/// <summary>
			/// Handler for saveComputedRoute, taking a string handle and an int.
			/// </summary>
			static Delegate GetSaveComputedRoute_Ljava_lang_String_IHandler ()
			{
				if (cb_saveComputedRoute_Ljava_lang_String_I == null)
					cb_saveComputedRoute_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_SaveComputedRoute_Ljava_lang_String_I);
				return cb_saveComputedRoute_Ljava_lang_String_I;
			}

			/// <summary>
			/// Routes a Java call into the managed SaveComputedRoute.
			/// </summary>
			static IntPtr n_SaveComputedRoute_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				var __this = GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				var __ret = JNIEnv.ToLocalJniHandle (__this.SaveComputedRoute (p0, p1));
				return __ret;
			}
			#pragma warning restore 0169

			/// <summary>
			/// JNI signature: a String and an int, returning a Bundle.
			/// </summary>
			[Register ("saveComputedRoute", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetSaveComputedRoute_Ljava_lang_String_IHandler")]
			public virtual unsafe global::Android.OS.Bundle SaveComputedRoute (string p0, int p1)
			{
				const string __id = "saveComputedRoute.(Ljava/lang/String;I)Landroid/os/Bundle;";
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
			/// Handler for sendGpsData. Its delegate returns an int rather than a handle.
			/// </summary>
			static Delegate GetSendGpsData_Ljava_lang_String_Handler ()
			{
				if (cb_sendGpsData_Ljava_lang_String_ == null)
					cb_sendGpsData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_SendGpsData_Ljava_lang_String_);
				return cb_sendGpsData_Ljava_lang_String_;
			}

			/// <summary>
			/// The int result is returned as it is, with no reference conversion.
			/// </summary>
			static int n_SendGpsData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				var __ret = __this.SendGpsData (p0);
				return __ret;
			}
			#pragma warning restore 0169

			/// <summary>
			/// JNI signature "(Ljava/lang/String;)I": one String, returning an int.
			/// </summary>
			[Register ("sendGpsData", "(Ljava/lang/String;)I", "GetSendGpsData_Ljava_lang_String_Handler")]
			public virtual unsafe int SendGpsData (string p0)
			{
				const string __id = "sendGpsData.(Ljava/lang/String;)I";
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// The int form of the call returns the primitive directly. Returning inside
					// try still runs the finally block that frees the string.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			#pragma warning disable 0169
			/// <summary>
			/// Handler for setDefaultValues, whose only argument is an int.
			/// </summary>
			static Delegate GetSetDefaultValues_IHandler ()
			{
				if (cb_setDefaultValues_I == null)
					cb_setDefaultValues_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetDefaultValues_I);
				return cb_setDefaultValues_I;
			}

			/// <summary>
			/// Routes a Java call into the managed SetDefaultValues.
			/// </summary>
			static IntPtr n_SetDefaultValues_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var __ret = JNIEnv.ToLocalJniHandle (__this.SetDefaultValues (p0));
				return __ret;
			}
			#pragma warning restore 0169

			/// <summary>
			/// JNI signature: one int, returning a Bundle.
			/// </summary>
			[Register ("setDefaultValues", "(I)Landroid/os/Bundle;", "GetSetDefaultValues_IHandler")]
			public virtual unsafe global::Android.OS.Bundle SetDefaultValues (int p0)
			{
				const string __id = "setDefaultValues.(I)Landroid/os/Bundle;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			#pragma warning disable 0169
			/// <summary>
			/// Handler for setMobileData, taking a string handle and an int.
			/// </summary>
			static Delegate GetSetMobileData_Ljava_lang_String_IHandler ()
			{
				if (cb_setMobileData_Ljava_lang_String_I == null)
					cb_setMobileData_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_SetMobileData_Ljava_lang_String_I);
				return cb_setMobileData_Ljava_lang_String_I;
			}

			/// <summary>
			/// Routes a Java call into the managed SetMobileData.
			/// </summary>
			static IntPtr n_SetMobileData_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				var __this = GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				var __ret = JNIEnv.ToLocalJniHandle (__this.SetMobileData (p0, p1));
				return __ret;
			}
			#pragma warning restore 0169

			/// <summary>
			/// JNI signature: a String and an int, returning a Bundle.
			/// </summary>
			[Register ("setMobileData", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetSetMobileData_Ljava_lang_String_IHandler")]
			public virtual unsafe global::Android.OS.Bundle SetMobileData (string p0, int p1)
			{
				const string __id = "setMobileData.(Ljava/lang/String;I)Landroid/os/Bundle;";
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
			/// Handler for setPoiWarning, with the Bundle-and-int delegate shape.
			/// </summary>
			static Delegate GetSetPoiWarning_Landroid_os_Bundle_IHandler ()
			{
				if (cb_setPoiWarning_Landroid_os_Bundle_I == null)
					cb_setPoiWarning_Landroid_os_Bundle_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_SetPoiWarning_Landroid_os_Bundle_I);
				return cb_setPoiWarning_Landroid_os_Bundle_I;
			}

			/// <summary>
			/// Routes a Java call into the managed SetPoiWarning.
			/// </summary>
			static IntPtr n_SetPoiWarning_Landroid_os_Bundle_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				var __this = GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
				var __ret = JNIEnv.ToLocalJniHandle (__this.SetPoiWarning (p0, p1));
				return __ret;
			}
			#pragma warning restore 0169

			/// <summary>
			/// JNI signature: a Bundle and an int, returning a Bundle.
			/// </summary>
			[Register ("setPoiWarning", "(Landroid/os/Bundle;I)Landroid/os/Bundle;", "GetSetPoiWarning_Landroid_os_Bundle_IHandler")]
			public virtual unsafe global::Android.OS.Bundle SetPoiWarning (global::Android.OS.Bundle p0, int p1)
			{
				const string __id = "setPoiWarning.(Landroid/os/Bundle;I)Landroid/os/Bundle;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			#pragma warning disable 0169
			/// <summary>
			/// Handler for setRoute, taking a string handle and two ints.
			/// </summary>
			static Delegate GetSetRoute_Ljava_lang_String_IIHandler ()
			{
				if (cb_setRoute_Ljava_lang_String_II == null)
					cb_setRoute_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, IntPtr>) n_SetRoute_Ljava_lang_String_II);
				return cb_setRoute_Ljava_lang_String_II;
			}

			/// <summary>
			/// Routes a Java call into the managed SetRoute.
			/// </summary>
			static IntPtr n_SetRoute_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
			{
				var __this = GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				var __ret = JNIEnv.ToLocalJniHandle (__this.SetRoute (p0, p1, p2));
				return __ret;
			}
			#pragma warning restore 0169

			/// <summary>
			/// JNI signature: a String and two ints, returning a Bundle.
			/// </summary>
			[Register ("setRoute", "(Ljava/lang/String;II)Landroid/os/Bundle;", "GetSetRoute_Ljava_lang_String_IIHandler")]
			public virtual unsafe global::Android.OS.Bundle SetRoute (string p0, int p1, int p2)
			{
				const string __id = "setRoute.(Ljava/lang/String;II)Landroid/os/Bundle;";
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
			/// Handler for showBitmap. Its delegate carries a bool between the two ints.
			/// </summary>
			static Delegate GetShowBitmap_IZIHandler ()
			{
				if (cb_showBitmap_IZI == null)
					cb_showBitmap_IZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool, int, IntPtr>) n_ShowBitmap_IZI);
				return cb_showBitmap_IZI;
			}

			/// <summary>
			/// The bool and the ints pass straight to the override.
			/// </summary>
			static IntPtr n_ShowBitmap_IZI (IntPtr jnienv, IntPtr native__this, int p0, bool p1, int p2)
			{
				var __this = GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var __ret = JNIEnv.ToLocalJniHandle (__this.ShowBitmap (p0, p1, p2));
				return __ret;
			}
			#pragma warning restore 0169

			/// <summary>
			/// JNI signature "(IZI)": an int, a boolean (Z) and an int, returning a Bundle.
			/// </summary>
			[Register ("showBitmap", "(IZI)Landroid/os/Bundle;", "GetShowBitmap_IZIHandler")]
			public virtual unsafe global::Android.OS.Bundle ShowBitmap (int p0, bool p1, int p2)
			{
				const string __id = "showBitmap.(IZI)Landroid/os/Bundle;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				// The bool takes the middle slot, matching the Z in the signature.
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			#pragma warning disable 0169
			/// <summary>
			/// Handler for showCoordinatesOnMap. Its first argument is an int array handle,
			/// followed by two ints.
			/// </summary>
			static Delegate GetShowCoordinatesOnMap_arrayIIIHandler ()
			{
				if (cb_showCoordinatesOnMap_arrayIII == null)
					cb_showCoordinatesOnMap_arrayIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, IntPtr>) n_ShowCoordinatesOnMap_arrayIII);
				return cb_showCoordinatesOnMap_arrayIII;
			}

			/// <summary>
			/// The Java int array is copied into a new managed array before the override runs.
			/// </summary>
			static IntPtr n_ShowCoordinatesOnMap_arrayIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
			{
				var __this = GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = (int[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int));
				var __ret = JNIEnv.ToLocalJniHandle (__this.ShowCoordinatesOnMap (p0, p1, p2));
				// After the override returns, the managed array is copied back into the Java
				// array, so changes made by the override reach the Java caller; a null array is
				// skipped.
				if (p0 != null)
					JNIEnv.CopyArray (p0, native_p0);
				return __ret;
			}
			#pragma warning restore 0169

			/// <summary>
			/// JNI signature "([III)": an int array and two ints, returning a Bundle.
			/// </summary>
			[Register ("showCoordinatesOnMap", "([III)Landroid/os/Bundle;", "GetShowCoordinatesOnMap_arrayIIIHandler")]
			public virtual unsafe global::Android.OS.Bundle ShowCoordinatesOnMap (int[] p0, int p1, int p2)
			{
				const string __id = "showCoordinatesOnMap.([III)Landroid/os/Bundle;";
				// The managed array is copied into a new Java int array held as a local reference.
				IntPtr native_p0 = JNIEnv.NewArray (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (p1);
					__args [2] = new JniArgumentValue (p2);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// The copy-back runs in finally, so edits made on the Java side show in p0
					// even when the call throws; a null p0 skips it.
					if (p0 != null) {
						JNIEnv.CopyArray (native_p0, p0);
					}
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			#pragma warning disable 0169
			/// <summary>
			/// Handler for showHierarchyDialog, taking three string handles, a bool and an int.
			/// </summary>
			static Delegate GetShowHierarchyDialog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZIHandler ()
			{
				if (cb_showHierarchyDialog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZI == null)
					cb_showHierarchyDialog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool, int, IntPtr>) n_ShowHierarchyDialog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZI);
				return cb_showHierarchyDialog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZI;
			}

			/// <summary>
			/// All three Java strings are read into managed strings before the override is called.
			/// </summary>
			static IntPtr n_ShowHierarchyDialog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, bool p3, int p4)
			{
				var __this = GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
				var __ret = JNIEnv.ToLocalJniHandle (__this.ShowHierarchyDialog (p0, p1, p2, p3, p4));
				return __ret;
			}
			#pragma warning restore 0169

			/// <summary>
			/// JNI signature: three Strings, a boolean and an int, returning a Bundle.
			/// </summary>
			[Register ("showHierarchyDialog", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZI)Landroid/os/Bundle;", "GetShowHierarchyDialog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZIHandler")]
			public virtual unsafe global::Android.OS.Bundle ShowHierarchyDialog (string p0, string p1, string p2, bool p3, int p4)
			{
				const string __id = "showHierarchyDialog.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZI)Landroid/os/Bundle;";
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				IntPtr native_p2 = JNIEnv.NewString (p2);
				try {
					// Five slots in signature order: three string handles, the bool, then the int.
					JniArgumentValue* __args = stackalloc JniArgumentValue [5];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (native_p1);
					__args [2] = new JniArgumentValue (native_p2);
					__args [3] = new JniArgumentValue (p3);
					__args [4] = new JniArgumentValue (p4);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
					JNIEnv.DeleteLocalRef (native_p1);
					JNIEnv.DeleteLocalRef (native_p2);
				}
			}

			#pragma warning disable 0169
			/// <summary>
			/// Handler for showMessage, taking a string handle, an int, a bool and an int.
			/// </summary>
			static Delegate GetShowMessage_Ljava_lang_String_IZIHandler ()
			{
				if (cb_showMessage_Ljava_lang_String_IZI == null)
					cb_showMessage_Ljava_lang_String_IZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, bool, int, IntPtr>) n_ShowMessage_Ljava_lang_String_IZI);
				return cb_showMessage_Ljava_lang_String_IZI;
			}

			/// <summary>
			/// Routes a Java call into the managed ShowMessage after reading the Java string.
			/// </summary>
			static IntPtr n_ShowMessage_Ljava_lang_String_IZI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, bool p2, int p3)
			{
				var __this = GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				var __ret = JNIEnv.ToLocalJniHandle (__this.ShowMessage (p0, p1, p2, p3));
				return __ret;
			}
			#pragma warning restore 0169

			/// <summary>
			/// JNI signature "(Ljava/lang/String;IZI)": a String, an int, a boolean and an int,
			/// returning a Bundle.
			/// </summary>
			[Register ("showMessage", "(Ljava/lang/String;IZI)Landroid/os/Bundle;", "GetShowMessage_Ljava_lang_String_IZIHandler")]
			public virtual unsafe global::Android.OS.Bundle ShowMessage (string p0, int p1, bool p2, int p3)
			{
				const string __id = "showMessage.(Ljava/lang/String;IZI)Landroid/os/Bundle;";
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// Four slots in signature order; the string's local reference is freed in the
					// finally block below.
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
		}
	}
}
