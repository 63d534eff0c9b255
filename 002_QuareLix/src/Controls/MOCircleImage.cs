/*
 * Extends ThemedImage with three bindable appearance settings for a round image: border thickness,
 * border colour and fill colour. They default to 0, white and transparent and are read back
 * through plain wrapper properties.
 */
using Xamarin.Forms;

namespace QuareLix.Controls
{
    public class MOCircleImage : ThemedImage
    {
        /// <summary>
        /// Thickness is stored as an int, so fractional widths cannot be set, and all three
        /// properties bind two-way by default.
        /// </summary>
        public static readonly BindableProperty BorderThicknessProperty = BindableProperty.Create(propertyName: nameof(BorderThickness), returnType: typeof(int), declaringType: typeof(MOCircleImage), defaultValue: 0, defaultBindingMode: BindingMode.TwoWay);
        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(propertyName: nameof(BorderColor), returnType: typeof(Color), declaringType: typeof(MOCircleImage), defaultValue: Color.White, defaultBindingMode: BindingMode.TwoWay);
        public static readonly BindableProperty FillColorProperty = BindableProperty.Create(propertyName: nameof(FillColor), returnType: typeof(Color), declaringType: typeof(MOCircleImage), defaultValue: Color.Transparent, defaultBindingMode: BindingMode.TwoWay);

        public int BorderThickness
        {
            get { return (int)GetValue(BorderThicknessProperty); }
            set { SetValue(BorderThicknessProperty, value); }
        }

        public Color BorderColor
        {
            get { return (Color)GetValue(BorderColorProperty); }
            set { SetValue(BorderColorProperty, value); }
        }

        public Color FillColor
        {
            get { return (Color)GetValue(FillColorProperty); }
            set { SetValue(FillColorProperty, value); }
        }
    }
}
