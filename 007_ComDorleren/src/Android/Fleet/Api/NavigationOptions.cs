/*
 * Wraps a sealed Java options class whose three int flags are C# constants, usable without any
 * Java object. FlagShowMap (1) and FlagShowRoutePreview (2) occupy separate bits, so OR-ing them
 * gives 3 with no overlap, while FlagDefault is 0 and sets no bit.
 */
using System;
using Android.Runtime;

namespace Com.Dorleren.Android.Fleet.Api {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NavigationOptions']"
	[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/NavigationOptions", DoNotGenerateAcw=true)]
	public sealed partial class NavigationOptions : global::Java.Lang.Object {
		/// <summary>
		/// Class reference for com/dorleren/android/fleet/api/NavigationOptions.
		/// </summary>
		internal new static IntPtr class_ref {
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
		/// Member table used by the base class when it wraps and handles NavigationOptions
		/// instances.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dorleren/android/fleet/api/NavigationOptions", typeof (NavigationOptions));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NavigationOptions']/field[@name='FLAG_DEFAULT']"
		[Register ("FLAG_DEFAULT")]
		public const int FlagDefault = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NavigationOptions']/field[@name='FLAG_SHOW_MAP']"
		[Register ("FLAG_SHOW_MAP")]
		public const int FlagShowMap = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NavigationOptions']/field[@name='FLAG_SHOW_ROUTE_PREVIEW']"
		[Register ("FLAG_SHOW_ROUTE_PREVIEW")]
		public const int FlagShowRoutePreview = (int) 2;

		/// <summary>
		/// The only constructor wraps an existing Java handle and is internal, so code outside this
		/// assembly gets instances only from the runtime. Sealed also rules out managed subclasses.
		/// </summary>
		internal NavigationOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
