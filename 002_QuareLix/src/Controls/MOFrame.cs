using Xamarin.Forms;

namespace QuareLix.Controls
{
    /// <summary>
    /// Frame with a border of a given width.
    /// </summary>
    public class MOFrame : Frame
    {
        public static readonly BindableProperty BorderSizeProperty = BindableProperty.Create(nameof(BorderSize), typeof(double), typeof(MOFrame), 1.0);

        public double BorderSize
        {
            get { return (double)GetValue(BorderSizeProperty); }
            set { SetValue(BorderSizeProperty, value); }
        }
    }
}
