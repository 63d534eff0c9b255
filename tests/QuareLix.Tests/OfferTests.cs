// Jobs 33-34 through the pages' own view models as the app opens them: offers and vouchers (menu →
// OffersMainPage tabs → OfferDetailsPage → voucherForOffering; favourites in SQLite) and the ODE
// consents for incentives (OffersMainPage's consents banner → OdeAssentsWithIncentivePage → item
// page → M_SET_ASSENTS, offers list refreshed), against stubs/Server.
using System;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using QuareLix.Utils;
using QuareLix.View.CommonPages;
using QuareLix.View;
using QuareLix.View.Mob.Ode;
using QuareLix.View.Mob.OfferPages;
using QuareLix.ViewModel.Mob.Ode;
using QuareLix.ViewModel.System;
using QuareLix.ViewModel.System.OffersViewModels;
using Xamarin.Forms;
using Xunit;

namespace QuareLix.Tests
{
    public class OfferTests
    {
        /// <summary>
        /// The server's live list, so changes made during a test can be seen here.
        /// </summary>
        private static JArray ServerOffers => (JArray)Host.Server.State.Doc["common"]["ode"]["offers"];

        /// <summary>
        /// Throws if the offer has no offerName characteristic.
        /// </summary>
        private static string Name(JToken offer) => (string)offer["product"]["prodChar"].First(c => (string)c["n"] == "offerName")["v"];


        /// <summary>anna.kowalska's start on the dashboard, then the menu's offers entry; the offers page once loaded.</summary>
        private static async Task<OffersMainViewModel> Offers()
        {
            await Host.Reset();
            await Host.LogIn("anna.kowalska", "Abonament1");
            Assert.IsType<DashboardPage>(await Host.Start());
            var menu = await Host.OnMain(() => Task.FromResult((MenuPageViewModel)App.RootPage.Master.BindingContext));
            await Host.Tap(menu.MenuItemClickedCommand, menu.MenuItems.First(i => i.Id == AppMenuItemId.MobileOffer));
            var offers = (OffersMainViewModel)(await Host.Until<OffersMainPage>()).BindingContext;
            // Waits until loading has stopped and the partner offers are filled in.
            await Host.Until(() => !offers.ProgressVisibility && offers.PartnerOffers.Any());
            return offers;
        }

        [Fact]
        public async Task Offers_PartnerTab_DetailsVoucher_GivesTheServersCode_AndKeepsTheOfferInFavourites()
        {
            var offers = await Offers();
            await Host.Tap(offers.ShowPartnerOffers);
            // The main tile is set once the partner tab has loaded.
            await Host.Until(() => !offers.ProgressVisibility && offers.MainOffer != null);
            // The partner tab shows the server's partner offers (no geolocation: those are nearby ones).
            var partner = ServerOffers.Where(o => o["product"]["prodChar"].Any(c => (string)c["n"] == "isOrange" && (string)c["v"] == "false")
                && o["_key"] == null && o["_assents"] == null && !o["product"]["prodChar"].Any(c => (string)c["n"] == "geolocation")).ToList();
            // The tab spreads its offers over the main tile and two collections.
            var shown = new[] { offers.MainOffer }.Concat(offers.OfferCollection).Concat(offers.LastOfferCollection).ToList();
            Assert.All(partner, o => Assert.Contains(Name(o), shown.Select(t => t.Title)));
            var kino = partner.First();
            await Host.Tap(shown.First(t => t.OfferId == (int)kino["product"]["id"]).TapCommand);
            var details = (OfferDetailsViewModel)(await Host.Until<OfferDetailsPage>(p => ((OfferDetailsViewModel)p.BindingContext).IsContentVisible)).BindingContext;
            Assert.True(details.IsVoucher);
            await Host.Tap(details.GenerateVoucherCommand);
            await Host.Until(() => details.VoucherItems.Any());
            // Vouchers are keyed by the product id as a string. The first code must be among those
            // shown.
            var code = (string)Host.Server.State.Doc["common"]["ode"]["vouchers"][(string)kino["product"]["id"]]["voucherValues"][0]["VoucherValue"];
            Assert.Contains(code, details.VoucherItems.SelectMany(v => v.Vouchers).Select(v => v.Value));

            // The voucher kept the offer in favourites (SQLite): the favourites tab lists it.
            await Host.OnMain(async () => ((BaseContentPage)await Host.Current()).CallBackButtonPressed());
            await Host.Until<OffersMainPage>();
            await Host.Tap(offers.ShowFavouriteOffers);
            await Host.Until(() => !offers.ProgressVisibility);
            // Exactly one favourite is expected: the offer the voucher was generated for.
            Assert.Equal(new[] { Name(kino) }, offers.LastOfferCollection.Select(t => t.Title));
        }

