/*
 * Checks whether an enum value equals any listed value. Values of different enum types never
 * match, even with the same number, and an empty list gives false.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Converters;
using Xamarin.Forms;

namespace QuareLix.Utils.Extensions
{
	public static class EnumExtensions
	{
		public static bool IsOneOf(this Enum enumeration, params Enum[] enums)
		{
			return enums.Contains(enumeration);
		}
	}
}
