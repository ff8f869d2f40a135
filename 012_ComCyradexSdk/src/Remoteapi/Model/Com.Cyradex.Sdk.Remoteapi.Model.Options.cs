/*
 * Lets .NET code create a Java options object over JNI, read and write its fields, and call its
 * string accessors and bundle helpers. Every member goes through the shared static _members table,
 * which finds Java fields and methods by "name.signature" keys when they are first used. The int
 * settings and HomePosition read and write Java instance fields directly. The string settings call
 * Java getter and setter methods, and each also has static callbacks through which Java can reach
 * a managed override of that property. WriteBundle and ReadBundle convert between an instance and
 * an Android Bundle, and the nested LOAD_RESTRICTIONS class holds single-bit int constants.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cyradex.Sdk.Remoteapi.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']"
	[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/model/Options", DoNotGenerateAcw=true)]
	public class Options : global::Java.Lang.Object {
		/// <summary>
		/// JNI lookup table bound to this Java class name. Field and method IDs are looked up on
		/// first use by the "name.signature" keys below and then reused. A key that does not match
		/// a Java member therefore fails the first time that member is accessed, not when the type
		/// loads.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/cyradex/sdk/remoteapi/model/Options", typeof (Options));

		/// <summary>
		/// Handle to the Java class object. It hides the base class's member of the same name, so
		/// code in this assembly gets this class and not java.lang.Object. PeerReference belongs to
		/// the table, so callers must not delete this handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning the shared table makes base-class helpers resolve members against this Java
		/// class instead of java.lang.Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and managed type this
		/// wrapper declares. The runtime compares them with the running instance. For a managed
		/// subclass, the InvokeVirtual calls in the string properties then call the Java method
		/// non-virtually on this class, so an override that calls base reaches Java instead of
		/// looping back into itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one. The runtime uses it when a Java
		/// reference has to appear as an Options. The transfer argument says whether this wrapper
		/// takes over that reference or leaves it with the caller.
		/// </summary>
		protected Options (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				[Register ("ClockFormat")]
				public int ClockFormat {
					// Reads the Java int field directly; "I" is the JNI signature for int. No Java
					// method runs, only the field is read. Each read is a separate JNI call, so a
					// hot loop should copy the value to a local once.
					get {
						return _members.InstanceFields.GetInt32Value ("ClockFormat.I", this);
					}
					set {
						// Stores the value straight into the Java field with no range check, so
						// any int, including a negative one, is kept as given. There is no managed
						// copy, so Java code sees the new value at once.
						_members.InstanceFields.SetValue ("ClockFormat.I", this, value);
					}
				}

				[Register ("DistanceUnit")]
				public int DistanceUnit {
					get {
						// Returns whatever the Java field holds right now. A value written by Java
						// code shows up on the next read with no refresh step.
						return _members.InstanceFields.GetInt32Value ("DistanceUnit.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("DistanceUnit.I", this, value);
					}
				}

				[Register ("GPSUnits")]
				public int GPSUnits {
					get {
						return _members.InstanceFields.GetInt32Value ("GPSUnits.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("GPSUnits.I", this, value);
					}
				}

				[Register ("HomePosition")]
				public global::Com.Cyradex.Sdk.Remoteapi.Model.Position HomePosition {
					get {
						// The field comes back as an object reference whose Handle is a new JNI
						// local reference. A Java field holding null gives a zero handle.
						IntPtr __return = _members.InstanceFields.GetObjectValue ("HomePosition.Lcom/cyradex/sdk/remoteapi/model/Position;", this).Handle;
						// TransferLocalRef hands the local reference to GetObject, which releases
						// it after finding or making the managed wrapper, so the getter leaks no
						// local references. A zero handle comes back as null. If a wrapper is
						// already registered for that Java object, it can be returned again
						// instead of a new one.
						return global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.Position> (__return, JniHandleOwnership.TransferLocalRef);
					}
					set {
						// ToLocalJniHandle makes a fresh local reference to the Java object behind
						// the value; null gives zero, which stores null in the field. The finally
						// deletes this reference after the store, so repeated sets do not fill the
						// JNI local reference table. The Java field then keeps the object
						// reachable on its own.
						IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
						try {
							_members.InstanceFields.SetValue ("HomePosition.Lcom/cyradex/sdk/remoteapi/model/Position;", this, new JniObjectReference (native_value));
						} finally {
							JNIEnv.DeleteLocalRef (native_value);
						}
					}
				}

				[Register ("KeyboardType")]
				public int KeyboardType {
					get {
						return _members.InstanceFields.GetInt32Value ("KeyboardType.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("KeyboardType.I", this, value);
					}
				}

				[Register ("bAllowClosedRoads")]
				public int BAllowClosedRoads {
					get {
						// The Java field is read and written as an int, so callers pass and get
						// whole numbers. The setter stores 2 as 2 and does not narrow it to 0 or
						// 1.
						return _members.InstanceFields.GetInt32Value ("bAllowClosedRoads.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("bAllowClosedRoads.I", this, value);
					}
				}

				[Register ("bAllowItineraryEdit")]
				public int BAllowItineraryEdit {
					get {
						return _members.InstanceFields.GetInt32Value ("bAllowItineraryEdit.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("bAllowItineraryEdit.I", this, value);
					}
				}

				[Register ("bAvoidFerries")]
				public int BAvoidFerries {
					get {
						return _members.InstanceFields.GetInt32Value ("bAvoidFerries.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("bAvoidFerries.I", this, value);
					}
				}

				[Register ("bAvoidUTurns")]
				public int BAvoidUTurns {
					get {
						return _members.InstanceFields.GetInt32Value ("bAvoidUTurns.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("bAvoidUTurns.I", this, value);
					}
				}

				[Register ("bDisableMainMenu")]
				public int BDisableMainMenu {
					get {
						return _members.InstanceFields.GetInt32Value ("bDisableMainMenu.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("bDisableMainMenu.I", this, value);
					}
				}

				[Register ("bDisableRecompute")]
				public int BDisableRecompute {
					get {
						return _members.InstanceFields.GetInt32Value ("bDisableRecompute.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("bDisableRecompute.I", this, value);
					}
				}

				[Register ("bMaxSpeedWarn")]
				public int BMaxSpeedWarn {
					get {
						return _members.InstanceFields.GetInt32Value ("bMaxSpeedWarn.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("bMaxSpeedWarn.I", this, value);
					}
				}

				[Register ("bOperateRightHanded")]
				public int BOperateRightHanded {
					get {
						return _members.InstanceFields.GetInt32Value ("bOperateRightHanded.I", this);
					}
					set {
						// Each int property set is one JNI field write, and there is no batch
						// update. Java code that reads the object between two sets sees the first
						// change without the second.
						_members.InstanceFields.SetValue ("bOperateRightHanded.I", this, value);
					}
				}

				[Register ("bRadarsVisible")]
				public int BRadarsVisible {
					get {
						return _members.InstanceFields.GetInt32Value ("bRadarsVisible.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("bRadarsVisible.I", this, value);
					}
				}

				[Register ("bRadarsWarnOn")]
				public int BRadarsWarnOn {
					get {
						return _members.InstanceFields.GetInt32Value ("bRadarsWarnOn.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("bRadarsWarnOn.I", this, value);
					}
				}

				[Register ("bSnapToEveryRoad")]
				public int BSnapToEveryRoad {
					get {
						return _members.InstanceFields.GetInt32Value ("bSnapToEveryRoad.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("bSnapToEveryRoad.I", this, value);
					}
				}

				[Register ("bSoundEnabled")]
				public int BSoundEnabled {
					get {
						return _members.InstanceFields.GetInt32Value ("bSoundEnabled.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("bSoundEnabled.I", this, value);
					}
				}

				[Register ("bTTSEnabled")]
				public int BTTSEnabled {
					get {
						return _members.InstanceFields.GetInt32Value ("bTTSEnabled.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("bTTSEnabled.I", this, value);
					}
				}

				[Register ("bTruckInMap")]
				public int BTruckInMap {
					get {
						return _members.InstanceFields.GetInt32Value ("bTruckInMap.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("bTruckInMap.I", this, value);
					}
				}

				[Register ("bUseTruckAtt")]
				public int BUseTruckAtt {
					get {
						return _members.InstanceFields.GetInt32Value ("bUseTruckAtt.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("bUseTruckAtt.I", this, value);
					}
				}

				[Register ("nAvoidTollRoads")]
				public int NAvoidTollRoads {
					get {
						return _members.InstanceFields.GetInt32Value ("nAvoidTollRoads.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("nAvoidTollRoads.I", this, value);
					}
				}

				/// <summary>
				/// Each key must match the Java field name exactly, including case. The Register
				/// attribute and the key string name the same field, so renaming the field on
				/// either side means changing both.
				/// </summary>
				[Register ("nETAMaximumSpeed")]
				public int NETAMaximumSpeed {
					get {
						return _members.InstanceFields.GetInt32Value ("nETAMaximumSpeed.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("nETAMaximumSpeed.I", this, value);
					}
				}

				[Register ("nETAPercentageChange")]
				public int NETAPercentageChange {
					get {
						return _members.InstanceFields.GetInt32Value ("nETAPercentageChange.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("nETAPercentageChange.I", this, value);
					}
				}

				[Register ("nInvisiblePointReachDistance")]
				public int NInvisiblePointReachDistance {
					get {
						return _members.InstanceFields.GetInt32Value ("nInvisiblePointReachDistance.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("nInvisiblePointReachDistance.I", this, value);
					}
				}

				[Register ("nKingpinEndTrailer")]
				public int NKingpinEndTrailer {
					get {
						return _members.InstanceFields.GetInt32Value ("nKingpinEndTrailer.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("nKingpinEndTrailer.I", this, value);
					}
				}

				[Register ("nKingpinLastAxle")]
				public int NKingpinLastAxle {
					get {
						return _members.InstanceFields.GetInt32Value ("nKingpinLastAxle.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("nKingpinLastAxle.I", this, value);
					}
				}

				[Register ("nKingpinLastTandem")]
				public int NKingpinLastTandem {
					get {
						return _members.InstanceFields.GetInt32Value ("nKingpinLastTandem.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("nKingpinLastTandem.I", this, value);
					}
				}

				[Register ("nLoadRestrictions")]
				public int NLoadRestrictions {
					get {
						// Stored as one int with no validation. Nothing in this class ties it to
						// the LOAD_RESTRICTIONS constants, though any OR of those constants fits
						// in an int; all 24 bits together give 16777215.
						return _members.InstanceFields.GetInt32Value ("nLoadRestrictions.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("nLoadRestrictions.I", this, value);
					}
				}

				[Register ("nPlanningSettings")]
				public int NPlanningSettings {
					get {
						return _members.InstanceFields.GetInt32Value ("nPlanningSettings.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("nPlanningSettings.I", this, value);
					}
				}

				[Register ("nPlanningSettingsLimitedSpeed")]
				public int NPlanningSettingsLimitedSpeed {
					get {
						return _members.InstanceFields.GetInt32Value ("nPlanningSettingsLimitedSpeed.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("nPlanningSettingsLimitedSpeed.I", this, value);
					}
				}

				[Register ("nRadarDistance")]
				public int NRadarDistance {
					get {
						return _members.InstanceFields.GetInt32Value ("nRadarDistance.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("nRadarDistance.I", this, value);
					}
				}

				[Register ("nRadarDistanceInCity")]
				public int NRadarDistanceInCity {
					get {
						return _members.InstanceFields.GetInt32Value ("nRadarDistanceInCity.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("nRadarDistanceInCity.I", this, value);
					}
				}

				[Register ("nSignpostDirection")]
				public int NSignpostDirection {
					get {
						return _members.InstanceFields.GetInt32Value ("nSignpostDirection.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("nSignpostDirection.I", this, value);
					}
				}

				[Register ("nSignpostSize")]
				public int NSignpostSize {
					get {
						return _members.InstanceFields.GetInt32Value ("nSignpostSize.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("nSignpostSize.I", this, value);
					}
				}

				[Register ("nSkin")]
				public int NSkin {
					get {
						return _members.InstanceFields.GetInt32Value ("nSkin.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("nSkin.I", this, value);
					}
				}

				[Register ("nSpeedExceed")]
				public int NSpeedExceed {
					get {
						return _members.InstanceFields.GetInt32Value ("nSpeedExceed.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("nSpeedExceed.I", this, value);
					}
				}

				[Register ("nSpeedExceedInCity")]
				public int NSpeedExceedInCity {
					get {
						return _members.InstanceFields.GetInt32Value ("nSpeedExceedInCity.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("nSpeedExceedInCity.I", this, value);
					}
				}

				[Register ("nTimeZone")]
				public int NTimeZone {
					get {
						return _members.InstanceFields.GetInt32Value ("nTimeZone.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("nTimeZone.I", this, value);
					}
				}

				[Register ("nTractorLength")]
				public int NTractorLength {
					get {
						return _members.InstanceFields.GetInt32Value ("nTractorLength.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("nTractorLength.I", this, value);
					}
				}

				[Register ("nTrailerLength")]
				public int NTrailerLength {
					get {
						return _members.InstanceFields.GetInt32Value ("nTrailerLength.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("nTrailerLength.I", this, value);
					}
				}

				[Register ("nTruckAxleLength")]
				public int NTruckAxleLength {
					get {
						return _members.InstanceFields.GetInt32Value ("nTruckAxleLength.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("nTruckAxleLength.I", this, value);
					}
				}

				[Register ("nTruckHeight")]
				public int NTruckHeight {
					get {
						return _members.InstanceFields.GetInt32Value ("nTruckHeight.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("nTruckHeight.I", this, value);
					}
				}

				[Register ("nTruckLenght")]
				public int NTruckLenght {
					get {
						return _members.InstanceFields.GetInt32Value ("nTruckLenght.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("nTruckLenght.I", this, value);
					}
				}

				[Register ("nTruckMaxSpeed")]
				public int NTruckMaxSpeed {
					get {
						return _members.InstanceFields.GetInt32Value ("nTruckMaxSpeed.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("nTruckMaxSpeed.I", this, value);
					}
				}

				[Register ("nTruckOtherLength")]
				public int NTruckOtherLength {
					get {
						return _members.InstanceFields.GetInt32Value ("nTruckOtherLength.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("nTruckOtherLength.I", this, value);
					}
				}

				[Register ("nTruckOtherWeight")]
				public int NTruckOtherWeight {
					get {
						return _members.InstanceFields.GetInt32Value ("nTruckOtherWeight.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("nTruckOtherWeight.I", this, value);
					}
				}

				[Register ("nTruckTandemWeight")]
				public int NTruckTandemWeight {
					get {
						return _members.InstanceFields.GetInt32Value ("nTruckTandemWeight.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("nTruckTandemWeight.I", this, value);
					}
				}

				[Register ("nTruckTridemWeight")]
				public int NTruckTridemWeight {
					get {
						return _members.InstanceFields.GetInt32Value ("nTruckTridemWeight.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("nTruckTridemWeight.I", this, value);
					}
				}

				[Register ("nTruckUnladenWeight")]
				public int NTruckUnladenWeight {
					get {
						return _members.InstanceFields.GetInt32Value ("nTruckUnladenWeight.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("nTruckUnladenWeight.I", this, value);
					}
				}

				[Register ("nTruckWeightAxle")]
				public int NTruckWeightAxle {
					get {
						return _members.InstanceFields.GetInt32Value ("nTruckWeightAxle.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("nTruckWeightAxle.I", this, value);
					}
				}

				[Register ("nTruckWeightTotal")]
				public int NTruckWeightTotal {
					get {
						return _members.InstanceFields.GetInt32Value ("nTruckWeightTotal.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("nTruckWeightTotal.I", this, value);
					}
				}

				[Register ("nTruckWidth")]
				public int NTruckWidth {
					get {
						return _members.InstanceFields.GetInt32Value ("nTruckWidth.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("nTruckWidth.I", this, value);
					}
				}

				[Register ("nView")]
				public int NView {
					get {
						return _members.InstanceFields.GetInt32Value ("nView.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("nView.I", this, value);
					}
				}

				[Register ("nVisiblePointReachDistance")]
				public int NVisiblePointReachDistance {
					get {
						return _members.InstanceFields.GetInt32Value ("nVisiblePointReachDistance.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("nVisiblePointReachDistance.I", this, value);
					}
				}

				/// <summary>
				/// NVolumeMax and NVolumeMin are separate fields, and this wrapper does not keep
				/// one below the other. Setting them in either order stores exactly the two values
				/// given.
				/// </summary>
				[Register ("nVolumeMax")]
				public int NVolumeMax {
					get {
						return _members.InstanceFields.GetInt32Value ("nVolumeMax.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("nVolumeMax.I", this, value);
					}
				}

				[Register ("nVolumeMin")]
				public int NVolumeMin {
					get {
						return _members.InstanceFields.GetInt32Value ("nVolumeMin.I", this);
					}
					set {
						_members.InstanceFields.SetValue ("nVolumeMin.I", this, value);
					}
				}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/constructor[@name='Options' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Options () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the no-argument constructor, used as the lookup key by both create
			// calls below.
			const string __id = "()V";
			try {
				// A nonzero Handle means a Java instance is already attached. This happens when
				// the runtime activates this managed peer for an object that Java created.
				// Creating a second Java object must then be skipped.
				if (Handle != IntPtr.Zero)
					return;

				// Passing GetType() instead of typeof(Options) makes a managed subclass allocate
				// an instance of its own Java class. This call only allocates; the Java
				// constructor has not run yet.
				var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				// The handle is bound before the Java constructor runs. Any callback the
				// constructor makes into managed code then finds this wrapper instead of making
				// another one. TransferLocalRef lets the wrapper take over the local reference.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java ()V constructor on the object allocated above. It has to come
				// after SetHandle for the reason given there.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

			/// <summary>
			/// Static delegate for Java calls into the managed HomeLocation getter. It stays null
			/// until the handler below first runs, and that delegate is reused afterwards.
			/// </summary>
			static Delegate cb_getHomeLocation;
#pragma warning disable 0169
		static Delegate GetGetHomeLocationHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_GetHomeLocation so that a managed exception
			// thrown inside it is raised in Java as a Java exception instead of unwinding through
			// native frames.
			if (cb_getHomeLocation == null)
				cb_getHomeLocation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHomeLocation);
			return cb_getHomeLocation;
		}
#pragma warning restore 0169

		static IntPtr n_GetHomeLocation (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because native__this belongs to the Java caller for the length
			// of the call, so the wrapper must not release it.
			global::Com.Cyradex.Sdk.Remoteapi.Model.Options __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.Options> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads through the virtual property, so a managed override supplies the value.
			// NewString returns a local reference that JNI frees when the native call returns to
			// Java, so no DeleteLocalRef follows.
			return JNIEnv.NewString (__this.HomeLocation);
		}

		static Delegate cb_setHomeLocation_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetHomeLocation_Ljava_lang_String_Handler ()
		{
			if (cb_setHomeLocation_Ljava_lang_String_ == null)
				cb_setHomeLocation_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetHomeLocation_Ljava_lang_String_);
			return cb_setHomeLocation_Ljava_lang_String_;
		}

		static void n_SetHomeLocation_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Cyradex.Sdk.Remoteapi.Model.Options __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.Options> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the incoming Java string without taking ownership, because Java still owns
			// native_p0.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Assigning through the virtual property runs the managed override's setter, not the
			// Java one.
			__this.HomeLocation = p0;
		}
#pragma warning restore 0169

		public virtual unsafe string HomeLocation {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/method[@name='getHomeLocation' and count(parameter)=0]"
			[Register ("getHomeLocation", "()Ljava/lang/String;", "GetGetHomeLocationHandler")]
			get {
				const string __id = "getHomeLocation.()Ljava/lang/String;";
			try {
				// Calls the Java getter. The result is a JNI local reference that belongs to this
				// call until it is handed on below.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString copies the characters into a .NET string and, because of
				// TransferLocalRef, deletes the local reference. A null Java string comes back as
				// null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/method[@name='setHomeLocation' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setHomeLocation", "(Ljava/lang/String;)V", "GetSetHomeLocation_Ljava_lang_String_Handler")]
			set {
				const string __id = "setHomeLocation.(Ljava/lang/String;)V";
				// A null value becomes a zero handle, so the Java setter gets null. Otherwise a
				// new local Java string is made here, and the finally frees it after the call
				// returns, even if the Java setter throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// One argument slot on the stack instead of the heap. It only has to last for
					// this call, and the Java method reads it while the call is running.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

			/// <summary>
			/// Same callback pattern as HomeLocation, for getLanguage. The handler names in the
			/// Register attributes on Language must match these method names exactly, or the
			/// runtime cannot bind the callbacks.
			/// </summary>
			static Delegate cb_getLanguage;
#pragma warning disable 0169
		static Delegate GetGetLanguageHandler ()
		{
			if (cb_getLanguage == null)
				cb_getLanguage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLanguage);
			return cb_getLanguage;
		}
#pragma warning restore 0169

		static IntPtr n_GetLanguage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cyradex.Sdk.Remoteapi.Model.Options __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.Options> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Language);
		}

		static Delegate cb_setLanguage_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetLanguage_Ljava_lang_String_Handler ()
		{
			if (cb_setLanguage_Ljava_lang_String_ == null)
				cb_setLanguage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLanguage_Ljava_lang_String_);
			return cb_setLanguage_Ljava_lang_String_;
		}

		static void n_SetLanguage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Cyradex.Sdk.Remoteapi.Model.Options __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.Options> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Language = p0;
		}
#pragma warning restore 0169

		public virtual unsafe string Language {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/method[@name='getLanguage' and count(parameter)=0]"
			[Register ("getLanguage", "()Ljava/lang/String;", "GetGetLanguageHandler")]
			get {
				const string __id = "getLanguage.()Ljava/lang/String;";
			try {
				// Every read makes a new JNI call and a new .NET string, so two reads should be
				// compared with string equality, not reference equality.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/method[@name='setLanguage' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setLanguage", "(Ljava/lang/String;)V", "GetSetLanguage_Ljava_lang_String_Handler")]
			set {
				const string __id = "setLanguage.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

			static Delegate cb_getMaxSpeedSound;
#pragma warning disable 0169
		static Delegate GetGetMaxSpeedSoundHandler ()
		{
			if (cb_getMaxSpeedSound == null)
				cb_getMaxSpeedSound = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMaxSpeedSound);
			return cb_getMaxSpeedSound;
		}
#pragma warning restore 0169

		static IntPtr n_GetMaxSpeedSound (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cyradex.Sdk.Remoteapi.Model.Options __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.Options> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.MaxSpeedSound);
		}

		static Delegate cb_setMaxSpeedSound_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetMaxSpeedSound_Ljava_lang_String_Handler ()
		{
			if (cb_setMaxSpeedSound_Ljava_lang_String_ == null)
				cb_setMaxSpeedSound_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMaxSpeedSound_Ljava_lang_String_);
			return cb_setMaxSpeedSound_Ljava_lang_String_;
		}

		static void n_SetMaxSpeedSound_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Cyradex.Sdk.Remoteapi.Model.Options __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.Options> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.MaxSpeedSound = p0;
		}
#pragma warning restore 0169

		public virtual unsafe string MaxSpeedSound {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/method[@name='getMaxSpeedSound' and count(parameter)=0]"
			[Register ("getMaxSpeedSound", "()Ljava/lang/String;", "GetGetMaxSpeedSoundHandler")]
			get {
				const string __id = "getMaxSpeedSound.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/method[@name='setMaxSpeedSound' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setMaxSpeedSound", "(Ljava/lang/String;)V", "GetSetMaxSpeedSound_Ljava_lang_String_Handler")]
			set {
				const string __id = "setMaxSpeedSound.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

			static Delegate cb_getVoice;
#pragma warning disable 0169
		static Delegate GetGetVoiceHandler ()
		{
			if (cb_getVoice == null)
				cb_getVoice = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVoice);
			return cb_getVoice;
		}
#pragma warning restore 0169

		static IntPtr n_GetVoice (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cyradex.Sdk.Remoteapi.Model.Options __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.Options> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Voice);
		}

		static Delegate cb_setVoice_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetVoice_Ljava_lang_String_Handler ()
		{
			if (cb_setVoice_Ljava_lang_String_ == null)
				cb_setVoice_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetVoice_Ljava_lang_String_);
			return cb_setVoice_Ljava_lang_String_;
		}

		static void n_SetVoice_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Cyradex.Sdk.Remoteapi.Model.Options __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.Options> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Voice = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual so that a managed subclass can override it. When one does, Java calls to
		/// getVoice and setVoice arrive through n_GetVoice and n_SetVoice_Ljava_lang_String_ above.
		/// </summary>
		public virtual unsafe string Voice {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/method[@name='getVoice' and count(parameter)=0]"
			[Register ("getVoice", "()Ljava/lang/String;", "GetGetVoiceHandler")]
			get {
				const string __id = "getVoice.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/method[@name='setVoice' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setVoice", "(Ljava/lang/String;)V", "GetSetVoice_Ljava_lang_String_Handler")]
			set {
				const string __id = "setVoice.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

			static Delegate cb_getVoicePerson;
#pragma warning disable 0169
		static Delegate GetGetVoicePersonHandler ()
		{
			if (cb_getVoicePerson == null)
				cb_getVoicePerson = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVoicePerson);
			return cb_getVoicePerson;
		}
#pragma warning restore 0169

		static IntPtr n_GetVoicePerson (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cyradex.Sdk.Remoteapi.Model.Options __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.Options> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.VoicePerson);
		}

		static Delegate cb_setVoicePerson_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetVoicePerson_Ljava_lang_String_Handler ()
		{
			if (cb_setVoicePerson_Ljava_lang_String_ == null)
				cb_setVoicePerson_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetVoicePerson_Ljava_lang_String_);
			return cb_setVoicePerson_Ljava_lang_String_;
		}

		static void n_SetVoicePerson_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Cyradex.Sdk.Remoteapi.Model.Options __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.Options> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.VoicePerson = p0;
		}
#pragma warning restore 0169

		public virtual unsafe string VoicePerson {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/method[@name='getVoicePerson' and count(parameter)=0]"
			[Register ("getVoicePerson", "()Ljava/lang/String;", "GetGetVoicePersonHandler")]
			get {
				const string __id = "getVoicePerson.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/method[@name='setVoicePerson' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setVoicePerson", "(Ljava/lang/String;)V", "GetSetVoicePerson_Ljava_lang_String_Handler")]
			set {
				const string __id = "setVoicePerson.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/method[@name='readBundle' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("readBundle", "(Landroid/os/Bundle;)Lcom/cyradex/sdk/remoteapi/model/Options;", "")]
		public static unsafe global::Com.Cyradex.Sdk.Remoteapi.Model.Options ReadBundle (global::Android.OS.Bundle p0)
		{
			const string __id = "readBundle.(Landroid/os/Bundle;)Lcom/cyradex/sdk/remoteapi/model/Options;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null bundle is not rejected here; it goes to the Java method as a null reference,
			// and that method decides what happens.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Static JNI call, so no Options instance is needed. The result is a local reference
			// to the object the Java method returns.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// Wraps the result and takes over its local reference. An existing managed peer for
			// that Java object can be reused, and a null return becomes null.
			return global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.Options> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/method[@name='writeBundle' and count(parameter)=1 and parameter[1][@type='com.cyradex.sdk.remoteapi.model.Options']]"
		[Register ("writeBundle", "(Lcom/cyradex/sdk/remoteapi/model/Options;)Landroid/os/Bundle;", "")]
		public static unsafe global::Android.OS.Bundle WriteBundle (global::Com.Cyradex.Sdk.Remoteapi.Model.Options p0)
		{
			const string __id = "writeBundle.(Lcom/cyradex/sdk/remoteapi/model/Options;)Landroid/os/Bundle;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// As in ReadBundle, a null argument goes to Java as a null reference with no managed
			// check first.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// WriteBundle is the opposite direction of ReadBundle: an Options goes in and a Bundle
			// comes out, and ReadBundle takes a Bundle as its input.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// The Bundle comes back as an Android.OS.Bundle wrapper, which takes over the local
			// reference.
			return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/class[@name='LOAD_RESTRICTIONS']"
		[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/model/Options$LOAD_RESTRICTIONS", DoNotGenerateAcw=true)]
		public class LOAD_RESTRICTIONS : global::Java.Lang.Object {

			/// <summary>
			/// Keyed to the nested Java name with '$', the JNI form for an inner class. This class
			/// needs its own table because the outer one resolves members against Options.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/cyradex/sdk/remoteapi/model/Options$LOAD_RESTRICTIONS", typeof (LOAD_RESTRICTIONS));

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Same accessor set as the outer class. Each one returns this nested class's table, so
			/// base helpers resolve members against Options$LOAD_RESTRICTIONS.
			/// </summary>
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
			/// Wraps an existing Java reference, like the outer class's matching constructor. The
			/// constants that follow are compile-time values copied into calling code, so reading
			/// them needs neither JNI nor an instance. Each constant is a different single bit from
			/// bit 0 to bit 23, so they combine with | and are tested with &amp;. For example,
			/// Explosives | Radioactive gives 1 | 64 = 65, and (65 &amp; Radioactive) != 0 is true.
			/// </summary>
			protected LOAD_RESTRICTIONS (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/class[@name='LOAD_RESTRICTIONS']/field[@name='AGRICULTURE']"
			[Register ("AGRICULTURE")]
			public const int Agriculture = (int) 8192;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/class[@name='LOAD_RESTRICTIONS']/field[@name='BUILDING']"
			[Register ("BUILDING")]
			public const int Building = (int) 32768;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/class[@name='LOAD_RESTRICTIONS']/field[@name='COAL']"
			[Register ("COAL")]
			public const int Coal = (int) 16384;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/class[@name='LOAD_RESTRICTIONS']/field[@name='COMMODITY']"
			[Register ("COMMODITY")]
			public const int Commodity = (int) 262144;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/class[@name='LOAD_RESTRICTIONS']/field[@name='CORROSIVE']"
			[Register ("CORROSIVE")]
			public const int Corrosive = (int) 128;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/class[@name='LOAD_RESTRICTIONS']/field[@name='EXPLOSIVE']"
			[Register ("EXPLOSIVE")]
			public const int Explosive = (int) 2048;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/class[@name='LOAD_RESTRICTIONS']/field[@name='EXPLOSIVES']"
			[Register ("EXPLOSIVES")]
			public const int Explosives = (int) 1;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/class[@name='LOAD_RESTRICTIONS']/field[@name='FLAMMABLE_GASES']"
			[Register ("FLAMMABLE_GASES")]
			public const int FlammableGases = (int) 2;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/class[@name='LOAD_RESTRICTIONS']/field[@name='FLAMMABLE_LIQUIDS']"
			[Register ("FLAMMABLE_LIQUIDS")]
			public const int FlammableLiquids = (int) 4;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/class[@name='LOAD_RESTRICTIONS']/field[@name='FLAMMABLE_SOLIDS']"
			[Register ("FLAMMABLE_SOLIDS")]
			public const int FlammableSolids = (int) 8;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/class[@name='LOAD_RESTRICTIONS']/field[@name='GENERAL']"
			[Register ("GENERAL")]
			public const int General = (int) 1024;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/class[@name='LOAD_RESTRICTIONS']/field[@name='HARMFUL_TO_WATER']"
			[Register ("HARMFUL_TO_WATER")]
			public const int HarmfulToWater = (int) 4096;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/class[@name='LOAD_RESTRICTIONS']/field[@name='HAZARDOUS']"
			[Register ("HAZARDOUS")]
			public const int Hazardous = (int) 256;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/class[@name='LOAD_RESTRICTIONS']/field[@name='INHALATION_HAZARDS']"
			[Register ("INHALATION_HAZARDS")]
			public const int InhalationHazards = (int) 512;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/class[@name='LOAD_RESTRICTIONS']/field[@name='NATURAL_RESOURCES']"
			[Register ("NATURAL_RESOURCES")]
			public const int NaturalResources = (int) 524288;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/class[@name='LOAD_RESTRICTIONS']/field[@name='OXIDIZERS']"
			[Register ("OXIDIZERS")]
			public const int Oxidizers = (int) 16;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/class[@name='LOAD_RESTRICTIONS']/field[@name='POISONOUS']"
			[Register ("POISONOUS")]
			public const int Poisonous = (int) 32;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/class[@name='LOAD_RESTRICTIONS']/field[@name='RADIOACTIVE']"
			[Register ("RADIOACTIVE")]
			public const int Radioactive = (int) 64;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/class[@name='LOAD_RESTRICTIONS']/field[@name='SAND_AND_GRAVEL']"
			[Register ("SAND_AND_GRAVEL")]
			public const int SandAndGravel = (int) 131072;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/class[@name='LOAD_RESTRICTIONS']/field[@name='SANITARY_VASTE']"
			[Register ("SANITARY_VASTE")]
			public const int SanitaryVaste = (int) 65536;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/class[@name='LOAD_RESTRICTIONS']/field[@name='TUNNEL_CATEGORY_B']"
			[Register ("TUNNEL_CATEGORY_B")]
			public const int TunnelCategoryB = (int) 1048576;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/class[@name='LOAD_RESTRICTIONS']/field[@name='TUNNEL_CATEGORY_C']"
			[Register ("TUNNEL_CATEGORY_C")]
			public const int TunnelCategoryC = (int) 2097152;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/class[@name='LOAD_RESTRICTIONS']/field[@name='TUNNEL_CATEGORY_D']"
			[Register ("TUNNEL_CATEGORY_D")]
			public const int TunnelCategoryD = (int) 4194304;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/class[@name='LOAD_RESTRICTIONS']/field[@name='TUNNEL_CATEGORY_E']"
			[Register ("TUNNEL_CATEGORY_E")]
			public const int TunnelCategoryE = (int) 8388608;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/class[@name='LOAD_RESTRICTIONS']/constructor[@name='Options.LOAD_RESTRICTIONS' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe LOAD_RESTRICTIONS () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// JNI signature of this class's no-argument constructor, the key for both create
				// calls below.
				const string __id = "()V";
				try {
					// Skips creation when a Java object is already attached, as in the outer
					// constructor.
					if (Handle != IntPtr.Zero)
						return;

					// GetType() again lets a managed subclass allocate its own Java class instead
					// of this one.
					var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
					SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
					// The Java no-argument constructor runs only after the handle is bound, so any
					// callback during construction finds this wrapper.
					_members.InstanceMethods.FinishCreateInstance (__id, this, null);
				} finally {
				}
			}

		}
	}
}
