/*
 * Negates a bound bool in both directions.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace QuareLix.Utils.Converters
{
	public class InvertBoolenConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value is bool)
			{
				return !(bool)value;
			}

			// A non-bool value passes through unchanged.
			return value;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Unlike Convert, this casts without checking, so a null or non-bool value throws.
			return !(bool)value;
		}
	}
}
