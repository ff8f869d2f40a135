/*
 * Binds a Java enum with the constants Truck, Automobile, Bus, Undefined and TruckNotAccepted as a
 * sealed class whose values wrap Java objects. Each property reads one Java static field through
 * _members, and ValueOf and Values forward to the enum's static methods. NavigationProvider
 * returns a value of this type from GetVehicleMode.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Android.Fleet.Api {
	public partial class NavigationProvider
	{
		/// <summary>
		/// Links this class to the existing Java enum; DoNotGenerateAcw means no Java wrapper is
		/// built for it.
		/// </summary>
		[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/NavigationProvider$VehicleMode", DoNotGenerateAcw=true)]
		public sealed class VehicleMode : global::Java.Lang.Enum {
			/// <summary>
			/// Raw JNI class handle, resolved through _members.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Lets the base class run its JNI lookups against this enum's member table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports this binding's Java class and managed type to the Java.Lang.Object base.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Only the runtime creates instances, around Java references it already holds.
			/// </summary>
			internal VehicleMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Maps an exact constant name to its value through Java's valueOf; any other name
			/// makes the Java call throw.
			/// </summary>
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/dorleren/android/fleet/api/NavigationProvider$VehicleMode;", "")]
			public static unsafe NavigationProvider.VehicleMode ValueOf (string p0)
			{
				// JNI string for p0; its local reference is freed in the finally block.
				global::System.IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
				try {
					// Argument storage on the stack for the single string argument.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// The key combines method name and JNI signature so the right static method is
					// resolved.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/dorleren/android/fleet/api/NavigationProvider$VehicleMode;", __args);
					// The wrapper takes over the returned reference; the ! does not test for null.
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.VehicleMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Runs on success and on failure alike, so the name string is always released.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// All five constants in Java declaration order, which starts with whatever the Java
			/// enum lists first.
			/// </summary>
			[Register ("values", "()[Lcom/dorleren/android/fleet/api/NavigationProvider$VehicleMode;", "")]
			public static unsafe NavigationProvider.VehicleMode[] Values ()
			{
				const string __id = "values.()[Lcom/dorleren/android/fleet/api/NavigationProvider$VehicleMode;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray wraps the Java array's elements into a new managed array and takes the
				// array reference.
				return (NavigationProvider.VehicleMode[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.VehicleMode));		}

			/// <summary>
			/// Every property here reads its Java field afresh on each access.
			/// </summary>
			[Register ("TRUCK")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.VehicleMode Truck {
				get {
					const string __id = "TRUCK.Lcom/dorleren/android/fleet/api/NavigationProvider$VehicleMode;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.VehicleMode> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Selected purely by the field name in __id.
			/// </summary>
			[Register ("AUTOMOBILE")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.VehicleMode Automobile {
				get {
					const string __id = "AUTOMOBILE.Lcom/dorleren/android/fleet/api/NavigationProvider$VehicleMode;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.VehicleMode> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Same lookup pattern; store the value when it is needed often.
			/// </summary>
			[Register ("BUS")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.VehicleMode Bus {
				get {
					const string __id = "BUS.Lcom/dorleren/android/fleet/api/NavigationProvider$VehicleMode;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.VehicleMode> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Undefined is a constant like the others, read the same way; it is an object, not
			/// null.
			/// </summary>
			[Register ("UNDEFINED")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.VehicleMode Undefined {
				get {
					const string __id = "UNDEFINED.Lcom/dorleren/android/fleet/api/NavigationProvider$VehicleMode;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.VehicleMode> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Last constant in this file; its place in Values is set by the Java enum.
			/// </summary>
			[Register ("TRUCK_NOT_ACCEPTED")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.VehicleMode TruckNotAccepted {
				get {
					const string __id = "TRUCK_NOT_ACCEPTED.Lcom/dorleren/android/fleet/api/NavigationProvider$VehicleMode;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.VehicleMode> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Member table for this enum, shared by every member above.
			/// </summary>
			internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dorleren/android/fleet/api/NavigationProvider$VehicleMode", typeof (VehicleMode));
		}
	}
}
