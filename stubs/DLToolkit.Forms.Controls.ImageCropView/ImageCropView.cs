// Stands in for DLToolkit.Forms.Controls.ImageCropView: an image view whose picture can be taken
// out as a JPEG of the view's shape. Nothing pans or zooms here, so the crop is the centre of the
// picture, as large as the shape allows, scaled to the asked size (SkiaSharp does the work).
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using FFImageLoading.Forms;
using FFImageLoading.Work;
using SkiaSharp;
using Xamarin.Forms;

namespace DLToolkit.Forms.Controls
{
    public class ImageCropView : Image
    {
        public ImageCropView()
        {
            Aspect = Aspect.AspectFill;
        }

        public List<ITransformation> PreviewTransformations { get; } = new List<ITransformation>();

        public async Task<Stream> GetImageAsJpegAsync(int quality, int maxWidth, int maxHeight)
        {
            var data = await ImageReader.ReadAsync(Source);
            using (var picture = data == null ? null : SKBitmap.Decode(data))
            using (var crop = new SKBitmap(maxWidth, maxHeight))
            using (var canvas = new SKCanvas(crop))
            {
                if (picture == null)
                    return null;
                var scale = System.Math.Min(picture.Width / (float)maxWidth, picture.Height / (float)maxHeight);
                var width = maxWidth * scale;
                var height = maxHeight * scale;
                var from = SKRect.Create((picture.Width - width) / 2, (picture.Height - height) / 2, width, height);
                using (var image = SKImage.FromBitmap(picture))
                    canvas.DrawImage(image, from, SKRect.Create(maxWidth, maxHeight), new SKSamplingOptions(SKFilterMode.Linear, SKMipmapMode.Linear));
                canvas.Flush();
                using (var cropped = SKImage.FromBitmap(crop))
                using (var jpeg = cropped.Encode(SKEncodedImageFormat.Jpeg, quality))
                    return new MemoryStream(jpeg.ToArray());
            }
        }
    }
}
