// Jobs 13-15: postpaid packages and per-package usage (PackagesPageMobile → PackageDetailsPageMobile),
// usage history (ConnectionsPageMain, mobile and fixed line) and the tariff page (avatar → AvatarPage →
// TariffMobPage), opened as the menu and the avatar open them, against stubs/Server's data.
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using QuareLix.Server;
using QuareLix.Utils;
using QuareLix.View;
using QuareLix.View.CommonPages;
using QuareLix.View.Mob;
using QuareLix.View.Sys.MOPages;
using QuareLix.ViewModel.CommonModel;
using QuareLix.ViewModel.Mob;
using QuareLix.ViewModel.System;
using Xamarin.Forms;
using Xunit;

namespace QuareLix.Tests
{
    public class UsageTests
    {
        /// <summary>A logged-in start on the dashboard.</summary>
        private static async Task<DashboardPage> Dashboard(string login, string password)
        {
            await Host.Reset();
            await Host.LogIn(login, password);
            return Assert.IsType<DashboardPage>(await Host.Start());
        }

        /// <summary>Taps a menu entry as the drawer does; returns the page it shows once the condition holds.</summary>
        private static async Task<T> FromMenu<T>(AppMenuItemId id, Func<T, bool> loaded) where T : Page
        {
            // Only the list entries are searched here, not the big icons.
            var menu = (MenuPageViewModel)(await Host.OnMain(() => Task.FromResult(App.RootPage.Master.BindingContext)));
            await Host.Tap(menu.MenuItemClickedCommand, menu.MenuItems.First(i => i.Id == id));
            return await Host.Until(loaded);
        }

        /// <summary>
        /// The account's stored reply, dates written out as the server sends them (its names start
        /// with a capital, as the pages show them through FirstLetterToUpper).
        /// </summary>
        private static JObject Stored(string login, string family, string name) =>
            (JObject)State.Expand(Host.Server.State.FindAccount(login)[family][name]);

        /// <summary>A group's amount with its unit ("6.4 GB"), from the data's …Value and …Currency.</summary>
        private static string Shown(JObject group, string field) => (string)group[field + "Value"] + " " + (string)group[field + "Currency"];

        [Fact]
        public async Task Packages_ShowTheServersGroups_AGroupsDetailsShowItsValuesAndUsage()
        {
            await Dashboard("anna.kowalska", "Abonament1");
            var packages = (PackagesMobViewModel)(await FromMenu<PackagesPageMobile>(AppMenuItemId.MobilePackages, p => ((PackagesMobViewModel)p.BindingContext).bIsContent)).BindingContext;
            // Only groups with a usedUnitName get a tile, in boxOrder order, and one more tile
            // with the details title follows them.
            var groups = Stored("anna.kowalska", "mob", "getPackagesAPIOut")["packageGroup"].OfType<JObject>()
                .Where(g => g["usedUnitName"] != null).OrderBy(g => (int)g["boxOrder"]).ToList();
            Assert.Equal(groups.Select(g => (string)g["categoryName"]).Append(Str.PagePackagesDetailsLabelTitle.Value()),
                packages.SecondTileElements.Select(t => t.Label));
            // the amount used, with its unit, as the server's data gives it
            Assert.Equal(groups.Select(g => Str.PagePackagesAgregateLabelDescription.Value() + " " + Shown(g, "usedUnit")),
                packages.SecondTileElements.Take(groups.Count).Select(t => t.Value));
            // the cost over the subscription, where the server gives one
            Assert.Equal(groups.Select(g => Str.vIDPMOverAmount.Value() + " " + (g["aboveSubscriptionValue"] != null ? Shown(g, "aboveSubscription") : "0 zł")),
                packages.SecondTileElements.Take(groups.Count).Select(t => t.TextAbove));

            // The first group with a remaining amount is used. Its index in groups matches its
            // tile because the tiles follow the same order.
            var internet = groups.First(g => g["remainedPackageName"] != null);
            await Host.Tap(packages.SecondTileElements[groups.IndexOf(internet)].TapCommand);
            var details = (PackageDetailsMobileViewModel)(await Host.Until<PackageDetailsPageMobile>(p => ((PackageDetailsMobileViewModel)p.BindingContext).IsContentVisible)).BindingContext;
            Assert.Equal(new[] { ((string)internet["usedUnitName"], Shown(internet, "usedUnit")), ((string)internet["remainedPackageName"], Shown(internet, "remainedPackage")) },
                details.bValueEntries.Select(e => (e.Title, e.Value)));
            // Usage tables belong to a group through a shared apiCode.
            var usage = Stored("anna.kowalska", "mob", "getUsagesAPIOut")["aggregatedData"].OfType<JObject>().Where(a => (string)a["apiCode"] == (string)internet["apiCode"]).ToList();
            Assert.NotEmpty(usage);
            Assert.Equal(usage.Select(a => (string)a["tableHeader"]), details.bAggregatedDataSource.Select(s => s.Title));
            // Each entry's title is the first value of its billing box.
            Assert.Equal(usage.SelectMany(a => a["billingBox"]).Select(b => (string)b["billingBoxValues"][0]["value"]),
                details.bAggregatedDataSource.SelectMany(s => s.AggregatedDataEntries).Select(e => e.Title));
        }

