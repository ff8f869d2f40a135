/*
 * Wraps the Java class com/dorleren/android/fleet/api/Breadcrumb so .NET code can create and read
 * instances over JNI. Every member goes through the shared static _members table, which ties the
 * Java class name to this managed type and looks up constructors and methods by their JNI
 * signature. Each constructor creates the Java object, attaches its handle to this peer, then
 * finishes construction. Each property getter calls the matching Java getter on that handle and
 * returns the value, wrapping object results as managed peers.
 */
using System;
using Android.Runtime;

namespace Com.Dorleren.Android.Fleet.Api {

	/// <java-name>
	/// com/dorleren/android/fleet/api/Breadcrumb
	/// </java-name>
	[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/Breadcrumb", DoNotGenerateAcw=true)]
	public sealed class Breadcrumb : global::Java.Lang.Object {

		/// <summary>
		/// Raw JNI class handle, read from _members, so it is valid once the static field below has
		/// been initialized.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime compares these threshold values with the actual instance type to tell this
		/// bound type apart from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a Java object already exists and needs a managed peer; transfer says whether
		/// this peer takes ownership of the given reference.
		/// </summary>
		internal Breadcrumb (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Holds the per-class JNI lookup state that every constructor and getter here uses to find
		/// Java members by signature.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dorleren/android/fleet/api/Breadcrumb", typeof (Breadcrumb));
		/// <summary>
		/// Multiplying a speed in metres per second by this gives kilometres per hour: 10 m/s × 3.6
		/// = 36 km/h.
		/// </summary>
		[global::Android.Runtime.Register ("SPEED_MPS_TO_KPH")]
		public const float SpeedMpsToKph = 3.6F;

		/// <summary>
		/// Multiplying metres per second by this gives miles per hour: 10 m/s × 2.23694 ≈ 22.37
		/// mph.
		/// </summary>
		[global::Android.Runtime.Register ("SPEED_MPS_TO_MPH")]
		public const float SpeedMpsToMph = 2.23694F;

		/// <java-name>
		/// &lt;init&gt;
		/// </java-name>
		[global::Android.Runtime.Register (".ctor", "(Lcom/dorleren/android/fleet/api/SemicirclePoint;FIJLcom/dorleren/android/fleet/api/LocationFixType;F)V", "")]
		public unsafe Breadcrumb (global::Com.Dorleren.Android.Fleet.Api.SemicirclePoint p0, float p1, int p2, long p3, global::Com.Dorleren.Android.Fleet.Api.LocationFixType p4, float p5)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When the peer already has a Java handle, returning here keeps a second Java object
			// from being created for it.
			if (Handle != IntPtr.Zero)
				return;

			// The six slots follow the JNI signature's order and types exactly; a null managed
			// argument becomes IntPtr.Zero, which Java receives as null.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [6];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue (p1);
			__args [2] = new global::Java.Interop.JniArgumentValue (p2);
			__args [3] = new global::Java.Interop.JniArgumentValue (p3);
			__args [4] = new global::Java.Interop.JniArgumentValue (p4 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
			__args [5] = new global::Java.Interop.JniArgumentValue (p5);
			// Start creates the Java object, SetHandle makes this peer own the returned local
			// reference, and Finish completes construction with the same arguments. The handle
			// must be set before Finish so that call acts on this peer.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/dorleren/android/fleet/api/SemicirclePoint;FIJLcom/dorleren/android/fleet/api/LocationFixType;F)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/dorleren/android/fleet/api/SemicirclePoint;FIJLcom/dorleren/android/fleet/api/LocationFixType;F)V", this, __args);
		}

		/// <java-name>
		/// &lt;init&gt;
		/// </java-name>
		[global::Android.Runtime.Register (".ctor", "(Lcom/dorleren/android/fleet/api/SemicirclePoint;FIJ)V", "")]
		public unsafe Breadcrumb (global::Com.Dorleren.Android.Fleet.Api.SemicirclePoint p0, float p1, int p2, long p3)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same steps as the six-argument constructor, minus its last two Java arguments.
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue (p1);
			__args [2] = new global::Java.Interop.JniArgumentValue (p2);
			__args [3] = new global::Java.Interop.JniArgumentValue (p3);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/dorleren/android/fleet/api/SemicirclePoint;FIJ)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/dorleren/android/fleet/api/SemicirclePoint;FIJ)V", this, __args);
		}

		/// <java-name>
		/// &lt;init&gt;
		/// </java-name>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Breadcrumb ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The no-argument Java constructor takes no argument array, so null is passed.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='Breadcrumb']/method[@name='getFixType' and count(parameter)=0]"
		public unsafe global::Com.Dorleren.Android.Fleet.Api.LocationFixType FixType {
			[global::Android.Runtime.Register ("getFixType", "()Lcom/dorleren/android/fleet/api/LocationFixType;", "GetGetFixTypeHandler")]
			get {
				// The key is the Java method name, a dot, then its JNI signature; if either
				// differs from the Java class, the method lookup fails.
				const string __id = "getFixType.()Lcom/dorleren/android/fleet/api/LocationFixType;";
			
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// Wraps the returned local reference as a managed peer and takes ownership of it;
				// a null Java result gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.LocationFixType>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='Breadcrumb']/method[@name='getHeading' and count(parameter)=0]"
		public unsafe int Heading {
			[global::Android.Runtime.Register ("getHeading", "()I", "GetGetHeadingHandler")]
			get {
				const string __id = "getHeading.()I";
			
				// A primitive JNI result needs no wrapping, so the Java int is returned as is.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='Breadcrumb']/method[@name='getLocation' and count(parameter)=0]"
		public unsafe global::Com.Dorleren.Android.Fleet.Api.SemicirclePoint Location {
			[global::Android.Runtime.Register ("getLocation", "()Lcom/dorleren/android/fleet/api/SemicirclePoint;", "GetGetLocationHandler")]
			get {
				const string __id = "getLocation.()Lcom/dorleren/android/fleet/api/SemicirclePoint;";
			
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.SemicirclePoint>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='Breadcrumb']/method[@name='getPositionError' and count(parameter)=0]"
		public unsafe float PositionError {
			[global::Android.Runtime.Register ("getPositionError", "()F", "GetGetPositionErrorHandler")]
			get {
				const string __id = "getPositionError.()F";
			
				// The Java float maps directly to a C# float.
				var __rm = _members.InstanceMethods.InvokeAbstractSingleMethod (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='Breadcrumb']/method[@name='getSpeed' and count(parameter)=0]"
		public unsafe float Speed {
			[global::Android.Runtime.Register ("getSpeed", "()F", "GetGetSpeedHandler")]
			get {
				const string __id = "getSpeed.()F";
			
				var __rm = _members.InstanceMethods.InvokeAbstractSingleMethod (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='Breadcrumb']/method[@name='getTimeStamp' and count(parameter)=0]"
		public unsafe long TimeStamp {
			[global::Android.Runtime.Register ("getTimeStamp", "()J", "GetGetTimeStampHandler")]
			get {
				const string __id = "getTimeStamp.()J";
			
				// A Java long maps directly to a C# long; the getter makes no conversion.
				var __rm = _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, null);
				return __rm;
			}
		}

	}
}
