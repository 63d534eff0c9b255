/*
 * An ActivityIndicator that centres itself on iOS and Android and fills its space on every other
 * platform, chosen once in the constructor from Device.RuntimePlatform.
 */
using Xamarin.Forms;

namespace QuareLix.Controls
{
  public class WaitIndicator : ActivityIndicator
  {
    public WaitIndicator()
    {
            switch (Device.RuntimePlatform)
            {
                case "iOS":
                case "Android":
                    this.VerticalOptions = LayoutOptions.CenterAndExpand;
                    this.HorizontalOptions = LayoutOptions.CenterAndExpand;
                    return;
                // Any other platform string, including unknown ones, lands here.
                default:
                    this.VerticalOptions = LayoutOptions.FillAndExpand;
                    this.HorizontalOptions = LayoutOptions.FillAndExpand;
                    return;
            }
        }
  }
}
