/*
 * Exposes a Java enum to C# as a managed binding. Each static property reads one constant from the
 * Java class's static fields and wraps the returned JNI reference in a TruckTrailers object.
 * NumberOfTrailers asks the Java side for the count that a constant carries. ValueOf and Values
 * forward to the Java enum's static lookup methods. All JNI access goes through the one static
 * _members table, which also backs the class handle and peer-type overrides near the end of the
 * class.
 */
using System;

using Android.Runtime;
using Java.Interop;
using Android.Content;
using Android.Views;

namespace Com.Dorleren.Android.Fleet.Api {
	/// <summary>
	///   <para>API enum for the number of trailers attached to a truck.
	///
	/// </para>
	/// </summary>
	/// <java-name>com/dorleren/android/fleet/api/TruckTrailers</java-name>
	[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/TruckTrailers", DoNotGenerateAcw=true)]
	public sealed class TruckTrailers : global::Java.Lang.Enum {

		/// <summary>
		///   <para>A double trailer.</para>
		/// </summary>
		/// <java-name>TRAILERS_B_DOUBLE</java-name>
		[global::Android.Runtime.Register ("TRAILERS_B_DOUBLE")]
		public static global::Com.Dorleren.Android.Fleet.Api.TruckTrailers TrailersBDouble {
			get {
				// Every read makes a fresh JNI static-field lookup; the text after the dot is the
				// JNI type signature of the field. TransferLocalRef passes ownership of the local
				// reference to GetObject, so the caller has no handle to release. Every other
				// constant property below repeats this pattern with its own field name.
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TruckTrailers> (_members.StaticFields.GetObjectValue ("TRAILERS_B_DOUBLE.Lcom/dorleren/android/fleet/api/TruckTrailers;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		///   <para>Eight trailers.</para>
		/// </summary>
		/// <java-name>TRAILERS_EIGHT</java-name>
		[global::Android.Runtime.Register ("TRAILERS_EIGHT")]
		public static global::Com.Dorleren.Android.Fleet.Api.TruckTrailers TrailersEight {
			get {
				// The field name in the lookup string must match the Java constant exactly, since
				// it is resolved by name at run time rather than checked at compile time.
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TruckTrailers> (_members.StaticFields.GetObjectValue ("TRAILERS_EIGHT.Lcom/dorleren/android/fleet/api/TruckTrailers;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		///   <para>Five trailers.</para>
		/// </summary>
		/// <java-name>TRAILERS_FIVE</java-name>
		[global::Android.Runtime.Register ("TRAILERS_FIVE")]
		public static global::Com.Dorleren.Android.Fleet.Api.TruckTrailers TrailersFive {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TruckTrailers> (_members.StaticFields.GetObjectValue ("TRAILERS_FIVE.Lcom/dorleren/android/fleet/api/TruckTrailers;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		///   <para>Four trailers.</para>
		/// </summary>
		/// <java-name>TRAILERS_FOUR</java-name>
		[global::Android.Runtime.Register ("TRAILERS_FOUR")]
		public static global::Com.Dorleren.Android.Fleet.Api.TruckTrailers TrailersFour {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TruckTrailers> (_members.StaticFields.GetObjectValue ("TRAILERS_FOUR.Lcom/dorleren/android/fleet/api/TruckTrailers;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		///   <para>Nine trailers.</para>
		/// </summary>
		/// <java-name>TRAILERS_NINE</java-name>
		[global::Android.Runtime.Register ("TRAILERS_NINE")]
		public static global::Com.Dorleren.Android.Fleet.Api.TruckTrailers TrailersNine {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TruckTrailers> (_members.StaticFields.GetObjectValue ("TRAILERS_NINE.Lcom/dorleren/android/fleet/api/TruckTrailers;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		///   <para>No trailers.</para>
		/// </summary>
		/// <java-name>TRAILERS_NONE</java-name>
		[global::Android.Runtime.Register ("TRAILERS_NONE")]
		public static global::Com.Dorleren.Android.Fleet.Api.TruckTrailers TrailersNone {
			get {
				// Used for a truck with no trailers attached, so code reading NumberOfTrailers
				// should be ready for a count of zero.
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TruckTrailers> (_members.StaticFields.GetObjectValue ("TRAILERS_NONE.Lcom/dorleren/android/fleet/api/TruckTrailers;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		///   <para>One trailer.</para>
		/// </summary>
		/// <java-name>TRAILERS_ONE</java-name>
		[global::Android.Runtime.Register ("TRAILERS_ONE")]
		public static global::Com.Dorleren.Android.Fleet.Api.TruckTrailers TrailersOne {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TruckTrailers> (_members.StaticFields.GetObjectValue ("TRAILERS_ONE.Lcom/dorleren/android/fleet/api/TruckTrailers;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		///   <para>Seven trailers.</para>
		/// </summary>
		/// <java-name>TRAILERS_SEVEN</java-name>
		[global::Android.Runtime.Register ("TRAILERS_SEVEN")]
		public static global::Com.Dorleren.Android.Fleet.Api.TruckTrailers TrailersSeven {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TruckTrailers> (_members.StaticFields.GetObjectValue ("TRAILERS_SEVEN.Lcom/dorleren/android/fleet/api/TruckTrailers;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		///   <para>Six trailers.</para>
		/// </summary>
		/// <java-name>TRAILERS_SIX</java-name>
		[global::Android.Runtime.Register ("TRAILERS_SIX")]
		public static global::Com.Dorleren.Android.Fleet.Api.TruckTrailers TrailersSix {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TruckTrailers> (_members.StaticFields.GetObjectValue ("TRAILERS_SIX.Lcom/dorleren/android/fleet/api/TruckTrailers;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		///   <para>Three trailers.</para>
		/// </summary>
		/// <java-name>TRAILERS_THREE</java-name>
		[global::Android.Runtime.Register ("TRAILERS_THREE")]
		public static global::Com.Dorleren.Android.Fleet.Api.TruckTrailers TrailersThree {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TruckTrailers> (_members.StaticFields.GetObjectValue ("TRAILERS_THREE.Lcom/dorleren/android/fleet/api/TruckTrailers;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		///   <para>Two trailers.</para>
		/// </summary>
		/// <java-name>TRAILERS_TWO</java-name>
		[global::Android.Runtime.Register ("TRAILERS_TWO")]
		public static global::Com.Dorleren.Android.Fleet.Api.TruckTrailers TrailersTwo {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TruckTrailers> (_members.StaticFields.GetObjectValue ("TRAILERS_TWO.Lcom/dorleren/android/fleet/api/TruckTrailers;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe int NumberOfTrailers {
			[global::Android.Runtime.Register ("getNumberOfTrailers", "()I", "GetGetNumberOfTrailersHandler")]
			get {
				return _members.InstanceMethods.InvokeAbstractInt32Method ("getNumberOfTrailers.()I", this, null);
			}
		}

		/// <summary>
		/// Hides the base class_ref so that code in this class gets the handle of this Java class
		/// rather than that of java.lang.Enum.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Created once per type from the Java class name and the managed type. Every property and
		/// method in this class resolves its fields and methods through it, and the static readonly
		/// initializer ensures it exists before any of them can run.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorleren/android/fleet/api/TruckTrailers", typeof (TruckTrailers));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this binding's Java class to the Java.Lang.Object base, alongside the managed
		/// type that ThresholdType returns below.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Called through GetObject when a Java reference is wrapped, and transfer tells the base
		/// whether to take over the handle. Being internal, it keeps outside code from creating
		/// values other than the Java constants.
		/// </summary>
		internal TruckTrailers (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckTrailers']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/dorleren/android/fleet/api/TruckTrailers;", "")]
		public static unsafe global::Com.Dorleren.Android.Fleet.Api.TruckTrailers ValueOf (string p0)
		{
			// Makes a local Java string from p0, which must be released after the call; the
			// finally block frees it even when valueOf throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// Holds the single JNI argument on the stack, so the call allocates nothing on the
				// managed heap.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Java's valueOf matches the exact Java constant name, so "TRAILERS_TWO" returns
				// the same constant as TrailersTwo, while the C# name "TrailersTwo" does not
				// match. An unknown name makes Java throw IllegalArgumentException, which reaches
				// the caller as an exception.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/dorleren/android/fleet/api/TruckTrailers;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.TruckTrailers> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only the argument string is freed here; the result's reference was already
				// handed to GetObject above.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='TruckTrailers']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/dorleren/android/fleet/api/TruckTrailers;", "")]
		public static unsafe global::Com.Dorleren.Android.Fleet.Api.TruckTrailers[] Values ()
		{
			// Java's values() builds a new array on each call, and GetArray copies its elements
			// into a managed array before the local reference is released. Elements come in the
			// Java enum's ordinal order, not in the alphabetical order of the properties above.
			return (global::Com.Dorleren.Android.Fleet.Api.TruckTrailers[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/dorleren/android/fleet/api/TruckTrailers;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dorleren.Android.Fleet.Api.TruckTrailers));
		}
	}
}
