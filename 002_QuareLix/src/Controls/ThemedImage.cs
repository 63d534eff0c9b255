/*
 * An image control that resolves its Source from the ThemedSource string and the IsThemed flag
 * through ImageUtils.ResolveImageSource. Changing either bindable property reloads it, and an app
 * theme change reloads it only when IsThemed is true. ReloadImage records the theme, source string
 * and flag it last used, so a trigger with unchanged inputs leaves Source alone.
 */
using QuareLix.Enums;
using QuareLix.Utils;
using Xamarin.Forms;

namespace QuareLix.Controls
{
    public class ThemedImage : MOImageBase
    {
        private AppTheme? _currentAppTheme = null;
        /// <summary>
        /// Stays null until a non-empty source has been loaded, and null always makes ReloadImage
        /// go on past the cache check.
        /// </summary>
        private string _currentThemedSource = null!;
        private bool _isThemed = false;

        public static readonly BindableProperty ThemedSourceProperty = BindableProperty.Create(nameof(ThemedSource), typeof(string), typeof(ThemedImage), string.Empty, propertyChanged: (bindable, oldValue, newValue) =>
        {
            ThemedImage themedImage = (ThemedImage)bindable;

            themedImage.ReloadImage();
        });

        public static readonly BindableProperty IsThemedProperty = BindableProperty.Create(nameof(IsThemed), typeof(bool), typeof(ThemedImage), false, propertyChanged: (bindable, oldValue, newValue) =>
        {
            ThemedImage themedImage = (ThemedImage)bindable;

            themedImage.ReloadImage();
        });

        public string ThemedSource
        {
            get => (string)GetValue(ThemedSourceProperty);
            set => SetValue(ThemedSourceProperty, value);
        }

        public bool IsThemed
        {
            get => (bool)GetValue(IsThemedProperty);
            set => SetValue(IsThemedProperty, value);
        }

        public ThemedImage()
        {
            App.OnCurrentThemeChangedWeakly(this, image => image.OnThemeChanged());
        }

        private void OnThemeChanged()
        {
            if (IsThemed)
            {
                ReloadImage();
            }
        }

        private void ReloadImage()
        {
            string source = ThemedSource;

            // Skips the reload only when all three recorded values still match the current theme,
            // source and flag.
            if (_currentThemedSource != null && _currentAppTheme == App.CurrentTheme && 
                _currentThemedSource.Equals(source) && _isThemed == IsThemed)
            {
                return;
            }

            // Clearing the recorded source as well as Source means the next non-empty value is
            // always resolved again.
            if (string.IsNullOrEmpty(source))
            {
                _currentThemedSource = null!;
                Source = null!;
                return;
            }

            Source = ImageUtils.ResolveImageSource(ThemedSource, IsThemed, true);

            // This is to avoid loop.
            _currentAppTheme = App.CurrentTheme;
            _currentThemedSource = source;
            _isThemed = IsThemed;
        }
    }
}
