// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// The members of a Java class as the bindings reach them. With no Java VM behind them, a call or
// field read answers its type's default; creating an instance gives a fresh handle so the managed
// peer can be found by it. A vendor SDK's entry point that hands out its API object gives a fresh
// one, with nothing behind it (no licence, no connection); its calls answer their defaults.
using System;
using Android.Runtime;

namespace Java.Interop
{
	public unsafe class JniPeerMembers
	{
		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			// The type keeps only the name and looks up no Java class, so its PeerReference stays
			// zero; in Java.Interop the class is found through JNI.
			JniPeerType = new JniType (jniPeerTypeName);
			InstanceMethods = new JniInstanceMethods ();
			StaticMethods = new JniStaticMethods (this);
			InstanceFields = new JniInstanceFields ();
			StaticFields = new JniStaticFields ();
		}

		public string JniPeerTypeName { get; private set; }
		public Type ManagedPeerType { get; private set; }
		public JniType JniPeerType { get; private set; }
		public JniInstanceMethods InstanceMethods { get; private set; }
		public JniStaticMethods StaticMethods { get; private set; }
		public JniInstanceFields InstanceFields { get; private set; }
		public JniStaticFields StaticFields { get; private set; }

		public sealed class JniInstanceMethods
		{
			public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
			{
				return new JniObjectReference (JNIEnv.NewHandle ());
			}

			/// <summary>
			/// Empty, so no Java constructor runs and the parameters are never read; in
			/// Java.Interop this call invokes the constructor on the new object.
			/// </summary>
			public void FinishCreateInstance (string constructorSignature, IJavaObject self, JniArgumentValue* parameters)
			{
			}

			public void InvokeAbstractVoidMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters) { }
			public bool InvokeAbstractBooleanMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters) { return false; }
			public int InvokeAbstractInt32Method (string encodedMember, IJavaObject self, JniArgumentValue* parameters) { return 0; }
			public long InvokeAbstractInt64Method (string encodedMember, IJavaObject self, JniArgumentValue* parameters) { return 0; }
			public float InvokeAbstractSingleMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters) { return 0; }
			public double InvokeAbstractDoubleMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters) { return 0; }
			public JniObjectReference InvokeAbstractObjectMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters) { return default (JniObjectReference); }

			public void InvokeVirtualVoidMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters) { }
			public bool InvokeVirtualBooleanMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters) { return false; }
			public sbyte InvokeVirtualSByteMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters) { return 0; }
			public int InvokeVirtualInt32Method (string encodedMember, IJavaObject self, JniArgumentValue* parameters) { return 0; }
			public long InvokeVirtualInt64Method (string encodedMember, IJavaObject self, JniArgumentValue* parameters) { return 0; }
			public float InvokeVirtualSingleMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters) { return 0; }
			public double InvokeVirtualDoubleMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters) { return 0; }
			public JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters) { return default (JniObjectReference); }

			public void InvokeNonvirtualVoidMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters) { }
			public bool InvokeNonvirtualBooleanMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters) { return false; }
		}

		public sealed class JniStaticMethods
		{
			static readonly string[] entryPoints = {
				"com/cyradex/sdk/remoteapi/Api.init.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lcom/cyradex/sdk/remoteapi/ApiCallback;)Lcom/cyradex/sdk/remoteapi/Api;",
			};

			readonly JniPeerMembers members;

			internal JniStaticMethods (JniPeerMembers members)
			{
				this.members = members;
			}

			public void InvokeVoidMethod (string encodedMember, JniArgumentValue* parameters) { }
			public bool InvokeBooleanMethod (string encodedMember, JniArgumentValue* parameters) { return false; }
			public int InvokeInt32Method (string encodedMember, JniArgumentValue* parameters) { return 0; }
			public double InvokeDoubleMethod (string encodedMember, JniArgumentValue* parameters) { return 0; }
			/// <summary>
			/// Unlike the binding's Java call, only a key listed in entryPoints gets a handle, that
			/// of a new object of ManagedPeerType, the type this table was built for; any other
			/// member gives a zero handle.
			/// </summary>
			public JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters)
			{
				if (Array.IndexOf (entryPoints, members.JniPeerTypeName + "." + encodedMember) < 0)
					return default (JniObjectReference);
				return new JniObjectReference (JNIEnv.NewObject (members.ManagedPeerType));
			}
		}

		public sealed class JniInstanceFields
		{
			public bool GetBooleanValue (string encodedMember, IJavaObject self) { return false; }
			public int GetInt32Value (string encodedMember, IJavaObject self) { return 0; }
			public JniObjectReference GetObjectValue (string encodedMember, IJavaObject self) { return default (JniObjectReference); }

			public void SetValue (string encodedMember, IJavaObject self, bool value) { }
			public void SetValue (string encodedMember, IJavaObject self, int value) { }
			public void SetValue (string encodedMember, IJavaObject self, JniObjectReference value) { }
		}

		public sealed class JniStaticFields
		{
			public JniObjectReference GetObjectValue (string encodedMember) { return default (JniObjectReference); }

			public void SetValue (string encodedMember, JniObjectReference value) { }
		}
	}
}
