/*
 * Two-option switch built from the XAML-defined Top and Bottom elements. It exposes their texts
 * and header texts as bindable properties and reports the chosen side through SwitchStateEvent.
 * Every selection path (a tap, SetOption, or a binding change to SelectedOption) ends in
 * SelectOption, which writes the stored option and both IsChecked flags together so they stay in
 * step. Only taps and SetOption can raise the event; binding changes and construction update the
 * view silently.
 */
using System;
using QuareLix.Utils;
using Plugin.DeviceInfo;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SwitchWithButton : Grid
    {
        /// <summary>
        /// Receives the option selected after a change; it is raised only when the selection
        /// actually moves to the other side.
        /// </summary>
        public delegate void SwitchEventHandler(Option selectedValue);

        public static readonly BindableProperty BottomTextProperty =
                BindableProperty.Create(nameof(BottomText), typeof(string), typeof(Switch), null,
                    BindingMode.TwoWay, null, OnBottomTextChanged);

        /// <summary>
        /// Pushes the bound value straight to the Bottom element's Text; with object operands the
        /// early return only skips the write when old and new are the same object.
        /// </summary>
        private static void OnBottomTextChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue == newValue)
            {
                return;
            }

            ((SwitchWithButton)bindable).Bottom.Text = (string)newValue;
        }

        public string BottomText
        {
            get { return (string)GetValue(BottomTextProperty); }
            set { SetValue(BottomTextProperty, value); }
        }

        public static readonly BindableProperty BottomHeaderTextProperty =
                BindableProperty.Create(nameof(BottomHeaderText), typeof(string), typeof(Switch), null,
                    BindingMode.TwoWay, null, OnBottomHeaderTextChanged);

        /// <summary>
        /// Same pattern as OnBottomTextChanged, targeting the Bottom element's header.
        /// </summary>
        private static void OnBottomHeaderTextChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue == newValue)
            {
                return;
            }

            ((SwitchWithButton)bindable).Bottom.HeaderText = (string)newValue;
        }

        public string BottomHeaderText
        {
            get { return (string)GetValue(BottomHeaderTextProperty); }
            set { SetValue(BottomHeaderTextProperty, value); }
        }

        public static readonly BindableProperty TopTextProperty =
                BindableProperty.Create(nameof(TopText), typeof(string), typeof(Switch), null,
                    BindingMode.TwoWay, null, OnTopTextChanged);

        /// <summary>
        /// Same pattern, targeting the Top element's Text.
        /// </summary>
        private static void OnTopTextChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue == newValue)
            {
                return;
            }

            ((SwitchWithButton)bindable).Top.Text = (string)newValue;
        }

        public string TopText
        {
            get { return (string)GetValue(TopTextProperty); }
            set { SetValue(TopTextProperty, value); }
        }

        public static readonly BindableProperty TopHeaderTextProperty =
                BindableProperty.Create(nameof(TopHeaderText), typeof(string), typeof(Switch), null,
                    BindingMode.TwoWay, null, OnTopHeaderTextChanged);

        /// <summary>
        /// Same pattern, targeting the Top element's header.
        /// </summary>
        private static void OnTopHeaderTextChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue == newValue)
            {
                return;
            }

            ((SwitchWithButton)bindable).Top.HeaderText = (string)newValue;
        }

        public string TopHeaderText
        {
            get { return (string)GetValue(TopHeaderTextProperty); }
            set { SetValue(TopHeaderTextProperty, value); }
        }

        private const uint ANIM_DRUATION_MS = 333;
        private const uint ANIM_TOUCH_DURATION_MS = 55;
        private const double P0 = 0.40;
        private const double P1 = 0.10;
        private const double P2 = 0.20;
        private const double P3 = 1.00;

        private static readonly CubicBezierInterpolator Interpolator = new CubicBezierInterpolator(new Point(P0, P1), new Point(P2, P3));
        private static readonly Easing AnimEasing = new Easing(t => Interpolator.GetInterpolation(t));

        public event SwitchEventHandler SwitchStateEvent;

        /// <summary>
        /// Defaults to Option.Left, so a fresh control starts with Top checked; two-way binding
        /// lets bound code both drive and read the selection.
        /// </summary>
        public static readonly BindableProperty SelectedOptionProperty =
                        BindableProperty.Create(nameof(SelectedOption), typeof(Option), typeof(Switch), Option.Left,
                            BindingMode.TwoWay, null, OnSelectedOptionChanged);

        /// <summary>
        /// Binding-driven changes redraw the checked state but pass false, so SwitchStateEvent is
        /// not raised for values that came through the binding.
        /// </summary>
        private static void OnSelectedOptionChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue == newValue)
            {
                return;
            }

            ((SwitchWithButton)bindable).SelectOption((Option)newValue, false);
        }

        /// <summary>
        /// Private, so outside code changes the selection only through SetOption or a binding on
        /// SelectedOptionProperty.
        /// </summary>
        private Option SelectedOption
        {
            get { return (Option)GetValue(SelectedOptionProperty); }

            set { SetValue(SelectedOptionProperty, value); }
        }

        /// <summary>
        /// Selects a side and notifies SwitchStateEvent subscribers, unless that side is already
        /// selected.
        /// </summary>
        public void SetOption(Option option)
        {
            SelectOption(option, true);
        }

        public SwitchWithButton()
        {
            InitializeComponent();
            // Applies the default Left state to the Top and Bottom elements without firing the
            // event; it must follow InitializeComponent, which creates them.
            SelectOption(SelectedOption, false);
            // Tapping Top selects Left and tapping Bottom selects Right; tapping the side already
            // selected raises no event.
            Top.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(() => { SwitchClicked(Option.Left); })
            });
            Bottom.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(() => { SwitchClicked(Option.Right); })
            });
        }

        private void SwitchClicked(Option option)
        {
            SelectOption(option, true);
        }

        /// <summary>
        /// Any value other than Option.Left is treated as Right.
        /// </summary>
        private void SelectOption(Option select, bool hasToInvokeEvent = true)
        {
            // Compared before SelectedOption is assigned below, because afterwards it would always
            // match. For example, with Left current, tapping Bottom passes Right, which differs,
            // so the event fires once with Right.
            if (SelectedOption == select)
            {
                hasToInvokeEvent = false;
            }

            if (select.Equals(Option.Left))
            {
                // Assigning SelectedOption triggers OnSelectedOptionChanged, which re-enters
                // SelectOption with false; that nested call finds the value already stored and
                // only repeats the same IsChecked writes.
                SelectedOption = Option.Left;
                Top.IsChecked = true;
                Bottom.IsChecked = false;
            }
            else
            {
                SelectedOption = Option.Right;
                Top.IsChecked = false;
                Bottom.IsChecked = true;
            }
            if (hasToInvokeEvent)
            {
                // Passes the stored value, which here equals the normalized choice (Left or
                // Right).
                SwitchStateEvent?.Invoke(SelectedOption);
            }
        }
    }
}
