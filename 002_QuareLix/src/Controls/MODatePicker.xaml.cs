/*
 * Wraps a native date picker behind a text field and a button. The bound Date property drives both
 * the shown text and the picker's own date. A date picked in the picker is written back into Date,
 * so the two-way binding carries it outward. Tapping the button focuses the picker to open its
 * chooser. The picker is hidden or drawn transparent, depending on platform, so only the formatted
 * text shows.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MODatePicker : ContentView
    {
        public static readonly BindableProperty DateProperty =
            BindableProperty.Create(
                propertyName: "Date",
                returnType: typeof(DateTime),
                declaringType: typeof(MODatePicker),
                defaultValue: DateTime.Now,
                defaultBindingMode: BindingMode.TwoWay,
                propertyChanged: OnDateChanged);

        public DateTime Date
        {
            get { return (DateTime)GetValue(DateProperty); }
            set { SetValue(DateProperty, value); }
        }

        static void OnDateChanged(
            BindableObject bindable,
            object oldValue,
            object newValue)
        {
            var source = bindable as MODatePicker;
            var dateText = WordingExtension.Value(Str.DATEPICKER_CHOOSE_DATE);

            if (newValue != null && newValue is DateTime && newValue != oldValue)
            {
                // Two-digit day and month plus four-digit year, separated by dots.
                dateText = ((DateTime)newValue).ToString("dd.MM.yyyy");
                source.DatePickerField.Date = (DateTime)newValue;
            }

            source.DateTextField.Text = dateText;
        }

        public MODatePicker()
        {
            InitializeComponent();

            if (Device.RuntimePlatform == Device.iOS)
            {
                this.iOSTransparentLabel.IsVisible = true;
                // On iOS the picker stays opaque but has transparent text and background, so it
                // still takes taps while the separate label is shown.
                this.DatePickerField.Opacity = 1;
                this.DatePickerField.TextColor = Color.Transparent;
                this.DatePickerField.BackgroundColor = Color.Transparent;
            }
            else
            {
                this.iOSTransparentLabel.IsVisible = false;
                // Elsewhere the picker is invisible yet still present, so focusing it can still
                // open its dialog.
                this.DatePickerField.Opacity = 0;
            }
        }

        void ButtonClicked(object sender, EventArgs e)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                // Unfocusing first lets a repeated tap reopen the chooser even when the picker
                // already holds focus.
                if (this.DatePickerField.IsFocused)
                {
                    this.DatePickerField.Unfocus();
                }
                this.DatePickerField.Focus();
            });
        }

        void VDatePicker_DateSelected(object sender, DateChangedEventArgs e)
        {
            // Assigning Date runs OnDateChanged, which refreshes the text and pushes the value to
            // any two-way binding.
            this.Date = e.NewDate;
        }
    }
}
