// Stands in for FFImageLoading.Forms.CachedImage: a Xamarin.Forms Image that shows its Source
// and raises Success with the picture's size once it has been read.
using System;
using Xamarin.Forms;
using FFImageLoading.Cache;
using FFImageLoading.Work;

namespace FFImageLoading.Forms
{
    public class CachedImage : Image
    {
        public static readonly BindableProperty LoadingPlaceholderProperty =
            BindableProperty.Create(nameof(LoadingPlaceholder), typeof(ImageSource), typeof(CachedImage));

        public static readonly BindableProperty ErrorPlaceholderProperty =
            BindableProperty.Create(nameof(ErrorPlaceholder), typeof(ImageSource), typeof(CachedImage));

        public static readonly BindableProperty DownsampleToViewSizeProperty =
            BindableProperty.Create(nameof(DownsampleToViewSize), typeof(bool), typeof(CachedImage), false);

        /// <summary>
        /// This stub keeps both placeholders but never shows them, unlike FFImageLoading, which
        /// shows them while loading and on error.
        /// </summary>
        public ImageSource LoadingPlaceholder
        {
            get => (ImageSource)GetValue(LoadingPlaceholderProperty);
            set => SetValue(LoadingPlaceholderProperty, value);
        }

        public ImageSource ErrorPlaceholder
        {
            get => (ImageSource)GetValue(ErrorPlaceholderProperty);
            set => SetValue(ErrorPlaceholderProperty, value);
        }

        public bool DownsampleToViewSize
        {
            get => (bool)GetValue(DownsampleToViewSizeProperty);
            set => SetValue(DownsampleToViewSizeProperty, value);
        }

        public CacheType? CacheType { get; set; }

        public event EventHandler<CachedImageEvents.SuccessEventArgs> Success;

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == SourceProperty.PropertyName)
                ReloadImage();
        }

        /// <summary>Reads the current Source again and raises Success when it is a picture.</summary>
        public async void ReloadImage()
        {
            var source = Source;
            if (Success == null)
                return;
            var size = await ImageReader.ReadSizeAsync(source);
            if (size != null && source == Source)
                Success?.Invoke(this, new CachedImageEvents.SuccessEventArgs(
                    new ImageInformation { OriginalWidth = size.Value.Width, OriginalHeight = size.Value.Height }));
        }
    }
}
