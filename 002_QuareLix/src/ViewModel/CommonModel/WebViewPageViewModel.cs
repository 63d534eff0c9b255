/*
 * Web page view model. Prepare stores the URL and the floating-button flag from a WebViewBundle,
 * and OnAppearing hands the URL to the view through SetSource or navigates back when there is no
 * URL.
 */
using System;
using System.Threading.Tasks;
using QuareLix.DataModel.Api;
using QuareLix.Navigation.Bundle;
using QuareLix.Utils;
using Xamarin.Forms;

namespace QuareLix.ViewModel.CommonModel
{
	class WebViewPageViewModel : BaseViewModel
	{
		#region Private fields

		private bool _showFab;
		private string _url;

		#endregion

		#region Actions
		/// <summary>
		/// Called with the URL to load. If nothing is assigned, the page loads no URL.
		/// </summary>
		public Action<string> SetSource;
		#endregion

		#region Public properties

		protected override bool HasFabInternal
		{
			// Follows the bundle's ShowFab and stays false when Prepare got another bundle type.
			get { return _showFab; }
		}
		#endregion

		#region Constructor

		public WebViewPageViewModel()
		{
			MainAccentBrush = Common.GetResources<Color>("ColorThemeOrange");
		}

		#endregion

		#region View actions

		public override void Prepare(NavigationBundle bundle)
		{
			if (!(bundle is WebViewBundle webView))
			{
				return;
			}
			_url = webView.Url;
			_showFab = webView.ShowFab;
		}

		#endregion

		#region Private methods

		internal override async Task OnAppearing(object navigationInParams)
		{
			await base.OnAppearing(navigationInParams);
			// On back navigation the page keeps what it already shows and does not reload.
			if (IsBack)
			{
				return;
			}
			// Null or empty URLs, including after a non-WebViewBundle Prepare, navigate back
			// immediately.
			if (string.IsNullOrEmpty(_url))
			{
				await GoBack();
				return;
			}
			SetSource?.Invoke(_url);
		}

		#endregion
	}
}
