/*
 * Wraps a Java map-tool configuration object so managed code can create one from an int and a
 * string, read and change its two values, and call the static isDynamicMapToolId check. Every Java
 * call goes through the shared _members table, which finds Java methods by name plus JNI
 * signature. Calls run both ways: the properties call into Java, while the n_ callbacks, reached
 * through the Get...Handler methods named in the Register attributes, let Java calls reach a
 * managed subclass that overrides MapToolId or WidgetClassName. The two int constants are
 * compile-time values, so callers embed them at build time.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Android.Fleet.Api
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolConfig']"
	[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/MapToolConfig", DoNotGenerateAcw=true)]
	public class MapToolConfig : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolConfig']/field[@name='DYNAMIC_MAP_TOOL_ID_BASE']"
		[Register("DYNAMIC_MAP_TOOL_ID_BASE")]
		public const int DynamicMapToolIdBase = (int) 100;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolConfig']/field[@name='DYNAMIC_MAP_TOOL_ID_MAX_COUNT']"
		[Register("DYNAMIC_MAP_TOOL_ID_MAX_COUNT")]
		public const int DynamicMapToolIdMaxCount = (int) 25;

		/// <summary>
		/// One table per class, shared by every instance and by the static method; it resolves the
		/// Java class and caches method IDs under the __id strings used below.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorleren/android/fleet/api/MapToolConfig", typeof (MapToolConfig));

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
		/// Used when the runtime wraps a Java object that already exists; transfer says whether the
		/// new wrapper takes over the given reference or only borrows it.
		/// </summary>
		protected MapToolConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolConfig']/constructor[@name='MapToolConfig' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(ILjava/lang/String;)V", "")]
		public unsafe MapToolConfig (int p0, string p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the Java constructor: an int and a java.lang.String, returning
			// void; it must match the order of the arguments built below.
			const string __id = "(ILjava/lang/String;)V";

			// A non-zero handle means the Java side already created this object and is activating
			// its managed peer, so a second Java object is not created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __jargs = stackalloc JniArgumentValue [2];
				__jargs [0] = new JniArgumentValue (p0);
				__jargs [1] = new JniArgumentValue (native_p1);
				// The runtime type is passed so that a subclass's peer class is used instead of
				// MapToolConfig; SetHandle must run before FinishCreateInstance, which runs the
				// Java constructor on the object this wrapper now owns.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), __jargs);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __jargs);
			} finally {
				// The local reference for p1 is needed only during the call and is released even
				// if construction throws.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Cached delegate for the handler named in the getter's Register attribute; built on the
		/// first request and reused afterwards.
		/// </summary>
		static Delegate cb_getMapToolId;
#pragma warning disable 0169
		static Delegate GetGetMapToolIdHandler ()
		{
			if (cb_getMapToolId == null)
				cb_getMapToolId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMapToolId);
			return cb_getMapToolId;
		}

		/// <summary>
		/// Java-to-managed entry for getMapToolId: finds the managed peer of native__this without
		/// taking over the caller's reference, then reads MapToolId, so an override in a subclass
		/// supplies the value.
		/// </summary>
		static int n_GetMapToolId (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.MapToolConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MapToolId;
		}
#pragma warning restore 0169

		static Delegate cb_setMapToolId_I;
#pragma warning disable 0169
		static Delegate GetSetMapToolId_IHandler ()
		{
			if (cb_setMapToolId_I == null)
				cb_setMapToolId_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMapToolId_I);
			return cb_setMapToolId_I;
		}

		static void n_SetMapToolId_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.MapToolConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MapToolId = p0;
		}
#pragma warning restore 0169

		public virtual unsafe int MapToolId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolConfig']/method[@name='getMapToolId' and count(parameter)=0]"
			[Register ("getMapToolId", "()I", "GetGetMapToolIdHandler")]
			get {
				// Key is the method name, a dot, then the JNI signature; a mismatch with the Java
				// method shows up only when the property is first used.
				const string __id = "getMapToolId.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolConfig']/method[@name='setMapToolId' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setMapToolId", "(I)V", "GetSetMapToolId_IHandler")]
			set {
				const string __id = "setMapToolId.(I)V";
				JniArgumentValue* __jargs = stackalloc JniArgumentValue [1];
				__jargs [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __jargs);
			}
		}

		static Delegate cb_getWidgetClassName;
#pragma warning disable 0169
		static Delegate GetGetWidgetClassNameHandler ()
		{
			if (cb_getWidgetClassName == null)
				cb_getWidgetClassName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetWidgetClassName);
			return cb_getWidgetClassName;
		}

		/// <summary>
		/// The string from WidgetClassName becomes a new Java string whose local reference is
		/// handed back to the Java caller.
		/// </summary>
		static IntPtr n_GetWidgetClassName (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.MapToolConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).WidgetClassName);
		}
#pragma warning restore 0169

		static Delegate cb_setWidgetClassName_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetWidgetClassName_Ljava_lang_String_Handler ()
		{
			if (cb_setWidgetClassName_Ljava_lang_String_ == null)
				cb_setWidgetClassName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetWidgetClassName_Ljava_lang_String_);
			return cb_setWidgetClassName_Ljava_lang_String_;
		}

		static void n_SetWidgetClassName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Dorleren.Android.Fleet.Api.MapToolConfig __this = Java.Lang.Object.GetObject<Com.Dorleren.Android.Fleet.Api.MapToolConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming string reference belongs to the Java caller, hence DoNotTransfer: it is
			// read but not released here.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.WidgetClassName = p0;
		}
#pragma warning restore 0169

		public virtual unsafe string WidgetClassName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolConfig']/method[@name='getWidgetClassName' and count(parameter)=0]"
			[Register ("getWidgetClassName", "()Ljava/lang/String;", "GetGetWidgetClassNameHandler")]
			get {
				const string __id = "getWidgetClassName.()Ljava/lang/String;";
				// The call returns a local reference; TransferLocalRef lets GetString release it
				// after converting, so repeated reads do not pile up references.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolConfig']/method[@name='setWidgetClassName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setWidgetClassName", "(Ljava/lang/String;)V", "GetSetWidgetClassName_Ljava_lang_String_Handler")]
			set {
				const string __id = "setWidgetClassName.(Ljava/lang/String;)V";
				// The Java string made from value lives only for the call; finally frees its local
				// reference whether or not the Java setter throws.
				IntPtr native_p0 = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __jargs = stackalloc JniArgumentValue [1];
					__jargs [0] = new JniArgumentValue (native_p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __jargs);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='MapToolConfig']/method[@name='isDynamicMapToolId' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("isDynamicMapToolId", "(I)Z", "")]
		public static unsafe bool IsDynamicMapToolId (int p0)
		{
			const string __id = "isDynamicMapToolId.(I)Z";
			JniArgumentValue* __jargs = stackalloc JniArgumentValue [1];
			__jargs [0] = new JniArgumentValue (p0);
			// Static dispatch: no instance or handle is needed, only the class held by _members.
			var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __jargs);
			return __rm;
		}

	}
}
