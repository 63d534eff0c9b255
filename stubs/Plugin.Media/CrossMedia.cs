// Stands in for Plugin.Media.CrossMedia: the phone's camera and gallery. There is no camera here:
// a photo is taken or picked only when a picture file was given through QUARELIX_PHOTO (its path);
// otherwise the call ends as if the user cancelled, with no photo.
using System;
using System.IO;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media
{
    public static class CrossMedia
    {
        public static IMedia Current { get; } = new GivenFileMedia();

        class GivenFileMedia : IMedia
        {
            public Task<bool> Initialize() => Task.FromResult(true);

            public bool IsPickPhotoSupported => true;

            public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options) => Task.FromResult(GivenFile());

            public Task<MediaFile> PickPhotoAsync(PickMediaOptions options) => Task.FromResult(GivenFile());

            static MediaFile GivenFile()
            {
                var path = Environment.GetEnvironmentVariable("QUARELIX_PHOTO");
                return !string.IsNullOrEmpty(path) && File.Exists(path) ? new MediaFile(path) : null;
            }
        }
    }
}
