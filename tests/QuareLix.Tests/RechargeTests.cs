// Jobs 23-25 through the pages the app opens: top-ups (RechargesPageMobile → RechargeUserAccountChargeMobPage by
// API or web form, saved recipients, history), the scratch-card code (OCRContentPage, whose camera view reads a card's
// picture → RechargeOcrNumberMobPage → RechargeOcrChargeMobPage: USSD or SMS, kept by the Android stand-in) and the
// money box (the piggy-bank tile →
// MoneyBoxPage), against stubs/Server.
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Android.Content;
using QuareLix.DataModel.UserLayer;
using QuareLix.Model;
using QuareLix.Utils;
using QuareLix.View.CommonPages;
using QuareLix.View.Mob;
using QuareLix.View.Mob.Services;
using QuareLix.ViewModel.Mob;
using QuareLix.ViewModel.Mob.Services;
using QuareLix.ViewModel.CommonModel;
using QuareLix.ViewModel.System;
using Rg.Plugins.Popup.Services;
using SkiaSharp;
using Xamarin.Forms;
using Xunit;

namespace QuareLix.Tests
{
    public class RechargeTests
    {
        [Fact]
        public async Task TopUp_OtherNumberByApi_ChargesTheServer_OwnNumberByWebForm_OpensTheServersForm_HistoryShowsIt()
        {
            await Start("anna.kowalska", "Abonament1");
            var piotr = Host.Server.State.FindAccount("piotr.nowak");
            // Read before the top-up, so the check below sees only the amount this top-up added to
            // the server's balance.
            var before = (decimal)piotr["vars"]["balance"];
            var charge = await NewTopUp(await Recharges());
            // The number is typed with spaces. The confirmation below expects "602000002", so the
            // app must strip them.
            await Host.OnMain(() => { charge.bRUUserNumberBoxText = "602 000 002"; charge.RadioGroup.Select(RechargeType.Api); });
            await PickAmount(charge, "10");
            await Host.Tap(charge.bRechargeCommand);
            Assert.Equal(Str.PageRechargeProcessApiRechargeConfirmation.Value("602000002", "10"), await Host.Popup());
            await Host.Tap(charge.RightButtonClicked);
            Assert.Equal(Str.RechargeServiceSucessMessageBox.Value(), await Host.Popup());
            // The server credits the recipient only after the confirmation's right button: 10
            // added to his balance.
            Assert.Equal(before + 10, (decimal)piotr["vars"]["balance"]);
            await Host.Tap(charge.LeftButtonClicked);
            // The recipient is saved with the charge. The list is the one the app returns to, so
            // it is not opened again from the menu.
            Assert.Contains("602000002", (await Recharges(fromMenu: false)).Entries.Select(e => e.User.mUserNumber));   // the saved recipient

            await Start("piotr.nowak", "Karta12345");
            var own = await Recharges();
            // Taps the account's own number, which the list puts first, instead of starting a new
            // top-up.
            await Host.OnMain(() => own.Entries[0].TapCommand.Execute(null));   // the own number comes first
            charge = await Charge();
            // Only an e-mail is given: an own-number top-up goes through the server's web form,
            // not the API.
            await Host.OnMain(() => charge.bRUEmailBoxText = "piotr@example.com");
            await PickAmount(charge, "25");
            await Host.Tap(charge.bRechargeCommand);
            Assert.Equal(Str.RechargeServiceOnlineMessageBox.Value(), await Host.Popup());
            // Counted before the tap, so Started returns the activity this tap starts and not an
            // earlier one.
            var opened = Opened();
            await Host.Tap(charge.RightButtonClicked);
            // The amount goes to the form in hundredths: 25 becomes 2500. The URL is unescaped so
            // it can be compared as plain text.
            Assert.Equal(Host.Server.BaseUrl + "mobi.form?order[0].phone=602000002&order[0].email=piotr@example.com&order[0].amount=2500&order[0].operator=home",
                Uri.UnescapeDataString((await Started(opened)).Data.ToString()));

            await Host.Tap((await Recharges(fromMenu: false)).ShowRechargeHistoryPageCommand);
            var history = (RechargeUserHistoryMobViewModel)(await Host.Until<RechargeUserHistoryMobPage>(p => ((RechargeUserHistoryMobViewModel)p.BindingContext).bRechargesList.Count > 0)).BindingContext;
            // The history must show Anna's msisdn as held by the server's state, not a number
            // written into the test.
            Assert.Equal(Host.Server.State.FindAccount("anna.kowalska")["msisdn"].ToString(), history.bRechargesList[0].bLabelledValues[0].Value);
        }