        [Fact]
        public async Task OdeConsents_GrantedFromTheBanner_AreSetOnTheServer_AndUnlockTheHeldBackOffer()
        {
            var locked = ServerOffers.First(o => o["_key"] == null && o["_assents"] != null);
            var assentId = (string)locked["_assents"][0];
            var assent = Host.Server.State.FindAccount("anna.kowalska")["mob"]["getAssentsAPIOut"]["assent"].First(a => (string)a["assentId"] == assentId);
            var offers = await Offers();
            Assert.True(offers.IsAssentsBannerVisible);
            // The held-back offer must be missing before the consent is given.
            Assert.DoesNotContain(Name(locked), offers.PartnerOffers.Select(t => t.Title));

            await Host.Tap(offers.AssentsBannerTapCommand);
            var consents = (OdeAssentsWithIncentiveViewModel)(await Host.Until<OdeAssentsWithIncentivePage>(p => ((OdeAssentsWithIncentiveViewModel)p.BindingContext).CanShowButtons)).BindingContext;
            await Host.Tap(consents.ContinueCommand);
            // Waits until the item page has filled in the consent's title.
            var item = (OdeAssentsWithIncentiveItemViewModel)(await Host.Until<OdeAssentsWithIncentiveItemPage>(p => ((OdeAssentsWithIncentiveItemViewModel)p.BindingContext).AssentTitle != "")).BindingContext;
            Assert.Equal((string)assent["assentName"], item.AssentTitle);
            await Host.Tap(item.ContinueCommand);

            // Back on the offers: the consent is set on the server and the refreshed list has the offer.
            await Host.Until<OffersMainPage>();
            await Host.Until(() => !offers.ProgressVisibility && offers.PartnerOffers.Any(t => t.Title == Name(locked)));
            Assert.Equal("a", (string)assent["assentStatus"]);
            Assert.False(offers.IsAssentsBannerVisible);
            // Changes the shared server data back to "d", so later tests find this status again.
            assent["assentStatus"] = "d";
        }

