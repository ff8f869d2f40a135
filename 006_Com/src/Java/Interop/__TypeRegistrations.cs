/*
 * Registers no Java package mappings, because both arrays given to RegisterPackages are empty.
 * Lookup maps a Java type name to a managed Type and returns null when no mapping exists.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {

		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Style", "IDE0060:Remove unused parameter", Justification = "Generated code.")]
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (new string[]{
			}, new Converter<string, Type>[]{
			});
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			var type = TypeManager.LookupTypeMapping (mappings, javaType);
			if (type == null) {
				return null;
			}
			return Type.GetType (type);
		}
	}
}