        [Fact]
        public async Task ScratchCard_CodeReadByTheScan_IsDialledAsUssd_OrSentBySms()
        {
            // The same 14 digits are used for both the USSD and the SMS path.
            const string code = "12345678901234";
            var charge = await ScratchCode(code);
            var opened = Opened();
            await Host.Tap(charge.ChargeCommand);
            Assert.Equal(Str.PageRechargeOcrPopUpPhone.Value(), await Host.Popup());
            await Host.Tap(charge.LeftButtonClicked);
            // '#' is encoded as %23 in the tel: URI because a bare '#' would start a fragment.
            Assert.Equal("tel:*125*" + code + "%23", (await Started(opened)).Data.ToString());
            // Waits for the app to return to its dashboard before the next scan starts.
            await Host.Until<DashboardPage>();

            charge = await ScratchCode(code);
            // The command switches the page to the other-number entry first. Only then is that
            // number set.
            await Host.OnMain(() => { charge.DiffrentNumberCommand.Execute(null); charge.DiffrentNumber = "601000001"; });
            opened = Opened();
            await Host.Tap(charge.ChargeSmsCommand);
            await Host.Popup();
            await Host.Tap(charge.LeftButtonClicked);
            var sms = await Started(opened);
            // The SMS goes to a fixed number, not to the one being charged.
            Assert.Equal("smsto:555000111", sms.Data.ToString());
            // The body is the code followed by the other number twice, separated by spaces.
            Assert.Equal(code + " 601000001 601000001", sms.GetStringExtra("sms_body"));
        }

        [Fact]
        public async Task MoneyBox_FromThePiggyBankTile_ShowsTheBoxAndMovesItToTheBalance()
        {
            await Start("piotr.nowak", "Karta12345");
            var vars = Host.Server.State.FindAccount("piotr.nowak")["vars"];
            decimal box = (decimal)vars["piggy"], balance = (decimal)vars["balance"];
            var dashboard = await Host.Until<DashboardPage>(p => ((DashboardViewModel)p.BindingContext).Tiles.Any(t => t.Title == "Skarbonka"));
            var balanceInfo = await Host.OnMain(() => Task.FromResult(((DashboardViewModel)dashboard.BindingContext).Tiles.First(t => t.Title == "Skarbonka").PopInfoList.Single(i => i.Label == Str.BALANCE.Value()).Value));
            // The tile formats with "#0.##", which drops trailing zeros: 12.50 shows as "12.5 zł".
            Assert.Equal(await Host.OnMain(() => Task.FromResult(((double)box).ToString("#0.##") + " zł")), balanceInfo);
            await Host.OnMain(() => ((DashboardViewModel)dashboard.BindingContext).Tiles.First(t => t.Title == "Skarbonka").PopTapCommand.Execute(null));
            var vm = (MoneyBoxViewModel)(await Host.Until<MoneyBoxPage>(p => ((MoneyBoxViewModel)p.BindingContext).IsMainScrollVisiblity)).BindingContext;
            // The money box page shows the decimal's own text, unlike the tile above.
            Assert.Equal(box + " zł", vm.AmountLabel);

            await Host.OnMain(() => vm.MoneyEditText = "5");
            await Host.Tap(vm.SaveChangesCommand);
            await Host.Popup();
            await Host.Tap(vm.RightButtonClicked);
            Assert.Equal(Str.ServiceMSuccess.Value(), await Host.Popup());
            // The 5 leaves the box and lands on the balance; the sum stays the same.
            Assert.Equal(box - 5, (decimal)vars["piggy"]);
            Assert.Equal(balance + 5, (decimal)vars["balance"]);
        }

