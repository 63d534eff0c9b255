/*
 * Converts a pixel size, given as a double or numeric string, into a scaled size using the
 * registered IDimenUtil service. ConvertBack is not supported and returns null.
 */
using System;
using System.Globalization;
using QuareLix.Utils.Interfaces;
using Xamarin.Forms;

namespace QuareLix.Utils.Converters
{
	public class PxToScaledSizeConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			double size;

			switch (value)
			{
				case null:
					{
						return 0d;
					}
				case double dValue:
					{
						size = dValue;

						break;
					}
				case string sValue:
					{
						// double.Parse uses the current culture and throws on text that is not a
						// number.
						size = double.Parse(sValue);

						break;
					}
				default:
					{
						// Other types, such as a boxed int, are not converted and give 0.
						return 0d;
					}
			}

			return DependencyService.Get<IDimenUtil>().PxToScaled(size);
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return null;
		}
	}
}
