/*
 * Binds an abstract Java dash-cam provider class so managed code can call a Java implementation or
 * supply its own subclass. Java reaches a managed subclass in fixed steps: each abstract member's
 * Register attribute names a handler, and the runtime calls that handler for a cached delegate.
 * The delegate's n_ method finds the managed peer of the Java object, converts the JNI arguments,
 * calls the abstract member and converts the result back. The nested enum wrappers serve as these
 * members' value types. The public constants mirror Java static final fields such as intent
 * actions, extra keys, media states, limits and video type codes.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Dashcam {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider']"
	[global::Android.Runtime.Register ("com/dorleren/dashcam/DashCamProvider", DoNotGenerateAcw=true)]
	public abstract partial class DashCamProvider : global::Com.Dorleren.Android.Fleet.Api.BaseProvider {

		/// <summary>
		/// Peer-member table for the Java class com/dorleren/dashcam/DashCamProvider. The method and
		/// field lookups below are keyed by "name.signature" strings and resolved against this
		/// class. If this class name ever differs from the one in the Register attribute on the
		/// type, every lookup fails at run time.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dorleren/dashcam/DashCamProvider", typeof (DashCamProvider));
		/// <summary>
		/// The handle of the Java provider class. new hides the base provider's class_ref, so code
		/// naming this type gets this class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's table makes inherited interop code look up members on the
		/// dash-cam provider class rather than on its base provider class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType are both taken from _members. The Java class and
		/// managed type reported for this binding are therefore the pair used for member lookups.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, such as the one Instance returns. transfer says
		/// whether this wrapper takes ownership of that reference. Subclasses can chain to this
		/// constructor to wrap such references.
		/// </summary>
		protected DashCamProvider (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider']/constructor[@name='DashCamProvider' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe DashCamProvider () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already non-zero when the runtime is building this peer for a Java object
			// that exists. Returning keeps that object instead of creating a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() rather than typeof(DashCamProvider) lets a managed subclass get an
			// instance of its own Java counterpart class. "()V" selects the Java no-argument
			// constructor.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The new object's local reference is attached to this peer, which takes ownership,
			// before the Java constructor runs. Callbacks made during construction can then find
			// this managed object.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction by running the Java constructor on the object already bound
			// to this peer.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached callback delegate for isAdasAlertToneEnabled. It stays null until the runtime
		/// first asks for it, and later requests reuse it.
		/// </summary>
		static Delegate cb_isAdasAlertToneEnabled;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method by the name in the third argument of the getter's Register
		/// attribute, so renaming it breaks Java-to-managed calls. JNINativeWrapper.CreateDelegate
		/// wraps the target so that managed exceptions thrown in it are marshaled to Java.
		/// </summary>
		static Delegate GetIsAdasAlertToneEnabledHandler ()
		{
			// The check and assignment take no lock. Two threads arriving together may each build
			// a delegate, and the later assignment is the one that stays.
			if (cb_isAdasAlertToneEnabled == null)
				cb_isAdasAlertToneEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAdasAlertToneEnabled);
			return cb_isAdasAlertToneEnabled;
		}

		/// <summary>
		/// The entry point Java reaches when calling isAdasAlertToneEnabled on a managed subclass.
		/// jnienv is the calling thread's JNI environment and native__this the Java object.
		/// DoNotTransfer leaves that reference with JNI, which owns the arguments of a native call.
		/// </summary>
		static bool n_IsAdasAlertToneEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A C# bool maps onto JNI boolean, so the property value is returned without
			// conversion.
			return __this.AdasAlertToneEnabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate for setAdasAlertToneEnabled. The _Z suffix comes from the JNI code for its
		/// boolean parameter, keeping the name distinct from the getter's.
		/// </summary>
		static Delegate cb_setAdasAlertToneEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetAdasAlertToneEnabled_ZHandler ()
		{
			if (cb_setAdasAlertToneEnabled_Z == null)
				cb_setAdasAlertToneEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAdasAlertToneEnabled_Z);
			return cb_setAdasAlertToneEnabled_Z;
		}

		/// <summary>
		/// Java's setAdasAlertToneEnabled(boolean) lands here. The flag goes straight into the
		/// abstract property's setter.
		/// </summary>
		static void n_SetAdasAlertToneEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AdasAlertToneEnabled = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Auto-recording follows the same getter and setter callback pattern as the alert-tone
		/// property above.
		/// </summary>
		static Delegate cb_isAutoRecordingEnabled;
#pragma warning disable 0169
		static Delegate GetIsAutoRecordingEnabledHandler ()
		{
			if (cb_isAutoRecordingEnabled == null)
				cb_isAutoRecordingEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAutoRecordingEnabled);
			return cb_isAutoRecordingEnabled;
		}

		/// <summary>
		/// Finds the managed subclass paired with the Java object and returns its
		/// AutoRecordingEnabled value unchanged.
		/// </summary>
		static bool n_IsAutoRecordingEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AutoRecordingEnabled;
		}
#pragma warning restore 0169

		static Delegate cb_setAutoRecordingEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetAutoRecordingEnabled_ZHandler ()
		{
			if (cb_setAutoRecordingEnabled_Z == null)
				cb_setAutoRecordingEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAutoRecordingEnabled_Z);
			return cb_setAutoRecordingEnabled_Z;
		}

		/// <summary>
		/// Passes the Java boolean into AutoRecordingEnabled's setter. Any checks on the new value
		/// are up to the overriding class.
		/// </summary>
		static void n_SetAutoRecordingEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AutoRecordingEnabled = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Unlike the boolean callbacks, this getter returns an object, so its delegate type ends
		/// in IntPtr for the JNI reference.
		/// </summary>
		static Delegate cb_getDashCamCameraPlacementVehicleHeight;
#pragma warning disable 0169
		static Delegate GetGetDashCamCameraPlacementVehicleHeightHandler ()
		{
			if (cb_getDashCamCameraPlacementVehicleHeight == null)
				cb_getDashCamCameraPlacementVehicleHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDashCamCameraPlacementVehicleHeight);
			return cb_getDashCamCameraPlacementVehicleHeight;
		}

		/// <summary>
		/// Java's getDashCamCameraPlacementVehicleHeight reaches the managed subclass through this
		/// method.
		/// </summary>
		static IntPtr n_GetDashCamCameraPlacementVehicleHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle gives Java a new local reference to the enum's Java object as the
			// return value. The managed wrapper keeps its own reference.
			return JNIEnv.ToLocalJniHandle (__this.DashCamCameraPlacementVehicleHeight);
		}
#pragma warning restore 0169

		/// <summary>
		/// The long suffix encodes the parameter type
		/// com/dorleren/dashcam/DashCamProvider$VehicleHeight, which keeps this setter's delegate
		/// distinct from the other setters.
		/// </summary>
		static Delegate cb_setDashCamCameraPlacementVehicleHeight_Lcom_dorleren_dashcam_DashCamProvider_VehicleHeight_;
#pragma warning disable 0169
		/// <summary>
		/// Handler for the vehicle-height setter. Its name must match the third argument of the
		/// setter's Register attribute on DashCamCameraPlacementVehicleHeight.
		/// </summary>
		static Delegate GetSetDashCamCameraPlacementVehicleHeight_Lcom_dorleren_dashcam_DashCamProvider_VehicleHeight_Handler ()
		{
			if (cb_setDashCamCameraPlacementVehicleHeight_Lcom_dorleren_dashcam_DashCamProvider_VehicleHeight_ == null)
				cb_setDashCamCameraPlacementVehicleHeight_Lcom_dorleren_dashcam_DashCamProvider_VehicleHeight_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDashCamCameraPlacementVehicleHeight_Lcom_dorleren_dashcam_DashCamProvider_VehicleHeight_);
			return cb_setDashCamCameraPlacementVehicleHeight_Lcom_dorleren_dashcam_DashCamProvider_VehicleHeight_;
		}

		/// <summary>
		/// native_p0 is a Java VehicleHeight reference owned by the JNI call.
		/// </summary>
		static void n_SetDashCamCameraPlacementVehicleHeight_Lcom_dorleren_dashcam_DashCamProvider_VehicleHeight_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetObject wraps the incoming reference without taking it over. A Java null arrives
			// as null and is passed on as is, even though the property type is not marked
			// nullable.
			global::Com.Dorleren.Dashcam.DashCamProvider.VehicleHeight? p0 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.VehicleHeight> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DashCamCameraPlacementVehicleHeight = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for isIdsSaveNotificationEnabled, built on first request like the others.
		/// </summary>
		static Delegate cb_isIdsSaveNotificationEnabled;
#pragma warning disable 0169
		static Delegate GetIsIdsSaveNotificationEnabledHandler ()
		{
			if (cb_isIdsSaveNotificationEnabled == null)
				cb_isIdsSaveNotificationEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsIdsSaveNotificationEnabled);
			return cb_isIdsSaveNotificationEnabled;
		}

		/// <summary>
		/// Returns IdsSaveNotificationEnabled from the managed subclass to the Java caller as a JNI
		/// boolean.
		/// </summary>
		static bool n_IsIdsSaveNotificationEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IdsSaveNotificationEnabled;
		}
#pragma warning restore 0169

		static Delegate cb_setIdsSaveNotificationEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetIdsSaveNotificationEnabled_ZHandler ()
		{
			if (cb_setIdsSaveNotificationEnabled_Z == null)
				cb_setIdsSaveNotificationEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetIdsSaveNotificationEnabled_Z);
			return cb_setIdsSaveNotificationEnabled_Z;
		}

		/// <summary>
		/// Java's setIdsSaveNotificationEnabled(boolean) is routed to the managed property setter
		/// here.
		/// </summary>
		static void n_SetIdsSaveNotificationEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.IdsSaveNotificationEnabled = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::Com.Dorleren.Dashcam.DashCamProvider? Instance {
			[global::Android.Runtime.Register ("getInstance", "()Lcom/dorleren/dashcam/DashCamProvider;", "GetGetInstanceHandler")]
			get {
				// Calls the Java static getInstance with no arguments, so null is passed for the
				// argument pointer.
				const string __id = "getInstance.()Lcom/dorleren/dashcam/DashCamProvider;";
				// Each read of Instance makes this JNI call again. Nothing is cached on the
				// managed side.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// TransferLocalRef lets the wrapper take over the returned local reference. A Java
				// null yields null, which the nullable property type allows.
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Only a getter callback exists for isRecording, because IsRecording has no setter.
		/// Recording state changes only through StartRecording and StopRecording.
		/// </summary>
		static Delegate cb_isRecording;
#pragma warning disable 0169
		static Delegate GetIsRecordingHandler ()
		{
			if (cb_isRecording == null)
				cb_isRecording = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsRecording);
			return cb_isRecording;
		}

		/// <summary>
		/// Reports IsRecording from the managed subclass to Java without conversion.
		/// </summary>
		static bool n_IsRecording (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsRecording;
		}
#pragma warning restore 0169

		/// <summary>
		/// LdwEnabled callbacks follow the same boolean getter and setter pattern as the other
		/// flags.
		/// </summary>
		static Delegate cb_isLdwEnabled;
#pragma warning disable 0169
		static Delegate GetIsLdwEnabledHandler ()
		{
			if (cb_isLdwEnabled == null)
				cb_isLdwEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsLdwEnabled);
			return cb_isLdwEnabled;
		}

		static bool n_IsLdwEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.LdwEnabled;
		}
#pragma warning restore 0169

		static Delegate cb_setLdwEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetLdwEnabled_ZHandler ()
		{
			if (cb_setLdwEnabled_Z == null)
				cb_setLdwEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetLdwEnabled_Z);
			return cb_setLdwEnabled_Z;
		}

		/// <summary>
		/// Stores the Java boolean through LdwEnabled's setter on the managed peer.
		/// </summary>
		static void n_SetLdwEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.LdwEnabled = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for isRecordAudioEnabled, built once and reused.
		/// </summary>
		static Delegate cb_isRecordAudioEnabled;
#pragma warning disable 0169
		static Delegate GetIsRecordAudioEnabledHandler ()
		{
			if (cb_isRecordAudioEnabled == null)
				cb_isRecordAudioEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsRecordAudioEnabled);
			return cb_isRecordAudioEnabled;
		}

		static bool n_IsRecordAudioEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.RecordAudioEnabled;
		}
#pragma warning restore 0169

		static Delegate cb_setRecordAudioEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetRecordAudioEnabled_ZHandler ()
		{
			if (cb_setRecordAudioEnabled_Z == null)
				cb_setRecordAudioEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetRecordAudioEnabled_Z);
			return cb_setRecordAudioEnabled_Z;
		}

		/// <summary>
		/// Java's setRecordAudioEnabled(boolean) is forwarded to RecordAudioEnabled's setter.
		/// </summary>
		static void n_SetRecordAudioEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RecordAudioEnabled = p0;
		}
#pragma warning restore 0169

		static Delegate cb_getSavedAfterVideoPadding;
#pragma warning disable 0169
		static Delegate GetGetSavedAfterVideoPaddingHandler ()
		{
			if (cb_getSavedAfterVideoPadding == null)
				cb_getSavedAfterVideoPadding = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSavedAfterVideoPadding);
			return cb_getSavedAfterVideoPadding;
		}

		/// <summary>
		/// The int passes through unchanged. Nothing in this method compares it with the padding
		/// limits declared further down.
		/// </summary>
		static int n_GetSavedAfterVideoPadding (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SavedAfterVideoPadding;
		}
#pragma warning restore 0169

		static Delegate cb_setSavedAfterVideoPadding_I;
#pragma warning disable 0169
		static Delegate GetSetSavedAfterVideoPadding_IHandler ()
		{
			if (cb_setSavedAfterVideoPadding_I == null)
				cb_setSavedAfterVideoPadding_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetSavedAfterVideoPadding_I);
			return cb_setSavedAfterVideoPadding_I;
		}

		/// <summary>
		/// Java's setSavedAfterVideoPadding(int) value goes straight to the managed setter. For
		/// example, 45 arrives as 45.
		/// </summary>
		static void n_SetSavedAfterVideoPadding_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SavedAfterVideoPadding = p0;
		}
#pragma warning restore 0169

		static Delegate cb_getSavedBeforeVideoPadding;
#pragma warning disable 0169
		static Delegate GetGetSavedBeforeVideoPaddingHandler ()
		{
			if (cb_getSavedBeforeVideoPadding == null)
				cb_getSavedBeforeVideoPadding = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSavedBeforeVideoPadding);
			return cb_getSavedBeforeVideoPadding;
		}

		/// <summary>
		/// Returns SavedBeforeVideoPadding as a JNI int, with no conversion or range check here.
		/// </summary>
		static int n_GetSavedBeforeVideoPadding (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SavedBeforeVideoPadding;
		}
#pragma warning restore 0169

		static Delegate cb_setSavedBeforeVideoPadding_I;
#pragma warning disable 0169
		static Delegate GetSetSavedBeforeVideoPadding_IHandler ()
		{
			if (cb_setSavedBeforeVideoPadding_I == null)
				cb_setSavedBeforeVideoPadding_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetSavedBeforeVideoPadding_I);
			return cb_setSavedBeforeVideoPadding_I;
		}

		/// <summary>
		/// The before-padding setter receives the Java int unchanged.
		/// </summary>
		static void n_SetSavedBeforeVideoPadding_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SavedBeforeVideoPadding = p0;
		}
#pragma warning restore 0169

		static Delegate cb_getSavedVideoMaxCombinedSegments;
#pragma warning disable 0169
		static Delegate GetGetSavedVideoMaxCombinedSegmentsHandler ()
		{
			if (cb_getSavedVideoMaxCombinedSegments == null)
				cb_getSavedVideoMaxCombinedSegments = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSavedVideoMaxCombinedSegments);
			return cb_getSavedVideoMaxCombinedSegments;
		}

		/// <summary>
		/// Returns SavedVideoMaxCombinedSegments to Java as a plain int.
		/// </summary>
		static int n_GetSavedVideoMaxCombinedSegments (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SavedVideoMaxCombinedSegments;
		}
#pragma warning restore 0169

		static Delegate cb_setSavedVideoMaxCombinedSegments_I;
#pragma warning disable 0169
		static Delegate GetSetSavedVideoMaxCombinedSegments_IHandler ()
		{
			if (cb_setSavedVideoMaxCombinedSegments_I == null)
				cb_setSavedVideoMaxCombinedSegments_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetSavedVideoMaxCombinedSegments_I);
			return cb_setSavedVideoMaxCombinedSegments_I;
		}

		/// <summary>
		/// The segment count from Java is stored through the managed setter unchanged. The segment
		/// limits below are not consulted in this method.
		/// </summary>
		static void n_SetSavedVideoMaxCombinedSegments_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SavedVideoMaxCombinedSegments = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// The delegate name encodes the JNI parameter type java/lang/String, keeping this handler
		/// distinct from any other deleteVideo overload.
		/// </summary>
		static Delegate cb_deleteVideo_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetDeleteVideo_Ljava_lang_String_Handler ()
		{
			if (cb_deleteVideo_Ljava_lang_String_ == null)
				cb_deleteVideo_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DeleteVideo_Ljava_lang_String_);
			return cb_deleteVideo_Ljava_lang_String_;
		}

		/// <summary>
		/// Java's deleteVideo(String) reaches the managed subclass here.
		/// </summary>
		static void n_DeleteVideo_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetString copies the Java string into a managed string without taking over the
			// reference. A Java null gives null.
			string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The ! only silences the nullable warning. A null string still reaches DeleteVideo as
			// null.
			__this.DeleteVideo (p0!);
		}
#pragma warning restore 0169

		static Delegate cb_formatMedia_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetFormatMedia_Ljava_lang_String_Handler ()
		{
			if (cb_formatMedia_Ljava_lang_String_ == null)
				cb_formatMedia_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_FormatMedia_Ljava_lang_String_);
			return cb_formatMedia_Ljava_lang_String_;
		}

		/// <summary>
		/// formatMedia(String) from Java lands here. The string argument is copied to a managed
		/// string first.
		/// </summary>
		static void n_FormatMedia_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calls the abstract FormatMedia with the copied string. A Java null arrives as null
			// despite the non-nullable parameter type.
			__this.FormatMedia (p0!);
		}
#pragma warning restore 0169

		static Delegate cb_getCameraHorizontalPosition;
#pragma warning disable 0169
		static Delegate GetGetCameraHorizontalPositionHandler ()
		{
			if (cb_getCameraHorizontalPosition == null)
				cb_getCameraHorizontalPosition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCameraHorizontalPosition);
			return cb_getCameraHorizontalPosition;
		}

		/// <summary>
		/// Java's getCameraHorizontalPosition is answered by the managed subclass here.
		/// </summary>
		static IntPtr n_GetCameraHorizontalPosition (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The returned enum wrapper is turned into a new local reference for Java with
			// ToLocalJniHandle.
			return JNIEnv.ToLocalJniHandle (__this.GetCameraHorizontalPosition ());
		}
#pragma warning restore 0169

		static Delegate cb_getContentAccessLevel;
#pragma warning disable 0169
		static Delegate GetGetContentAccessLevelHandler ()
		{
			if (cb_getContentAccessLevel == null)
				cb_getContentAccessLevel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetContentAccessLevel);
			return cb_getContentAccessLevel;
		}

		/// <summary>
		/// The access level the subclass returns goes back to Java as a fresh local reference.
		/// </summary>
		static IntPtr n_GetContentAccessLevel (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetContentAccessLevel ());
		}
#pragma warning restore 0169

		static Delegate cb_getFcwSensitivity;
#pragma warning disable 0169
		static Delegate GetGetFcwSensitivityHandler ()
		{
			if (cb_getFcwSensitivity == null)
				cb_getFcwSensitivity = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFcwSensitivity);
			return cb_getFcwSensitivity;
		}

		/// <summary>
		/// Converts the subclass's forward-collision sensitivity into a local JNI reference for the
		/// Java caller.
		/// </summary>
		static IntPtr n_GetFcwSensitivity (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetFcwSensitivity ());
		}
#pragma warning restore 0169

		static Delegate cb_getIdsSensitivity;
#pragma warning disable 0169
		static Delegate GetGetIdsSensitivityHandler ()
		{
			if (cb_getIdsSensitivity == null)
				cb_getIdsSensitivity = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIdsSensitivity);
			return cb_getIdsSensitivity;
		}

		/// <summary>
		/// Same return conversion for the incident-detection sensitivity.
		/// </summary>
		static IntPtr n_GetIdsSensitivity (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetIdsSensitivity ());
		}
#pragma warning restore 0169

		static Delegate cb_getRecordAfterPowerLoss;
#pragma warning disable 0169
		static Delegate GetGetRecordAfterPowerLossHandler ()
		{
			if (cb_getRecordAfterPowerLoss == null)
				cb_getRecordAfterPowerLoss = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRecordAfterPowerLoss);
			return cb_getRecordAfterPowerLoss;
		}

		/// <summary>
		/// The record-after-power-loss value is handed to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetRecordAfterPowerLoss (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetRecordAfterPowerLoss ());
		}
#pragma warning restore 0169

		/// <summary>
		/// The delegate type Func&lt;IntPtr, IntPtr, IntPtr, IntPtr&gt; is one object argument in
		/// and one object result out, on top of the JNI environment and this pointers.
		/// </summary>
		static Delegate cb_getSettingAccessibleState_Lcom_dorleren_dashcam_DashCamProvider_DashCamSetting_;
#pragma warning disable 0169
		static Delegate GetGetSettingAccessibleState_Lcom_dorleren_dashcam_DashCamProvider_DashCamSetting_Handler ()
		{
			if (cb_getSettingAccessibleState_Lcom_dorleren_dashcam_DashCamProvider_DashCamSetting_ == null)
				cb_getSettingAccessibleState_Lcom_dorleren_dashcam_DashCamProvider_DashCamSetting_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetSettingAccessibleState_Lcom_dorleren_dashcam_DashCamProvider_DashCamSetting_);
			return cb_getSettingAccessibleState_Lcom_dorleren_dashcam_DashCamProvider_DashCamSetting_;
		}

		/// <summary>
		/// Serves getSettingAccessibleState(DashCamSetting) by converting the setting in and the
		/// accessible state out.
		/// </summary>
		static IntPtr n_GetSettingAccessibleState_Lcom_dorleren_dashcam_DashCamProvider_DashCamSetting_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The setting reference is wrapped without ownership. A Java null becomes null and is
			// passed on as is.
			global::Com.Dorleren.Dashcam.DashCamProvider.DashCamSetting? p0 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.DashCamSetting> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The subclass's SettingAccessibleState is converted back into a local reference that
			// Java receives as the return value.
			return JNIEnv.ToLocalJniHandle (__this.GetSettingAccessibleState (p0));
		}
#pragma warning restore 0169

		static Delegate cb_getStoragePath_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetStoragePath_Ljava_lang_String_Handler ()
		{
			if (cb_getStoragePath_Ljava_lang_String_ == null)
				cb_getStoragePath_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetStoragePath_Ljava_lang_String_);
			return cb_getStoragePath_Ljava_lang_String_;
		}

		/// <summary>
		/// Java's getStoragePath(String) is served here, with a string argument and a string
		/// result.
		/// </summary>
		static IntPtr n_GetStoragePath_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// NewString creates a new Java string from the managed result as the return value. A
			// null result becomes a Java null.
			return JNIEnv.NewString (__this.GetStoragePath (p0!));
		}
#pragma warning restore 0169

		static Delegate cb_getStorageState_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetStorageState_Ljava_lang_String_Handler ()
		{
			if (cb_getStorageState_Ljava_lang_String_ == null)
				cb_getStorageState_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetStorageState_Ljava_lang_String_);
			return cb_getStorageState_Ljava_lang_String_;
		}

		/// <summary>
		/// getStorageState(String) uses the same string-in, string-out conversion as the storage
		/// path method.
		/// </summary>
		static IntPtr n_GetStorageState_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The state string goes back as a new Java string reference, or as a Java null when
			// the subclass returns null.
			return JNIEnv.NewString (__this.GetStorageState (p0!));
		}
#pragma warning restore 0169

		static Delegate cb_getVideoProperties_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetVideoProperties_Ljava_lang_String_Handler ()
		{
			if (cb_getVideoProperties_Ljava_lang_String_ == null)
				cb_getVideoProperties_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetVideoProperties_Ljava_lang_String_);
			return cb_getVideoProperties_Ljava_lang_String_;
		}

		/// <summary>
		/// Java's getVideoProperties(String) reaches the subclass here.
		/// </summary>
		static IntPtr n_GetVideoProperties_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The VideoProperties result is returned through ToLocalJniHandle, like the enum
			// results.
			return JNIEnv.ToLocalJniHandle (__this.GetVideoProperties (p0!));
		}
#pragma warning restore 0169

		static Delegate cb_getVideoResolution;
#pragma warning disable 0169
		static Delegate GetGetVideoResolutionHandler ()
		{
			if (cb_getVideoResolution == null)
				cb_getVideoResolution = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVideoResolution);
			return cb_getVideoResolution;
		}

		/// <summary>
		/// The current resolution enum is returned to Java as a local reference.
		/// </summary>
		static IntPtr n_GetVideoResolution (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetVideoResolution ());
		}
#pragma warning restore 0169

		static Delegate cb_isApiSupported_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetIsApiSupported_Landroid_content_Context_Handler ()
		{
			if (cb_isApiSupported_Landroid_content_Context_ == null)
				cb_isApiSupported_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsApiSupported_Landroid_content_Context_);
			return cb_isApiSupported_Landroid_content_Context_;
		}

		/// <summary>
		/// isApiSupported(Context) arrives with an Android Context reference as its only argument.
		/// </summary>
		static bool n_IsApiSupported_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Context is wrapped from the incoming reference without ownership. The ! lets a Java
			// null reach IsApiSupported as null.
			global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.IsApiSupported (p0!);
		}
#pragma warning restore 0169

		static Delegate cb_isCameraSupported_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetIsCameraSupported_Ljava_lang_String_Handler ()
		{
			if (cb_isCameraSupported_Ljava_lang_String_ == null)
				cb_isCameraSupported_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsCameraSupported_Ljava_lang_String_);
			return cb_isCameraSupported_Ljava_lang_String_;
		}

		/// <summary>
		/// isCameraSupported(String) copies the camera identifier to a managed string and returns
		/// the subclass's answer as a JNI boolean.
		/// </summary>
		static bool n_IsCameraSupported_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.IsCameraSupported (p0!);
		}
#pragma warning restore 0169

		static Delegate cb_isDataOverlayEnabled_Lcom_dorleren_dashcam_DashCamProvider_DataOverlay_;
#pragma warning disable 0169
		static Delegate GetIsDataOverlayEnabled_Lcom_dorleren_dashcam_DashCamProvider_DataOverlay_Handler ()
		{
			if (cb_isDataOverlayEnabled_Lcom_dorleren_dashcam_DashCamProvider_DataOverlay_ == null)
				cb_isDataOverlayEnabled_Lcom_dorleren_dashcam_DashCamProvider_DataOverlay_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsDataOverlayEnabled_Lcom_dorleren_dashcam_DashCamProvider_DataOverlay_);
			return cb_isDataOverlayEnabled_Lcom_dorleren_dashcam_DashCamProvider_DataOverlay_;
		}

		/// <summary>
		/// Converts the overlay reference to its managed wrapper and returns whether the subclass
		/// reports it enabled.
		/// </summary>
		static bool n_IsDataOverlayEnabled_Lcom_dorleren_dashcam_DashCamProvider_DataOverlay_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dorleren.Dashcam.DashCamProvider.DataOverlay? p0 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.DataOverlay> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.IsDataOverlayEnabled (p0!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate for the no-argument listVideos. Three Java overloads share the name listVideos,
		/// so each gets its own delegate field and handler.
		/// </summary>
		static Delegate cb_listVideos;
#pragma warning disable 0169
		static Delegate GetListVideosHandler ()
		{
			if (cb_listVideos == null)
				cb_listVideos = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ListVideos);
			return cb_listVideos;
		}

		/// <summary>
		/// Java's listVideos() with no arguments is served here.
		/// </summary>
		static IntPtr n_ListVideos (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewArray builds a new Java String[] from the managed array and returns its local
			// reference to Java.
			return JNIEnv.NewArray (__this.ListVideos ());
		}
#pragma warning restore 0169

		/// <summary>
		/// The _I suffix matches the (I) signature of the single-int overload.
		/// </summary>
		static Delegate cb_listVideos_I;
#pragma warning disable 0169
		static Delegate GetListVideos_IHandler ()
		{
			if (cb_listVideos_I == null)
				cb_listVideos_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_ListVideos_I);
			return cb_listVideos_I;
		}

		/// <summary>
		/// The int argument is passed on unchanged, and the managed string array comes back as a
		/// new Java array.
		/// </summary>
		static IntPtr n_ListVideos_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.ListVideos (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// IJJ is the JNI spelling of one int followed by two longs, since J is the JNI code for
		/// long.
		/// </summary>
		static Delegate cb_listVideos_IJJ;
#pragma warning disable 0169
		static Delegate GetListVideos_IJJHandler ()
		{
			if (cb_listVideos_IJJ == null)
				cb_listVideos_IJJ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, long, long, IntPtr>) n_ListVideos_IJJ);
			return cb_listVideos_IJJ;
		}

		/// <summary>
		/// p0, p1 and p2 arrive as JNI int and long values and reach ListVideos without conversion.
		/// </summary>
		static IntPtr n_ListVideos_IJJ (IntPtr jnienv, IntPtr native__this, int p0, long p1, long p2)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The result is copied into a new Java String[] through NewArray.
			return JNIEnv.NewArray (__this.ListVideos (p0, p1, p2));
		}
#pragma warning restore 0169

		static Delegate cb_openFileInputStream_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOpenFileInputStream_Ljava_lang_String_Handler ()
		{
			if (cb_openFileInputStream_Ljava_lang_String_ == null)
				cb_openFileInputStream_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_OpenFileInputStream_Ljava_lang_String_);
			return cb_openFileInputStream_Ljava_lang_String_;
		}

		/// <summary>
		/// openFileInputStream(String) is served by a subclass that returns a managed Stream.
		/// </summary>
		static IntPtr n_OpenFileInputStream_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// InputStreamAdapter.ToLocalJniHandle wraps the managed Stream as a Java input stream
			// and gives Java a local reference to it.
			return global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (__this.OpenFileInputStream (p0!));
		}
#pragma warning restore 0169

		static Delegate cb_saveVideo_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSaveVideo_Ljava_lang_String_Handler ()
		{
			if (cb_saveVideo_Ljava_lang_String_ == null)
				cb_saveVideo_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SaveVideo_Ljava_lang_String_);
			return cb_saveVideo_Ljava_lang_String_;
		}

		/// <summary>
		/// saveVideo(String) from Java lands here, after the string is copied to managed form.
		/// </summary>
		static void n_SaveVideo_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// SaveVideo receives the copied string. A Java null still arrives as null.
			__this.SaveVideo (p0!);
		}
#pragma warning restore 0169

		static Delegate cb_setCameraHorizontalPosition_Lcom_dorleren_dashcam_DashCamProvider_CameraHorizontalPosition_;
#pragma warning disable 0169
		static Delegate GetSetCameraHorizontalPosition_Lcom_dorleren_dashcam_DashCamProvider_CameraHorizontalPosition_Handler ()
		{
			if (cb_setCameraHorizontalPosition_Lcom_dorleren_dashcam_DashCamProvider_CameraHorizontalPosition_ == null)
				cb_setCameraHorizontalPosition_Lcom_dorleren_dashcam_DashCamProvider_CameraHorizontalPosition_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCameraHorizontalPosition_Lcom_dorleren_dashcam_DashCamProvider_CameraHorizontalPosition_);
			return cb_setCameraHorizontalPosition_Lcom_dorleren_dashcam_DashCamProvider_CameraHorizontalPosition_;
		}

		/// <summary>
		/// setCameraHorizontalPosition receives a Java enum reference, which is wrapped before the
		/// call.
		/// </summary>
		static void n_SetCameraHorizontalPosition_Lcom_dorleren_dashcam_DashCamProvider_CameraHorizontalPosition_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dorleren.Dashcam.DashCamProvider.CameraHorizontalPosition? p0 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.CameraHorizontalPosition> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The ! suppresses only the nullable warning. A null position reaches
			// SetCameraHorizontalPosition unchanged.
			__this.SetCameraHorizontalPosition (p0!);
		}
#pragma warning restore 0169

		static Delegate cb_setContentAccessLevel_Lcom_dorleren_dashcam_DashCamProvider_ContentAccessLevel_;
#pragma warning disable 0169
		static Delegate GetSetContentAccessLevel_Lcom_dorleren_dashcam_DashCamProvider_ContentAccessLevel_Handler ()
		{
			if (cb_setContentAccessLevel_Lcom_dorleren_dashcam_DashCamProvider_ContentAccessLevel_ == null)
				cb_setContentAccessLevel_Lcom_dorleren_dashcam_DashCamProvider_ContentAccessLevel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetContentAccessLevel_Lcom_dorleren_dashcam_DashCamProvider_ContentAccessLevel_);
			return cb_setContentAccessLevel_Lcom_dorleren_dashcam_DashCamProvider_ContentAccessLevel_;
		}

		/// <summary>
		/// The access level reference from Java is wrapped without ownership and handed to
		/// SetContentAccessLevel.
		/// </summary>
		static void n_SetContentAccessLevel_Lcom_dorleren_dashcam_DashCamProvider_ContentAccessLevel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dorleren.Dashcam.DashCamProvider.ContentAccessLevel? p0 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.ContentAccessLevel> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetContentAccessLevel (p0!);
		}
#pragma warning restore 0169

		static Delegate cb_setDataOverlayEnabled_Lcom_dorleren_dashcam_DashCamProvider_DataOverlay_Z;
#pragma warning disable 0169
		static Delegate GetSetDataOverlayEnabled_Lcom_dorleren_dashcam_DashCamProvider_DataOverlay_ZHandler ()
		{
			if (cb_setDataOverlayEnabled_Lcom_dorleren_dashcam_DashCamProvider_DataOverlay_Z == null)
				cb_setDataOverlayEnabled_Lcom_dorleren_dashcam_DashCamProvider_DataOverlay_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_SetDataOverlayEnabled_Lcom_dorleren_dashcam_DashCamProvider_DataOverlay_Z);
			return cb_setDataOverlayEnabled_Lcom_dorleren_dashcam_DashCamProvider_DataOverlay_Z;
		}

		/// <summary>
		/// Takes mixed arguments: the overlay arrives as an object reference that needs GetObject,
		/// and the flag as a plain JNI boolean. The trailing Z in the name stands for that second
		/// parameter.
		/// </summary>
		static void n_SetDataOverlayEnabled_Lcom_dorleren_dashcam_DashCamProvider_DataOverlay_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dorleren.Dashcam.DashCamProvider.DataOverlay? p0 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.DataOverlay> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Passes the wrapped overlay and the unconverted flag to SetDataOverlayEnabled in the
			// same order as the Java call.
			__this.SetDataOverlayEnabled (p0!, p1);
		}
#pragma warning restore 0169

		static Delegate cb_setFcwSensitivity_Lcom_dorleren_dashcam_DashCamProvider_FcwSensitivity_;
#pragma warning disable 0169
		static Delegate GetSetFcwSensitivity_Lcom_dorleren_dashcam_DashCamProvider_FcwSensitivity_Handler ()
		{
			if (cb_setFcwSensitivity_Lcom_dorleren_dashcam_DashCamProvider_FcwSensitivity_ == null)
				cb_setFcwSensitivity_Lcom_dorleren_dashcam_DashCamProvider_FcwSensitivity_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFcwSensitivity_Lcom_dorleren_dashcam_DashCamProvider_FcwSensitivity_);
			return cb_setFcwSensitivity_Lcom_dorleren_dashcam_DashCamProvider_FcwSensitivity_;
		}

		/// <summary>
		/// setFcwSensitivity(FcwSensitivity) wraps its argument and forwards it to the managed
		/// subclass.
		/// </summary>
		static void n_SetFcwSensitivity_Lcom_dorleren_dashcam_DashCamProvider_FcwSensitivity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dorleren.Dashcam.DashCamProvider.FcwSensitivity? p0 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.FcwSensitivity> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetFcwSensitivity (p0!);
		}
#pragma warning restore 0169

		static Delegate cb_setIdsSensitivity_Lcom_dorleren_dashcam_DashCamProvider_IdsSensitivity_;
#pragma warning disable 0169
		static Delegate GetSetIdsSensitivity_Lcom_dorleren_dashcam_DashCamProvider_IdsSensitivity_Handler ()
		{
			if (cb_setIdsSensitivity_Lcom_dorleren_dashcam_DashCamProvider_IdsSensitivity_ == null)
				cb_setIdsSensitivity_Lcom_dorleren_dashcam_DashCamProvider_IdsSensitivity_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetIdsSensitivity_Lcom_dorleren_dashcam_DashCamProvider_IdsSensitivity_);
			return cb_setIdsSensitivity_Lcom_dorleren_dashcam_DashCamProvider_IdsSensitivity_;
		}

		/// <summary>
		/// setIdsSensitivity(IdsSensitivity) follows the same wrap-and-forward steps.
		/// </summary>
		static void n_SetIdsSensitivity_Lcom_dorleren_dashcam_DashCamProvider_IdsSensitivity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dorleren.Dashcam.DashCamProvider.IdsSensitivity? p0 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.IdsSensitivity> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetIdsSensitivity (p0!);
		}
#pragma warning restore 0169

		static Delegate cb_setRecordAfterPowerLoss_Lcom_dorleren_dashcam_DashCamProvider_RecordAfterPowerLoss_;
#pragma warning disable 0169
		static Delegate GetSetRecordAfterPowerLoss_Lcom_dorleren_dashcam_DashCamProvider_RecordAfterPowerLoss_Handler ()
		{
			if (cb_setRecordAfterPowerLoss_Lcom_dorleren_dashcam_DashCamProvider_RecordAfterPowerLoss_ == null)
				cb_setRecordAfterPowerLoss_Lcom_dorleren_dashcam_DashCamProvider_RecordAfterPowerLoss_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRecordAfterPowerLoss_Lcom_dorleren_dashcam_DashCamProvider_RecordAfterPowerLoss_);
			return cb_setRecordAfterPowerLoss_Lcom_dorleren_dashcam_DashCamProvider_RecordAfterPowerLoss_;
		}

		/// <summary>
		/// setRecordAfterPowerLoss wraps the Java enum reference and forwards it unchanged.
		/// </summary>
		static void n_SetRecordAfterPowerLoss_Lcom_dorleren_dashcam_DashCamProvider_RecordAfterPowerLoss_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dorleren.Dashcam.DashCamProvider.RecordAfterPowerLoss? p0 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.RecordAfterPowerLoss> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetRecordAfterPowerLoss (p0!);
		}
#pragma warning restore 0169

		/// <summary>
		/// The long name lists both parameter types, DashCamSetting then SettingAccessibleState, so
		/// this handler matches the two-argument JNI signature only.
		/// </summary>
		static Delegate cb_setSettingAccessibleState_Lcom_dorleren_dashcam_DashCamProvider_DashCamSetting_Lcom_dorleren_dashcam_DashCamProvider_SettingAccessibleState_;
#pragma warning disable 0169
		static Delegate GetSetSettingAccessibleState_Lcom_dorleren_dashcam_DashCamProvider_DashCamSetting_Lcom_dorleren_dashcam_DashCamProvider_SettingAccessibleState_Handler ()
		{
			if (cb_setSettingAccessibleState_Lcom_dorleren_dashcam_DashCamProvider_DashCamSetting_Lcom_dorleren_dashcam_DashCamProvider_SettingAccessibleState_ == null)
				cb_setSettingAccessibleState_Lcom_dorleren_dashcam_DashCamProvider_DashCamSetting_Lcom_dorleren_dashcam_DashCamProvider_SettingAccessibleState_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetSettingAccessibleState_Lcom_dorleren_dashcam_DashCamProvider_DashCamSetting_Lcom_dorleren_dashcam_DashCamProvider_SettingAccessibleState_);
			return cb_setSettingAccessibleState_Lcom_dorleren_dashcam_DashCamProvider_DashCamSetting_Lcom_dorleren_dashcam_DashCamProvider_SettingAccessibleState_;
		}

		/// <summary>
		/// native_p0 is the setting and native_p1 its new accessible state. Both are JNI references
		/// owned by the call.
		/// </summary>
		static void n_SetSettingAccessibleState_Lcom_dorleren_dashcam_DashCamProvider_DashCamSetting_Lcom_dorleren_dashcam_DashCamProvider_SettingAccessibleState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Each argument is wrapped separately without taking ownership. Either may be null if
			// Java passed null.
			global::Com.Dorleren.Dashcam.DashCamProvider.DashCamSetting? p0 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.DashCamSetting> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Dorleren.Dashcam.DashCamProvider.SettingAccessibleState? p1 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.SettingAccessibleState> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Both wrappers go to SetSettingAccessibleState in Java's parameter order: setting
			// first, state second.
			__this.SetSettingAccessibleState (p0!, p1!);
		}
#pragma warning restore 0169

		static Delegate cb_setVideoResolution_Lcom_dorleren_dashcam_DashCamProvider_VideoResolution_;
#pragma warning disable 0169
		static Delegate GetSetVideoResolution_Lcom_dorleren_dashcam_DashCamProvider_VideoResolution_Handler ()
		{
			if (cb_setVideoResolution_Lcom_dorleren_dashcam_DashCamProvider_VideoResolution_ == null)
				cb_setVideoResolution_Lcom_dorleren_dashcam_DashCamProvider_VideoResolution_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetVideoResolution_Lcom_dorleren_dashcam_DashCamProvider_VideoResolution_);
			return cb_setVideoResolution_Lcom_dorleren_dashcam_DashCamProvider_VideoResolution_;
		}

		/// <summary>
		/// setVideoResolution wraps the Java resolution constant and passes it to the managed
		/// setter.
		/// </summary>
		static void n_SetVideoResolution_Lcom_dorleren_dashcam_DashCamProvider_VideoResolution_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dorleren.Dashcam.DashCamProvider.VideoResolution? p0 = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.VideoResolution> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetVideoResolution (p0!);
		}
#pragma warning restore 0169

		static Delegate cb_startRecording;
#pragma warning disable 0169
		static Delegate GetStartRecordingHandler ()
		{
			if (cb_startRecording == null)
				cb_startRecording = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StartRecording);
			return cb_startRecording;
		}

		/// <summary>
		/// Java's startRecording has no arguments and no result, so this only finds the peer and
		/// calls StartRecording.
		/// </summary>
		static void n_StartRecording (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.StartRecording ();
		}
#pragma warning restore 0169

		static Delegate cb_stopRecording;
#pragma warning disable 0169
		static Delegate GetStopRecordingHandler ()
		{
			if (cb_stopRecording == null)
				cb_stopRecording = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopRecording);
			return cb_stopRecording;
		}

		/// <summary>
		/// stopRecording is handled the same way as startRecording, with no arguments and no result
		/// to convert.
		/// </summary>
		static void n_StopRecording (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorleren.Dashcam.DashCamProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.StopRecording ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Because these are const, each value is compiled into every assembly that uses it. A
		/// change here reaches other assemblies only after they are rebuilt. The Register attribute
		/// ties each constant to the Java static field of the given name.
		/// </summary>
		[global::Android.Runtime.Register ("ACTION_DRIVER_TRIGGER_SAVE")]
		public const string ActionDriverTriggerSave = "com.dorleren.dashcam.action.DRIVER_TRIGGER_SAVE";
		[global::Android.Runtime.Register ("ACTION_FORWARD_COLLISION_WARNING")]
		public const string ActionForwardCollisionWarning = "com.dorleren.dashcam.action.FORWARD_COLLISION_WARNING";
		[global::Android.Runtime.Register ("ACTION_GALLERY_CLOSED")]
		public const string ActionGalleryClosed = "com.dorleren.dashcam.action.GALLERY_CLOSED";
		[global::Android.Runtime.Register ("ACTION_GALLERY_OPENED")]
		public const string ActionGalleryOpened = "com.dorleren.dashcam.action.GALLERY_OPENED";
		[global::Android.Runtime.Register ("ACTION_INCIDENT_DETECT_TRIGGER_SAVE")]
		public const string ActionIncidentDetectTriggerSave = "com.dorleren.dashcam.action.INCIDENT_DETECT_TRIGGER_SAVE";
		[global::Android.Runtime.Register ("ACTION_LANE_DEPARTURE_WARNING_LEFT")]
		public const string ActionLaneDepartureWarningLeft = "com.dorleren.dashcam.action.LANE_DEPARTURE_WARNING_LEFT";
		[global::Android.Runtime.Register ("ACTION_LANE_DEPARTURE_WARNING_RIGHT")]
		public const string ActionLaneDepartureWarningRight = "com.dorleren.dashcam.action.LANE_DEPARTURE_WARNING_RIGHT";
		[global::Android.Runtime.Register ("ACTION_MEDIA_FORMATTED")]
		public const string ActionMediaFormatted = "com.dorleren.dashcam.action.MEDIA_FORMATTED";
		[global::Android.Runtime.Register ("ACTION_MEDIA_FORMATTING_ERROR")]
		public const string ActionMediaFormattingError = "com.dorleren.dashcam.action.MEDIA_FORMATTING_ERROR";
		[global::Android.Runtime.Register ("ACTION_MEDIA_INSERTED")]
		public const string ActionMediaInserted = "com.dorleren.dashcam.action.MEDIA_INSERTED";
		[global::Android.Runtime.Register ("ACTION_MEDIA_LOW_FREE_SPACE")]
		public const string ActionMediaLowFreeSpace = "com.dorleren.dashcam.action.MEDIA_LOW_FREE_SPACE";
		[global::Android.Runtime.Register ("ACTION_MEDIA_NOT_DETECTED")]
		public const string ActionMediaNotDetected = "com.dorleren.dashcam.action.MEDIA_NOT_DETECTED";
		[global::Android.Runtime.Register ("ACTION_MEDIA_REMOVED")]
		public const string ActionMediaRemoved = "com.dorleren.dashcam.action.MEDIA_REMOVED";
		[global::Android.Runtime.Register ("ACTION_MEDIA_SPEED_ERROR")]
		public const string ActionMediaSpeedError = "com.dorleren.dashcam.action.MEDIA_SPEED_ERROR";
		[global::Android.Runtime.Register ("ACTION_MEDIA_UNDERPERFORMING")]
		public const string ActionMediaUnderperforming = "com.dorleren.dashcam.action.MEDIA_UNDERPERFORMING";
		[global::Android.Runtime.Register ("ACTION_MEDIA_UNUSABLE_ERROR")]
		public const string ActionMediaUnusableError = "com.dorleren.dashcam.action.MEDIA_UNUSABLE_ERROR";
		[global::Android.Runtime.Register ("ACTION_RECORDING_STARTED")]
		public const string ActionRecordingStarted = "com.dorleren.dashcam.action.RECORDING_STARTED";
		[global::Android.Runtime.Register ("ACTION_RECORDING_STOPPED")]
		public const string ActionRecordingStopped = "com.dorleren.dashcam.action.RECORDING_STOPPED";
		[global::Android.Runtime.Register ("ACTION_VIDEO_DELETED")]
		public const string ActionVideoDeleted = "com.dorleren.dashcam.action.VIDEO_DELETED";
		[global::Android.Runtime.Register ("ACTION_VIDEO_SAVED")]
		public const string ActionVideoSaved = "com.dorleren.dashcam.action.VIDEO_SAVED";
		/// <summary>
		/// Declared as the string "0" rather than the number 0. The camera-related method here,
		/// IsCameraSupported, takes a string parameter.
		/// </summary>
		[global::Android.Runtime.Register ("CAMERA0_UID")]
		public const string Camera0Uid = "0";
		/// <summary>
		/// The padding limits are minimum 5, default 30 and maximum 90, so the default lies inside
		/// the range. The segment limits are minimum 3, default 3 and maximum 10, so the default
		/// equals the minimum.
		/// </summary>
		[global::Android.Runtime.Register ("DEFAULT_DASHCAM_VIDEO_PADDING")]
		public const int DefaultDashcamVideoPadding = 30;
		[global::Android.Runtime.Register ("DEFAULT_DASHCAM_VIDEO_SEGMENTS")]
		public const int DefaultDashcamVideoSegments = 3;
		/// <summary>
		/// Delete-cause values are short lower-case identifiers without the dotted prefix used by
		/// the action and extra strings.
		/// </summary>
		[global::Android.Runtime.Register ("DELETE_CAUSE_API")]
		public const string DeleteCauseApi = "delete_cause_api";
		[global::Android.Runtime.Register ("DELETE_CAUSE_DRIVER")]
		public const string DeleteCauseDriver = "delete_cause_driver";
		[global::Android.Runtime.Register ("DELETE_CAUSE_FREE_SPACE")]
		public const string DeleteCauseFreeSpace = "delete_cause_free_space";
		/// <summary>
		/// Extra keys use the prefix "com.dorleren.dashcam.extra." and action names use
		/// "com.dorleren.dashcam.action.". The two sets are not interchangeable.
		/// </summary>
		[global::Android.Runtime.Register ("EXTRA_DRIVER_TRIGGER_EVENT_ID")]
		public const string ExtraDriverTriggerEventId = "com.dorleren.dashcam.extra.DRIVER_TRIGGER_EVENT_ID";
		[global::Android.Runtime.Register ("EXTRA_INCIDENT_DETECT_EVENT_ID")]
		public const string ExtraIncidentDetectEventId = "com.dorleren.dashcam.extra.INCIDENT_DETECT_EVENT_ID";
		[global::Android.Runtime.Register ("EXTRA_INCIDENT_DETECT_SENSITIVITY")]
		public const string ExtraIncidentDetectSensitivity = "com.dorleren.dashcam.extra.INCIDENT_DETECT_SENSITIVITY";
		[global::Android.Runtime.Register ("EXTRA_VIDEO_DELETE_CAUSE")]
		public const string ExtraVideoDeleteCause = "com.dorleren.dashcam.extra.VIDEO_DELETE_CAUSE";
		[global::Android.Runtime.Register ("EXTRA_VIDEO_TYPE")]
		public const string ExtraVideoType = "com.dorleren.dashcam.extra.VIDEO_TYPE";
		[global::Android.Runtime.Register ("EXTRA_VIDEO_UID")]
		public const string ExtraVideoUid = "com.dorleren.dashcam.extra.VIDEO_UID";
		/// <summary>
		/// Rate limits are plain ints: 5000 for incident detection, saving video and toggling
		/// recording, 1000 for settings and 500 for storage. Their unit is not stated in this code.
		/// </summary>
		[global::Android.Runtime.Register ("INCIDENT_DETECTION_RATE_LIMIT")]
		public const int IncidentDetectionRateLimit = 5000;
		[global::Android.Runtime.Register ("MAX_DASHCAM_VIDEO_PADDING")]
		public const int MaxDashcamVideoPadding = 90;
		[global::Android.Runtime.Register ("MAX_DASHCAM_VIDEO_SEGMENTS")]
		public const int MaxDashcamVideoSegments = 10;
		/// <summary>
		/// Media state strings use the prefix "com.dorleren." with a camel-case suffix, unlike the
		/// upper-case action and extra names.
		/// </summary>
		[global::Android.Runtime.Register ("MEDIA_DEVICE_NOT_DOCKED")]
		public const string MediaDeviceNotDocked = "com.dorleren.deviceNotDocked";
		[global::Android.Runtime.Register ("MEDIA_LOCKED_BY_GALLERY")]
		public const string MediaLockedByGallery = "com.dorleren.lockedByGallery";
		[global::Android.Runtime.Register ("MEDIA_LOCKED_BY_SETUP_WIZARD")]
		public const string MediaLockedBySetupWizard = "com.dorleren.lockedBySetupWizard";
		[global::Android.Runtime.Register ("MEDIA_LOCKED_BY_SPEED_ERROR")]
		public const string MediaLockedBySpeedError = "com.dorleren.lockedBySpeedError";
		[global::Android.Runtime.Register ("MEDIA_MAP_PRESENT")]
		public const string MediaMapPresent = "com.dorleren.mapPresent";
		[global::Android.Runtime.Register ("MEDIA_SCREEN_NOT_ENABLED")]
		public const string MediaScreenNotEnabled = "com.dorleren.screenNotEnabled";
		[global::Android.Runtime.Register ("MEDIA_SYSTEM_NOT_INTERACTIVE")]
		public const string MediaSystemNotInteractive = "com.dorleren.systemNotInteractive";
		[global::Android.Runtime.Register ("MIN_DASHCAM_VIDEO_PADDING")]
		public const int MinDashcamVideoPadding = 5;
		[global::Android.Runtime.Register ("MIN_DASHCAM_VIDEO_SEGMENTS")]
		public const int MinDashcamVideoSegments = 3;
		/// <summary>
		/// The permission name uses a ".permission." segment, separate from the action, extra and
		/// media naming schemes.
		/// </summary>
		[global::Android.Runtime.Register ("PERMISSION_DASHCAM_PROVIDER")]
		public const string PermissionDashcamProvider = "com.dorleren.dashcam.permission.DASHCAM_PROVIDER";
		[global::Android.Runtime.Register ("SAVE_VIDEO_RATE_LIMIT")]
		public const int SaveVideoRateLimit = 5000;
		[global::Android.Runtime.Register ("SETTINGS_RATE_LIMIT")]
		public const int SettingsRateLimit = 1000;
		[global::Android.Runtime.Register ("STORAGE_RATE_LIMIT")]
		public const int StorageRateLimit = 500;
		[global::Android.Runtime.Register ("TOGGLE_RECORDING_RATE_LIMIT")]
		public const int ToggleRecordingRateLimit = 5000;
		/// <summary>
		/// A single colon held as a string rather than a char.
		/// </summary>
		[global::Android.Runtime.Register ("UID_FIELD_SEPARATOR")]
		public const string UidFieldSeparator = ":";
		/// <summary>
		/// 1, 2 and 4 are separate powers of two. 65535 has the low sixteen bits set, so it shares
		/// a bit with each of them, while 65536 is the next bit up and shares none. For example,
		/// 65535 &amp; 4 is 4 and 65536 &amp; 4 is 0.
		/// </summary>
		[global::Android.Runtime.Register ("VIDEO_TYPE_ALL_SAVED")]
		public const int VideoTypeAllSaved = 65535;
		[global::Android.Runtime.Register ("VIDEO_TYPE_API_SAVED")]
		public const int VideoTypeApiSaved = 2;
		[global::Android.Runtime.Register ("VIDEO_TYPE_DRIVER_SAVED")]
		public const int VideoTypeDriverSaved = 1;
		[global::Android.Runtime.Register ("VIDEO_TYPE_INCIDENT_DETECTION")]
		public const int VideoTypeIncidentDetection = 4;
		[global::Android.Runtime.Register ("VIDEO_TYPE_ROLLING_BUFFER")]
		public const int VideoTypeRollingBuffer = 65536;

		/// <summary>
		/// Each accessor's Register attribute gives the Java method name, its JNI signature and the
		/// handler above that makes the callback delegate. A managed subclass's override is what
		/// Java reaches through those handlers. "()Z" takes nothing and returns boolean, while
		/// "(Z)V" takes a boolean and returns void.
		/// </summary>
		public abstract bool AdasAlertToneEnabled {
			[global::Android.Runtime.Register ("isAdasAlertToneEnabled", "()Z", "GetIsAdasAlertToneEnabledHandler")] get;
			[global::Android.Runtime.Register ("setAdasAlertToneEnabled", "(Z)V", "GetSetAdasAlertToneEnabled_ZHandler")] set;
		}

		/// <summary>
		/// Same accessor pattern as AdasAlertToneEnabled. The handler names in both attributes must
		/// match the methods defined above.
		/// </summary>
		public abstract bool AutoRecordingEnabled {
			[global::Android.Runtime.Register ("isAutoRecordingEnabled", "()Z", "GetIsAutoRecordingEnabledHandler")] get;
			[global::Android.Runtime.Register ("setAutoRecordingEnabled", "(Z)V", "GetSetAutoRecordingEnabled_ZHandler")] set;
		}

		/// <summary>
		/// The object signatures name the nested Java enum class with "$". The setter's handler
		/// name repeats that type so it matches the field and method defined above.
		/// </summary>
		public abstract global::Com.Dorleren.Dashcam.DashCamProvider.VehicleHeight DashCamCameraPlacementVehicleHeight {
			[global::Android.Runtime.Register ("getDashCamCameraPlacementVehicleHeight", "()Lcom/dorleren/dashcam/DashCamProvider$VehicleHeight;", "GetGetDashCamCameraPlacementVehicleHeightHandler")] get;
			[global::Android.Runtime.Register ("setDashCamCameraPlacementVehicleHeight", "(Lcom/dorleren/dashcam/DashCamProvider$VehicleHeight;)V", "GetSetDashCamCameraPlacementVehicleHeight_Lcom_dorleren_dashcam_DashCamProvider_VehicleHeight_Handler")] set;
		}

		/// <summary>
		/// Boolean property wired to isIdsSaveNotificationEnabled and setIdsSaveNotificationEnabled
		/// through the handlers above.
		/// </summary>
		public abstract bool IdsSaveNotificationEnabled {
			[global::Android.Runtime.Register ("isIdsSaveNotificationEnabled", "()Z", "GetIsIdsSaveNotificationEnabledHandler")] get;
			[global::Android.Runtime.Register ("setIdsSaveNotificationEnabled", "(Z)V", "GetSetIdsSaveNotificationEnabled_ZHandler")] set;
		}

		/// <summary>
		/// A getter only. Java can read this flag from a managed subclass but has no setter to
		/// call.
		/// </summary>
		public abstract bool IsRecording {
			[global::Android.Runtime.Register ("isRecording", "()Z", "GetIsRecordingHandler")] get;
		}

		/// <summary>
		/// Boolean property for the Java isLdwEnabled and setLdwEnabled pair.
		/// </summary>
		public abstract bool LdwEnabled {
			[global::Android.Runtime.Register ("isLdwEnabled", "()Z", "GetIsLdwEnabledHandler")] get;
			[global::Android.Runtime.Register ("setLdwEnabled", "(Z)V", "GetSetLdwEnabled_ZHandler")] set;
		}

		/// <summary>
		/// Boolean property for the Java isRecordAudioEnabled and setRecordAudioEnabled pair.
		/// </summary>
		public abstract bool RecordAudioEnabled {
			[global::Android.Runtime.Register ("isRecordAudioEnabled", "()Z", "GetIsRecordAudioEnabledHandler")] get;
			[global::Android.Runtime.Register ("setRecordAudioEnabled", "(Z)V", "GetSetRecordAudioEnabled_ZHandler")] set;
		}

		/// <summary>
		/// "()I" returns an int and "(I)V" takes one. The padding bounds declared above are not
		/// applied by these declarations.
		/// </summary>
		public abstract int SavedAfterVideoPadding {
			[global::Android.Runtime.Register ("getSavedAfterVideoPadding", "()I", "GetGetSavedAfterVideoPaddingHandler")] get;
			[global::Android.Runtime.Register ("setSavedAfterVideoPadding", "(I)V", "GetSetSavedAfterVideoPadding_IHandler")] set;
		}

		/// <summary>
		/// Int property paired with Java getSavedBeforeVideoPadding and setSavedBeforeVideoPadding.
		/// </summary>
		public abstract int SavedBeforeVideoPadding {
			[global::Android.Runtime.Register ("getSavedBeforeVideoPadding", "()I", "GetGetSavedBeforeVideoPaddingHandler")] get;
			[global::Android.Runtime.Register ("setSavedBeforeVideoPadding", "(I)V", "GetSetSavedBeforeVideoPadding_IHandler")] set;
		}

		/// <summary>
		/// Int property for the combined-segment count. Java reaches the override through the two
		/// int handlers defined above.
		/// </summary>
		public abstract int SavedVideoMaxCombinedSegments {
			[global::Android.Runtime.Register ("getSavedVideoMaxCombinedSegments", "()I", "GetGetSavedVideoMaxCombinedSegmentsHandler")] get;
			[global::Android.Runtime.Register ("setSavedVideoMaxCombinedSegments", "(I)V", "GetSetSavedVideoMaxCombinedSegments_IHandler")] set;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider']/method[@name='deleteVideo' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("deleteVideo", "(Ljava/lang/String;)V", "GetDeleteVideo_Ljava_lang_String_Handler")]
		public abstract void DeleteVideo (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider']/method[@name='formatMedia' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("formatMedia", "(Ljava/lang/String;)V", "GetFormatMedia_Ljava_lang_String_Handler")]
		public abstract void FormatMedia (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider']/method[@name='getCameraHorizontalPosition' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getCameraHorizontalPosition", "()Lcom/dorleren/dashcam/DashCamProvider$CameraHorizontalPosition;", "GetGetCameraHorizontalPositionHandler")]
		public abstract global::Com.Dorleren.Dashcam.DashCamProvider.CameraHorizontalPosition GetCameraHorizontalPosition ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider']/method[@name='getContentAccessLevel' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getContentAccessLevel", "()Lcom/dorleren/dashcam/DashCamProvider$ContentAccessLevel;", "GetGetContentAccessLevelHandler")]
		public abstract global::Com.Dorleren.Dashcam.DashCamProvider.ContentAccessLevel GetContentAccessLevel ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider']/method[@name='getFcwSensitivity' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getFcwSensitivity", "()Lcom/dorleren/dashcam/DashCamProvider$FcwSensitivity;", "GetGetFcwSensitivityHandler")]
		public abstract global::Com.Dorleren.Dashcam.DashCamProvider.FcwSensitivity GetFcwSensitivity ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider']/method[@name='getIdsSensitivity' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getIdsSensitivity", "()Lcom/dorleren/dashcam/DashCamProvider$IdsSensitivity;", "GetGetIdsSensitivityHandler")]
		public abstract global::Com.Dorleren.Dashcam.DashCamProvider.IdsSensitivity GetIdsSensitivity ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider']/method[@name='getRecordAfterPowerLoss' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getRecordAfterPowerLoss", "()Lcom/dorleren/dashcam/DashCamProvider$RecordAfterPowerLoss;", "GetGetRecordAfterPowerLossHandler")]
		public abstract global::Com.Dorleren.Dashcam.DashCamProvider.RecordAfterPowerLoss GetRecordAfterPowerLoss ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider']/method[@name='getSettingAccessibleState' and count(parameter)=1 and parameter[1][@type='com.dorleren.dashcam.DashCamProvider.DashCamSetting']]"
		[global::Android.Runtime.Register ("getSettingAccessibleState", "(Lcom/dorleren/dashcam/DashCamProvider$DashCamSetting;)Lcom/dorleren/dashcam/DashCamProvider$SettingAccessibleState;", "GetGetSettingAccessibleState_Lcom_dorleren_dashcam_DashCamProvider_DashCamSetting_Handler")]
		public abstract global::Com.Dorleren.Dashcam.DashCamProvider.SettingAccessibleState GetSettingAccessibleState (global::Com.Dorleren.Dashcam.DashCamProvider.DashCamSetting p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider']/method[@name='getStoragePath' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getStoragePath", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetStoragePath_Ljava_lang_String_Handler")]
		public abstract string? GetStoragePath (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider']/method[@name='getStorageState' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getStorageState", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetStorageState_Ljava_lang_String_Handler")]
		public abstract string? GetStorageState (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider']/method[@name='getVideoProperties' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getVideoProperties", "(Ljava/lang/String;)Lcom/dorleren/dashcam/VideoProperties;", "GetGetVideoProperties_Ljava_lang_String_Handler")]
		public abstract global::Com.Dorleren.Dashcam.VideoProperties? GetVideoProperties (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider']/method[@name='getVideoResolution' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getVideoResolution", "()Lcom/dorleren/dashcam/DashCamProvider$VideoResolution;", "GetGetVideoResolutionHandler")]
		public abstract global::Com.Dorleren.Dashcam.DashCamProvider.VideoResolution GetVideoResolution ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider']/method[@name='isApiSupported' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("isApiSupported", "(Landroid/content/Context;)Z", "GetIsApiSupported_Landroid_content_Context_Handler")]
		public abstract bool IsApiSupported (global::Android.Content.Context p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider']/method[@name='isCameraSupported' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("isCameraSupported", "(Ljava/lang/String;)Z", "GetIsCameraSupported_Ljava_lang_String_Handler")]
		public abstract bool IsCameraSupported (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider']/method[@name='isDataOverlayEnabled' and count(parameter)=1 and parameter[1][@type='com.dorleren.dashcam.DashCamProvider.DataOverlay']]"
		[global::Android.Runtime.Register ("isDataOverlayEnabled", "(Lcom/dorleren/dashcam/DashCamProvider$DataOverlay;)Z", "GetIsDataOverlayEnabled_Lcom_dorleren_dashcam_DashCamProvider_DataOverlay_Handler")]
		public abstract bool IsDataOverlayEnabled (global::Com.Dorleren.Dashcam.DashCamProvider.DataOverlay p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider']/method[@name='listVideos' and count(parameter)=0]"
		[global::Android.Runtime.Register ("listVideos", "()[Ljava/lang/String;", "GetListVideosHandler")]
		public abstract string[] ListVideos ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider']/method[@name='listVideos' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("listVideos", "(I)[Ljava/lang/String;", "GetListVideos_IHandler")]
		public abstract string[] ListVideos (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider']/method[@name='listVideos' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='long'] and parameter[3][@type='long']]"
		[global::Android.Runtime.Register ("listVideos", "(IJJ)[Ljava/lang/String;", "GetListVideos_IJJHandler")]
		public abstract string[] ListVideos (int p0, long p1, long p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider']/method[@name='openFileInputStream' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("openFileInputStream", "(Ljava/lang/String;)Ljava/io/FileInputStream;", "GetOpenFileInputStream_Ljava_lang_String_Handler")]
		public abstract global::System.IO.Stream OpenFileInputStream (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider']/method[@name='saveVideo' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("saveVideo", "(Ljava/lang/String;)V", "GetSaveVideo_Ljava_lang_String_Handler")]
		public abstract void SaveVideo (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider']/method[@name='setCameraHorizontalPosition' and count(parameter)=1 and parameter[1][@type='com.dorleren.dashcam.DashCamProvider.CameraHorizontalPosition']]"
		[global::Android.Runtime.Register ("setCameraHorizontalPosition", "(Lcom/dorleren/dashcam/DashCamProvider$CameraHorizontalPosition;)V", "GetSetCameraHorizontalPosition_Lcom_dorleren_dashcam_DashCamProvider_CameraHorizontalPosition_Handler")]
		public abstract void SetCameraHorizontalPosition (global::Com.Dorleren.Dashcam.DashCamProvider.CameraHorizontalPosition p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider']/method[@name='setContentAccessLevel' and count(parameter)=1 and parameter[1][@type='com.dorleren.dashcam.DashCamProvider.ContentAccessLevel']]"
		[global::Android.Runtime.Register ("setContentAccessLevel", "(Lcom/dorleren/dashcam/DashCamProvider$ContentAccessLevel;)V", "GetSetContentAccessLevel_Lcom_dorleren_dashcam_DashCamProvider_ContentAccessLevel_Handler")]
		public abstract void SetContentAccessLevel (global::Com.Dorleren.Dashcam.DashCamProvider.ContentAccessLevel p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider']/method[@name='setDataOverlayEnabled' and count(parameter)=2 and parameter[1][@type='com.dorleren.dashcam.DashCamProvider.DataOverlay'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register ("setDataOverlayEnabled", "(Lcom/dorleren/dashcam/DashCamProvider$DataOverlay;Z)V", "GetSetDataOverlayEnabled_Lcom_dorleren_dashcam_DashCamProvider_DataOverlay_ZHandler")]
		public abstract void SetDataOverlayEnabled (global::Com.Dorleren.Dashcam.DashCamProvider.DataOverlay p0, bool p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider']/method[@name='setFcwSensitivity' and count(parameter)=1 and parameter[1][@type='com.dorleren.dashcam.DashCamProvider.FcwSensitivity']]"
		[global::Android.Runtime.Register ("setFcwSensitivity", "(Lcom/dorleren/dashcam/DashCamProvider$FcwSensitivity;)V", "GetSetFcwSensitivity_Lcom_dorleren_dashcam_DashCamProvider_FcwSensitivity_Handler")]
		public abstract void SetFcwSensitivity (global::Com.Dorleren.Dashcam.DashCamProvider.FcwSensitivity p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider']/method[@name='setIdsSensitivity' and count(parameter)=1 and parameter[1][@type='com.dorleren.dashcam.DashCamProvider.IdsSensitivity']]"
		[global::Android.Runtime.Register ("setIdsSensitivity", "(Lcom/dorleren/dashcam/DashCamProvider$IdsSensitivity;)V", "GetSetIdsSensitivity_Lcom_dorleren_dashcam_DashCamProvider_IdsSensitivity_Handler")]
		public abstract void SetIdsSensitivity (global::Com.Dorleren.Dashcam.DashCamProvider.IdsSensitivity p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider']/method[@name='setRecordAfterPowerLoss' and count(parameter)=1 and parameter[1][@type='com.dorleren.dashcam.DashCamProvider.RecordAfterPowerLoss']]"
		[global::Android.Runtime.Register ("setRecordAfterPowerLoss", "(Lcom/dorleren/dashcam/DashCamProvider$RecordAfterPowerLoss;)V", "GetSetRecordAfterPowerLoss_Lcom_dorleren_dashcam_DashCamProvider_RecordAfterPowerLoss_Handler")]
		public abstract void SetRecordAfterPowerLoss (global::Com.Dorleren.Dashcam.DashCamProvider.RecordAfterPowerLoss p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider']/method[@name='setSettingAccessibleState' and count(parameter)=2 and parameter[1][@type='com.dorleren.dashcam.DashCamProvider.DashCamSetting'] and parameter[2][@type='com.dorleren.dashcam.DashCamProvider.SettingAccessibleState']]"
		[global::Android.Runtime.Register ("setSettingAccessibleState", "(Lcom/dorleren/dashcam/DashCamProvider$DashCamSetting;Lcom/dorleren/dashcam/DashCamProvider$SettingAccessibleState;)V", "GetSetSettingAccessibleState_Lcom_dorleren_dashcam_DashCamProvider_DashCamSetting_Lcom_dorleren_dashcam_DashCamProvider_SettingAccessibleState_Handler")]
		public abstract void SetSettingAccessibleState (global::Com.Dorleren.Dashcam.DashCamProvider.DashCamSetting p0, global::Com.Dorleren.Dashcam.DashCamProvider.SettingAccessibleState p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider']/method[@name='setVideoResolution' and count(parameter)=1 and parameter[1][@type='com.dorleren.dashcam.DashCamProvider.VideoResolution']]"
		[global::Android.Runtime.Register ("setVideoResolution", "(Lcom/dorleren/dashcam/DashCamProvider$VideoResolution;)V", "GetSetVideoResolution_Lcom_dorleren_dashcam_DashCamProvider_VideoResolution_Handler")]
		public abstract void SetVideoResolution (global::Com.Dorleren.Dashcam.DashCamProvider.VideoResolution p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider']/method[@name='startRecording' and count(parameter)=0]"
		[global::Android.Runtime.Register ("startRecording", "()V", "GetStartRecordingHandler")]
		public abstract void StartRecording ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.dashcam']/class[@name='DashCamProvider']/method[@name='stopRecording' and count(parameter)=0]"
		[global::Android.Runtime.Register ("stopRecording", "()V", "GetStopRecordingHandler")]
		public abstract void StopRecording ();
	}
}
