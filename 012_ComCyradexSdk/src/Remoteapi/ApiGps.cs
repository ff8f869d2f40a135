/*
 * Exposes one static Java method that takes a boolean and an int and returns nothing, invoked
 * through the class's cached peer members without any instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cyradex.Sdk.Remoteapi
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiGps']"
	[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/ApiGps", DoNotGenerateAcw=true)]
	public class ApiGps : global::Java.Lang.Object {
		/// <summary>
		/// Resolves the Java class and caches the method ID for the "gpsSwitchOn.(ZI)V" id on first
		/// use.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/cyradex/sdk/remoteapi/ApiGps", typeof (ApiGps));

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

		protected ApiGps (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiGps']/method[@name='gpsSwitchOn' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='int']]"
		[Register ("gpsSwitchOn", "(ZI)V", "")]
		public static unsafe void GpsSwitchOn (bool p0, int p1)
		{
			const string __id = "gpsSwitchOn.(ZI)V";
			// Two stack slots are filled in signature order, boolean first and then int. Swapping
			// them would no longer match (ZI), and the Java method would receive the wrong values.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}
	}
}
