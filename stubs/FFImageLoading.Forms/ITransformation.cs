// Stands in for FFImageLoading.Work.ITransformation: what a transformation is (the app names
// them only in XAML, for the crop view's preview).
namespace FFImageLoading.Work
{
    public interface ITransformation
    {
    }
}
