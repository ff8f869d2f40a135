/*
 * Wraps the Java class com.cyradex.sdk.remoteapi.model.RouteInfo and its nested RouteInfoTime so
 * C# can read a route's boundary rectangle, arrival time, remaining and total distance and time,
 * status, and per-waypoint distance and time arrays. Each property or method calls the matching
 * Java getter through the static _members table. Each getter also has an n_ callback and a cached
 * delegate, so that Java calling the getter on a managed subclass reaches the C# override. A
 * RouteInfo comes from Java through ReadBundle or from one of the two public constructors, which
 * create the Java object and bind it to this peer. WriteBundle turns a RouteInfo back into a
 * Bundle.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Cyradex.Sdk.Remoteapi.Model {
    /// <summary>
    /// Binds this C# type to the Java class name. DoNotGenerateAcw is set because the Java class
    /// already exists, so no Java wrapper class is produced for RouteInfo itself.
    /// </summary>
    [global::Android.Runtime.Register("com/cyradex/sdk/remoteapi/model/RouteInfo", DoNotGenerateAcw=true)]
    public class RouteInfo : global::Java.Lang.Object {
        /// <summary>
        /// Holds the Java class reference and caches method IDs, which are looked up by the
        /// "name.signature" keys used below. Every instance and static call in RouteInfo goes
        /// through this table, so the class name must match the Java class exactly for any lookup
        /// to succeed.
        /// </summary>
        internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/cyradex/sdk/remoteapi/model/RouteInfo", typeof (RouteInfo));

        /// <summary>
        /// Hides the inherited class_ref and returns the JNI handle of the RouteInfo class, taken
        /// from _members.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Returning this class's own table makes the base Java.Lang.Object machinery resolve
        /// members against RouteInfo rather than java.lang.Object.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, marks RouteInfo as the boundary between the Java class and
        /// any managed subclass. The invoke helpers use this to decide between a virtual and a
        /// non-virtual call, so an override that calls base does not loop back into itself.
        /// </summary>
        protected override System.IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java reference that already exists. transfer says whether this peer takes over
        /// that reference or only borrows it. The runtime uses this constructor when a Java
        /// RouteInfo crosses into C#.
        /// </summary>
        protected RouteInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
        /// <summary>
        /// Delegate for the Java-to-managed getBoundaryRectangle callback. It stays null until the
        /// handler below is first asked for it.
        /// </summary>
        static Delegate cb_getBoundaryRectangle;
#pragma warning disable 0169
        /// <summary>
        /// This handler is named in the Register attribute on BoundaryRectangle and is reached by
        /// that name, not by any direct C# call. The delegate is built on the first request and
        /// reused afterwards. Every handler in this file follows the same pattern.
        /// </summary>
        static Delegate GetGetBoundaryRectangleHandler ()
        {
            if (cb_getBoundaryRectangle == null)
                cb_getBoundaryRectangle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBoundaryRectangle);
            return cb_getBoundaryRectangle;
        }

        /// <summary>
        /// Java enters here when it calls getBoundaryRectangle on an object whose class is a
        /// managed subclass. The incoming handle is only borrowed (DoNotTransfer), and the virtual
        /// property runs the override. The resulting wrapper is turned into a local reference that
        /// Java receives as the return value.
        /// </summary>
        static IntPtr n_GetBoundaryRectangle (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.BoundaryRectangle);
        }
#pragma warning restore 0169

        /// <summary>
        /// Each read calls the Java getter again; nothing is cached on the C# side.
        /// </summary>
        public virtual unsafe global::Com.Cyradex.Sdk.Remoteapi.Model.Rectangle BoundaryRectangle {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='RouteInfo']/method[@name='getBoundaryRectangle' and count(parameter)=0]"
            [Register ("getBoundaryRectangle", "()Lcom/cyradex/sdk/remoteapi/model/Rectangle;", "GetGetBoundaryRectangleHandler")]
            get {
                // The key joins the method name and its JNI signature: "()" means no arguments,
                // and "L...;" is the object type returned. TransferLocalRef hands the returned
                // local reference to the wrapper conversion, so it is not left open after each
                // read.
                return global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.Rectangle> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getBoundaryRectangle.()Lcom/cyradex/sdk/remoteapi/model/Rectangle;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getEstimatedTimeArrival;
#pragma warning disable 0169
        /// <summary>
        /// Same lazy pattern as GetGetBoundaryRectangleHandler, here for the
        /// getEstimatedTimeArrival callback.
        /// </summary>
        static Delegate GetGetEstimatedTimeArrivalHandler ()
        {
            if (cb_getEstimatedTimeArrival == null)
                cb_getEstimatedTimeArrival = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEstimatedTimeArrival);
            return cb_getEstimatedTimeArrival;
        }

        /// <summary>
        /// Callback for a managed override of EstimatedTimeArrival. The RouteInfoTime wrapper it
        /// returns is converted to a local reference for Java.
        /// </summary>
        static IntPtr n_GetEstimatedTimeArrival (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.EstimatedTimeArrival);
        }
#pragma warning restore 0169

        /// <summary>
        /// The "$" in the signature names the nested Java class RouteInfo$RouteInfoTime, which maps
        /// to the nested C# class below. Reading its Year to Second fields makes one further JNI
        /// call per field.
        /// </summary>
        public virtual unsafe global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo.RouteInfoTime EstimatedTimeArrival {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='RouteInfo']/method[@name='getEstimatedTimeArrival' and count(parameter)=0]"
            [Register ("getEstimatedTimeArrival", "()Lcom/cyradex/sdk/remoteapi/model/RouteInfo$RouteInfoTime;", "GetGetEstimatedTimeArrivalHandler")]
            get {
                return global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo.RouteInfoTime> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getEstimatedTimeArrival.()Lcom/cyradex/sdk/remoteapi/model/RouteInfo$RouteInfoTime;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getRemainingDistance;
#pragma warning disable 0169
        static Delegate GetGetRemainingDistanceHandler ()
        {
            if (cb_getRemainingDistance == null)
                cb_getRemainingDistance = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetRemainingDistance);
            return cb_getRemainingDistance;
        }

        /// <summary>
        /// An int result goes back to Java as a plain value, so unlike the object callbacks there
        /// is no reference to create.
        /// </summary>
        static int n_GetRemainingDistance (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.RemainingDistance;
        }
#pragma warning restore 0169

        /// <summary>
        /// The "()I" signature means no arguments and a Java int return, read with
        /// InvokeVirtualInt32Method. No reference ownership is involved.
        /// </summary>
        public virtual unsafe int RemainingDistance {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='RouteInfo']/method[@name='getRemainingDistance' and count(parameter)=0]"
            [Register ("getRemainingDistance", "()I", "GetGetRemainingDistanceHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getRemainingDistance.()I", this, null);
            }
        }

        static Delegate cb_getRemainingTime;
#pragma warning disable 0169
        static Delegate GetGetRemainingTimeHandler ()
        {
            if (cb_getRemainingTime == null)
                cb_getRemainingTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetRemainingTime);
            return cb_getRemainingTime;
        }

        /// <summary>
        /// Callback for a managed override of RemainingTime, returning its int as is.
        /// </summary>
        static int n_GetRemainingTime (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.RemainingTime;
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads getRemainingTime as a Java int on every access. The unit is whatever the Java side
        /// uses; no conversion happens here.
        /// </summary>
        public virtual unsafe int RemainingTime {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='RouteInfo']/method[@name='getRemainingTime' and count(parameter)=0]"
            [Register ("getRemainingTime", "()I", "GetGetRemainingTimeHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getRemainingTime.()I", this, null);
            }
        }

        static Delegate cb_getStatus;
#pragma warning disable 0169
        static Delegate GetGetStatusHandler ()
        {
            if (cb_getStatus == null)
                cb_getStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetStatus);
            return cb_getStatus;
        }

        /// <summary>
        /// Callback for a managed override of Status.
        /// </summary>
        static int n_GetStatus (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Status;
        }
#pragma warning restore 0169

        /// <summary>
        /// Returned as a raw int. Its values are defined by the Java side and are not mapped to any
        /// C# enum here.
        /// </summary>
        public virtual unsafe int Status {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='RouteInfo']/method[@name='getStatus' and count(parameter)=0]"
            [Register ("getStatus", "()I", "GetGetStatusHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getStatus.()I", this, null);
            }
        }

        static Delegate cb_getTotalDistance;
#pragma warning disable 0169
        static Delegate GetGetTotalDistanceHandler ()
        {
            if (cb_getTotalDistance == null)
                cb_getTotalDistance = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTotalDistance);
            return cb_getTotalDistance;
        }

        /// <summary>
        /// Callback for a managed override of TotalDistance.
        /// </summary>
        static int n_GetTotalDistance (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.TotalDistance;
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads getTotalDistance as a Java int on every access, with no conversion.
        /// </summary>
        public virtual unsafe int TotalDistance {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='RouteInfo']/method[@name='getTotalDistance' and count(parameter)=0]"
            [Register ("getTotalDistance", "()I", "GetGetTotalDistanceHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getTotalDistance.()I", this, null);
            }
        }

        static Delegate cb_getTotalTime;
#pragma warning disable 0169
        static Delegate GetGetTotalTimeHandler ()
        {
            if (cb_getTotalTime == null)
                cb_getTotalTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTotalTime);
            return cb_getTotalTime;
        }

        /// <summary>
        /// Callback for a managed override of TotalTime.
        /// </summary>
        static int n_GetTotalTime (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.TotalTime;
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads getTotalTime as a Java int on every access, with no conversion.
        /// </summary>
        public virtual unsafe int TotalTime {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='RouteInfo']/method[@name='getTotalTime' and count(parameter)=0]"
            [Register ("getTotalTime", "()I", "GetGetTotalTimeHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getTotalTime.()I", this, null);
            }
        }

        static Delegate cb_getDistanceToWp;
#pragma warning disable 0169
        static Delegate GetGetDistanceToWpHandler ()
        {
            if (cb_getDistanceToWp == null)
                cb_getDistanceToWp = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDistanceToWp);
            return cb_getDistanceToWp;
        }

        /// <summary>
        /// Takes the managed override's int[] and builds a Java int[] from it with JNIEnv.NewArray.
        /// That handle is returned to Java as the result.
        /// </summary>
        static IntPtr n_GetDistanceToWp (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray (__this.GetDistanceToWp ());
        }
#pragma warning restore 0169

        /// <summary>
        /// Exposed as a method rather than a property. The "()[I" signature returns a Java int
        /// array.
        /// </summary>
        [Register ("getDistanceToWp", "()[I", "GetGetDistanceToWpHandler")]
        public virtual unsafe int[] GetDistanceToWp ()
        {
            // JNIEnv.GetArray converts the returned Java array into a managed array of element
            // type int, consuming the local reference (TransferLocalRef). It returns Array, so the
            // cast to int[] is needed.
            return (int[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getDistanceToWp.()[I", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (int));
        }

        static Delegate cb_getTimeToWp;
#pragma warning disable 0169
        static Delegate GetGetTimeToWpHandler ()
        {
            if (cb_getTimeToWp == null)
                cb_getTimeToWp = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTimeToWp);
            return cb_getTimeToWp;
        }

        static IntPtr n_GetTimeToWp (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Same conversion as n_GetDistanceToWp, applied to the override's waypoint time array.
            return JNIEnv.NewArray (__this.GetTimeToWp ());
        }
#pragma warning restore 0169

        [Register ("getTimeToWp", "()[I", "GetGetTimeToWpHandler")]
        public virtual unsafe int[] GetTimeToWp ()
        {
            // Same shape as GetDistanceToWp, for the Java int[] returned by getTimeToWp.
            return (int[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getTimeToWp.()[I", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (int));
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='RouteInfo']/method[@name='readBundle' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
        [Register ("readBundle", "(Landroid/os/Bundle;)Lcom/cyradex/sdk/remoteapi/model/RouteInfo;", "")]
        public static unsafe global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo ReadBundle (global::Android.OS.Bundle p0)
        {
            // Calls the static Java readBundle. A null Bundle is passed as a zero handle, which is
            // a Java null, rather than being rejected in C#.
            try {
                // One argument slot per Java parameter, allocated on the stack for the length of
                // the call.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                // The returned RouteInfo reference is owned by the wrapper conversion
                // (TransferLocalRef).
                global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo __ret = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo> (_members.StaticMethods.InvokeObjectMethod ("readBundle.(Landroid/os/Bundle;)Lcom/cyradex/sdk/remoteapi/model/RouteInfo;", __args).Handle, JniHandleOwnership.TransferLocalRef);
                return __ret;
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='RouteInfo']/method[@name='writeBundle' and count(parameter)=1 and parameter[1][@type='com.cyradex.sdk.remoteapi.model.RouteInfo']]"
        [Register ("writeBundle", "(Lcom/cyradex/sdk/remoteapi/model/RouteInfo;)Landroid/os/Bundle;", "")]
        public static unsafe global::Android.OS.Bundle WriteBundle (global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo p0)
        {
            // The reverse of ReadBundle: it passes the route's Java handle, or a zero handle for
            // null, to the static writeBundle and wraps the Bundle that comes back. Both
            // directions run entirely in Java, and C# adds no data of its own.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                global::Android.OS.Bundle __ret = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (_members.StaticMethods.InvokeObjectMethod ("writeBundle.(Lcom/cyradex/sdk/remoteapi/model/RouteInfo;)Landroid/os/Bundle;", __args).Handle, JniHandleOwnership.TransferLocalRef);
                return __ret;
            } finally {
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='RouteInfo']/constructor[@name='RouteInfo' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe RouteInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // "()V" is the JNI form of a constructor with no parameters and a void return.
            const string __id = "()V";

            // A non-zero handle means a Java object already exists for this peer. Creating a
            // second Java instance would leave one of them unbound, so construction stops here.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            try {
                // Passing the runtime type lets a managed subclass create its own Java counterpart
                // instead of a plain RouteInfo. SetHandle runs before FinishCreateInstance, which
                // invokes the Java constructor, so the peer already has its handle during that
                // call.
                var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, null);
            } finally {
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='RouteInfo']/constructor[@name='RouteInfo' and count(parameter)=12 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='int'] and parameter[9][@type='int'] and parameter[10][@type='int'] and parameter[11][@type='int[]'] and parameter[12][@type='int[]']]"
        [Register (".ctor", "(IIIIIIIIII[I[I)V", "")]
        public unsafe RouteInfo (int p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7, int p8, int p9, int[] p10, int[] p11) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Reading the signature: ten "I" for the ints p0 to p9, two "[I" for the int arrays
            // p10 and p11, and "V" for the void return.
            const string __id = "(IIIIIIIIII[I[I)V";

            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            // Both arrays are converted to Java int[] before the try block, so the finally block
            // always has them to copy back and release.
            IntPtr native_p10 = JNIEnv.NewArray (p10);
            IntPtr native_p11 = JNIEnv.NewArray (p11);
            try {
                // The slots must follow the signature order: slot 0 to 9 carry p0 to p9, and slots
                // 10 and 11 carry the converted arrays.
                JniArgumentValue* __args = stackalloc JniArgumentValue [12];
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue (p1);
                __args [2] = new JniArgumentValue (p2);
                __args [3] = new JniArgumentValue (p3);
                __args [4] = new JniArgumentValue (p4);
                __args [5] = new JniArgumentValue (p5);
                __args [6] = new JniArgumentValue (p6);
                __args [7] = new JniArgumentValue (p7);
                __args [8] = new JniArgumentValue (p8);
                __args [9] = new JniArgumentValue (p9);
                __args [10] = new JniArgumentValue (native_p10);
                __args [11] = new JniArgumentValue (native_p11);
                // As in the no-argument constructor, the handle is set between starting and
                // finishing creation.
                var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
                // After the Java constructor returns, any change it made to the Java array is
                // copied back into the caller's array, then the local reference is released. Both
                // steps are skipped when the managed array is null.
                if (p10 != null) {
                    JNIEnv.CopyArray (native_p10, p10);
                    JNIEnv.DeleteLocalRef (native_p10);
                }
                // Same copy-back and release for the second array, p11.
                if (p11 != null) {
                    JNIEnv.CopyArray (native_p11, p11);
                    JNIEnv.DeleteLocalRef (native_p11);
                }
            }
        }

        /// <summary>
        /// Peer for the Java nested class RouteInfo$RouteInfoTime, which holds a point in time as
        /// six int fields read through Java getters. It has only the handle-taking constructor, so
        /// each instance wraps a Java object that already exists, such as the one returned by
        /// EstimatedTimeArrival.
        /// </summary>
        [global::Android.Runtime.Register("com/cyradex/sdk/remoteapi/model/RouteInfo$RouteInfoTime", DoNotGenerateAcw=true)]
        public class RouteInfoTime : global::Java.Lang.Object {
            /// <summary>
            /// A separate member table keyed on the nested class name, including the "$". Method
            /// lookups for RouteInfoTime must go to that class, not to RouteInfo.
            /// </summary>
            internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/cyradex/sdk/remoteapi/model/RouteInfo$RouteInfoTime", typeof (RouteInfoTime));

            internal static new IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            protected override System.IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Used by the runtime to wrap a Java RouteInfoTime reference when it crosses into C#.
            /// </summary>
            protected RouteInfoTime (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
            static Delegate cb_getDay;
#pragma warning disable 0169
            /// <summary>
            /// Same lazy delegate pattern as the outer class, for the getDay callback.
            /// </summary>
            static Delegate GetGetDayHandler ()
            {
                if (cb_getDay == null)
                    cb_getDay = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDay);
                return cb_getDay;
            }

            /// <summary>
            /// Callback for a managed override of Day, returning the int as is.
            /// </summary>
            static int n_GetDay (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo.RouteInfoTime __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo.RouteInfoTime> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.Day;
            }
#pragma warning restore 0169

            /// <summary>
            /// Values come back exactly as Java returns them. There is no range check and no
            /// conversion to DateTime, so combining Year, Month, Day, Hour, Minute and Second into
            /// a date is left to the caller.
            /// </summary>
            public virtual unsafe int Day {
                // Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='RouteInfo.RouteInfoTime']/method[@name='getDay' and count(parameter)=0]"
                [Register ("getDay", "()I", "GetGetDayHandler")]
                get {
                    return _members.InstanceMethods.InvokeVirtualInt32Method ("getDay.()I", this, null);
                }
            }

            static Delegate cb_getHour;
#pragma warning disable 0169
            static Delegate GetGetHourHandler ()
            {
                if (cb_getHour == null)
                    cb_getHour = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHour);
                return cb_getHour;
            }

            static int n_GetHour (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo.RouteInfoTime __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo.RouteInfoTime> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.Hour;
            }
#pragma warning restore 0169

            /// <summary>
            /// One JNI call per read, like every field in this class. Reading all six fields costs
            /// six calls.
            /// </summary>
            public virtual unsafe int Hour {
                // Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='RouteInfo.RouteInfoTime']/method[@name='getHour' and count(parameter)=0]"
                [Register ("getHour", "()I", "GetGetHourHandler")]
                get {
                    return _members.InstanceMethods.InvokeVirtualInt32Method ("getHour.()I", this, null);
                }
            }

            static Delegate cb_getMinute;
#pragma warning disable 0169
            static Delegate GetGetMinuteHandler ()
            {
                if (cb_getMinute == null)
                    cb_getMinute = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMinute);
                return cb_getMinute;
            }

            static int n_GetMinute (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo.RouteInfoTime __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo.RouteInfoTime> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.Minute;
            }
#pragma warning restore 0169

            public virtual unsafe int Minute {
                // Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='RouteInfo.RouteInfoTime']/method[@name='getMinute' and count(parameter)=0]"
                [Register ("getMinute", "()I", "GetGetMinuteHandler")]
                get {
                    return _members.InstanceMethods.InvokeVirtualInt32Method ("getMinute.()I", this, null);
                }
            }

            static Delegate cb_getMonth;
#pragma warning disable 0169
            static Delegate GetGetMonthHandler ()
            {
                if (cb_getMonth == null)
                    cb_getMonth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMonth);
                return cb_getMonth;
            }

            static int n_GetMonth (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo.RouteInfoTime __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo.RouteInfoTime> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.Month;
            }
#pragma warning restore 0169

            /// <summary>
            /// Returned without any adjustment; whatever numbering Java uses for months passes
            /// straight through.
            /// </summary>
            public virtual unsafe int Month {
                // Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='RouteInfo.RouteInfoTime']/method[@name='getMonth' and count(parameter)=0]"
                [Register ("getMonth", "()I", "GetGetMonthHandler")]
                get {
                    return _members.InstanceMethods.InvokeVirtualInt32Method ("getMonth.()I", this, null);
                }
            }

            static Delegate cb_getSecond;
#pragma warning disable 0169
            static Delegate GetGetSecondHandler ()
            {
                if (cb_getSecond == null)
                    cb_getSecond = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSecond);
                return cb_getSecond;
            }

            static int n_GetSecond (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo.RouteInfoTime __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo.RouteInfoTime> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.Second;
            }
#pragma warning restore 0169

            public virtual unsafe int Second {
                // Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='RouteInfo.RouteInfoTime']/method[@name='getSecond' and count(parameter)=0]"
                [Register ("getSecond", "()I", "GetGetSecondHandler")]
                get {
                    return _members.InstanceMethods.InvokeVirtualInt32Method ("getSecond.()I", this, null);
                }
            }

            static Delegate cb_getYear;
#pragma warning disable 0169
            static Delegate GetGetYearHandler ()
            {
                if (cb_getYear == null)
                    cb_getYear = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetYear);
                return cb_getYear;
            }

            static int n_GetYear (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo.RouteInfoTime __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo.RouteInfoTime> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.Year;
            }
#pragma warning restore 0169

            /// <summary>
            /// Read through getYear with the same "()I" signature as the other five fields.
            /// </summary>
            public virtual unsafe int Year {
                // Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='RouteInfo.RouteInfoTime']/method[@name='getYear' and count(parameter)=0]"
                [Register ("getYear", "()I", "GetGetYearHandler")]
                get {
                    return _members.InstanceMethods.InvokeVirtualInt32Method ("getYear.()I", this, null);
                }
            }

        }

    }
}
