/*
 * Turns hex strings into Colors for bindings and formats Colors back into ARGB hex strings.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace QuareLix.Utils.Converters
{
    public class HexColorConverter : IValueConverter
    {
        #region IValueConverter implementation


        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is string)
            {
                // Color.FromHex parses the text; any string value reaches this call.
                return Color.FromHex(value.ToString());
            }
            // Null and every non-string value give a transparent color.
            return Color.Transparent;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unboxing needs a Color; null or any other type throws here.
            Color color = (Color)value;

            int r = (int)(color.R * 255);
            int g = (int)(color.G * 255);
            int b = (int)(color.B * 255);
            int a = (int)(color.A * 255);
            // Each channel is scaled by 255 and truncated, with alpha first; opaque red gives
            // "#FFFF0000".
            return $"#{a:X2}{r:X2}{g:X2}{b:X2}";
        }

        #endregion
    }
}
