/*
 * Makes a Java class's build constants available as C# consts, together with a no-argument
 * constructor. Because they are const, their values, such as Debug being false and VersionCode
 * being 1, are compiled into every assembly that reads them. A change here therefore takes effect
 * in callers only after they are rebuilt, and reading them involves no JNI call.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace Com.Dorleren.Android.Fleet {


	// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.fleet']/class[@name='BuildConfig']"
	[global::Android.Runtime.Register ("com/dorleren/android/fleet/BuildConfig", DoNotGenerateAcw=true)]
	public sealed partial class BuildConfig : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet']/class[@name='BuildConfig']/field[@name='APPLICATION_ID']"
		[Register ("APPLICATION_ID")]
		public const string? ApplicationId = (string?) "com.dorleren.android.fleet";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet']/class[@name='BuildConfig']/field[@name='BUILD_TYPE']"
		[Register ("BUILD_TYPE")]
		public const string? BuildType = (string?) "release";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet']/class[@name='BuildConfig']/field[@name='DEBUG']"
		[Register ("DEBUG")]
		public const bool Debug = (bool) false;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet']/class[@name='BuildConfig']/field[@name='FLAVOR']"
		[Register ("FLAVOR")]
		public const string? Flavor = (string?) "";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet']/class[@name='BuildConfig']/field[@name='VERSION_CODE']"
		[Register ("VERSION_CODE")]
		public const int VersionCode = (int) 1;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet']/class[@name='BuildConfig']/field[@name='VERSION_NAME']"
		[Register ("VERSION_NAME")]
		public const string? VersionName = (string?) "2.03.00";
		/// <summary>
		/// Handle of the Java class held by _members; it hides the inherited class_ref.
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
		/// The class is sealed, so this wrapping constructor is internal, and only code in this
		/// assembly can wrap an existing Java BuildConfig object.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorleren.android.fleet']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means this instance is already bound to a Java object, so no new
			// one is made.
			if (Handle != IntPtr.Zero)
				return;

			// Since the class is sealed, GetType() here is always BuildConfig, so the Java object
			// created is exactly this Java class.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Binds this type to its Java class name. The constants above do not go through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorleren/android/fleet/BuildConfig", typeof (BuildConfig));
	}
}
