/*
 * Wraps the Java enum of data overlays nested in the dash-cam provider. Its three constants are
 * the arguments the provider takes when reading or switching an overlay. The constant getters read
 * Java static fields, ValueOf maps a name to a constant through Java valueOf(String), and Values
 * fetches all constants through values(). All calls use the static peer-member table declared
 * first.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Dashcam {
	public abstract partial class DashCamProvider {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.DataOverlay']"
		[global::Android.Runtime.Register ("com/dorleren/dashcam/DashCamProvider$DataOverlay", DoNotGenerateAcw=true)]
		public sealed partial class DataOverlay : global::Java.Lang.Enum {


			/// <summary>
			/// The JNI class name here, with "$" before the nested name, must equal the one in the
			/// Register attribute, because all lookups below go through this table.
			/// </summary>
			internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dorleren/dashcam/DashCamProvider$DataOverlay", typeof (DataOverlay));
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Interop code inherited from Java.Lang.Object asks for this table. Returning the
				// one above keeps lookups on the overlay enum class.
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The runtime creates wrappers through this constructor when a Java overlay constant
			/// crosses into managed code. transfer controls ownership of the incoming reference.
			/// </summary>
			internal DataOverlay (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}



			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.DataOverlay']/field[@name='OVERLAY_DATE_TIME']"
			[Register ("OVERLAY_DATE_TIME")]
			public static global::Com.Dorleren.Dashcam.DashCamProvider.DataOverlay OverlayDateTime {
				get {
					const string __id = "OVERLAY_DATE_TIME.Lcom/dorleren/dashcam/DashCamProvider$DataOverlay;";
					// The identifier is the field name followed by a dot and its JNI type, which
					// is the form StaticFields.GetObjectValue expects.
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.DataOverlay> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.DataOverlay']/field[@name='OVERLAY_LOCATION']"
			[Register ("OVERLAY_LOCATION")]
			public static global::Com.Dorleren.Dashcam.DashCamProvider.DataOverlay OverlayLocation {
				get {
					const string __id = "OVERLAY_LOCATION.Lcom/dorleren/dashcam/DashCamProvider$DataOverlay;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.DataOverlay> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.DataOverlay']/field[@name='OVERLAY_SPEED']"
			[Register ("OVERLAY_SPEED")]
			public static global::Com.Dorleren.Dashcam.DashCamProvider.DataOverlay OverlaySpeed {
				get {
					const string __id = "OVERLAY_SPEED.Lcom/dorleren/dashcam/DashCamProvider$DataOverlay;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.DataOverlay> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.DataOverlay']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/dorleren/dashcam/DashCamProvider$DataOverlay;", "")]
			public static unsafe global::Com.Dorleren.Dashcam.DashCamProvider.DataOverlay ValueOf (string p0)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/dorleren/dashcam/DashCamProvider$DataOverlay;";
				// NewString makes the Java string the call needs. A null name reaches Java as null
				// and makes valueOf throw.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// Exact, case-sensitive matching on the Java side. "OVERLAY_SPEED" returns
					// OverlaySpeed, while anything else raises a Java exception in the caller.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.DataOverlay> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases the temporary Java string whether or not valueOf threw.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.DataOverlay']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/dorleren/dashcam/DashCamProvider$DataOverlay;", "")]
			public static unsafe global::Com.Dorleren.Dashcam.DashCamProvider.DataOverlay[] Values ()
			{
				const string __id = "values.()[Lcom/dorleren/dashcam/DashCamProvider$DataOverlay;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// The managed array is a copy. Changing it does not change the Java enum, and each
				// call to Values makes a new one.
				return (global::Com.Dorleren.Dashcam.DashCamProvider.DataOverlay[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dorleren.Dashcam.DashCamProvider.DataOverlay));
			}

		}
	}
}
