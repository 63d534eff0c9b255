/*
 * Constructs this page from its XAML markup, which the XamlCompilation attribute compiles at build
 * time instead of parsing at run time.
 */
using QuareLix.Model;
using QuareLix.View.Mob.Purchase;
using QuareLix.ViewModel.Mob;
using QuareLix.ViewModel.Mob.OfferPages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuareLix.ViewModel;
using FFImageLoading.Forms;
using QuareLix.Model.Enums;

namespace QuareLix.View.Mob.OfferPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OneClickOfferWithTabsPage : BaseContentPage
    {
        public OneClickOfferWithTabsPage() {
            // Named XAML elements stay null until this call assigns them.
            InitializeComponent();
        }
    }
}
