/*
 * Shows the authentication popup from a static entry point and builds, in code, the view for one
 * progress row whose labels and bar are bound to an item's properties. StartAuthenticate puts the
 * titles into an event, creates the popup with it, pushes it onto the popup navigation stack and
 * returns only when the popup's AuthenticateTask finishes. CreateProgressItemView gets its
 * converter and font sizes through GetStaticResource, which looks in the page's resources before
 * the application's.
 */
using Rg.Plugins.Popup.Pages;
using SimpleInjector;
using System;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuareLix.Fingerprint;
using QuareLix.Controls.MOControls.MOSecurityHelper;
using Plugin.DeviceInfo;
using QuareLix.Resources.i18n;
using Rg.Plugins.Popup.Animations;

namespace QuareLix.Controls.MOControls
{
	public partial class MOSecurityPopUp : PopupPage
	{
		#region Settings
		public const string DATA_FILE_DIR = "AuthPopup";
		#endregion

		#region Start Authenticate
		/// <summary>
		/// Callers wait for the whole authentication, not just the display. The push is awaited
		/// first so the page is on screen, then the returned bool is whatever result the popup puts
		/// on its AuthenticateTask.
		/// </summary>
		public static async Task<bool> StartAuthenticate(string title, string subTitle)
		{
			// The title is also used as the fallback title, and closeWhenFingerPrintSuccess is set
			// so the popup closes once the fingerprint check passes.
			OnNotifyEvent authenEvent = new OnNotifyEvent(
					title: title,
					subtitle: subTitle,
					fallbackTitle: title,
					cancelTitle: Str.Cancel,
					closeWhenFingerPrintSuccess: true
			);
			MOSecurityPopUp myPopUpPage = new MOSecurityPopUp(authenEvent);
			await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(myPopUpPage);
			return await myPopUpPage.AuthenticateTask.Task;
		}

		#endregion

