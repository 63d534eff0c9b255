/*
 * A Grid-based control that wraps an inner MOTextInput, ContactTextField, and adds a way to fill
 * it from the device contact book. Its Keyboard, HintText and Text bindable properties each push
 * new values into the inner field through their change callbacks, and IsEnabled is mirrored the
 * same way. Text typed into the field flows back into Text, so bindings see user input. Picking a
 * contact writes its number into Text and then raises OnContactChosen with the chosen
 * ContactModel.
 */
using System;
using System.Windows.Input;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MOContactChooser : Grid
    {
        public delegate void OnContactChosenDelegate(object sender, ContactModel model);

        public event OnContactChosenDelegate OnContactChosen;

        public static readonly BindableProperty KeyboardProperty =
            BindableProperty.Create("Keyboard", typeof(Keyboard), typeof(MOContactChooser), Keyboard.Default, BindingMode.OneWay, null,
                OnKeyboardChanged);

        public Keyboard Keyboard
        {
            get { return (Keyboard) GetValue(KeyboardProperty); }
            set { SetValue(KeyboardProperty, value); }
        }

        private static void OnKeyboardChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var myView = (MOContactChooser) bindable;
            // The `as` cast yields null for a value that is not a Keyboard, and that null is
            // passed on to the inner field.
            myView.ContactTextField.Keyboard = newValue as Keyboard;
        }

        public static readonly BindableProperty HintTextProperty =
            BindableProperty.Create("HintText", typeof(string), typeof(MOContactChooser), string.Empty, BindingMode.OneWay, null,
                OnHintTextChanged);

        public string HintText
        {
            get { return (string) GetValue(HintTextProperty); }
            set { SetValue(HintTextProperty, value); }
        }

        private static void OnHintTextChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((MOContactChooser) bindable).ContactTextField.HintText = newValue as string;
        }
        
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create("Text", typeof(string), typeof(MOContactChooser), string.Empty, BindingMode.OneWay, null,
                OnMainTextChanged);

        public string Text
        {
            get { return (string) GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        private static void OnMainTextChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((MOContactChooser) bindable).ContactTextField.Text = newValue as string;
        }

        public MOTextInput TextField
        {
            get { return ContactTextField; }
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // IsEnabled is inherited rather than declared here, so it is caught by its property
            // name and copied to the inner field.
            if (propertyName == "IsEnabled")
                ContactTextField.IsEnabled = IsEnabled;
        }

        public MOContactChooser()
        {
            InitializeComponent();

            // This must follow InitializeComponent, which creates ContactTextField.
            ContactTextField.TextChanged += VTextFieldField_TextChanged;
        }

        private void VTextFieldField_TextChanged(object sender, EventArgs e)
        {
            // Setting Text pushes the value back into the field, but the bindable property only
            // calls its change callback when the value differs, so this round trip stops.
            Text = ContactTextField.Text;
        }

        private async void ContactBook_Clicked(object sender, EventArgs e)
        {
            try
            {
                var contact = await DependencyService.Get<IContactManager>().GetContact(false);
                // Text is set before the event, so handlers already see the number in the field.
                Text = contact.Number;
                OnContactChosen?.Invoke(this, contact);
            }
            catch (Exception exc)
            {
                // Any exception from the contact lookup or from an event handler is logged here,
                // and the control's state is left as it was at the point of failure.
                Log.e(this, "Error while using contact book", exc);
            }
        }
    }
}
