/*
 * Wraps the Java class com.cyradex.sdk.remoteapi.model.SatelliteInfo so C# can create satellite
 * records and read their azimuth, elevation, quality, satellite id and whether each is used for a
 * fix. Each property calls the Java getter through the static _members table. Each also has an n_
 * callback with a cached delegate, so Java can reach an override in a managed subclass. Instances
 * come from one of the two public constructors, which create the Java object and bind it to this
 * peer, or from a Bundle through ReadBundle. WriteBundle converts the other way.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Cyradex.Sdk.Remoteapi.Model {
    /// <summary>
    /// Binds this type to the Java class name. No Java wrapper class is produced for it because the
    /// Java class already exists.
    /// </summary>
    [global::Android.Runtime.Register("com/cyradex/sdk/remoteapi/model/SatelliteInfo", DoNotGenerateAcw=true)]
    public class SatelliteInfo : global::Java.Lang.Object {
        /// <summary>
        /// Holds the Java class reference and caches method IDs under "name.signature" keys. Every
        /// call in this class goes through it.
        /// </summary>
        internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/cyradex/sdk/remoteapi/model/SatelliteInfo", typeof (SatelliteInfo));

        /// <summary>
        /// Hides the inherited class_ref and returns the SatelliteInfo class handle.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, lets the invoke helpers tell SatelliteInfo itself from a
        /// managed subclass when choosing between a virtual and a non-virtual call.
        /// </summary>
        protected override System.IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference, taking it over or borrowing it as transfer says.
        /// </summary>
        protected SatelliteInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// The "(IIIIZ)V" signature takes four Java ints for p0 to p3 and a Java boolean for p4.
        /// Which field each int fills is decided by the Java constructor.
        /// </summary>
        [Register (".ctor", "(IIIIZ)V", "")]
        public unsafe SatelliteInfo (int p0, int p1, int p2, int p3, bool p4) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(IIIIZ)V";

            // A non-zero handle means the Java object already exists, so no second instance is
            // created.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            try {
                // Five slots, in signature order. A swapped slot would pass its value to the wrong
                // Java parameter.
                JniArgumentValue* __args = stackalloc JniArgumentValue [5];
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue (p1);
                __args [2] = new JniArgumentValue (p2);
                __args [3] = new JniArgumentValue (p3);
                __args [4] = new JniArgumentValue (p4);
                // The runtime type lets a subclass create its own Java counterpart. The handle is
                // set before FinishCreateInstance runs the Java constructor.
                var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
            }
        }

        [Register (".ctor", "()V", "")]
        public unsafe SatelliteInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // "()V" selects the Java constructor with no parameters.
            const string __id = "()V";

            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            try {
                var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, null);
            } finally {
            }
        }

        static Delegate cb_getAzimuth;
#pragma warning disable 0169
        /// <summary>
        /// Built on the first request, then reused. The runtime reaches this handler by the name
        /// given in the Register attribute on Azimuth.
        /// </summary>
        static Delegate GetGetAzimuthHandler ()
        {
            if (cb_getAzimuth == null)
                cb_getAzimuth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAzimuth);
            return cb_getAzimuth;
        }

        /// <summary>
        /// Java enters here when calling getAzimuth on a managed subclass. The handle is only
        /// borrowed, and the int goes back as a plain value.
        /// </summary>
        static int n_GetAzimuth (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Cyradex.Sdk.Remoteapi.Model.SatelliteInfo __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.SatelliteInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Azimuth;
        }
#pragma warning restore 0169

        /// <summary>
        /// Each read is a new JNI call to getAzimuth; the value is not cached.
        /// </summary>
        public virtual unsafe int Azimuth {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='SatelliteInfo']/method[@name='getAzimuth' and count(parameter)=0]"
            [Register ("getAzimuth", "()I", "GetGetAzimuthHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getAzimuth.()I", this, null);
            }
        }

        static Delegate cb_getElevation;
#pragma warning disable 0169
        static Delegate GetGetElevationHandler ()
        {
            if (cb_getElevation == null)
                cb_getElevation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetElevation);
            return cb_getElevation;
        }

        static int n_GetElevation (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Cyradex.Sdk.Remoteapi.Model.SatelliteInfo __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.SatelliteInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Elevation;
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads getElevation as a Java int, passed through without conversion.
        /// </summary>
        public virtual unsafe int Elevation {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='SatelliteInfo']/method[@name='getElevation' and count(parameter)=0]"
            [Register ("getElevation", "()I", "GetGetElevationHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getElevation.()I", this, null);
            }
        }

        static Delegate cb_isUsedForFix;
#pragma warning disable 0169
        /// <summary>
        /// The Java method is named isUsedForFix, so its handler drops the usual "Get" prefix. The
        /// delegate type returns bool instead of int.
        /// </summary>
        static Delegate GetIsUsedForFixHandler ()
        {
            if (cb_isUsedForFix == null)
                cb_isUsedForFix = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsUsedForFix);
            return cb_isUsedForFix;
        }

        static bool n_IsUsedForFix (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Cyradex.Sdk.Remoteapi.Model.SatelliteInfo __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.SatelliteInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsUsedForFix;
        }
#pragma warning restore 0169

        /// <summary>
        /// The "()Z" signature returns a Java boolean, so this uses InvokeVirtualBooleanMethod.
        /// </summary>
        public virtual unsafe bool IsUsedForFix {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='SatelliteInfo']/method[@name='isUsedForFix' and count(parameter)=0]"
            [Register ("isUsedForFix", "()Z", "GetIsUsedForFixHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isUsedForFix.()Z", this, null);
            }
        }

        static Delegate cb_getQuality;
#pragma warning disable 0169
        static Delegate GetGetQualityHandler ()
        {
            if (cb_getQuality == null)
                cb_getQuality = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetQuality);
            return cb_getQuality;
        }

        static int n_GetQuality (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Cyradex.Sdk.Remoteapi.Model.SatelliteInfo __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.SatelliteInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Quality;
        }
#pragma warning restore 0169

        /// <summary>
        /// A raw int from Java; its scale is not defined or checked here.
        /// </summary>
        public virtual unsafe int Quality {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='SatelliteInfo']/method[@name='getQuality' and count(parameter)=0]"
            [Register ("getQuality", "()I", "GetGetQualityHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getQuality.()I", this, null);
            }
        }

        static Delegate cb_getSatelliteId;
#pragma warning disable 0169
        static Delegate GetGetSatelliteIdHandler ()
        {
            if (cb_getSatelliteId == null)
                cb_getSatelliteId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSatelliteId);
            return cb_getSatelliteId;
        }

        static int n_GetSatelliteId (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Cyradex.Sdk.Remoteapi.Model.SatelliteInfo __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.SatelliteInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.SatelliteId;
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads getSatelliteId as a Java int on every access.
        /// </summary>
        public virtual unsafe int SatelliteId {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='SatelliteInfo']/method[@name='getSatelliteId' and count(parameter)=0]"
            [Register ("getSatelliteId", "()I", "GetGetSatelliteIdHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getSatelliteId.()I", this, null);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='SatelliteInfo']/method[@name='readBundle' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
        [Register ("readBundle", "(Landroid/os/Bundle;)Lcom/cyradex/sdk/remoteapi/model/SatelliteInfo;", "")]
        public static unsafe global::Com.Cyradex.Sdk.Remoteapi.Model.SatelliteInfo ReadBundle (global::Android.OS.Bundle p0)
        {
            // Calls the static Java readBundle. A null Bundle is sent as a zero handle, which is a
            // Java null, and the returned reference is taken over by the wrapper.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                global::Com.Cyradex.Sdk.Remoteapi.Model.SatelliteInfo __ret = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.SatelliteInfo> (_members.StaticMethods.InvokeObjectMethod ("readBundle.(Landroid/os/Bundle;)Lcom/cyradex/sdk/remoteapi/model/SatelliteInfo;", __args).Handle, JniHandleOwnership.TransferLocalRef);
                return __ret;
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='SatelliteInfo']/method[@name='writeBundle' and count(parameter)=1 and parameter[1][@type='com.cyradex.sdk.remoteapi.model.SatelliteInfo']]"
        [Register ("writeBundle", "(Lcom/cyradex/sdk/remoteapi/model/SatelliteInfo;)Landroid/os/Bundle;", "")]
        public static unsafe global::Android.OS.Bundle WriteBundle (global::Com.Cyradex.Sdk.Remoteapi.Model.SatelliteInfo p0)
        {
            // Calls the static Java writeBundle with the satellite's handle, or a zero handle for
            // null, and wraps the Bundle it returns.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                global::Android.OS.Bundle __ret = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (_members.StaticMethods.InvokeObjectMethod ("writeBundle.(Lcom/cyradex/sdk/remoteapi/model/SatelliteInfo;)Landroid/os/Bundle;", __args).Handle, JniHandleOwnership.TransferLocalRef);
                return __ret;
            } finally {
            }
        }
    }
}
