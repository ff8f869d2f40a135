/*
 * Wraps the Java enum nested in the dash-cam provider that lists vehicle heights for camera
 * placement. It is the type of the provider's camera-placement vehicle height property. Three
 * constants are read from Java static fields, ValueOf looks a name up through Java
 * valueOf(String), and Values copies all constants from Java values(). All calls share one static
 * peer-member table.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Dashcam {
	public abstract partial class DashCamProvider {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.VehicleHeight']"
		[global::Android.Runtime.Register ("com/dorleren/dashcam/DashCamProvider$VehicleHeight", DoNotGenerateAcw=true)]
		public sealed partial class VehicleHeight : global::Java.Lang.Enum {


			/// <summary>
			/// The Java class name that all lookups below are resolved against. It must stay equal
			/// to the Register attribute's name.
			/// </summary>
			internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dorleren/dashcam/DashCamProvider$VehicleHeight", typeof (VehicleHeight));
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Returning this table makes inherited interop code resolve members on the
			/// vehicle-height enum class.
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
			/// Used by the runtime to wrap a Java reference to one of these constants. The
			/// constructor is internal, so no other instance can be made.
			/// </summary>
			internal VehicleHeight (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}



			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.VehicleHeight']/field[@name='LOW']"
			[Register ("LOW")]
			public static global::Com.Dorleren.Dashcam.DashCamProvider.VehicleHeight Low {
				get {
					// LOW, TALL and TALLER are read the same way. Each access performs a fresh
					// static-field read in Java.
					const string __id = "LOW.Lcom/dorleren/dashcam/DashCamProvider$VehicleHeight;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					// The wrapper takes the local reference over and releases it, so the getter
					// leaks none.
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.VehicleHeight> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.VehicleHeight']/field[@name='TALL']"
			[Register ("TALL")]
			public static global::Com.Dorleren.Dashcam.DashCamProvider.VehicleHeight Tall {
				get {
					const string __id = "TALL.Lcom/dorleren/dashcam/DashCamProvider$VehicleHeight;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.VehicleHeight> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.VehicleHeight']/field[@name='TALLER']"
			[Register ("TALLER")]
			public static global::Com.Dorleren.Dashcam.DashCamProvider.VehicleHeight Taller {
				get {
					const string __id = "TALLER.Lcom/dorleren/dashcam/DashCamProvider$VehicleHeight;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.VehicleHeight> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.VehicleHeight']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/dorleren/dashcam/DashCamProvider$VehicleHeight;", "")]
			public static unsafe global::Com.Dorleren.Dashcam.DashCamProvider.VehicleHeight ValueOf (string p0)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/dorleren/dashcam/DashCamProvider$VehicleHeight;";
				// The name becomes a temporary Java string, because the call needs a Java
				// argument. A null name reaches Java as null.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// Exact match only. "TALLER" returns Taller, while "Tall " with a trailing
					// space raises a Java exception that reaches the managed caller.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.VehicleHeight> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the temporary string in every case.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.VehicleHeight']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/dorleren/dashcam/DashCamProvider$VehicleHeight;", "")]
			public static unsafe global::Com.Dorleren.Dashcam.DashCamProvider.VehicleHeight[] Values ()
			{
				const string __id = "values.()[Lcom/dorleren/dashcam/DashCamProvider$VehicleHeight;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Copies the Java constants into a new managed array, in the order Java values()
				// returns them.
				return (global::Com.Dorleren.Dashcam.DashCamProvider.VehicleHeight[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dorleren.Dashcam.DashCamProvider.VehicleHeight));
			}

		}
	}
}
