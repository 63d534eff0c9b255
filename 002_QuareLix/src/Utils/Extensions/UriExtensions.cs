/*
 * Parses a Uri's query string into a dictionary of decoded keys and values.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuareLix.Utils.Extensions
{
	public static class UriExtensions
	{
		public static Dictionary<string, string> DecodeQueryParameters(this Uri uri)
		{
			if (uri == null) throw new ArgumentNullException("uri");

			if (uri.Query.Length == 0)
				return new Dictionary<string, string>();

			// Pairs are split on '&' or ';'. Splitting on '=' removes empty parts, so "=v" becomes
			// the key "v" with an empty value. "c=1=2" rejoins its tail as "1=2", and "flag" gives
			// "". Keys are unescaped after splitting. Repeated keys are joined with commas, so
			// "?a=1&a=2" gives a="1,2".
			return uri.Query.TrimStart('?')
				.Split(new[] { '&', ';' }, StringSplitOptions.RemoveEmptyEntries)
				.Select(parameter => parameter.Split(new[] { '=' }, StringSplitOptions.RemoveEmptyEntries))
				.GroupBy(parts => Uri.UnescapeDataString(parts[0]),
					parts => Uri.UnescapeDataString(parts.Length > 2
						 ? string.Join("=", parts, 1, parts.Length - 1)
						 : (parts.Length > 1 ? parts[1] : "")))
				.ToDictionary(grouping => grouping.Key,
					grouping => string.Join(",", grouping));
		}
	}
}