        [Fact]
        public async Task PackageDetails_RefreshedAgain_ShowEachUsageTableOnce()
        {
            await Dashboard("anna.kowalska", "Abonament1");
            var packages = (PackagesMobViewModel)(await FromMenu<PackagesPageMobile>(AppMenuItemId.MobilePackages, p => ((PackagesMobViewModel)p.BindingContext).bIsContent)).BindingContext;
            var internet = Stored("anna.kowalska", "mob", "getPackagesAPIOut")["packageGroup"].OfType<JObject>()
                .Where(g => g["usedUnitName"] != null).OrderBy(g => (int)g["boxOrder"]).ToList();
            await Host.Tap(packages.SecondTileElements[internet.FindIndex(g => g["remainedPackageName"] != null)].TapCommand);
            var details = (PackageDetailsMobileViewModel)(await Host.Until<PackageDetailsPageMobile>(p => ((PackageDetailsMobileViewModel)p.BindingContext).IsContentVisible)).BindingContext;
            var tables = details.bAggregatedDataSource.Select(s => s.Title).ToList();
            Assert.NotEmpty(tables);

            // pulled to refresh: the same tables, each once
            await Host.OnMain(async () => { await details.RefreshData(); return 0; });
            // The whole sequence is compared, so a table added twice by the refresh makes it
            // longer and fails.
            Assert.Equal(tables, details.bAggregatedDataSource.Select(s => s.Title));
        }

        [Fact]
        public async Task UsageHistory_ListsTheLastMonthsUsage_PrepaidMobileAndFixedLine()
        {
            await Dashboard("piotr.nowak", "Karta12345");
            var mob = (ConnectionsCommonViewModel)(await FromMenu<ConnectionsPageMain>(AppMenuItemId.MobilePackagesPre, p => ((ConnectionsCommonViewModel)p.BindingContext).IsContent)).BindingContext;
            Assert.IsType<ConnectionsMobViewModel>(mob);
            var usages = Stored("piotr.nowak", "mob", "getUsagesAPIOut")["usage"].OfType<JObject>()
                .OrderByDescending(u => (string)u["trxDate"], StringComparer.Ordinal).Take(20).ToList();
            Assert.Equal(usages.Select(u => (string)u["tgCli"]), mob.ConnectionsSourceList.SelectMany(g => g).Select(t => t.Title));
            // amounts as the app writes them on its (English) main thread
            Assert.Equal(await Host.OnMain(() => Task.FromResult(usages.Select(u => Str.MiscCurrency.Value((double)u["grossAmount"])).ToList())),
                mob.ConnectionsSourceList.SelectMany(g => g).Select(t => t.Cost));

            // Dashboard resets, so the fixed-line account starts on its own.
            await Dashboard("jan.wisniewski", "Domowy1234");
            var fix = (ConnectionsCommonViewModel)(await FromMenu<ConnectionsPageMain>(AppMenuItemId.FixConnections, p => ((ConnectionsCommonViewModel)p.BindingContext).IsContent)).BindingContext;
            Assert.IsType<QuareLix.ViewModel.Fix.ConnectionsFixViewModel>(fix);
            var calls = Stored("jan.wisniewski", "fix", "getUsagesAPIOut")["callDetails"].OfType<JObject>().ToList();
            Assert.Equal(calls.Select(c => (string)c["dialedNumber"]), fix.ConnectionsSourceList.SelectMany(g => g).Select(t => t.Title));
        }

        [Fact]
        public async Task Tariff_FromTheAvatar_ShowsThePlanItsDescriptionAndTheBonuses()
        {
            var dashboard = await Dashboard("anna.kowalska", "Abonament1");
            // Everything on the dashboard is loaded before the avatar is pressed.
            await Host.Until<DashboardPage>(p => p.BindingContext is QuareLix.ViewModel.BaseViewModel vm && vm.IsAllLoaded);
            // The avatar handler is non-public, so it is called through reflection on
            // BaseContentPage.
            await Host.OnMain(() => typeof(BaseContentPage).GetMethod("OnAvatarImagePressed", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dashboard, null));
            var avatar = (AvatarViewModel)(await Host.Until<AvatarPage>()).BindingContext;
            await Host.Tap(avatar.OpenDetailsCommand);
            // This waits for the bonus group to show, so the bonuses are loaded before they are
            // checked.
            var tariff = (TariffMobViewModel)(await Host.Until<TariffMobPage>(p => ((TariffMobViewModel)p.BindingContext).BonusesGroupVisibility)).BindingContext;

            var contract = Stored("anna.kowalska", "mob", "getContractDataAPIOut")["contract"]["tariffModel"];
            Assert.Equal((string)contract["tariffName"], tariff.TariffTitle);
            // Descriptions are common data keyed by the plan's tmCode, not per account.
            var desc = (string)Host.Server.State.Doc["common"]["mob"]["getDescriptionAPIOut"][(string)contract["tmCode"]]["desc"];
            Assert.Equal(desc.StripHTML(), tariff.TariffDesc);
            var bonuses = Stored("anna.kowalska", "mob", "getBonusesAPIOut")["table"][0]["row"];
            // The first title is the heading; the bonuses' names follow in the server's order.
            Assert.Equal(new[] { Str.TPMBonuses.Value() }.Concat(bonuses.Select(b => (string)b["name"])), tariff.BonusesGroup.Select(b => b.Title));
            var groups = Stored("anna.kowalska", "mob", "getCustomerGroupsAPIOut")["group"];
            // One of the two tiles shows exactly when the server lists any customer group.
            Assert.Equal(groups.Any(), tariff.GroupsTileElementsVisibility || tariff.ConvergenceSetElementVisibility);
        }
    }
}
