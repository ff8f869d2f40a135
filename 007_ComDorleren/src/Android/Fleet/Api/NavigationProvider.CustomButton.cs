/*
 * Binds a two-value Java enum, with constants ButtonMapCustom1 and ButtonMapCustom2, as a sealed
 * class of Java-backed values. The static properties read the Java constants, and ValueOf and
 * Values call the enum's static methods, all through the _members table. NavigationProvider uses
 * this type to pick the button in SetCustomButton, SetCustomButtonVisible, IsCustomButtonVisible
 * and GetCustomButtonBitmapSize.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Android.Fleet.Api {
	public partial class NavigationProvider
	{
		/// <summary>
		/// DoNotGenerateAcw is set because this binds an existing Java enum; no Java class is
		/// produced for it.
		/// </summary>
		[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/NavigationProvider$CustomButton", DoNotGenerateAcw=true)]
		public sealed class CustomButton : global::Java.Lang.Enum {
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Hands the base class this enum's member table so its own JNI calls resolve against
			/// the right class.
			/// </summary>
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
			/// Not public: a button value can only come from the Java side, wrapped by the runtime.
			/// </summary>
			internal CustomButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// An unknown name makes Java's valueOf throw, and the exception comes out of
			/// InvokeObjectMethod.
			/// </summary>
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/dorleren/android/fleet/api/NavigationProvider$CustomButton;", "")]
			public static unsafe NavigationProvider.CustomButton ValueOf (string p0)
			{
				global::System.IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
				try {
					// The JniArgumentValue slot lives on the stack only for the duration of this
					// call.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/dorleren/android/fleet/api/NavigationProvider$CustomButton;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.CustomButton> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Releases the JNI string created for p0 on every path out of the try block.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			[Register ("values", "()[Lcom/dorleren/android/fleet/api/NavigationProvider$CustomButton;", "")]
			public static unsafe NavigationProvider.CustomButton[] Values ()
			{
				const string __id = "values.()[Lcom/dorleren/android/fleet/api/NavigationProvider$CustomButton;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Java's values lists constants in declaration order, and the managed array keeps
				// that order.
				return (NavigationProvider.CustomButton[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.CustomButton));		}

			/// <summary>
			/// Reads the Java field by the name and type descriptor in __id on every call.
			/// </summary>
			[Register ("BUTTON_MAP_CUSTOM_1")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.CustomButton ButtonMapCustom1 {
				get {
					const string __id = "BUTTON_MAP_CUSTOM_1.Lcom/dorleren/android/fleet/api/NavigationProvider$CustomButton;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.CustomButton> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Same lookup for the second button; its index in Values follows the Java declaration
			/// order, not this file's order.
			/// </summary>
			[Register ("BUTTON_MAP_CUSTOM_2")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.CustomButton ButtonMapCustom2 {
				get {
					const string __id = "BUTTON_MAP_CUSTOM_2.Lcom/dorleren/android/fleet/api/NavigationProvider$CustomButton;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.CustomButton> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Names the Java enum class and this managed type; every member above reads through
			/// it.
			/// </summary>
			internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dorleren/android/fleet/api/NavigationProvider$CustomButton", typeof (CustomButton));
		}
	}
}
