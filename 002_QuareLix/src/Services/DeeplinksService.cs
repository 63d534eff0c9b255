/*
 * Turns deeplinks into navigation. One Handle parses a plain string as an alert category and, for
 * a mobile user only, opens the matching main screen. The other Handle switches on a parsed
 * protocol's page and chooses screens by the mobile contract type. It also clears cached API data
 * before payments and dials or sends SMS through platform services. Both overloads rely on the
 * user manager for the active user and contract type, and both do nothing for values they do not
 * list. Most targets are shown with App.ShowMainScreen; the account and info pages are pushed
 * through the passed navigation service instead.
 */
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using static QuareLix.DataModel.Api.ApiAppObjects.Mob.Alert;
using static QuareLix.DataModel.Api.ApiAppObjects.Mob.GetProductData;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.DataModel.Protocols;
using QuareLix.DataModel.UserLayer;
using QuareLix.Navigation;
using QuareLix.Navigation.Bundle;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using QuareLix.View;
using QuareLix.View.CommonPages;
using QuareLix.View.Mob;
using QuareLix.View.Mob.OfferPages;
using QuareLix.View.Mob.Services;
using QuareLix.View.Sys.MOPages;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace QuareLix.Services
{
	public class DeeplinksService : IDeeplinksService
    {
        private IUserManager _userManager;
        private IApiInterface _apiInterface;

        /// <summary>
        /// Both dependencies come from the container: the user manager supplies the active user and
        /// contract type, and the API interface handles the cache calls.
        /// </summary>
        public DeeplinksService(IUserManager userManager, IApiInterface apiInterface)
        {
            _userManager = userManager;
            _apiInterface = apiInterface;
        }

        public async Task Handle(string deeplink, INavigationService navigationService)
        {
            AlertCategory category;
            // Enum.TryParse matches the category's member name case-sensitively and also accepts a
            // numeric string; anything else is ignored.
            if (!Enum.TryParse(deeplink, out category))
            {
                return;
            }
            User user = _userManager.ActiveUser;
            // Deeplinks of this kind act only for a logged-in mobile user; no user or a fixed-line
            // user ends the call.
            if (user == null || user.mUserType != UserType.MOBILE)
            {
                return;
            }

            switch (category)
            {
                case AlertCategory.MOBILE_INVOICES:
                    {
                        MobileContractType contractType = _userManager.GetMobileContractType();
                        // For prepaid contracts an invoices deeplink does nothing.
                        if (contractType == MobileContractType.Prepaid)
                        {
                            return;
                        }
                        App.ShowMainScreen<InvoicePage>(null);
                        break;
                    }
                case AlertCategory.MOBILE_BALANCE:
                    {
                        App.ShowMainScreen<PackagesPageMobile>();
                        break;
                    }
                case AlertCategory.MOBILE_SERVICES:
                    {
                        App.ShowMainScreen<ServicesPage>();
                        break;
                    }
                case AlertCategory.MOBILE_RECHARGES:
                    {
                        App.ShowMainScreen<RechargesPageMobile>();
                        break;
                    }
                case AlertCategory.MOBILE_MORE:
                    {
                        // This category still parses but only logs, leaving the current screen as
                        // it is.
                        Log.d(null, "Alert category MOBILE_MORE no supported anymore (no 'more' page in 4.x)");
                        break;
                    }
                case AlertCategory.MOBILE_NO_ACTION:
                    {
                        App.ShowMainScreen<DashboardPage>(null, true);
                        break;
                    }
                case AlertCategory.MOBILE_CONTACT:
                    {
                        App.ShowMainScreen<ContactToPage>();
                        break;
                    }
                case AlertCategory.MOBILE_OFFER:
                    {
                        App.ShowMainScreen<OffersMainPage>();
                        break;
                    }
                case AlertCategory.MOBILE_ACCOUNT:
                    {
                        // Unlike the other categories, the account page is pushed onto the given
                        // navigation service non-modally instead of replacing the main screen.
                        await navigationService.NavigateAsync<AvatarPage>(null, isModal: false, isAnimated: true);
                        break;
                    }
                case AlertCategory.MOBILE_PERMISSIONS:
                    {
                        App.ShowMainScreen<MOMorePageSecurity>();
                        break;
                    }
            }
        }

        public async Task Handle(MOProtocol protocol, INavigationService navigationService, Alert alert = null)
        {
            // Contract type is read once up front for every page, though only balance, invoices
            // and payments use it; this overload does not check the user type.
            MobileContractType contractType = _userManager.GetMobileContractType();

            switch (protocol.Page)
            {
                // An undefined page falls back to the dashboard.
                case ProtocolPage.UNDEFINED:
                case ProtocolPage.DASHBOARD:
                    App.ShowMainScreen<DashboardPage>(null);
                    break;

                case ProtocolPage.BALANCE:
                    {
                        // Prepaid users see the connections page in place of packages.
                        if (contractType == MobileContractType.Prepaid)
                        {
                            App.ShowMainScreen<ConnectionsPageMain>();
                        }
                        else
                        {
                            App.ShowMainScreen<PackagesPageMobile>();
                        }
                        break;
                    }

                case ProtocolPage.INVOICES:
                    {
                        // For prepaid users an invoices link does nothing.
                        if (contractType != MobileContractType.Prepaid)
                        {
                            App.ShowMainScreen<InvoicePage>(null);
                        }

                        break;
                    }

                case ProtocolPage.SERVICES:
                    App.ShowMainScreen<ServicesPage>();
                    break;

                case ProtocolPage.SERVICE_DETAILS:
                    {
                        // When productId is present, the id, package id and type are read from the
                        // parameters and passed as a ProductBundle. If productType does not parse,
                        // TryParse leaves the enum's default value.
                        if (protocol.Parameters.ContainsKey("productId"))
                        {
                            string productId = protocol.Parameters["productId"];
                            string packageId = protocol.Parameters["packageId"];
                            productRequestType type;
                            Enum.TryParse(protocol.Parameters["productType"], out type);

                            Product product = new Product(productId, packageId, type);

                            App.ShowMainScreen<ServicesPage>(new ProductBundle(product));
                        }
                        else
                        {
                            App.ShowMainScreen<ServicesPage>();
                        }
                        break;
                    }

                case ProtocolPage.OFFER_DETAILS:
                    {
                        // Falls back to OffersMainPage without a bundle when offerId is missing or
                        // not an integer; for example "42" passes OfferDetailsBundle(42), while
                        // "abc" passes nothing.
                        if (protocol.Parameters.ContainsKey("offerId") && Int32.TryParse(protocol.Parameters["offerId"], out int offerId))
                        {
                            App.ShowMainScreen<OffersMainPage>(new OfferDetailsBundle(offerId));
                        }
                        else
                        {
                            App.ShowMainScreen<OffersMainPage>();
                        }
                        break;
                    }

                case ProtocolPage.RECHARGES:
                    App.ShowMainScreen<RechargesPageMobile>();
                    break;

                case ProtocolPage.MORE:
                    {
                        Log.d(null, "Protocol category MORE no supported anymore (no 'more' page in 4.x)");
                        break;
                    }

                case ProtocolPage.OFFERS:
                    {
						App.ShowMainScreen<OffersMainPage>();
                        break;
                    }

                case ProtocolPage.CONTACT:
                    App.ShowMainScreen<ContactToPage>();
                    break;

                case ProtocolPage.PAYMENTS:
                    {
                        // Prepaid users get neither the cache clearing nor the invoice page.
                        if (contractType != MobileContractType.Prepaid)
                        {
                            // Magnum users get the F_ invoice and balance data dropped, and other
                            // users the M_ cover page and infoservice data. In both branches the
                            // cache entries are invalidated first and the current-session copies
                            // removed after, before the invoice page opens.
                            if (_userManager.ActiveUser != null && _userManager.ActiveUser.mIsMagnum)
                            {
                                await _apiInterface.InvalidateCache(new ApiDataTypes[]
                                {
                                    ApiDataTypes.F_GET_INVOICES,
                                    ApiDataTypes.F_GET_BALLANCE
                                });
                                _apiInterface.RemoveDataForCurrentSession(ApiDataTypes.F_GET_BALLANCE);
                                _apiInterface.RemoveDataForCurrentSession(ApiDataTypes.F_GET_INVOICES);
                            }
                            else
                            {
                                await _apiInterface.InvalidateCache(new ApiDataTypes[]
                                {
                                    ApiDataTypes.M_GET_COVER_PAGES,
                                    ApiDataTypes.M_GET_NEW_INFOSERVICES
                                });
                                _apiInterface.RemoveDataForCurrentSession(ApiDataTypes.M_GET_COVER_PAGES);
                                _apiInterface.RemoveDataForCurrentSession(ApiDataTypes.M_GET_NEW_INFOSERVICES);
                            }

                            App.ShowMainScreen<InvoicePage>(null);
                        }

                        break;
                    }

				case ProtocolPage.CALENDAR_OFFER:
					{
                        // The offer number is the text after the last semicolon; for example
                        // "a;b;7" gives 7. A string with no semicolon is converted whole, since
                        // LastIndexOf returns -1.
                        int lIndex = protocol.AdditionalParams.LastIndexOf(";", StringComparison.Ordinal);
                        App.ShowMainScreen<OffersMainPage>(new OffersMainBundle(Convert.ToInt32(protocol.AdditionalParams.Substring(lIndex + 1))));
                        break;
					}

                case ProtocolPage.INFO:
                    // The alert, which may be null for protocol links, is passed in an AlertBundle
                    // to a modal page.
                    await navigationService.NavigateAsync<ClearNotificationPage>(new AlertBundle(alert), isModal: true, isAnimated: true);
                    break;

                case ProtocolPage.DIALER:
                    await OpenDialer(protocol, alert);
                    break;

                case ProtocolPage.SMS:
                    await SendSMS(protocol, alert);
                    break;
            }
        }

        /// <summary>
        /// Without an alert, the number is the protocol's extra parameters after the last
        /// semicolon. With an alert, it is the link after its last slash; for example a link ending
        /// "/100" dials 100.
        /// </summary>
        private async Task OpenDialer(MOProtocol protocol, Alert alert = null)
        {
            string number;
            if (alert == null)
            {
                int lIndex = protocol.AdditionalParams.LastIndexOf(";", StringComparison.Ordinal);
                number = protocol.AdditionalParams.Substring(lIndex + 1);
            }
            else
            {
                int index = alert.mAlertLinkUrl.LastIndexOf("/");
                number = alert.mAlertLinkUrl.Substring(index + 1);
            }
            await DependencyService.Get<IDialer>().Dial(number);
            // After the dialer call the app returns to the dashboard.
            App.ShowMainScreen<DashboardPage>(null, true);
        }

        /// <summary>
        /// Without an alert, the extra parameters are split at the last semicolon, so "1;2;HI"
        /// gives number "1;2" and message "HI". With an alert, the number lies between the link's
        /// last slash and the next semicolon and the rest is the message, so "…/100;HI;X" gives
        /// "100" and "HI;X".
        /// </summary>
        private async Task SendSMS(MOProtocol protocol, Alert alert = null)
        {
            string number;
            string message;
            if (alert == null)
            {
                int lIndex = protocol.AdditionalParams.LastIndexOf(";", StringComparison.Ordinal);
                message = protocol.AdditionalParams.Substring(lIndex + 1);
                number = protocol.AdditionalParams.Substring(0, lIndex);
            }
            else
            {
                int firstIndex = alert.mAlertLinkUrl.LastIndexOf("/") + 1;
                int lastIndex = alert.mAlertLinkUrl.IndexOf(";", firstIndex);
                number = alert.mAlertLinkUrl.Substring(firstIndex, lastIndex - firstIndex);
                message = alert.mAlertLinkUrl.Substring(lastIndex + 1);
            }

            DependencyService.Get<IMessagingManager>().SendSMS(number, message);
            // As with dialing, the dashboard is shown once the messaging service has been asked to
            // send.
            App.ShowMainScreen<DashboardPage>(null, true);
        }
    }
}
