/*
 * Wraps a Java enum of odometer kinds with four constants. Its getters read Java static fields
 * through the shared _members table, ValueOf maps a Java constant name to its wrapper, and Values
 * lists every constant. Each call goes to Java anew and hands the returned local reference to a
 * managed wrapper.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Android.Fleet.Api {
	// Metadata.xml XPath enum path: /api/package[@name='com.dorleren.android.fleet.api']/enum[@name='OdometerType']
	/// <summary>
	///  Odometer Types used to distinguish different odometers.
	/// </summary>
	[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/OdometerType", DoNotGenerateAcw=true)]
	public sealed partial class OdometerType : global::Java.Lang.Enum {

		/// <summary>
		/// Binds the JNI class path to this type, and every field and method lookup below is
		/// resolved through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorleren/android/fleet/api/OdometerType", typeof (OdometerType));


		[Register ("TRIP_A")]
		public static global::Com.Dorleren.Android.Fleet.Api.OdometerType TripA {
			get {
				// Reads the TRIP_A static field. Each access makes a fresh lookup, and GetObject
				// takes ownership of the local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.OdometerType> (_members.StaticFields.GetObjectValue ("TRIP_A.Lcom/dorleren/android/fleet/api/OdometerType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("TRIP_B")]
		public static global::Com.Dorleren.Android.Fleet.Api.OdometerType TripB {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.OdometerType> (_members.StaticFields.GetObjectValue ("TRIP_B.Lcom/dorleren/android/fleet/api/OdometerType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("TRIP_C")]
		public static global::Com.Dorleren.Android.Fleet.Api.OdometerType TripC {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.OdometerType> (_members.StaticFields.GetObjectValue ("TRIP_C.Lcom/dorleren/android/fleet/api/OdometerType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("TRUCK_PROFILE")]
		public static global::Com.Dorleren.Android.Fleet.Api.OdometerType TruckProfile {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.OdometerType> (_members.StaticFields.GetObjectValue ("TRUCK_PROFILE.Lcom/dorleren/android/fleet/api/OdometerType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The constructor is internal, so only this assembly creates wrappers; code elsewhere gets
		/// constants through the getters, ValueOf or Values.
		/// </summary>
		internal OdometerType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("valueOf", "(Ljava/lang/String;)Lcom/dorleren/android/fleet/api/OdometerType;", "")]
		public static unsafe new Com.Dorleren.Android.Fleet.Api.OdometerType ValueOf (string p0)
		{
			// Java matches the name, so it must use the Java spelling such as TRIP_A, not the
			// managed property name TripA. Any other name makes Java throw.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/dorleren/android/fleet/api/OdometerType;", __args);
				return global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.OdometerType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Freed in finally, so the string reference is released even if valueOf throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[Register ("values", "()[Lcom/dorleren/android/fleet/api/OdometerType;", "")]
		public static unsafe new Com.Dorleren.Android.Fleet.Api.OdometerType[] Values ()
		{
			// The result is a managed array with one wrapper per Java constant, and GetArray
			// releases the Java array's local reference.
			return (Com.Dorleren.Android.Fleet.Api.OdometerType[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/dorleren/android/fleet/api/OdometerType;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (Com.Dorleren.Android.Fleet.Api.OdometerType));
		}

	}
}
