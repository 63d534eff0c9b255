// Jobs 35-37: the one-click offer (tariff, summary, order, result), the prospect's offers and the
// SZO voucher of a fixed-line user, through the app's view models against stubs/Server.
using System;
using System.Linq;
using System.Threading.Tasks;
using QuareLix.DataModel;
using QuareLix.DataModel.Api.ApiAppObjects;
using QuareLix.DataModel.DataBase;
using QuareLix.Utils;
using QuareLix.View;
using QuareLix.View.CommonPages;
using QuareLix.View.Fix;
using QuareLix.View.Sys.OffersPages;
using QuareLix.ViewModel.Fix;
using QuareLix.ViewModel.CommonModel;
using QuareLix.View.Mob.OfferPages;
using QuareLix.Tiles;
using QuareLix.Enums;
using Newtonsoft.Json.Linq;
using QuareLix.ViewModel.System.OffersViewModels.OneClickOffers;
using QuareLix.ViewModel.System;
using QuareLix.ViewModel.System.OffersViewModels;
using Xunit;

namespace QuareLix.Tests
{
    /// <summary>
    /// Each test starts from Host.Reset and a fresh login, so no page, database record or server
    /// change made by another test is still in place.
    /// </summary>
    public class OneClickTests
    {
        [Fact]
        public async Task OneClickTariff_FromTheOffers_IsOrdered_TheServerRecordsTheOrder()
        {
            await Host.Reset();
            await Host.LogIn("anna.kowalska", "Abonament1");
            var dashboard = (DashboardViewModel)(await Host.Start()).BindingContext;
            await Host.Tap(dashboard.GoToOffersCommand);
            // The tiles are read only once ProgressVisibility is false; before that the offers
            // list may not be filled yet.
            var offers = (OffersMainViewModel)(await Host.Until<OffersMainPage>(p => !((OffersMainViewModel)p.BindingContext).ProgressVisibility)).BindingContext;
            // Single fails the test unless the Orange offers hold exactly one one-click tariff
            // tile.
            var tile = await Host.OnMain(() => Task.FromResult(offers.OrangeOffers.Single(t => t.Type == OfferType.OneClickOfferTariff)));
            await Host.Tap(tile.TapCommand);
            var tariff = (OneClickOfferTariffViewModel)(await Host.Until<OneClickOfferTariffPage>()).BindingContext;
            // The offer's parameters are a JSON string in the "offerDetails4" characteristic of
            // the server offer whose product id is the tile's OfferId. It is parsed here so its
            // offerID can be checked against the order the app places.
            var parameters = JObject.Parse((string)Host.Server.State.Doc["common"]["ode"]["offers"].Single(o => (int)o["product"]["id"] == tile.OfferId)["product"]["prodChar"].Single(c => (string)c["n"] == "offerDetails4")["v"]);
            await Host.Tap(tariff.AcceptWithoutDeviceCommand);
            var summaryPage = await Host.Until<OneClickOfferSummaryPage>();
            var summary = (OneClickOfferSummaryViewModel)summaryPage.BindingContext;
            // The button is found among the page's elements by its command, so the check does not
            // depend on where the button sits on the page.
            Assert.Equal(Str.PAGE_ONECLICKOFFER_BUTTON_SEND_OFFER.Value(),
                await Host.OnMain(() => Task.FromResult(Descendants(summaryPage).OfType<QuareLix.Controls.MOButton>().Single(b => b.Command == summary.AcceptCommand).Text)));
            // the two consents the user ticks before ordering
            await Host.OnMain(() => { summary.IsEmailAssentAccepted = summary.IsContactAssentAccepted = true; });
            await Host.Tap(summary.AcceptCommand);
            // The wait is for Elements to be set, not just for the page to appear, because the
            // result page can show before its content arrives.
            var result = (OneClickOfferResultPageViewModel)(await Host.Until<OneClickOfferResultPage>(p => ((OneClickOfferResultPageViewModel)p.BindingContext).Elements != null)).BindingContext;
            Assert.NotEmpty(result.Elements);
            // The last server order is taken to be the one this test just placed.
            var order = Host.Server.State.Doc["orders"].Last();
            Assert.Equal((string)parameters["offerID"], (string)order["offerID"]);
            Assert.Equal((string)Host.Server.State.FindAccount("anna.kowalska")["msisdn"], (string)order["msisdn"]);
        }

        [Fact]
        public async Task OneClickOrder_TenDaysOld_TheDashboardsOfferCheckDropsItsRecord()
        {
            await Host.Reset();
            var user = await Host.LogIn("anna.kowalska", "Abonament1");
            await Host.OnMain(async () =>
            {
                var db = Ioc.Resolve<IDataBase>();
                await db.Remove(await db.ReadTable<OneClickOfferTransaction>());
                // All existing records are removed first, so the empty table afterwards proves
                // that this ten-day-old record was dropped. UserId must be the logged-in user's.
                await db.SaveNewInTable(new OneClickOfferTransaction { UserId = user.mId, Date = DateTime.Now.AddDays(-10), Type = OfferType.OneClickOfferTariff });
                return 0;
            });
            // the dashboard's offer check lets the offers through and drops the old record
            var dashboard = (DashboardViewModel)(await Host.Start()).BindingContext;
            // A set OfferTile shows that the dashboard's offer check has run.
            await Host.Until(() => dashboard.OfferTile != null);
            Assert.Empty(await Host.OnMain(() => Ioc.Resolve<IDataBase>().ReadTable<OneClickOfferTransaction>()));
        }

