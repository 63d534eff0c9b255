/*
 * Lock-screen page code-behind: the constructor creates the view model, gives it a fade action on
 * MainLayout, binds the page title and sets colors. Prepare picks the analytics view name from the
 * lock bundle, and keypad taps flash a box while sending its digit to the view model.
 */
using System;

using QuareLix.Controls;
using QuareLix.Navigation.Bundle;
using QuareLix.Utils;
using QuareLix.ViewModel.System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Sys.MOPages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MOLockPage : BaseContentPage
	{
		private MOLockPageViewModel _viewModelCasted => _viewModel as MOLockPageViewModel;

		public MOLockPage() : base(null, true)
		{
			InitializeComponent();

			_viewModel = new MOLockPageViewModel();

			// Lets the view model fade MainLayout to a given opacity without knowing the view; the
			// async lambda is not awaited by callers.
			_viewModelCasted.LayoutFadeAnimation = new Action<int>(async (x) => await
					MainLayout.FadeTo(x));

			BindingContext = _viewModel;

			this.SetBinding(Page.TitleProperty, "Title");

			SetPageColors();
		}

		public override ToolbarStyle GetToolbarStyle() => ToolbarStyle.Transparent;

		public override void Prepare(NavigationBundle bundle)
		{
			base.Prepare(bundle);

			var lockBundle = bundle as LockBundle;

			// A null or non-LockBundle bundle leaves GaViewName unchanged.
			if (lockBundle is null)
				return;

			// Only when both flags are false is the PIN name used; fingerprint or face both get
			// the biometric name.
			if (!lockBundle.IsFingerprint && !lockBundle.IsFace)
			{
				GaViewName = "ekran blokady pin";
				return;
			}

			if (lockBundle.IsFingerprint)
			{
				GaViewName = "ekran blokady biometryka";
				return;
			}

			GaViewName = "ekran blokady biometryka";
		}

		private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
		{
			var box = sender as BoxView;
			// The digit comes from the first gesture recognizer's CommandParameter, converted to
			// int.
			var gesture = box.GestureRecognizers[0] as TapGestureRecognizer;

			box.BackgroundColor = Common.GetResources<Color>("ColorThemeOrange");

			_viewModelCasted.KeyboardButtonCommand.Execute(Convert.ToInt32(gesture.CommandParameter));

			Device.StartTimer(TimeSpan.FromSeconds(0.25), () =>
			{
				box.BackgroundColor = Common.GetResources<Color>("ColorThemeBackground");

				// Returning false makes the timer run once, restoring the color after 0.25
				// seconds.
				return false;
			});
		}
	}
}
