/*
 * Binds a Java remote-service proxy to managed code, one method per remote call. Each call returns
 * an Android Bundle or Bundle array. On the way out, a public virtual method turns managed strings
 * into Java local references and packs the arguments into a stack array in signature order. It
 * then invokes the Java method by a "name.signature" id through _members, wraps the returned
 * handle, and frees the string references in a finally block. On the way in, a static Get…Handler
 * builds and caches a delegate to the matching n_ method. That n_ method recovers the managed
 * Proxy from its handle, converts the arguments, calls the virtual method and hands a JNI handle
 * back to Java. For each method, the Register attribute's name, signature and handler name must
 * agree with the __id string and the handler method.
 */
using System;
using System.Text;
using Android.OS;
using Android.Runtime;
using Java.Interop;

namespace Com.Cyradex.Sdk.Aidl
{
        public abstract partial class RemoteCyradexServiceStub : Binder, global::Com.Cyradex.Sdk.Aidl.IRemoteCyradexService
        {
            public partial class Proxy : Java.Lang.Object, global::Com.Cyradex.Sdk.Aidl.IRemoteCyradexService
            {
                // Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.aidl']/class[@name='IRemoteCyradexService.Stub.Proxy']/method[@name='DeletePoiCategory' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
                [Register("deletePoiCategory", "(Ljava/lang/String;Ljava/lang/String;I)Landroid/os/Bundle;", "GetDeletePoiCategory_Ljava_lang_String_Ljava_lang_String_IHandler")]
                public virtual unsafe global::Android.OS.Bundle DeletePoiCategory(string p0, string p1, int p2)
                {
                    // The id joins the Java method name and its JNI signature with a dot, and it
                    // must match the Register attribute character for character. The signature
                    // (Ljava/lang/String;Ljava/lang/String;I)Landroid/os/Bundle; means two strings
                    // and one int go in and one Bundle comes out.
                    const string __id = "deletePoiCategory.(Ljava/lang/String;Ljava/lang/String;I)Landroid/os/Bundle;";
            
                    // JNI cannot take managed strings, so each one is copied into a new Java
                    // string. This method owns the local reference that comes back and must delete
                    // it before returning.
                    var __p0 = Android.Runtime.JNIEnv.NewString (p0);
                    var __p1 = Android.Runtime.JNIEnv.NewString (p1);
                    try {
                        // There are three slots, one per parameter in signature order: string,
                        // string, int. The stackalloc keeps the buffer on the stack for the length
                        // of the call, which is why the method is declared unsafe.
                        var __args = stackalloc JniArgumentValue [3];
                        __args [0] = new JniArgumentValue (__p0);
                        __args [1] = new JniArgumentValue (__p1);
                        __args [2] = new JniArgumentValue (p2);
                        // The dispatch is virtual, so if a Java subclass overrides
                        // deletePoiCategory, that override runs rather than the base proxy body.
                        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                        // TransferLocalRef hands the returned local reference to the Bundle
                        // wrapper, so the result needs no DeleteLocalRef of its own.
                        return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                    } finally {
                        // This runs after the result is wrapped and also when the call throws, so
                        // neither string reference outlives the call.
                        Android.Runtime.JNIEnv.DeleteLocalRef (__p0);
                        Android.Runtime.JNIEnv.DeleteLocalRef (__p1);
                    }
                }
            
                #pragma warning disable 0169
                /// <summary>
                /// The delegate is built on the first request and stored in
                /// cb_disableExternalGpsInput_I, and later requests reuse it. CreateDelegate wraps
                /// n_DisableExternalGpsInput_I so that a managed exception is dealt with at the
                /// native boundary instead of unwinding through JNI frames. The Func lists the
                /// JNIEnv pointer, the object handle, the int argument and the returned handle.
                /// </summary>
                static Delegate GetDisableExternalGpsInput_IHandler ()
                {
                    if (cb_disableExternalGpsInput_I == null)
                        cb_disableExternalGpsInput_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_DisableExternalGpsInput_I);
                    return cb_disableExternalGpsInput_I;
                }
            
                /// <summary>
                /// Java reaches this entry point when it calls disableExternalGpsInput on an object
                /// backed by a managed instance. DoNotTransfer leaves the incoming object reference
                /// owned by the Java caller. ToLocalJniHandle turns the managed Bundle result into
                /// a local reference that Java receives.
                /// </summary>
                static IntPtr n_DisableExternalGpsInput_I (IntPtr jnienv, IntPtr native__this, int p0)
                {
                    return JNIEnv.ToLocalJniHandle (GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DisableExternalGpsInput (p0));
                }
            #pragma warning restore 0169
            
                // Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.aidl']/class[@name='IRemoteCyradexService.Stub.Proxy']/method[@name='DisableExternalGpsInput' and count(parameter)=1 and parameter[1][@type='int']]"
                [Register("disableExternalGpsInput", "(I)Landroid/os/Bundle;", "GetDisableExternalGpsInput_IHandler")]
                public virtual unsafe global::Android.OS.Bundle DisableExternalGpsInput(int p0)
                {
                    // The signature (I)Landroid/os/Bundle; means one int goes in and a Bundle
                    // comes out. No string is converted here, so no references need releasing and
                    // there is no try/finally.
                    const string __id = "disableExternalGpsInput.(I)Landroid/os/Bundle;";
            
            
                    // The single slot carries p0 as a JNI int.
                    var __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (p0);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    // The returned local reference passes to the Bundle wrapper, so the caller
                    // does not delete it.
                    return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            
                }
            
                #pragma warning disable 0169
                /// <summary>
                /// The delegate is built once and kept in cb_enableExternalGpsInput_I. Its Func
                /// shape, with two context handles, one int and a returned handle, must match both
                /// n_EnableExternalGpsInput_I and the (I) signature.
                /// </summary>
                static Delegate GetEnableExternalGpsInput_IHandler ()
                {
                    if (cb_enableExternalGpsInput_I == null)
                        cb_enableExternalGpsInput_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_EnableExternalGpsInput_I);
                    return cb_enableExternalGpsInput_I;
                }
            
