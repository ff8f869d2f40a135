/*
 * Wraps a Java Parcelable class that carries a location, a point type and a name, together with
 * its nested Java enum TripPointType. The getters and the Parcelable methods call Java through
 * virtual JNI dispatch, so Java-side overrides apply. Each of these members is paired with a
 * lazily built static delegate and an n_ callback, which the runtime uses to route Java calls to
 * the override when a .NET subclass overrides the member. The constructors map to the Java
 * constructors that take no argument, one, two or three arguments, or a Parcel. All of them go
 * through the shared _members descriptor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Android.Fleet.Api
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TripPoint']"
	[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/TripPoint", DoNotGenerateAcw=true)]
	public partial class TripPoint : global::Java.Lang.Object, global::Android.OS.IParcelable {

		/// <summary>
		/// Reads the Java static CREATOR field on every access; nothing is cached on the managed
		/// side, so hold on to the result if it is needed repeatedly.
		/// </summary>
		[global::Android.Runtime.Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator? Creator {
			get {
				const string __id = "CREATOR.Landroid/os/Parcelable$Creator;";
				var __w = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef hands the local reference from the field read to GetObject,
				// which releases it, so repeated reads do not accumulate local references.
				var __r = global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (__w.Handle, JniHandleOwnership.TransferLocalRef);
				return __r;
			}
		}


		/// <summary>
		/// Hides the base class_ref with the JNI handle of the TripPoint Java class from _members;
		/// the nested enum has its own.
		/// </summary>
		internal static new global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}


		/// <summary>
		/// ThresholdClass and ThresholdType report this class's own Java class and managed type,
		/// taken from _members, rather than those of Java.Lang.Object.
		/// </summary>
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java TripPoint reference; transfer decides
		/// whether this peer owns that reference.
		/// </summary>
		protected TripPoint (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Every field read, method call and constructor call in TripPoint uses this descriptor, so
		/// the JNI class name must match the Java class exactly.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dorleren/android/fleet/api/TripPoint", typeof (TripPoint));

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TripPoint']/enum[@name='TripPointType']"
		[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/TripPoint$TripPointType", DoNotGenerateAcw=true)]
		public sealed partial class TripPointType : global::Java.Lang.Enum {


			/// <summary>
			/// Each constant is read from the Java enum's static field, keyed by name plus JNI type
			/// signature; a mismatch in either fails at run time, not at compile time.
			/// </summary>
			[global::Android.Runtime.Register ("DESTINATION")]
			public static global::Com.Dorleren.Android.Fleet.Api.TripPoint.TripPointType Destination {
				get {
					const string __id = "DESTINATION.Lcom/dorleren/android/fleet/api/TripPoint$TripPointType;";
					var __w = _members.StaticFields.GetObjectValue (__id);
					var __r = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TripPoint.TripPointType> (__w.Handle, JniHandleOwnership.TransferLocalRef);
					return __r;
				}
			}

			[global::Android.Runtime.Register ("SHAPING")]
			public static global::Com.Dorleren.Android.Fleet.Api.TripPoint.TripPointType Shaping {
				get {
					const string __id = "SHAPING.Lcom/dorleren/android/fleet/api/TripPoint$TripPointType;";
					var __w = _members.StaticFields.GetObjectValue (__id);
					var __r = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TripPoint.TripPointType> (__w.Handle, JniHandleOwnership.TransferLocalRef);
					return __r;
				}
			}


			/// <summary>
			/// The nested enum uses its own descriptor and class handle, named with the $ separator
			/// that JNI uses for inner classes.
			/// </summary>
			internal static new global::System.IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}


			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}


			protected override global::System.IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so managed code gets enum values only from Destination, Shaping, ValueOf,
			/// Values or the runtime wrapping a Java reference.
			/// </summary>
			internal TripPointType (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dorleren/android/fleet/api/TripPoint$TripPointType", typeof (TripPointType));

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TripPoint.TripPointType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/dorleren/android/fleet/api/TripPoint$TripPointType;", "")]
			public static unsafe global::Com.Dorleren.Android.Fleet.Api.TripPoint.TripPointType? ValueOf (string? p0)
			{
				// Java's enum valueOf matches the exact constant name, for example "SHAPING"; any
				// other name raises a Java IllegalArgumentException that surfaces from this call.
				var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/dorleren/android/fleet/api/TripPoint$TripPointType;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TripPoint.TripPointType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// The string's local reference is deleted in finally so it is released whether
					// valueOf returns or throws.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TripPoint.TripPointType']/method[@name='values' and count(parameter)=0]"
			[global::Android.Runtime.Register ("values", "()[Lcom/dorleren/android/fleet/api/TripPoint$TripPointType;", "")]
			public static unsafe global::Com.Dorleren.Android.Fleet.Api.TripPoint.TripPointType?[]? Values ()
			{
				// Java's values() returns a new array in declaration order; GetArray copies it
				// into a managed array of wrappers and, with TransferLocalRef, releases the Java
				// array reference.
				return (global::Com.Dorleren.Android.Fleet.Api.TripPoint.TripPointType?[]?) global::Android.Runtime.JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/dorleren/android/fleet/api/TripPoint$TripPointType;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dorleren.Android.Fleet.Api.TripPoint.TripPointType));
			}
		}


		/// <summary>
		/// Virtual dispatch through InvokeVirtualObjectMethod means a Java subclass's getLocation
		/// runs, and a .NET override reached from Java goes through n_GetLocation.
		/// </summary>
		public virtual unsafe global::Com.Dorleren.Android.Fleet.Api.SemicirclePoint? Location {
			[global::Android.Runtime.Register ("getLocation", "()Lcom/dorleren/android/fleet/api/SemicirclePoint;", "GetGetLocationHandler")]
			get {
				const string __id = "getLocation.()Lcom/dorleren/android/fleet/api/SemicirclePoint;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				global::Com.Dorleren.Android.Fleet.Api.SemicirclePoint? __r = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.SemicirclePoint> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				return __r;
			}
		}

		/// <summary>
		/// Holds the delegate for the Java-to-.NET getLocation callback, built once on first
		/// request and reused afterwards.
		/// </summary>
		static Delegate? cb_getLocation;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the getter; the runtime calls it when it registers a
		/// .NET subclass's override with Java.
		/// </summary>
		static Delegate GetGetLocationHandler ()
		{
			if (cb_getLocation == null)
				cb_getLocation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLocation);
			return cb_getLocation;
		}

		static IntPtr n_GetLocation (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the Java caller still owns native__this; the wrapper only
			// borrows it to reach the managed instance.
			global::Com.Dorleren.Android.Fleet.Api.TripPoint __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TripPoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the possibly overridden managed getter and returns a new local reference to
			// its Java object, which the Java caller then owns.
			return JNIEnv.ToLocalJniHandle (__this.Location);
		}
#pragma warning restore 0169

		/// <summary>
		/// Name is returned as a managed string converted from the Java string that getName
		/// returns.
		/// </summary>
		public virtual unsafe string? Name {
			[global::Android.Runtime.Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get {
				const string __id = "getName.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString converts the Java string and, with TransferLocalRef, releases the
				// local reference that the call returned.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getName;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy pattern as the location handler: the delegate for n_GetName is created on the
		/// first request and then reused.
		/// </summary>
		static Delegate GetGetNameHandler ()
		{
			if (cb_getName == null)
				cb_getName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetName);
			return cb_getName;
		}

		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.TripPoint __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TripPoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed override's result into a new Java string local reference for
			// the Java caller.
			return JNIEnv.NewString (__this.Name);
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the Java TripPointType that getType yields, wrapped as one of the nested enum's
		/// managed peers.
		/// </summary>
		public virtual unsafe global::Com.Dorleren.Android.Fleet.Api.TripPoint.TripPointType? Type {
			[global::Android.Runtime.Register ("getType", "()Lcom/dorleren/android/fleet/api/TripPoint$TripPointType;", "GetGetTypeHandler")]
			get {
				const string __id = "getType.()Lcom/dorleren/android/fleet/api/TripPoint$TripPointType;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				global::Com.Dorleren.Android.Fleet.Api.TripPoint.TripPointType? __r = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TripPoint.TripPointType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				return __r;
			}
		}

		static Delegate? cb_getType;
#pragma warning disable 0169
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetType);
			return cb_getType;
		}

		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.TripPoint __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TripPoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed enum peer is turned back into a local JNI reference so Java receives the
			// same Java enum object the wrapper refers to.
			return JNIEnv.ToLocalJniHandle (__this.Type);
		}
#pragma warning restore 0169

		/// <summary>
		/// Follows the Android Parcelable contract: a bitmask describing special content in the
		/// parcel, such as file descriptors, where 0 means none.
		/// </summary>
		[global::Android.Runtime.Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public virtual unsafe int DescribeContents ()
		{
			const string __id = "describeContents.()I";
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}

		static Delegate? cb_describeContents;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the delegate that lets Java's describeContents call reach a .NET override
		/// through n_DescribeContents.
		/// </summary>
		static Delegate GetDescribeContentsHandler ()
		{
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_DescribeContents);
			return cb_describeContents;
		}

		static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.TripPoint __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TripPoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The int result returns to Java unchanged; no marshalling is needed for a primitive.
			var __ret = __this.DescribeContents ();
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Asks the Java object to fill its state from the parcel; a null parcel is passed as a
		/// zero handle, and how Java then behaves is outside this wrapper.
		/// </summary>
		[global::Android.Runtime.Register ("readFromParcel", "(Landroid/os/Parcel;)V", "GetReadFromParcel_Landroid_os_Parcel_Handler")]
		public virtual unsafe void ReadFromParcel (global::Android.OS.Parcel? p0)
		{
			const string __id = "readFromParcel.(Landroid/os/Parcel;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The cast to Java.Lang.Object gives access to the parcel's JNI handle, which is
			// passed without transferring ownership.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate? cb_readFromParcel_Landroid_os_Parcel_;
#pragma warning disable 0169
		static Delegate GetReadFromParcel_Landroid_os_Parcel_Handler ()
		{
			if (cb_readFromParcel_Landroid_os_Parcel_ == null)
				cb_readFromParcel_Landroid_os_Parcel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ReadFromParcel_Landroid_os_Parcel_);
			return cb_readFromParcel_Landroid_os_Parcel_;
		}

		static void n_ReadFromParcel_Landroid_os_Parcel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorleren.Android.Fleet.Api.TripPoint __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TripPoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The incoming parcel is wrapped with DoNotTransfer because the Java caller keeps
			// ownership of it during the call.
			global::Android.OS.Parcel? p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ReadFromParcel (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Writes this object into the parcel; the flags go to Java as their int value, for example
		/// ParcelableWriteFlags.ReturnValue as 1.
		/// </summary>
		[global::Android.Runtime.Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe void WriteToParcel (global::Android.OS.Parcel? p0, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags p1)
		{
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The enum is cast to its underlying int because the JNI signature takes an int in the
			// second position.
			__args [1] = new JniArgumentValue ((int) p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate? cb_writeToParcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int native_p1)
		{
			global::Com.Dorleren.Android.Fleet.Api.TripPoint __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TripPoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.OS.Parcel? p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The int from Java is cast back to the enum without checking, so combined or unknown
			// flag bits reach the override unchanged.
			global::Android.OS.ParcelableWriteFlags p1 = (global::Android.OS.ParcelableWriteFlags) native_p1;
			__this.WriteToParcel (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TripPoint']/constructor[@name='TripPoint' and count(parameter)=1 and parameter[1][@type='android.os.Parcel']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/os/Parcel;)V", "")]
		protected unsafe TripPoint (global::Android.OS.Parcel? p0) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Protected Parcel constructor that subclasses chain to; it skips creation when a Java
			// object is already bound, as the other constructors do.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null parcel becomes a zero handle; otherwise the parcel's existing handle is
			// passed and stays owned by its own wrapper.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __id = _members.InstanceMethods.StartCreateInstance ("(Landroid/os/Parcel;)V", GetType (), __args);
			// StartCreateInstance allocates, SetHandle binds and takes over the local reference,
			// and FinishCreateInstance then runs the Java constructor; this order must hold in
			// each constructor.
			SetHandle (__id.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/os/Parcel;)V", this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TripPoint']/constructor[@name='TripPoint' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe TripPoint () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Parameterless constructor: when no Java object is bound yet, it creates one through
			// the Java ()V constructor.
			if (Handle != IntPtr.Zero)
				return;


{			var __id = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__id.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TripPoint']/constructor[@name='TripPoint' and count(parameter)=3 and parameter[1][@type='com.dorleren.android.fleet.api.SemicirclePoint'] and parameter[2][@type='com.dorleren.android.fleet.api.TripPoint.TripPointType'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/dorleren/android/fleet/api/SemicirclePoint;Lcom/dorleren/android/fleet/api/TripPoint$TripPointType;Ljava/lang/String;)V", "")]
		public unsafe TripPoint (global::Com.Dorleren.Android.Fleet.Api.SemicirclePoint? p0, global::Com.Dorleren.Android.Fleet.Api.TripPoint.TripPointType? p1, string? p2) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;


			// Only the name needs a new Java string; the location and type peers already hold Java
			// references and pass their handles directly.
			var native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Nulls for location or type become zero handles, so Java receives null for those
				// arguments.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				var __id = _members.InstanceMethods.StartCreateInstance ("(Lcom/dorleren/android/fleet/api/SemicirclePoint;Lcom/dorleren/android/fleet/api/TripPoint$TripPointType;Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__id.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/dorleren/android/fleet/api/SemicirclePoint;Lcom/dorleren/android/fleet/api/TripPoint$TripPointType;Ljava/lang/String;)V", this, __args);
			} finally {
				// Deletes the temporary Java string even if the constructor throws, so no local
				// reference is left behind.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TripPoint']/constructor[@name='TripPoint' and count(parameter)=1 and parameter[1][@type='com.dorleren.android.fleet.api.SemicirclePoint']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/dorleren/android/fleet/api/SemicirclePoint;)V", "")]
		public unsafe TripPoint (global::Com.Dorleren.Android.Fleet.Api.SemicirclePoint? p0) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Constructor taking only a location; the Java constructor with that signature decides
			// the type and name.
			if (Handle != IntPtr.Zero)
				return;


			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __id = _members.InstanceMethods.StartCreateInstance ("(Lcom/dorleren/android/fleet/api/SemicirclePoint;)V", GetType (), __args);
			SetHandle (__id.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/dorleren/android/fleet/api/SemicirclePoint;)V", this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TripPoint']/constructor[@name='TripPoint' and count(parameter)=2 and parameter[1][@type='com.dorleren.android.fleet.api.SemicirclePoint'] and parameter[2][@type='com.dorleren.android.fleet.api.TripPoint.TripPointType']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/dorleren/android/fleet/api/SemicirclePoint;Lcom/dorleren/android/fleet/api/TripPoint$TripPointType;)V", "")]
		public unsafe TripPoint (global::Com.Dorleren.Android.Fleet.Api.SemicirclePoint? p0, global::Com.Dorleren.Android.Fleet.Api.TripPoint.TripPointType? p1) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Constructor taking a location and type; both are passed as existing handles, with
			// zero for null, and no temporaries need cleanup.
			if (Handle != IntPtr.Zero)
				return;


			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __id = _members.InstanceMethods.StartCreateInstance ("(Lcom/dorleren/android/fleet/api/SemicirclePoint;Lcom/dorleren/android/fleet/api/TripPoint$TripPointType;)V", GetType (), __args);
			SetHandle (__id.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/dorleren/android/fleet/api/SemicirclePoint;Lcom/dorleren/android/fleet/api/TripPoint$TripPointType;)V", this, __args);
		}

	}
}
