/*
 * Value converter that turns a pixel double into a square Size, scaled down by the current
 * ScaleProvider value, and passes values back unchanged.
 */
using System;

using Xamarin.Forms;

namespace QuareLix
{
    using Services;

    public class VariantConverter : ValueConverter<object>
    {
        protected override bool TryConvert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture, out object result)
        {
            if (null == value)
            {
                result = value;
                return false;
            }

            result = null;

            // Example: 30 with a scale of 2 gives Size(15, 15), and a zero scale gives infinite
            // sides. Any other value or target type leaves result null but still returns true.
            if (value is double && typeof(Xamarin.Forms.Size) == targetType)
            {
                var pxValue = (double)value;
                var scaledValue = pxValue / ScaleProvider.Instance.Value;
                result = new Size(scaledValue, scaledValue);
            }


            return true;
        }

        protected override bool TryConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture, out object result)
        {
            result = value;
            return true;            
        }
    }
}
