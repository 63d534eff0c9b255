/*
 * Shows a chosen time as "HH:mm" text, or a localized prompt, and opens an inner TimePicker when a
 * button is clicked. The bindable Time and the inner picker's Time are kept in step both ways:
 * OnTimeChanged pushes to the picker and text, and a PropertyChanged handler pushes picker edits
 * back.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.Controls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MOTimePicker : ContentView
	{
		// Time property ---------
		public static readonly BindableProperty TimeProperty =
			BindableProperty.Create (propertyName: "Time",
				returnType: typeof(System.TimeSpan),
				declaringType: typeof(MOTimePicker),
				defaultValue: default(System.TimeSpan),
				defaultBindingMode: BindingMode.TwoWay,
				validateValue: null,
				propertyChanged: OnTimeChanged);

		public System.TimeSpan Time {
			get { return (System.TimeSpan)GetValue (TimeProperty); }
			set { SetValue (TimeProperty, value); }
		}

		private static void OnTimeChanged(BindableObject bindable,object oldValue, object newValue)
		{
			MOTimePicker mobj = bindable as MOTimePicker;

			var txt = Str.TIMEPICKER_CHOOSE_TIME.Value();

			if (newValue != null && newValue is System.TimeSpan && newValue != oldValue) 
			{
				System.TimeSpan newTime = (System.TimeSpan)newValue;
				// For 9 h 5 min this gives "09:05"; any whole days in the span are not shown.
				txt = string.Format("{0:00}:{1:00}", newTime.Hours, newTime.Minutes);
				mobj.vTimePicker.Time = newTime;
			}

			mobj.vTextFieldField.Text = txt;
		}


		public MOTimePicker ()
		{
			InitializeComponent ();

			vTimePicker.PropertyChanged += (sender, e) =>
				{
					if (e.PropertyName == TimePicker.TimeProperty.PropertyName)
					{
						// Setting Time runs OnTimeChanged, which writes the picker again, so equal
						// values are skipped.
						if (Time != vTimePicker.Time)
						{
							Time = vTimePicker.Time;
						}
					}
				};

			// On iOS the picker stays opaque but has transparent colors; elsewhere it is fully
			// hidden.
			if (Device.RuntimePlatform == Device.iOS) {
				iOSTransparentLabel.IsVisible = true;
				vTimePicker.Opacity = 1;
				vTimePicker.TextColor = Color.Transparent;
				vTimePicker.BackgroundColor=Color.Transparent;
			} else {
				iOSTransparentLabel.IsVisible = false;
				vTimePicker.Opacity = 0;
			}

		}

		void Bt_Clicked(object sender,System.EventArgs args)
		{
			Device.BeginInvokeOnMainThread (() => {

				// If the picker is already focused, it is unfocused before Focus is called again.
				if(vTimePicker.IsFocused){
					vTimePicker.Unfocus ();	
				}

				vTimePicker.Focus ();
			});


		}

	}
}
