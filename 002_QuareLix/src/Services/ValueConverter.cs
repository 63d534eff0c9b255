using System;
using System.Globalization;
using Xamarin.Forms;

namespace QuareLix.Services
{
    /// <summary>
    /// A value converter whose subclasses say through TryConvert whether they converted; if not,
    /// the value is passed on unchanged.
    /// </summary>
    public abstract class ValueConverter<T> : IValueConverter
    {
        protected abstract bool TryConvert(object value, Type targetType, object parameter, CultureInfo culture, out T result);

        protected abstract bool TryConvertBack(object value, Type targetType, object parameter, CultureInfo culture, out T result);

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return TryConvert(value, targetType, parameter, culture, out T result) ? result : value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return TryConvertBack(value, targetType, parameter, culture, out T result) ? result : value;
        }
    }

    /// <summary>
    /// The display's scale: pixels per scaled unit.
    /// </summary>
    public class ScaleProvider
    {
        public static ScaleProvider Instance { get; } = new ScaleProvider();

        public double Value => DependencyService.Get<QuareLix.Utils.Interfaces.IDimenUtil>().ScaledToPx(1);
    }
}
