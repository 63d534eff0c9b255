/*
 * Code-behind for the dashboard page. The constructor gives the dashboard and editor lists one
 * shared tile template selector, creates the view model and binds to it, and subscribes to
 * property changes. Entering or leaving edit mode dims or restores the surrounding content and
 * toggles the root page's touch handlers. The offer image's loading state drives a throbber and
 * the offer button.
 */
using System;
using System.ComponentModel;
using QuareLix.Controls;
using QuareLix.ViewModel.CommonModel;
using QuareLix.Helpers;
using Xamarin.Forms;
using QuareLix.Controls.DashboardControls;
using QuareLix.View.MOTemplates;
using QuareLix.Utils.Selectors;
using static QuareLix.Str;

namespace QuareLix.View.CommonPages
{
	[Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
	public partial class DashboardPage : MODashPage
	{
		/// <summary>
		/// Typed view of the base class's _viewModel; it is null if the instance is another type.
		/// </summary>
		DashboardViewModel _viewModelCasted => _viewModel as DashboardViewModel;

		public DashboardPage():base()
		{
			InitializeComponent();
			DashboardView.ItemTemplate = new DashboardTileTemplateSelector { ProgressTileTemplate = LoadProgressTileTemplate(), BigIconWithTextTemplate = LoadBigIconWithTextTemplate(), ValueUpValueDownTemplate = LoadValueUpValueDownTemplate(), ValueUpIconDownTemplate = LoadValueUpIconDownTemplate(), BigIconWithTextAndValueTemplate = LoadBigIconWithTextAndValueTemplate(), IconInTheMiddleTemplate = LoadIconInTheMiddleTemplate(), RechargeTemplate = LoadRechargeTemplate() };
			// The editor reuses the same selector, so tiles render the same way in both lists.
			EditorView.ItemTemplate = DashboardView.ItemTemplate;
			AlertsView.ItemTemplate = new DataTemplate(new InfoItemTemplate().LoadDataTemplate);
			GaViewName = "strona główna";
			_viewModel = new DashboardViewModel();

			DashboardView.PropertyChanged += DashboardViewPropertyChanged;
			OrangeOfferImage.PropertyChanged += OfferImagePropertyChanged;

			BindingContext = _viewModel;

			Title = MenuPageItemMobileDashboard.Value();
		}

		void OfferImagePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch (e.PropertyName)
			{
				case "Source":
					// A new source begins loading, so the throbber stays visible until IsLoading
					// turns false.
					OfferThrobber.IsVisible = true;
					break;
				case "Height":
				case "IsLoading":
					if (!OrangeOfferImage.IsLoading)
					{
						OfferThrobber.IsVisible = false;
						// For example, a finished image with Height 0 keeps the button hidden even
						// if the view model allows the offer.
						OrangeOfferButton.IsVisible = _viewModelCasted.IsOrangeOfferVisible && OrangeOfferImage.Height > 0;
					} 
					else 
					{ 
						OrangeOfferButton.IsVisible = false;
					}
					break;
				default:
					break;
			}
		}

		void DashboardViewPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch (e.PropertyName)
			{
				case "IsInEditMode":
					var isEnabled = DashboardView.IsInEditMode;

					_topOpacityPanel.IsVisible = isEnabled;
					_topOpacityPanel3.IsVisible = isEnabled;

					// Drawer and navigation-bar gestures are turned off while editing and back on
					// when editing ends.
					App.RootPage.TouchHandler.ChangeDrawerHandlerState(!isEnabled);
					App.RootPage.TouchHandler.ChangeNavBarHandlerState(!isEnabled);

					if (isEnabled)
					{
						LayoutRoot.BackgroundColor = Color.Black.MultiplyAlpha(0.7);
						OffersStackLayout.MoTranslateTo(0, 10, 125);
						OfferImage.MoFadeTo(0.35, 125);
						AlertsView.Opacity = 0.35;
						AlertsView.IsEnabled = false;
					}
					else
					{
						// Binding to the dynamic theme resource restores the themed background
						// instead of leaving the dimmed black.
						LayoutRoot.SetDynamicResource(Grid.BackgroundColorProperty, "ColorThemeBackground");
						OffersStackLayout.MoTranslateTo(0, 0, 125);
						OfferImage.MoFadeTo(1, 125);
						AlertsView.Opacity = 1;
						AlertsView.IsEnabled = true;
					}
					break;
			}
		}

		void Handle_DashboardItemsUpdated(object sender, EventArgs e)
		{
			// Recomputes dashboard visibility whenever the tile collection reports an update.
			_viewModelCasted.UpdateDashboardVisibility();
		}
	}
}