        [Fact]
        public async Task Prospect_SeesTheServersOffersForHer()
        {
            await Host.Reset();
            await Host.LogIn("marta.wojcik", "Nowa12345");
            var page = (MOOffersProspectPage)await Host.Start();
            var vm = (MOOffersProspectViewModel)page.BindingContext;
            await Host.Until(() => !vm.ProgressVisibility && vm.OrangeOffer != null && vm.OrangeOffer.Count > 0);
            // the personal offer (O_GET_ECARE_OFFER_FOR_YOU) is the banner, the ODE offers for everyone (but the nearby ones and those waiting for her consents) follow
            var forYou = Host.Server.State.Doc["common"]["ocp"]["getOfferForYouAPIOut"]["eCareOffers"][0];
            Assert.True(vm.MainOffer.IsOfferForYou);
            Assert.Equal((int)forYou["bannerId"], vm.MainOffer.OfferId);
            Assert.Equal((string)forYou["offerDescription"], ((GetOfferForYouAPI.OfferForYou)vm.MainOffer.SourceObject).mOfferDescription);
            // The filter leaves out the offers a prospect is not shown: keyed, logged-in only,
            // waiting for consents, or carrying a geolocation characteristic. Titles are compared
            // by each offer's "offerName".
            var ode = Host.Server.State.Doc["common"]["ode"]["offers"].Where(o => o["_key"] == null && o["_loggedOnly"] == null && o["_assents"] == null && !o["product"]["prodChar"].Any(c => (string)c["n"] == "geolocation"))
                .Select(o => (string)o["product"]["prodChar"].First(c => (string)c["n"] == "offerName")["v"]);
            // This is a superset check, not equality: the app may show fewer of these offers, but
            // never a title the server did not send.
            Assert.Superset(ode.ToHashSet(), vm.OrangeOffer.Concat(vm.PartnerOffer).Select(t => t.Title).ToHashSet());
        }

        [Fact]
        public async Task FixedLineUser_GetsAnSzoCode_FromTheServer()
        {
            await Host.Reset();
            await Host.LogIn("jan.wisniewski", "Domowy1234");
            Assert.IsType<DashboardPage>(await Host.Start());
            var menu = await Host.OnMain(() => Task.FromResult((MenuPageViewModel)App.RootPage.Master.BindingContext));
            await Host.Tap(menu.MenuItemClickedCommand, menu.MenuItems.First(i => i.Id == AppMenuItemId.FixOffer));
            var offers = (OffersFixViewModel)(await Host.Until<OffersPageFix>(p => !((OffersFixViewModel)p.BindingContext).ProgressVisibility)).BindingContext;
            await Host.Tap(offers.GoSrodyZOrangeCommand);
            // IsContentVisible marks the page as loaded, so the voucher command is not tapped on
            // an empty page.
            var szoPage = await Host.Until<SrodyZOrangeOfferPage>(p => ((SrodyZOrangeOfferViewModel)p.BindingContext).IsContentVisible);
            var szo = (SrodyZOrangeOfferViewModel)szoPage.BindingContext;
            await Host.Tap(szo.GenerateVoucherCommand);
            Assert.Equal(await Host.OnMain(() => Task.FromResult(Str.SZOOVoucherIsDownloaded.Value())), await Host.Popup());
            // The last code in the account's list is taken to be the one just generated.
            var issued = Host.Server.State.FindAccount("jan.wisniewski")["szoCodes"].Last();
            Assert.Equal((string)issued["code"], szo.VoucherTile.Value);
            // the page shows the code's validity date as the server sent it
            var until = DateTime.ParseExact((string)issued["validtyDate"], "dd.MM.yyyy HH:mm", System.Globalization.CultureInfo.InvariantCulture).ToString("dd.MM.yyyy, HH:mm");
            // Some labels have no text, hence the null-conditional.
            Assert.Contains(await Host.OnMain(() => Task.FromResult(Descendants(szoPage).OfType<Xamarin.Forms.Label>().Select(l => l.Text).ToList())), t => t?.Contains(until) == true);
            Assert.True(szo.IsSaved);
        }

        /// <summary>
        /// Walks the logical tree depth-first with the root first, so controls nested in layouts
        /// are found as well.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Xamarin.Forms.Element> Descendants(Xamarin.Forms.Element root) =>
            new[] { root }.Concat(((Xamarin.Forms.IElementController)root).LogicalChildren.SelectMany(Descendants));

    }
}
