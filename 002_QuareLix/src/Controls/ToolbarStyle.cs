/*
 * Toolbar look: the Default style or a Transparent one.
 */
namespace QuareLix.Controls
{
    public enum ToolbarStyle
    {
        Default, Transparent
    }
}
