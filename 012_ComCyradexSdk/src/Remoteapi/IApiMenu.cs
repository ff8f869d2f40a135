/*
 * Gives managed code access to one Java class with a static entry point and to thirteen nested
 * classes that hold int constants, each bound to its Java counterpart by JNI name. OnMenuCommand
 * packs its three ints into a JNI argument buffer and calls the matching static Java method, so no
 * instance is involved. Each class keeps its own static JniPeerMembers, and the class handle,
 * JniPeerMembers, ThresholdClass and ThresholdType are all read from it, which makes that object
 * the only shared state per type. Instances come either from the handle-wrapping constructor, for
 * Java objects that already exist, or from the parameterless one, which checks for an existing
 * handle and then creates the Java object in two steps. The constants are C# const values, so
 * callers compile the numbers in and read them without any JNI call.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Com.Cyradex.Sdk.Remoteapi
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu']"
	[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/ApiMenu", DoNotGenerateAcw=true)]
	public class ApiMenu : global::Java.Lang.Object {

		/// <summary>
		/// Holds the JNI class name and the managed type used for every JNI call this class makes.
		/// Packages are separated by '/' as JNI requires, so renaming the Java class means changing
		/// this string and the Register attribute above together.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/cyradex/sdk/remoteapi/ApiMenu", typeof (ApiMenu));
		
		/// <summary>
		/// Exposes the raw JNI class handle held by _members; it is not a new reference handed to
		/// the caller, so the caller should not release it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				// Reads through JniPeerType on every call instead of caching the IntPtr, so the
				// value always comes from the same object that performs the calls.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this class's member table, so JNI work the base does for
		/// an instance targets ApiMenu's Java class rather than java.lang.Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the base class the Java class at which this binding stops; it is the same handle
		/// that class_ref returns.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type _members was built with, ApiMenu. The base compares it with an
		/// instance's runtime type to tell a plain ApiMenu from a managed subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists and runs no Java constructor. transfer says
		/// whether the reference passed in now belongs to this peer, as with TransferLocalRef, or
		/// stays with the caller, as with DoNotTransfer.
		/// </summary>
		protected ApiMenu (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu']/constructor[@name='ApiMenu' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ApiMenu () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passed IntPtr.Zero, so a non-zero handle here means a Java object was
			// attached to this instance before the body ran. Returning early stops a second Java
			// object from being created for the same peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The Java constructor "()V" takes no arguments, so the buffer has zero slots; a
				// pointer is still built because both creation calls take one.
				JniArgumentValue* __args = stackalloc JniArgumentValue [0];
				// Passing GetType() instead of typeof(ApiMenu) lets a managed subclass be created
				// through its own registered Java type. The result is a JNI reference that is not
				// yet attached to this peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), __args);
				// Attaches the new reference and gives its ownership to this peer. This has to
				// happen before FinishCreateInstance, which acts on this and needs Handle to be
				// set.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same "()V" signature used to start it; the two
				// signature strings must stay identical.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu']/method[@name='onMenuCommand' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("onMenuCommand", "(III)V", "")]
		public static unsafe void OnMenuCommand (int p0, int p1, int p2)
		{
			// The key is the Java method name, a dot, and its JNI signature. (III)V means three
			// int parameters and a void result, so adding or retyping a parameter means changing
			// this string and the Register attribute in step.
			const string __id = "onMenuCommand.(III)V";
			try {
				// Allocates one slot per int parameter on the stack, so each call makes no managed
				// allocation; the buffer lives only until this method returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Slots are filled in parameter order. For example, OnMenuCommand(7, 8, 9) gives
				// the Java method 7, 8 and 9 as its first, second and third int, with no
				// conversion or checks.
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				// Calls the static method on the Java class itself, so no ApiMenu instance or
				// handle is needed; a Java exception raised by the method is reported through this
				// call.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.ID']"
		[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/ApiMenu$ID", DoNotGenerateAcw=true)]
		public class ID : global::Java.Lang.Object {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.ID']/field[@name='ID_MENU_BROWSE_MAP']"
			[Register ("ID_MENU_BROWSE_MAP")]
			public const int IdMenuBrowseMap = 58;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.ID']/field[@name='ID_MENU_CONTEXT']"
			[Register ("ID_MENU_CONTEXT")]
			public const int IdMenuContext = 10;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.ID']/field[@name='ID_MENU_DEMONSTRATE']"
			[Register ("ID_MENU_DEMONSTRATE")]
			public const int IdMenuDemonstrate = 4;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.ID']/field[@name='ID_MENU_EXTRAS']"
			[Register ("ID_MENU_EXTRAS")]
			public const int IdMenuExtras = 12;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.ID']/field[@name='ID_MENU_MAIN']"
			[Register ("ID_MENU_MAIN")]
			public const int IdMenuMain = 1;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.ID']/field[@name='ID_MENU_MAIN_ALTERNATIVE']"
			[Register ("ID_MENU_MAIN_ALTERNATIVE")]
			public const int IdMenuMainAlternative = 106;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.ID']/field[@name='ID_MENU_MANAGE_POI']"
			[Register ("ID_MENU_MANAGE_POI")]
			public const int IdMenuManagePoi = 2;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.ID']/field[@name='ID_MENU_NAVIGATE_TO']"
			[Register ("ID_MENU_NAVIGATE_TO")]
			public const int IdMenuNavigateTo = 5;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.ID']/field[@name='ID_MENU_POI_ADD']"
			[Register ("ID_MENU_POI_ADD")]
			public const int IdMenuPoiAdd = 60;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.ID']/field[@name='ID_MENU_SETTINGS']"
			[Register ("ID_MENU_SETTINGS")]
			public const int IdMenuSettings = 131;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.ID']/field[@name='ID_MENU_SETTINGS_GPS']"
			[Register ("ID_MENU_SETTINGS_GPS")]
			public const int IdMenuSettingsGps = 328;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.ID']/field[@name='ID_MENU_SETTINGS_HOME_LOCATION']"
			[Register ("ID_MENU_SETTINGS_HOME_LOCATION")]
			public const int IdMenuSettingsHomeLocation = 308;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.ID']/field[@name='ID_MENU_TRAFFIC']"
			[Register ("ID_MENU_TRAFFIC")]
			public const int IdMenuTraffic = 132;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.ID']/field[@name='ID_MENU_VIEW_ROUTE']"
			[Register ("ID_MENU_VIEW_ROUTE")]
			public const int IdMenuViewRoute = 3;

			/// <summary>
			/// Member table for the nested Java class ApiMenu$ID, written with '$' as JNI names
			/// nested classes. Its fourteen constants reuse the names of sibling classes:
			/// ApiMenu.ID.IdMenuBrowseMap is the int 58, while ApiMenu.IdMenuBrowseMap is a class,
			/// so qualify with ID. Two names, IdMenuPoiAdd and IdMenuSettingsHomeLocation, have no
			/// sibling class.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/cyradex/sdk/remoteapi/ApiMenu$ID", typeof (ID));

			/// <summary>
			/// Resolves ApiMenu$ID's own class handle; each nested class has its own table and
			/// shares nothing with ApiMenu.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Points the base at ID's member table so that JNI work for an ID instance targets
			/// ApiMenu$ID.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// The threshold class is ApiMenu$ID, the same handle class_ref gives.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Returns typeof(ID) from the member table; only a managed subclass of ID has a
			/// runtime type that differs from it.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing ApiMenu$ID object. The constants above are const, so using them
			/// never needs an instance. Their values are compiled into callers and never compared
			/// with the Java fields at run time, so a change here only reaches callers after they
			/// are rebuilt.
			/// </summary>
			protected ID (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.ID']/constructor[@name='ApiMenu.ID' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe ID () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Same early return as in ApiMenu's constructor: a handle that is already set
				// means a Java object is already attached.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [0];
					// Creation starts for GetType(), so a subclass of ID is built through its own
					// Java type.
					var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), __args);
					// The local reference from the first step is taken over by this peer before
					// construction is finished.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Finishes the "()V" construction on the peer that is now attached.
					_members.InstanceMethods.FinishCreateInstance ("()V", this, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuBrowseMap']"
		[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/ApiMenu$IdMenuBrowseMap", DoNotGenerateAcw=true)]
		public class IdMenuBrowseMap : global::Java.Lang.Object {
			
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuBrowseMap']/field[@name='ON_SHOW_MENU']"
			[Register ("ON_SHOW_MENU")]
			public const int OnShowMenu = 1;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuBrowseMap']/field[@name='ON_MENU_FIND']"
			[Register ("ON_MENU_FIND")]
			public const int OnMenuFind = 50;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuBrowseMap']/field[@name='ON_MENU_SHOW_CURRENT_POSITION']"
			[Register ("ON_MENU_SHOW_CURRENT_POSITION")]
			public const int OnMenuShowCurrentPosition = 51;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuBrowseMap']/field[@name='ON_MENU_SHOW_ROUTE']"
			[Register ("ON_MENU_SHOW_ROUTE")]
			public const int OnMenuShowRoute = 52;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuBrowseMap']/field[@name='ON_MENU_DISPLAY_POIS']"
			[Register ("ON_MENU_DISPLAY_POIS")]
			public const int OnMenuDisplayPois = 53;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuBrowseMap']/field[@name='ON_MENU_SHOW_CITY']"
			[Register ("ON_MENU_SHOW_CITY")]
			public const int OnMenuShowCity = 54;

			/// <summary>
			/// Member table for ApiMenu$IdMenuBrowseMap. Its six constants are 1 and 50 through 54.
			/// OnShowMenu = 1 has the same value as IdMenuSettingsGps.OnShowMenu and ID.IdMenuMain,
			/// so one switch that uses more than one of these as case labels will not compile
			/// because of duplicate case values.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/cyradex/sdk/remoteapi/ApiMenu$IdMenuBrowseMap", typeof (IdMenuBrowseMap));
			
			/// <summary>
			/// Class handle for ApiMenu$IdMenuBrowseMap, owned by this class's _members.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Gives the base this nested class's member table rather than ApiMenu's.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Threshold class for IdMenuBrowseMap; it matches class_ref.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Yields typeof(IdMenuBrowseMap), the type the member table was created with.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing ApiMenu$IdMenuBrowseMap reference; transfer decides who releases
			/// it.
			/// </summary>
			protected IdMenuBrowseMap (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuBrowseMap']/constructor[@name='ApiMenu.IdMenuBrowseMap' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe IdMenuBrowseMap () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips Java creation when a handle is already present, which avoids a second Java
				// object.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [0];
					// Starts creating the Java object for the runtime type, which lets managed
					// subclasses map to their own Java type.
					var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), __args);
					// The peer becomes the owner of the local reference; FinishCreateInstance
					// below depends on Handle being set first.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuContext']"
		[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/ApiMenu$IdMenuContext", DoNotGenerateAcw=true)]
		public class IdMenuContext : global::Java.Lang.Object {
			
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuContext']/field[@name='ON_CONTEXT_IMPORTANT_PLACES']"
			[Register ("ON_CONTEXT_IMPORTANT_PLACES")]
			public const int OnContextImportantPlaces = 410;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuContext']/field[@name='ON_CONTEXT_AVOID_NEXT']"
			[Register ("ON_CONTEXT_AVOID_NEXT")]
			public const int OnContextAvoidNext = 411;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuContext']/field[@name='ON_CONTEXT_MEMORIZE']"
			[Register ("ON_CONTEXT_MEMORIZE")]
			public const int OnContextMemorize = 412;

			/// <summary>
			/// Member table for ApiMenu$IdMenuContext. Its three constants 410, 411 and 412 are
			/// contiguous and collide with no value in the other classes here; they sit just above
			/// IdMenuDemonstrate's 400 to 406.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/cyradex/sdk/remoteapi/ApiMenu$IdMenuContext", typeof (IdMenuContext));
			
			/// <summary>
			/// Returns ApiMenu$IdMenuContext's handle, which is separate from the outer class's.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Member table that the base uses for instance-level JNI work on IdMenuContext.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// The same Java class handle as class_ref, offered to the base as the threshold.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// typeof(IdMenuContext); a subclass instance reports a different runtime type than
			/// this.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an already existing Java object; no Java constructor runs on this path.
			/// </summary>
			protected IdMenuContext (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuContext']/constructor[@name='ApiMenu.IdMenuContext' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe IdMenuContext () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// An attached handle means the Java side already exists, so construction stops
				// here.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [0];
					// First creation step for the runtime type; the result is not yet tied to this
					// peer.
					var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Second step; it must follow SetHandle because it acts on this.
					_members.InstanceMethods.FinishCreateInstance ("()V", this, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuDemonstrate']"
		[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/ApiMenu$IdMenuDemonstrate", DoNotGenerateAcw=true)]
		public class IdMenuDemonstrate : global::Java.Lang.Object {
			
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuDemonstrate']/field[@name='ON_DEMONSTRATE_SPEED']"
			[Register ("ON_DEMONSTRATE_SPEED")]
			public const int OnDemonstrateSpeed = 400;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuDemonstrate']/field[@name='ON_DEMONSTRATE_REPEAT_ON']"
			[Register ("ON_DEMONSTRATE_REPEAT_ON")]
			public const int OnDemonstrateRepeatOn = 401;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuDemonstrate']/field[@name='ON_DEMONSTRATE_REPEAT_OFF']"
			[Register ("ON_DEMONSTRATE_REPEAT_OFF")]
			public const int OnDemonstrateRepeatOff = 402;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuDemonstrate']/field[@name='ON_DEMONSTRATE_STOP']"
			[Register ("ON_DEMONSTRATE_STOP")]
			public const int OnDemonstrateStop = 403;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuDemonstrate']/field[@name='ON_DEMONSTRATE_PAUSE']"
			[Register ("ON_DEMONSTRATE_PAUSE")]
			public const int OnDemonstratePause = 404;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuDemonstrate']/field[@name='ON_DEMONSTRATE_RESUME']"
			[Register ("ON_DEMONSTRATE_RESUME")]
			public const int OnDemonstrateResume = 405;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuDemonstrate']/field[@name='ON_DEMONSTRATE_START']"
			[Register ("ON_DEMONSTRATE_START")]
			public const int OnDemonstrateStart = 406;

			/// <summary>
			/// Member table for ApiMenu$IdMenuDemonstrate. Its seven constants run 400 through 406
			/// with no gaps and are declared in ascending order, from OnDemonstrateSpeed = 400 to
			/// OnDemonstrateStart = 406.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/cyradex/sdk/remoteapi/ApiMenu$IdMenuDemonstrate", typeof (IdMenuDemonstrate));
			
			/// <summary>
			/// Class handle for ApiMenu$IdMenuDemonstrate taken from its own member table.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Lets base-class JNI calls on an IdMenuDemonstrate instance resolve against this
			/// class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Threshold class for IdMenuDemonstrate, identical to class_ref's handle.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed threshold type, typeof(IdMenuDemonstrate), as recorded in _members.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Handle-wrapping constructor used for Java objects that already exist.
			/// </summary>
			protected IdMenuDemonstrate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuDemonstrate']/constructor[@name='ApiMenu.IdMenuDemonstrate' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe IdMenuDemonstrate () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Stops when a Java object is already bound, so construction is never duplicated.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [0];
					// Begins creation for GetType(), so a derived managed class gets its own Java
					// counterpart.
					var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), __args);
					// Takes over the local reference before finishing; reversing these two steps
					// would leave FinishCreateInstance without a handle.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuExtras']"
		[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/ApiMenu$IdMenuExtras", DoNotGenerateAcw=true)]
		public class IdMenuExtras : global::Java.Lang.Object {
			
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuExtras']/field[@name='ON_EXTRA_WORLD_CLOCK']"
			[Register ("ON_EXTRA_WORLD_CLOCK")]
			public const int OnExtraWorldClock = 117;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuExtras']/field[@name='ON_EXTRA_COUNTRY_INFO']"
			[Register ("ON_EXTRA_COUNTRY_INFO")]
			public const int OnExtraCountryInfo = 121;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuExtras']/field[@name='ON_EXTRA_CALC']"
			[Register ("ON_EXTRA_CALC")]
			public const int OnExtraCalc = 123;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuExtras']/field[@name='ON_EXTRA_CONV_MAIN']"
			[Register ("ON_EXTRA_CONV_MAIN")]
			public const int OnExtraConvMain = 124;

			/// <summary>
			/// Member table for ApiMenu$IdMenuExtras. Its four constants are 117, 121, 123 and 124,
			/// which are not contiguous; 117 comes right after IdMenuMain.OnMainMemorize (116)
			/// without overlapping it.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/cyradex/sdk/remoteapi/ApiMenu$IdMenuExtras", typeof (IdMenuExtras));
			
			/// <summary>
			/// Returns the JNI class handle for ApiMenu$IdMenuExtras.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Supplies the IdMenuExtras member table to the base Java.Lang.Object.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Threshold class for IdMenuExtras, the same value class_ref gives.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// typeof(IdMenuExtras) from the member table, used by the base to spot subclasses.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing ApiMenu$IdMenuExtras reference under the given ownership rule.
			/// </summary>
			protected IdMenuExtras (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuExtras']/constructor[@name='ApiMenu.IdMenuExtras' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe IdMenuExtras () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early if a Java object was attached before the body ran.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [0];
					// Creation starts for the runtime type rather than the declared one.
					var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Completes construction; it relies on SetHandle having bound the reference to
					// this.
					_members.InstanceMethods.FinishCreateInstance ("()V", this, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuMain']"
		[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/ApiMenu$IdMenuMain", DoNotGenerateAcw=true)]
		public class IdMenuMain : global::Java.Lang.Object {
			
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuMain']/field[@name='ON_MAIN_NAVIGATE_TO']"
			[Register ("ON_MAIN_NAVIGATE_TO")]
			public const int OnMainNavigateTo = 101;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuMain']/field[@name='ON_MAIN_BROWSE_MAP']"
			[Register ("ON_MAIN_BROWSE_MAP")]
			public const int OnMainBrowseMap = 102;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuMain']/field[@name='ON_MAIN_TRAFFIC']"
			[Register ("ON_MAIN_TRAFFIC")]
			public const int OnMainTraffic = 103;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuMain']/field[@name='ON_MAIN_SETTINGS']"
			[Register ("ON_MAIN_SETTINGS")]
			public const int OnMainSettings = 104;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuMain']/field[@name='ON_MAIN_MANAGE_POI']"
			[Register ("ON_MAIN_MANAGE_POI")]
			public const int OnMainManagePoi = 105;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuMain']/field[@name='ON_MAIN_ALTERNATIVE']"
			[Register ("ON_MAIN_ALTERNATIVE")]
			public const int OnMainAlternative = 106;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuMain']/field[@name='ON_MAIN_ITINERARY']"
			[Register ("ON_MAIN_ITINERARY")]
			public const int OnMainItinerary = 107;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuMain']/field[@name='ON_VIEW_ROUTE']"
			[Register ("ON_VIEW_ROUTE")]
			public const int OnViewRoute = 109;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuMain']/field[@name='ON_SETTINGS_GPS']"
			[Register ("ON_SETTINGS_GPS")]
			public const int OnSettingsGps = 110;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuMain']/field[@name='ON_MAIN_EXIT']"
			[Register ("ON_MAIN_EXIT")]
			public const int OnMainExit = 111;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuMain']/field[@name='ON_MAIN_EXTRAS']"
			[Register ("ON_MAIN_EXTRAS")]
			public const int OnMainExtras = 112;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuMain']/field[@name='ON_MAIN_MEMORIZE']"
			[Register ("ON_MAIN_MEMORIZE")]
			public const int OnMainMemorize = 116;

			/// <summary>
			/// Member table for ApiMenu$IdMenuMain. Its twelve constants fall between 101 and 116,
			/// with 108 and 113 to 115 unused. OnMainAlternative (106) equals
			/// ID.IdMenuMainAlternative, so those two cannot both be case labels in one switch.
			/// OnViewRoute and OnSettingsGps are declared here, not in IdMenuViewRoute or
			/// IdMenuSettingsGps.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/cyradex/sdk/remoteapi/ApiMenu$IdMenuMain", typeof (IdMenuMain));
			
			/// <summary>
			/// Class handle for ApiMenu$IdMenuMain, held by this class's member table.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Points the base at IdMenuMain's members for instance-level JNI work.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Threshold class for IdMenuMain; it is the same handle as class_ref.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Gives typeof(IdMenuMain) as the threshold type.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java object; ownership of the reference follows transfer.
			/// </summary>
			protected IdMenuMain (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuMain']/constructor[@name='ApiMenu.IdMenuMain' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe IdMenuMain () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A handle set before the body runs means the Java side already exists; nothing
				// more is created.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [0];
					// First creation step for GetType(), so a managed subclass uses its own Java
					// type.
					var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), __args);
					// Binds and takes ownership of the new local reference ahead of the finishing
					// step.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuMainAlternative']"
		[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/ApiMenu$IdMenuMainAlternative", DoNotGenerateAcw=true)]
		public class IdMenuMainAlternative : global::Java.Lang.Object {
			
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuMainAlternative']/field[@name='ON_ALTERNATIVE']"
			[Register ("ON_ALTERNATIVE")]
			public const int OnAlternative = 360;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuMainAlternative']/field[@name='ON_AVOID_NEXT']"
			[Register ("ON_AVOID_NEXT")]
			public const int OnAvoidNext = 361;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuMainAlternative']/field[@name='ON_TRAVEL_VIA']"
			[Register ("ON_TRAVEL_VIA")]
			public const int OnTravelVia = 363;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuMainAlternative']/field[@name='ON_ORIGINAL']"
			[Register ("ON_ORIGINAL")]
			public const int OnOriginal = 365;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuMainAlternative']/field[@name='ON_AVOID_NEXT_500M']"
			[Register ("ON_AVOID_NEXT_500M")]
			public const int OnAvoidNext500m = 390;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuMainAlternative']/field[@name='ON_AVOID_NEXT_1KM']"
			[Register ("ON_AVOID_NEXT_1KM")]
			public const int OnAvoidNext1km = 391;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuMainAlternative']/field[@name='ON_AVOID_NEXT_5KM']"
			[Register ("ON_AVOID_NEXT_5KM")]
			public const int OnAvoidNext5km = 392;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuMainAlternative']/field[@name='ON_AVOID_NEXT_10KM']"
			[Register ("ON_AVOID_NEXT_10KM")]
			public const int OnAvoidNext10km = 394;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuMainAlternative']/field[@name='ON_AVOID_NEXT_15KM']"
			[Register ("ON_AVOID_NEXT_15KM")]
			public const int OnAvoidNext15km = 395;

			/// <summary>
			/// Member table for ApiMenu$IdMenuMainAlternative. Its nine constants are 360, 361,
			/// 363, 365, 390, 391, 392, 394 and 395, leaving 362, 364 and 393 unused. The suffix in
			/// a name is not its value: OnAvoidNext500m is 390 and OnAvoidNext10km is 394.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/cyradex/sdk/remoteapi/ApiMenu$IdMenuMainAlternative", typeof (IdMenuMainAlternative));
			
			/// <summary>
			/// Returns ApiMenu$IdMenuMainAlternative's class handle.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Member table the base uses for IdMenuMainAlternative instances.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Threshold class, the same handle as class_ref.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// typeof(IdMenuMainAlternative), compared by the base against the runtime type.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps a Java object that already exists and runs no constructor.
			/// </summary>
			protected IdMenuMainAlternative (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuMainAlternative']/constructor[@name='ApiMenu.IdMenuMainAlternative' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe IdMenuMainAlternative () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when a handle is already attached.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [0];
					// Creates the Java object for the runtime type, which may be a managed
					// subclass.
					var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Runs the finishing step on the peer that now owns the reference.
					_members.InstanceMethods.FinishCreateInstance ("()V", this, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuManagePoi']"
		[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/ApiMenu$IdMenuManagePoi", DoNotGenerateAcw=true)]
		public class IdMenuManagePoi : global::Java.Lang.Object {
			
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuManagePoi']/field[@name='ON_POI_ADD']"
			[Register ("ON_POI_ADD")]
			public const int OnPoiAdd = 60;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuManagePoi']/field[@name='ON_POI_DELETE']"
			[Register ("ON_POI_DELETE")]
			public const int OnPoiDelete = 62;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuManagePoi']/field[@name='ON_POICATEGORY_DELETE']"
			[Register ("ON_POICATEGORY_DELETE")]
			public const int OnPoicategoryDelete = 63;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuManagePoi']/field[@name='ON_POI_ENABLE']"
			[Register ("ON_POI_ENABLE")]
			public const int OnPoiEnable = 64;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuManagePoi']/field[@name='ON_POI_WARN_WHEN_NEAR']"
			[Register ("ON_POI_WARN_WHEN_NEAR")]
			public const int OnPoiWarnWhenNear = 65;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuManagePoi']/field[@name='ON_POI_EDIT']"
			[Register ("ON_POI_EDIT")]
			public const int OnPoiEdit = 66;

			/// <summary>
			/// Member table for ApiMenu$IdMenuManagePoi. Its six constants are 60 and 62 through
			/// 66, with 61 unused. OnPoiAdd = 60 has the same value as ID.IdMenuPoiAdd, the only ID
			/// constant whose name points to a constant here rather than to a class.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/cyradex/sdk/remoteapi/ApiMenu$IdMenuManagePoi", typeof (IdMenuManagePoi));
			
			/// <summary>
			/// Class handle for ApiMenu$IdMenuManagePoi from its own member table.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Hands the base IdMenuManagePoi's members instead of the outer class's.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Threshold class for IdMenuManagePoi, matching class_ref.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// typeof(IdMenuManagePoi) as recorded when _members was built.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used to wrap an existing ApiMenu$IdMenuManagePoi reference.
			/// </summary>
			protected IdMenuManagePoi (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuManagePoi']/constructor[@name='ApiMenu.IdMenuManagePoi' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe IdMenuManagePoi () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early if a Java object is already bound, so none is created twice.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [0];
					var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), __args);
					// The peer takes ownership of the local reference before construction is
					// finished.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuNavigateTo']"
		[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/ApiMenu$IdMenuNavigateTo", DoNotGenerateAcw=true)]
		public class IdMenuNavigateTo : global::Java.Lang.Object {
			
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuNavigateTo']/field[@name='ON_ADDRESS']"
			[Register ("ON_ADDRESS")]
			public const int OnAddress = 201;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuNavigateTo']/field[@name='ON_FAVORITE']"
			[Register ("ON_FAVORITE")]
			public const int OnFavorite = 202;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuNavigateTo']/field[@name='ON_HISTORY']"
			[Register ("ON_HISTORY")]
			public const int OnHistory = 203;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuNavigateTo']/field[@name='ON_POI']"
			[Register ("ON_POI")]
			public const int OnPoi = 204;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuNavigateTo']/field[@name='ON_ZIP_CODE']"
			[Register ("ON_ZIP_CODE")]
			public const int OnZipCode = 205;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuNavigateTo']/field[@name='ON_HOME']"
			[Register ("ON_HOME")]
			public const int OnHome = 206;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuNavigateTo']/field[@name='ON_POINT_MAP']"
			[Register ("ON_POINT_MAP")]
			public const int OnPointMap = 207;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuNavigateTo']/field[@name='ON_CITY_CENTRE']"
			[Register ("ON_CITY_CENTRE")]
			public const int OnCityCentre = 208;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuNavigateTo']/field[@name='ON_CURRENT_GPS']"
			[Register ("ON_CURRENT_GPS")]
			public const int OnCurrentGps = 209;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuNavigateTo']/field[@name='ON_LAST_VALID_POSITION']"
			[Register ("ON_LAST_VALID_POSITION")]
			public const int OnLastValidPosition = 210;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuNavigateTo']/field[@name='ON_ENTER_POSITION']"
			[Register ("ON_ENTER_POSITION")]
			public const int OnEnterPosition = 212;

			/// <summary>
			/// Member table for ApiMenu$IdMenuNavigateTo. Its eleven constants are 201 through 210
			/// and 212; 211 is not assigned. No value here matches one in the other classes.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/cyradex/sdk/remoteapi/ApiMenu$IdMenuNavigateTo", typeof (IdMenuNavigateTo));
			
			/// <summary>
			/// JNI class handle for ApiMenu$IdMenuNavigateTo.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Member table given to the base for IdMenuNavigateTo instances.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Threshold class, the same handle that class_ref returns.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// typeof(IdMenuNavigateTo); only a derived managed type differs from it.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java object under the given ownership rule.
			/// </summary>
			protected IdMenuNavigateTo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuNavigateTo']/constructor[@name='ApiMenu.IdMenuNavigateTo' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe IdMenuNavigateTo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// An existing handle means a Java object is already attached, so the body stops.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [0];
					// Starts creation for GetType(), so a derived class gets its own Java type.
					var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Finishes with the "()V" signature that was used to start.
					_members.InstanceMethods.FinishCreateInstance ("()V", this, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuSettings']"
		[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/ApiMenu$IdMenuSettings", DoNotGenerateAcw=true)]
		public class IdMenuSettings : global::Java.Lang.Object {
			
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuSettings']/field[@name='ON_SETTINGS_BACKLIGHT']"
			[Register ("ON_SETTINGS_BACKLIGHT")]
			public const int OnSettingsBacklight = 301;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuSettings']/field[@name='ON_SETTINGS_NIGHT']"
			[Register ("ON_SETTINGS_NIGHT")]
			public const int OnSettingsNight = 304;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuSettings']/field[@name='ON_SETTINGS_DAYLIGHT']"
			[Register ("ON_SETTINGS_DAYLIGHT")]
			public const int OnSettingsDaylight = 303;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuSettings']/field[@name='ON_SETTINGS_ENABLE_SOUNDS']"
			[Register ("ON_SETTINGS_ENABLE_SOUNDS")]
			public const int OnSettingsEnableSounds = 306;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuSettings']/field[@name='ON_SETTINGS_DISABLE_SOUNDS']"
			[Register ("ON_SETTINGS_DISABLE_SOUNDS")]
			public const int OnSettingsDisableSounds = 305;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuSettings']/field[@name='ON_SETTINGS_AUTOSKIN']"
			[Register ("ON_SETTINGS_AUTOSKIN")]
			public const int OnSettingsAutoskin = 307;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuSettings']/field[@name='ON_SETTINGS_HOME_LOCATION']"
			[Register ("ON_SETTINGS_HOME_LOCATION")]
			public const int OnSettingsHomeLocation = 308;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuSettings']/field[@name='ON_SETTINGS_LANGUAGE']"
			[Register ("ON_SETTINGS_LANGUAGE")]
			public const int OnSettingsLanguage = 309;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuSettings']/field[@name='ON_SETTINGS_LEFT']"
			[Register ("ON_SETTINGS_LEFT")]
			public const int OnSettingsLeft = 310;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuSettings']/field[@name='ON_SETTINGS_RIGHT']"
			[Register ("ON_SETTINGS_RIGHT")]
			public const int OnSettingsRight = 311;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuSettings']/field[@name='ON_SETTINGS_LOAD_MAP']"
			[Register ("ON_SETTINGS_LOAD_MAP")]
			public const int OnSettingsLoadMap = 312;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuSettings']/field[@name='ON_SETTINGS_REGIONAL']"
			[Register ("ON_SETTINGS_REGIONAL")]
			public const int OnSettingsRegional = 315;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuSettings']/field[@name='ON_SETTINGS_VERSION']"
			[Register ("ON_SETTINGS_VERSION")]
			public const int OnSettingsVersion = 316;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuSettings']/field[@name='ON_SETTINGS_TOLL_CHARGE']"
			[Register ("ON_SETTINGS_TOLL_CHARGE")]
			public const int OnSettingsTollCharge = 317;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuSettings']/field[@name='ON_SETTINGS_VOLUME']"
			[Register ("ON_SETTINGS_VOLUME")]
			public const int OnSettingsVolume = 319;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuSettings']/field[@name='ON_SETTINGS_2D']"
			[Register ("ON_SETTINGS_2D")]
			public const int OnSettings2d = 321;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuSettings']/field[@name='ON_SETTINGS_3D']"
			[Register ("ON_SETTINGS_3D")]
			public const int OnSettings3d = 320;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuSettings']/field[@name='ON_SETTINGS_2D_NORTH_UP']"
			[Register ("ON_SETTINGS_2D_NORTH_UP")]
			public const int OnSettings2dNorthUp = 343;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuSettings']/field[@name='ON_SETTINGS_KEYBOARD']"
			[Register ("ON_SETTINGS_KEYBOARD")]
			public const int OnSettingsKeyboard = 322;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuSettings']/field[@name='ON_MAIN_PLANNING']"
			[Register ("ON_MAIN_PLANNING")]
			public const int OnMainPlanning = 323;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuSettings']/field[@name='ON_SETTINGS_VEHICLE']"
			[Register ("ON_SETTINGS_VEHICLE")]
			public const int OnSettingsVehicle = 324;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuSettings']/field[@name='ON_SETTINGS_ROTATE_SCREEN']"
			[Register ("ON_SETTINGS_ROTATE_SCREEN")]
			public const int OnSettingsRotateScreen = 325;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuSettings']/field[@name='ON_SETTINGSH_ARDWARE_GPS']"
			[Register ("ON_SETTINGSH_ARDWARE_GPS")]
			public const int OnSettingshArdwareGps = 328;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuSettings']/field[@name='ON_SETTINGS_GPS_LOGS']"
			[Register ("ON_SETTINGS_GPS_LOGS")]
			public const int OnSettingsGpsLogs = 329;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuSettings']/field[@name='ON_SETTINGS_QUICK_GUIDE']"
			[Register ("ON_SETTINGS_QUICK_GUIDE")]
			public const int OnSettingsQuickGuide = 330;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuSettings']/field[@name='ON_SETTINGS_FEATURES']"
			[Register ("ON_SETTINGS_FEATURES")]
			public const int OnSettingsFeatures = 331;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuSettings']/field[@name='ON_SETTINGS_VOICE']"
			[Register ("ON_SETTINGS_VOICE")]
			public const int OnSettingsVoice = 332;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuSettings']/field[@name='ON_SETTINGS_SIGNS']"
			[Register ("ON_SETTINGS_SIGNS")]
			public const int OnSettingsSigns = 341;

			/// <summary>
			/// Member table for ApiMenu$IdMenuSettings. Its twenty-eight constants lie between 301
			/// and 343 and are not declared in numeric order: OnSettingsNight 304 comes before
			/// OnSettingsDaylight 303, OnSettings2d 321 before OnSettings3d 320, and 343 sits among
			/// the 32x values. OnSettingsHomeLocation (308) and OnSettingshArdwareGps (328) share
			/// their values with ID.IdMenuSettingsHomeLocation and ID.IdMenuSettingsGps.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/cyradex/sdk/remoteapi/ApiMenu$IdMenuSettings", typeof (IdMenuSettings));
			
			/// <summary>
			/// Class handle for ApiMenu$IdMenuSettings from this class's table.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Points the base at IdMenuSettings' members for instance JNI work.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Threshold class for IdMenuSettings, the same as class_ref.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// typeof(IdMenuSettings) as the threshold type.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing ApiMenu$IdMenuSettings reference without calling a Java
			/// constructor.
			/// </summary>
			protected IdMenuSettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuSettings']/constructor[@name='ApiMenu.IdMenuSettings' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe IdMenuSettings () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Stops when a handle was set before the body ran, which avoids a second Java
				// object.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [0];
					// Creates the Java object for the runtime type; the reference is not yet tied
					// to this.
					var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), __args);
					// Binds the reference and takes ownership before the finishing call, which
					// needs Handle.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuSettingsGps']"
		[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/ApiMenu$IdMenuSettingsGps", DoNotGenerateAcw=true)]
		public class IdMenuSettingsGps : global::Java.Lang.Object {
			
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuSettingsGps']/field[@name='ON_SHOW_MENU']"
			[Register ("ON_SHOW_MENU")]
			public const int OnShowMenu = 1;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuSettingsGps']/field[@name='ON_COM_PORT']"
			[Register ("ON_COM_PORT")]
			public const int OnComPort = 222;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuSettingsGps']/field[@name='ON_BAUD_RATE']"
			[Register ("ON_BAUD_RATE")]
			public const int OnBaudRate = 223;

			/// <summary>
			/// Member table for ApiMenu$IdMenuSettingsGps. Its three constants are 1, 222 and 223.
			/// OnShowMenu = 1 repeats IdMenuBrowseMap.OnShowMenu, so code telling the two apart
			/// must also use the class, not the value; 222 and 223 match no value in the other
			/// classes here.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/cyradex/sdk/remoteapi/ApiMenu$IdMenuSettingsGps", typeof (IdMenuSettingsGps));
			
			/// <summary>
			/// Returns the class handle for ApiMenu$IdMenuSettingsGps.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Member table the base uses for IdMenuSettingsGps instances.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Threshold class for IdMenuSettingsGps, the same as class_ref.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// typeof(IdMenuSettingsGps), the managed threshold type.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java object; transfer says who owns the reference.
			/// </summary>
			protected IdMenuSettingsGps (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuSettingsGps']/constructor[@name='ApiMenu.IdMenuSettingsGps' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe IdMenuSettingsGps () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early when a Java object is already attached.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [0];
					// First creation step, using the runtime type so managed subclasses map
					// correctly.
					var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Completes construction on the now-bound peer.
					_members.InstanceMethods.FinishCreateInstance ("()V", this, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuTraffic']"
		[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/ApiMenu$IdMenuTraffic", DoNotGenerateAcw=true)]
		public class IdMenuTraffic : global::Java.Lang.Object {
			
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuTraffic']/field[@name='ON_TRAFFIC_SHOW_ALL']"
			[Register ("ON_TRAFFIC_SHOW_ALL")]
			public const int OnTrafficShowAll = 370;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuTraffic']/field[@name='ON_TRAFFIC_SHOW_ROUTE']"
			[Register ("ON_TRAFFIC_SHOW_ROUTE")]
			public const int OnTrafficShowRoute = 371;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuTraffic']/field[@name='ON_TRAFFIC_DISABLE']"
			[Register ("ON_TRAFFIC_DISABLE")]
			public const int OnTrafficDisable = 372;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuTraffic']/field[@name='ON_TRAFFIC_ENABLE']"
			[Register ("ON_TRAFFIC_ENABLE")]
			public const int OnTrafficEnable = 373;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuTraffic']/field[@name='ON_TRAFFIC_OPTIMIZE']"
			[Register ("ON_TRAFFIC_OPTIMIZE")]
			public const int OnTrafficOptimize = 374;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuTraffic']/field[@name='ON_TRAFFIC_UPDATE']"
			[Register ("ON_TRAFFIC_UPDATE")]
			public const int OnTrafficUpdate = 375;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuTraffic']/field[@name='ON_TRAFFIC_OPTIONS']"
			[Register ("ON_TRAFFIC_OPTIONS")]
			public const int OnTrafficOptions = 376;

			/// <summary>
			/// Member table for ApiMenu$IdMenuTraffic. Its seven constants run 370 through 376 with
			/// no gaps, between IdMenuMainAlternative's 365 and 390 without overlapping either.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/cyradex/sdk/remoteapi/ApiMenu$IdMenuTraffic", typeof (IdMenuTraffic));
			
			/// <summary>
			/// Class handle for ApiMenu$IdMenuTraffic.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Hands the base IdMenuTraffic's member table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Threshold class for IdMenuTraffic, matching class_ref.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// typeof(IdMenuTraffic) from the member table.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing ApiMenu$IdMenuTraffic reference.
			/// </summary>
			protected IdMenuTraffic (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuTraffic']/constructor[@name='ApiMenu.IdMenuTraffic' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe IdMenuTraffic () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// An attached handle ends construction here so no extra Java object is made.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [0];
					var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), __args);
					// Takes ownership of the local reference before FinishCreateInstance, which
					// depends on it.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuViewRoute']"
		[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/ApiMenu$IdMenuViewRoute", DoNotGenerateAcw=true)]
		public class IdMenuViewRoute : global::Java.Lang.Object {
			
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuViewRoute']/field[@name='ON_VIEWROUTE_INSTRUCTIONS']"
			[Register ("ON_VIEWROUTE_INSTRUCTIONS")]
			public const int OnViewrouteInstructions = 350;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuViewRoute']/field[@name='ON_VIEW_ROUTE_IMAGES']"
			[Register ("ON_VIEW_ROUTE_IMAGES")]
			public const int OnViewRouteImages = 351;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuViewRoute']/field[@name='ON_VIEW_ROUTE_SHOW_ON_MAP']"
			[Register ("ON_VIEW_ROUTE_SHOW_ON_MAP")]
			public const int OnViewRouteShowOnMap = 352;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuViewRoute']/field[@name='ON_VIEW_ROUTE_DEMONSTRATION']"
			[Register ("ON_VIEW_ROUTE_DEMONSTRATION")]
			public const int OnViewRouteDemonstration = 353;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuViewRoute']/field[@name='ON_VIEW_ROUTE_SUMMARY']"
			[Register ("ON_VIEW_ROUTE_SUMMARY")]
			public const int OnViewRouteSummary = 354;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuViewRoute']/field[@name='ON_VIEW_ROUTE_CANCEL']"
			[Register ("ON_VIEW_ROUTE_CANCEL")]
			public const int OnViewRouteCancel = 355;

			/// <summary>
			/// Member table for ApiMenu$IdMenuViewRoute. Its six constants run 350 through 355 with
			/// no gaps; ID.IdMenuViewRoute (3) and IdMenuMain.OnViewRoute (109) are different
			/// values from any of them.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/cyradex/sdk/remoteapi/ApiMenu$IdMenuViewRoute", typeof (IdMenuViewRoute));
			
			/// <summary>
			/// Class handle for ApiMenu$IdMenuViewRoute from its own table.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Member table the base uses for IdMenuViewRoute instances.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Threshold class for IdMenuViewRoute, the same handle as class_ref.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// typeof(IdMenuViewRoute) as the threshold type.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java object without constructing a new one.
			/// </summary>
			protected IdMenuViewRoute (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMenu.IdMenuViewRoute']/constructor[@name='ApiMenu.IdMenuViewRoute' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe IdMenuViewRoute () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when a handle is already set, which keeps one Java object per
				// peer.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [0];
					// Starts creation for the runtime type, which may be a managed subclass.
					var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Finishes construction with the matching "()V" signature on the bound peer.
					_members.InstanceMethods.FinishCreateInstance ("()V", this, __args);
				} finally {
				}
			}
		}
	}
}
