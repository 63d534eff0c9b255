/*
 * Shows progress as an inner frame, vValueFrame, laid over vBaseFrame and sized in proportion to
 * Value, with the change animated through MoLayoutTo. A Value change and a new layout size both
 * run the same UpdateControl recalculation.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MODashStepProgress
    {
        /// <summary>
        /// Scales Value so that 100 fills the base frame's full width.
        /// </summary>
        private const double MULTIPLE_FRAME_WIDTH = 0.01;
        public static readonly BindableProperty ValueProperty = BindableProperty.Create(
            propertyName: "Value",
            returnType: typeof(double),
            declaringType: typeof(MODashStepProgress),
            defaultValue: 0.0,
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: OnValueChanged);
        private const uint LENGTH = 1500;

        public double Value
        {
            get { return (double)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public MODashStepProgress()
        {
            InitializeComponent();
        }

        private static void OnValueChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as MODashStepProgress).Value = (double)newValue;
            (bindable as MODashStepProgress).UpdateControl();
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // Recomputes after layout because the base frame's width is only known once it has
            // been sized.
            UpdateControl();
        }

        private void UpdateControl()
        {
            // For example, Value 40 with a 200-wide base frame gives 200 * 0.4 = 80.
            var newWidth = vBaseFrame.Width * (Value * MULTIPLE_FRAME_WIDTH);
            // Keeps the base frame's position and height and changes only the width.
            vValueFrame.MoLayoutTo(new Rectangle(vBaseFrame.X, vBaseFrame.Y, newWidth, vBaseFrame.Height), LENGTH, Easing.CubicOut);
        }
    }
}
