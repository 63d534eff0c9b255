/*
 * Reports whether the app counts as preinstalled or downloaded, deciding from the package's
 * debuggable flag and keeping the answer in a field.
 */
using Android.App;
using Android.Content.PM;
using QuareLix.DataModel;
using QuareLix.Utils.Interfaces;

[assembly: Xamarin.Forms.Dependency(typeof(QuareLix.Droid.Impl.InstalationManager))]
namespace QuareLix.Droid.Impl
{
    /// <summary>
    /// Works the installation type out once and caches it. InstalationType.UNKNOWN means it has not
    /// been worked out yet.
    /// </summary>
    public class InstalationManager : IInslatationManager
    {
        private InstalationType _instalationType;

        public InstalationType GetInstalationType()
        {
            if(_instalationType == InstalationType.UNKNOWN)
            {
                PackageManager manager = Application.Context.PackageManager;

                // With no package manager the field stays as it was, so the check runs again on
                // the next call.
                if (manager != null)
                {
                    PackageInfo info = manager.GetPackageInfo(Application.Context.PackageName, 0);

                    // A debuggable build is reported as PREINSTALED, anything else as DOWNLOADED.
                    if (info.ApplicationInfo != null && (info.ApplicationInfo.Flags & ApplicationInfoFlags.Debuggable) != 0)
                    {
                        this._instalationType = InstalationType.PREINSTALED;
                    }
                    else
                    {
                        this._instalationType = InstalationType.DOWNLOADED;
                    }
                }
            }

            return this._instalationType;
        }
    }
}
