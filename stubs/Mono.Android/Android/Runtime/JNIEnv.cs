// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// A JNI call answers its return type's default. Strings, arrays, lists and streams handed across
// keep their value under a handle until the local reference is deleted; so does a Java object
// made here, under its own handle, where its managed peer finds it.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Android.Runtime
{
	public static unsafe class JNIEnv
	{
		static long lastHandle;
		static readonly Dictionary<IntPtr, object> values = new Dictionary<IntPtr, object> ();

		internal static IntPtr NewHandle ()
		{
			return new IntPtr (System.Threading.Interlocked.Increment (ref lastHandle));
		}

		internal static IntPtr NewValue (object value)
		{
			if (value == null)
				return IntPtr.Zero;
			var handle = NewHandle ();
			lock (values)
				values [handle] = value;
			return handle;
		}

		internal static IntPtr NewObject (Type type)
		{
			var handle = NewHandle ();
			var peer = Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object [] { handle, JniHandleOwnership.TransferLocalRef }, null);
			lock (values)
				values [handle] = peer;
			return handle;
		}

		internal static object GetValue (IntPtr handle, JniHandleOwnership transfer)
		{
			object value;
			lock (values) {
				if (!values.TryGetValue (handle, out value))
					return null;
				if ((transfer & (JniHandleOwnership.TransferLocalRef | JniHandleOwnership.TransferGlobalRef)) != 0)
					values.Remove (handle);
			}
			return value;
		}

		public static void DeleteLocalRef (IntPtr handle)
		{
			lock (values)
				values.Remove (handle);
		}

		public static void DeleteGlobalRef (IntPtr handle)
		{
			DeleteLocalRef (handle);
		}

		/// <summary>
		/// Xamarin.Android makes a distinct global reference; here the same handle comes back, so
		/// DeleteGlobalRef on it also drops the value stored under the local handle.
		/// </summary>
		public static IntPtr NewGlobalRef (IntPtr handle)
		{
			return handle;
		}

		public static IntPtr NewString (string text)
		{
			return NewValue (text);
		}

		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			return GetValue (value, transfer) as string;
		}

		public static IntPtr ToLocalJniHandle (IJavaObject value)
		{
			return value == null ? IntPtr.Zero : value.Handle;
		}

		public static IntPtr NewArray<T> (T[] array)
		{
			return array == null ? IntPtr.Zero : NewValue (array.Clone ());
		}

		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			var array = GetValue (array_ptr, transfer) as Array;
			return array == null ? null : (Array) array.Clone ();
		}

		public static void CopyArray<T> (IntPtr src, T[] dest)
		{
			var array = GetValue (src, JniHandleOwnership.DoNotTransfer) as T[];
			if (array != null && dest != null)
				Array.Copy (array, dest, Math.Min (array.Length, dest.Length));
		}

		public static void CopyArray<T> (T[] src, IntPtr dest)
		{
			var array = GetValue (dest, JniHandleOwnership.DoNotTransfer) as T[];
			if (array != null && src != null)
				Array.Copy (src, array, Math.Min (array.Length, src.Length));
		}

		public static IntPtr GetObjectClass (IntPtr jobject)
		{
			return IntPtr.Zero;
		}

		/// <summary>
		/// Always false, even for a matching class, where Xamarin.Android asks the VM.
		/// </summary>
		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz)
		{
			return false;
		}

		public static string GetClassNameFromInstance (IntPtr jobject)
		{
			return null;
		}

		/// <summary>
		/// Null, where Xamarin.Android gives the type's JNI name.
		/// </summary>
		public static string GetJniName (Type type)
		{
			return null;
		}

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature)
		{
			return IntPtr.Zero;
		}

		public static IntPtr GetStaticMethodID (IntPtr jclass, string name, string signature)
		{
			return IntPtr.Zero;
		}

		/// <summary>
		/// A fresh handle with no value stored under it, so GetValue on it gives null;
		/// FinishCreateInstance then does nothing, where Xamarin.Android runs the Java constructor.
		/// </summary>
		public static IntPtr StartCreateInstance (string jniClassName, string jniCtorSignature)
		{
			return NewHandle ();
		}

		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature)
		{
		}

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod) { }
		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { }
		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue[] parms) { }
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod) { return false; }
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { return false; }
		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod) { return 0; }
		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { return 0; }
		public static long CallLongMethod (IntPtr jobject, IntPtr jmethod) { return 0; }
		public static long CallLongMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { return 0; }
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod) { return IntPtr.Zero; }
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { return IntPtr.Zero; }
		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod) { return IntPtr.Zero; }
	}
}
