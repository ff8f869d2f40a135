/*
 * Wraps the Java class Size as a sealed managed object. Class handle and managed type come from
 * one static peer-members table. Instances are made only by wrapping Java references that already
 * exist.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Android.Fleet.Api
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='Size']"
	[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/Size", DoNotGenerateAcw=true)]
	public sealed class Size : global::Java.Lang.Object {
		/// <summary>
		/// Resolved once per type. Every class-related member below returns data from it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorleren/android/fleet/api/Size", typeof (Size));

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
		/// Internal wrapping constructor. It binds to the Java reference with the ownership given
		/// by transfer.
		/// </summary>
		internal Size (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
