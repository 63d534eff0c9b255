// Job 26 "modify": the prepaid user's money box service (menu → ServicesPage → his active services →
// ServiceDetailsPageMob) shows the server's description, price and parameters, takes new parameters
// through its form and sends them to stubs/Server.
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System;
using Newtonsoft.Json.Linq;
using QuareLix.Controls;
using QuareLix.Controls.ListPopUp;
using QuareLix.Controls.MOControls;
using QuareLix.Model.Menu;
using QuareLix.Utils;
using QuareLix.View.CommonPages;
using QuareLix.View;
using QuareLix.View.Mob.Services;
using QuareLix.ViewModel.Mob.Services;
using QuareLix.ViewModel.System;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xunit;

namespace QuareLix.Tests
{
    public class ServiceModifyTests
    {
        /// <summary>
        /// Polls the condition through Host.OnMain every 50 ms until it returns true; the deadline
        /// is checked only after a failed check, so the condition is read at least once even when
        /// seconds is 0, and a TimeoutException follows once the given seconds (20 by default) have
        /// passed.
        /// </summary>
        private static async Task Until(Func<bool> condition, int seconds = 20)
        {
            var end = DateTime.UtcNow.AddSeconds(seconds);
            while (!await Host.OnMain(() => Task.FromResult(condition())))
            {
                if (DateTime.UtcNow > end) throw new TimeoutException("condition not met");
                await Task.Delay(50);
            }
        }

        /// <summary>Logs the prepaid user in and opens an active service from the menu's services; returns its details page once loaded.</summary>
        private static async Task<ServiceDetailsPageMob> ActiveService(string name)
        {
            // Reset, log-in and start run in this order so that each test begins from the same
            // server and app state before the dashboard is awaited.
            await Host.Reset();
            await Host.LogIn("piotr.nowak", "Karta12345");
            await Host.Start();
            await Host.Until<DashboardPage>();
            // The menu's view model is taken from the root page's master binding context on the
            // main thread, and its command is then tapped with the services menu item.
            var menu = await Host.OnMain(() => Task.FromResult((MenuPageViewModel)App.RootPage.Master.BindingContext));
            await Host.Tap(menu.MenuItemClickedCommand, menu.MenuItems.First(i => i.Id == AppMenuItemId.MobileServices));
            var services = (ServicesViewModel)(await Host.Until<ServicesPage>()).BindingContext;
            // The active-services command is tapped only after the categories are loaded.
            await Until(() => services.HasCategories);
            await Host.Tap(services.GoToMyActiveServicesCommand);
            var active = (ServicesCategoryViewModel)(await Host.Until<ServicesCategoryPage>()).BindingContext;
            await Until(() => active.ServicesList.Count > 0);
            // ServicesList holds groups of tiles, so it is flattened before the tile is matched by
            // product name; First throws if no active service has that name.
            var tile = active.ServicesList.SelectMany(g => g).First(t => t.ProductItem.mName == name);
            await Host.Tap(tile.ShowDetailsCommand, tile);
            var page = await Host.Until<ServiceDetailsPageMob>();
            var details = (ServiceDetailsPageMobViewModel)page.BindingContext;
            // The details count as loaded once the modify button shows and the progress indicator
            // is hidden.
            await Until(() => details.IsModifyVisible && !details.ProgressVisibility);
            return page;
        }

