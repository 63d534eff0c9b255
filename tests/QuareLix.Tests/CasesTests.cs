// Jobs 29-32 from the account page (AvatarPage, opened by the dashboard's avatar) and the splash:
// cases (mobile and fixed-line), fixed-line orders, marketing consents with the legal-form step for
// a business customer, and the consent to share the advertising ID, against stubs/Server.
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Input;
using Newtonsoft.Json.Linq;
using QuareLix.DataModel.UserLayer;
using QuareLix.Server;
using QuareLix.Tiles;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using QuareLix.View;
using QuareLix.View.CommonPages;
using QuareLix.View.Fix;
using QuareLix.View.Mob;
using QuareLix.View.Sys.MOPages;
using QuareLix.ViewModel;
using QuareLix.ViewModel.CommonModel;
using QuareLix.ViewModel.Fix;
using QuareLix.ViewModel.Mob;
using Xamarin.Forms;
using Xunit;

namespace QuareLix.Tests
{
    public class CasesTests
    {
        [Fact]
        public async Task Cases_MobileListNewestFirst_DetailsWithComments_FixedLineList()
        {
            var list = (MoreCasesMobileViewModel)(await FromAccountPage<MoreCasesMobilePage>("anna.kowalska", "Abonament1", a => a.OpenCaseCommand)).BindingContext;
            await Host.Until(() => list.Cases.Count > 0 && !list.ProgressVisibility);
            var cases = Data("anna.kowalska", "mob", "getCasesAPIOut", "cases");
            Assert.Equal(cases.OrderByDescending(c => (string)c["creationDate"]).Select(c => (string)c["caseId"]), list.Cases.Select(c => c.CaseItem.mId));

            // each case's details show its own comments only; back on the list, both cases stay
            foreach (var (asked, row) in cases.OrderByDescending(c => (string)c["creationDate"]).Select((c, i) => (c, i)))
            {
                await Host.OnMain(() => list.TileTapped(list.Cases[row]));
                var details = (CaseDetailsMobileViewModel)(await Host.Until<CaseDetailsMobilePage>()).BindingContext;
                await Host.Until(() => details.IsContent);
                Assert.Equal((string)asked["caseId"], details.AccentTileDescription.AccentTileTitleDesc);
                Assert.Equal(asked["caseComment"].Select(c => (string)c["comment"]), details.CustomTiles.Select(t => t.Value));
                await Host.OnMain(() => App.NavigationService.PopAsync().ContinueWith(t => 0));
                await Host.Until<MoreCasesMobilePage>();
                await Host.Until(() => list.Cases.Count == cases.Count && !list.ProgressVisibility);
            }

            var fix = (MoreCasesFixPageViewModel)(await FromAccountPage<MoreCasesFixPage>("jan.wisniewski", "Domowy1234", a => a.OpenCaseCommand)).BindingContext;
            await Host.Until(() => fix.Cases.Count > 0 && !fix.ProgressVisibility);
            Assert.Equal(Data("jan.wisniewski", "fix", "getCasesAPIOut", "cases").OrderByDescending(c => (string)c["date"]).Select(c => (string)c["number"]),
                fix.Cases.Select(c => c.Number));
        }

        [Fact]
        public async Task FixedLineOrders_ListNewestFirst_DetailsOfTheTappedOrder()
        {
            var list = (MoreOrdersFixPageViewModel)(await FromAccountPage<MoreOrdersFixPage>("jan.wisniewski", "Domowy1234", a => a.OpenOrderCommand)).BindingContext;
            await Host.Until(() => list.bOrders.Count > 0 && !list.ProgressVisibility);
            var orders = Data("jan.wisniewski", "fix", "getOrdersAPIOut", "orders").OrderByDescending(o => (string)o["date"]).ToList();
            Assert.Equal(orders.Select(o => (string)o["number"]), list.bOrders.Select(o => o.OrderDetail.Number));

            await Host.OnMain(() => list.TileTapped(list.bOrders[0]));
            var details = (await Host.Until<OrderDetailsFixPage>()).BindingContext;
            var tile = (Func<AccentTileDescItem>)(() => (AccentTileDescItem)details.GetType().GetProperty("AccentTileDescription").GetValue(details));
            await Host.Until(() => tile() != null);
            Assert.Equal(new[] { (string)orders[0]["number"], (string)orders[0]["description"] }, tile().Entries.Skip(1).Select(e => e.Value));
        }

