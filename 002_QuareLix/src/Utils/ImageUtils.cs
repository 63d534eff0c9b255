namespace QuareLix.Utils
{
    using QuareLix.Enums;

    using Xamarin.Forms;

    /// <summary>
    /// The image utils.
    /// </summary>
    public static class ImageUtils
    {
        #region Constants

        /// <summary>
        /// The image ext.
        /// </summary>
        private const string IMAGE_EXT = ".png";

        /// <summary>
        /// The light theme.
        /// </summary>
        private const string LIGHT_THEME = "_light";

        /// <summary>
        /// The dark theme.
        /// </summary>
        private const string DARK_THEME = "_dark";

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// The resolve image source.
        /// </summary>
        /// <param name="baseImageName">
        /// The base image name.
        /// </param>
        /// <param name="isThemed">
        /// The is themed.
        /// </param>
        /// <returns>
        /// The <see cref="FileImageSource"/>.
        /// </returns>
        public static FileImageSource ResolveImageSource(string baseImageName, bool isThemed, bool isPrefix = true)
        {
            if (!isThemed)
            {
                // Unthemed names have no suffix, e.g. "icon" becomes "icon.png".
                return ResolveUnthemed(baseImageName, isPrefix);
            }

            return ResolveThemed(baseImageName, isPrefix);
        }

        #endregion

        #region Methods

        /// <summary>
        /// The resolve themed.
        /// </summary>
        /// <param name="baseImageName">
        /// The base image name.
        /// </param>
        /// <param name="isPrefix">
        /// The is prefix.
        /// </param>
        /// <returns>
        /// The <see cref="FileImageSource"/>.
        /// </returns>
        private static FileImageSource ResolveThemed(string baseImageName, bool isPrefix)
        {
            // isPrefix is passed on but the name is built the same way whatever its value.
            return new FileImageSource { File = GetfileThemed(baseImageName, isPrefix) };
        }

        /// <summary>
        /// The get filename themed.
        /// </summary>
        /// <param name="baseImageName">
        /// The base image name.
        /// </param>
        /// <param name="isPrefix">
        /// The is prefix.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        private static string GetfileThemed(string baseImageName, bool isPrefix)
        {
            // The theme is read on each call, so the file follows the current theme, e.g. "icon"
            // becomes "icon_dark.png".
            var themedImageSuffix = ResolveThemeSuffix(App.CurrentTheme);

            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                case Device.Android:
                    return baseImageName + themedImageSuffix + IMAGE_EXT;
                // On platforms other than iOS and Android the file is null, so no image is shown.
                default:
                    return null;
            }
        }

        /// <summary>
        /// The resolve unthemed.
        /// </summary>
        /// <param name="baseImageName">
        /// The base image name.
        /// </param>
        /// <param name="isPrefix">
        /// The is prefix.
        /// </param>
        /// <returns>
        /// The <see cref="FileImageSource"/>.
        /// </returns>
        private static FileImageSource ResolveUnthemed(string baseImageName, bool isPrefix)
        {
            return new FileImageSource { File = GetfileUnthemed(baseImageName, isPrefix) };
        }

        /// <summary>
        /// The get filename unthemed.
        /// </summary>
        /// <param name="baseImageName">
        /// The base image name.
        /// </param>
        /// <param name="isPrefix">
        /// The is prefix.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        private static string GetfileUnthemed(string baseImageName, bool isPrefix)
        {
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                case Device.Android:
                    return baseImageName + IMAGE_EXT;
                default:
                    return null;
            }
        }

        /// <summary>
        /// The resolve theme suffix.
        /// </summary>
        /// <param name="currentTheme">
        /// The current theme.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        private static string ResolveThemeSuffix(AppTheme currentTheme)
        {
            switch (currentTheme)
            {
                case AppTheme.Light:
                    return LIGHT_THEME;
                case AppTheme.Dark:
                    return DARK_THEME;
            }
            // An unknown theme gives no suffix, which falls back to the unthemed file name.
            return string.Empty;
        }

        #endregion
    }
}
