/*
 * Wraps a Java enum of navigation search outcomes so managed code can read its four constants,
 * turn a constant name into its wrapper, and list every constant. Every member goes through the
 * shared static _members table. The getters read Java static fields, while ValueOf and Values call
 * Java static methods. Each result becomes a managed wrapper that takes over the returned local
 * reference, and nothing is cached, so each access is a fresh JNI call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Android.Fleet.Api {
	// Metadata.xml XPath enum path: /api/package[@name='com.dorleren.android.fleet.api']/enum[@name='NavigationSearchResultCode']
	/// <summary>
	///  Result codes returned for navigation searches.
	/// </summary>
	[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/NavigationSearchResultCode", DoNotGenerateAcw=true)]
	public sealed partial class NavigationSearchResultCode : global::Java.Lang.Enum {

		/// <summary>
		/// Every member below resolves its Java field or method through this table. The class path
		/// string must match the Java class exactly, since JNI looks it up by name at runtime.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorleren/android/fleet/api/NavigationSearchResultCode", typeof (NavigationSearchResultCode));


		[Register ("RESULT_CANCELED")]
		public static global::Com.Dorleren.Android.Fleet.Api.NavigationSearchResultCode ResultCanceled {
			get {
				// The lookup key is the Java field name, a dot, then its JNI type signature.
				// TransferLocalRef lets GetObject release the local reference, so repeated reads
				// do not leave references behind.
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationSearchResultCode> (_members.StaticFields.GetObjectValue ("RESULT_CANCELED.Lcom/dorleren/android/fleet/api/NavigationSearchResultCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("RESULT_ERROR")]
		public static global::Com.Dorleren.Android.Fleet.Api.NavigationSearchResultCode ResultError {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationSearchResultCode> (_members.StaticFields.GetObjectValue ("RESULT_ERROR.Lcom/dorleren/android/fleet/api/NavigationSearchResultCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("RESULT_NOT_FOUND")]
		public static global::Com.Dorleren.Android.Fleet.Api.NavigationSearchResultCode ResultNotFound {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationSearchResultCode> (_members.StaticFields.GetObjectValue ("RESULT_NOT_FOUND.Lcom/dorleren/android/fleet/api/NavigationSearchResultCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("RESULT_OK")]
		public static global::Com.Dorleren.Android.Fleet.Api.NavigationSearchResultCode ResultOk {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationSearchResultCode> (_members.StaticFields.GetObjectValue ("RESULT_OK.Lcom/dorleren/android/fleet/api/NavigationSearchResultCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Raw JNI class handle for other binding code in this assembly that needs the Java class
		/// itself.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both threshold members take their values from _members, which keeps the base wrapper
		/// tied to this Java class and this managed type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal NavigationSearchResultCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public unsafe int Value {
			[global::Android.Runtime.RegisterAttribute ("getValue", "()I", "GetGetValueHandler")]
			get {
				// Calls the Java getValue method virtually on this constant's own Java object, so
				// the integer comes entirely from the Java side.
				return _members.InstanceMethods.InvokeAbstractInt32Method ("getValue.()I", this, null);
			}
		}

		[Register ("valueOf", "(Ljava/lang/String;)Lcom/dorleren/android/fleet/api/NavigationSearchResultCode;", "")]
		public static unsafe new Com.Dorleren.Android.Fleet.Api.NavigationSearchResultCode ValueOf (string p0)
		{
			// The Java string is a local reference owned here. The finally block deletes it
			// whether valueOf returns or throws, for example when the name matches no constant and
			// the Java enum rejects it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/dorleren/android/fleet/api/NavigationSearchResultCode;", __args);
				return global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.NavigationSearchResultCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[Register ("values", "()[Lcom/dorleren/android/fleet/api/NavigationSearchResultCode;", "")]
		public static unsafe new Com.Dorleren.Android.Fleet.Api.NavigationSearchResultCode[] Values ()
		{
			// The Java values method returns a new array in declaration order. GetArray turns it
			// into a managed array of wrappers and releases the array's local reference.
			return (Com.Dorleren.Android.Fleet.Api.NavigationSearchResultCode[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/dorleren/android/fleet/api/NavigationSearchResultCode;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (Com.Dorleren.Android.Fleet.Api.NavigationSearchResultCode));
		}

	}
}
