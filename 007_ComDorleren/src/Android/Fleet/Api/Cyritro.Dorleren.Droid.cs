/*
 * Exposes two Java enum classes to C# as sealed wrapper types, and every member forwards across
 * JNI. Each wrapper has its own static _members table tied to its Java class name. Each constant
 * property, valueOf and values call goes through that table to read a static field or invoke a
 * static method, then wraps the returned local reference as a managed peer. No constant value is
 * cached on the managed side, so every property read does a fresh JNI field lookup.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Android.Fleet.Api {
	/// <summary>
	/// Maps this type to its Java class; DoNotGenerateAcw=true means no Android callable wrapper is
	/// produced, because the Java class already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/TruckTypes", DoNotGenerateAcw=true)]
	public sealed class TruckTypes : global::Java.Lang.Enum {

		/// <summary>
		/// The new modifier hides the base class_ref, so code naming TruckTypes.class_ref gets this
		/// enum's JNI class handle rather than the one for java.lang.Enum.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base class's instance-level JNI lookups at this class's member table instead
		/// of the one for Enum.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Called when an existing Java reference must be wrapped, such as by GetObject in the
		/// getters below; transfer tells the base whether to take over, copy or leave the incoming
		/// reference.
		/// </summary>
		internal TruckTypes (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Binds the JNI class name to the managed type. Every field and method lookup below is
		/// resolved through this table by name plus JNI signature, so the name string must match
		/// the Java class exactly.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorleren/android/fleet/api/TruckTypes", typeof (TruckTypes));


		[global::Android.Runtime.Register ("DELIVERY")]
		public static global::Com.Dorleren.Android.Fleet.Api.TruckTypes Delivery {
			get {
				// The key joins the Java field name and its JNI type descriptor with a dot.
				// GetObjectValue returns a local reference, and TransferLocalRef lets GetObject
				// take ownership of it so repeated reads don't pile up local references.
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TruckTypes> (_members.StaticFields.GetObjectValue ("DELIVERY.Lcom/dorleren/android/fleet/api/TruckTypes;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		[global::Android.Runtime.Register ("OVER_ROAD")]
		public static global::Com.Dorleren.Android.Fleet.Api.TruckTypes OverRoad {
			get {
				// Same lookup as Delivery with only the field name changed; the string must use
				// the Java constant name OVER_ROAD, not the C# name, or the field lookup fails at
				// run time.
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TruckTypes> (_members.StaticFields.GetObjectValue ("OVER_ROAD.Lcom/dorleren/android/fleet/api/TruckTypes;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Tells the base Java.Lang.Object which Java class this binding represents. It reads
		/// _members, so it always agrees with the lookups above.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass, also taken from _members.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckTypes']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/dorleren/android/fleet/api/TruckTypes;", "")]
		public static unsafe global::Com.Dorleren.Android.Fleet.Api.TruckTypes ValueOf (string p0)
		{
			// Creates a Java string local reference from p0; the finally block deletes it whether
			// valueOf returns or throws.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				// One argument slot, matching the single String parameter in the signature;
				// stackalloc keeps it off the heap and is why the method is unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Java's Enum.valueOf matches the exact constant name, so "OVER_ROAD" succeeds but
				// "OverRoad" does not. An unmatched name makes Java throw
				// IllegalArgumentException, which reaches the caller as a managed exception.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/dorleren/android/fleet/api/TruckTypes;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TruckTypes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckTypes']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/dorleren/android/fleet/api/TruckTypes;", "")]
		public static unsafe global::Com.Dorleren.Android.Fleet.Api.TruckTypes[] Values ()
		{
			// values() takes no arguments, so null stands in for the argument array. GetArray
			// copies the returned Java array into a new TruckTypes[] in declaration order, and
			// TransferLocalRef releases the array's local reference after the copy.
			return (global::Com.Dorleren.Android.Fleet.Api.TruckTypes[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/dorleren/android/fleet/api/TruckTypes;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dorleren.Android.Fleet.Api.TruckTypes));
		}
	}

	/// <summary>
	/// Uses the same binding layout as TruckTypes, mapped to the TunnelRestrictions Java class with
	/// its own member table.
	/// </summary>
	[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/TunnelRestrictions", DoNotGenerateAcw=true)]
	public sealed class TunnelRestrictions : global::Java.Lang.Enum {

		/// <summary>
		/// Hides the base class_ref so this returns the TunnelRestrictions class handle.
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
		/// Used by GetObject when wrapping a reference returned from a field read or valueOf.
		/// </summary>
		internal TunnelRestrictions (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// A separate table from TruckTypes; the two classes share no lookup state.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorleren/android/fleet/api/TunnelRestrictions", typeof (TunnelRestrictions));


		[global::Android.Runtime.Register ("B")]
		public static global::Com.Dorleren.Android.Fleet.Api.TunnelRestrictions B {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TunnelRestrictions> (_members.StaticFields.GetObjectValue ("B.Lcom/dorleren/android/fleet/api/TunnelRestrictions;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// The C# names drop underscores and lowercase trailing letters, so Java B1000C becomes
		/// B1000c. The lookup key must keep the Java spelling from the Register attribute.
		/// </summary>
		[global::Android.Runtime.Register ("B1000C")]
		public static global::Com.Dorleren.Android.Fleet.Api.TunnelRestrictions B1000c {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TunnelRestrictions> (_members.StaticFields.GetObjectValue ("B1000C.Lcom/dorleren/android/fleet/api/TunnelRestrictions;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Java B_D is exposed as BD; the key still uses B_D.
		/// </summary>
		[global::Android.Runtime.Register ("B_D")]
		public static global::Com.Dorleren.Android.Fleet.Api.TunnelRestrictions BD {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TunnelRestrictions> (_members.StaticFields.GetObjectValue ("B_D.Lcom/dorleren/android/fleet/api/TunnelRestrictions;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		[global::Android.Runtime.Register ("B_E")]
		public static global::Com.Dorleren.Android.Fleet.Api.TunnelRestrictions BE {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TunnelRestrictions> (_members.StaticFields.GetObjectValue ("B_E.Lcom/dorleren/android/fleet/api/TunnelRestrictions;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		[global::Android.Runtime.Register ("C")]
		public static global::Com.Dorleren.Android.Fleet.Api.TunnelRestrictions C {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TunnelRestrictions> (_members.StaticFields.GetObjectValue ("C.Lcom/dorleren/android/fleet/api/TunnelRestrictions;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Java C5000D becomes C5000d here, following the same naming rule as B1000c.
		/// </summary>
		[global::Android.Runtime.Register ("C5000D")]
		public static global::Com.Dorleren.Android.Fleet.Api.TunnelRestrictions C5000d {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TunnelRestrictions> (_members.StaticFields.GetObjectValue ("C5000D.Lcom/dorleren/android/fleet/api/TunnelRestrictions;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		[global::Android.Runtime.Register ("C_D")]
		public static global::Com.Dorleren.Android.Fleet.Api.TunnelRestrictions CD {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TunnelRestrictions> (_members.StaticFields.GetObjectValue ("C_D.Lcom/dorleren/android/fleet/api/TunnelRestrictions;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		[global::Android.Runtime.Register ("C_E")]
		public static global::Com.Dorleren.Android.Fleet.Api.TunnelRestrictions CE {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TunnelRestrictions> (_members.StaticFields.GetObjectValue ("C_E.Lcom/dorleren/android/fleet/api/TunnelRestrictions;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		[global::Android.Runtime.Register ("D")]
		public static global::Com.Dorleren.Android.Fleet.Api.TunnelRestrictions D {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TunnelRestrictions> (_members.StaticFields.GetObjectValue ("D.Lcom/dorleren/android/fleet/api/TunnelRestrictions;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		[global::Android.Runtime.Register ("D_E")]
		public static global::Com.Dorleren.Android.Fleet.Api.TunnelRestrictions DE {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TunnelRestrictions> (_members.StaticFields.GetObjectValue ("D_E.Lcom/dorleren/android/fleet/api/TunnelRestrictions;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		[global::Android.Runtime.Register ("E")]
		public static global::Com.Dorleren.Android.Fleet.Api.TunnelRestrictions E {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TunnelRestrictions> (_members.StaticFields.GetObjectValue ("E.Lcom/dorleren/android/fleet/api/TunnelRestrictions;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Java NONE is exposed as None; every read is a fresh JNI lookup, like the other
		/// constants.
		/// </summary>
		[global::Android.Runtime.Register ("NONE")]
		public static global::Com.Dorleren.Android.Fleet.Api.TunnelRestrictions None {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TunnelRestrictions> (_members.StaticFields.GetObjectValue ("NONE.Lcom/dorleren/android/fleet/api/TunnelRestrictions;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Reports this class's JNI handle to the base, matching class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TunnelRestrictions']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/dorleren/android/fleet/api/TunnelRestrictions;", "")]
		public static unsafe global::Com.Dorleren.Android.Fleet.Api.TunnelRestrictions ValueOf (string p0)
		{
			// The local string reference is released in finally, as in TruckTypes.ValueOf.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The lookup needs the Java constant name, such as "B_D" rather than the C#
				// property name "BD"; a non-matching name throws from Java.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/dorleren/android/fleet/api/TunnelRestrictions;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TunnelRestrictions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TunnelRestrictions']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/dorleren/android/fleet/api/TunnelRestrictions;", "")]
		public static unsafe global::Com.Dorleren.Android.Fleet.Api.TunnelRestrictions[] Values ()
		{
			// Returns a fresh managed array on each call, copied from the Java array in
			// declaration order; changing its elements does not affect the enum.
			return (global::Com.Dorleren.Android.Fleet.Api.TunnelRestrictions[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/dorleren/android/fleet/api/TunnelRestrictions;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dorleren.Android.Fleet.Api.TunnelRestrictions));
		}
	}
}
