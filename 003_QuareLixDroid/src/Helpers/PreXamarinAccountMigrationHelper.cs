/*
 * Moves accounts saved by the earlier app from encrypted files under the app's files directory
 * into the current user store, then deletes the old storage folders. The static entry point makes
 * an instance holding the database and user manager, decrypts and parses the account list, and
 * splits the entries by their type string into mobile and fix sets. Mobile accounts are migrated
 * before fix accounts. Each group becomes one saved User plus the products handed to the user
 * manager, with magnum cross-links read from a second, optional file. Any exception ends the run
 * and is logged, and the old files stay in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Java.IO;
using QuareLix.DataModel.Api.ApiAppObjects.Fix;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.DataBase;
using QuareLix.DataModel.UserLayer;
using QuareLix.Droid.Util;
using QuareLix.Utils;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace QuareLix.Droid.Helpers
{
    public class PreXamarinAccountMigrationHelper
    {
        private readonly IDataBase _dataBase;
        private readonly IUserManager _userManager;

        /// <summary>
        /// Both legacy files live in the persistent folder; CleanupOldStorage deletes the
        /// persistent and clearable folders with everything inside them.
        /// </summary>
        private const string LegacyFolderPersistent = "mox-cache-persistent";
        private const string LegacyFolderClearable = "mox-cache-clearable";
        private const string LegacyFileTokens = "2tokens.emox";
        private const string LegacyFileMagnumLinks = "magnumLinking.emox";

        private PreXamarinAccountMigrationHelper(IDataBase dataBase, IUserManager userManager)
        {
            _dataBase = dataBase;
            _userManager = userManager;
        }

        /// <summary>
        /// Awaiting this does not surface migration errors, because TryMigratingInternal catches
        /// and logs them.
        /// </summary>
        public static async Task TryMigrating(IDataBase dataBase, IUserManager userManager)
        {
            var instance = new PreXamarinAccountMigrationHelper(dataBase, userManager);
            await instance.TryMigratingInternal();
        }

        private async Task TryMigratingInternal()
        {
            try
            {
                Log.d(this, "Starting pre-4.0 migration");

                // When no accounts file exists, the run skips straight to cleanup, so the old
                // folders are still removed.
                var accountsRoot = AccountsStorageFile;
                if (accountsRoot != null && accountsRoot.Exists())
                {
                    List<AccountObj> accounts = CreateAccountsObject(accountsRoot);
                    // A file that decrypts to null or holds no account list returns here, before
                    // cleanup, so the legacy folders stay on disk.
                    if (accounts == null)
                    {
                        Log.d(this, "Could not find legacy accounts object");
                        return;
                    }

                    await MigrateAccounts(accounts);
                }

                Log.d(this, "Finished migration");
                // Reached only when nothing above threw; an exception while decrypting, parsing or
                // saving jumps to the catch and keeps the old files.
                CleanupOldStorage();
            }
            catch (Exception e)
            {
                Log.e(this, "Broken during accounts migration", e);
            }
        }

        private async Task MigrateAccounts(IEnumerable<AccountObj> accounts)
        {
            var groupedAccounts = accounts.GroupBy(v => v.type);

            // This is null when the linking file is missing or cannot be read, and the Find
            // helpers then return null links.
            var magnumLinkingData = CreateMagnumLinkingData(MagnumLinkingStorageFile);

            IEnumerable<AccountObj> mobileAccs = null;
            IEnumerable<AccountObj> fixAccs = null;

            // Groups with any other type string are ignored; a variable left null makes its
            // Migrate method return at once.
            foreach (var g in groupedAccounts)
            {
                switch (g.Key)
                {
                    case "pl.orange.mojeorange.model.oauth.AccountMobile":

                        mobileAccs = g;
                        break;
                    case "pl.orange.mojeorange.model.oauth.AccountFix":

                        fixAccs = g;
                        break;
                }
            }

            // Mobile goes first because MigrateFixAcc reads the stored UserProduct table to find a
            // magnum id, which can only match rows present at the time of that read.
            await MigrateMobileAccs(mobileAccs, magnumLinkingData);
            await MigrateFixAccs(fixAccs, magnumLinkingData);
        }

        private async Task MigrateFixAccs(IEnumerable<AccountObj> accounts, MagnumLinksObj magnumLinkingData)
        {
            if (accounts == null)
            {
                return;
            }

            // One User is created per customer id, and every fix entry of that customer becomes a
            // product of that single user.
            var groupedAccounts = accounts.GroupBy(v => v.properties.mCustomerId);

            foreach (var customerAccounts in groupedAccounts)
            {
                Log.d(this, "Migrating fix customer: " + customerAccounts.Key);
                await MigrateFixAcc(customerAccounts, magnumLinkingData);
            }
        }

        /// <summary>
        /// Example: for one customer, entries (A1, s1), (A1, s2) and (A2, s3) give one user and two
        /// FixEvidenceProducts: A1 with products s1 and s2, and A2 with s3.
        /// </summary>
        private async Task MigrateFixAcc(IEnumerable<AccountObj> accountEntry, MagnumLinksObj magnumLinkingData)
        {
            User user = null;
            Dictionary<string, FixEvidenceProduct> prods = new Dictionary<string, FixEvidenceProduct>();

            var groupedAccounts = accountEntry.GroupBy(v => v.properties.mAccountNumber);
            string magnumId = null;

            foreach (var g in groupedAccounts)
            {
                foreach (AccountObj account in g)
                {
                    var prop = account.properties;

                    // The user and its tokens come from the customer's first entry only; later
                    // entries add products but no users.
                    if (user == null)
                    {
                        user = await CreateFixUser(prop);
                    }

                    if (!prods.ContainsKey(prop.mAccountNumber))
                    {
                        Log.d(this, "Migrating fix account: " + prop.mAccountNumber);
                        prods.Add(prop.mAccountNumber, new FixEvidenceProduct(prop.mAccountNumber));
                    }

                    var f = prods[prop.mAccountNumber];
                    // Each entry adds one FixProduct labelled with its service number; the second
                    // label is the service name, or the account label when the name is empty.
                    f.mProductsList.Add(new FixProduct(prop.mServiceId)
                    {
                        mLabel = prop.mServiceNumber,
                        mSecondLabel = string.IsNullOrEmpty(prop.mServiceName) ? prop.mLabel : prop.mServiceName,
                        mSecondApiId = prop.mServiceNumber,
                        mSegment = DetermineFixSegment(prop.mSegment),
                        mMagnumRelatedServiceId = prop.mIsMagnum ? FindLinkedMagnumMobile(magnumLinkingData, prop.mAccountNumber) : null
                    });

                    // Each magnum entry retries the lookup until one yields a non-empty id, so the
                    // table can be read several times for one customer.
                    if (prop.mIsMagnum && string.IsNullOrEmpty(magnumId))
                    {
                        var link = magnumLinkingData?.mMagnumLinks?.FirstOrDefault(v => v.mFixAccounts.Contains(prop.mAccountNumber));
                        if (link != null)
                        {
                            var products = await _dataBase.ReadTable<UserProduct>();
                            // A stored magnum product matches when its second API id is one of the
                            // link's mobile numbers, and its magnum id becomes the customer's.
                            magnumId = products.FirstOrDefault(v => v.mIsMagnum && link.mMobileMsisdn.Contains(v.mSecondApiId))?.mMagnumId;
                        }
                    }
                }
            }

            if (user != null)
            {
                // The product buckets from all of the customer's accounts go to the user manager
                // in a single call, together with the magnum id, which may be null.
                await _userManager.AddModUserProducts(prods.Select(v => v.Value).ToList(), user, magnumId);
            }
        }

        private async Task MigrateMobileAccs(IEnumerable<AccountObj> accounts, MagnumLinksObj magnumLinkingData)
        {
            if (accounts == null)
            {
                return;
            }

            Log.d(this, "Migrating mobile accounts");

            var groupedAccounts = accounts.GroupBy(v => v.properties.mAccountNumber);

            foreach (var g in groupedAccounts)
            {
                // A null or empty account number cannot group entries, so each such entry is
                // migrated alone and gets its own user.
                if (string.IsNullOrEmpty(g.Key))
                {
                    foreach (AccountObj account in g)
                    {
                        Log.d(this, "Migrating single account: " + account.properties.mMsisdn);
                        await MigrateMobileAcc(new List<AccountObj>() { account }, magnumLinkingData);
                    }
                    continue;
                }

                Log.d(this, "Migrating account: " + g.Key);
                await MigrateMobileAcc(g, magnumLinkingData);
            }
        }

        /// <summary>
        /// Builds one User from the first entry, then one MobProduct per entry. The contract id is
        /// the account number, and a magnum entry links to the first fix account listed with its
        /// number.
        /// </summary>
        private async Task MigrateMobileAcc(IEnumerable<AccountObj> accountEntry, MagnumLinksObj magnumLinkingData)
        {
            User user = null;

            var prods = new List<MobProduct>();

            foreach (AccountObj account in accountEntry)
            {
                var prop = account.properties;
                if (user == null)
                {
                    user = await CreateMobileUser(prop);
                }

                prods.Add(new MobProduct(null)
                {
                    mContractType = DetermineMobileContractType(prop.mPlanTypeRaw),
                    mContractId = prop.mAccountNumber,
                    mMsisdn = prop.mMsisdn,
                    mTariffName = prop.mPlanName,
                    mTariffCode = prop.mPlanTMCode,
                    mSegmentType = DetermineSegment(prop.mSegment),
                    mMagnumRelatedServiceId = prop.mIsMagnum ? FindLinkedMagnumFix(magnumLinkingData, prop.mMsisdn) : null
                });
            }

            if (user != null)
            {
                // Mobile products are added without a magnum id.
                await _userManager.AddModUserProducts(prods, user, null);
            }
        }

        private async Task<User> CreateFixUser(AccountProperties prop)
        {
            // The user is saved here, before its products are collected, so an exception later in
            // the same group happens after this save.
            var user = CreateUser(prop, UserType.FIX);
            await _userManager.SaveUser(user);
            return user;
        }

        private async Task<User> CreateMobileUser(AccountProperties prop)
        {
            var user = CreateUser(prop, UserType.MOBILE);
            // Only mobile users carry the SIM identifier, which is taken from the legacy IMSI.
            user.mSIMId = prop.mImsi;
            await _userManager.SaveUser(user);
            return user;
        }

        private static User CreateUser(AccountProperties prop, UserType type)
        {
            // A missing token object throws here, and the outer catch then ends the whole
            // migration. The temporary flag is the inverse of the legacy permanent flag, and the
            // API timestamp is the migration time.
            var user = new User()
            {
                mAccessToken = prop.mTokens.mToken,
                mSecretToken = prop.mTokens.mTokenSecret,
                mAccessTokenEncrypted = prop.mTokens.mToken.EncryptString(),
                mSecretTokenEncrypted = prop.mTokens.mTokenSecret.EncryptString(),
                mLoginType = DetermineLoginType(prop.mLoginType),
                mTemporrary = !prop.mIsPermanent,

                mUserType = type,
                mApiTimeStamp = DateTime.Now,
            };

            return user;
        }

        /// <summary>
        /// Example: with a link {mobile [m1, m2], fix [f1]}, a lookup for f1 returns m1, and
        /// FindLinkedMagnumFix for m2 returns f1. The first matching link wins and no link gives
        /// null.
        /// </summary>
        private string FindLinkedMagnumMobile(MagnumLinksObj magnumLinkingData, string fixAcc)
        {
            var link = magnumLinkingData?.mMagnumLinks?.FirstOrDefault(v => v.mFixAccounts.Contains(fixAcc));
            if (link == null || link.mMobileMsisdn.Count <= 0)
            {
                return null;
            }

            return link.mMobileMsisdn[0];
        }

        private string FindLinkedMagnumFix(MagnumLinksObj magnumLinkingData, string msisdn)
        {
            var link = magnumLinkingData?.mMagnumLinks?.FirstOrDefault(v => v.mMobileMsisdn.Contains(msisdn));
            if (link == null || link.mFixAccounts.Count <= 0)
            {
                return null;
            }

            return link.mFixAccounts[0];
        }

        /// <summary>
        /// Unlike CreateMagnumLinkingData, errors are not caught here, so a bad accounts file
        /// aborts the migration through the outer catch.
        /// </summary>
        private List<AccountObj> CreateAccountsObject(File storage)
        {
            var encryption = new StringEncryptionLegacy();
            var accountsROOTStr = encryption.DecryptFromFile(storage);
            if (accountsROOTStr == null)
            {
                return null;
            }

            var accountsObj = JsonConvert.DeserializeObject<AccountListObj>(accountsROOTStr);
            if (accountsObj == null)
            {
                return null;
            }

            return accountsObj.accounts;
        }

        /// <summary>
        /// Any failure becomes null, so a broken linking file only drops the magnum links and does
        /// not stop the migration.
        /// </summary>
        private MagnumLinksObj CreateMagnumLinkingData(File storage)
        {
            if (storage == null || !storage.Exists())
            {
                return null;
            }

            try
            {
                var encryption = new StringEncryptionLegacy();
                var magnumLinkingRootStr = encryption.DecryptFromFile(storage);
                if (magnumLinkingRootStr == null)
                {
                    return null;
                }

                return JsonConvert.DeserializeObject<MagnumLinksObj>(magnumLinkingRootStr);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Json.NET fills these fields by member name, so the field names have to match the keys in
        /// the decrypted JSON.
        /// </summary>
        private class AccountListObj
        {
            public List<AccountObj> accounts;
        }

        private class AccountObj
        {
            public string type;
            public AccountProperties properties;
        }

        private class AccountProperties
        {
            public AccountTokens mTokens;

            public string mLoginType;
            public string mMsisdn;
            public string mPlanName;
            public string mPlanTMCode;
            public string mPlanTypeRaw;
            public string mAccountNumber;
            public bool mIsMagnum;
            public bool mIsPermanent;

            public string mLabel;
            public string mSegment;

            public string mImsi;
            public string mMagnumMainMsisdn;

            public string mCustomerId;
            public string mFixServiceType;
            public string mLinkedMagnumMsisdn;
            public string mServiceId;
            public string mServiceName;
            public string mServiceNumber;
        }

        private class AccountTokens
        {
            public string mToken;
            public string mTokenSecret;
        }

        private class MagnumLinksObj
        {
            public List<MagnumLinkObj> mMagnumLinks;
        }

        private class MagnumLinkObj
        {
            public List<string> mMobileMsisdn;
            public List<string> mFixAccounts;
        }
        
        /// <summary>
        /// A new File is built on every access, so an existence check always sees the disk's
        /// current state.
        /// </summary>
        private static File AccountsStorageFile => new File(new File(Android.App.Application.Context.FilesDir, LegacyFolderPersistent), LegacyFileTokens);
        private static File MagnumLinkingStorageFile => new File(new File(Android.App.Application.Context.FilesDir, LegacyFolderPersistent), LegacyFileMagnumLinks);

        private void CleanupOldStorage()
        {
            ClearAppStorage(new File(Android.App.Application.Context.FilesDir, LegacyFolderClearable));
            ClearAppStorage(new File(Android.App.Application.Context.FilesDir, LegacyFolderPersistent));
        }

        /// <summary>
        /// Deletes depth-first, because a Java File can delete a directory only when it is empty.
        /// </summary>
        private void ClearAppStorage(File f)
        {
            if (f == null || !f.Exists())
            {
                return;
            }

            if (f.IsDirectory)
            {
                var files = f.ListFiles();
                if (files != null)
                {
                    foreach (var child in files)
                    {
                        ClearAppStorage(child);
                    }
                }
            }

            // A failed delete is logged and not thrown, and the parent directory's delete will
            // then fail as well.
            if (f.Delete())
            {
                Log.d(this, "Cleared: " + f.Path);
            }
            else
            {
                Log.e(this, "Could not clear: " + f.Path, null);
            }
        }

        /// <summary>
        /// Matching is exact and case-sensitive, so "biz" gives Biz, while "BIZ", empty or any
        /// other value gives Unknown.
        /// </summary>
        private static MobileSegmentType DetermineSegment(string propSegment)
        {
            if (string.IsNullOrEmpty(propSegment))
            {
                return MobileSegmentType.Unknown;
            }

            switch (propSegment)
            {
                case "biz":
                    return MobileSegmentType.Biz;
                case "ind":
                    return MobileSegmentType.Ind;
                default:
                    return MobileSegmentType.Unknown;
            }
        }

        /// <summary>
        /// Uses the same mapping as DetermineSegment, but produces the fix product's Segment type.
        /// </summary>
        private static Segment DetermineFixSegment(string propSegment)
        {
            if (string.IsNullOrEmpty(propSegment))
            {
                return Segment.Unknown;
            }

            switch (propSegment)
            {
                case "biz":
                    return Segment.Biz;
                case "ind":
                    return Segment.Ind;
                default:
                    return Segment.Unknown;
            }
        }

        /// <summary>
        /// Only the three exact strings map to a contract type; anything else, including null,
        /// gives Unknown.
        /// </summary>
        private static MobileContractType DetermineMobileContractType(string propPlanTypeRaw)
        {
            if (string.IsNullOrEmpty(propPlanTypeRaw))
            {
                return MobileContractType.Unknown;
            }

            switch (propPlanTypeRaw)
            {
                case "postpaid":
                    return MobileContractType.Postpaid;
                case "prepaid":
                    return MobileContractType.Prepaid;
                case "mix":
                    return MobileContractType.Mix;
                default:
                    return MobileContractType.Unknown;
            }
        }

        /// <summary>
        /// Only "AUTO" and "SMS" are recognised; any other value becomes LOGIN_PASSWORD.
        /// </summary>
        private static LoginType DetermineLoginType(string propLoginType)
        {
            if (string.IsNullOrEmpty(propLoginType))
            {
                return LoginType.LOGIN_PASSWORD;
            }

            switch (propLoginType)
            {
                case "AUTO":
                    return LoginType.AUTO;
                case "SMS":
                    return LoginType.SMS;
                default:
                    return LoginType.LOGIN_PASSWORD;
            }
        }
    }

}
