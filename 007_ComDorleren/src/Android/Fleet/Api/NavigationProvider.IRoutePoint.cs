/*
 * Binds a Java interface nested in NavigationProvider that reports a route point: a distance in
 * meters, a time in milliseconds and a SemicirclePoint location. IRoutePoint is the managed face
 * of the interface; IRoutePointInvoker wraps Java objects that implement it and calls their
 * getters through JNI method IDs looked up against each object's own class. The static n_
 * callbacks run the other way, letting Java call a managed implementation. NavigationProvider
 * returns this type from Destination and NextVia.
 */
using System;
using Android.Runtime;

namespace Com.Dorleren.Android.Fleet.Api {
	public partial class NavigationProvider
	{
		/// <summary>
		/// The third Register argument names the invoker class the runtime uses when a Java object
		/// implementing this interface has no managed peer yet.
		/// </summary>
		[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/NavigationProvider$RoutePoint", "", "Com.Dorleren.Android.Fleet.Api.NavigationProvider/IRoutePointInvoker")]
		public interface IRoutePoint : global::Android.Runtime.IJavaObject, global::System.IDisposable {
			
			long DistanceMeters { 
				// Each getter's Register gives the Java method, its JNI signature, where ()J means
				// no arguments and a long result, and the invoker method that supplies the
				// Java-to-managed handler.
				[Register ("getDistanceMeters", "()J", "GetGetDistanceMetersHandler:Com.Dorleren.Android.Fleet.Api.NavigationProvider/IRoutePointInvoker, Cyritro.Dorleren")]
				get;
			}
			
			long ETAMillis { 
				[Register ("getETAMillis", "()J", "GetGetETAMillisHandler:Com.Dorleren.Android.Fleet.Api.NavigationProvider/IRoutePointInvoker, Cyritro.Dorleren")]
				get;
			}
			
			/// <summary>
			/// Nullable, since the Java getter returns an object reference rather than a primitive.
			/// </summary>
			SemicirclePoint? Location { 
				[Register ("getLocation", "()Lcom/dorleren/android/fleet/api/SemicirclePoint;", "GetGetLocationHandler:Com.Dorleren.Android.Fleet.Api.NavigationProvider/IRoutePointInvoker, Cyritro.Dorleren")]
				get;
			}
			
		}
		
		[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/NavigationProvider$RoutePoint", DoNotGenerateAcw=true)]
		internal class IRoutePointInvoker : global::Java.Lang.Object, global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.IRoutePoint {
			
			/// <summary>
			/// Member table for the interface itself; the instance check in Validate and
			/// ThresholdType read it.
			/// </summary>
			internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/dorleren/android/fleet/api/NavigationProvider$RoutePoint", typeof (IRoutePointInvoker));

			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Unlike the enum bindings, the threshold class is the wrapped object's concrete Java
			/// class held in class_ref, not the interface.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's runtime class, made in the constructor and
			/// released in Dispose; method IDs are looked up against it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Wraps a handle as an IRoutePoint, reusing an existing managed peer or building an
			/// invoker as the runtime decides.
			/// </summary>
			public static global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.IRoutePoint? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.IRoutePoint> (handle, transfer);
			}

			/// <summary>
			/// Runs as the base constructor argument, so a Java object of the wrong type is
			/// rejected before any wrapper state exists.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.dorleren.android.fleet.api.NavigationProvider.RoutePoint"));
				return handle;
			}

			/// <summary>
			/// Frees the class global reference and zeroes the field, so a second Dispose does not
			/// delete it again, then lets the base release the object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Handle is valid only after the base constructor, which is why the class lookup sits
			/// in the body.
			/// </summary>
			public IRoutePointInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference; it is promoted to a global one because
				// class_ref outlives this call, and the local is deleted straight after.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}
			/// <summary>
			/// Cached delegate for Java calls to getDistanceMeters on a managed implementation,
			/// built once by the handler getter below.
			/// </summary>
			static Delegate? cb_getDistanceMeters;
#pragma warning disable 0169
			static Delegate GetGetDistanceMetersHandler ()
			{
				if (cb_getDistanceMeters == null)
					cb_getDistanceMeters = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetDistanceMeters);
				return cb_getDistanceMeters;
			}

			/// <summary>
			/// Entry point from Java; native__this is the Java object whose getDistanceMeters was
			/// called.
			/// </summary>
			static long n_GetDistanceMeters (IntPtr jnienv, IntPtr native__this)
			{
				// DoNotTransfer: the reference still belongs to the Java caller, so the wrapper
				// must not delete it.
				global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.IRoutePoint __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.IRoutePoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.DistanceMeters;
			}
#pragma warning restore 0169
			/// <summary>
			/// Method ID cached per invoker on first use; zero means it has not been looked up yet.
			/// </summary>
			IntPtr id_getDistanceMeters;
			public long DistanceMeters {
				get {
					if (id_getDistanceMeters == IntPtr.Zero)
						id_getDistanceMeters = JNIEnv.GetMethodID (class_ref, "getDistanceMeters", "()J");
					// Calls the Java getter directly on the wrapped handle; the long result needs
					// no conversion.
					return JNIEnv.CallLongMethod (Handle, id_getDistanceMeters);
				}
			}
			/// <summary>
			/// Delegate cache for getETAMillis, filled the same lazy way.
			/// </summary>
			static Delegate? cb_getETAMillis;
#pragma warning disable 0169
			static Delegate GetGetETAMillisHandler ()
			{
				if (cb_getETAMillis == null)
					cb_getETAMillis = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetETAMillis);
				return cb_getETAMillis;
			}

			static long n_GetETAMillis (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.IRoutePoint __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.IRoutePoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.ETAMillis;
			}
#pragma warning restore 0169
			IntPtr id_getETAMillis;
			public long ETAMillis {
				get {
					// Looked up against class_ref, the object's concrete class, and reused for
					// later calls on this invoker.
					if (id_getETAMillis == IntPtr.Zero)
						id_getETAMillis = JNIEnv.GetMethodID (class_ref, "getETAMillis", "()J");
					return JNIEnv.CallLongMethod (Handle, id_getETAMillis);
				}
			}
			/// <summary>
			/// Delegate cache for getLocation, which returns an object and so uses an IntPtr
			/// result.
			/// </summary>
			static Delegate? cb_getLocation;
#pragma warning disable 0169
			static Delegate GetGetLocationHandler ()
			{
				if (cb_getLocation == null)
					cb_getLocation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLocation);
				return cb_getLocation;
			}

			static IntPtr n_GetLocation (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.IRoutePoint __this = global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.NavigationProvider.IRoutePoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// ToLocalJniHandle turns the managed SemicirclePoint into a new local reference
				// for Java to receive.
				return JNIEnv.ToLocalJniHandle (__this.Location);
			}
#pragma warning restore 0169
			IntPtr id_getLocation;
			public global::Com.Dorleren.Android.Fleet.Api.SemicirclePoint? Location {
				get {
					if (id_getLocation == IntPtr.Zero)
						id_getLocation = JNIEnv.GetMethodID (class_ref, "getLocation", "()Lcom/dorleren/android/fleet/api/SemicirclePoint;");
					// CallObjectMethod returns a local reference that TransferLocalRef hands to
					// the wrapper; a null Java result gives null.
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.SemicirclePoint> (JNIEnv.CallObjectMethod (Handle, id_getLocation), JniHandleOwnership.TransferLocalRef);
				}
			}
			
		}
	}
}
