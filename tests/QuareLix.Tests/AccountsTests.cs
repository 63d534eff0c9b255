// Job 9, several stored accounts: the accounts panel of the dashboard (switch, add, remove) and the menu's logout.
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using QuareLix.DataModel.UserLayer;
using QuareLix.Model.Menu;
using QuareLix.Tiles;
using QuareLix.Utils;
using QuareLix.View;
using QuareLix.View.CommonPages;
using QuareLix.View.MOTemplates;
using QuareLix.View.Sys;
using QuareLix.View.Sys.MOPages;
using QuareLix.ViewModel.System;
using Xunit;

namespace QuareLix.Tests
{
    public class AccountsTests
    {
        private static Task<MenuPageViewModel> Menu() =>
            Host.OnMain(() => Task.FromResult((MenuPageViewModel)App.RootPage.Master.BindingContext));

        /// <summary>The dashboard's accounts panel, opened from the menu's big accounts icon, once it lists the accounts.</summary>
        private static async Task<MOAccountsViewModel> Panel()
        {
            var dashboard = await Host.Until<DashboardPage>();
            var menu = await Menu();
            await Host.Tap(menu.MenuItemClickedCommand, menu.BigItems.First(i => i.Id == AppMenuItemId.MiscAccounts));
            var vm = (MOAccountsViewModel)typeof(MOMainPage).GetField("_moAccountsViewModel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dashboard);
            await Host.Until<DashboardPage>(_ => vm.UserList?.Count > 0 && !vm.ProgressVisibility);
            return vm;
        }

        private static Task<string[]> Numbers(MOAccountsViewModel vm) => Host.OnMain(() => Task.FromResult(
            vm.UserList.OfType<UserTileItem>().SelectMany(t => t.UserProducts).Select(p => p.SecondApiId).OrderBy(n => n).ToArray()));

        private static UserTileItem Tile(MOAccountsViewModel vm, string msisdn) =>
            vm.UserList.OfType<UserTileItem>().First(t => t.UserProducts.Any(p => p.SecondApiId == msisdn));

        private static string MsisdnOf(string login) => (string)Host.Server.State.FindAccount(login)["msisdn"];

        [Fact]
        public async Task AccountsPanel_ListsTheStoredLines_SwitchesRemovesAndAdds()
        {
            await Host.Reset();
            await Host.LogIn("anna.kowalska", "Abonament1");
            await Host.LogIn("piotr.nowak", "Karta12345");
            await Host.Start();
            string anna = MsisdnOf("anna.kowalska"), piotr = MsisdnOf("piotr.nowak");

            var panel = await Panel();   // anna's line is not known yet: her tile offers to load it
            Assert.Equal(new[] { "", piotr }, await Numbers(panel));
            var annasTile = panel.UserList.OfType<UserTileItem>().Single(t => !t.UserItem.mIsResolved);
            await Host.OnMain(async () => { await panel.ChangeActiveUserAccountOrProduct(annasTile.UserProducts[0]); return 0; });
            await Host.Until<DashboardPage>(_ => Ioc.Resolve<IUserManager>().ActiveUser?.mProductSecondApiId == anna);

            panel = await Panel();
            Assert.Equal(new[] { anna, piotr }, await Numbers(panel));
            await Host.OnMain(async () => { await panel.DeleteAccount(Tile(panel, piotr)); return 0; });
            await Host.Popup();
            await Host.Tap(panel.RightButtonClicked);
            var accounts = await Host.Until<MOAccountsPage>();
            var list = (MOAccountsViewModel)accounts.BindingContext;
            await Host.Until<MOAccountsPage>(_ => list.UserList?.Count > 0 && !list.ProgressVisibility);
            Assert.Equal(new[] { anna }, await Numbers(list));

            await Host.OnMain(() => typeof(BaseContentPage).GetMethod("OnNavBarSubButtonPressed", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(accounts, null));
            await Host.Until<MOLoginPage>();
        }

        [Fact]
        public async Task MenuLogout_OfAMagnumLine_RevokesItsTokenOnTheServer_RemovesBothParts_ShowsTheAccountsLeft()
        {
            await Host.Reset();
            var anna = await Host.LogIn("anna.kowalska", "Abonament1");
            var ewa = await Host.LogIn("ewa.zielinska", "Magnum1234");
            await Host.Start();
            await Panel();   // the panel joins the magnum's fixed part as a second account
            var users = Ioc.Resolve<IUserManager>();
            Assert.Equal(new[] { UserType.MOBILE, UserType.FIX }, (await Host.OnMain(() => users.GetAllUsers()))
                .Where(u => u.mId != anna.mId).Select(u => u.mUserType).OrderBy(t => t));

            var menu = await Menu();
            await Host.OnMain(() => menu.OnBtnLogoutPressed());
            Assert.Equal(Str.LogoutAlertInformationMagnum.Value(), await Host.Popup());
            await Host.Tap(menu.RightButtonClicked);
            // The login type page (LOGOFF) sends on to the accounts page while accounts are left.
            await Host.Until<MOAccountsPage>();
            for (int i = 0; i < 100 && Host.Server.State.Session(ewa.mAccessToken) != null; i++) await Task.Delay(50);
            Assert.Null(Host.Server.State.Session(ewa.mAccessToken));
            Assert.NotNull(Host.Server.State.Session(anna.mAccessToken));
            Assert.Equal(new[] { anna.mId }, (await Host.OnMain(() => users.GetAllUsers())).Select(u => u.mId));
        }
    }
}
