/*
 * Shows a BaseContentView inside a popup page and connects the view's ClosePopup callback to
 * closing this page. Closing raises OnDismissing and then pops the popup. Any disappearance raises
 * OnDisappearingAction and removes the entry from the PopUpHandler queue.
 */
using System;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuareLix.Utils.Interfaces;
using QuareLix.View;
using QuareLix.Navigation;

namespace QuareLix.Controls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PopUpView : Rg.Plugins.Popup.Pages.PopupPage
	{
		public INavigationService NavigationService { get; set; }

		public event EventHandler OnDismissing;
		public event EventHandler OnDisappearingAction;

		public PopUpView(BaseContentView view)
		{
			InitializeComponent();
			// Wraps this page's own Navigation; ClosePopup pops through it.
			NavigationService = new NavigationService(Navigation);

			ViewContainer.Children.Add(view);

			// Called with a null sender, so the touch animation is skipped when the view asks to
			// close.
			view.ClosePopup = () =>
				ClosePopup(null, null);

			IsAnimationEnabled = DependencyService.Get<IPlatformUtils>().GetIsAnimationEnable();
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
		}

		protected override void OnDisappearing()
		{
			OnDisappearingAction?.Invoke(this, EventArgs.Empty);
			base.OnDisappearing();
			// Runs on every disappearance, whatever closed the popup, so the queue entry is
			// removed exactly where the page leaves.
			PopUpHandler.Instance.DeleteViewPopUpFromQueue();

		}

		/// <summary>
		/// Closes the popup on clicking the close button.
		/// </summary>
		private async void ClosePopup(object sender, EventArgs e)
		{
			// Raised before the pop, so listeners run while the popup is still on screen.
			OnDismissing?.Invoke(this, EventArgs.Empty);

			if (sender != null)
			{
				await AnimationHelper.AnimateTouch(sender as Xamarin.Forms.View);
			}
			await NavigationService.PopPopupAsync();
		}

	}
}
