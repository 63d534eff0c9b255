// Jobs 26-28 through the pages' own view models as the app opens them: mobile services (menu →
// ServicesPage → ServicesCategoryPage → ServiceDetailsPageMob), the profile (navbar avatar →
// AvatarPage → photo → AvatarCropImagePage) and the correspondence address (AvatarPage →
// MOAddressPage → MoreChangeAddressPage), against stubs/Server.
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System;
using DLToolkit.Forms.Controls;
using Newtonsoft.Json.Linq;
using PCLStorage;
using QuareLix.Controls;
using QuareLix.DataModel.UserLayer;
using QuareLix.Model.Menu;
using QuareLix.Utils;
using QuareLix.View.CommonPages;
using QuareLix.View.Mob.Services;
using QuareLix.View.Mob;
using QuareLix.View.Sys.MOPages;
using QuareLix.View;
using QuareLix.ViewModel.CommonModel;
using QuareLix.ViewModel.Fix;
using QuareLix.ViewModel.Mob.Services;
using QuareLix.ViewModel.Mob;
using QuareLix.ViewModel.System.MOPages;
using QuareLix.ViewModel.System;
using QuareLix.ViewModel;
using Rg.Plugins.Popup.Services;
using SkiaSharp;
using Xamarin.Forms;
using Xunit;

namespace QuareLix.Tests
{
    /// <summary>
    /// Server data is read straight from the stub's account, so every check compares the app
    /// against what the server holds.
    /// </summary>
    public class ProfileTests
    {
        private static JObject ServerProduct(string login, string name) =>
            Host.Server.State.FindAccount(login)["mob"]["getProductDataAPIOut"]["product"].OfType<JObject>().First(p => (string)p["productName"] == name);


        /// <summary>Opens a page of the menu (the drawer's list) from the dashboard.</summary>
        private static async Task Menu(AppMenuItemId id)
        {
            await Host.Until<DashboardPage>();
            var menu = await Host.OnMain(() => Task.FromResult((MenuPageViewModel)App.RootPage.Master.BindingContext));
            await Host.Tap(menu.MenuItemClickedCommand, menu.MenuItems.First(i => i.Id == id));
        }

        /// <summary>
        /// Calls the current page's back handler, the same way a hardware back press reaches it.
        /// </summary>
        private static async Task Back() =>
            await Host.OnMain(async () => ((BaseContentPage)await Host.Current()).CallBackButtonPressed());

        /// <summary>The profile page, opened by the avatar of the page's navbar, once it shows the server's data.</summary>
        private static async Task<AvatarViewModel> Profile()
        {
            // Waits for any loaded BaseContentPage. The avatar handler is not public, so it is
            // called by reflection; if it is renamed, GetMethod returns null and Invoke throws.
            var page = await Host.Until<BaseContentPage>(p => p.BindingContext is BaseViewModel vm && vm.IsAllLoaded);
            await Host.OnMain(() => typeof(BaseContentPage).GetMethod("OnAvatarImagePressed", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, null));
            var avatar = (AvatarViewModel)(await Host.Until<AvatarPage>()).BindingContext;
            await Host.Until(() => avatar.IsContentVisible);
            return avatar;
        }


