using System.Globalization;
using System.Threading;
using QuareLix.Droid.Impl;
using QuareLix.Utils.Interfaces;
using Xamarin.Forms;

[assembly: Dependency(typeof(Localize))]
namespace QuareLix.Droid.Impl
{
    /// <summary>
    /// The app culture; until a locale is set it is the device's.
    /// </summary>
    public class Localize : ILocalize
    {
        public void SetLocale(string locale)
        {
            // Android writes locales as pl_PL; .NET wants pl-PL.
            var culture = new CultureInfo(locale.Replace("_", "-"));
            CultureInfo.DefaultThreadCurrentCulture = culture;
            CultureInfo.DefaultThreadCurrentUICulture = culture;
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
        }

        public CultureInfo GetCurrentCultureInfo()
        {
            return CultureInfo.CurrentUICulture;
        }
    }
}
