/*
 * Shows a web page behind a progress indicator: the view model loads content through the SetSource
 * delegate, Prepare takes the title from a WebViewBundle, and the Navigated handler reveals the
 * web view on success or asks the view model to show an error.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuareLix.Navigation.Bundle;
using QuareLix.ViewModel.CommonModel;

namespace QuareLix.View.CommonPages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class WebViewPage : BaseContentPage
	{
		WebViewPageViewModel _viewModelCasted => _viewModel as WebViewPageViewModel;

		public WebViewPage() : base(null, false)
		{
			InitializeComponent();

			_viewModel = new WebViewPageViewModel();
			BindingContext = _viewModel;

			SetPageColors();

			_viewModel.HasNavBar = true;
			// Stays hidden until the first successful navigation, so a blank or half-loaded page
			// isn't shown.
			xWebView.IsVisible = false;
			_viewModelCasted.ProgressVisibility = true;

			xWebView.Navigated += XWebView_Navigated;
            _viewModelCasted.SetSource = (s) => xWebView.Source = s;
		}

		public override void Prepare(NavigationBundle bundle)
		{
			base.Prepare(bundle);
			var cBundle = bundle as WebViewBundle;

			// A bundle of any other type, or null, leaves the title unchanged.
			if (cBundle == null) return;

			Title = cBundle.Title;
		}

		void XWebView_Navigated(object sender, WebNavigatedEventArgs e)
		{
			if (e.Result == WebNavigationResult.Success)
			{
				_viewModelCasted.ProgressVisibility = false;
				xWebView.IsVisible = true;
				return;
			}

			// Any result other than Success leaves the progress indicator and the web view's
			// visibility as they were.
			_viewModelCasted.ShowError(null, null);
		}
	}
}
