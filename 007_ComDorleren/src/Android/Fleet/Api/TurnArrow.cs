/*
 * Exposes a Java enum to C# through JNI. Each static property reads one static field of the Java
 * class and wraps the returned reference in a managed TurnArrow. The static methods forward to the
 * Java methods fromInteger, fromIntent, valueOf and values, and the instance method forwards
 * attachAsExtra. Every member goes through the shared _members table, which binds the Java class
 * name to this type. No property stores its result: each get repeats the JNI field lookup and
 * wrapping.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Android.Fleet.Api {
	/// <summary>
	/// Maps this class to the named Java class. DoNotGenerateAcw=true tells the Android build not
	/// to create a Java callable wrapper, because the Java class already exists and this type only
	/// stands in for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/TurnArrow", DoNotGenerateAcw=true)]
	public sealed class TurnArrow : global::Java.Lang.Enum {
		/// <summary>
		/// Unlike the properties below, this is a plain C# constant. It is compiled into callers
		/// and read without any JNI call; the attribute only links it to the Java field
		/// EXTRA_TURN_ARROW.
		/// </summary>
		[global::Android.Runtime.Register ("EXTRA_TURN_ARROW")]
		public const string ExtraTurnArrow = "com.dorleren.android.fleet.intent.extra.TURN_ARROW";
		/// <summary>
		/// The key passed to GetObjectValue is the Java field name, a dot, then the field's JNI
		/// type signature. It must match the Java field exactly, including case, or the lookup
		/// fails at run time rather than at build time.
		/// </summary>
		[global::Android.Runtime.Register ("TURN_ARROW_ARRIVE_DEST")]
		public static Com.Dorleren.Android.Fleet.Api.TurnArrow TurnArrowArriveDest {
			get {
				// GetObjectValue returns a JNI local reference. TransferLocalRef hands it to
				// GetObject, which wraps it and takes care of releasing it, so nothing here
				// deletes it. Callers that read the value in a loop pay one JNI lookup per get and
				// can keep the result in a variable instead.
				return Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.TurnArrow> (_members.StaticFields.GetObjectValue ("TURN_ARROW_ARRIVE_DEST.Lcom/dorleren/android/fleet/api/TurnArrow;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Same pattern as TurnArrowArriveDest, but keyed by TURN_ARROW_ARRIVE_DEST_ON_LEFT. The
		/// managed property name is only a label: the string key alone decides which Java constant
		/// comes back.
		/// </summary>
		[global::Android.Runtime.Register ("TURN_ARROW_ARRIVE_DEST_ON_LEFT")]
		public static Com.Dorleren.Android.Fleet.Api.TurnArrow TurnArrowArriveDestOnLeft {
			get {
				return Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.TurnArrow> (_members.StaticFields.GetObjectValue ("TURN_ARROW_ARRIVE_DEST_ON_LEFT.Lcom/dorleren/android/fleet/api/TurnArrow;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Paired with the _ON_LEFT property above. Only the field name inside the key differs, so
		/// a copy-paste slip between the two would silently return the other constant.
		/// </summary>
		[global::Android.Runtime.Register ("TURN_ARROW_ARRIVE_DEST_ON_RIGHT")]
		public static Com.Dorleren.Android.Fleet.Api.TurnArrow TurnArrowArriveDestOnRight {
			get {
				return Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.TurnArrow> (_members.StaticFields.GetObjectValue ("TURN_ARROW_ARRIVE_DEST_ON_RIGHT.Lcom/dorleren/android/fleet/api/TurnArrow;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Reads TURN_ARROW_ARRIVE_VIA, using the same field-key and local-reference handling as
		/// the properties above.
		/// </summary>
		[global::Android.Runtime.Register ("TURN_ARROW_ARRIVE_VIA")]
		public static Com.Dorleren.Android.Fleet.Api.TurnArrow TurnArrowArriveVia {
			get {
				return Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.TurnArrow> (_members.StaticFields.GetObjectValue ("TURN_ARROW_ARRIVE_VIA.Lcom/dorleren/android/fleet/api/TurnArrow;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		[global::Android.Runtime.Register ("TURN_ARROW_ARRIVE_VIA_ON_LEFT")]
		public static Com.Dorleren.Android.Fleet.Api.TurnArrow TurnArrowArriveViaOnLeft {
			get {
				return Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.TurnArrow> (_members.StaticFields.GetObjectValue ("TURN_ARROW_ARRIVE_VIA_ON_LEFT.Lcom/dorleren/android/fleet/api/TurnArrow;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		[global::Android.Runtime.Register ("TURN_ARROW_ARRIVE_VIA_ON_RIGHT")]
		public static Com.Dorleren.Android.Fleet.Api.TurnArrow TurnArrowArriveViaOnRight {
			get {
				return Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.TurnArrow> (_members.StaticFields.GetObjectValue ("TURN_ARROW_ARRIVE_VIA_ON_RIGHT.Lcom/dorleren/android/fleet/api/TurnArrow;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// The keep-left and keep-right getters differ only in the field name embedded in the
		/// lookup key.
		/// </summary>
		[global::Android.Runtime.Register ("TURN_ARROW_BEAR_KEEP_LEFT")]
		public static Com.Dorleren.Android.Fleet.Api.TurnArrow TurnArrowBearKeepLeft {
			get {
				return Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.TurnArrow> (_members.StaticFields.GetObjectValue ("TURN_ARROW_BEAR_KEEP_LEFT.Lcom/dorleren/android/fleet/api/TurnArrow;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		[global::Android.Runtime.Register ("TURN_ARROW_BEAR_KEEP_RIGHT")]
		public static Com.Dorleren.Android.Fleet.Api.TurnArrow TurnArrowBearKeepRight {
			get {
				return Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.TurnArrow> (_members.StaticFields.GetObjectValue ("TURN_ARROW_BEAR_KEEP_RIGHT.Lcom/dorleren/android/fleet/api/TurnArrow;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Reads TURN_ARROW_CONTINUE through the same static-field lookup; the result is a fresh
		/// wrapper call each time.
		/// </summary>
		[global::Android.Runtime.Register ("TURN_ARROW_CONTINUE")]
		public static Com.Dorleren.Android.Fleet.Api.TurnArrow TurnArrowContinue {
			get {
				return Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.TurnArrow> (_members.StaticFields.GetObjectValue ("TURN_ARROW_CONTINUE.Lcom/dorleren/android/fleet/api/TurnArrow;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		[global::Android.Runtime.Register ("TURN_ARROW_DRIVE_TO")]
		public static Com.Dorleren.Android.Fleet.Api.TurnArrow TurnArrowDriveTo {
			get {
				return Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.TurnArrow> (_members.StaticFields.GetObjectValue ("TURN_ARROW_DRIVE_TO.Lcom/dorleren/android/fleet/api/TurnArrow;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// The exit properties, left, right and unspecified, each resolve their own static field;
		/// none falls back to another when the lookup fails.
		/// </summary>
		[global::Android.Runtime.Register ("TURN_ARROW_EXIT_LEFT")]
		public static Com.Dorleren.Android.Fleet.Api.TurnArrow TurnArrowExitLeft {
			get {
				return Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.TurnArrow> (_members.StaticFields.GetObjectValue ("TURN_ARROW_EXIT_LEFT.Lcom/dorleren/android/fleet/api/TurnArrow;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		[global::Android.Runtime.Register ("TURN_ARROW_EXIT_RIGHT")]
		public static Com.Dorleren.Android.Fleet.Api.TurnArrow TurnArrowExitRight {
			get {
				return Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.TurnArrow> (_members.StaticFields.GetObjectValue ("TURN_ARROW_EXIT_RIGHT.Lcom/dorleren/android/fleet/api/TurnArrow;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		[global::Android.Runtime.Register ("TURN_ARROW_EXIT_UNSPECIFIED")]
		public static Com.Dorleren.Android.Fleet.Api.TurnArrow TurnArrowExitUnspecified {
			get {
				return Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.TurnArrow> (_members.StaticFields.GetObjectValue ("TURN_ARROW_EXIT_UNSPECIFIED.Lcom/dorleren/android/fleet/api/TurnArrow;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Reads TURN_ARROW_FERRY with the same key format of field name, dot, then JNI signature.
		/// </summary>
		[global::Android.Runtime.Register ("TURN_ARROW_FERRY")]
		public static Com.Dorleren.Android.Fleet.Api.TurnArrow TurnArrowFerry {
			get {
				return Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.TurnArrow> (_members.StaticFields.GetObjectValue ("TURN_ARROW_FERRY.Lcom/dorleren/android/fleet/api/TurnArrow;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// The numeric suffixes are part of the Java field names and must be copied exactly. For
		/// example, TurnArrowRoundabout135 reads "TURN_ARROW_ROUNDABOUT_135", and nothing here
		/// computes or checks the number.
		/// </summary>
		[global::Android.Runtime.Register ("TURN_ARROW_ROUNDABOUT_135")]
		public static Com.Dorleren.Android.Fleet.Api.TurnArrow TurnArrowRoundabout135 {
			get {
				return Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.TurnArrow> (_members.StaticFields.GetObjectValue ("TURN_ARROW_ROUNDABOUT_135.Lcom/dorleren/android/fleet/api/TurnArrow;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		[global::Android.Runtime.Register ("TURN_ARROW_ROUNDABOUT_180")]
		public static Com.Dorleren.Android.Fleet.Api.TurnArrow TurnArrowRoundabout180 {
			get {
				return Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.TurnArrow> (_members.StaticFields.GetObjectValue ("TURN_ARROW_ROUNDABOUT_180.Lcom/dorleren/android/fleet/api/TurnArrow;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		[global::Android.Runtime.Register ("TURN_ARROW_ROUNDABOUT_225")]
		public static Com.Dorleren.Android.Fleet.Api.TurnArrow TurnArrowRoundabout225 {
			get {
				return Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.TurnArrow> (_members.StaticFields.GetObjectValue ("TURN_ARROW_ROUNDABOUT_225.Lcom/dorleren/android/fleet/api/TurnArrow;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		[global::Android.Runtime.Register ("TURN_ARROW_ROUNDABOUT_270")]
		public static Com.Dorleren.Android.Fleet.Api.TurnArrow TurnArrowRoundabout270 {
			get {
				return Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.TurnArrow> (_members.StaticFields.GetObjectValue ("TURN_ARROW_ROUNDABOUT_270.Lcom/dorleren/android/fleet/api/TurnArrow;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		[global::Android.Runtime.Register ("TURN_ARROW_ROUNDABOUT_315")]
		public static Com.Dorleren.Android.Fleet.Api.TurnArrow TurnArrowRoundabout315 {
			get {
				return Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.TurnArrow> (_members.StaticFields.GetObjectValue ("TURN_ARROW_ROUNDABOUT_315.Lcom/dorleren/android/fleet/api/TurnArrow;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		[global::Android.Runtime.Register ("TURN_ARROW_ROUNDABOUT_360")]
		public static Com.Dorleren.Android.Fleet.Api.TurnArrow TurnArrowRoundabout360 {
			get {
				return Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.TurnArrow> (_members.StaticFields.GetObjectValue ("TURN_ARROW_ROUNDABOUT_360.Lcom/dorleren/android/fleet/api/TurnArrow;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		[global::Android.Runtime.Register ("TURN_ARROW_ROUNDABOUT_45")]
		public static Com.Dorleren.Android.Fleet.Api.TurnArrow TurnArrowRoundabout45 {
			get {
				return Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.TurnArrow> (_members.StaticFields.GetObjectValue ("TURN_ARROW_ROUNDABOUT_45.Lcom/dorleren/android/fleet/api/TurnArrow;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		[global::Android.Runtime.Register ("TURN_ARROW_ROUNDABOUT_90")]
		public static Com.Dorleren.Android.Fleet.Api.TurnArrow TurnArrowRoundabout90 {
			get {
				return Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.TurnArrow> (_members.StaticFields.GetObjectValue ("TURN_ARROW_ROUNDABOUT_90.Lcom/dorleren/android/fleet/api/TurnArrow;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// The generic roundabout constant is a separate Java field with its own lookup; it is not
		/// derived from the numbered ones.
		/// </summary>
		[global::Android.Runtime.Register ("TURN_ARROW_ROUNDABOUT_GENERIC")]
		public static Com.Dorleren.Android.Fleet.Api.TurnArrow TurnArrowRoundaboutGeneric {
			get {
				return Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.TurnArrow> (_members.StaticFields.GetObjectValue ("TURN_ARROW_ROUNDABOUT_GENERIC.Lcom/dorleren/android/fleet/api/TurnArrow;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// The LEFT_ roundabout family mirrors the unprefixed family above, one property per Java
		/// field, each with _LEFT inserted into the key.
		/// </summary>
		[global::Android.Runtime.Register ("TURN_ARROW_ROUNDABOUT_LEFT_135")]
		public static Com.Dorleren.Android.Fleet.Api.TurnArrow TurnArrowRoundaboutLeft135 {
			get {
				return Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.TurnArrow> (_members.StaticFields.GetObjectValue ("TURN_ARROW_ROUNDABOUT_LEFT_135.Lcom/dorleren/android/fleet/api/TurnArrow;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		[global::Android.Runtime.Register ("TURN_ARROW_ROUNDABOUT_LEFT_180")]
		public static Com.Dorleren.Android.Fleet.Api.TurnArrow TurnArrowRoundaboutLeft180 {
			get {
				return Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.TurnArrow> (_members.StaticFields.GetObjectValue ("TURN_ARROW_ROUNDABOUT_LEFT_180.Lcom/dorleren/android/fleet/api/TurnArrow;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		[global::Android.Runtime.Register ("TURN_ARROW_ROUNDABOUT_LEFT_225")]
		public static Com.Dorleren.Android.Fleet.Api.TurnArrow TurnArrowRoundaboutLeft225 {
			get {
				return Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.TurnArrow> (_members.StaticFields.GetObjectValue ("TURN_ARROW_ROUNDABOUT_LEFT_225.Lcom/dorleren/android/fleet/api/TurnArrow;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		[global::Android.Runtime.Register ("TURN_ARROW_ROUNDABOUT_LEFT_270")]
		public static Com.Dorleren.Android.Fleet.Api.TurnArrow TurnArrowRoundaboutLeft270 {
			get {
				return Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.TurnArrow> (_members.StaticFields.GetObjectValue ("TURN_ARROW_ROUNDABOUT_LEFT_270.Lcom/dorleren/android/fleet/api/TurnArrow;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		[global::Android.Runtime.Register ("TURN_ARROW_ROUNDABOUT_LEFT_315")]
		public static Com.Dorleren.Android.Fleet.Api.TurnArrow TurnArrowRoundaboutLeft315 {
			get {
				return Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.TurnArrow> (_members.StaticFields.GetObjectValue ("TURN_ARROW_ROUNDABOUT_LEFT_315.Lcom/dorleren/android/fleet/api/TurnArrow;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		[global::Android.Runtime.Register ("TURN_ARROW_ROUNDABOUT_LEFT_360")]
		public static Com.Dorleren.Android.Fleet.Api.TurnArrow TurnArrowRoundaboutLeft360 {
			get {
				return Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.TurnArrow> (_members.StaticFields.GetObjectValue ("TURN_ARROW_ROUNDABOUT_LEFT_360.Lcom/dorleren/android/fleet/api/TurnArrow;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		[global::Android.Runtime.Register ("TURN_ARROW_ROUNDABOUT_LEFT_45")]
		public static Com.Dorleren.Android.Fleet.Api.TurnArrow TurnArrowRoundaboutLeft45 {
			get {
				return Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.TurnArrow> (_members.StaticFields.GetObjectValue ("TURN_ARROW_ROUNDABOUT_LEFT_45.Lcom/dorleren/android/fleet/api/TurnArrow;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		[global::Android.Runtime.Register ("TURN_ARROW_ROUNDABOUT_LEFT_90")]
		public static Com.Dorleren.Android.Fleet.Api.TurnArrow TurnArrowRoundaboutLeft90 {
			get {
				return Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.TurnArrow> (_members.StaticFields.GetObjectValue ("TURN_ARROW_ROUNDABOUT_LEFT_90.Lcom/dorleren/android/fleet/api/TurnArrow;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Reads TURN_ARROW_ROUNDABOUT_LEFT_GENERIC, the last of the LEFT_ roundabout family, with
		/// the same lookup.
		/// </summary>
		[global::Android.Runtime.Register ("TURN_ARROW_ROUNDABOUT_LEFT_GENERIC")]
		public static Com.Dorleren.Android.Fleet.Api.TurnArrow TurnArrowRoundaboutLeftGeneric {
			get {
				return Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.TurnArrow> (_members.StaticFields.GetObjectValue ("TURN_ARROW_ROUNDABOUT_LEFT_GENERIC.Lcom/dorleren/android/fleet/api/TurnArrow;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// The sharp-turn, turn and U-turn pairs below follow the same left and right pattern, one
		/// JNI static-field read per get.
		/// </summary>
		[global::Android.Runtime.Register ("TURN_ARROW_SHARP_TURN_LEFT")]
		public static Com.Dorleren.Android.Fleet.Api.TurnArrow TurnArrowSharpTurnLeft {
			get {
				return Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.TurnArrow> (_members.StaticFields.GetObjectValue ("TURN_ARROW_SHARP_TURN_LEFT.Lcom/dorleren/android/fleet/api/TurnArrow;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		[global::Android.Runtime.Register ("TURN_ARROW_SHARP_TURN_RIGHT")]
		public static Com.Dorleren.Android.Fleet.Api.TurnArrow TurnArrowSharpTurnRight {
			get {
				return Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.TurnArrow> (_members.StaticFields.GetObjectValue ("TURN_ARROW_SHARP_TURN_RIGHT.Lcom/dorleren/android/fleet/api/TurnArrow;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		[global::Android.Runtime.Register ("TURN_ARROW_TURN_LEFT")]
		public static Com.Dorleren.Android.Fleet.Api.TurnArrow TurnArrowTurnLeft {
			get {
				return Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.TurnArrow> (_members.StaticFields.GetObjectValue ("TURN_ARROW_TURN_LEFT.Lcom/dorleren/android/fleet/api/TurnArrow;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		[global::Android.Runtime.Register ("TURN_ARROW_TURN_RIGHT")]
		public static Com.Dorleren.Android.Fleet.Api.TurnArrow TurnArrowTurnRight {
			get {
				return Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.TurnArrow> (_members.StaticFields.GetObjectValue ("TURN_ARROW_TURN_RIGHT.Lcom/dorleren/android/fleet/api/TurnArrow;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// The key contains U_TURN with an underscore, while the C# name is UTurn. The key, not the
		/// property name, must match the Java field.
		/// </summary>
		[global::Android.Runtime.Register ("TURN_ARROW_U_TURN_LEFT")]
		public static Com.Dorleren.Android.Fleet.Api.TurnArrow TurnArrowUTurnLeft {
			get {
				return Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.TurnArrow> (_members.StaticFields.GetObjectValue ("TURN_ARROW_U_TURN_LEFT.Lcom/dorleren/android/fleet/api/TurnArrow;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		[global::Android.Runtime.Register ("TURN_ARROW_U_TURN_RIGHT")]
		public static Com.Dorleren.Android.Fleet.Api.TurnArrow TurnArrowUTurnRight {
			get {
				return Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.TurnArrow> (_members.StaticFields.GetObjectValue ("TURN_ARROW_U_TURN_RIGHT.Lcom/dorleren/android/fleet/api/TurnArrow;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Hands out the Java class handle held by _members. The `new` modifier hides the base
		/// class member, so TurnArrow.class_ref names this class rather than java.lang.Enum. The
		/// handle belongs to _members, so callers must not delete it.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the shared member table, so JNI method and field lookups made through this
		/// instance resolve against the TurnArrow Java class and not against the base class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Reports this wrapper's own Java class handle to the Java.Lang.Object base, taken from
		/// the same _members table as class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Reports the managed type registered in _members. It matches typeof(TurnArrow) from the
		/// table's construction.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps an existing Java reference, with the ownership rule given by transfer. It is
		/// internal, so managed code outside this assembly cannot create new enum values and only
		/// receives instances that Java hands back.
		/// </summary>
		internal TurnArrow (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Built once during type initialization and used by every member above and below. The
		/// class path string must equal the one in the Register attribute on the class, or field
		/// and method lookups resolve against a different or missing class.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorleren/android/fleet/api/TurnArrow", typeof (TurnArrow));
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TurnArrow']/method[@name='attachAsExtra' and count(parameter)=1 and parameter[1][@type='android.content.Intent']]"
		[Register ("attachAsExtra", "(Landroid/content/Intent;)V", "")]
		public unsafe void AttachAsExtra (global::Android.Content.Intent p0)
		{
			// The id is the Java method name and its JNI signature joined by a dot. The V return
			// code marks a void method.
			const string __id = "attachAsExtra.(Landroid/content/Intent;)V";
			try {
				// One stack slot holds the single argument. It lives only for the duration of this
				// call, so nothing needs freeing afterward.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Intent is sent to Java as a null handle. How Java treats that depends on
				// the Java method, which this wrapper does not check.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Calls the Java method on this instance's reference through the instance method
				// table. No value comes back, and a Java exception surfaces here as a managed
				// exception.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the Intent wrapper alive until Java has returned. Only its raw handle was
				// passed, and collecting the wrapper early could release that handle mid-call.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TurnArrow']/method[@name='fromInteger' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("fromInteger", "(I)Lcom/dorleren/android/fleet/api/TurnArrow;", "")]
		public static unsafe global::Com.Dorleren.Android.Fleet.Api.TurnArrow FromInteger (int p0)
		{
			const string __id = "fromInteger.(I)Lcom/dorleren/android/fleet/api/TurnArrow;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int is passed by value, so unlike the other methods there is no reference to
				// keep alive or delete, and the finally block is empty.
				__args [0] = new JniArgumentValue (p0);
				// The static method is called on the class, not on an instance, so no this
				// reference is passed.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Ownership of the returned local reference moves to GetObject. If Java returns
				// null, GetObject yields null instead of a wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TurnArrow> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TurnArrow']/method[@name='fromIntent' and count(parameter)=1 and parameter[1][@type='android.content.Intent']]"
		[Register ("fromIntent", "(Landroid/content/Intent;)Lcom/dorleren/android/fleet/api/TurnArrow;", "")]
		public static unsafe global::Com.Dorleren.Android.Fleet.Api.TurnArrow FromIntent (global::Android.Content.Intent p0)
		{
			// Reads a TurnArrow back out of an Intent through Java. It is the static counterpart
			// to the instance method AttachAsExtra above.
			const string __id = "fromIntent.(Landroid/content/Intent;)Lcom/dorleren/android/fleet/api/TurnArrow;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The same null handling as AttachAsExtra: a null Intent becomes a null handle
				// passed to Java.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The result is wrapped with the same TransferLocalRef handling as FromInteger, so
				// a null from Java comes back as null here.
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TurnArrow> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Needed for the same reason as in AttachAsExtra: Java holds only the raw handle
				// of p0 during the call.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TurnArrow']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/dorleren/android/fleet/api/TurnArrow;", "")]
		public static unsafe global::Com.Dorleren.Android.Fleet.Api.TurnArrow ValueOf (string p0)
		{
			// valueOf is the standard static method of a Java enum. It looks a constant up by its
			// Java name, not by the C# property name.
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/dorleren/android/fleet/api/TurnArrow;";
			// Creates a Java string local reference before the try block, so the finally block
			// below only deletes a reference that was actually created.
			var p0_ = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0_);
				// Java's enum valueOf throws IllegalArgumentException for a name that matches no
				// constant. So ValueOf("TURN_ARROW_FERRY") returns the same constant as
				// TurnArrowFerry, while ValueOf("TurnArrowFerry") throws.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TurnArrow> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the argument string's local reference even when valueOf throws, so
				// repeated failed lookups do not leave local references behind.
				JNIEnv.DeleteLocalRef (p0_);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TurnArrow']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/dorleren/android/fleet/api/TurnArrow;", "")]
		public static unsafe global::Com.Dorleren.Android.Fleet.Api.TurnArrow[] Values ()
		{
			// values() is the standard Java enum method. It returns every constant in the order
			// the Java enum declares them.
			const string __id = "values.()[Lcom/dorleren/android/fleet/api/TurnArrow;";
			try {
				// The method takes no arguments, so null stands in place of an argument array.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray turns the returned Java array into a managed TurnArrow[], wrapping each
				// element as this type. TransferLocalRef hands it the array's local reference to
				// release.
				return (global::Com.Dorleren.Android.Fleet.Api.TurnArrow[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dorleren.Android.Fleet.Api.TurnArrow));
			} finally {
			}
		}

	}
}
