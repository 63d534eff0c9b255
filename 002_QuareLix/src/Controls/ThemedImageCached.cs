/*
 * Cached image whose picture is resolved from a string key through ImageUtils.ResolveImageSource,
 * optionally following the app's current theme. Changes to ThemedSource or IsThemed, and theme
 * switches while IsThemed is true, all go to UpdateImage. It compares against the last resolved
 * source, theme and flag and rebuilds Source only when one of them differs.
 */
using FFImageLoading.Forms;
using QuareLix.Enums;
using QuareLix.Utils;
using Xamarin.Forms;

namespace QuareLix.Controls
{
    public class ThemedImageCached : CachedImage
    {
        public static readonly BindableProperty ThemedSourceProperty =
            BindableProperty.Create(nameof(ThemedSource), typeof(string), typeof(ThemedImageCached), string.Empty,
                BindingMode.TwoWay, null, (bindable, oldValue, newValue) => ((ThemedImageCached)bindable).UpdateImage());

        public static readonly BindableProperty IsThemedProperty =
            BindableProperty.Create(nameof(IsThemed), typeof(bool), typeof(ThemedImageCached), false,
                BindingMode.TwoWay, null, (bindable, oldValue, newValue) => ((ThemedImageCached)bindable).UpdateImage());

        /// <summary>
        /// These record the inputs behind the last resolved Source; _currentThemedSource is null
        /// whenever nothing is resolved, which forces the next update to resolve.
        /// </summary>
        private AppTheme? _currentAppTheme = null;
        private string _currentThemedSource;
        private bool _isThemed;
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

        public ThemedImageCached()
        {
            // Subscribes to the app-wide theme event holding this control only weakly, so a closed
            // page's image can be collected; the handler then removes itself.
            App.OnCurrentThemeChangedWeakly(this, image => image.OnThemeChanged());
        }

        /// <summary>
        /// Non-themed images are left as they are on theme switches; a later change to ThemedSource
        /// or IsThemed still runs UpdateImage.
        /// </summary>
        private void OnThemeChanged()
        {
            if (IsThemed)
            {
                UpdateImage();
            }
        }

        private void UpdateImage()
        {
            var themedSource = ThemedSource;

            // Exits early only when all four inputs match. For example, the same source under a
            // different App.CurrentTheme falls through and resolves again.
            if (_currentThemedSource != null &&
                _currentAppTheme == App.CurrentTheme &&
                _currentThemedSource.Equals(themedSource) &&
                _isThemed == IsThemed)
            {
                //URL is the same, nothing changed
                return;
            }

            // Null or empty clears the image; _currentAppTheme and _isThemed keep old values, but
            // the null _currentThemedSource already defeats the early exit above.
            if (string.IsNullOrEmpty(themedSource))
            {
                _currentThemedSource = null;
                Source = null;
            }
            else
            {
                Source = ImageUtils.ResolveImageSource(ThemedSource, IsThemed, true);
                // Recorded only after Source is assigned, so the snapshot matches what is shown
                // and the next identical request returns early.
                _currentAppTheme = App.CurrentTheme;
                _currentThemedSource = themedSource;
                _isThemed = IsThemed;
            }
        }
    }
}
