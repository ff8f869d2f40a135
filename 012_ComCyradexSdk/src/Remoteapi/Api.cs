/*
 * Managed wrapper that forwards calls to a Java class of the same layout through JNI. Init is a
 * static call: it marshals a context, two strings and a callback, and returns a wrapped Java
 * instance. The instance methods invoke Java methods on that instance that take no arguments or a
 * single boolean. Two static queries take an int and return a Java boolean. Every call goes
 * through the shared _members table, which resolves the Java class and each method by its
 * name-plus-signature id before invoking it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cyradex.Sdk.Remoteapi
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='Api']"
	[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/Api", DoNotGenerateAcw=true)]
	public class Api : global::Java.Lang.Object {
		/// <summary>
		/// Shared by all instances, it holds the Java class reference and caches method IDs looked
		/// up by the "name.signature" strings in each method. Those signatures must match the Java
		/// declarations exactly, or the lookup fails at call time.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/cyradex/sdk/remoteapi/Api", typeof (Api));

		/// <summary>
		/// Raw JNI handle of the Java class, for code that needs the class itself rather than an
		/// instance.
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
		/// Together with ThresholdType, tells the runtime which Java class and managed type this
		/// wrapper binds. This lets it tell calls on this exact type from calls made through a
		/// managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer states whether
		/// this wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected Api (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='Api']/method[@name='init' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='com.cyradex.sdk.remoteapi.ApiCallback']]"
		[Register ("init", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lcom/cyradex/sdk/remoteapi/ApiCallback;)Lcom/cyradex/sdk/remoteapi/Api;", "")]
		public static unsafe global::Com.Cyradex.Sdk.Remoteapi.Api Init (global::Android.Content.Context p0, string p1, string p2, global::Com.Cyradex.Sdk.Remoteapi.IApiCallback p3)
		{
			const string __id = "init.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lcom/cyradex/sdk/remoteapi/ApiCallback;)Lcom/cyradex/sdk/remoteapi/Api;";
			// Each string becomes a new JNI local reference. Both are released in the finally
			// block, so they are freed whether the Java call returns or throws.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				// Argument order must match the signature in __id: context, string, string,
				// callback. A null context or callback is sent as a null Java reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef hands the returned local reference to the wrapper, which takes
				// ownership of it, so no separate delete is needed here.
				return global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Api> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='Api']/method[@name='connect' and count(parameter)=0]"
		[Register ("connect", "()V", "")]
		public unsafe void Connect ()
		{
			const string __id = "connect.()V";
			// Nonvirtual invocation runs this Java class's own implementation on the wrapped
			// instance; null is passed because the method takes no arguments.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='Api']/method[@name='disconnect' and count(parameter)=0]"
		[Register ("disconnect", "()V", "")]
		public unsafe void Disconnect ()
		{
			const string __id = "disconnect.()V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='Api']/method[@name='registerCallback' and count(parameter)=0]"
		[Register ("registerCallback", "()V", "")]
		public unsafe void RegisterCallback ()
		{
			const string __id = "registerCallback.()V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='Api']/method[@name='unregisterCallback' and count(parameter)=0]"
		[Register ("unregisterCallback", "()V", "")]
		public unsafe void UnregisterCallback ()
		{
			const string __id = "unregisterCallback.()V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='Api']/method[@name='bringApplicationToBackground' and count(parameter)=0]"
		[Register ("bringApplicationToBackground", "()V", "")]
		public unsafe void BringApplicationToBackground ()
		{
			const string __id = "bringApplicationToBackground.()V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='Api']/method[@name='show' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("show", "(Z)V", "")]
		public unsafe void Show (bool p0)
		{
			const string __id = "show.(Z)V";
			// The single boolean is packed into a one-slot stack buffer to match the (Z)
			// signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='Api']/method[@name='isApplicationRunning' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("isApplicationRunning", "(I)Z", "")]
		public static unsafe bool IsApplicationRunning (int p0)
		{
			const string __id = "isApplicationRunning.(I)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Static call that needs no instance, only the int argument, and returns the Java
			// boolean directly as a bool.
			return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='Api']/method[@name='isApplicationInForeground' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("isApplicationInForeground", "(I)Z", "")]
		public static unsafe bool IsApplicationInForeground (int p0)
		{
			const string __id = "isApplicationInForeground.(I)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
		}
	}
}