        [Fact]
        public async Task InsuranceNearbyAndCalendarTabs_ShowWhatTheServersOffersAndTheCalendarImply()
        {
            var offers = await Offers();
            // Insurance: the server has no offer traded as insurance, so the tab shows the app's empty-insurance texts.
            Assert.DoesNotContain(ServerOffers, o => ((string)o["product"]["prodChar"].FirstOrDefault(c => (string)c["n"] == "offerTrade")?["v"])?.ToLower() == "ubezpieczenia");
            await Host.Tap(offers.ShowInsuranceOffers);
            await Host.Until(() => offers.IsInsuranceActive && !offers.ProgressVisibility);
            Assert.Equal((Str.PAGE_OFFERSMAIN_INSURANCE_EMPTY_TITLE.Value(), Str.PAGE_OFFERSMAIN_INSURANCE_EMPTY_DESCRIPTION.Value()), (offers.NoDataTitle, offers.NoDataDesc));

            // Nearby: the offers with a point within its radius of the stand-in's position.
            var here = await Plugin.Geolocator.CrossGeolocator.Current.GetPositionAsync(null);
            var near = ServerOffers.Where(o => o["_key"] == null && o["_assents"] == null && o["product"]["prodChar"].Any(c => (string)c["n"] == "geolocation"
                && c["v"]["geolocation"].Any(g => offers.DistanceTo(here.Latitude, here.Longitude, (double)g["x"], (double)g["y"]) < (int)g["r"]))).Select(Name).ToList();
            Assert.NotEmpty(near);
            await Host.Tap(offers.ShowNearOffers);
            await Host.Until(() => offers.IsNearestActive && !offers.ProgressVisibility && offers.LastOfferCollection.Any());
            // The order must match the server's order as well.
            Assert.Equal(near, offers.LastOfferCollection.Select(t => t.Title));

            // Calendar: empty at first, then the partner offer added to the calendar from its details page.
            await Host.Tap(offers.ShowOffersInCalendar);
            await Host.Until(() => offers.IsCalendarActive && !offers.ProgressVisibility);
            Assert.Equal((Str.CalendarTabTitle.Value(), Str.CalendarTabDescription.Value()), (offers.NoDataTitle, offers.NoDataDesc));
            // Takes a tile whose title is among the server's offer names.
            var tile = offers.PartnerOffers.First(t => ServerOffers.Select(Name).Contains(t.Title));
            await Host.Tap(tile.TapCommand);
            var details = (OfferDetailsViewModel)(await Host.Until<OfferDetailsPage>(p => ((OfferDetailsViewModel)p.BindingContext).IsContentVisible)).BindingContext;
            await Host.Tap(details.CalendarCommand);
            Assert.Equal(Str.CalendarPopUp.Value(), await Host.Popup());
            // OK in the calendar popup adds the offer.
            await Host.Answer(Str.OK.Value());
            await Host.Until(() => details.IsInCalendar);
            await Host.OnMain(async () => ((BaseContentPage)await Host.Current()).CallBackButtonPressed());
            await Host.Until<OffersMainPage>();
            await Host.Until(() => offers.LastOfferCollection.Any());
            Assert.Equal(new[] { tile.Title }, offers.LastOfferCollection.Select(t => t.Title));
        }

        [Fact]
        public async Task PromoCode_TheServerDoesNotKnow_ShowsTheAppsWrongCodeMessage()
        {
            var offers = await Offers();
            await Host.Tap(offers.ShowCodeView);
            // A code that no server offer has as its _key.
            await Host.OnMain(() => offers.ODEReverseTileKeyText = "BRAKKODU");
            await Host.Tap(offers.ODEReverseCommand);
            await Host.Until(() => offers.ErrorMessageText != null);
            Assert.Equal(Str.ODEReverseCodeError.Value(), offers.ErrorMessageText);
        }

        [Fact]
        public async Task PromoCode_NeedingAConsentTheUserLacks_ShowsTheAppsError_AndStopsLoading()
        {
            var assents = (JArray)Host.Server.State.FindAccount("anna.kowalska")["mob"]["getAssentsAPIOut"]["assent"];
            var lato = (string)ServerOffers.First(o => (string)o["_key"] == "LATO50")["_assents"][0];
            var assent = assents.First(a => (string)a["assentId"] == lato);
            // The index is kept so the consent goes back into the same place.
            var index = assents.IndexOf(assent);
            // Takes the consent out of the user's list, so the LATO50 offer lacks it.
            assent.Remove();
            try
            {
                var offers = await Offers();
                await Host.Tap(offers.ShowCodeView);
                await Host.OnMain(() => offers.ODEReverseTileKeyText = "LATO50");
                await Host.Tap(offers.ODEReverseCommand);
                await Host.Until(() => offers.ErrorMessageText != null);
                Assert.Equal(Str.ODEReverseOtherError.Value(), offers.ErrorMessageText);
                // The loading flag must be off after the error, not left on.
                Assert.False(offers.IsODEReversedLoading);
            }
            finally
            {
                assents.Insert(index, assent);
            }
        }
    }
}