                /// <summary>
                /// The managed Proxy is looked up from native__this without taking ownership. The
                /// call is then forwarded to the virtual EnableExternalGpsInput, so a managed
                /// override runs here too.
                /// </summary>
                static IntPtr n_EnableExternalGpsInput_I (IntPtr jnienv, IntPtr native__this, int p0)
                {
                    return JNIEnv.ToLocalJniHandle (GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).EnableExternalGpsInput (p0));
                }
            #pragma warning restore 0169
            
                // Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.aidl']/class[@name='IRemoteCyradexService.Stub.Proxy']/method[@name='EnableExternalGpsInput' and count(parameter)=1 and parameter[1][@type='int']]"
                [Register("enableExternalGpsInput", "(I)Landroid/os/Bundle;", "GetEnableExternalGpsInput_IHandler")]
                public virtual unsafe global::Android.OS.Bundle EnableExternalGpsInput(int p0)
                {
                    // This has the same shape as the disable call: one int in and one Bundle out,
                    // with no string conversion to clean up.
                    const string __id = "enableExternalGpsInput.(I)Landroid/os/Bundle;";
            
            
                    var __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (p0);
                    // The Java enableExternalGpsInput method is invoked on this object, and the
                    // int is passed unchanged.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            
                }
            
                #pragma warning disable 0169
                /// <summary>
                /// The delegate for EndApplication is created lazily and cached, and the runtime
                /// looks it up by the handler name given in the Register attribute.
                /// </summary>
                static Delegate GetEndApplication_IHandler ()
                {
                    if (cb_endApplication_I == null)
                        cb_endApplication_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_EndApplication_I);
                    return cb_endApplication_I;
                }
            
                /// <summary>
                /// The int from Java is passed through unchanged. Only the Bundle result needs
                /// converting, which ToLocalJniHandle does.
                /// </summary>
                static IntPtr n_EndApplication_I (IntPtr jnienv, IntPtr native__this, int p0)
                {
                    return JNIEnv.ToLocalJniHandle (GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).EndApplication (p0));
                }
            #pragma warning restore 0169
            
                // Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.aidl']/class[@name='IRemoteCyradexService.Stub.Proxy']/method[@name='EndApplication' and count(parameter)=1 and parameter[1][@type='int']]"
                [Register("endApplication", "(I)Landroid/os/Bundle;", "GetEndApplication_IHandler")]
                public virtual unsafe global::Android.OS.Bundle EndApplication(int p0)
                {
                    // The signature (I)Landroid/os/Bundle; gives one int parameter, which is why
                    // exactly one argument slot is allocated below.
                    const string __id = "endApplication.(I)Landroid/os/Bundle;";
            
            
                    var __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (p0);
                    // The Java endApplication method is invoked virtually with p0 as its only
                    // argument.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            
                #pragma warning disable 0169
                /// <summary>
                /// The cached delegate for ErrorReport is created only while cb_errorReport_I is
                /// still null.
                /// </summary>
                static Delegate GetErrorReport_IHandler ()
                {
                    if (cb_errorReport_I == null)
                        cb_errorReport_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_ErrorReport_I);
                    return cb_errorReport_I;
                }
            
                /// <summary>
                /// The target Proxy is resolved without ownership transfer, and the Bundle returned
                /// by ErrorReport is converted into a local JNI handle for Java.
                /// </summary>
                static IntPtr n_ErrorReport_I (IntPtr jnienv, IntPtr native__this, int p0)
                {
                    return JNIEnv.ToLocalJniHandle (GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ErrorReport (p0));
                }
            #pragma warning restore 0169
            
                // Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.aidl']/class[@name='IRemoteCyradexService.Stub.Proxy']/method[@name='ErrorReport' and count(parameter)=1 and parameter[1][@type='int']]"
                [Register("errorReport", "(I)Landroid/os/Bundle;", "GetErrorReport_IHandler")]
                public virtual unsafe global::Android.OS.Bundle ErrorReport(int p0)
                {
                    // One int argument and a Bundle result follow the same path as the other
                    // single-int calls in this class.
                    const string __id = "errorReport.(I)Landroid/os/Bundle;";
            
            
                    var __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (p0);
                    // The reference returned by errorReport is captured in __rm and then wrapped
                    // with ownership transferred.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            
                #pragma warning disable 0169
                /// <summary>
                /// The Func here has seven inputs and one output. Those are the JNIEnv pointer, the
                /// object handle, an int, an IntPtr for the Java string, and three ints, with the
                /// Bundle handle as the result.
                /// </summary>
                static Delegate GetFindNearbyPoi_ILjava_lang_String_IIIHandler ()
                {
                    if (cb_findNearbyPoi_ILjava_lang_String_III == null)
                        cb_findNearbyPoi_ILjava_lang_String_III = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, int, int, int, IntPtr>) n_FindNearbyPoi_ILjava_lang_String_III);
                    return cb_findNearbyPoi_ILjava_lang_String_III;
                }
            
                /// <summary>
                /// The Java string arrives as a raw reference and has to be read into a managed
                /// string before the virtual method can use it.
                /// </summary>
                static IntPtr n_FindNearbyPoi_ILjava_lang_String_III (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, int p2, int p3, int p4)
                {
                    var __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                    // GetString uses DoNotTransfer because the string reference belongs to the
                    // Java caller's frame, so this code must not delete it.
                    var p1 = Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
                    return JNIEnv.ToLocalJniHandle (__this.FindNearbyPoi (p0, p1, p2, p3, p4));
                }
            #pragma warning restore 0169
            
                // Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.aidl']/class[@name='IRemoteCyradexService.Stub.Proxy']/method[@name='FindNearbyPoi' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
                [Register("findNearbyPoi", "(ILjava/lang/String;III)Landroid/os/Bundle;", "GetFindNearbyPoi_ILjava_lang_String_IIIHandler")]
                public virtual unsafe global::Android.OS.Bundle FindNearbyPoi(int p0, string p1, int p2, int p3, int p4)
                {
                    // Worked example of the signature: (ILjava/lang/String;III) reads as int,
                    // String, int, int, int. That gives five argument slots below, and only slot 1
                    // needs a Java string.
                    const string __id = "findNearbyPoi.(ILjava/lang/String;III)Landroid/os/Bundle;";
            
                    // Only p1 is a string, so only one local reference is created and later
                    // released.
                    var __p1 = Android.Runtime.JNIEnv.NewString (p1);
                    try {
                        // Each index must follow the signature order. Swapping slot 0 and slot 1
                        // would pass an int where Java expects a string.
                        var __args = stackalloc JniArgumentValue [5];
                        __args [0] = new JniArgumentValue (p0);
                        __args [1] = new JniArgumentValue (__p1);
                        __args [2] = new JniArgumentValue (p2);
                        __args [3] = new JniArgumentValue (p3);
                        __args [4] = new JniArgumentValue (p4);
                        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                        // The Bundle wrapper takes over the returned reference before the finally
                        // block runs.
                        return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                    } finally {
                        // The string reference is freed whether findNearbyPoi returns normally or
                        // throws.
                        Android.Runtime.JNIEnv.DeleteLocalRef (__p1);
                    }
                }
            
                #pragma warning disable 0169
                /// <summary>
                /// This Func adds one more int than the FindNearbyPoi delegate, matching the six
                /// Java parameters of findNearbyPoiList.
                /// </summary>
                static Delegate GetFindNearbyPoiList_ILjava_lang_String_IIIIHandler ()
                {
                    if (cb_findNearbyPoiList_ILjava_lang_String_IIII == null)
                        cb_findNearbyPoiList_ILjava_lang_String_IIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, int, int, int, int, IntPtr>) n_FindNearbyPoiList_ILjava_lang_String_IIII);
                    return cb_findNearbyPoiList_ILjava_lang_String_IIII;
                }
            
                /// <summary>
                /// The reverse path reads the string argument and then builds a Java array from the
                /// managed result.
                /// </summary>
                static IntPtr n_FindNearbyPoiList_ILjava_lang_String_IIII (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, int p2, int p3, int p4, int p5)
                {
                    var __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                    var p1 = Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
                    // NewArray turns the managed Bundle[] into a Java array and returns its
                    // handle. The single-Bundle methods use ToLocalJniHandle instead.
                    return JNIEnv.NewArray (__this.FindNearbyPoiList (p0, p1, p2, p3, p4, p5));
                }
            #pragma warning restore 0169
            
                // Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.aidl']/class[@name='IRemoteCyradexService.Stub.Proxy']/method[@name='FindNearbyPoiList' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int']]"
                [Register("findNearbyPoiList", "(ILjava/lang/String;IIII)[Landroid/os/Bundle;", "GetFindNearbyPoiList_ILjava_lang_String_IIIIHandler")]
                public virtual unsafe global::Android.OS.Bundle[] FindNearbyPoiList(int p0, string p1, int p2, int p3, int p4, int p5)
                {
                    // The leading [ in [Landroid/os/Bundle; marks an array return. That is why the
                    // result is read with GetArray rather than GetObject. The six parameters are
                    // int, String, int, int, int, int.
                    const string __id = "findNearbyPoiList.(ILjava/lang/String;IIII)[Landroid/os/Bundle;";
            
                    var __p1 = Android.Runtime.JNIEnv.NewString (p1);
                    try {
                        // Six slots are allocated, with the Java string at index 1 and the five
                        // ints around it.
                        var __args = stackalloc JniArgumentValue [6];
                        __args [0] = new JniArgumentValue (p0);
                        __args [1] = new JniArgumentValue (__p1);
                        __args [2] = new JniArgumentValue (p2);
                        __args [3] = new JniArgumentValue (p3);
                        __args [4] = new JniArgumentValue (p4);
                        __args [5] = new JniArgumentValue (p5);
                        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                        // GetArray takes ownership of the returned array reference and builds a
                        // managed array with element type Bundle, which is then cast to Bundle[].
                        return (global::Android.OS.Bundle[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Android.OS.Bundle));
                    } finally {
                        // The string reference is released here, after the array has been
                        // converted or the call has failed.
                        Android.Runtime.JNIEnv.DeleteLocalRef (__p1);
                    }
                }
            
                #pragma warning disable 0169
                /// <summary>
                /// In this Func the string handle comes before the int, mirroring the
                /// (Ljava/lang/String;I) order of flashMessage.
                /// </summary>
                static Delegate GetFlashMessage_Ljava_lang_String_IHandler ()
                {
                    if (cb_flashMessage_Ljava_lang_String_I == null)
                        cb_flashMessage_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_FlashMessage_Ljava_lang_String_I);
                    return cb_flashMessage_Ljava_lang_String_I;
                }
            
                /// <summary>
                /// The Proxy is resolved first and then p0 is converted. The converted string and
                /// the untouched int are passed to the virtual FlashMessage.
                /// </summary>
                static IntPtr n_FlashMessage_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
                {
                    var __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                    var p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                    return JNIEnv.ToLocalJniHandle (__this.FlashMessage (p0, p1));
                }
            #pragma warning restore 0169
            
                // Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.aidl']/class[@name='IRemoteCyradexService.Stub.Proxy']/method[@name='FlashMessage' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
                [Register("flashMessage", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetFlashMessage_Ljava_lang_String_IHandler")]
                public virtual unsafe global::Android.OS.Bundle FlashMessage(string p0, int p1)
                {
                    // The signature is one String and one int returning a Bundle, so two slots are
                    // needed and one string reference must be cleaned up.
                    const string __id = "flashMessage.(Ljava/lang/String;I)Landroid/os/Bundle;";
            
                    // The string reference is created outside the try so that the finally block
                    // always has a value to delete.
                    var __p0 = Android.Runtime.JNIEnv.NewString (p0);
                    try {
                        var __args = stackalloc JniArgumentValue [2];
                        __args [0] = new JniArgumentValue (__p0);
                        __args [1] = new JniArgumentValue (p1);
                        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                        // Ownership of the result reference passes to the returned Bundle.
                        return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                    } finally {
                        // The reference for p0 is released on every exit path.
                        Android.Runtime.JNIEnv.DeleteLocalRef (__p0);
                    }
                }
            
                #pragma warning disable 0169
                /// <summary>
                /// Z is the JNI code for boolean. The delegate therefore takes a managed bool,
                /// followed by the int from the signature (ZI).
                /// </summary>
                static Delegate GetGetActualGpsPosition_ZIHandler ()
                {
                    if (cb_getActualGpsPosition_ZI == null)
                        cb_getActualGpsPosition_ZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, int, IntPtr>) n_GetActualGpsPosition_ZI);
                    return cb_getActualGpsPosition_ZI;
                }
            
                /// <summary>
                /// Java's boolean and int arrive already converted to bool and int, so only the
                /// Proxy lookup and the result conversion remain.
                /// </summary>
                static IntPtr n_GetActualGpsPosition_ZI (IntPtr jnienv, IntPtr native__this, bool p0, int p1)
                {
                    return JNIEnv.ToLocalJniHandle (GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetActualGpsPosition (p0, p1));
                }
            #pragma warning restore 0169
            
                // Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.aidl']/class[@name='IRemoteCyradexService.Stub.Proxy']/method[@name='GetActualGpsPosition' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='int']]"
                [Register("getActualGpsPosition", "(ZI)Landroid/os/Bundle;", "GetGetActualGpsPosition_ZIHandler")]
                public virtual unsafe global::Android.OS.Bundle GetActualGpsPosition(bool p0, int p1)
                {
                    // The signature (ZI)Landroid/os/Bundle; gives two primitive arguments, so
                    // nothing has to be freed afterwards.
                    const string __id = "getActualGpsPosition.(ZI)Landroid/os/Bundle;";
            
            
                    var __args = stackalloc JniArgumentValue [2];
                    __args [0] = new JniArgumentValue (p0);
                    __args [1] = new JniArgumentValue (p1);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    // The Bundle result takes ownership of the returned local reference.
                    return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            
                #pragma warning disable 0169
                /// <summary>
                /// The Func carries a string handle, a bool, and two ints, matching
                /// (Ljava/lang/String;ZII).
                /// </summary>
                static Delegate GetGetAddressList_Ljava_lang_String_ZIIHandler ()
                {
                    if (cb_getAddressList_Ljava_lang_String_ZII == null)
                        cb_getAddressList_Ljava_lang_String_ZII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, int, int, IntPtr>) n_GetAddressList_Ljava_lang_String_ZII);
                    return cb_getAddressList_Ljava_lang_String_ZII;
                }
            
                /// <summary>
                /// The string is read without taking ownership. The managed Bundle[] result is then
                /// converted to a Java array.
                /// </summary>
                static IntPtr n_GetAddressList_Ljava_lang_String_ZII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, int p2, int p3)
                {
                    var __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                    var p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                    return JNIEnv.NewArray (__this.GetAddressList (p0, p1, p2, p3));
                }
            #pragma warning restore 0169
            
                // Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.aidl']/class[@name='IRemoteCyradexService.Stub.Proxy']/method[@name='GetAddressList' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
                [Register("getAddressList", "(Ljava/lang/String;ZII)[Landroid/os/Bundle;", "GetGetAddressList_Ljava_lang_String_ZIIHandler")]
                public virtual unsafe global::Android.OS.Bundle[] GetAddressList(string p0, bool p1, int p2, int p3)
                {
                    // Worked example of the signature: (Ljava/lang/String;ZII) reads as String,
                    // boolean, int, int, so four slots are needed, and the array return means
                    // GetArray is used.
                    const string __id = "getAddressList.(Ljava/lang/String;ZII)[Landroid/os/Bundle;";
            
                    // The only reference this method creates is the one for p0, and it is freed in
                    // the finally block.
                    var __p0 = Android.Runtime.JNIEnv.NewString (p0);
                    try {
                        var __args = stackalloc JniArgumentValue [4];
                        __args [0] = new JniArgumentValue (__p0);
                        __args [1] = new JniArgumentValue (p1);
                        __args [2] = new JniArgumentValue (p2);
                        __args [3] = new JniArgumentValue (p3);
                        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                        // The Java array reference is consumed by GetArray, which builds the
                        // managed Bundle[].
                        return (global::Android.OS.Bundle[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Android.OS.Bundle));
                    } finally {
                        // The string reference is deleted after the array conversion or after an
                        // exception.
                        Android.Runtime.JNIEnv.DeleteLocalRef (__p0);
                    }
                }
            
                #pragma warning disable 0169
                /// <summary>
                /// The delegate for GetApplicationVersion is built on first use and reused
                /// afterwards.
                /// </summary>
                static Delegate GetGetApplicationVersion_IHandler ()
                {
                    if (cb_getApplicationVersion_I == null)
                        cb_getApplicationVersion_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetApplicationVersion_I);
                    return cb_getApplicationVersion_I;
                }
            
                /// <summary>
                /// The call is forwarded to the virtual method, and the Bundle it returns becomes a
                /// local handle for Java.
                /// </summary>
                static IntPtr n_GetApplicationVersion_I (IntPtr jnienv, IntPtr native__this, int p0)
                {
                    return JNIEnv.ToLocalJniHandle (GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetApplicationVersion (p0));
                }
            #pragma warning restore 0169
            
                // Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.aidl']/class[@name='IRemoteCyradexService.Stub.Proxy']/method[@name='GetApplicationVersion' and count(parameter)=1 and parameter[1][@type='int']]"
                [Register("getApplicationVersion", "(I)Landroid/os/Bundle;", "GetGetApplicationVersion_IHandler")]
                public virtual unsafe global::Android.OS.Bundle GetApplicationVersion(int p0)
                {
                    // One int goes in and one Bundle comes out, so there are no references to
                    // release.
                    const string __id = "getApplicationVersion.(I)Landroid/os/Bundle;";
            
            
                    var __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (p0);
                    // Dispatch is virtual on this object, passing p0 as the single argument.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            
                #pragma warning disable 0169
                /// <summary>
                /// J is the JNI code for long, so the delegate takes a 64-bit long between the
                /// string handle and the int.
                /// </summary>
                static Delegate GetGetCoordinatesFromOffset_Ljava_lang_String_JIHandler ()
                {
                    if (cb_getCoordinatesFromOffset_Ljava_lang_String_JI == null)
                        cb_getCoordinatesFromOffset_Ljava_lang_String_JI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, long, int, IntPtr>) n_GetCoordinatesFromOffset_Ljava_lang_String_JI);
                    return cb_getCoordinatesFromOffset_Ljava_lang_String_JI;
                }
            
                /// <summary>
                /// Only the string argument needs conversion, because the long and the int arrive
                /// as managed primitives.
                /// </summary>
                static IntPtr n_GetCoordinatesFromOffset_Ljava_lang_String_JI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, int p2)
                {
                    var __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                    var p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                    return JNIEnv.ToLocalJniHandle (__this.GetCoordinatesFromOffset (p0, p1, p2));
                }
            #pragma warning restore 0169
            
                // Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.aidl']/class[@name='IRemoteCyradexService.Stub.Proxy']/method[@name='GetCoordinatesFromOffset' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long'] and parameter[3][@type='int']]"
                [Register("getCoordinatesFromOffset", "(Ljava/lang/String;JI)Landroid/os/Bundle;", "GetGetCoordinatesFromOffset_Ljava_lang_String_JIHandler")]
                public virtual unsafe global::Android.OS.Bundle GetCoordinatesFromOffset(string p0, long p1, int p2)
                {
                    // The signature (Ljava/lang/String;JI) reads as String, long, int, so three
                    // slots are needed and one string reference must be cleaned up.
                    const string __id = "getCoordinatesFromOffset.(Ljava/lang/String;JI)Landroid/os/Bundle;";
            
                    var __p0 = Android.Runtime.JNIEnv.NewString (p0);
                    try {
                        var __args = stackalloc JniArgumentValue [3];
                        __args [0] = new JniArgumentValue (__p0);
                        // Slot 1 holds p1 as a 64-bit value. Passing a 32-bit int here would not
                        // match the J in the signature.
                        __args [1] = new JniArgumentValue (p1);
                        __args [2] = new JniArgumentValue (p2);
                        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                        // The returned reference is handed to the Bundle wrapper.
                        return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                    } finally {
                        // The string reference for p0 is released whatever the outcome.
                        Android.Runtime.JNIEnv.DeleteLocalRef (__p0);
                    }
                }
            
                #pragma warning disable 0169
                /// <summary>
                /// The cached delegate for GetCurrentSpeedLimit is created once, when the static
                /// field is still null.
                /// </summary>
                static Delegate GetGetCurrentSpeedLimit_IHandler ()
                {
                    if (cb_getCurrentSpeedLimit_I == null)
                        cb_getCurrentSpeedLimit_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetCurrentSpeedLimit_I);
                    return cb_getCurrentSpeedLimit_I;
                }
            
                /// <summary>
                /// The call is forwarded and the Bundle result is converted to a local handle, just
                /// as in the other single-int methods.
                /// </summary>
                static IntPtr n_GetCurrentSpeedLimit_I (IntPtr jnienv, IntPtr native__this, int p0)
                {
                    return JNIEnv.ToLocalJniHandle (GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetCurrentSpeedLimit (p0));
                }
            #pragma warning restore 0169
            
                // Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.aidl']/class[@name='IRemoteCyradexService.Stub.Proxy']/method[@name='GetCurrentSpeedLimit' and count(parameter)=1 and parameter[1][@type='int']]"
                [Register("getCurrentSpeedLimit", "(I)Landroid/os/Bundle;", "GetGetCurrentSpeedLimit_IHandler")]
                public virtual unsafe global::Android.OS.Bundle GetCurrentSpeedLimit(int p0)
                {
                    // The signature (I)Landroid/os/Bundle; means one int parameter and no string
                    // cleanup.
                    const string __id = "getCurrentSpeedLimit.(I)Landroid/os/Bundle;";
            
            
                    var __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (p0);
                    // The Java getCurrentSpeedLimit method is invoked virtually, with p0 in the
                    // only slot.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            
                #pragma warning disable 0169
                /// <summary>
                /// The Func takes a bool and an int, matching (ZI), while the return is an array
                /// handle rather than a single Bundle.
                /// </summary>
                static Delegate GetGetFavoritesList_ZIHandler ()
                {
                    if (cb_getFavoritesList_ZI == null)
                        cb_getFavoritesList_ZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, int, IntPtr>) n_GetFavoritesList_ZI);
                    return cb_getFavoritesList_ZI;
                }
            
                /// <summary>
                /// NewArray converts the managed Bundle[] result into a Java array for the caller.
                /// </summary>
                static IntPtr n_GetFavoritesList_ZI (IntPtr jnienv, IntPtr native__this, bool p0, int p1)
                {
                    return JNIEnv.NewArray (GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetFavoritesList (p0, p1));
                }
            #pragma warning restore 0169
            
                // Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.aidl']/class[@name='IRemoteCyradexService.Stub.Proxy']/method[@name='GetFavoritesList' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='int']]"
                [Register("getFavoritesList", "(ZI)[Landroid/os/Bundle;", "GetGetFavoritesList_ZIHandler")]
                public virtual unsafe global::Android.OS.Bundle[] GetFavoritesList(bool p0, int p1)
                {
                    // The signature (ZI)[Landroid/os/Bundle; means two primitives go in and an
                    // array comes out, with no string references to release.
                    const string __id = "getFavoritesList.(ZI)[Landroid/os/Bundle;";
            
            
                    var __args = stackalloc JniArgumentValue [2];
                    __args [0] = new JniArgumentValue (p0);
                    __args [1] = new JniArgumentValue (p1);
                    // Here the invoke and the conversion are one expression. GetArray still takes
                    // ownership of the returned array reference through TransferLocalRef, so
                    // nothing is left to delete.
                    return (global::Android.OS.Bundle[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Android.OS.Bundle));
                }
            
                #pragma warning disable 0169
                /// <summary>
                /// The delegate for GetHistoryList has the same Func shape as the favorites list
                /// handler because the two Java signatures are identical.
                /// </summary>
                static Delegate GetGetHistoryList_ZIHandler ()
                {
                    if (cb_getHistoryList_ZI == null)
                        cb_getHistoryList_ZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, int, IntPtr>) n_GetHistoryList_ZI);
                    return cb_getHistoryList_ZI;
                }
            
                /// <summary>
                /// The managed Bundle[] is turned into a Java array handle before it returns to
                /// Java.
                /// </summary>
                static IntPtr n_GetHistoryList_ZI (IntPtr jnienv, IntPtr native__this, bool p0, int p1)
                {
                    return JNIEnv.NewArray (GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetHistoryList (p0, p1));
                }
            #pragma warning restore 0169
            
                // Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.aidl']/class[@name='IRemoteCyradexService.Stub.Proxy']/method[@name='GetHistoryList' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='int']]"
                [Register("getHistoryList", "(ZI)[Landroid/os/Bundle;", "GetGetHistoryList_ZIHandler")]
                public virtual unsafe global::Android.OS.Bundle[] GetHistoryList(bool p0, int p1)
                {
                    // The signature (ZI)[Landroid/os/Bundle; means a bool and an int go in and an
                    // array of Bundle comes out.
                    const string __id = "getHistoryList.(ZI)[Landroid/os/Bundle;";
            
            
                    var __args = stackalloc JniArgumentValue [2];
                    __args [0] = new JniArgumentValue (p0);
                    __args [1] = new JniArgumentValue (p1);
                    // A single expression invokes getHistoryList and converts the array, taking
                    // ownership of the returned reference.
                    return (global::Android.OS.Bundle[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Android.OS.Bundle));
                }
            
                #pragma warning disable 0169
                /// <summary>
                /// The Func has a string handle and an int, matching (Ljava/lang/String;I), and
                /// returns an array handle.
                /// </summary>
                static Delegate GetGetItineraryList_Ljava_lang_String_IHandler ()
                {
                    if (cb_getItineraryList_Ljava_lang_String_I == null)
                        cb_getItineraryList_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_GetItineraryList_Ljava_lang_String_I);
                    return cb_getItineraryList_Ljava_lang_String_I;
                }
            
                /// <summary>
                /// The string reference is read without ownership, and the Bundle[] result goes
                /// back to Java through NewArray.
                /// </summary>
                static IntPtr n_GetItineraryList_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
                {
                    var __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                    var p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                    return JNIEnv.NewArray (__this.GetItineraryList (p0, p1));
                }
            #pragma warning restore 0169
            
                // Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.aidl']/class[@name='IRemoteCyradexService.Stub.Proxy']/method[@name='GetItineraryList' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
                [Register("getItineraryList", "(Ljava/lang/String;I)[Landroid/os/Bundle;", "GetGetItineraryList_Ljava_lang_String_IHandler")]
                public virtual unsafe global::Android.OS.Bundle[] GetItineraryList(string p0, int p1)
                {
                    // The signature (Ljava/lang/String;I)[Landroid/os/Bundle; gives two slots, one
                    // string reference to free, and an array result.
                    const string __id = "getItineraryList.(Ljava/lang/String;I)[Landroid/os/Bundle;";
            
                    // The Java string for p0 is created before the try so the finally block can
                    // delete it.
                    var __p0 = Android.Runtime.JNIEnv.NewString (p0);
                    try {
                        var __args = stackalloc JniArgumentValue [2];
                        __args [0] = new JniArgumentValue (__p0);
                        __args [1] = new JniArgumentValue (p1);
                        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                        // GetArray consumes the returned array reference and produces the managed
                        // Bundle[].
                        return (global::Android.OS.Bundle[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Android.OS.Bundle));
                    } finally {
                        // The reference for p0 is freed on both normal and exceptional exit.
                        Android.Runtime.JNIEnv.DeleteLocalRef (__p0);
                    }
                }
            
                #pragma warning disable 0169
                /// <summary>
                /// The first argument after the two context handles is a Java array passed as an
                /// IntPtr, followed by an int. The suffix in the handler's name is used as it
                /// stands.
                /// </summary>
                static Delegate GetGetLocationAddressInfo_arrayIIHandler ()
                {
                    if (cb_getLocationAddressInfo_arrayII == null)
                        cb_getLocationAddressInfo_arrayII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_GetLocationAddressInfo_arrayII);
                    return cb_getLocationAddressInfo_arrayII;
                }
            
                /// <summary>
                /// This is the only inbound method here that takes an array, and it has to keep the
                /// Java array and its managed copy in step.
                /// </summary>
                static IntPtr n_GetLocationAddressInfo_arrayII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
                {
                    var __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                    // GetArray with DoNotTransfer builds a separate managed int[] and leaves the
                    // Java array reference with the caller. Changes made to the managed copy do
                    // not reach Java on their own.
                    var p0 = (int[])Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int));
                    // The result handle is produced first, so the managed call has finished with
                    // p0 before anything is copied back.
                    var __ret = JNIEnv.ToLocalJniHandle (__this.GetLocationAddressInfo (p0, p1));
                    // CopyArray writes the managed elements back into the Java array so that the
                    // Java caller sees any changes made through p0. The step is skipped when the
                    // conversion gave null.
                    if (p0 != null)
                        Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
                    // The handle is returned only after the copy-back, so Java observes both the
                    // result and the updated array.
                    return __ret;
                }
            #pragma warning restore 0169
            }
        }
}
