/*
 * A two-option toggle: a toggle view slides over one half of a grid while a tap area slides to the
 * other half, and tapping that area flips the selection between Left and Right. SelectOption
 * stores the new value, animates both views at the same time with a cubic Bezier easing, then
 * raises SwitchStateEvent unless the value was unchanged or the caller turned the event off. Size
 * allocation and visibility changes rerun SelectOption without the event, so the views are moved
 * back into place for the current selection.
 */
namespace QuareLix.Controls
{
  using System;
  using System.Linq;
  using System.Threading.Tasks;
  using Xamarin.Forms;
  using Xamarin.Forms.Xaml;
  using Utils;

  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class Switch : AbsoluteLayout
  {
    #region Fields 
    /// <summary>
    /// Length of the slide animation, in milliseconds.
    /// </summary>
    private const uint AnimDuration = 333;
    private const uint AnimTouchDuration = 55;
    #endregion

    #region Animator
    /// <summary>
    /// Control points (0.4, 0.1) and (0.2, 1) of the cubic Bezier curve that shapes the slide's
    /// progress over time.
    /// </summary>
    private const double P0 = 0.4;
    private const double P1 = 0.1;
    private const double P2 = 0.2;
    private const double P3 = 1;

    private static readonly CubicBezierInterpolator Interpolator = new CubicBezierInterpolator(new Point(P0, P1), new Point(P2, P3));
    /// <summary>
    /// Maps the animation's progress t, from 0 to 1, through the Bezier curve.
    /// </summary>
    private static readonly Easing AnimEasing = new Easing((t) => Interpolator.GetInterpolation(t));
    #endregion

    public static readonly BindableProperty RightTextProperty =
      BindableProperty.Create(nameof(RightText), typeof(string), typeof(Switch), null,
      BindingMode.OneWay, null, OnRightTextChanged);
    public string RightText
    {
      get { return (string)GetValue(RightTextProperty); }
      set { SetValue(RightTextProperty, value); }
    }
    private static void OnRightTextChanged(BindableObject bindable, object oldValue, object newValue)
    {
      // The objects are compared by reference, so an equal string held in a different instance
      // still rewrites the label, which changes nothing visible.
      if (oldValue == newValue)
        return;

      var thiz = (Switch)bindable;
      thiz.VRightText.Text = (string)newValue;
    }

    public static readonly BindableProperty LeftTextProperty =
      BindableProperty.Create(nameof(LeftText), typeof(string), typeof(Switch), null,
      BindingMode.OneWay, null, OnLeftTextChanged);
    public string LeftText
    {
      get { return (string)GetValue(LeftTextProperty); }
      set { SetValue(LeftTextProperty, value); }
    }
    private static void OnLeftTextChanged(BindableObject bindable, object oldValue, object newValue)
    {
      if (oldValue == newValue)
        return;

      var thiz = (Switch)bindable;
      thiz.VLeftText.Text = (string)newValue;
    }

    public delegate void SwitchEventHandler(Option selectedValue);

    public event SwitchEventHandler SwitchStateEvent;

    public static readonly BindableProperty SelectedOptionProperty =
      BindableProperty.Create(nameof(SelectedOption), typeof(Option), typeof(Switch), Option.Left,
      BindingMode.OneWay, null, OnSelectedOptionChanged);
    private static void OnSelectedOptionChanged(BindableObject bindable, object oldValue, object newValue)
    {
      if (oldValue == newValue)
        return;

      var thiz = (Switch)bindable;
    }

    /// <summary>
    /// Private, so outside code changes the selection only through SetOption or a tap; it starts as
    /// Left.
    /// </summary>
    private Option SelectedOption
    {
      get { return (Option)GetValue(SelectedOptionProperty); }
      set { SetValue(SelectedOptionProperty, value); }
    }

    /// <summary>
    /// Raises SwitchStateEvent only when the option actually changes.
    /// </summary>
    public void SetOption(Option option)
    {
      SelectOption(option);
    }

    public static readonly BindableProperty HorizontalOptionsProperty =
        BindableProperty.Create(nameof(HorizontalOptions), typeof(LayoutOptions), typeof(Switch), LayoutOptions.Center,
        BindingMode.OneWay, null, OnHorizontalOptionsChanged);
    private static void OnHorizontalOptionsChanged(BindableObject bindable, object oldValue, object newValue)
    {
      if (oldValue == newValue)
        return;

      var thiz = (Switch)bindable;
      thiz.HorizontalOptions = (LayoutOptions)newValue;
      // Passes the same alignment on to the inner grid so the visible content lines up with the
      // control.
      thiz.VGridView.HorizontalOptions = (LayoutOptions)newValue;
    }

    public LayoutOptions HorizontalOptions
    {
      get { return (LayoutOptions)GetValue(HorizontalOptionsProperty); }
      set { SetValue(HorizontalOptionsProperty, value); }
    }

    public static readonly BindableProperty IsVisibleProperty =
        BindableProperty.Create(nameof(IsVisible), typeof(bool), typeof(Switch), true, BindingMode.TwoWay,
            null, IsVisibleChanged);
    private static void IsVisibleChanged(BindableObject bindable, object oldvalue, object newvalue)
    {
      var thiz = (Switch)bindable;
      thiz.VGridView.IsVisible = (bool)newvalue;
      // Repositions the views without raising the event, because becoming visible can change the
      // layout they were placed against.
      thiz.SelectOption(thiz.SelectedOption, false);
    }
    public bool IsVisible
    {
      get { return (bool)GetValue(IsVisibleProperty); }
      set { SetValue(IsVisibleProperty, value); }
    }

    protected override void OnSizeAllocated(double width, double height)
    {
      base.OnSizeAllocated(width, height);
      // Skips passes where no real height has been allocated yet.
      if (double.IsNaN(height) || height.Equals(-1))
        return;

      // Toggle and tap area each cover half the grid; a 200-wide grid gives each a width of 100.
      VTochHackedView.WidthRequest = VGridView.Width / 2f;
      VToggleView.WidthRequest = VGridView.Width / 2f;

      // When a label is at least as tall as the base view, everything grows to fit the taller
      // label: labels of 30 and 24 give a base of 42 and a toggle and tap area of 50.
      if (VLeftText.Height >= VBaseView.Height 
        || VRightText.Height >= VBaseView.Height)
      {
        VBaseView.HeightRequest = Math.Max(VLeftText.Height, VRightText.Height) + 12f;
        VToggleView.HeightRequest = Math.Max(VLeftText.Height, VRightText.Height) + 20f;
        VTochHackedView.HeightRequest = Math.Max(VLeftText.Height, VRightText.Height) + 20f;
      }

      // Re-places the views for the new size without notifying listeners.
      SelectOption(SelectedOption, false);
    }

    public Switch()
    {
      InitializeComponent();

      var tapGestureRecognizer = new TapGestureRecognizer { Command = new Command(OnToggleViewClicked) };
      VTochHackedView.GestureRecognizers.Add(tapGestureRecognizer);
    }

    private void OnToggleViewClicked()
    {
      SelectOption(SelectedOption.Equals(Option.Left) ? Option.Right : Option.Left); 
    }

    private async void SelectOption(Option select,  bool hasToInvokeEvent = true)
    {
      // The views still animate to reposition, but no event fires for an unchanged value.
      if (this.SelectedOption == select)
        hasToInvokeEvent = false;

      if (select.Equals(Option.Left))
      {
        this.SelectedOption = Option.Left;

        // Left: the toggle moves to x = 0 and the tap area to the grid's right edge; both
        // animations are awaited together, so the event fires only after both finish.
        await Task.WhenAll(
         VToggleView.MoLayoutTo(new Rectangle(0, VToggleView.Y, VToggleView.WidthRequest, VToggleView.Height), // x, y, width, height
          AnimDuration, AnimEasing),

         VTochHackedView.MoLayoutTo(new Rectangle(VGridView.X + VGridView.Width - VTochHackedView.Width, VTochHackedView.Y, VTochHackedView.Width, VTochHackedView.Height),
          AnimDuration, AnimEasing)
        );
      }
      else
      {
        this.SelectedOption = Option.Right;

        // Mirror of the Left case: the toggle moves to the grid's right half and the tap area to
        // the grid's left edge.
        await Task.WhenAll(
          VToggleView.MoLayoutTo(new Rectangle(VGridView.Width - VToggleView.WidthRequest, VToggleView.Y, VToggleView.WidthRequest, VToggleView.Height), // x, y, width, height
           AnimDuration, AnimEasing),

            VTochHackedView.MoLayoutTo(new Rectangle(VGridView.X, VTochHackedView.Y, VTochHackedView.Width, VTochHackedView.Height),
             AnimDuration, AnimEasing)
        );
      }

      // The method is async void, so callers return at the first await and listeners hear of the
      // change only after the animation ends.
      if ((hasToInvokeEvent))
        SwitchStateEvent?.Invoke(SelectedOption);
    }
  }
}
