/*
 * Lets managed code call a Java NavigationProvider object for which no managed subclass exists.
 * After the peer setup at the top, every property accessor and method forwards through JNI to the
 * Java method named in its Register attribute, chosen by its JNI signature. All instances share
 * the static _members table, which resolves each "name.signature" key and invokes it virtually, so
 * the Java object's own implementation runs. Arguments go into a stack-allocated JniArgumentValue
 * array: primitives by value, objects by Handle (zero for null), and strings and lists as
 * temporary local references that finally blocks delete. Returned references are wrapped with
 * TransferLocalRef, so the wrapper takes over the local reference and releases it.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Android.Fleet.Api
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NavigationProvider']"
	[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/NavigationProvider", DoNotGenerateAcw=true)]
	internal class NavigationProviderInvoker : global::Com.Dorleren.Android.Fleet.Api.NavigationProvider {

		/// <summary>
		/// One table shared by every instance, keyed by the Java class name. Each member asks it
		/// for its method by "name.signature" key, and it caches what it resolves so later calls
		/// skip the lookup. Passing typeof(NavigationProviderInvoker) records this class as the
		/// managed peer type that ThresholdType reports below.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/dorleren/android/fleet/api/NavigationProvider", typeof (NavigationProviderInvoker));

		/// <summary>
		/// Overridden so base-class code that asks an instance for its JniPeerMembers gets the
		/// table bound to this invoker rather than one for another type.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the ManagedPeerType stored in _members, which is NavigationProviderInvoker
		/// itself, as this instance's threshold type.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object reference that already exists. The transfer value tells the base
		/// constructor how to treat the incoming handle. The runtime needs this constructor when a
		/// Java object typed as the abstract NavigationProvider has to appear in managed code,
		/// because the abstract class cannot be instantiated.
		/// </summary>
		public NavigationProviderInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Obsolete members still forward normally. The attribute only makes the compiler warn
		/// managed callers that use them.
		/// </summary>
		[Obsolete ("deprecated")]
		public override unsafe global::Com.Dorleren.Android.Fleet.Api.TruckProfile ActiveTruckProfile {
			// The first two arguments bind this getter to Java getActiveTruckProfile, which takes
			// no parameters and returns a TruckProfile. The third names the connector the runtime
			// uses when Java calls into a managed override.
			[global::Android.Runtime.Register ("getActiveTruckProfile", "()Lcom/dorleren/android/fleet/api/TruckProfile;", "GetGetActiveTruckProfileHandler")]
			get {
				// The key is the method name and the JNI signature joined by a dot. _members
				// resolves exactly this text, so it must match the Register signature or the
				// lookup fails when the getter is first called.
				const string __id = "getActiveTruckProfile.()Lcom/dorleren/android/fleet/api/TruckProfile;";
			try {
				// A null argument pointer means the Java method takes no parameters. The call
				// dispatches virtually, so a Java subclass's override is the code that runs.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// TransferLocalRef gives the returned local reference to the wrapper, which
				// releases it. A Java null arrives as a zero handle and comes back as a C# null.
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TruckProfile> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
		}

		/// <summary>
		/// Same shape as ActiveTruckProfile, but not obsolete. It binds getActiveVehicleProfile and
		/// wraps the result as VehicleProfile.
		/// </summary>
		public override unsafe global::Com.Dorleren.Android.Fleet.Api.VehicleProfile ActiveVehicleProfile {
			[global::Android.Runtime.Register ("getActiveVehicleProfile", "()Lcom/dorleren/android/fleet/api/VehicleProfile;", "GetGetActiveVehicleProfileHandler")]
			get {
				const string __id = "getActiveVehicleProfile.()Lcom/dorleren/android/fleet/api/VehicleProfile;";
			try {
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.VehicleProfile> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
		}

		[Obsolete ("deprecated")]
		public override unsafe long ArrivalDistanceMeters {
			// The signature ()J means no parameters and a Java long result. A Java long maps
			// directly onto C# long, so no conversion is needed.
			[global::Android.Runtime.Register ("getArrivalDistanceMeters", "()J", "GetGetArrivalDistanceMetersHandler")]
			get {
				const string __id = "getArrivalDistanceMeters.()J";
			try {
				// Primitive results come back by value, so unlike the object getters there is no
				// reference to hand over or release.
				long __rm = _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, null);
				return __rm;
			} finally {
			}
			}
		}

		/// <summary>
		/// Obsolete getter with the same pattern as CurrentLocation: a SemicirclePoint reference is
		/// wrapped through GetObject, and a Java null gives null.
		/// </summary>
		[Obsolete ("deprecated")]
		public override unsafe global::Com.Dorleren.Android.Fleet.Api.SemicirclePoint ArrivalLocation {
			[global::Android.Runtime.Register ("getArrivalLocation", "()Lcom/dorleren/android/fleet/api/SemicirclePoint;", "GetGetArrivalLocationHandler")]
			get {
				const string __id = "getArrivalLocation.()Lcom/dorleren/android/fleet/api/SemicirclePoint;";
			try {
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.SemicirclePoint> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
		}

		[Obsolete ("deprecated")]
		public override unsafe long ArrivalTimeMillis {
			// The long passes through unchanged. No scaling or offset is applied on the managed
			// side.
			[global::Android.Runtime.Register ("getArrivalTimeMillis", "()J", "GetGetArrivalTimeMillisHandler")]
			get {
				const string __id = "getArrivalTimeMillis.()J";
			try {
				long __rm = _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, null);
				return __rm;
			} finally {
			}
			}
		}

		/// <summary>
		/// Binds the parameterless getCurrentBreadcrumb. GetCurrentBreadcrumb(LocationMode) further
		/// down binds the one-argument overload of the same Java name, and their different
		/// signatures keep the two __id keys apart.
		/// </summary>
		public override unsafe global::Com.Dorleren.Android.Fleet.Api.Breadcrumb CurrentBreadcrumb {
			[global::Android.Runtime.Register ("getCurrentBreadcrumb", "()Lcom/dorleren/android/fleet/api/Breadcrumb;", "GetGetCurrentBreadcrumbHandler")]
			get {
				const string __id = "getCurrentBreadcrumb.()Lcom/dorleren/android/fleet/api/Breadcrumb;";
			try {
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.Breadcrumb> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
		}

		/// <summary>
		/// Like CurrentBreadcrumb, this has a method twin, GetCurrentLocation(LocationMode), that
		/// reaches the overload of getCurrentLocation taking a LocationMode.
		/// </summary>
		public override unsafe global::Com.Dorleren.Android.Fleet.Api.SemicirclePoint CurrentLocation {
			[global::Android.Runtime.Register ("getCurrentLocation", "()Lcom/dorleren/android/fleet/api/SemicirclePoint;", "GetGetCurrentLocationHandler")]
			get {
				const string __id = "getCurrentLocation.()Lcom/dorleren/android/fleet/api/SemicirclePoint;";
			try {
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.SemicirclePoint> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
		}

		/// <summary>
		/// The JNI type NavigationProvider$RoutePoint is the nested RoutePoint type. On the managed
		/// side GetObject is asked for the interface IRoutePoint rather than a class.
		/// </summary>
		public override unsafe global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.IRoutePoint Destination {
			[global::Android.Runtime.Register ("getDestination", "()Lcom/dorleren/android/fleet/api/NavigationProvider$RoutePoint;", "GetGetDestinationHandler")]
			get {
				const string __id = "getDestination.()Lcom/dorleren/android/fleet/api/NavigationProvider$RoutePoint;";
			try {
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.IRoutePoint> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
		}

		/// <summary>
		/// Read-write property. Get and set are registered separately, one against
		/// getEnvironmentalZoneDecisionMode and one against setEnvironmentalZoneDecisionMode.
		/// Whether a written value reads back the same depends on the Java implementation.
		/// </summary>
		public override unsafe global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.DecisionMode EnvironmentalZoneDecisionMode {
			[global::Android.Runtime.Register ("getEnvironmentalZoneDecisionMode", "()Lcom/dorleren/android/fleet/api/NavigationProvider$DecisionMode;", "GetGetEnvironmentalZoneDecisionModeHandler")]
			get {
				const string __id = "getEnvironmentalZoneDecisionMode.()Lcom/dorleren/android/fleet/api/NavigationProvider$DecisionMode;";
			try {
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// DecisionMode is a Java object type (an L...; descriptor), not a C# enum, so the
				// result is wrapped like any other object reference.
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.DecisionMode> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}

			[global::Android.Runtime.Register ("setEnvironmentalZoneDecisionMode", "(Lcom/dorleren/android/fleet/api/NavigationProvider$DecisionMode;)V", "GetSetEnvironmentalZoneDecisionMode_Lcom_dorleren_android_fleet_api_NavigationProvider_DecisionMode_Handler")]
			set {
				const string __id = "setEnvironmentalZoneDecisionMode.(Lcom/dorleren/android/fleet/api/NavigationProvider$DecisionMode;)V";
				// One argument slot, allocated on the stack and valid only during this call. Stack
				// allocation of a pointer type is why the accessors are marked unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null value is sent as a zero handle, which Java receives as null. Otherwise
				// the object's existing handle is passed, and no new reference is created that
				// would need freeing.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				// Void call: there is no result to unwrap, and nothing was allocated here that
				// needs cleanup.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Not obsolete, unlike the ArrivalTimeMillis and ViaTimeMillis getters. It returns the
		/// Java long from getGPSTimeMillis unchanged.
		/// </summary>
		public override unsafe long GPSTimeMillis {
			[global::Android.Runtime.Register ("getGPSTimeMillis", "()J", "GetGetGPSTimeMillisHandler")]
			get {
				const string __id = "getGPSTimeMillis.()J";
			try {
				long __rm = _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, null);
				return __rm;
			} finally {
			}
			}
		}

		[Obsolete ("deprecated")]
		public override unsafe bool GpsSimulatorEnabled {
			// The Java getter is named isGpsSimulatorEnabled. Java boolean getters use the is
			// prefix, and the property name drops it.
			[global::Android.Runtime.Register ("isGpsSimulatorEnabled", "()Z", "GetIsGpsSimulatorEnabledHandler")]
			get {
				const string __id = "isGpsSimulatorEnabled.()Z";
			try {
				bool __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
			}

			// The signature (Z)V means one Java boolean in and nothing out.
			[global::Android.Runtime.Register ("setGpsSimulatorEnabled", "(Z)V", "GetSetGpsSimulatorEnabled_ZHandler")]
			set {
				const string __id = "setGpsSimulatorEnabled.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// JniArgumentValue has a bool constructor, so the flag is stored directly in the
				// slot without any handle or cleanup.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// The signature ()Ljava/util/List; carries no element type. The MapInfo element type comes
		/// from the managed binding, not from the JNI descriptor.
		/// </summary>
		public override unsafe global::System.Collections.Generic.IList<global::Com.Dorleren.Android.Fleet.Api.MapInfo> InstalledMaps {
			[global::Android.Runtime.Register ("getInstalledMaps", "()Ljava/util/List;", "GetGetInstalledMapsHandler")]
			get {
				const string __id = "getInstalledMaps.()Ljava/util/List;";
			try {
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// FromJniHandle takes over the returned local list reference through
				// TransferLocalRef and returns a JavaList<MapInfo> typed as IList. A zero handle
				// gives null.
				return global::Android.Runtime.JavaList<global::Com.Dorleren.Android.Fleet.Api.MapInfo>.FromJniHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
		}

		/// <summary>
		/// Read-only: only an isMapToolStackVisible getter is bound, and no setter exists.
		/// </summary>
		public override unsafe bool IsMapToolStackVisible {
			[global::Android.Runtime.Register ("isMapToolStackVisible", "()Z", "GetIsMapToolStackVisibleHandler")]
			get {
				const string __id = "isMapToolStackVisible.()Z";
			try {
				bool __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
			}
		}

		/// <summary>
		/// Read-only boolean getter bound to isMoving, returned as the Java boolean result.
		/// </summary>
		public override unsafe bool IsMoving {
			[global::Android.Runtime.Register ("isMoving", "()Z", "GetIsMovingHandler")]
			get {
				const string __id = "isMoving.()Z";
			try {
				bool __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
			}
		}

		/// <summary>
		/// Read-only boolean getter bound to isNavigating. StartNavigation and CancelNavigation
		/// further down are separate void calls, not a setter for this property.
		/// </summary>
		public override unsafe bool IsNavigating {
			[global::Android.Runtime.Register ("isNavigating", "()Z", "GetIsNavigatingHandler")]
			get {
				const string __id = "isNavigating.()Z";
			try {
				bool __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
			}
		}

		/// <summary>
		/// Only a getter is bound. SetAndLockVehicleMode and UnlockVehicleMode further down are
		/// separate void methods, not a setter for this property.
		/// </summary>
		public override unsafe bool IsVehicleModeLocked {
			[global::Android.Runtime.Register ("isVehicleModeLocked", "()Z", "GetIsVehicleModeLockedHandler")]
			get {
				const string __id = "isVehicleModeLocked.()Z";
			try {
				bool __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
			}
		}

		/// <summary>
		/// Same list handling as InstalledMaps, with MapToolConfig as the managed element type.
		/// </summary>
		public override unsafe global::System.Collections.Generic.IList<global::Com.Dorleren.Android.Fleet.Api.MapToolConfig> MapToolConfigurations {
			[global::Android.Runtime.Register ("getMapToolConfigurations", "()Ljava/util/List;", "GetGetMapToolConfigurationsHandler")]
			get {
				const string __id = "getMapToolConfigurations.()Ljava/util/List;";
			try {
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::Com.Dorleren.Android.Fleet.Api.MapToolConfig>.FromJniHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
		}

		/// <summary>
		/// The obsolete parameterless form. GetMapToolWidget(int) further down binds the (I)
		/// overload of the same Java method.
		/// </summary>
		[Obsolete ("deprecated")]
		public override unsafe string MapToolWidget {
			[global::Android.Runtime.Register ("getMapToolWidget", "()Ljava/lang/String;", "GetGetMapToolWidgetHandler")]
			get {
				const string __id = "getMapToolWidget.()Ljava/lang/String;";
			try {
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// GetString copies the java.lang.String into a managed string and, through
				// TransferLocalRef, deletes the local reference. A Java null becomes a C# null.
				return global::Android.Runtime.JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
		}

		[Obsolete ("deprecated")]
		public override unsafe int MapToolWidgetOptions {
			[global::Android.Runtime.Register ("getMapToolWidgetOptions", "()I", "GetGetMapToolWidgetOptionsHandler")]
			get {
				const string __id = "getMapToolWidgetOptions.()I";
			try {
				int __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
			}
		}

		/// <summary>
		/// Same RoutePoint handling as Destination, but through getNextVia.
		/// </summary>
		public override unsafe global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.IRoutePoint NextVia {
			[global::Android.Runtime.Register ("getNextVia", "()Lcom/dorleren/android/fleet/api/NavigationProvider$RoutePoint;", "GetGetNextViaHandler")]
			get {
				const string __id = "getNextVia.()Lcom/dorleren/android/fleet/api/NavigationProvider$RoutePoint;";
			try {
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.IRoutePoint> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
		}

		/// <summary>
		/// The getter binds isNotifySpeedLimitChangeEnabled and the setter binds
		/// setNotifySpeedLimitChangeEnabled, each with its own __id.
		/// </summary>
		public override unsafe bool NotifySpeedLimitChangeEnabled {
			[global::Android.Runtime.Register ("isNotifySpeedLimitChangeEnabled", "()Z", "GetIsNotifySpeedLimitChangeEnabledHandler")]
			get {
				const string __id = "isNotifySpeedLimitChangeEnabled.()Z";
			try {
				bool __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
			}

			// Writes forward immediately to Java. No value is cached here, so a later read always
			// asks Java again.
			[global::Android.Runtime.Register ("setNotifySpeedLimitChangeEnabled", "(Z)V", "GetSetNotifySpeedLimitChangeEnabled_ZHandler")]
			set {
				const string __id = "setNotifySpeedLimitChangeEnabled.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// A boolean pair like NotifySpeedLimitChangeEnabled: get through isSafeModeEnabled, set
		/// through setSafeModeEnabled.
		/// </summary>
		public override unsafe bool SafeModeEnabled {
			[global::Android.Runtime.Register ("isSafeModeEnabled", "()Z", "GetIsSafeModeEnabledHandler")]
			get {
				const string __id = "isSafeModeEnabled.()Z";
			try {
				bool __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
			}

			[global::Android.Runtime.Register ("setSafeModeEnabled", "(Z)V", "GetSetSafeModeEnabled_ZHandler")]
			set {
				const string __id = "setSafeModeEnabled.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// An obsolete read-write pair. Both accessors still call Java, and the compiler warns on
		/// use.
		/// </summary>
		[Obsolete ("deprecated")]
		public override unsafe bool ShowMapWhenMovingEnabled {
			[global::Android.Runtime.Register ("isShowMapWhenMovingEnabled", "()Z", "GetIsShowMapWhenMovingEnabledHandler")]
			get {
				const string __id = "isShowMapWhenMovingEnabled.()Z";
			try {
				bool __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
			}

			[global::Android.Runtime.Register ("setShowMapWhenMovingEnabled", "(Z)V", "GetSetShowMapWhenMovingEnabled_ZHandler")]
			set {
				const string __id = "setShowMapWhenMovingEnabled.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// The signature ()F means a Java 32-bit float, returned as a C# float with no conversion.
		/// </summary>
		public override unsafe float SpeedLimit {
			[global::Android.Runtime.Register ("getSpeedLimit", "()F", "GetGetSpeedLimitHandler")]
			get {
				const string __id = "getSpeedLimit.()F";
			try {
				float __rm = _members.InstanceMethods.InvokeAbstractSingleMethod (__id, this, null);
				return __rm;
			} finally {
			}
			}
		}

		/// <summary>
		/// Returns one SystemProperties object. GetSystemProperty(string) further down is a
		/// separate Java method that looks up a single string value by key.
		/// </summary>
		public override unsafe global::Com.Dorleren.Android.Fleet.Api.SystemProperties SystemProperties {
			[global::Android.Runtime.Register ("getSystemProperties", "()Lcom/dorleren/android/fleet/api/SystemProperties;", "GetGetSystemPropertiesHandler")]
			get {
				const string __id = "getSystemProperties.()Lcom/dorleren/android/fleet/api/SystemProperties;";
			try {
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.SystemProperties> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
		}

		/// <summary>
		/// The same get/set pattern as EnvironmentalZoneDecisionMode, bound to the
		/// getTollRoadDecisionMode and setTollRoadDecisionMode pair.
		/// </summary>
		public override unsafe global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.DecisionMode TollRoadDecisionMode {
			[global::Android.Runtime.Register ("getTollRoadDecisionMode", "()Lcom/dorleren/android/fleet/api/NavigationProvider$DecisionMode;", "GetGetTollRoadDecisionModeHandler")]
			get {
				const string __id = "getTollRoadDecisionMode.()Lcom/dorleren/android/fleet/api/NavigationProvider$DecisionMode;";
			try {
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.DecisionMode> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}

			[global::Android.Runtime.Register ("setTollRoadDecisionMode", "(Lcom/dorleren/android/fleet/api/NavigationProvider$DecisionMode;)V", "GetSetTollRoadDecisionMode_Lcom_dorleren_android_fleet_api_NavigationProvider_DecisionMode_Handler")]
			set {
				const string __id = "setTollRoadDecisionMode.(Lcom/dorleren/android/fleet/api/NavigationProvider$DecisionMode;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// As in the other object setters, a null value becomes a zero handle, so Java
				// receives null.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Obsolete long getter. The value from getViaDistanceMeters passes through unchanged.
		/// </summary>
		[Obsolete ("deprecated")]
		public override unsafe long ViaDistanceMeters {
			[global::Android.Runtime.Register ("getViaDistanceMeters", "()J", "GetGetViaDistanceMetersHandler")]
			get {
				const string __id = "getViaDistanceMeters.()J";
			try {
				long __rm = _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, null);
				return __rm;
			} finally {
			}
			}
		}

		/// <summary>
		/// Obsolete location getter with the same wrapping as ArrivalLocation: a null Java result
		/// gives null.
		/// </summary>
		[Obsolete ("deprecated")]
		public override unsafe global::Com.Dorleren.Android.Fleet.Api.SemicirclePoint ViaLocation {
			[global::Android.Runtime.Register ("getViaLocation", "()Lcom/dorleren/android/fleet/api/SemicirclePoint;", "GetGetViaLocationHandler")]
			get {
				const string __id = "getViaLocation.()Lcom/dorleren/android/fleet/api/SemicirclePoint;";
			try {
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.SemicirclePoint> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
		}

		/// <summary>
		/// Obsolete long getter bound to getViaTimeMillis, returned unchanged.
		/// </summary>
		[Obsolete ("deprecated")]
		public override unsafe long ViaTimeMillis {
			[global::Android.Runtime.Register ("getViaTimeMillis", "()J", "GetGetViaTimeMillisHandler")]
			get {
				const string __id = "getViaTimeMillis.()J";
			try {
				long __rm = _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, null);
				return __rm;
			} finally {
			}
			}
		}

		/// <summary>
		/// Returns the tool as a MapToolIdentifier object. VisibleMapToolInt below reads the
		/// int-valued form.
		/// </summary>
		[Obsolete ("deprecated")]
		public override unsafe global::Com.Dorleren.Android.Fleet.Api.MapToolIdentifier VisibleMapTool {
			[global::Android.Runtime.Register ("getVisibleMapTool", "()Lcom/dorleren/android/fleet/api/MapToolIdentifier;", "GetGetVisibleMapToolHandler")]
			get {
				const string __id = "getVisibleMapTool.()Lcom/dorleren/android/fleet/api/MapToolIdentifier;";
			try {
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.MapToolIdentifier> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
		}

		/// <summary>
		/// getVisibleMapTool and getVisibleMapToolInt are differently named Java methods, not
		/// overloads. This one returns a Java int through InvokeAbstractInt32Method.
		/// </summary>
		public override unsafe int VisibleMapToolInt {
			[global::Android.Runtime.Register ("getVisibleMapToolInt", "()I", "GetGetVisibleMapToolIntHandler")]
			get {
				const string __id = "getVisibleMapToolInt.()I";
			try {
				int __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
			}
		}

		/// <summary>
		/// The signature ()V means no arguments and no result, so null is passed as the argument
		/// pointer and no stack slot is allocated.
		/// </summary>
		[global::Android.Runtime.Register ("cancelNavigation", "()V", "GetCancelNavigationHandler")]
		public override unsafe void CancelNavigation ()
		{
			const string __id = "cancelNavigation.()V";
			try {
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}


		/// <summary>
		/// A no-argument void call. Any per-widget variant is ClearMapToolWidget(int) further down.
		/// </summary>
		[global::Android.Runtime.Register ("clearAllMapToolWidgets", "()V", "GetClearAllMapToolWidgetsHandler")]
		public override unsafe void ClearAllMapToolWidgets ()
		{
			const string __id = "clearAllMapToolWidgets.()V";
			try {
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}


		/// <summary>
		/// The int goes to Java as a JNI int. No range or value check happens on this side.
		/// </summary>
		[global::Android.Runtime.Register ("clearData", "(I)V", "GetClearData_IHandler")]
		public override unsafe void ClearData (int p0)
		{
			const string __id = "clearData.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}


		/// <summary>
		/// The obsolete void overload. The (I)Z overload below takes an int and returns a boolean,
		/// and each has its own Register entry and __id.
		/// </summary>
		[global::Android.Runtime.Register ("clearMapToolWidget", "()V", "GetClearMapToolWidgetHandler")]
		[Obsolete ("deprecated")]
		public override unsafe void ClearMapToolWidget ()
		{
			const string __id = "clearMapToolWidget.()V";
			try {
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}


		/// <summary>
		/// Same Java name as the method above, but the signature (I)Z picks the overload that takes
		/// an int and reports a boolean result.
		/// </summary>
		[global::Android.Runtime.Register ("clearMapToolWidget", "(I)Z", "GetClearMapToolWidget_IHandler")]
		public override unsafe bool ClearMapToolWidget (int p0)
		{
			const string __id = "clearMapToolWidget.(I)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// The Java boolean is returned as is. What true or false means is decided by the
				// Java method.
				bool __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}


		/// <summary>
		/// Binds the overload of getCurrentBreadcrumb taking a LocationMode. The parameterless
		/// version is the CurrentBreadcrumb property.
		/// </summary>
		[global::Android.Runtime.Register ("getCurrentBreadcrumb", "(Lcom/dorleren/android/fleet/api/LocationMode;)Lcom/dorleren/android/fleet/api/Breadcrumb;", "GetGetCurrentBreadcrumb_Lcom_dorleren_android_fleet_api_LocationMode_Handler")]
		public override unsafe global::Com.Dorleren.Android.Fleet.Api.Breadcrumb GetCurrentBreadcrumb (global::Com.Dorleren.Android.Fleet.Api.LocationMode p0)
		{
			const string __id = "getCurrentBreadcrumb.(Lcom/dorleren/android/fleet/api/LocationMode;)Lcom/dorleren/android/fleet/api/Breadcrumb;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null mode is passed as Java null. No managed check rejects it.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.Breadcrumb> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}


		/// <summary>
		/// The method form of getCurrentLocation taking a LocationMode. The parameterless Java
		/// method is the CurrentLocation property.
		/// </summary>
		[global::Android.Runtime.Register ("getCurrentLocation", "(Lcom/dorleren/android/fleet/api/LocationMode;)Lcom/dorleren/android/fleet/api/SemicirclePoint;", "GetGetCurrentLocation_Lcom_dorleren_android_fleet_api_LocationMode_Handler")]
		public override unsafe global::Com.Dorleren.Android.Fleet.Api.SemicirclePoint GetCurrentLocation (global::Com.Dorleren.Android.Fleet.Api.LocationMode p0)
		{
			const string __id = "getCurrentLocation.(Lcom/dorleren/android/fleet/api/LocationMode;)Lcom/dorleren/android/fleet/api/SemicirclePoint;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.SemicirclePoint> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}


		/// <summary>
		/// Takes a CustomButton and returns a Size object wrapped through GetObject. A Java null
		/// result comes back as null.
		/// </summary>
		[global::Android.Runtime.Register ("getCustomButtonBitmapSize", "(Lcom/dorleren/android/fleet/api/NavigationProvider$CustomButton;)Lcom/dorleren/android/fleet/api/Size;", "GetGetCustomButtonBitmapSize_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Handler")]
		public override unsafe global::Com.Dorleren.Android.Fleet.Api.Size GetCustomButtonBitmapSize (global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.CustomButton p0)
		{
			const string __id = "getCustomButtonBitmapSize.(Lcom/dorleren/android/fleet/api/NavigationProvider$CustomButton;)Lcom/dorleren/android/fleet/api/Size;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.Size> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}


		/// <summary>
		/// A managed string cannot be passed to JNI directly. NewString makes a Java String local
		/// reference, and the finally block deletes it whether the call returns or throws.
		/// </summary>
		[global::Android.Runtime.Register ("getMapToolId", "(Ljava/lang/String;)I", "GetGetMapToolId_Ljava_lang_String_Handler")]
		public override unsafe int GetMapToolId (string p0)
		{
			const string __id = "getMapToolId.(Ljava/lang/String;)I";
			// Created before the try, so if NewString throws, the finally never runs against a
			// reference that was not made.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				int __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// Local references occupy a limited per-frame table in the JVM. Deleting each one
				// here stops repeated calls on the same thread from filling it.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}


		/// <summary>
		/// The int-argument overload of getMapToolWidget. The parameterless obsolete form is the
		/// MapToolWidget property.
		/// </summary>
		[global::Android.Runtime.Register ("getMapToolWidget", "(I)Ljava/lang/String;", "GetGetMapToolWidget_IHandler")]
		public override unsafe string GetMapToolWidget (int p0)
		{
			const string __id = "getMapToolWidget.(I)Ljava/lang/String;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// The string result's local reference is released by GetString through
				// TransferLocalRef. No extra delete is needed.
				return global::Android.Runtime.JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}


		[global::Android.Runtime.Register ("getMapToolWidgetOptions", "(I)I", "GetGetMapToolWidgetOptions_IHandler")]
		public override unsafe int GetMapToolWidgetOptions (int p0)
		{
			const string __id = "getMapToolWidgetOptions.(I)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				int __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}


		/// <summary>
		/// The signature (L...OdometerType;)D means one object argument and a Java double result,
		/// returned unchanged. SetOdometer further down takes the same type plus a double.
		/// </summary>
		[global::Android.Runtime.Register ("getOdometer", "(Lcom/dorleren/android/fleet/api/OdometerType;)D", "GetGetOdometer_Lcom_dorleren_android_fleet_api_OdometerType_Handler")]
		public override unsafe double GetOdometer (global::Com.Dorleren.Android.Fleet.Api.OdometerType p0)
		{
			const string __id = "getOdometer.(Lcom/dorleren/android/fleet/api/OdometerType;)D";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				double __rm = _members.InstanceMethods.InvokeAbstractDoubleMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}


		/// <summary>
		/// Bound as a method rather than a property. SetRouteCalculationMode further down is the
		/// separately bound method that calls setRouteCalculationMode.
		/// </summary>
		[global::Android.Runtime.Register ("getRouteCalculationMode", "()Lcom/dorleren/android/fleet/api/NavigationProvider$RouteCalculationMode;", "GetGetRouteCalculationModeHandler")]
		public override unsafe global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.RouteCalculationMode GetRouteCalculationMode ()
		{
			const string __id = "getRouteCalculationMode.()Lcom/dorleren/android/fleet/api/NavigationProvider$RouteCalculationMode;";
			try {
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.RouteCalculationMode> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}


		/// <summary>
		/// String in, string out. The argument reference is created before the try and deleted in
		/// finally, while the result reference is released by GetString.
		/// </summary>
		[global::Android.Runtime.Register ("getSystemProperty", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetSystemProperty_Ljava_lang_String_Handler")]
		public override unsafe string GetSystemProperty (string p0)
		{
			const string __id = "getSystemProperty.(Ljava/lang/String;)Ljava/lang/String;";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// The argument and the result are two distinct local references, and each is
				// deleted exactly once, by the finally and by TransferLocalRef respectively.
				return global::Android.Runtime.JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}


		/// <summary>
		/// Returns a VehicleMode object wrapped through GetObject. Null from Java gives null.
		/// </summary>
		[global::Android.Runtime.Register ("getVehicleMode", "()Lcom/dorleren/android/fleet/api/NavigationProvider$VehicleMode;", "GetGetVehicleModeHandler")]
		public override unsafe global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.VehicleMode GetVehicleMode ()
		{
			const string __id = "getVehicleMode.()Lcom/dorleren/android/fleet/api/NavigationProvider$VehicleMode;";
			try {
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.VehicleMode> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}


		/// <summary>
		/// Two overloads of hideMapTool: this one takes a MapToolIdentifier object, and the next
		/// takes an int. The signature decides which Java method runs.
		/// </summary>
		[global::Android.Runtime.Register ("hideMapTool", "(Lcom/dorleren/android/fleet/api/MapToolIdentifier;)V", "GetHideMapTool_Lcom_dorleren_android_fleet_api_MapToolIdentifier_Handler")]
		public override unsafe void HideMapTool (global::Com.Dorleren.Android.Fleet.Api.MapToolIdentifier p0)
		{
			const string __id = "hideMapTool.(Lcom/dorleren/android/fleet/api/MapToolIdentifier;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}


		/// <summary>
		/// The int overload. The value passes through as a JNI int without a range check here.
		/// </summary>
		[global::Android.Runtime.Register ("hideMapTool", "(I)V", "GetHideMapTool_IHandler")]
		public override unsafe void HideMapTool (int p0)
		{
			const string __id = "hideMapTool.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}


		/// <summary>
		/// Returns the Java boolean for the given button. A null button is passed through as Java
		/// null.
		/// </summary>
		[global::Android.Runtime.Register ("isCustomButtonVisible", "(Lcom/dorleren/android/fleet/api/NavigationProvider$CustomButton;)Z", "GetIsCustomButtonVisible_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Handler")]
		public override unsafe bool IsCustomButtonVisible (global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.CustomButton p0)
		{
			const string __id = "isCustomButtonVisible.(Lcom/dorleren/android/fleet/api/NavigationProvider$CustomButton;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				bool __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}


		/// <summary>
		/// Read counterpart of SetRouteAvoidanceEnabled further down. Both take the same
		/// RouteAvoidance object as their first argument.
		/// </summary>
		[global::Android.Runtime.Register ("isRouteAvoidanceEnabled", "(Lcom/dorleren/android/fleet/api/NavigationProvider$RouteAvoidance;)Z", "GetIsRouteAvoidanceEnabled_Lcom_dorleren_android_fleet_api_NavigationProvider_RouteAvoidance_Handler")]
		public override unsafe bool IsRouteAvoidanceEnabled (global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.RouteAvoidance p0)
		{
			const string __id = "isRouteAvoidanceEnabled.(Lcom/dorleren/android/fleet/api/NavigationProvider$RouteAvoidance;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				bool __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}


		/// <summary>
		/// Two obsolete overloads of setAndLockTruckMode: this one takes only the profile, and the
		/// next one adds a double.
		/// </summary>
		[global::Android.Runtime.Register ("setAndLockTruckMode", "(Lcom/dorleren/android/fleet/api/TruckProfile;)V", "GetSetAndLockTruckMode_Lcom_dorleren_android_fleet_api_TruckProfile_Handler")]
		[Obsolete ("deprecated")]
		public override unsafe void SetAndLockTruckMode (global::Com.Dorleren.Android.Fleet.Api.TruckProfile p0)
		{
			const string __id = "setAndLockTruckMode.(Lcom/dorleren/android/fleet/api/TruckProfile;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}


		/// <summary>
		/// The signature (L...TruckProfile;D)V gives two slots, with the profile handle first and
		/// the double second. JNI reads arguments by position, so the slot order must follow the
		/// signature.
		/// </summary>
		[global::Android.Runtime.Register ("setAndLockTruckMode", "(Lcom/dorleren/android/fleet/api/TruckProfile;D)V", "GetSetAndLockTruckMode_Lcom_dorleren_android_fleet_api_TruckProfile_DHandler")]
		[Obsolete ("deprecated")]
		public override unsafe void SetAndLockTruckMode (global::Com.Dorleren.Android.Fleet.Api.TruckProfile p0, double p1)
		{
			const string __id = "setAndLockTruckMode.(Lcom/dorleren/android/fleet/api/TruckProfile;D)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}


		/// <summary>
		/// The non-obsolete counterpart taking a VehicleProfile. Together with the double overload
		/// below, it mirrors the SetAndLockTruckMode pair.
		/// </summary>
		[global::Android.Runtime.Register ("setAndLockVehicleMode", "(Lcom/dorleren/android/fleet/api/VehicleProfile;)V", "GetSetAndLockVehicleMode_Lcom_dorleren_android_fleet_api_VehicleProfile_Handler")]
		public override unsafe void SetAndLockVehicleMode (global::Com.Dorleren.Android.Fleet.Api.VehicleProfile p0)
		{
			const string __id = "setAndLockVehicleMode.(Lcom/dorleren/android/fleet/api/VehicleProfile;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}


		/// <summary>
		/// Same two-slot layout as the truck version: slot 0 holds the profile handle (zero for
		/// null), and slot 1 holds the double.
		/// </summary>
		[global::Android.Runtime.Register ("setAndLockVehicleMode", "(Lcom/dorleren/android/fleet/api/VehicleProfile;D)V", "GetSetAndLockVehicleMode_Lcom_dorleren_android_fleet_api_VehicleProfile_DHandler")]
		public override unsafe void SetAndLockVehicleMode (global::Com.Dorleren.Android.Fleet.Api.VehicleProfile p0, double p1)
		{
			const string __id = "setAndLockVehicleMode.(Lcom/dorleren/android/fleet/api/VehicleProfile;D)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}


		/// <summary>
		/// Four setCustomButton overloads differ in their trailing parameters: three Bitmaps or a
		/// PredefinedIcon plus ButtonSeverity, then a ComponentName or a String. Each has its own
		/// __id, so the Java overload is fixed by signature, not by runtime argument values.
		/// </summary>
		[global::Android.Runtime.Register ("setCustomButton", "(Lcom/dorleren/android/fleet/api/NavigationProvider$CustomButton;Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;Landroid/content/ComponentName;)V", "GetSetCustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Landroid_content_ComponentName_Handler")]
		public override unsafe void SetCustomButton (global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.CustomButton p0, global::Android.Graphics.Bitmap p1, global::Android.Graphics.Bitmap p2, global::Android.Graphics.Bitmap p3, global::Android.Content.ComponentName p4)
		{
			const string __id = "setCustomButton.(Lcom/dorleren/android/fleet/api/NavigationProvider$CustomButton;Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;Landroid/content/ComponentName;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				// Any of the five objects may be null. Each slot independently becomes a zero
				// handle in that case.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				__args [4] = new JniArgumentValue ((p4 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}


		[global::Android.Runtime.Register ("setCustomButton", "(Lcom/dorleren/android/fleet/api/NavigationProvider$CustomButton;Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;Ljava/lang/String;)V", "GetSetCustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Ljava_lang_String_Handler")]
		public override unsafe void SetCustomButton (global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.CustomButton p0, global::Android.Graphics.Bitmap p1, global::Android.Graphics.Bitmap p2, global::Android.Graphics.Bitmap p3, string p4)
		{
			const string __id = "setCustomButton.(Lcom/dorleren/android/fleet/api/NavigationProvider$CustomButton;Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;Ljava/lang/String;)V";
			// Only the string needs a new Java reference. The three bitmaps and the button borrow
			// their existing handles.
			IntPtr native_p4 = global::Android.Runtime.JNIEnv.NewString (p4);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				// The string slot uses the reference made before the try. It is the only one of
				// the five that the finally block deletes.
				__args [4] = new JniArgumentValue (native_p4);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
			}
		}


		/// <summary>
		/// This overload has four slots, all object handles, with no string to convert and
		/// therefore no cleanup in finally.
		/// </summary>
		[global::Android.Runtime.Register ("setCustomButton", "(Lcom/dorleren/android/fleet/api/NavigationProvider$CustomButton;Lcom/dorleren/android/fleet/api/NavigationProvider$PredefinedIcon;Lcom/dorleren/android/fleet/api/NavigationProvider$ButtonSeverity;Landroid/content/ComponentName;)V", "GetSetCustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_PredefinedIcon_Lcom_dorleren_android_fleet_api_NavigationProvider_ButtonSeverity_Landroid_content_ComponentName_Handler")]
		public override unsafe void SetCustomButton (global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.CustomButton p0, global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon p1, global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.ButtonSeverity p2, global::Android.Content.ComponentName p3)
		{
			const string __id = "setCustomButton.(Lcom/dorleren/android/fleet/api/NavigationProvider$CustomButton;Lcom/dorleren/android/fleet/api/NavigationProvider$PredefinedIcon;Lcom/dorleren/android/fleet/api/NavigationProvider$ButtonSeverity;Landroid/content/ComponentName;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}


		/// <summary>
		/// The same icon-and-severity form, but ending in a String. That String needs a NewString
		/// reference and a matching delete.
		/// </summary>
		[global::Android.Runtime.Register ("setCustomButton", "(Lcom/dorleren/android/fleet/api/NavigationProvider$CustomButton;Lcom/dorleren/android/fleet/api/NavigationProvider$PredefinedIcon;Lcom/dorleren/android/fleet/api/NavigationProvider$ButtonSeverity;Ljava/lang/String;)V", "GetSetCustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_Lcom_dorleren_android_fleet_api_NavigationProvider_PredefinedIcon_Lcom_dorleren_android_fleet_api_NavigationProvider_ButtonSeverity_Ljava_lang_String_Handler")]
		public override unsafe void SetCustomButton (global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.CustomButton p0, global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon p1, global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.ButtonSeverity p2, string p3)
		{
			const string __id = "setCustomButton.(Lcom/dorleren/android/fleet/api/NavigationProvider$CustomButton;Lcom/dorleren/android/fleet/api/NavigationProvider$PredefinedIcon;Lcom/dorleren/android/fleet/api/NavigationProvider$ButtonSeverity;Ljava/lang/String;)V";
			// Created before the try, like the other string arguments, so the finally only deletes
			// a reference that exists.
			IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewString (p3);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (native_p3);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
			}
		}


		/// <summary>
		/// The signature (L...CustomButton;Z)V means the button handle goes in slot 0 and the
		/// boolean flag in slot 1.
		/// </summary>
		[global::Android.Runtime.Register ("setCustomButtonVisible", "(Lcom/dorleren/android/fleet/api/NavigationProvider$CustomButton;Z)V", "GetSetCustomButtonVisible_Lcom_dorleren_android_fleet_api_NavigationProvider_CustomButton_ZHandler")]
		public override unsafe void SetCustomButtonVisible (global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.CustomButton p0, bool p1)
		{
			const string __id = "setCustomButtonVisible.(Lcom/dorleren/android/fleet/api/NavigationProvider$CustomButton;Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}


		/// <summary>
		/// The signature (IZ)V means an int then a boolean, both primitives, so no references are
		/// created or freed.
		/// </summary>
		[global::Android.Runtime.Register ("setMapToolMenuItemEnabled", "(IZ)V", "GetSetMapToolMenuItemEnabled_IZHandler")]
		public override unsafe void SetMapToolMenuItemEnabled (int p0, bool p1)
		{
			const string __id = "setMapToolMenuItemEnabled.(IZ)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}


		/// <summary>
		/// The obsolete void form. The overload below adds a MapToolSetting argument and returns a
		/// Java int.
		/// </summary>
		[global::Android.Runtime.Register ("setMapToolWidget", "(Ljava/lang/String;I)V", "GetSetMapToolWidget_Ljava_lang_String_IHandler")]
		[Obsolete ("deprecated")]
		public override unsafe void SetMapToolWidget (string p0, int p1)
		{
			const string __id = "setMapToolWidget.(Ljava/lang/String;I)V";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}


		/// <summary>
		/// Three slots of mixed kinds: a new String reference, a primitive int, and a borrowed
		/// object handle. Only the String reference is deleted afterwards.
		/// </summary>
		[global::Android.Runtime.Register ("setMapToolWidget", "(Ljava/lang/String;ILcom/dorleren/android/fleet/api/MapToolSetting;)I", "GetSetMapToolWidget_Ljava_lang_String_ILcom_dorleren_android_fleet_api_MapToolSetting_Handler")]
		public override unsafe int SetMapToolWidget (string p0, int p1, global::Com.Dorleren.Android.Fleet.Api.MapToolSetting p2)
		{
			const string __id = "setMapToolWidget.(Ljava/lang/String;ILcom/dorleren/android/fleet/api/MapToolSetting;)I";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// The int result is read before the finally runs, so deleting the string reference
				// cannot affect the returned value.
				int __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}


		/// <summary>
		/// Write counterpart of GetOdometer. The double in slot 1 passes to Java unchanged.
		/// </summary>
		[global::Android.Runtime.Register ("setOdometer", "(Lcom/dorleren/android/fleet/api/OdometerType;D)V", "GetSetOdometer_Lcom_dorleren_android_fleet_api_OdometerType_DHandler")]
		public override unsafe void SetOdometer (global::Com.Dorleren.Android.Fleet.Api.OdometerType p0, double p1)
		{
			const string __id = "setOdometer.(Lcom/dorleren/android/fleet/api/OdometerType;D)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}


		/// <summary>
		/// The signature (L...RouteAvoidance;Z)V sets the flag for one avoidance object.
		/// IsRouteAvoidanceEnabled reads it back through a separate Java call.
		/// </summary>
		[global::Android.Runtime.Register ("setRouteAvoidanceEnabled", "(Lcom/dorleren/android/fleet/api/NavigationProvider$RouteAvoidance;Z)V", "GetSetRouteAvoidanceEnabled_Lcom_dorleren_android_fleet_api_NavigationProvider_RouteAvoidance_ZHandler")]
		public override unsafe void SetRouteAvoidanceEnabled (global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.RouteAvoidance p0, bool p1)
		{
			const string __id = "setRouteAvoidanceEnabled.(Lcom/dorleren/android/fleet/api/NavigationProvider$RouteAvoidance;Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}


		/// <summary>
		/// Sends one RouteCalculationMode handle, or Java null when p0 is null.
		/// </summary>
		[global::Android.Runtime.Register ("setRouteCalculationMode", "(Lcom/dorleren/android/fleet/api/NavigationProvider$RouteCalculationMode;)V", "GetSetRouteCalculationMode_Lcom_dorleren_android_fleet_api_NavigationProvider_RouteCalculationMode_Handler")]
		public override unsafe void SetRouteCalculationMode (global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.RouteCalculationMode p0)
		{
			const string __id = "setRouteCalculationMode.(Lcom/dorleren/android/fleet/api/NavigationProvider$RouteCalculationMode;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}


		/// <summary>
		/// Passes a SemicirclePoint handle to showLocation. No value is returned.
		/// </summary>
		[global::Android.Runtime.Register ("showLocation", "(Lcom/dorleren/android/fleet/api/SemicirclePoint;)V", "GetShowLocation_Lcom_dorleren_android_fleet_api_SemicirclePoint_Handler")]
		public override unsafe void ShowLocation (global::Com.Dorleren.Android.Fleet.Api.SemicirclePoint p0)
		{
			const string __id = "showLocation.(Lcom/dorleren/android/fleet/api/SemicirclePoint;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}


		/// <summary>
		/// Two showMapTool overloads: this one takes a MapToolIdentifier object, and the next an
		/// int. Both return the Java boolean unchanged.
		/// </summary>
		[global::Android.Runtime.Register ("showMapTool", "(Lcom/dorleren/android/fleet/api/MapToolIdentifier;)Z", "GetShowMapTool_Lcom_dorleren_android_fleet_api_MapToolIdentifier_Handler")]
		public override unsafe bool ShowMapTool (global::Com.Dorleren.Android.Fleet.Api.MapToolIdentifier p0)
		{
			const string __id = "showMapTool.(Lcom/dorleren/android/fleet/api/MapToolIdentifier;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				bool __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}


		/// <summary>
		/// The int overload. The value goes to Java as is.
		/// </summary>
		[global::Android.Runtime.Register ("showMapTool", "(I)Z", "GetShowMapTool_IHandler")]
		public override unsafe bool ShowMapTool (int p0)
		{
			const string __id = "showMapTool.(I)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				bool __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}


		/// <summary>
		/// Takes a PageIdentifier and returns the Java boolean result. A null page is passed as
		/// Java null.
		/// </summary>
		[global::Android.Runtime.Register ("showPage", "(Lcom/dorleren/android/fleet/api/PageIdentifier;)Z", "GetShowPage_Lcom_dorleren_android_fleet_api_PageIdentifier_Handler")]
		public override unsafe bool ShowPage (global::Com.Dorleren.Android.Fleet.Api.PageIdentifier p0)
		{
			const string __id = "showPage.(Lcom/dorleren/android/fleet/api/PageIdentifier;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				bool __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}


		/// <summary>
		/// Three startNavigation overloads, told apart by signature: point only; point plus
		/// boolean; point plus int plus AddViaType.
		/// </summary>
		[global::Android.Runtime.Register ("startNavigation", "(Lcom/dorleren/android/fleet/api/SemicirclePoint;)V", "GetStartNavigation_Lcom_dorleren_android_fleet_api_SemicirclePoint_Handler")]
		public override unsafe void StartNavigation (global::Com.Dorleren.Android.Fleet.Api.SemicirclePoint p0)
		{
			const string __id = "startNavigation.(Lcom/dorleren/android/fleet/api/SemicirclePoint;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}


		/// <summary>
		/// The signature (L...SemicirclePoint;Z)V: the point handle goes in slot 0 and the boolean
		/// in slot 1.
		/// </summary>
		[global::Android.Runtime.Register ("startNavigation", "(Lcom/dorleren/android/fleet/api/SemicirclePoint;Z)V", "GetStartNavigation_Lcom_dorleren_android_fleet_api_SemicirclePoint_ZHandler")]
		public override unsafe void StartNavigation (global::Com.Dorleren.Android.Fleet.Api.SemicirclePoint p0, bool p1)
		{
			const string __id = "startNavigation.(Lcom/dorleren/android/fleet/api/SemicirclePoint;Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}


		/// <summary>
		/// Mixes an object handle, a primitive int, and a second object handle in three slots. Null
		/// for either object is sent as Java null.
		/// </summary>
		[global::Android.Runtime.Register ("startNavigation", "(Lcom/dorleren/android/fleet/api/SemicirclePoint;ILcom/dorleren/android/fleet/api/NavigationProvider$AddViaType;)V", "GetStartNavigation_Lcom_dorleren_android_fleet_api_SemicirclePoint_ILcom_dorleren_android_fleet_api_NavigationProvider_AddViaType_Handler")]
		public override unsafe void StartNavigation (global::Com.Dorleren.Android.Fleet.Api.SemicirclePoint p0, int p1, global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.AddViaType p2)
		{
			const string __id = "startNavigation.(Lcom/dorleren/android/fleet/api/SemicirclePoint;ILcom/dorleren/android/fleet/api/NavigationProvider$AddViaType;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}


		/// <summary>
		/// A managed IList cannot cross JNI directly, so it is turned into a Java list before the
		/// call.
		/// </summary>
		[global::Android.Runtime.Register ("startTrip", "(Ljava/util/List;I)V", "GetStartTrip_Ljava_util_List_IHandler")]
		public override unsafe void StartTrip (global::System.Collections.Generic.IList<global::Com.Dorleren.Android.Fleet.Api.TripPoint> p0, int p1)
		{
			const string __id = "startTrip.(Ljava/util/List;I)V";
			// ToLocalJniHandle builds a local reference to a Java list holding the managed items.
			// It runs before the try so the finally only deletes a handle that exists.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Dorleren.Android.Fleet.Api.TripPoint>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Frees the temporary Java list reference once startTrip has returned or thrown.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}


		/// <summary>
		/// No arguments and no result. It forwards to Java unlockVehicleMode.
		/// </summary>
		[global::Android.Runtime.Register ("unlockVehicleMode", "()V", "GetUnlockVehicleModeHandler")]
		public override unsafe void UnlockVehicleMode ()
		{
			const string __id = "unlockVehicleMode.()V";
			try {
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Protected overrides from here on are callable only within the class hierarchy. They
		/// still go through the same virtual JNI dispatch as the public members.
		/// </summary>
		protected override unsafe string BindServiceAction {
			[global::Android.Runtime.Register ("getBindServiceAction", "()Ljava/lang/String;", "GetGetBindServiceActionHandler")]
			get {
				const string __id = "getBindServiceAction.()Ljava/lang/String;";
			try {
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
		}

		/// <summary>
		/// Returns the Java string converted by GetString. A Java null comes back as a C# null.
		/// </summary>
		protected override unsafe string ServicePackageName {
			[global::Android.Runtime.Register ("getServicePackageName", "()Ljava/lang/String;", "GetGetServicePackageNameHandler")]
			get {
				const string __id = "getServicePackageName.()Ljava/lang/String;";
			try {
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
		}

		/// <summary>
		/// A protected boolean query forwarded to checkServiceReady and returned unchanged.
		/// </summary>
		[global::Android.Runtime.Register ("checkServiceReady", "()Z", "GetCheckServiceReadyHandler")]
		protected override unsafe bool CheckServiceReady ()
		{
			const string __id = "checkServiceReady.()Z";
			try {
				bool __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}


		/// <summary>
		/// IBinder is a managed interface, so the argument is cast to Java.Lang.Object to reach its
		/// Handle. A non-null binder that does not derive from Java.Lang.Object would make this
		/// cast throw InvalidCastException.
		/// </summary>
		[global::Android.Runtime.Register ("connectServiceInterface", "(Landroid/os/IBinder;)V", "GetConnectServiceInterface_Landroid_os_IBinder_Handler")]
		protected override unsafe void ConnectServiceInterface (global::Android.OS.IBinder p0)
		{
			const string __id = "connectServiceInterface.(Landroid/os/IBinder;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}


		/// <summary>
		/// A void call with no arguments, forwarded to disconnectServiceInterface.
		/// </summary>
		[global::Android.Runtime.Register ("disconnectServiceInterface", "()V", "GetDisconnectServiceInterfaceHandler")]
		protected override unsafe void DisconnectServiceInterface ()
		{
			const string __id = "disconnectServiceInterface.()V";
			try {
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}

	}
}
