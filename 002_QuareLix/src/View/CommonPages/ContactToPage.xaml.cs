/*
 * Hosts a web view whose page is loaded through the view model and keeps it hidden until the first
 * page load, when a one-shot handler shows it and injects the callbacks object; refresh re-arms
 * that handler before reloading.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuareLix.Utils;
using QuareLix.Model;
using QuareLix.Enums;
using QuareLix.Controls;
using QuareLix.ViewModel.CommonModel;

namespace QuareLix.View.CommonPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContactToPage : BaseContentPage
    {
        private ContactPageViewModel ViewModelCasted { get { return _viewModel as ContactPageViewModel; } }

        public ContactToPage() : base(null, true)
        {
            InitializeComponent();

            GaViewName = "Szybkie połączenie z doradcą";
            _viewModel = new ContactPageViewModel(xWebView);
            BindingContext = _viewModel;
            Title = WordingExtension.Value(Str.PAGE_CONTACTTO_TITLE);

            SetPageColors();

            xWebView.OnPageLoaded += OnInitialWebviewNavigation;
        }

        private void OnInitialWebviewNavigation(object sender, String e)
        {
            Log.d(this, $"Initial click2call page loaded {e}");

            // Unsubscribing makes the handler run once per arming, so later in-page navigations
            // don't re-inject callbacks.
            xWebView.OnPageLoaded -= OnInitialWebviewNavigation;

            //Show webview
            ViewModelCasted.bWebviewVisibility = true;

            //Inject callbacks (required execution after webview navigation)
            xWebView.InjectCallbacksObject();
        }

        protected async override void OnRefreshPressed()
        {
            // Subscribing before the reload awaits means the load event isn't missed.
            xWebView.OnPageLoaded += OnInitialWebviewNavigation;
            await ViewModelCasted.ReloadChatPage();
        }
    }
}
