/*
 * Builds the accounts view in code; bound flags toggle its throbber, empty message, error panel
 * and account list.
 */
using FFImageLoading.Forms;
using QuareLix.Controls;
using QuareLix.Enums;
using QuareLix.Utils;
using Plugin.DeviceInfo;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuareLix.View;
using QuareLix.View.Sys;


namespace QuareLix.View.Sys
{
	public partial class MOAccountsView : ContentView
	{
		/// <summary>
		/// Set by InitializeComponent to its two error buttons.
		/// </summary>
		private MOButton vFirstErrorButton, vSecondErrorButton;

		private void InitializeComponent()
		{
			var resources = Application.Current.Resources;

			SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeBox");

			var rootGrid = new Grid();

			var throbber = new MOThrobber
			{
				Margin = new Thickness(0),
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center
			};
			throbber.SetBinding(VisualElement.IsVisibleProperty, "ProgressVisibility");
			throbber.SetValue(MOThrobber.TypeProperty, ThrobberType.Large);
			throbber.SetDynamicResource(MOThrobber.ColorProperty, "ColorThemePrimary");
			rootGrid.Children.Add(throbber);

			var emptyListLayout = new StackLayout
			{
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center
			};
			emptyListLayout.SetBinding(VisualElement.IsVisibleProperty, "IsUserListEmpty");

			var noAccountsLabel = new Label
			{
				Margin = new Thickness(8),
				Text = (string)new TranslateExtension { Text = Str.xNoAccounts }.ProvideValue(null)
			};
			noAccountsLabel.SetDynamicResource(Label.TextColorProperty, "ColorThemeSecondary");
			noAccountsLabel.HorizontalTextAlignment = TextAlignment.Center;
			noAccountsLabel.VerticalTextAlignment = TextAlignment.Center;
			noAccountsLabel.Style = (Style)resources["LabelBoldStyle"];
			noAccountsLabel.LineBreakMode = LineBreakMode.CharacterWrap;
			emptyListLayout.Children.Add(noAccountsLabel);
			rootGrid.Children.Add(emptyListLayout);

			var scrollView = new ScrollView
			{
				IsClippedToBounds = true
			};
			scrollView.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsUserListEmpty", converter: (IValueConverter)resources["UIInvertBoolenConverter"]));

			var contentLayout = new StackLayout();

			var errorGrid = new Grid
			{
				MinimumHeightRequest = 148,
				Padding = new Thickness(0),
				Margin = new Thickness(8, 8, 8, 8),
				VerticalOptions = LayoutOptions.Start
			};
			errorGrid.SetBinding(VisualElement.IsVisibleProperty, "IsErrorVisible");
			errorGrid.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeBox");
			errorGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			errorGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
			errorGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			errorGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
			errorGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

			var errorTitleLayout = new StackLayout
			{
				HorizontalOptions = LayoutOptions.StartAndExpand
			};
			Grid.SetColumn(errorTitleLayout, 1);
			Grid.SetColumnSpan(errorTitleLayout, 2);
			Grid.SetRow(errorTitleLayout, 0);

			var errorTitleLabel = new Label
			{
				Margin = new Thickness(0, 8, 16, 4)
			};
			errorTitleLabel.SetBinding(Label.TextProperty, "ErrorTitle");
			errorTitleLabel.FontSize = (double)resources["FontSize26"];
			errorTitleLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
			errorTitleLabel.LineBreakMode = LineBreakMode.WordWrap;
			errorTitleLayout.Children.Add(errorTitleLabel);
			errorGrid.Children.Add(errorTitleLayout);

			var errorImage = new ThemedImage
			{
				Margin = new Thickness(16, 5, 16, 0),
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center,
				WidthRequest = 36,
				HeightRequest = 36
			};
			Grid.SetColumn(errorImage, 0);
			Grid.SetRow(errorImage, 0);
			errorImage.SetValue(ThemedImage.ThemedSourceProperty, "Ikona14");
			errorImage.SetValue(ThemedImage.IsThemedProperty, true);
			errorGrid.Children.Add(errorImage);

			var errorButtonsGrid = new Grid();
			Grid.SetColumnSpan(errorButtonsGrid, 3);
			Grid.SetRow(errorButtonsGrid, 1);
			errorButtonsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
			errorButtonsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

			var firstErrorButton = new MOButton();
			firstErrorButton.SetBinding(MOButton.TextProperty, "FirstErrorButtonTitle");
			firstErrorButton.Style = (Style)resources["AccentStyle"];
			firstErrorButton.Margin = new Thickness(35, 5, 5, 10);
			Grid.SetColumn(firstErrorButton, 0);
			firstErrorButton.SetBinding(MOButton.CommandProperty, "FirstErrorButtonCommand");
			errorButtonsGrid.Children.Add(firstErrorButton);

			var secondErrorButton = new MOButton();
			secondErrorButton.SetBinding(MOButton.TextProperty, "SecondErrorButtonTitle");
			secondErrorButton.Style = (Style)resources["AccentStyle"];
			secondErrorButton.Margin = new Thickness(5, 5, 35, 10);
			Grid.SetColumn(secondErrorButton, 1);
			secondErrorButton.SetBinding(MOButton.CommandProperty, "SecondErrorButtonCommand");
			errorButtonsGrid.Children.Add(secondErrorButton);

			errorGrid.Children.Add(errorButtonsGrid);
			contentLayout.Children.Add(errorGrid);

			vFirstErrorButton = firstErrorButton;
			vSecondErrorButton = secondErrorButton;

			var userRepeater = new RepeaterView();
			userRepeater.SetBinding(RepeaterView.ItemsSourceProperty, "UserList");
			userRepeater.SetBinding(VisualElement.IsVisibleProperty, new Binding("ProgressVisibility", converter: (IValueConverter)resources["UIInvertBoolenConverter"]));
			userRepeater.SetValue(RepeaterView.ItemTemplateProperty, new DataTemplate(CreateAccountItemView));
			contentLayout.Children.Add(userRepeater);

			scrollView.Content = contentLayout;
			rootGrid.Children.Add(scrollView);

			var separator = new BoxView();
			separator.SetBinding(VisualElement.HeightRequestProperty, new Binding(".", converter: (IValueConverter)resources["PxToScaledSizeConverter"], source: resources["BoxViewHeight"]));
			separator.VerticalOptions = LayoutOptions.Start;
			separator.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeDisabled");
			rootGrid.Children.Add(separator);

			Content = rootGrid;
		}
	}
}
