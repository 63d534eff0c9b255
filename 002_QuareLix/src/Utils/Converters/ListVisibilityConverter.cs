/*
 * Older list-only visibility check: it returns true only for an IList with at least one item. Null
 * and non-list values return false, and ConvertBack always gives null.
 */
using System;
using System.Collections;
using System.Globalization;
using Xamarin.Forms;

namespace QuareLix.Utils.Converters
{
	[Obsolete("Use IsEmptyToVisibilityConverter since it supports different types")]
	public class ListVisibilityConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if(value == null)
			{
				return false;
			}

			if (value is IList)
			{
				return ((IList)value).Count > 0;
			}

			return false;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return null;
		}
	}
}
