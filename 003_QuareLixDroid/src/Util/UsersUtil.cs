/*
 * Static helpers that read users and their products from the database and pick subsets of them.
 * GetAllUsers loads non-temporary users and decrypts their tokens in place. The other selectors
 * work on such a list or on the active user; the product helpers return lists of main API ids.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.DataBase;
using QuareLix.DataModel.UserLayer;

namespace QuareLix.Droid.Util
{
    internal static class UsersUtil
    {
        /// <summary>
        /// Changes each returned User: mAccessToken and mSecretToken are overwritten with the
        /// decrypted values of their encrypted fields.
        /// </summary>
        internal static async Task<List<User>> GetAllUsers(IDataBase dataBaseInstance)
        {
            var allAvailableUsers = await dataBaseInstance.ReadTable<User>();
            allAvailableUsers = allAvailableUsers.Where(item => item.mTemporrary == false).ToList();
            foreach (var userToDecrypt in allAvailableUsers)
                DecryptUser(userToDecrypt);

            return allAvailableUsers;
        }

        public static User GetActiveUser(List<User> users)
        {
            // Returns the first active, non-temporary user, or null when the list is empty or has
            // no such user.
            return users.FirstOrDefault(item => item.mActiveAccount && item.mTemporrary == false);
        }

        private static void DecryptUser(User userToDecrypt)
        {
            userToDecrypt.mAccessToken = userToDecrypt.mAccessTokenEncrypted.DecryptString();
            userToDecrypt.mSecretToken = userToDecrypt.mSecretTokenEncrypted.DecryptString();
        }

        /// <summary>
        /// Keeps non-temporary Fmc users that still have at least one of the two notifications
        /// unused; a user with both flags set is dropped.
        /// </summary>
        internal static List<User> GetUsersForToken(List<User> users)
        {
            users = users.Where(item => item.mTemporrary == false && item.mLoginType == LoginType.Fmc 
                                                                 && (item.mIsFirstNotificationUsed == false 
                                                                     || item.mIsSecondNotificationUsed == false))
                .ToList();
            return users;
        }

        /// <summary>
        /// Always returns exactly one entry: the main API id of the user's first product, or an
        /// empty string when there is no active user or no product.
        /// </summary>
        internal static async Task<List<string>> GetMsisdn(User activeUser, IDataBase dataBaseInstance)
        {
            string msisdn = string.Empty;

            if (activeUser != null)
            {
                var userProducts = await dataBaseInstance.ReadTable<UserProduct> ();
                userProducts = userProducts.Where(item => item.mUserId == activeUser.mId).ToList();
                if (userProducts.Any())
                {
                    msisdn = userProducts[0].mMainApiId;
                }
            }

            List<string> mainIds = new List<string>(); 
            mainIds.Add(msisdn);
            return mainIds;
        }

        /// <summary>
        /// Returns each distinct mMainApiId among the active user's products once, in order of
        /// first appearance; for example, products with ids A, B, A give [A, B]. A null user gives
        /// an empty list.
        /// </summary>
        internal static async Task<List<string>> GetFixId(User activeUser, IDataBase sataBaseInstance)
        {
            List<string> mainIds = new List<string>();

            if (activeUser != null)
            {
                var userProducts = await sataBaseInstance.ReadTable<UserProduct> ();
                var mainIdsForKeys = userProducts.Where (item => item.mUserId == activeUser.mId).ToList ()
                    .GroupBy (x => x.mMainApiId).Select (group => group.ToList ()).ToList ();
                if (mainIdsForKeys.Any())
                {
                    foreach (var mainIdsForKey in mainIdsForKeys)
                    {
                        if (mainIdsForKey.Any())
                        {
                            mainIds.Add(mainIdsForKey[0].mMainApiId);
                        }
                    }
                }
            }

            return mainIds;
        }
    }
}
