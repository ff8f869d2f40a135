/*
 * Wraps the Java enum of video resolutions nested in the dash-cam provider, the type its
 * resolution getter and setter exchange. Two constants are exposed through Java static-field
 * reads, ValueOf resolves a name through Java valueOf(String), and Values copies all constants.
 * One static peer-member table carries every lookup.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Dashcam {
	public abstract partial class DashCamProvider {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.VideoResolution']"
		[global::Android.Runtime.Register ("com/dorleren/dashcam/DashCamProvider$VideoResolution", DoNotGenerateAcw=true)]
		public sealed partial class VideoResolution : global::Java.Lang.Enum {


			/// <summary>
			/// Table of lookups for the named Java class. Its name must match the Register
			/// attribute, or every member access below fails.
			/// </summary>
			internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dorleren/dashcam/DashCamProvider$VideoResolution", typeof (VideoResolution));
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// The class handle and managed type reported here come from _members, so they agree
			/// with the lookups.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The runtime wraps Java resolution constants through this internal constructor.
			/// transfer sets who owns the reference.
			/// </summary>
			internal VideoResolution (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}



			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.VideoResolution']/field[@name='RES_1080P']"
			[Register ("RES_1080P")]
			public static global::Com.Dorleren.Dashcam.DashCamProvider.VideoResolution Res1080p {
				get {
					// The identifier pairs the field name RES_1080P with its JNI type. The
					// constant is read from Java on every access.
					const string __id = "RES_1080P.Lcom/dorleren/dashcam/DashCamProvider$VideoResolution;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.VideoResolution> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.VideoResolution']/field[@name='RES_720P']"
			[Register ("RES_720P")]
			public static global::Com.Dorleren.Dashcam.DashCamProvider.VideoResolution Res720p {
				get {
					const string __id = "RES_720P.Lcom/dorleren/dashcam/DashCamProvider$VideoResolution;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.VideoResolution> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.VideoResolution']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/dorleren/dashcam/DashCamProvider$VideoResolution;", "")]
			public static unsafe global::Com.Dorleren.Dashcam.DashCamProvider.VideoResolution ValueOf (string p0)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/dorleren/dashcam/DashCamProvider$VideoResolution;";
				// A temporary Java string carries the name into valueOf. The finally block below
				// frees it.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// The name must match a Java constant exactly. "RES_720P" returns Res720p,
					// while "720p" raises a Java exception in the managed caller.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.VideoResolution> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Runs whether valueOf returns or throws.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.VideoResolution']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/dorleren/dashcam/DashCamProvider$VideoResolution;", "")]
			public static unsafe global::Com.Dorleren.Dashcam.DashCamProvider.VideoResolution[] Values ()
			{
				const string __id = "values.()[Lcom/dorleren/dashcam/DashCamProvider$VideoResolution;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Builds a new managed array from Java's values() and releases the Java array's
				// local reference.
				return (global::Com.Dorleren.Dashcam.DashCamProvider.VideoResolution[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dorleren.Dashcam.DashCamProvider.VideoResolution));
			}

		}
	}
}
