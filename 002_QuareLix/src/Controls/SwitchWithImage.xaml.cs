/*
 * A two-sided toggle built on a Grid, whose LeftSide and RightSide elements each show a text and
 * an image, with exactly one of them marked checked. Bindable text and image properties are copied
 * straight onto the matching side when they change. Taps on either side, the public SetOption call
 * and bindings to SelectedOptionProperty all go through SelectOption. SelectOption stores the
 * choice, flips the checked flags on both sides and, when asked, raises SwitchStateEvent.
 */
using System;
using QuareLix.Utils;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.Controls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SwitchWithImage : Grid
	{
	    /// <summary>
	    /// Bindable text for the right side; its change callback pushes the new string onto
	    /// RightSide.Text.
	    /// </summary>
	    public static readonly BindableProperty RightTextProperty =
	        BindableProperty.Create("RightText", typeof(string), typeof(Switch), default(string),
	            propertyChanged: OnRightTextChanged);

	    public string RightText
	    {
	        set => SetValue(RightTextProperty, value);
	        get => (string) GetValue(RightTextProperty);
	    }

	    /// <summary>
	    /// Only the right side's label changes; the selection and checked state are left alone.
	    /// </summary>
	    static void OnRightTextChanged(BindableObject bindable, object oldValue, object newValue)
	    {
	        if (oldValue == newValue)
	        {
	            return;
	        }
	        ((SwitchWithImage)bindable).RightSide.Text = (string)newValue;

	    }

	    public static readonly BindableProperty LeftTextProperty =
	        BindableProperty.Create("LeftText", typeof(string), typeof(Switch), default(string),
	            propertyChanged: OnLeftTextChanged);

	    public string LeftText
	    {
	        set => SetValue(LeftTextProperty, value);
	        get => (string)GetValue(LeftTextProperty);
	    }

	    static void OnLeftTextChanged(BindableObject bindable, object oldValue, object newValue)
	    {
	        if (oldValue == newValue)
	        {
	            return;
	        }
	        ((SwitchWithImage)bindable).LeftSide.Text = (string)newValue;

	    }


        // Private parts
        private const uint ANIM_DRUATION_MS = 333;
        private const uint ANIM_TOUCH_DURATION_MS = 55;
        private const double P0 = 0.4;
        private const double P1 = 0.1;
        private const double P2 = 0.2;
        private const double P3 = 1d;
        /// <summary>
        /// Cubic Bézier timing curve with control points (0.4, 0.1) and (0.2, 1), shared by every
        /// instance because it is static.
        /// </summary>
        private static readonly CubicBezierInterpolator Interpolator = new CubicBezierInterpolator(new Point(0.4, 0.1), new Point(0.2, 1));
        /// <summary>
        /// Wraps the interpolator so it can be passed wherever Xamarin.Forms expects an Easing.
        /// </summary>
        private static readonly Easing AnimEasing = new Easing(t => Interpolator.GetInterpolation(t));

        public delegate void SwitchEventHandler(Option selectedValue);

        /// <summary>
        /// Receives the newly selected option, but only from selections that change the value and
        /// ask for notification.
        /// </summary>
        public event SwitchEventHandler SwitchStateEvent;

        /// <summary>
        /// Defaults to Option.Left, so a fresh switch starts with the left side checked.
        /// </summary>
        public static readonly BindableProperty SelectedOptionProperty =
            BindableProperty.Create("SelectedOption", typeof(Option), typeof(Switch), Option.Left,
                propertyChanged: OnSelectedOptionChanged);

	    /// <summary>
	    /// A binding that changes the selection updates the checked flags without raising
	    /// SwitchStateEvent, because false is passed.
	    /// </summary>
	    private static void OnSelectedOptionChanged(BindableObject bindable, object oldValue, object newValue)
	    {
	        if (oldValue == newValue)
	        {
	            return;
	        }
	        ((SwitchWithImage)bindable).SelectOption((Option)newValue, false);
        }

	    /// <summary>
	    /// Private wrapper. Outside code changes the selection through SetOption or through a
	    /// binding on SelectedOptionProperty.
	    /// </summary>
	    private Option SelectedOption
        {
            set => SetValue(SelectedOptionProperty, value);
            get => (Option)GetValue(SelectedOptionProperty);
        }

        /// <summary>
        /// Raises SwitchStateEvent only if the option differs from the current one.
        /// </summary>
        public void SetOption(Option option)
        {
            SelectOption(option, true);
        }


        public static readonly BindableProperty ImageSourceProperty =
            BindableProperty.Create("ImageSource", typeof(string), typeof(MOKeyboardButton), default(string),
                propertyChanged: OnImageSourceChanged);

        public string ImageSource
        {
            set { SetValue(ImageSourceProperty, value); }
            get { return (string)GetValue(ImageSourceProperty); }
        }

        public static readonly BindableProperty ImageSourceSecondProperty =
            BindableProperty.Create("ImageSourceSecond", typeof(string), typeof(MOKeyboardButton), default(string),
                propertyChanged: OnImageSourceSecondChanged);

        public string ImageSourceSecond
        {
            set { SetValue(ImageSourceSecondProperty, value); }
            get { return (string)GetValue(ImageSourceSecondProperty); }
        }

        /// <summary>
        /// ImageSource belongs to the left side, and ImageSourceSecond (below) belongs to the
        /// right.
        /// </summary>
        static void OnImageSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var switchImage = bindable as SwitchWithImage;
            if (switchImage != null && oldValue != newValue )
            {
                switchImage.LeftSide.ImageSource = (string)newValue;
            }
        }


        static void OnImageSourceSecondChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var switchImage = bindable as SwitchWithImage;
            if (switchImage != null && oldValue != newValue)
            {
                switchImage.RightSide.ImageSource = (string)newValue;
            }
        }

        public SwitchWithImage()
        {
            InitializeComponent();

            // Applies the default selection to the checked flags after the XAML elements exist,
            // without raising the event.
            SelectOption(SelectedOption, false);

            // A tap on a side selects that side. A repeated tap on the side already selected
            // raises no event.
            LeftSide.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(() =>
                {
                    SwitchClicked(Option.Left);
                })
            });


            RightSide.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(() =>
                {
                    SwitchClicked(Option.Right);
                })
            });
        }
        
        private void SwitchClicked(Option option)
        {
            SelectOption(option, true);
        }


        /// <summary>
        /// Writing SelectedOption can re-enter this method through OnSelectedOptionChanged with
        /// hasToInvokeEvent false, so the event fires at most once, from the outer call.
        /// </summary>
        private void SelectOption(Option select, bool hasToInvokeEvent = true)
        {
            // Example: the current option is Left and the Right side is tapped. The flag stays
            // true, so the event fires with Right. If Left is tapped instead, the flag is cleared
            // and no event fires.
            if (SelectedOption == select)
            {
                hasToInvokeEvent = false;
            }

            // Any value other than Left is treated as Right.
            if (select.Equals(Option.Left))
            {
                SelectedOption = Option.Left;

                LeftSide.IsChecked = true;
                RightSide.IsChecked = false;
            }
            else
            {
                SelectedOption = Option.Right;

                LeftSide.IsChecked = false;
                RightSide.IsChecked = true;
            }

            // The argument is read back from SelectedOption after the assignment, so it matches
            // the stored value.
            if (hasToInvokeEvent)
            {
                SwitchStateEvent?.Invoke(SelectedOption);
            }
        }
    }
}
