/*
 * Drives an accounts list page: it refreshes the active user's product data from the API, then
 * rebuilds a list of tiles from every user the user manager has stored. OnAppearing uses the
 * LoginPageNavigationType saved by Prepare to choose between an alert, a full RefreshAccounts, or
 * just LoadUserList. RefreshAccounts runs the MOBILE or FIX refresh for the active user, adds the
 * related Magnum refresh when the user is a Magnum user, and always ends with LoadUserList.
 * _onLeaveState, set by OnDisappearing, makes LoadUserList stop partway and flags the load as
 * interrupted, so a later appearance loads again. Switching, adding and removing accounts go
 * through two-button alerts and then reset navigation and show SplashPage or the login page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Plugin.Media.Abstractions;
using Xamarin.Forms;
using System.Collections.ObjectModel;
using QuareLix.Utils;
using QuareLix.View;
using QuareLix.View.Sys;
using QuareLix.Tiles;
using System.Threading.Tasks;
using FFImageLoading.Forms;
using QuareLix.Controls;
using System.IO;
using QuareLix.Helpers;
using PCLStorage;
using QuareLix.DataModel;
using QuareLix.Utils.Interfaces;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.Api.ApiAppObjects.Fix;
using QuareLix.DataModel.UserLayer;
using QuareLix.Navigation.Bundle;
using GetProductData = QuareLix.DataModel.Api.ApiAppObjects.Fix.GetProductData;

namespace QuareLix.ViewModel.System
{
    /// <summary>
    /// Uses _userManager, _apiInterface, _analyticsService, NavigationService, UserImage and
    /// LastUsedProduct, none of which are declared in this class, so they come from
    /// BaseMainViewModel or its ancestors.
    /// </summary>
    public class MOAccountsViewModel : BaseMainViewModel
    {
        /// <summary>
        /// True from OnDisappearing until the next OnAppearing. LoadUserList checks it before each
        /// user, each product group and each product, and returns as soon as it is set.
        /// </summary>
        private bool _onLeaveState = false;
        /// <summary>
        /// Set only when LoadUserList returns early and cleared at the start of every LoadUserList.
        /// After an early return UserList is left as the empty collection created at the start of
        /// that load, so a back navigation reloads the list when this flag is set.
        /// </summary>
        private bool _userListLoadInterrupted = false;
        private bool _isUserListEmpty = false;

        private ObservableCollection<BaseUserTileItem> _userList;
        /// <summary>
        /// Null until Prepare receives a LoginBundle. Because Prepare returns without assigning
        /// when the bundle is of another type, the value from an earlier LoginBundle is kept.
        /// </summary>
        private LoginPageNavigationType? _pageNavigationType;

        private bool _isErrorVisibile;

        protected override bool HasFabInternal => false;
        /// <summary>
        /// LoadUserList replaces this with a new empty collection on each load and then adds the
        /// finished tiles one at a time.
        /// </summary>
        public ObservableCollection<BaseUserTileItem> UserList { get { return _userList; } set { SetProperty(ref _userList, value); } }
        public string SecondErrorButtonTitle { get { return _secondErrorButtonTitle; } set { SetProperty(ref _secondErrorButtonTitle, value); } }
        public string FirstErrorButtonTitle { get { return _firstErrorButtonTitle; } set { SetProperty(ref _firstErrorButtonTitle, value); } }
        public string ErrorTitle { get { return _errorTitle; } set { SetProperty(ref _errorTitle, value); } }
        public bool IsUserListEmpty { get { return _isUserListEmpty; } set { SetProperty(ref _isUserListEmpty, value); } }
        /// <summary>
        /// Drives the error panel. CreateError sets it, and ClearErrors resets it at the start of
        /// every RefreshAccounts.
        /// </summary>
        public bool IsErrorVisible { get { return _isErrorVisibile; } set { SetProperty(ref _isErrorVisibile, value); } }

        private string _secondErrorButtonTitle;
        private string _errorTitle;
        private string _firstErrorButtonTitle;
        private ICommand _firstErrorButtonCommand;
        private ICommand _secondErrorButtonCommand;

        public ICommand FirstErrorButtonCommand { get { return _firstErrorButtonCommand; } set { SetProperty(ref _firstErrorButtonCommand, value); } }
        public ICommand SecondErrorButtonCommand { get { return _secondErrorButtonCommand; } set { SetProperty(ref _secondErrorButtonCommand, value); } }

        /// <summary>
        /// Both the accent and bar colours come from the ColorThemeBox resource. The bar sub button
        /// is enabled with the vLAAddNew text, and pressing it runs AddAccount through
        /// OnNavBarSubButtonPressed. Progress starts visible until the first LoadUserList finishes.
        /// </summary>
        public MOAccountsViewModel()
        {
            MainAccentBrush = Common.GetResources<Color>("ColorThemeBox");
            BarColor = Common.GetResources<Color>("ColorThemeBox");
            BarTextColor = Common.GetResources<Color>("ColorThemePrimary");
            HasBarMenuSubButton = true;
            NavTextButton = Str.vLAAddNew.Value();
            ProgressVisibility = true;
        }

        /// <summary>
        /// Only a LoginBundle carries the navigation type. Any other bundle, or null, leaves
        /// _pageNavigationType unchanged.
        /// </summary>
        public override void Prepare(NavigationBundle bundle)
        {
            LoginBundle loginBundle = bundle as LoginBundle;
            if (loginBundle == null)
            {
                return;
            }
            _pageNavigationType = loginBundle.PageNavigationType;
        }

        internal async override Task OnNavBarSubButtonPressed()
        {
            await AddAccount();
        }

        /// <summary>
        /// authInfo reaches RefreshAccountHierarchy only when the active user is of type MOBILE;
        /// for FIX users it is ignored.
        /// </summary>
        public async override Task RefreshData(string authInfo = null)
        {
            await RefreshAccounts(authInfo);
        }

        internal async override Task OnAppearing(object navigationInParams)
        {
            // Cleared before anything else so that a LoadUserList started during this appearance
            // is not stopped by the flag left from the previous disappearance.
            _onLeaveState = false;
            await base.OnAppearing(navigationInParams);

            // Coming back from the account code tile clears the flag and returns after a short
            // delay without reloading, so the list shown before is kept.
            if (IsFromAccountCodeTile)
            {
                IsFromAccountCodeTile = false;
                await Task.Delay(50);
                return;
            }

            // Navigating back, or opening the page without a login bundle, keeps the list as it
            // is, unless an earlier load was cut short.
            if (IsBack || _pageNavigationType == null)
            {
                // Recovers from a load that OnDisappearing cut short; otherwise the existing tiles
                // stay.
                if (_userListLoadInterrupted)
                {
                    await LoadUserList();
                }
                return;
            }

            // AUTO_LOGOFF and INVALID_TOKENS show an alert and fall through to LoadUserList.
            // CHANGE_USER returns right after RefreshAccounts because that method already ends
            // with LoadUserList, so the list is not built twice. Any other value just loads the
            // list.
            switch (_pageNavigationType)
            {
                case LoginPageNavigationType.AUTO_LOGOFF:
                    HideAlert();
                    await DisplayAlert(Str.vLPAutoLogOffTileContent.Value(), Str.INFORMATION_TITLE.Value());
                    break;
                case LoginPageNavigationType.CHANGE_USER:
                    await RefreshAccounts();
                    return;
                case LoginPageNavigationType.INVALID_TOKENS:
                    await DisplayAlert(Str.ERROR_AUTO_LOGOUT_MESSAGE.Value());
                    break;
            }
            await LoadUserList();
        }

        internal override void OnDisappearing()
        {
            // Setting the flag here lets a LoadUserList still running in the background abandon
            // its work once the page is hidden.
            _onLeaveState = true;
            base.OnDisappearing();
        }

        #region MAIN ACTIONS

        /// <summary>
        /// For a MOBILE user, the mobile hierarchy is refreshed first and then the Magnum customer
        /// data. For a FIX user, the order is reversed: customer data first, then the Magnum mobile
        /// hierarchy. ActiveUser is checked again after the first call because
        /// RefreshAccountHierarchy and RefreshCustomerAuth can remove the active user and set it to
        /// null. With no active user, only the list is reloaded.
        /// </summary>
        internal async Task RefreshAccounts(string authInfo = null)
        {
            ClearErrors();
            if (_userManager.ActiveUser != null)
            {
                if (_userManager.ActiveUser.mUserType == UserType.MOBILE)
                {
                    await RefreshAccountHierarchy(authInfo);
                    if (_userManager.ActiveUser != null && _userManager.ActiveUser.mIsMagnum)
                    {
                        await RefreshMagnumCustomerAuth(_userManager.ActiveUser);
                    }
                }
                else if (_userManager.ActiveUser.mUserType == UserType.FIX)
                {
                    await RefreshCustomerAuth();
                    if (_userManager.ActiveUser != null && _userManager.ActiveUser.mIsMagnum)
                    {
                        await RefreshMagnumAccountHierarchy(_userManager.ActiveUser);
                    }
                }
            }

            await LoadUserList();
        }

        /// <summary>
        /// The callbacks are passed in the same order as the button titles. For a temporary login,
        /// the first callback adds an account directly, and the second first marks the active user
        /// as not temporary and saves it. For a quick login, only one callback is given, so the
        /// second button just closes the alert. Otherwise the login page opens at once.
        /// </summary>
        internal async Task AddAccount()
        {
            if (_userManager.IsLoginTemperorary())
            {
                await DisplayAlertTwoButtons(Str.PAGE_ACCOUNTSVIEW_ALERT_TEMPORARY_LOGIN.Value(), Str.OK.Value(), Str.REMEMBER.Value(), (Action)TriggerAddAccount, async () =>
                {
                    _userManager.ActiveUser.mTemporrary = false;
                    await _userManager.SaveUser(_userManager.ActiveUser);
                    TriggerAddAccount();

                });
                return;
            }

            if (_userManager.IsLoginQuick())
            {
                await DisplayAlertTwoButtons(Str.PAGE_ACCOUNTSVIEW_ALERT_QUICK_LOGIN.Value(), Str.OK.Value(), Str.CANCEL.Value(), (Action)TriggerAddAccount);
                return;
            }
            TriggerAddAccount();
        }

        /// <summary>
        /// Declared async void so it can be passed as an Action to DisplayAlertTwoButtons. Callers
        /// therefore cannot await the navigation to the full login page.
        /// </summary>
        private async void TriggerAddAccount()
        {
            _analyticsService.TrackAction("Click", null, "lista kont dodaj");
            await NavigationService.NavigateAsync<MOLoginPage>(new LoginBundle(LoginScreenType.FULL_LOGIN, LoginPageNavigationType.START));
        }

        /// <summary>
        /// Nothing is done while forward navigation is blocked, which ChangeToNewUser and
        /// ChangeActiveUserAccountOrProduct set during an account switch. A plain user tile removes
        /// that user, or every user sharing its Magnum id. Any other tile is treated as a
        /// MagnumUserTileItem, and all its nested users are removed together.
        /// </summary>
        public async Task DeleteAccount(BaseUserTileItem account)
        {
            if (NavigationService.IsForwardNavigationBlocked)
            {
                return;
            }

            if (account is UserTileItem)
            {
                UserTileItem tile = account as UserTileItem;
                User userToRemove = tile.UserItem;

                // The Magnum id is taken from the first product that has one. Every resolved
                // stored user owning a product with the same id is collected, including
                // userToRemove itself when it is resolved. If no product carries a Magnum id, no
                // dialog is shown.
                if (userToRemove.mIsMagnum)
	            {
                    UserProduct magnumUserProduct = userToRemove.mProductsList.FirstOrDefault(u => !string.IsNullOrEmpty(u.mMagnumId));
                    if (magnumUserProduct != null)
                    {
                        List<User> users = await _userManager.GetAllUsers();
                        List<User> magnumUsersToRemove = new List<User>();

                        foreach (var user in users)
                        {
                            if (!user.mIsResolved)
                            {
                                continue;
                            }
                            if (user.mProductsList.FirstOrDefault(up => !string.IsNullOrEmpty(up.mMagnumId) && up.mMagnumId == magnumUserProduct.mMagnumId) != null)
                            {
                                magnumUsersToRemove.Add(user);
                            }
                        }

                        await CreateMessageDialogForLogoutUser(magnumUsersToRemove, Str.LogoutAlertInformationMagnum.Value());
                    }
	            }
                else
                {
                    // Temporary users get the generic text. Otherwise the wording depends on the
                    // contract type reported by the user manager rather than by userToRemove:
                    // prepaid inserts the second API id of the last used product, and any other
                    // type inserts the tile's Number.
                    UserProduct lastProduct = userToRemove.LastUsedUserProduct();
                    MobileContractType contractType = _userManager.GetMobileContractType();
                    string confirmMessage = string.Empty;
                    if (userToRemove.mTemporrary)
                    {
                        confirmMessage = Str.LogoutAlertInformationGeneric.Value();
                    }
                    else if (contractType == MobileContractType.Prepaid)
                    {
                        confirmMessage = string.Format(Str.LogoutAlertInformationPrepaid.Value(), lastProduct.mSecondApiId);
                    }
                    else
                    {
                        confirmMessage = string.Format(Str.LogoutAlertInformation.Value(), tile.Number);
                    }

                    await CreateMessageDialogForLogoutUser(userToRemove, confirmMessage);
                }
            }
            else
            {
                // Collects the User behind each nested tile, so logging out a Magnum group removes
                // all of its users in one call.
                MagnumUserTileItem magnumTile = account as MagnumUserTileItem;
                List<User> users = new List<User>();
                foreach (var tile in magnumTile.Users)
                {
                    users.Add(tile.UserItem);
                }

                await CreateMessageDialogForLogoutUser(users, Str.LogoutAlertInformationMagnum.Value());
            }
        }

        /// <summary>
        /// usersToRemove is either a single User or a List&lt;User&gt;, depending on the caller.
        /// Removal, the SplashPage, tracking and the navigation reset run only when the user
        /// confirms with the Logout button.
        /// </summary>
        private async Task CreateMessageDialogForLogoutUser(object usersToRemove, string messageBoxText)
        {
            await DisplayAlertTwoButtons(messageBoxText, Str.Logout.Value(), Str.CANCEL.Value(), async () =>
            {
                await UserCommons.RemoveUserAsync(usersToRemove, _userManager, _apiInterface);
                App.ShowScreen<SplashPage>(new SplashBundle(true, false));
                _analyticsService.TrackAction("Click", null, "lista kont wyloguj");
                ResetNavigationStack();
            });
        }

        private void ClearErrors()
        {
            IsErrorVisible = false;
        }

        /// <summary>
        /// Tiles are built in a local list and copied into UserList only at the end, with a 10 ms
        /// delay between additions. If the page is left while building, the method returns, sets
        /// _userListLoadInterrupted, and leaves UserList empty.
        /// </summary>
        internal async Task LoadUserList()
        {
            _userListLoadInterrupted = false;
            ChangeViewProgressState(true);

            this.UserList = new ObservableCollection<BaseUserTileItem>();
            List<User> users = await _userManager.GetAllUsers();
            List<BaseUserTileItem> tmpUserList = new List<BaseUserTileItem>();

            foreach (var user in users)
            {
                if (_onLeaveState)
                {
                    _userListLoadInterrupted = true;
                    return;
                }

                // An unresolved user gets a placeholder tile with a single product row. PROSPECT
                // users show prospect texts. Others show a try-again label, and their number text
                // depends on whether they are FIX or MOBILE.
                if (!user.mIsResolved)
                {
                    UserTileItem tile = new UserTileItem
                    {
                        UserItem = user,
                        UserProducts = new List<UserProductTileItem>()
                    };

                    UserProductTileItem tileProduct = new UserProductTileItem();

                    if (user.mUserType == UserType.PROSPECT)
                    {
                        tile.Name = Str.UnknowUser.Value();
                        tileProduct.ProductName = Str.ProspectName.Value();
                        tile.Number = Str.ProspectServices.Value();
                    }
                    else
                    {
                        tile.Name = Str.UnknowUser.Value();
                        tileProduct.ProductName = Str.TryAgain.Value();
                        if (user.mUserType == UserType.FIX)
                        {
                            tile.Number = Str.FixServices.Value();
                        }
                        else
                        {
                            tile.Number = Str.MobServices.Value();
                        }
                    }

                    // Shows the user's time stamp as two-digit day, month and year separated by
                    // dots. GroupName carries the user id as text, and SecondApiId is empty
                    // because there is no real product.
                    tileProduct.ProductType = user.mTimeStamp.ToString("dd.MM.yy");
                    tileProduct.GroupName = user.mId.ToString();
                    tileProduct.UserId = user.mId;
                    tileProduct.SecondApiId = string.Empty;
                    tileProduct.LastUsage |= user.mActiveAccount;

                    tile.UserProducts.Add(tileProduct);
                    tmpUserList.Add(tile);
                }
                else
                {
                    // FIX users get one tile per main API id. For example, products with main ids
                    // A, A and B give two tiles, holding [A, A] and [B]. Every other type keeps
                    // all its products in a single tile.
                    List<List<UserProduct>> productsList = null;
                    if (user.mUserType == UserType.FIX)
                    {
                        productsList= user.mProductsList
                            .GroupBy(item => item.mMainApiId)
                            .Select(group => group.ToList())
                            .ToList();
                    }
                    else
                    {
                        productsList = new List<List<UserProduct>>();
                        productsList.Add(user.mProductsList);
                    }

                    foreach(var products in productsList)
                    {
                        if (_onLeaveState)
                        {
                            _userListLoadInterrupted = true;
                            return;
                        }

                        // A group containing a Magnum product is placed inside a
                        // MagnumUserTileItem keyed by its Magnum id, which is shared across users.
                        // A new group tile is inserted at index 0, so each Magnum group comes
                        // before ordinary tiles, and a later-created group comes before an earlier
                        // one.
                        UserProduct magnumUserProduct = products.FirstOrDefault(up => up.mIsMagnum);

                        MagnumUserTileItem magnumTile = null;
                        if (magnumUserProduct != null)
                        {
                            magnumTile = tmpUserList.FirstOrDefault(u => u is MagnumUserTileItem && (u as MagnumUserTileItem).MagnumId == magnumUserProduct.mMagnumId) as MagnumUserTileItem;
                            if (magnumTile == null)
                            {
                                magnumTile = new MagnumUserTileItem(magnumUserProduct.mMagnumId);
                                tmpUserList.Insert(0, magnumTile);
                            }
                        }

                        UserTileItem tile = new UserTileItem
                        {
                            UserItem = user
                        };
                        if (user.mUserType == UserType.FIX)
                        {
                            tile.Name = Str.FixUserlTileLabel.Value();
                            // A group from GroupBy always has at least one product, so products[0]
                            // exists and holds the shared main id.
                            tile.Number = products[0].mMainApiId;
                        }
                        else
                        {
                            tile.Name = Str.MobUserlTileLabel.Value();
                            // The number shown is the contract id of the product whose second id
                            // equals its main id; products with a null mSecondApiId are skipped. If no such
                            // product exists, Number stays null.
                            UserProduct product = products.FirstOrDefault(item => item.mSecondApiId != null && item.mSecondApiId.Equals(item.mMainApiId));
                            if (product != null)
                            {
                                MobProduct mobProduct = new MobProduct(product.mExtraData);
                                tile.Number = mobProduct.mContractId;
                            }
                        }
                        tile.UserProducts = new List<UserProductTileItem>();

                        foreach (UserProduct product in products)
                        {
                            if (_onLeaveState)
                            {
                                _userListLoadInterrupted = true;
                                return;
                            }

                            // Each product is processed inside Task.Run, but every run is awaited
                            // before the next starts, so products are handled one at a time and
                            // added in order. UserImage serves as a shared temporary for the
                            // avatar found for the current product.
                            await Task.Run(async () =>
                            {
                                // A saved avatar file, looked up by the product's second API id,
                                // takes precedence. Otherwise the platform builds a picture from
                                // the product label.
                                IFile avatarFile = await HelperMethods.GetSavedAvatarFile(product.mSecondApiId.ToString());
                                if (avatarFile != null)
                                {
                                    Stream inputStream = await avatarFile.OpenAsync(PCLStorage.FileAccess.Read);
                                    UserImage = ImageSource.FromStream(() => inputStream);
                                }
                                else
                                {
                                    UserImage = await DependencyService.Get<IPlatformUtils>().GetUserPictureAsync(product.mLabel, false, false);
                                }

                                UserProductTileItem tileProduct = new UserProductTileItem
                                {
                                    ProductType = product.mSecondLabel,
                                    GroupName = tile.Number,
                                    UserId = user.mId,
                                    SecondApiId = product.mSecondApiId,
                                    UserAvatar = UserImage
                                };

                                // Video and Neo products show their label unchanged. MOBILE
                                // products show the contact name for the number, or the number
                                // itself, passed through the formatter with true. Other products
                                // format the label with false.
                                if (product.IsVideo || product.IsNeo)
                                {
                                    tileProduct.ProductName = product.mLabel;
                                }
                                else if (user.mUserType == UserType.MOBILE)
                                {
                                    tileProduct.ProductName = TelephoneNumberFormatter.Convert(await GetContactName(product.mLabel), true);
                                }
                                else
                                {
                                    tileProduct.ProductName = TelephoneNumberFormatter.Convert(product.mLabel, false);
                                }

                                // Without an avatar, the product type logo from ProductImageUtils
                                // is shown instead, and exactly one of the two visibility flags is
                                // set.
                                if (tileProduct.UserAvatar == null)
                                {
                                    tileProduct.IsUserLogoVisiblity = true;
                                    tileProduct.UserImage = ProductImageUtils.GetImageForProduct(product.mProductId, user.mUserType);
                                }
                                else
                                {
                                    tileProduct.IsUserAvatarVisiblity = true;
                                }

                                // Only the product matching the user's stored active second API
                                // id, and only for the user marked as the active account, is shown
                                // as last used.
                                tileProduct.LastUsage |= (user.mActiveAccount && product.mSecondApiId.Equals(user.mProductSecondApiId));
                                tile.UserProducts.Add(tileProduct);
                            });
                        }

                        // A tile outside any Magnum group is added to the end of the list; FIX
                        // tiles also have their rows sorted by ProductType, which is the product's
                        // second label. Inside a Magnum group, MOBILE tiles go to the front and
                        // other tiles to the end.
                        if (magnumTile == null)
                        {
                            if (user.mUserType == UserType.FIX)
                            {
                                // orders
                                tile.UserProducts = new List<UserProductTileItem>(tile.UserProducts.OrderBy(x => x.ProductType));
                            }

                            tmpUserList.Add(tile);
                        }
                        else
                        {
                            if (user.mUserType == UserType.MOBILE)
                            {
                                magnumTile.Users.Insert(0, tile);
                            }
                            else
                            {
                                magnumTile.Users.Add(tile);
                            }
                        }

                        magnumTile = null;
                    }
                }
            }
            foreach (BaseUserTileItem tile in tmpUserList)
            {
                UserList.Add(tile);
                await Task.Delay(10);
            }

            // Computed only after a complete build; an interrupted load returns before reaching
            // this line.
            IsUserListEmpty = UserList == null || UserList.Count == 0;

            _analyticsService.TrackAction("Click", "Lista kont", string.Format("lista kont {0}", UserList?.Count ?? 0));
            ChangeViewProgressState(false);
        }

        /// <summary>
        /// Returns the contact's display name. When no contact is found, or the contact has no
        /// display name, it returns the number it was given.
        /// </summary>
        private async Task<string> GetContactName(string number)
        {
            IContactManager contactManager = DependencyService.Get<IContactManager>();
            return (await contactManager.GetContactNameByPhone(number))?.DisplayName ?? number;
        }

        /// <summary>
        /// Refreshes the FIX side of a Magnum user whose active account is MOBILE. The Magnum id
        /// comes from the first product, and products are grouped by related service id. For each
        /// group with a non-empty id, customer auth data is fetched when it is missing from cache
        /// or older than RefreshHierarchyTime. On success, products for the returned accounts are
        /// fetched and stored under the Magnum id, for the resolved FIX user owning that id or for
        /// a new FIX user created from the active user and saved.
        /// </summary>
        public async Task RefreshMagnumCustomerAuth(User activeUser)
        {
            ChangeViewProgressState(true);

            string magnumId = activeUser.mProductsList[0].mMagnumId;
            if (!string.IsNullOrEmpty(magnumId))
            {
                List<List<UserProduct>> productsList = activeUser.mProductsList.GroupBy(item => item.mMagnumRelatedServiceId)
                                                                                .Select(group => group.ToList())
                                                                                .ToList();

                foreach (var products in productsList)
                {
                    if (!string.IsNullOrEmpty(products[0].mMagnumRelatedServiceId))
                    {
                        GetCustomerAuthData customerAccounts = _apiInterface.LoadData(ApiDataTypes.F_GET_CUSTOMER_AUTH_DATA) as GetCustomerAuthData;
                        // A cached result younger than RefreshHierarchyTime skips the request, and
                        // with it the product update for this group.
                        if (customerAccounts == null || (DateTime.Now - customerAccounts.ApiDataConfiguration.LastUsedTime) > GlobalSettings.RefreshHierarchyTime)
                        {
                            if (customerAccounts == null)
                            {
                                customerAccounts = new GetCustomerAuthData();
                            }

                            await _apiInterface.GetData(customerAccounts);

                            // Both calls must succeed: the account list from the first call is the
                            // input to the product request.
                            if (customerAccounts.ApiDataError.ErrorCode == (int)ApiErrorCode.ERROR_CODE_SUCCESS)
                            {
                                GetProductData customerProducts = new GetProductData(customerAccounts.Accounts);
                                await _apiInterface.GetData(customerProducts);

                                if (customerProducts.ApiDataError.ErrorCode == (int)ApiErrorCode.ERROR_CODE_SUCCESS)
                                {
                                    User magnumUser = null;
                                    foreach (User user in await _userManager.GetAllUsers())
                                    {
                                        if (user.mIsResolved && user.mUserType == UserType.FIX && user.mProductsList.
                                                                    FirstOrDefault(up => {return up.mMagnumId == magnumId;}) != null)
                                        {
                                            magnumUser = user;
                                            break;
                                        }
                                    }

                                    if (magnumUser == null)
                                    {
                                        magnumUser = _userManager.CreateNewUser(activeUser, UserType.FIX);
                                        await _userManager.SaveUser(magnumUser);
                                    }

                                    Segment segment = (customerAccounts as GetCustomerAuthData).Segment;
                                    if (customerProducts.ApiDataError.ErrorCode == (int)ApiErrorCode.ERROR_CODE_SUCCESS)
                                    {
                                        // The customer segment from the auth data is written into
                                        // the fetched FIX products before they are stored.
                                        FixEvidenceProduct.SetSegmentInFixProduct(customerProducts.UserProductList, segment);
                                        await _userManager.AddModUserProducts(customerProducts.UserProductList, magnumUser, magnumId);
                                    }

                                    magnumUser = null;
                                }
                            }
                        }
                    }
                }
            }

            ChangeViewProgressState(false);
        }

        /// <summary>
        /// Mirror of RefreshMagnumCustomerAuth for a Magnum user whose active account is FIX. For
        /// each related MSISDN, the mobile hierarchy is fetched when missing or stale, followed by
        /// the contract data. The products are then stored for a resolved MOBILE user that holds
        /// both the Magnum id and that MSISDN; when no such user exists, a new MOBILE user is
        /// created from the active user.
        /// </summary>
        public async Task RefreshMagnumAccountHierarchy(User activeUser)
        {
            ChangeViewProgressState(true);

            string magnumId = activeUser.mProductsList[0].mMagnumId;
            if (!string.IsNullOrEmpty(magnumId))
            {
                List<List<UserProduct>> productsList = activeUser.mProductsList.GroupBy(item => item.mMagnumRelatedServiceId)
                                                                                .Select(group => group.ToList())
                                                                                .ToList();

                foreach (var products in productsList)
                {
                    string magnumRelatedMSISDN = products[0].mMagnumRelatedServiceId;
                    if (!string.IsNullOrEmpty(magnumRelatedMSISDN))
                    {
                        // A new request is built for the related MSISDN only when nothing is
                        // cached. A cached request object is sent again as it is.
                        GetAccountHierarchy accountHierarchy = _apiInterface.LoadData(ApiDataTypes.M_GET_ACCOUNT_HIEERARCHY) as GetAccountHierarchy;
                        if (accountHierarchy == null || (DateTime.Now - accountHierarchy.ApiDataConfiguration.LastUsedTime) > GlobalSettings.RefreshHierarchyTime)
                        {
                            if (accountHierarchy == null)
                            {
                                accountHierarchy = new GetAccountHierarchy(magnumRelatedMSISDN);
                            }

                            await _apiInterface.GetData(accountHierarchy);

                            GetContractData contractData = _apiInterface.LoadData(ApiDataTypes.M_GET_CONTRACT_DATA) as GetContractData;
                            if (contractData == null)
                            {
                                contractData = new GetContractData(magnumRelatedMSISDN);
                            }

                            await _apiInterface.GetData(contractData);

                            // Work continues if either the hierarchy succeeded, or the contract
                            // call succeeded and returned a contract, because each can supply the
                            // product list on its own.
                            if (accountHierarchy.ApiDataError.ErrorCode == (int)ApiErrorCode.ERROR_CODE_SUCCESS ||
                                (contractData.ApiDataError.ErrorCode == (int)ApiErrorCode.ERROR_CODE_SUCCESS && contractData.Contract != null))
                            {
                                User magnumUser = null;
                                foreach (User user in await _userManager.GetAllUsers())
                                {
                                    if (user.mIsResolved && user.mUserType == UserType.MOBILE && user.mProductsList.
                                                                FirstOrDefault(up => up.mMagnumId == magnumId && up.mSecondApiId == magnumRelatedMSISDN) != null)
                                    {
                                        magnumUser = user;
                                        break;
                                    }
                                }

                                if (magnumUser == null)
                                {
                                    magnumUser = _userManager.CreateNewUser(activeUser, UserType.MOBILE);
                                    await _userManager.SaveUser(magnumUser);
                                }

                                // With both calls successful, the hierarchy list is stored, and
                                // its logged product is given the customer segment, the account
                                // code and, when present, the related id from the contract.
                                if (accountHierarchy.ApiDataError.ErrorCode == (int)ApiErrorCode.ERROR_CODE_SUCCESS && contractData.ApiDataError.ErrorCode == (int)ApiErrorCode.ERROR_CODE_SUCCESS)
                                {
                                    List<MobProduct> productList = accountHierarchy.MobProductsList;
                                    if (contractData.Customer != null && contractData.Account != null && contractData.Account.accountCode != null)
                                    {
                                        MobProduct logedProduct = productList.FirstOrDefault(item => item.mLogged);
                                        if (logedProduct != null)
                                        {
                                            logedProduct.SetCustomerSegment(contractData.Customer.segment);
                                            logedProduct.SetCustomerAccountId(contractData.Account.accountCode);
                                            if (contractData.Contract != null && !string.IsNullOrEmpty(contractData.Contract.relatedEWID))
                                            {
                                                logedProduct.mMagnumRelatedServiceId = contractData.Contract.relatedEWID;
                                            }
                                        }
                                    }

                                    await _userManager.AddModUserProducts(productList, magnumUser, magnumId);
                                }
                                else if (contractData.ApiDataError.ErrorCode == (int)ApiErrorCode.ERROR_CODE_SUCCESS && contractData.Contract != null)
                                {
                                    // Hierarchy failed but the contract is available, so a single
                                    // product built from the contract, customer and account is
                                    // stored and marked as logged.
                                    Log.d(this, $"Can't refresh product list for user from hierrarchy, trying from contract");

                                    List<MobProduct> list = new List<MobProduct>();
                                    MobProduct mobProduct = new MobProduct(contractData.Contract, contractData.Customer, contractData.Account);
                                    mobProduct.mLogged = true;
                                    list.Add(mobProduct);

                                    await _userManager.AddModUserProducts(list, magnumUser, magnumId);
                                }

                                magnumUser = null;
                            }
                        }
                    }
                }
            }

            ChangeViewProgressState(false);
        }

        /// <summary>
        /// Refreshes a FIX active user. It runs only when customer auth data is already cached and
        /// older than RefreshHierarchyTime; with no cached data it does nothing.
        /// </summary>
        public async Task RefreshCustomerAuth()
        {
            ChangeViewProgressState(true);

            GetCustomerAuthData customerAccounts = _apiInterface.LoadData(ApiDataTypes.F_GET_CUSTOMER_AUTH_DATA) as GetCustomerAuthData;
            if (customerAccounts != null && (DateTime.Now - customerAccounts.ApiDataConfiguration.LastUsedTime) > GlobalSettings.RefreshHierarchyTime)
            {
                await _apiInterface.GetData(customerAccounts);
                if (customerAccounts.ApiDataError.ErrorCode == (int)ApiErrorCode.ERROR_CODE_SUCCESS)
                {
                    GetProductData customerProducts = _apiInterface.LoadData(ApiDataTypes.F_GET_PRODUCT_DATA) as GetProductData;
                    await _apiInterface.GetData(customerProducts);
                    if (customerProducts.ApiDataError.ErrorCode == (int)ApiErrorCode.ERROR_CODE_SUCCESS && _userManager.ActiveUser != null)
                    {
                        customerProducts.ClearUserProductList();
                        FixProduct newActiveFixProduct = null;
                        // Searches the evidences belonging to the customer's accounts for the
                        // product matching the active user's stored second API id, stopping at the
                        // first match.
                        foreach (var evidence in customerProducts.UserProductList)
                        {
                            if (customerAccounts.Accounts.Contains(evidence.mMainApiId))
                            {
                                newActiveFixProduct = evidence.mProductsList.FirstOrDefault(item => item.mSecondApiId == _userManager.ActiveUser.mProductSecondApiId);
                                if (newActiveFixProduct != null)
                                {
                                    break;
                                }
                            }
                        }

                        // If the active product is no longer listed, navigation is reset and the
                        // active user is removed and cleared. RefreshAccounts then skips the
                        // Magnum step because ActiveUser is null.
                        if (newActiveFixProduct == null)
                        {
                            ResetNavigationStack();
                            await _userManager.RemoveUser(_userManager.ActiveUser);
                            _userManager.ActiveUser = null;
                        }
                        else
                        {
                            Segment segment = (customerAccounts as GetCustomerAuthData).Segment;
                            FixEvidenceProduct.SetSegmentInFixProduct(customerProducts.UserProductList, segment);
                            await _userManager.AddModUserProducts(customerProducts.UserProductList);
                        }
                    }
                }
            }

            ChangeViewProgressState(false);
        }

        /// <summary>
        /// Refreshes a MOBILE active user's hierarchy when it is not cached, is older than
        /// RefreshHierarchyTime, or last returned an error. On success, the logged product is
        /// enriched from contract data and the product list is stored, or the active user is
        /// removed when its number is absent. On failure, the error panel is filled only for
        /// non-prepaid, non-Biz contracts.
        /// </summary>
        public async Task RefreshAccountHierarchy(string authInfo = null)
        {
            ChangeViewProgressState(true);

            GetAccountHierarchy accountHierarchy = _apiInterface.LoadData(ApiDataTypes.M_GET_ACCOUNT_HIEERARCHY) as GetAccountHierarchy;
            if (accountHierarchy == null || (accountHierarchy != null && ((DateTime.Now - accountHierarchy.ApiDataConfiguration.LastUsedTime) > GlobalSettings.RefreshHierarchyTime || accountHierarchy.ApiDataError.ErrorCode != (int)ApiErrorCode.ERROR_CODE_SUCCESS)))
            {
                // A fresh request uses the last used product's second API id. A cached request is
                // authorized with authInfo when one is given, and otherwise reset with
                // UnAuthorize.
                if (accountHierarchy == null)
                {
                    accountHierarchy = new GetAccountHierarchy(LastUsedProduct.mSecondApiId);
                }
                else if (!string.IsNullOrEmpty(authInfo))
                {
                    accountHierarchy.Authorize(authInfo);
                }
                else
                {
                    accountHierarchy.UnAuthorize();
                }

                await _apiInterface.GetData(accountHierarchy);

                if (accountHierarchy.ApiDataError.ErrorCode == (int)ApiErrorCode.ERROR_CODE_SUCCESS)
                {
                    GetContractData contractData = _apiInterface.LoadData(ApiDataTypes.M_GET_CONTRACT_DATA) as GetContractData;
                    if (contractData == null)
                    {
                        contractData = new GetContractData(LastUsedProduct.mSecondApiId);
                    }
                    await _apiInterface.GetData(contractData);

                    List<MobProduct> productList = accountHierarchy.MobProductsList;
                    if (contractData.ApiDataError.ErrorCode == (int)ApiErrorCode.ERROR_CODE_SUCCESS && contractData.Customer != null && contractData.Account != null && contractData.Account.accountCode != null)
                    {
                        MobProduct logedProduct = productList.FirstOrDefault(item => item.mLogged);
                        if (logedProduct != null)
                        {
                            logedProduct.SetCustomerSegment(contractData.Customer.segment);
                            logedProduct.SetCustomerAccountId(contractData.Account.accountCode);
                            if (contractData.Contract != null && !string.IsNullOrEmpty(contractData.Contract.relatedEWID))
                            {
                                logedProduct.mMagnumRelatedServiceId = contractData.Contract.relatedEWID;
                            }
                        }
                    }

                    if (_userManager.ActiveUser != null)
                    {
                        // The active user's stored second API id must appear as an MSISDN in the
                        // new hierarchy; if it does not, the user is removed just as in
                        // RefreshCustomerAuth.
                        if (productList.FirstOrDefault(item => item.mMsisdn == _userManager.ActiveUser.mProductSecondApiId) == null)
                        {
                            ResetNavigationStack();
                            await _userManager.RemoveUser(_userManager.ActiveUser);
                            _userManager.ActiveUser = null;
                        }
                        else
                        {
                            await _userManager.AddModUserProducts(productList);
                        }
                    }
                }
                else if (_userManager.GetMobileContractType() != MobileContractType.Prepaid && _userManager.GetMobileSegmentType() != MobileSegmentType.Biz)
                {
                    // Not-authorized and no-data errors ask for a code: both texts insert the last
                    // used second API id, and the button opens the account code page.
                    if (accountHierarchy.ApiDataError.ErrorCode == (int)ApiErrorCode.ERROR_CODE_MSISDN_VALUE_NOT_AUTH_Hierarchy
                        || accountHierarchy.ApiDataError.ErrorCode == (int)ApiErrorCode.ERROR_CODE_NO_DATA_FOR_GIVEN_MSISDN_Hierarchy)
                    {
                        CreateError(accountHierarchy.ApiDataError.ErrorCode == (int)ApiErrorCode.ERROR_CODE_MSISDN_VALUE_NOT_AUTH_Hierarchy
                            ? string.Format(Str.PAGE_ACCOUNTSVIEW_AUTH_CODE_REQUIRED.Value(), LastUsedProduct.mSecondApiId)
                            : string.Format(Str.PAGE_ACCOUNTSVIEW_WRONG_CODE.Value(), LastUsedProduct.mSecondApiId),
                            Str.PAGE_ACCOUNTSVIEW_CODE_BUTTON.Value(),
                            new Command(GoToAccountCodePage));
                    }
                    else if (accountHierarchy.ApiDataError.ErrorCode == (int)ApiErrorCode.ERROR_CODE_PRODUCT_NOT_EXIST
                        || accountHierarchy.ApiDataError.ErrorCode == (int)ApiErrorCode.ERROR_CODE_PRODUCT_INVALID)
                    {
                        // Product-missing or product-invalid errors offer two buttons, one for
                        // login and one for creating an account.
                        CreateError(Str.vAutoLogAccountInfoText.Value(),
                            Str.vALATLoginContent.Value(),
                            new Command(LoginFromAutoLogin),
                            secondBtnTitle: Str.vALATCreateAccountContent.Value(),
                            secondBtnCmd: new Command(CreateAccountFromAutoLogin));
                    }
                    else
                    {
                        // Any other error offers a retry, which runs the whole RefreshAccounts
                        // again and so clears the panel first.
                        CreateError(Str.PAGE_ACCOUNTSVIEW_ERROR_LIST.Value(),
                            Str.vTryAgainContent.Value(),
                            new Command(async () =>
                            {
                                await RefreshAccounts();
                            }));
                    }
                }
            }

            ChangeViewProgressState(false);
        }

        /// <summary>
        /// All five properties are assigned on every call, so omitting the second button sets its
        /// title and command to null and removes a second button left from an earlier error.
        /// </summary>
        private void CreateError(string title, string firstBtnTitle, ICommand firstBtnCmd, string secondBtnTitle = null, ICommand secondBtnCmd = null)
        {
            ErrorTitle = title;
            FirstErrorButtonTitle = firstBtnTitle;
            FirstErrorButtonCommand = firstBtnCmd;
            SecondErrorButtonTitle = secondBtnTitle;
            SecondErrorButtonCommand = secondBtnCmd;
            IsErrorVisible = true;
        }

        /// <summary>
        /// When the active user is temporary and the chosen product belongs to another user,
        /// confirming switches directly without going through ChangeToNewUser. Tile flags, the
        /// stored token and the badge are then left as they are. For a temporary login, the user is
        /// offered to switch or to remember the account first, and the Remember path saves before
        /// switching. Otherwise the switch happens immediately.
        /// </summary>
        public async Task ChangeActiveUserAccountOrProduct(UserProductTileItem newUserOrProduct)
        {
            if (_userManager.ActiveUser != null && _userManager.ActiveUser.mTemporrary && _userManager.ActiveUser.LastUsedUserProduct().mUserId != newUserOrProduct.UserId)
            {

                await DisplayAlertTwoButtons(Str.PAGE_ACCOUNTS_NOT_REMEMBERED_ACCOUNT_MESSAGE.Value(), Str.CONTINUE.Value(), Str.CANCEL.Value(), async () =>
                {
                    if (NavigationService.IsForwardNavigationBlocked)
                    {
                        return;
                    }
                    // Blocking forward navigation makes repeated taps, DeleteAccount and
                    // ChangeToNewUser return early. Nothing here unblocks it, because the app goes
                    // on to SplashPage.
                    NavigationService.IsForwardNavigationBlocked = true;

                    BackgroundTaskHelper.RemoveSystemNotifications();

                    await _userManager.SetUserAccountAsActiveAndSave(newUserOrProduct.UserId, newUserOrProduct.SecondApiId);
                    await _userManager.RemoveTemporraryAccount(newUserOrProduct.UserId);
                    ResetNavigationStack();

                    _analyticsService.TrackAction("Click", null, "lista kont przełącz");
                    App.ShowScreen<SplashPage>(null);
                });
            }
            else if (_userManager.IsLoginTemperorary())
            {

                await DisplayAlertTwoButtons(Str.PAGE_ACCOUNTSVIEW_ALERT_TEMPORARY_LOGIN.Value(), Str.OK.Value(), Str.REMEMBER.Value(), async () =>
                {
                    await ChangeToNewUser(newUserOrProduct);
                }, async () =>
                {
                    _userManager.ActiveUser.mTemporrary = false;
                    await _userManager.SaveUser(_userManager.ActiveUser);
                    await ChangeToNewUser(newUserOrProduct);
                });
            }
            else
            {
                await ChangeToNewUser(newUserOrProduct);
            }
        }

        /// <summary>
        /// Returns without doing anything while forward navigation is blocked. Otherwise it blocks
        /// navigation, clears the last-used mark on every product row, including those in Magnum
        /// groups, and marks the chosen row. It then clears notifications and sets the badge to 0,
        /// makes the chosen user and product active, resets navigation and shows SplashPage.
        /// </summary>
        private async Task ChangeToNewUser(UserProductTileItem newUserOrProduct)
        {
            if (NavigationService.IsForwardNavigationBlocked)
            {
                return;
            }

            NavigationService.IsForwardNavigationBlocked = true;
            foreach (BaseUserTileItem tile in UserList)
            {
                if (tile is UserTileItem)
                {
                    ResetUserProductSelection((UserTileItem)tile);
                }
                else if (tile is MagnumUserTileItem)
                {
                    foreach(UserTileItem user in ((MagnumUserTileItem)tile).Users)
                    {
                        ResetUserProductSelection(user);
                    }
                }
            }

            newUserOrProduct.LastUsage = true;

            // The CurrentGcmToken setting is removed only when the chosen row belongs to a
            // different user id than the active user, or when there is no active user.
            if (newUserOrProduct.UserId != (_userManager.ActiveUser?.mId))
            {
                MOSetting.CurrentGcmToken.Remove();
            }
            BackgroundTaskHelper.RemoveSystemNotifications();

            IBadgeManager badge = DependencyService.Get<IBadgeManager>();
            // The null check lets the switch go on on platforms with no registered badge manager.
            badge?.PrepareBadge(0);

            await _userManager.SetUserAccountAsActiveAndSave(newUserOrProduct.UserId, newUserOrProduct.SecondApiId);
            await _userManager.RemoveTemporraryAccount(newUserOrProduct.UserId);
            ResetNavigationStack();

            _analyticsService.TrackAction("Click", null, "lista kont przełącz");
            App.ShowScreen<SplashPage>(null);
        }

        /// <summary>
        /// Clears the last-used flag on every product row of one user tile.
        /// </summary>
        private void ResetUserProductSelection(UserTileItem user)
        {
            foreach (var userProduct in user.UserProducts)
            {
                userProduct.LastUsage = false;
            }
        }

        #endregion
    }
}
