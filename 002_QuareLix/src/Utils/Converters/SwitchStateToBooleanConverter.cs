/*
 * Links a bool to the two-sided Option state of a switch control: true maps to Right, and false or
 * null maps to Left.
 */
using QuareLix.Controls;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace QuareLix.Utils.Converters
{
	public class SwitchStateToBooleanConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value == null)
			{
				return Option.Left;
			}

			// A non-bool value throws here.
			return ((bool)value) ? Option.Right : Option.Left;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// A value that is not an Option becomes null through the as cast and compares unequal,
			// so it gives false.
			return (value as Option?) == Option.Right;
		}
	}
}
