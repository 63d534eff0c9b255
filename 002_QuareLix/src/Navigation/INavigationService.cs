/*
 * Declares page navigation over Xamarin.Forms. It exposes the underlying INavigation and read-only
 * modal and navigation stacks. It pushes pages by type with an optional bundle, and pops pages,
 * modals and Rg.Plugins popup pages.
 */
namespace QuareLix.Navigation
{
    using QuareLix.Navigation.Bundle;
    using QuareLix.View;
    using Rg.Plugins.Popup.Pages;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Xamarin.Forms;

    public interface INavigationService
    {
        INavigation Navigator { get; }

        bool IsForwardNavigationBlocked { get; set; }

        IReadOnlyList<Page> ModalStack { get; }

        IReadOnlyList<Page> NavigationStack { get; }

        /// <summary>
        /// The target page is chosen by type parameter, constrained to BaseContentPage. By default
        /// the push is non-modal and animated.
        /// </summary>
        Task NavigateAsync<T>(NavigationBundle bundle = null, bool isModal = false, bool isAnimated = true) where T : BaseContentPage;

        void RemovePage(Page page);

        Task PopAsync();

        Task PushPopupAsync(PopupPage popup);

        Task PopPopupAsync();

        Task PopModalAsync();
    }

    /// <summary>
    /// Sub-interface that adds no members to INavigationService.
    /// </summary>
    public interface IPageNavigationService : INavigationService { }
}
