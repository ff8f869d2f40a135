/*
 * Holds a reference to an instance of a Java model class. No methods or properties are bound, so
 * managed code can only pass it around or use inherited Java.Lang.Object members.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cyradex.Sdk.Remoteapi.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='PoiOnRoute']"
	[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/model/PoiOnRoute", DoNotGenerateAcw=true)]
	public class PoiOnRoute : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/cyradex/sdk/remoteapi/model/PoiOnRoute", typeof (PoiOnRoute));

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
		/// Wraps an existing Java instance. No public constructor is declared, so managed code
		/// cannot create one directly.
		/// </summary>
		protected PoiOnRoute (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
