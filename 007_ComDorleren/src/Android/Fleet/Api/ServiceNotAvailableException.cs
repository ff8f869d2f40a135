/*
 * Managed binding for the Java exception ServiceNotAvailableException, which derives from
 * Android's RemoteException. It can wrap an existing Java throwable through the protected
 * constructor, or create a new one through the public no-argument constructor. Its class lookup is
 * kept in its own static table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorleren.Android.Fleet.Api
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='ServiceNotAvailableException']"
	[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/ServiceNotAvailableException", DoNotGenerateAcw=true)]
	public class ServiceNotAvailableException : global::Android.OS.RemoteException {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorleren/android/fleet/api/ServiceNotAvailableException", typeof (ServiceNotAvailableException));

		/// <summary>
		/// Declared new to hide the RemoteException class_ref, so this returns the handle of this
		/// exception's own class.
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
		/// Protected rather than internal, so subclasses can wrap Java references as well.
		/// </summary>
		protected ServiceNotAvailableException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='ServiceNotAvailableException']/constructor[@name='ServiceNotAvailableException' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ServiceNotAvailableException () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already bound, so the no-argument Java
			// constructor is not run twice for one wrapper.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// GetType passes the runtime type, so a subclass is created as itself. SetHandle must
			// take the reference between StartCreateInstance and FinishCreateInstance.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}
	}
}
