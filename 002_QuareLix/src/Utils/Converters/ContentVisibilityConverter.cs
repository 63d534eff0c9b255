/*
 * Reports visibility for string content. It returns true only for a non-empty string, and
 * ConvertBack always gives null.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace QuareLix.Utils.Converters
{
	[Obsolete("Use IsEmptyToVisibilityConverter since it supports different types")]
	public class ContentVisibilityConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value == null)
			{
				return false;
			}

			// A non-string such as the int 5 becomes null through the as cast, so it reports
			// false.
			return !string.IsNullOrEmpty((value as string));
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return null;
		}
	}
}
