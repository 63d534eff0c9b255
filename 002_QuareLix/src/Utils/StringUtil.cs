using System;
using System.Text.RegularExpressions;

namespace QuareLix.Utils
{
	static class StringUtil
	{
		/// <summary>
		/// Makes first letter of the given string upper-case, even if it already is one.
		/// If the string is null then null is returned.
		/// </summary>
		public static string FirstLetterToUpper(this string str)
		{
			if (str == null)
				return null;

			// Length 0 or 1 falls through to ToUpper on the whole string, so an empty string stays
			// empty.
			if (str.Length > 1)
				return char.ToUpper(str[0]) + str.Substring(1);

			return str.ToUpper();
		}

		/// <summary>
		/// Validate a given string if this is a correct e-mail address.
		/// </summary>
		public static bool IsValidEmail(this string email)
		{
			// The pattern is unanchored, so a match anywhere in the text passes. A null email
			// throws ArgumentNullException from IsMatch.
			var pattern = @"[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?";
				
			return new Regex(pattern, RegexOptions.IgnoreCase).IsMatch(email);
		}

		public static string StripHtmlTags(this string source)
		{
			char[] array = new char[source.Length];
			int arrayIndex = 0;
			bool inside = false;

			for (int i = 0; i < source.Length; i++)
			{
				char let = source[i];
				// Text from '<' to the next '>' is dropped along with both brackets. A lone '>' is
				// dropped too, and a '<' with no '>' removes the rest.
				if (let == '<')
				{
					inside = true;
					continue;
				}
				if (let == '>')
				{
					inside = false;
					continue;
				}
				if (!inside)
				{
					array[arrayIndex] = let;
					arrayIndex++;
				}
			}

			return new string(array, 0, arrayIndex);
		}
	}
}
