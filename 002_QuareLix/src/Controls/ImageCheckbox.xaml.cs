/*
 * A StackLayout built from XAML that copies its bindable properties onto named child elements.
 * Icon sets the themed source of IconImage, IsChecked picks the tick or cancel source for
 * CheckboxImage, and Title sets the text of TitleLabel. Every change callback writes to one of
 * those children, so they must already exist; the constructor ensures this by calling
 * InitializeComponent first. Command is only stored here, and no code in this class executes it.
 */
using System.Windows.Input;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ImageCheckbox : StackLayout
    { 
        public string Icon
        {
            get { return (string)GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }

        /// <summary>
        /// The change callback runs only when the new value differs from the current one. Because
        /// of this, the default orange_sad is never pushed to IconImage on its own, and IconImage
        /// keeps whatever its markup sets until Icon is given another value.
        /// </summary>
        public static readonly BindableProperty IconProperty = BindableProperty.Create(
            "Icon", typeof(string),
            typeof(ImageCheckbox),
            "orange_sad",
            BindingMode.OneWay,
            propertyChanged: IconPropertyChanged);

        private static void IconPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var value = (string)newValue;
            (bindable as ImageCheckbox).SetIcon(value);
        }

        private void SetIcon(string iconName)
        {
            IconImage.ThemedSource = iconName;
        }

        public bool IsChecked
        {
            get { return (bool)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }

        /// <summary>
        /// The same rule as Icon applies: while IsChecked stays at its default of false, the
        /// callback never runs. CheckboxImage therefore gets no cancel source from this code until
        /// IsChecked has been true and is then set back to false.
        /// </summary>
        public static readonly BindableProperty IsCheckedProperty =
            BindableProperty.Create(
                "IsChecked",
                typeof(bool),
                typeof(ImageCheckbox),
                false,
                BindingMode.OneWay,
                propertyChanged: CheckBoxValuePropertyChanged);

        static void CheckBoxValuePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var value = (bool)newValue;
            (bindable as ImageCheckbox).SetCheckboxImage(value);
        }

        /// <summary>
        /// For example, setting IsChecked to true gives the source tick, and setting it back to
        /// false gives cancel.
        /// </summary>
        void SetCheckboxImage(bool value)
        {
            string image;
            if(value)
                image = "tick";
            else
                image = "cancel";
            
            CheckboxImage.ThemedSource = image;
        }

        public static readonly BindableProperty CommandProperty = BindableProperty.Create(
            "Command",
            typeof(ICommand),
            typeof(MOButton), null, BindingMode.OneWay, null);

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public static readonly BindableProperty TitleProperty = BindableProperty.Create(
            "Title", typeof(string),
            typeof(ImageCheckbox), null,
            BindingMode.OneWay,
            propertyChanged: TitlePropertyChanged);

        private static void TitlePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var value = (string)newValue;
            ((ImageCheckbox)bindable).SetLabelTitle(value);
        }

        /// <summary>
        /// A null Title leaves the label with no text.
        /// </summary>
        void SetLabelTitle(string value)
        {
            TitleLabel.Text = value;
        }

        /// <summary>
        /// InitializeComponent must run before any property callback fires, because the callbacks
        /// use the named children it creates.
        /// </summary>
        public ImageCheckbox()
        {
            InitializeComponent();
        }
    }
}
