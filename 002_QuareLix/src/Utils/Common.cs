/*
 * Shared helpers for reading application resources, including merged-dictionary and per-platform
 * values, for checking and requesting runtime permissions through Plugin.Permissions, for
 * resolving font names and for deleting the active user's stored dashboard layout. GetResources
 * goes through LoadValue, which tries the merged dictionary by reflection before the application's
 * own resources. The only shared state is a cached reflection handle.
 */
namespace QuareLix.Utils
{
    using QuareLix.DataModel.DataBase;
    using QuareLix.DataModel.UserLayer;
    using QuareLix.Services;
    using Plugin.Permissions.Abstractions;
    using System;
    using System.Linq;
    using System.Reflection;
    using System.Threading.Tasks;
    using Xamarin.Forms;

    public static class Common
    {
        /// <summary>
        /// Found on the first successful lookup and reused after that; while it stays null, each
        /// call repeats the reflection search.
        /// </summary>
        private static FieldInfo _cachedMergedFieldInfo;

        public static T GetResources<T>(string name)
        {
            return LoadValue<T>(name);
        }

        /// <summary>
        /// Reads the resource dictionary's non-public "_mergedInstance" field by reflection.
        /// Returns false when that field is missing, holds no ResourceDictionary or lacks the key.
        /// It also returns false when reflection throws, and logs the exception.
        /// </summary>
        private static bool HackLoadMergedDictValue(string name, out object value)
        {
            value = null;

            try
            {
                if (_cachedMergedFieldInfo == null)
                {
                    _cachedMergedFieldInfo = Application.Current.Resources.GetType().GetRuntimeFields().FirstOrDefault(v => v.Name.Equals("_mergedInstance"));
                }
                if (_cachedMergedFieldInfo == null) return false;

                var merged = _cachedMergedFieldInfo.GetValue(Application.Current.Resources) as ResourceDictionary;
                return merged != null && merged.TryGetValue(name, out value);
            }
            catch (Exception e)
            {
                Log.e(null, "Crashed", e);
                return false;
            }
        }

        private static T LoadValue<T>(string name)
        {
            if (Application.Current == null)
            {
                return default;
            }
            if (HackLoadMergedDictValue(name, out object value))
            {
                // An OnPlatform<T> entry is resolved by the runtime platform name, and any
                // platform other than Android and iOS gets its Default value.
                if (value is OnPlatform<T>)
                {
                    switch (Device.RuntimePlatform)
                    {
                        case "Android":
                            return ((OnPlatform<T>)value).Android;
                        case "iOS":
                            return ((OnPlatform<T>)value).iOS;
                        default:
                            return ((OnPlatform<T>)value).Default;
                    }
                }
                else
                {
                    return (T)value;
                }
            }
            // Fallback used when the merged dictionary did not supply the key.
            Application.Current.Resources.TryGetValue(name, out value);

            return (T)value;
        }

        /// <summary>
        /// Returns true at once, without showing a request, when every permission is already
        /// granted. Otherwise it requests the whole array and returns false if any returned status
        /// is not Granted. A permission absent from the returned map counts as granted. A null or
        /// empty array yields true, and Permission.Unknown throws ArgumentException when the first
        /// loop reaches it.
        /// </summary>
        public static async Task<bool> CheckAndRequestPermissions(params Permission[] permissions)
        {
            bool result = true;

            foreach (var p in permissions ?? Enumerable.Empty<Permission>())
            {
                if (p == Permission.Unknown)
                {
                    throw new ArgumentException("Unknown permission passed");
                }

                var status = await Plugin.Permissions.CrossPermissions.Current.CheckPermissionStatusAsync(p);
                if (status != PermissionStatus.Granted)
                {
                    result = false;
                }
            }

            if (result)
            {
                return true;
            }

            result = true;

            var results = await Plugin.Permissions.CrossPermissions.Current.RequestPermissionsAsync(permissions);

            foreach (var p in permissions ?? Enumerable.Empty<Permission>())
            {
                if (results.TryGetValue(p, out PermissionStatus status) && status != PermissionStatus.Granted)
                {
                    result = false;
                }
            }

            return result;
        }

        public static string ResolveFontName(string fontKey)
        {
            return (Application.Current.Resources[fontKey] as OnPlatform<string>)?.Default;
        }

        /// <summary>
        /// Deletes every DashboardItem row of the active user that matches the user's
        /// mProductSecondApiId. It does nothing when there is no active user, when the user is
        /// mTemporrary or when no database is given. All rows are read and filtered in memory
        /// before the removal.
        /// </summary>
        public static async Task ResetDashboardLayout(IUserManager userManager, IDataBase dataBase)
        {
            if (userManager.ActiveUser == null) return;
            if (userManager.ActiveUser.mTemporrary) return;
            if (dataBase == null) return;

            var dashboardData = (await dataBase.ReadTable<DashboardItem>()).Where(item => item.mUserId == userManager.ActiveUser.mId &&
                item.mProductId == userManager.ActiveUser.mProductSecondApiId).ToList();
            await dataBase.Remove(dashboardData);
        }
    }
}
