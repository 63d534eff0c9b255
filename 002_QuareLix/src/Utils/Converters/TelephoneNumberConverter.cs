/*
 * Formats a bound value as a telephone number through TelephoneNumberFormatter, using the
 * converter parameter to decide on brackets. Null in gives null out, and ConvertBack is not
 * supported.
 */
using System;
using System.Globalization;
using System.Text;
using QuareLix.Helpers;
using Xamarin.Forms;

namespace QuareLix.Utils.Converters
{
    public class TelephoneNumberConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }
            else
            {
                bool addBrackets = false;
                // Convert.ToBoolean turns a null parameter into false and accepts "true" or
                // "false" text. Other text throws FormatException, which is not caught here.
                addBrackets = System.Convert.ToBoolean(parameter);
                // ToString lets non-string values such as numbers be formatted too.
                return TelephoneNumberFormatter.Convert(value.ToString(), addBrackets);
            }
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
