/*
 * Same shape as the Circle control: a BoxView with a bindable double CornerRadius, defaulting to
 * 0.0 and bound one-way, whose change callback casts the bindable and reassigns the new value.
 */
using Xamarin.Forms;

namespace QuareLix.Controls
{
  public class RoundedBoxView : BoxView
  {
        public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create("CornerRadius",
                typeof(double), typeof(RoundedBoxView), (object)0.0, BindingMode.OneWay,
                        propertyChanged: OnCornerRadiusChanged);

        public double CornerRadius
    {
      get { return (double) this.GetValue(RoundedBoxView.CornerRadiusProperty); }
      set { this.SetValue(RoundedBoxView.CornerRadiusProperty, (object) value); }
    }
    
    private static void OnCornerRadiusChanged(BindableObject bindable, object oldValue, object newValue)
    {
      // Reference comparison of boxed values, not numeric equality.
      if (oldValue == newValue)
        return;
      ((RoundedBoxView) bindable).CornerRadius = (double) newValue;
    }
  }
}
