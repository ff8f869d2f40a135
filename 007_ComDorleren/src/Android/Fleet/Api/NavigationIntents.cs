/*
 * Holds the names a caller uses with Android intents: action strings, one category, extra keys and
 * two search radius limits. They are C# constants tied by Register to Java fields of the same
 * names. Because they are const, reading them needs no Java object or JNI call, and their values
 * are compiled into any assembly that uses them. The nested SettingsSubMenu class holds eleven
 * string constants, each equal to its own field name. Both classes also carry the peer plumbing
 * that lets a Java instance be created or wrapped. Constructing a SettingsSubMenu needs a
 * NavigationIntents instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Android.Fleet.Api {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NavigationIntents']"
	[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/NavigationIntents", DoNotGenerateAcw=true)]
	public partial class NavigationIntents : global::Java.Lang.Object {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NavigationIntents']/class[@name='SettingsSubMenu']"
		[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/NavigationIntents$SettingsSubMenu", DoNotGenerateAcw=true)]
		public partial class SettingsSubMenu : global::Java.Lang.Object {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NavigationIntents']/class[@name='SettingsSubMenu']/field[@name='DEVICE_ABOUT']"
			[Register ("DEVICE_ABOUT")]
			public const string DeviceAbout = (string) "DEVICE_ABOUT";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NavigationIntents']/class[@name='SettingsSubMenu']/field[@name='DEVICE_EULAS']"
			[Register ("DEVICE_EULAS")]
			public const string DeviceEulas = (string) "DEVICE_EULAS";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NavigationIntents']/class[@name='SettingsSubMenu']/field[@name='DISPLAY']"
			[Register ("DISPLAY")]
			public const string Display = (string) "DISPLAY";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NavigationIntents']/class[@name='SettingsSubMenu']/field[@name='LANGUAGE_AND_KEYBOARD']"
			[Register ("LANGUAGE_AND_KEYBOARD")]
			public const string LanguageAndKeyboard = (string) "LANGUAGE_AND_KEYBOARD";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NavigationIntents']/class[@name='SettingsSubMenu']/field[@name='MAP_AND_VEHICLE']"
			[Register ("MAP_AND_VEHICLE")]
			public const string MapAndVehicle = (string) "MAP_AND_VEHICLE";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NavigationIntents']/class[@name='SettingsSubMenu']/field[@name='NAVIGATION']"
			[Register ("NAVIGATION")]
			public const string Navigation = (string) "NAVIGATION";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NavigationIntents']/class[@name='SettingsSubMenu']/field[@name='PROXIMITY_ALERTS']"
			[Register ("PROXIMITY_ALERTS")]
			public const string ProximityAlerts = (string) "PROXIMITY_ALERTS";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NavigationIntents']/class[@name='SettingsSubMenu']/field[@name='SOUND']"
			[Register ("SOUND")]
			public const string Sound = (string) "SOUND";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NavigationIntents']/class[@name='SettingsSubMenu']/field[@name='TRAFFIC']"
			[Register ("TRAFFIC")]
			public const string Traffic = (string) "TRAFFIC";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NavigationIntents']/class[@name='SettingsSubMenu']/field[@name='TRUCK_PROFILE']"
			[Register ("TRUCK_PROFILE")]
			public const string TruckProfile = (string) "TRUCK_PROFILE";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NavigationIntents']/class[@name='SettingsSubMenu']/field[@name='UNITS_AND_TIME']"
			[Register ("UNITS_AND_TIME")]
			public const string UnitsAndTime = (string) "UNITS_AND_TIME";

			/// <summary>
			/// JNI class reference for the nested class. Its JNI name puts a dollar sign between
			/// the outer and inner class names, which is how JNI spells nested Java classes.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Gives the base class this nested type's own member table, which is separate from the
			/// outer class's. Constructor lookups for SettingsSubMenu never go through
			/// NavigationIntents._members.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Lets the runtime tell an instance of exactly SettingsSubMenu from a managed subclass
			/// of it when it dispatches calls.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// The managed side of the same check, reporting the type registered with _members.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Created once, when the type is first used, from the dollar-sign class name. Every
			/// constructor call resolves the Java class through this name.
			/// </summary>
			internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dorleren/android/fleet/api/NavigationIntents$SettingsSubMenu", typeof (SettingsSubMenu));

			/// <summary>
			/// Used when Java hands over an existing SettingsSubMenu. No outer instance is needed
			/// on this path because the Java object already exists.
			/// </summary>
			protected SettingsSubMenu (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NavigationIntents']/class[@name='SettingsSubMenu']/constructor[@name='NavigationIntents.SettingsSubMenu' and count(parameter)=1 and parameter[1][@type='NavigationIntents']]"
			[Register (".ctor", "(Lcom/dorleren/android/fleet/api/NavigationIntents;)V", "")]
			public unsafe SettingsSubMenu (global::Com.Dorleren.Android.Fleet.Api.NavigationIntents __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The nested Java class takes its outer NavigationIntents instance as a
				// constructor argument. The signature is therefore built from the declaring type's
				// JNI name and resolves to "(Lcom/dorleren/android/fleet/api/NavigationIntents;)V".
				string signature = "(L" + JNIEnv.GetJniName (this.GetType ().DeclaringType) + ";)V";
				// An attached handle means the Java object already exists, so the body stops here
				// before making another one.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// A single slot for the outer instance, which the Java constructor receives as its
				// only argument.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null __self is passed as a zero handle, which JNI reads as Java null. Whether
				// that is accepted is up to the Java constructor.
				__args [0] = new JniArgumentValue (((object) __self) == null ? IntPtr.Zero : ((global::Java.Lang.Object) (object) __self).Handle);
				// Start looks up the constructor from the computed signature. It returns a local
				// reference to either a fully created object or a merely allocated one, depending
				// on whether this.GetType() is SettingsSubMenu itself or a managed subclass.
				var __r = _members.InstanceMethods.StartCreateInstance (signature, this.GetType (), __args);
				// Ownership of the local reference passes to this wrapper before Finish runs. That
				// way, callbacks made during the Java constructor can find this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction using the same signature string. Start and Finish must
				// agree on the signature, or they would refer to different constructors.
				_members.InstanceMethods.FinishCreateInstance (signature, this, __args);
			}

		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NavigationIntents']/field[@name='ACTION_CANCEL_NAVIGATION']"
		[Register ("ACTION_CANCEL_NAVIGATION")]
		public const string ActionCancelNavigation = (string) "com.dorleren.android.fleet.intent.action.CANCEL_NAVIGATION";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NavigationIntents']/field[@name='ACTION_NAVSEARCHER_REQUEST_NEAREST_ADDRESS']"
		[Register ("ACTION_NAVSEARCHER_REQUEST_NEAREST_ADDRESS")]
		public const string ActionNavsearcherRequestNearestAddress = (string) "com.dorleren.android.fleet.intent.action.NAVSEARCHER_REQUEST_NEAREST_ADDRESS";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NavigationIntents']/field[@name='ACTION_NAVSEARCHER_REQUEST_NEAREST_INTERSECTION']"
		[Register ("ACTION_NAVSEARCHER_REQUEST_NEAREST_INTERSECTION")]
		public const string ActionNavsearcherRequestNearestIntersection = (string) "com.dorleren.android.fleet.intent.action.NAVSEARCHER_REQUEST_NEAREST_INTERSECTION";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NavigationIntents']/field[@name='ACTION_OVERRIDE_SETTINGS_APP']"
		[Register ("ACTION_OVERRIDE_SETTINGS_APP")]
		public const string ActionOverrideSettingsApp = (string) "com.dorleren.android.fleet.intent.action.OVERRIDE_SETTINGS_APP";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NavigationIntents']/field[@name='ACTION_SHOW_PAGE']"
		[Register ("ACTION_SHOW_PAGE")]
		public const string ActionShowPage = (string) "com.dorleren.android.fleet.intent.action.SHOW_PAGE";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NavigationIntents']/field[@name='ACTION_SHOW_SETTINGS']"
		[Register ("ACTION_SHOW_SETTINGS")]
		public const string ActionShowSettings = (string) "com.dorleren.action.SETTINGS";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NavigationIntents']/field[@name='ACTION_SHOW_SETTINGS_BLUETOOTH']"
		[Register ("ACTION_SHOW_SETTINGS_BLUETOOTH")]
		public const string ActionShowSettingsBluetooth = (string) "com.dorleren.action.SETTINGS_BLUETOOTH";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NavigationIntents']/field[@name='ACTION_START_NAVIGATION']"
		[Register ("ACTION_START_NAVIGATION")]
		public const string ActionStartNavigation = (string) "com.dorleren.android.fleet.intent.action.START_NAVIGATION";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NavigationIntents']/field[@name='CATEGORY_SUB_SETTINGS']"
		[Register ("CATEGORY_SUB_SETTINGS")]
		public const string CategorySubSettings = (string) "com.dorleren.intent.category.SUB_SETTINGS";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NavigationIntents']/field[@name='EXTRA_ADD_VIA_TYPE']"
		[Register ("EXTRA_ADD_VIA_TYPE")]
		public const string ExtraAddViaType = (string) "com.dorleren.android.fleet.intent.extra.ADD_VIA_TYPE";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NavigationIntents']/field[@name='EXTRA_APP_COMPONENT_NAME']"
		[Register ("EXTRA_APP_COMPONENT_NAME")]
		public const string ExtraAppComponentName = (string) "com.dorleren.android.fleet.intent.extra.COMPONENT_NAME";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NavigationIntents']/field[@name='EXTRA_DISPLAY_RELATED']"
		[Obsolete ("deprecated")]
		[Register ("EXTRA_DISPLAY_RELATED")]
		public const string ExtraDisplayRelated = (string) "displayRelated";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NavigationIntents']/field[@name='EXTRA_LATITUDE']"
		[Register ("EXTRA_LATITUDE")]
		public const string ExtraLatitude = (string) "com.dorleren.android.fleet.intent.extra.LATITUDE";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NavigationIntents']/field[@name='EXTRA_LONGITUDE']"
		[Register ("EXTRA_LONGITUDE")]
		public const string ExtraLongitude = (string) "com.dorleren.android.fleet.intent.extra.LONGITUDE";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NavigationIntents']/field[@name='EXTRA_NAVSEARCHER_REQUEST_INCLUDE_RESIDENTIAL_ROADS']"
		[Register ("EXTRA_NAVSEARCHER_REQUEST_INCLUDE_RESIDENTIAL_ROADS")]
		public const string ExtraNavsearcherRequestIncludeResidentialRoads = (string) "com.dorleren.android.fleet.intent.extra.NAVSEARCHER_INCLUDE_RESIDENTIAL_ROADS";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NavigationIntents']/field[@name='EXTRA_NAVSEARCHER_REQUEST_SEARCH_RADIUS']"
		[Register ("EXTRA_NAVSEARCHER_REQUEST_SEARCH_RADIUS")]
		public const string ExtraNavsearcherRequestSearchRadius = (string) "com.dorleren.android.fleet.intent.extra.NAVSEARCHER_REQUEST_COUNT";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NavigationIntents']/field[@name='EXTRA_NAVSEARCHER_RESULT_ADDRESS']"
		[Register ("EXTRA_NAVSEARCHER_RESULT_ADDRESS")]
		public const string ExtraNavsearcherResultAddress = (string) "com.dorleren.android.fleet.intent.extra.NAVSEARCHER_RESULT_ADDRESS";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NavigationIntents']/field[@name='EXTRA_NAVSEARCHER_RESULT_INTERSECTION_LIST']"
		[Register ("EXTRA_NAVSEARCHER_RESULT_INTERSECTION_LIST")]
		public const string ExtraNavsearcherResultIntersectionList = (string) "com.dorleren.android.fleet.intent.extra.NAVSEARCHER_RESULT_INTERSECTION_LIST";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NavigationIntents']/field[@name='EXTRA_PAGE_ID']"
		[Register ("EXTRA_PAGE_ID")]
		public const string ExtraPageId = (string) "com.dorleren.android.fleet.intent.extra.PAGE_ID";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NavigationIntents']/field[@name='EXTRA_SHOW_MAP']"
		[Register ("EXTRA_SHOW_MAP")]
		public const string ExtraShowMap = (string) "com.dorleren.android.fleet.intent.extra.SHOW_MAP";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NavigationIntents']/field[@name='EXTRA_SHOW_WHOLE_ROUTE_VIEW']"
		[Register ("EXTRA_SHOW_WHOLE_ROUTE_VIEW")]
		public const string ExtraShowWholeRouteView = (string) "com.dorleren.android.fleet.intent.extra.SHOW_WHOLE_ROUTE_VIEW";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NavigationIntents']/field[@name='EXTRA_SUB_MENU']"
		[Register ("EXTRA_SUB_MENU")]
		public const string ExtraSubMenu = (string) "subMenu";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NavigationIntents']/field[@name='NAVSEARCHER_MAX_SEARCH_RADIUS']"
		[Register ("NAVSEARCHER_MAX_SEARCH_RADIUS")]
		public const int NavsearcherMaxSearchRadius = (int) 800000;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NavigationIntents']/field[@name='NAVSEARCHER_MIN_SEARCH_RADIUS']"
		[Register ("NAVSEARCHER_MIN_SEARCH_RADIUS")]
		public const int NavsearcherMinSearchRadius = (int) 200;

		/// <summary>
		/// Class reference for com/dorleren/android/fleet/api/NavigationIntents.
		/// </summary>
		internal new static IntPtr class_ref {
			// Resolves through _members, whose peer type holds the looked-up Java class, so
			// repeated reads return the same reference.
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The outer class's own member table. Its constants do not use it, but the parameterless
		/// constructor and handle wrapping do.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class side of the exact-type check used when calls on a NavigationIntents instance
		/// are dispatched.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed side of the same check, reporting the type registered with _members.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Shared by all NavigationIntents instances and kept separate from SettingsSubMenu's
		/// table, because the two Java classes have different JNI names.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dorleren/android/fleet/api/NavigationIntents", typeof (NavigationIntents));

		/// <summary>
		/// Wraps an existing Java NavigationIntents, such as one passed back from Java, without
		/// running any Java constructor.
		/// </summary>
		protected NavigationIntents (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='NavigationIntents']/constructor[@name='NavigationIntents' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe NavigationIntents () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An attached handle means a Java object already backs this peer, so no second one is
			// created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The parameterless constructor needs no argument buffer, so null is passed for the
			// arguments. Start returns a local reference.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// With TransferLocalRef, this wrapper keeps the handle and the local reference is
			// released. Setting it before Finish lets callbacks during the Java constructor reach
			// this peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the ()V constructor when Start only allocated the object, as it does for a
			// managed subclass. Otherwise nothing further happens.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}
}
