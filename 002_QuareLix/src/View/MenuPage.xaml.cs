/*
 * Drawer menu page that builds its view model around a navigation service for this page and binds
 * to it. It forwards selection requests to the view model, and its logout label plays a colour
 * animation before passing the press on. Each appearance reselects the default item and subscribes
 * to theme changes, and each disappearance unsubscribes.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

using QuareLix.Utils.Interfaces;

namespace QuareLix.View
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MenuPage : BaseContentPage, IPageWithDrawerTouchHandling
	{
		public DrawerTouchSource TouchSource { get; set; } = DrawerTouchSource.Master;

		private ViewModel.System.MenuPageViewModel _viewModelCasted { get { return _viewModel as ViewModel.System.MenuPageViewModel; } }

		protected override bool UsesBuiltInThrobber { get { return false; } }

		public MenuPage () : base (null, false)
		{
			InitializeComponent ();

			On<iOS> ().SetUseSafeArea (true);

			switch (Device.RuntimePlatform)
			{
				case Device.iOS:
					// Only the left and right safe-area insets are kept; top and bottom are
					// replaced with fixed 40 and 20.
					Thickness _padding = On<iOS> ().SafeAreaInsets ();
					_padding.Top = 40;
					_padding.Bottom = 20;
					Padding = _padding;
					break;
			}

			// The view model is always a MenuPageViewModel, so the cast in _viewModelCasted never
			// yields null after construction.
			_viewModel = new ViewModel.System.MenuPageViewModel
			{
				NavigationService = new QuareLix.Navigation.NavigationService (Navigation),
			};

			BindingContext = _viewModel;

			vBtnLogout.GestureRecognizers.Add (new TapGestureRecognizer
			{
				Command = new Command (async () =>
				{
					await Controls.AnimationHelper.AnimateLabelColor ((Label)vBtnLogout.Children [0], Utils.Common.GetResources<Color> ("ColorThemeOrange"));
					// Logout runs only after the colour animation finishes, because the animation
					// is awaited first.
					_viewModelCasted.OnBtnLogoutPressed ();
				})
			});
		}

		protected override void SetPageColors ()
		{
			base.SetPageColors ();

			BarBackgroundColor = Color.Black;
			BarTextColor = Color.White;
			BackgroundColor = Color.Black;
		}

		private void ClearSelection ()
		{
			_viewModelCasted.SelectedItem = null;
		}

		public void ResetSelection ()
		{
			_viewModelCasted.SelectDefaultItem ();
		}

		public void TrySelecting (BaseContentPage page)
		{
			Utils.Log.d (this, "Trying to select the page on drawer: " + page);
			_viewModelCasted.SelectItem (page);
		}

		protected override void OnAppearing ()
		{
			ResetSelection ();

			// Pairing this subscription with the removal in OnDisappearing stops repeated
			// appearances from stacking duplicate handlers.
			App.OnCurrentThemeChangedEvent += OnThemeChangedCallback;
		}

		protected override void OnDisappearing ()
		{
			App.OnCurrentThemeChangedEvent -= OnThemeChangedCallback;
		}

		private async void MenuItem_Tapped (object sender, EventArgs e)
		{
			await Controls.AnimationHelper.AnimateTouch ((Xamarin.Forms.View)sender);
		}
	}
}
