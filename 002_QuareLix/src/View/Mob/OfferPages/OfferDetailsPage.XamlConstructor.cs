/*
 * Gives the XAML-compiled page a parameterless constructor that builds its declared content.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuareLix.Controls;
using Rg.Plugins.Popup.Extensions;

namespace QuareLix.View.Mob.OfferPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OfferDetailsPage : BaseContentPage
    {
        public OfferDetailsPage()
        {
            // Creates the controls declared in XAML; named elements stay null until this call
            // runs.
            InitializeComponent();
        }
    }
}
