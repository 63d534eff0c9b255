/*
 * Registers one Java package with the type manager, so Java class names in it can be turned into
 * managed types. The package's mapping table is built lazily on the first lookup.
 */
using System;
using System.Linq;
using Android.Runtime;
using Java.Interop;


namespace Java.Interop {
	class __TypeRegistrations {

		static string[] package_com_telvilin_sdk_core_utils_mappings;

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new[] {
						"com/telvilin/sdk/core/utils",
					},
					new [] {
						new global::System.Converter<string, global::System.Type> (lookup_com_telvilin_sdk_core_utils_package),
					});
		}

		/// <summary>
		/// Returns null when `javaType` has no entry; otherwise `Type.GetType` loads the managed
		/// name from the matched entry and also gives null if that type cannot be found.
		/// </summary>
		static global::System.Type Lookup (string[] mappings, string javaType)
		{
			var mapping = TypeManager.LookupTypeMapping (mappings, javaType);
			if (mapping == null)
				return null;
			return global::System.Type.GetType (mapping);
		}

		static global::System.Type lookup_com_telvilin_sdk_core_utils_package (string klass)
		{
			// Built on the first lookup and kept for later ones; each entry pairs a Java class
			// name with the managed type name after the colon.
			if (package_com_telvilin_sdk_core_utils_mappings == null) {
				package_com_telvilin_sdk_core_utils_mappings = new string[]{
					"com/telvilin/sdk/core/utils/Lh:Com.Telvilin.Sdk.Core.Utils.Lh",
				};
			}
			return Lookup (package_com_telvilin_sdk_core_utils_mappings, klass);
		}
	}
}
