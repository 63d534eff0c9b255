/*
 * A Xamarin.Forms view that exposes a callback receiving a found number string.
 */
using Xamarin.Forms;

namespace QuareLix.Controls
{
    public class OCRView : Xamarin.Forms.View
    {
        public OnNumberFoundDelegate OnNumberFound { get; set; }

        public delegate void OnNumberFoundDelegate(string number);
    }
}
