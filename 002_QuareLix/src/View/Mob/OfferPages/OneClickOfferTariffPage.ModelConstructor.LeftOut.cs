// From OneClickOfferTariffPage.2.xaml.cs (first commit; now OneClickOfferTariffPage.TariffRowTemplate.cs),
// unchanged; left out of the build: a constructor taking the offer model, which nothing calls;
// OneClickOfferTariffPage.xaml.cs holds the built one.
namespace QuareLix.View.Mob.OfferPages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class OneClickOfferTariffPage : BaseContentPage
	{
		public OneClickOfferTariffPage (OneClickOfferTariff model)
		{
			InitializeComponent ();
		}
	}
}
