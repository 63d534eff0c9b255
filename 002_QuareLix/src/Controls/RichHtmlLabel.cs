/*
 * A Label subclass with no added members or behaviour.
 */
using Xamarin.Forms;

namespace QuareLix.Controls
{
    public class RichHtmlLabel : Label
    {
        public RichHtmlLabel()
        {

        }
    }
}
