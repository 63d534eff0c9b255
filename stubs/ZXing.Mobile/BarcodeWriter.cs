// Stands in for ZXing.Mobile.BarcodeWriter: ZXing.Net's barcode writer giving an Android Bitmap.
// ZXing.Net encodes; the black and white modules are drawn with SkiaSharp into a PNG, which the
// Android stand-in's BitmapFactory takes as the Bitmap.
using System.IO;
using Android.Graphics;
using SkiaSharp;
using ZXing.Common;
using ZXing.Rendering;

namespace ZXing.Mobile
{
    public class BarcodeWriter : BarcodeWriter<Bitmap>
    {
        public BarcodeWriter()
        {
            Renderer = new BitmapRenderer();
        }

        class BitmapRenderer : IBarcodeRenderer<Bitmap>
        {
            public Bitmap Render(BitMatrix matrix, BarcodeFormat format, string content) => Render(matrix, format, content, null);

            public Bitmap Render(BitMatrix matrix, BarcodeFormat format, string content, EncodingOptions options)
            {
                using (var picture = new SKBitmap(matrix.Width, matrix.Height))
                {
                    for (var y = 0; y < matrix.Height; y++)
                        for (var x = 0; x < matrix.Width; x++)
                            picture.SetPixel(x, y, matrix[x, y] ? SKColors.Black : SKColors.White);
                    using (var image = SKImage.FromBitmap(picture))
                    using (var png = image.Encode(SKEncodedImageFormat.Png, 100))
                        return BitmapFactory.DecodeStream(new MemoryStream(png.ToArray()));
                }
            }
        }
    }
}
