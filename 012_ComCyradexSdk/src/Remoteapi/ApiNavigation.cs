/*
 * Static-only wrapper over three Java methods. One returns a GpsPosition wrapper, one returns a
 * Java string converted to a managed string, and one starts an operation from a WayPoint wrapper
 * plus an int, a boolean and an int. Each call resolves its method through the shared _members
 * table by name and JNI signature and passes arguments in a stack-allocated buffer. Returned
 * objects come back as JNI local references that the wrapping calls take over.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cyradex.Sdk.Remoteapi
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiNavigation']"
	[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/ApiNavigation", DoNotGenerateAcw=true)]
	public class ApiNavigation : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/cyradex/sdk/remoteapi/ApiNavigation", typeof (ApiNavigation));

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

		/// <summary>
		/// Runs when the runtime wraps an existing Java instance of this class; transfer says who
		/// owns the reference.
		/// </summary>
		protected ApiNavigation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiNavigation']/method[@name='getActualGpsPosition' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='int']]"
		[Register ("getActualGpsPosition", "(ZI)Lcom/cyradex/sdk/remoteapi/model/GpsPosition;", "")]
		public static unsafe global::Com.Cyradex.Sdk.Remoteapi.Model.GpsPosition GetActualGpsPosition (bool p0, int p1)
		{
			const string __id = "getActualGpsPosition.(ZI)Lcom/cyradex/sdk/remoteapi/model/GpsPosition;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// GetObject with TransferLocalRef takes ownership of the returned local reference and
			// gives back a GpsPosition wrapper for it.
			return global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.GpsPosition> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiNavigation']/method[@name='getRouteStatus' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getRouteStatus", "(I)Ljava/lang/String;", "")]
		public static unsafe string GetRouteStatus (int p0)
		{
			const string __id = "getRouteStatus.(I)Ljava/lang/String;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// GetString copies the Java string into a managed string and, with TransferLocalRef,
			// releases the local reference afterwards.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiNavigation']/method[@name='startNavigation' and count(parameter)=4 and parameter[1][@type='com.cyradex.sdk.remoteapi.model.WayPoint'] and parameter[2][@type='int'] and parameter[3][@type='boolean'] and parameter[4][@type='int']]"
		[Register ("startNavigation", "(Lcom/cyradex/sdk/remoteapi/model/WayPoint;IZI)V", "")]
		public static unsafe void StartNavigation (global::Com.Cyradex.Sdk.Remoteapi.Model.WayPoint p0, int p1, bool p2, int p3)
		{
			const string __id = "startNavigation.(Lcom/cyradex/sdk/remoteapi/model/WayPoint;IZI)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			// The WayPoint is passed by its existing Java handle, so no new reference is created
			// or freed here. A null WayPoint becomes a null Java reference.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}
	}
}
