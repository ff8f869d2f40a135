/*
 * Binds a Java enum with three constants, DecisionAlwaysAsk, DecisionAllow and DecisionAvoid, as a
 * sealed class of wrapped Java objects. Static properties fetch each constant by field name, and
 * ValueOf and Values forward to the enum's static methods, all through the one _members table.
 * NavigationProvider reads and writes values of this type through its
 * EnvironmentalZoneDecisionMode and TollRoadDecisionMode properties.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Android.Fleet.Api {
	public partial class NavigationProvider
	{
		/// <summary>
		/// Register supplies the Java class name, and DoNotGenerateAcw stops the build from
		/// producing a Java counterpart, since the enum exists already.
		/// </summary>
		[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/NavigationProvider$DecisionMode", DoNotGenerateAcw=true)]
		public sealed class DecisionMode : global::Java.Lang.Enum {
			/// <summary>
			/// JNI class handle for this enum, resolved through _members.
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
			/// Threshold members tell the Java.Lang.Object base which Java class and managed type
			/// this binding stands for.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Only the runtime constructs these wrappers, from a Java reference it already holds.
			/// </summary>
			internal DecisionMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Java's valueOf matches the name exactly, so the text must equal one of the Register
			/// names below.
			/// </summary>
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/dorleren/android/fleet/api/NavigationProvider$DecisionMode;", "")]
			public static unsafe NavigationProvider.DecisionMode ValueOf (string p0)
			{
				// Local reference to the argument string, released in the finally block.
				global::System.IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// The method is found by name plus JNI signature, so a change to the Java
					// signature breaks this lookup at call time.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/dorleren/android/fleet/api/NavigationProvider$DecisionMode;", __args);
					// The result's local reference passes to the wrapper; the ! tells the compiler
					// the value is non-null without checking it.
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.DecisionMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Cleanup of the argument string happens here even when the Java call throws.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			[Register ("values", "()[Lcom/dorleren/android/fleet/api/NavigationProvider$DecisionMode;", "")]
			public static unsafe NavigationProvider.DecisionMode[] Values ()
			{
				const string __id = "values.()[Lcom/dorleren/android/fleet/api/NavigationProvider$DecisionMode;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Wraps every constant of the Java array into a new managed array, in Java
				// declaration order.
				return (NavigationProvider.DecisionMode[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.DecisionMode));		}

			/// <summary>
			/// Each property getter performs a fresh JNI static field read; none of them stores its
			/// result.
			/// </summary>
			[Register ("DECISION_ALWAYS_ASK")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.DecisionMode DecisionAlwaysAsk {
				get {
					const string __id = "DECISION_ALWAYS_ASK.Lcom/dorleren/android/fleet/api/NavigationProvider$DecisionMode;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.DecisionMode> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// The second constant; only the field name in __id separates it from its neighbours.
			/// </summary>
			[Register ("DECISION_ALLOW")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.DecisionMode DecisionAllow {
				get {
					const string __id = "DECISION_ALLOW.Lcom/dorleren/android/fleet/api/NavigationProvider$DecisionMode;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.DecisionMode> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// The third constant, read the same way as the two above.
			/// </summary>
			[Register ("DECISION_AVOID")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.DecisionMode DecisionAvoid {
				get {
					const string __id = "DECISION_AVOID.Lcom/dorleren/android/fleet/api/NavigationProvider$DecisionMode;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.DecisionMode> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Static readonly table shared by all members; initialized before its first use.
			/// </summary>
			internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dorleren/android/fleet/api/NavigationProvider$DecisionMode", typeof (DecisionMode));
		}
	}
}
