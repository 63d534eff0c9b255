/*
 * A BoxView with a bindable double CornerRadius, default 0.0 and bound one-way; a static change
 * callback writes each new value back onto the instance.
 */
using Xamarin.Forms;

namespace QuareLix.Controls
{
  public class Circle : BoxView
  {
    public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create("CornerRadius", typeof (double), typeof (Circle), (object) 0.0, BindingMode.OneWay, propertyChanged:OnCornerRadiusChanged);

    public double CornerRadius
    {
      get { return (double) this.GetValue(Circle.CornerRadiusProperty); }
      set { this.SetValue(Circle.CornerRadiusProperty, (object) value); }
    }
    
    private static void OnCornerRadiusChanged(BindableObject bindable, object oldValue, object newValue)
    {
      // Compares the boxed objects by reference, so two separately boxed equal doubles still pass
      // this check.
      if (oldValue == newValue)
        return;
      ((Circle) bindable).CornerRadius = (double) newValue;
    }
  }
}