        [Fact]
        public async Task Consents_BusinessWithoutLegalForm_ChoosesItFirst_ThenChangesAConsentOnTheServer()
        {
            var loyal = (LoyalPageViewModel)(await FromAccountPage<LoyalPage>("budex", "Firma12345", a => a.OpenAssentsCommand)).BindingContext;
            await Host.Until(() => loyal.LegalForms?.Count > 0 && !loyal.ProgressVisibility);
            var forms = (JArray)Host.Server.State.Doc["common"]["mob"]["getLegalFormAPIOut"]["legalForms"];
            Assert.Equal(forms.Select(f => (string)f["legalFormName"]), loyal.LegalForms.Select(f => f.Value));
            await Host.OnMain(() => loyal.SelectedLegalForm = loyal.LegalForms[0].Id);
            await Host.Tap(loyal.LoyalNextButtonCommand);
            var account = (AvatarViewModel)(await Host.Until<AvatarPage>()).BindingContext;
            Assert.Equal(loyal.LegalForms[0].Id, (string)Data("budex", "mob", "getContractDataAPIOut", "customer")[0]["legalFormId"]);

            await Host.Tap(account.OpenAssentsCommand);
            var assents = (MoreAssentsMobileViewModel)(await Host.Until<MoreAssentsMobilePage>()).BindingContext;
            await Host.Until(() => assents.Assents.Count > 0 && !assents.ProgressVisibility);
            var tile = assents.Assents.First(a => a.HasBaseAssentState == false);
            await Host.OnMain(() => { tile.IsAssentStateA = true; tile.IsAssentStateD = false; });
            await Host.Tap(tile.ChangeAssentCommand);
            Assert.Equal(Str.EAssentProcesFinishOK.Value(), await Host.Popup());
            Assert.Equal("a", (string)Data("budex", "mob", "getAssentsAPIOut", "assent").First(a => (string)a["assentId"] == tile.AssentId)["assentStatus"]);
        }

        [Fact]
        public async Task AdvertisingId_SplashAsks_AgreeSendsTheId_DisagreeRemovesIt()
        {
            await Host.Reset();
            await Host.LogIn("anna.kowalska", "Abonament1");
            lock (Host.Server.State.Lock) Host.Server.State.FindAccount("anna.kowalska").Remove("devices");   // what other tests' dashboards sent
            var id = await DependencyService.Get<IPlatformUtils>().GetAdvertisingId();
            Assert.False(string.IsNullOrEmpty(id));
            foreach (var agree in new[] { false, true, false })   // a new user counts as agreeing until asked
            {
                MOSetting.ShowConsentAdvertisingId.Save(true);
                var consent = (ConsentToSendAdvertisingIdViewModel)(await Host.Start() as ConsentToSendAdvertisingIdMobilePage)?.BindingContext;
                Assert.NotNull(consent);
                await Host.Tap(agree ? consent.Agree : consent.DisAgree);
                await Host.Until<DashboardPage>();
                var sent = Host.Server.State.FindAccount("anna.kowalska")["devices"]?.FirstOrDefault(d => (string)d["uniqueDataType"] == "advertisingId");
                Assert.Equal(agree ? id : null, (string)sent?["uniqueId"]);
                Assert.False(MOSetting.ShowConsentAdvertisingId);
            }
        }

        [Fact]
        public async Task AdvertisingId_BackWithoutAnAnswer_ShowsTheAppsMessage_AndStays()
        {
            await Host.Reset();
            await Host.LogIn("anna.kowalska", "Abonament1");
            MOSetting.ShowConsentAdvertisingId.Save(true);
            var page = (ConsentToSendAdvertisingIdMobilePage)await Host.Start();
            await Host.OnMain(() => page.CallBackButtonPressed());
            Assert.Equal(Str.PAGE_CONSENTTOSENDADVERTISINGID_NEED_AGREE_ALERT.Value(), await Host.Popup());
            Assert.Same(page, await Host.Current());
        }

        /// <summary>Logs in, starts the app, opens the account page from the dashboard's avatar and taps its button.</summary>
        private static async Task<T> FromAccountPage<T>(string login, string password, Func<AvatarViewModel, ICommand> button) where T : Page
        {
            await Host.Reset();
            await Host.LogIn(login, password);
            var start = (BaseContentPage)await Host.Start();
            await Host.Until<BaseContentPage>(p => p == start && ((BaseViewModel)p.BindingContext).IsAllLoaded);
            await Host.OnMain(() => typeof(BaseContentPage).GetMethod("OnAvatarImagePressed", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(start, null));
            var account = (AvatarViewModel)(await Host.Until<AvatarPage>()).BindingContext;
            await Host.Until(() => !account.ProgressVisibility);
            await Host.Tap(button(account));
            return await Host.Until<T>();
        }

        /// <summary>An array of the account's stored replies on the server.</summary>
        private static JArray Data(string login, string family, string reply, string name)
        {
            var token = State.Expand(Host.Server.State.FindAccount(login)[family][reply][name]);
            return token as JArray ?? new JArray(token);
        }

    }
}
