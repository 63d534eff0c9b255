/*
 * Sets the locale from a string and returns the current CultureInfo.
 */
namespace QuareLix.Utils.Interfaces
{
    using System.Globalization;

    public interface ILocalize
    {
        void SetLocale(string locale);

        CultureInfo GetCurrentCultureInfo();
    }
}
