/*
 * Holds option flags for map tools as compile-time int constants, so callers embed the values at
 * build time; the class binds no Java methods. The flags are distinct single bits, 1, 2, 4, 8, 16
 * and 32, so several can be combined with bitwise OR, and MapToolDefault, 0, is the value with no
 * bit set. For example FlagDisableClose | FlagDisableMenu gives 3, and (options &
 * FlagAutoHideTool) != 0 tests one flag.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Android.Fleet.Api
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolOptions']"
	[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/MapToolOptions", DoNotGenerateAcw=true)]
	public sealed class MapToolOptions : global::Java.Lang.Object
	{
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolOptions']/field[@name='FLAG_AUTO_HIDE_TOOL']"
		[Register("FLAG_AUTO_HIDE_TOOL")]
		public const int FlagAutoHideTool = (int) 8;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolOptions']/field[@name='FLAG_DISABLE_AUTO_SHOW_TOOLS']"
		[Register("FLAG_DISABLE_AUTO_SHOW_TOOLS")]
		public const int FlagDisableAutoShowTools = (int) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolOptions']/field[@name='FLAG_DISABLE_CLOSE']"
		[Register("FLAG_DISABLE_CLOSE")]
		public const int FlagDisableClose = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolOptions']/field[@name='FLAG_DISABLE_MENU']"
		[Register("FLAG_DISABLE_MENU")]
		public const int FlagDisableMenu = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolOptions']/field[@name='FLAG_LAYOUT_MAXIMUM_WIDTH']"
		[Register("FLAG_LAYOUT_MAXIMUM_WIDTH")]
		public const int FlagLayoutMaximumWidth = (int) 32;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolOptions']/field[@name='FLAG_SHOW_TOOL_ON_STARTUP']"
		[Register("FLAG_SHOW_TOOL_ON_STARTUP")]
		public const int FlagShowToolOnStartup = (int) 16;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolOptions']/field[@name='MAP_TOOL_DEFAULT']"
		[Register("MAP_TOOL_DEFAULT")]
		public const int MapToolDefault = (int) 0;

		/// <summary>
		/// Member table for the Java class, used here only for the class handle and the peer type.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorleren/android/fleet/api/MapToolOptions", typeof (MapToolOptions));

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
		/// The only constructor is internal and the class is sealed, so code outside this assembly
		/// cannot create or extend it; instances come from the runtime wrapping existing Java
		/// references.
		/// </summary>
		internal MapToolOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
