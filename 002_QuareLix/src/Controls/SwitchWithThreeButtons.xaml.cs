/*
 * Backs a three-choice selector whose Top, Middle and Bottom children each show a text and a
 * header text and are tapped to choose one option. Six string bindable properties copy their
 * values onto those children, and SelectedOption records which option is active. Taps and
 * SetOption go through SelectOption, which sets SelectedOption, checks exactly one child and
 * unchecks the other two, then raises SwitchStateEvent if the choice changed. Setting
 * SelectedOption directly or through a binding runs the same update with the event suppressed. A
 * cubic Bezier easing and two timing constants are also kept as static state.
 */
using QuareLix.Utils;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SwitchWithThreeButtons : Grid
    {
        /// <summary>
        /// Listeners receive the selection after it has changed. It fires only for taps or
        /// SetOption calls that pick a different option, never for assignments to SelectedOption.
        /// </summary>
        public delegate void SwitchEventHandler(ActiveButton selectedValue);
        public event SwitchEventHandler SwitchStateEvent;

        /// <summary>
        /// The six text properties share one pattern: the change callback copies the new value onto
        /// the matching child. The getter returns the stored bindable value, not the child's
        /// current text.
        /// </summary>
        public static readonly BindableProperty BottomTextProperty = BindableProperty.Create(propertyName: nameof(BottomText),
            returnType: typeof(string),
            declaringType: typeof(Switch),
            defaultValue: default(string),
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: OnBottomTextChanged);

        public string BottomText
        {
            set
            {
                SetValue(BottomTextProperty, value);
            }
            get
            {
                return (string)GetValue(BottomTextProperty);
            }
        }

        private static void OnBottomTextChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue == newValue)
            {
                return;
            }

            // The cast assumes the property was set on this control type; any other bindable would
            // throw here.
            var own = (SwitchWithThreeButtons)bindable;
            // The child's Text is changed only by this callback, so later bindings to BottomText
            // keep it in step.
            own.Bottom.Text = (string)newValue;
        }

        public static readonly BindableProperty BottomHeaderTextProperty = BindableProperty.Create(propertyName: nameof(BottomHeaderText),
            returnType: typeof(string),
            declaringType: typeof(Switch),
            defaultValue: default(string),
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: OnBottomHeaderTextChanged);

        public string BottomHeaderText
        {
            set
            {
                SetValue(BottomHeaderTextProperty, value);
            }
            get
            {
                return (string)GetValue(BottomHeaderTextProperty);
            }
        }

        private static void OnBottomHeaderTextChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue == newValue)
            {
                return;
            }

            var own = (SwitchWithThreeButtons)bindable;
            // This is the header line of the Bottom child, separate from its main Text.
            own.Bottom.HeaderText = (string)newValue;
        }

        public static readonly BindableProperty MiddleTextProperty = BindableProperty.Create(propertyName: nameof(MiddleText),
            returnType: typeof(string),
            declaringType: typeof(Switch),
            defaultValue: default(string),
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: OnMiddleTextChanged);

        public string MiddleText
        {
            set
            {
                SetValue(MiddleTextProperty, value);
            }
            get
            {
                return (string)GetValue(MiddleTextProperty);
            }
        }

        private static void OnMiddleTextChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue == newValue)
            {
                return;
            }

            var own = (SwitchWithThreeButtons)bindable;
            // The Middle child gets the same text forwarding as Bottom and Top.
            own.Middle.Text = (string)newValue;
        }

        public static readonly BindableProperty MiddleHeaderTextProperty = BindableProperty.Create(propertyName: nameof(MiddleHeaderText),
            returnType: typeof(string),
            declaringType: typeof(Switch),
            defaultValue: default(string),
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: OnMiddleHeaderTextChanged);

        public string MiddleHeaderText
        {
            set
            {
                SetValue(MiddleHeaderTextProperty, value);
            }
            get
            {
                return (string)GetValue(MiddleHeaderTextProperty);
            }
        }

        private static void OnMiddleHeaderTextChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue == newValue)
            {
                return;
            }

            var own = (SwitchWithThreeButtons)bindable;
            own.Middle.HeaderText = (string)newValue;
        }

        public static readonly BindableProperty TopTextProperty = BindableProperty.Create(propertyName: nameof(TopText),
            returnType: typeof(string),
            declaringType: typeof(Switch),
            defaultValue: default(string),
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: OnTopTextChanged);

        public string TopText
        {
            set
            {
                SetValue(TopTextProperty, value);
            }
            get
            {
                return (string)GetValue(TopTextProperty);
            }
        }

        private static void OnTopTextChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue == newValue)
            {
                return;
            }

            var own = (SwitchWithThreeButtons)bindable;
            own.Top.Text = (string)newValue;
        }

        public static readonly BindableProperty TopHeaderTextProperty = BindableProperty.Create(propertyName: nameof(TopHeaderText),
            returnType: typeof(string),
            declaringType: typeof(Switch),
            defaultValue: default(string),
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: OnTopHeaderTextChanged);

        public string TopHeaderText
        {
            set
            {
                SetValue(TopHeaderTextProperty, value);
            }
            get
            {
                return (string)GetValue(TopHeaderTextProperty);
            }
        }

        private static void OnTopHeaderTextChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue == newValue)
            {
                return;
            }

            var own = (SwitchWithThreeButtons)bindable;
            own.Top.HeaderText = (string)newValue;
        }

        private const uint ANIM_DRUATION_MS = 333;
        private const uint ANIM_TOUCH_DURATION_MS = 55;
        /// <summary>
        /// P0 to P3 are the coordinates of the two inner Bezier control points, (0.4, 0.1) and
        /// (0.2, 1.0).
        /// </summary>
        private const double P0 = 0.4;
        private const double P1 = 0.1;
        private const double P2 = 0.2;
        private const double P3 = 1.0;
        /// <summary>
        /// The interpolator is shared by all instances because it depends only on the constant
        /// control points.
        /// </summary>
        private static readonly CubicBezierInterpolator Interpolator = new CubicBezierInterpolator(new Point(P0, P1), new Point(P2, P3));
        /// <summary>
        /// This wraps the curve as a Xamarin.Forms Easing, so an input progress t is mapped through
        /// GetInterpolation before it is used.
        /// </summary>
        private static readonly Easing AnimEasing = new Easing((t) => Interpolator.GetInterpolation(t));

        /// <summary>
        /// Top is the default, so a new control starts with the Top child checked.
        /// </summary>
        public static readonly BindableProperty SelectedOptionProperty = BindableProperty.Create(propertyName: nameof(SelectedOption),
            returnType: typeof(ActiveButton),
            declaringType: typeof(Switch),
            defaultValue: ActiveButton.Top,
            propertyChanged: OnSelectedOptionChanged);

        private static void OnSelectedOptionChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue == newValue)
            {
                return;
            }

            var own = (SwitchWithThreeButtons)bindable;
            // Passing false means bound or directly assigned values update the check marks without
            // raising SwitchStateEvent.
            own.SelectOption((ActiveButton)newValue, false);
        }

        public ActiveButton SelectedOption
        {
            set
            {
                SetValue(SelectedOptionProperty, value);
            }
            get
            {
                return (ActiveButton)GetValue(SelectedOptionProperty);
            }
        }

        /// <summary>
        /// This is the public way to change the selection and notify listeners. It behaves like a
        /// tap on the given option.
        /// </summary>
        public void SetOption(ActiveButton option)
        {
            SelectOption(option, true);
        }

        public SwitchWithThreeButtons()
        {
            InitializeComponent();

            // This syncs the three IsChecked values with the initial SelectedOption before any tap
            // or binding happens.
            SelectOption(SelectedOption, false);

            // Each tap recognizer closes over a fixed option, so tapping a child always requests
            // that child's option.
            Top.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(() =>
                {
                    SwitchClicked(ActiveButton.Top);
                })
            });

            Middle.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(() =>
                {
                    SwitchClicked(ActiveButton.Middle);
                })
            });

            Bottom.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(() =>
                {
                    SwitchClicked(ActiveButton.Bottom);
                })
            });
        }

        private void SwitchClicked(ActiveButton option)
        {
            SelectOption(option, true);
        }

        /// <summary>
        /// SelectOption re-enters itself: setting SelectedOption to a new value runs
        /// OnSelectedOptionChanged, which calls SelectOption(new, false). For example, going from
        /// Top to Middle, the inner call sees the value is already Middle, so it sets the checks
        /// and raises nothing. The outer call then sets the same checks again and raises the event
        /// once.
        /// </summary>
        private void SelectOption(ActiveButton select, bool hasToInvokeEvent = true)
        {
            // The decision to raise the event is made before SelectedOption is assigned below,
            // because after that assignment the comparison would always match.
            if (SelectedOption == select)
            {
                hasToInvokeEvent = false;
            }

            switch (select)
            {
                case ActiveButton.Top:
                    // Each case sets the property before the check states. Writing all three flags
                    // keeps exactly one child checked whichever option was active before.
                    SelectedOption = ActiveButton.Top;
                    Top.IsChecked = true;
                    Middle.IsChecked = false;
                    Bottom.IsChecked = false;
                    break;
                case ActiveButton.Middle:
                    SelectedOption = ActiveButton.Middle;
                    Top.IsChecked = false;
                    Middle.IsChecked = true;
                    Bottom.IsChecked = false;
                    break;
                case ActiveButton.Bottom:
                    SelectedOption = ActiveButton.Bottom;
                    Top.IsChecked = false;
                    Middle.IsChecked = false;
                    Bottom.IsChecked = true;
                    break;
            }

            // This is true only for a real change requested with notification on, so re-selecting
            // the current option or an internal re-entrant call stays silent.
            if (hasToInvokeEvent)
            {
                SwitchStateEvent?.Invoke(SelectedOption);
            }
        }
    }
}
