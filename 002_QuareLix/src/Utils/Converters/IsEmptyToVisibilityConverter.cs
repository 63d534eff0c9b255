/*
 * Decides whether to show an element from whether its bound value counts as empty. It handles
 * null, strings, lists, TimeSpans and anything whose text parses as a decimal. A converter
 * parameter of "true" flips the result.
 */
using System;
using System.Collections;
using System.Globalization;
using Xamarin.Forms;

namespace QuareLix.Utils.Converters
{
	public class IsEmptyToVisibilityConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			var reverseVisibility = false;
			if (parameter != null)
			{
				// An unparseable parameter leaves reverseVisibility false, because TryParse writes
				// false when it fails.
				bool.TryParse(parameter.ToString(), out reverseVisibility);
			}

			if (value == null)
			{
				// Null counts as empty, so it is hidden normally and shown when reversed.
				return reverseVisibility;
			}

			if (value is string)
			{
				// A blank string counts as empty.
				return (!string.IsNullOrWhiteSpace((string)value)) ^ reverseVisibility;
			}

			if (value is IList)
			{
				// An empty list flips to visible when reversed; a list of three items gives false
				// when reversed.
				var empty = ((IList)value).Count == 0;
				if (reverseVisibility) empty = !empty;

				return !empty;
			}

			if (value is TimeSpan)
			{
				if (reverseVisibility)
				{
					return (TimeSpan)value == TimeSpan.Zero;
				}
				else
				{
					return (TimeSpan)value != TimeSpan.Zero;
				}
			}

			// Strings are handled earlier, so "0" is visible; but the int 0 reaches this line, and
			// its text "0" gives 0, which is hidden. A negative number also counts as empty.
			if (Decimal.TryParse(value.ToString(), out decimal number))
			{
				if (reverseVisibility)
				{
					return number <= Decimal.Zero;
				}
				else
				{
					return number > Decimal.Zero;
				}
			}

			// Any other non-null object counts as non-empty.
			return !reverseVisibility;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
