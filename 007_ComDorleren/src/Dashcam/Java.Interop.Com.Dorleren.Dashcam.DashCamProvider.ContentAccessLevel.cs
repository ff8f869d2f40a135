/*
 * Wraps the Java enum of content access levels nested in the dash-cam provider, exposing its three
 * constants as static properties. It also offers the standard enum lookups by name and of all
 * values. Each getter and method goes to Java through the shared static peer-member table and
 * turns the returned local reference into a managed wrapper. Nothing is cached on the managed
 * side, so every call is a fresh JNI round trip.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Dashcam {
	public abstract partial class DashCamProvider {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.ContentAccessLevel']"
		[global::Android.Runtime.Register ("com/dorleren/dashcam/DashCamProvider$ContentAccessLevel", DoNotGenerateAcw=true)]
		public sealed partial class ContentAccessLevel : global::Java.Lang.Enum {


			internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dorleren/dashcam/DashCamProvider$ContentAccessLevel", typeof (ContentAccessLevel));
			/// <summary>
			/// The raw JNI handle of this nested Java class. The new modifier hides the base
			/// member, so code naming this type gets this class and not Java.Lang.Enum's.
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
			/// ThresholdClass and ThresholdType both come from _members. The Java class and managed
			/// type this wrapper reports are therefore the same pair used for member lookups.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The runtime uses this constructor to wrap a Java enum instance it receives. Managed
			/// code outside the assembly has no way to construct one.
			/// </summary>
			internal ContentAccessLevel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}



			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.ContentAccessLevel']/field[@name='FULL']"
			[Register ("FULL")]
			public static global::Com.Dorleren.Dashcam.DashCamProvider.ContentAccessLevel Full {
				get {
					const string __id = "FULL.Lcom/dorleren/dashcam/DashCamProvider$ContentAccessLevel;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					// TransferLocalRef gives the wrapper ownership of the local reference from
					// GetObjectValue, so the reference needs no separate deletion here.
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.ContentAccessLevel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.ContentAccessLevel']/field[@name='LIMITED']"
			[Register ("LIMITED")]
			public static global::Com.Dorleren.Dashcam.DashCamProvider.ContentAccessLevel Limited {
				get {
					const string __id = "LIMITED.Lcom/dorleren/dashcam/DashCamProvider$ContentAccessLevel;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.ContentAccessLevel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.ContentAccessLevel']/field[@name='RESTRICTED']"
			[Register ("RESTRICTED")]
			public static global::Com.Dorleren.Dashcam.DashCamProvider.ContentAccessLevel Restricted {
				get {
					const string __id = "RESTRICTED.Lcom/dorleren/dashcam/DashCamProvider$ContentAccessLevel;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.ContentAccessLevel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.ContentAccessLevel']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/dorleren/dashcam/DashCamProvider$ContentAccessLevel;", "")]
			public static unsafe global::Com.Dorleren.Dashcam.DashCamProvider.ContentAccessLevel ValueOf (string p0)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/dorleren/dashcam/DashCamProvider$ContentAccessLevel;";
				// A Java string is created from p0 before the call, because JNI arguments must be
				// Java references and not managed strings.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// Names are matched exactly and case-sensitively by Java. ValueOf("FULL")
					// yields the Full constant, while an unknown name raises a Java exception that
					// the caller sees.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.ContentAccessLevel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// This finally block frees the temporary string even when Java throws, so
					// repeated failed lookups do not pile up local references.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.ContentAccessLevel']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/dorleren/dashcam/DashCamProvider$ContentAccessLevel;", "")]
			public static unsafe global::Com.Dorleren.Dashcam.DashCamProvider.ContentAccessLevel[] Values ()
			{
				const string __id = "values.()[Lcom/dorleren/dashcam/DashCamProvider$ContentAccessLevel;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// values() builds a fresh Java array on each call. GetArray copies it into a
				// managed array and releases the Java array's local reference.
				return (global::Com.Dorleren.Dashcam.DashCamProvider.ContentAccessLevel[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dorleren.Dashcam.DashCamProvider.ContentAccessLevel));
			}

		}
	}
}
