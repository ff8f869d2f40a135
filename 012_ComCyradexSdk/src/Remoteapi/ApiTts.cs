/*
 * Binds the Java class com/cyradex/sdk/remoteapi/ApiTts to a managed type whose only public
 * operation, PlaySound, calls the Java static method playSound. PlaySound turns its string into a
 * JNI local reference, packs it with the int into a JNI argument array and invokes the method
 * through the shared _members. It frees the reference afterwards. The overridden properties point
 * the runtime at the same Java class and managed type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cyradex.Sdk.Remoteapi
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiTts']"
	[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/ApiTts", DoNotGenerateAcw=true)]
	public class ApiTts : global::Java.Lang.Object {

		/// <summary>
		/// JNI handle of the Java class com/cyradex/sdk/remoteapi/ApiTts, resolved through _members.
		/// </summary>
		internal static new IntPtr class_ref {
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
		/// Used by the runtime to wrap a Java reference that already exists; transfer says whether
		/// the wrapper takes ownership of that handle.
		/// </summary>
		protected ApiTts (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiTts']/method[@name='playSound' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("playSound", "(Ljava/lang/String;I)V", "")]
		public static unsafe void PlaySound (string p0, int p1)
		{
			const string __id = "playSound.(Ljava/lang/String;I)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				// The id must match the Java name and signature exactly, or the method lookup
				// fails.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Runs even if the Java call throws, so repeated calls do not pile up JNI local
				// references.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/cyradex/sdk/remoteapi/ApiTts", typeof (ApiTts));

	}
}
