/*
 * Exposes a three-value Java enum, SeverityHigh, SeverityMedium and SeverityNormal, as a sealed
 * class whose instances wrap the Java constants instead of being C# enum values. The properties
 * read the Java static fields through the shared _members table, while ValueOf and Values forward
 * to the Java enum's static methods of the same names. NavigationProvider takes a value of this
 * type as the third argument of the two SetCustomButton overloads that also take a PredefinedIcon.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Android.Fleet.Api {
	public partial class NavigationProvider
	{
		/// <summary>
		/// No Java wrapper class is produced for this type, because it binds a Java enum that
		/// already exists under the registered name.
		/// </summary>
		[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/NavigationProvider$ButtonSeverity", DoNotGenerateAcw=true)]
		public sealed class ButtonSeverity : global::Java.Lang.Enum {
			/// <summary>
			/// Class handle resolved by _members, for code that needs the raw JNI class reference.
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
			/// Returns the enum's Java class; the class is sealed, so no managed subclass can
			/// report a different one.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Reached only by the runtime when it wraps a Java reference; transfer decides whether
			/// the wrapper deletes that reference later.
			/// </summary>
			internal ButtonSeverity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Forwards to Java's valueOf, which accepts only exact constant names, such as the
			/// ones in the Register attributes below.
			/// </summary>
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/dorleren/android/fleet/api/NavigationProvider$ButtonSeverity;", "")]
			public static unsafe NavigationProvider.ButtonSeverity ValueOf (string p0)
			{
				// Converting p0 creates a JNI local reference that must be released whatever the
				// outcome.
				global::System.IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// The member key joins the Java method name and its JNI signature with a dot.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/dorleren/android/fleet/api/NavigationProvider$ButtonSeverity;", __args);
					// TransferLocalRef lets the new wrapper own the returned reference, so nothing
					// else has to free it.
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.ButtonSeverity> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Deleting in finally keeps the string reference from leaking when valueOf
					// throws for an unknown name.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			[Register ("values", "()[Lcom/dorleren/android/fleet/api/NavigationProvider$ButtonSeverity;", "")]
			public static unsafe NavigationProvider.ButtonSeverity[] Values ()
			{
				const string __id = "values.()[Lcom/dorleren/android/fleet/api/NavigationProvider$ButtonSeverity;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Each call returns a new managed array; changing its elements does not change the
				// Java enum.
				return (NavigationProvider.ButtonSeverity[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.ButtonSeverity));		}

			/// <summary>
			/// The getters below differ only in the field name inside __id, and that string alone
			/// chooses which constant is read.
			/// </summary>
			[Register ("SEVERITY_HIGH")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.ButtonSeverity SeverityHigh {
				get {
					const string __id = "SEVERITY_HIGH.Lcom/dorleren/android/fleet/api/NavigationProvider$ButtonSeverity;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.ButtonSeverity> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[Register ("SEVERITY_MEDIUM")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.ButtonSeverity SeverityMedium {
				get {
					const string __id = "SEVERITY_MEDIUM.Lcom/dorleren/android/fleet/api/NavigationProvider$ButtonSeverity;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.ButtonSeverity> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[Register ("SEVERITY_NORMAL")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.ButtonSeverity SeverityNormal {
				get {
					const string __id = "SEVERITY_NORMAL.Lcom/dorleren/android/fleet/api/NavigationProvider$ButtonSeverity;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.ButtonSeverity> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Shared member table behind every JNI call in this class, including the base-class
			/// hooks above.
			/// </summary>
			internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dorleren/android/fleet/api/NavigationProvider$ButtonSeverity", typeof (ButtonSeverity));
		}
	}
}
