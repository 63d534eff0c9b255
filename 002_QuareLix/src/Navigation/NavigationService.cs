/*
 * Wraps a Xamarin.Forms INavigation. The generic NavigateAsync builds a page, hands it its bundle
 * through Prepare, and passes it to the private NavigateAsync, which pushes it either modally or
 * onto the stack. The pop methods check the matching stack first, so popping an empty stack does
 * nothing. A shared flag stops forward navigation once it is set.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using QuareLix.Navigation.Bundle;
using QuareLix.View;
using Xamarin.Forms;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Services;

namespace QuareLix.Navigation
{
    public class NavigationService : INavigationService
    {
	    private INavigation _navigator;
        public INavigation Navigator => _navigator;

		public IReadOnlyList<Page> ModalStack => _navigator.ModalStack;

		public IReadOnlyList<Page> NavigationStack => _navigator.NavigationStack;

        /// <summary>
        /// The private NavigateAsync sets this flag and never clears it, so forward navigation
        /// stays blocked until some caller sets it back to false.
        /// </summary>
        public bool IsForwardNavigationBlocked { get; set; } = false;

	    public NavigationService(INavigation navigator)
	    {
		    _navigator = navigator;
	    }

	    public Task NavigateAsync<T>(NavigationBundle bundle = null, bool isModal = false, bool isAnimated = true) where T : BaseContentPage
		{
			// CreateInstance<T> needs a public parameterless constructor; without one it throws
			// MissingMethodException.
			var page = Activator.CreateInstance<T>();
			// Prepare runs before the push, so the page has its bundle before it appears.
			page.Prepare(bundle);

			return NavigateAsync(page, isModal, isAnimated);
		}

        public void RemovePage(Page page)
        {
            _navigator.RemovePage(page);
        }

	    public async Task PopAsync()
	    {
		    if (_navigator.NavigationStack.Count > 0)
		    {
				await _navigator.PopAsync();
			}
		}

		public Task PushPopupAsync(Rg.Plugins.Popup.Pages.PopupPage popup)
		{
			var pushTask = _navigator.PushPopupAsync(popup);
			return pushTask;
		}

		public async Task PopPopupAsync()
		{
			// This checks the popup stack of the PopupNavigation singleton, not _navigator.
			if (PopupNavigation.Instance.PopupStack.Count > 0)
			{
				await _navigator.PopPopupAsync();
			}
		}

		public async Task PopModalAsync()
		{
			if (_navigator.ModalStack.Count > 0)
			{
				await _navigator.PopModalAsync();
			}
		}

		private async Task NavigateAsync(BaseContentPage page, bool isModal = false, bool isAnimated = true)
		{
			// While blocked, the method returns without pushing, so the page built by the caller
			// is discarded.
			if (IsForwardNavigationBlocked)
				return;

            // The flag is set before the first await, so a second call that arrives during this
            // push is dropped.
            IsForwardNavigationBlocked = true;

            PopUpHandler.ClearPopUpQueue();
			
			App.SetNavigationStyle(page);

			if (isModal)
			{
				await _navigator.PushModalAsync(page, isAnimated);
			}
			else
			{
				// The outgoing page is notified before App.CurrentPage is replaced. Modal pushes
				// skip this step and leave App.CurrentPage unchanged.
				App.CurrentPage?.OnNewViewOpenedOnStack();

				App.CurrentPage = page;

				await _navigator.PushAsync(page, isAnimated);
			}
		}
    }
}
