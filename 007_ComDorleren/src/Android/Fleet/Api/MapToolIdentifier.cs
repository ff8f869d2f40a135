/*
 * Exposes the constants of a Java enum of map tools to managed code, together with the enum's
 * valueOf and values methods. Each static property reads its Java static field through the shared
 * _members table on every access and wraps the result; nothing is cached on the managed side. The
 * class is sealed and its only constructor is internal, so instances come from the runtime
 * wrapping existing Java objects, not from new. ValueOf turns a name into a constant and Values
 * lists them all.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Android.Fleet.Api
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolIdentifier']"
	[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/MapToolIdentifier", DoNotGenerateAcw=true)]
	public sealed class MapToolIdentifier : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolIdentifier']/field[@name='MAP_TOOL_BRIGHTNESS']"
		[Register ("MAP_TOOL_BRIGHTNESS")]
		public static global::Com.Dorleren.Android.Fleet.Api.MapToolIdentifier MapToolBrightness {
			get {
				// Key is the Java field name, a dot, then the JNI type descriptor of the enum;
				// _members caches the resolved static field ID under this key.
				const string __id = "MAP_TOOL_BRIGHTNESS.Lcom/dorleren/android/fleet/api/MapToolIdentifier;";
				// Reads the Java static field on every property access and yields a local
				// reference to the enum constant.
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef gives the local reference to the wrapper, which releases it, so
				// reading constants in a loop does not fill the JNI local reference table.
				return global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.MapToolIdentifier> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolIdentifier']/field[@name='MAP_TOOL_DETOUR']"
		[Register ("MAP_TOOL_DETOUR")]
		public static global::Com.Dorleren.Android.Fleet.Api.MapToolIdentifier MapToolDetour {
			get {
				// Same three steps as MapToolBrightness; only the field name changes, and a
				// misspelt name would surface as a Java lookup error on the first read of this
				// property.
				const string __id = "MAP_TOOL_DETOUR.Lcom/dorleren/android/fleet/api/MapToolIdentifier;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.MapToolIdentifier> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolIdentifier']/field[@name='MAP_TOOL_DYNAMIC_WIDGET_HOST']"
		[Register ("MAP_TOOL_DYNAMIC_WIDGET_HOST")]
		public static global::Com.Dorleren.Android.Fleet.Api.MapToolIdentifier MapToolDynamicWidgetHost {
			get {
				// MapToolDynamicWidgetHost and MapToolWidgetHost are two separate Java fields;
				// each property reads only its own.
				const string __id = "MAP_TOOL_DYNAMIC_WIDGET_HOST.Lcom/dorleren/android/fleet/api/MapToolIdentifier;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.MapToolIdentifier> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolIdentifier']/field[@name='MAP_TOOL_ELEVATION_PROFILE']"
		[Register ("MAP_TOOL_ELEVATION_PROFILE")]
		public static global::Com.Dorleren.Android.Fleet.Api.MapToolIdentifier MapToolElevationProfile {
			get {
				const string __id = "MAP_TOOL_ELEVATION_PROFILE.Lcom/dorleren/android/fleet/api/MapToolIdentifier;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.MapToolIdentifier> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolIdentifier']/field[@name='MAP_TOOL_JUNCTION_VIEW']"
		[Register ("MAP_TOOL_JUNCTION_VIEW")]
		public static global::Com.Dorleren.Android.Fleet.Api.MapToolIdentifier MapToolJunctionView {
			get {
				const string __id = "MAP_TOOL_JUNCTION_VIEW.Lcom/dorleren/android/fleet/api/MapToolIdentifier;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.MapToolIdentifier> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolIdentifier']/field[@name='MAP_TOOL_LANE_GUIDANCE']"
		[Register ("MAP_TOOL_LANE_GUIDANCE")]
		public static global::Com.Dorleren.Android.Fleet.Api.MapToolIdentifier MapToolLaneGuidance {
			get {
				const string __id = "MAP_TOOL_LANE_GUIDANCE.Lcom/dorleren/android/fleet/api/MapToolIdentifier;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.MapToolIdentifier> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolIdentifier']/field[@name='MAP_TOOL_NONE']"
		[Register ("MAP_TOOL_NONE")]
		public static global::Com.Dorleren.Android.Fleet.Api.MapToolIdentifier MapToolNone {
			get {
				// MapToolNone and MapToolUnspecified are distinct constants read from distinct
				// fields, so a test for one does not match the other.
				const string __id = "MAP_TOOL_NONE.Lcom/dorleren/android/fleet/api/MapToolIdentifier;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.MapToolIdentifier> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolIdentifier']/field[@name='MAP_TOOL_ROAD_TRAFFIC']"
		[Register ("MAP_TOOL_ROAD_TRAFFIC")]
		public static global::Com.Dorleren.Android.Fleet.Api.MapToolIdentifier MapToolRoadTraffic {
			get {
				const string __id = "MAP_TOOL_ROAD_TRAFFIC.Lcom/dorleren/android/fleet/api/MapToolIdentifier;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.MapToolIdentifier> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolIdentifier']/field[@name='MAP_TOOL_ROUTE_PREVIEW']"
		[Register ("MAP_TOOL_ROUTE_PREVIEW")]
		public static global::Com.Dorleren.Android.Fleet.Api.MapToolIdentifier MapToolRoutePreview {
			get {
				const string __id = "MAP_TOOL_ROUTE_PREVIEW.Lcom/dorleren/android/fleet/api/MapToolIdentifier;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.MapToolIdentifier> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolIdentifier']/field[@name='MAP_TOOL_TRIP_DATA']"
		[Register ("MAP_TOOL_TRIP_DATA")]
		public static global::Com.Dorleren.Android.Fleet.Api.MapToolIdentifier MapToolTripData {
			get {
				const string __id = "MAP_TOOL_TRIP_DATA.Lcom/dorleren/android/fleet/api/MapToolIdentifier;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.MapToolIdentifier> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolIdentifier']/field[@name='MAP_TOOL_TRUCKING_HOS']"
		[Register ("MAP_TOOL_TRUCKING_HOS")]
		public static global::Com.Dorleren.Android.Fleet.Api.MapToolIdentifier MapToolTruckingHos {
			get {
				// The descriptor after the dot is the same in every property, since every field
				// holds a MapToolIdentifier.
				const string __id = "MAP_TOOL_TRUCKING_HOS.Lcom/dorleren/android/fleet/api/MapToolIdentifier;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.MapToolIdentifier> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolIdentifier']/field[@name='MAP_TOOL_TURN_LIST']"
		[Register ("MAP_TOOL_TURN_LIST")]
		public static global::Com.Dorleren.Android.Fleet.Api.MapToolIdentifier MapToolTurnList {
			get {
				const string __id = "MAP_TOOL_TURN_LIST.Lcom/dorleren/android/fleet/api/MapToolIdentifier;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.MapToolIdentifier> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolIdentifier']/field[@name='MAP_TOOL_UNSPECIFIED']"
		[Register ("MAP_TOOL_UNSPECIFIED")]
		public static global::Com.Dorleren.Android.Fleet.Api.MapToolIdentifier MapToolUnspecified {
			get {
				const string __id = "MAP_TOOL_UNSPECIFIED.Lcom/dorleren/android/fleet/api/MapToolIdentifier;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.MapToolIdentifier> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolIdentifier']/field[@name='MAP_TOOL_UP_AHEAD']"
		[Register ("MAP_TOOL_UP_AHEAD")]
		public static global::Com.Dorleren.Android.Fleet.Api.MapToolIdentifier MapToolUpAhead {
			get {
				const string __id = "MAP_TOOL_UP_AHEAD.Lcom/dorleren/android/fleet/api/MapToolIdentifier;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.MapToolIdentifier> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolIdentifier']/field[@name='MAP_TOOL_VEHICLE_RESTRICTIONS']"
		[Register ("MAP_TOOL_VEHICLE_RESTRICTIONS")]
		public static global::Com.Dorleren.Android.Fleet.Api.MapToolIdentifier MapToolVehicleRestrictions {
			get {
				// Names of several words keep their Java underscores in __id while the property
				// drops them: MapToolVehicleRestrictions reads MAP_TOOL_VEHICLE_RESTRICTIONS.
				const string __id = "MAP_TOOL_VEHICLE_RESTRICTIONS.Lcom/dorleren/android/fleet/api/MapToolIdentifier;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.MapToolIdentifier> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolIdentifier']/field[@name='MAP_TOOL_VOLUME']"
		[Register ("MAP_TOOL_VOLUME")]
		public static global::Com.Dorleren.Android.Fleet.Api.MapToolIdentifier MapToolVolume {
			get {
				const string __id = "MAP_TOOL_VOLUME.Lcom/dorleren/android/fleet/api/MapToolIdentifier;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.MapToolIdentifier> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolIdentifier']/field[@name='MAP_TOOL_WEATHER']"
		[Register ("MAP_TOOL_WEATHER")]
		public static global::Com.Dorleren.Android.Fleet.Api.MapToolIdentifier MapToolWeather {
			get {
				const string __id = "MAP_TOOL_WEATHER.Lcom/dorleren/android/fleet/api/MapToolIdentifier;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.MapToolIdentifier> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolIdentifier']/field[@name='MAP_TOOL_WIDGET_HOST']"
		[Register ("MAP_TOOL_WIDGET_HOST")]
		public static global::Com.Dorleren.Android.Fleet.Api.MapToolIdentifier MapToolWidgetHost {
			get {
				const string __id = "MAP_TOOL_WIDGET_HOST.Lcom/dorleren/android/fleet/api/MapToolIdentifier;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.MapToolIdentifier> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Member table shared by every static property and method in this class; the properties
		/// read it at call time, so its declaration after them does not matter.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorleren/android/fleet/api/MapToolIdentifier", typeof (MapToolIdentifier));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this enum's Java class and managed type to the
		/// runtime, both from the same table.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only runtime wrapping reaches this constructor; transfer tells whether the wrapper takes
		/// over javaReference, and being internal it keeps other assemblies from creating
		/// constants.
		/// </summary>
		internal MapToolIdentifier (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolIdentifier']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/dorleren/android/fleet/api/MapToolIdentifier;", "")]
		public static unsafe global::Com.Dorleren.Android.Fleet.Api.MapToolIdentifier ValueOf (string p0)
		{
			// valueOf needs a Java string; its local reference is created before the try so the
			// finally can always delete it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/dorleren/android/fleet/api/MapToolIdentifier;";
				JniArgumentValue* __jargs = stackalloc JniArgumentValue [1];
				__jargs [0] = new JniArgumentValue (native_p0);
				// Java's enum valueOf rejects a name that matches no constant exactly, case
				// included, with an IllegalArgumentException raised here as a managed exception;
				// the name must be the Java constant name such as MAP_TOOL_VOLUME, not the managed
				// property name MapToolVolume.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __jargs);
				// Wraps the returned local reference and releases it, as the field properties do.
				return global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.MapToolIdentifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs on success and on exception, so the argument's local reference never
				// outlives the call.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolIdentifier']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/dorleren/android/fleet/api/MapToolIdentifier;", "")]
		public static unsafe global::Com.Dorleren.Android.Fleet.Api.MapToolIdentifier[] Values ()
		{
			// values takes no arguments, so null is passed; Java's enum values returns a fresh
			// array on each call.
			const string __id = "values.()[Lcom/dorleren/android/fleet/api/MapToolIdentifier;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// GetArray turns the Java array into a managed array of wrappers and, through
			// TransferLocalRef, releases the array reference; elements follow the Java enum's
			// declaration order, not the alphabetical order of the 18 properties here, and include
			// every constant the Java enum declares.
			return (global::Com.Dorleren.Android.Fleet.Api.MapToolIdentifier[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dorleren.Android.Fleet.Api.MapToolIdentifier));
		}

	}
}
