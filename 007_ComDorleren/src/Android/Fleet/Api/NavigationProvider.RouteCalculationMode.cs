/*
 * Binds a Java enum of four route calculation modes, CalculateFasterTime, CalculateLessFuel,
 * CalculateOffRoad and CalculateShorterDistance, as a sealed class of Java-backed values. Each
 * property reads its Java static field through _members, and ValueOf and Values call the enum's
 * static methods. NavigationProvider returns a value of this type from GetRouteCalculationMode and
 * accepts one in SetRouteCalculationMode.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Android.Fleet.Api {
	public partial class NavigationProvider
	{
		/// <summary>
		/// DoNotGenerateAcw, because this binds a Java enum that is already defined; no Java class
		/// is produced.
		/// </summary>
		[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/NavigationProvider$RouteCalculationMode", DoNotGenerateAcw=true)]
		public sealed class RouteCalculationMode : global::Java.Lang.Enum {
			/// <summary>
			/// Class handle for JNI calls that need the raw Java class of this enum.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Threshold class and type point at this binding, which the base class uses when
			/// checking an instance's runtime type.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal constructor, so modes cannot be made in C#; the runtime wraps existing Java
			/// references through it.
			/// </summary>
			internal RouteCalculationMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Looks a mode up by its exact Java constant name; a name that is not a constant makes
			/// the Java call throw.
			/// </summary>
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/dorleren/android/fleet/api/NavigationProvider$RouteCalculationMode;", "")]
			public static unsafe NavigationProvider.RouteCalculationMode ValueOf (string p0)
			{
				// JNI string for the name, a local reference released in finally.
				global::System.IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
				try {
					// A stack slot holds the single argument.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// The static method is found by name and JNI signature.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/dorleren/android/fleet/api/NavigationProvider$RouteCalculationMode;", __args);
					// TransferLocalRef: the wrapper takes the returned reference; ! gives only a
					// compile-time promise of non-null.
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.RouteCalculationMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Frees the name string even when the lookup throws.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// All four modes in Java declaration order, as a new managed array.
			/// </summary>
			[Register ("values", "()[Lcom/dorleren/android/fleet/api/NavigationProvider$RouteCalculationMode;", "")]
			public static unsafe NavigationProvider.RouteCalculationMode[] Values ()
			{
				const string __id = "values.()[Lcom/dorleren/android/fleet/api/NavigationProvider$RouteCalculationMode;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Element wrappers are built by GetArray, which also takes the array's local
				// reference.
				return (NavigationProvider.RouteCalculationMode[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.RouteCalculationMode));		}

			/// <summary>
			/// No caching: the Java static field is read and wrapped on every access.
			/// </summary>
			[Register ("CALCULATE_FASTER_TIME")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.RouteCalculationMode CalculateFasterTime {
				get {
					const string __id = "CALCULATE_FASTER_TIME.Lcom/dorleren/android/fleet/api/NavigationProvider$RouteCalculationMode;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.RouteCalculationMode> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Same lookup as above with a different field name in __id.
			/// </summary>
			[Register ("CALCULATE_LESS_FUEL")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.RouteCalculationMode CalculateLessFuel {
				get {
					const string __id = "CALCULATE_LESS_FUEL.Lcom/dorleren/android/fleet/api/NavigationProvider$RouteCalculationMode;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.RouteCalculationMode> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Only __id decides which constant is read; renaming the property changes nothing at
			/// runtime.
			/// </summary>
			[Register ("CALCULATE_OFF_ROAD")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.RouteCalculationMode CalculateOffRoad {
				get {
					const string __id = "CALCULATE_OFF_ROAD.Lcom/dorleren/android/fleet/api/NavigationProvider$RouteCalculationMode;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.RouteCalculationMode> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// The last of the four modes, read the same way.
			/// </summary>
			[Register ("CALCULATE_SHORTER_DISTANCE")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.RouteCalculationMode CalculateShorterDistance {
				get {
					const string __id = "CALCULATE_SHORTER_DISTANCE.Lcom/dorleren/android/fleet/api/NavigationProvider$RouteCalculationMode;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.RouteCalculationMode> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Member table shared by all members; set up before its first read.
			/// </summary>
			internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dorleren/android/fleet/api/NavigationProvider$RouteCalculationMode", typeof (RouteCalculationMode));
		}
	}
}
