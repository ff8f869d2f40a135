/*
 * Wraps the Java enum class LocationFixType for managed use. All members go through one static
 * peer-members table that holds the Java class reference. Instances are only wrappers around Java
 * objects that already exist.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Android.Fleet.Api
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='LocationFixType']"
	[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/LocationFixType", DoNotGenerateAcw=true)]
	public sealed class LocationFixType : global::Java.Lang.Enum {
		/// <summary>
		/// Created once for the type. The class handle the properties below return comes from this
		/// table's JniPeerType.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorleren/android/fleet/api/LocationFixType", typeof (LocationFixType));

		internal static IntPtr class_ref {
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
		/// The only constructor, and it is internal. It binds the wrapper to a Java reference
		/// already in hand, with ownership set by transfer.
		/// </summary>
		internal LocationFixType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
