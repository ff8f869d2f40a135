/*
 * Wraps a Java point whose latitude and longitude are held as ints. The public constructor creates
 * the Java object from two ints. The properties and both static conversions call Java methods
 * through the shared peer-members table on every use, and no value is cached on the managed side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Android.Fleet.Api
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='SemicirclePoint']"
	[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/SemicirclePoint", DoNotGenerateAcw=true)]
	public sealed class SemicirclePoint : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorleren/android/fleet/api/SemicirclePoint", typeof (SemicirclePoint));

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

		internal SemicirclePoint (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='SemicirclePoint']/constructor[@name='SemicirclePoint' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register (".ctor", "(II)V", "")]
		public unsafe SemicirclePoint (int p0, int p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the Java constructor: two ints in, void out. It must match the
			// argument block built below.
			const string __id = "(II)V";

			// A non-zero handle means this wrapper is already bound to a Java object, so no second
			// Java instance is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The block lives on the stack only for this call. Slot 0 carries p0 and slot 1
			// carries p1, in the order of the (II) signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			// Creation happens in two phases. StartCreateInstance yields the Java object's local
			// reference, SetHandle must take it over before FinishCreateInstance runs, and both
			// phases receive the same id and arguments.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		public unsafe int Latitude {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='SemicirclePoint']/method[@name='getLatitude' and count(parameter)=0]"
			[Register ("getLatitude", "()I", "")]
			get {
				const string __id = "getLatitude.()I";
				// Each read makes a JNI call to getLatitude and returns its int unchanged. Read it
				// once into a local where it is used repeatedly.
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		public unsafe int Longitude {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='SemicirclePoint']/method[@name='getLongitude' and count(parameter)=0]"
			[Register ("getLongitude", "()I", "")]
			get {
				const string __id = "getLongitude.()I";
				// Same as Latitude, but calls getLongitude. The two values are read by separate
				// calls.
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='SemicirclePoint']/method[@name='degreesToSemicircles' and count(parameter)=1 and parameter[1][@type='double']]"
		[Register ("degreesToSemicircles", "(D)I", "")]
		public static unsafe int DegreesToSemicircles (double p0)
		{
			// Static Java call, so no instance is needed. The signature takes a double and returns
			// an int.
			const string __id = "degreesToSemicircles.(D)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The double goes in slot 0, and the Java result is returned unchanged.
			return _members.StaticMethods.InvokeInt32Method (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='SemicirclePoint']/method[@name='semicirclesToDegrees' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("semicirclesToDegrees", "(I)D", "")]
		public static unsafe double SemicirclesToDegrees (int p0)
		{
			// Java-side conversion from an int back to a double. DegreesToSemicircles goes the
			// other way.
			const string __id = "semicirclesToDegrees.(I)D";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Passes the int as the single argument and returns the Java double as it is.
			return _members.StaticMethods.InvokeDoubleMethod (__id, __args);
		}
	}
}
