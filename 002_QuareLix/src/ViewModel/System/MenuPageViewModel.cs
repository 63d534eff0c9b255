/*
 * Builds and drives the side menu: a list of regular items and a row of up to three big items,
 * both built from a static table that maps each menu id to its label, icon and page type.
 * CreateMenuItems picks which ids to show from the active user's type, Magnum flag and mobile
 * contract type, then selects the first regular item. A click runs MenuItemClickedCommand, which
 * logs analytics and calls ChangePage; ChangePage either opens the accounts bottom panel or
 * creates a new page instance of the mapped type. The file also handles logout, which picks the
 * users to remove and the confirmation text before asking the user.
 */
using QuareLix.DataModel;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.Model.Menu;
using QuareLix.Navigation.Bundle;
using QuareLix.Services;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using QuareLix.View;
using QuareLix.View.CommonPages;
using QuareLix.View.Fix;
using QuareLix.View.MOTemplates;
using QuareLix.View.Mob;
using QuareLix.View.Mob.OfferPages;
using QuareLix.View.Mob.Services;
using QuareLix.View.Sys;
using QuareLix.View.Sys.MOPages;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using QuareLix.DataModel.UserLayer;
using Microsoft.AppCenter.Crashes;

namespace QuareLix.ViewModel.System
{
    public class MenuPageViewModel : BaseViewModel
    {
        /// <summary>
        /// Filled once by the static constructor. AddMenuItem and ChangePage index it directly, so
        /// an id shown in the menu but not registered here throws KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<AppMenuItemId, MenuItemInfo> _menuStaticInfo = new Dictionary<AppMenuItemId, MenuItemInfo>();

        private ObservableCollection<AppMenuItem> _bigItemsList = new ObservableCollection<AppMenuItem>();
        private ObservableCollection<AppMenuItem> _menuList = new ObservableCollection<AppMenuItem>();
        private AppMenuItemId? _selectedItem;

        public ObservableCollection<AppMenuItem> BigItems
        {
            get { return _bigItemsList; }
            set { SetProperty(ref _bigItemsList, value); }
        }

        public ObservableCollection<AppMenuItem> MenuItems
        {
            get { return _menuList; }
            set { SetProperty(ref _menuList, value); }
        }

        public String HeaderAppName => Str.MenuPageHeader.Value();

        public String HeaderVersionName => DependencyService.Get<IPlatformUtils>().GetVersion();

        /// <summary>
        /// Selection is shared by both lists: setting it flags at most one matching item in each
        /// list and refreshes every item, so the previous highlight is cleared. A null value clears
        /// all highlights.
        /// </summary>
        public AppMenuItemId? SelectedItem
        {
            get => _selectedItem;
            set
            {
                _selectedItem = value;

                foreach (var item in MenuItems)
                {
                    item.IsBigItemSelected = item.Id == value;
                    item.Refresh();
                }

                foreach (var item in BigItems)
                {
                    item.IsBigItemSelected = item.Id == value;
                    item.Refresh();
                }
            }
        }

        public ICommand MenuItemClickedCommand { get; private set; }

