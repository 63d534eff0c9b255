namespace QuareLix.Utils
{
    using QuareLix.Utils.Interfaces;

    using Xamarin.Forms;

    /// <summary>
    /// The html cleaner.
    /// </summary>
    public static class HtmlCleaner
    {
        /// <summary>
        /// The strip h tml.
        /// </summary>
        /// <param name="inputString">
        /// The input string.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        public static string StripHTML(this string inputString)
        {
            // Empty or null input returns an empty string without calling the platform service.
            if (string.IsNullOrEmpty(inputString))
            {
                return string.Empty;
            }

            // Stripping is done by the platform implementation registered for IPlatformUtils.
            return
                DependencyService.Get<IPlatformUtils>().StripHTML(inputString);
        }
    }
}
