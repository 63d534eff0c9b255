// From OneClickOfferWithTabsPage.6.xaml.cs (first commit; now
// OneClickOfferWithTabsPage.CustomerDataItemTemplate.cs), unchanged; left out of the build: a second
// parameterless constructor; OneClickOfferWithTabsPage.xaml.cs holds the built one.
namespace QuareLix.View.Mob.OfferPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OneClickOfferWithTabsPage : BaseContentPage
    {
        public OneClickOfferWithTabsPage()
        {
            InitializeComponent();
        }
    }
}
