/*
 * Wraps a Java enum of screen identifiers, used to ask the fleet API to open a given page
 * directly. Eighteen getters each read one Java static field through the shared _members table and
 * return a managed wrapper. ValueOf maps a Java constant name to its wrapper, and Values lists
 * every constant. Every access is a new JNI call with no caching, and each returned local
 * reference goes to GetObject or GetArray, which release it. The constants are grouped by the FMI,
 * NAV, HELP and SETTINGS prefixes of their Java names.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Android.Fleet.Api {
	// Metadata.xml XPath enum path: /api/package[@name='com.dorleren.android.fleet.api']/enum[@name='PageIdentifier']
	/// <summary>
	///  Static page identifiers to be used when a direct navigation to that page throught the DorlerenFleetApi is
	///  required.
	/// </summary>
	[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/PageIdentifier", DoNotGenerateAcw=true)]
	public sealed partial class PageIdentifier : global::Java.Lang.Enum {

		/// <summary>
		/// Static table binding the JNI class path to this type. Every getter, ValueOf and Values
		/// resolve their Java members through it by name and signature.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorleren/android/fleet/api/PageIdentifier", typeof (PageIdentifier));


		[Register ("PAGE_FMI_DRIVER_INFO")]
		public static global::Com.Dorleren.Android.Fleet.Api.PageIdentifier PageFmiDriverInfo {
			get {
				// The key is the Java field name, a dot, then the field's JNI type signature. Both
				// must match the Java class exactly, or the lookup fails at runtime rather than at
				// compile time.
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.PageIdentifier> (_members.StaticFields.GetObjectValue ("PAGE_FMI_DRIVER_INFO.Lcom/dorleren/android/fleet/api/PageIdentifier;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("PAGE_FMI_FORMS")]
		public static global::Com.Dorleren.Android.Fleet.Api.PageIdentifier PageFmiForms {
			get {
				// TransferLocalRef hands the field's local reference to GetObject, which releases
				// it, so reading constants over and over does not leave local references behind.
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.PageIdentifier> (_members.StaticFields.GetObjectValue ("PAGE_FMI_FORMS.Lcom/dorleren/android/fleet/api/PageIdentifier;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("PAGE_FMI_MAIN")]
		public static global::Com.Dorleren.Android.Fleet.Api.PageIdentifier PageFmiMain {
			get {
				// Nothing is cached, so reading PageFmiMain twice makes two JNI field reads; keep
				// the result in a local when using it in a loop.
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.PageIdentifier> (_members.StaticFields.GetObjectValue ("PAGE_FMI_MAIN.Lcom/dorleren/android/fleet/api/PageIdentifier;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("PAGE_FMI_MESSAGES_INBOX")]
		public static global::Com.Dorleren.Android.Fleet.Api.PageIdentifier PageFmiMessagesInbox {
			get {
				// The Register attribute and the lookup string name the same field separately.
				// When adding or renaming a constant, change both together, because nothing checks
				// that they agree.
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.PageIdentifier> (_members.StaticFields.GetObjectValue ("PAGE_FMI_MESSAGES_INBOX.Lcom/dorleren/android/fleet/api/PageIdentifier;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("PAGE_FMI_MESSAGES_MAIN")]
		public static global::Com.Dorleren.Android.Fleet.Api.PageIdentifier PageFmiMessagesMain {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.PageIdentifier> (_members.StaticFields.GetObjectValue ("PAGE_FMI_MESSAGES_MAIN.Lcom/dorleren/android/fleet/api/PageIdentifier;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("PAGE_FMI_MESSAGES_OUTBOX")]
		public static global::Com.Dorleren.Android.Fleet.Api.PageIdentifier PageFmiMessagesOutbox {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.PageIdentifier> (_members.StaticFields.GetObjectValue ("PAGE_FMI_MESSAGES_OUTBOX.Lcom/dorleren/android/fleet/api/PageIdentifier;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("PAGE_FMI_SENSORS")]
		public static global::Com.Dorleren.Android.Fleet.Api.PageIdentifier PageFmiSensors {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.PageIdentifier> (_members.StaticFields.GetObjectValue ("PAGE_FMI_SENSORS.Lcom/dorleren/android/fleet/api/PageIdentifier;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("PAGE_FMI_STOPS")]
		public static global::Com.Dorleren.Android.Fleet.Api.PageIdentifier PageFmiStops {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.PageIdentifier> (_members.StaticFields.GetObjectValue ("PAGE_FMI_STOPS.Lcom/dorleren/android/fleet/api/PageIdentifier;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("PAGE_HELP_MAIN")]
		public static global::Com.Dorleren.Android.Fleet.Api.PageIdentifier PageHelpMain {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.PageIdentifier> (_members.StaticFields.GetObjectValue ("PAGE_HELP_MAIN.Lcom/dorleren/android/fleet/api/PageIdentifier;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("PAGE_NAV_ALTERNATE_ROUTE")]
		public static global::Com.Dorleren.Android.Fleet.Api.PageIdentifier PageNavAlternateRoute {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.PageIdentifier> (_members.StaticFields.GetObjectValue ("PAGE_NAV_ALTERNATE_ROUTE.Lcom/dorleren/android/fleet/api/PageIdentifier;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("PAGE_NAV_BROWSE_MAP")]
		public static global::Com.Dorleren.Android.Fleet.Api.PageIdentifier PageNavBrowseMap {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.PageIdentifier> (_members.StaticFields.GetObjectValue ("PAGE_NAV_BROWSE_MAP.Lcom/dorleren/android/fleet/api/PageIdentifier;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("PAGE_NAV_ITINERARY")]
		public static global::Com.Dorleren.Android.Fleet.Api.PageIdentifier PageNavItinerary {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.PageIdentifier> (_members.StaticFields.GetObjectValue ("PAGE_NAV_ITINERARY.Lcom/dorleren/android/fleet/api/PageIdentifier;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("PAGE_NAV_MAP")]
		public static global::Com.Dorleren.Android.Fleet.Api.PageIdentifier PageNavMap {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.PageIdentifier> (_members.StaticFields.GetObjectValue ("PAGE_NAV_MAP.Lcom/dorleren/android/fleet/api/PageIdentifier;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("PAGE_NAV_TURN_REVIEW")]
		public static global::Com.Dorleren.Android.Fleet.Api.PageIdentifier PageNavTurnReview {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.PageIdentifier> (_members.StaticFields.GetObjectValue ("PAGE_NAV_TURN_REVIEW.Lcom/dorleren/android/fleet/api/PageIdentifier;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("PAGE_NAV_WHERE_AM_I")]
		public static global::Com.Dorleren.Android.Fleet.Api.PageIdentifier PageNavWhereAmI {
			get {
				// The managed name PageNavWhereAmI stands for the Java constant
				// PAGE_NAV_WHERE_AM_I, and ValueOf expects the Java form.
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.PageIdentifier> (_members.StaticFields.GetObjectValue ("PAGE_NAV_WHERE_AM_I.Lcom/dorleren/android/fleet/api/PageIdentifier;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("PAGE_NAV_WHERE_TO")]
		public static global::Com.Dorleren.Android.Fleet.Api.PageIdentifier PageNavWhereTo {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.PageIdentifier> (_members.StaticFields.GetObjectValue ("PAGE_NAV_WHERE_TO.Lcom/dorleren/android/fleet/api/PageIdentifier;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("PAGE_SETTINGS_MAIN")]
		public static global::Com.Dorleren.Android.Fleet.Api.PageIdentifier PageSettingsMain {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.PageIdentifier> (_members.StaticFields.GetObjectValue ("PAGE_SETTINGS_MAIN.Lcom/dorleren/android/fleet/api/PageIdentifier;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("PAGE_SETTINGS_VOLUME")]
		public static global::Com.Dorleren.Android.Fleet.Api.PageIdentifier PageSettingsVolume {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.PageIdentifier> (_members.StaticFields.GetObjectValue ("PAGE_SETTINGS_VOLUME.Lcom/dorleren/android/fleet/api/PageIdentifier;").Handle, JniHandleOwnership.TransferLocalRef);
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
		/// Both threshold members return values from _members, so the base wrapper resolves this
		/// class and managed type from the same table as the getters.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java constant by handle. With no public constructor, page values can
		/// only be fetched from managed code, never newly made.
		/// </summary>
		internal PageIdentifier (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("valueOf", "(Ljava/lang/String;)Lcom/dorleren/android/fleet/api/PageIdentifier;", "")]
		public static unsafe new Com.Dorleren.Android.Fleet.Api.PageIdentifier ValueOf (string p0)
		{
			// The argument must be the Java constant name, for instance PAGE_NAV_MAP. The Java
			// enum throws for any name it does not declare, and the string's local reference is
			// still released in finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/dorleren/android/fleet/api/PageIdentifier;", __args);
				// GetObject takes over the returned reference and gives back the wrapper for the
				// matching constant.
				return global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.PageIdentifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[Register ("values", "()[Lcom/dorleren/android/fleet/api/PageIdentifier;", "")]
		public static unsafe new Com.Dorleren.Android.Fleet.Api.PageIdentifier[] Values ()
		{
			// Builds a managed array with one wrapper per element of the array that Java's values
			// returns. That Java array is new on each call, so changing the managed array affects
			// no later call.
			return (Com.Dorleren.Android.Fleet.Api.PageIdentifier[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/dorleren/android/fleet/api/PageIdentifier;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (Com.Dorleren.Android.Fleet.Api.PageIdentifier));
		}

	}
}
