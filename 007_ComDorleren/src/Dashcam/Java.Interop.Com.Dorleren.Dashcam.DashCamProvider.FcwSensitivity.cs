/*
 * Wraps the Java enum of forward-collision-warning sensitivity levels nested in the dash-cam
 * provider. It is the type the provider's sensitivity getter and setter for that warning exchange.
 * Four constants are exposed, each by reading a Java static field. ValueOf and Values call Java's
 * standard enum lookups, and every Java result is turned into a managed wrapper. All of it rests
 * on one static peer-member table, and no values are cached on the managed side.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Dashcam {
	public abstract partial class DashCamProvider {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.FcwSensitivity']"
		[global::Android.Runtime.Register ("com/dorleren/dashcam/DashCamProvider$FcwSensitivity", DoNotGenerateAcw=true)]
		public sealed partial class FcwSensitivity : global::Java.Lang.Enum {


			/// <summary>
			/// Static peer-member table keyed by the JNI class name. A mismatch with the Register
			/// attribute would make every field read and method call below fail at run time.
			/// </summary>
			internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dorleren/dashcam/DashCamProvider$FcwSensitivity", typeof (FcwSensitivity));
			/// <summary>
			/// Gives the handle of the Java class itself, hiding the base member of the same name
			/// for code that uses this type.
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
			/// The class handle and managed type reported for this wrapper are the ones held by
			/// _members, so they agree with the member lookups.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java constant. This is the only path to an instance, because the
			/// constructor is internal and takes a Java reference.
			/// </summary>
			internal FcwSensitivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}



			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.FcwSensitivity']/field[@name='FCW_HIGH']"
			[Register ("FCW_HIGH")]
			public static global::Com.Dorleren.Dashcam.DashCamProvider.FcwSensitivity FcwHigh {
				get {
					// FCW_HIGH, FCW_LOW, FCW_MEDIUM and FCW_OFF are all read this way, by Java
					// field name plus JNI type. Each read goes through JNI again.
					const string __id = "FCW_HIGH.Lcom/dorleren/dashcam/DashCamProvider$FcwSensitivity;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					// The wrapper takes over the local reference from the field read and releases
					// it, so none is left behind.
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.FcwSensitivity> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.FcwSensitivity']/field[@name='FCW_LOW']"
			[Register ("FCW_LOW")]
			public static global::Com.Dorleren.Dashcam.DashCamProvider.FcwSensitivity FcwLow {
				get {
					const string __id = "FCW_LOW.Lcom/dorleren/dashcam/DashCamProvider$FcwSensitivity;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.FcwSensitivity> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.FcwSensitivity']/field[@name='FCW_MEDIUM']"
			[Register ("FCW_MEDIUM")]
			public static global::Com.Dorleren.Dashcam.DashCamProvider.FcwSensitivity FcwMedium {
				get {
					const string __id = "FCW_MEDIUM.Lcom/dorleren/dashcam/DashCamProvider$FcwSensitivity;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.FcwSensitivity> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.FcwSensitivity']/field[@name='FCW_OFF']"
			[Register ("FCW_OFF")]
			public static global::Com.Dorleren.Dashcam.DashCamProvider.FcwSensitivity FcwOff {
				get {
					const string __id = "FCW_OFF.Lcom/dorleren/dashcam/DashCamProvider$FcwSensitivity;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.FcwSensitivity> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.FcwSensitivity']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/dorleren/dashcam/DashCamProvider$FcwSensitivity;", "")]
			public static unsafe global::Com.Dorleren.Dashcam.DashCamProvider.FcwSensitivity ValueOf (string p0)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/dorleren/dashcam/DashCamProvider$FcwSensitivity;";
				// The Java string for the name is created before the call, and the finally block
				// below deletes it.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// One JNI argument slot, the string reference, matching the single parameter
					// of valueOf.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// The whole name must match. ValueOf("FCW_OFF") gives FcwOff, but
					// ValueOf("OFF") fails in Java with IllegalArgumentException, which reaches
					// the managed caller.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.FcwSensitivity> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Cleanup runs on both the return path and the exception path.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.FcwSensitivity']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/dorleren/dashcam/DashCamProvider$FcwSensitivity;", "")]
			public static unsafe global::Com.Dorleren.Dashcam.DashCamProvider.FcwSensitivity[] Values ()
			{
				const string __id = "values.()[Lcom/dorleren/dashcam/DashCamProvider$FcwSensitivity;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// The Java array from values() is copied into a new managed array of four wrappers
				// when Java defines exactly these four constants. Its order is Java's declaration
				// order.
				return (global::Com.Dorleren.Dashcam.DashCamProvider.FcwSensitivity[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dorleren.Dashcam.DashCamProvider.FcwSensitivity));
			}

		}
	}
}
