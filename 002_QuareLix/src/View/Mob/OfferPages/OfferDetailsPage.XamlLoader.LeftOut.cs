// From OfferDetailsPage.3.xaml.cs (first commit; now OfferDetailsPage.DetailsItemTemplate.cs), unchanged;
// left out of the build: a XAML loader nothing calls; the page's layout is built in code
// (OfferDetailsPage.Layout.cs), and the page has no LoadFromXaml member.
namespace QuareLix.View.Mob.OfferPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OfferDetailsPage : BaseContentPage
    {
        void __InitComponentRuntime()
        {
            LoadFromXaml(this, typeof(OfferDetailsPage));
        }
    }
}
