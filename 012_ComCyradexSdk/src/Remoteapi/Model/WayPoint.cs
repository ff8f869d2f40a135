/*
 * Wraps a Java object that managed code can create from a string and two ints, and whose Location
 * returns a Position wrapper. Creation builds the Java object through JNI and binds it to this
 * wrapper. Location reads through a virtual Java call. Java calls that reach a managed subclass
 * are routed back into the managed property via the handler registered for getLocation.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cyradex.Sdk.Remoteapi.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='WayPoint']"
	[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/model/WayPoint", DoNotGenerateAcw=true)]
	public class WayPoint : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/cyradex/sdk/remoteapi/model/WayPoint", typeof (WayPoint));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected WayPoint (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='WayPoint']/constructor[@name='WayPoint' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register (".ctor", "(Ljava/lang/String;II)V", "")]
		public unsafe WayPoint (string p0, int p1, int p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Only the JNI signature is used as the id, because a constructor is looked up by
			// signature alone.
			const string __id = "(Ljava/lang/String;II)V";

			// A non-zero handle means a Java object is already bound to this wrapper, so building
			// a second one is skipped.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				// Passing the runtime type lets a managed subclass be created as its own Java
				// class. SetHandle takes ownership of the new reference and binds it before
				// FinishCreateInstance completes construction.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// The string's local reference is freed even if construction throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_getLocation;
#pragma warning disable 0169
		static Delegate GetGetLocationHandler ()
		{
			if (cb_getLocation == null)
				cb_getLocation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLocation);
			return cb_getLocation;
		}

		/// <summary>
		/// Called from Java. It looks up the wrapper without taking over the Java reference, reads
		/// Location, and returns a new local reference for Java to own.
		/// </summary>
		static IntPtr n_GetLocation (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cyradex.Sdk.Remoteapi.Model.WayPoint __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.WayPoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Location);
		}
#pragma warning restore 0169

		public virtual unsafe global::Com.Cyradex.Sdk.Remoteapi.Model.Position Location {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='WayPoint']/method[@name='getLocation' and count(parameter)=0]"
			[Register ("getLocation", "()Lcom/cyradex/sdk/remoteapi/model/Position;", "GetGetLocationHandler")]
			get {
				const string __id = "getLocation.()Lcom/cyradex/sdk/remoteapi/model/Position;";
				// Virtual call, so an overriding Java getLocation is used. The returned local
				// reference is handed over to the new Position wrapper.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.Position> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
