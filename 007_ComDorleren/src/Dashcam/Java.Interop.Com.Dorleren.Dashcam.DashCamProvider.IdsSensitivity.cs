/*
 * Wraps the Java enum of incident-detection sensitivity levels nested in the dash-cam provider. It
 * is the type the provider's sensitivity getter and setter for that detection exchange. The four
 * constants are read from Java static fields on each access, ValueOf resolves a name through Java
 * valueOf(String), and Values copies the array from values(). Calls go through a single static
 * peer-member table, with no other shared managed state.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Dashcam {
	public abstract partial class DashCamProvider {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.IdsSensitivity']"
		[global::Android.Runtime.Register ("com/dorleren/dashcam/DashCamProvider$IdsSensitivity", DoNotGenerateAcw=true)]
		public sealed partial class IdsSensitivity : global::Java.Lang.Enum {


			/// <summary>
			/// The JNI class name that anchors all lookups in this wrapper. It must stay identical
			/// to the name in the Register attribute on the class.
			/// </summary>
			internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dorleren/dashcam/DashCamProvider$IdsSensitivity", typeof (IdsSensitivity));
			/// <summary>
			/// The handle of this Java class. new keeps it separate from the inherited class_ref of
			/// Java.Lang.Enum.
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
			/// Taken from the same table as the lookups, so the runtime sees one consistent Java
			/// class and managed type for this wrapper.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Called by the runtime to wrap a Java reference. transfer says who releases that
			/// reference afterwards.
			/// </summary>
			internal IdsSensitivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}



			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.IdsSensitivity']/field[@name='IDS_HIGH']"
			[Register ("IDS_HIGH")]
			public static global::Com.Dorleren.Dashcam.DashCamProvider.IdsSensitivity IdsHigh {
				get {
					// The identifier joins the Java field name, a dot and the JNI type of the
					// field. A change to either part makes the lookup fail at run time.
					const string __id = "IDS_HIGH.Lcom/dorleren/dashcam/DashCamProvider$IdsSensitivity;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					// With TransferLocalRef, the wrapper becomes responsible for the local
					// reference returned by GetObjectValue.
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.IdsSensitivity> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.IdsSensitivity']/field[@name='IDS_LOW']"
			[Register ("IDS_LOW")]
			public static global::Com.Dorleren.Dashcam.DashCamProvider.IdsSensitivity IdsLow {
				get {
					const string __id = "IDS_LOW.Lcom/dorleren/dashcam/DashCamProvider$IdsSensitivity;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.IdsSensitivity> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.IdsSensitivity']/field[@name='IDS_MEDIUM']"
			[Register ("IDS_MEDIUM")]
			public static global::Com.Dorleren.Dashcam.DashCamProvider.IdsSensitivity IdsMedium {
				get {
					const string __id = "IDS_MEDIUM.Lcom/dorleren/dashcam/DashCamProvider$IdsSensitivity;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.IdsSensitivity> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.IdsSensitivity']/field[@name='IDS_OFF']"
			[Register ("IDS_OFF")]
			public static global::Com.Dorleren.Dashcam.DashCamProvider.IdsSensitivity IdsOff {
				get {
					const string __id = "IDS_OFF.Lcom/dorleren/dashcam/DashCamProvider$IdsSensitivity;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.IdsSensitivity> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.IdsSensitivity']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/dorleren/dashcam/DashCamProvider$IdsSensitivity;", "")]
			public static unsafe global::Com.Dorleren.Dashcam.DashCamProvider.IdsSensitivity ValueOf (string p0)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/dorleren/dashcam/DashCamProvider$IdsSensitivity;";
				// The name crosses into Java as a new local reference. A null name becomes a Java
				// null, which valueOf rejects.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// Java matches constant names exactly. "IDS_MEDIUM" returns IdsMedium, while
					// "ids_medium" raises IllegalArgumentException in the caller.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.IdsSensitivity> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the temporary string on every exit from the try block.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider.IdsSensitivity']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/dorleren/dashcam/DashCamProvider$IdsSensitivity;", "")]
			public static unsafe global::Com.Dorleren.Dashcam.DashCamProvider.IdsSensitivity[] Values ()
			{
				const string __id = "values.()[Lcom/dorleren/dashcam/DashCamProvider$IdsSensitivity;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray copies the Java array element by element into managed wrappers, then
				// releases the Java array's local reference.
				return (global::Com.Dorleren.Dashcam.DashCamProvider.IdsSensitivity[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dorleren.Dashcam.DashCamProvider.IdsSensitivity));
			}

		}
	}
}
