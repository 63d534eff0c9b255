/*
 * Android implementation of the shared platform helpers: app version data, contact pictures,
 * advertising and push identifiers, barcode scanning, SIM details, clipboard, settings screens,
 * animation state and sharing. Version name and code are cached in static fields, so every
 * instance shares them, including those other classes create just for permission checks. Calls
 * that need a permission go through CheckAndRequestPermission, which prompts only when the
 * permission is not already granted. Settings screens start from the current activity and do
 * nothing when none is in front.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Gms.Ads.Identifier;
using Android.Gms.Common;
using Android.OS;
using Android.Telephony;
using QuareLix.DataModel.DataBase;
using QuareLix.DataModel.UserLayer;
using QuareLix.Droid.Helpers;
using QuareLix.Droid.Util;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using Plugin.CurrentActivity;
using Plugin.FirebasePushNotification;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using ZXing.Mobile;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(QuareLix.Droid.Impl.PlatformUtil))]
namespace QuareLix.Droid.Impl
{
    public class PlatformUtil : IPlatformUtils
    {
        /// <summary>
        /// Filled on first use by GetVersionNumber and never reset, so the package manager is asked
        /// for the code once per process.
        /// </summary>
        private static int? _cachedAppVersionCode;
        /// <summary>
        /// Cache for GetVersion(Context). It stays empty until a lookup succeeds, so a failed
        /// lookup is retried on the next call.
        /// </summary>
        private static string _version;

        public override string GetVersion()
        {
            // Returns the shared setting; the Context overload reads the installed package's
            // version name instead.
            return GlobalSettings.AppVersion;
        }
        
        public string GetVersion(Context ctx)
        {
            try
            {
                if (string.IsNullOrEmpty(_version))
                {
                    // A null context or package manager yields null here, and the method then
                    // falls through to an empty string.
                    var version = ctx?.PackageManager?.GetPackageInfo(ctx.PackageName, 0);
                    if (version != null)
                    {
                        _version = version.VersionName;
                        return _version;
                    }
                }
                else
                {
                    return _version;
                }
            }
            catch (Android.Content.PM.PackageManager.NameNotFoundException e)
            {
                // A missing package is logged and reported as ""; any other exception propagates.
                Log.e(this, "Could not retrieve app version name", e);
            }
            
            return string.Empty;
        }
        
        public override int GetVersionNumber()
        {
            // The assignment expression stores the code and yields it in one step. The first call
            // queries the package manager, and later calls return the cached value.
            return _cachedAppVersionCode ?? (int)(_cachedAppVersionCode = Android.App.Application.Context.PackageManager.GetPackageInfo(Android.App.Application.Context.PackageName, 0).VersionCode);
        }

        /// <summary>
        /// Declared async void, so callers cannot await the migration or observe its exceptions.
        /// </summary>
        public override async void HandleVersionUpdate(IDataBase dataBase, IUserManager userManager, int prevAppVersion)
        {
            // The two thresholds are checked independently. For example, -1 runs the migration and
            // then the next block too, 40000 runs only the next block, and 40001 runs neither.
            if (prevAppVersion < 0)
            {
                Log.d(this, "Updating from <4.0");

                await PreXamarinAccountMigrationHelper.TryMigrating(dataBase, userManager);
            }

            if (prevAppVersion <= 40000)
            {
                Log.d(this, "Updating from <=4.0");

                MOSetting.FirstRunDashboard.Save(true);
            }
        }

        public override async Task<ImageSource> GetUserPictureAsync(string number = null, bool isBigPhoto = false, bool defaultAvatar = true)
        {
            if (!string.IsNullOrEmpty(number))
            {
                // Only tried when a number is given; if the contact has no picture, the default
                // avatar is used instead.
                var contactsPicture = await DependencyService.Get<IContactManager>().GetContactPictureByPhone(number, isBigPhoto);

                if (contactsPicture != null)
                {
                    return contactsPicture;
                }
            }

            // With defaultAvatar false, the result is null when no contact picture was found.
            return defaultAvatar ? await Task.FromResult(ImageUtils.ResolveImageSource("avatar_generic", false)) : null;
        }

        public override async Task<string> GetAdvertisingId()
        {
            // GetAdvertisingIdInfo blocks while talking to Google Play services and must not run
            // on the main thread, so it runs inside Task.Run.
            string result = await Task.Run(() =>
            {
                try
                {
                    // Because of the ?. on Instance, a null instance compares unequal to Success
                    // and the id is not read.
                    if (GoogleApiAvailability.Instance?.IsGooglePlayServicesAvailable(Android.App.Application.Context) == (int)ConnectionResult.Success)
                    {
                        return AdvertisingIdClient.GetAdvertisingIdInfo(Android.App.Application.Context)?.Id;
                    }
                }
                catch (Java.IO.IOException e)
                {
                    Log.e(this, "Unrecoverable error connecting to Google Play services (e.g., the old version of the service doesn't support getting AdvertisingId).", e);
                }
                catch (GooglePlayServicesNotAvailableException e)
                {
                    Log.e(this, "Indicates Google Play services is not available.", e);
                }

                // Unavailable services and both caught exceptions give null. Other exceptions
                // escape the task and surface at the await.
                return null;
            });

            return result;
        }
        
        public override Task<string> GetDeviceToken()
        {
            return Task.FromResult(CrossFirebasePushNotification.Current.Token);
        }

        public override async Task<string> ScanBarcode()
        {
            var context = Android.App.Application.Context;
            var context1 = context.ApplicationContext;
            // The scanner is initialized with the application object before each scan.
            MobileBarcodeScanner.Initialize(context1 as Android.App.Application);
            var scanner = new MobileBarcodeScanner();
            var result = await scanner.Scan();

            // Null when the scan produces no result.
            return result?.Text;
        }

        public override async Task<string> GetSIMId()
        {
            try
            {
                // May prompt the user for phone permission; a refusal yields null.
                var hasAccessPhoneState = await CheckAndRequestPermission(Permission.Phone);
                if (!hasAccessPhoneState)
                {
                    return null;
                }

                TelephonyManager telephony = TelephonyManager.FromContext(Android.App.Application.Context);

                return telephony.SimSerialNumber;
            }
            catch
            {
                // Any failure while reading the serial, including a refusal from the telephony
                // service, yields null.
                return null;
            }
        }

        public override void ShowPhoneSettings()
        {
            var callSettings = new Intent(Android.Provider.Settings.ActionSettings);
            CrossCurrentActivity.Current.Activity?.StartActivity(callSettings);
        }

        public override void ShowAppSettings()
        {
            // The package: URI points the settings screen at this app's own details page.
            var intent = new Intent(Android.Provider.Settings.ActionApplicationDetailsSettings, Android.Net.Uri.Parse("package:" + Android.App.Application.Context.PackageName));
            CrossCurrentActivity.Current.Activity?.StartActivity(intent);
        }

        public override void ShowSecuritySetting()
        {
            var intent = new Intent(Android.Provider.Settings.ActionSecuritySettings);
            CrossCurrentActivity.Current.Activity?.StartActivity(intent);
        }

        public async Task<bool> CheckAndRequestPermission(Permission permission)
        {
            // Unknown is rejected before reaching the plugin.
            if (permission == Permission.Unknown)
            {
                return false;
            }

            var status = await CrossPermissions.Current.CheckPermissionStatusAsync(permission);
            if (status == PermissionStatus.Granted)
            {
                // A permission that is already granted returns true without prompting.
                return true;
            }

            var permissionResults = await CrossPermissions.Current.RequestPermissionsAsync(permission);
            // True only if the result contains this permission with status Granted; a missing
            // entry counts as a refusal.
            return permissionResults.TryGetValue(permission, out status) && status == PermissionStatus.Granted;
        }

        public async Task<bool> CheckPermission(Permission permission)
        {
            // Same check as CheckAndRequestPermission, but it never prompts.
            if (permission == Permission.Unknown)
            {
                return false;
            }

            var status = await CrossPermissions.Current.CheckPermissionStatusAsync(permission);
            return status == PermissionStatus.Granted;
        }

        public override bool CopyToClipboard(string valueToCopy)
        {
            try
            {
                var clipboard = (ClipboardManager)Android.App.Application.Context.GetSystemService(Context.ClipboardService);
                // The clip's label is a localized message, and its text is the value being copied.
                var clip = ClipData.NewPlainText(WordingExtension.Value(Str.SNACKBAR_COPY_TO_CLIPBOARD_MESSAGE), valueToCopy);
                clipboard.PrimaryClip = clip;
                return true;
            }
            catch (System.Exception e)
            {
                // Any failure, for example a missing clipboard service, is logged and reported as
                // false.
                Log.e(this, "CopyToClipboard", e);
                return false;
            }
        }

        public override string StripHTML(string inputString)
        {
            // Null or empty input returns "" without calling the tag stripper.
            return string.IsNullOrEmpty(inputString) ? string.Empty : HtmlTagHandler.StripTags(inputString);
        }

        public override DeviceType GetDeviceType()
        {
            return DeviceType.Droid;
        }

        public override bool GetIsAnimationEnable()
        {
            /* Android Hack - battery save mode does not disable animations.
             */
            if ((int)Build.VERSION.SdkInt >= 21)
            {
                // On API 21 and later, power save mode counts as animations off, whatever the
                // scale settings say.
                var powerManager = Android.App.Application.Context?.GetSystemService(Context.PowerService) as PowerManager;
                if (powerManager != null && powerManager.IsPowerSaveMode)
                {
                    return false;
                }
            }
            float animationScale;
            float transitionscale;

            // API 17 and later keep these scales in Settings.Global, while older versions keep
            // them in Settings.System. Both reads default to 1 when a value is unset.
            if ((int) Build.VERSION.SdkInt >= 17)
            {
                animationScale = Android.Provider.Settings.Global.GetFloat(
                    Android.App.Application.Context.ContentResolver,
                    Android.Provider.Settings.Global.AnimatorDurationScale, 1);
                transitionscale = Android.Provider.Settings.Global.GetFloat(
                    Android.App.Application.Context.ContentResolver,
                    Android.Provider.Settings.Global.TransitionAnimationScale, 1);
            }
            else
            {
                animationScale = Android.Provider.Settings.System.GetFloat(
                    Android.App.Application.Context.ContentResolver,
                    Android.Provider.Settings.System.AnimatorDurationScale, 1);
                transitionscale = Android.Provider.Settings.System.GetFloat(
                    Android.App.Application.Context.ContentResolver,
                    Android.Provider.Settings.System.TransitionAnimationScale, 1);
            }

            // Either scale at 0 turns animations off. For example, animator 0.5 with transition 1
            // gives true, while animator 0 gives false.
            return animationScale != 0 && transitionscale != 0;
        }

        public override string GetValueFromClipBoard()
        {
            var clipboard = (ClipboardManager)Android.App.Application.Context.GetSystemService(Context.ClipboardService);
            return clipboard.Text;
        }

        public override async Task ShareOffer(string title, string text, string pathName)
        {
            var shareIntent = new Intent(Intent.ActionSend);
            shareIntent.SetType("image/text/plain");
            Intent offerShareIntent;
            if ((int)Build.VERSION.SdkInt < 24)
            {
                Java.IO.File image = new Java.IO.File(pathName);
                shareIntent.PutExtra(Intent.ExtraStream, Android.Net.Uri.FromFile(image));
            }
            else
            {
                var packageOpenFile = Android.App.Application.Context.PackageName + ".fileprovider";
                var extPhotoUri =
                        Android.Support.V4.Content.FileProvider.GetUriForFile(Android.App.Application.Context, packageOpenFile, new Java.IO.File(pathName));
                shareIntent.PutExtra(Intent.ExtraStream, extPhotoUri);
            }
            // The same text goes in ExtraText and in the "sms_body" extra read by SMS apps. A null
            // title becomes "" for both the subject and the chooser title.
            shareIntent.PutExtra(Intent.ExtraText, text);
            shareIntent.PutExtra(Intent.ExtraSubject, title ?? string.Empty);
            shareIntent.PutExtra("sms_body", text);
            offerShareIntent = Intent.CreateChooser(shareIntent, title ?? string.Empty);
            offerShareIntent.SetFlags(ActivityFlags.ClearWhenTaskReset);
            // The chooser is started from the application context rather than an activity, which
            // requires NewTask.
            offerShareIntent.SetFlags(ActivityFlags.NewTask);
            Android.App.Application.Context.StartActivity(offerShareIntent);
            await Task.CompletedTask;
        }
    }
}
