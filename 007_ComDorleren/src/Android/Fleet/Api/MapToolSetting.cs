/*
 * Wraps a Java map tool setting object so .NET code can build one from five bitmaps and two
 * strings and then read back its icons, name, description and validity. Each getter calls the
 * matching Java method through the shared _members table. Each getter also has a static callback
 * pair, a cached delegate plus an n_ method, that lets Java reach a managed override of the same
 * property. The constructor must create and attach the Java peer before any getter is used,
 * because every getter passes this object's handle to Java. The two integer constants are
 * compile-time values tied to Java fields by name and need no Java call.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Android.Fleet.Api {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolSetting']"
	[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/MapToolSetting", DoNotGenerateAcw=true)]
	public partial class MapToolSetting : global::Java.Lang.Object {

		/// <summary>
		/// Returns the JNI class reference that _members resolved from the Java class name, for
		/// code in this assembly that needs the raw class handle in a JNI call.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this type's member table, so lookups made on this
		/// instance use the same cached method IDs as the getters below.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and the managed type this wrapper
		/// level covers. The runtime compares them with the actual object to tell an instance of
		/// exactly this type from one of a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// A single table per type, created on first use, that links the Java class name to this
		/// managed type and caches the constructor and method IDs found from their signature
		/// strings. Every instance and every static callback goes through it.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dorleren/android/fleet/api/MapToolSetting", typeof (MapToolSetting));

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one. The transfer value says
		/// whether this wrapper takes over the incoming reference or leaves it with the caller. The
		/// runtime uses this path when Java hands an instance to .NET.
		/// </summary>
		protected MapToolSetting (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolSetting']/constructor[@name='MapToolSetting' and count(parameter)=7 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='android.graphics.Bitmap'] and parameter[3][@type='android.graphics.Bitmap'] and parameter[4][@type='android.graphics.Bitmap'] and parameter[5][@type='android.graphics.Bitmap'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='java.lang.String']]"
		[Register (".ctor", "(Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe MapToolSetting (global::Android.Graphics.Bitmap p0, global::Android.Graphics.Bitmap p1, global::Android.Graphics.Bitmap p2, global::Android.Graphics.Bitmap p3, global::Android.Graphics.Bitmap p4, string p5, string p6) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the Java object exists and the runtime is only running
			// this constructor on its managed peer. Returning here keeps a second Java object from
			// being made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Both strings are copied into new Java strings held as local references before the
			// try block starts. The finally block releases them, so they are freed whether
			// construction succeeds or throws.
			global::System.IntPtr native_p5 = JNIEnv.NewString (p5);
			global::System.IntPtr native_p6 = JNIEnv.NewString (p6);
			try {
				// Seven JNI argument slots in the order of the Java constructor signature: five
				// bitmaps, then the two strings. The stack buffer needs no freeing and lasts only
				// for this constructor call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				// A null bitmap is passed as a zero handle, which JNI reads as Java null. A
				// non-null bitmap passes its existing handle without creating a new reference.
				__args [0] = new JniArgumentValue (((object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) (object) p0).Handle);
				__args [1] = new JniArgumentValue (((object) p1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) (object) p1).Handle);
				__args [2] = new JniArgumentValue (((object) p2) == null ? IntPtr.Zero : ((global::Java.Lang.Object) (object) p2).Handle);
				__args [3] = new JniArgumentValue (((object) p3) == null ? IntPtr.Zero : ((global::Java.Lang.Object) (object) p3).Handle);
				__args [4] = new JniArgumentValue (((object) p4) == null ? IntPtr.Zero : ((global::Java.Lang.Object) (object) p4).Handle);
				__args [5] = new JniArgumentValue (native_p5);
				__args [6] = new JniArgumentValue (native_p6);
				// Start finds the constructor by its signature and looks at the runtime type. It
				// creates the Java object outright when the type is MapToolSetting itself, or only
				// allocates one of the subclass's Java type when this is a managed subclass.
				// Either way it returns a local reference.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;Ljava/lang/String;Ljava/lang/String;)V", this.GetType (), __args);
				// TransferLocalRef makes this wrapper the owner: the handle it keeps replaces the
				// local reference, which is released. The handle has to be set before Finish so
				// that callbacks into overridden properties during the Java constructor can find
				// this managed peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Finish runs the Java constructor with the same seven arguments when Start only
				// allocated the object. When Start already constructed the object, no further Java
				// call is needed.
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// The string locals are released only after Finish because the Java constructor
				// must receive them while they are live. A Java field that stores one of these
				// strings holds its own reference, so deleting the local does not affect it.
				JNIEnv.DeleteLocalRef (native_p5);
				JNIEnv.DeleteLocalRef (native_p6);
			}
		}

		/// <summary>
		/// Cached delegate for the isValid callback, which stays null until the runtime first asks
		/// for it. Every property below uses the same lazy pattern.
		/// </summary>
		static Delegate? cb_isValid;
#pragma warning disable 0169
		/// <summary>
		/// This method is named in the Register attribute on IsValid. The runtime calls it by that
		/// name when it registers Java natives for a managed subclass that overrides the property.
		/// The delegate is built once and then reused.
		/// </summary>
		static Delegate GetIsValidHandler ()
		{
			if (cb_isValid == null)
				cb_isValid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsValid);
			return cb_isValid;
		}

		/// <summary>
		/// Entry point from Java: jnienv is the calling thread's JNI environment and native__this
		/// is the Java object. The method finds the managed peer and reads IsValid, so a managed
		/// override supplies the answer.
		/// </summary>
		static bool n_IsValid (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the handle is only borrowed from the JNI call frame.
			// Java still owns it, and the peer lookup must not release it.
			Com.Dorleren.Android.Fleet.Api.MapToolSetting __this = global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.MapToolSetting> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsValid;
		}
#pragma warning restore 0169

		static Delegate? cb_getMenuDayModeIcon;
#pragma warning disable 0169
		static Delegate GetGetMenuDayModeIconHandler ()
		{
			if (cb_getMenuDayModeIcon == null)
				cb_getMenuDayModeIcon = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMenuDayModeIcon);
			return cb_getMenuDayModeIcon;
		}

		/// <summary>
		/// The same callback pattern for an object result. The managed bitmap is turned into a new
		/// local reference that Java receives as the method's return value.
		/// </summary>
		static IntPtr n_GetMenuDayModeIcon (IntPtr jnienv, IntPtr native__this)
		{
			Com.Dorleren.Android.Fleet.Api.MapToolSetting __this = global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.MapToolSetting> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.MenuDayModeIcon);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads the bitmap by calling the Java getter. A managed subclass can override this
		/// property, and Java calls to getMenuDayModeIcon are then routed to the override through
		/// the handler named in the attribute.
		/// </summary>
		public virtual unsafe global::Android.Graphics.Bitmap MenuDayModeIcon {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolSetting']/method[@name='getMenuDayModeIcon' and count(parameter)=0]"
			[Register ("getMenuDayModeIcon", "()Landroid/graphics/Bitmap;", "GetGetMenuDayModeIconHandler")]
			get {
				// The id joins the method name and its JNI signature with a dot. _members uses it
				// to find and cache the method ID, so a mismatch with the Java method only shows
				// up when the getter runs.
				const string __id = "getMenuDayModeIcon.()Landroid/graphics/Bitmap;";
				// Invokes the Java method on this object's handle with no arguments. The result
				// comes back as a local reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject wraps the handle as a Bitmap, reusing an existing peer for the same
				// Java object where one exists. TransferLocalRef releases the local reference once
				// it has been wrapped.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_getMenuInvalidModeIcon;
#pragma warning disable 0169
		static Delegate GetGetMenuInvalidModeIconHandler ()
		{
			if (cb_getMenuInvalidModeIcon == null)
				cb_getMenuInvalidModeIcon = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMenuInvalidModeIcon);
			return cb_getMenuInvalidModeIcon;
		}

		static IntPtr n_GetMenuInvalidModeIcon (IntPtr jnienv, IntPtr native__this)
		{
			Com.Dorleren.Android.Fleet.Api.MapToolSetting __this = global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.MapToolSetting> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.MenuInvalidModeIcon);
		}
#pragma warning restore 0169

		/// <summary>
		/// Works like MenuDayModeIcon but calls getMenuInvalidModeIcon. Nothing is cached on the
		/// managed side, so each read asks Java again and builds or reuses a wrapper.
		/// </summary>
		public virtual unsafe global::Android.Graphics.Bitmap MenuInvalidModeIcon {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolSetting']/method[@name='getMenuInvalidModeIcon' and count(parameter)=0]"
			[Register ("getMenuInvalidModeIcon", "()Landroid/graphics/Bitmap;", "GetGetMenuInvalidModeIconHandler")]
			get {
				const string __id = "getMenuInvalidModeIcon.()Landroid/graphics/Bitmap;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_getMenuNightModeIcon;
#pragma warning disable 0169
		static Delegate GetGetMenuNightModeIconHandler ()
		{
			if (cb_getMenuNightModeIcon == null)
				cb_getMenuNightModeIcon = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMenuNightModeIcon);
			return cb_getMenuNightModeIcon;
		}

		static IntPtr n_GetMenuNightModeIcon (IntPtr jnienv, IntPtr native__this)
		{
			Com.Dorleren.Android.Fleet.Api.MapToolSetting __this = global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.MapToolSetting> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.MenuNightModeIcon);
		}
#pragma warning restore 0169

		/// <summary>
		/// Works like the other icon getters but calls getMenuNightModeIcon, with its own cached
		/// callback delegate.
		/// </summary>
		public virtual unsafe global::Android.Graphics.Bitmap MenuNightModeIcon {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolSetting']/method[@name='getMenuNightModeIcon' and count(parameter)=0]"
			[Register ("getMenuNightModeIcon", "()Landroid/graphics/Bitmap;", "GetGetMenuNightModeIconHandler")]
			get {
				const string __id = "getMenuNightModeIcon.()Landroid/graphics/Bitmap;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_getMenuPressedModeIcon;
#pragma warning disable 0169
		static Delegate GetGetMenuPressedModeIconHandler ()
		{
			if (cb_getMenuPressedModeIcon == null)
				cb_getMenuPressedModeIcon = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMenuPressedModeIcon);
			return cb_getMenuPressedModeIcon;
		}

		static IntPtr n_GetMenuPressedModeIcon (IntPtr jnienv, IntPtr native__this)
		{
			Com.Dorleren.Android.Fleet.Api.MapToolSetting __this = global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.MapToolSetting> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.MenuPressedModeIcon);
		}
#pragma warning restore 0169

		/// <summary>
		/// Works like the other icon getters but calls getMenuPressedModeIcon.
		/// </summary>
		public virtual unsafe global::Android.Graphics.Bitmap MenuPressedModeIcon {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolSetting']/method[@name='getMenuPressedModeIcon' and count(parameter)=0]"
			[Register ("getMenuPressedModeIcon", "()Landroid/graphics/Bitmap;", "GetGetMenuPressedModeIconHandler")]
			get {
				const string __id = "getMenuPressedModeIcon.()Landroid/graphics/Bitmap;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_getSettingsDescription;
#pragma warning disable 0169
		static Delegate GetGetSettingsDescriptionHandler ()
		{
			if (cb_getSettingsDescription == null)
				cb_getSettingsDescription = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSettingsDescription);
			return cb_getSettingsDescription;
		}

		static IntPtr n_GetSettingsDescription (IntPtr jnienv, IntPtr native__this)
		{
			Com.Dorleren.Android.Fleet.Api.MapToolSetting __this = global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.MapToolSetting> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// String results go back to Java as a newly created Java string rather than as the
			// handle of an existing object, so each callback makes a fresh local reference.
			return JNIEnv.NewString (__this.SettingsDescription);
		}
#pragma warning restore 0169

		/// <summary>
		/// Returned as a .NET string, so each read copies the Java string's characters into a new
		/// managed string.
		/// </summary>
		public virtual unsafe string? SettingsDescription {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolSetting']/method[@name='getSettingsDescription' and count(parameter)=0]"
			[Register ("getSettingsDescription", "()Ljava/lang/String;", "GetGetSettingsDescriptionHandler")]
			get {
				const string __id = "getSettingsDescription.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString converts the returned Java string, and TransferLocalRef frees its
				// local reference afterwards.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getSettingsIcon;
#pragma warning disable 0169
		static Delegate GetGetSettingsIconHandler ()
		{
			if (cb_getSettingsIcon == null)
				cb_getSettingsIcon = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSettingsIcon);
			return cb_getSettingsIcon;
		}

		static IntPtr n_GetSettingsIcon (IntPtr jnienv, IntPtr native__this)
		{
			Com.Dorleren.Android.Fleet.Api.MapToolSetting __this = global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.MapToolSetting> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SettingsIcon);
		}
#pragma warning restore 0169

		/// <summary>
		/// Bitmap getter for getSettingsIcon, with the same ownership steps as the menu icons: a
		/// local reference is wrapped and then released.
		/// </summary>
		public virtual unsafe global::Android.Graphics.Bitmap SettingsIcon {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolSetting']/method[@name='getSettingsIcon' and count(parameter)=0]"
			[Register ("getSettingsIcon", "()Landroid/graphics/Bitmap;", "GetGetSettingsIconHandler")]
			get {
				const string __id = "getSettingsIcon.()Landroid/graphics/Bitmap;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_getSettingsName;
#pragma warning disable 0169
		static Delegate GetGetSettingsNameHandler ()
		{
			if (cb_getSettingsName == null)
				cb_getSettingsName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSettingsName);
			return cb_getSettingsName;
		}

		static IntPtr n_GetSettingsName (IntPtr jnienv, IntPtr native__this)
		{
			Com.Dorleren.Android.Fleet.Api.MapToolSetting __this = global::Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.MapToolSetting> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.SettingsName);
		}
#pragma warning restore 0169

		/// <summary>
		/// Name counterpart of SettingsDescription, read and converted the same way.
		/// </summary>
		public virtual unsafe string? SettingsName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolSetting']/method[@name='getSettingsName' and count(parameter)=0]"
			[Register ("getSettingsName", "()Ljava/lang/String;", "GetGetSettingsNameHandler")]
			get {
				const string __id = "getSettingsName.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The result comes back as a JNI primitive boolean, so unlike the other getters there is
		/// no reference to wrap or release.
		/// </summary>
		public virtual unsafe bool IsValid {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolSetting']/method[@name='isValid' and count(parameter)=0]"
			[Register ("isValid", "()Z", "GetIsValidHandler")]
			get {
				const string __id = "isValid.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolSetting']/field[@name='SETTINGS_DESCRIPTION_MAX_LENGTH']"
		[Register ("SETTINGS_DESCRIPTION_MAX_LENGTH")]
		public const int SettingsDescriptionMaxLength = (int) 120;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolSetting']/field[@name='SETTINGS_NAME_MAX_LENGTH']"
		[Register ("SETTINGS_NAME_MAX_LENGTH")]
		public const int SettingsNameMaxLength = (int) 40;
	}
}
