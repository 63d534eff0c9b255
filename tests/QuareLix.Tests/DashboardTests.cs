// Jobs 11 and 12: the dashboard a stored user lands on (tiles built from the server's data, edit mode
// and reset of the stored layout, the update prompt) and the notifications (list, details, acting on
// one, removing it), through DashboardViewModel, NotificationsPageViewModel and
// NotificationDetailsPageViewModel against stubs/Server.
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using QuareLix.Controls;
using QuareLix.Controls.DashboardControls;
using QuareLix.Server;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.DataBase;
using QuareLix.DataModel.UserLayer;
using QuareLix.Utils;
using QuareLix.View;
using QuareLix.View.CommonPages;
using QuareLix.View.Sys;
using QuareLix.ViewModel;
using QuareLix.ViewModel.CommonModel;
using QuareLix.ViewModel.System;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xunit;

namespace QuareLix.Tests
{
    /// <summary>
    /// Each test drives the app through Host (reset, log in, start, wait, act on the main thread)
    /// against the stub server. Expected values are read straight from the account JSON the server
    /// serves, not from literals.
    /// </summary>
    public class DashboardTests
    {
        /// <summary>
        /// The four account kinds run one after another. Each Dashboard call with a login resets
        /// the app and logs in anew, so tiles from one user do not carry over to the next.
        /// </summary>
        [Fact]
        public async Task Tiles_AreBuiltFromTheServersData_ForPostpaidPrepaidFixedAndMagnumUsers()
        {
            var anna = Host.Server.State.FindAccount("anna.kowalska");
            var tiles = await Dashboard("anna.kowalska", "Abonament1");
            // The first package group of the postpaid account must appear as a tile whose Title
            // equals its categoryName. Single throws if no tile, or more than one, has that title.
            var internet = anna["mob"]["getDashboardDataAPIOut"]["packageGroup"][0];
            var tile = tiles.Single(t => t.Title == (string)internet["categoryName"]);
            // Value is compared with the remaining amount and MaxValue with the used amount, both
            // rounded to two decimals by xUnit's precision argument. For example, 1.004 and 1.0
            // compare equal.
            Assert.Equal((double)internet["remainedPackageValue"], tile.Value, 2);
            Assert.Equal((double)internet["usedUnitValue"], tile.MaxValue, 2);
            // Sums openAmount as decimal over every cover page whose isPaid is "no". For example,
            // unpaid pages of 10.50 and 4.25 give 14.75, which the invariant-culture ToString
            // below writes with a dot as "14.75".
            var unpaid = anna["mob"]["getCoverPagesAPIOut"]["coverPage"].Where(p => (string)p["isPaid"] == "no").Sum(p => (decimal)p["openAmount"]);
            // The invoices tile is found by ItemID, not by title, and only needs to contain the
            // summed amount somewhere in its bottom text.
            Assert.Contains(unpaid.ToString(System.Globalization.CultureInfo.InvariantCulture), tiles.Single(t => t.ItemID == Str.MenuPageItemMobileInvoices.Value()).ValueBottom);

            // the prepaid main account: the server's group with the balance it keeps
            var piotr = Host.Server.State.FindAccount("piotr.nowak");
            // The prepaid user is started the same way, with a reset and a fresh login.
            tiles = await Dashboard("piotr.nowak", "Karta12345");
            // Picks the package group whose apiCode is "kontoGlowne". The tile titled with that
            // group's categoryName must show the account's vars.balance, not a figure from the
            // group itself.
            var main = piotr["mob"]["getDashboardDataAPIOut"]["packageGroup"].Single(g => (string)g["apiCode"] == "kontoGlowne");
            Assert.Equal((double)piotr["vars"]["balance"], tiles.Single(t => t.Title == (string)main["categoryName"]).Value, 2);
            // the validity tile: days left to receive and to make calls, the dates in its popup
            var dates = ((JArray)State.Expand(piotr["mob"]["getDashboardDataAPIOut"]["accountDates"])).ToDictionary(d => (string)d["apiCode"], d => (string)d["value"]);
            // The order fixes which tile field each date maps to: the first date to ValueTop, the
            // second to ValueBottom.
            var receiveAndCall = new[] { dates["odbieracDo"], dates["dzwonicDo"] };
            var validity = tiles.Single(t => t.Title == Str.vCPFDefaultTitle.Value());
            // DaysTo turns each date into whole days from today. For example, a date ten days
            // ahead must read "10" on the tile.
            Assert.Equal(receiveAndCall.Select(d => DaysTo(d).ToString()), new[] { validity.ValueTop, validity.ValueBottom });
            // Each popup line is PrepaidCallsInfoFormat filled with the day count as the first
            // argument and the raw date as the second, in the same order as the tile values.
            Assert.Equal(receiveAndCall.Select(d => string.Format(Str.PrepaidCallsInfoFormat.Value(), DaysTo(d), d)), validity.PopInfoList.Select(i => i.Value));

            // Only the fixed-line account's "fix" subtree is used.
            var jan = Host.Server.State.FindAccount("jan.wisniewski")["fix"];
            tiles = await Dashboard("jan.wisniewski", "Domowy1234");
            var services = jan["getProductDataAPIOut"]["account"][0]["relatedService"];
            // The tile titled after the first related service must show the second service's
            // productName at its top, so the data needs at least two related services.
            Assert.Equal((string)services[1]["productName"], tiles.Single(t => t.Title == (string)services[0]["productName"]).ValueTop);
            // For the fixed-line user the invoices tile carries the balance string from
            // getBallanceAPIOut as it stands, unlike the mobile case, which sums cover pages.
            Assert.Contains((string)jan["getBallanceAPIOut"]["account"][0]["balance"]["value"], tiles.Single(t => t.ItemID == Str.MenuPageItemMobileInvoices.Value()).ValueBottom);

            // The Magnum account is also read from its "fix" subtree; only the balance on its
            // invoices tile is checked.
            var ewa = Host.Server.State.FindAccount("ewa.zielinska")["fix"];
            tiles = await Dashboard("ewa.zielinska", "Magnum1234");
            Assert.Contains((string)ewa["getBallanceAPIOut"]["account"][0]["balance"]["value"], tiles.Single(t => t.ItemID == Str.MenuPageItemMobileInvoices.Value()).ValueBottom);
        }

