/*
 * Lets managed code drive a Java DashCamProvider object through the abstract managed
 * DashCamProvider API. Each override packs its arguments into a stack-allocated JniArgumentValue
 * array and looks up the Java method in the shared static _members table by a "name.(signature)"
 * key. It then invokes that method on the Java object whose handle this wrapper holds. Results
 * come back as JNI local references, which are converted to managed strings, arrays, streams or
 * bound objects and released in the same step. String arguments become temporary Java strings that
 * are deleted in a finally block after the call.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Dashcam {
	/// <summary>
	/// RegisterAttribute ties this managed type to the Java class
	/// com/dorleren/dashcam/DashCamProvider. DoNotGenerateAcw=true means no Android Callable
	/// Wrapper is produced for it, so calls go straight to the existing Java class and its
	/// subclasses.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/dorleren/dashcam/DashCamProvider", DoNotGenerateAcw=true)]
	internal class DashCamProviderInvoker : global::Com.Dorleren.Dashcam.DashCamProvider {

		/// <summary>
		/// The handle and its ownership mode are passed unchanged to the base constructor. Nothing
		/// else is initialized, because every member below reaches the Java object through that
		/// handle alone and keeps no managed copy of its state.
		/// </summary>
		public DashCamProviderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// One table shared by all instances, bound to the Java class by the same JNI name used in
		/// RegisterAttribute above. It resolves method IDs from the key strings used below and
		/// caches them, so only the first call to each Java method pays the lookup cost.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/dorleren/dashcam/DashCamProvider", typeof (DashCamProviderInvoker));
		/// <summary>
		/// Every instance reports the same static table, so all JNI calls made for this object
		/// resolve against the DashCamProvider class members.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		/// <summary>
		/// Reports the managed peer type recorded in _members, which is DashCamProviderInvoker
		/// itself. The binding runtime reads this type when deciding how to dispatch calls for this
		/// object.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Maps a Java isX/setX pair onto one managed property. The getter calls
		/// isAdasAlertToneEnabled, and the setter passes the managed bool to
		/// setAdasAlertToneEnabled as a JNI boolean.
		/// </summary>
		public override unsafe bool AdasAlertToneEnabled {
			[global::Android.Runtime.RegisterAttribute ("isAdasAlertToneEnabled", "()Z", "GetIsAdasAlertToneEnabledHandler")]
			get {
				// The argument pointer is null because "()Z" takes no parameters. Abstract
				// invocation dispatches virtually, so the Java object's own implementation of the
				// method runs.
				return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isAdasAlertToneEnabled.()Z", this, null);
			}
			[global::Android.Runtime.RegisterAttribute ("setAdasAlertToneEnabled", "(Z)V", "GetSetAdasAlertToneEnabled_ZHandler")]
			set {
				// One slot, because "(Z)V" has exactly one parameter. The buffer lives on the
				// stack only for this call, so there is nothing to free afterward.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("setAdasAlertToneEnabled.(Z)V", this, __args);
			}
		}

		/// <summary>
		/// Same isX/setX boolean pattern as AdasAlertToneEnabled, bound to isAutoRecordingEnabled
		/// and setAutoRecordingEnabled.
		/// </summary>
		public override unsafe bool AutoRecordingEnabled {
			[global::Android.Runtime.RegisterAttribute ("isAutoRecordingEnabled", "()Z", "GetIsAutoRecordingEnabledHandler")]
			get {
				return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isAutoRecordingEnabled.()Z", this, null);
			}
			[global::Android.Runtime.RegisterAttribute ("setAutoRecordingEnabled", "(Z)V", "GetSetAutoRecordingEnabled_ZHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("setAutoRecordingEnabled.(Z)V", this, __args);
			}
		}

		/// <summary>
		/// VehicleHeight is a bound Java object rather than a primitive. The getter therefore wraps
		/// a returned reference, and the setter passes an object handle instead of a value.
		/// </summary>
		public override unsafe global::Com.Dorleren.Dashcam.DashCamProvider.VehicleHeight DashCamCameraPlacementVehicleHeight {
			[global::Android.Runtime.RegisterAttribute ("getDashCamCameraPlacementVehicleHeight", "()Lcom/dorleren/dashcam/DashCamProvider$VehicleHeight;", "GetGetDashCamCameraPlacementVehicleHeightHandler")]
			get {
				// TransferLocalRef hands the local reference returned by JNI over to GetObject,
				// which takes ownership of it. That is why no DeleteLocalRef follows here, unlike
				// in the string-argument methods further down.
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.VehicleHeight> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getDashCamCameraPlacementVehicleHeight.()Lcom/dorleren/dashcam/DashCamProvider$VehicleHeight;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.RegisterAttribute ("setDashCamCameraPlacementVehicleHeight", "(Lcom/dorleren/dashcam/DashCamProvider$VehicleHeight;)V", "GetSetDashCamCameraPlacementVehicleHeight_Lcom_dorleren_dashcam_DashCamProvider_VehicleHeight_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null managed value becomes IntPtr.Zero, so Java receives null. Otherwise the
				// cast to Java.Lang.Object exposes the JNI handle of value, which stays owned by
				// that object and is not deleted here.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object)value).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("setDashCamCameraPlacementVehicleHeight.(Lcom/dorleren/dashcam/DashCamProvider$VehicleHeight;)V", this, __args);
			}
		}

		/// <summary>
		/// Same boolean pattern again, bound to isIdsSaveNotificationEnabled and
		/// setIdsSaveNotificationEnabled.
		/// </summary>
		public override unsafe bool IdsSaveNotificationEnabled {
			[global::Android.Runtime.RegisterAttribute ("isIdsSaveNotificationEnabled", "()Z", "GetIsIdsSaveNotificationEnabledHandler")]
			get {
				return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isIdsSaveNotificationEnabled.()Z", this, null);
			}
			[global::Android.Runtime.RegisterAttribute ("setIdsSaveNotificationEnabled", "(Z)V", "GetSetIdsSaveNotificationEnabled_ZHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("setIdsSaveNotificationEnabled.(Z)V", this, __args);
			}
		}

		/// <summary>
		/// Read-only: only isRecording is bound and there is no setter. In this class,
		/// StartRecording and StopRecording further down are the calls that act on recording.
		/// </summary>
		public override unsafe bool IsRecording {
			[global::Android.Runtime.RegisterAttribute ("isRecording", "()Z", "GetIsRecordingHandler")]
			get {
				return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isRecording.()Z", this, null);
			}
		}

		/// <summary>
		/// Same boolean pattern, bound to isLdwEnabled and setLdwEnabled.
		/// </summary>
		public override unsafe bool LdwEnabled {
			[global::Android.Runtime.RegisterAttribute ("isLdwEnabled", "()Z", "GetIsLdwEnabledHandler")]
			get {
				return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isLdwEnabled.()Z", this, null);
			}
			[global::Android.Runtime.RegisterAttribute ("setLdwEnabled", "(Z)V", "GetSetLdwEnabled_ZHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("setLdwEnabled.(Z)V", this, __args);
			}
		}

		/// <summary>
		/// Same boolean pattern, bound to isRecordAudioEnabled and setRecordAudioEnabled.
		/// </summary>
		public override unsafe bool RecordAudioEnabled {
			[global::Android.Runtime.RegisterAttribute ("isRecordAudioEnabled", "()Z", "GetIsRecordAudioEnabledHandler")]
			get {
				return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isRecordAudioEnabled.()Z", this, null);
			}
			[global::Android.Runtime.RegisterAttribute ("setRecordAudioEnabled", "(Z)V", "GetSetRecordAudioEnabled_ZHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("setRecordAudioEnabled.(Z)V", this, __args);
			}
		}

		/// <summary>
		/// Int properties bind getX "()I" and setX "(I)V". The managed int is passed as a 32-bit
		/// JNI int with no conversion or range check in this code, so a value such as -1 or 0
		/// reaches Java unchanged.
		/// </summary>
		public override unsafe int SavedAfterVideoPadding {
			[global::Android.Runtime.RegisterAttribute ("getSavedAfterVideoPadding", "()I", "GetGetSavedAfterVideoPaddingHandler")]
			get {
				return _members.InstanceMethods.InvokeAbstractInt32Method ("getSavedAfterVideoPadding.()I", this, null);
			}
			[global::Android.Runtime.RegisterAttribute ("setSavedAfterVideoPadding", "(I)V", "GetSetSavedAfterVideoPadding_IHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("setSavedAfterVideoPadding.(I)V", this, __args);
			}
		}

		/// <summary>
		/// Mirrors SavedAfterVideoPadding exactly, bound to getSavedBeforeVideoPadding and
		/// setSavedBeforeVideoPadding.
		/// </summary>
		public override unsafe int SavedBeforeVideoPadding {
			[global::Android.Runtime.RegisterAttribute ("getSavedBeforeVideoPadding", "()I", "GetGetSavedBeforeVideoPaddingHandler")]
			get {
				return _members.InstanceMethods.InvokeAbstractInt32Method ("getSavedBeforeVideoPadding.()I", this, null);
			}
			[global::Android.Runtime.RegisterAttribute ("setSavedBeforeVideoPadding", "(I)V", "GetSetSavedBeforeVideoPadding_IHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("setSavedBeforeVideoPadding.(I)V", this, __args);
			}
		}

		/// <summary>
		/// Same int pattern, bound to getSavedVideoMaxCombinedSegments and
		/// setSavedVideoMaxCombinedSegments. Any limits on the value are applied by the Java
		/// implementation, not here.
		/// </summary>
		public override unsafe int SavedVideoMaxCombinedSegments {
			[global::Android.Runtime.RegisterAttribute ("getSavedVideoMaxCombinedSegments", "()I", "GetGetSavedVideoMaxCombinedSegmentsHandler")]
			get {
				return _members.InstanceMethods.InvokeAbstractInt32Method ("getSavedVideoMaxCombinedSegments.()I", this, null);
			}
			[global::Android.Runtime.RegisterAttribute ("setSavedVideoMaxCombinedSegments", "(I)V", "GetSetSavedVideoMaxCombinedSegments_IHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("setSavedVideoMaxCombinedSegments.(I)V", this, __args);
			}
		}

		/// <summary>
		/// String-argument methods share one shape. They create a Java string from p0, pass its
		/// local reference as the only argument, and delete that reference in finally.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("deleteVideo", "(Ljava/lang/String;)V", "GetDeleteVideo_Ljava_lang_String_Handler")]
		public override unsafe void DeleteVideo (string? p0)
		{
			// NewString returns a JNI local reference. Without the DeleteLocalRef below, repeated
			// calls from a thread that never returns to Java would keep filling that thread's
			// local reference table.
			var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("deleteVideo.(Ljava/lang/String;)V", this, __args);
			} finally {
				// The finally block runs whether the Java call returns normally or throws, so the
				// temporary string is released on both paths.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Passes its string exactly as DeleteVideo does. Only the target Java method, formatMedia,
		/// differs.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("formatMedia", "(Ljava/lang/String;)V", "GetFormatMedia_Ljava_lang_String_Handler")]
		public override unsafe void FormatMedia (string? p0)
		{
			var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("formatMedia.(Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Returns a bound CameraHorizontalPosition object adopted through TransferLocalRef. Here
		/// the getter and setter are two separate methods, this one and SetCameraHorizontalPosition
		/// further down, rather than one property.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getCameraHorizontalPosition", "()Lcom/dorleren/dashcam/DashCamProvider$CameraHorizontalPosition;", "GetGetCameraHorizontalPositionHandler")]
		public override unsafe global::Com.Dorleren.Dashcam.DashCamProvider.CameraHorizontalPosition GetCameraHorizontalPosition ()
		{
			return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.CameraHorizontalPosition> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getCameraHorizontalPosition.()Lcom/dorleren/dashcam/DashCamProvider$CameraHorizontalPosition;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Same object-returning pattern, bound to getContentAccessLevel. It pairs with
		/// SetContentAccessLevel further down.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getContentAccessLevel", "()Lcom/dorleren/dashcam/DashCamProvider$ContentAccessLevel;", "GetGetContentAccessLevelHandler")]
		public override unsafe global::Com.Dorleren.Dashcam.DashCamProvider.ContentAccessLevel GetContentAccessLevel ()
		{
			return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.ContentAccessLevel> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getContentAccessLevel.()Lcom/dorleren/dashcam/DashCamProvider$ContentAccessLevel;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Same object-returning pattern, bound to getFcwSensitivity. It pairs with
		/// SetFcwSensitivity.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getFcwSensitivity", "()Lcom/dorleren/dashcam/DashCamProvider$FcwSensitivity;", "GetGetFcwSensitivityHandler")]
		public override unsafe global::Com.Dorleren.Dashcam.DashCamProvider.FcwSensitivity GetFcwSensitivity ()
		{
			return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.FcwSensitivity> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getFcwSensitivity.()Lcom/dorleren/dashcam/DashCamProvider$FcwSensitivity;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Same object-returning pattern, bound to getIdsSensitivity. It pairs with
		/// SetIdsSensitivity.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getIdsSensitivity", "()Lcom/dorleren/dashcam/DashCamProvider$IdsSensitivity;", "GetGetIdsSensitivityHandler")]
		public override unsafe global::Com.Dorleren.Dashcam.DashCamProvider.IdsSensitivity GetIdsSensitivity ()
		{
			return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.IdsSensitivity> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getIdsSensitivity.()Lcom/dorleren/dashcam/DashCamProvider$IdsSensitivity;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Same object-returning pattern, bound to getRecordAfterPowerLoss. It pairs with
		/// SetRecordAfterPowerLoss.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getRecordAfterPowerLoss", "()Lcom/dorleren/dashcam/DashCamProvider$RecordAfterPowerLoss;", "GetGetRecordAfterPowerLossHandler")]
		public override unsafe global::Com.Dorleren.Dashcam.DashCamProvider.RecordAfterPowerLoss GetRecordAfterPowerLoss ()
		{
			return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.RecordAfterPowerLoss> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getRecordAfterPowerLoss.()Lcom/dorleren/dashcam/DashCamProvider$RecordAfterPowerLoss;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Takes one object and returns one object. p0 goes in as a handle, with null becoming
		/// IntPtr.Zero, and the returned SettingAccessibleState reference is adopted through
		/// TransferLocalRef. It pairs with SetSettingAccessibleState further down.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getSettingAccessibleState", "(Lcom/dorleren/dashcam/DashCamProvider$DashCamSetting;)Lcom/dorleren/dashcam/DashCamProvider$SettingAccessibleState;", "GetGetSettingAccessibleState_Lcom_dorleren_dashcam_DashCamProvider_DashCamSetting_Handler")]
		public override unsafe global::Com.Dorleren.Dashcam.DashCamProvider.SettingAccessibleState GetSettingAccessibleState (global::Com.Dorleren.Dashcam.DashCamProvider.DashCamSetting? p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
			return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.SettingAccessibleState> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getSettingAccessibleState.(Lcom/dorleren/dashcam/DashCamProvider$DashCamSetting;)Lcom/dorleren/dashcam/DashCamProvider$SettingAccessibleState;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Two references are in play here. native_p0 is created here and deleted in finally; the
		/// result __rm is handed to GetString, which takes ownership of it through
		/// TransferLocalRef.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getStoragePath", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetStoragePath_Ljava_lang_String_Handler")]
		public override unsafe string? GetStoragePath (string? p0)
		{
			var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getStoragePath.(Ljava/lang/String;)Ljava/lang/String;", this, __args);
				// GetString copies the Java string into a managed string and releases the local
				// reference it was given. The return value is computed before the finally block
				// deletes native_p0.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Same as GetStoragePath except that it calls getStorageState. The string goes in and the
		/// string comes out in the same way.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getStorageState", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetStorageState_Ljava_lang_String_Handler")]
		public override unsafe string? GetStorageState (string? p0)
		{
			var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getStorageState.(Ljava/lang/String;)Ljava/lang/String;", this, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Same as GetStoragePath, but the returned reference is wrapped as a bound VideoProperties
		/// object instead of being copied into a managed string.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getVideoProperties", "(Ljava/lang/String;)Lcom/dorleren/dashcam/VideoProperties;", "GetGetVideoProperties_Ljava_lang_String_Handler")]
		public override unsafe global::Com.Dorleren.Dashcam.VideoProperties? GetVideoProperties (string? p0)
		{
			var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getVideoProperties.(Ljava/lang/String;)Lcom/dorleren/dashcam/VideoProperties;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.VideoProperties> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Same object-returning pattern, bound to getVideoResolution. It pairs with
		/// SetVideoResolution further down.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getVideoResolution", "()Lcom/dorleren/dashcam/DashCamProvider$VideoResolution;", "GetGetVideoResolutionHandler")]
		public override unsafe global::Com.Dorleren.Dashcam.DashCamProvider.VideoResolution GetVideoResolution ()
		{
			return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Dashcam.DashCamProvider.VideoResolution> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getVideoResolution.()Lcom/dorleren/dashcam/DashCamProvider$VideoResolution;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// The Context is passed as its JNI handle, and a null Context is sent to Java as null. No
		/// string conversion is needed, so there is no try/finally here.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("isApiSupported", "(Landroid/content/Context;)Z", "GetIsApiSupported_Landroid_content_Context_Handler")]
		public override unsafe bool IsApiSupported (global::Android.Content.Context? p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
			return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isApiSupported.(Landroid/content/Context;)Z", this, __args);
		}

		/// <summary>
		/// The Java boolean is returned from inside try. The finally block still deletes native_p0
		/// before the value reaches the caller.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("isCameraSupported", "(Ljava/lang/String;)Z", "GetIsCameraSupported_Ljava_lang_String_Handler")]
		public override unsafe bool IsCameraSupported (string? p0)
		{
			var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isCameraSupported.(Ljava/lang/String;)Z", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// The DataOverlay argument selects which overlay is queried. It is passed as a handle, or
		/// as IntPtr.Zero when null, and the result is the raw Java boolean.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("isDataOverlayEnabled", "(Lcom/dorleren/dashcam/DashCamProvider$DataOverlay;)Z", "GetIsDataOverlayEnabled_Lcom_dorleren_dashcam_DashCamProvider_DataOverlay_Handler")]
		public override unsafe bool IsDataOverlayEnabled (global::Com.Dorleren.Dashcam.DashCamProvider.DataOverlay? p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
			return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isDataOverlayEnabled.(Lcom/dorleren/dashcam/DashCamProvider$DataOverlay;)Z", this, __args);
		}

		/// <summary>
		/// Three overloads share the Java name listVideos, so only the signature in the key tells
		/// them apart: "()", "(I)" and "(IJJ)". A key with the wrong signature would select a
		/// different Java method or fail to resolve.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("listVideos", "()[Ljava/lang/String;", "GetListVideosHandler")]
		public override unsafe string[] ListVideos ()
		{
			// GetArray with typeof(string) copies each element of the returned Java String[] into
			// a new managed string[]. TransferLocalRef lets it release the array reference
			// afterward.
			return (string[]) global::Android.Runtime.JNIEnv.GetArray (_members.InstanceMethods.InvokeAbstractObjectMethod ("listVideos.()[Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		[global::Android.Runtime.RegisterAttribute ("listVideos", "(I)[Ljava/lang/String;", "GetListVideos_IHandler")]
		public override unsafe string[] ListVideos (int p0)
		{
			// One slot holding p0 as a JNI int, matching "(I)".
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return (string[]) global::Android.Runtime.JNIEnv.GetArray (_members.InstanceMethods.InvokeAbstractObjectMethod ("listVideos.(I)[Ljava/lang/String;", this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		[global::Android.Runtime.RegisterAttribute ("listVideos", "(IJJ)[Ljava/lang/String;", "GetListVideos_IJJHandler")]
		public override unsafe string[] ListVideos (int p0, long p1, long p2)
		{
			// Three slots in parameter order: p0 as a JNI int ("I"), then p1 and p2 as JNI longs
			// ("J"). The slot order must match the signature, or Java reads the values in the
			// wrong positions.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			return (string[]) global::Android.Runtime.JNIEnv.GetArray (_members.InstanceMethods.InvokeAbstractObjectMethod ("listVideos.(IJJ)[Ljava/lang/String;", this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		/// <summary>
		/// The Java method returns a FileInputStream. InputStreamInvoker.FromJniHandle adapts that
		/// reference to a System.IO.Stream, so reading the result pulls bytes from the Java stream.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("openFileInputStream", "(Ljava/lang/String;)Ljava/io/FileInputStream;", "GetOpenFileInputStream_Ljava_lang_String_Handler")]
		public override unsafe global::System.IO.Stream? OpenFileInputStream (string? p0)
		{
			var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("openFileInputStream.(Ljava/lang/String;)Ljava/io/FileInputStream;", this, __args);
				return global::Android.Runtime.InputStreamInvoker.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Same string-argument shape as DeleteVideo, targeting saveVideo. The temporary Java
		/// string is deleted in finally.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("saveVideo", "(Ljava/lang/String;)V", "GetSaveVideo_Ljava_lang_String_Handler")]
		public override unsafe void SaveVideo (string? p0)
		{
			var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("saveVideo.(Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Object setters pass p0's handle, or IntPtr.Zero for null, as the only argument. The same
		/// pattern repeats for each Set method down to SetVideoResolution.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("setCameraHorizontalPosition", "(Lcom/dorleren/dashcam/DashCamProvider$CameraHorizontalPosition;)V", "GetSetCameraHorizontalPosition_Lcom_dorleren_dashcam_DashCamProvider_CameraHorizontalPosition_Handler")]
		public override unsafe void SetCameraHorizontalPosition (global::Com.Dorleren.Dashcam.DashCamProvider.CameraHorizontalPosition? p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("setCameraHorizontalPosition.(Lcom/dorleren/dashcam/DashCamProvider$CameraHorizontalPosition;)V", this, __args);
		}

		[global::Android.Runtime.RegisterAttribute ("setContentAccessLevel", "(Lcom/dorleren/dashcam/DashCamProvider$ContentAccessLevel;)V", "GetSetContentAccessLevel_Lcom_dorleren_dashcam_DashCamProvider_ContentAccessLevel_Handler")]
		public override unsafe void SetContentAccessLevel (global::Com.Dorleren.Dashcam.DashCamProvider.ContentAccessLevel? p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("setContentAccessLevel.(Lcom/dorleren/dashcam/DashCamProvider$ContentAccessLevel;)V", this, __args);
		}

		/// <summary>
		/// Two arguments of different kinds: the DataOverlay handle in slot 0 and the bool as a JNI
		/// boolean in slot 1. This matches the "(L...DataOverlay;Z)V" signature order.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("setDataOverlayEnabled", "(Lcom/dorleren/dashcam/DashCamProvider$DataOverlay;Z)V", "GetSetDataOverlayEnabled_Lcom_dorleren_dashcam_DashCamProvider_DataOverlay_ZHandler")]
		public override unsafe void SetDataOverlayEnabled (global::Com.Dorleren.Dashcam.DashCamProvider.DataOverlay? p0, bool p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("setDataOverlayEnabled.(Lcom/dorleren/dashcam/DashCamProvider$DataOverlay;Z)V", this, __args);
		}

		[global::Android.Runtime.RegisterAttribute ("setFcwSensitivity", "(Lcom/dorleren/dashcam/DashCamProvider$FcwSensitivity;)V", "GetSetFcwSensitivity_Lcom_dorleren_dashcam_DashCamProvider_FcwSensitivity_Handler")]
		public override unsafe void SetFcwSensitivity (global::Com.Dorleren.Dashcam.DashCamProvider.FcwSensitivity? p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("setFcwSensitivity.(Lcom/dorleren/dashcam/DashCamProvider$FcwSensitivity;)V", this, __args);
		}

		[global::Android.Runtime.RegisterAttribute ("setIdsSensitivity", "(Lcom/dorleren/dashcam/DashCamProvider$IdsSensitivity;)V", "GetSetIdsSensitivity_Lcom_dorleren_dashcam_DashCamProvider_IdsSensitivity_Handler")]
		public override unsafe void SetIdsSensitivity (global::Com.Dorleren.Dashcam.DashCamProvider.IdsSensitivity? p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("setIdsSensitivity.(Lcom/dorleren/dashcam/DashCamProvider$IdsSensitivity;)V", this, __args);
		}

		[global::Android.Runtime.RegisterAttribute ("setRecordAfterPowerLoss", "(Lcom/dorleren/dashcam/DashCamProvider$RecordAfterPowerLoss;)V", "GetSetRecordAfterPowerLoss_Lcom_dorleren_dashcam_DashCamProvider_RecordAfterPowerLoss_Handler")]
		public override unsafe void SetRecordAfterPowerLoss (global::Com.Dorleren.Dashcam.DashCamProvider.RecordAfterPowerLoss? p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("setRecordAfterPowerLoss.(Lcom/dorleren/dashcam/DashCamProvider$RecordAfterPowerLoss;)V", this, __args);
		}

		/// <summary>
		/// Both arguments are nullable objects, and each is mapped to IntPtr.Zero or to its own
		/// handle separately. Either one may therefore arrive as null on the Java side.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("setSettingAccessibleState", "(Lcom/dorleren/dashcam/DashCamProvider$DashCamSetting;Lcom/dorleren/dashcam/DashCamProvider$SettingAccessibleState;)V", "GetSetSettingAccessibleState_Lcom_dorleren_dashcam_DashCamProvider_DashCamSetting_Lcom_dorleren_dashcam_DashCamProvider_SettingAccessibleState_Handler")]
		public override unsafe void SetSettingAccessibleState (global::Com.Dorleren.Dashcam.DashCamProvider.DashCamSetting? p0, global::Com.Dorleren.Dashcam.DashCamProvider.SettingAccessibleState? p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("setSettingAccessibleState.(Lcom/dorleren/dashcam/DashCamProvider$DashCamSetting;Lcom/dorleren/dashcam/DashCamProvider$SettingAccessibleState;)V", this, __args);
		}

		[global::Android.Runtime.RegisterAttribute ("setVideoResolution", "(Lcom/dorleren/dashcam/DashCamProvider$VideoResolution;)V", "GetSetVideoResolution_Lcom_dorleren_dashcam_DashCamProvider_VideoResolution_Handler")]
		public override unsafe void SetVideoResolution (global::Com.Dorleren.Dashcam.DashCamProvider.VideoResolution? p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("setVideoResolution.(Lcom/dorleren/dashcam/DashCamProvider$VideoResolution;)V", this, __args);
		}

		/// <summary>
		/// No arguments and no result. The call only dispatches startRecording on the Java object;
		/// IsRecording reports the state that Java then holds.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("startRecording", "()V", "GetStartRecordingHandler")]
		public override unsafe void StartRecording ()
		{
			_members.InstanceMethods.InvokeAbstractVoidMethod ("startRecording.()V", this, null);
		}

		/// <summary>
		/// Counterpart to StartRecording, dispatching stopRecording with no arguments.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("stopRecording", "()V", "GetStopRecordingHandler")]
		public override unsafe void StopRecording ()
		{
			_members.InstanceMethods.InvokeAbstractVoidMethod ("stopRecording.()V", this, null);
		}

		/// <summary>
		/// The protected members from here on are for the base class and subclasses rather than
		/// outside callers, but they forward in the same way. This getter copies the Java string
		/// from getBindServiceAction through GetString.
		/// </summary>
		protected override unsafe string BindServiceAction {
			[global::Android.Runtime.RegisterAttribute ("getBindServiceAction", "()Ljava/lang/String;", "GetGetBindServiceActionHandler")]
			get {
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getBindServiceAction.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same string-returning getter pattern, bound to getServicePackageName.
		/// </summary>
		protected override unsafe string ServicePackageName {
			[global::Android.Runtime.RegisterAttribute ("getServicePackageName", "()Ljava/lang/String;", "GetGetServicePackageNameHandler")]
			get {
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getServicePackageName.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Returns the Java boolean from checkServiceReady unchanged.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("checkServiceReady", "()Z", "GetCheckServiceReadyHandler")]
		protected override unsafe bool CheckServiceReady ()
		{
			return _members.InstanceMethods.InvokeAbstractBooleanMethod ("checkServiceReady.()Z", this, null);
		}

		/// <summary>
		/// IBinder is a bound Java interface. Casting it to Java.Lang.Object reaches its JNI
		/// handle, and a null binder is sent as IntPtr.Zero.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("connectServiceInterface", "(Landroid/os/IBinder;)V", "GetConnectServiceInterface_Landroid_os_IBinder_Handler")]
		protected override unsafe void ConnectServiceInterface (global::Android.OS.IBinder? p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("connectServiceInterface.(Landroid/os/IBinder;)V", this, __args);
		}

		/// <summary>
		/// Takes no arguments and returns nothing. It pairs with ConnectServiceInterface,
		/// dispatching disconnectServiceInterface on the Java object.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("disconnectServiceInterface", "()V", "GetDisconnectServiceInterfaceHandler")]
		protected override unsafe void DisconnectServiceInterface ()
		{
			_members.InstanceMethods.InvokeAbstractVoidMethod ("disconnectServiceInterface.()V", this, null);
		}

	}
}
