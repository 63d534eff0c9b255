/*
 * Implements a slider on a Grid. Bindable Minimum, Maximum, Value and Step properties update label
 * texts and slide a circle horizontally across a touch-aware base view. Touches on that view reach
 * a nested callback, which clamps the touch x to the view width, moves the circle and turns the
 * position into a value snapped to Step. Minus and plus taps change Value by one Step only when
 * the result stays in range. Each Value change moves the circle again by mapping the value
 * linearly onto the base view width.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MOSlider : Grid
    {
        //Minimum value
        public static readonly BindableProperty MinimumProperty = BindableProperty.Create(nameof(Minimum), typeof(double), typeof(MOSlider), 0.0, BindingMode.TwoWay, propertyChanged: OnMinimumChanged);
        public double Minimum { get { return (double)GetValue(MinimumProperty); } set { SetValue(MinimumProperty, value); } }
        /// <summary>
        /// Shows the new minimum with two decimals and raises Value to it when Value lies below it.
        /// For example, setting Minimum to 10 while Value is 5 makes Value 10.
        /// </summary>
        private static void OnMinimumChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue == newValue) { return; }
            var lMinimum = (double)newValue;
            var lMOSlider = (MOSlider)bindable;
            lMOSlider.vMinimumText.Text = string.Format("{0:0.00}", lMinimum);
            if (lMOSlider.Value < lMinimum)
            {
                lMOSlider.Value = lMinimum;
            }
        }

        // Maximum value
        public static readonly BindableProperty MaximumProperty = BindableProperty.Create(nameof(Maximum), typeof(double), typeof(MOSlider), 100.0, BindingMode.TwoWay, propertyChanged: OnMaximumChanged);
        public double Maximum { get { return (double)GetValue(MaximumProperty); } set { SetValue(MaximumProperty, value); } }
        /// <summary>
        /// Only the maximum label text is updated here.
        /// </summary>
        private static void OnMaximumChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue == newValue) { return; }
            var lMaximum = (double)newValue;
            var lMOSlider = (MOSlider)bindable;
            lMOSlider.vMaximumText.Text = string.Format("{0:0.00}", lMaximum);
        }

        // Slider Value
        public static readonly BindableProperty ValueProperty = BindableProperty.Create(nameof(Value), typeof(double), typeof(MOSlider), 0.0, BindingMode.OneWayToSource, propertyChanged: OnValueChanged);
        public double Value { get { return (double)GetValue(ValueProperty); } set { SetValue(ValueProperty, value); } }
        private static void OnValueChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue == newValue) { return; }
            var lValue = (double)newValue;
            var lMOSlider = (MOSlider)bindable;
            lMOSlider.vValueText.Text = string.Format("{0:0.00}", lValue);

            // Maps the value linearly to a pixel offset. With Minimum 0, Maximum 100, a base view
            // width of 200 and Value 25, the circle moves to 50.
            var lChangedValue = ((lValue - lMOSlider.Minimum) * lMOSlider.VBaseView.Width / (lMOSlider.Maximum - lMOSlider.Minimum));
            lMOSlider.vMainCircle.TranslationX = lChangedValue;
        }

        //Slider Step value
        public static readonly BindableProperty StepProperty = BindableProperty.Create(nameof(Step), typeof(double), typeof(MOSlider), 1.0, BindingMode.TwoWay, propertyChanged: OnStepChanged);
        public double Step { get { return (double)GetValue(StepProperty); } set { SetValue(StepProperty, value); } }
        /// <summary>
        /// Lowers Value only when a full Step still lands at or above Minimum. With Minimum 0, Step
        /// 1 and Value 0.5, nothing changes.
        /// </summary>
        public void vMinus_Tapped(object sender, EventArgs e)
        {
            if (Value - Step >= Minimum)
            {
                Value -= Step;
            }
        }

        /// <summary>
        /// Raises Value only when a full Step still lands at or below Maximum.
        /// </summary>
        public void vPlus_Tapped(object sender, EventArgs e)
        {
            if (Value + Step <= Maximum)
            {
                Value += Step;
            }
        }

        /// <summary>
        /// A zero or negative Step throws, since Step is also the divisor when a touch position is
        /// snapped to a value.
        /// </summary>
        private static void OnStepChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue == newValue) { return; }
            var lValue = (double)newValue;
            if (lValue <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(Step), "Step of slider has to be higher than 0!");
            }
        }

        public MOSlider()
        {
            InitializeComponent();
            // The callback keeps this slider and its circle so that touches on the base view can
            // move the circle and set Value.
            VBaseView.Callback = new TouchCallback(this, vMainCircle);
        }

        public class TouchCallback : TouchAwareView.IOnTouchCallback
        {
            MOSlider mOSlider;
            StackLayout vMainCircle;
            public TouchCallback(MOSlider lMOSlider, StackLayout lMainCircle)
            {
                mOSlider = lMOSlider;
                vMainCircle = lMainCircle;
            }

            public override bool OnTouchBegin(double x, double y)
            {
                // A NaN coordinate rejects the touch with false. Otherwise the circle follows x.
                if (x.Equals(Double.NaN) || y.Equals(Double.NaN))
                {
                    return false;
                }

                ChangePosition(x);
                return true;
            }

            public override void OnTouchCancel()
            {
            }

            /// <summary>
            /// Ending a touch only checks for NaN and does not move the circle.
            /// </summary>
            public override bool OnTouchEnd(double x, double y)
            {
                if (x.Equals(Double.NaN) || y.Equals(Double.NaN))
                {
                    return false;
                }
                return true;
            }

            void ChangePosition(double x)
            {
                // Keeps the circle inside the base view, between 0 and its width.
                if (x < 0)
                {
                    x = 0;
                }
                else if (x > mOSlider.VBaseView.Width)
                {
                    x = mOSlider.VBaseView.Width;
                }
                vMainCircle.TranslationX = x;

                var lCalcValue = (x / mOSlider.VBaseView.Width);
                // Snaps to the nearest Step and caps at Maximum. With Minimum 0, Maximum 100, Step
                // 5, width 200 and x 47, the fraction 0.235 gives 23.5, then 4.7, which rounds to
                // 5, so the value is 25. Math.Round rounds exact midpoints to even.
                var lNewValue = Math.Min((Math.Round((((mOSlider.Maximum - mOSlider.Minimum) * (lCalcValue)) / (mOSlider.Step))) * mOSlider.Step) + mOSlider.Minimum, mOSlider.Maximum);
                // Setting Value runs OnValueChanged, which moves the circle from the finger's
                // position to the snapped step position.
                if (lNewValue != mOSlider.Value)
                {
                    mOSlider.Value = lNewValue;
                }
            }

            public override bool OnTouchMove(double x, double y)
            {
                if (x.Equals(Double.NaN) || y.Equals(Double.NaN))
                {
                    return false;
                }

                ChangePosition(x);
                return true;
            }

            /// <summary>
            /// Taps are not handled and return false.
            /// </summary>
            public override bool OnTap(double x, double y)
            {
                return false;
            }
        }
    }
}
