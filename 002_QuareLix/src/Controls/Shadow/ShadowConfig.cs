/*
 * Shadow settings: which sides a shadow is drawn on, and a Default or Clickable shadow type.
 */
namespace QuareLix.Controls.Shadow
{
    public enum ShadowSides
    {
        Left, Top, Right, Bottom, All, None
    };
    public enum ShadowType
    {
        Default, Clickable
    }
}
