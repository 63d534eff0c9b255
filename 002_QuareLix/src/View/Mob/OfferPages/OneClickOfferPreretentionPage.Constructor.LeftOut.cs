// From OneClickOfferPreretentionPage.4.xaml.cs (first commit; now
// OneClickOfferPreretentionPage.DetailsItemTemplate.cs), unchanged; left out of the build: a second
// parameterless constructor; OneClickOfferPreretentionPage.xaml.cs holds the built one.
namespace QuareLix.View.Mob.OfferPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OneClickPreretentionOfferPage : BaseContentPage
    {
        public OneClickPreretentionOfferPage()
        {
            InitializeComponent();
        }
    }
}
