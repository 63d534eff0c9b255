/*
 * A tappable StackLayout that shows a radio-button image, or a checkbox image, beside an optional
 * label. The image is one of eight theme names, chosen from the Checkbox, AvailableState and
 * RadioState properties. SetButtonImages recomputes it from the property callbacks and from the
 * AvailableState setter. A tap flips RadioState only while the control is both available and
 * enabled. Changing RadioState through its CLR setter raises MyChangeStateEvent and then
 * ChangeStateSender, and a tap also raises OnRadioTapped.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RadioButton : StackLayout
    {
        /// <summary>
        /// Состояние нажатого "чекбокса"
        /// </summary>
        public delegate void EmptyEventHandler(bool val);
        /// <summary>
        /// Both events fire only from the RadioState setter, after the new value is stored. The
        /// first passes the new state and the second passes this control.
        /// </summary>
        public event EmptyEventHandler MyChangeStateEvent;
        public delegate void EmptyEventHandlerSender(object sender);
        public event EmptyEventHandlerSender ChangeStateSender;
        public event EventHandler OnRadioTapped;
        /// <summary>
        /// Defaults to true, so a new control accepts state changes.
        /// </summary>
        public static readonly BindableProperty AvailableStateProperty = BindableProperty.Create("AvailableState", typeof(bool), typeof(RadioButton), true,
                     BindingMode.OneWay, null, OnAvailableStateChanged);
        public bool AvailableState
        {
            get { return (bool)GetValue(AvailableStateProperty); }
            set
            {
                SetValue(AvailableStateProperty, value);
                SetButtonImages(this);
            }
        }
        /// <summary>
        /// Bindings and styles write through SetValue and skip the CLR setter. Routing the value
        /// back through the setter makes those writes refresh the images too. The repeated SetValue
        /// stores an equal value, so this callback does not fire again.
        /// </summary>
        private static void OnAvailableStateChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue != newValue)
            {
                ((RadioButton)bindable).AvailableState = (bool)newValue;
            }
        }
        public static readonly BindableProperty RadioStateProperty = BindableProperty.Create("RadioState", typeof(bool), typeof(RadioButton), false,
                     BindingMode.TwoWay, null, OnRadioStateChanged);
        public bool RadioState
        {
            get { return (bool)GetValue(RadioStateProperty); }
            set
            {
                // The write is ignored when the value is unchanged or the control is unavailable,
                // so an unavailable control keeps its state. A binding that sets
                // RadioStateProperty directly refreshes the image but raises neither event.
                if (this.RadioState != value && this.AvailableState == true)
                {
                    SetValue(RadioStateProperty, value);
                    MyChangeStateEvent?.Invoke(this.RadioState);
                    ChangeStateSender?.Invoke(this);
                }
            }
        }
        /// <summary>
        /// Runs for every stored change, including writes from the two-way binding, so the image
        /// always follows the state.
        /// </summary>
        private static void OnRadioStateChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue != newValue)
            {
                SetButtonImages((RadioButton)bindable);
            }
        }

        /// <summary>
        /// Checkbox picks the image family, AvailableState picks the enabled or disabled variant,
        /// and RadioState picks on or off. For example, Checkbox false, AvailableState false and
        /// RadioState true give "Radio_button_on_disabled".
        /// </summary>
        private static void SetButtonImages(RadioButton radioButton)
        {
            if (radioButton.Checkbox==true)
            {
                if (radioButton.AvailableState == true)
                    radioButton.RadioButtonImageView.ThemedSource = radioButton.RadioState == true ? "checkbox_on" : "checkbox_off";
                else
                    radioButton.RadioButtonImageView.ThemedSource = radioButton.RadioState == true ? "checkbox_on_disabled" : "checkbox_off_disabled";
            }
            else
            {
                if (radioButton.AvailableState == true)
                    radioButton.RadioButtonImageView.ThemedSource = radioButton.RadioState == true ? "Radio_button_on" : "Radio_button_off";
                else
                    radioButton.RadioButtonImageView.ThemedSource = radioButton.RadioState == true ? "Radio_button_on_disabled" : "Radio_button_off_disabled";
            }
        }
        public static readonly BindableProperty CheckboxProperty = BindableProperty.Create("Checkbox", typeof(bool), typeof(RadioButton), false,
             BindingMode.TwoWay, null, OnCheckboxChanged);
        
        public bool Checkbox
        {
            get { return (bool)GetValue(CheckboxProperty); }
            set
            {
                if (this.Checkbox != value)
                {
                    SetValue(CheckboxProperty, value);
                }
            }
        }
        /// <summary>
        /// Writes the value back through the setter, which skips it because the value is unchanged,
        /// then redraws the image in the new style.
        /// </summary>
        private static void OnCheckboxChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue != newValue)
            {
                var radio = (RadioButton)bindable;
                radio.Checkbox = (bool)newValue;
                SetButtonImages((RadioButton)radio);
            }
        }


        public static readonly BindableProperty LabelProperty = BindableProperty.Create("Label", typeof(string), typeof(RadioButton), null,
                     BindingMode.OneWay, null, OnLabelChanged);
        public String Label
        {
            get { return (string)GetValue(LabelProperty); }
            set
            {
                SetValue(LabelProperty, value);
            }
        }
        /// <summary>
        /// The label is hidden when its text is null or empty, so an unlabeled control shows only
        /// the image.
        /// </summary>
        private static void OnLabelChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var radio = (RadioButton)bindable;
            radio.RadioButtonLabel.Text = newValue as string;
            radio.RadioButtonLabel.IsVisible = !String.IsNullOrEmpty(radio.RadioButtonLabel.Text);
        }
        public static readonly BindableProperty LabelColorProperty = BindableProperty.Create("LabelColor", typeof(Color), typeof(RadioButton), default(Color),
                     BindingMode.OneWay, null, OnLabelColorChanged);
        public Color LabelColor
        {
            get { return (Color)GetValue(LabelColorProperty); }
            set
            {
                SetValue(LabelColorProperty, value);
            }
        }
        /// <summary>
        /// Reads LabelColor, which already holds newValue, and copies it to the inner label.
        /// </summary>
        private static void OnLabelColorChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var radio = (RadioButton)bindable;
            radio.RadioButtonLabel.TextColor = radio.LabelColor;
        }

        /// <summary>
        /// InitializeComponent creates RadioButtonLabel and RadioButtonImageView, so it must run
        /// before anything touches them. With the default properties, the first image is
        /// "Radio_button_off".
        /// </summary>
        public RadioButton()
        {
            this.InitializeComponent();
            SetButtonImages(this);
            this.RadioButtonLabel.IsVisible = !String.IsNullOrEmpty(this.RadioButtonLabel.Text);
        }

        /// <summary>
        /// The check here matches the setter's AvailableState condition, so every accepted tap
        /// changes the stored state and raises both state events before OnRadioTapped, whose
        /// EventArgs are null.
        /// </summary>
        private void RadioTapped(object sender, EventArgs e)
        {
            if (this.AvailableState && this.IsEnabled)
            {
                this.RadioState = !this.RadioState;
                OnRadioTapped?.Invoke(this, null);
            }
        }
    }
}
