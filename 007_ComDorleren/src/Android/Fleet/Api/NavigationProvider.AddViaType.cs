/*
 * Wraps a Java enum as a sealed managed class whose values are live Java objects reached through
 * JNI, not C# enum members. ValueOf and Values call the Java enum's static valueOf and values
 * methods, and the AddAsFinalDestination, AddAsNextVia and StartNewRoute properties each read one
 * Java constant. All of them go through the shared _members table declared at the end of the
 * class. NavigationProvider takes a value of this type as the last argument of its three-argument
 * StartNavigation overload.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Android.Fleet.Api {
	public partial class NavigationProvider
	{
		/// <summary>
		/// Register links this class to the existing Java enum, and DoNotGenerateAcw keeps the
		/// build from emitting a Java wrapper class for it.
		/// </summary>
		[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/NavigationProvider$AddViaType", DoNotGenerateAcw=true)]
		public sealed class AddViaType : global::Java.Lang.Enum {
			/// <summary>
			/// Raw JNI handle of the Java enum class, taken from the same _members table the other
			/// members use.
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
			/// ThresholdClass and ThresholdType report this binding's own Java class and managed
			/// type, which the Java.Lang.Object base compares with an instance's runtime type.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so outside code gets values only from the properties, ValueOf or Values;
			/// the runtime calls it to wrap an existing Java reference under the given ownership.
			/// </summary>
			internal AddViaType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[Register ("valueOf", "(Ljava/lang/String;)Lcom/dorleren/android/fleet/api/NavigationProvider$AddViaType;", "")]
			public static unsafe NavigationProvider.AddViaType ValueOf (string p0)
			{
				// The JNI string is a local reference owned by this method until the finally block
				// deletes it.
				global::System.IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
				try {
					// A one-slot argument array on the stack, so the call allocates nothing on the
					// managed heap.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/dorleren/android/fleet/api/NavigationProvider$AddViaType;", __args);
					// A name that matches no constant makes Java's valueOf throw before this line;
					// the ! only silences the nullable warning and checks nothing.
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.AddViaType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Runs even when the Java call throws, so the argument string's local
					// reference is never left behind.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			[Register ("values", "()[Lcom/dorleren/android/fleet/api/NavigationProvider$AddViaType;", "")]
			public static unsafe NavigationProvider.AddViaType[] Values ()
			{
				const string __id = "values.()[Lcom/dorleren/android/fleet/api/NavigationProvider$AddViaType;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray builds a managed array of wrappers from the returned Java array and
				// takes over its local reference.
				return (NavigationProvider.AddViaType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.AddViaType));		}

			/// <summary>
			/// No caching: every get repeats the static field read and wraps the result, so keep
			/// the value when it is used repeatedly.
			/// </summary>
			[Register ("ADD_AS_FINAL_DESTINATION")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.AddViaType AddAsFinalDestination {
				get {
					const string __id = "ADD_AS_FINAL_DESTINATION.Lcom/dorleren/android/fleet/api/NavigationProvider$AddViaType;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.AddViaType> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[Register ("ADD_AS_NEXT_VIA")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.AddViaType AddAsNextVia {
				get {
					const string __id = "ADD_AS_NEXT_VIA.Lcom/dorleren/android/fleet/api/NavigationProvider$AddViaType;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.AddViaType> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[Register ("START_NEW_ROUTE")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.AddViaType StartNewRoute {
				get {
					const string __id = "START_NEW_ROUTE.Lcom/dorleren/android/fleet/api/NavigationProvider$AddViaType;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.AddViaType> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Initialized before its first read, as static field initializers are, so its place
			/// after the members that use it does no harm.
			/// </summary>
			internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dorleren/android/fleet/api/NavigationProvider$AddViaType", typeof (AddViaType));
		}
	}
}