        [Fact]
        public async Task WrongNumberAndShortScratchCode_ShowTheAppsMessages()
        {
            await Start("anna.kowalska", "Abonament1");
            var charge = await NewTopUp(await Recharges());
            await Host.OnMain(() => charge.bRUUserNumberBoxText = "60200");
            await Host.Tap(charge.bRechargeCommand);
            // "60200" is too short for a number and is refused before any server call.
            Assert.Equal(Str.RechargeValidateToShort.Value(), await Host.Popup());

            await Start("piotr.nowak", "Karta12345");
            var number = await ScannedNumberPage(await Recharges(), "12345678901234");
            // The scanned code is cut to 4 digits after the scan, so the number page's check is
            // what refuses it.
            await Host.OnMain(() => Set(number, "OcrNumber", "1234"));
            await Host.Tap(Get<System.Windows.Input.ICommand>(number, "NextWindowCommand"));
            Assert.Equal(Str.PageRechargesOcrErrText.Value(), await Host.Popup());
        }

        // A stored, logged-in account on its loaded dashboard, with the first-run tutorials of these pages seen.
        private static async Task Start(string login, string password)
        {
            // Every test starts from a reset host. The tutorial flags are saved after the reset so
            // the reset does not undo them.
            await Host.Reset();
            // Marked as seen so no first-run tutorial is opened over the pages the tests tap.
            MOSetting.FirstRunRecharge.Save(false);
            MOSetting.FirstRunOcrScanner.Save(false);
            MOSetting.FirstRunPiggyBank.Save(false);
            await Host.LogIn(login, password);
            await Host.Start();
            // Waits for tiles and for the progress indicator to end; earlier taps could land on a
            // page still loading.
            await Host.Until<DashboardPage>(p => ((DashboardViewModel)p.BindingContext).Tiles.Count > 0 && !((DashboardViewModel)p.BindingContext).ProgressVisibility);   // loaded
        }

        // The top-ups page (from the menu, or the one the app has just shown), once it has loaded its list.
        private static async Task<RechargesMobViewModel> Recharges(bool fromMenu = true)
        {
            if (fromMenu)
            {
                var menu = await Host.OnMain(() => Task.FromResult((MenuPageViewModel)App.RootPage.Master.BindingContext));
                // The menu item is found by Id, not by title, so translated text does not matter.
                await Host.Tap(menu.MenuItemClickedCommand, menu.MenuItems.First(i => i.Id == AppMenuItemId.MobileRecharges));
            }
            return (RechargesMobViewModel)(await Host.Until<RechargesPageMobile>(p => ((RechargesMobViewModel)p.BindingContext).IsContentVisible)).BindingContext;
        }

        private static async Task<RechargeUserAccountChargeMobViewModel> NewTopUp(RechargesMobViewModel list)
        {
            await Host.Tap(list.RechargeCommand);
            return await Charge();
        }

        /// <summary>
        /// Waits until the amount list is filled, so PickAmount finds its items.
        /// </summary>
        private static async Task<RechargeUserAccountChargeMobViewModel> Charge() =>
            (RechargeUserAccountChargeMobViewModel)(await Host.Until<RechargeUserAccountChargeMobPage>(p => ((RechargeUserAccountChargeMobViewModel)p.BindingContext).bValueSpinnerItems.Count > 0)).BindingContext;

