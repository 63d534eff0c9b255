/*
 * Enumerates three button positions, Top, Middle and Bottom, to mark the active one.
 */
namespace QuareLix.Controls
{
    public enum ActiveButton
    {
        Top,
        Middle,
        Bottom
    }
}
