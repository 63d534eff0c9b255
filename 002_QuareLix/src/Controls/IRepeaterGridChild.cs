/*
 * Lets a repeater grid child supply the Xamarin.Forms DataTemplate used to render it.
 */
using Xamarin.Forms;

namespace QuareLix.Controls
{
    public interface IRepeaterGridChild
    {
        DataTemplate Template();
    }
}
