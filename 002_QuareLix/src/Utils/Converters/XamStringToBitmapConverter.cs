/*
 * Turns a bound string into something an Image can show. Web addresses become Uri image sources,
 * names ending in .png are returned unchanged, and anything else is treated as Base64 image data.
 * Null input, or a failure while building the stream source, gives null.
 */
using System;
using System.Globalization;
using System.IO;
using Xamarin.Forms;

namespace QuareLix.Utils.Converters
{
	public class XamStringToBitmapConverter : IValueConverter
	{
		private const string HTTP = "http://";
		private const string HTTPS = "https://";
		private const string WWW = "www.";
		private const string IMAGE_EXT = ".png";

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value != null)
			{
				string imageSource = value.ToString();

				// The address check runs before the .png check, so a remote PNG address still
				// becomes a Uri source.
				if (imageSource.StartsWith(HTTP, StringComparison.OrdinalIgnoreCase) ||
					imageSource.StartsWith(HTTPS, StringComparison.OrdinalIgnoreCase) ||
					imageSource.StartsWith(WWW, StringComparison.OrdinalIgnoreCase))
				{
					var uriString = imageSource.StartsWith(WWW, StringComparison.OrdinalIgnoreCase) ? HTTP + imageSource : imageSource;
					// This line is outside the try, so a malformed address throws
					// UriFormatException to the caller.
					return ImageSource.FromUri(new Uri(uriString, UriKind.Absolute));
				}

				if (imageSource.EndsWith(IMAGE_EXT, StringComparison.OrdinalIgnoreCase))
				{
					return imageSource;
				}

				try
				{
					// Decoding is deferred into the stream factory, so bad Base64 surfaces only
					// when the image loads.
					return ImageSource.FromStream(() =>
					{
						try
						{
							return new MemoryStream(System.Convert.FromBase64String(imageSource));
						}
						catch (Exception ex)
						{
							// Failed decoding is logged and the factory returns null, so no image
							// is shown.
							Log.e(null, "Error while creating BitmapImage from Base64 string2.", ex);
						}
						return null;
					});
				}
				catch (Exception ex)
				{
					// This catch covers only FromStream itself, not the later decoding.
					Log.e(null, "Error while creating BitmapImage from Base64 string.", ex);
				}
			}
			return null;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return null;
		}
	}
}