        /// <summary>
        /// Checks the money box details against the server's data file, then moves an amount of 1
        /// to the chosen account and expects the success snackbar.
        /// </summary>
        [Fact]
        public async Task MoneyBox_NewParametersAreSent_TheServerMovesTheAmount_TheAppSaysItsModified()
        {
            var page = await ActiveService("Skarbonka");
            var details = (ServiceDetailsPageMobViewModel)page.BindingContext;

            // its description, price and parameters, from the server's data file
            var common = Host.Server.State.Doc["common"]["mob"];
            Assert.Equal(((string)common["getDescriptionAPIOut"]["PiggyBank"]["desc"]).StripHTML(), details.Description);
            var prices = common["getPricesAPIOut"]["PiggyBank"]["prices"];
            // Expected price rows pair each price's description with its gross amount as a double,
            // a space and the PLN label, e.g. 5 gives "5 " plus the label; the list is built on
            // the main thread, where the label text is read.
            Assert.Equal(await Host.OnMain(() => Task.FromResult(prices.Select(p => ((string)p["description"], (double)p["grossAmount"] + " " + Str.PlnLabel.Value())).ToList())),
                details.PricesTile.Entries.Select(e => (e.Label, e.Value)));
            // Read-only parameter labels must match the account's paramComment values, in the same
            // order.
            Assert.Equal(Host.Server.State.FindAccount("piotr.nowak")["mob"]["getParametersAPIOut"]["PiggyBank"]["parameters"].Select(p => (string)p["paramDefinition"]["paramComment"]),
                details.ParametersReadOnlyItems.Select(i => i.Label));

            // the form: "Przelej na" picked from its list, the amount typed in; the amount leaves the box for that account
            await Host.Tap(details.ModifyServiceCommand);
            // The panel's children collection is held and read again after the popup closes and
            // when the text is typed.
            var panel = page.ParamPanel.Children;
            // Single fails unless the form has exactly one dropdown; tapping its command opens the
            // list popup awaited below.
            await Host.Tap(((FakeDropdownWithParamBindingContext)panel.OfType<FakeDropDown>().Single().BindingContext).FakeDropCommand);
            await Until(() => PopupNavigation.Instance.PopupStack.LastOrDefault() is ListPopUp);
            await Host.OnMain(() => ((ListPopUp)PopupNavigation.Instance.PopupStack.Last()).PopUpList.First(i => i.Title == "Konto promocyjne w sieci").TapCommand.Execute(null));
            await Until(() => PopupNavigation.Instance.PopupStack.Count == 0);
            await Host.OnMain(() => panel.OfType<MOTextInput>().Single().Text = "1");
            var vars = Host.Server.State.FindAccount("piotr.nowak")["vars"];
            // The balances are taken before saving, and a missing PROMO_NETWORK counts as 0.
            var before = ((decimal)vars["piggy"], (decimal?)vars["PROMO_NETWORK"] ?? 0m);
            await Host.Tap(details.SaveChangesCommand);
            await Until(() => !details.IsModifyVisible && !details.IsModificationProgressVisible);

            vars = Host.Server.State.FindAccount("piotr.nowak")["vars"];
            // One unit moves from the box to the account, e.g. 10 and 0 become 9 and 1.
            Assert.Equal((before.Item1 - 1, before.Item2 + 1), ((decimal)vars["piggy"], (decimal)vars["PROMO_NETWORK"]));
            // The snackbar sits in a private field of BaseContentPage and is read by reflection.
            var snackbar = (MOSnackbar)typeof(BaseContentPage).GetField("_snackbar", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
            Assert.Equal(Str.ServiceMSuccess.Value(), await Host.OnMain(() => Task.FromResult(snackbar.FindByName<Label>("vText").Text)));
        }

        /// <summary>
        /// The prepaid user's active "Internet nocny" made modifiable with the given parameters reply; the
        /// server's data back as it was once done.
        /// </summary>
        private static async Task WithNightInternet(JObject parameters, Func<ServiceDetailsPageMob, ServiceDetailsPageMobViewModel, JObject, Task> work)
        {
            var account = Host.Server.State.FindAccount("piotr.nowak");
            // A deep copy of the account's mob data is kept and put back in the finally block, so
            // later tests see the data unchanged.
            var saved = account["mob"].DeepClone();
            var product = (JObject)account["mob"]["getProductDataAPIOut"]["product"].First(p => (string)p["productId"] == "100502");
            lock (Host.Server.State.Lock)
            {
                // The changes are made under the lock of the server state that Host.Server shares,
                // with status "d" and "m" marking the product as modifiable.
                product["availOperation"]["status"] = new JArray("d", "m");
                account["mob"]["getParametersAPIOut"]["100502"] = parameters;
            }
            try
            {
                var page = await ActiveService("Internet nocny");
                var details = (ServiceDetailsPageMobViewModel)page.BindingContext;
                await Host.Tap(details.ModifyServiceCommand);
                await work(page, details, product);
            }
            finally
            {
                // The product reference passed to work still points into the replaced tree, so
                // work must read it before this restore runs.
                lock (Host.Server.State.Lock) account["mob"] = saved;
            }
        }

        /// <summary>
        /// Builds one mandatory, editable parameter with id "100502:START"; its type and starting
        /// value come from the caller.
        /// </summary>
        private static JObject Parameter(string type, string value) => new JObject
        {
            ["paramId"] = "100502:START", ["paramName"] = "Start", ["paramType"] = type, ["paramValue"] = value,
            ["paramDefinition"] = new JObject { ["paramOrderNo"] = 1, ["isMandatory"] = "yes", ["isReadOnly"] = "no", ["paramComment"] = "Start" },
        };

        [Fact]
        public async Task DateTimeParameter_FivePastTheHour_IsSentOnceAsDateAndTime()
        {
            await WithNightInternet(new JObject { ["parameters"] = new JArray(Parameter("DATETIME", "2030-05-01 08:00:00")) }, async (page, details, product) =>
            {
                // The DATETIME editor is a StackLayout holding a time picker, and only the time is
                // changed.
                await Host.OnMain(() => page.ParamPanel.Children.OfType<StackLayout>().Single().Children.OfType<MOTimePicker>().Single().Time = new TimeSpan(9, 5, 0));
                await Host.Tap(details.SaveChangesCommand);
                await Until(() => !details.IsModificationProgressVisible && !details.IsModifyVisible);
                // The date is kept from the starting value while the time becomes 09:05:00, giving
                // "2030-05-01 09:05:00"; if nothing was sent, _params is null and the check fails.
                Assert.Equal("2030-05-01 09:05:00", (string)product["_params"]?["100502:START"]);
            });
        }

        [Fact]
        public async Task AgreementWithALink_AnsweredYes_SendsTheOrder()
        {
            var agreement = new JObject
            {
                ["agreementId"] = "Z1", ["agreementDescription"] = "Zgoda na zmianę",
                ["agreementLink"] = new JObject { ["agreementUrl"] = "https://example.com/zgoda", ["agreementUrlName"] = "Regulamin" },
            };
            await WithNightInternet(new JObject { ["parameters"] = new JArray(Parameter("DATETIME", "2030-05-01 08:00:00")), ["agreements"] = new JArray(agreement) }, async (page, details, product) =>
            {
                // Saving first shows the agreement popup, and its text must be the agreement's
                // description.
                await Host.Tap(details.SaveChangesCommand);
                Assert.Equal("Zgoda na zmianę", await Host.Popup());
                // The yes answer is whichever of the popup's two named buttons carries the Yes
                // text, found this way rather than by a fixed button.
                await Host.OnMain(() => new[] { "FirstButtonStackThree", "SecondButtonStackThree" }.Select(name => PopupNavigation.Instance.PopupStack.Last().FindByName<MOButton>(name))
                    .Single(b => b.Text == Str.Yes.Value()).Command.Execute(null));
                // The order counts as sent once the server has stored parameters on the product.
                await Until(() => product["_params"] != null);
            });
        }

        [Fact]
        public async Task MoneyBox_DetailsLoadedAgain_ShowEachParametersEditorOnce()
        {
            var page = await ActiveService("Skarbonka");
            var details = (ServiceDetailsPageMobViewModel)page.BindingContext;

            // loaded again, as after an account code: the form keeps one editor per parameter
            await Host.OnMain(async () => { await details.RefreshData(); return 0; });
            await Until(() => details.IsModifyVisible && !details.ProgressVisibility);
            // After the reload, the panel must still hold exactly one dropdown and one text input.
            Assert.Single(page.ParamPanel.Children.OfType<FakeDropDown>());
            Assert.Single(page.ParamPanel.Children.OfType<MOTextInput>());
        }
    }
}
