/*
 * Wraps the Java enum class LocationMode. A single static table resolves the Java class, and every
 * member answers from it. Wrappers are made only around Java references that already exist.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Android.Fleet.Api
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='LocationMode']"
	[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/LocationMode", DoNotGenerateAcw=true)]
	public sealed class LocationMode : global::Java.Lang.Enum {
		/// <summary>
		/// Shared by every LocationMode wrapper. ThresholdClass and class_ref return the same
		/// handle from it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorleren/android/fleet/api/LocationMode", typeof (LocationMode));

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
		/// Takes an existing Java reference. Because it is internal, outside code cannot create
		/// instances with new.
		/// </summary>
		internal LocationMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