        /// <summary>
        /// Hides a tile in edit mode, restarts to see the layout read back, then resets the layout.
        /// </summary>
        [Fact]
        public async Task EditMode_HidesATile_InTheStoredLayout_ResetShowsItAgain()
        {
            await Dashboard("anna.kowalska", "Abonament1");
            var page = (DashboardPage)await Host.Current();
            var vm = (DashboardViewModel)page.BindingContext;
            // The first package group's categoryName names the tile to hide. It is later matched
            // against SquareEntry.ItemID, so this relies on that tile's ItemID equalling its
            // title.
            var hidden = (string)Host.Server.State.FindAccount("anna.kowalska")["mob"]["getDashboardDataAPIOut"]["packageGroup"][0]["categoryName"];
            await Host.Tap(vm.GoToEditModeCommand);
            // the tile's delete button, then the editor's finish button
            await Host.OnMain(() =>
            {
                // Walks the DashboardView tree with Views and takes the first Grid bound to the
                // SquareEntry with the hidden ID. Its delete button is the child whose ClassId is
                // "delete".
                var tile = Views(page.FindByName<DashboardView>("DashboardView")).OfType<Grid>().First(g => (g.BindingContext as SquareEntry)?.ItemID == hidden);
                Tap(tile.Children.First(c => c.ClassId == "delete"));
                Tap(page.FindByName<DashboardEditorView>("EditorView").FindByName<Xamarin.Forms.View>("FinishEditingButton"));
            });
            // Once editing ends, the loop below polls the DashboardItem table every 50 ms until
            // the hidden tile is stored with mIsVisible false; it has no timeout of its own.
            await Host.Until(() => !vm.IsEditing);
            while (!(await Stored()).Any(i => i.mItemTitle == hidden && !i.mIsVisible)) await Task.Delay(50);   // saved by the view model in the background

            // With a null login, Dashboard skips the reset and login, so the app restarts on the
            // same database and must read the stored layout back.
            var tiles = await Dashboard(null, null);
            // After the restart the hidden tile is still in Tiles, marked IsInEditor.
            Assert.True(tiles.Single(t => t.ItemID == hidden).IsInEditor);
            vm = (DashboardViewModel)(await Host.Current()).BindingContext;
            await Host.Tap(vm.ResetTilesCommand);
            // The wait needs loading finished and the hidden tile present again in Tiles.
            await Host.Until(() => !vm.IsLoadingData && vm.Tiles.Any(t => t.ItemID == hidden));
            Assert.False(await Host.OnMain(() => Task.FromResult(vm.Tiles.Single(t => t.ItemID == hidden).IsInEditor)));
            // After the reset the DashboardItem table holds no rows at all, not merely a visible
            // row for that tile.
            Assert.Empty(await Stored());
        }

