/*
 * Wraps the Java enum nested in the dash-cam provider class that lists horizontal camera
 * positions, so managed code can read its constants and convert names to values. All access goes
 * through one static peer-member table: each constant property reads a Java static field, ValueOf
 * calls Java valueOf(String), and Values calls values(). Each result comes back as a managed
 * wrapper around a JNI reference. No other managed state is kept, so every property read and call
 * goes into Java again.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Dashcam {
	public abstract partial class DashCamProvider {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.CameraHorizontalPosition']"
		[global::Android.Runtime.Register ("com/dorleren/dashcam/DashCamProvider$CameraHorizontalPosition", DoNotGenerateAcw=true)]
		public sealed partial class CameraHorizontalPosition : global::Java.Lang.Enum {


			/// <summary>
			/// Peer-member table bound to the JNI name of the nested Java class, where "$" joins
			/// the outer and nested class names. Every field and method lookup below is resolved
			/// through it, so this string must match the Register attribute on the class exactly.
			/// </summary>
			internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dorleren/dashcam/DashCamProvider$CameraHorizontalPosition", typeof (CameraHorizontalPosition));
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Returning this type's own table makes the shared Java.Lang.Object code resolve
			/// members against this enum class rather than against the base enum.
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
			/// The only constructor is internal and wraps a Java reference that already exists.
			/// transfer says whether the new wrapper takes over that reference or leaves it with
			/// the caller.
			/// </summary>
			internal CameraHorizontalPosition (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}



			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.CameraHorizontalPosition']/field[@name='CENTER']"
			[Register ("CENTER")]
			public static global::Com.Dorleren.Dashcam.DashCamProvider.CameraHorizontalPosition Center {
				get {
					const string __id = "CENTER.Lcom/dorleren/dashcam/DashCamProvider$CameraHorizontalPosition;";
					// __id is the field name, a dot, then the field's JNI type signature.
					// GetObjectValue returns a local reference to the constant's Java object.
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.CameraHorizontalPosition> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.CameraHorizontalPosition']/field[@name='LEFT']"
			[Register ("LEFT")]
			public static global::Com.Dorleren.Dashcam.DashCamProvider.CameraHorizontalPosition Left {
				get {
					const string __id = "LEFT.Lcom/dorleren/dashcam/DashCamProvider$CameraHorizontalPosition;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.CameraHorizontalPosition> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.CameraHorizontalPosition']/field[@name='RIGHT']"
			[Register ("RIGHT")]
			public static global::Com.Dorleren.Dashcam.DashCamProvider.CameraHorizontalPosition Right {
				get {
					const string __id = "RIGHT.Lcom/dorleren/dashcam/DashCamProvider$CameraHorizontalPosition;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.CameraHorizontalPosition> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.CameraHorizontalPosition']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/dorleren/dashcam/DashCamProvider$CameraHorizontalPosition;", "")]
			public static unsafe global::Com.Dorleren.Dashcam.DashCamProvider.CameraHorizontalPosition ValueOf (string p0)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/dorleren/dashcam/DashCamProvider$CameraHorizontalPosition;";
				// NewString creates a Java string as a local reference. A null p0 becomes a Java
				// null, which Java's valueOf rejects with NullPointerException.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// Java valueOf matches the exact constant name. "LEFT" gives the same constant
					// as Left, while "left" makes Java throw IllegalArgumentException, which
					// reaches the managed caller as an exception.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.CameraHorizontalPosition> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// This runs whether valueOf returned or threw, so the string's local reference
					// is always released. The returned wrapper does not depend on that reference.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.CameraHorizontalPosition']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/dorleren/dashcam/DashCamProvider$CameraHorizontalPosition;", "")]
			public static unsafe global::Com.Dorleren.Dashcam.DashCamProvider.CameraHorizontalPosition[] Values ()
			{
				const string __id = "values.()[Lcom/dorleren/dashcam/DashCamProvider$CameraHorizontalPosition;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray copies the Java array into a new managed array of wrappers and releases
				// the array's local reference. Element order is whatever Java values() gives, not
				// the order of the properties above.
				return (global::Com.Dorleren.Dashcam.DashCamProvider.CameraHorizontalPosition[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dorleren.Dashcam.DashCamProvider.CameraHorizontalPosition));
			}

		}
	}
}
