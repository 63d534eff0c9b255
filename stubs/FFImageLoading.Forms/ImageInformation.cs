// Stands in for FFImageLoading.Work.ImageInformation: the size of a loaded picture.
namespace FFImageLoading.Work
{
    public class ImageInformation
    {
        public int OriginalWidth { get; set; }
        public int OriginalHeight { get; set; }
    }
}
