// From OfferDetailsPage.6.xaml.cs (first commit; now OfferDetailsPage.LinkItemTemplate.cs), unchanged;
// left out of the build: another app's constructor and LoadData (Offer, GetPageData, DSLogic,
// ISocialNetwork, NavigationCommand, BannerAd and named buttons no file here holds); the built
// constructor is OfferDetailsPage.xaml.cs's.
namespace QuareLix.View.Mob.OfferPages
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
    public partial class OfferDetailsPage : BaseContentPage
    {
        /// <summary>
        /// Builds the page for an Offer passed as page data; any other page data gets only the XAML
        /// layout with no binding or button wiring.
        /// </summary>
        public OfferDetailsPage()
        {
            if (GetPageData<object>() is Offer)
            {
                var offer = GetNavParameter<Offer>();
                // InitializeComponent must run before BindingContext and LoadData, which use the
                // named controls it creates.
                InitializeComponent();
                BindingContext = offer;
                LoadData();
            }
            else
                InitializeComponent();
        }
        /// <summary>
        /// Wires every button to the navigation-parameter offer; the lambdas capture that offer, so
        /// they act on this offer for the page's lifetime.
        /// </summary>
        void LoadData()
        {
            var offer = GetNavParameter<Offer>();
            // Redeemable offers keep the XAML visibility for the redeem button, but its command is
            // assigned either way.
            if(!offer.IsRedeemable)
                redeemButton.IsVisible = false;
            redeemButton.Command = offer.RedeemCommand;
            getLocationOfferButton.Command = offer.GetLocationOffersCommand;
            helpButton.Command = new Command(() => DSLogic.GotoHelp());
            helpButton.Style = MOStyleHelper.MOButtonGreenStyle;
            facebookButton.Command = new Command(() =>DependencyService.Get<ISocialNetwork>().OpenFacebook(offer.SocialNetworkFacebook, offer.MerchantName,offer.Name));
            instagramButton.Command = new Command(() => DependencyService.Get<ISocialNetwork>().OpenInstagram(offer.SocialNetworkInstagram, offer.MerchantName,offer.Name));
            alamyButton.Command = new Command(() => DependencyService.Get<ISocialNetwork>().OpenAlamy(offer.SocialNetworkAlamy, offer.MerchantName,offer.Name));
            linkedinButton.Command = new Command(() => DependencyService.Get<ISocialNetwork>().OpenLinkedIn(offer.SocialNetworkLinkedin, offer.MerchantName,offer.Name));
            googleButton.Command = new Command(() => DependencyService.Get<ISocialNetwork>().OpenGooglePlus(offer.SocialNetworkGoogle, offer.MerchantName,offer.Name));
            twitterButton.Command = new Command(() => DependencyService.Get<ISocialNetwork>().OpenTwitter(offer.SocialNetworkTwitter, offer.MerchantName,offer.Name));
            website.Command = new Command(() => DependencyService.Get<ISocialNetwork>().OpenWebsite(offer.URL));
            btnAboutMerchant.Command = new NavigationCommand(typeof(MobsPage.AboutMerchant.AboutMerchantPage), null, offer);
            // Uses the same page type and parameter as the about-merchant button.
            btnLeaveFeedback.Command = new NavigationCommand(typeof(MobsPage.AboutMerchant.AboutMerchantPage), null, offer);
            OUCPListView.ItemsSource  = offer.OfferUsageConditions;
            UCPListView.ItemsSource = offer.UsageConditions;
            // The banner ad is requested only when an offer was passed.
            BannerAd.Request();
        }
    }
}
