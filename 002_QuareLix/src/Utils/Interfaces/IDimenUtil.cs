/*
 * Converts between pixels and scaled units in both directions and returns a float pixel
 * multiplier.
 */
namespace QuareLix.Utils.Interfaces
{
    public interface IDimenUtil
    {
        double PxToScaled(double px);

        double ScaledToPx(double scaled);

        float PixelMultiplier();
    }
}