        /// <summary>
        /// Checks that entering edit mode twice or from any tile never stacks delete buttons on a
        /// tile.
        /// </summary>
        [Fact]
        public async Task LongPressOnATile_GivesEachTileOneDeleteButton_FinishingRemovesThem()
        {
            await Dashboard("anna.kowalska", "Abonament1");
            var page = (DashboardPage)await Host.Current();
            var vm = (DashboardViewModel)page.BindingContext;
            // For each Grid carrying a long-press command, counts the children whose ClassId is
            // "delete". For example, three tiles in edit mode give {1, 1, 1}.
            Func<Task<int[]>> deleteButtons = () => Host.OnMain(() => Task.FromResult(Views(page.FindByName<DashboardView>("DashboardView")).OfType<Grid>()
                .Where(g => g.GetValue(QuareLix.Controls.Effects.Gesture.LongPressCommandProperty) != null).Select(g => g.Children.Count(c => c.ClassId == "delete")).ToArray()));
            await Host.OnMain(() =>
            {
                // Runs the first tile's long-press command directly with a null parameter. The
                // gesture itself is not simulated.
                var tile = Views(page.FindByName<DashboardView>("DashboardView")).OfType<Grid>().First(g => g.GetValue(QuareLix.Controls.Effects.Gesture.LongPressCommandProperty) != null);
                ((System.Windows.Input.ICommand)tile.GetValue(QuareLix.Controls.Effects.Gesture.LongPressCommandProperty)).Execute(null);
            });
            await Host.Until(() => vm.IsEditing);
            // Every tile with a long-press command must have exactly one delete button.
            Assert.All(await deleteButtons(), n => Assert.Equal(1, n));

            await Host.OnMain(() => Tap(page.FindByName<DashboardEditorView>("EditorView").FindByName<Xamarin.Forms.View>("FinishEditingButton")));
            await Host.Until(() => !vm.IsEditing);
            // After Finish, each of those tiles must have no delete button left.
            Assert.All(await deleteButtons(), n => Assert.Equal(0, n));
        }

        [Fact]
        public async Task Tiles_ShowTheClickableShadow()
        {
            await Dashboard("anna.kowalska", "Abonament1");
            var page = (DashboardPage)await Host.Current();
            // Collects the ThemedSource of every ThemedImageCached that sits directly under an
            // MOShadow in the dashboard's tree.
            var images = await Host.OnMain(() => Task.FromResult(Views(page.FindByName<DashboardView>("DashboardView")).OfType<MOShadow>()
                .SelectMany(s => s.Children.OfType<ThemedImageCached>()).Select(i => i.ThemedSource).ToArray()));
            // The check is a substring match on the source names: at least one contains
            // "clickable" and none contains "bound".
            Assert.Contains(images, s => s.Contains("clickable"));
            Assert.DoesNotContain(images, s => s.Contains("bound"));
        }

        [Fact]
        public async Task NewerVersionOnTheServer_AsksToUpdate_UpdateOpensTheStore()
        {
            // Settings is the server's shared state. The earlier latestAppVersion is kept and
            // written back in finally, so later tests see it unchanged.
            var settings = Host.Server.State.Settings;
            var latest = settings["latestAppVersion"];
            // "99.0" as the server's latest version makes the dashboard raise the update prompt on
            // load.
            settings["latestAppVersion"] = "99.0";
            try
            {
                await Dashboard("anna.kowalska", "Abonament1");
                // Host.Popup yields the text of the popup being shown, here the update message.
                Assert.Equal(Str.INFO_NEW_VERSION_MESSAGE.Value(), await Host.Popup());
            }
            finally { settings["latestAppVersion"] = latest; }

            // Console output goes to a StringWriter while the update button is answered. The
            // original writer is restored in finally even if Answer throws.
            var console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try { await Host.Answer(Str.INFO_NEW_VERSION_BUTTON.Value()); }
            finally { Console.SetOut(console); }
            // The store is checked through the printed output containing the store URI's details
            // prefix.
            Assert.Contains("market://details?id=", output.ToString());
        }

