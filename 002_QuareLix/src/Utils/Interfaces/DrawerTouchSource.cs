/*
 * Names the touch source for drawer handling; Detail is 0 and None is 3.
 */
namespace QuareLix.Utils.Interfaces
{
    public enum DrawerTouchSource
    {
        Detail,
        Master,
        DetailOverlay,
        None
    }
}
