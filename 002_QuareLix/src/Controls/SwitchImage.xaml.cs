/*
 * A tile control that shows a label, a themed image and, when checked, an overlay and a frame with
 * a plain shadow. Each bindable property's change callback pushes its new value into the child
 * elements that InitializeComponent creates.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuareLix.Controls.Shadow;

namespace QuareLix.Controls
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class SwitchImage : Grid
	{
		public SwitchImage()
		{
			// The named children exist only after this call, so it must come before their
			// visibility is set.
			InitializeComponent();

			// Start in the unchecked look to match IsChecked's default of false, because the
			// change callback does not fire for a default value.
			Checked.IsVisible = false;
			Frame.IsVisible = false;
		}

		public static readonly BindableProperty TextProperty = BindableProperty.Create("Text", typeof(string),
													typeof(Switch), null, BindingMode.OneWay, null,
													OnTextChanged);

		public string Text
		{
			get { return (string)GetValue(TextProperty); }
			set { SetValue(TextProperty, value); }
		}

		/// <summary>
		/// Copies the new text straight into the label, and null clears it.
		/// </summary>
		static void OnTextChanged(BindableObject bindable, object oldValue, object newValue)
		{
			if (oldValue == newValue) {
				return;
			}
			var self = (SwitchImage)bindable;
			self.TextLabel.Text = (string)newValue;
		}

		public static readonly BindableProperty ImageSourceProperty = BindableProperty.Create("ImageSource", typeof(string),
																				typeof(MOKeyboardButton), null, BindingMode.OneWay,
																				null, OnImageSourceChanged);

		public string ImageSource
		{
			get { return (string)GetValue(ImageSourceProperty); }
			set { SetValue(ImageSourceProperty, value); }
		}

		static void OnImageSourceChanged(BindableObject bindable, object oldValue, object newValue)
		{
			var switchImage = bindable as SwitchImage;
			if (switchImage != null && oldValue != newValue)
			{
				// The string goes to the image's ThemedSource and is not resolved here.
				switchImage.Image.ThemedSource = (string)newValue;
			}
		}

		public static readonly BindableProperty IsCheckedProperty = BindableProperty.Create("IsChecked", typeof(bool),
																	typeof(SwitchImage), false, BindingMode.OneWay,
																	null, OnIsCheckedChanged);

		public bool IsChecked
		{
			get { return (bool)GetValue(IsCheckedProperty); }
			set { SetValue(IsCheckedProperty, value); }
		}

		static void OnIsCheckedChanged(BindableObject bindable, object oldValue, object newValue)
		{
			var swtImage = bindable as SwitchImage;
			if (swtImage != null && oldValue != newValue)
			{
				// One flag drives both the overlay and the frame, so they always show or hide
				// together.
				swtImage.Checked.IsVisible = (bool)newValue;
				swtImage.Frame.IsVisible = (bool)newValue;

				// Checked uses the default shadow and unchecked uses the clickable one.
				if ((bool)newValue)
				{
					swtImage.Shadows.Type = ShadowType.Default;
				}else {
					swtImage.Shadows.Type = ShadowType.Clickable;
				}
			}
		}
	}
}
