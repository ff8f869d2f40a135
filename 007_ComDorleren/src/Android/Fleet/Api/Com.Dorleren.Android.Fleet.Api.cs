/*
 * Exposes a Java address-formatting class, its two nested Java enums and two Java exception
 * classes to C# through JNI. Each static formatter method puts its Place argument's JNI handle, or
 * a zero handle for null, into a one-slot stack array. It then invokes the Java static method
 * named by a signature string through the class's shared member table and converts the result into
 * a managed string or bool. Enum constants are read as Java static fields on every access and
 * wrapped as managed peers. Each exception constructor creates its Java object only when no handle
 * is set yet, calling StartCreateInstance, SetHandle and FinishCreateInstance in that order.
 */
using Java.Interop;

namespace Com.Dorleren.Android.Fleet.Api
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='AddressFormatter']"
	[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/AddressFormatter", DoNotGenerateAcw=true)]
	public sealed class AddressFormatter : global::Java.Lang.Object {

		/// <summary>
		/// Wraps a Java reference that already exists instead of creating one, and the transfer
		/// flag says whether this peer takes over that reference. It is internal and no public
		/// constructor is declared, so code outside the assembly never constructs an
		/// AddressFormatter; only static members are meant to be used.
		/// </summary>
		internal AddressFormatter (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Member table for the Java class named in this string. Every method id below is resolved
		/// against it, so a change to this name or to the Register attribute breaks all of those
		/// lookups when they run.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dorleren/android/fleet/api/AddressFormatter", typeof (global::Com.Dorleren.Android.Fleet.Api.AddressFormatter));

		/// <summary>
		/// Hides the base class_ref with "new" and returns the raw JNI class handle that the member
		/// table already holds, so no separate class lookup is done here.
		/// </summary>
		internal static new global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base-class JNI machinery at this class's table rather than the one inherited
		/// from Java.Lang.Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this class's JNI handle to the base class, taken from the same table as
		/// class_ref, so both properties always agree.
		/// </summary>
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type bound to the member table, which is AddressFormatter itself.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// public static final void formatAddress (com.dorleren.android.fleet.api.Place p0)
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='AddressFormatter']/method[@name='formatAddress' and count(parameter)=1 and parameter[1][@type='com.dorleren.android.fleet.api.Place']]"
		[global::Android.Runtime.Register ("formatAddress", "(Lcom/dorleren/android/fleet/api/Place;)V", "")]
		public static unsafe void FormatAddress (global::Com.Dorleren.Android.Fleet.Api.Place? p0)
		{
			// The id is the Java method name, a dot, then the JNI signature. Here one Place
			// argument and a V (void) return; it must match the Java declaration exactly or the
			// lookup fails when the call is made.
			const string __id = "formatAddress.(Lcom/dorleren/android/fleet/api/Place;)V";
			// One slot, because the Java method takes one argument; the stack memory lasts only
			// until this method returns.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null Place is passed as a zero handle, which Java receives as null; any other
			// Place passes its existing handle, and no new reference is created.
			__args [0] = new JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			try {
				// Void call, so there is no result reference to convert or release.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
			}
		}

		// public static final java.lang.String getCityRegion (com.dorleren.android.fleet.api.Place p0)
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='AddressFormatter']/method[@name='getCityRegion' and count(parameter)=1 and parameter[1][@type='com.dorleren.android.fleet.api.Place']]"
		[global::Android.Runtime.Register ("getCityRegion", "(Lcom/dorleren/android/fleet/api/Place;)Ljava/lang/String;", "")]
		public static unsafe string GetCityRegion (global::Com.Dorleren.Android.Fleet.Api.Place? p0)
		{
			// Signature ends in Ljava/lang/String;, meaning the Java method returns a String
			// object, so the object-returning invoke is used below.
			const string __id = "getCityRegion.(Lcom/dorleren/android/fleet/api/Place;)Ljava/lang/String;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			try {
				// The result is a JNI local reference to the Java string, not a managed string
				// yet.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef gives the local reference to GetString, which turns it into a
				// managed string and takes charge of releasing it, so nothing is deleted here.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// public static final java.lang.String getCountryCode (com.dorleren.android.fleet.api.Place p0)
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='AddressFormatter']/method[@name='getCountryCode' and count(parameter)=1 and parameter[1][@type='com.dorleren.android.fleet.api.Place']]"
		[global::Android.Runtime.Register ("getCountryCode", "(Lcom/dorleren/android/fleet/api/Place;)Ljava/lang/String;", "")]
		public static unsafe string GetCountryCode (global::Com.Dorleren.Android.Fleet.Api.Place? p0)
		{
			// Same one-Place, String-returning shape as getCityRegion; only the method name
			// differs in the id.
			const string __id = "getCountryCode.(Lcom/dorleren/android/fleet/api/Place;)Ljava/lang/String;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Null handling matches the other formatter methods: null becomes a zero handle.
			__args [0] = new JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			try {
				// Object-returning static invoke; the returned local reference is handed straight
				// to GetString on the next line.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// public static final java.lang.String getFullAddress (com.dorleren.android.fleet.api.Place p0)
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='AddressFormatter']/method[@name='getFullAddress' and count(parameter)=1 and parameter[1][@type='com.dorleren.android.fleet.api.Place']]"
		[global::Android.Runtime.Register ("getFullAddress", "(Lcom/dorleren/android/fleet/api/Place;)Ljava/lang/String;", "")]
		public static unsafe string GetFullAddress (global::Com.Dorleren.Android.Fleet.Api.Place? p0)
		{
			// Id for the Java getFullAddress; name and signature are looked up together, so an
			// overload with another parameter list would need its own id.
			const string __id = "getFullAddress.(Lcom/dorleren/android/fleet/api/Place;)Ljava/lang/String;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			try {
				// Converting right away with TransferLocalRef means no Java reference outlives
				// this call.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// public static final java.lang.String getStreet (com.dorleren.android.fleet.api.Place p0)
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='AddressFormatter']/method[@name='getStreet' and count(parameter)=1 and parameter[1][@type='com.dorleren.android.fleet.api.Place']]"
		[global::Android.Runtime.Register ("getStreet", "(Lcom/dorleren/android/fleet/api/Place;)Ljava/lang/String;", "")]
		public static unsafe string GetStreet (global::Com.Dorleren.Android.Fleet.Api.Place? p0)
		{
			// Same one-Place, String-returning signature, for the Java method getStreet.
			const string __id = "getStreet.(Lcom/dorleren/android/fleet/api/Place;)Ljava/lang/String;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			try {
				// The returned reference is converted and released in the next line, as in the
				// other string getters.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// public static final java.lang.String getSummary (com.dorleren.android.fleet.api.Place p0)
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='AddressFormatter']/method[@name='getSummary' and count(parameter)=1 and parameter[1][@type='com.dorleren.android.fleet.api.Place']]"
		[global::Android.Runtime.Register ("getSummary", "(Lcom/dorleren/android/fleet/api/Place;)Ljava/lang/String;", "")]
		public static unsafe string GetSummary (global::Com.Dorleren.Android.Fleet.Api.Place? p0)
		{
			// Id for getSummary; like the other getters it takes a single Place and returns a Java
			// String.
			const string __id = "getSummary.(Lcom/dorleren/android/fleet/api/Place;)Ljava/lang/String;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			try {
				// Result handling is the same as in the other string getters: invoke, then convert
				// with ownership passed on.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// public static final boolean hasAddressToDisplay (com.dorleren.android.fleet.api.Place p0)
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='AddressFormatter']/method[@name='hasAddressToDisplay' and count(parameter)=1 and parameter[1][@type='com.dorleren.android.fleet.api.Place']]"
		[global::Android.Runtime.Register ("hasAddressToDisplay", "(Lcom/dorleren/android/fleet/api/Place;)Z", "")]
		public static unsafe bool HasAddressToDisplay (global::Com.Dorleren.Android.Fleet.Api.Place? p0)
		{
			// The trailing Z is the JNI code for a boolean return, which is why the boolean invoke
			// is used instead of the object one.
			const string __id = "hasAddressToDisplay.(Lcom/dorleren/android/fleet/api/Place;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			try {
				// The boolean comes back as a primitive value, so there is no reference to convert
				// or release, unlike the string getters.
				return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='AddressFormatter.FormatFields']"
		[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/AddressFormatter$FormatFields", DoNotGenerateAcw=true)]
		public sealed class FormatFields : global::Java.Lang.Enum {
			/// <summary>
			/// Separate member table for the nested Java enum. The dollar sign in the name is how
			/// JNI writes a nested class, and field lookups below depend on that exact spelling.
			/// </summary>
			internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dorleren/android/fleet/api/AddressFormatter$FormatFields", typeof (global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatFields));

			/// <summary>
			/// Every get reads the Java static field anew, and nothing is cached on the managed
			/// side.
			/// </summary>
			[global::Android.Runtime.Register ("BR")]
			public static global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatFields? Br {
				get {
					// A field id is the Java field name, a dot, then the field's type descriptor;
					// here the type is the enum class itself.
					const string __id = "BR.Lcom/dorleren/android/fleet/api/AddressFormatter$FormatFields;";
		
					// Reads the static field's value as a JNI local reference.
					var __v = _members.StaticFields.GetObjectValue (__id);
					// Wraps that reference as a FormatFields peer, and TransferLocalRef hands
					// ownership of the local reference to the wrapper call.
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatFields> (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Same read-and-wrap pattern as Br; each access goes through JNI again.
			/// </summary>
			[global::Android.Runtime.Register ("City")]
			public static global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatFields? City {
				get {
					const string __id = "City.Lcom/dorleren/android/fleet/api/AddressFormatter$FormatFields;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatFields> (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The field name in the id must match the Java constant's spelling exactly, including
			/// case.
			/// </summary>
			[global::Android.Runtime.Register ("Country")]
			public static global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatFields? Country {
				get {
					const string __id = "Country.Lcom/dorleren/android/fleet/api/AddressFormatter$FormatFields;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatFields> (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// County and Country above are separate Java constants with separate ids.
			/// </summary>
			[global::Android.Runtime.Register ("County")]
			public static global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatFields? County {
				get {
					const string __id = "County.Lcom/dorleren/android/fleet/api/AddressFormatter$FormatFields;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatFields> (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Same static-field read and peer wrap as the other constants.
			/// </summary>
			[global::Android.Runtime.Register ("IslandName")]
			public static global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatFields? IslandName {
				get {
					const string __id = "IslandName.Lcom/dorleren/android/fleet/api/AddressFormatter$FormatFields;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatFields> (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads the Locality constant; nothing here compares or orders the constants.
			/// </summary>
			[global::Android.Runtime.Register ("Locality")]
			public static global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatFields? Locality {
				get {
					const string __id = "Locality.Lcom/dorleren/android/fleet/api/AddressFormatter$FormatFields;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatFields> (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Managed and Java names are the same here: PCode in both.
			/// </summary>
			[global::Android.Runtime.Register ("PCode")]
			public static global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatFields? PCode {
				get {
					const string __id = "PCode.Lcom/dorleren/android/fleet/api/AddressFormatter$FormatFields;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatFields> (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The property named Place sits inside FormatFields, so inside this class the bare
			/// name means this property; the code refers to the Place argument type elsewhere by
			/// its full global name.
			/// </summary>
			[global::Android.Runtime.Register ("Place")]
			public static global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatFields? Place {
				get {
					const string __id = "Place.Lcom/dorleren/android/fleet/api/AddressFormatter$FormatFields;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatFields> (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Same read-and-wrap pattern; the result type is nullable, as for every constant
			/// getter.
			/// </summary>
			[global::Android.Runtime.Register ("Prefecture")]
			public static global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatFields? Prefecture {
				get {
					const string __id = "Prefecture.Lcom/dorleren/android/fleet/api/AddressFormatter$FormatFields;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatFields> (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads the Province constant through the FormatFields member table.
			/// </summary>
			[global::Android.Runtime.Register ("Province")]
			public static global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatFields? Province {
				get {
					const string __id = "Province.Lcom/dorleren/android/fleet/api/AddressFormatter$FormatFields;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatFields> (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads the Region constant; there is no cache, so repeated gets repeat the JNI field
			/// read.
			/// </summary>
			[global::Android.Runtime.Register ("Region")]
			public static global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatFields? Region {
				get {
					const string __id = "Region.Lcom/dorleren/android/fleet/api/AddressFormatter$FormatFields;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatFields> (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads the State constant with the same static-field id format.
			/// </summary>
			[global::Android.Runtime.Register ("State")]
			public static global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatFields? State {
				get {
					const string __id = "State.Lcom/dorleren/android/fleet/api/AddressFormatter$FormatFields;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatFields> (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// FormatTypes below also has a Street constant; each is resolved through its own
			/// class's table and type descriptor, so the two never mix.
			/// </summary>
			[global::Android.Runtime.Register ("Street")]
			public static global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatFields? Street {
				get {
					const string __id = "Street.Lcom/dorleren/android/fleet/api/AddressFormatter$FormatFields;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatFields> (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The C# name drops the underscore, but the Register attribute and the id keep the
			/// Java spelling Street_Name. The C# property can be renamed safely; these strings
			/// cannot.
			/// </summary>
			[global::Android.Runtime.Register ("Street_Name")]
			public static global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatFields? StreetName {
				get {
					const string __id = "Street_Name.Lcom/dorleren/android/fleet/api/AddressFormatter$FormatFields;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatFields> (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The same split applies here: StreetNo in C#, Street_No in the id that Java sees.
			/// </summary>
			[global::Android.Runtime.Register ("Street_No")]
			public static global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatFields? StreetNo {
				get {
					const string __id = "Street_No.Lcom/dorleren/android/fleet/api/AddressFormatter$FormatFields;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatFields> (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads the Suburb constant through the nested class's table.
			/// </summary>
			[global::Android.Runtime.Register ("Suburb")]
			public static global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatFields? Suburb {
				get {
					const string __id = "Suburb.Lcom/dorleren/android/fleet/api/AddressFormatter$FormatFields;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatFields> (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads the Territory constant; the wrap uses FormatFields as the managed type.
			/// </summary>
			[global::Android.Runtime.Register ("Territory")]
			public static global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatFields? Territory {
				get {
					const string __id = "Territory.Lcom/dorleren/android/fleet/api/AddressFormatter$FormatFields;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatFields> (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads the Village constant the same way.
			/// </summary>
			[global::Android.Runtime.Register ("Village")]
			public static global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatFields? Village {
				get {
					const string __id = "Village.Lcom/dorleren/android/fleet/api/AddressFormatter$FormatFields;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatFields> (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Last constant getter of this enum; it follows the same pattern as the others.
			/// </summary>
			[global::Android.Runtime.Register ("Zip")]
			public static global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatFields? Zip {
				get {
					const string __id = "Zip.Lcom/dorleren/android/fleet/api/AddressFormatter$FormatFields;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatFields> (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Raw JNI handle of the nested enum class, taken from its own table and not from
			/// AddressFormatter's.
			/// </summary>
			internal static new global::System.IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Points base machinery at the enum's own table so inherited Java.Lang.Enum members
			/// resolve against this class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Returns the same handle as class_ref for this nested class.
			/// </summary>
			protected override global::System.IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// The managed type bound to this table, FormatFields.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal wrap-only constructor: FormatFields instances come from the GetObject calls
			/// in the getters above, not from new.
			/// </summary>
			internal FormatFields (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='AddressFormatter.FormatTypes']"
		[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/AddressFormatter$FormatTypes", DoNotGenerateAcw=true)]
		public sealed class FormatTypes : global::Java.Lang.Enum {
			/// <summary>
			/// Member table for the second nested enum, again spelled with the dollar sign for the
			/// nested class.
			/// </summary>
			internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dorleren/android/fleet/api/AddressFormatter$FormatTypes", typeof (global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatTypes));

			/// <summary>
			/// Reads the CityRegion constant. The field type descriptor names FormatTypes, so it is
			/// looked up in this enum, not in FormatFields.
			/// </summary>
			[global::Android.Runtime.Register ("CityRegion")]
			public static global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatTypes? CityRegion {
				get {
					// The descriptor after the dot must name FormatTypes; using the FormatFields
					// descriptor here would fail the lookup.
					const string __id = "CityRegion.Lcom/dorleren/android/fleet/api/AddressFormatter$FormatTypes;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatTypes> (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads FullAddress fresh on each access, with no caching.
			/// </summary>
			[global::Android.Runtime.Register ("FullAddress")]
			public static global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatTypes? FullAddress {
				get {
					const string __id = "FullAddress.Lcom/dorleren/android/fleet/api/AddressFormatter$FormatTypes;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatTypes> (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This Street is the FormatTypes constant; its id differs from FormatFields.Street
			/// only in the type descriptor.
			/// </summary>
			[global::Android.Runtime.Register ("Street")]
			public static global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatTypes? Street {
				get {
					const string __id = "Street.Lcom/dorleren/android/fleet/api/AddressFormatter$FormatTypes;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatTypes> (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads the Summary constant; the wrap is typed as FormatTypes.
			/// </summary>
			[global::Android.Runtime.Register ("Summary")]
			public static global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatTypes? Summary {
				get {
					const string __id = "Summary.Lcom/dorleren/android/fleet/api/AddressFormatter$FormatTypes;";
		
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Dorleren.Android.Fleet.Api.AddressFormatter.FormatTypes> (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// JNI class handle of FormatTypes, taken from its own table.
			/// </summary>
			internal static new global::System.IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Gives base machinery the FormatTypes table for member lookups.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Returns the same handle as class_ref above.
			/// </summary>
			protected override global::System.IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// The managed type bound to this table.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wrap-only constructor; instances arise from the getters' GetObject calls.
			/// </summary>
			internal FormatTypes (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='AlreadyBoundException']"
	[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/AlreadyBoundException", DoNotGenerateAcw=true)]
	public class AlreadyBoundException : global::Android.OS.RemoteException {
		/// <summary>
		/// Exception peer deriving from Android's RemoteException, with its own member table keyed
		/// by its Java class name.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dorleren/android/fleet/api/AlreadyBoundException", typeof (global::Com.Dorleren.Android.Fleet.Api.AlreadyBoundException));

		/// <summary>
		/// Hides the inherited class_ref so this class's handle is returned instead of
		/// RemoteException's.
		/// </summary>
		internal static new global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Member lookups for this exception resolve against its own table.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns this exception class's JNI handle.
		/// </summary>
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the managed type bound to the table.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Protected wrap constructor that takes over an existing Java reference; a subclass can
		/// chain to it as well.
		/// </summary>
		protected AlreadyBoundException (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='AlreadyBoundException']/constructor[@name='AlreadyBoundException' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AlreadyBoundException () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes a zero handle, so Handle is non-zero only if it was already set
			// during base construction. In that case a Java object exists, and returning early
			// keeps a second one from being created.
			if (Handle != global::System.IntPtr.Zero)
				return;

			// The no-argument Java constructor signature.
			const string __id = "()V";
			// Passes GetType() instead of a fixed type, so creation is keyed on the runtime type,
			// which for a subclass is that subclass. Null means there are no arguments.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// The handle is attached before FinishCreateInstance runs, so this managed object
			// already owns the new reference when the Java constructor completes.
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Completes creation with the same id and arguments that were given to
			// StartCreateInstance.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='APICallException']"
	[global::Android.Runtime.Register ("com/dorleren/android/fleet/api/APICallException", DoNotGenerateAcw=true)]
	public class APICallException : global::Java.Lang.Exception {
		/// <summary>
		/// Checked Java exception peer deriving from Java.Lang.Exception, with its own member
		/// table.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dorleren/android/fleet/api/APICallException", typeof (global::Com.Dorleren.Android.Fleet.Api.APICallException));

		/// <summary>
		/// Hides the inherited class_ref and returns this exception's class handle.
		/// </summary>
		internal static new global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Member lookups for APICallException go through its own table.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the same handle as class_ref.
		/// </summary>
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type bound to this table.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Protected wrap constructor, used when a Java reference already exists.
		/// </summary>
		protected APICallException (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='APICallException']/constructor[@name='APICallException' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe APICallException () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as AlreadyBoundException: if a handle is already set, no new Java object
			// is made.
			if (Handle != global::System.IntPtr.Zero)
				return;

			const string __id = "()V";
			// Starts creating a Java instance for the runtime type with no arguments.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// Takes ownership of the new local reference before creation finishes.
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Finishes the no-argument construction that was started two lines above.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorleren.android.fleet.api']/class[@name='APICallException']/constructor[@name='APICallException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe APICallException (string? p0) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Returns before the message string is converted, so the early path allocates no Java
			// string.
			if (Handle != global::System.IntPtr.Zero)
				return;

			// Converts the managed message into a Java string local reference, which this
			// constructor owns and must release.
			var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				// One argument slot for the message; it is allocated inside the try so the finally
				// always runs after the string exists.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Constructor signature taking one Java String and returning void.
				const string __id = "(Ljava/lang/String;)V";
				// The message is passed to both the start and the finish call, so both see the
				// same arguments.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				// The Java constructor receives the message reference here.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Releases only this method's local reference to the message, on success or
				// failure. If the Java exception stores the message, its own reference keeps the
				// string alive.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}
}
