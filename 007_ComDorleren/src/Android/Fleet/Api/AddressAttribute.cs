/*
 * Exposes a Java class's static helpers to C#, which read, test and store six address-related
 * values on a Place object: a full Address, a display phone number, a full state, intersection
 * streets, a street name and a street number. Each value has a Get call, a Has call that returns a
 * Java boolean, and a Set call. Every static call packs its arguments into a stack buffer of JNI
 * values and invokes the Java method through the shared _members table, keyed by method name plus
 * JNI signature. Returned Java references are handed to conversion helpers that take them over.
 * Strings or lists built for setters are deleted in a finally block.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;


namespace Com.Dorleren.Android.Fleet.Api {


	// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='AddressAttribute']"
	[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/AddressAttribute", DoNotGenerateAcw=true)]
	public partial class AddressAttribute : global::Java.Lang.Object {
		/// <summary>
		/// Raw handle of the Java class reference held by _members. The new modifier hides the
		/// inherited class_ref, so code in this binding resolves against this Java class rather
		/// than java.lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object machinery this type's member table, so invocations made
		/// through the base resolve against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this binding's own Java class handle and managed
		/// type to the base class. Together they mark the level in the type hierarchy at which this
		/// binding sits.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one. The transfer argument
		/// tells the base whether to take over the given reference or leave its lifetime to the
		/// caller. The runtime uses a constructor of this shape when it surfaces Java instances of
		/// this class as managed objects.
		/// </summary>
		protected AddressAttribute (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='AddressAttribute']/constructor[@name='AddressAttribute' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe AddressAttribute () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means this instance is already bound to a Java object, so the Java
			// constructor is not run a second time. In the ordinary case the base call above
			// leaves Handle at IntPtr.Zero.
			if (Handle != IntPtr.Zero)
				return;

			// Starts creating the Java object with the no-argument constructor signature. Passing
			// GetType() rather than this class lets a managed subclass get a Java object of its
			// own Java type.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Binds the new Java reference to this instance and takes ownership of the local
			// reference, so that reference must not be deleted elsewhere. Doing this before
			// FinishCreateInstance means the object is already mapped to this instance while the
			// Java constructor runs.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes the construction begun by StartCreateInstance, using the same signature
			// and arguments. The three steps must stay in this order, because this step works on
			// the handle registered by SetHandle.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='AddressAttribute']/method[@name='getAddress' and count(parameter)=1 and parameter[1][@type='com.dorleren.android.fleet.api.Place']]"
		[Register ("getAddress", "(Lcom/dorleren/android/fleet/api/Place;)Landroid/location/Address;", "")]
		public static unsafe global::Android.Locations.Address? GetAddress (global::Com.Dorleren.Android.Fleet.Api.Place? p0)
		{
			// The buffer has one slot per Java parameter and must match the parameter count in the
			// signature string below. It lives on the stack only for this call, so it needs no
			// freeing.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null Place is not rejected here; it is passed to Java as a null reference. The
			// cast to Java.Lang.Object only reads the existing peer handle and creates no new JNI
			// reference.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The method is looked up by name plus JNI signature. The returned local reference
			// goes to GetObject with TransferLocalRef, which takes over and releases that
			// reference while producing the managed Address. A Java null comes back as null.
			return global::Java.Lang.Object.GetObject<global::Android.Locations.Address> (_members.StaticMethods.InvokeObjectMethod ("getAddress.(Lcom/dorleren/android/fleet/api/Place;)Landroid/location/Address;", __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='AddressAttribute']/method[@name='getDisplayPhoneNumber' and count(parameter)=1 and parameter[1][@type='com.dorleren.android.fleet.api.Place']]"
		[Register ("getDisplayPhoneNumber", "(Lcom/dorleren/android/fleet/api/Place;)Ljava/lang/String;", "")]
		public static unsafe string? GetDisplayPhoneNumber (global::Com.Dorleren.Android.Fleet.Api.Place? p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// JNIEnv.GetString turns the returned Java string into a managed string and, because
			// of TransferLocalRef, deletes the local reference afterwards, so repeated calls do
			// not pile up local references.
			return global::Android.Runtime.JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("getDisplayPhoneNumber.(Lcom/dorleren/android/fleet/api/Place;)Ljava/lang/String;", __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='AddressAttribute']/method[@name='getFullState' and count(parameter)=1 and parameter[1][@type='com.dorleren.android.fleet.api.Place']]"
		[Register ("getFullState", "(Lcom/dorleren/android/fleet/api/Place;)Ljava/lang/String;", "")]
		public static unsafe string? GetFullState (global::Com.Dorleren.Android.Fleet.Api.Place? p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The key string must match the Java method's name and signature exactly, or the
			// method lookup fails at run time.
			return global::Android.Runtime.JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("getFullState.(Lcom/dorleren/android/fleet/api/Place;)Ljava/lang/String;", __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='AddressAttribute']/method[@name='getIntersectionStreets' and count(parameter)=1 and parameter[1][@type='com.dorleren.android.fleet.api.Place']]"
		[Register ("getIntersectionStreets", "(Lcom/dorleren/android/fleet/api/Place;)Ljava/util/ArrayList;", "")]
		public static unsafe global::System.Collections.Generic.IList<string>? GetIntersectionStreets (global::Com.Dorleren.Android.Fleet.Api.Place? p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The Java ArrayList result is turned into an IList<string> through JavaList, which
			// takes ownership of the local reference. The Java return type is ArrayList, so the
			// key must say java/util/ArrayList to match the Java method.
			return global::Android.Runtime.JavaList<string?>.FromJniHandle (_members.StaticMethods.InvokeObjectMethod ("getIntersectionStreets.(Lcom/dorleren/android/fleet/api/Place;)Ljava/util/ArrayList;", __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='AddressAttribute']/method[@name='getStreetName' and count(parameter)=1 and parameter[1][@type='com.dorleren.android.fleet.api.Place']]"
		[Register ("getStreetName", "(Lcom/dorleren/android/fleet/api/Place;)Ljava/lang/String;", "")]
		public static unsafe string? GetStreetName (global::Com.Dorleren.Android.Fleet.Api.Place? p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Street name and street number follow the same string path as the getters above. Only
			// the key string differs, so a change to the Java method's name or signature needs the
			// key changed here too.
			return global::Android.Runtime.JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("getStreetName.(Lcom/dorleren/android/fleet/api/Place;)Ljava/lang/String;", __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='AddressAttribute']/method[@name='getStreetNumber' and count(parameter)=1 and parameter[1][@type='com.dorleren.android.fleet.api.Place']]"
		[Register ("getStreetNumber", "(Lcom/dorleren/android/fleet/api/Place;)Ljava/lang/String;", "")]
		public static unsafe string? GetStreetNumber (global::Com.Dorleren.Android.Fleet.Api.Place? p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The result is nullable: a Java null string arrives as null, not as an empty string.
			return global::Android.Runtime.JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("getStreetNumber.(Lcom/dorleren/android/fleet/api/Place;)Ljava/lang/String;", __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='AddressAttribute']/method[@name='hasAddress' and count(parameter)=1 and parameter[1][@type='com.dorleren.android.fleet.api.Place']]"
		[Register ("hasAddress", "(Lcom/dorleren/android/fleet/api/Place;)Z", "")]
		public static unsafe bool HasAddress (global::Com.Dorleren.Android.Fleet.Api.Place? p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The boolean result comes back as a plain value through InvokeBooleanMethod. Unlike
			// the getters, there is no reference to convert or release.
			return _members.StaticMethods.InvokeBooleanMethod ("hasAddress.(Lcom/dorleren/android/fleet/api/Place;)Z", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='AddressAttribute']/method[@name='hasDisplayPhoneNumber' and count(parameter)=1 and parameter[1][@type='com.dorleren.android.fleet.api.Place']]"
		[Register ("hasDisplayPhoneNumber", "(Lcom/dorleren/android/fleet/api/Place;)Z", "")]
		public static unsafe bool HasDisplayPhoneNumber (global::Com.Dorleren.Android.Fleet.Api.Place? p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Each Has call crosses into Java anew and nothing is cached on the managed side, so
			// checking a value and then reading it costs two JNI calls.
			return _members.StaticMethods.InvokeBooleanMethod ("hasDisplayPhoneNumber.(Lcom/dorleren/android/fleet/api/Place;)Z", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='AddressAttribute']/method[@name='hasFullState' and count(parameter)=1 and parameter[1][@type='com.dorleren.android.fleet.api.Place']]"
		[Register ("hasFullState", "(Lcom/dorleren/android/fleet/api/Place;)Z", "")]
		public static unsafe bool HasFullState (global::Com.Dorleren.Android.Fleet.Api.Place? p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The Place handle is the only argument. With a null Place the result depends wholly
			// on the Java method, since nothing is checked here.
			return _members.StaticMethods.InvokeBooleanMethod ("hasFullState.(Lcom/dorleren/android/fleet/api/Place;)Z", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='AddressAttribute']/method[@name='hasIntersectionStreets' and count(parameter)=1 and parameter[1][@type='com.dorleren.android.fleet.api.Place']]"
		[Register ("hasIntersectionStreets", "(Lcom/dorleren/android/fleet/api/Place;)Z", "")]
		public static unsafe bool HasIntersectionStreets (global::Com.Dorleren.Android.Fleet.Api.Place? p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Returns the Java boolean only; it does not fetch or convert the list itself.
			return _members.StaticMethods.InvokeBooleanMethod ("hasIntersectionStreets.(Lcom/dorleren/android/fleet/api/Place;)Z", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='AddressAttribute']/method[@name='hasStreetName' and count(parameter)=1 and parameter[1][@type='com.dorleren.android.fleet.api.Place']]"
		[Register ("hasStreetName", "(Lcom/dorleren/android/fleet/api/Place;)Z", "")]
		public static unsafe bool HasStreetName (global::Com.Dorleren.Android.Fleet.Api.Place? p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			return _members.StaticMethods.InvokeBooleanMethod ("hasStreetName.(Lcom/dorleren/android/fleet/api/Place;)Z", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='AddressAttribute']/method[@name='hasStreetNumber' and count(parameter)=1 and parameter[1][@type='com.dorleren.android.fleet.api.Place']]"
		[Register ("hasStreetNumber", "(Lcom/dorleren/android/fleet/api/Place;)Z", "")]
		public static unsafe bool HasStreetNumber (global::Com.Dorleren.Android.Fleet.Api.Place? p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			return _members.StaticMethods.InvokeBooleanMethod ("hasStreetNumber.(Lcom/dorleren/android/fleet/api/Place;)Z", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='AddressAttribute']/method[@name='setAddress' and count(parameter)=2 and parameter[1][@type='com.dorleren.android.fleet.api.Place'] and parameter[2][@type='android.location.Address']]"
		[Register ("setAddress", "(Lcom/dorleren/android/fleet/api/Place;Landroid/location/Address;)V", "")]
		public static unsafe void SetAddress (global::Com.Dorleren.Android.Fleet.Api.Place? p0, global::Android.Locations.Address? p1)
		{
			// Two slots, Place first and Address second, in the same order as the parameters in
			// the signature string.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Both arguments are existing peer handles. Unlike the string and list setters,
			// nothing is allocated here, so no finally cleanup is needed.
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			_members.StaticMethods.InvokeVoidMethod ("setAddress.(Lcom/dorleren/android/fleet/api/Place;Landroid/location/Address;)V", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='AddressAttribute']/method[@name='setDisplayPhoneNumber' and count(parameter)=2 and parameter[1][@type='com.dorleren.android.fleet.api.Place'] and parameter[2][@type='java.lang.String']]"
		[Register ("setDisplayPhoneNumber", "(Lcom/dorleren/android/fleet/api/Place;Ljava/lang/String;)V", "")]
		public static unsafe void SetDisplayPhoneNumber (global::Com.Dorleren.Android.Fleet.Api.Place? p0, string? p1)
		{
			// NewString creates a new Java string as a JNI local reference. Local references left
			// undeleted accumulate in the thread's local reference table, which can overflow, so
			// this one is freed below.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// The try starts right after the string exists, so the finally deletes it whether the
			// Java call returns or throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.StaticMethods.InvokeVoidMethod ("setDisplayPhoneNumber.(Lcom/dorleren/android/fleet/api/Place;Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='AddressAttribute']/method[@name='setFullState' and count(parameter)=2 and parameter[1][@type='com.dorleren.android.fleet.api.Place'] and parameter[2][@type='java.lang.String']]"
		[Register ("setFullState", "(Lcom/dorleren/android/fleet/api/Place;Ljava/lang/String;)V", "")]
		public static unsafe void SetFullState (global::Com.Dorleren.Android.Fleet.Api.Place? p0, string? p1)
		{
			// The same ownership pattern as SetDisplayPhoneNumber: this method creates the string
			// reference and must delete it.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.StaticMethods.InvokeVoidMethod ("setFullState.(Lcom/dorleren/android/fleet/api/Place;Ljava/lang/String;)V", __args);
			} finally {
				// Deleting this local reference does not destroy the Java string if the Java side
				// kept it, since a stored field is an ordinary Java reference independent of this
				// handle.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='AddressAttribute']/method[@name='setIntersectionStreets' and count(parameter)=2 and parameter[1][@type='com.dorleren.android.fleet.api.Place'] and parameter[2][@type='java.util.ArrayList']]"
		[Register ("setIntersectionStreets", "(Lcom/dorleren/android/fleet/api/Place;Ljava/util/ArrayList;)V", "")]
		public static unsafe void SetIntersectionStreets (global::Com.Dorleren.Android.Fleet.Api.Place? p0, global::System.Collections.Generic.IList<string>? p1)
		{
			// ToLocalJniHandle produces a local reference to a Java list holding p1's items. This
			// method owns that reference and deletes it in the finally.
			IntPtr native_p1 = global::Android.Runtime.JavaList<string?>.ToLocalJniHandle (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.StaticMethods.InvokeVoidMethod ("setIntersectionStreets.(Lcom/dorleren/android/fleet/api/Place;Ljava/util/ArrayList;)V", __args);
			} finally {
				// Freed on both normal return and exception, just as in the string setters.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='AddressAttribute']/method[@name='setStreetName' and count(parameter)=2 and parameter[1][@type='com.dorleren.android.fleet.api.Place'] and parameter[2][@type='java.lang.String']]"
		[Register ("setStreetName", "(Lcom/dorleren/android/fleet/api/Place;Ljava/lang/String;)V", "")]
		public static unsafe void SetStreetName (global::Com.Dorleren.Android.Fleet.Api.Place? p0, string? p1)
		{
			// The string reference is created before the try, so if NewString itself fails there
			// is nothing to delete.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.StaticMethods.InvokeVoidMethod ("setStreetName.(Lcom/dorleren/android/fleet/api/Place;Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='AddressAttribute']/method[@name='setStreetNumber' and count(parameter)=2 and parameter[1][@type='com.dorleren.android.fleet.api.Place'] and parameter[2][@type='java.lang.String']]"
		[Register ("setStreetNumber", "(Lcom/dorleren/android/fleet/api/Place;Ljava/lang/String;)V", "")]
		public static unsafe void SetStreetNumber (global::Com.Dorleren.Android.Fleet.Api.Place? p0, string? p1)
		{
			// The last setter follows the same create, call and delete sequence.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				// The Place slot stays first, matching the signature's parameter order.
				_members.StaticMethods.InvokeVoidMethod ("setStreetNumber.(Lcom/dorleren/android/fleet/api/Place;Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// One member table per type, created when the type is initialized. It binds the managed
		/// type to the Java class name, and every method, constructor and class handle above is
		/// resolved through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorleren/android/fleet/api/AddressAttribute", typeof (AddressAttribute));
	}
}
