/*
 * Drives the details screen for one offer: it fills bindable text, banner image, details, link
 * buttons and contact data from the offer and groups the account's stored vouchers for it into
 * tiles. Prepare stores the offer, then OnAppearing calls RefreshData and ReloadData, which copies
 * it into _offer for the handlers to use. The first link button calls GenerateVoucher, which posts
 * a voucher request, adds the returned vouchers as tiles, follows the link and saves them locally.
 * GoToLink routes a link to service details, a questionnaire web view, SMS or the browser, by its
 * scheme. _voucherCode, set by plain-text tiles, feeds SMS sending and voucher sharing.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using QuareLix.DataModel;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.Api.ApiJson.ODE;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.DataModel.DataBase;
using QuareLix.DataModel.UserLayer;
using QuareLix.Enums;
using QuareLix.Navigation.Bundle;
using QuareLix.Services;
using QuareLix.Tiles;
using QuareLix.Utils;
using QuareLix.Utils.Extensions;
using QuareLix.Utils.Interfaces;
using QuareLix.View.CommonPages;
using QuareLix.View.Mob.Services;
using QuareLix.ViewModel.CommonModel;
using Newtonsoft.Json;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Plugin.Share;
using Plugin.Share.Abstractions;
using Xamarin.Forms;

namespace QuareLix.ViewModel.System.OffersViewModels
{
    public class OfferExtraViewModel : BaseViewModel
    {
        #region Fields

        /// <summary>
        /// Offer received through Prepare; ReloadData copies it into _offer on every reload, so the
        /// handlers always work on the offer most recently passed in.
        /// </summary>
        private AppObjectOfferProduct _offerDetails;
        /// <summary>
        /// Offer the screen currently shows; it stays null until the first ReloadData, and the
        /// share commands, GenerateVoucher and the calendar methods read it without a check.
        /// </summary>
        private AppObjectOfferProduct _offer { get; set; }
        /// <summary>
        /// Value of the most recent plain-text voucher tile built by CreateVoucherTile. It is the
        /// SMS body in GoToLink and the share description argument. While it is null,
        /// GenerateVoucher shows the server error instead of following the link.
        /// </summary>
        private string _voucherCode;
        private string _offerStatusImageSource = "";
        private string _saveOfferText = string.Empty;
        private string _tel = string.Empty;
        private string _email = string.Empty;
        /// <summary>
        /// Service link set by GoToLink for the moOde scheme and parsed by GoToService. Only a
        /// successful navigation clears it, so a later SetAccountCode retries the same link.
        /// </summary>
        private string _serviceUrl = string.Empty;
        private string _title = string.Empty;
        private string _banner = string.Empty;
        private string _desc = string.Empty;
        private string _offerDateDesc = string.Empty;
        private string _retentionOfferText = string.Empty;
        private bool _isContentVisible;
        private ObservableCollection<LinkModel> _linkItems = new ObservableCollection<LinkModel>();
        private ObservableCollection<VoucherTilesList> _voucherItems = new ObservableCollection<VoucherTilesList>();
        private ObservableCollection<string> _detailsItems = new ObservableCollection<string>();
        private ImageSource _image;
        /// <summary>
        /// File name under which SaveFileUrl stores the downloaded banner before it goes to the
        /// platform share dialog.
        /// </summary>
        private const string IMAGE_NAME = "share.png";
        private string _imageId;
        private bool _isRecommended;
        private bool _isImageLoaded;
        private bool _isVoucher;
        /// <summary>
        /// Tile or tile list picked in EmailVoucher; ShareVoucher reads it straight after, so
        /// EmailVoucher must set it first.
        /// </summary>
        private object _shareObject { get; set; }

        #endregion


        #region Commands

        public ICommand SaveCommand { get; protected set; }
        public ICommand ShareCommand { get; protected set; }
        public ICommand GenerateVoucherCommand { get; protected set; }
        public ICommand CallCommand { get; protected set; }
        public ICommand EmailCommand { get; protected set; }
        public ICommand CalendarCommand { get; protected set; }
        public ICommand ShareVoucherCommand { get; protected set; }

        #endregion

        #region Properties
        private bool _isProspectUser;

        /// <summary>
        /// Set in the constructor from the active user's type; OnAppearing reads it again to decide
        /// the avatar button's visibility.
        /// </summary>
        public bool IsProspectUser { get { return _isProspectUser; } set { SetProperty(ref _isProspectUser, value); } }
        /// <summary>
        /// Always true, so the base view model treats this page as having a floating action button;
        /// OnAppearing then shows or hides it per offer.
        /// </summary>
        protected override bool HasFabInternal
        {
            get
            {
                return true;
            }
        }
        public string Email
        {
            get
            {
                return _email;
            }

            set
            {
                SetProperty(ref _email, value);
            }
        }

        /// <summary>
        /// Derived from Tel and never raised by the Tel setter; CreateContactTile raises it, and
        /// the two below, by name after setting Tel and Email.
        /// </summary>
        public bool IsNumberVisible
        {
            get { return !string.IsNullOrWhiteSpace(Tel); }
        }

        public bool IsEmailVisible
        {
            get { return !string.IsNullOrWhiteSpace(Email); }
        }

        /// <summary>
        /// True when at least one channel exists, e.g. an empty Tel and a set Email give true and
        /// show the contact section.
        /// </summary>
        public bool IsContactVisible
        {
            get { return IsNumberVisible || IsEmailVisible; }
        }
        public ObservableCollection<LinkModel> LinkItems
        {
            get
            {
                return _linkItems;
            }

            set
            {
                SetProperty(ref _linkItems, value);
            }
        }

        public ObservableCollection<VoucherTilesList> VoucherItems
        {
            get
            {
                return _voucherItems;
            }

            set
            {
                SetProperty(ref _voucherItems, value);
            }
        }

        public ObservableCollection<string> DetailsItems
        {
            get
            {
                return _detailsItems;
            }

            set
            {
                SetProperty(ref _detailsItems, value);
            }
        }

        public bool IsImageLoaded
        {
            get { return _isImageLoaded; }
            set
            {
                SetProperty(ref _isImageLoaded, value);
            }
        }
        public string Title
        {
            get
            {
                return _title;
            }

            set
            {
                SetProperty(ref _title, value);
            }
        }

        public string Banner
        {
            get
            {
                return _banner;
            }

            set
            {
                // Image is derived from the banner text, so a real change also raises Image. The
                // Image getter builds a new source only while _image is still null.
                if (SetProperty(ref _banner, value))
                {
                    OnPropertyChanged(nameof(Image));
                }
            }
        }

        public string Desc
        {
            get
            {
                return _desc;
            }

            set
            {
                SetProperty(ref _desc, value);
            }
        }

        public string OfferDateDesc
        {
            get
            {
                return _offerDateDesc;
            }

            set
            {
                SetProperty(ref _offerDateDesc, value);
            }
        }

        public string RetentionOfferText
        {
            get
            {
                return _retentionOfferText;
            }

            set
            {
                SetProperty(ref _retentionOfferText, value);
            }
        }

        public bool IsVoucher
        {
            get
            {
                return _isVoucher;
            }

            set
            {
                SetProperty(ref _isVoucher, value);
            }
        }

        public bool IsRecommended
        {
            get
            {
                return _isRecommended;
            }

            set
            {
                SetProperty(ref _isRecommended, value);
            }
        }

        public string OfferStatusImageSource
        {
            get
            {
                return _offerStatusImageSource;
            }

            set
            {
                SetProperty(ref _offerStatusImageSource, value);
            }
        }

        /// <summary>
        /// Content shows only after ReloadData sets the field and while neither the progress nor
        /// the error state is on. Those two states change elsewhere, which is why
        /// ExtendedChangeViewProgressState raises this property.
        /// </summary>
        public bool IsContentVisible
        {
            get
            {
                return _isContentVisible && !ProgressVisibility && !ErrorVisibility;
            }

            set
            {
                SetProperty(ref _isContentVisible, value);
            }
        }

        public string SaveOfferText
        {
            get
            {
                return _saveOfferText;
            }

            set
            {
                SetProperty(ref _saveOfferText, value);
            }
        }

        public string ImageId
        {
            get
            {
                return _imageId;
            }

            set
            {
                SetProperty(ref _imageId, value);
            }
        }

        public string Tel
        {
            get
            {
                return _tel;
            }

            set
            {
                SetProperty(ref _tel, value);
            }
        }

        public ImageSource Image
        {
            get
            {
                if (_image == null)
                {
                    if(!string.IsNullOrEmpty(Banner))
                    {
                        var imageSrc = Banner;
                        if (imageSrc.StartsWith("http://") || imageSrc.StartsWith("https://") || imageSrc.StartsWith("www."))
                        {
                            if (imageSrc.StartsWith("www."))
                            {
                                imageSrc = "http://" + imageSrc;
                            }
                            // A malformed address makes this Uri constructor throw
                            // UriFormatException.
                            var uri = new Uri(imageSrc, UriKind.Absolute);
                            _image = ImageSource.FromUri(uri);
                        }
                        else
                        {
                            if(imageSrc.EndsWith(".png"))
                            {
                                return imageSrc;
                            }
                            try
                            {
                            // The delegate runs only when the image is loaded, so decode errors
                            // surface inside it and make it return null; the outer catch only
                            // covers creating the source.
                            _image = ImageSource.FromStream(() =>
                            {
                                try
                                {
                                    return new MemoryStream(Convert.FromBase64String(imageSrc));
                                }
                                catch (Exception ex)
                                {
                                    Log.e(null, "Error while creating BitmapImage from Base64 string2.", ex);
                                    return null;
                                }
                            });
                            }
                            catch (Exception ex)
                            {
                                Log.e(null, "Error while creating BitmapImage from Base64 string.", ex);
                            }
                        }
                    }
                }
                return _image;
            }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Prospect users get no avatar button and leave IsAllLoaded untouched; all others get the
        /// button and IsAllLoaded set. The command lambdas read _offer only when invoked, so they
        /// rely on ReloadData having run.
        /// </summary>
        public OfferExtraViewModel()
        {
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
            _defaultPageTag = GlobalSettings.OFFER_TAG;

            ShareCommand = new Command(() =>
            {
                ((IAnalyticsHandler)_analyticsService).TrackAction("Click", "Oferta", String.Format("oferta szczegóły {0} udostępnij", _offer.OfferId));
                // Shares the banner image with the application name as title and the configured
                // share address as text, through ShareOffer.
                ShareOffer(Str.vAppNameBoxText.Value(), GlobalSettings.ShareMOUrl);
            });

            EmailCommand = new Command(() =>
                {
                    WriteEmail();
                });

            CallCommand = new Command(() =>
                {
                    Call();
                });

            ShareVoucherCommand = new Command(() =>
                {
                    // Titles the share with the offer name and formats _voucherCode into the
                    // description. The code is null until CreateVoucherTile has built a plain-text
                    // tile.
                    ShareOffer(_offer.OfferName, Str.PAGE_OFFERDETAILS_SHAREVOUCHER_DESCRIPTION.Value(_voucherCode));
                });
            _defaultPageTag = GlobalSettings.OFFER_TAG;
        }
        #endregion

        /// <summary>
        /// Takes either one tile or a whole tile list from the view and ignores any other sender.
        /// ShareVoucher then opens the system share dialog with the voucher value, not an e-mail
        /// composer.
        /// </summary>
        public void EmailVoucher(object sender)
        {
            if (sender is VoucherTile)
            {
                _shareObject = (sender as VoucherTile);
                ShareVoucher();
            }
            else if (sender is VoucherTilesList)
            {
                _shareObject = (sender as VoucherTilesList);
                ShareVoucher();
            }
        }

        /// <summary>
        /// Compares against the current local time. A start still ahead gives the days until start,
        /// a passed end gives the outdated text, at most one whole day left gives the today text,
        /// and more gives the day count. The int cast truncates, e.g. 1 day 20 hours left gives 1
        /// and so the today text, and 2 days 3 hours gives 2.
        /// </summary>
        public static string GetVoucherDateDescription(DateTime? StartDate, DateTime EndDate)
        {
            var now = DateTime.Now;
            if(StartDate != null && StartDate > now)
            {
                // The truncation also applies here, e.g. a start 3.6 days ahead shows 3 and one
                // under a day ahead shows 0.
                return string.Format(Str.ODPVoucherInFuture.Value(), (int)(StartDate.Value - now).TotalDays);
            }
            else if (now > EndDate)
            {
                return Str.ODPVoucherOutdated.Value();
            }
            else
            {
                int days = (int)(EndDate - now).TotalDays;
                return days <= 1 ? Str.ODPVoucherToday.Value() : string.Format(Str.ODPVoucherXDays.Value(), days);
            }
        }

        /// <summary>
        /// Awaits an already finished task, so the rest runs synchronously. It hides the account
        /// code tile and calls GoToService with the code as authorization info, reusing _serviceUrl
        /// from the earlier GoToLink.
        /// </summary>
        public override async Task SetAccountCode(string code)
        {
            await Task.FromResult(false);

            AccountCodeTileVisibility = false;
            GoToService(code);
        }

        public override async Task RefreshData(string authInfo = null)
        {
            // Progress goes on here; ReloadData turns it off at its end, including when it shows
            // the error.
            ExtendedChangeViewProgressState(true);
            await ReloadData();
        }

        /// <summary>
        /// Rebuilds the whole screen from _offerDetails. VoucherItems is replaced first, so tiles
        /// from earlier reloads never pile up. Stored vouchers become tiles before the text,
        /// details, links and contact data are filled.
        /// </summary>
        public override async Task ReloadData()
        {

            VoucherItems = new ObservableCollection<VoucherTilesList>();
            _offer = _offerDetails;

            var vouchers = await _dataBase.ReadTable<AppObjectOfferVoucher>();

            if (vouchers != null)
            {
                // Keeps only vouchers stored for this offer and the current account.
                // GenerateVoucher stamps both fields before saving, so newly fetched vouchers
                // match here on the next reload.
                vouchers = vouchers
                            .Where(x => x.OfferLocalId == _offer.OfferId && x.AccountId == _userManager.ActiveUser.CurrentUserAccId)
                                    .ToList();

                if (vouchers != null && vouchers.Count != 0)
                {
                    // IsRecommended is only updated when stored vouchers exist for the offer;
                    // otherwise it keeps its earlier value.
                    IsRecommended = _offer.Type.IsOneOf(OfferType.RecommendedOffer);
                    foreach (var voucher in vouchers)
                    {
                        CreateVoucherTile(voucher);
                    }
                }
            }

            if (_offer == null)
            {
                // A missing offer shows the default error tile, which also hides the content
                // through IsContentVisible.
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

                // Set through the field, so no change is raised here; the
                // ExtendedChangeViewProgressState(false) call at the end raises IsContentVisible.
                _isContentVisible = true;

                if (_offer.Type == OfferType.RetentionOffer)
                {
                    RetentionOfferText = GetAddresses.GetHonorificText(_apiInterface);
                }


                // For questionnaires the first link is flagged for the in-app questionnaire view
                // in GoToLink and the last link is dropped. With a single link that same link is
                // flagged and then removed, leaving no buttons.
                if(_offer.Type == OfferType.Questionnaire && LinkItems.Any())
                {
                    LinkItems[0].HasCustomCommand = true;
                    LinkItems.RemoveAt(LinkItems.Count - 1);
                }
            }
            ExtendedChangeViewProgressState(false);
        }

        /// <summary>
        /// Copies the tapped label's text. The snackbar appears only when the platform copy reports
        /// success, and senders that are not labels are ignored.
        /// </summary>
        public void OnValueClicked(object sender)
        {
            var label = sender as Xamarin.Forms.Label;
            if (label == null) return;
            if (CopyToClipboard(label.Text))
            {
                App.GetContentPage()
                   .ShowSnackBar(Str.SNACKBAR_COPY_TO_CLIPBOARD_MESSAGE.Value());
            }
        }

        /// <summary>
        /// Posts the offer id to the voucher endpoint, adding the last used product's secondary id
        /// when the active user has an active account and that id is not blank. A null response
        /// shows the default load error. A description with a non-200 status follows the link if a
        /// plain-text code is known, else shows the description. Otherwise the returned vouchers
        /// become tiles, the link is followed and they are saved.
        /// </summary>
        internal async void GenerateVoucher(LinkModel dataContext)
        {
            ExtendedChangeViewProgressState(true);
            ((IAnalyticsHandler)_analyticsService).TrackAction("Click", "Oferta", "Oferta szczegóły {0} pobierz voucher");
            var voucherPost = new ApiOdeVoucherPostJson();
            voucherPost.id = _offer.OfferId;

            if (_userManager.ActiveUser != null && _userManager.ActiveUser.mActiveAccount)
                voucherPost.msisdn = (string.IsNullOrWhiteSpace(LastUsedProduct.mSecondApiId)) ? null : LastUsedProduct.mSecondApiId;

            string body = JsonConvert.SerializeObject(voucherPost);
            var response = await _apiInterface.PostJsonData<ApiOdeVoucherRootObject>(GlobalSettings.JsonApiOdeVoucherForOffering, body);

            if (response == null)
            {
                ShowMessage(Str.LoadErrorDefaultContent.Value());
            }
            else if (!string.IsNullOrWhiteSpace(response.Description) && response.HttpStatus != 200)
            {
                // A code from an earlier voucher lets the user go on to the link even though the
                // server refused a new voucher.
                if(_voucherCode != null)
                {
                    GoToLink(dataContext);
                }
                else
                {
                    ShowMessage(response.Description);
                }
            }
            else
            {
                var vouchers = response.VouchersList;
                // An empty list changes nothing on screen apart from ending the progress state
                // below.
                if (vouchers.Count > 0)
                {
                    foreach (var voucher in vouchers)
                    {
                        // Stamping offer and account here is what lets the ReloadData filter find
                        // these vouchers after they are saved.
                        voucher.OfferLocalId = _offer.OfferId;
                        voucher.AccountId = _userManager.ActiveUser.CurrentUserAccId;
                        IsRecommended = _offer.Type.IsOneOf(OfferType.RecommendedOffer);
                        CreateVoucherTile(voucher);
                    }

                    // GoToLink is async void, so it runs until its first await and then this
                    // method continues with the database save.
                    GoToLink(dataContext);
                    await _dataBase.SaveNewInTable(vouchers);

                }
            }
            ExtendedChangeViewProgressState(false);
        }

        internal async void LinkVoucherTapped(string text)
        {
            if(!text.StartsWith("http"))
            {
                text = "http://" + text;
            }
            await DisplayAlertTwoButtons(string.Format(Str.ODPGoToLink.Value(), text),
                                 Str.OK.Value(),
                                 Str.CANCEL.Value(), () => {
                                     try
                                     {
                                         Device.OpenUri(new Uri(text));
                                     }
                                     catch (Exception ex)
                                     {
                                         Utils.Log.e(null, "Error while launching uri", ex);
                                     }

                                 });    
        }

        internal async void GoToLink(LinkModel dataContext)
        {
            if (dataContext != null)
            {
                var link = dataContext;
                var url = link.Url;
                // The link is kept in _serviceUrl so SetAccountCode can retry it after the user
                // supplies an account code.
                if (url.StartsWith("moOde://", StringComparison.OrdinalIgnoreCase))
                {
                    _serviceUrl = url;
                    GoToService();
                    return;
                }
                if (!url.StartsWith("http", StringComparison.OrdinalIgnoreCase) && !url.StartsWith("sms:", StringComparison.OrdinalIgnoreCase) && !url.StartsWith("moSMS://", StringComparison.OrdinalIgnoreCase))
                {
                    url = "http://" + url;
                }

                if(link.HasCustomCommand && _offer.Type == OfferType.Questionnaire)
                {
                    await NavigationService.NavigateAsync<OneClickOfferWebViewPage>(new QuestionnaireOfferBundle(_offer.OfferName, url));
                    return;
                }

                var analytics = string.Format(Str.ODPGoToLink.Value(), url);

                if (url.StartsWith("sms:", StringComparison.OrdinalIgnoreCase) || url.StartsWith("moSMS://", StringComparison.OrdinalIgnoreCase))
                {
                    analytics = Str.ODPGoToSMS.Value();
                }

                try
                {
                    if (url.StartsWith("moSMS://", StringComparison.OrdinalIgnoreCase))
                    {
                        // The phone number comes from the number query parameter of the moSMS
                        // link.
                        var queryString = UriExtensions.DecodeQueryParameters(new Uri(url));

                        var voucherText = _voucherCode ;
                        var number = queryString["number"];
                        DependencyService.Get<IMessagingManager>().SendSMS(number, voucherText);
                    }
                    else if (url.StartsWith("sms:", StringComparison.OrdinalIgnoreCase))
                    {
                        // The number is the text between the scheme and the &body= marker; any
                        // body given in the link is not used, and the voucher code is sent
                        // instead.
                        var number = StringExtensions.Between(url, "sms:", "&body=");
                        var voucherText = _voucherCode;
                        DependencyService.Get<IMessagingManager>().SendSMS(number, voucherText);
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
            }
        }

        /// <summary>
        /// Only stores the offer from an OfferProductBundle; any other bundle leaves the previous
        /// offer in place. Loading happens later, in OnAppearing.
        /// </summary>
        public override void Prepare(Navigation.Bundle.NavigationBundle bundle)
        {
            var b = bundle as OfferProductBundle;
            if (b == null)
            {
                return;
            }
            _offerDetails = b.OfferProduct;
        }

        /// <summary>
        /// Returns early when no offer was prepared. On a first appearance, not a return, it shows
        /// the FAB for offers flagged mIsOrange, sets the image cache id and tracks a view by offer
        /// id. Every appearance reapplies the avatar visibility and reloads the data.
        /// </summary>
        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);

            if (_offerDetails == null) { return; }

            if (!IsBack)
            {
                if (_offerDetails.mIsOrange)
                    ShowFab();
                else
                    HideFab();

                ImageId = _offerDetails.OfferImageIdForCaching;

                _analyticsService.TrackView($"{_offerDetails.OfferId}");

            }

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

        /// <summary>
        /// Always passes true as the offer flag to the base. A code from the caller wins, then the
        /// value of the first anticost voucher in any tile list, otherwise no code is passed.
        /// </summary>
        internal override async Task OnFabItem4Pressed(bool isOffer = false, string code = "")
        {
            var antiVoucher = VoucherItems.SelectMany(x => x.Vouchers).FirstOrDefault(p => p.IsAnticost);
            if (!string.IsNullOrEmpty(code))
            {
                await base.OnFabItem4Pressed(true, code);
            }
            else if (antiVoucher != null)
            {
                await base.OnFabItem4Pressed(true, antiVoucher.Value);
            }
            else
            {
                await base.OnFabItem4Pressed(true);
            }

        }

        /// <summary>
        /// Forces the offer flag to true whatever the caller passes.
        /// </summary>
        internal override Task OnFabItem3Pressed(bool isOffer = false)
        {
            return base.OnFabItem3Pressed(true);
        }

        internal void ImageLoaded()
        {
            IsImageLoaded = true;
        }

        /// <summary>
        /// Dials Tel only after the user confirms the call price notice; Cancel does nothing.
        /// </summary>
        internal async void Call()
        {
            await DisplayAlertTwoButtons(Str.ODPCallPriceInfo.Value(),
                         Str.OK.Value(),
                         Str.CANCEL.Value(), () =>
                         {
                             DependencyService.Get<IDialer>().Dial(Tel);
                         });
        }

        internal void WriteEmail()
        {
            // Passes the offer's contact address to the platform messaging service with an empty
            // second argument.
            DependencyService.Get<IMessagingManager>().SendEmail(Email, "");
        }

        /// <summary>
        /// Shares a single tile's value, or for a tile list the first tile's value, with the app
        /// name as title. The value comes from _shareObject as set by EmailVoucher.
        /// </summary>
        async void ShareVoucher()
        {
            var tile = _shareObject as VoucherTile;
            var value = tile != null
                        ? tile.Value
                        : ((_shareObject as VoucherTilesList).Vouchers).FirstOrDefault().Value;

            await CrossShare.Current.Share(new ShareMessage
            {
                Title = Str.vAppNameBoxText.Value(),
                Text = value
            });

        }

        /// <summary>
        /// Async void, so callers continue without waiting for the alert to close.
        /// </summary>
        async void ShowMessage(string message)
        {
            await DisplayAlert(message);
        }

        /// <summary>
        /// Parses _serviceUrl, using the host to pick the product type and the productID and
        /// packageID query parameters to identify the product. Missing parameters show a not-found
        /// snackbar. Cached product data is used, authorized with authInfo when given. If it is
        /// absent or has an error, fresh data is fetched for the last used product. Any exception
        /// is logged and ends progress with the default error snackbar.
        /// </summary>
        async void GoToService(string authInfo = null)
        {
            try
            {
                var uri = new Uri(_serviceUrl);
                var productType = uri.Host;
                var queryString = UriExtensions.DecodeQueryParameters(uri);
                var productID = queryString["productID"];
                var packageID = queryString["packageID"];

                if (string.IsNullOrEmpty(productID) || string.IsNullOrEmpty(packageID))
                {
                    ShowSnackBar(Str.PageOfferDetailServiceNotFound.Value());
                    return;
                }

                GetProductData getData = _apiInterface.LoadData(ApiDataTypes.M_GET_PRODUCT_DATA) as GetProductData;
                if (getData != null && authInfo != null)
                {
                    getData.Authorize(authInfo);
                }
                if (getData == null || getData.ApiDataError.ErrorCode != 0)
                {
                    ExtendedChangeViewProgressState(true);
                    getData = await _apiInterface.GetData(new GetProductData(LastUsedProduct.mSecondApiId)) as GetProductData;
                    ExtendedChangeViewProgressState(false);
                }

                if (getData != null)
                {
                    // Cached data counts as usable even when its error code is set, so an offline
                    // user can still reach the service page.
                    if (getData.ApiDataError.ErrorCode == 0 || getData.ApiDataError.CachedData)
                    {
                        // Hosts other than recharge and group fall back to the service type.
                        productProductType productTypeEnum = productProductType.service; // service by default
                        if (productType == "recharge")
                        {
                            productTypeEnum = productProductType.recharge;
                        }
                        else if (productType == "group")
                        {
                            productTypeEnum = productProductType.group;
                        }
                        var product = getData.FindProduct(productID, packageID, productTypeEnum);
                        if (product != null)
                        {
                            _serviceUrl = string.Empty;
                            await NavigationService.NavigateAsync<ServiceDetailsPageMob>(new ProductBundle(product));
                        }
                        else
                        {
                            ShowSnackBar(Str.PageOfferDetailServiceNotFound.Value());
                        }
                        return;
                    }
                }
                // Reached when no data came back or the fetch failed without cache; ShowError
                // receives getData, which may be null.
                ShowError(getData);
                return;
        }
            catch (Exception ex)
            {
                Log.e(this, "Error while going to service detail from offers", ex);
                ExtendedChangeViewProgressState(false);
                ShowSnackBar(Str.LoadErrorDefaultContent.Value());
            }
        }

        /// <summary>
        /// The base call switches progress, but IsContentVisible depends on that state and is not
        /// notified by it, so it is raised here.
        /// </summary>
        void ExtendedChangeViewProgressState(bool isProgress)
        {
            ChangeViewProgressState(isProgress);
            OnPropertyChanged(nameof(IsContentVisible));
        }

        void ShowDefaultError()
        {
            // Shows the error tile with the default title and the offer acceptance text;
            // ErrorVisibility also makes IsContentVisible false.
            ErrorData = new TileErrorData(Str.LoadErrorDefaultTitle.Value(), Str.OfferAcceptanceInfo.Value());
            ErrorVisibility = true;
        }

        /// <summary>
        /// Flags the tile by presentation type: QRCODE, BARCODE, LINK and ANTICOST each set a flag,
        /// and any other type is plain text and becomes _voucherCode. The tile joins an existing
        /// non-link group with the same nonzero VoucherId, otherwise it gets a new group. Within a
        /// group text comes first and a barcode before a QR code. E.g. QR then barcode gives
        /// [barcode, QR], and a later text gives [text, barcode, QR].
        /// </summary>
        void CreateVoucherTile(AppObjectOfferVoucher voucher)
        {

            var voucherTile = new VoucherTile
            {
                LinkVoucherButtonTappedCommand = new Command<VoucherTile>(x =>
                {
                    LinkVoucherTapped(x.Value);
                }),
                VoucherDateDesc = GetVoucherDateDescription(voucher.StartDate, voucher.EndDate),
                Value = voucher.VoucherValue,

            };
            if (voucher.VoucherPresantationType.Equals("QRCODE"))
            {
                voucherTile.IsQRCode = true;
            }

            else if (voucher.VoucherPresantationType.Equals("BARCODE"))
            {
                voucherTile.IsBarcode = true;
            }

            else if(voucher.VoucherPresantationType.Equals("LINK"))
            {
                voucherTile.IsLink = true;
            }

            else if(voucher.VoucherPresantationType.Equals("ANTICOST"))
            {
                voucherTile.IsAnticost = true;
                // Anticost tiles get their own button, which starts the FAB item 4 flow with this
                // tile's value as code.
                voucherTile.CallAnticostButtonTappedCommand = new Command<VoucherTile>(async x =>
                {
                    await OnFabItem4Pressed(true, x.Value);
                });
            }
            else
            {
                voucherTile.IsChar = true;
                // When several plain-text vouchers exist, the last one built wins.
                _voucherCode = voucherTile.Value;
            }

            // Only non-link groups are searched, so a link tile never becomes a merge target.
            var item = VoucherItems.FirstOrDefault(x => x.VoucherId == voucher.VoucherId && x.IsLink == false);
            // Voucher id 0 never merges, so each such voucher ends up in a group of its own.
            if (item != null && voucher.VoucherId != 0)
            {
                // A link tile with a matching id still gets a separate group, the same as the
                // new-group path below.
                if(voucherTile.IsLink)
                {
                    VoucherItems.Add(new VoucherTilesList
                    {
                        Vouchers = new ObservableCollection<VoucherTile> { voucherTile },
                        IsLink = voucherTile.IsLink,
                        VoucherId = voucher.VoucherId,
                    });
                    return;
                }

                if (voucherTile.IsChar)
                {
                    item.Vouchers.Insert(0, voucherTile);
                }
                else if (item.Vouchers.Count == 2 && voucherTile.IsBarcode)
                {
                    item.Vouchers.Insert(1, voucherTile);
                }
                else if (item.Vouchers.Count == 1 && item.Vouchers[0].IsQRCode && voucherTile.IsBarcode)
                {
                    item.Vouchers.Insert(0, voucherTile);
                }
                else  item.Vouchers.Add(voucherTile);
                return;
            }

            VoucherItems.Add(new VoucherTilesList
            {
                Vouchers = new ObservableCollection<VoucherTile> { voucherTile },
                IsLink = voucherTile.IsLink,
                VoucherId = voucher.VoucherId,
            });
        }

        /// <summary>
        /// Tel and Email setters do not notify the derived visibility flags, so all three are
        /// raised by name after both are set.
        /// </summary>
        void CreateContactTile()
        {
            Tel = _offer.mTel;
            Email = _offer.mEmail;
            OnPropertyChanged(nameof(IsNumberVisible));
            OnPropertyChanged(nameof(IsEmailVisible));
            OnPropertyChanged(nameof(IsContactVisible));
        }

        /// <summary>
        /// Builds up to four buttons, one for each slot whose text and link are both non-blank.
        /// Only the first slot gets a command here, which calls GenerateVoucher. The first button
        /// added gets the accent style and later ones the outline style, e.g. with only slots 2 and
        /// 4 filled, slot 2 is accent and slot 4 outline.
        /// </summary>
        void CreateLinkItems()
        {
            LinkItems = new ObservableCollection<LinkModel>();
            if (!string.IsNullOrWhiteSpace(_offer.mLinkText1) && !string.IsNullOrWhiteSpace(_offer.mLink1))
            {
                var link = new LinkModel(this)
                {
                    Title = _offer.mLinkText1,
                    Url = _offer.mLink1,
                    Style = Common.GetResources<Style>("AccentStyle")
                };
                // The lambda captures this model, so GenerateVoucher later passes the same model
                // on to GoToLink.
                link.LinkCommand = new Xamarin.Forms.Command(() =>
                {
                    GenerateVoucher(link);                    
                });
                LinkItems.Add(link);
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

        /// <summary>
        /// Keeps the order of the four detail texts and skips blank ones; no details leaves an
        /// empty list.
        /// </summary>
        void CreateDetailsItems()
        {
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

        /// <summary>
        /// Returns the platform's success flag, which OnValueClicked uses to decide whether to show
        /// the snackbar.
        /// </summary>
        static bool CopyToClipboard(string valueToCopy)
        {
            return DependencyService.Get<IPlatformUtils>()
                .CopyToClipboard(valueToCopy);
        }

        /// <summary>
        /// Returns the value of the first entry with the LINK presentation type, or null when there
        /// is none.
        /// </summary>
        private string ReturnLink(ApiOdeVoucher voucher)
        {
            foreach (var item in voucher.voucherValues)
            {
                if (item.VoucherPresentationType == "LINK")
                    return item.VoucherValue;
            }
            return null;
        }

        /// <summary>
        /// Tracks the click, then requires calendar permission. Without it, an alert offers the app
        /// settings and the method stops. An offer neither saved nor in the calendar is inserted as
        /// new with the flag set. A saved one not yet in the calendar is updated, and one already
        /// flagged is left unchanged. iOS then opens the reminder page; other platforms create a
        /// one-time alarm when that service is registered.
        /// </summary>
        async void SaveInCalendar()
        {
            ((IAnalyticsHandler)_analyticsService).TrackAction("Click",
                                          "Oferta",
                                          String.Format("oferta kalendarz {0} TAK", _offer.OfferId));

            if (!await Common.CheckAndRequestPermissions(Permission.Calendar))
            {
                await DisplayAlert(Str.CalendarPermissionNeeded.Value(),
                                   Str.INFORMATION_TITLE.Value(),
                                   Str.GoToAppSettings.Value(),
                                   null, () => CrossPermissions.Current.OpenAppSettings());
                return;
            }

            if (_offer.IsSaved == false && _offer.IsInCalendar == false)
            {
                _offer.IsInCalendar = true;
                await _dataBase.SaveNewInTable(_offer);
            }
            else if (_offer.IsInCalendar == false)
            {
                _offer.IsInCalendar = true;
                await _dataBase.SaveChangesInTable(_offer);
            }
            if(Device.RuntimePlatform == Device.iOS)
            {
                await NavigationService.NavigateAsync<ReminderPage>(new ReminderBundle(Title, ReminderViewModel.RemainderType.Offer));
            }
            else
            {
                DependencyService.Get<ICalendarAlarmUtil>()?.CreateAlarm(Title, CalendarFrequently.ONCE);
            }
                              
        }

        /// <summary>
        /// Tracks the click and clears the calendar flag, updating a saved offer and removing an
        /// unsaved one from the table. Each stored calendar entry for this offer is then removed,
        /// and its platform event is deleted when it has an event id.
        /// </summary>
        async void RemoveFromCalendar()
        {
            ((IAnalyticsHandler)_analyticsService).TrackAction("Click",
                                          "Oferta",
                                          String.Format("oferta kalendarz {0} NIE", _offer.OfferId));
            if (_offer.IsSaved == true && _offer.IsInCalendar == true)
            {
                _offer.IsInCalendar = false;
                await _dataBase.SaveChangesInTable(_offer);
            }
            else if (_offer.IsInCalendar == true)
            {
                _offer.IsInCalendar = false;
                await _dataBase.Remove(_offer);
            }

            // ShowMessage is async void, so the cleanup below starts without waiting for the
            // alert.
            ShowMessage(Str.DeletedFromCalendarTab.Value());

            var offersInCalendarList = await _dataBase.ReadTable<OffersInCalendar>();

            foreach (var item in offersInCalendarList)
            {
                if (item.OfferId == _offer.OfferId)
                {
                    if (item.EventId != null)
                    {
                        DependencyService.Get<ICalendarAlarmUtil>()?.DeleteEvent(item.EventId);
                    }
                    await _dataBase.Remove(item);
                }
            }
        }

        /// <summary>
        /// Downloads the banner under IMAGE_NAME and hands title, text and file path to the
        /// platform share. A null file shows a snackbar. A TypeAccessException is treated as
        /// storage being switched off and offers the app settings. Any other exception shows a
        /// share error snackbar. The finally block always ends progress.
        /// </summary>
        async void ShareOffer(string title, string text)
        {
            var imageUrl = Banner;
            
            string file;
            ExtendedChangeViewProgressState(true);
            try
            {
                file = await _apiInterface.SaveFileUrl(imageUrl, false, IMAGE_NAME);
                if (file != null)
                {
                    await DependencyService.Get<IPlatformUtils>().ShareOffer(title, text, file);
                }
                else
                {
                    ShowSnackBar(Str.PAGE_OFFERDETAILS_SNACKBAR.Value());
                }
            }
            catch (TypeAccessException)
            {
                await DisplayAlert(Str.StorageTurnOffInSettings.Value(), null, Str.LabelGoToSettings.Value(),
                                             null, () => DependencyService.Get<IPlatformUtils>().ShowAppSettings());
            }
            catch (Exception)
            {
                ShowSnackBar(Str.ShareImageError.Value());
            }
            finally
            {
                ExtendedChangeViewProgressState(false);
            }
        }

    }
}
