// Stands in for Java.Interop.TypeManager of Mono.Android: the table that maps Java class names to the
// managed types of a binding assembly (filled by the assembly's __TypeRegistrations).
using System;
using System.Collections.Generic;

namespace Java.Interop
{
	public static class TypeManager
	{
		static readonly Dictionary<string, Converter<string, Type>> packageLookup = new Dictionary<string, Converter<string, Type>> ();

		public static void RegisterPackages (string [] packages, Converter<string, Type> [] lookups)
		{
			lock (packageLookup)
				for (int i = 0; i < packages.Length; i++)
					packageLookup [packages [i]] = lookups [i];
		}

		// Each mapping is "java/class/Name:Managed.Type.Name".
		public static string LookupTypeMapping (string [] mappings, string javaType)
		{
			foreach (var mapping in mappings) {
				int colon = mapping.IndexOf (':');
				if (colon == javaType.Length && string.CompareOrdinal (mapping, 0, javaType, 0, colon) == 0)
					return mapping.Substring (colon + 1);
			}
			return null;
		}
	}
}