        /// <summary>
        /// Dictionary.Add throws on a repeated key, so each id is registered once. Several ids
        /// share a page type (DashboardPage, ConnectionsPageMain, InvoicePage), which matters for
        /// SelectItem's type lookup.
        /// </summary>
        static MenuPageViewModel()
        {
            CreateItemInfo(AppMenuItemId.MobileDashboard, Str.MenuPageItemMobileDashboard, "drawer_icon_dashboard", typeof(DashboardPage));
            CreateItemInfo(AppMenuItemId.MobilePackages, Str.MenuPageItemMobilePackages, "drawer_icon_connections", typeof(PackagesPageMobile));
            CreateItemInfo(AppMenuItemId.MobilePackagesPre, Str.MenuPageItemMobilePackages, "drawer_icon_connections", typeof(ConnectionsPageMain));
            CreateItemInfo(AppMenuItemId.MobileInvoices, Str.MenuPageItemMobileInvoices, "drawer_icon_invoices", typeof(InvoicePage));
            CreateItemInfo(AppMenuItemId.MobileServices, Str.MenuPageItemMobileServices, "drawer_icon_services", typeof(ServicesPage));
            CreateItemInfo(AppMenuItemId.MobileOffer, Str.MenuPageItemMobileOffers, "drawer_icon_offer", typeof(OffersMainPage));
            CreateItemInfo(AppMenuItemId.MobileRecharges, Str.MenuPageItemMobileRecharges, "drawer_icon_recharges", typeof(RechargesPageMobile));

            CreateItemInfo(AppMenuItemId.FixDashboard, Str.MenuPageItemFixDashboard, "drawer_icon_dashboard", typeof(DashboardPage));
            CreateItemInfo(AppMenuItemId.Security, Str.MenuPageItemSecurity, "drawer_icon_badge", typeof(MOMorePageSecurity));
            CreateItemInfo(AppMenuItemId.FixConnections, Str.MenuPageItemFixAccount, "drawer_icon_connections", typeof(ConnectionsPageMain));
            CreateItemInfo(AppMenuItemId.FixInvoices, Str.MenuPageItemFixInvoices, "drawer_icon_invoices", typeof(InvoicePage));
            CreateItemInfo(AppMenuItemId.FixOffer, Str.MenuPageItemFixOffers, "drawer_icon_offer", typeof(OffersPageFix));
            CreateItemInfo(AppMenuItemId.FixHod, Str.MenuPageItemFixHod, "drawer_icon_hod", typeof(HoDPageFix));

            // The big items carry no label key, so their analytics label in MenuItemClickedCommand
            // becomes "menu " with nothing after it.
            CreateItemInfo(AppMenuItemId.MiscAccounts, null, "drawer_icon_big_accounts", typeof(MOAccountsPage));
            CreateItemInfo(AppMenuItemId.MiscNotifications, null, "drawer_icon_big_notifications", typeof(NotificationsPage));
            CreateItemInfo(AppMenuItemId.MiscSettings, null, "drawer_icon_big_settings", typeof(MOMorePageSettings));

            // The developer item is registered only in developer mode; CreateMenuItems checks the
            // same flag before adding it, so the lookup finds it whenever it is requested.
            if (GlobalSettings.DeveloperMode)
                CreateItemInfo(AppMenuItemId.MiscDevSettings, Str.MenuPageItemDev, "drawer_icon_hod", typeof(DevConfigurationPage));
        }

        private static void CreateItemInfo(
            AppMenuItemId id,
            Str? labelKey,
            String imageKey,
            Type pageType)
        {
            _menuStaticInfo.Add(id, new MenuItemInfo(id, labelKey, imageKey, pageType));
        }

        public MenuPageViewModel()
        {
            InitializeCommands();

            HasNavBar = false;

            // The handler is removed before it is added, so this instance never has it registered
            // twice.
            App.OnCurrentThemeChangedEvent -= OnCurrentThemeChangedCallback;
            App.OnCurrentThemeChangedEvent += OnCurrentThemeChangedCallback;

            // Builds the lists immediately; with no active user they stay empty.
            CreateMenuItems();
        }

        private void InitializeCommands()
        {
            MenuItemClickedCommand = new Command<AppMenuItem>(async (AppMenuItem item) =>
            {
                // Short wait before navigating so the tap animation can finish.
                await Task.Delay(100); //animation time
                // A null label key gives a null argument, which String.Format writes as an empty
                // string.
                _analyticsService.TrackAction("Click", null, String.Format("menu {0}", item.Info.LabelKey?.Value().ToLower()));

                ChangePage(item.Id);
            });
        }

        private void OnCurrentThemeChangedCallback()
        {
            if (MenuItems != null)
                foreach (var item in MenuItems)
                {
                    item.Refresh();
                }

            if (BigItems != null)
                foreach (var item in BigItems)
                {
                    item.Refresh();
                }
        }

        public async void ChangeUser()
        {
            await NavigationService.NavigateAsync<MOLoginTypePage>(new LoginBundle(LoginPageNavigationType.CHANGE_USER));
        }

