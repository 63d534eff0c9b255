/*
 * Builds one item view for the popup in code: a vertical stack holding a name label, a status
 * label, a step progress bar and a horizontal value row. Every binding path is relative to the
 * item's binding context. Text colours come from dynamic resources. Resources are looked up on the
 * page first, then on the application. Most labels hide themselves through a shared visibility
 * converter bound to their own property, while the "of" and max-value labels follow ShowMaxValue.
 */
using QuareLix.Utils.Converters;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.Controls {
	using View = Xamarin.Forms.View;
	public partial class MODashPopUp : PopupPage {
		public MODashPopUp () {
			InitializeComponent ();
		}

		/// <summary>
		/// A key defined on both the page and the application resolves to the page's value. A key
		/// found in neither returns null.
		/// </summary>
		private object FindResource (string key) {
			object value;
			if (Resources != null && Resources.TryGetValue (key, out value))
				return value;
			if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue (key, out value))
				return value;
			return null;
		}

		private Label CreateBoldLabel (Thickness margin, string textPath, string colorKey) {
			var label = new Label {
				Margin = margin,
				FontSize = 17,
				FontAttributes = FontAttributes.Bold,
				LineBreakMode = LineBreakMode.WordWrap
			};
			label.SetBinding (Label.TextProperty, textPath);
			// A dynamic resource is used rather than a one-time lookup, so the colour updates when
			// the resource dictionary entry is replaced.
			label.SetDynamicResource (Label.TextColorProperty, colorKey);
			return label;
		}

		private void BindVisibility (Label label, string path) {
			// The converter is fetched for each call, so a converter resource replaced later is
			// picked up by views created afterwards.
			var converter = (IValueConverter)FindResource ("UIContentVisibilityConverter");
			label.SetBinding (VisualElement.IsVisibleProperty, new Binding (path, converter: converter));
		}

		private View CreateItemView () {
			var content = new StackLayout ();

			var nameLabel = CreateBoldLabel (new Thickness (0, 8, 0, 0), "Name", "ColorThemePrimary");
			BindVisibility (nameLabel, "Name");
			content.Children.Add (nameLabel);

			var statusLabel = new Label {
				Margin = new Thickness (0),
				LineBreakMode = LineBreakMode.WordWrap
			};
			statusLabel.SetBinding (Label.TextProperty, "Status");
			statusLabel.SetDynamicResource (Label.TextColorProperty, "ColorThemeSecondary");
			// The resource must exist and hold a double, because the returned object is unboxed
			// directly.
			statusLabel.FontSize = (double)FindResource ("FontSize14");
			BindVisibility (statusLabel, "Status");
			content.Children.Add (statusLabel);

			var progress = new MODashStepProgress {
				Margin = new Thickness (0),
				HeightRequest = 30,
				HorizontalOptions = LayoutOptions.FillAndExpand
			};
			progress.SetBinding (MODashStepProgress.ValueProperty, "Percent");
			content.Children.Add (progress);

			var valueRow = new StackLayout {
				Margin = new Thickness (0, 8, 0, 8),
				Orientation = StackOrientation.Horizontal,
				HorizontalOptions = LayoutOptions.FillAndExpand
			};

			var valueLabel = CreateBoldLabel (new Thickness (0), "Value", "ColorThemeOrange");
			valueLabel.HorizontalOptions = LayoutOptions.Start;
			BindVisibility (valueLabel, "Value");
			valueRow.Children.Add (valueLabel);

			var ofLabel = new Label {
				Margin = new Thickness (5, 0, 0, 0),
				HorizontalOptions = LayoutOptions.Start,
				Text = (string)new TranslateExtension { Text = Str.Of }.ProvideValue (null),
				FontSize = 17,
				FontAttributes = FontAttributes.Bold,
				LineBreakMode = LineBreakMode.WordWrap
			};
			ofLabel.SetDynamicResource (Label.TextColorProperty, "ColorThemePrimary");
			ofLabel.SetBinding (VisualElement.IsVisibleProperty, "ShowMaxValue");
			valueRow.Children.Add (ofLabel);

			var maxValueLabel = CreateBoldLabel (new Thickness (5, 0, 0, 0), "MaxValue", "ColorThemePrimary");
			maxValueLabel.HorizontalOptions = LayoutOptions.Start;
			maxValueLabel.SetBinding (VisualElement.IsVisibleProperty, "ShowMaxValue");
			valueRow.Children.Add (maxValueLabel);

			// This empty label expands to take the free width, pushing the sub label and the sub
			// info to the right edge of the row.
			valueRow.Children.Add (new Label { HorizontalOptions = LayoutOptions.CenterAndExpand });

			var subLabel = CreateBoldLabel (new Thickness (0), "SubLabel", "ColorThemeSecondary");
			subLabel.HorizontalOptions = LayoutOptions.End;
			BindVisibility (subLabel, "SubLabel");
			valueRow.Children.Add (subLabel);

			var subInfoLabel = CreateBoldLabel (new Thickness (5, 0, 0, 0), "SubInfo", "ColorThemePrimary");
			subInfoLabel.HorizontalOptions = LayoutOptions.End;
			BindVisibility (subInfoLabel, "SubInfo");
			valueRow.Children.Add (subInfoLabel);

			content.Children.Add (valueRow);

			return new ContentView { Content = content };
		}
	}
}