        /// <summary>The service's details page, opened from the tile of a category's list.</summary>
        private static async Task<ServiceDetailsPageMobViewModel> Details(ServicesCategoryViewModel list, string name)
        {
            await Host.Until(() => list.ServicesList.Count > 0);
            // The list is grouped, so SelectMany flattens the groups. First throws if no tile has
            // this name.
            var tile = list.ServicesList.SelectMany(g => g).First(t => t.ProductItem.mName == name);
            await Host.Tap(tile.ShowDetailsCommand, tile);
            var vm = (ServiceDetailsPageMobViewModel)(await Host.Until<ServiceDetailsPageMob>()).BindingContext;
            // Waits for the title as well, because the details page can appear before its service
            // data has loaded.
            await Host.Until(() => vm.Title == name && !vm.ProgressVisibility);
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
            await Host.Until(() => services.HasCategories);
            Assert.Contains("Internet", services.CategoriesList.Select(c => c.Title));

            var internet = services.CategoriesList.First(c => c.Title == "Internet");
            await Host.Tap(internet.GoToCategoryCommand, internet);
            var category = (ServicesCategoryViewModel)(await Host.Until<ServicesCategoryPage>()).BindingContext;
            var details = await Details(category, "Internet 5 GB");
            Assert.True(details.IsTurnOnVisible);
            await Host.Tap(details.TurnOnServiceCommand);
            await Host.Until(() => !details.IsTurnOnVisible && !details.IsModificationProgressVisible);
            // The server status must be "a" after turning the service on and "d" after turning it
            // off.
            Assert.Equal("a", (string)ServerProduct("anna.kowalska", "Internet 5 GB")["status"]);

            // back to the services: "my active services" now lists it; turned off there, the server has it off
            await Back();
            await Back();
            await Host.Until<ServicesPage>();
            await Host.Tap(services.GoToMyActiveServicesCommand);
            // Waits for a new category page, so the Internet category still on screen is not taken
            // for the active list.
            var active = (ServicesCategoryViewModel)(await Host.Until<ServicesCategoryPage>(p => p.BindingContext != category)).BindingContext;
            details = await Details(active, "Internet 5 GB");
            await Host.Tap(details.TurnOffServiceCommand);
            await Host.Until(() => !details.IsTurnOffVisible && !details.IsModificationProgressVisible);
            Assert.Equal("d", (string)ServerProduct("anna.kowalska", "Internet 5 GB")["status"]);
        }
    

        [Fact]
        public async Task Profile_ShowsTheServersContractAndName_ANewPhotoIsCroppedAndStored()
        {
            await Host.Reset();
            var user = await Host.LogIn("anna.kowalska", "Abonament1");
            await Host.Start();
            var avatar = await Profile();
            var contract = Host.Server.State.FindAccount("anna.kowalska")["mob"]["getContractDataAPIOut"];
            Assert.Equal((string)contract["contract"]["tariffModel"]["tariffName"], avatar.TariffTitle);
            Assert.Equal((string)contract["contract"]["contractName"], avatar.PersonOfContract);
            Assert.Equal((string)Host.Server.State.FindAccount("anna.kowalska")["mob"]["getAddressesAPIOut"]["address"][0]["addressName"], avatar.Name);

            // a photo 400x200: red, green and blue thirds; the crop is its centre, 250x250
            var photo = Path.Combine(Host.Home, "photo.png");
            using (var bitmap = new SKBitmap(400, 200))
            using (var canvas = new SKCanvas(bitmap))
            {
                canvas.Clear(SKColors.Lime);
                canvas.DrawRect(0, 0, 133, 200, new SKPaint { Color = SKColors.Red });
                canvas.DrawRect(267, 0, 133, 200, new SKPaint { Color = SKColors.Blue });
                using (var file = File.Create(photo)) bitmap.Encode(file, SKEncodedImageFormat.Png, 100);
            }
            // The variable points the photo picker at this file. It is cleared in finally, so it
            // does not outlast this test.
            Environment.SetEnvironmentVariable("QUARELIX_PHOTO", photo);
            try
            {
                await Host.Tap(avatar.SelectImageCommand);
                await Host.Popup();
                await Host.Answer(Str.POPUP_ADD_IMAGE_FROM_GALLERY.Value());
                var crop = await Host.Until<AvatarCropImagePage>();
                // The save command takes the crop view as its parameter.
                await Host.Tap(((AvatarCropImagePageViewModel)crop.BindingContext).SaveCommand, crop.FindByName<ImageCropView>("cropView"));
            }
            finally { Environment.SetEnvironmentVariable("QUARELIX_PHOTO", null); }
            await Host.Until<AvatarPage>();
            // The image source turns into a StreamImageSource once the cropped photo has been
            // loaded.
            await Host.Until(() => avatar.BigUserImage is StreamImageSource);

            // The cropped photo is stored under the user's mProductSecondApiId as its file name.
            var stored = await FileSystem.Current.LocalStorage.GetFileAsync(user.mProductSecondApiId);
            using (var stream = await stored.OpenAsync(PCLStorage.FileAccess.Read))
            using (var saved = SKBitmap.Decode(stream))
            {
                Assert.Equal((250, 250), (saved.Width, saved.Height));
                Assert.True(saved.GetPixel(125, 125).Green > 200 && saved.GetPixel(5, 125).Red > 200 && saved.GetPixel(245, 125).Blue > 200);
            }
        }
    