        public async void Logout()
        {
            Log.d(this, "LogoutButtonClick", "Logout");
            User userToRemove = _userManager.ActiveUser;
            _analyticsService.TrackAction("Click", "Menu", "menu wyloguj");

            // For a Magnum user, every resolved user that owns a product with the same Magnum id
            // as the active user's first Magnum product is removed together. If the active user
            // has no such product, no dialog is shown and nothing is removed.
            if (userToRemove.mIsMagnum)
            {
                UserProduct lastUsedProduct = userToRemove.mProductsList.FirstOrDefault(u => !string.IsNullOrEmpty(u.mMagnumId));

                if (lastUsedProduct != null)
                {
                    List<User> allUsers = await _userManager.GetAllUsers();
                    List<User> usersToRemove = new List<User>();

                    foreach (var user in allUsers)
                    {
                        // Unresolved users are skipped even when they share the Magnum id.
                        if (!user.mIsResolved)
                            continue;

                        UserProduct product = user.mProductsList.FirstOrDefault(up => !string.IsNullOrEmpty(up.mMagnumId) && up.mMagnumId == lastUsedProduct.mMagnumId);
                        if (product != null)
                            usersToRemove.Add(user);
                    }

                    CreateMessageDialogForLogoutUser(usersToRemove, Str.LogoutAlertInformationMagnum.Value());
                }
            }
            else
            {
                // Outside Magnum, only the active user is removed; just the dialog text varies:
                // generic for temporary users, the second API id for prepaid, otherwise a name
                // from the extra data.
                MobileContractType currentScheme = _userManager.GetMobileContractType();
                String dialogMessage = String.Empty;
                if (userToRemove.mTemporrary)
                {
                    dialogMessage = Str.LogoutAlertInformationGeneric.Value();
                }
                else if (currentScheme == MobileContractType.Prepaid)
                {
                    dialogMessage = String.Format(Str.LogoutAlertInformationPrepaid.Value(), LastUsedProduct.mSecondApiId);
                }
                else
                {
                    if (LastUsedProduct.mExtraData == null)
                    {
                        dialogMessage = Str.LogoutAlertInformationGeneric.Value();
                    }
                    else
                    {
                        // The name is the fifth semicolon-separated field. For example,
                        // "a;b;c;d;Jan" gives "Jan", while "a;b;c" has only three fields and falls
                        // back to mSecondApiId.
                        string[] names = LastUsedProduct.mExtraData.Split(new[] { ";" }, StringSplitOptions.None);
                        String name = (names.Length > 4) ? names[4] : LastUsedProduct.mSecondApiId;

                        dialogMessage = String.Format(Str.LogoutAlertInformation.Value(), name);
                    }
                }
                CreateMessageDialogForLogoutUser(userToRemove, dialogMessage);
            }
        }

        /// <summary>
        /// Takes either a list of users or a single user as Object and passes it unchanged to
        /// RemoveUserAsync. Removal and the jump to the login screen run only when the logout
        /// button is confirmed.
        /// </summary>
        private async void CreateMessageDialogForLogoutUser(Object usersToRemove, string messageBoxText)
        {
            await DisplayAlertTwoButtons(
                messageBoxText,
                Str.Logout.Value(),
                Str.CANCEL.Value(),
                async () =>
                {
                    await UserCommons.RemoveUserAsync(usersToRemove, _userManager, _apiInterface);
                    App.ShowScreen<MOLoginTypePage>(new LoginBundle(LoginPageNavigationType.LOGOFF));
                });
        }

        /// <summary>
        /// Big items are capped at three; a fourth is logged and dropped. Every created item shares
        /// MenuItemClickedCommand, so all clicks go through ChangePage.
        /// </summary>
        private void AddMenuItem(AppMenuItemId id, bool isBigItem = false)
        {
            MenuItemInfo info = _menuStaticInfo[id];
            if(isBigItem)
            {
                if (BigItems.Count >= 3)
                {
                    Log.e(this, "Can't add more than 3 big items");
                    return;
                }

                BigItems.Add(new AppMenuItem(id, info)
                { MenuItemCommand = MenuItemClickedCommand });
            }
            else
            {
                MenuItems.Add(new AppMenuItem(id, info)
                { MenuItemCommand = MenuItemClickedCommand });
            }
        }

