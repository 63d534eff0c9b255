/*
 * Shows one offer and lets the user act on it. Prepare takes the offer from a navigation bundle.
 * OnAppearing then calls RefreshData and ReloadData, which match that offer with its stored copy
 * and stored vouchers and fill the bindable title, banner image, date text, details, links,
 * contact and voucher tiles. Every command reads and changes the shared _offer. Its IsSaved and
 * IsInCalendar flags decide whether the database row is inserted, updated or removed, so a row
 * exists while at least one flag is set. Voucher generation posts to a JSON API and stores the
 * returned vouchers. Links can open the browser, SMS, the dialer, an in-app questionnaire page, or
 * a service page found through the product API.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using QuareLix.DataModel;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.Api.ApiJson.ODE;
using QuareLix.DataModel.UserLayer;
using QuareLix.Navigation;
using QuareLix.Navigation.Bundle;
using QuareLix.Tiles;
using QuareLix.Utils;
using QuareLix.Utils.Extensions;
using QuareLix.Utils.Interfaces;
using QuareLix.View.CommonPages;
using QuareLix.View.Mob.Services;
using Newtonsoft.Json;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Plugin.Share;
using Xamarin.Forms;
using Enums = QuareLix.Enums;
using ApiDataTypes = QuareLix.DataModel.Api.ApiDataTypes;
using GetProductData = QuareLix.DataModel.Api.ApiAppObjects.Mob.GetProductData;
using OfferProduct = QuareLix.DataModel.Api.ApiJson.ODE.AppObjectOfferProduct;
using OfferType = QuareLix.Enums.OfferType;
using Prospect = QuareLix.Utils.GlobalSettings;
using ApiBase = QuareLix.DataModel.Api.ApiRawObjects.Teldero;

namespace QuareLix.ViewModel.System.OffersViewModels
{
    /// <inheritdoc />
    /// <summary>
    /// ViewModel for Offer Details
    /// </summary>
    public class OfferDetailsViewModel : BaseViewModel
    {
        /// <summary>
        /// File name under which ShareOffer saves the downloaded banner before passing its path to
        /// the platform share call.
        /// </summary>
        private const string IMAGE_NAME = "share.png";
        private string _offerStatusImageSource = "";
        /// <summary>
        /// Offer handed in through Prepare. Its OfferId is the key used to find the stored copy,
        /// and the offer itself is the fallback when no stored copy exists.
        /// </summary>
        private OfferProduct _offerDetails;
        /// <summary>
        /// Value of the most recent voucher tile whose presentation type matched none of the known
        /// kinds. ShareVoucherCommand formats it into the shared text, and it stays null until such
        /// a tile is built.
        /// </summary>
        private string _voucherCode;
        private string _saveOfferText = string.Empty;
        private string _tel = string.Empty;
        private string _email = string.Empty;
        private string _serviceUrl = string.Empty;
        private string _title = string.Empty;
        private string _banner = string.Empty;
        private string _desc = string.Empty;
        private string _offerDateDesc = string.Empty;
        private string _retentionOfferText = string.Empty;
        /// <summary>
        /// Raw flag only; IsContentVisible also requires that no progress and no error is shown.
        /// </summary>
        private bool _isContentVisible;
        /// <summary>
        /// Image built lazily by SetImage. Once it is non-null it is never rebuilt, even if Banner
        /// changes.
        /// </summary>
        private ImageSource _image;
        private string _imageId;
        private bool _isSaved;
        /// <summary>
        /// Bindable negation of _isSaved. Every code path that sets IsSaved also sets IsUnSaved.
        /// </summary>
        private bool _isUnSaved;
        private bool _isInCalendar;
        private bool _isNotInCalendar;
        private bool _isRecommended;
        private bool _isImageLoaded;
        private bool _isVoucher;
        private bool _isProspectUser;

        /// <summary>
        /// Product catalogue request kept between GoToService calls. It is replaced by whatever
        /// GetData returns.
        /// </summary>
        private GetProductData _productAPI;

        private ObservableCollection<LinkModel> _linkItems = new ObservableCollection<LinkModel>();

        private ObservableCollection<VoucherTilesList> _voucherItems = new ObservableCollection<VoucherTilesList>();

        private ObservableCollection<string> _detailsItems = new ObservableCollection<string>();

        /// <summary>
        /// Working offer: the stored row when ReloadData finds one, otherwise _offerDetails. Save,
        /// calendar, voucher and share actions all read or mutate it, so it must be set by
        /// ReloadData before they run.
        /// </summary>
        private OfferProduct _offer { get; set; }

        /// <summary>
        /// Tile or tile group picked by EmailVoucher and read by ShareVoucher.
        /// </summary>
        private object _shareObject { get; set; }

        /// <summary>
        /// Enable custom access to floating action button panel
        /// </summary>
        protected override bool HasFabInternal => true;

        public ICommand SaveCommand { get; protected set; }

        public ICommand ShareCommand { get; protected set; }

        public ICommand GenerateVoucherCommand { get; protected set; }

        public ICommand CallCommand { get; protected set; }

        public ICommand EmailCommand { get; protected set; }

        public ICommand CalendarCommand { get; protected set; }

        public ICommand ShareVoucherCommand { get; protected set; }

        public bool IsProspectUser
        {
            get => _isProspectUser;
            set => SetProperty(ref _isProspectUser, value);
        }

        public string Email
        {
            get => _email;
            set => SetProperty(ref _email, value);
        }

        /// <summary>
        /// These computed properties have no backing field that raises change events, so
        /// CreateContactTile raises their notifications by hand after Tel and Email change.
        /// </summary>
        public bool IsNumberVisible => !string.IsNullOrWhiteSpace(Tel);

        public bool IsEmailVisible => !string.IsNullOrWhiteSpace(Email);

        public bool IsContactVisible => IsNumberVisible || IsEmailVisible;

        /// <summary>
        /// Gets or sets link items
        /// </summary>
        public ObservableCollection<LinkModel> LinkItems
        {
            get => _linkItems;
            set => SetProperty(ref _linkItems, value);
        }

        public ObservableCollection<VoucherTilesList> VoucherItems
        {
            get => _voucherItems;
            set => SetProperty(ref _voucherItems, value);
        }

        public ObservableCollection<string> DetailsItems
        {
            get => _detailsItems;
            set => SetProperty(ref _detailsItems, value);
        }

        public bool IsImageLoaded
        {
            get => _isImageLoaded;
            set => SetProperty(ref _isImageLoaded, value);
        }

        /// <summary>
        /// Gets or sets title
        /// </summary>
        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        /// <summary>
        /// Gets or sets banner
        /// </summary>
        public string Banner
        {
            get => _banner;
            set
            {
                // SetProperty returns true only when the value really changed. Image is derived
                // from Banner, so its notification is raised only then.
                if (SetProperty(ref _banner, value))
                    OnPropertyChanged(nameof(Image));
            }
        }

        /// <summary>
        /// Gets or sets description
        /// </summary>
        public string Desc
        {
            get => _desc;
            set => SetProperty(ref _desc, value);
        }

        /// <summary>
        /// Gets or sets date description
        /// </summary>
        public string OfferDateDesc
        {
            get => _offerDateDesc;
            set => SetProperty(ref _offerDateDesc, value);
        }

        public string RetentionOfferText
        {
            get => _retentionOfferText;
            set => SetProperty(ref _retentionOfferText, value);
        }

        public bool IsVoucher
        {
            get => _isVoucher;
            set => SetProperty(ref _isVoucher, value);
        }

        public bool IsRecommended
        {
            get => _isRecommended;
            set => SetProperty(ref _isRecommended, value);
        }

        /// <summary>
        /// Gets or sets offer status image source
        /// </summary>
        public string OfferStatusImageSource
        {
            get => _offerStatusImageSource;
            set => SetProperty(ref _offerStatusImageSource, value);
        }

        public bool IsContentVisible
        {
            // Because the getter depends on progress and error state, callers change progress
            // through ExtendedChangeViewProgressState, which re-raises this property.
            get => _isContentVisible && !ProgressVisibility && !ErrorVisibility;
            set => SetProperty(ref _isContentVisible, value);
        }

        public string SaveOfferText
        {
            get => _saveOfferText;
            set => SetProperty(ref _saveOfferText, value);
        }

        /// <summary>
        /// Gets or sets image id
        /// </summary>
        public string ImageId
        {
            get => _imageId;
            set => SetProperty(ref _imageId, value);
        }

        public bool IsSaved
        {
            get => _isSaved;
            set => SetProperty(ref _isSaved, value);
        }

        public bool IsUnSaved
        {
            get => _isUnSaved;
            set => SetProperty(ref _isUnSaved, value);
        }

        public bool IsInCalendar
        {
            get => _isInCalendar;
            set => SetProperty(ref _isInCalendar, value);
        }

        public bool IsNotInCalendar
        {
            get => _isNotInCalendar;
            set => SetProperty(ref _isNotInCalendar, value);
        }

        public string Tel
        {
            get => _tel;
            set => SetProperty(ref _tel, value);
        }

        /// <summary>
        /// Gets or sets image source
        /// </summary>
        public ImageSource Image
        {
            get
            {
                string qrPath = SetImage();
                return string.IsNullOrEmpty(qrPath) ? _image : (ImageSource)qrPath;
            }
        }

        /// <summary>
        /// Convenient ctor
        /// </summary>
        public OfferDetailsViewModel()
        {
            // Prospect users get no avatar button. Other users get the button and IsAllLoaded is
            // set. OnAppearing repeats the same choice on each appearance.
            if (_userManager.ActiveUser.mUserType == UserType.PROSPECT)
            {
                IsProspectUser = true;
                NavAvatarButtonIsVisible = false;
            }
            else
            {
                IsProspectUser = false;
                NavAvatarButtonIsVisible = true;
                IsAllLoaded = true;
            }

            _defaultPageTag = Prospect.OFFER_TAG;

            // Shares the app name and GlobalSettings.ShareMOUrl together with the banner image,
            // through ShareOffer.
            ShareCommand = new Command(() =>
            {
                _analyticsService.TrackAction("Click", "Oferta", $"oferta szczegóły {_offer.OfferId} udostępnij");
                ShareOffer(WordingExtension.Value(Str.vAppNameBoxText), GlobalSettings.ShareMOUrl);
            });

            EmailCommand = new Command(WriteEmail);

            CallCommand = new Command(Call);

            GenerateVoucherCommand = new Command(GenerateVoucher);

            // Toggles the favourite state: a saved offer is removed, and an unsaved one is saved
            // without a voucher link.
            SaveCommand = new Command(async () =>
            {
                if (IsSaved)
                {
                    await RemoveOffer();
                }
                else
                {
                    await SaveOffer();
                }
            });

            // Removal from the calendar runs at once. Adding passes SaveInCalendar as the action
            // of a two-button confirmation.
            CalendarCommand = new Command(async () =>
            {
                if (IsInCalendar)
                {
                    RemoveFromCalendar();
                }
                else
                {
                    await DisplayAlertTwoButtons(WordingExtension.Value(Str.CalendarPopUp),
                        WordingExtension.Value(Str.OK), WordingExtension.Value(Str.CANCEL), SaveInCalendar);
                }
            });

            // The shared text is the formatted description with _voucherCode inserted, under the
            // offer name as title.
            ShareVoucherCommand = new Command(
                () => ShareOffer(_offer.OfferName, WordingExtension.Value(Str.PAGE_OFFERDETAILS_SHAREVOUCHER_DESCRIPTION, _voucherCode)));

            _defaultPageTag = Prospect.OFFER_TAG;
        }

        /// <summary>
        /// Action on email voucher
        /// </summary>
        /// <param name="sender">Sender</param>
        public void EmailVoucher(object sender)
        {
            // Only a single VoucherTile or a whole VoucherTilesList is shared; any other sender is
            // ignored.
            if (sender is VoucherTile)
            {
                _shareObject = sender as VoucherTile;

                ShareVoucher();
            }
            else if (sender is VoucherTilesList)
            {
                _shareObject = sender as VoucherTilesList;

                ShareVoucher();
            }
        }

        /// <summary>
        /// Method prepares o type offer date description
        /// </summary>
        /// <returns>Returns formatted type offer date description</returns>
        public static string GetVoucherDateDescription(DateTime? StartDate, DateTime EndDate)
        {
            // Future start wins over everything else. For example, with now on day 1 at 10:00 and
            // a start on day 4 at 12:00, the result is the future text with 3 days. When StartDate
            // is null, the future check is skipped.
            var now = DateTime.Now;

            if (StartDate.HasValue && StartDate.Value > now)
            {
                return string.Format(WordingExtension.Value(Str.ODPVoucherInFuture), (int)(StartDate.Value - now).TotalDays);
            }
            if (now > EndDate)
            {
                return WordingExtension.Value(Str.ODPVoucherOutdated);
            }

            // The cast truncates, so an end 1.9 days away gives 1 and the today text, while 5.5
            // days away gives 5 and the X-days text.
            var days = (int)(EndDate - now).TotalDays;
            if (days <= 1)
            {
                return WordingExtension.Value(Str.ODPVoucherToday);
            }

            return string.Format(WordingExtension.Value(Str.ODPVoucherXDays), days);
        }

        /// <inheritdoc />
        /// <summary>
        /// Method from interface
        /// </summary>
        public override async Task SetAccountCode(string code)
        {
            // Awaits a completed task only so the method stays async. It hides the account code
            // tile and retries GoToService, which passes the code to Authorize when a product
            // request already exists.
            await Task.FromResult(false);
            AccountCodeTileVisibility = false;
            GoToService(code);
        }

        /// <inheritdoc />
        /// <summary>
        /// Method for refreshing data
        /// </summary>
        public override async Task RefreshData(string authInfo = null)
        {
            // Turns progress on; ReloadData turns it off at its end.
            ExtendedChangeViewProgressState(true);
            await ReloadData();
        }

        /// <inheritdoc />
        /// <summary>
        /// Method for reloading data
        /// </summary>
        public override async Task ReloadData()
        {
            // The voucher list is replaced before reading, so a repeated reload does not duplicate
            // tiles.
            VoucherItems = new ObservableCollection<VoucherTilesList>();
            var result = await _dataBase.ReadTable<OfferProduct>();
            if (result != null)
            {
                // Relies on _offerDetails having been set by Prepare; OnAppearing returns before
                // refreshing when it is null. If the table read gives null, _offer keeps its
                // previous value.
                _offer = result.FirstOrDefault(x => x.OfferId == _offerDetails.OfferId);
            }

            // No stored row, so the offer is neither a favourite nor in the calendar.
            if (_offer == null)
            {
                _offer = _offerDetails;
                IsSaved = false;
                IsUnSaved = true;
                IsNotInCalendar = true;
                IsInCalendar = false;
                SaveOfferText = WordingExtension.Value(Str.PageOfferDetailsAddToFavourite);
            }
            else
            {
                IsSaved = _offer.IsSaved;
                IsInCalendar = _offer.IsInCalendar;
                IsUnSaved = !_offer.IsSaved;
                IsNotInCalendar = !_offer.IsInCalendar;
                SaveOfferText = WordingExtension.Value(Str.PageOfferDetailsRemoveFromFavourite);
                // Read voucher
                var voucherResult = await _dataBase.ReadTable<AppObjectOfferVoucher>();
                if (voucherResult != null)
                {
                    // Vouchers are linked to the offer through its local mId, not through the API
                    // OfferId.
                    voucherResult = voucherResult.Where(x => x.OfferLocalId == _offer.mId).ToList();
                    if (voucherResult != null && voucherResult.Count != 0)
                    {
                        // IsRecommended is updated only when stored vouchers exist for this offer.
                        IsRecommended = _offer.Type.IsOneOf(OfferType.RecommendedOffer);
                        foreach (var voucher in voucherResult)
                        {
                            CreateVoucherTile(voucher);
                        }
                    }
                }
            }

            // Reached only when there was neither a stored row nor a bundle offer.
            if (_offer == null)
            {
                ShowDefaultError();
            }
            else
            {
                Title = _offer.OfferName;
                Desc = _offer.OfferInfo;
                Banner = _offer.mOfferBanner;
                OfferDateDesc = OffersMainViewModel.GetOfferDateDescription(_offer.mStartDate, _offer.mEndDate);
                IsVoucher = _offer.mIsVoucher;

                CreateDetailsItems();
                CreateLinkItems();
                CreateContactTile();

                // The raw field is set without a notification; the final
                // ExtendedChangeViewProgressState(false) raises IsContentVisible.
                _isContentVisible = true;
                ChangeOfferCornerStatusImage();

                if (_offer.Type == OfferType.RetentionOffer)
                {
                    // Only retention offers show the honorific text obtained through the API
                    // interface.
                    RetentionOfferText = DataModel.Api.ApiAppObjects.Mob.GetAddresses.GetHonorificText(_apiInterface, false);
                }

                // Questionnaire offers mark the first link to open in the in-app web view and drop
                // the last link. With two links, the first is marked and the second removed. With
                // one link, that same link is marked and then removed, leaving none.
                if (_offer.Type == OfferType.Questionnaire && LinkItems.Any())
                {
                    LinkItems[0].HasCustomCommand = true;
                    LinkItems.RemoveAt(LinkItems.Count - 1);
                }
            }

            ExtendedChangeViewProgressState(false);
        }

        public void OnValueClicked(object sender)
        {
            // Only label taps are handled. The snackbar is shown for 2000 ms only when the
            // platform copy reports success.
            if (!(sender is Label labelSender)) return;

            if (CopyToClipboard(labelSender.Text))
            {
                App.GetContentPage().ShowSnackBar(WordingExtension.Value(Str.SNACKBAR_COPY_TO_CLIPBOARD_MESSAGE), null, null, 2000);
            }
        }

        internal async void GenerateVoucher()
        {
            ExtendedChangeViewProgressState(true);

            _analyticsService.TrackAction("Click", "Oferta", $"Oferta szczegóły {_offer.OfferId} pobierz voucher");

            // msisdn is LastUsedProduct.mSecondApiId only when there is an active user with an
            // active account and that id is not blank; otherwise it is null.
            var apiFlow = new ApiOdeVoucherPostJson
            {
                id = _offer.OfferId,
                msisdn = (_userManager.ActiveUser != null && _userManager.ActiveUser.mActiveAccount)
                    ? (string.IsNullOrWhiteSpace(LastUsedProduct.mSecondApiId)
                        ? null
                        : LastUsedProduct.mSecondApiId)
                    : null
            };

            var jsonObject = JsonConvert.SerializeObject(apiFlow);

            var result = await _apiInterface.PostJsonData<DataModel.Api.ApiJson.ODE.ApiOdeVoucherRootObject>(GlobalSettings.JsonApiOdeVoucherForOffering, jsonObject);

            // A null result and a non-200 status both show a message. The API description is
            // preferred when it is not blank.
            if (result == null)
            {
                ShowMessage(WordingExtension.Value(Str.LoadErrorDefaultContent));
            }
            else if (result.HttpStatus != 200)
            {
                ShowMessage(string.IsNullOrWhiteSpace(result.Description) ? WordingExtension.Value(Str.LoadErrorDefaultContent) : result.Description);
            }
            else
            {
                // An offer that is not yet saved is saved first. ReturnLink passes the first LINK
                // value, which makes SaveOffer ask to open it; with no LINK value, SaveOffer takes
                // its special-assent path instead.
                if (!IsSaved)
                {
                    await SaveOffer(ReturnLink(result.product.voucher));
                }

                // Each returned voucher is tagged with the offer's local id so ReloadData can find
                // it later. It is rendered as a tile, and all vouchers are stored in one batch.
                var voucherResult = result.VouchersList;

                if (voucherResult.Count > 0)
                {
                    foreach (var voucher in voucherResult)
                    {
                        voucher.OfferLocalId = _offer.mId;
                        IsRecommended = _offer.Type.IsOneOf(OfferType.RecommendedOffer);
                        CreateVoucherTile(voucher);
                    }

                    await _dataBase.SaveNewInTable(voucherResult);
                }
            }

            ExtendedChangeViewProgressState(false);
        }

        internal async void LinkVoucherTapped(string text)
        {
            if (!text.StartsWith("http"))
            {
                text = "http://" + text;
            }

            // The URI is opened only from the confirmation action. An invalid URI throws in the
            // Uri constructor and is logged instead of crashing.
            await DisplayAlertTwoButtons(string.Format(WordingExtension.Value(Str.ODPGoToLink), text), WordingExtension.Value(Str.OK), WordingExtension.Value(Str.CANCEL), () =>
            {
                try
                {
                    Device.OpenUri(new Uri(text));
                }
                catch (Exception ex)
                {
                    Log.e(null, "Error while launching uri", ex);
                }
            });
        }

        internal async void GoToLink(LinkModel dataContext)
        {
            if (dataContext != null)
            {
                var linkUrl = dataContext;

                var url = linkUrl.Url;
                if (url.StartsWith("moOde://", StringComparison.OrdinalIgnoreCase))
                {
                    _serviceUrl = url;
                    GoToService();
                }
                else
                {
                    if (url.StartsWith("phone:", StringComparison.OrdinalIgnoreCase)) 
                    {
                        var phoneNumber = url.After("phone:");
                        await DependencyService.Get<IDialer>().Dial(phoneNumber);
                        return;
                    } 

                    if (!url.StartsWith("http", StringComparison.OrdinalIgnoreCase) && !url.StartsWith("sms:", StringComparison.OrdinalIgnoreCase)
                        && !url.StartsWith("moSMS://", StringComparison.OrdinalIgnoreCase) 
                        && !url.StartsWith("phone:", StringComparison.OrdinalIgnoreCase))
                    {
                        url = "http://" + url;
                    }
                    
                    if (linkUrl.HasCustomCommand && _offer.Type == OfferType.Questionnaire)
                    {
                        await NavigationService.NavigateAsync<OneClickOfferWebViewPage>(new QuestionnaireOfferBundle(_offer.OfferName, url));
                    }
                    else
                    {
                        // Both SMS forms use the generic SMS prompt; any other link shows the link
                        // prompt with the URL filled in.
                        var msg = (url.StartsWith("sms:", StringComparison.OrdinalIgnoreCase) ||
                                url.StartsWith("moSMS://", StringComparison.OrdinalIgnoreCase))
                            ? WordingExtension.Value(Str.ODPGoToSMS)
                            : string.Format(WordingExtension.Value(Str.ODPGoToLink), url);

                        await DisplayAlertTwoButtons(msg, WordingExtension.Value(Str.OK), WordingExtension.Value(Str.CANCEL),
                            () =>
                            {
                                _analyticsService.TrackAction("Click", "Oferta", $"Oferta szczegóły {_offer.OfferId} popup {" tak"}");

                                try
                                {
                                    // moSMS links carry number and body as query parameters. The
                                    // sms: form is split by text: "sms:123&body=hi" gives number
                                    // "123" and body "hi".
                                    if (url.StartsWith("moSMS://", StringComparison.OrdinalIgnoreCase))
                                    {
                                        var urlparams = new Uri(url).DecodeQueryParameters();
                                        var body = urlparams["body"];
                                        var number = urlparams["number"];
                                        DependencyService.Get<IMessagingManager>().SendSMS(number, body);
                                    }
                                    else if (url.StartsWith("sms:", StringComparison.OrdinalIgnoreCase))
                                    {
                                        var number = url.Between("sms:", "&body=");
                                        var body = url.After("&body=");
                                        DependencyService.Get<IMessagingManager>().SendSMS(number, body);
                                    }
                                    else
                                    {
                                        Device.OpenUri(new Uri(url));
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Log.e(null, "Error while launching uri", ex);
                                }
                            },
                            () => _analyticsService.TrackAction("Click", "Oferta", $"Oferta szczegóły {_offer.OfferId} popup {" nie"}"));
                    }
                }
            }
        }

        public override void Prepare(NavigationBundle bundle)
        {
            // A bundle of any other type is ignored and leaves _offerDetails unchanged.
            if (!(bundle is OfferProductBundle productBundle)) return;

            _offerDetails = productBundle.OfferProduct;
        }

        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);

            if (_offerDetails == null) return;

            // FAB visibility, image id and view tracking run only when IsBack is not set; the data
            // refresh below runs in both cases.
            if (!IsBack)
            {
                if (_offerDetails.mIsOrange)
                {
                    ShowFab();
                }
                else
                {
                    HideFab();
                }

                ImageId = _offerDetails.OfferImageIdForCaching;

                _analyticsService.TrackView($"{_offerDetails.OfferId}");
            }

            // Check if user is prospect then hide nav icon

            if (IsProspectUser)
            {
                NavAvatarButtonIsVisible = false;
            }
            else
            {
                NavAvatarButtonIsVisible = true;
                IsAllLoaded = true;
            }

            await RefreshData();
        }

        internal override async Task OnFabItem4Pressed(bool isOffer = false, string code = "")
        {
            // A tapped anticost tile passes its own code; otherwise the first voucher group that
            // contains an anticost tile passes that anticost tile's value.
            var anticost = VoucherItems.Select(x => x.Vouchers).Where(y => y.Any(p => p.IsAnticost))
                .FirstOrDefault();
            if (!string.IsNullOrEmpty(code))
            {
                await base.OnFabItem4Pressed(true, code);
            }
            else if (anticost != null && anticost.Count > 0)
            {
                await base.OnFabItem4Pressed(true, anticost.First(p => p.IsAnticost).Value);
            }
            else
            {
                await base.OnFabItem4Pressed(true);
            }
        }

        internal override Task OnFabItem3Pressed(bool isOffer = false)
        {
            // The offer flag is always forced to true, whatever the caller passes.
            return base.OnFabItem3Pressed(true);
        }

        internal void ImageLoaded()
        {
            IsImageLoaded = true;
        }

        internal async void Call()
        {
            // The dialer is called only from the confirmation action shown after the call price
            // information.
            await DisplayAlertTwoButtons(WordingExtension.Value(Str.ODPCallPriceInfo), WordingExtension.Value(Str.OK), WordingExtension.Value(Str.CANCEL),
                () => { DependencyService.Get<IDialer>().Dial(Tel); });
        }

        internal void WriteEmail()
        {
            // Opens an email to the offer's contact address with an empty subject.
            DependencyService.Get<IMessagingManager>().SendEmail(Email, "");
        }

        internal async Task SaveOffer(string linkValue = null)
        {
            _analyticsService.TrackAction("Click", "Oferta", $"oferta szczegóły {_offer.OfferId} ulubione");
            // A row exists only while IsSaved or IsInCalendar is set. With neither flag, a new row
            // is inserted; with only the calendar flag, the row is updated. An already saved offer
            // is not written, but the UI state below is still refreshed.
            if (!_offer.IsSaved && !_offer.IsInCalendar)
            {
                _offer.IsSaved = true;
                await _dataBase.SaveNewInTable(_offer);
            }
            else if (!_offer.IsSaved)
            {
                _offer.IsSaved = true;
                await _dataBase.SaveChangesInTable(_offer);
            }

            IsSaved = _offer.IsSaved;
            IsUnSaved = !_offer.IsSaved;
            ChangeOfferCornerStatusImage();
            SaveOfferText = WordingExtension.Value(Str.PageOfferDetailsRemoveFromFavourite);

            // A voucher link leads to a prompt that opens it. Otherwise the special-assent popup
            // runs, and the saved message appears only when it reports nothing to change.
            if (linkValue != null)
            {
                await DisplayAlertTwoButtons(string.Format(WordingExtension.Value(Str.ODPSavedVoucherWitchLink), linkValue), WordingExtension.Value(Str.OK), WordingExtension.Value(Str.CANCEL),
                     () => { try { Device.OpenUri(new Uri(linkValue)); } catch (Exception ex) { Log.e(null, "Error while launching uri", ex); } });
            }
            else
            {
                var anySpecialAssentsToChange = await SpecialAssentViewModel.ShowSpecialAssentPopup(_apiInterface, this, MOSetting.SpecialAssentCountForAddingOfferToFav);
                if (!anySpecialAssentsToChange)
                {
                    ShowMessage(WordingExtension.Value(Str.ODPSavedOffer));
                }
            }
        }

        internal async Task RemoveOffer()
        {
            //first remove voucher
            var voucherResult = await _dataBase.ReadTable<AppObjectOfferVoucher>();
            if (voucherResult != null)
            {
                voucherResult = voucherResult.Where(x => x.OfferLocalId == _offer.mId).ToList();
                if (voucherResult != null)
                {
                    await _dataBase.Remove(voucherResult);
                }
            }

            VoucherItems = new ObservableCollection<VoucherTilesList>();

            _analyticsService.TrackAction("Click", "Oferta", $"oferta szczegóły {_offer.OfferId} ulubione usuń");

            // If the offer is still in the calendar, the row is kept and only the favourite flag
            // is cleared. Otherwise the row is deleted.
            if (_offer.IsSaved && _offer.IsInCalendar)
            {
                _offer.IsSaved = false;
                await _dataBase.SaveChangesInTable(_offer);
            }
            else
            {
                await _dataBase.Remove(_offer);
                _offer.IsSaved = false;
            }

            IsSaved = _offer.IsSaved;
            IsUnSaved = !_offer.IsSaved;
            IsRecommended = false;
            ChangeOfferCornerStatusImage();
            SaveOfferText = WordingExtension.Value(Str.PageOfferDetailsAddToFavourite);
            ShowMessage(WordingExtension.Value(Str.ODPRemovedOffer));
        }

        private async void ShareVoucher()
        {
            var voucherTile = _shareObject as VoucherTile;

            // Shares the tile's value, or for a group the value of its first tile, with the app
            // name as title.
            var data = voucherTile != null ? voucherTile.Value : (_shareObject as VoucherTilesList).Vouchers.FirstOrDefault().Value;
            var response = await CrossShare.Current.Share(new Plugin.Share.Abstractions.ShareMessage
            {
                Title = WordingExtension.Value(Str.vAppNameBoxText),
                Text = data
            });
        }

        private async void ShowMessage(string message)
        {
            // Fire-and-forget wrapper, so callers continue without waiting for the alert to close.
            await DisplayAlert(message);
        }

        private async void GoToService(string authInfo = null)
        {
            try
            {
                var uri = new Uri(_serviceUrl);
                string productType = uri.Host;
                var urlparams = uri.DecodeQueryParameters();
                string productID = urlparams["productID"];
                string packageID = urlparams["packageID"];
                if (string.IsNullOrEmpty(productID) || string.IsNullOrEmpty(packageID))
                {
                    ShowSnackBar(WordingExtension.Value(Str.PageOfferDetailServiceNotFound), null, null, 4000);
                    return;
                }

                // The first call takes the cached API object or builds a new one from
                // mSecondApiId. Later calls only re-authorize, and only when authInfo is given.
                if (_productAPI == null)
                {
                    _productAPI = _apiInterface.LoadData(ApiDataTypes.M_GET_PRODUCT_DATA) as GetProductData;
                    if (_productAPI == null) _productAPI = new GetProductData(LastUsedProduct.mSecondApiId);
                }
                else
                {
                    if (authInfo != null)
                    {
                        _productAPI.Authorize(authInfo);
                    }
                }

                ExtendedChangeViewProgressState(true);
                DataModel.Api.ApiBaseObject result = await _apiInterface.GetData(_productAPI);
                // If the result is not a GetProductData, _productAPI becomes null and ShowError
                // receives null.
                _productAPI = result as GetProductData;
                ExtendedChangeViewProgressState(false);

                if (_productAPI != null)
                {
                    // Cached data counts as usable even when the error code is not zero.
                    if (_productAPI.ApiDataError.ErrorCode == 0 || _productAPI.ApiDataError.CachedData)
                    {
                        var type = ApiBase.productProductType.service;
                        if (productType == "recharge")
                        {
                            type = ApiBase.productProductType.recharge;
                        }
                        else if (productType == "group")
                        {
                            type = ApiBase.productProductType.group;
                        }

                        var product = _productAPI.FindProduct(productID, packageID, type);
                        if (product != null)
                        {
                            // Cleared only after a product is found, so a later SetAccountCode
                            // retry still has the link.
                            _serviceUrl = string.Empty;
                            await NavigationService.NavigateAsync<ServiceDetailsPageMob>(new ProductBundle(product));
                            return;
                        }

                        ShowSnackBar(WordingExtension.Value(Str.PageOfferDetailServiceNotFound), null, null, 4000);
                        return;
                    }
                }

                ShowError(_productAPI);
            }
            catch (Exception e)
            {
                // Any failure, including an unparsable URI or missing query keys, is logged.
                // Progress is turned off and a generic snackbar is shown for 4000 ms.
                Log.e(this, "Error while going to service detail from offers", e);
                ExtendedChangeViewProgressState(false);
                ShowSnackBar(WordingExtension.Value(Str.LoadErrorDefaultContent), null, null, 4000);
            }
        }

        private void ExtendedChangeViewProgressState(bool isProgress)
        {
            // Raises IsContentVisible on every progress change, because that property is computed
            // from progress state.
            ChangeViewProgressState(isProgress);
            OnPropertyChanged(nameof(IsContentVisible));
        }

        private void ChangeOfferCornerStatusImage()
        {
            // Picks one of four icon names from mIsOrange and IsSaved; the calendar flag does not
            // affect the icon.
            if (_offer.mIsOrange)
            {
                if (IsSaved)
                {
                    OfferStatusImageSource = "favorite_on";
                }
                else
                {
                    OfferStatusImageSource = "favorite_off";
                }
            }
            else
            {
                if (IsSaved)
                {
                    OfferStatusImageSource = "partnerskie_blue_saved";
                }
                else
                {
                    OfferStatusImageSource = "partnerskie_blue";
                }
            }
        }

        private void ShowDefaultError()
        {
            // Fills the error tile; the error becomes visible, which also hides content through
            // IsContentVisible.
            ErrorData = new TileErrorData(WordingExtension.Value(Str.LoadErrorDefaultTitle),
                WordingExtension.Value(Str.OfferAcceptanceInfo), false);

            ErrorVisibility = true;
        }

        private void CreateVoucherTile(AppObjectOfferVoucher voucher)
        {
            // The tile's link command opens its own value through the confirmation in
            // LinkVoucherTapped.
            var tile = new VoucherTile
            {
                LinkVoucherButtonTappedCommand = new Command<VoucherTile>(x => LinkVoucherTapped(x.Value)),
                VoucherDateDesc = GetVoucherDateDescription(voucher.StartDate, voucher.EndDate),
                Value = voucher.VoucherValue
            };

            // Comparisons are exact and case-sensitive. Any unmatched type becomes a plain-text
            // tile and overwrites _voucherCode. Anticost tiles route their value to
            // OnFabItem4Pressed.
            if (voucher.VoucherPresantationType.Equals("QRCODE"))
            {
                tile.IsQRCode = true;
            }
            else if (voucher.VoucherPresantationType.Equals("BARCODE"))
            {
                tile.IsBarcode = true;
            }
            else if (voucher.VoucherPresantationType.Equals("LINK"))
            {
                tile.IsLink = true;
            }
            else if (voucher.VoucherPresantationType.Equals("ANTICOST"))
            {
                tile.IsAnticost = true;
                tile.CallAnticostButtonTappedCommand = new Command<VoucherTile>(
                    async x => await OnFabItem4Pressed(true, x.Value));
            }
            else
            {
                tile.IsChar = true;
                _voucherCode = tile.Value;
            }

            // A tile joins an existing non-link group with the same non-zero VoucherId; otherwise
            // it starts a new group. A link tile always gets its own group. For example, QR then
            // barcode then text yields [text, barcode, QR]; text then QR then barcode yields the
            // same order, because the barcode goes to index 1.
            var item = VoucherItems.FirstOrDefault(x => x.VoucherId == voucher.VoucherId && !x.IsLink);

            if (item != null && voucher.VoucherId != 0)
            {
                if (tile.IsLink)
                {
                    VoucherItems.Add(new VoucherTilesList
                    {
                        Vouchers = new ObservableCollection<VoucherTile> { tile },
                        IsLink = tile.IsLink,
                        VoucherId = voucher.VoucherId
                    });
                }
                else if (tile.IsChar)
                {
                    item.Vouchers.Insert(0, tile);
                }
                else
                {
                    if (item.Vouchers.Count == 2 && tile.IsBarcode)
                    {
                        item.Vouchers.Insert(1, tile);
                    }
                    else if (item.Vouchers.Count == 1 && item.Vouchers[0].IsQRCode && tile.IsBarcode)
                    {
                        item.Vouchers.Insert(0, tile);
                    }
                    else
                    {
                        item.Vouchers.Add(tile);
                    }
                }
            }
            else
            {
                VoucherItems.Add(new VoucherTilesList
                {
                    Vouchers = new ObservableCollection<VoucherTile> { tile },
                    IsLink = tile.IsLink,
                    VoucherId = voucher.VoucherId
                });
            }
        }

        private void CreateContactTile()
        {
            // Updates the contact fields and raises the three computed visibility properties that
            // depend on them.
            Tel = _offer.mTel;
            Email = _offer.mEmail;
            OnPropertyChanged(nameof(IsNumberVisible));
            OnPropertyChanged(nameof(IsEmailVisible));
            OnPropertyChanged(nameof(IsContactVisible));
        }

        private void CreateLinkItems()
        {
            // Adds up to four links that have both a title and a URL. The first one added uses
            // AccentStyle and later ones OutlineStyle; with only link 2 and link 4, link 2 is
            // accent and link 4 is outline.
            LinkItems = new ObservableCollection<LinkModel>();

            if (!string.IsNullOrWhiteSpace(_offer.mLinkText1) && !string.IsNullOrWhiteSpace(_offer.mLink1))
            {
                LinkItems.Add(new LinkModel(this)
                {
                    Title = _offer.mLinkText1,
                    Url = _offer.mLink1,
                    Style = Common.GetResources<Style>("AccentStyle")
                });
            }

            if (!string.IsNullOrWhiteSpace(_offer.mLinkText2) && !string.IsNullOrWhiteSpace(_offer.mLink2))
            {
                LinkItems.Add(new LinkModel(this)
                {
                    Title = _offer.mLinkText2,
                    Url = _offer.mLink2,
                    Style = LinkItems.Count == 0 ? Common.GetResources<Style>("AccentStyle") : Common.GetResources<Style>("OutlineStyle")
                });
            }

            if (!string.IsNullOrWhiteSpace(_offer.mLinkText3) && !string.IsNullOrWhiteSpace(_offer.mLink3))
            {
                LinkItems.Add(new LinkModel(this)
                {
                    Title = _offer.mLinkText3,
                    Url = _offer.mLink3,
                    Style = LinkItems.Count == 0 ? Common.GetResources<Style>("AccentStyle") : Common.GetResources<Style>("OutlineStyle")
                });
            }

            if (!string.IsNullOrWhiteSpace(_offer.mLinkText4) && !string.IsNullOrWhiteSpace(_offer.mLink4))
            {
                LinkItems.Add(new LinkModel(this)
                {
                    Title = _offer.mLinkText4,
                    Url = _offer.mLink4,
                    Style = LinkItems.Count == 0 ? Common.GetResources<Style>("AccentStyle") : Common.GetResources<Style>("OutlineStyle")
                });
            }
        }

        private void CreateDetailsItems()
        {
            // Keeps up to four detail lines in order, skipping blank ones.
            DetailsItems = new ObservableCollection<string>();
            if (!string.IsNullOrWhiteSpace(_offer.OfferDetails1))
            {
                DetailsItems.Add(_offer.OfferDetails1);
            }
            if (!string.IsNullOrWhiteSpace(_offer.OfferDetails2))
            {
                DetailsItems.Add(_offer.OfferDetails2);
            }
            if (!string.IsNullOrWhiteSpace(_offer.OfferDetails3))
            {
                DetailsItems.Add(_offer.OfferDetails3);
            }
            if (!string.IsNullOrWhiteSpace(_offer.OfferDetails4))
            {
                DetailsItems.Add(_offer.OfferDetails4);
            }
        }

        private static bool CopyToClipboard(string valueToCopy)
        {
            return DependencyService.Get<IPlatformUtils>().CopyToClipboard(valueToCopy);
        }

        /// <summary>
        /// Returns the first value whose presentation type is exactly "LINK", or null when there is
        /// none.
        /// </summary>
        private string ReturnLink(DataModel.Api.ApiJson.ODE.ApiOdeVoucher voucher)
        {
            foreach (var value in voucher.voucherValues)
            {
                if (value.VoucherPresentationType == "LINK")
                {
                    return value.VoucherValue;
                }
            }
            return null;
        }

        private async void SaveInCalendar()
        {
            // Permission is checked first. On denial, an alert offers the app settings and nothing
            // is stored.
            _analyticsService.TrackAction("Click", "Oferta", $"oferta kalendarz {_offer.OfferId} TAK");

            var permissions = await Common.CheckAndRequestPermissions(Permission.Calendar);

            if (!permissions)
            {
                await DisplayAlert(WordingExtension.Value(Str.CalendarPermissionNeeded), WordingExtension.Value(Str.INFORMATION_TITLE),
                    WordingExtension.Value(Str.GoToAppSettings), null,
                    () => { CrossPermissions.Current.OpenAppSettings(); });
                return;
            }

            // Same insert-or-update rule as SaveOffer, this time for the calendar flag.
            if (!_offer.IsSaved && !_offer.IsInCalendar)
            {
                _offer.IsInCalendar = true;
                await _dataBase.SaveNewInTable(_offer);
            }
            else if (!_offer.IsInCalendar)
            {
                _offer.IsInCalendar = true;
                await _dataBase.SaveChangesInTable(_offer);
            }

            IsInCalendar = _offer.IsInCalendar;
            IsNotInCalendar = !_offer.IsInCalendar;

            // iOS goes to the reminder page. Other platforms create a one-time alarm, only if an
            // alarm service is registered.
            if (Device.RuntimePlatform == Device.iOS)
            {
                await NavigationService.NavigateAsync<ReminderPage>(new ReminderBundle(Title,
                    ViewModel.CommonModel.ReminderViewModel.RemainderType.Offer));
            }
            else
            {
                DependencyService.Get<ICalendarAlarmUtil>()?.CreateAlarm(Title, CalendarFrequently.ONCE);
            }
        }

        private async void RemoveFromCalendar()
        {
            _analyticsService.TrackAction("Click", "Oferta", $"oferta kalendarz {_offer.OfferId} NIE");

            // If the offer is still a favourite, the row is updated; otherwise it is deleted. When
            // the calendar flag was already clear, nothing is written.
            if (_offer.IsSaved && _offer.IsInCalendar)
            {
                _offer.IsInCalendar = false;
                await _dataBase.SaveChangesInTable(_offer);
            }
            else if (_offer.IsInCalendar)
            {
                _offer.IsInCalendar = false;
                await _dataBase.Remove(_offer);
            }

            IsInCalendar = _offer.IsInCalendar;
            IsNotInCalendar = !_offer.IsInCalendar;
            ChangeOfferCornerStatusImage();
            ShowMessage(WordingExtension.Value(Str.DeletedFromCalendarTab));

            // Deletes every stored calendar entry for this OfferId, and removes its device event
            // first when an event id is recorded.
            var result = await _dataBase.ReadTable<OffersInCalendar>();
            foreach (var offer in result)
            {
                if (offer.OfferId == _offer.OfferId)
                {
                    if (offer.EventId != null)
                    {
                        DependencyService.Get<ICalendarAlarmUtil>()?.DeleteEvent(offer.EventId);
                    }
                    await _dataBase.Remove(offer);
                }
            }
        }

        private async void ShareOffer(string title, string text)
        {
            string banner = Banner;

            string filePath = null;

            ExtendedChangeViewProgressState(true);

            try
            {
                // The banner is saved to a file named by IMAGE_NAME and shared with title and
                // text. A null path shows a snackbar instead.
                filePath = await _apiInterface.SaveFileUrl(banner, false, IMAGE_NAME);

                if (filePath != null)
                {
                    await DependencyService.Get<IPlatformUtils>().ShareOffer(title, text, filePath);
                }
                else
                {
                    ShowSnackBar(WordingExtension.Value(Str.PAGE_OFFERDETAILS_SNACKBAR), null, null, 4000);
                }
            }
            catch (TypeAccessException)
            {
                await DisplayAlert(WordingExtension.Value(Str.StorageTurnOffInSettings), null,
                    WordingExtension.Value(Str.LabelGoToSettings), null,
                    () => DependencyService.Get<IPlatformUtils>().ShowAppSettings());
            }
            catch (Exception)
            {
                ShowSnackBar(WordingExtension.Value(Str.ShareImageError), null, null, 4000);
            }
            finally
            {
                // Progress is cleared on every path, including failures.
                ExtendedChangeViewProgressState(false);
            }
        }

        private string SetImage()
        {
            if (_image == null && !string.IsNullOrEmpty(Banner))
            {
                string source = Banner;
                if (source.StartsWith("http://") || source.StartsWith("https://") || source.StartsWith("www."))
                {
                    var urlAddress = new Uri(source.StartsWith("www.") ? "http://" + source : source, UriKind.Absolute);
                    _image = ImageSource.FromUri(urlAddress);
                }
                else
                {
                    if (source.EndsWith(".png"))
                    {
                        // Local .png names are returned without caching, so each Image read takes
                        // this path again.
                        return source;
                    }

                    try
                    {
                        // Base64 decoding is deferred until the stream is requested. A decoding
                        // failure is logged and yields a null stream instead of throwing.
                        _image = ImageSource.FromStream(() =>
                        {
                            try
                            {
                                return new MemoryStream(Convert.FromBase64String(source));
                            }
                            catch (Exception e)
                            {
                                Log.e(null, "Error while creating BitmapImage from Base64 string2.", e);
                            }
                            return null;
                        });
                    }
                    catch (Exception exception)
                    {
                        Log.e(null, "Error while creating BitmapImage from Base64 string.", exception);
                    }
                }
            }
            return string.Empty;
        }
    }
}
