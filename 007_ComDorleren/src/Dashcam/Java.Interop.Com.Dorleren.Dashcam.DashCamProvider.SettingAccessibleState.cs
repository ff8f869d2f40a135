/*
 * Wraps the Java enum nested in the dash-cam provider that describes how a setting may be
 * accessed. The provider returns it per setting, and it is also passed when setting that state.
 * Its three constants are read from Java static fields, ValueOf converts a name through Java
 * valueOf(String), and Values fetches every constant. One static peer-member table serves all of
 * these calls, and no values are kept in managed fields.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Dashcam {
	public abstract partial class DashCamProvider {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.SettingAccessibleState']"
		[global::Android.Runtime.Register ("com/dorleren/dashcam/DashCamProvider$SettingAccessibleState", DoNotGenerateAcw=true)]
		public sealed partial class SettingAccessibleState : global::Java.Lang.Enum {


			/// <summary>
			/// Anchors every field and method lookup in this wrapper to the named Java class. The
			/// name must agree with the Register attribute.
			/// </summary>
			internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dorleren/dashcam/DashCamProvider$SettingAccessibleState", typeof (SettingAccessibleState));
			/// <summary>
			/// Returns this Java class's handle. new hides the inherited member so that this class
			/// is the one reported.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reported together with ThresholdType below. Both are read from _members, so they
			/// always describe the same Java class as the lookups.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The runtime wraps incoming Java constants through this constructor. transfer tells
			/// it whether the wrapper now owns the reference.
			/// </summary>
			internal SettingAccessibleState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}



			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.SettingAccessibleState']/field[@name='HIDDEN']"
			[Register ("HIDDEN")]
			public static global::Com.Dorleren.Dashcam.DashCamProvider.SettingAccessibleState Hidden {
				get {
					// HIDDEN, LOCKED and NORMAL are each read by field name plus JNI type on every
					// access, with no caching.
					const string __id = "HIDDEN.Lcom/dorleren/dashcam/DashCamProvider$SettingAccessibleState;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					// TransferLocalRef hands the field read's local reference to the wrapper,
					// which releases it later.
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.SettingAccessibleState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.SettingAccessibleState']/field[@name='LOCKED']"
			[Register ("LOCKED")]
			public static global::Com.Dorleren.Dashcam.DashCamProvider.SettingAccessibleState Locked {
				get {
					const string __id = "LOCKED.Lcom/dorleren/dashcam/DashCamProvider$SettingAccessibleState;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.SettingAccessibleState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.SettingAccessibleState']/field[@name='NORMAL']"
			[Register ("NORMAL")]
			public static global::Com.Dorleren.Dashcam.DashCamProvider.SettingAccessibleState Normal {
				get {
					const string __id = "NORMAL.Lcom/dorleren/dashcam/DashCamProvider$SettingAccessibleState;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.SettingAccessibleState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.SettingAccessibleState']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/dorleren/dashcam/DashCamProvider$SettingAccessibleState;", "")]
			public static unsafe global::Com.Dorleren.Dashcam.DashCamProvider.SettingAccessibleState ValueOf (string p0)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/dorleren/dashcam/DashCamProvider$SettingAccessibleState;";
				// The name is converted to a Java string first, because JNI cannot pass a managed
				// string directly.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// Matching is exact. "LOCKED" gives Locked, while "Locked" or an unknown name
					// makes Java throw, and the exception propagates to the managed caller.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.SettingAccessibleState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deletes the temporary Java string on both normal and exceptional exit.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.SettingAccessibleState']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/dorleren/dashcam/DashCamProvider$SettingAccessibleState;", "")]
			public static unsafe global::Com.Dorleren.Dashcam.DashCamProvider.SettingAccessibleState[] Values ()
			{
				const string __id = "values.()[Lcom/dorleren/dashcam/DashCamProvider$SettingAccessibleState;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray returns a new managed array each call. Editing it leaves the Java enum
				// unchanged.
				return (global::Com.Dorleren.Dashcam.DashCamProvider.SettingAccessibleState[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dorleren.Dashcam.DashCamProvider.SettingAccessibleState));
			}

		}
	}
}
