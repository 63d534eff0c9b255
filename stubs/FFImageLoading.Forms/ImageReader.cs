// Stands in for FFImageLoading's image loader: opens the data of a Xamarin.Forms ImageSource
// (file, web address or stream) and reads the picture's size with SkiaSharp.
using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using SkiaSharp;
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    internal static class ImageReader
    {
        static readonly HttpClient http = new HttpClient();

        /// <summary>The bytes of the source, or null when there are none to be had.</summary>
        internal static async Task<byte[]> ReadAsync(ImageSource source)
        {
            try
            {
                Stream stream = null;
                switch (source)
                {
                    case FileImageSource file when File.Exists(file.File):
                        stream = File.OpenRead(file.File);
                        break;
                    case UriImageSource uri when uri.Uri != null:
                        return await http.GetByteArrayAsync(uri.Uri).ConfigureAwait(false);
                    case StreamImageSource streamSource when streamSource.Stream != null:
                        stream = await streamSource.Stream(CancellationToken.None).ConfigureAwait(false);
                        break;
                }
                if (stream == null)
                    return null;
                using (stream)
                using (var memory = new MemoryStream())
                {
                    await stream.CopyToAsync(memory).ConfigureAwait(false);
                    return memory.ToArray();
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        internal static async Task<SKSizeI?> ReadSizeAsync(ImageSource source)
        {
            var data = await ReadAsync(source);
            try
            {
                using (var codec = data == null ? null : SKCodec.Create(new MemoryStream(data)))
                    return codec?.Info.Size;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
