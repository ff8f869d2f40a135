/*
 * Binds a Java enum of six route avoidance options, AvoidCarPoolLanes, AvoidFerries,
 * AvoidHighways, AvoidTollRoads, AvoidUnpavedRoads and AvoidUTurns, as a sealed class of wrapped
 * Java objects. The properties read Java static fields, and ValueOf and Values forward to the
 * enum's static methods, all through the _members table. NavigationProvider takes these values in
 * IsRouteAvoidanceEnabled and SetRouteAvoidanceEnabled, one option per call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Android.Fleet.Api {
	public partial class NavigationProvider
	{
		/// <summary>
		/// The Java enum already exists, so DoNotGenerateAcw stops the build from making a Java
		/// class for this type.
		/// </summary>
		[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/NavigationProvider$RouteAvoidance", DoNotGenerateAcw=true)]
		public sealed class RouteAvoidance : global::Java.Lang.Enum {
			/// <summary>
			/// JNI handle of the Java enum class from _members.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Gives the Java.Lang.Object base this enum's member table for its own JNI calls.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// The class and type reported here are this binding's own; the class is sealed, so no
			/// subclass changes them.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Values come from the Java side only; the runtime wraps them through this
			/// constructor.
			/// </summary>
			internal RouteAvoidance (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Converts an exact constant name into its value via Java's valueOf; other names make
			/// the Java call throw.
			/// </summary>
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/dorleren/android/fleet/api/NavigationProvider$RouteAvoidance;", "")]
			public static unsafe NavigationProvider.RouteAvoidance ValueOf (string p0)
			{
				// Local reference to the JNI string for p0, freed in the finally block.
				global::System.IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
				try {
					// One argument slot allocated on the stack, not on the managed heap.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// The key is the Java method name and JNI signature joined by a dot.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/dorleren/android/fleet/api/NavigationProvider$RouteAvoidance;", __args);
					// The returned local reference now belongs to the wrapper, and the ! performs
					// no check.
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.RouteAvoidance> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Keeps the argument string from leaking when valueOf throws.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// All six options as a new managed array in Java declaration order.
			/// </summary>
			[Register ("values", "()[Lcom/dorleren/android/fleet/api/NavigationProvider$RouteAvoidance;", "")]
			public static unsafe NavigationProvider.RouteAvoidance[] Values ()
			{
				const string __id = "values.()[Lcom/dorleren/android/fleet/api/NavigationProvider$RouteAvoidance;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray wraps each element and takes over the Java array's local reference.
				return (NavigationProvider.RouteAvoidance[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.RouteAvoidance));		}

			/// <summary>
			/// Each option property reads its Java field on every call and wraps the result.
			/// </summary>
			[Register ("AVOID_CAR_POOL_LANES")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.RouteAvoidance AvoidCarPoolLanes {
				get {
					const string __id = "AVOID_CAR_POOL_LANES.Lcom/dorleren/android/fleet/api/NavigationProvider$RouteAvoidance;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.RouteAvoidance> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Same pattern; only the field name in __id selects the constant.
			/// </summary>
			[Register ("AVOID_FERRIES")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.RouteAvoidance AvoidFerries {
				get {
					const string __id = "AVOID_FERRIES.Lcom/dorleren/android/fleet/api/NavigationProvider$RouteAvoidance;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.RouteAvoidance> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Hold the value if it is used repeatedly, since every access crosses JNI.
			/// </summary>
			[Register ("AVOID_HIGHWAYS")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.RouteAvoidance AvoidHighways {
				get {
					const string __id = "AVOID_HIGHWAYS.Lcom/dorleren/android/fleet/api/NavigationProvider$RouteAvoidance;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.RouteAvoidance> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// The const __id string is the whole lookup key; the property name plays no part at
			/// runtime.
			/// </summary>
			[Register ("AVOID_TOLL_ROADS")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.RouteAvoidance AvoidTollRoads {
				get {
					const string __id = "AVOID_TOLL_ROADS.Lcom/dorleren/android/fleet/api/NavigationProvider$RouteAvoidance;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.RouteAvoidance> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Reading a field the Java enum lacks would fail here, when the getter runs.
			/// </summary>
			[Register ("AVOID_UNPAVED_ROADS")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.RouteAvoidance AvoidUnpavedRoads {
				get {
					const string __id = "AVOID_UNPAVED_ROADS.Lcom/dorleren/android/fleet/api/NavigationProvider$RouteAvoidance;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.RouteAvoidance> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Last of the six options; its Values index follows the Java enum, not this file.
			/// </summary>
			[Register ("AVOID_U_TURNS")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.RouteAvoidance AvoidUTurns {
				get {
					const string __id = "AVOID_U_TURNS.Lcom/dorleren/android/fleet/api/NavigationProvider$RouteAvoidance;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.RouteAvoidance> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Shared member table for every JNI call in this class.
			/// </summary>
			internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dorleren/android/fleet/api/NavigationProvider$RouteAvoidance", typeof (RouteAvoidance));
		}
	}
}
