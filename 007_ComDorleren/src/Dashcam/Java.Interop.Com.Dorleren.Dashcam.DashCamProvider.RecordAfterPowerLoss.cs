/*
 * Wraps the Java enum nested in the dash-cam provider whose three constants give the
 * record-after-power-loss durations the provider reads and sets. Constant getters read Java static
 * fields, ValueOf maps a constant name through Java valueOf(String), and Values copies Java's
 * values() array. Every call passes through one static peer-member table.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Dashcam {
	public abstract partial class DashCamProvider {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.RecordAfterPowerLoss']"
		[global::Android.Runtime.Register ("com/dorleren/dashcam/DashCamProvider$RecordAfterPowerLoss", DoNotGenerateAcw=true)]
		public sealed partial class RecordAfterPowerLoss : global::Java.Lang.Enum {


			/// <summary>
			/// Member lookups for this wrapper resolve against the Java class named here. The
			/// string has to match the one in the Register attribute.
			/// </summary>
			internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dorleren/dashcam/DashCamProvider$RecordAfterPowerLoss", typeof (RecordAfterPowerLoss));
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Interop code inherited from Java.Lang.Object reads this table. Returning this type's
			/// table keeps it on the right Java class.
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
			/// Instances come only from Java references wrapped through this internal constructor.
			/// There is no public way to create a new constant.
			/// </summary>
			internal RecordAfterPowerLoss (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}



			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.RecordAfterPowerLoss']/field[@name='FIFTEEN_SECONDS']"
			[Register ("FIFTEEN_SECONDS")]
			public static global::Com.Dorleren.Dashcam.DashCamProvider.RecordAfterPowerLoss FifteenSeconds {
				get {
					// FIFTEEN_SECONDS, ONE_MINUTE and THIRTY_SECONDS share this read pattern. Only
					// the field name at the front of the identifier differs.
					const string __id = "FIFTEEN_SECONDS.Lcom/dorleren/dashcam/DashCamProvider$RecordAfterPowerLoss;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					// The local reference returned by the field read passes to the wrapper, which
					// releases it.
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.RecordAfterPowerLoss> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.RecordAfterPowerLoss']/field[@name='ONE_MINUTE']"
			[Register ("ONE_MINUTE")]
			public static global::Com.Dorleren.Dashcam.DashCamProvider.RecordAfterPowerLoss OneMinute {
				get {
					const string __id = "ONE_MINUTE.Lcom/dorleren/dashcam/DashCamProvider$RecordAfterPowerLoss;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.RecordAfterPowerLoss> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.RecordAfterPowerLoss']/field[@name='THIRTY_SECONDS']"
			[Register ("THIRTY_SECONDS")]
			public static global::Com.Dorleren.Dashcam.DashCamProvider.RecordAfterPowerLoss ThirtySeconds {
				get {
					const string __id = "THIRTY_SECONDS.Lcom/dorleren/dashcam/DashCamProvider$RecordAfterPowerLoss;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.RecordAfterPowerLoss> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.RecordAfterPowerLoss']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/dorleren/dashcam/DashCamProvider$RecordAfterPowerLoss;", "")]
			public static unsafe global::Com.Dorleren.Dashcam.DashCamProvider.RecordAfterPowerLoss ValueOf (string p0)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/dorleren/dashcam/DashCamProvider$RecordAfterPowerLoss;";
				// A Java copy of the name is needed as the JNI argument. It is deleted in the
				// finally block below.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// valueOf needs the exact constant name. "ONE_MINUTE" returns OneMinute, while
					// "1 minute" or null raises a Java exception in the caller.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.RecordAfterPowerLoss> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// The temporary string is released even when valueOf throws.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.RecordAfterPowerLoss']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/dorleren/dashcam/DashCamProvider$RecordAfterPowerLoss;", "")]
			public static unsafe global::Com.Dorleren.Dashcam.DashCamProvider.RecordAfterPowerLoss[] Values ()
			{
				const string __id = "values.()[Lcom/dorleren/dashcam/DashCamProvider$RecordAfterPowerLoss;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Copies every Java constant into a new managed array. Order follows Java's
				// declaration, which need not be the alphabetical order used here.
				return (global::Com.Dorleren.Dashcam.DashCamProvider.RecordAfterPowerLoss[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dorleren.Dashcam.DashCamProvider.RecordAfterPowerLoss));
			}

		}
	}
}
