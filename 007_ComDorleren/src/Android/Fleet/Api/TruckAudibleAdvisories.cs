/*
 * Exposes a Java enum of truck advisory kinds to .NET as a sealed peer with seven constant
 * properties. Each property reads its Java static field through the shared _members descriptor on
 * every access. ValueOf and Values forward to Java's static enum methods. The constructor is
 * internal, so outside code gets instances only from these members or from the runtime wrapping a
 * Java reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Android.Fleet.Api
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckAudibleAdvisories']"
	[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/TruckAudibleAdvisories", DoNotGenerateAcw=true)]
	public sealed partial class TruckAudibleAdvisories : global::Java.Lang.Enum {


		/// <summary>
		/// The field key joins the constant name and its JNI type signature; a mismatch in either
		/// fails only when the property is read at run time.
		/// </summary>
		[global::Android.Runtime.Register ("AUDIBLE_ADVISORIES_ALL")]
		public static global::Com.Dorleren.Android.Fleet.Api.TruckAudibleAdvisories AudibleAdvisoriesAll {
			get {
				const string __id = "AUDIBLE_ADVISORIES_ALL.Lcom/dorleren/android/fleet/api/TruckAudibleAdvisories;";
				var __w = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef lets GetObject release the local reference from the field read,
				// so reading constants in a loop does not pile up local references.
				var __r = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TruckAudibleAdvisories> (__w.Handle, JniHandleOwnership.TransferLocalRef);
				return __r;
			}
		}

		[global::Android.Runtime.Register ("AUDIBLE_ADVISORIES_LATERAL_WIND")]
		public static global::Com.Dorleren.Android.Fleet.Api.TruckAudibleAdvisories AudibleAdvisoriesLateralWind {
			get {
				const string __id = "AUDIBLE_ADVISORIES_LATERAL_WIND.Lcom/dorleren/android/fleet/api/TruckAudibleAdvisories;";
				var __w = _members.StaticFields.GetObjectValue (__id);
				var __r = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TruckAudibleAdvisories> (__w.Handle, JniHandleOwnership.TransferLocalRef);
				return __r;
			}
		}

		[global::Android.Runtime.Register ("AUDIBLE_ADVISORIES_NARROW_ROAD")]
		public static global::Com.Dorleren.Android.Fleet.Api.TruckAudibleAdvisories AudibleAdvisoriesNarrowRoad {
			get {
				const string __id = "AUDIBLE_ADVISORIES_NARROW_ROAD.Lcom/dorleren/android/fleet/api/TruckAudibleAdvisories;";
				var __w = _members.StaticFields.GetObjectValue (__id);
				var __r = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TruckAudibleAdvisories> (__w.Handle, JniHandleOwnership.TransferLocalRef);
				return __r;
			}
		}

		[global::Android.Runtime.Register ("AUDIBLE_ADVISORIES_RISK_OF_GROUNDING")]
		public static global::Com.Dorleren.Android.Fleet.Api.TruckAudibleAdvisories AudibleAdvisoriesRiskOfGrounding {
			get {
				const string __id = "AUDIBLE_ADVISORIES_RISK_OF_GROUNDING.Lcom/dorleren/android/fleet/api/TruckAudibleAdvisories;";
				var __w = _members.StaticFields.GetObjectValue (__id);
				var __r = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TruckAudibleAdvisories> (__w.Handle, JniHandleOwnership.TransferLocalRef);
				return __r;
			}
		}

		[global::Android.Runtime.Register ("AUDIBLE_ADVISORIES_SHARP_CURVE")]
		public static global::Com.Dorleren.Android.Fleet.Api.TruckAudibleAdvisories AudibleAdvisoriesSharpCurve {
			get {
				const string __id = "AUDIBLE_ADVISORIES_SHARP_CURVE.Lcom/dorleren/android/fleet/api/TruckAudibleAdvisories;";
				var __w = _members.StaticFields.GetObjectValue (__id);
				var __r = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TruckAudibleAdvisories> (__w.Handle, JniHandleOwnership.TransferLocalRef);
				return __r;
			}
		}

		/// <summary>
		/// Same lookup as the other constants; nothing is cached, so each access makes a fresh JNI
		/// static field read.
		/// </summary>
		[global::Android.Runtime.Register ("AUDIBLE_ADVISORIES_STATE_AND_COUNTRY_BORDERS")]
		public static global::Com.Dorleren.Android.Fleet.Api.TruckAudibleAdvisories AudibleAdvisoriesStateAndCountryBorders {
			get {
				const string __id = "AUDIBLE_ADVISORIES_STATE_AND_COUNTRY_BORDERS.Lcom/dorleren/android/fleet/api/TruckAudibleAdvisories;";
				var __w = _members.StaticFields.GetObjectValue (__id);
				var __r = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TruckAudibleAdvisories> (__w.Handle, JniHandleOwnership.TransferLocalRef);
				return __r;
			}
		}

		[global::Android.Runtime.Register ("AUDIBLE_ADVISORIES_STEEP_HILL")]
		public static global::Com.Dorleren.Android.Fleet.Api.TruckAudibleAdvisories AudibleAdvisoriesSteepHill {
			get {
				const string __id = "AUDIBLE_ADVISORIES_STEEP_HILL.Lcom/dorleren/android/fleet/api/TruckAudibleAdvisories;";
				var __w = _members.StaticFields.GetObjectValue (__id);
				var __r = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TruckAudibleAdvisories> (__w.Handle, JniHandleOwnership.TransferLocalRef);
				return __r;
			}
		}


		/// <summary>
		/// Hides the base class_ref with the JNI handle of this enum's Java class, resolved through
		/// _members.
		/// </summary>
		internal static new global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}


		/// <summary>
		/// ThresholdClass and ThresholdType report this enum's own Java class and managed type,
		/// taken from _members.
		/// </summary>
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used only when the runtime wraps an existing Java enum reference; transfer says whether
		/// the wrapper owns that reference.
		/// </summary>
		internal TruckAudibleAdvisories (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Every field read and static call in this enum goes through this descriptor, so the JNI
		/// class name must match the Java enum exactly.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dorleren/android/fleet/api/TruckAudibleAdvisories", typeof (TruckAudibleAdvisories));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckAudibleAdvisories']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/dorleren/android/fleet/api/TruckAudibleAdvisories;", "")]
		public static unsafe global::Com.Dorleren.Android.Fleet.Api.TruckAudibleAdvisories? ValueOf (string? p0)
		{
			// Java's enum valueOf needs the exact constant name, such as
			// "AUDIBLE_ADVISORIES_STEEP_HILL"; any other name raises a Java
			// IllegalArgumentException from this call.
			var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/dorleren/android/fleet/api/TruckAudibleAdvisories;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TruckAudibleAdvisories> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The temporary Java string is deleted in finally so it is released whether
				// valueOf returns or throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckAudibleAdvisories']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/dorleren/android/fleet/api/TruckAudibleAdvisories;", "")]
		public static unsafe global::Com.Dorleren.Android.Fleet.Api.TruckAudibleAdvisories?[]? Values ()
		{
			// values() yields a new Java array in declaration order; GetArray copies it into a
			// managed array of wrappers and, with TransferLocalRef, releases the Java array
			// reference.
			return (global::Com.Dorleren.Android.Fleet.Api.TruckAudibleAdvisories?[]?) global::Android.Runtime.JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/dorleren/android/fleet/api/TruckAudibleAdvisories;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dorleren.Android.Fleet.Api.TruckAudibleAdvisories));
		}
	}
}
