/*
 * Opens an embedded resource of this assembly whose manifest name ends with the given name. The
 * assembly and its resource names are cached on the first call.
 */
using System;
using System.Linq;
using System.IO;
using System.Reflection;

namespace QuareLix.Utils
{
	public static class ResourceLoader
	{
		private static Assembly _assembly;
		private static string[] _availableResources;

		public static Stream Load(string name)
		{
			if (_assembly == null)
			{
				_assembly = typeof(ResourceLoader).GetTypeInfo().Assembly;
				_availableResources = _assembly.GetManifestResourceNames();
			}

			// Uses an ordinal suffix match. If several names end with it, the first listed one is
			// used; if none does, the method returns null.
			var resourceName = _availableResources.FirstOrDefault(v => v.EndsWith(name,StringComparison.Ordinal));
			if (resourceName == null)
			{
				return null;
			}

			return _assembly.GetManifestResourceStream(resourceName);
		}
	}
}
