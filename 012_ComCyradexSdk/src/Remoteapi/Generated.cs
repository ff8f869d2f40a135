/*
 * Exposes static Java methods on four remote API classes (info, itinerary, location and map
 * display) to C# through JNI. Each class keeps one static JniPeerMembers that resolves its Java
 * class and caches method lookups keyed by a "name.signature" string. Every wrapper method follows
 * the same path: it turns managed arguments into JNI values in a stack buffer, invokes the static
 * Java method through that cache, and converts any returned reference back into a managed string,
 * object or list. Java strings and lists made for arguments are local references that each method
 * deletes in a finally block. The classes hold no instance state, so their static methods can be
 * called in any order without constructing anything.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Cyradex.Sdk.Remoteapi {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiInfo']"
	[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/ApiInfo", DoNotGenerateAcw=true)]
	public class ApiInfo : global::Java.Lang.Object {

		/// <summary>
		/// Shared by every member of ApiInfo. It binds the Java class name to this managed type,
		/// and StaticMethods uses the "name.signature" keys below to find and reuse method IDs. If
		/// a key's name or JNI signature does not match the Java side exactly, the lookup fails
		/// when that method is first called.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/cyradex/sdk/remoteapi/ApiInfo", typeof (ApiInfo));

		/// <summary>
		/// Raw JNI class handle from the cached peer type. It hides the base class's class_ref so
		/// code that refers to ApiInfo gets this Java class rather than java.lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared peer-member cache to the base Java.Lang.Object, so instance-level JNI
		/// work for this type uses the same class binding as the static calls.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, reports this binding's Java class and managed type to the
		/// base class. The base class compares them with an instance's runtime type when it chooses
		/// how to dispatch calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference instead of creating a Java object. The transfer value
		/// tells the base class whether the wrapper takes ownership of the handle and must release
		/// it.
		/// </summary>
		protected ApiInfo (IntPtr javaReference, JniHandleOwnership transfer) : 
				base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiInfo']/method[@name='getCurrentSpeedLimit' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getCurrentSpeedLimit", "(I)I", "")]
		public static unsafe int GetCurrentSpeedLimit (int p0)
		{
			// The buffer lives on the stack and holds exactly one slot, matching the single int in
			// the "(I)I" signature. For GetCurrentSpeedLimit(5), slot 0 carries the Java int 5.
			var __args = stackalloc JniArgumentValue [1];
			__args[0] = new JniArgumentValue (p0);

			// Calls the static Java method and passes its Java int result straight back as a C#
			// int, with no reference to manage.
			var __rm = _members.StaticMethods.InvokeInt32Method ("getCurrentSpeedLimit.(I)I", __args);
			return __rm;
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiItinerary']"
	[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/ApiItinerary", DoNotGenerateAcw=true)]
	public class ApiItinerary : global::Java.Lang.Object {

		/// <summary>
		/// ApiItinerary's own class binding and method cache. It works like the one in ApiInfo but
		/// is keyed to a different Java class, so the method keys below resolve only against
		/// ApiItinerary.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/cyradex/sdk/remoteapi/ApiItinerary", typeof (ApiItinerary));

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

		protected ApiItinerary (IntPtr javaReference, JniHandleOwnership transfer) : 
				base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiItinerary']/method[@name='addEntryToItinerary' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.cyradex.sdk.remoteapi.model.StopOffPoint'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("addEntryToItinerary", "(Ljava/lang/String;Lcom/cyradex/sdk/remoteapi/model/StopOffPoint;II)V", "")]
		public static unsafe void AddEntryToItinerary (string p0, global::Com.Cyradex.Sdk.Remoteapi.Model.StopOffPoint p1, int p2, int p3)
		{
			// Creates a Java string as a local reference before the try block, so the finally
			// block always has a handle to delete.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				// A null StopOffPoint is sent as a zero handle, which Java receives as null.
				// Otherwise the wrapper's existing handle is passed without copying the object.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				// The four buffer slots must keep the signature's order: String, StopOffPoint,
				// int, int, with a void return. Reordering them would send values to the wrong
				// Java parameters.
				_members.StaticMethods.InvokeVoidMethod ("addEntryToItinerary.(Ljava/lang/String;Lcom/cyradex/sdk/remoteapi/model/StopOffPoint;II)V", __args);
			} finally {
				// Runs even if the Java call throws, so the local string reference is always
				// released. Without it, repeated calls could fill the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiItinerary']/method[@name='addItinerary' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
		[Register ("addItinerary", "(Ljava/lang/String;Ljava/lang/String;I)V", "")]
		public static unsafe void AddItinerary (string p0, string p1, int p2)
		{
			// Both Java strings are created before the try block and are released together in its
			// finally block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				_members.StaticMethods.InvokeVoidMethod ("addItinerary.(Ljava/lang/String;Ljava/lang/String;I)V", __args);
			} finally {
				// Deletes both string references in the finally block, whatever the outcome of the
				// Java call.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiItinerary']/method[@name='addItinerary' and count(parameter)=3 and parameter[1][@type='java.util.ArrayList&lt;com.cyradex.sdk.remoteapi.model.StopOffPoint&gt;'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
		[Register ("addItinerary", "(Ljava/util/ArrayList;Ljava/lang/String;I)V", "")]
		public static unsafe void AddItinerary (global::System.Collections.Generic.IList<global::Com.Cyradex.Sdk.Remoteapi.Model.StopOffPoint> p0, string p1, int p2)
		{
			// Turns the managed list into a Java list handle that can be passed as the ArrayList
			// the signature expects. This overload differs from the string-based AddItinerary only
			// in this first argument and in its signature key.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Cyradex.Sdk.Remoteapi.Model.StopOffPoint>.ToLocalJniHandle (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				_members.StaticMethods.InvokeVoidMethod ("addItinerary.(Ljava/util/ArrayList;Ljava/lang/String;I)V", __args);
			} finally {
				// The list handle is a local reference, so it is deleted along with the string
				// after the call.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiItinerary']/method[@name='deleteEntryInItinerary' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("deleteEntryInItinerary", "(Ljava/lang/String;II)V", "")]
		public static unsafe void DeleteEntryInItinerary (string p0, int p1, int p2)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				_members.StaticMethods.InvokeVoidMethod ("deleteEntryInItinerary.(Ljava/lang/String;II)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiItinerary']/method[@name='deleteItinerary' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("deleteItinerary", "(Ljava/lang/String;I)V", "")]
		public static unsafe void DeleteItinerary (string p0, int p1)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				_members.StaticMethods.InvokeVoidMethod ("deleteItinerary.(Ljava/lang/String;I)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiItinerary']/method[@name='getItineraryList' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("getItineraryList", "(Ljava/lang/String;I)Ljava/util/ArrayList;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Com.Cyradex.Sdk.Remoteapi.Model.StopOffPoint> GetItineraryList (string p0, int p1)
		{
			// The string is the only argument that needs cleanup. The int goes into the buffer by
			// value.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				// InvokeObjectMethod returns a reference wrapper whose Handle is a new local
				// reference to the Java ArrayList.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getItineraryList.(Ljava/lang/String;I)Ljava/util/ArrayList;", __args);
				// TransferLocalRef gives ownership of that local reference to the returned managed
				// list. The method therefore does not delete it, and only the argument string is
				// released in finally.
				return global::Android.Runtime.JavaList<global::Com.Cyradex.Sdk.Remoteapi.Model.StopOffPoint>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The return inside try still passes through this finally block, so the input
				// string is deleted after the result has been wrapped.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiItinerary']/method[@name='optimizeRoute' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("optimizeRoute", "(I)Z", "")]
		public static unsafe bool OptimizeRoute (int p0)
		{
			// No reference arguments are created, so this method needs no try/finally.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The Java boolean ("Z" in the signature) comes back as a C# bool.
			var __rm = _members.StaticMethods.InvokeBooleanMethod ("optimizeRoute.(I)Z", __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiItinerary']/method[@name='setRoute' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("setRoute", "(Ljava/lang/String;II)V", "")]
		public static unsafe void SetRoute (string p0, int p1, int p2)
		{
			// Same pattern as DeleteEntryInItinerary: one string reference that is released in
			// finally, then two ints passed by value.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				_members.StaticMethods.InvokeVoidMethod ("setRoute.(Ljava/lang/String;II)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiItinerary']/method[@name='skipNextWaypoint' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("skipNextWaypoint", "(I)V", "")]
		public static unsafe void SkipNextWaypoint (int p0)
		{
			// Only a primitive is passed and nothing is returned, so no JNI references are created
			// or freed here.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("skipNextWaypoint.(I)V", __args);
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiLocation']"
	[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/ApiLocation", DoNotGenerateAcw=true)]
	public class ApiLocation : global::Java.Lang.Object {

		/// <summary>
		/// Class binding and method cache for ApiLocation. All four of its methods resolve through
		/// it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/cyradex/sdk/remoteapi/ApiLocation", typeof (ApiLocation));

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

		protected ApiLocation (IntPtr javaReference, JniHandleOwnership transfer) : 
				base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiLocation']/method[@name='getLocationAddressInfo' and count(parameter)=2 and parameter[1][@type='com.cyradex.sdk.remoteapi.model.Position'] and parameter[2][@type='int']]"
		[Register ("getLocationAddressInfo", "(Lcom/cyradex/sdk/remoteapi/model/Position;I)Ljava/lang/String;", "")]
		public static unsafe string GetLocationAddressInfo (global::Com.Cyradex.Sdk.Remoteapi.Model.Position p0, int p1)
		{
			var __args = stackalloc JniArgumentValue [2];
			// The Position argument is borrowed: its handle is passed directly, and a zero handle
			// stands for null. The caller keeps ownership, so nothing is deleted afterwards.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("getLocationAddressInfo.(Lcom/cyradex/sdk/remoteapi/model/Position;I)Ljava/lang/String;", __args);
			// GetString with TransferLocalRef copies the Java string into a managed string and
			// releases the returned local reference. A null Java result becomes a null C# string.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiLocation']/method[@name='getLocationRoadInfo' and count(parameter)=2 and parameter[1][@type='com.cyradex.sdk.remoteapi.model.Position'] and parameter[2][@type='int']]"
		[Register ("getLocationRoadInfo", "(Lcom/cyradex/sdk/remoteapi/model/Position;I)Lcom/cyradex/sdk/remoteapi/model/RoadInfo;", "")]
		public static unsafe global::Com.Cyradex.Sdk.Remoteapi.Model.RoadInfo GetLocationRoadInfo (global::Com.Cyradex.Sdk.Remoteapi.Model.Position p0, int p1)
		{
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("getLocationRoadInfo.(Lcom/cyradex/sdk/remoteapi/model/Position;I)Lcom/cyradex/sdk/remoteapi/model/RoadInfo;", __args);
			// GetObject wraps the returned handle as a RoadInfo, or reuses a wrapper the runtime
			// already has for it, and takes ownership of the local reference.
			return global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.RoadInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiLocation']/method[@name='locationFromAddress' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean'] and parameter[3][@type='boolean'] and parameter[4][@type='int']]"
		[Register ("locationFromAddress", "(Ljava/lang/String;ZZI)Lcom/cyradex/sdk/remoteapi/model/Position;", "")]
		public static unsafe global::Com.Cyradex.Sdk.Remoteapi.Model.Position LocationFromAddress (string p0, bool p1, bool p2, int p3)
		{
			// The string is made into a Java local reference. The two bools are passed as Java
			// booleans to match the "ZZ" part of the signature.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("locationFromAddress.(Ljava/lang/String;ZZI)Lcom/cyradex/sdk/remoteapi/model/Position;", __args);
				// The Position is wrapped from the returned handle before the finally block
				// deletes the input string. That ordering is safe because the two references are
				// independent.
				return global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.Position> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiLocation']/method[@name='locationFromAddressEx' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean'] and parameter[3][@type='boolean'] and parameter[4][@type='int']]"
		[Register ("locationFromAddressEx", "(Ljava/lang/String;ZZI)Ljava/util/ArrayList;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Com.Cyradex.Sdk.Remoteapi.Model.WayPoint> LocationFromAddressEx (string p0, bool p1, bool p2, int p3)
		{
			// Takes the same arguments as LocationFromAddress but uses a different Java method and
			// return type, so the signature keys must stay distinct.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("locationFromAddressEx.(Ljava/lang/String;ZZI)Ljava/util/ArrayList;", __args);
				// Wraps the returned ArrayList as a managed list of WayPoint and takes ownership
				// of its local reference. The caller's list is backed by the Java object, not
				// copied here.
				return global::Android.Runtime.JavaList<global::Com.Cyradex.Sdk.Remoteapi.Model.WayPoint>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMaps']"
	[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/ApiMaps", DoNotGenerateAcw=true)]
	public class ApiMaps : global::Java.Lang.Object {

		/// <summary>
		/// Class binding and method cache for ApiMaps. Its two methods take model objects by handle
		/// and return nothing.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/cyradex/sdk/remoteapi/ApiMaps", typeof (ApiMaps));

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

		protected ApiMaps (IntPtr javaReference, JniHandleOwnership transfer) : 
				base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMaps']/method[@name='showCoordinatesOnMap' and count(parameter)=3 and parameter[1][@type='com.cyradex.sdk.remoteapi.model.Position'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("showCoordinatesOnMap", "(Lcom/cyradex/sdk/remoteapi/model/Position;II)V", "")]
		public static unsafe void ShowCoordinatesOnMap (global::Com.Cyradex.Sdk.Remoteapi.Model.Position p0, int p1, int p2)
		{
			var __args = stackalloc JniArgumentValue [3];
			// A null Position becomes a zero handle. Both int arguments follow it in the order of
			// the "(Lcom/.../Position;II)V" signature.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			_members.StaticMethods.InvokeVoidMethod ("showCoordinatesOnMap.(Lcom/cyradex/sdk/remoteapi/model/Position;II)V", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiMaps']/method[@name='showRectangleOnMap' and count(parameter)=2 and parameter[1][@type='com.cyradex.sdk.remoteapi.model.Rectangle'] and parameter[2][@type='int']]"
		[Register ("showRectangleOnMap", "(Lcom/cyradex/sdk/remoteapi/model/Rectangle;I)V", "")]
		public static unsafe void ShowRectangleOnMap (global::Com.Cyradex.Sdk.Remoteapi.Model.Rectangle p0, int p1)
		{
			// Two slots: the Rectangle handle, with zero standing for null, and one int, as in
			// "(Lcom/.../Rectangle;I)V".
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			// The Rectangle is only borrowed for the call, so no reference cleanup follows.
			_members.StaticMethods.InvokeVoidMethod ("showRectangleOnMap.(Lcom/cyradex/sdk/remoteapi/model/Rectangle;I)V", __args);
		}

	}
}
