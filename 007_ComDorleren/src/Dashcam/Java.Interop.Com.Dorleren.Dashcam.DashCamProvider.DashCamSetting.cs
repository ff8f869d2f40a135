/*
 * Wraps the Java enum nested in the dash-cam provider that names its individual settings. Its
 * values are the keys passed to the provider's setting accessibility calls. Each constant property
 * reads a static field of the Java enum, ValueOf resolves a constant name through Java
 * valueOf(String), and Values copies Java's values() array. All calls use one static peer-member
 * table keyed by the Java class name. No managed state besides that table is kept, so each access
 * reaches into Java.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Dashcam {
	public abstract partial class DashCamProvider {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.DashCamSetting']"
		[global::Android.Runtime.Register ("com/dorleren/dashcam/DashCamProvider$DashCamSetting", DoNotGenerateAcw=true)]
		public sealed partial class DashCamSetting : global::Java.Lang.Enum {


			/// <summary>
			/// Static table of JNI member lookups for this enum class. The lookup strings in the
			/// getters and methods are resolved relative to the class named here, so renaming
			/// either side alone breaks them at run time.
			/// </summary>
			internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dorleren/dashcam/DashCamProvider$DashCamSetting", typeof (DashCamSetting));
			/// <summary>
			/// Returns the handle of the Java class object. The new modifier replaces the inherited
			/// class_ref for callers that name this type.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Inherited interop code asks this property which member table to use. Handing back
			/// this type's table keeps lookups on the nested enum class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// The Java class handle and managed type reported here are read from the same table,
			/// keeping the two in step with the member lookups.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used when a Java reference to one of these constants must become a managed object.
			/// transfer decides whether this wrapper owns the reference afterwards.
			/// </summary>
			internal DashCamSetting (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}



			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.DashCamSetting']/field[@name='ADAS_ALERT_TONES']"
			[Register ("ADAS_ALERT_TONES")]
			public static global::Com.Dorleren.Dashcam.DashCamProvider.DashCamSetting AdasAlertTones {
				// Every constant getter below follows the same steps: build an identifier of the
				// Java field name plus its JNI type, read the static field, and wrap the result.
				get {
					const string __id = "ADAS_ALERT_TONES.Lcom/dorleren/dashcam/DashCamProvider$DashCamSetting;";
					// GetObjectValue reads the static field on each call. Nothing is stored in a
					// managed field, so each read costs a JNI access.
					var __rm = _members.StaticFields.GetObjectValue (__id);
					// The local reference from the field read is handed to the wrapper with
					// TransferLocalRef, which releases it. The getter leaves no local reference
					// behind.
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.DashCamSetting> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.DashCamSetting']/field[@name='AUTO_RECORD']"
			[Register ("AUTO_RECORD")]
			public static global::Com.Dorleren.Dashcam.DashCamProvider.DashCamSetting AutoRecord {
				get {
					const string __id = "AUTO_RECORD.Lcom/dorleren/dashcam/DashCamProvider$DashCamSetting;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.DashCamSetting> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.DashCamSetting']/field[@name='CAMERA_PLACEMENT']"
			[Register ("CAMERA_PLACEMENT")]
			public static global::Com.Dorleren.Dashcam.DashCamProvider.DashCamSetting CameraPlacement {
				get {
					const string __id = "CAMERA_PLACEMENT.Lcom/dorleren/dashcam/DashCamProvider$DashCamSetting;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.DashCamSetting> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.DashCamSetting']/field[@name='DATA_OVERLAYS']"
			[Register ("DATA_OVERLAYS")]
			public static global::Com.Dorleren.Dashcam.DashCamProvider.DashCamSetting DataOverlays {
				get {
					const string __id = "DATA_OVERLAYS.Lcom/dorleren/dashcam/DashCamProvider$DashCamSetting;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.DashCamSetting> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.DashCamSetting']/field[@name='FORWARD_COLLISION_WARNING']"
			[Register ("FORWARD_COLLISION_WARNING")]
			public static global::Com.Dorleren.Dashcam.DashCamProvider.DashCamSetting ForwardCollisionWarning {
				get {
					const string __id = "FORWARD_COLLISION_WARNING.Lcom/dorleren/dashcam/DashCamProvider$DashCamSetting;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.DashCamSetting> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.DashCamSetting']/field[@name='IDS_SENSITIVITY']"
			[Register ("IDS_SENSITIVITY")]
			public static global::Com.Dorleren.Dashcam.DashCamProvider.DashCamSetting IdsSensitivity {
				get {
					const string __id = "IDS_SENSITIVITY.Lcom/dorleren/dashcam/DashCamProvider$DashCamSetting;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.DashCamSetting> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.DashCamSetting']/field[@name='LANE_DEPARTURE_WARNING']"
			[Register ("LANE_DEPARTURE_WARNING")]
			public static global::Com.Dorleren.Dashcam.DashCamProvider.DashCamSetting LaneDepartureWarning {
				get {
					const string __id = "LANE_DEPARTURE_WARNING.Lcom/dorleren/dashcam/DashCamProvider$DashCamSetting;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.DashCamSetting> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.DashCamSetting']/field[@name='RECORD_AFTER_POWER_LOSS']"
			[Register ("RECORD_AFTER_POWER_LOSS")]
			public static global::Com.Dorleren.Dashcam.DashCamProvider.DashCamSetting RecordAfterPowerLoss {
				get {
					const string __id = "RECORD_AFTER_POWER_LOSS.Lcom/dorleren/dashcam/DashCamProvider$DashCamSetting;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.DashCamSetting> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.DashCamSetting']/field[@name='RECORD_AUDIO']"
			[Register ("RECORD_AUDIO")]
			public static global::Com.Dorleren.Dashcam.DashCamProvider.DashCamSetting RecordAudio {
				get {
					const string __id = "RECORD_AUDIO.Lcom/dorleren/dashcam/DashCamProvider$DashCamSetting;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.DashCamSetting> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.DashCamSetting']/field[@name='RECORD_VIDEO']"
			[Register ("RECORD_VIDEO")]
			public static global::Com.Dorleren.Dashcam.DashCamProvider.DashCamSetting RecordVideo {
				get {
					const string __id = "RECORD_VIDEO.Lcom/dorleren/dashcam/DashCamProvider$DashCamSetting;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.DashCamSetting> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.DashCamSetting']/field[@name='RESTORE_ALL']"
			[Register ("RESTORE_ALL")]
			public static global::Com.Dorleren.Dashcam.DashCamProvider.DashCamSetting RestoreAll {
				get {
					// RESTORE_ALL is a constant of the same enum and is read the same way as the
					// other settings. This code gives it no special handling.
					const string __id = "RESTORE_ALL.Lcom/dorleren/dashcam/DashCamProvider$DashCamSetting;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.DashCamSetting> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.DashCamSetting']/field[@name='SAVE_VIDEO']"
			[Register ("SAVE_VIDEO")]
			public static global::Com.Dorleren.Dashcam.DashCamProvider.DashCamSetting SaveVideo {
				get {
					const string __id = "SAVE_VIDEO.Lcom/dorleren/dashcam/DashCamProvider$DashCamSetting;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.DashCamSetting> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.DashCamSetting']/field[@name='VIDEO_RESOLUTION']"
			[Register ("VIDEO_RESOLUTION")]
			public static global::Com.Dorleren.Dashcam.DashCamProvider.DashCamSetting VideoResolution {
				get {
					const string __id = "VIDEO_RESOLUTION.Lcom/dorleren/dashcam/DashCamProvider$DashCamSetting;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.DashCamSetting> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.DashCamSetting']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/dorleren/dashcam/DashCamProvider$DashCamSetting;", "")]
			public static unsafe global::Com.Dorleren.Dashcam.DashCamProvider.DashCamSetting ValueOf (string p0)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/dorleren/dashcam/DashCamProvider$DashCamSetting;";
				// The string argument must exist as a Java object before the call. It is created
				// here and released in the finally block below.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// A single stack-allocated JNI argument slot matches the one String parameter
					// in the valueOf signature. stackalloc needs the unsafe context declared on
					// the method.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// Java valueOf looks the name up exactly. "RECORD_VIDEO" returns the
					// RecordVideo constant, while "RecordVideo" or a null name makes Java throw,
					// and that exception surfaces to the managed caller.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.DashCamSetting> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// This runs on success and on exception alike, so the temporary Java string is
					// always freed.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.DashCamSetting']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/dorleren/dashcam/DashCamProvider$DashCamSetting;", "")]
			public static unsafe global::Com.Dorleren.Dashcam.DashCamProvider.DashCamSetting[] Values ()
			{
				const string __id = "values.()[Lcom/dorleren/dashcam/DashCamProvider$DashCamSetting;";
				// values() takes no arguments, so a null argument pointer is passed.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray builds a managed array of wrappers from the Java array and releases the
				// Java array's local reference. Element order comes from Java's values(), which
				// need not match the alphabetical order of the properties above.
				return (global::Com.Dorleren.Dashcam.DashCamProvider.DashCamSetting[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dorleren.Dashcam.DashCamProvider.DashCamSetting));
			}

		}
	}
}
