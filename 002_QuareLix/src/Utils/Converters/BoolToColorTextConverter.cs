/*
 * Maps a bound value to one of two configurable colors. Only a boxed false yields FalseColor;
 * true, null and any non-bool value yield TrueColor.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace QuareLix.Utils.Converters
{
	public class BoolToColorTextConverter : IValueConverter
	{
		public Color TrueColor { get; set; }
		public Color FalseColor { get; set; }

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value is bool && !((bool)value)) return FalseColor;

			return TrueColor;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Hands the color back unchanged rather than turning it into a bool.
			return value;
		}
	}
}
