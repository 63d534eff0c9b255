/*
 * Registers an empty set of Java packages and converters with TypeManager, and maps a Java type
 * name through a mapping table to a .NET Type, or null.
 */
using System;

namespace Java.Interop
{
	class __TypeRegistrations {
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new string [] {},
					new Converter <string, Type>[] {
					}
			);
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			var type = TypeManager.LookupTypeMapping (mappings, javaType);
			return type == null ? null : Type.GetType (type);
		}
	}
}
