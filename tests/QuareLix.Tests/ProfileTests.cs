// Jobs 26-28 through the pages' own view models as the app opens them: mobile services (menu →
// ServicesPage → ServicesCategoryPage → ServiceDetailsPageMob), the profile (navbar avatar →
// AvatarPage → photo → AvatarCropImagePage) and the correspondence address (AvatarPage →
// MOAddressPage → MoreChangeAddressPage), against stubs/Server.
using System;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using QuareLix.Model.Menu;
using QuareLix.View;
using QuareLix.View.CommonPages;
using QuareLix.View.Mob.Services;
using QuareLix.ViewModel.Mob.Services;
using QuareLix.ViewModel.System;
using Xunit;

namespace QuareLix.Tests
{
    public class ProfileTests
    {
        private static JObject ServerProduct(string login, string name) =>
            Host.Server.State.FindAccount(login)["mob"]["getProductDataAPIOut"]["product"].OfType<JObject>().First(p => (string)p["productName"] == name);

        private static async Task Until(Func<bool> condition, int seconds = 20)
        {
            var end = DateTime.UtcNow.AddSeconds(seconds);
            while (!await Host.OnMain(() => Task.FromResult(condition())))
            {
                if (DateTime.UtcNow > end) throw new TimeoutException("condition not met");
                await Task.Delay(50);
            }
        }

        /// <summary>Opens a page of the menu (the drawer's list) from the dashboard.</summary>
        private static async Task Menu(AppMenuItemId id)
        {
            await Host.Until<DashboardPage>();
            var menu = await Host.OnMain(() => Task.FromResult((MenuPageViewModel)App.RootPage.Master.BindingContext));
            await Host.Tap(menu.MenuItemClickedCommand, menu.MenuItems.First(i => i.Id == id));
        }

        private static async Task Back() =>
            await Host.OnMain(async () => ((BaseContentPage)await Host.Current()).CallBackButtonPressed());

        /// <summary>The service's details page, opened from the tile of a category's list.</summary>
        private static async Task<ServiceDetailsPageMobViewModel> Details(ServicesCategoryViewModel list, string name)
        {
            await Until(() => list.ServicesList.Count > 0);
            var tile = list.ServicesList.SelectMany(g => g).First(t => t.ProductItem.mName == name);
            await Host.Tap(tile.ShowDetailsCommand, tile);
            var vm = (ServiceDetailsPageMobViewModel)(await Host.Until<ServiceDetailsPageMob>()).BindingContext;
            await Until(() => vm.Title == name && !vm.ProgressVisibility);
            return vm;
        }

        [Fact]
        public async Task Services_CategoryDetails_TurnOnAndOff_ChangeTheServersState_TheActiveListShowsIt()
        {
            await Host.Reset();
            await Host.LogIn("anna.kowalska", "Abonament1");
            await Host.Start();
            await Menu(AppMenuItemId.MobileServices);
            var services = (ServicesViewModel)(await Host.Until<ServicesPage>()).BindingContext;
            await Until(() => services.HasCategories);
            Assert.Contains("Internet", services.CategoriesList.Select(c => c.Title));

            var internet = services.CategoriesList.First(c => c.Title == "Internet");
            await Host.Tap(internet.GoToCategoryCommand, internet);
            var category = (ServicesCategoryViewModel)(await Host.Until<ServicesCategoryPage>()).BindingContext;
            var details = await Details(category, "Internet 5 GB");
            Assert.True(details.IsTurnOnVisible);
            await Host.Tap(details.TurnOnServiceCommand);
            await Until(() => !details.IsTurnOnVisible && !details.IsModificationProgressVisible);
            Assert.Equal("a", (string)ServerProduct("anna.kowalska", "Internet 5 GB")["status"]);

            // back to the services: "my active services" now lists it; turned off there, the server has it off
            await Back();
            await Back();
            await Host.Until<ServicesPage>();
            await Host.Tap(services.GoToMyActiveServicesCommand);
            var active = (ServicesCategoryViewModel)(await Host.Until<ServicesCategoryPage>(p => p.BindingContext != category)).BindingContext;
            details = await Details(active, "Internet 5 GB");
            await Host.Tap(details.TurnOffServiceCommand);
            await Until(() => !details.IsTurnOffVisible && !details.IsModificationProgressVisible);
            Assert.Equal("d", (string)ServerProduct("anna.kowalska", "Internet 5 GB")["status"]);
        }
    }
}
