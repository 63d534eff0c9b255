/*
 * Declares a view that carries the settings for a circular progress display: start and end angles,
 * three colours, a stroke thickness, and a current and a maximum value. The class holds no drawing
 * or layout code. Each value sits in the Xamarin.Forms bindable-property store behind a static
 * BindableProperty and a CLR wrapper, so it can be set from XAML, styles or bindings. Changing a
 * value raises the usual property-changed notifications.
 */
using Xamarin.Forms;

namespace QuareLix.Controls
{
    using View = Xamarin.Forms.View;
    public class CircularProgressView : View
    {
        /// <summary>
        /// Uses OneWay explicitly, which is also what EndAngle gets by omitting the mode. The
        /// default is 0.
        /// </summary>
        public static readonly BindableProperty StartAngleProperty =
            BindableProperty.Create(nameof(StartAngle), typeof(double), typeof(CircularProgressView), default(double),
                BindingMode.OneWay);

        public double StartAngle
        {
            get { return (double)GetValue(StartAngleProperty); }
            set { SetValue(StartAngleProperty, value); }
        }

        public static readonly BindableProperty EndAngleProperty =
            BindableProperty.Create(nameof(EndAngle), typeof(double), typeof(CircularProgressView), default(double));

        public double EndAngle
        {
            get { return (double)GetValue(EndAngleProperty); }
            set { SetValue(EndAngleProperty, value); }
        }

        /// <summary>
        /// TrackColor, EmptyColor and ForegroundColor each default to Transparent, so none of them
        /// shows until it is set.
        /// </summary>
        public static readonly BindableProperty TrackColorProperty =
            BindableProperty.Create(nameof(TrackColor), typeof(Color), typeof(CircularProgressView),
                Color.Transparent);

        public Color TrackColor
        {
            get { return (Color)GetValue(TrackColorProperty); }
            set { SetValue(TrackColorProperty, value); }
        }

        public static readonly BindableProperty EmptyColorProperty =
            BindableProperty.Create(nameof(EmptyColor), typeof(Color), typeof(CircularProgressView),
                Color.Transparent);

        public Color EmptyColor
        {
            get { return (Color)GetValue(EmptyColorProperty); }
            set { SetValue(EmptyColorProperty, value); }
        }

        public static readonly BindableProperty ForegroundColorProperty =
            BindableProperty.Create(nameof(ForegroundColor), typeof(Color), typeof(CircularProgressView),
                Color.Transparent);

        public Color ForegroundColor
        {
            get
            {
                return (Color)GetValue(ForegroundColorProperty);
            }
            set
            {
                SetValue(ForegroundColorProperty, value);
            }
        }

        /// <summary>
        /// This is the only property declared TwoWay, so a binding without an explicit mode also
        /// writes changes back to its source. The default thickness is 0.
        /// </summary>
        public static readonly BindableProperty StrokeThicknessProperty =
            BindableProperty.Create(nameof(StrokeThickness), typeof(double), typeof(CircularProgressView),
                default(double), BindingMode.TwoWay);

        public double StrokeThickness
        {
            get { return (double)GetValue(StrokeThicknessProperty); }
            set { SetValue(StrokeThicknessProperty, value); }
        }

        /// <summary>
        /// The default maximum is 0. Callers that want a meaningful ratio with Value must set it.
        /// </summary>
        public static readonly BindableProperty MaxValueProperty =
            BindableProperty.Create(nameof(MaxValue), typeof(double), typeof(CircularProgressView), default(double),
                BindingMode.OneWay);

        public double MaxValue
        {
            get
            {
                return (double)GetValue(MaxValueProperty);
            }
            set
            {
                SetValue(MaxValueProperty, value);
            }
        }

        /// <summary>
        /// The cast to double is required because BindableProperty.Create rejects a default whose
        /// type differs from returnType, and a plain 100 would be boxed as an int. Value therefore
        /// starts at 100, above the default MaxValue of 0.
        /// </summary>
        public static readonly BindableProperty ValueProperty =
                    BindableProperty.Create(nameof(Value), typeof(double), typeof(CircularProgressView), (double)100,
                        BindingMode.OneWay);

        public double Value
        {
            get { return (double)GetValue(ValueProperty); }
            set
            {
                SetValue(ValueProperty, value);
            }
        }
    }
}
