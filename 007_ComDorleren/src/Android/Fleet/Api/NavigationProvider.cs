/*
 * Binds an abstract Java class whose members cover route, location and odometer data, map tools,
 * custom buttons, vehicle and truck profiles and routing options. Each abstract member has a
 * cached delegate field, a handler getter and an n_ callback: when Java calls the method, the
 * runtime asks the getter named in the member's Register attribute for the delegate, and the
 * callback turns JNI handles into managed objects before calling the override. Instance fetches
 * the object from the Java static getInstance, and the public constructor creates a Java peer for
 * a managed subclass.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Dorleren.Android.Fleet.Api {
	[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/NavigationProvider", DoNotGenerateAcw=true)]
	public abstract partial class NavigationProvider : global::Com.Dorleren.Android.Fleet.Api.BaseProvider {
		/// <summary>
		/// Like every constant in this class, a public const copied from the Java class; C#
		/// compiles the value into each calling assembly, so a change reaches callers only after
		/// they are rebuilt.
		/// </summary>
		[Register ("ACTION_BUTTON_CLICKED")]
		public const string ActionButtonClicked = "com.dorleren.android.fleet.intent.action.BUTTON_CLICKED";

		/// <summary>
		/// Register keeps the Java field name, so the C# name can differ from it without breaking
		/// the link.
		/// </summary>
		[Register ("ACTION_MAP_TOOL_HIDDEN")]
		public const string ActionMapToolHidden = "com.dorleren.android.fleet.intent.action.MAP_TOOL_HIDDEN";

		[Register ("ACTION_MAP_TOOL_SHOWN")]
		public const string ActionMapToolShown = "com.dorleren.android.fleet.intent.action.MAP_TOOL_SHOWN";

		[Register ("ACTION_NAVIGATION_CANCELED")]
		public const string ActionNavigationCanceled = "com.dorleren.android.fleet.intent.action.NAVIGATION_CANCELED";

		[Register ("ACTION_NAVIGATION_COMPLETE")]
		public const string ActionNavigationComplete = "com.dorleren.android.fleet.intent.action.NAVIGATION_COMPLETE";

		[Register ("ACTION_NAVIGATION_OFF_ROUTE")]
		public const string ActionNavigationOffRoute = "com.dorleren.android.fleet.intent.action.NAVIGATION_OFF_ROUTE";

		[Register ("ACTION_NAVIGATION_STARTED")]
		public const string ActionNavigationStarted = "com.dorleren.android.fleet.intent.action.NAVIGATION_STARTED";

		[Register ("ACTION_PROFILE_ACCEPTED")]
		public const string ActionProfileAccepted = "com.dorleren.android.fleet.intent.action.PROFILE_ACCEPTED";

		[Register ("ACTION_PROFILE_DECLINED")]
		public const string ActionProfileDeclined = "com.dorleren.android.fleet.intent.action.PROFILE_DECLINED";

		[Register ("ACTION_SPEED_LIMIT_CHANGED")]
		public const string ActionSpeedLimitChanged = "com.dorleren.android.fleet.intent.action.SPEED_LIMIT_CHANGED";

		[Register ("ACTION_STARTUP_COMPLETED")]
		public const string ActionStartupCompleted = "com.dorleren.android.fleet.intent.action.STARTUP_COMPLETED";

		/// <summary>
		/// Marked obsolete, so any use raises a compiler warning; ExtraCustomButtonIndex below
		/// carries no such mark.
		/// </summary>
		[Register ("EXTRA_CUSTOM_BUTTON")]
		[global::System.Obsolete ("deprecated")]
		public const string ExtraCustomButton = "com.dorleren.android.fleet.intent.extra.CUSTOM_BUTTON";

		/// <summary>
		/// A separate key from ExtraCustomButton, so a value stored under one is not found under
		/// the other.
		/// </summary>
		[Register ("EXTRA_CUSTOM_BUTTON_INDEX")]
		public const string ExtraCustomButtonIndex = "com.dorleren.android.fleet.intent.extra.CUSTOM_BUTTON_INDEX";

		/// <summary>
		/// ExtraMapToolIdInt below is a distinct key; code reading one will not see a value stored
		/// under the other.
		/// </summary>
		[Register ("EXTRA_MAP_TOOL_ID")]
		public const string ExtraMapToolId = "com.dorleren.android.fleet.intent.extra.MAP_TOOL_ID";

		[Register ("EXTRA_MAP_TOOL_ID_INT")]
		public const string ExtraMapToolIdInt = "com.dorleren.android.fleet.intent.extra.MAP_TOOL_ID_INT";

		[Register ("EXTRA_SPEED_LIMIT_MPS")]
		public const string ExtraSpeedLimitMps = "com.dorleren.android.fleet.intent.extra.SPEED_LIMIT_MPS";

		/// <summary>
		/// As with the map tool id keys above, this one has a separate _INT form with its own
		/// string.
		/// </summary>
		[Register ("EXTRA_TOP_MAP_TOOL_ID")]
		public const string ExtraTopMapToolId = "com.dorleren.android.fleet.intent.extra.TOP_MAP_TOOL_ID";

		[Register ("EXTRA_TOP_MAP_TOOL_ID_INT")]
		public const string ExtraTopMapToolIdInt = "com.dorleren.android.fleet.intent.extra.TOP_MAP_TOOL_ID_INT";

		[Register ("EXTRA_TRIP_ACTIVE")]
		public const string ExtraTripActive = "com.dorleren.android.fleet.intent.extra.TRIP_ACTIVE";

		/// <summary>
		/// Integer constant 500; RoutingRateLimit has the same value but is a separate constant.
		/// </summary>
		[Register ("GPS_TOGGLE_RATE_LIMIT")]
		public const int GpsToggleRateLimit = 500;

		/// <summary>
		/// Integer constant 10000; the code here does not state its unit.
		/// </summary>
		[Register ("MAP_TOOL_RATE_LIMIT")]
		public const int MapToolRateLimit = 10000;

		[Register ("MAP_TOOL_SHOW_HIDE_RATE_LIMIT")]
		public const int MapToolShowHideRateLimit = 2500;

		/// <summary>
		/// Written in exponent form, the value equals 3,218,688,000; SetOdometer is abstract here,
		/// so any check against this bound belongs to its override.
		/// </summary>
		[Register ("ODOMETER_MAX_VALUE")]
		public const double OdometerMaxValue = 3.218688e+09;

		/// <summary>
		/// 0D is the double literal zero, the lower bound paired with OdometerMaxValue.
		/// </summary>
		[Register ("ODOMETER_MIN_VALUE")]
		public const double OdometerMinValue = 0D;

		/// <summary>
		/// Package name string; as a const it is fixed at compile time in every caller.
		/// </summary>
		[Register ("PACKAGE_NAVIGATION_APPLICATION")]
		public const string PackageNavigationApplication = "com.dorleren.pnd.hydra";

		/// <summary>
		/// Permission name string; Android compares permission names exactly, so the text must stay
		/// unchanged.
		/// </summary>
		[Register ("PERMISSION_NAVIGATION_PROVIDER")]
		public const string PermissionNavigationProvider = "com.dorleren.android.fleet.permission.NAVIGATION_PROVIDER";

		/// <summary>
		/// GetSystemProperty takes any string key, not only the PROPERTY_ constants listed here.
		/// </summary>
		[Register ("PROPERTY_FMI_VERSION")]
		public const string PropertyFmiVersion = "dorleren.fmi.version";

		[Register ("PROPERTY_TRUCK_EU_ATTRIBUTES")]
		public const string PropertyTruckEuAttributes = "dorleren.truck_profile_attrs.eu";

		[Register ("PROPERTY_TRUCK_HAZMAT_MULTIPLE")]
		public const string PropertyTruckHazmatMultiple = "dorleren.truck.hazmat.multiple";

		[Register ("PROPERTY_TRUCK_NA_ATTRIBUTES")]
		public const string PropertyTruckNaAttributes = "dorleren.truck_profile_attrs.na";

		[Register ("PROPERTY_TRUCK_SUPPORT")]
		public const string PropertyTruckSupport = "dorleren.truck.support";

		[Register ("PROPERTY_TRUCK_TRAILERS_B_DOUBLE")]
		public const string PropertyTruckTrailersBDouble = "dorleren.truck.trailers.b_double";

		[Register ("PROPERTY_TRUCK_TYPE")]
		public const string PropertyTruckType = "dorleren.truck.type";

		[Register ("PROPERTY_UNIT_ID")]
		public const string PropertyUnitId = "dorleren.unit.id";

		[Register ("PROPERTY_VIDEOIN_SUPPORT")]
		public const string PropertyVideoinSupport = "dorleren.videoin.support";

		[Register ("ROUTING_RATE_LIMIT")]
		public const int RoutingRateLimit = 500;

		/// <summary>
		/// SystemRateLimit and UserInterfaceRateLimit share the value 1000 but remain independent
		/// constants.
		/// </summary>
		[Register ("SYSTEM_RATE_LIMIT")]
		public const int SystemRateLimit = 1000;

		[Register ("USER_INTERFACE_RATE_LIMIT")]
		public const int UserInterfaceRateLimit = 1000;

		/// <summary>
		/// JNI member table for the Java class; the constructor and the static getInstance call go
		/// through it.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dorleren/android/fleet/api/NavigationProvider", typeof (NavigationProvider));

		/// <summary>
		/// Raw JNI handle of the Java class, resolved through _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Threshold class and type describe this binding itself; a managed subclass is a different
		/// runtime type, which the base class can detect by comparing against these.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Lets subclasses wrap an existing Java instance under the given ownership instead of
		/// creating a new one.
		/// </summary>
		protected NavigationProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Parameterless constructor for managed subclasses; it passes IntPtr.Zero so the base does
		/// not wrap anything yet.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe NavigationProvider () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When the Java side created this object first, its handle is already attached, and
			// creating another Java instance would leave two.
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniObjectReference o;
			// GetType rather than typeof(NavigationProvider), so a managed subclass gets an
			// instance of its own Java class.
			o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle is attached before the Java constructor runs in FinishCreateInstance, so
			// calls made during construction can reach this managed object.
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java ()V constructor on the instance created above; the two calls must stay
			// in this order.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached delegate for Java calls to getActiveTruckProfile; it stays null until the runtime
		/// first asks the handler getter below, then is reused.
		/// </summary>
		static Delegate? cb_getActiveTruckProfile;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method by the name in ActiveTruckProfile's Register attribute and
		/// registers its delegate as the native entry for the Java method. The null check takes no
		/// lock, so two first calls on different threads may each build a delegate; the last store
		/// wins.
		/// </summary>
		static Delegate GetGetActiveTruckProfileHandler ()
		{
			if (cb_getActiveTruckProfile == null)
				cb_getActiveTruckProfile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetActiveTruckProfile);
			return cb_getActiveTruckProfile;
		}

		/// <summary>
		/// Called from Java: jnienv is the calling thread's JNI environment and native__this the
		/// Java object whose method ran.
		/// </summary>
		static IntPtr n_GetActiveTruckProfile (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the Java caller still owns native__this; GetObject returns the
			// managed peer for it, and the ! assumes one exists.
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The override's result goes back to Java as a new local reference made by
			// ToLocalJniHandle.
			return JNIEnv.ToLocalJniHandle (__this.ActiveTruckProfile);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for getActiveVehicleProfile, filled on the first handler request.
		/// </summary>
		static Delegate? cb_getActiveVehicleProfile;
#pragma warning disable 0169
		/// <summary>
		/// Func&lt;IntPtr, IntPtr, IntPtr&gt; matches a JNI method with no Java arguments and an
		/// object result.
		/// </summary>
		static Delegate GetGetActiveVehicleProfileHandler ()
		{
			if (cb_getActiveVehicleProfile == null)
				cb_getActiveVehicleProfile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetActiveVehicleProfile);
			return cb_getActiveVehicleProfile;
		}

		static IntPtr n_GetActiveVehicleProfile (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the managed override of ActiveVehicleProfile on the peer found for the Java
			// object.
			return JNIEnv.ToLocalJniHandle (__this.ActiveVehicleProfile);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same pattern with a Java long result, so the delegate type returns long.
		/// </summary>
		static Delegate? cb_getArrivalDistanceMeters;
#pragma warning disable 0169
		static Delegate GetGetArrivalDistanceMetersHandler ()
		{
			if (cb_getArrivalDistanceMeters == null)
				cb_getArrivalDistanceMeters = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetArrivalDistanceMeters);
			return cb_getArrivalDistanceMeters;
		}

		static long n_GetArrivalDistanceMeters (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A Java long and a C# long are both 64 bits, so the value is returned without
			// conversion.
			return __this.ArrivalDistanceMeters;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the getArrivalLocation delegate.
		/// </summary>
		static Delegate? cb_getArrivalLocation;
#pragma warning disable 0169
		static Delegate GetGetArrivalLocationHandler ()
		{
			if (cb_getArrivalLocation == null)
				cb_getArrivalLocation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetArrivalLocation);
			return cb_getArrivalLocation;
		}

		static IntPtr n_GetArrivalLocation (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The SemicirclePoint from the override is handed to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.ArrivalLocation);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for getArrivalTimeMillis, another long-returning getter.
		/// </summary>
		static Delegate? cb_getArrivalTimeMillis;
#pragma warning disable 0169
		static Delegate GetGetArrivalTimeMillisHandler ()
		{
			if (cb_getArrivalTimeMillis == null)
				cb_getArrivalTimeMillis = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetArrivalTimeMillis);
			return cb_getArrivalTimeMillis;
		}

		static long n_GetArrivalTimeMillis (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the override's value as is; no unit conversion happens here.
			return __this.ArrivalTimeMillis;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the no-argument getCurrentBreadcrumb; the LocationMode overload further down
		/// has its own field and handler.
		/// </summary>
		static Delegate? cb_getCurrentBreadcrumb;
#pragma warning disable 0169
		static Delegate GetGetCurrentBreadcrumbHandler ()
		{
			if (cb_getCurrentBreadcrumb == null)
				cb_getCurrentBreadcrumb = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCurrentBreadcrumb);
			return cb_getCurrentBreadcrumb;
		}

		static IntPtr n_GetCurrentBreadcrumb (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Breadcrumb result returned to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.CurrentBreadcrumb);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the no-argument getCurrentLocation, separate from the LocationMode overload
		/// below.
		/// </summary>
		static Delegate? cb_getCurrentLocation;
#pragma warning disable 0169
		static Delegate GetGetCurrentLocationHandler ()
		{
			if (cb_getCurrentLocation == null)
				cb_getCurrentLocation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCurrentLocation);
			return cb_getCurrentLocation;
		}

		static IntPtr n_GetCurrentLocation (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the override's SemicirclePoint into a local reference for the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.CurrentLocation);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for getDestination, whose Java result type is the nested RoutePoint interface.
		/// </summary>
		static Delegate? cb_getDestination;
#pragma warning disable 0169
		static Delegate GetGetDestinationHandler ()
		{
			if (cb_getDestination == null)
				cb_getDestination = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDestination);
			return cb_getDestination;
		}

		static IntPtr n_GetDestination (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The IRoutePoint from the override goes to Java through ToLocalJniHandle, which
			// accepts any Java-backed object.
			return JNIEnv.ToLocalJniHandle (__this.Destination);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the getter half of EnvironmentalZoneDecisionMode.
		/// </summary>
		static Delegate? cb_getEnvironmentalZoneDecisionMode;
#pragma warning disable 0169
		static Delegate GetGetEnvironmentalZoneDecisionModeHandler ()
		{
			if (cb_getEnvironmentalZoneDecisionMode == null)
				cb_getEnvironmentalZoneDecisionMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEnvironmentalZoneDecisionMode);
			return cb_getEnvironmentalZoneDecisionMode;
		}

		static IntPtr n_GetEnvironmentalZoneDecisionMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The DecisionMode wrapper's Java reference is handed back as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.EnvironmentalZoneDecisionMode);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setter half; its name spells out the JNI type of the DecisionMode
		/// argument, as do the names of all argument-taking callbacks here.
		/// </summary>
		static Delegate? cb_setEnvironmentalZoneDecisionMode_Lcom_dorleren_android_fleet_api_NavigationProvider_DecisionMode_;
#pragma warning disable 0169
		/// <summary>
		/// Builds an Action rather than a Func, since the Java setter returns void.
		/// </summary>
		static Delegate GetSetEnvironmentalZoneDecisionMode_Lcom_dorleren_android_fleet_api_NavigationProvider_DecisionMode_Handler ()
		{
			if (cb_setEnvironmentalZoneDecisionMode_Lcom_dorleren_android_fleet_api_NavigationProvider_DecisionMode_ == null)
				cb_setEnvironmentalZoneDecisionMode_Lcom_dorleren_android_fleet_api_NavigationProvider_DecisionMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetEnvironmentalZoneDecisionMode_Lcom_dorleren_android_fleet_api_NavigationProvider_DecisionMode_);
			return cb_setEnvironmentalZoneDecisionMode_Lcom_dorleren_android_fleet_api_NavigationProvider_DecisionMode_;
		}

		static void n_SetEnvironmentalZoneDecisionMode_Lcom_dorleren_android_fleet_api_NavigationProvider_DecisionMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The argument is wrapped with DoNotTransfer because Java owns it; p0 is nullable,
			// matching the nullable property type.
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.DecisionMode? p0 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.DecisionMode> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Assigning the property runs the managed override of the setter.
			__this.EnvironmentalZoneDecisionMode = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for getGPSTimeMillis, a long-returning getter.
		/// </summary>
		static Delegate? cb_getGPSTimeMillis;
#pragma warning disable 0169
		static Delegate GetGetGPSTimeMillisHandler ()
		{
			if (cb_getGPSTimeMillis == null)
				cb_getGPSTimeMillis = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetGPSTimeMillis);
			return cb_getGPSTimeMillis;
		}

		static long n_GetGPSTimeMillis (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Passes the override's 64-bit value straight back to Java.
			return __this.GPSTimeMillis;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for isGpsSimulatorEnabled; the Java is-prefix maps onto the getter of the
		/// GpsSimulatorEnabled property.
		/// </summary>
		static Delegate? cb_isGpsSimulatorEnabled;
#pragma warning disable 0169
		static Delegate GetIsGpsSimulatorEnabledHandler ()
		{
			if (cb_isGpsSimulatorEnabled == null)
				cb_isGpsSimulatorEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsGpsSimulatorEnabled);
			return cb_isGpsSimulatorEnabled;
		}

		/// <summary>
		/// A JNI boolean leaves through the delegate's bool return type.
		/// </summary>
		static bool n_IsGpsSimulatorEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GpsSimulatorEnabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for setGpsSimulatorEnabled; the _Z suffix is the JNI code for its boolean
		/// argument.
		/// </summary>
		static Delegate? cb_setGpsSimulatorEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetGpsSimulatorEnabled_ZHandler ()
		{
			if (cb_setGpsSimulatorEnabled_Z == null)
				cb_setGpsSimulatorEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetGpsSimulatorEnabled_Z);
			return cb_setGpsSimulatorEnabled_Z;
		}

		static void n_SetGpsSimulatorEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The bool from Java arrives ready to assign; no wrapping is needed for a primitive.
			__this.GpsSimulatorEnabled = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for getInstalledMaps, whose Java result is a java.util.List.
		/// </summary>
		static Delegate? cb_getInstalledMaps;
#pragma warning disable 0169
		static Delegate GetGetInstalledMapsHandler ()
		{
			if (cb_getInstalledMaps == null)
				cb_getInstalledMaps = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInstalledMaps);
			return cb_getInstalledMaps;
		}

		static IntPtr n_GetInstalledMaps (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// JavaList<MapInfo>.ToLocalJniHandle turns the override's IList into a Java List
			// handle for the caller.
			return global::Android.Runtime.JavaList<global::Com.Dorleren.Android.Fleet.Api.MapInfo>.ToLocalJniHandle (__this.InstalledMaps);
		}
#pragma warning restore 0169

		/// <summary>
		/// Static, not abstract: each access invokes the Java static getInstance, nothing is
		/// cached, and the ! does not check for a null result.
		/// </summary>
		public static unsafe global::Com.Dorleren.Android.Fleet.Api.NavigationProvider Instance {
			[global::Android.Runtime.Register ("getInstance", "()Lcom/dorleren/android/fleet/api/NavigationProvider;", "GetGetInstanceHandler")]
			get {
				const string __id = "getInstance.()Lcom/dorleren/android/fleet/api/NavigationProvider;";
				// A null argument pointer is passed because getInstance takes no arguments.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// TransferLocalRef lets the returned wrapper own the reference from the static
				// call.
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Cache for isMapToolStackVisible; unlike GpsSimulatorEnabled, the C# property keeps the
		/// Is prefix.
		/// </summary>
		static Delegate? cb_isMapToolStackVisible;
#pragma warning disable 0169
		static Delegate GetIsMapToolStackVisibleHandler ()
		{
			if (cb_isMapToolStackVisible == null)
				cb_isMapToolStackVisible = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsMapToolStackVisible);
			return cb_isMapToolStackVisible;
		}

		static bool n_IsMapToolStackVisible (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Boolean result of the override returned to Java.
			return __this.IsMapToolStackVisible;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for isMoving, a read-only boolean with no setter handler.
		/// </summary>
		static Delegate? cb_isMoving;
#pragma warning disable 0169
		static Delegate GetIsMovingHandler ()
		{
			if (cb_isMoving == null)
				cb_isMoving = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsMoving);
			return cb_isMoving;
		}

		static bool n_IsMoving (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the override's IsMoving value unchanged.
			return __this.IsMoving;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for isNavigating, also read-only.
		/// </summary>
		static Delegate? cb_isNavigating;
#pragma warning disable 0169
		static Delegate GetIsNavigatingHandler ()
		{
			if (cb_isNavigating == null)
				cb_isNavigating = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsNavigating);
			return cb_isNavigating;
		}

		static bool n_IsNavigating (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads IsNavigating on the managed peer and returns it to Java.
			return __this.IsNavigating;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for isVehicleModeLocked, a read-only boolean getter.
		/// </summary>
		static Delegate? cb_isVehicleModeLocked;
#pragma warning disable 0169
		static Delegate GetIsVehicleModeLockedHandler ()
		{
			if (cb_isVehicleModeLocked == null)
				cb_isVehicleModeLocked = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsVehicleModeLocked);
			return cb_isVehicleModeLocked;
		}

		static bool n_IsVehicleModeLocked (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Boolean passed back as is.
			return __this.IsVehicleModeLocked;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for getMapToolConfigurations, another list-returning getter.
		/// </summary>
		static Delegate? cb_getMapToolConfigurations;
#pragma warning disable 0169
		static Delegate GetGetMapToolConfigurationsHandler ()
		{
			if (cb_getMapToolConfigurations == null)
				cb_getMapToolConfigurations = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMapToolConfigurations);
			return cb_getMapToolConfigurations;
		}

		static IntPtr n_GetMapToolConfigurations (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// List result converted with JavaList<MapToolConfig>.ToLocalJniHandle.
			return global::Android.Runtime.JavaList<global::Com.Dorleren.Android.Fleet.Api.MapToolConfig>.ToLocalJniHandle (__this.MapToolConfigurations);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the no-argument getMapToolWidget; the int overload has its own handler.
		/// </summary>
		static Delegate? cb_getMapToolWidget;
#pragma warning disable 0169
		static Delegate GetGetMapToolWidgetHandler ()
		{
			if (cb_getMapToolWidget == null)
				cb_getMapToolWidget = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMapToolWidget);
			return cb_getMapToolWidget;
		}

		static IntPtr n_GetMapToolWidget (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString makes a Java string local reference from the managed result.
			return JNIEnv.NewString (__this.MapToolWidget);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the no-argument getMapToolWidgetOptions, returning a Java int.
		/// </summary>
		static Delegate? cb_getMapToolWidgetOptions;
#pragma warning disable 0169
		static Delegate GetGetMapToolWidgetOptionsHandler ()
		{
			if (cb_getMapToolWidgetOptions == null)
				cb_getMapToolWidgetOptions = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMapToolWidgetOptions);
			return cb_getMapToolWidgetOptions;
		}

		static int n_GetMapToolWidgetOptions (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// int is 32 bits on both sides, so the value passes unchanged.
			return __this.MapToolWidgetOptions;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for getNextVia, another getter returning the nested RoutePoint interface.
		/// </summary>
		static Delegate? cb_getNextVia;
#pragma warning disable 0169
		static Delegate GetGetNextViaHandler ()
		{
			if (cb_getNextVia == null)
				cb_getNextVia = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNextVia);
			return cb_getNextVia;
		}

		static IntPtr n_GetNextVia (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The IRoutePoint goes back to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.NextVia);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the getter of NotifySpeedLimitChangeEnabled.
		/// </summary>
		static Delegate? cb_isNotifySpeedLimitChangeEnabled;
#pragma warning disable 0169
		static Delegate GetIsNotifySpeedLimitChangeEnabledHandler ()
		{
			if (cb_isNotifySpeedLimitChangeEnabled == null)
				cb_isNotifySpeedLimitChangeEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsNotifySpeedLimitChangeEnabled);
			return cb_isNotifySpeedLimitChangeEnabled;
		}

		static bool n_IsNotifySpeedLimitChangeEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the override's flag to Java.
			return __this.NotifySpeedLimitChangeEnabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for its setter, which takes a JNI boolean.
		/// </summary>
		static Delegate? cb_setNotifySpeedLimitChangeEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetNotifySpeedLimitChangeEnabled_ZHandler ()
		{
			if (cb_setNotifySpeedLimitChangeEnabled_Z == null)
				cb_setNotifySpeedLimitChangeEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetNotifySpeedLimitChangeEnabled_Z);
			return cb_setNotifySpeedLimitChangeEnabled_Z;
		}

		static void n_SetNotifySpeedLimitChangeEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Assigns the flag through the managed property setter.
			__this.NotifySpeedLimitChangeEnabled = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for isSafeModeEnabled.
		/// </summary>
		static Delegate? cb_isSafeModeEnabled;
#pragma warning disable 0169
		static Delegate GetIsSafeModeEnabledHandler ()
		{
			if (cb_isSafeModeEnabled == null)
				cb_isSafeModeEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSafeModeEnabled);
			return cb_isSafeModeEnabled;
		}

		static bool n_IsSafeModeEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Getter value of SafeModeEnabled, returned as a JNI boolean.
			return __this.SafeModeEnabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for setSafeModeEnabled, with the _Z boolean suffix.
		/// </summary>
		static Delegate? cb_setSafeModeEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetSafeModeEnabled_ZHandler ()
		{
			if (cb_setSafeModeEnabled_Z == null)
				cb_setSafeModeEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetSafeModeEnabled_Z);
			return cb_setSafeModeEnabled_Z;
		}

		static void n_SetSafeModeEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The setter override receives the bool exactly as Java passed it.
			__this.SafeModeEnabled = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for isShowMapWhenMovingEnabled.
		/// </summary>
		static Delegate? cb_isShowMapWhenMovingEnabled;
#pragma warning disable 0169
		static Delegate GetIsShowMapWhenMovingEnabledHandler ()
		{
			if (cb_isShowMapWhenMovingEnabled == null)
				cb_isShowMapWhenMovingEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsShowMapWhenMovingEnabled);
			return cb_isShowMapWhenMovingEnabled;
		}

		static bool n_IsShowMapWhenMovingEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads ShowMapWhenMovingEnabled on the peer and returns it.
			return __this.ShowMapWhenMovingEnabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for setShowMapWhenMovingEnabled.
		/// </summary>
		static Delegate? cb_setShowMapWhenMovingEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetShowMapWhenMovingEnabled_ZHandler ()
		{
			if (cb_setShowMapWhenMovingEnabled_Z == null)
				cb_setShowMapWhenMovingEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetShowMapWhenMovingEnabled_Z);
			return cb_setShowMapWhenMovingEnabled_Z;
		}

		static void n_SetShowMapWhenMovingEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Hands the boolean to the managed setter.
			__this.ShowMapWhenMovingEnabled = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for getSpeedLimit, whose ()F signature means a Java float result.
		/// </summary>
		static Delegate? cb_getSpeedLimit;
#pragma warning disable 0169
		static Delegate GetGetSpeedLimitHandler ()
		{
			if (cb_getSpeedLimit == null)
				cb_getSpeedLimit = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetSpeedLimit);
			return cb_getSpeedLimit;
		}

		static float n_GetSpeedLimit (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java float and C# float are both 32-bit IEEE values, so nothing is converted.
			return __this.SpeedLimit;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for getSystemProperties, returning a SystemProperties object; getSystemProperty
		/// with a string key has its own handler below.
		/// </summary>
		static Delegate? cb_getSystemProperties;
#pragma warning disable 0169
		static Delegate GetGetSystemPropertiesHandler ()
		{
			if (cb_getSystemProperties == null)
				cb_getSystemProperties = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSystemProperties);
			return cb_getSystemProperties;
		}

		static IntPtr n_GetSystemProperties (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The SystemProperties wrapper is returned to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.SystemProperties);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the getter of TollRoadDecisionMode.
		/// </summary>
		static Delegate? cb_getTollRoadDecisionMode;
#pragma warning disable 0169
		static Delegate GetGetTollRoadDecisionModeHandler ()
		{
			if (cb_getTollRoadDecisionMode == null)
				cb_getTollRoadDecisionMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTollRoadDecisionMode);
			return cb_getTollRoadDecisionMode;
		}

		static IntPtr n_GetTollRoadDecisionMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DecisionMode result converted to a local reference for Java.
			return JNIEnv.ToLocalJniHandle (__this.TollRoadDecisionMode);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setter of TollRoadDecisionMode, which takes a DecisionMode object.
		/// </summary>
		static Delegate? cb_setTollRoadDecisionMode_Lcom_dorleren_android_fleet_api_NavigationProvider_DecisionMode_;
#pragma warning disable 0169
		static Delegate GetSetTollRoadDecisionMode_Lcom_dorleren_android_fleet_api_NavigationProvider_DecisionMode_Handler ()
		{
			if (cb_setTollRoadDecisionMode_Lcom_dorleren_android_fleet_api_NavigationProvider_DecisionMode_ == null)
				cb_setTollRoadDecisionMode_Lcom_dorleren_android_fleet_api_NavigationProvider_DecisionMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTollRoadDecisionMode_Lcom_dorleren_android_fleet_api_NavigationProvider_DecisionMode_);
			return cb_setTollRoadDecisionMode_Lcom_dorleren_android_fleet_api_NavigationProvider_DecisionMode_;
		}

		static void n_SetTollRoadDecisionMode_Lcom_dorleren_android_fleet_api_NavigationProvider_DecisionMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Java argument without taking ownership, since Java still holds it.
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.DecisionMode? p0 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.DecisionMode> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Runs the managed setter override with the wrapped value.
			__this.TollRoadDecisionMode = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for getViaDistanceMeters, a long getter.
		/// </summary>
		static Delegate? cb_getViaDistanceMeters;
#pragma warning disable 0169
		static Delegate GetGetViaDistanceMetersHandler ()
		{
			if (cb_getViaDistanceMeters == null)
				cb_getViaDistanceMeters = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetViaDistanceMeters);
			return cb_getViaDistanceMeters;
		}

		static long n_GetViaDistanceMeters (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the 64-bit value unchanged.
			return __this.ViaDistanceMeters;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for getViaLocation.
		/// </summary>
		static Delegate? cb_getViaLocation;
#pragma warning disable 0169
		static Delegate GetGetViaLocationHandler ()
		{
			if (cb_getViaLocation == null)
				cb_getViaLocation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetViaLocation);
			return cb_getViaLocation;
		}

		static IntPtr n_GetViaLocation (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// SemicirclePoint result handed to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.ViaLocation);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for getViaTimeMillis.
		/// </summary>
		static Delegate? cb_getViaTimeMillis;
#pragma warning disable 0169
		static Delegate GetGetViaTimeMillisHandler ()
		{
			if (cb_getViaTimeMillis == null)
				cb_getViaTimeMillis = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetViaTimeMillis);
			return cb_getViaTimeMillis;
		}

		static long n_GetViaTimeMillis (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Long value returned without conversion.
			return __this.ViaTimeMillis;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for getVisibleMapTool, which returns a MapToolIdentifier object.
		/// </summary>
		static Delegate? cb_getVisibleMapTool;
#pragma warning disable 0169
		static Delegate GetGetVisibleMapToolHandler ()
		{
			if (cb_getVisibleMapTool == null)
				cb_getVisibleMapTool = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVisibleMapTool);
			return cb_getVisibleMapTool;
		}

		static IntPtr n_GetVisibleMapTool (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The MapToolIdentifier from the override becomes a local reference for Java.
			return JNIEnv.ToLocalJniHandle (__this.VisibleMapTool);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for getVisibleMapToolInt, the int-valued form.
		/// </summary>
		static Delegate? cb_getVisibleMapToolInt;
#pragma warning disable 0169
		static Delegate GetGetVisibleMapToolIntHandler ()
		{
			if (cb_getVisibleMapToolInt == null)
				cb_getVisibleMapToolInt = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetVisibleMapToolInt);
			return cb_getVisibleMapToolInt;
		}

		static int n_GetVisibleMapToolInt (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The int result passes through unchanged.
			return __this.VisibleMapToolInt;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for cancelNavigation; Action&lt;IntPtr, IntPtr&gt; fits a Java method with no
		/// arguments and a void result.
		/// </summary>
		static Delegate? cb_cancelNavigation;
#pragma warning disable 0169
		/// <summary>
		/// JNINativeWrapper.CreateDelegate wraps the n_ method in the delegate the runtime
		/// registers, as in every handler getter here.
		/// </summary>
		static Delegate GetCancelNavigationHandler ()
		{
			if (cb_cancelNavigation == null)
				cb_cancelNavigation = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CancelNavigation);
			return cb_cancelNavigation;
		}

		static void n_CancelNavigation (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Only forwards the call to the managed override.
			__this.CancelNavigation ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for clearAllMapToolWidgets, another no-argument void method.
		/// </summary>
		static Delegate? cb_clearAllMapToolWidgets;
#pragma warning disable 0169
		static Delegate GetClearAllMapToolWidgetsHandler ()
		{
			if (cb_clearAllMapToolWidgets == null)
				cb_clearAllMapToolWidgets = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearAllMapToolWidgets);
			return cb_clearAllMapToolWidgets;
		}

		static void n_ClearAllMapToolWidgets (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards to the override with nothing to convert.
			__this.ClearAllMapToolWidgets ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for clearData; the _I suffix is the JNI code for its int argument.
		/// </summary>
		static Delegate? cb_clearData_I;
#pragma warning disable 0169
		static Delegate GetClearData_IHandler ()
		{
			if (cb_clearData_I == null)
				cb_clearData_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ClearData_I);
			return cb_clearData_I;
		}

		static void n_ClearData_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// p0 arrives as a plain int and is passed on unchanged.
			__this.ClearData (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the no-argument clearMapToolWidget, which returns void.
		/// </summary>
		static Delegate? cb_clearMapToolWidget;
#pragma warning disable 0169
		static Delegate GetClearMapToolWidgetHandler ()
		{
			if (cb_clearMapToolWidget == null)
				cb_clearMapToolWidget = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearMapToolWidget);
			return cb_clearMapToolWidget;
		}

		static void n_ClearMapToolWidget (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ClearMapToolWidget ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the clearMapToolWidget(int) overload, which returns a boolean and so uses a
		/// Func.
		/// </summary>
		static Delegate? cb_clearMapToolWidget_I;
#pragma warning disable 0169
		static Delegate GetClearMapToolWidget_IHandler ()
		{
			if (cb_clearMapToolWidget_I == null)
				cb_clearMapToolWidget_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_ClearMapToolWidget_I);
			return cb_clearMapToolWidget_I;
		}

		static bool n_ClearMapToolWidget_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Overload resolution in C# picks ClearMapToolWidget(int) here, matching the Java (I)Z
			// method.
			return __this.ClearMapToolWidget (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for getCurrentBreadcrumb with a LocationMode argument; the field name spells out
		/// the argument's Java type to tell it from the no-argument form.
		/// </summary>
		static Delegate? cb_getCurrentBreadcrumb_Lcom_dorleren_android_fleet_api_LocationMode_;
#pragma warning disable 0169
		static Delegate GetGetCurrentBreadcrumb_Lcom_dorleren_android_fleet_api_LocationMode_Handler ()
		{
			if (cb_getCurrentBreadcrumb_Lcom_dorleren_android_fleet_api_LocationMode_ == null)
				cb_getCurrentBreadcrumb_Lcom_dorleren_android_fleet_api_LocationMode_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetCurrentBreadcrumb_Lcom_dorleren_android_fleet_api_LocationMode_);
			return cb_getCurrentBreadcrumb_Lcom_dorleren_android_fleet_api_LocationMode_;
		}

		static IntPtr n_GetCurrentBreadcrumb_Lcom_dorleren_android_fleet_api_LocationMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// LocationMode argument wrapped without taking ownership.
			global::Com.Dorleren.Android.Fleet.Api.LocationMode? p0 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.LocationMode> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calls the one-argument override and returns its Breadcrumb as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.GetCurrentBreadcrumb (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for getCurrentLocation with a LocationMode argument.
		/// </summary>
		static Delegate? cb_getCurrentLocation_Lcom_dorleren_android_fleet_api_LocationMode_;
#pragma warning disable 0169
		static Delegate GetGetCurrentLocation_Lcom_dorleren_android_fleet_api_LocationMode_Handler ()
		{
			if (cb_getCurrentLocation_Lcom_dorleren_android_fleet_api_LocationMode_ == null)
				cb_getCurrentLocation_Lcom_dorleren_android_fleet_api_LocationMode_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetCurrentLocation_Lcom_dorleren_android_fleet_api_LocationMode_);
			return cb_getCurrentLocation_Lcom_dorleren_android_fleet_api_LocationMode_;
		}

		static IntPtr n_GetCurrentLocation_Lcom_dorleren_android_fleet_api_LocationMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The mode is wrapped with DoNotTransfer, as Java still owns it.
			global::Com.Dorleren.Android.Fleet.Api.LocationMode? p0 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.LocationMode> (native_p0, JniHandleOwnership.DoNotTransfer);
			// SemicirclePoint from the override returned as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.GetCurrentLocation (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for getCustomButtonBitmapSize, which takes a CustomButton.
		/// </summary>
		static Delegate? cb_getCustomButtonBitmapSize_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_;
#pragma warning disable 0169
		static Delegate GetGetCustomButtonBitmapSize_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Handler ()
		{
			if (cb_getCustomButtonBitmapSize_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_ == null)
				cb_getCustomButtonBitmapSize_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetCustomButtonBitmapSize_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_);
			return cb_getCustomButtonBitmapSize_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_;
		}

		static IntPtr n_GetCustomButtonBitmapSize_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The CustomButton constant is wrapped from Java's reference.
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.CustomButton? p0 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.CustomButton> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The Size from the override goes back as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.GetCustomButtonBitmapSize (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for getMapToolId, taking a Java string and returning an int.
		/// </summary>
		static Delegate? cb_getMapToolId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetMapToolId_Ljava_lang_String_Handler ()
		{
			if (cb_getMapToolId_Ljava_lang_String_ == null)
				cb_getMapToolId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_GetMapToolId_Ljava_lang_String_);
			return cb_getMapToolId_Ljava_lang_String_;
		}

		static int n_GetMapToolId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetString with DoNotTransfer reads the Java string into a managed string and leaves
			// the reference with Java.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetMapToolId (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for getMapToolWidget(int), which returns a string.
		/// </summary>
		static Delegate? cb_getMapToolWidget_I;
#pragma warning disable 0169
		static Delegate GetGetMapToolWidget_IHandler ()
		{
			if (cb_getMapToolWidget_I == null)
				cb_getMapToolWidget_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetMapToolWidget_I);
			return cb_getMapToolWidget_I;
		}

		static IntPtr n_GetMapToolWidget_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString turns the override's string into a Java string local reference.
			return JNIEnv.NewString (__this.GetMapToolWidget (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for getMapToolWidgetOptions(int), an int-to-int method.
		/// </summary>
		static Delegate? cb_getMapToolWidgetOptions_I;
#pragma warning disable 0169
		static Delegate GetGetMapToolWidgetOptions_IHandler ()
		{
			if (cb_getMapToolWidgetOptions_I == null)
				cb_getMapToolWidgetOptions_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetMapToolWidgetOptions_I);
			return cb_getMapToolWidgetOptions_I;
		}

		static int n_GetMapToolWidgetOptions_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Both argument and result are plain ints, so no wrapping happens.
			return __this.GetMapToolWidgetOptions (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for getOdometer, which takes an OdometerType and returns a double.
		/// </summary>
		static Delegate? cb_getOdometer_Lcom_dorleren_android_fleet_api_OdometerType_;
#pragma warning disable 0169
		static Delegate GetGetOdometer_Lcom_dorleren_android_fleet_api_OdometerType_Handler ()
		{
			if (cb_getOdometer_Lcom_dorleren_android_fleet_api_OdometerType_ == null)
				cb_getOdometer_Lcom_dorleren_android_fleet_api_OdometerType_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, double>) n_GetOdometer_Lcom_dorleren_android_fleet_api_OdometerType_);
			return cb_getOdometer_Lcom_dorleren_android_fleet_api_OdometerType_;
		}

		static double n_GetOdometer_Lcom_dorleren_android_fleet_api_OdometerType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// OdometerType argument wrapped from the Java reference without ownership.
			global::Com.Dorleren.Android.Fleet.Api.OdometerType? p0 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.OdometerType> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The double result needs no conversion on its way back to Java.
			return __this.GetOdometer (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for getRouteCalculationMode; it is bound as a method rather than a property, but
		/// the handler works the same way.
		/// </summary>
		static Delegate? cb_getRouteCalculationMode;
#pragma warning disable 0169
		static Delegate GetGetRouteCalculationModeHandler ()
		{
			if (cb_getRouteCalculationMode == null)
				cb_getRouteCalculationMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRouteCalculationMode);
			return cb_getRouteCalculationMode;
		}

		static IntPtr n_GetRouteCalculationMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// RouteCalculationMode result handed to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.GetRouteCalculationMode ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for getSystemProperty, a string-to-string method.
		/// </summary>
		static Delegate? cb_getSystemProperty_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetSystemProperty_Ljava_lang_String_Handler ()
		{
			if (cb_getSystemProperty_Ljava_lang_String_ == null)
				cb_getSystemProperty_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetSystemProperty_Ljava_lang_String_);
			return cb_getSystemProperty_Ljava_lang_String_;
		}

		static IntPtr n_GetSystemProperty_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Both directions convert: the key arrives through GetString and the result leaves
			// through NewString.
			return JNIEnv.NewString (__this.GetSystemProperty (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for getVehicleMode, also bound as a method.
		/// </summary>
		static Delegate? cb_getVehicleMode;
#pragma warning disable 0169
		static Delegate GetGetVehicleModeHandler ()
		{
			if (cb_getVehicleMode == null)
				cb_getVehicleMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVehicleMode);
			return cb_getVehicleMode;
		}

		static IntPtr n_GetVehicleMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The VehicleMode wrapper returns to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.GetVehicleMode ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for hideMapTool with a MapToolIdentifier argument.
		/// </summary>
		static Delegate? cb_hideMapTool_Lcom_dorleren_android_fleet_api_MapToolIdentifier_;
#pragma warning disable 0169
		static Delegate GetHideMapTool_Lcom_dorleren_android_fleet_api_MapToolIdentifier_Handler ()
		{
			if (cb_hideMapTool_Lcom_dorleren_android_fleet_api_MapToolIdentifier_ == null)
				cb_hideMapTool_Lcom_dorleren_android_fleet_api_MapToolIdentifier_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_HideMapTool_Lcom_dorleren_android_fleet_api_MapToolIdentifier_);
			return cb_hideMapTool_Lcom_dorleren_android_fleet_api_MapToolIdentifier_;
		}

		static void n_HideMapTool_Lcom_dorleren_android_fleet_api_MapToolIdentifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The identifier is wrapped without taking ownership of Java's reference.
			global::Com.Dorleren.Android.Fleet.Api.MapToolIdentifier? p0 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.MapToolIdentifier> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.HideMapTool (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the hideMapTool(int) overload, a separate Java method with its own handler.
		/// </summary>
		static Delegate? cb_hideMapTool_I;
#pragma warning disable 0169
		static Delegate GetHideMapTool_IHandler ()
		{
			if (cb_hideMapTool_I == null)
				cb_hideMapTool_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_HideMapTool_I);
			return cb_hideMapTool_I;
		}

		static void n_HideMapTool_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// C# overload resolution picks HideMapTool(int), matching the (I)V Java method.
			__this.HideMapTool (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for isCustomButtonVisible, which takes a CustomButton and returns a boolean.
		/// </summary>
		static Delegate? cb_isCustomButtonVisible_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_;
#pragma warning disable 0169
		static Delegate GetIsCustomButtonVisible_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Handler ()
		{
			if (cb_isCustomButtonVisible_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_ == null)
				cb_isCustomButtonVisible_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsCustomButtonVisible_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_);
			return cb_isCustomButtonVisible_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_;
		}

		static bool n_IsCustomButtonVisible_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.CustomButton? p0 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.CustomButton> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The override's answer for the given button goes back as a JNI boolean.
			return __this.IsCustomButtonVisible (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for isRouteAvoidanceEnabled, asked about one RouteAvoidance option per call.
		/// </summary>
		static Delegate? cb_isRouteAvoidanceEnabled_Lcom_dorleren_android_fleet_api_NavigationProvider_RouteAvoidance_;
#pragma warning disable 0169
		static Delegate GetIsRouteAvoidanceEnabled_Lcom_dorleren_android_fleet_api_NavigationProvider_RouteAvoidance_Handler ()
		{
			if (cb_isRouteAvoidanceEnabled_Lcom_dorleren_android_fleet_api_NavigationProvider_RouteAvoidance_ == null)
				cb_isRouteAvoidanceEnabled_Lcom_dorleren_android_fleet_api_NavigationProvider_RouteAvoidance_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsRouteAvoidanceEnabled_Lcom_dorleren_android_fleet_api_NavigationProvider_RouteAvoidance_);
			return cb_isRouteAvoidanceEnabled_Lcom_dorleren_android_fleet_api_NavigationProvider_RouteAvoidance_;
		}

		static bool n_IsRouteAvoidanceEnabled_Lcom_dorleren_android_fleet_api_NavigationProvider_RouteAvoidance_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The option constant is wrapped from Java's reference.
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.RouteAvoidance? p0 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.RouteAvoidance> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.IsRouteAvoidanceEnabled (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the one-argument setAndLockTruckMode.
		/// </summary>
		static Delegate? cb_setAndLockTruckMode_Lcom_dorleren_android_fleet_api_TruckProfile_;
#pragma warning disable 0169
		static Delegate GetSetAndLockTruckMode_Lcom_dorleren_android_fleet_api_TruckProfile_Handler ()
		{
			if (cb_setAndLockTruckMode_Lcom_dorleren_android_fleet_api_TruckProfile_ == null)
				cb_setAndLockTruckMode_Lcom_dorleren_android_fleet_api_TruckProfile_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAndLockTruckMode_Lcom_dorleren_android_fleet_api_TruckProfile_);
			return cb_setAndLockTruckMode_Lcom_dorleren_android_fleet_api_TruckProfile_;
		}

		static void n_SetAndLockTruckMode_Lcom_dorleren_android_fleet_api_TruckProfile_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// TruckProfile argument wrapped with DoNotTransfer.
			global::Com.Dorleren.Android.Fleet.Api.TruckProfile? p0 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TruckProfile> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetAndLockTruckMode (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for setAndLockTruckMode with an extra double; the trailing D in the name is its
		/// JNI code.
		/// </summary>
		static Delegate? cb_setAndLockTruckMode_Lcom_dorleren_android_fleet_api_TruckProfile_D;
#pragma warning disable 0169
		static Delegate GetSetAndLockTruckMode_Lcom_dorleren_android_fleet_api_TruckProfile_DHandler ()
		{
			if (cb_setAndLockTruckMode_Lcom_dorleren_android_fleet_api_TruckProfile_D == null)
				cb_setAndLockTruckMode_Lcom_dorleren_android_fleet_api_TruckProfile_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, double>) n_SetAndLockTruckMode_Lcom_dorleren_android_fleet_api_TruckProfile_D);
			return cb_setAndLockTruckMode_Lcom_dorleren_android_fleet_api_TruckProfile_D;
		}

		static void n_SetAndLockTruckMode_Lcom_dorleren_android_fleet_api_TruckProfile_D (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, double p1)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dorleren.Android.Fleet.Api.TruckProfile? p0 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TruckProfile> (native_p0, JniHandleOwnership.DoNotTransfer);
			// p1 is a Java double passed straight through to the two-argument override.
			__this.SetAndLockTruckMode (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the one-argument setAndLockVehicleMode.
		/// </summary>
		static Delegate? cb_setAndLockVehicleMode_Lcom_dorleren_android_fleet_api_VehicleProfile_;
#pragma warning disable 0169
		static Delegate GetSetAndLockVehicleMode_Lcom_dorleren_android_fleet_api_VehicleProfile_Handler ()
		{
			if (cb_setAndLockVehicleMode_Lcom_dorleren_android_fleet_api_VehicleProfile_ == null)
				cb_setAndLockVehicleMode_Lcom_dorleren_android_fleet_api_VehicleProfile_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAndLockVehicleMode_Lcom_dorleren_android_fleet_api_VehicleProfile_);
			return cb_setAndLockVehicleMode_Lcom_dorleren_android_fleet_api_VehicleProfile_;
		}

		static void n_SetAndLockVehicleMode_Lcom_dorleren_android_fleet_api_VehicleProfile_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dorleren.Android.Fleet.Api.VehicleProfile? p0 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.VehicleProfile> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calls the VehicleProfile overload with the wrapped argument.
			__this.SetAndLockVehicleMode (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for setAndLockVehicleMode with an extra double argument.
		/// </summary>
		static Delegate? cb_setAndLockVehicleMode_Lcom_dorleren_android_fleet_api_VehicleProfile_D;
#pragma warning disable 0169
		static Delegate GetSetAndLockVehicleMode_Lcom_dorleren_android_fleet_api_VehicleProfile_DHandler ()
		{
			if (cb_setAndLockVehicleMode_Lcom_dorleren_android_fleet_api_VehicleProfile_D == null)
				cb_setAndLockVehicleMode_Lcom_dorleren_android_fleet_api_VehicleProfile_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, double>) n_SetAndLockVehicleMode_Lcom_dorleren_android_fleet_api_VehicleProfile_D);
			return cb_setAndLockVehicleMode_Lcom_dorleren_android_fleet_api_VehicleProfile_D;
		}

		static void n_SetAndLockVehicleMode_Lcom_dorleren_android_fleet_api_VehicleProfile_D (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, double p1)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dorleren.Android.Fleet.Api.VehicleProfile? p0 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.VehicleProfile> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Both arguments reach the override: the wrapped profile and the unconverted double.
			__this.SetAndLockVehicleMode (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for setCustomButton with three Bitmaps and a ComponentName; the field name lists
		/// all five Java argument types.
		/// </summary>
		static Delegate? cb_setCustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Landroid_content_ComponentName_;
#pragma warning disable 0169
		static Delegate GetSetCustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Landroid_content_ComponentName_Handler ()
		{
			if (cb_setCustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Landroid_content_ComponentName_ == null)
				cb_setCustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Landroid_content_ComponentName_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_SetCustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Landroid_content_ComponentName_);
			return cb_setCustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Landroid_content_ComponentName_;
		}

		/// <summary>
		/// Five object handles follow native__this; each is wrapped in turn, in argument order.
		/// </summary>
		static void n_SetCustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Landroid_content_ComponentName_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.CustomButton? p0 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.CustomButton> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Bitmap? p1 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Bitmap? p2 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Bitmap? p3 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p3, JniHandleOwnership.DoNotTransfer);
			// ComponentName is the last argument here; the next overload takes a string in that
			// place.
			global::Android.Content.ComponentName? p4 = global::Java.Lang.Object.GetObject<global::Android.Content.ComponentName> (native_p4, JniHandleOwnership.DoNotTransfer);
			// C# picks the ComponentName overload of SetCustomButton from the static type of p4.
			__this.SetCustomButton (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for setCustomButton with three Bitmaps and a string as the last argument.
		/// </summary>
		static Delegate? cb_setCustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Ljava_lang_String_Handler ()
		{
			if (cb_setCustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Ljava_lang_String_ == null)
				cb_setCustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_SetCustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Ljava_lang_String_);
			return cb_setCustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Ljava_lang_String_;
		}

		static void n_SetCustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.CustomButton? p0 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.CustomButton> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Bitmap? p1 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Bitmap? p2 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Bitmap? p3 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p3, JniHandleOwnership.DoNotTransfer);
			// The last argument is read as a managed string, so this overload reaches the string
			// form of SetCustomButton.
			string? p4 = JNIEnv.GetString (native_p4, JniHandleOwnership.DoNotTransfer);
			__this.SetCustomButton (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for setCustomButton taking a PredefinedIcon and a ButtonSeverity instead of
		/// Bitmaps, plus a ComponentName.
		/// </summary>
		static Delegate? cb_setCustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_PredefinedIcon_Lcom_dorleren_android_fleet_api_NavigationProvider_ButtonSeverity_Landroid_content_ComponentName_;
#pragma warning disable 0169
		static Delegate GetSetCustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_PredefinedIcon_Lcom_dorleren_android_fleet_api_NavigationProvider_ButtonSeverity_Landroid_content_ComponentName_Handler ()
		{
			if (cb_setCustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_PredefinedIcon_Lcom_dorleren_android_fleet_api_NavigationProvider_ButtonSeverity_Landroid_content_ComponentName_ == null)
				cb_setCustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_PredefinedIcon_Lcom_dorleren_android_fleet_api_NavigationProvider_ButtonSeverity_Landroid_content_ComponentName_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_SetCustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_PredefinedIcon_Lcom_dorleren_android_fleet_api_NavigationProvider_ButtonSeverity_Landroid_content_ComponentName_);
			return cb_setCustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_PredefinedIcon_Lcom_dorleren_android_fleet_api_NavigationProvider_ButtonSeverity_Landroid_content_ComponentName_;
		}

		/// <summary>
		/// Four object handles after native__this, one per Java argument.
		/// </summary>
		static void n_SetCustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_PredefinedIcon_Lcom_dorleren_android_fleet_api_NavigationProvider_ButtonSeverity_Landroid_content_ComponentName_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.CustomButton? p0 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.CustomButton> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon? p1 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.ButtonSeverity? p2 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.ButtonSeverity> (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.ComponentName? p3 = global::Java.Lang.Object.GetObject<global::Android.Content.ComponentName> (native_p3, JniHandleOwnership.DoNotTransfer);
			// The icon and severity arrive as wrapped enum constants from the other partial files.
			__this.SetCustomButton (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the icon-and-severity form ending in a string.
		/// </summary>
		static Delegate? cb_setCustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_PredefinedIcon_Lcom_dorleren_android_fleet_api_NavigationProvider_ButtonSeverity_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_PredefinedIcon_Lcom_dorleren_android_fleet_api_NavigationProvider_ButtonSeverity_Ljava_lang_String_Handler ()
		{
			if (cb_setCustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_PredefinedIcon_Lcom_dorleren_android_fleet_api_NavigationProvider_ButtonSeverity_Ljava_lang_String_ == null)
				cb_setCustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_PredefinedIcon_Lcom_dorleren_android_fleet_api_NavigationProvider_ButtonSeverity_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_SetCustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_PredefinedIcon_Lcom_dorleren_android_fleet_api_NavigationProvider_ButtonSeverity_Ljava_lang_String_);
			return cb_setCustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_PredefinedIcon_Lcom_dorleren_android_fleet_api_NavigationProvider_ButtonSeverity_Ljava_lang_String_;
		}

		static void n_SetCustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_PredefinedIcon_Lcom_dorleren_android_fleet_api_NavigationProvider_ButtonSeverity_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.CustomButton? p0 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.CustomButton> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon? p1 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.ButtonSeverity? p2 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.ButtonSeverity> (native_p2, JniHandleOwnership.DoNotTransfer);
			// The string argument is converted with GetString, leaving Java's reference alone.
			string? p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.SetCustomButton (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for setCustomButtonVisible, taking a CustomButton and a boolean.
		/// </summary>
		static Delegate? cb_setCustomButtonVisible_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Z;
#pragma warning disable 0169
		static Delegate GetSetCustomButtonVisible_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_ZHandler ()
		{
			if (cb_setCustomButtonVisible_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Z == null)
				cb_setCustomButtonVisible_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_SetCustomButtonVisible_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Z);
			return cb_setCustomButtonVisible_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Z;
		}

		static void n_SetCustomButtonVisible_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.CustomButton? p0 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.CustomButton> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The button is wrapped; the boolean passes as is.
			__this.SetCustomButtonVisible (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for setMapToolMenuItemEnabled; the _IZ suffix stands for its int and boolean
		/// arguments.
		/// </summary>
		static Delegate? cb_setMapToolMenuItemEnabled_IZ;
#pragma warning disable 0169
		static Delegate GetSetMapToolMenuItemEnabled_IZHandler ()
		{
			if (cb_setMapToolMenuItemEnabled_IZ == null)
				cb_setMapToolMenuItemEnabled_IZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, bool>) n_SetMapToolMenuItemEnabled_IZ);
			return cb_setMapToolMenuItemEnabled_IZ;
		}

		static void n_SetMapToolMenuItemEnabled_IZ (IntPtr jnienv, IntPtr native__this, int p0, bool p1)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Neither argument needs conversion, so both go straight to the override.
			__this.SetMapToolMenuItemEnabled (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for setMapToolWidget taking a string and an int, returning void.
		/// </summary>
		static Delegate? cb_setMapToolWidget_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetSetMapToolWidget_Ljava_lang_String_IHandler ()
		{
			if (cb_setMapToolWidget_Ljava_lang_String_I == null)
				cb_setMapToolWidget_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_SetMapToolWidget_Ljava_lang_String_I);
			return cb_setMapToolWidget_Ljava_lang_String_I;
		}

		static void n_SetMapToolWidget_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The widget string is read with GetString before the call.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetMapToolWidget (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setMapToolWidget overload that also takes a MapToolSetting and returns an
		/// int; its Func has five type arguments, the last being the result.
		/// </summary>
		static Delegate? cb_setMapToolWidget_Ljava_lang_String_ILcom_dorleren_android_fleet_api_MapToolSetting_;
#pragma warning disable 0169
		static Delegate GetSetMapToolWidget_Ljava_lang_String_ILcom_dorleren_android_fleet_api_MapToolSetting_Handler ()
		{
			if (cb_setMapToolWidget_Ljava_lang_String_ILcom_dorleren_android_fleet_api_MapToolSetting_ == null)
				cb_setMapToolWidget_Ljava_lang_String_ILcom_dorleren_android_fleet_api_MapToolSetting_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr, int>) n_SetMapToolWidget_Ljava_lang_String_ILcom_dorleren_android_fleet_api_MapToolSetting_);
			return cb_setMapToolWidget_Ljava_lang_String_ILcom_dorleren_android_fleet_api_MapToolSetting_;
		}

		static int n_SetMapToolWidget_Ljava_lang_String_ILcom_dorleren_android_fleet_api_MapToolSetting_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Dorleren.Android.Fleet.Api.MapToolSetting? p2 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.MapToolSetting> (native_p2, JniHandleOwnership.DoNotTransfer);
			// The int returned by the override goes straight back to Java.
			return __this.SetMapToolWidget (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for setOdometer, taking an OdometerType and a double.
		/// </summary>
		static Delegate? cb_setOdometer_Lcom_dorleren_android_fleet_api_OdometerType_D;
#pragma warning disable 0169
		static Delegate GetSetOdometer_Lcom_dorleren_android_fleet_api_OdometerType_DHandler ()
		{
			if (cb_setOdometer_Lcom_dorleren_android_fleet_api_OdometerType_D == null)
				cb_setOdometer_Lcom_dorleren_android_fleet_api_OdometerType_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, double>) n_SetOdometer_Lcom_dorleren_android_fleet_api_OdometerType_D);
			return cb_setOdometer_Lcom_dorleren_android_fleet_api_OdometerType_D;
		}

		static void n_SetOdometer_Lcom_dorleren_android_fleet_api_OdometerType_D (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, double p1)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dorleren.Android.Fleet.Api.OdometerType? p0 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.OdometerType> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The double value is passed on unchanged beside the wrapped type.
			__this.SetOdometer (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for setRouteAvoidanceEnabled, one option and one flag per call.
		/// </summary>
		static Delegate? cb_setRouteAvoidanceEnabled_Lcom_dorleren_android_fleet_api_NavigationProvider_RouteAvoidance_Z;
#pragma warning disable 0169
		static Delegate GetSetRouteAvoidanceEnabled_Lcom_dorleren_android_fleet_api_NavigationProvider_RouteAvoidance_ZHandler ()
		{
			if (cb_setRouteAvoidanceEnabled_Lcom_dorleren_android_fleet_api_NavigationProvider_RouteAvoidance_Z == null)
				cb_setRouteAvoidanceEnabled_Lcom_dorleren_android_fleet_api_NavigationProvider_RouteAvoidance_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_SetRouteAvoidanceEnabled_Lcom_dorleren_android_fleet_api_NavigationProvider_RouteAvoidance_Z);
			return cb_setRouteAvoidanceEnabled_Lcom_dorleren_android_fleet_api_NavigationProvider_RouteAvoidance_Z;
		}

		static void n_SetRouteAvoidanceEnabled_Lcom_dorleren_android_fleet_api_NavigationProvider_RouteAvoidance_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.RouteAvoidance? p0 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.RouteAvoidance> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calls the override with the wrapped option and the boolean.
			__this.SetRouteAvoidanceEnabled (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for setRouteCalculationMode.
		/// </summary>
		static Delegate? cb_setRouteCalculationMode_Lcom_dorleren_android_fleet_api_NavigationProvider_RouteCalculationMode_;
#pragma warning disable 0169
		static Delegate GetSetRouteCalculationMode_Lcom_dorleren_android_fleet_api_NavigationProvider_RouteCalculationMode_Handler ()
		{
			if (cb_setRouteCalculationMode_Lcom_dorleren_android_fleet_api_NavigationProvider_RouteCalculationMode_ == null)
				cb_setRouteCalculationMode_Lcom_dorleren_android_fleet_api_NavigationProvider_RouteCalculationMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRouteCalculationMode_Lcom_dorleren_android_fleet_api_NavigationProvider_RouteCalculationMode_);
			return cb_setRouteCalculationMode_Lcom_dorleren_android_fleet_api_NavigationProvider_RouteCalculationMode_;
		}

		static void n_SetRouteCalculationMode_Lcom_dorleren_android_fleet_api_NavigationProvider_RouteCalculationMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.RouteCalculationMode? p0 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.RouteCalculationMode> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The mode constant is wrapped and handed to the override.
			__this.SetRouteCalculationMode (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for showLocation, taking a SemicirclePoint.
		/// </summary>
		static Delegate? cb_showLocation_Lcom_dorleren_android_fleet_api_SemicirclePoint_;
#pragma warning disable 0169
		static Delegate GetShowLocation_Lcom_dorleren_android_fleet_api_SemicirclePoint_Handler ()
		{
			if (cb_showLocation_Lcom_dorleren_android_fleet_api_SemicirclePoint_ == null)
				cb_showLocation_Lcom_dorleren_android_fleet_api_SemicirclePoint_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ShowLocation_Lcom_dorleren_android_fleet_api_SemicirclePoint_);
			return cb_showLocation_Lcom_dorleren_android_fleet_api_SemicirclePoint_;
		}

		static void n_ShowLocation_Lcom_dorleren_android_fleet_api_SemicirclePoint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dorleren.Android.Fleet.Api.SemicirclePoint? p0 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.SemicirclePoint> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The point is wrapped without ownership; the method returns nothing to Java.
			__this.ShowLocation (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for showMapTool with a MapToolIdentifier, returning a boolean.
		/// </summary>
		static Delegate? cb_showMapTool_Lcom_dorleren_android_fleet_api_MapToolIdentifier_;
#pragma warning disable 0169
		static Delegate GetShowMapTool_Lcom_dorleren_android_fleet_api_MapToolIdentifier_Handler ()
		{
			if (cb_showMapTool_Lcom_dorleren_android_fleet_api_MapToolIdentifier_ == null)
				cb_showMapTool_Lcom_dorleren_android_fleet_api_MapToolIdentifier_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_ShowMapTool_Lcom_dorleren_android_fleet_api_MapToolIdentifier_);
			return cb_showMapTool_Lcom_dorleren_android_fleet_api_MapToolIdentifier_;
		}

		static bool n_ShowMapTool_Lcom_dorleren_android_fleet_api_MapToolIdentifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dorleren.Android.Fleet.Api.MapToolIdentifier? p0 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.MapToolIdentifier> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The override's boolean result is returned to Java.
			return __this.ShowMapTool (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the showMapTool(int) overload.
		/// </summary>
		static Delegate? cb_showMapTool_I;
#pragma warning disable 0169
		static Delegate GetShowMapTool_IHandler ()
		{
			if (cb_showMapTool_I == null)
				cb_showMapTool_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_ShowMapTool_I);
			return cb_showMapTool_I;
		}

		static bool n_ShowMapTool_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// C# resolves to ShowMapTool(int), matching the (I)Z Java method.
			return __this.ShowMapTool (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for showPage, taking a PageIdentifier and returning a boolean.
		/// </summary>
		static Delegate? cb_showPage_Lcom_dorleren_android_fleet_api_PageIdentifier_;
#pragma warning disable 0169
		static Delegate GetShowPage_Lcom_dorleren_android_fleet_api_PageIdentifier_Handler ()
		{
			if (cb_showPage_Lcom_dorleren_android_fleet_api_PageIdentifier_ == null)
				cb_showPage_Lcom_dorleren_android_fleet_api_PageIdentifier_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_ShowPage_Lcom_dorleren_android_fleet_api_PageIdentifier_);
			return cb_showPage_Lcom_dorleren_android_fleet_api_PageIdentifier_;
		}

		static bool n_ShowPage_Lcom_dorleren_android_fleet_api_PageIdentifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dorleren.Android.Fleet.Api.PageIdentifier? p0 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.PageIdentifier> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The wrapped page identifier is passed on and the override's result returned.
			return __this.ShowPage (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the one-argument startNavigation.
		/// </summary>
		static Delegate? cb_startNavigation_Lcom_dorleren_android_fleet_api_SemicirclePoint_;
#pragma warning disable 0169
		static Delegate GetStartNavigation_Lcom_dorleren_android_fleet_api_SemicirclePoint_Handler ()
		{
			if (cb_startNavigation_Lcom_dorleren_android_fleet_api_SemicirclePoint_ == null)
				cb_startNavigation_Lcom_dorleren_android_fleet_api_SemicirclePoint_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StartNavigation_Lcom_dorleren_android_fleet_api_SemicirclePoint_);
			return cb_startNavigation_Lcom_dorleren_android_fleet_api_SemicirclePoint_;
		}

		static void n_StartNavigation_Lcom_dorleren_android_fleet_api_SemicirclePoint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dorleren.Android.Fleet.Api.SemicirclePoint? p0 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.SemicirclePoint> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calls the SemicirclePoint-only overload.
			__this.StartNavigation (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for startNavigation with an extra boolean.
		/// </summary>
		static Delegate? cb_startNavigation_Lcom_dorleren_android_fleet_api_SemicirclePoint_Z;
#pragma warning disable 0169
		static Delegate GetStartNavigation_Lcom_dorleren_android_fleet_api_SemicirclePoint_ZHandler ()
		{
			if (cb_startNavigation_Lcom_dorleren_android_fleet_api_SemicirclePoint_Z == null)
				cb_startNavigation_Lcom_dorleren_android_fleet_api_SemicirclePoint_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_StartNavigation_Lcom_dorleren_android_fleet_api_SemicirclePoint_Z);
			return cb_startNavigation_Lcom_dorleren_android_fleet_api_SemicirclePoint_Z;
		}

		static void n_StartNavigation_Lcom_dorleren_android_fleet_api_SemicirclePoint_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dorleren.Android.Fleet.Api.SemicirclePoint? p0 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.SemicirclePoint> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Point wrapped, boolean passed through, then the two-argument overload runs.
			__this.StartNavigation (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for startNavigation with a point, an int and an AddViaType.
		/// </summary>
		static Delegate? cb_startNavigation_Lcom_dorleren_android_fleet_api_SemicirclePoint_ILcom_dorleren_android_fleet_api_NavigationProvider_AddViaType_;
#pragma warning disable 0169
		static Delegate GetStartNavigation_Lcom_dorleren_android_fleet_api_SemicirclePoint_ILcom_dorleren_android_fleet_api_NavigationProvider_AddViaType_Handler ()
		{
			if (cb_startNavigation_Lcom_dorleren_android_fleet_api_SemicirclePoint_ILcom_dorleren_android_fleet_api_NavigationProvider_AddViaType_ == null)
				cb_startNavigation_Lcom_dorleren_android_fleet_api_SemicirclePoint_ILcom_dorleren_android_fleet_api_NavigationProvider_AddViaType_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_StartNavigation_Lcom_dorleren_android_fleet_api_SemicirclePoint_ILcom_dorleren_android_fleet_api_NavigationProvider_AddViaType_);
			return cb_startNavigation_Lcom_dorleren_android_fleet_api_SemicirclePoint_ILcom_dorleren_android_fleet_api_NavigationProvider_AddViaType_;
		}

		static void n_StartNavigation_Lcom_dorleren_android_fleet_api_SemicirclePoint_ILcom_dorleren_android_fleet_api_NavigationProvider_AddViaType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dorleren.Android.Fleet.Api.SemicirclePoint? p0 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.SemicirclePoint> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The AddViaType constant is wrapped from Java's reference, like the point before it.
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.AddViaType? p2 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.AddViaType> (native_p2, JniHandleOwnership.DoNotTransfer);
			// Calls the three-argument overload; p1 stays a plain int.
			__this.StartNavigation (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for startTrip, which takes a java.util.List and an int.
		/// </summary>
		static Delegate? cb_startTrip_Ljava_util_List_I;
#pragma warning disable 0169
		static Delegate GetStartTrip_Ljava_util_List_IHandler ()
		{
			if (cb_startTrip_Ljava_util_List_I == null)
				cb_startTrip_Ljava_util_List_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_StartTrip_Ljava_util_List_I);
			return cb_startTrip_Ljava_util_List_I;
		}

		static void n_StartTrip_Ljava_util_List_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// JavaList<TripPoint>.FromJniHandle gives the override an IList built from the Java
			// list without taking ownership of its reference.
			global::System.Collections.Generic.IList<global::Com.Dorleren.Android.Fleet.Api.TripPoint>? p0 = global::Android.Runtime.JavaList<global::Com.Dorleren.Android.Fleet.Api.TripPoint>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.StartTrip (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for unlockVehicleMode, a no-argument void method.
		/// </summary>
		static Delegate? cb_unlockVehicleMode;
#pragma warning disable 0169
		static Delegate GetUnlockVehicleModeHandler ()
		{
			if (cb_unlockVehicleMode == null)
				cb_unlockVehicleMode = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UnlockVehicleMode);
			return cb_unlockVehicleMode;
		}

		static void n_UnlockVehicleMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Android.Fleet.Api.NavigationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards to the managed override with nothing to convert.
			__this.UnlockVehicleMode ();
		}
#pragma warning restore 0169

		/// <summary>
		/// An override of this getter runs when Java calls getActiveTruckProfile, through
		/// GetGetActiveTruckProfileHandler and n_GetActiveTruckProfile above.
		/// </summary>
		public abstract global::Com.Dorleren.Android.Fleet.Api.TruckProfile? ActiveTruckProfile {
			[Register ("getActiveTruckProfile", "()Lcom/dorleren/android/fleet/api/TruckProfile;", "GetGetActiveTruckProfileHandler")]
			get;
		}

		/// <summary>
		/// Returns an object reference; the handler passes the override's result back to Java as a
		/// new local reference.
		/// </summary>
		public abstract global::Com.Dorleren.Android.Fleet.Api.VehicleProfile? ActiveVehicleProfile {
			[Register ("getActiveVehicleProfile", "()Lcom/dorleren/android/fleet/api/VehicleProfile;", "GetGetActiveVehicleProfileHandler")]
			get;
		}

		/// <summary>
		/// ()J in the signature means no arguments and a Java long result.
		/// </summary>
		public abstract long ArrivalDistanceMeters {
			[Register ("getArrivalDistanceMeters", "()J", "GetGetArrivalDistanceMetersHandler")]
			get;
		}

		/// <summary>
		/// The SemicirclePoint is nullable, so an override may answer null.
		/// </summary>
		public abstract global::Com.Dorleren.Android.Fleet.Api.SemicirclePoint? ArrivalLocation {
			[Register ("getArrivalLocation", "()Lcom/dorleren/android/fleet/api/SemicirclePoint;", "GetGetArrivalLocationHandler")]
			get;
		}

		/// <summary>
		/// Another ()J getter; the handler returns the override's value without conversion.
		/// </summary>
		public abstract long ArrivalTimeMillis {
			[Register ("getArrivalTimeMillis", "()J", "GetGetArrivalTimeMillisHandler")]
			get;
		}

		/// <summary>
		/// No-argument form; GetCurrentBreadcrumb below takes a LocationMode and has a separate
		/// handler.
		/// </summary>
		public abstract global::Com.Dorleren.Android.Fleet.Api.Breadcrumb? CurrentBreadcrumb {
			[Register ("getCurrentBreadcrumb", "()Lcom/dorleren/android/fleet/api/Breadcrumb;", "GetGetCurrentBreadcrumbHandler")]
			get;
		}

		/// <summary>
		/// No-argument form, bound as a property; GetCurrentLocation with a LocationMode is a
		/// separate method.
		/// </summary>
		public abstract global::Com.Dorleren.Android.Fleet.Api.SemicirclePoint? CurrentLocation {
			[Register ("getCurrentLocation", "()Lcom/dorleren/android/fleet/api/SemicirclePoint;", "GetGetCurrentLocationHandler")]
			get;
		}

		/// <summary>
		/// Typed as the nested IRoutePoint interface, so any implementation backed by a Java object
		/// can be returned.
		/// </summary>
		public abstract global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.IRoutePoint? Destination {
			[Register ("getDestination", "()Lcom/dorleren/android/fleet/api/NavigationProvider$RoutePoint;", "GetGetDestinationHandler")]
			get;
		}

		/// <summary>
		/// Getter and setter each carry their own Register attribute, so the two Java methods map
		/// to separate handlers.
		/// </summary>
		public abstract global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.DecisionMode? EnvironmentalZoneDecisionMode {
			[Register ("getEnvironmentalZoneDecisionMode", "()Lcom/dorleren/android/fleet/api/NavigationProvider$DecisionMode;", "GetGetEnvironmentalZoneDecisionModeHandler")]
			get;
			[Register ("setEnvironmentalZoneDecisionMode", "(Lcom/dorleren/android/fleet/api/NavigationProvider$DecisionMode;)V", "GetSetEnvironmentalZoneDecisionMode_Lcom_dorleren_android_fleet_api_NavigationProvider_DecisionMode_Handler")]
			set;
		}

		/// <summary>
		/// Java long result, read through GetGetGPSTimeMillisHandler.
		/// </summary>
		public abstract long GPSTimeMillis {
			[Register ("getGPSTimeMillis", "()J", "GetGetGPSTimeMillisHandler")]
			get;
		}

		/// <summary>
		/// Java's isGpsSimulatorEnabled and setGpsSimulatorEnabled become one read-write C#
		/// property.
		/// </summary>
		public abstract bool GpsSimulatorEnabled {
			[Register ("isGpsSimulatorEnabled", "()Z", "GetIsGpsSimulatorEnabledHandler")]
			get;
			[Register ("setGpsSimulatorEnabled", "(Z)V", "GetSetGpsSimulatorEnabled_ZHandler")]
			set;
		}

		/// <summary>
		/// The handler converts the returned IList into a java.util.List handle, so an override may
		/// return any IList of MapInfo.
		/// </summary>
		public abstract global::System.Collections.Generic.IList<global::Com.Dorleren.Android.Fleet.Api.MapInfo>? InstalledMaps {
			[Register ("getInstalledMaps", "()Ljava/util/List;", "GetGetInstalledMapsHandler")]
			get;
		}

		/// <summary>
		/// Read-only boolean; the Is prefix from the Java name is kept in C#.
		/// </summary>
		public abstract bool IsMapToolStackVisible {
			[Register ("isMapToolStackVisible", "()Z", "GetIsMapToolStackVisibleHandler")]
			get;
		}

		/// <summary>
		/// Read-only boolean with no setter registered.
		/// </summary>
		public abstract bool IsMoving {
			[Register ("isMoving", "()Z", "GetIsMovingHandler")]
			get;
		}

		/// <summary>
		/// Read-only boolean reached through GetIsNavigatingHandler.
		/// </summary>
		public abstract bool IsNavigating {
			[Register ("isNavigating", "()Z", "GetIsNavigatingHandler")]
			get;
		}

		/// <summary>
		/// Read-only; no setter is registered for this flag.
		/// </summary>
		public abstract bool IsVehicleModeLocked {
			[Register ("isVehicleModeLocked", "()Z", "GetIsVehicleModeLockedHandler")]
			get;
		}

		/// <summary>
		/// List result converted by the handler with JavaList&lt;MapToolConfig&gt;.
		/// </summary>
		public abstract global::System.Collections.Generic.IList<global::Com.Dorleren.Android.Fleet.Api.MapToolConfig>? MapToolConfigurations {
			[Register ("getMapToolConfigurations", "()Ljava/util/List;", "GetGetMapToolConfigurationsHandler")]
			get;
		}

		/// <summary>
		/// String result; the handler turns it into a Java string with NewString.
		/// </summary>
		public abstract string? MapToolWidget {
			[Register ("getMapToolWidget", "()Ljava/lang/String;", "GetGetMapToolWidgetHandler")]
			get;
		}

		/// <summary>
		/// ()I: no arguments and a Java int result.
		/// </summary>
		public abstract int MapToolWidgetOptions {
			[Register ("getMapToolWidgetOptions", "()I", "GetGetMapToolWidgetOptionsHandler")]
			get;
		}

		/// <summary>
		/// Same RoutePoint interface type as Destination, returned through its own handler.
		/// </summary>
		public abstract global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.IRoutePoint? NextVia {
			[Register ("getNextVia", "()Lcom/dorleren/android/fleet/api/NavigationProvider$RoutePoint;", "GetGetNextViaHandler")]
			get;
		}

		/// <summary>
		/// Read-write flag with separate Java getter and setter methods.
		/// </summary>
		public abstract bool NotifySpeedLimitChangeEnabled {
			[Register ("isNotifySpeedLimitChangeEnabled", "()Z", "GetIsNotifySpeedLimitChangeEnabledHandler")]
			get;
			[Register ("setNotifySpeedLimitChangeEnabled", "(Z)V", "GetSetNotifySpeedLimitChangeEnabled_ZHandler")]
			set;
		}

		/// <summary>
		/// Another read-write boolean built from an is/set pair of Java methods.
		/// </summary>
		public abstract bool SafeModeEnabled {
			[Register ("isSafeModeEnabled", "()Z", "GetIsSafeModeEnabledHandler")]
			get;
			[Register ("setSafeModeEnabled", "(Z)V", "GetSetSafeModeEnabled_ZHandler")]
			set;
		}

		/// <summary>
		/// Read-write boolean; each accessor has its own handler.
		/// </summary>
		public abstract bool ShowMapWhenMovingEnabled {
			[Register ("isShowMapWhenMovingEnabled", "()Z", "GetIsShowMapWhenMovingEnabledHandler")]
			get;
			[Register ("setShowMapWhenMovingEnabled", "(Z)V", "GetSetShowMapWhenMovingEnabled_ZHandler")]
			set;
		}

		/// <summary>
		/// ()F: the override returns a float, passed to Java unchanged.
		/// </summary>
		public abstract float SpeedLimit {
			[Register ("getSpeedLimit", "()F", "GetGetSpeedLimitHandler")]
			get;
		}

		/// <summary>
		/// Object result; the single-key lookup GetSystemProperty is a separate member below.
		/// </summary>
		public abstract global::Com.Dorleren.Android.Fleet.Api.SystemProperties? SystemProperties {
			[Register ("getSystemProperties", "()Lcom/dorleren/android/fleet/api/SystemProperties;", "GetGetSystemPropertiesHandler")]
			get;
		}

		/// <summary>
		/// Same DecisionMode type as EnvironmentalZoneDecisionMode, with its own getter and setter
		/// handlers.
		/// </summary>
		public abstract global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.DecisionMode? TollRoadDecisionMode {
			[Register ("getTollRoadDecisionMode", "()Lcom/dorleren/android/fleet/api/NavigationProvider$DecisionMode;", "GetGetTollRoadDecisionModeHandler")]
			get;
			[Register ("setTollRoadDecisionMode", "(Lcom/dorleren/android/fleet/api/NavigationProvider$DecisionMode;)V", "GetSetTollRoadDecisionMode_Lcom_dorleren_android_fleet_api_NavigationProvider_DecisionMode_Handler")]
			set;
		}

		/// <summary>
		/// Long getter through GetGetViaDistanceMetersHandler.
		/// </summary>
		public abstract long ViaDistanceMeters {
			[Register ("getViaDistanceMeters", "()J", "GetGetViaDistanceMetersHandler")]
			get;
		}

		/// <summary>
		/// Nullable SemicirclePoint result.
		/// </summary>
		public abstract global::Com.Dorleren.Android.Fleet.Api.SemicirclePoint? ViaLocation {
			[Register ("getViaLocation", "()Lcom/dorleren/android/fleet/api/SemicirclePoint;", "GetGetViaLocationHandler")]
			get;
		}

		/// <summary>
		/// Long getter through GetGetViaTimeMillisHandler.
		/// </summary>
		public abstract long ViaTimeMillis {
			[Register ("getViaTimeMillis", "()J", "GetGetViaTimeMillisHandler")]
			get;
		}

		/// <summary>
		/// Object form of the visible map tool; VisibleMapToolInt below is the int form.
		/// </summary>
		public abstract global::Com.Dorleren.Android.Fleet.Api.MapToolIdentifier? VisibleMapTool {
			[Register ("getVisibleMapTool", "()Lcom/dorleren/android/fleet/api/MapToolIdentifier;", "GetGetVisibleMapToolHandler")]
			get;
		}

		/// <summary>
		/// Int form, with its own Java method and handler.
		/// </summary>
		public abstract int VisibleMapToolInt {
			[Register ("getVisibleMapToolInt", "()I", "GetGetVisibleMapToolIntHandler")]
			get;
		}

		/// <summary>
		/// ()V: no arguments and no result; overrides run when Java calls cancelNavigation.
		/// </summary>
		[Register ("cancelNavigation", "()V", "GetCancelNavigationHandler")]
		public abstract void CancelNavigation ();

		/// <summary>
		/// Another ()V method, reached through GetClearAllMapToolWidgetsHandler.
		/// </summary>
		[Register ("clearAllMapToolWidgets", "()V", "GetClearAllMapToolWidgetsHandler")]
		public abstract void ClearAllMapToolWidgets ();

		/// <summary>
		/// (I)V: one int argument, no result.
		/// </summary>
		[Register ("clearData", "(I)V", "GetClearData_IHandler")]
		public abstract void ClearData (int p0);

		/// <summary>
		/// No-argument overload; the int overload below returns a boolean.
		/// </summary>
		[Register ("clearMapToolWidget", "()V", "GetClearMapToolWidgetHandler")]
		public abstract void ClearMapToolWidget ();

		/// <summary>
		/// Told apart in Java only by its (I)Z signature; each ClearMapToolWidget overload has its
		/// own handler.
		/// </summary>
		[Register ("clearMapToolWidget", "(I)Z", "GetClearMapToolWidget_IHandler")]
		public abstract bool ClearMapToolWidget (int p0);

		/// <summary>
		/// Takes a LocationMode, unlike the CurrentBreadcrumb property, and the handler wraps it
		/// before the call.
		/// </summary>
		[Register ("getCurrentBreadcrumb", "(Lcom/dorleren/android/fleet/api/LocationMode;)Lcom/dorleren/android/fleet/api/Breadcrumb;", "GetGetCurrentBreadcrumb_Lcom_dorleren_android_fleet_api_LocationMode_Handler")]
		public abstract global::Com.Dorleren.Android.Fleet.Api.Breadcrumb? GetCurrentBreadcrumb (global::Com.Dorleren.Android.Fleet.Api.LocationMode? p0);

		/// <summary>
		/// LocationMode overload of the current location query, separate from the CurrentLocation
		/// property.
		/// </summary>
		[Register ("getCurrentLocation", "(Lcom/dorleren/android/fleet/api/LocationMode;)Lcom/dorleren/android/fleet/api/SemicirclePoint;", "GetGetCurrentLocation_Lcom_dorleren_android_fleet_api_LocationMode_Handler")]
		public abstract global::Com.Dorleren.Android.Fleet.Api.SemicirclePoint? GetCurrentLocation (global::Com.Dorleren.Android.Fleet.Api.LocationMode? p0);

		/// <summary>
		/// Returns a Size for the given CustomButton constant.
		/// </summary>
		[Register ("getCustomButtonBitmapSize", "(Lcom/dorleren/android/fleet/api/NavigationProvider$CustomButton;)Lcom/dorleren/android/fleet/api/Size;", "GetGetCustomButtonBitmapSize_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Handler")]
		public abstract global::Com.Dorleren.Android.Fleet.Api.Size? GetCustomButtonBitmapSize (global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.CustomButton? p0);

		/// <summary>
		/// The Java string argument reaches the override as a managed string made by GetString.
		/// </summary>
		[Register ("getMapToolId", "(Ljava/lang/String;)I", "GetGetMapToolId_Ljava_lang_String_Handler")]
		public abstract int GetMapToolId (string? p0);

		/// <summary>
		/// (I)Ljava/lang/String;: an int in, a string out, converted back with NewString.
		/// </summary>
		[Register ("getMapToolWidget", "(I)Ljava/lang/String;", "GetGetMapToolWidget_IHandler")]
		public abstract string? GetMapToolWidget (int p0);

		/// <summary>
		/// (I)I: int argument and int result, both unconverted.
		/// </summary>
		[Register ("getMapToolWidgetOptions", "(I)I", "GetGetMapToolWidgetOptions_IHandler")]
		public abstract int GetMapToolWidgetOptions (int p0);

		/// <summary>
		/// Returns a double for the given OdometerType.
		/// </summary>
		[Register ("getOdometer", "(Lcom/dorleren/android/fleet/api/OdometerType;)D", "GetGetOdometer_Lcom_dorleren_android_fleet_api_OdometerType_Handler")]
		public abstract double GetOdometer (global::Com.Dorleren.Android.Fleet.Api.OdometerType? p0);

		/// <summary>
		/// Bound as a method, not a property, with a no-argument JNI signature.
		/// </summary>
		[Register ("getRouteCalculationMode", "()Lcom/dorleren/android/fleet/api/NavigationProvider$RouteCalculationMode;", "GetGetRouteCalculationModeHandler")]
		public abstract global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.RouteCalculationMode? GetRouteCalculationMode ();

		/// <summary>
		/// String in and string out; the handler converts both.
		/// </summary>
		[Register ("getSystemProperty", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetSystemProperty_Ljava_lang_String_Handler")]
		public abstract string? GetSystemProperty (string? p0);

		/// <summary>
		/// No-argument method returning a VehicleMode constant.
		/// </summary>
		[Register ("getVehicleMode", "()Lcom/dorleren/android/fleet/api/NavigationProvider$VehicleMode;", "GetGetVehicleModeHandler")]
		public abstract global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.VehicleMode? GetVehicleMode ();

		/// <summary>
		/// MapToolIdentifier overload; HideMapTool(int) below is a separate Java method.
		/// </summary>
		[Register ("hideMapTool", "(Lcom/dorleren/android/fleet/api/MapToolIdentifier;)V", "GetHideMapTool_Lcom_dorleren_android_fleet_api_MapToolIdentifier_Handler")]
		public abstract void HideMapTool (global::Com.Dorleren.Android.Fleet.Api.MapToolIdentifier? p0);

		/// <summary>
		/// (I)V overload taking an int id.
		/// </summary>
		[Register ("hideMapTool", "(I)V", "GetHideMapTool_IHandler")]
		public abstract void HideMapTool (int p0);

		/// <summary>
		/// Boolean answer for one CustomButton constant.
		/// </summary>
		[Register ("isCustomButtonVisible", "(Lcom/dorleren/android/fleet/api/NavigationProvider$CustomButton;)Z", "GetIsCustomButtonVisible_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Handler")]
		public abstract bool IsCustomButtonVisible (global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.CustomButton? p0);

		/// <summary>
		/// Boolean answer for one RouteAvoidance option.
		/// </summary>
		[Register ("isRouteAvoidanceEnabled", "(Lcom/dorleren/android/fleet/api/NavigationProvider$RouteAvoidance;)Z", "GetIsRouteAvoidanceEnabled_Lcom_dorleren_android_fleet_api_NavigationProvider_RouteAvoidance_Handler")]
		public abstract bool IsRouteAvoidanceEnabled (global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.RouteAvoidance? p0);

		/// <summary>
		/// One-argument overload; the next one adds a double.
		/// </summary>
		[Register ("setAndLockTruckMode", "(Lcom/dorleren/android/fleet/api/TruckProfile;)V", "GetSetAndLockTruckMode_Lcom_dorleren_android_fleet_api_TruckProfile_Handler")]
		public abstract void SetAndLockTruckMode (global::Com.Dorleren.Android.Fleet.Api.TruckProfile? p0);

		/// <summary>
		/// Signature ends in D)V: a double after the TruckProfile, no result.
		/// </summary>
		[Register ("setAndLockTruckMode", "(Lcom/dorleren/android/fleet/api/TruckProfile;D)V", "GetSetAndLockTruckMode_Lcom_dorleren_android_fleet_api_TruckProfile_DHandler")]
		public abstract void SetAndLockTruckMode (global::Com.Dorleren.Android.Fleet.Api.TruckProfile? p0, double p1);

		/// <summary>
		/// One-argument VehicleProfile overload.
		/// </summary>
		[Register ("setAndLockVehicleMode", "(Lcom/dorleren/android/fleet/api/VehicleProfile;)V", "GetSetAndLockVehicleMode_Lcom_dorleren_android_fleet_api_VehicleProfile_Handler")]
		public abstract void SetAndLockVehicleMode (global::Com.Dorleren.Android.Fleet.Api.VehicleProfile? p0);

		/// <summary>
		/// Two-argument overload with a double, handled by its own delegate.
		/// </summary>
		[Register ("setAndLockVehicleMode", "(Lcom/dorleren/android/fleet/api/VehicleProfile;D)V", "GetSetAndLockVehicleMode_Lcom_dorleren_android_fleet_api_VehicleProfile_DHandler")]
		public abstract void SetAndLockVehicleMode (global::Com.Dorleren.Android.Fleet.Api.VehicleProfile? p0, double p1);

		/// <summary>
		/// First of four SetCustomButton overloads: three Bitmaps and a ComponentName.
		/// </summary>
		[Register ("setCustomButton", "(Lcom/dorleren/android/fleet/api/NavigationProvider$CustomButton;Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;Landroid/content/ComponentName;)V", "GetSetCustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Landroid_content_ComponentName_Handler")]
		public abstract void SetCustomButton (global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.CustomButton? p0, global::Android.Graphics.Bitmap? p1, global::Android.Graphics.Bitmap? p2, global::Android.Graphics.Bitmap? p3, global::Android.Content.ComponentName? p4);

		/// <summary>
		/// Same Bitmaps, but a string in place of the ComponentName.
		/// </summary>
		[Register ("setCustomButton", "(Lcom/dorleren/android/fleet/api/NavigationProvider$CustomButton;Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;Ljava/lang/String;)V", "GetSetCustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Ljava_lang_String_Handler")]
		public abstract void SetCustomButton (global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.CustomButton? p0, global::Android.Graphics.Bitmap? p1, global::Android.Graphics.Bitmap? p2, global::Android.Graphics.Bitmap? p3, string? p4);

		/// <summary>
		/// PredefinedIcon and ButtonSeverity in place of the Bitmaps, ending in a ComponentName.
		/// </summary>
		[Register ("setCustomButton", "(Lcom/dorleren/android/fleet/api/NavigationProvider$CustomButton;Lcom/dorleren/android/fleet/api/NavigationProvider$PredefinedIcon;Lcom/dorleren/android/fleet/api/NavigationProvider$ButtonSeverity;Landroid/content/ComponentName;)V", "GetSetCustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_PredefinedIcon_Lcom_dorleren_android_fleet_api_NavigationProvider_ButtonSeverity_Landroid_content_ComponentName_Handler")]
		public abstract void SetCustomButton (global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.CustomButton? p0, global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon? p1, global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.ButtonSeverity? p2, global::Android.Content.ComponentName? p3);

		/// <summary>
		/// Icon and severity form ending in a string.
		/// </summary>
		[Register ("setCustomButton", "(Lcom/dorleren/android/fleet/api/NavigationProvider$CustomButton;Lcom/dorleren/android/fleet/api/NavigationProvider$PredefinedIcon;Lcom/dorleren/android/fleet/api/NavigationProvider$ButtonSeverity;Ljava/lang/String;)V", "GetSetCustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_PredefinedIcon_Lcom_dorleren_android_fleet_api_NavigationProvider_ButtonSeverity_Ljava_lang_String_Handler")]
		public abstract void SetCustomButton (global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.CustomButton? p0, global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon? p1, global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.ButtonSeverity? p2, string? p3);

		/// <summary>
		/// (…;Z)V: a CustomButton and a boolean.
		/// </summary>
		[Register ("setCustomButtonVisible", "(Lcom/dorleren/android/fleet/api/NavigationProvider$CustomButton;Z)V", "GetSetCustomButtonVisible_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_ZHandler")]
		public abstract void SetCustomButtonVisible (global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.CustomButton? p0, bool p1);

		/// <summary>
		/// (IZ)V: an int and a boolean, both passed unconverted.
		/// </summary>
		[Register ("setMapToolMenuItemEnabled", "(IZ)V", "GetSetMapToolMenuItemEnabled_IZHandler")]
		public abstract void SetMapToolMenuItemEnabled (int p0, bool p1);

		/// <summary>
		/// Void overload taking a string and an int.
		/// </summary>
		[Register ("setMapToolWidget", "(Ljava/lang/String;I)V", "GetSetMapToolWidget_Ljava_lang_String_IHandler")]
		public abstract void SetMapToolWidget (string? p0, int p1);

		/// <summary>
		/// Unlike the two-argument overload, this one also takes a MapToolSetting and returns an
		/// int to Java.
		/// </summary>
		[Register ("setMapToolWidget", "(Ljava/lang/String;ILcom/dorleren/android/fleet/api/MapToolSetting;)I", "GetSetMapToolWidget_Ljava_lang_String_ILcom_dorleren_android_fleet_api_MapToolSetting_Handler")]
		public abstract int SetMapToolWidget (string? p0, int p1, global::Com.Dorleren.Android.Fleet.Api.MapToolSetting? p2);

		/// <summary>
		/// Takes an OdometerType and a double; OdometerMinValue and OdometerMaxValue above are the
		/// named bounds for such values.
		/// </summary>
		[Register ("setOdometer", "(Lcom/dorleren/android/fleet/api/OdometerType;D)V", "GetSetOdometer_Lcom_dorleren_android_fleet_api_OdometerType_DHandler")]
		public abstract void SetOdometer (global::Com.Dorleren.Android.Fleet.Api.OdometerType? p0, double p1);

		/// <summary>
		/// One RouteAvoidance option and a flag per call.
		/// </summary>
		[Register ("setRouteAvoidanceEnabled", "(Lcom/dorleren/android/fleet/api/NavigationProvider$RouteAvoidance;Z)V", "GetSetRouteAvoidanceEnabled_Lcom_dorleren_android_fleet_api_NavigationProvider_RouteAvoidance_ZHandler")]
		public abstract void SetRouteAvoidanceEnabled (global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.RouteAvoidance? p0, bool p1);

		/// <summary>
		/// Takes one RouteCalculationMode constant.
		/// </summary>
		[Register ("setRouteCalculationMode", "(Lcom/dorleren/android/fleet/api/NavigationProvider$RouteCalculationMode;)V", "GetSetRouteCalculationMode_Lcom_dorleren_android_fleet_api_NavigationProvider_RouteCalculationMode_Handler")]
		public abstract void SetRouteCalculationMode (global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.RouteCalculationMode? p0);

		/// <summary>
		/// Takes one SemicirclePoint, no result.
		/// </summary>
		[Register ("showLocation", "(Lcom/dorleren/android/fleet/api/SemicirclePoint;)V", "GetShowLocation_Lcom_dorleren_android_fleet_api_SemicirclePoint_Handler")]
		public abstract void ShowLocation (global::Com.Dorleren.Android.Fleet.Api.SemicirclePoint? p0);

		/// <summary>
		/// MapToolIdentifier overload returning a boolean.
		/// </summary>
		[Register ("showMapTool", "(Lcom/dorleren/android/fleet/api/MapToolIdentifier;)Z", "GetShowMapTool_Lcom_dorleren_android_fleet_api_MapToolIdentifier_Handler")]
		public abstract bool ShowMapTool (global::Com.Dorleren.Android.Fleet.Api.MapToolIdentifier? p0);

		/// <summary>
		/// (I)Z overload taking an int id.
		/// </summary>
		[Register ("showMapTool", "(I)Z", "GetShowMapTool_IHandler")]
		public abstract bool ShowMapTool (int p0);

		/// <summary>
		/// Boolean result for a PageIdentifier argument.
		/// </summary>
		[Register ("showPage", "(Lcom/dorleren/android/fleet/api/PageIdentifier;)Z", "GetShowPage_Lcom_dorleren_android_fleet_api_PageIdentifier_Handler")]
		public abstract bool ShowPage (global::Com.Dorleren.Android.Fleet.Api.PageIdentifier? p0);

		/// <summary>
		/// One-argument overload taking only the point.
		/// </summary>
		[Register ("startNavigation", "(Lcom/dorleren/android/fleet/api/SemicirclePoint;)V", "GetStartNavigation_Lcom_dorleren_android_fleet_api_SemicirclePoint_Handler")]
		public abstract void StartNavigation (global::Com.Dorleren.Android.Fleet.Api.SemicirclePoint? p0);

		/// <summary>
		/// Adds a boolean after the point.
		/// </summary>
		[Register ("startNavigation", "(Lcom/dorleren/android/fleet/api/SemicirclePoint;Z)V", "GetStartNavigation_Lcom_dorleren_android_fleet_api_SemicirclePoint_ZHandler")]
		public abstract void StartNavigation (global::Com.Dorleren.Android.Fleet.Api.SemicirclePoint? p0, bool p1);

		/// <summary>
		/// Adds an int and an AddViaType after the point; each startNavigation overload has its own
		/// handler.
		/// </summary>
		[Register ("startNavigation", "(Lcom/dorleren/android/fleet/api/SemicirclePoint;ILcom/dorleren/android/fleet/api/NavigationProvider$AddViaType;)V", "GetStartNavigation_Lcom_dorleren_android_fleet_api_SemicirclePoint_ILcom_dorleren_android_fleet_api_NavigationProvider_AddViaType_Handler")]
		public abstract void StartNavigation (global::Com.Dorleren.Android.Fleet.Api.SemicirclePoint? p0, int p1, global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.AddViaType? p2);

		/// <summary>
		/// The Java List argument reaches the override as an IList of TripPoint built by
		/// JavaList.FromJniHandle.
		/// </summary>
		[Register ("startTrip", "(Ljava/util/List;I)V", "GetStartTrip_Ljava_util_List_IHandler")]
		public abstract void StartTrip (global::System.Collections.Generic.IList<global::Com.Dorleren.Android.Fleet.Api.TripPoint>? p0, int p1);

		/// <summary>
		/// ()V method, reached through GetUnlockVehicleModeHandler.
		/// </summary>
		[Register ("unlockVehicleMode", "()V", "GetUnlockVehicleModeHandler")]
		public abstract void UnlockVehicleMode ();
	}
}
