/*
 * Lets managed code create and edit a Java com/dorleren/android/fleet/api/TruckProfile object
 * through JNI. Each property or method packs its arguments into JNI values, calls the matching
 * Java method or field through the shared _members table, and turns the returned reference back
 * into a managed wrapper, set or string. The constructors create the Java object first and attach
 * this wrapper to it, so every later call needs a live Handle. Local references made here for
 * strings and field values are released in finally blocks. References held by argument wrappers
 * are only borrowed and never deleted here.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Android.Fleet.Api {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']"
	[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/TruckProfile", DoNotGenerateAcw=true)]
	public sealed class TruckProfile : VehicleProfile, global::Java.IO.ISerializable {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/field[@name='ARRIVAL_TIME_SPEED_MAX_VALUE_MPS']"
		[Register ("ARRIVAL_TIME_SPEED_MAX_VALUE_MPS")]
		public const float ArrivalTimeSpeedMaxValueMps = (float) 343;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/field[@name='FAI_INCHES_MAX_VALUE']"
		[Register ("FAI_INCHES_MAX_VALUE")]
		public const int FaiInchesMaxValue = (int) 12;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/field[@name='FAI_INCHES_MIN_VALUE']"
		[Register ("FAI_INCHES_MIN_VALUE")]
		public const int FaiInchesMinValue = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/field[@name='HEIGHT_MAX_VALUE_FAI_FEET']"
		[Register ("HEIGHT_MAX_VALUE_FAI_FEET")]
		public const int HeightMaxValueFaiFeet = (int) 25;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/field[@name='HEIGHT_MAX_VALUE_METERS']"
		[Register ("HEIGHT_MAX_VALUE_METERS")]
		public const float HeightMaxValueMeters = (float) 7.9;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/field[@name='LENGTH_MAX_VALUE_FAI_FEET']"
		[Register ("LENGTH_MAX_VALUE_FAI_FEET")]
		public const int LengthMaxValueFaiFeet = (int) 164;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/field[@name='LENGTH_MAX_VALUE_METERS']"
		[Register ("LENGTH_MAX_VALUE_METERS")]
		public const float LengthMaxValueMeters = (float) 50;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/field[@name='MAX_NUM_AXLES']"
		[Register ("MAX_NUM_AXLES")]
		public const int MaxNumAxles = (int) 255;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/field[@name='MIN_NUM_AXLES']"
		[Register ("MIN_NUM_AXLES")]
		public const int MinNumAxles = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/field[@name='PROFILE_NAME_MAX_LENGTH']"
		[Register ("PROFILE_NAME_MAX_LENGTH")]
		public const int ProfileNameMaxLength = (int) 48;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/field[@name='TRACTOR_NUMBER_MAX_LENGTH']"
		[Register ("TRACTOR_NUMBER_MAX_LENGTH")]
		public const int TractorNumberMaxLength = (int) 10;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/field[@name='TRACTOR_VIN_MAX_LENGTH']"
		[Register ("TRACTOR_VIN_MAX_LENGTH")]
		public const int TractorVinMaxLength = (int) 17;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/field[@name='TRAILER_NUMBER_MAX_LENGTH']"
		[Register ("TRAILER_NUMBER_MAX_LENGTH")]
		public const int TrailerNumberMaxLength = (int) 10;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/field[@name='UNKNOWN_ARRIVAL_TIME_SPEED']"
		[Register ("UNKNOWN_ARRIVAL_TIME_SPEED")]
		public const float UnknownArrivalTimeSpeed = (float) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/field[@name='UNKNOWN_NUM_AXLES']"
		[Register ("UNKNOWN_NUM_AXLES")]
		public const int UnknownNumAxles = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/field[@name='WEIGHT_MAX_VALUE_KILOGRAMS']"
		[Register ("WEIGHT_MAX_VALUE_KILOGRAMS")]
		public const int WeightMaxValueKilograms = (int) 1000000;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/field[@name='WEIGHT_MAX_VALUE_METRIC_TONS']"
		[Register ("WEIGHT_MAX_VALUE_METRIC_TONS")]
		public const float WeightMaxValueMetricTons = (float) 1060;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/field[@name='WEIGHT_MAX_VALUE_POUNDS']"
		[Register ("WEIGHT_MAX_VALUE_POUNDS")]
		public const int WeightMaxValuePounds = (int) 2000000;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/field[@name='WEIGHT_MAX_VALUE_TONS']"
		[Register ("WEIGHT_MAX_VALUE_TONS")]
		public const float WeightMaxValueTons = (float) 1168.45;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/field[@name='WIDTH_MAX_VALUE_FAI_FEET']"
		[Register ("WIDTH_MAX_VALUE_FAI_FEET")]
		public const int WidthMaxValueFaiFeet = (int) 24;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/field[@name='WIDTH_MAX_VALUE_METERS']"
		[Register ("WIDTH_MAX_VALUE_METERS")]
		public const float WidthMaxValueMeters = (float) 7.5;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/field[@name='serialVersionUID']"
		[Register ("serialVersionUID")]
		public const long SerialVersionUID = (long) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/field[@name='numAxles']"
		[Register ("numAxles")]
		protected int NumAxles {
			get {
				return _members.InstanceFields.GetInt32Value ("numAxles.I", this);
			}
			set {
				// Writes the field in place, so unlike the NumberOfAxles setter no Java setter
				// method runs. The value is stored as given, with no check against MinNumAxles (2)
				// or MaxNumAxles (255).
				_members.InstanceFields.SetValue ("numAxles.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/field[@name='truckTrailers']"
		[Register ("truckTrailers")]
		protected global::Com.Dorleren.Android.Fleet.Api.TruckTrailers TruckTrailers {
			get {
				// The field read returns a JNI local reference, and TransferLocalRef hands it to
				// GetObject, which finds or creates the wrapper and takes over that reference. The
				// ! only quiets nullable analysis: a null field gives a zero handle and a null
				// result.
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TruckTrailers> (_members.InstanceFields.GetObjectValue ("truckTrailers.Lcom/dorleren/android/fleet/api/TruckTrailers;", this).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				// ToLocalJniHandle gives a new local reference to the wrapper's Java object, or
				// zero for null, which stores Java null in the field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					// The key carries the full class descriptor because the JNI field lookup
					// matches on the exact type signature; a descriptor that does not match fails
					// the lookup at runtime.
					_members.InstanceFields.SetValue ("truckTrailers.Lcom/dorleren/android/fleet/api/TruckTrailers;", this, new JniObjectReference (native_value));
				} finally {
					// Local references use a limited per-thread table, so the one created above is
					// released here even if SetValue throws; the field keeps its own reference to
					// the stored object.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Per-type cache of the JNI class and of method and field IDs, keyed by "name.signature"
		/// strings. The new modifier hides the VehicleProfile table so every lookup in this class
		/// resolves against the TruckProfile Java class.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/dorleren/android/fleet/api/TruckProfile", typeof (TruckProfile));

		/// <summary>
		/// Raw JNI handle of the TruckProfile Java class, taken from the same cached peer type as
		/// _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lets the shared invocation code in the base wrapper find this type's member table
		/// instead of the base class's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and managed type this wrapper binds
		/// to; the runtime compares them with the instance's actual type when it chooses between
		/// virtual and non-virtual Java calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the managed type recorded in _members, which pairs with the Java class handle in
		/// ThresholdClass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, such as one returned from a Java call, and runs
		/// no Java constructor. The transfer argument says whether this wrapper takes over the
		/// passed reference or must make its own.
		/// </summary>
		internal TruckProfile (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a new Java TruckProfile through its no-argument constructor. The base call with
		/// a zero handle and DoNotTransfer leaves the wrapper unattached until the steps below
		/// attach it.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe TruckProfile () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached, for example when the Java
			// side created the object and is activating this managed peer, so a second Java
			// instance must not be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// StartCreateInstance allocates the Java object for the runtime type and returns a
				// local reference, which SetHandle takes over via TransferLocalRef. The handle
				// must be set before FinishCreateInstance so the constructor call has a target.
				SetHandle (_members.InstanceMethods.StartCreateInstance ("()V", GetType (), null).Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java "()V" constructor on the attached object; the object is
				// initialized only after this call returns.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Creates the Java object from a name string, three VehicleDimension values and a Weight,
		/// in that JNI parameter order. Each null argument reaches Java as null.
		/// </summary>
		[Register (".ctor", "(Ljava/lang/String;Lcom/dorleren/android/fleet/api/VehicleDimension;Lcom/dorleren/android/fleet/api/VehicleDimension;Lcom/dorleren/android/fleet/api/VehicleDimension;Lcom/dorleren/android/fleet/api/Weight;)V", "")]
		public unsafe TruckProfile (string? p0, global::Com.Dorleren.Android.Fleet.Api.VehicleDimension? p1, global::Com.Dorleren.Android.Fleet.Api.VehicleDimension? p2, global::Com.Dorleren.Android.Fleet.Api.VehicleDimension? p3, global::Com.Dorleren.Android.Fleet.Api.Weight? p4) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the default constructor: when a peer is already attached, construction
			// is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// NewString copies the managed string into a new Java string and returns a local
			// reference, or zero when p0 is null. It is created before the try so the finally only
			// deletes a reference that exists.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// Five stack slots, one per constructor parameter and in signature order. The
				// memory lasts only for this call, which is enough because the array is read only
				// during the call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_p0);
				// Object arguments pass the wrapper's existing handle without making a new
				// reference, so they are borrowed and not deleted afterward; a null wrapper
				// becomes a zero handle.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				__args [4] = new JniArgumentValue ((p4 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
				// Both steps get the same signature string, so the allocation and the constructor
				// call resolve to the same Java constructor.
				SetHandle (_members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Lcom/dorleren/android/fleet/api/VehicleDimension;Lcom/dorleren/android/fleet/api/VehicleDimension;Lcom/dorleren/android/fleet/api/VehicleDimension;Lcom/dorleren/android/fleet/api/Weight;)V", GetType (), __args).Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Lcom/dorleren/android/fleet/api/VehicleDimension;Lcom/dorleren/android/fleet/api/VehicleDimension;Lcom/dorleren/android/fleet/api/VehicleDimension;Lcom/dorleren/android/fleet/api/Weight;)V", this, __args);
			} finally {
				// Only the string reference created above is deleted here; the handles in slots 1
				// to 4 still belong to their wrappers.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Maps one bool to a Java is/set pair with the signatures ()Z and (Z)V. The Java object
		/// holds the state, and nothing is cached on the managed side.
		/// </summary>
		public unsafe bool AlertNoTrucksAllowed {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/method[@name='isAlertNoTrucksAllowed' and count(parameter)=0]"
			[Register ("isAlertNoTrucksAllowed", "()Z", "GetIsAlertNoTrucksAllowedHandler")]
			get {
				// Looks up the method ID from _members, calls it on the Java object and converts
				// the returned jboolean to bool.
				return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isAlertNoTrucksAllowed.()Z", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/method[@name='setAlertNoTrucksAllowed' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAlertNoTrucksAllowed", "(Z)V", "GetSetAlertNoTrucksAllowed_ZHandler")]
			set {
				// A one-slot stack array carries the single argument, and JniArgumentValue turns
				// the bool into a JNI jboolean.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("setAlertNoTrucksAllowed.(Z)V", this, __args);
			}
		}

		/// <summary>
		/// Same is/set bool pattern as AlertNoTrucksAllowed, on isAlertSpeedLimitChange and
		/// setAlertSpeedLimitChange.
		/// </summary>
		public unsafe bool AlertSpeedLimitChange {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/method[@name='isAlertSpeedLimitChange' and count(parameter)=0]"
			[Register ("isAlertSpeedLimitChange", "()Z", "GetIsAlertSpeedLimitChangeHandler")]
			get {
				return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isAlertSpeedLimitChange.()Z", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/method[@name='setAlertSpeedLimitChange' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAlertSpeedLimitChange", "(Z)V", "GetSetAlertSpeedLimitChange_ZHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("setAlertSpeedLimitChange.(Z)V", this, __args);
			}
		}

		/// <summary>
		/// Exposes the Java Set from getAudibleAdvisories as an ICollection. There is no setter, so
		/// advisories are changed with AddAudibleAdvisory and RemoveAudibleAdvisory.
		/// </summary>
		public unsafe global::System.Collections.Generic.ICollection<global::Com.Dorleren.Android.Fleet.Api.TruckAudibleAdvisories> AudibleAdvisories {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/method[@name='getAudibleAdvisories' and count(parameter)=0]"
			[Register ("getAudibleAdvisories", "()Ljava/util/Set;", "GetGetAudibleAdvisoriesHandler")]
			get {
				// FromJniHandle wraps the returned local reference and takes it over through
				// TransferLocalRef; each read calls Java again.
				return JavaSet<global::Com.Dorleren.Android.Fleet.Api.TruckAudibleAdvisories>.FromJniHandle (_members.InstanceMethods.InvokeAbstractObjectMethod ("getAudibleAdvisories.()Ljava/util/Set;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// CarriageTypes is handled as a Java object type, so the getter and setter move object
		/// references, not integers.
		/// </summary>
		public unsafe global::Com.Dorleren.Android.Fleet.Api.CarriageTypes CarriageType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/method[@name='getCarriageType' and count(parameter)=0]"
			[Register ("getCarriageType", "()Lcom/dorleren/android/fleet/api/CarriageTypes;", "GetGetCarriageTypeHandler")]
			get {
				// Finds or creates a wrapper for the returned local reference. A Java null comes
				// back as null even with the !.
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.CarriageTypes> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getCarriageType.()Lcom/dorleren/android/fleet/api/CarriageTypes;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/method[@name='setCarriageType' and count(parameter)=1 and parameter[1][@type='com.dorleren.android.fleet.api.CarriageTypes']]"
			[Register ("setCarriageType", "(Lcom/dorleren/android/fleet/api/CarriageTypes;)V", "GetSetCarriageType_Lcom_dorleren_android_fleet_api_CarriageTypes_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cast to Java.Lang.Object reaches the wrapper's Handle, and null maps to a
				// zero handle that Java receives as null.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("setCarriageType.(Lcom/dorleren/android/fleet/api/CarriageTypes;)V", this, __args);
			}
		}

		/// <summary>
		/// Same object get/set pattern as CarriageType, here for ExplosiveMasses.
		/// </summary>
		public unsafe global::Com.Dorleren.Android.Fleet.Api.ExplosiveMasses ExplosiveMass {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/method[@name='getExplosiveMass' and count(parameter)=0]"
			[Register ("getExplosiveMass", "()Lcom/dorleren/android/fleet/api/ExplosiveMasses;", "GetGetExplosiveMassHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.ExplosiveMasses> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getExplosiveMass.()Lcom/dorleren/android/fleet/api/ExplosiveMasses;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/method[@name='setExplosiveMass' and count(parameter)=1 and parameter[1][@type='com.dorleren.android.fleet.api.ExplosiveMasses']]"
			[Register ("setExplosiveMass", "(Lcom/dorleren/android/fleet/api/ExplosiveMasses;)V", "GetSetExplosiveMass_Lcom_dorleren_android_fleet_api_ExplosiveMasses_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("setExplosiveMass.(Lcom/dorleren/android/fleet/api/ExplosiveMasses;)V", this, __args);
			}
		}

		/// <summary>
		/// Plain bool pair on isHarmfulForWater and setHarmfulForWater, built like the alert flags
		/// above.
		/// </summary>
		public unsafe bool HarmfulForWater {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/method[@name='isHarmfulForWater' and count(parameter)=0]"
			[Register ("isHarmfulForWater", "()Z", "GetIsHarmfulForWaterHandler")]
			get {
				return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isHarmfulForWater.()Z", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/method[@name='setHarmfulForWater' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setHarmfulForWater", "(Z)V", "GetSetHarmfulForWater_ZHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("setHarmfulForWater.(Z)V", this, __args);
			}
		}

		/// <summary>
		/// Read-only view of the Java set from getHazardousMaterials. Change it with
		/// AddHazardousMaterials and RemoveHazardousMaterials.
		/// </summary>
		public unsafe global::System.Collections.Generic.ICollection<global::Com.Dorleren.Android.Fleet.Api.TruckHazardousMaterials> HazardousMaterials {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/method[@name='getHazardousMaterials' and count(parameter)=0]"
			[Register ("getHazardousMaterials", "()Ljava/util/Set;", "GetGetHazardousMaterialsHandler")]
			get {
				return JavaSet<global::Com.Dorleren.Android.Fleet.Api.TruckHazardousMaterials>.FromJniHandle (_members.InstanceMethods.InvokeAbstractObjectMethod ("getHazardousMaterials.()Ljava/util/Set;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Asks Java through getHazardousMaterialsCount on every read instead of counting the
		/// HazardousMaterials collection on the managed side.
		/// </summary>
		public unsafe int HazardousMaterialsCount {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/method[@name='getHazardousMaterialsCount' and count(parameter)=0]"
			[Register ("getHazardousMaterialsCount", "()I", "GetGetHazardousMaterialsCountHandler")]
			get {
				return _members.InstanceMethods.InvokeAbstractInt32Method ("getHazardousMaterialsCount.()I", this, null);
			}
		}

		/// <summary>
		/// Returns what Java isAllAudibleAdvisoriesSet reports; the managed side does not inspect
		/// AudibleAdvisories itself.
		/// </summary>
		public unsafe bool IsAllAudibleAdvisoriesSet {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/method[@name='isAllAudibleAdvisoriesSet' and count(parameter)=0]"
			[Register ("isAllAudibleAdvisoriesSet", "()Z", "GetIsAllAudibleAdvisoriesSetHandler")]
			get {
				return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isAllAudibleAdvisoriesSet.()Z", this, null);
			}
		}

		/// <summary>
		/// The Weight passes as a Java object reference in both directions; setting null sends Java
		/// null.
		/// </summary>
		public unsafe global::Com.Dorleren.Android.Fleet.Api.Weight MaxWeightPerAxle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/method[@name='getMaxWeightPerAxle' and count(parameter)=0]"
			[Register ("getMaxWeightPerAxle", "()Lcom/dorleren/android/fleet/api/Weight;", "GetGetMaxWeightPerAxleHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.Weight> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getMaxWeightPerAxle.()Lcom/dorleren/android/fleet/api/Weight;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/method[@name='setMaxWeightPerAxle' and count(parameter)=1 and parameter[1][@type='com.dorleren.android.fleet.api.Weight']]"
			[Register ("setMaxWeightPerAxle", "(Lcom/dorleren/android/fleet/api/Weight;)V", "GetSetMaxWeightPerAxle_Lcom_dorleren_android_fleet_api_Weight_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("setMaxWeightPerAxle.(Lcom/dorleren/android/fleet/api/Weight;)V", this, __args);
			}
		}

		/// <summary>
		/// Goes through getNumTrailers and setNumTrailers, while the protected TruckTrailers
		/// property reads and writes the truckTrailers field directly; both carry the same
		/// TruckTrailers type.
		/// </summary>
		public unsafe global::Com.Dorleren.Android.Fleet.Api.TruckTrailers NumTrailers {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/method[@name='getNumTrailers' and count(parameter)=0]"
			[Register ("getNumTrailers", "()Lcom/dorleren/android/fleet/api/TruckTrailers;", "GetGetNumTrailersHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TruckTrailers> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getNumTrailers.()Lcom/dorleren/android/fleet/api/TruckTrailers;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/method[@name='setNumTrailers' and count(parameter)=1 and parameter[1][@type='com.dorleren.android.fleet.api.TruckTrailers']]"
			[Register ("setNumTrailers", "(Lcom/dorleren/android/fleet/api/TruckTrailers;)V", "GetSetNumTrailers_Lcom_dorleren_android_fleet_api_TruckTrailers_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("setNumTrailers.(Lcom/dorleren/android/fleet/api/TruckTrailers;)V", this, __args);
			}
		}

		/// <summary>
		/// Goes through the Java getter and setter, unlike the protected NumAxles property, which
		/// touches the numAxles field directly.
		/// </summary>
		public unsafe int NumberOfAxles {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/method[@name='getNumberOfAxles' and count(parameter)=0]"
			[Register ("getNumberOfAxles", "()I", "GetGetNumberOfAxlesHandler")]
			get {
				return _members.InstanceMethods.InvokeAbstractInt32Method ("getNumberOfAxles.()I", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/method[@name='setNumberOfAxles' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setNumberOfAxles", "(I)V", "GetSetNumberOfAxles_IHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// The int is passed unchanged, with no managed check against MinNumAxles (2),
				// MaxNumAxles (255) or UnknownNumAxles (0); a value of 300, for example, reaches
				// Java as 300.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("setNumberOfAxles.(I)V", this, __args);
			}
		}

		public unsafe string? TractorNumber {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/method[@name='getTractorNumber' and count(parameter)=0]"
			[Register ("getTractorNumber", "()Ljava/lang/String;", "GetGetTractorNumberHandler")]
			get {
				// GetString copies the returned Java string into a managed string and, because of
				// TransferLocalRef, releases the local reference; a Java null gives null.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getTractorNumber.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/method[@name='setTractorNumber' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setTractorNumber", "(Ljava/lang/String;)V", "GetSetTractorNumber_Ljava_lang_String_Handler")]
			set {
				// NewString makes a Java string local reference, or zero for null, which sends
				// Java null. No check against TractorNumberMaxLength (10) happens here, so an
				// 11-character value is passed on as it is.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeAbstractVoidMethod ("setTractorNumber.(Ljava/lang/String;)V", this, __args);
				} finally {
					// Released in finally so that an exception from the Java call does not leak
					// the local reference.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		public unsafe string? TractorVin {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/method[@name='getTractorVin' and count(parameter)=0]"
			[Register ("getTractorVin", "()Ljava/lang/String;", "GetGetTractorVinHandler")]
			get {
				// Same string conversion and reference release as TractorNumber.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getTractorVin.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/method[@name='setTractorVin' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setTractorVin", "(Ljava/lang/String;)V", "GetSetTractorVin_Ljava_lang_String_Handler")]
			set {
				// As with TractorNumber, the value is not checked here against TractorVinMaxLength
				// (17).
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeAbstractVoidMethod ("setTractorVin.(Ljava/lang/String;)V", this, __args);
				} finally {
					// Deletes the string reference whether or not the Java call throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		public unsafe string? TrailerNumber {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/method[@name='getTrailerNumber' and count(parameter)=0]"
			[Register ("getTrailerNumber", "()Ljava/lang/String;", "GetGetTrailerNumberHandler")]
			get {
				// Same string conversion as the other string getters; a Java null gives null.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getTrailerNumber.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/method[@name='setTrailerNumber' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setTrailerNumber", "(Ljava/lang/String;)V", "GetSetTrailerNumber_Ljava_lang_String_Handler")]
			set {
				// No check here against TrailerNumberMaxLength (10); the Java method receives the
				// string as given.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeAbstractVoidMethod ("setTrailerNumber.(Ljava/lang/String;)V", this, __args);
				} finally {
					// Frees the local string reference even when the call fails.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// TruckTypes moves as a Java object reference in both directions, like CarriageType.
		/// </summary>
		public unsafe global::Com.Dorleren.Android.Fleet.Api.TruckTypes TruckType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/method[@name='getTruckType' and count(parameter)=0]"
			[Register ("getTruckType", "()Lcom/dorleren/android/fleet/api/TruckTypes;", "GetGetTruckTypeHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TruckTypes> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getTruckType.()Lcom/dorleren/android/fleet/api/TruckTypes;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/method[@name='setTruckType' and count(parameter)=1 and parameter[1][@type='com.dorleren.android.fleet.api.TruckTypes']]"
			[Register ("setTruckType", "(Lcom/dorleren/android/fleet/api/TruckTypes;)V", "GetSetTruckType_Lcom_dorleren_android_fleet_api_TruckTypes_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("setTruckType.(Lcom/dorleren/android/fleet/api/TruckTypes;)V", this, __args);
			}
		}

		/// <summary>
		/// TunnelRestrictions follows the same object get/set pattern; null is passed to Java as
		/// null.
		/// </summary>
		public unsafe global::Com.Dorleren.Android.Fleet.Api.TunnelRestrictions TunnelRestriction {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/method[@name='getTunnelRestriction' and count(parameter)=0]"
			[Register ("getTunnelRestriction", "()Lcom/dorleren/android/fleet/api/TunnelRestrictions;", "GetGetTunnelRestrictionHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TunnelRestrictions> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getTunnelRestriction.()Lcom/dorleren/android/fleet/api/TunnelRestrictions;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/method[@name='setTunnelRestriction' and count(parameter)=1 and parameter[1][@type='com.dorleren.android.fleet.api.TunnelRestrictions']]"
			[Register ("setTunnelRestriction", "(Lcom/dorleren/android/fleet/api/TunnelRestrictions;)V", "GetSetTunnelRestriction_Lcom_dorleren_android_fleet_api_TunnelRestrictions_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("setTunnelRestriction.(Lcom/dorleren/android/fleet/api/TunnelRestrictions;)V", this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/method[@name='addAudibleAdvisory' and count(parameter)=1 and parameter[1][@type='com.dorleren.android.fleet.api.TruckAudibleAdvisories']]"
		[Register ("addAudibleAdvisory", "(Lcom/dorleren/android/fleet/api/TruckAudibleAdvisories;)V", "")]
		public unsafe void AddAudibleAdvisory (global::Com.Dorleren.Android.Fleet.Api.TruckAudibleAdvisories? p0)
		{
			// Forwards one advisory to Java addAudibleAdvisory. The managed side does no null or
			// duplicate check, and a null argument becomes a zero handle.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("addAudibleAdvisory.(Lcom/dorleren/android/fleet/api/TruckAudibleAdvisories;)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/method[@name='addHazardousMaterials' and count(parameter)=1 and parameter[1][@type='com.dorleren.android.fleet.api.TruckHazardousMaterials']]"
		[Register ("addHazardousMaterials", "(Lcom/dorleren/android/fleet/api/TruckHazardousMaterials;)V", "")]
		public unsafe void AddHazardousMaterials (global::Com.Dorleren.Android.Fleet.Api.TruckHazardousMaterials? p0)
		{
			// Forwards one value to Java addHazardousMaterials, with no managed null or duplicate
			// check.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("addHazardousMaterials.(Lcom/dorleren/android/fleet/api/TruckHazardousMaterials;)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/method[@name='removeAudibleAdvisory' and count(parameter)=1 and parameter[1][@type='com.dorleren.android.fleet.api.TruckAudibleAdvisories']]"
		[Register ("removeAudibleAdvisory", "(Lcom/dorleren/android/fleet/api/TruckAudibleAdvisories;)V", "")]
		public unsafe void RemoveAudibleAdvisory (global::Com.Dorleren.Android.Fleet.Api.TruckAudibleAdvisories? p0)
		{
			// Forwards the advisory to Java removeAudibleAdvisory; a null argument reaches Java as
			// null.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("removeAudibleAdvisory.(Lcom/dorleren/android/fleet/api/TruckAudibleAdvisories;)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/method[@name='removeHazardousMaterials' and count(parameter)=1 and parameter[1][@type='com.dorleren.android.fleet.api.TruckHazardousMaterials']]"
		[Register ("removeHazardousMaterials", "(Lcom/dorleren/android/fleet/api/TruckHazardousMaterials;)V", "")]
		public unsafe void RemoveHazardousMaterials (global::Com.Dorleren.Android.Fleet.Api.TruckHazardousMaterials? p0)
		{
			// Forwards the value to Java removeHazardousMaterials, with null passed as a zero
			// handle.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("removeHazardousMaterials.(Lcom/dorleren/android/fleet/api/TruckHazardousMaterials;)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckProfile']/method[@name='toString' and count(parameter)=0]"
		[Register ("toString", "()Ljava/lang/String;", "")]
		public override unsafe string ToString ()
		{
			// Replaces object.ToString with the Java toString text, so string interpolation and
			// debug output show the Java form. The ! marks the result as non-null for the
			// compiler.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("toString.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}
}
