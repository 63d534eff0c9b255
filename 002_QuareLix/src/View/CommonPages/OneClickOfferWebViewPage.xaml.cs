/*
 * Shows a web page through a view model that wraps the WebView. Each load of a new URL marks the
 * view model not ready, injects its callbacks object and starts a five-second check that calls the
 * view model's error handler if it is still not ready. Refresh clears the remembered URL so the
 * next load is handled as new. The load handler is detached when the page disappears.
 */
using System.CodeDom.Compiler;
using QuareLix.Navigation.Bundle;
using QuareLix.ViewModel.CommonModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Threading;
using System.Threading.Tasks;
using QuareLix.Utils;

namespace QuareLix.View.CommonPages
{
    public partial class OneClickOfferWebViewPage
    {
        /// <summary>
        /// URL of the last load handled, so repeated load events for the same URL are ignored.
        /// </summary>
        private string _lastUrl;
        private WebViewOneClickOfferPageViewModel _viewModelCasted => _viewModel as WebViewOneClickOfferPageViewModel;

        private readonly object mLockObject = new object();

        /// <summary>
        /// Replaced on every new load so that only the most recent error check can act.
        /// </summary>
        private CancellationTokenSource _cancellationToken = new CancellationTokenSource();

        public OneClickOfferWebViewPage() : base(null, true)
        {
            InitializeComponent();
            _viewModel = new WebViewOneClickOfferPageViewModel(WebView);
            BindingContext = _viewModel;
            SetPageColors();
            WebView.OnPageLoaded += OnInitialWebviewNavigation;
            Title = Str.MenuPageItemMobileOffers.Value();
        }

        public override void Prepare(NavigationBundle bundle)
        {
            base.Prepare(bundle);
            var webView = bundle as WebViewBundle;
            if (webView == null) return;
            Title = webView.Title;
        }

        private async void OnInitialWebviewNavigation(object sender, string e)
        {
            if (_lastUrl != e)
            {
                Log.d(this, $"Initial page loaded {e}");
                _viewModelCasted.IsReady = false;
                _viewModelCasted.InjectCallbacksObject();
                _lastUrl = e;
                // Cancels the previous check; for example, loads at 0s and 2s leave only the check
                // due at 7s able to report an error.
                _cancellationToken.Cancel();
                _cancellationToken = new CancellationTokenSource();
                CheckForError(_cancellationToken.Token);
                _viewModelCasted.WebViewVisibility = true;
                if (Device.RuntimePlatform == "iOS")
                {
                    // On iOS only, waits half a second before hiding progress and the helper
                    // stack.
                    await Task.Delay(500);
                }
                _viewModelCasted.ChangeViewProgressState(false);
                HelperStack.IsVisible = false;
            }
        }

        private void CheckForError(CancellationToken token)
        {
             Task.Run(async () =>
             {
                await Task.Delay(5000);
                lock (mLockObject)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        // Runs on the main thread, so the readiness flag and the views are read
                        // where the UI updates them.
                        if (_viewModelCasted.IsReady || token.IsCancellationRequested) return;
                        HelperStack.IsVisible = false;
                        _viewModelCasted.OnError();
                    });
                }
            });
        }

        protected override void OnDisappearing()
        {
            WebView.OnPageLoaded -= OnInitialWebviewNavigation;
            base.OnDisappearing();
        }

        protected override async void OnRefreshPressed()
        {
            // Lets a reload of the same URL pass the check in the load handler and re-inject the
            // callbacks.
            _lastUrl = string.Empty;
            await _viewModelCasted.ReloadPage();
        }
        
	}
}
