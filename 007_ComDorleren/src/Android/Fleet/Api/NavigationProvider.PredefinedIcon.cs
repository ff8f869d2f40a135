/*
 * Binds a Java enum of icon constants as a sealed class whose values are Java objects, one static
 * property per constant. Each property reads its Java static field by name through the _members
 * table, and ValueOf and Values forward to the enum's static methods. NavigationProvider takes a
 * value of this type as the icon argument of the two SetCustomButton overloads that also take a
 * ButtonSeverity. Nothing here draws an icon; each value only names a Java constant.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Android.Fleet.Api {
	public partial class NavigationProvider
	{
		/// <summary>
		/// DoNotGenerateAcw: the Java enum already exists, so the build makes no Java class for
		/// this binding.
		/// </summary>
		[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/NavigationProvider$PredefinedIcon", DoNotGenerateAcw=true)]
		public sealed class PredefinedIcon : global::Java.Lang.Enum {
			/// <summary>
			/// Java class handle of this enum, resolved through the shared _members table.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// The base class routes its own JNI member lookups through this table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Threshold class and type identify this binding to the Java.Lang.Object base when it
			/// checks an instance's runtime type.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so icon values cannot be created in C#; the runtime builds them around
			/// Java references it already holds.
			/// </summary>
			internal PredefinedIcon (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Forwards to Java's valueOf, which accepts only the exact constant names, such as
			/// those in the Register attributes below.
			/// </summary>
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/dorleren/android/fleet/api/NavigationProvider$PredefinedIcon;", "")]
			public static unsafe NavigationProvider.PredefinedIcon ValueOf (string p0)
			{
				// A JNI string for the name; its local reference must be released after the call.
				global::System.IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
				try {
					// Single stack-allocated argument slot; it is gone once the method returns.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// The key pairs the Java method name with its JNI signature so the static
					// method can be resolved.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/dorleren/android/fleet/api/NavigationProvider$PredefinedIcon;", __args);
					// Ownership of the returned reference passes to the wrapper; a name that is
					// not a constant makes the Java call throw before this point.
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// The finally block frees the argument string whether or not valueOf threw.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Returns every icon constant of the Java enum as a new managed array.
			/// </summary>
			[Register ("values", "()[Lcom/dorleren/android/fleet/api/NavigationProvider$PredefinedIcon;", "")]
			public static unsafe NavigationProvider.PredefinedIcon[] Values ()
			{
				const string __id = "values.()[Lcom/dorleren/android/fleet/api/NavigationProvider$PredefinedIcon;";
				// No arguments, so null is passed for the argument pointer.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray wraps each element of the Java array and takes over the array's local
				// reference.
				return (NavigationProvider.PredefinedIcon[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon));		}

			/// <summary>
			/// Pattern shared by all icon properties below: a const key, one static field read and
			/// a wrapper.
			/// </summary>
			[Register ("ICON_BED")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon IconBed {
				get {
					// The key is the field name, a dot, then the JNI type descriptor of the field,
					// which must name this enum class exactly.
					const string __id = "ICON_BED.Lcom/dorleren/android/fleet/api/NavigationProvider$PredefinedIcon;";
		
					// GetObjectValue returns a local reference that this getter holds until the
					// next line passes it on.
					var __v = _members.StaticFields.GetObjectValue (__id);
					// TransferLocalRef makes the wrapper responsible for that reference; the !
					// gives no runtime null check.
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Same pattern as IconBed; only the field name in __id differs, and that string alone
			/// decides which constant is read.
			/// </summary>
			[Register ("ICON_CALENDAR")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon IconCalendar {
				get {
					const string __id = "ICON_CALENDAR.Lcom/dorleren/android/fleet/api/NavigationProvider$PredefinedIcon;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Renaming the C# property is harmless; editing the name or type descriptor in __id
			/// changes or breaks the lookup.
			/// </summary>
			[Register ("ICON_CLOCK")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon IconClock {
				get {
					const string __id = "ICON_CLOCK.Lcom/dorleren/android/fleet/api/NavigationProvider$PredefinedIcon;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// The field is looked up when the getter runs, so a constant missing on the Java side
			/// fails at that point.
			/// </summary>
			[Register ("ICON_COFFEE_BREAK")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon IconCoffeeBreak {
				get {
					const string __id = "ICON_COFFEE_BREAK.Lcom/dorleren/android/fleet/api/NavigationProvider$PredefinedIcon;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Gives the same Java constant as ValueOf with the name in the Register attribute,
			/// without creating a JNI string.
			/// </summary>
			[Register ("ICON_DOOR_AJAR")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon IconDoorAjar {
				get {
					const string __id = "ICON_DOOR_AJAR.Lcom/dorleren/android/fleet/api/NavigationProvider$PredefinedIcon;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Every access costs a JNI field read plus wrapping, so store the value if it is
			/// needed repeatedly.
			/// </summary>
			[Register ("ICON_ERRATIC_DRIVER")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon IconErraticDriver {
				get {
					const string __id = "ICON_ERRATIC_DRIVER.Lcom/dorleren/android/fleet/api/NavigationProvider$PredefinedIcon;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Values lists constants in Java declaration order, which need not match the order of
			/// the properties in this file.
			/// </summary>
			[Register ("ICON_EU_AVAILABLE")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon IconEuAvailable {
				get {
					const string __id = "ICON_EU_AVAILABLE.Lcom/dorleren/android/fleet/api/NavigationProvider$PredefinedIcon;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Can be passed as the icon argument of the SetCustomButton overloads that take a
			/// PredefinedIcon and a ButtonSeverity.
			/// </summary>
			[Register ("ICON_EU_DRIVING")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon IconEuDriving {
				get {
					const string __id = "ICON_EU_DRIVING.Lcom/dorleren/android/fleet/api/NavigationProvider$PredefinedIcon;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// The local reference from the field read is handed to the wrapper, so this getter
			/// leaves no JNI reference behind.
			/// </summary>
			[Register ("ICON_EU_REST")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon IconEuRest {
				get {
					const string __id = "ICON_EU_REST.Lcom/dorleren/android/fleet/api/NavigationProvider$PredefinedIcon;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// The ! after GetObject only tells the compiler the result is non-null.
			/// </summary>
			[Register ("ICON_EU_WORK")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon IconEuWork {
				get {
					const string __id = "ICON_EU_WORK.Lcom/dorleren/android/fleet/api/NavigationProvider$PredefinedIcon;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Read through the static-field accessor of _members, the table ValueOf and Values
			/// also use.
			/// </summary>
			[Register ("ICON_EXCESSIVE_REVVING")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon IconExcessiveRevving {
				get {
					const string __id = "ICON_EXCESSIVE_REVVING.Lcom/dorleren/android/fleet/api/NavigationProvider$PredefinedIcon;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Mapping from Java name to C# name is fixed by the Register attribute and __id, not
			/// by the C# property name.
			/// </summary>
			[Register ("ICON_EXCESS_IDLE_TIME")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon IconExcessIdleTime {
				get {
					const string __id = "ICON_EXCESS_IDLE_TIME.Lcom/dorleren/android/fleet/api/NavigationProvider$PredefinedIcon;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Read-only, because Java enum constants are final fields and the binding offers only
			/// a getter.
			/// </summary>
			[Register ("ICON_FLEET_CUSTOM_FORM")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon IconFleetCustomForm {
				get {
					const string __id = "ICON_FLEET_CUSTOM_FORM.Lcom/dorleren/android/fleet/api/NavigationProvider$PredefinedIcon;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// The value is a Java.Lang.Enum subclass, so its name and ordinal come from the Java
			/// object, not from a C# enum.
			/// </summary>
			[Register ("ICON_FLEET_MESSAGE")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon IconFleetMessage {
				get {
					const string __id = "ICON_FLEET_MESSAGE.Lcom/dorleren/android/fleet/api/NavigationProvider$PredefinedIcon;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// These values are objects, so they cannot serve as constant case labels in a C#
			/// switch.
			/// </summary>
			[Register ("ICON_FLEET_STOP_FLAG")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon IconFleetStopFlag {
				get {
					const string __id = "ICON_FLEET_STOP_FLAG.Lcom/dorleren/android/fleet/api/NavigationProvider$PredefinedIcon;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Same field-read mechanism; how the icon is shown is up to the Java side.
			/// </summary>
			[Register ("ICON_FLEET_TRUCK")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon IconFleetTruck {
				get {
					const string __id = "ICON_FLEET_TRUCK.Lcom/dorleren/android/fleet/api/NavigationProvider$PredefinedIcon;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// __id is a const, so the lookup key costs no allocation per call.
			/// </summary>
			[Register ("ICON_FUEL_PUMP")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon IconFuelPump {
				get {
					const string __id = "ICON_FUEL_PUMP.Lcom/dorleren/android/fleet/api/NavigationProvider$PredefinedIcon;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Repeated calls each give their own local reference to a wrapper, so calling this in
			/// a loop does not pile references up.
			/// </summary>
			[Register ("ICON_GENERAL_INFO")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon IconGeneralInfo {
				get {
					const string __id = "ICON_GENERAL_INFO.Lcom/dorleren/android/fleet/api/NavigationProvider$PredefinedIcon;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Only __id matters at runtime; the C# spelling IconGeneralObdii has no effect on the
			/// lookup.
			/// </summary>
			[Register ("ICON_GENERAL_OBDII")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon IconGeneralObdii {
				get {
					const string __id = "ICON_GENERAL_OBDII.Lcom/dorleren/android/fleet/api/NavigationProvider$PredefinedIcon;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// A Java enum constant is a single object, so separate reads refer to the same Java
			/// instance.
			/// </summary>
			[Register ("ICON_NO_SIGNAL")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon IconNoSignal {
				get {
					const string __id = "ICON_NO_SIGNAL.Lcom/dorleren/android/fleet/api/NavigationProvider$PredefinedIcon;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// One of three numbered icons; each is a distinct Java constant, not a number to
			/// compute with.
			/// </summary>
			[Register ("ICON_NUMBER_1")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon IconNumber1 {
				get {
					const string __id = "ICON_NUMBER_1.Lcom/dorleren/android/fleet/api/NavigationProvider$PredefinedIcon;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// There is no arithmetic link between the numbered icons; choose them by property or
			/// by name through ValueOf.
			/// </summary>
			[Register ("ICON_NUMBER_2")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon IconNumber2 {
				get {
					const string __id = "ICON_NUMBER_2.Lcom/dorleren/android/fleet/api/NavigationProvider$PredefinedIcon;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// ValueOf with the name in this Register attribute returns this same Java constant.
			/// </summary>
			[Register ("ICON_NUMBER_3")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon IconNumber3 {
				get {
					const string __id = "ICON_NUMBER_3.Lcom/dorleren/android/fleet/api/NavigationProvider$PredefinedIcon;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Same static field read; the constant's position in Values comes from the Java enum.
			/// </summary>
			[Register ("ICON_TASK_LIST")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon IconTaskList {
				get {
					const string __id = "ICON_TASK_LIST.Lcom/dorleren/android/fleet/api/NavigationProvider$PredefinedIcon;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Like the others, a wrong descriptor in __id would make the lookup fail when this
			/// getter runs.
			/// </summary>
			[Register ("ICON_TEMPERATURE")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon IconTemperature {
				get {
					const string __id = "ICON_TEMPERATURE.Lcom/dorleren/android/fleet/api/NavigationProvider$PredefinedIcon;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Read on demand from the Java class; nothing is stored in the managed class between
			/// calls.
			/// </summary>
			[Register ("ICON_TIRE_PRESSURE")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon IconTirePressure {
				get {
					const string __id = "ICON_TIRE_PRESSURE.Lcom/dorleren/android/fleet/api/NavigationProvider$PredefinedIcon;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Passing the result to SetCustomButton hands the Java constant itself to the
			/// provider.
			/// </summary>
			[Register ("ICON_TRAFFIC")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon IconTraffic {
				get {
					const string __id = "ICON_TRAFFIC.Lcom/dorleren/android/fleet/api/NavigationProvider$PredefinedIcon;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Same lookup pattern as above, keyed by the Java field name in __id.
			/// </summary>
			[Register ("ICON_VEHICLE_MAINTENANCE")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon IconVehicleMaintenance {
				get {
					const string __id = "ICON_VEHICLE_MAINTENANCE.Lcom/dorleren/android/fleet/api/NavigationProvider$PredefinedIcon;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Each read crosses JNI once for the field and once more to wrap it.
			/// </summary>
			[Register ("ICON_WEATHER")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon IconWeather {
				get {
					const string __id = "ICON_WEATHER.Lcom/dorleren/android/fleet/api/NavigationProvider$PredefinedIcon;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Last constant in this file; its index in Values still follows the Java declaration
			/// order.
			/// </summary>
			[Register ("ICON_WEIGH_SCALE")]
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon IconWeighScale {
				get {
					const string __id = "ICON_WEIGH_SCALE.Lcom/dorleren/android/fleet/api/NavigationProvider$PredefinedIcon;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.PredefinedIcon> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Names the Java enum and this managed type; initialized before the first member above
			/// reads it.
			/// </summary>
			internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dorleren/android/fleet/api/NavigationProvider$PredefinedIcon", typeof (PredefinedIcon));
		}
	}
}
