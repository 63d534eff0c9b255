/*
 * Ends the application by killing its own Android process, with no further cleanup step.
 */
using Android.OS;
using QuareLix.Utils.Interfaces;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(QuareLix.Droid.Impl.CloseApp))]
namespace QuareLix.Droid.Impl
{
    public class CloseApp : ICloseApp
    {
        public void CloseApplication()
        {
            Process.KillProcess(Process.MyPid());
        }
        public CloseApp() { }
    }
}