        [Fact]
        public async Task LeavingTheDashboard_DropsItsQueuedPopups_TheShownOneStaysAlone()
        {
            // the update prompt shows and the survey, due today, waits behind it
            var settings = Host.Server.State.Settings;
            var latest = settings["latestAppVersion"];
            settings["latestAppVersion"] = "99.0";
            // SurveyDate is set before the dashboard loads so that the survey popup is queued
            // during that load.
            MOSetting.SurveyDate.Save(1L);
            try
            {
                await Dashboard("anna.kowalska", "Abonament1");
                // Two entries in the queue mean the update prompt and the survey are both held by
                // PopUpHandler before the page changes.
                await Host.Until(() => PopUpHandler.MOPopUpsQueue.Count == 2);
            }
            finally { settings["latestAppVersion"] = latest; }

            // Switching the main screen leaves the dashboard.
            await Host.OnMain(() => App.ShowMainScreen<NotificationsPage>());
            await Host.Until<NotificationsPage>();
            Assert.Equal(Str.INFO_NEW_VERSION_MESSAGE.Value(), await Host.Popup());
            // The popup stack must hold exactly one page and the queue must be empty, so the
            // survey was dropped rather than shown after the update prompt.
            Assert.Equal(1, await Host.OnMain(() => Task.FromResult(PopupNavigation.Instance.PopupStack.Count)));
            Assert.Empty(PopUpHandler.MOPopUpsQueue);
        }

        [Fact]
        public async Task ThePushTokenAndAdvertisingId_AreSentOnceEach_WithTheDashboardsLoad()
        {
            // An empty stored token makes this start obtain and send a push token again.
            MOSetting.CurrentGcmToken.Save("");
            var sent = 0;
            // The server's Log hook runs once per request line, possibly off the test's thread, so
            // the counter uses Interlocked.Increment.
            Host.Server.Log = line => { if (line.Contains("manageDeviceIdAPIIn")) System.Threading.Interlocked.Increment(ref sent); };
            try
            {
                await Dashboard("anna.kowalska", "Abonament1");
                // Waits until a token is stored and the active user records an uploaded
                // advertising ID, so both requests have gone out.
                await Host.Until(() => (string)MOSetting.CurrentGcmToken != "" && !string.IsNullOrEmpty(Ioc.Resolve<IUserManager>().ActiveUser.mUploadedAdvertisingId));
            }
            finally { Host.Server.Log = null; }
            // Exactly two manageDeviceId requests are expected; a repeated send of either value
            // would make the count higher.
            Assert.Equal(2, sent);
        }

