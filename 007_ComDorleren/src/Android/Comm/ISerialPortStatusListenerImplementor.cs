/*
 * Turns the Java serial-port status callbacks into .NET events. Java calls serialPortAvailable,
 * serialPortClosed, serialPortNotAvailable or serialPortOpened on the Java peer of this class.
 * Each method wraps its arguments in the matching EventArgs and raises its handler field, passing
 * the sender stored at construction. __IsEmpty reports whether all four handler fields are null.
 */
using System;
using Android.Runtime;

namespace Com.Dorleren.Android.Comm {
	[global::Android.Runtime.Register ("mono/com/dorleren/android/comm/SerialPortStatusListenerImplementor")]
	internal sealed class ISerialPortStatusListenerImplementor : global::Java.Lang.Object, ISerialPortStatusListener {
		object sender;

		/// <summary>
		/// StartCreateInstance returns a local reference to a new Java object made with the
		/// no-argument signature "()V". The base class takes that reference over with
		/// TransferLocalRef, and FinishCreateInstance then runs the Java constructor on the bound
		/// handle.
		/// </summary>
		public ISerialPortStatusListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/dorleren/android/comm/SerialPortStatusListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public System.EventHandler<Com.Dorleren.Android.Comm.SerialPortAvailableEventArgs> SerialPortAvailableHandler;
		public System.EventHandler<Com.Dorleren.Android.Comm.SerialPortClosedEventArgs> SerialPortClosedHandler;
		public System.EventHandler<Com.Dorleren.Android.Comm.SerialPortNotAvailableEventArgs> SerialPortNotAvailableHandler;
		public System.EventHandler<Com.Dorleren.Android.Comm.SerialPortOpenedEventArgs> SerialPortOpenedHandler;

		public void SerialPortAvailable (Com.Dorleren.Android.Comm.SerialPort p0)
		{
			// The handler is read into a local before the null check. A handler removed between
			// the check and the call therefore cannot cause a NullReferenceException; the same
			// pattern repeats in the other three methods.
			var __h = SerialPortAvailableHandler;
			if (__h != null)
				__h (sender, new SerialPortAvailableEventArgs (p0));
		}

		public void SerialPortClosed (Com.Dorleren.Android.Comm.SerialPort p0, string p1)
		{
			var __h = SerialPortClosedHandler;
			if (__h != null)
				__h (sender, new SerialPortClosedEventArgs (p0, p1));
		}

		public void SerialPortNotAvailable (Com.Dorleren.Android.Comm.SerialPort p0)
		{
			var __h = SerialPortNotAvailableHandler;
			if (__h != null)
				__h (sender, new SerialPortNotAvailableEventArgs (p0));
		}

		public void SerialPortOpened (Com.Dorleren.Android.Comm.SerialPort p0, string p1)
		{
			var __h = SerialPortOpenedHandler;
			if (__h != null)
				__h (sender, new SerialPortOpenedEventArgs (p0, p1));
		}

		/// <summary>
		/// Returns false as soon as any handler is set, so attaching only SerialPortClosedHandler
		/// already yields false. Returns true only when all four are null.
		/// </summary>
		internal static bool __IsEmpty (ISerialPortStatusListenerImplementor value)
		{
			if (value.SerialPortAvailableHandler != null)
				return false;
			if (value.SerialPortClosedHandler != null)
				return false;
			if (value.SerialPortNotAvailableHandler != null)
				return false;
			if (value.SerialPortOpenedHandler != null)
				return false;
			return true;
		}
	}
}