        // Opens the amount list and taps the amount.
        private static async Task PickAmount(RechargeUserAccountChargeMobViewModel vm, string amount)
        {
            await Host.Tap(vm.RechargeValueSpinnerPressed);
            // The list popup opens asynchronously: its item can be tapped only once it is on top
            // of the stack.
            await Host.Until(() => PopupNavigation.Instance.PopupStack.LastOrDefault() is Controls.ListPopUp.ListPopUp);
            await Host.OnMain(() => ((Controls.ListPopUp.ListPopUp)PopupNavigation.Instance.PopupStack.Last()).PopUpList
                .First(i => i.Title == Str.MiscCurrency.Value(amount)).TapCommand.Execute(null));
            // Waits until the popup has closed, so the next tap does not hit it.
            await Host.Until(() => PopupNavigation.Instance.PopupStack.Count == 0);
        }

        // The scan from the top-ups page: the camera (QUARELIX_SCAN) sees a card with the code printed in groups, the
        // scan page's view reads it, and its Next (shown once a number is read) opens the number page.
        private static async Task<object> ScannedNumberPage(RechargesMobViewModel list, string code)
        {
            var card = Path.Combine(Path.GetTempPath(), "quarelix-card.png");
            using (var bitmap = new SKBitmap(480, 120))
            using (var canvas = new SKCanvas(bitmap))
            using (var font = new SKFont(SKTypeface.Default, 40))
            using (var paint = new SKPaint { Color = SKColors.Black })
            {
                canvas.Clear(SKColors.White);
                // A space goes after every 4 characters except at the end: "12345678901234" is
                // drawn as "1234 5678 9012 34".
                canvas.DrawText(Regex.Replace(code, "(.{4})(?!$)", "$1 "), 20, 75, SKTextAlign.Left, font, paint);
                using (var png = bitmap.Encode(SKEncodedImageFormat.Png, 100)) File.WriteAllBytes(card, png.ToArray());
            }
            Environment.SetEnvironmentVariable("QUARELIX_SCAN", card);
            try
            {
                await Host.Tap(list.OcrCommand);
                await Host.Popup();
                // The scan opens a popup first; its left button goes on to the camera.
                await Host.Tap(list.LeftButtonClicked);
                // Next is only offered once the scan page has read a number.
                var scan = (await Host.Until<OCRContentPage>(p => Get<bool>(p.BindingContext, "IsNumberFounded"))).BindingContext;
                await Host.Tap(Get<System.Windows.Input.ICommand>(scan, "NextPageCommand"));
            }
            finally { Environment.SetEnvironmentVariable("QUARELIX_SCAN", null); }
            return (await Host.Until<RechargeOcrNumberMobPage>()).BindingContext;
        }

        private static async Task<RechargeOcrChargeMobViewModel> ScratchCode(string code)
        {
            await Start("piotr.nowak", "Karta12345");
            var number = await ScannedNumberPage(await Recharges(), code);
            // The number page must hold the code with the spaces of the drawing removed.
            Assert.Equal(code, Get<string>(number, "OcrNumber"));
            await Host.Tap(Get<System.Windows.Input.ICommand>(number, "NextWindowCommand"));
            return (RechargeOcrChargeMobViewModel)(await Host.Until<RechargeOcrChargeMobPage>()).BindingContext;
        }

        // What the app hands to other apps (browser, dialler, messages) is kept by the Android stand-in.
        private static int Opened() { lock (Context.StartedActivities) return Context.StartedActivities.Count; }

        private static async Task<Intent> Started(int before)
        {
            await Host.Until(() => Opened() > before);
            // Index 'before' is the first activity started after the count was taken.
            lock (Context.StartedActivities) return Context.StartedActivities[before];
        }

        // The scan pages' view models are internal to the app.
        private static T Get<T>(object vm, string name) => (T)vm.GetType().GetProperty(name).GetValue(vm);
        /// <summary>
        /// Set writes the property directly; it runs through the property's own setter, like Get
        /// reads through its getter.
        /// </summary>
        private static void Set(object vm, string name, object value) => vm.GetType().GetProperty(name).SetValue(vm, value);

    }
}
