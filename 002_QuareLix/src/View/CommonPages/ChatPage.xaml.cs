/*
 * Shows chat in a web view: the page hands the web view to a ChatViewModel, and after a subscribed
 * page load it reveals the web view and injects the callbacks object.
 */
using System;
using FFImageLoading.Forms;
using QuareLix.Services;
using QuareLix.Utils;
using QuareLix.ViewModel.CommonModel;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.CommonPages
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class ChatPage : BaseContentPage
	{
		private ChatViewModel mViewModelCasted => _viewModel as ChatViewModel;

		public ChatPage() : base (null, true)
		{
			InitializeComponent ();
			_viewModel = new ChatViewModel (xWebView);
			BindingContext = _viewModel;
			Title = Str.vMPCChatText.Value();

			SetPageColors ();

			xWebView.OnPageLoaded += OnInitialWebviewNavigation;
		}

		private void OnInitialWebviewNavigation (object sender, string e)
		{
			Log.d (this, "Initial chat page loaded " + e);
			// Unsubscribing makes the handler run once per subscription, so later navigations
			// inside the chat do not inject callbacks again.
			xWebView.OnPageLoaded -= OnInitialWebviewNavigation;
			mViewModelCasted.bWebviewVisibility = true;
			xWebView.InjectCallbacksObject ();
		}

		protected override async void OnRefreshPressed ()
		{
			// Resubscribe before reloading so the reloaded page gets shown and injected again.
			xWebView.OnPageLoaded += OnInitialWebviewNavigation;
			await mViewModelCasted.ReloadChatPage ();
		}
	}
}