		#region Progress Item Template
		/// <summary>
		/// Builds one row from top to bottom: a name line, a status line, a dash step progress bar
		/// bound to Percent, and a horizontal line with the value and max value on the left and
		/// SubLabel and SubInfo on the right. No binding context is set here, so every binding
		/// resolves against whatever item the row is given.
		/// </summary>
		private View CreateProgressItemView()
		{
			IValueConverter visibilityConverter = (IValueConverter)GetStaticResource("UIContentVisibilityConverter");
			// Both font sizes must exist as resources. For a missing key GetStaticResource returns
			// null, and unboxing null to double throws.
			double fontSize16 = (double)GetStaticResource("FontSize16");
			double fontSize14 = (double)GetStaticResource("FontSize14");

			StackLayout rootLayout = new StackLayout
			{
				Margin = new Thickness(16, 0, 16, 0)
			};

			Label nameLabel = new Label
			{
				Margin = new Thickness(0, 8, 0, 0),
				FontSize = fontSize16,
				FontAttributes = FontAttributes.Bold,
				LineBreakMode = LineBreakMode.NoWrap
			};
			nameLabel.SetBinding(Label.TextProperty, "Name");
			nameLabel.SetDynamicResource(Label.TextColorProperty, "ColorThemePrimary");
			// Visibility comes from the same Name property passed through the converter; the
			// status, value, sub label and sub info labels follow the same pattern with their own
			// properties.
			nameLabel.SetBinding(VisualElement.IsVisibleProperty, "Name", converter: visibilityConverter);
			rootLayout.Children.Add(nameLabel);

			Label statusLabel = new Label
			{
				Margin = new Thickness(0),
				FontSize = fontSize14,
				LineBreakMode = LineBreakMode.NoWrap
			};
			statusLabel.SetBinding(Label.TextProperty, "Status");
			statusLabel.SetDynamicResource(Label.TextColorProperty, "ColorThemeSecondary");
			statusLabel.SetBinding(VisualElement.IsVisibleProperty, "Status", converter: visibilityConverter);
			rootLayout.Children.Add(statusLabel);

			MODashStepProgress progress = new MODashStepProgress
			{
				Margin = new Thickness(0),
				HeightRequest = 30,
				HorizontalOptions = LayoutOptions.FillAndExpand
			};
			progress.SetBinding(MODashStepProgress.ValueProperty, "Percent");
			rootLayout.Children.Add(progress);

			StackLayout valueLayout = new StackLayout
			{
				Margin = new Thickness(0, 8, 0, 8),
				Orientation = StackOrientation.Horizontal,
				HorizontalOptions = LayoutOptions.FillAndExpand
			};

			Label valueLabel = new Label
			{
				Margin = new Thickness(0),
				HorizontalOptions = LayoutOptions.Start,
				FontSize = fontSize16,
				FontAttributes = FontAttributes.Bold,
				LineBreakMode = LineBreakMode.NoWrap
			};
			valueLabel.SetBinding(Label.TextProperty, "Value");
			valueLabel.SetDynamicResource(Label.TextColorProperty, "ColorThemeOrange");
			valueLabel.SetBinding(VisualElement.IsVisibleProperty, "Value", converter: visibilityConverter);
			valueLayout.Children.Add(valueLabel);

			Label ofLabel = new Label
			{
				Margin = new Thickness(5, 0, 0, 0),
				HorizontalOptions = LayoutOptions.Start,
				Text = (string)new TranslateExtension { Text = Str.Of }.ProvideValue(null),
				FontSize = fontSize16,
				FontAttributes = FontAttributes.Bold,
				LineBreakMode = LineBreakMode.NoWrap
			};
			ofLabel.SetDynamicResource(Label.TextColorProperty, "ColorThemePrimary");
			// The 'of' label and the max value label both bind to ShowMaxValue, so they show or
			// hide together: the line reads as value, 'of' and max value, or as the value alone.
			ofLabel.SetBinding(VisualElement.IsVisibleProperty, "ShowMaxValue");
			valueLayout.Children.Add(ofLabel);

			Label maxValueLabel = new Label
			{
				Margin = new Thickness(5, 0, 0, 0),
				HorizontalOptions = LayoutOptions.Start,
				FontSize = fontSize16,
				FontAttributes = FontAttributes.Bold,
				LineBreakMode = LineBreakMode.NoWrap
			};
			maxValueLabel.SetBinding(Label.TextProperty, "MaxValue");
			maxValueLabel.SetDynamicResource(Label.TextColorProperty, "ColorThemePrimary");
			maxValueLabel.SetBinding(VisualElement.IsVisibleProperty, "ShowMaxValue");
			valueLayout.Children.Add(maxValueLabel);

			Label spacerLabel = new Label
			{
				HorizontalOptions = LayoutOptions.CenterAndExpand
			};
			// The empty CenterAndExpand label takes the spare width between the two groups, which
			// keeps SubLabel and SubInfo at the right edge.
			valueLayout.Children.Add(spacerLabel);

			Label subLabel = new Label
			{
				Margin = new Thickness(0),
				HorizontalOptions = LayoutOptions.End,
				FontSize = fontSize16,
				FontAttributes = FontAttributes.Bold,
				LineBreakMode = LineBreakMode.NoWrap
			};
			subLabel.SetBinding(Label.TextProperty, "SubLabel");
			subLabel.SetDynamicResource(Label.TextColorProperty, "ColorThemeSecondary");
			subLabel.SetBinding(VisualElement.IsVisibleProperty, "SubLabel", converter: visibilityConverter);
			valueLayout.Children.Add(subLabel);

			Label subInfoLabel = new Label
			{
				Margin = new Thickness(5, 0, 0, 0),
				HorizontalOptions = LayoutOptions.End,
				FontSize = fontSize16,
				FontAttributes = FontAttributes.Bold,
				LineBreakMode = LineBreakMode.NoWrap
			};
			subInfoLabel.SetBinding(Label.TextProperty, "SubInfo");
			subInfoLabel.SetDynamicResource(Label.TextColorProperty, "ColorThemePrimary");
			subInfoLabel.SetBinding(VisualElement.IsVisibleProperty, "SubInfo", converter: visibilityConverter);
			valueLayout.Children.Add(subInfoLabel);

			rootLayout.Children.Add(valueLayout);

			return new ContentView
			{
				Content = rootLayout
			};
		}

		/// <summary>
		/// Page resources take priority over application resources for the same key. It returns
		/// null when neither holds the key, or when the page or the application has no resources.
		/// </summary>
		private object GetStaticResource(string key)
		{
			object value;
			if (Resources != null && Resources.TryGetValue(key, out value))
				return value;
			if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
				return value;
			return null;
		}
		#endregion
	}
}