        public void CreateMenuItems()
        {
            // Both lists are cleared before the early return, so calling this with no active user
            // leaves an empty menu. The selection is then left as it was.
            MenuItems.Clear();
            BigItems.Clear();

            if (_userManager.ActiveUser == null)
                return;

            MobileContractType mobiCont = _userManager.GetMobileContractType();
            Log.d(this, "Contract type: " + mobiCont.ToString());

            // Mobile users get the mobile pages. Magnum users see the fixed-line invoices, and
            // prepaid non-Magnum users get no invoices item. Any other user type gets the
            // fixed-line set, with offers only when SzoFromConfiguration is on.
            if (_userManager.ActiveUser.mUserType == DataModel.UserLayer.UserType.MOBILE)
            {
                AddMenuItem(AppMenuItemId.MobileDashboard);
                AddMenuItem((mobiCont == MobileContractType.Prepaid) ? AppMenuItemId.MobilePackagesPre : AppMenuItemId.MobilePackages);
                if (_userManager.ActiveUser.mIsMagnum)
                {
                    AddMenuItem(AppMenuItemId.FixInvoices);
                } 
                else if (mobiCont != MobileContractType.Prepaid)
                {
                    AddMenuItem(AppMenuItemId.MobileInvoices);
                }
                AddMenuItem(AppMenuItemId.MobileServices);
                AddMenuItem(AppMenuItemId.MobileOffer);
                AddMenuItem(AppMenuItemId.MobileRecharges);
            }
            else
            {
                AddMenuItem(AppMenuItemId.FixDashboard);
                AddMenuItem(AppMenuItemId.FixConnections);
                if (_userManager.ActiveUser.mIsMagnum)
                {
                    AddMenuItem(AppMenuItemId.FixInvoices);
                }
                else
                {
                    AddMenuItem(AppMenuItemId.FixInvoices);
                }
                if (MOSetting.SzoFromConfiguration)
                {
                    AddMenuItem(AppMenuItemId.FixOffer);
                }
                AddMenuItem(AppMenuItemId.FixHod);
            }
            // Added after the branch, so Security appears for every user type; the three big items
            // always fill the capped row exactly.
            AddMenuItem(AppMenuItemId.Security);
            AddMenuItem(AppMenuItemId.MiscNotifications, true);
            AddMenuItem(AppMenuItemId.MiscAccounts, true);
            AddMenuItem(AppMenuItemId.MiscSettings, true);
            if (GlobalSettings.DeveloperMode)
                AddMenuItem(AppMenuItemId.MiscDevSettings);

            // Needs the lists to be filled first; it selects the first regular item, which is the
            // dashboard entry of either branch.
            SelectDefaultItem();
        }

        /// <summary>
        /// Regular items are searched first, then big items, and only the first match is updated.
        /// An id that is not shown is only logged.
        /// </summary>
        public void ChangeItemInfoCount(AppMenuItemId itemId, int count)
        {
            foreach (var item in MenuItems)
            {
                if (item.Id != itemId)
                    continue;

                ChangeItemInfoCount(item, count);
                return;
            }

            foreach (var item in BigItems)
            {
                if (item.Id != itemId)
                    continue;

                ChangeItemInfoCount(item, count);
                return;
            }

            Log.e(this, "Tried to change count on unsupported item: " + itemId.ToString());
        }

        private void ChangeItemInfoCount(AppMenuItem item, int count)
        {
            if (item == null)
                return;

            // Badge text rules: a count of 0 or below hides the badge, 1 to 9 shows the digit, and
            // anything over 9 shows "!". For example, 12 shows "!".
            if (count <= 0)
                item.InfoCount = String.Empty;
            else if (count > 9)
                item.InfoCount = "!";
            else
                item.InfoCount = count.ToString();

            item.Refresh();
        }

        public void SelectDefaultItem()
        {
            AppMenuItem firstItem = MenuItems.FirstOrDefault();
            SelectedItem = firstItem?.Id;
        }

        /// <summary>
        /// Change selected item when user manually pops page from navigation stack
        /// </summary>
        public void SelectItem(QuareLix.View.BaseContentPage page)
        {
            Type pageType = page.GetType();
            // Matches by exact page type, and the first item in list order wins, so a type shared
            // by two ids selects whichever appears first. If neither list matches, the selection
            // stays unchanged.
            AppMenuItemId? item = MenuItems.FirstOrDefault(menuItem => menuItem.Info.PageType == pageType)?.Id;
            if (item.HasValue)
            {
                SelectedItem = item;
                return;
            }

            item = BigItems.FirstOrDefault(menuItem => menuItem.Info.PageType == pageType)?.Id;
            if (item.HasValue)
            {
                SelectedItem = item;
            }
        }

        internal void ChangePage(AppMenuItemId itemId)
        {
            // The drawer is closed and any open bottom panel hidden before any navigation.
            App.RootPage?.HideMaster();

            var mainPage = ((App.RootPage?.Detail as MONavigationPage)?.CurrentPage as MOMainPage);
            if (mainPage != null && mainPage.IsBottomContentPresented)
            {
                mainPage.HideBottomContent();
            }

            // The accounts item opens the bottom panel of the current main page instead of
            // navigating and does not change the selection.
            if (itemId == AppMenuItemId.MiscAccounts)
            {
                ((App.RootPage?.Detail as MONavigationPage)?.CurrentPage as MOMainPage)?.ShowBottomContent();
            }
            else
            {
                SelectedItem = itemId;

                // A new page instance is created on each click through its parameterless
                // constructor, and then shown as the main screen.
                App.ShowMainScreen(Activator.CreateInstance(_menuStaticInfo[itemId]?.PageType) as BaseContentPage);
            }
        }

        public void OnBtnLogoutPressed()
        {
            // The drawer is closed before the logout confirmation is shown.
            App.RootPage?.HideMaster();
            Logout();
        }
    }
}
