/*
 * Keeps the device's stored user accounts and their products, and tracks one active user in memory
 * that mirrors the single row flagged mActiveAccount in the User table. Every lookup re-reads
 * whole tables from the database abstraction and joins UserProduct rows to users by mUserId.
 * Tokens are held in plain fields while in use and in encrypted columns when stored: DecryptUser
 * fills the plain pair, and SaveUser re-encrypts before writing. Changing or losing the active
 * user clears the API cache and session, and removing a user revokes its token and deletes its
 * products and dashboard items. AddModUserProducts replaces a user's products with fresh mobile or
 * fixed data and removes other accounts that claim the same main ids.
 */
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects;
using QuareLix.DataModel.Api.ApiAppObjects.Fix;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.DataBase;
using QuareLix.Services;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace QuareLix.DataModel.UserLayer
{
    public class UserManager : IUserManager
    {
        /// <summary>
        /// Database abstraction every method reads from; nothing here caches table contents except
        /// ActiveUser.
        /// </summary>
        private IDataBase _dataBase;

        /// <summary>
        /// Resolved on first access through the property below, not at construction.
        /// </summary>
        private Lazy<IApiInterface> _apiInterface;
        private IApiInterface ApiInterface
        {
            get { return _apiInterface.Value; }
        }

        private Lazy<IAnalyticsService> _analyticsService;
        private IAnalyticsService AnalyticsService
        {
            get { return _analyticsService.Value; }
        }

        /// <summary>
        /// In-memory active user, with plain tokens filled by DecryptUser; assigning it from
        /// outside does not change the mActiveAccount flags in the table.
        /// </summary>
        public User ActiveUser { get; set; }

        public UserManager(IDataBase dataBase, Lazy<IApiInterface> apiInterface, Lazy<IAnalyticsService> analyticsService)
        {
            _dataBase = dataBase;
            _apiInterface = apiInterface;
            _analyticsService = analyticsService;
        }

        /// <summary>
        /// Looks up by id in the whole table and returns null when no row matches; products are not
        /// attached and tokens stay encrypted.
        /// </summary>
        public async Task<User> GetUserFromToastNotification(int userId)
        {
            var userList = await _dataBase.ReadTable<User>();

            return userList.FirstOrDefault(x => x.mId == userId);
        }

        /// <summary>
        /// Rebuilds ActiveUser from the mActiveAccount flags: exactly one flagged row becomes
        /// active with decrypted tokens. Two or more flagged rows are all unflagged and saved, and
        /// no user is active; no flagged row also leaves none. Both of those cases clear the API
        /// cache without deleting cookies, while an empty table only logs. Example: flags true,
        /// true, false give two rows saved as false and a null result.
        /// </summary>
        public async Task<User> GetActiveUser()
        {
            var userList = await _dataBase.ReadTable<User>();
            var activeUserList = userList.Where(item => item.mActiveAccount);

            if (userList.Count() == 0)
            {
                Log.d(this, "empty User table");

                ActiveUser = null;
            }
            else if (activeUserList.Count() == 1)
            {
                ActiveUser = activeUserList.ElementAt(0);
                DecryptUser(ActiveUser);
            }
            else if (activeUserList.Count() > 1)
            {
                Log.d(this, "inconsitency in User table");

                var nonActiveUser = activeUserList.ToList();
                foreach (var item in nonActiveUser)
                {
                    item.mActiveAccount = false;
                }
                await _dataBase.SaveChangesInTable(nonActiveUser);

                ActiveUser = null;

                await ClearApiCache(false);
            }
            else
            {
                Log.d(this, "no active user in database");
                ActiveUser = null;

                await ClearApiCache(false);
            }

            // When ActiveUser is null this returns at once without reading products.
            await ReadProductsForUser(ActiveUser);

            return ActiveUser;
        }

        /// <summary>
        /// Attaches each user's products by mUserId; tokens are not decrypted here.
        /// </summary>
        public async Task<List<User>> GetAllUsers()
        {
            var userList = await _dataBase.ReadTable<User>();
            var productList = await _dataBase.ReadTable<UserProduct>();

            foreach (var user in userList)
            {
                var userProducts = productList.Where(item => item.mUserId == user.mId).ToList();

                user.mProductsList = userProducts;
            }

            return userList;
        }

        /// <summary>
        /// Takes the first exact name match and attaches its products; returns null when no name
        /// matches.
        /// </summary>
        public async Task<User> GetUserByName(string name)
        {
            var userList = await _dataBase.ReadTable<User>();
            var user = userList.FirstOrDefault(x => x.mUserName == name);
            if (user != null)
            {
                var productList = await _dataBase.ReadTable<UserProduct>();
                var userProducts = productList.Where(item => item.mUserId == user.mId).ToList();

                user.mProductsList = userProducts;

                return user;
            }

            return null;
        }

        public async Task<int> GetUserCount()
        {
            var userList = await _dataBase.ReadTable<User>();
            return userList.Count;
        }

        /// <summary>
        /// Fills the plain token fields from the stored encrypted ones; needed before comparing or
        /// sending tokens of a row read from the table.
        /// </summary>
        private void DecryptUser(User toDecrypt)
        {
            toDecrypt.mAccessToken = CryptographyExtensions.DecryptString(toDecrypt.mAccessTokenEncrypted);
            toDecrypt.mSecretToken = CryptographyExtensions.DecryptString(toDecrypt.mSecretTokenEncrypted);
        }

        /// <summary>
        /// Reverse of DecryptUser; whatever the plain fields hold at that moment is what gets
        /// stored.
        /// </summary>
        private void EncryptUser(User toEncrypt)
        {
            toEncrypt.mAccessTokenEncrypted = CryptographyExtensions.EncryptString(toEncrypt.mAccessToken);
            toEncrypt.mSecretTokenEncrypted = CryptographyExtensions.EncryptString(toEncrypt.mSecretToken);
        }

        /// <summary>
        /// Goes through RemoveUser for each account, so every token is revoked and its products and
        /// dashboard items are deleted too.
        /// </summary>
        public async Task RemoveAllUsers()
        {
            var userList = await GetAllUsers();

            foreach (var userToRemove in userList)
            {
                await RemoveUser(userToRemove);
            }
        }

        /// <summary>
        /// Runs only on Android. Users with a non-empty stored SIM id that differs from the
        /// device's current one are removed, and users with no SIM id are kept. The device SIM id
        /// is fetched once, and only when such a user exists.
        /// </summary>
        public async Task RemoveAccountWithDifferentSimId()
        {
            if (Device.RuntimePlatform == Device.Android)
            {
                var userList = await GetAllUsers();
                var usersWithSIMId = userList.Where(item => !string.IsNullOrEmpty(item.mSIMId)).ToList();
                if(usersWithSIMId.Count > 0)
                {
                    string lSimData = await DependencyService.Get<IPlatformUtils>().GetSIMId();
                    foreach (var userWithSIMId in usersWithSIMId)
                    {
                        if(userWithSIMId.mSIMId != lSimData)
                        {
                            await RemoveUser(userWithSIMId);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deletes every temporary user except the optional survivor, after asking the API to drop
        /// their tokens.
        /// </summary>
        public async Task RemoveTemporraryAccount(int? userIdToSurvive = null)
        {
            var userList = await _dataBase.ReadTable<User>();
            var temporraryUserList = userList.Where(item => item.mTemporrary);

            if (userIdToSurvive != null)
            {
                // With a survivor id, that user is neither revoked nor deleted.
                temporraryUserList = temporraryUserList.Where(item => item.mId != userIdToSurvive.Value);
            }

            List<String> _decryptedTokensFromDB = new List<string>();
            foreach (var user in temporraryUserList)
            {
                _decryptedTokensFromDB.Add(CryptographyExtensions.DecryptString(user.mAccessTokenEncrypted));
            }
            // When the active user is temporary and Magnum, any token equal to the survivor's is
            // also kept from revocation, so another temporary row sharing it does not invalidate
            // the surviving login. Example: survivor 5 and temporary user 7 both hold token T;
            // user 7 is deleted but T is not revoked. Without a survivor id no row matches and
            // nothing changes.
            if (ActiveUser != null)
            {
                if (ActiveUser.mTemporrary == true && ActiveUser.mIsMagnum == true)
                {
                    User item = userList.FirstOrDefault(item2 => item2.mId == userIdToSurvive);
                    if (item != null)
                    {
                        String _tmpTokenToSurvive = CryptographyExtensions.DecryptString(item.mAccessTokenEncrypted);
                        _decryptedTokensFromDB = _decryptedTokensFromDB.Where<String>(x => x != _tmpTokenToSurvive).ToList();
                    }
                }
            }
            UserAuthentication.TryRemoveTokenFromApi(_decryptedTokensFromDB);

            await _dataBase.Remove(temporraryUserList);
        }

        /// <summary>
        /// Unflags every row first, so that after flagging this user exactly one row is active.
        /// Tokens are decrypted for in-memory use, products are read, and SaveUser re-encrypts
        /// before writing. Afterward the API cache, session and cookies are cleared.
        /// </summary>
        public async Task SetUserAccountAsActiveAndSave(User userAccount)
        {
            await ResetUserActiveAccounts();

            userAccount.mActiveAccount = true;
            ActiveUser = userAccount;
            DecryptUser(ActiveUser);

            await ReadProductsForUser(ActiveUser);

            await SaveUser(ActiveUser);
            await ClearApiCache(true);
        }

        /// <summary>
        /// Same sequence as the overload above, but selects the user by id from the table, and
        /// optionally stores secondApiId on it before saving.
        /// </summary>
        public async Task SetUserAccountAsActiveAndSave(int userId, string secondApiId = null)
        {
            await ResetUserActiveAccounts();

            var userList = await _dataBase.ReadTable<User>();
            var selectedUser = userList.FirstOrDefault(item => item.mId == userId);
            if(!string.IsNullOrEmpty(secondApiId))
            {
                selectedUser.mProductSecondApiId = secondApiId;
            }
            selectedUser.mActiveAccount = true;
            ActiveUser = selectedUser;
            DecryptUser(ActiveUser);

            await ReadProductsForUser(ActiveUser);

            await SaveUser(ActiveUser);
            await ClearApiCache(true);
        }

        /// <summary>
        /// Sets every row's active flag to false and saves the table; ActiveUser in memory is left
        /// as it is.
        /// </summary>
        private async Task ResetUserActiveAccounts()
        {
            var userList = await _dataBase.ReadTable<User>();

            foreach (var item in userList)
            {
                item.mActiveAccount = false;
            }

            await _dataBase.SaveChangesInTable(userList);
        }

        /// <summary>
        /// Order: drop all temporary accounts, build a user with encrypted tokens, make it active
        /// and saved, then ask the API for the customer type. The type and tech id are set on the
        /// returned object after the save; with no usable answer the type is UNKNOWN.
        /// </summary>
        public async Task<User> ResolveAndSaveNewUser(UserApiCredential authRelsult, bool temporary, LoginType loginType)
        {
            await RemoveTemporraryAccount();

            var newUser = CreateNewUser(authRelsult, temporary, loginType);

            await SetUserAccountAsActiveAndSave(newUser);

            var userType = await GetUserType();

            if(userType != null)
            {
                newUser.mUserType = userType.mUserType;
                newUser.mTechId = userType.TechId;
            }
            else
            {
                newUser.mUserType = UserType.UNKNOWN;
            }

            return newUser;
        }

        /// <summary>
        /// Tries the customer type request twice and returns null when both answers carry a
        /// non-zero error code. The second call passes the first response object back in as the
        /// request.
        /// </summary>
        private async Task<GetCustomerType> GetUserType()
        {
            var request = new GetCustomerType();
            request = await ApiInterface.GetData(request) as GetCustomerType;
            if (request.ApiDataError.ErrorCode == 0)
            {
                return request;
            }

            Log.d(null, "Warning first try of client check fails, second try!!!");
            request = await ApiInterface.GetData(request) as GetCustomerType;
            if (request.ApiDataError.ErrorCode == 0)
            {
                return request;
            }

            return null;
        }

        /// <summary>
        /// Copies the token pair from the credential, stamps local time and fills the encrypted
        /// columns; the user is not saved here.
        /// </summary>
        public User CreateNewUser(UserApiCredential newCred, bool temporary, LoginType loginType)
        {
            User newUser = new User();
            newUser.mAccessToken = newCred.mAccessTokens.mAccessToken;
            newUser.mSecretToken = newCred.mAccessTokens.mSecretToken;
            newUser.mTemporrary = temporary;
            newUser.mLoginType = loginType;
            newUser.mTimeStamp = DateTime.Now;

            EncryptUser(newUser);

            return newUser;
        }

        /// <summary>
        /// Copies the plain tokens of oldUser, so they must already be decrypted; active flag, name
        /// and products are not carried over.
        /// </summary>
        public User CreateNewUser(User oldUser, UserType userType)
        {
            User newUser = new User();
            newUser.mAccessToken = oldUser.mAccessToken;
            newUser.mSecretToken = oldUser.mSecretToken;
            newUser.mTemporrary = oldUser.mTemporrary;
            newUser.mLoginType = oldUser.mLoginType;
            newUser.mTimeStamp = DateTime.Now;
            newUser.mUserType = userType;

            EncryptUser(newUser);

            return newUser;
        }

        /// <summary>
        /// Both branches encrypt first; new objects are inserted, existing ones updated.
        /// </summary>
        public async Task SaveUser(User toSave)
        {
            if (toSave.IsNewObject)
            {
                EncryptUser(toSave);
                await _dataBase.SaveNewInTable(toSave);
            }
            else
            {
                EncryptUser(toSave);
                await _dataBase.SaveChangesInTable(toSave);
            }
        }

        public async Task SetUserAccountAsUnactiveAndSave()
        {
            await ResetUserActiveAccounts();
        }

        /// <summary>
        /// Revokes the token, deletes this user's products and dashboard items, cancels pending API
        /// requests and clears the API cache, then deletes the user row. ActiveUser is not reset
        /// here.
        /// </summary>
        public async Task RemoveUser(User toRemove)
        {
            UserAuthentication.TryRemoveTokenFromApi(CryptographyExtensions.DecryptString(toRemove.mAccessTokenEncrypted));
            var userProductList = await _dataBase.ReadTable<UserProduct>();
            var userProducts = userProductList.Where(item => item.mUserId == toRemove.mId);
            var itemList = await _dataBase.ReadTable<DashboardItem>();
            var userDashItemList = itemList.Where(item => item.mUserId == toRemove.mId);
            await _dataBase.Remove(userProducts);
            await _dataBase.Remove(userDashItemList);

            ApiInterface.CancelRequests();
            await _dataBase.ClearApiCache();

            await _dataBase.Remove(toRemove);
        }

        /// <summary>
        /// Does nothing when no user has this id.
        /// </summary>
        public async Task RemoveUser(int userId)
        {
            var userList = await _dataBase.ReadTable<User>();
            var selectedUser = userList.FirstOrDefault(item => item.mId == userId);
            if (selectedUser != null)
            {
                await RemoveUser(selectedUser);
            }
        }

        /// <summary>
        /// Falls back to ActiveUser and returns when both are null; otherwise replaces
        /// mProductsList with the user's current rows.
        /// </summary>
        private async Task ReadProductsForUser(User user = null)
        {
            if (user == null)
            {
                user = ActiveUser;
            }

            if (user == null)
            {
                return;
            }

            var productList = await _dataBase.ReadTable<UserProduct>();
            var userProducts = productList.Where(item => item.mUserId == user.mId).ToList();

            user.mProductsList = userProducts;
        }

        /// <summary>
        /// Replaces a saved user's stored products with new data. productData must be a
        /// List&lt;MobProduct&gt; for a MOBILE user or a List&lt;FixEvidenceProduct&gt; for a FIX
        /// user; a mismatch, an unsaved user or any other user type only logs or does nothing.
        /// </summary>
        public async Task AddModUserProducts(object productData, User user = null, string magnumId = null)
        {
            if (user == null)
            {
                user = ActiveUser;
            }

            if (user.IsNewObject)
            {
                Log.d(this, "This operation is not supported, save user object in databse first");
                return;
            }

            if (user.mUserType == UserType.MOBILE)
            {
                var productMobData = productData as List<MobProduct>;
                if (productMobData == null)
                {
                    Log.d(this, "This operation is not supported, missmach user type and products");
                    return;
                }

                var productList = await _dataBase.ReadTable<UserProduct>();

                // The main number is taken from the logged-in product, or else from the first
                // product. The selection covers rows with that main id under any user, plus this
                // user's own rows.
                if (productMobData.Count > 0)
                {
                    var loginProduct = productMobData.FirstOrDefault(item => item.mLogged);
                    string mobMainMsiSdn = null;
                    if (loginProduct != null)
                    {
                        mobMainMsiSdn = loginProduct.mMsisdn;
                    }
                    else
                    {
                        mobMainMsiSdn = productMobData[0].mMsisdn;
                    }
                                              
                    productList = productList.Where(item => item.mMainApiId == mobMainMsiSdn || item.mUserId == user.mId).ToList();
                }
                else
                {
                    productList = productList.Where(item => item.mUserId == user.mId).ToList();
                }

                // mainMsisdn comes from the first existing row when any rows were selected;
                // otherwise from the incoming data. It stays null when both are empty.
                string mainMsisdn = null;
                if (productList.Count() != 0)
                {
                    mainMsisdn = productList[0].mMainApiId;

                    // An existing Magnum row passes its magnum id on to the new rows. The FIX user
                    // holding that magnum id gets this user's tokens and is saved when they
                    // differ.
                    var currentActiveProd = productList.FirstOrDefault(u => u.mIsMagnum == true);
                    if(currentActiveProd != null)
                    {
                        magnumId = currentActiveProd.mMagnumId;
                        var userWithMyId = (await GetAllUsers()).Where(u => u.mUserType == UserType.FIX && u.mProductsList.Any(p => p.mMagnumId == magnumId)).FirstOrDefault();
                        if(userWithMyId != null)
                        {                            
                            DecryptUser(user);
                            if (userWithMyId.mAccessToken != user.mAccessToken || userWithMyId.mSecretToken != user.mSecretToken)
                            {
                                userWithMyId.mAccessToken = user.mAccessToken;
                                userWithMyId.mSecretToken = user.mSecretToken;
                                await SaveUser(userWithMyId);
                            }
                        }
                    }

                    // Every other user owning a selected row is removed entirely; then the
                    // selected rows are deleted. Example: rows owned by users 3 and 8 with current
                    // user 3 remove user 8.
                    var removeUserIdSet = productList.Select(item => item.mUserId).Distinct().Where(item => item != user.mId).ToList();
                    if (removeUserIdSet.Count > 0)
                    {
                        foreach (var removeUserId in removeUserIdSet)
                        {
                            await RemoveUser(removeUserId);
                        }
                    }

                    await _dataBase.Remove(productList);
                }
                else if (productMobData.Count > 0)
                {
                    var loginProduct = productMobData.FirstOrDefault(item => item.mLogged);
                    if (loginProduct != null)
                    {
                        mainMsisdn = loginProduct.mMsisdn;
                    }
                    else
                    {
                        mainMsisdn = productMobData[0].mMsisdn;
                    }
                }

                // A new magnum id is generated only when none was inherited or passed in and some
                // incoming product has a related service id.
                if (string.IsNullOrEmpty(magnumId))
                {
                    if (productMobData.FirstOrDefault(uProd => !string.IsNullOrEmpty(uProd.mMagnumRelatedServiceId)) != null) {
                        magnumId = Guid.NewGuid().ToString();
                    }
                }

                // One row per mobile product, all sharing mainMsisdn and magnumId; each product's
                // number serves as its label.
                var saveNewUserProductList = new List<UserProduct>();
                foreach (var prod in productMobData)
                {
                    var newUserProduct = new UserProduct();
                    newUserProduct.mUserId = user.mId;
                    newUserProduct.mMainApiId = mainMsisdn;
                    newUserProduct.mSecondApiId = prod.mMsisdn;
                    newUserProduct.mExtraData = prod.GetExtraDataForDataBase();
                    // Dont use ProductId in Mobile case because its the same for all products
                    newUserProduct.mLabel = prod.mMsisdn;
                    newUserProduct.mSecondLabel = prod.mTariffName;
                    newUserProduct.mMagnumId = magnumId;
                    newUserProduct.mMagnumRelatedServiceId = prod.mMagnumRelatedServiceId;

                    saveNewUserProductList.Add(newUserProduct);
                }

                await _dataBase.SaveNewInTable(saveNewUserProductList);
                // The in-memory list becomes exactly the rows just inserted.
                user.mProductsList = saveNewUserProductList;
            }
            else if (user.mUserType == UserType.FIX)
            {
                var productFixData = productData as List<FixEvidenceProduct>;
                if (productFixData == null)
                {
                    Log.d(this, "This operation is not supported, missmach user type and products");
                    return;
                }

                var productList = await _dataBase.ReadTable<UserProduct>();

                // Rows are matched by main id across all users, plus this user's own rows. With an empty list, only
                // this user's own rows are replaced.
                if (productFixData.Count > 0)
                {
                    var fixMainMsiSdnList = productFixData.Select<FixEvidenceProduct, string>(item => item.mMainApiId).Distinct().ToList();
                    var removeProdSet = new List<UserProduct>();
                    foreach (var item in fixMainMsiSdnList)
                    {
                        removeProdSet.AddRange(productList.Where(item2 => item2.mMainApiId == item).ToList());
                    }
                    productList = removeProdSet.Union(productList.Where(item2 => item2.mUserId == user.mId)).ToList();
                }
                else
                {
                    productList = productList.Where(item => item.mUserId == user.mId).ToList();
                }

                // Mirrors the mobile branch, except the linked account whose tokens are synced is
                // the MOBILE user holding the same magnum id.
                if (productList.Count() != 0)
                {
                    var currentActiveProd = productList.FirstOrDefault(u => u.mIsMagnum == true);
                    if (currentActiveProd != null)
                    {
                        magnumId = currentActiveProd.mMagnumId;
                        var userWithMyId = (await GetAllUsers()).Where(u => u.mUserType == UserType.MOBILE && u.mProductsList.Any(p => p.mMagnumId == magnumId)).FirstOrDefault();
                        if (userWithMyId != null)
                        {
                            DecryptUser(user);
                            if (userWithMyId.mAccessToken != user.mAccessToken || userWithMyId.mSecretToken != user.mSecretToken)
                            {
                                userWithMyId.mAccessToken = user.mAccessToken;
                                userWithMyId.mSecretToken = user.mSecretToken;
                                await SaveUser(userWithMyId);
                            }
                        }
                    }

                    var removeUserIdSet = productList.Select(item => item.mUserId).Distinct().Where(item => item != user.mId).ToList();
                    if (removeUserIdSet.Count > 0)
                    {
                        foreach (var removeUserId in removeUserIdSet)
                        {
                            await RemoveUser(removeUserId);
                        }
                    }

                    await _dataBase.Remove(productList);
                }

                // Generates a magnum id only when none was inherited or passed in and some
                // incoming evidence is flagged Magnum.
                if (string.IsNullOrEmpty(magnumId))
                {
                    if (productFixData.FirstOrDefault(uProd => uProd.mIsMagnum) != null) {
                        magnumId = Guid.NewGuid().ToString();
                    }
                }

                // Flattens evidences into rows, one per inner product, each tagged with its
                // evidence's main id. Example: evidences with 3 and 1 products give 4 rows.
                var saveNewUserProductList = new List<UserProduct>();
                foreach(var fixProdData in productFixData)
                {
                    foreach (var product in fixProdData.mProductsList)
                    {
                        var newUserProduct = new UserProduct();
                        newUserProduct.mUserId = user.mId;
                        newUserProduct.mMainApiId = fixProdData.mMainApiId;
                        newUserProduct.mSecondApiId = product.mSecondApiId;
                        newUserProduct.mLabel = product.mLabel;
                        newUserProduct.mSecondLabel = product.mSecondLabel;
                        newUserProduct.mExtraData = product.GetExtraDataForDataBase();
                        newUserProduct.mMagnumId = magnumId;
                        newUserProduct.mMagnumRelatedServiceId = product.mMagnumRelatedServiceId;
                        newUserProduct.mProductId = product.productId;

                        saveNewUserProductList.Add(newUserProduct);
                    }
                }

                await _dataBase.SaveNewInTable(saveNewUserProductList);
                user.mProductsList = saveNewUserProductList;
            }
        }

        /// <summary>
        /// Checks the active user's plain secret token, so this is only meaningful after
        /// DecryptUser.
        /// </summary>
        public bool IsTestUser()
        {
            if(ActiveUser != null && ActiveUser.mSecretToken.Equals("test"))
            {
                return true;
            }

            return false;
        }
        
        /// <summary>
        /// True only for a temporary user whose login type is the enum's default value.
        /// </summary>
        public bool IsLoginTemperorary()
        {
            if (ActiveUser != null)
            {
                return (ActiveUser.mLoginType == default(LoginType) && ActiveUser.mTemporrary) ? true : false;
            }
            return false;
        }

        /// <summary>
        /// True only for AUTO or SMS logins that are also temporary.
        /// </summary>
        public bool IsLoginQuick()
        {
            if (ActiveUser != null)
            {
                if (ActiveUser.mLoginType == LoginType.AUTO || ActiveUser.mLoginType == LoginType.SMS)
                {
                    return ActiveUser.mTemporrary;
                }
            }

            return false;
        }

        /// <summary>
        /// Unknown when there is no active user or it has no mobile product.
        /// </summary>
        public MobileContractType GetMobileContractType()
        {
            var prod = ActiveUser?.GetMobileProduct();

            if (prod == null)
                return MobileContractType.Unknown;

            return prod.mContractType;
        }

        /// <summary>
        /// Same fallback to Unknown as the contract type.
        /// </summary>
        public MobileSegmentType GetMobileSegmentType()
        {
            var prod = ActiveUser?.GetMobileProduct();

            if (prod == null)
                return MobileSegmentType.Unknown;

            return prod.mSegmentType;
        }

        /// <summary>
        /// Cancels pending requests before clearing the stored cache and the session; cookies are
        /// deleted only on request.
        /// </summary>
        private async Task ClearApiCache(bool deleteCookies = false)
        {
            ApiInterface.CancelRequests();
            await _dataBase.ClearApiCache();
            ApiInterface.ClearApiDataSession();
            if (deleteCookies)
            {
                ApiInterface.DeleteCookies();
            }
        }
    }
}
