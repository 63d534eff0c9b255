/*
 * Shows a counter string inside an outlined element and tints both outline and text with one
 * colour. Setting Text copies the string into CounterLabel and shows LayoutRoot only when that
 * string has visible characters. Setting ThemeOutlineColor colours both LayoutRoot's border and
 * the label text. Both change handlers are static callbacks that cast the bindable back to this
 * control and use its named children, so those children must already exist from
 * InitializeComponent.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InfoCounterCircle : ContentView
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(
            propertyName: "Text",
            returnType: typeof(string),
            declaringType: typeof(InfoCounterCircle),
            defaultValue: default(string),
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: OnCounterTextChanged);

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        /// <summary>
        /// Runs only when Text changes, so LayoutRoot keeps its markup-defined visibility until
        /// Text is first assigned.
        /// </summary>
        private static void OnCounterTextChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var circle = (InfoCounterCircle)bindable;
            circle.CounterLabel.Text = newValue as string;
            // Visibility is read from the label after the copy, so null, "" or "   " all hide the
            // whole circle, while "3" shows it.
            circle.LayoutRoot.IsVisible = !string.IsNullOrWhiteSpace(circle.CounterLabel.Text);
        }

        public static readonly BindableProperty ThemeOutlineColorProperty = BindableProperty.Create(
            propertyName: "ThemeOutlineColor",
            returnType: typeof(Color),
            declaringType: typeof(InfoCounterCircle),
            defaultValue: Color.Transparent,
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: OnThemeOutlineColorChanged);

        public Color ThemeOutlineColor
        {
            get { return (Color)GetValue(ThemeOutlineColorProperty); }
            set { SetValue(ThemeOutlineColorProperty, value); }
        }

        private static void OnThemeOutlineColorChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var circle = (InfoCounterCircle)bindable;
            if (newValue != null)
            {
                circle.LayoutRoot.BorderColor = (Color)newValue;
                circle.CounterLabel.TextColor = (Color)newValue;
            }
        }

        public InfoCounterCircle()
        {
            InitializeComponent();
        }
    }
}
