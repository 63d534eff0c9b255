/*
 * Implements a tappable keyboard key as a Frame whose bindable properties supply an image, a
 * command with its parameter, and background behaviour. A tap flashes PressedColor, runs Command
 * with the parameter converted to an int, and then a one-shot timer restores the background. The
 * restored colour is the one captured at construction, or transparent when HasBackground is false.
 * The property-changed callbacks pass new values on to the control or to its child Image.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MOKeyboardButton : Frame
    {
        public string ImageSource
        {
            get { return (string)GetValue(ImageSourceProperty); }
            set { SetValue(ImageSourceProperty, value); }
        }
        public static readonly BindableProperty ImageSourceProperty =
            BindableProperty.Create(nameof(ImageSource), typeof(string), typeof(MOKeyboardButton), default(string), BindingMode.OneWay, propertyChanged: OnImageSourceChanged);
        /// <summary>
        /// Runs on each ImageSource change and passes the string to the XAML-declared Image child's
        /// ThemedSource, so the shown icon follows the binding.
        /// </summary>
        private static void OnImageSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = bindable as MOKeyboardButton;
            if (control != null && oldValue != newValue)
            {
                control.Image.ThemedSource = (string)newValue;
            }
        }

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(MOKeyboardButton), default(ICommand), BindingMode.OneWay, propertyChanged: OnCommandChanged);

        private static void OnCommandChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = bindable as MOKeyboardButton;
            if (control != null && oldValue != newValue)
            {
                control.Command = (ICommand)newValue;
            }
        }

        public Object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        public static readonly BindableProperty CommandParameterProperty =
            BindableProperty.Create(nameof(CommandParameter), typeof(Object), typeof(MOKeyboardButton), default(Object), BindingMode.OneWay, propertyChanged: OnCommandParameterChanged);

        private static void OnCommandParameterChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = bindable as MOKeyboardButton;
            if (control != null && oldValue != newValue)
            {
                control.CommandParameter = newValue;
            }
        }

        /// <summary>
        /// Defaults to true. It is read both here, when it changes, and by the tap timer when it
        /// restores the background.
        /// </summary>
        public static readonly BindableProperty HasBackgroundProperty =
            BindableProperty.Create(nameof(HasBackground), typeof(bool), typeof(MOKeyboardButton), true, BindingMode.OneWay, propertyChanged: OnHasBackgroundParameterChanged);

        private static void OnHasBackgroundParameterChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue == newValue)
            {
                return;
            }

            var control = bindable as MOKeyboardButton;
            // Only false has an effect here. Setting it back to true leaves the colour transparent
            // until the next tap's timer restores the saved background.
            if (!(bool)newValue)
            {
                control.BackgroundColor = Color.Transparent;
            }
        }

        public bool HasBackground
        {
            get { return (bool)GetValue(HasBackgroundProperty); }
            set { SetValue(HasBackgroundProperty, value); }
        }

        /// <summary>
        /// Colour shown during the tap flash. With the Transparent default, the key's background
        /// disappears for the flash unless a colour is set.
        /// </summary>
        public static readonly BindableProperty PressedColorProperty =
            BindableProperty.Create(nameof(PressedColor), typeof(Color), typeof(MOKeyboardButton), Color.Transparent, BindingMode.OneWay);

        public Color PressedColor
        {
            get { return (Color)GetValue(PressedColorProperty); }
            set { SetValue(PressedColorProperty, value); }
        }

        public MOKeyboardButton()
        {
            InitializeComponent();
            // Makes bindings in this control's XAML resolve against its own properties.
            BindingContext = this;
            // Snapshot of the background right after InitializeComponent. Every tap's timer
            // restores this captured value rather than whatever BackgroundColor was just before
            // the tap.
            Color tempBackground = BackgroundColor;

            
            GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(() =>
                {
                    BackgroundColor = PressedColor;
                    // CommandParameter is converted to int before execution: "7" or 7 becomes 7,
                    // null becomes 0, and a non-numeric string throws FormatException. When
                    // Command is null, execution is skipped but the flash and timer still run.
                    Command?.Execute(Convert.ToInt32(CommandParameter));
                    // Returning false stops the timer, so it fires once, 0.25 seconds after the
                    // tap.
                    Device.StartTimer(TimeSpan.FromSeconds(0.25), () =>
                    {
                        // HasBackground is read when the timer fires, so a change made during the
                        // flash decides which colour comes back.
                        BackgroundColor = HasBackground ? tempBackground : Color.Transparent;
                        return false;
                    });
                })
            });

        }
    }
}
