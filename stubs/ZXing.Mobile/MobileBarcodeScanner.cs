// Stands in for ZXing.Mobile.MobileBarcodeScanner: the camera scanner. There is no camera here:
// a scan reads the picture file given through QUARELIX_SCAN (its path) with ZXing.Net; with no
// picture, or none with a code in it, the scan ends as if the user cancelled it (null).
using System;
using System.IO;
using System.Threading.Tasks;
using SkiaSharp;

namespace ZXing.Mobile
{
    public class MobileBarcodeScanner
    {
        public static void Initialize(Android.App.Application application)
        {
        }

        public Task<Result> Scan()
        {
            var path = Environment.GetEnvironmentVariable("QUARELIX_SCAN");
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return Task.FromResult<Result>(null);
            using (var picture = SKBitmap.Decode(path))
            {
                if (picture == null)
                    return Task.FromResult<Result>(null);
                var pixels = picture.Pixels;
                var gray = new byte[pixels.Length];
                for (var i = 0; i < pixels.Length; i++)
                    gray[i] = (byte)((pixels[i].Red * 299 + pixels[i].Green * 587 + pixels[i].Blue * 114) / 1000);
                var source = new RGBLuminanceSource(gray, picture.Width, picture.Height, RGBLuminanceSource.BitmapFormat.Gray8);
                return Task.FromResult(new BarcodeReaderGeneric().Decode(source));
            }
        }
    }
}
