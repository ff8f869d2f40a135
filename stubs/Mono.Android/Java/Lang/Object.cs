// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// A Java object here is a plain .NET object; its handle is a process-unique number under which
// the managed peer can be found again.
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public class Object : IJavaObject
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));
		static readonly Dictionary<IntPtr, WeakReference> peers = new Dictionary<IntPtr, WeakReference> ();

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

		public Object ()
		{
			SetHandle (JNIEnv.NewHandle (), JniHandleOwnership.DoNotTransfer);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle (handle, transfer);
		}

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			Handle = value;
			Register (value, this);
		}

		internal static void Register (IntPtr handle, IJavaObject peer)
		{
			if (handle == IntPtr.Zero)
				return;
			lock (peers)
				peers [handle] = new WeakReference (peer);
		}

		internal static void Unregister (IntPtr handle)
		{
			lock (peers)
				peers.Remove (handle);
		}

		/// <summary>
		/// A handle with no live registered peer gives null here, where Mono.Android would make a
		/// new managed peer for it; the transfer argument is ignored.
		/// </summary>
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer)
			where T : class, IJavaObject
		{
			WeakReference peer;
			lock (peers)
				return peers.TryGetValue (handle, out peer) ? peer.Target as T : null;
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer)
			where T : class, IJavaObject
		{
			return GetObject<T> (handle, transfer);
		}

		public Class Class => Class.FromType (GetType ());

		public static implicit operator Object (bool value) => new Boolean (value);

		public static implicit operator Object (int value) => new Integer (value);

		public static implicit operator Object (string value) => value == null ? null : new String (value);

		public static explicit operator bool (Object value) => ((Boolean) value).BooleanValue ();

		public static explicit operator int (Object value) => ((Integer) value).IntValue ();

		public static explicit operator string (Object value) => value?.ToString ();

		/// <summary>
		/// Handle keeps its value afterwards, unlike Mono.Android, which sets it to zero; here the
		/// peer only leaves the table, so GetObject then finds nothing for it.
		/// </summary>
		public void Dispose ()
		{
			Dispose (true);
			Unregister (Handle);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
		}
	}
}
