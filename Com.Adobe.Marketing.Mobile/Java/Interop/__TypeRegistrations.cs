/*
 * Registers package-to-type lookups with TypeManager, but both arrays are empty, so nothing is
 * added; Lookup maps a Java type name to a managed Type or returns null.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			global::Java.Interop.TypeManager.RegisterPackages (
				new string[] {

				},
				new global::System.Converter<string, global::System.Type> [] {

				}
			);
		}

		static Type? Lookup (string[] mappings, string javaType)
		{
			string? r = global::Java.Interop.TypeManager.LookupTypeMapping (mappings, javaType);
			if (r == null) return null;
			return global::System.Type.GetType (r);
		}
	}
}
