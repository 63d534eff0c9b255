/*
 * Closes this security popup when its close event fires, by removing the topmost popup from the
 * popup navigation stack.
 */
namespace QuareLix.Controls.MOControls
{
    using Rg.Plugins.Popup.Extensions;
    using System;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MOSecurityPopUp : Rg.Plugins.Popup.Pages.PopupPage
    {
        void ClosePopup(object sender, EventArgs e)
        {
            // PopPopupAsync comes from the Rg.Plugins.Popup extensions and pops the last pushed
            // popup page.
            Navigation.PopPopupAsync();
        }
    }
}