        [Fact]
        public async Task Notifications_ListTheServersAlerts_DetailsOpenTheAlertsPage_RemovingDropsIt()
        {
            // The server hands each alert out once: anna's go back to it, so this start gets them.
            var anna = Host.Server.State.FindAccount("anna.kowalska");
            // The server hands out what is in getAlertsAPIOut.alert. ToList copies deliveredAlerts
            // before the loop because Remove changes the collection being walked, and a missing
            // deliveredAlerts node gives an empty array, so nothing is moved.
            var pending = (JArray)anna["mob"]["getAlertsAPIOut"]["alert"];
            foreach (var delivered in (anna["mob"]["deliveredAlerts"] ?? new JArray()).ToList()) { delivered.Remove(); pending.Add(delivered); }
            // These are the alert names the app must list at least; the list may hold more.
            var sent = pending.Select(a => (string)a["alertName"]).ToHashSet();
            var first = pending[0];

            // her first start on a new phone: the dashboard loads behind its tutorial, and the alerts come in late (a slow network)
            await Host.Reset();
            // Deletes every stored Alert row, so the list can only show what the server sends on
            // this start. The lambda returns 0 to fit OnMain's task-returning form.
            await Host.OnMain(async () => { var db = Ioc.Resolve<IDataBase>(); await db.Remove(await db.ReadTable<Alert>()); return 0; });
            await Host.LogIn("anna.kowalska", "Abonament1");
            // FirstRunDashboard set to true makes the start show the tutorial before the
            // dashboard.
            MOSetting.FirstRunDashboard.Save(true);
            // Each getAlertsAPIIn request sleeps 1.5 s inside the server's log hook, so the alerts
            // answer arrives after the dashboard.
            Host.Server.Log = line => { if (line.Contains("getAlertsAPIIn")) System.Threading.Thread.Sleep(1500); };
            try
            {
                await Host.Start();
                await Host.Tap(((TutorialPageViewModel)(await Host.Until<TutorialPage>()).BindingContext).Command);
                // Waits for the dashboard's tiles before leaving it, so the delayed alerts answer
                // comes in while the dashboard is shown.
                await Host.Until<DashboardPage>(p => p.BindingContext is DashboardViewModel d && !d.IsLoadingData && d.Tiles.Any());
            }
            finally { Host.Server.Log = null; }
            await Host.OnMain(() => App.ShowMainScreen<NotificationsPage>());
            var vm = (NotificationsPageViewModel)(await Host.Until<NotificationsPage>()).BindingContext;
            await Host.Until(() => vm.IsAlertsListVisible);
            // Superset: every name the server sent must be among the listed alerts.
            Assert.Superset(sent, await Host.OnMain(() => Task.FromResult(vm.Alerts.Select(a => a.SourceAlert.mAlertName).ToHashSet())));

            var alert = await Host.OnMain(() => Task.FromResult(vm.Alerts.First(a => a.SourceAlert.mAlertName == (string)first["alertName"]).SourceAlert));
            // ContinueWith(t => 0) turns the call into a Task<int> for OnMain and completes
            // whether or not OpenAlertDetails faults.
            await Host.OnMain(() => vm.OpenAlertDetails(alert).ContinueWith(t => 0));
            var details = (NotificationDetailsPageViewModel)(await Host.Until<NotificationDetailsPage>()).BindingContext;
            // The details page is ready once its Content equals the alert's alertInfo text.
            await Host.Until(() => details.Content == (string)first["alertInfo"]);
            await Host.Tap(details.GoCommand);
            // The alert's Go action leads to the invoices page.
            await Host.Until<InvoicePage>();

            // RemoveAlert first asks for confirmation with the alert's name.
            await Host.OnMain(() => vm.RemoveAlert(alert, alert.mAlertName).ContinueWith(t => 0));
            Assert.Equal(string.Format(Str.RemoveNotification.Value(), alert.mAlertName), await Host.Popup());
            await Host.Answer(Str.Remove.Value());
            // The alert must leave the view model's list by mId, and the next line checks the same
            // mId is gone from the Alert table.
            await Host.Until(() => vm.Alerts.All(a => a.SourceAlert.mId != alert.mId));
            Assert.DoesNotContain(await Host.OnMain(() => Ioc.Resolve<IDataBase>().ReadTable<Alert>()), a => a.mId == alert.mId);
        }

        /// <summary>
        /// With a login, resets the app and logs in first; with a null login, it only restarts on
        /// the kept database. Returns a snapshot of the tiles, copied on the main thread once
        /// loading has ended and at least one tile exists.
        /// </summary>
        private static async Task<SquareEntry[]> Dashboard(string login, string password)
        {
            if (login != null)
            {
                await Host.Reset();
                await Host.LogIn(login, password);
            }
            var page = (DashboardPage)await Host.Start();
            var vm = (DashboardViewModel)page.BindingContext;
            await Host.Until(() => !vm.IsLoadingData && vm.Tiles.Any());
            return await Host.OnMain(() => Task.FromResult(vm.Tiles.ToArray()));
        }

        // Whole days from today to a date in dd.MM.yyyy.
        private static int DaysTo(string date) =>
            (DateTime.ParseExact(date, "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture) - DateTime.Today).Days;

        /// <summary>
        /// Reads every DashboardItem row, the stored tile layout, through the resolved IDataBase on
        /// the main thread.
        /// </summary>
        private static Task<System.Collections.Generic.List<DashboardItem>> Stored() => Host.OnMain(() => Ioc.Resolve<IDataBase>().ReadTable<DashboardItem>());

        /// <summary>
        /// Depth-first and root first, going through an IViewContainer's Children or a
        /// ContentView's single Content; any other element is a leaf. For example, a Grid holding a
        /// ContentView with a Label yields Grid, ContentView, Label.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Element> Views(Element root) =>
            new[] { root }.Concat(((root as IViewContainer<Xamarin.Forms.View>)?.Children ?? (IEnumerable<Xamarin.Forms.View>)(root is ContentView cv && cv.Content != null ? new[] { cv.Content } : new Xamarin.Forms.View[0])).SelectMany(Views));

        /// <summary>
        /// Fires every TapGestureRecognizer on the view. ToList copies the list first, so a handler
        /// that changes the recognizers does not break the loop.
        /// </summary>
        private static void Tap(Xamarin.Forms.View view) { foreach (var g in view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList()) g.SendTapped(view); }

        // Taps the popup's button with this text.

    }
}