        [Fact]
        public async Task Address_TheCorrespondenceAddressIsChangedOnTheServer_FixedLineOnlyShowsItsAddresses()
        {
            await Host.Reset();
            await Host.LogIn("anna.kowalska", "Abonament1");
            await Host.Start();
            await Host.Tap((await Profile()).OpenAddressCommand);
            var addresses = (AddressesMobViewModel)(await Host.Until<MOAddressPage>()).BindingContext;
            await Host.Until(() => addresses.bAddresses?.Count > 0);
            var correspondence = addresses.bAddresses.Single(a => a.bCanModifyAddress);
            Assert.Equal(Str.PageAddressesMobileAddressTypeCorrespondence.Value(), correspondence.bType);

            await Host.Tap(correspondence.bModifyAddressCommand);
            var change = (await Host.Until<MoreChangeAddressPage>()).BindingContext;
            // The change page's view model is reached by reflection, by property name; renaming a
            // property breaks this test.
            await Host.Until(() => (bool)change.GetType().GetProperty("IsDataVisible").GetValue(change));
            await Host.OnMain(() =>
            {
                // The apartment number is left empty. The post code "31-100" is stored by the
                // server as "31100".
                foreach (var (field, value) in new[] { ("Street", "Polna"), ("HomeNum", "3"), ("AppartmentNum", ""), ("PostCode", "31-100"), ("City", "Kraków") })
                    change.GetType().GetProperty(field).SetValue(change, value);
            });
            await Host.Tap((System.Windows.Input.ICommand)change.GetType().GetProperty("SaveAddressCommand").GetValue(change));
            Assert.Equal(Str.EAssentProcesFinishOK.Value(), await Host.Popup());
            var stored = (JObject)Host.Server.State.FindAccount("anna.kowalska")["mob"]["getAddressesAPIOut"]["address"][0];
            Assert.Equal(("Polna", "3", "31100", "Kraków"), ((string)stored["street"], (string)stored["house"], (string)stored["zip"], (string)stored["city"]));

            // the fixed line: its profile data and legal addresses, none of them to change
            await Host.Reset();
            await Host.LogIn("jan.wisniewski", "Domowy1234");
            await Host.Start();
            var profile = await Profile();
            await Host.Tap(profile.OpenAddressCommand);
            var fix = (AddressesFixViewModel)(await Host.Until<MOAddressPage>()).BindingContext;
            await Host.Until(() => fix.bAddresses?.Count > 0);
            var jan = Host.Server.State.FindAccount("jan.wisniewski")["fix"];
            // The profile data must be exactly the phone number and then the email address, in
            // that order.
            Assert.Equal(new[] { (string)jan["getProfileDataAPIOut"]["contact"]["phoneNumber"], (string)jan["getProfileDataAPIOut"]["contact"]["emailAddress"] }, fix.bProfileData.Select(e => e.Value));
            Assert.Equal(new[] { Str.PageAddressesFixAddressTypeCorrespondence.Value() }, fix.bAddresses.Select(a => a.bType));
            // No fixed-line address may be editable or carry a modify command.
            Assert.DoesNotContain(fix.bAddresses, a => a.bCanModifyAddress || a.bModifyAddressCommand != null);
        }
    }
}
