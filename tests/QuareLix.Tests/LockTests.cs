// Job 10, the app lock: a PIN set in the lock settings is asked for when the app starts again.
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using QuareLix.Utils;
using QuareLix.View;
using QuareLix.View.CommonPages;
using QuareLix.View.Sys;
using QuareLix.View.Sys.MOPages;
using QuareLix.ViewModel.System;
using QuareLix.ViewModel.System.MOPages;
using Xamarin.Forms;
using Xunit;

namespace QuareLix.Tests
{
    public class LockTests
    {
        private static readonly FieldInfo Ready = typeof(MOLockPageSettingsViewModel).GetField("_isReady", BindingFlags.Instance | BindingFlags.NonPublic);

        // The keypad's digit keys run the page's KeyboardButtonCommand with the digit, then Next.
        private static async Task Enter(MOLockPageViewModel vm, string pin)
        {
            foreach (var digit in pin) await Host.Tap(vm.KeyboardButtonCommand, digit - '0');
            await Host.Tap(vm.NextButtonCommand);
        }

        [Fact]
        public async Task PinSetInTheLockSettings_IsAskedAtTheNextStart_WrongPinRefused_RightPinOpensTheDashboard()
        {
            await Host.Reset();
            await Host.LogIn("anna.kowalska", "Abonament1");
            MOSetting.FirstLockPage.Save(true);
            try
            {
                // First start with a stored account: the lock settings, after their tutorial; the PIN switch starts the set mode.
                await Host.Start();
                await Host.Tap(((TutorialPageViewModel)(await Host.Until<TutorialPage>()).BindingContext).Command);
                // The switches take a tap once the page has loaded the stored settings (its _isReady).
                var settings = (MOLockPageSettingsViewModel)(await Host.Until<MOLockPageSettings>(p => (bool)Ready.GetValue(p.BindingContext))).BindingContext;
                await Host.OnMain(() => settings.IsPINEnabled = true);
                var set = (MOLockPageViewModel)(await Host.Until<MOLockPage>()).BindingContext;
                await Enter(set, "2580");
                await Enter(set, "2580");
                await Host.Until<Page>(p => !(p is MOLockPage));
                Assert.True(MOSetting.LockScreen);

                // The next start shows the lock page over the splash until the right PIN is typed.
                var start = Host.Start();
                MOLockPage page = null;
                while ((page = await Host.OnMain(() => Task.FromResult(App.NavigationPage.Navigation.ModalStack.LastOrDefault() as MOLockPage))) == null)
                    await Task.Delay(50);
                var vm = (MOLockPageViewModel)page.BindingContext;
                await Enter(vm, "1111");
                Assert.Equal(Str.LSPageWrongPIN.Value(), vm.ErrorMessageText);
                await Enter(vm, "2580");
                Assert.IsType<DashboardPage>(await start);
            }
            finally
            {
                MOSetting.LockScreen.Save(false);
                MOSetting.LockPIN.Save(string.Empty);
            }
        }
    }
}
