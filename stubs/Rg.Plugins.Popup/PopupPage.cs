// Stands in for Rg.Plugins.Popup.Pages.PopupPage: a ContentPage shown over the current page
// through PopupNavigation, with the popup's animation and background-click hooks.
using System.Threading.Tasks;
using Xamarin.Forms;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Services;

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
        public bool IsAnimationEnabled { get; set; } = true;

        public ScaleAnimation Animation { get; set; }

        protected virtual void OnAppearingAnimationEnd()
        {
        }

        protected virtual void OnDisappearingAnimationBegin()
        {
        }

        /// <summary>True closes the popup after a tap outside it.</summary>
        protected virtual bool OnBackgroundClicked()
        {
            return true;
        }

        /// <summary>False lets the popup stack close the popup on the back button.</summary>
        protected override bool OnBackButtonPressed()
        {
            return false;
        }

        /// <summary>A tap outside the popup, as the platform reports it.</summary>
        public Task SendBackgroundClick()
        {
            return OnBackgroundClicked() ? PopupNavigation.Instance.RemovePageAsync(this) : Task.CompletedTask;
        }

        internal void SendAppearingAnimationEnd() => OnAppearingAnimationEnd();

        internal void SendDisappearingAnimationBegin() => OnDisappearingAnimationBegin();
    }
}
