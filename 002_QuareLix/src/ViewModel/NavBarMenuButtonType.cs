/*
 * Kinds of nav bar menu button; Drawer is 0 and None is 3.
 */
namespace QuareLix.ViewModel
{
  public enum NavBarMenuButtonType
  {
    Drawer,
    Back,
    Cancel,
    None
  }
}
