/*
 * Exposes the Java enum ExplosiveMasses to managed code, fetching each constant from the Java
 * class whenever it is asked for. Over and Under read the static OVER and UNDER fields, ValueOf
 * looks a constant up by name through Java's valueOf, and Values returns the array from Java's
 * values. All calls go through the shared _members, whose class reference also serves class_ref
 * and ThresholdClass.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Android.Fleet.Api
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='ExplosiveMasses']"
	[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/ExplosiveMasses", DoNotGenerateAcw=true)]
	public sealed class ExplosiveMasses : global::Java.Lang.Enum {

		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dorleren/android/fleet/api/ExplosiveMasses", typeof (ExplosiveMasses));
		/// <summary>
		/// The new modifier hides the inherited class_ref, so code in this type gets the
		/// ExplosiveMasses class reference rather than the base type's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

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
		/// Internal, so code outside this assembly obtains instances only through Over, Under,
		/// ValueOf or Values.
		/// </summary>
		internal ExplosiveMasses (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='ExplosiveMasses']/field[@name='OVER']"
		[Register ("OVER")]
		public static global::Com.Dorleren.Android.Fleet.Api.ExplosiveMasses Over {
			get {
				// The static field is read on every access, keyed by its name plus type
				// descriptor. GetObject returns the managed peer for that constant and frees the
				// local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.ExplosiveMasses> (_members.StaticFields.GetObjectValue ("OVER.Lcom/dorleren/android/fleet/api/ExplosiveMasses;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='ExplosiveMasses']/field[@name='UNDER']"
		[Register ("UNDER")]
		public static global::Com.Dorleren.Android.Fleet.Api.ExplosiveMasses Under {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.ExplosiveMasses> (_members.StaticFields.GetObjectValue ("UNDER.Lcom/dorleren/android/fleet/api/ExplosiveMasses;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='ExplosiveMasses']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/dorleren/android/fleet/api/ExplosiveMasses;", "")]
		public static unsafe global::Com.Dorleren.Android.Fleet.Api.ExplosiveMasses ValueOf (string p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// A static call, so no instance is needed. Java's enum valueOf is case-sensitive
				// and throws IllegalArgumentException for a name matching no constant, such as
				// "over" instead of "OVER"; that surfaces as a managed exception.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/dorleren/android/fleet/api/ExplosiveMasses;", __args);
				var __retval = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.ExplosiveMasses> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				return __retval;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='ExplosiveMasses']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/dorleren/android/fleet/api/ExplosiveMasses;", "")]
		public static unsafe global::Com.Dorleren.Android.Fleet.Api.ExplosiveMasses[] Values ()
		{
			const string __id = "values.()[Lcom/dorleren/android/fleet/api/ExplosiveMasses;";
				// GetArray converts the returned Java array into a managed ExplosiveMasses[] of
				// peers and releases the local reference to the Java array.
				return (global::Com.Dorleren.Android.Fleet.Api.ExplosiveMasses[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dorleren.Android.Fleet.Api.ExplosiveMasses));
		}

	}
}
