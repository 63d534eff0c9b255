/*
 * Exposes bar text, bar background and page background colors as settable Xamarin.Forms Color
 * properties.
 */
namespace QuareLix.View
{
  using Xamarin.Forms;

  public interface IBasePage
  {
    Color BarTextColor { get; set; }

    Color BarBackgroundColor { get; set; }

    Color BackgroundColor { get; set; }
  }
}
