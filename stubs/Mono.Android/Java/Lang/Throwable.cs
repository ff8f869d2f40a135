// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/Throwable", DoNotGenerateAcw = true)]
	public class Throwable : System.Exception, IJavaObject
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Throwable", typeof (Throwable));

		public IntPtr Handle { get; private set; }

		public virtual JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected virtual IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected virtual Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public Throwable ()
		{
			SetHandle (JNIEnv.NewHandle (), JniHandleOwnership.DoNotTransfer);
		}

		public Throwable (string message)
			: base (message)
		{
			SetHandle (JNIEnv.NewHandle (), JniHandleOwnership.DoNotTransfer);
		}

		public Throwable (IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle (handle, transfer);
		}

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			Handle = value;
			Object.Register (value, this);
		}

		/// <summary>
		/// Always empty here; on a device this gives the Java stack frames of the throwable.
		/// </summary>
		public virtual StackTraceElement[] GetStackTrace ()
		{
			return new StackTraceElement [0];
		}

		public void Dispose ()
		{
			Dispose (true);
			Object.Unregister (Handle);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
		}
	}
}
