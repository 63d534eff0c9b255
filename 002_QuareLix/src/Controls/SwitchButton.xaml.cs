/*
 * Exposes a grid-based toggle control whose three bindable properties push their values into named
 * child elements from the XAML. Text and HeaderText copy strings into labels, and IsChecked
 * switches the check mark, frame and shadow style. The constructor must build the XAML tree first,
 * because every change handler reaches into those named children.
 */
namespace QuareLix.Controls
{
    using System;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    using QuareLix.Controls.Shadow;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SwitchButton : Grid
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(
            nameof(Text), typeof(string), typeof(Switch), null, propertyChanged: OnTextChanged);

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        private static void OnTextChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue == newValue) return;
            var switchButton = (SwitchButton)bindable;
            switchButton.TextLabel.Text = (string)newValue;
            // The label is shown only once it gets non-empty text; a later null or empty value
            // leaves its visibility as it was.
            if (!string.IsNullOrEmpty(switchButton.TextLabel.Text))
                switchButton.TextLabel.IsVisible = true;
        }

        public static readonly BindableProperty HeaderProperty = BindableProperty.Create(
            nameof(HeaderText), typeof(string), typeof(Switch), null, propertyChanged: OnHeaderTextChanged);

        public string HeaderText
        {
            get { return (string)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        /// <summary>
        /// Unlike Text, this only copies the string and never changes the Header label's
        /// visibility.
        /// </summary>
        private static void OnHeaderTextChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue == newValue) return;
            var switchButton = (SwitchButton)bindable;
            switchButton.Header.Text = (string)newValue;
        }

        public static readonly BindableProperty IsCheckedProperty = BindableProperty.Create(
            nameof(IsChecked), typeof(bool), typeof(SwitchImage), false, propertyChanged: OnIsCheckedChanged);

        public bool IsChecked
        {
            get { return (bool)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }

        private static void OnIsCheckedChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // The pattern test lets a bindable of another type be ignored instead of failing the
            // cast.
            if (bindable is SwitchButton switchButton && oldValue != newValue)
            {
                switchButton.Checked.IsVisible = (bool)newValue;
                switchButton.Frame.IsVisible = (bool)newValue;
                // A checked button gets the Default shadow and an unchecked one the Clickable
                // shadow.
                if ((bool)newValue)
                    switchButton.Shadows.Type = ShadowType.Default;
                else
                    switchButton.Shadows.Type = ShadowType.Clickable;
            }
        }

        public SwitchButton()
        {
            // This must come first, since it creates Checked and Frame.
            InitializeComponent();
            // IsChecked defaults to false, which does not raise its change handler, so the
            // unchecked look is set here.
            Checked.IsVisible = false;
            Frame.IsVisible = false;
        }
    }
}
