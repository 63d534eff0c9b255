// Stands in for FFImageLoading.Transformations.CircleTransformation: the round preview that the
// avatar crop page asks of its crop view.
using FFImageLoading.Work;

namespace FFImageLoading.Transformations
{
    public class CircleTransformation : ITransformation
    {
    }
}
