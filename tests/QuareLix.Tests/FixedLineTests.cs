// Jobs 38-40 for the fixed-line user: home line diagnostics (menu FixHod: test, result, fault
// report as a case on the server; the upgrade offer after a "resolved" result on the fibre), the TV Go access data behind the dashboard's TV Go tile, and the
// FAB's contact entries (shop map, chat, click-to-call), whose web widgets load from the app's
// server setting, against stubs/Server.
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Input;
using Newtonsoft.Json.Linq;
using QuareLix.Controls;
using QuareLix.Model.Menu;
using QuareLix.Server;
using QuareLix.Utils;
using QuareLix.View;
using QuareLix.View.CommonPages;
using QuareLix.View.Fix;
using QuareLix.ViewModel;
using QuareLix.ViewModel.CommonModel;
using QuareLix.ViewModel.Fix;
using QuareLix.ViewModel.System;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace QuareLix.Tests
{
    /// <summary>
    /// Tests for the fixed-line user. Every test starts from Dashboard, which resets the app and
    /// logs in anew, and reads expected values from that account's "fix" data.
    /// </summary>
    public class FixedLineTests
    {
        [Fact]
        public async Task Hod_TestsTheLine_ShowsTheServersResult_EmptyReportIsRefused_ReportBecomesACase()
        {
            // Open goes through the dashboard and taps the FixHod menu entry as the user would.
            var hod = (HodFixViewModel)(await Open<HoDPageFix>(AppMenuItemId.FixHod)).BindingContext;
            // The list is ready once it holds services and the progress indicator is hidden.
            await Host.Until(() => hod.ServiceList.Count > 0 && !hod.ProgressVisibility);
            // The first PSTN service is the one tested.
            var phone = hod.ServiceList.First(s => s.FixFullProductItem.IsPSTN());
            // Selecting the service opens its test page.
            await Host.OnMain(() => hod.DamageServiceItemSelection(phone));
            var test = (HoDServiceTestPageFixViewModel)(await Host.Until<HoDServiceTestPageFix>()).BindingContext;
            await Host.Tap(test.bHoDServiceTestStartCommand);

            var status = (HoDServiceStatusPageFixViewModel)(await Host.Until<HoDServiceStatusPageFix>()).BindingContext;
            await Host.Until(() => status.bIsContent && status.bDamageTitle != "");
            // The server's first telediagnose result type is checked here, so the page assertions
            // below are tied to type 2.
            Assert.Equal(2, (int)Fix()["hod"]["telediagnose"][0]["testResultType"]);   // the phone line is fine, the fault is the operator's: report it
            Assert.Equal(Str.HODSSPFFailureOrange.Value(), status.bDamageTitle);
            // A send button must be offered for this result.
            Assert.True(status.bButtonSend);

            await Host.Tap(status.bHoDServiceStatusSendCommand);
            var report = (HoDServiceReportPageFixViewModel)(await Host.Until<HoDServiceReportPageFix>()).BindingContext;
            await Host.Until(() => report.bIsFormVisible);
            // The report form is prefilled with the profile's contact e-mail from the server.
            Assert.Equal((string)Fix()["getProfileDataAPIOut"]["contact"]["emailAddress"], report.bCaseContactEmail);
            await Host.Tap(report.bHoDServiceFormSendCommand);
            // Sending the form with no description is refused with the empty-field popup.
            Assert.Equal(Str.PAGE_HODSERVICEREPORT_FIELD_IS_NULL_OR_EMPTY.Value(), await Host.Popup());
            // The error popup is popped by hand so the next send reaches the form.
            await Host.OnMain(() => Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync());

            // A description and the first symptom are set on the main thread before sending again.
            await Host.OnMain(() => { report.bCaseFaultDescription = "Internet zrywa się co kilka minut"; report.bCaseSymptomIndex = 0; });
            await Host.Tap(report.bHoDServiceFormSendCommand);
            await Host.Until(() => report.bIsCaseSend);
            // The newly created case is expected first in the server's case list, and the page
            // shows its number.
            var created = Fix()["getCasesAPIOut"]["cases"][0];
            Assert.Equal((string)created["number"], report.bCaseNumber);
            Assert.Equal("Internet zrywa się co kilka minut", (string)created["description"]);
        }

        [Fact]
        public async Task Hod_ProblemResolvedOnTheFibre_ShowsThePrequalifiedUpgradeOffer()
        {
            var hod = (HodFixViewModel)(await Open<HoDPageFix>(AppMenuItemId.FixHod)).BindingContext;
            await Host.Until(() => hod.ServiceList.Count > 0 && !hod.ProgressVisibility);
            // The NEO service is the one tested here.
            await Host.OnMain(() => hod.DamageServiceItemSelection(hod.ServiceList.First(s => s.FixFullProductItem.IsNEO())));
            await Host.Tap(((HoDServiceTestPageFixViewModel)(await Host.Until<HoDServiceTestPageFix>()).BindingContext).bHoDServiceTestStartCommand);

            var status = (HoDServiceStatusPageFixViewModel)(await Host.Until<HoDServiceStatusPageFix>()).BindingContext;
            await Host.Until(() => status.bIsContent && status.bButtonResolved);   // type 4: the line works again after the test
            await Host.Tap(status.bHoDServiceStatusResolvedCommand);
            var offer = (HoDServiceOfferPageFixViewModel)(await Host.Until<HoDServiceOfferPageFix>()).BindingContext;
            await Host.Tap(offer.bHoDServiceOfferTestCommand);
            var result = (HoDServiceOfferResultPageFixViewModel)(await Host.Until<HoDServiceOfferResultPageFix>()).BindingContext;
            // offers is read as a single object whose offerTitle and offerDesc fill the result
            // page.
            var offered = Fix()["hod"]["prequalification"]["offers"];
            // Title starts empty, so the comparison waits until it is filled.
            await Host.Until(() => result.Title != "");
            Assert.Equal((string)offered["offerTitle"], result.Title);
            Assert.Equal((string)offered["offerDesc"], result.Description);
            // The offer result must offer a call button.
            Assert.True(result.bButtonCall);
        }

        [Fact]
        public async Task TvGoTile_OpensTheAccessData_FromTheServer()
        {
            var dashboard = await Dashboard();
            // Single requires exactly one tile with the TV Go title.
            var tile = await Host.OnMain(() => Task.FromResult(((DashboardViewModel)dashboard.BindingContext).Tiles.Single(t => t.Title == Str.TVGoTitle.Value())));
            // PopTapCommand2 is the tile action that opens the access data page.
            await Host.Tap(tile.PopTapCommand2);
            var tvGo = (OrangeTvGoFixViewModel)(await Host.Until<OrangeTvGoPage>()).BindingContext;
            await Host.Until(() => tvGo.PageVisiblity);
            // After State.Expand, getServiceAttributesAPIOut must have exactly one property, whose
            // attributes list holds the user ID under TP_VID_AG2_1 and the code under
            // TP_VID_AG3_1.
            var attributes = State.Expand(Fix()["getServiceAttributesAPIOut"]).Children<JProperty>().Single().Value["attributes"]["attribute"];
            Assert.Equal((string)attributes.Single(a => (string)a["id"] == "TP_VID_AG2_1")["value"], tvGo.ServiceIdUser);
            Assert.Equal((string)attributes.Single(a => (string)a["id"] == "TP_VID_AG3_1")["value"], tvGo.ServiceCodeUser);

            // Back on the dashboard, its refresh shows each tile once.
            var vm = (DashboardViewModel)dashboard.BindingContext;
            // Titles are sorted so the later comparison ignores order.
            var before = vm.Tiles.Select(t => t.Title).OrderBy(t => t).ToList();
            var refreshed = false;
            // refreshed turns true on the first Reset notification and stays true (|=), so later
            // Add events cannot clear it.
            vm.Tiles.CollectionChanged += (s, e) => refreshed |= e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset;
            // The back button of the current page returns to the dashboard and triggers its
            // refresh.
            await Host.OnMain(async () => ((BaseContentPage)await Host.Current()).CallBackButtonPressed());
            await Host.Until(() => refreshed && !vm.IsLoadingData);
            // Equal sorted lists mean the same titles with the same counts, so a tile added twice
            // would fail.
            Assert.Equal(before, vm.Tiles.Select(t => t.Title).OrderBy(t => t).ToList());
        }

        [Fact]
        public async Task TvGoTile_ServerAnswersWithAnError_TheSpinnerGoesAndTheErrorShows()
        {
            var dashboard = await Dashboard();
            var attributes = (JObject)Fix()["getServiceAttributesAPIOut"];
            var saved = attributes.DeepClone();
            // The attributes object is emptied under the server state's lock. Its deep copy from
            // before is put back in finally.
            lock (Host.Server.State.Lock) attributes.RemoveAll();
            try
            {
                var tile = await Host.OnMain(() => Task.FromResult(((DashboardViewModel)dashboard.BindingContext).Tiles.Single(t => t.Title == Str.TVGoTitle.Value())));
                await Host.Tap(tile.PopTapCommand2);
                var tvGo = (OrangeTvGoFixViewModel)(await Host.Until<OrangeTvGoPage>()).BindingContext;
                await Host.Until(() => tvGo.ErrorVisibility);
                await Host.Until(() => !tvGo.ProgressVisibility, 5);
                // With the error shown, the access data content must stay hidden.
                Assert.False(tvGo.PageVisiblity);
            }
            finally
            {
                // The saved clone replaces the emptied node, under the same lock.
                lock (Host.Server.State.Lock) Fix()["getServiceAttributesAPIOut"] = saved;
            }
        }

        [Fact]
        public async Task Fab_ShopMapChatAndClickToCall_LoadTheirWidgetsFromTheServerSetting()
        {
            // Today's date as yyyyMMdd is part of the expected widget paths for chat and
            // click-to-call.
            var date = DateTime.Now.ToString("yyyyMMdd");
            // FAB entries 1, 3 and 4 are the shop map, chat and click-to-call, as the type
            // assertion below pairs them. Each iteration starts a fresh dashboard.
            foreach (var (entry, expected) in new[] { (1, "view/OraPosMapsComponentController/pos/getmap"), (3, $"ui/{date}/gwidget/widget.html"), (4, $"ui/{date}/gwidget/widget.html") })
            {
                var dashboard = await Dashboard();
                var fab = await Host.OnMain(() => Task.FromResult(Descendants(dashboard).OfType<MOFabView>().Single()));
                // CmdOption1, CmdOption3 and CmdOption4 are non-public instance properties of
                // MOFabView, reached by reflection.
                await Host.Tap((ICommand)typeof(MOFabView).GetProperty("CmdOption" + entry, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fab));
                // Waits for whichever of the three pages opens; the type is asserted afterwards.
                var page = await Host.Until<Page>(p => p is WebViewPage || p is ChatPage || p is ContactToPage);
                var web = await Host.OnMain(() => Task.FromResult(Descendants(page).OfType<WebView>().Single()));
                string url = null;
                // The URL comes from the native web view when there is one, else from the
                // UrlWebViewSource. The assignment inside the lambda keeps the last value read.
                await Host.Until(() => (url = FormsAppCompatActivity.NativeWebView(web)?.Url ?? (web.Source as UrlWebViewSource)?.Url) != null);
                // The widget must load from the server's base URL plus the expected path.
                Assert.Equal(Host.Server.BaseUrl + expected, url);
                Assert.IsType(entry == 1 ? typeof(WebViewPage) : entry == 3 ? typeof(ChatPage) : typeof(ContactToPage), page);
            }
        }

        /// <summary>The fixed-line user's data on the server.</summary>
        private static JToken Fix() => Host.Server.State.FindAccount("jan.wisniewski")["fix"];

        /// <summary>The fixed-line user's start on the dashboard, once it has its tiles.</summary>
        private static async Task<DashboardPage> Dashboard()
        {
            // Each call starts over from a reset and a fresh login.
            await Host.Reset();
            await Host.LogIn("jan.wisniewski", "Domowy1234");
            var page = (DashboardPage)await Host.Start();
            var vm = (DashboardViewModel)page.BindingContext;
            await Host.Until(() => !vm.IsLoadingData && vm.Tiles.Any());
            return page;
        }

        /// <summary>The dashboard, then the menu entry tapped as the user does.</summary>
        private static async Task<T> Open<T>(AppMenuItemId item) where T : Page
        {
            await Dashboard();
            // The menu's view model is the binding context of the root page's master.
            var menu = await Host.OnMain(() => Task.FromResult((MenuPageViewModel)App.RootPage.Master.BindingContext));
            // The menu item itself is passed as the command's parameter; First throws if the menu
            // lacks the entry.
            await Host.Tap(menu.MenuItemClickedCommand, menu.MenuItems.First(i => i.Id == item));
            return await Host.Until<T>();
        }

        /// <summary>
        /// Walks LogicalChildren depth-first, root first, so pages and views that are not layout
        /// children are reached too.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Element> Descendants(Element root) =>
            new[] { root }.Concat(((IElementController)root).LogicalChildren.SelectMany(Descendants));

    }
}
