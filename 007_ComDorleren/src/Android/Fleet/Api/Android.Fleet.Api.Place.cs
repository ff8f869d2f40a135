/*
 * Exposes the Java class registered under the JNI name com/dorleren/android/fleet/api/Place to C#,
 * so that managed code can create, read, change and pass around place objects whose state lives on
 * the Java side. Every public member forwards through the shared _members table to a Java method,
 * which it names by a "name.signature" string, and converts arguments and results between managed
 * wrappers and JNI handles. Overridable members are paired with a static handler getter and an n_
 * callback, so Java can call back into a C# subclass override; static members have no such pair.
 * Constructors must obtain a Java handle before any instance member is used, because every
 * instance call dispatches on that handle.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Android.Fleet.Api {
    /// <summary>
    /// Binds this managed type to the existing Java class. DoNotGenerateAcw stops the build from
    /// emitting a Java wrapper class for this type itself, because the Java class already exists;
    /// managed subclasses still get their own wrapper.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("com/dorleren/android/fleet/api/Place", DoNotGenerateAcw = true)]
    public class Place : Java.Lang.Object, global::Android.OS.IParcelable, global::Android.Runtime.IJavaObject, System.IDisposable {
        /// <summary>
        /// Mirrors a Java static constant as a C# compile-time constant, so reading it costs no JNI
        /// call. Being protected, it is visible only to subclasses. Its text is the same as that of
        /// IntentPlaceExtrasId below, with "[]" appended.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("INTENT_PLACE_ARRAY_EXTRAS_ID")]
        protected const string IntentPlaceArrayExtrasId = "com.dorleren.android.location.Place[]";
        /// <summary>
        /// Holds exactly the same text as Tag below; the two are separate constants, so changing
        /// one leaves the other as it is.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("INTENT_PLACE_EXTRAS_ID")]
        protected const string IntentPlaceExtrasId = "com.dorleren.android.location.Place";
        [global::Android.Runtime.RegisterAttribute("TAG")]
        protected const string Tag = "com.dorleren.android.location.Place";

        /// <summary>
        /// Shared, per-class lookup table for the Java class. Every constructor, property, instance
        /// method and static method below resolves its Java target through it by a "name.signature"
        /// string, so each of those strings must match the Java declaration exactly, or the lookup
        /// fails at run time.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorleren/android/fleet/api/Place", typeof (Place));

        /// <summary>
        /// Each cb_ field caches the delegate for one overridable Java method. It stays null until
        /// the matching Get...Handler method first runs, and the same delegate is then reused for
        /// every later registration.
        /// </summary>
        static Delegate cb_getAttributes;

        static Delegate cb_setAttributes_Landroid_os_Bundle_;

        static Delegate cb_getGeoUri;

        static Delegate cb_hasLatitude;

        static Delegate cb_hasLongitude;

        static Delegate cb_getLat;

        static Delegate cb_getLatitude;

        static Delegate cb_setLatitude_I;

        static Delegate cb_getLon;

        static Delegate cb_getLongitude;

        static Delegate cb_setLongitude_I;

        static Delegate cb_getName;

        static Delegate cb_setName_Ljava_lang_String_;

        static Delegate cb_attachToBundle_Landroid_os_Bundle_;

        static Delegate cb_attachToIntent_Landroid_content_Intent_;

        static Delegate cb_clearLatitude;

        static Delegate cb_clearLongitude;

        static Delegate cb_clone;

        static Delegate cb_copy_Lcom_dorleren_android_fleet_api_Place_;

        static Delegate cb_describeContents;

        static Delegate cb_readFromParcel_Landroid_os_Parcel_;

        static Delegate cb_setLatitudeDegrees_D;

        static Delegate cb_setLongitudeDegrees_D;

        static Delegate cb_setPosition_Lcom_dorleren_android_fleet_api_SemicirclePoint_;

        static Delegate cb_toAddress;

        static Delegate cb_toLocation;

        static Delegate cb_toSemicirclePoint;

        static Delegate cb_writeToParcel_Landroid_os_Parcel_I;
        /// <summary>
        /// Reads the Java static CREATOR field anew on each access instead of caching it.
        /// TransferLocalRef hands the fresh local reference to the wrapper, which then owns and
        /// releases it. This satisfies the Parcelable contract declared by IParcelable on this
        /// class.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("CREATOR")]
        public static global::Android.OS.IParcelableCreator Creator {
            get {
                return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Raw JNI handle of the Java class. It comes from the same _members table, so it refers to
        /// the class that the "name.signature" lookups use.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Returns the shared table so the Java.Lang.Object base machinery resolves members against
        /// this class, not a base class.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        /// <summary>
        /// The base class compares ThresholdClass and ThresholdType with the runtime type.
        /// Instances of exactly this type get non-virtual Java calls; instances of managed
        /// subclasses get virtual calls, so that Java-side overrides of subclass wrappers are
        /// reached.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Managed counterpart of ThresholdClass; both must name this same class for the dispatch
        /// choice described above to hold.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps an already existing Java object instead of creating one. The transfer argument
        /// says whether this wrapper takes ownership of the reference passed in. The runtime uses
        /// it when a Java object reaches managed code without a wrapper.
        /// </summary>
        protected Place (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Creates a Java Place from an Android Location.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute (".ctor", "(Landroid/location/Location;)V", "")]
        public unsafe Place (global::Android.Locations.Location p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base call leaves Handle at zero. A non-zero Handle here means the Java object
            // already exists, because Java activated this managed peer; creating a second Java
            // object would then orphan the first, so the constructor stops.
            if (Handle != IntPtr.Zero)
                return;

            // Single-slot argument block on the stack. A null Location is sent as a null Java
            // reference, and the Java constructor decides what that means.
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // Passes the runtime type, not typeof(Place). When a managed subclass is being built,
            // the Java object is then created from that subclass's own Java wrapper class, so Java
            // calls to overridden methods reach the managed overrides.
            var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/location/Location;)V", ((object) this).GetType (), __args);
            // The handle must be set before FinishCreateInstance, so that any callback the Java
            // constructor makes into managed code finds this peer already bound to its Java
            // object.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the Java constructor with the same signature string and arguments; it must
            // match the string given to StartCreateInstance.
            _members.InstanceMethods.FinishCreateInstance ("(Landroid/location/Location;)V", this, __args);
        }

        /// <summary>
        /// Creates an empty Java Place through the parameterless Java constructor. It follows the
        /// same two-step create sequence as the Location constructor, without arguments.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
        public unsafe Place () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// Protected constructor that builds a Place from a Parcel. It follows the same
        /// early-return and two-step create sequence as the public constructors. Only subclasses
        /// can call it from managed code.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute (".ctor", "(Landroid/os/Parcel;)V", "")]
        protected unsafe Place (global::Android.OS.Parcel p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/os/Parcel;)V", ((object) this).GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Landroid/os/Parcel;)V", this, __args);
        }

        /// <summary>
        /// Creates a Java Place from a SemicirclePoint wrapper. A null point is sent as a null Java
        /// reference, and the same create sequence and ordering rules apply as above.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute (".ctor", "(Lcom/dorleren/android/fleet/api/SemicirclePoint;)V", "")]
        public unsafe Place (global::Com.Dorleren.Android.Fleet.Api.SemicirclePoint p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/dorleren/android/fleet/api/SemicirclePoint;)V", ((object) this).GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Lcom/dorleren/android/fleet/api/SemicirclePoint;)V", this, __args);
        }

        /// <summary>
        /// Named in the third argument of the getAttributes registration. The runtime calls it when
        /// it registers native methods for a managed subclass, and the returned delegate becomes
        /// the JNI entry point. JNINativeWrapper wraps the callback so that exceptions thrown in
        /// managed code are handled before control goes back to Java.
        /// </summary>
        static Delegate GetGetAttributesHandler ()
        {
            if (cb_getAttributes == null)
                cb_getAttributes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAttributes);
            return cb_getAttributes;
        }

        /// <summary>
        /// Entry point for Java calls into getAttributes on a managed subclass. DoNotTransfer
        /// leaves ownership of the incoming this-reference with JNI. ToLocalJniHandle returns a new
        /// local reference that Java then owns.
        /// </summary>
        static IntPtr n_GetAttributes (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dorleren.Android.Fleet.Api.Place __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.Place> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.Attributes);
        }

        /// <summary>
        /// Handler getter for setAttributes. It follows the same lazy cache-and-reuse rule as the
        /// other getters.
        /// </summary>
        static Delegate GetSetAttributes_Landroid_os_Bundle_Handler ()
        {
            if (cb_setAttributes_Landroid_os_Bundle_ == null)
                cb_setAttributes_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAttributes_Landroid_os_Bundle_);
            return cb_setAttributes_Landroid_os_Bundle_;
        }

        /// <summary>
        /// Both incoming references are borrowed with DoNotTransfer. A null Bundle handle reaches
        /// the setter as a null managed Bundle.
        /// </summary>
        static void n_SetAttributes_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Dorleren.Android.Fleet.Api.Place __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.Place> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.OS.Bundle p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Attributes = p0;
        }

        /// <summary>
        /// Reads and replaces the Bundle held by the Java object. Each access crosses JNI; nothing
        /// is cached on the managed side.
        /// </summary>
        public virtual unsafe global::Android.OS.Bundle Attributes {
            [global::Android.Runtime.RegisterAttribute ("getAttributes", "()Landroid/os/Bundle;", "GetGetAttributesHandler")]
            get {
                // A null Java result gives a null managed Bundle. A non-null result is wrapped,
                // and the wrapper owns the local reference.
                return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getAttributes.()Landroid/os/Bundle;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.RegisterAttribute ("setAttributes", "(Landroid/os/Bundle;)V", "GetSetAttributes_Landroid_os_Bundle_Handler")]
            set {
                // A null value is sent as a null Java reference, so the Java setter decides how a
                // missing Bundle is handled.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setAttributes.(Landroid/os/Bundle;)V", this, __args);
            }
        }

        /// <summary>
        /// Handler getter for the read-only getGeoUri; there is no setter counterpart.
        /// </summary>
        static Delegate GetGetGeoUriHandler ()
        {
            if (cb_getGeoUri == null)
                cb_getGeoUri = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGeoUri);
            return cb_getGeoUri;
        }

        /// <summary>
        /// Converts the managed Uri result back into a local JNI reference for the Java caller.
        /// </summary>
        static IntPtr n_GetGeoUri (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dorleren.Android.Fleet.Api.Place __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.Place> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.GeoUri);
        }

        /// <summary>
        /// Read-only geo URI produced by the Java object on each access. GetFromGeoUri below goes
        /// the other way, building a Place from a Uri.
        /// </summary>
        public virtual unsafe global::Android.Net.Uri GeoUri {
            [global::Android.Runtime.RegisterAttribute ("getGeoUri", "()Landroid/net/Uri;", "GetGetGeoUriHandler")]
            get {
                return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getGeoUri.()Landroid/net/Uri;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Handler getter for hasLatitude.
        /// </summary>
        static Delegate GetHasLatitudeHandler ()
        {
            if (cb_hasLatitude == null)
                cb_hasLatitude = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasLatitude);
            return cb_hasLatitude;
        }

        /// <summary>
        /// Returns the managed bool directly; JNI booleans need no handle conversion.
        /// </summary>
        static bool n_HasLatitude (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dorleren.Android.Fleet.Api.Place __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.Place> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.HasLatitude;
        }

        /// <summary>
        /// Reports whether the Java object currently holds a latitude. ClearLatitude below is the
        /// call that can change this to false.
        /// </summary>
        public virtual unsafe bool HasLatitude {
            [global::Android.Runtime.RegisterAttribute ("hasLatitude", "()Z", "GetHasLatitudeHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualBooleanMethod ("hasLatitude.()Z", this, null);
            }
        }

        /// <summary>
        /// Handler getter for hasLongitude, following the same caching rule.
        /// </summary>
        static Delegate GetHasLongitudeHandler ()
        {
            if (cb_hasLongitude == null)
                cb_hasLongitude = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasLongitude);
            return cb_hasLongitude;
        }

        /// <summary>
        /// Forwards a Java hasLongitude call to the managed property, which may be overridden.
        /// </summary>
        static bool n_HasLongitude (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dorleren.Android.Fleet.Api.Place __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.Place> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.HasLongitude;
        }

        /// <summary>
        /// Longitude counterpart of HasLatitude; ClearLongitude is the call that can change it.
        /// </summary>
        public virtual unsafe bool HasLongitude {
            [global::Android.Runtime.RegisterAttribute ("hasLongitude", "()Z", "GetHasLongitudeHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualBooleanMethod ("hasLongitude.()Z", this, null);
            }
        }

        /// <summary>
        /// Handler getter for the double-valued getLat.
        /// </summary>
        static Delegate GetGetLatHandler ()
        {
            if (cb_getLat == null)
                cb_getLat = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetLat);
            return cb_getLat;
        }

        /// <summary>
        /// Returns the managed double as it is; primitive results need no reference handling.
        /// </summary>
        static double n_GetLat (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dorleren.Android.Fleet.Api.Place __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.Place> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Lat;
        }

        /// <summary>
        /// Latitude read as a double through getLat, a different Java method from the int-valued
        /// getLatitude behind the Latitude property. There is no setter here; the double value is
        /// set through SetLatitudeDegrees.
        /// </summary>
        public virtual unsafe double Lat {
            [global::Android.Runtime.RegisterAttribute ("getLat", "()D", "GetGetLatHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualDoubleMethod ("getLat.()D", this, null);
            }
        }

        /// <summary>
        /// Handler getter for the int-valued getLatitude.
        /// </summary>
        static Delegate GetGetLatitudeHandler ()
        {
            if (cb_getLatitude == null)
                cb_getLatitude = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLatitude);
            return cb_getLatitude;
        }

        /// <summary>
        /// Forwards a Java getLatitude call to the managed Latitude property.
        /// </summary>
        static int n_GetLatitude (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dorleren.Android.Fleet.Api.Place __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.Place> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Latitude;
        }

        /// <summary>
        /// Handler getter for setLatitude(int).
        /// </summary>
        static Delegate GetSetLatitude_IHandler ()
        {
            if (cb_setLatitude_I == null)
                cb_setLatitude_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLatitude_I);
            return cb_setLatitude_I;
        }

        /// <summary>
        /// The int arrives already unboxed from JNI, so it is passed straight to the setter.
        /// </summary>
        static void n_SetLatitude_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Dorleren.Android.Fleet.Api.Place __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.Place> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Latitude = p0;
        }

        /// <summary>
        /// Latitude as a Java int, read through getLatitude and written through setLatitude. Lat
        /// and SetLatitudeDegrees work on a double through other Java methods; how the two forms
        /// relate is decided on the Java side.
        /// </summary>
        public virtual unsafe int Latitude {
            [global::Android.Runtime.RegisterAttribute ("getLatitude", "()I", "GetGetLatitudeHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getLatitude.()I", this, null);
            }
            [global::Android.Runtime.RegisterAttribute ("setLatitude", "(I)V", "GetSetLatitude_IHandler")]
            set {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                // The int goes into the argument slot as a primitive; no reference is created, so
                // nothing needs releasing.
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setLatitude.(I)V", this, __args);
            }
        }

        /// <summary>
        /// Handler getter for getLon.
        /// </summary>
        static Delegate GetGetLonHandler ()
        {
            if (cb_getLon == null)
                cb_getLon = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetLon);
            return cb_getLon;
        }

        /// <summary>
        /// Forwards a Java getLon call to the managed Lon property.
        /// </summary>
        static double n_GetLon (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dorleren.Android.Fleet.Api.Place __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.Place> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Lon;
        }

        /// <summary>
        /// Longitude as a double through getLon, separate from the int-valued Longitude property;
        /// it is read-only, and SetLongitudeDegrees writes the double form.
        /// </summary>
        public virtual unsafe double Lon {
            [global::Android.Runtime.RegisterAttribute ("getLon", "()D", "GetGetLonHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualDoubleMethod ("getLon.()D", this, null);
            }
        }

        /// <summary>
        /// Handler getter for the int-valued getLongitude.
        /// </summary>
        static Delegate GetGetLongitudeHandler ()
        {
            if (cb_getLongitude == null)
                cb_getLongitude = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLongitude);
            return cb_getLongitude;
        }

        /// <summary>
        /// Forwards a Java getLongitude call to the managed Longitude property.
        /// </summary>
        static int n_GetLongitude (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dorleren.Android.Fleet.Api.Place __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.Place> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Longitude;
        }

        /// <summary>
        /// Handler getter for setLongitude(int).
        /// </summary>
        static Delegate GetSetLongitude_IHandler ()
        {
            if (cb_setLongitude_I == null)
                cb_setLongitude_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLongitude_I);
            return cb_setLongitude_I;
        }

        /// <summary>
        /// The int arrives already unboxed from JNI, so it is passed straight to the setter.
        /// </summary>
        static void n_SetLongitude_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Dorleren.Android.Fleet.Api.Place __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.Place> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Longitude = p0;
        }

        /// <summary>
        /// Int-valued longitude, read through getLongitude and written through setLongitude. It
        /// mirrors Latitude in shape.
        /// </summary>
        public virtual unsafe int Longitude {
            [global::Android.Runtime.RegisterAttribute ("getLongitude", "()I", "GetGetLongitudeHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getLongitude.()I", this, null);
            }
            [global::Android.Runtime.RegisterAttribute ("setLongitude", "(I)V", "GetSetLongitude_IHandler")]
            set {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setLongitude.(I)V", this, __args);
            }
        }

        /// <summary>
        /// Handler getter for getName.
        /// </summary>
        static Delegate GetGetNameHandler ()
        {
            if (cb_getName == null)
                cb_getName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetName);
            return cb_getName;
        }

        /// <summary>
        /// JNIEnv.NewString turns the managed string into a new local Java string reference, which
        /// the Java caller then owns.
        /// </summary>
        static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dorleren.Android.Fleet.Api.Place __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.Place> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.Name);
        }

        /// <summary>
        /// Handler getter for setName.
        /// </summary>
        static Delegate GetSetName_Ljava_lang_String_Handler ()
        {
            if (cb_setName_Ljava_lang_String_ == null)
                cb_setName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetName_Ljava_lang_String_);
            return cb_setName_Ljava_lang_String_;
        }

        /// <summary>
        /// JNIEnv.GetString with DoNotTransfer copies the Java string's text into a managed string
        /// and leaves the incoming reference to JNI.
        /// </summary>
        static void n_SetName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Dorleren.Android.Fleet.Api.Place __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.Place> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Name = p0;
        }

        /// <summary>
        /// Name held by the Java object, converted between Java and managed strings on every
        /// access.
        /// </summary>
        public virtual unsafe string Name {
            [global::Android.Runtime.RegisterAttribute ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
            get {
                // TransferLocalRef lets GetString release the local reference after copying the
                // text, so repeated reads do not pile up local references.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getName.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.RegisterAttribute ("setName", "(Ljava/lang/String;)V", "GetSetName_Ljava_lang_String_Handler")]
            set {
                // The new local reference is created before the argument block and released in
                // finally. It is therefore freed even when the Java call throws, which keeps the
                // local reference table from filling in loops.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("setName.(Ljava/lang/String;)V", this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Handler getter for the instance attachToBundle.
        /// </summary>
        static Delegate GetAttachToBundle_Landroid_os_Bundle_Handler ()
        {
            if (cb_attachToBundle_Landroid_os_Bundle_ == null)
                cb_attachToBundle_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AttachToBundle_Landroid_os_Bundle_);
            return cb_attachToBundle_Landroid_os_Bundle_;
        }

        /// <summary>
        /// Forwards a Java attachToBundle call to the managed method, borrowing both references.
        /// </summary>
        static void n_AttachToBundle_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Dorleren.Android.Fleet.Api.Place __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.Place> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.OS.Bundle p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.AttachToBundle (p0);
        }

        /// <summary>
        /// Asks the Java object to store itself into the given Bundle. The key used and the null
        /// handling belong to the Java method. GetFromBundle and RemovePlaceFromBundle below are
        /// the matching read and remove calls.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("attachToBundle", "(Landroid/os/Bundle;)V", "GetAttachToBundle_Landroid_os_Bundle_Handler")]
        public virtual unsafe void AttachToBundle (global::Android.OS.Bundle p0)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("attachToBundle.(Landroid/os/Bundle;)V", this, __args);
        }

        /// <summary>
        /// Handler getter for the instance attachToIntent.
        /// </summary>
        static Delegate GetAttachToIntent_Landroid_content_Intent_Handler ()
        {
            if (cb_attachToIntent_Landroid_content_Intent_ == null)
                cb_attachToIntent_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AttachToIntent_Landroid_content_Intent_);
            return cb_attachToIntent_Landroid_content_Intent_;
        }

        /// <summary>
        /// Forwards a Java attachToIntent call to the managed method, borrowing both references.
        /// </summary>
        static void n_AttachToIntent_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Dorleren.Android.Fleet.Api.Place __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.Place> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Intent p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.AttachToIntent (p0);
        }

        /// <summary>
        /// Asks the Java object to store itself into the Intent. GetFromIntent, HasPlaceAttached
        /// and RemovePlaceFromIntent are the matching static calls.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("attachToIntent", "(Landroid/content/Intent;)V", "GetAttachToIntent_Landroid_content_Intent_Handler")]
        public virtual unsafe void AttachToIntent (global::Android.Content.Intent p0)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("attachToIntent.(Landroid/content/Intent;)V", this, __args);
        }

        /// <summary>
        /// Static overload that hands a whole array of places to the Java method with the Intent.
        /// Its empty handler name in the registration means it cannot be overridden, so there is no
        /// callback pair. GetPlacesFromIntent and HasPlacesAttached are the matching read and check
        /// calls.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("attachToIntent", "(Landroid/content/Intent;[Lcom/dorleren/android/fleet/api/Place;)V", "")]
        public static unsafe void AttachToIntent (global::Android.Content.Intent p0, global::Com.Dorleren.Android.Fleet.Api.Place[] p1)
        {
            // Builds a Java array whose elements reference the same Java objects as the managed
            // array's elements.
            IntPtr native_p1 = JNIEnv.NewArray (p1);
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __args [1] = new JniArgumentValue (native_p1);
                _members.StaticMethods.InvokeVoidMethod ("attachToIntent.(Landroid/content/Intent;[Lcom/dorleren/android/fleet/api/Place;)V", __args);
            } finally {
                // After the call, CopyArray writes the Java array's elements back into the managed
                // array, so any element Java replaced is seen by the caller. The local array
                // reference is then deleted. Both steps run only for a non-null managed array.
                if (p1 != null) {
                    JNIEnv.CopyArray (native_p1, p1);
                    JNIEnv.DeleteLocalRef (native_p1);
                }
            }
        }

        /// <summary>
        /// Handler getter for clearLatitude.
        /// </summary>
        static Delegate GetClearLatitudeHandler ()
        {
            if (cb_clearLatitude == null)
                cb_clearLatitude = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearLatitude);
            return cb_clearLatitude;
        }

        /// <summary>
        /// Forwards a Java clearLatitude call to the managed method.
        /// </summary>
        static void n_ClearLatitude (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dorleren.Android.Fleet.Api.Place __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.Place> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ClearLatitude ();
        }

        /// <summary>
        /// Removes the stored latitude on the Java side; HasLatitude reports the result.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("clearLatitude", "()V", "GetClearLatitudeHandler")]
        public unsafe virtual void ClearLatitude ()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod ("clearLatitude.()V", this, null);
        }

        /// <summary>
        /// Handler getter for clearLongitude.
        /// </summary>
        static Delegate GetClearLongitudeHandler ()
        {
            if (cb_clearLongitude == null)
                cb_clearLongitude = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearLongitude);
            return cb_clearLongitude;
        }

        /// <summary>
        /// Forwards a Java clearLongitude call to the managed method.
        /// </summary>
        static void n_ClearLongitude (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dorleren.Android.Fleet.Api.Place __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.Place> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ClearLongitude ();
        }

        /// <summary>
        /// Longitude counterpart of ClearLatitude; HasLongitude reports the result.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("clearLongitude", "()V", "GetClearLongitudeHandler")]
        public unsafe virtual void ClearLongitude ()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod ("clearLongitude.()V", this, null);
        }

        /// <summary>
        /// Handler getter for clone, cached like the others.
        /// </summary>
        static Delegate GetCloneHandler ()
        {
            if (cb_clone == null)
                cb_clone = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Clone);
            return cb_clone;
        }

        /// <summary>
        /// Returns a new local reference to the clone for the Java caller.
        /// </summary>
        static IntPtr n_Clone (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dorleren.Android.Fleet.Api.Place __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.Place> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.Clone ());
        }

        /// <summary>
        /// Returns the Java clone wrapped as a managed Place. The Java signature returns Place, so
        /// no cast from Object is needed on the managed side.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("clone", "()Lcom/dorleren/android/fleet/api/Place;", "GetCloneHandler")]
        public virtual unsafe global::Com.Dorleren.Android.Fleet.Api.Place Clone ()
        {
            return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.Place> (_members.InstanceMethods.InvokeVirtualObjectMethod ("clone.()Lcom/dorleren/android/fleet/api/Place;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Handler getter for copy.
        /// </summary>
        static Delegate GetCopy_Lcom_dorleren_android_fleet_api_Place_Handler ()
        {
            if (cb_copy_Lcom_dorleren_android_fleet_api_Place_ == null)
                cb_copy_Lcom_dorleren_android_fleet_api_Place_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Copy_Lcom_dorleren_android_fleet_api_Place_);
            return cb_copy_Lcom_dorleren_android_fleet_api_Place_;
        }

        /// <summary>
        /// Wraps the incoming Java Place in a managed peer, reusing an existing wrapper when the
        /// runtime has one, before calling Copy.
        /// </summary>
        static void n_Copy_Lcom_dorleren_android_fleet_api_Place_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Dorleren.Android.Fleet.Api.Place __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.Place> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Dorleren.Android.Fleet.Api.Place p0 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.Place> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Copy (p0);
        }

        /// <summary>
        /// Asks this Java object to take over the state of p0. Which fields are copied, and what a
        /// null p0 does, is decided by the Java method.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("copy", "(Lcom/dorleren/android/fleet/api/Place;)V", "GetCopy_Lcom_dorleren_android_fleet_api_Place_Handler")]
        public virtual unsafe void Copy (global::Com.Dorleren.Android.Fleet.Api.Place p0)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("copy.(Lcom/dorleren/android/fleet/api/Place;)V", this, __args);
        }

        /// <summary>
        /// Handler getter for describeContents, part of the Parcelable contract.
        /// </summary>
        static Delegate GetDescribeContentsHandler ()
        {
            if (cb_describeContents == null)
                cb_describeContents = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_DescribeContents);
            return cb_describeContents;
        }

        /// <summary>
        /// Forwards a Java describeContents call to the managed override.
        /// </summary>
        static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dorleren.Android.Fleet.Api.Place __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.Place> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.DescribeContents ();
        }

        /// <summary>
        /// Returns the Parcelable content flags reported by the Java object.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("describeContents", "()I", "GetDescribeContentsHandler")]
        public virtual unsafe int DescribeContents ()
        {
            return _members.InstanceMethods.InvokeVirtualInt32Method ("describeContents.()I", this, null);
        }

        /// <summary>
        /// Static reader paired with AttachToBundle. The result is null when Java returns null, for
        /// example when the Bundle holds no place.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("getFromBundle", "(Landroid/os/Bundle;)Lcom/dorleren/android/fleet/api/Place;", "")]
        public static unsafe global::Com.Dorleren.Android.Fleet.Api.Place GetFromBundle (global::Android.OS.Bundle p0)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.Place> (_members.StaticMethods.InvokeObjectMethod ("getFromBundle.(Landroid/os/Bundle;)Lcom/dorleren/android/fleet/api/Place;", __args).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Static factory that builds a Place from a Uri; it is the reverse of the GeoUri property.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("getFromGeoUri", "(Landroid/net/Uri;)Lcom/dorleren/android/fleet/api/Place;", "")]
        public static unsafe global::Com.Dorleren.Android.Fleet.Api.Place GetFromGeoUri (global::Android.Net.Uri p0)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.Place> (_members.StaticMethods.InvokeObjectMethod ("getFromGeoUri.(Landroid/net/Uri;)Lcom/dorleren/android/fleet/api/Place;", __args).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Static reader paired with the instance AttachToIntent; a null Java result gives null.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("getFromIntent", "(Landroid/content/Intent;)Lcom/dorleren/android/fleet/api/Place;", "")]
        public static unsafe global::Com.Dorleren.Android.Fleet.Api.Place GetFromIntent (global::Android.Content.Intent p0)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.Place> (_members.StaticMethods.InvokeObjectMethod ("getFromIntent.(Landroid/content/Intent;)Lcom/dorleren/android/fleet/api/Place;", __args).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Static reader paired with the array overload of AttachToIntent.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("getPlacesFromIntent", "(Landroid/content/Intent;)[Lcom/dorleren/android/fleet/api/Place;", "")]
        public static unsafe global::Com.Dorleren.Android.Fleet.Api.Place[] GetPlacesFromIntent (global::Android.Content.Intent p0)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // JNIEnv.GetArray copies the Java array into a new managed Place[], wrapping each
            // element. TransferLocalRef releases the array's local reference afterwards.
            return (Place[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("getPlacesFromIntent.(Landroid/content/Intent;)[Lcom/dorleren/android/fleet/api/Place;", __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dorleren.Android.Fleet.Api.Place));
        }

        /// <summary>
        /// Checks for a single attached place; HasPlacesAttached checks the array form separately.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("hasPlaceAttached", "(Landroid/content/Intent;)Z", "")]
        public static unsafe bool HasPlaceAttached (global::Android.Content.Intent p0)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            return _members.StaticMethods.InvokeBooleanMethod ("hasPlaceAttached.(Landroid/content/Intent;)Z", __args);
        }

        /// <summary>
        /// Checks for an attached array of places, as stored by the static AttachToIntent overload.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("hasPlacesAttached", "(Landroid/content/Intent;)Z", "")]
        public static unsafe bool HasPlacesAttached (global::Android.Content.Intent p0)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            return _members.StaticMethods.InvokeBooleanMethod ("hasPlacesAttached.(Landroid/content/Intent;)Z", __args);
        }

        /// <summary>
        /// Handler getter for readFromParcel.
        /// </summary>
        static Delegate GetReadFromParcel_Landroid_os_Parcel_Handler ()
        {
            if (cb_readFromParcel_Landroid_os_Parcel_ == null)
                cb_readFromParcel_Landroid_os_Parcel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ReadFromParcel_Landroid_os_Parcel_);
            return cb_readFromParcel_Landroid_os_Parcel_;
        }

        /// <summary>
        /// Forwards a Java readFromParcel call to the managed override, borrowing the Parcel
        /// reference.
        /// </summary>
        static void n_ReadFromParcel_Landroid_os_Parcel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Dorleren.Android.Fleet.Api.Place __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.Place> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.OS.Parcel p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ReadFromParcel (p0);
        }

        /// <summary>
        /// Refills this object from a Parcel. It is the instance counterpart of the protected
        /// Parcel constructor, which creates a new object instead.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("readFromParcel", "(Landroid/os/Parcel;)V", "GetReadFromParcel_Landroid_os_Parcel_Handler")]
        public virtual unsafe void ReadFromParcel (global::Android.OS.Parcel p0)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("readFromParcel.(Landroid/os/Parcel;)V", this, __args);
        }

        /// <summary>
        /// Removes the single-place entry from a Bundle; the array form has its own method below.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("removePlaceFromBundle", "(Landroid/os/Bundle;)V", "")]
        public static unsafe void RemovePlaceFromBundle (global::Android.OS.Bundle p0)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            _members.StaticMethods.InvokeVoidMethod ("removePlaceFromBundle.(Landroid/os/Bundle;)V", __args);
        }

        /// <summary>
        /// Removes the single-place entry from an Intent.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("removePlaceFromIntent", "(Landroid/content/Intent;)V", "")]
        public static unsafe void RemovePlaceFromIntent (global::Android.Content.Intent p0)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            _members.StaticMethods.InvokeVoidMethod ("removePlaceFromIntent.(Landroid/content/Intent;)V", __args);
        }

        /// <summary>
        /// Removes the array-of-places entry from a Bundle.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("removePlacesFromBundle", "(Landroid/os/Bundle;)V", "")]
        public static unsafe void RemovePlacesFromBundle (global::Android.OS.Bundle p0)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            _members.StaticMethods.InvokeVoidMethod ("removePlacesFromBundle.(Landroid/os/Bundle;)V", __args);
        }

        /// <summary>
        /// Removes the array-of-places entry from an Intent.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("removePlacesFromIntent", "(Landroid/content/Intent;)V", "")]
        public static unsafe void RemovePlacesFromIntent (global::Android.Content.Intent p0)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            _members.StaticMethods.InvokeVoidMethod ("removePlacesFromIntent.(Landroid/content/Intent;)V", __args);
        }

        /// <summary>
        /// Handler getter for setLatitudeDegrees(double).
        /// </summary>
        static Delegate GetSetLatitudeDegrees_DHandler ()
        {
            if (cb_setLatitudeDegrees_D == null)
                cb_setLatitudeDegrees_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetLatitudeDegrees_D);
            return cb_setLatitudeDegrees_D;
        }

        /// <summary>
        /// Passes the JNI double straight to the managed method.
        /// </summary>
        static void n_SetLatitudeDegrees_D (IntPtr jnienv, IntPtr native__this, double p0)
        {
            global::Com.Dorleren.Android.Fleet.Api.Place __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.Place> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetLatitudeDegrees (p0);
        }

        /// <summary>
        /// Sets latitude from a double. It is the write path matching the read-only Lat property;
        /// the int Latitude setter is a separate Java method.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("setLatitudeDegrees", "(D)V", "GetSetLatitudeDegrees_DHandler")]
        public virtual unsafe void SetLatitudeDegrees (double p0)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setLatitudeDegrees.(D)V", this, __args);
        }

        /// <summary>
        /// Handler getter for setLongitudeDegrees(double).
        /// </summary>
        static Delegate GetSetLongitudeDegrees_DHandler ()
        {
            if (cb_setLongitudeDegrees_D == null)
                cb_setLongitudeDegrees_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetLongitudeDegrees_D);
            return cb_setLongitudeDegrees_D;
        }

        /// <summary>
        /// Passes the JNI double straight to the managed method.
        /// </summary>
        static void n_SetLongitudeDegrees_D (IntPtr jnienv, IntPtr native__this, double p0)
        {
            global::Com.Dorleren.Android.Fleet.Api.Place __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.Place> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetLongitudeDegrees (p0);
        }

        /// <summary>
        /// Sets longitude from a double, matching the read-only Lon property.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("setLongitudeDegrees", "(D)V", "GetSetLongitudeDegrees_DHandler")]
        public virtual unsafe void SetLongitudeDegrees (double p0)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setLongitudeDegrees.(D)V", this, __args);
        }

        /// <summary>
        /// Handler getter for setPosition.
        /// </summary>
        static Delegate GetSetPosition_Lcom_dorleren_android_fleet_api_SemicirclePoint_Handler ()
        {
            if (cb_setPosition_Lcom_dorleren_android_fleet_api_SemicirclePoint_ == null)
                cb_setPosition_Lcom_dorleren_android_fleet_api_SemicirclePoint_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPosition_Lcom_dorleren_android_fleet_api_SemicirclePoint_);
            return cb_setPosition_Lcom_dorleren_android_fleet_api_SemicirclePoint_;
        }

        /// <summary>
        /// Wraps the incoming SemicirclePoint reference before calling SetPosition.
        /// </summary>
        static void n_SetPosition_Lcom_dorleren_android_fleet_api_SemicirclePoint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Dorleren.Android.Fleet.Api.Place __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.Place> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Dorleren.Android.Fleet.Api.SemicirclePoint p0 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.SemicirclePoint> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetPosition (p0);
        }

        /// <summary>
        /// Sets the position from a SemicirclePoint; ToSemicirclePoint below reads one back.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("setPosition", "(Lcom/dorleren/android/fleet/api/SemicirclePoint;)V", "GetSetPosition_Lcom_dorleren_android_fleet_api_SemicirclePoint_Handler")]
        public virtual unsafe void SetPosition (global::Com.Dorleren.Android.Fleet.Api.SemicirclePoint p0)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setPosition.(Lcom/dorleren/android/fleet/api/SemicirclePoint;)V", this, __args);
        }

        /// <summary>
        /// Handler getter for toAddress.
        /// </summary>
        static Delegate GetToAddressHandler ()
        {
            if (cb_toAddress == null)
                cb_toAddress = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToAddress);
            return cb_toAddress;
        }

        /// <summary>
        /// Returns a new local reference to the Address for the Java caller.
        /// </summary>
        static IntPtr n_ToAddress (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dorleren.Android.Fleet.Api.Place __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.Place> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.ToAddress ());
        }

        /// <summary>
        /// Converts this place to an Android Address built by the Java method; each call returns a
        /// new wrapper.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("toAddress", "()Landroid/location/Address;", "GetToAddressHandler")]
        public virtual unsafe global::Android.Locations.Address ToAddress ()
        {
            return global::Java.Lang.Object.GetObject<global::Android.Locations.Address> (_members.InstanceMethods.InvokeVirtualObjectMethod ("toAddress.()Landroid/location/Address;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Handler getter for toLocation.
        /// </summary>
        static Delegate GetToLocationHandler ()
        {
            if (cb_toLocation == null)
                cb_toLocation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToLocation);
            return cb_toLocation;
        }

        /// <summary>
        /// Returns a new local reference to the Location for the Java caller.
        /// </summary>
        static IntPtr n_ToLocation (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dorleren.Android.Fleet.Api.Place __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.Place> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.ToLocation ());
        }

        /// <summary>
        /// Converts this place to an Android Location; the constructor taking a Location goes the
        /// other way.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("toLocation", "()Landroid/location/Location;", "GetToLocationHandler")]
        public virtual unsafe global::Android.Locations.Location ToLocation ()
        {
            return global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (_members.InstanceMethods.InvokeVirtualObjectMethod ("toLocation.()Landroid/location/Location;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Handler getter for toSemicirclePoint.
        /// </summary>
        static Delegate GetToSemicirclePointHandler ()
        {
            if (cb_toSemicirclePoint == null)
                cb_toSemicirclePoint = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToSemicirclePoint);
            return cb_toSemicirclePoint;
        }

        /// <summary>
        /// Returns a new local reference to the point for the Java caller.
        /// </summary>
        static IntPtr n_ToSemicirclePoint (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dorleren.Android.Fleet.Api.Place __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.Place> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.ToSemicirclePoint ());
        }

        /// <summary>
        /// Reads the position back as a SemicirclePoint, the counterpart of SetPosition.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("toSemicirclePoint", "()Lcom/dorleren/android/fleet/api/SemicirclePoint;", "GetToSemicirclePointHandler")]
        public virtual unsafe global::Com.Dorleren.Android.Fleet.Api.SemicirclePoint ToSemicirclePoint ()
        {
            return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.SemicirclePoint> (_members.InstanceMethods.InvokeVirtualObjectMethod ("toSemicirclePoint.()Lcom/dorleren/android/fleet/api/SemicirclePoint;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Handler getter for writeToParcel; its delegate takes two arguments beyond the JNI
        /// environment and the this-reference.
        /// </summary>
        static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
        {
            if (cb_writeToParcel_Landroid_os_Parcel_I == null)
                cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_WriteToParcel_Landroid_os_Parcel_I);
            return cb_writeToParcel_Landroid_os_Parcel_I;
        }

        /// <summary>
        /// Borrows the Parcel reference and converts the raw int flags to the managed enum before
        /// dispatching.
        /// </summary>
        static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int native_p1)
        {
            global::Com.Dorleren.Android.Fleet.Api.Place __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.Place> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.OS.Parcel p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p0, JniHandleOwnership.DoNotTransfer);
            // A plain cast: flag bits with no named enum member still pass through unchanged.
            global::Android.OS.ParcelableWriteFlags p1 = (global::Android.OS.ParcelableWriteFlags) native_p1;
            __this.WriteToParcel (p0, p1);
        }

        /// <summary>
        /// Writes this object into a Parcel for the Parcelable contract. The flags are sent to Java
        /// as their int value.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
        public virtual unsafe void WriteToParcel (global::Android.OS.Parcel p0, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags p1)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
            __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JniArgumentValue ((int) p1);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("writeToParcel.(Landroid/os/Parcel;I)V", this, __args);
        }
    }
}
