/*
 * Shows the SZO offer for the currently used product and lets the user save or remove it, generate
 * a discount voucher, open the rules link, or email a complaint. ReloadData works out the user
 * type and builds an identifier from LastUsedProduct. It then looks for a stored offer with that
 * decrypted identifier; if none exists, it builds an unsaved template and sets DetailObject.
 * DetailObject and IsSaved are shared by SaveOffer, RemoveOffer and GenerateVoucher, so ReloadData
 * has to run before those commands are used. GenerateVoucher posts a JSON request, stores the
 * returned code as an AppObjectOfferVoucher linked to the offer, and shows it as a barcode tile.
 * RefreshData with authInfo first re-fetches contract data and then retries voucher generation.
 */
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiJson.ODE;
using QuareLix.DataModel.UserLayer;
using QuareLix.Navigation.Bundle;
using QuareLix.Tiles;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using Newtonsoft.Json;
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace QuareLix.ViewModel.System.OffersViewModels
{
    public class SrodyZOrangeOfferViewModel : BaseViewModel
    {
        #region INTERNAL_PROPERTIES

        /// <summary>
        /// These four commands are created in the constructor and bound by the view.
        /// </summary>
        public ICommand SaveCommand { get; protected set; }
        public ICommand RulesCommand { get; protected set; }
        public ICommand ComplaintsCommand { get; protected set; }
        public ICommand GenerateVoucherCommand { get; protected set; }

        #endregion

        #region PUBLIC_PROPERTIES

        /// <summary>
        /// This value is computed, so ReloadData raises its change notification itself after
        /// setting UserType.
        /// </summary>
        public bool CanShowStar => UserType == DataModel.UserLayer.UserType.MOBILE;

        private string _title = string.Empty;
        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }
        private string _desc = string.Empty;
        public string Desc
        {
            get => _desc;
            set => SetProperty(ref _desc, value);
        }
        private string _details = string.Empty;
        public string Details
        {
            get => _details;
            set => SetProperty(ref _details, value);
        }

        private VoucherTile _voucherTile;
        public VoucherTile VoucherTile
        {
            get => _voucherTile;
            set => SetProperty(ref _voucherTile, value);
        }

        private bool _isVoucherDownloaded;
        public bool IsVoucherDownloaded
        {
            get => _isVoucherDownloaded;
            set => SetProperty(ref _isVoucherDownloaded, value);
        }

        /// <summary>
        /// Stays null until ReloadData runs; it then holds either the stored offer row or an
        /// unsaved template.
        /// </summary>
        private AppObjectOfferProduct DetailObject { get; set; }
        private UserType UserType { get; set; }

        private bool _isContentVisible = false;
        public bool IsContentVisible
        {
            // Content counts as visible only while no progress or error is shown.
            // ExtendedChangeViewProgressState re-raises this property whenever progress changes.
            get => _isContentVisible && !ProgressVisibility && !ErrorVisibility;
            set => SetProperty(ref _isContentVisible, value);
        }

        private bool _isSaved;
        public bool IsSaved
        {
            get => _isSaved;
            set => SetProperty(ref _isSaved, value);
        }

        #endregion

        #region CONSTRUCTOR_AND_START

        public SrodyZOrangeOfferViewModel() : base()
        {
            RulesCommand = new Command(GoToLink);
            ComplaintsCommand = new Command(WriteEmail);
            GenerateVoucherCommand = new Command(GenerateVoucher);
            // Toggles the offer: a saved offer is removed, an unsaved one is stored.
            SaveCommand = new Command(() =>
            {
                if (IsSaved)
                {
                    RemoveOffer();
                }
                else
                {
                    SaveOffer();
                }
            });
            _defaultPageTag = QuareLix.Utils.GlobalSettings.OFFER_TAG;
        }

        #endregion

        #region NAVIGATION

        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);
            await RefreshData();
        }

        internal async override Task OnFabItem4Pressed(bool isOffer = false, string code = "")
        {
            // The FAB overrides always pass true as the offer flag and drop the other arguments.
            await base.OnFabItem4Pressed(true);
        }

        internal override Task OnFabItem3Pressed(bool isOffer = false)
        {
            return base.OnFabItem3Pressed(true);
        }

        #endregion

        public override async Task RefreshData(string authInfo = null)
        {
            ExtendedChangeViewProgressState(true);

            // A non-null authInfo means an authorization step has just finished. Contract data is
            // taken from the API cache, or newly built from the second API id, and then fetched.
            // Voucher generation is retried only when the returned error code is in the
            // configuration's list of accepted codes. Otherwise, including a null result, progress
            // is simply turned off.
            if (authInfo != null)
            {
                var contractData = _apiInterface.LoadData(ApiDataTypes.M_GET_CONTRACT_DATA) as DataModel.Api.ApiAppObjects.Mob.GetContractData;
                if (contractData == null)
                {
                    contractData = new DataModel.Api.ApiAppObjects.Mob.GetContractData(LastUsedProduct.mSecondApiId);
                }
                contractData = await _apiInterface.GetData(contractData) as DataModel.Api.ApiAppObjects.Mob.GetContractData;
                ShowError(contractData);
                if (contractData != null && contractData.ApiDataConfiguration.CorrectErrorsCodes.Contains(contractData.ApiDataError.ErrorCode))
                {
                    GenerateVoucher();
                }
                else
                {
                    ExtendedChangeViewProgressState(false);
                }
            }
            else
            {
                await ReloadData();
            }
        }

        #region INTERNAL_METHODS

        private void ShowDefaultError()
        {
            ErrorData = new TileErrorData(WordingExtension.Value(Str.LoadErrorDefaultTitle), WordingExtension.Value(Str.OfferAcceptanceInfo), false);
            ErrorVisibility = true;
        }

        public override async Task ReloadData()
        {
            User user = _userManager.ActiveUser;
            // Reset on each reload, so with no active user the type stays UNKNOWN and the default
            // error is shown.
            UserType = UserType.UNKNOWN;
            if (user != null)
            {
                UserType = user.mUserType;
                OnPropertyChanged(nameof(CanShowStar));
            }

            if (UserType == UserType.UNKNOWN)
            {
                ShowDefaultError();
                ExtendedChangeViewProgressState(false);
                return;
            }

            // FIX users are identified by main API id and label joined with a colon, for example
            // "123" and "L1" give "123:L1". All other user types use the second API id.
            string szoIdentifier = string.Empty;
            if (UserType == UserType.FIX)
            {
                szoIdentifier = LastUsedProduct.mMainApiId + ":" + LastUsedProduct.mLabel;
            }
            else
            {
                szoIdentifier = LastUsedProduct.mSecondApiId;
            }

            var offerList = await _dataBase.ReadTable<AppObjectOfferProduct>();
            if (offerList != null)
            {
                // Stored identifiers are encrypted, so each row's identifier is decrypted before
                // it is compared; the first match wins.
                DetailObject = offerList.FirstOrDefault(x => x.mIsSrodaZOrange && x.SZOIdentifier.DecryptString() == szoIdentifier);
            }
            if (DetailObject == null)
            {
                // The template's identifier is stored encrypted, matching the form searched for
                // above.
                DetailObject = GetNewSZOObject(szoIdentifier.EncryptString());
                IsSaved = false;
                VoucherTile = null;
                IsVoucherDownloaded = false;
            }
            else
            {
                IsSaved = true;
                // GetVoucher deletes an expired voucher and returns null, which leaves the offer
                // saved but with no voucher shown.
                VoucherTile = await GetVoucher();
                if (VoucherTile != null)
                {
                    IsVoucherDownloaded = true;
                }
                else
                {
                    VoucherTile = null;
                    IsVoucherDownloaded = false;
                }
            }
            
            Title = DetailObject.OfferName;
            Details = DetailObject.OfferDetails1;
            Desc = DetailObject.OfferInfo;
            // The backing field is set directly; the change notification comes from
            // ExtendedChangeViewProgressState on the next line.
            _isContentVisible = true;

            ExtendedChangeViewProgressState(false);
        }

        internal async void WriteEmail()
        {
            await Task.FromResult(false);
            // Opens the platform email composer addressed to the configured complaints address.
            DependencyService.Get<IMessagingManager>().SendEmail(GlobalSettings.SZOComplaintsEmail);
        }

        /// <summary>
        /// Deletes vouchers linked by DetailObject.mId before the offer row. DetailObject stays in
        /// memory, so SaveCommand can store it again.
        /// </summary>
        internal async void RemoveOffer()
        {
            var voucherList = await _dataBase.ReadTable<AppObjectOfferVoucher>();
            if (voucherList != null)
            {
                voucherList = voucherList.Where(x => x.OfferLocalId == DetailObject.mId).ToList();
                if (voucherList != null)
                {
                    await _dataBase.Remove(voucherList);
                }
            }
            IsVoucherDownloaded = false;
            VoucherTile = null;

            await _dataBase.Remove(DetailObject);
            IsSaved = false;
            ShowMessage(WordingExtension.Value(Str.ODPRemovedOffer));
        }

        internal async void SaveOffer()
        {
            await _dataBase.SaveNewInTable(DetailObject);
            IsSaved = true;
            ShowMessage(WordingExtension.Value(Str.ODPSavedOffer));
        }

        /// <summary>
        /// Builds the request from the user type. MOBILE sends the MSISDN with type "MOB" and a
        /// platform value only on iOS or Android. Every other type sends account id and product
        /// number with type "FIX".
        /// </summary>
        internal async void GenerateVoucher()
        {
            ExtendedChangeViewProgressState(true);

            ApiSZOPostJson postJson = new ApiSZOPostJson();
            postJson.appVersion = GlobalSettings.AppVersionForApi;
            if (UserType == UserType.MOBILE)
            {
                postJson.msisdn = LastUsedProduct.mSecondApiId;
                postJson.customerType = "MOB";
                switch (Device.RuntimePlatform)
                {
                    case "iOS":
                        postJson.platform = "ios";
                        break;
                    case "Android":
                        postJson.platform = "android";
                        break;
                }
            }
            else
            {
                postJson.accountId = LastUsedProduct.mMainApiId;
                postJson.productNumber = LastUsedProduct.mLabel;
                postJson.customerType = "FIX";
            }
            string jsonString = JsonConvert.SerializeObject(postJson);

            // A new GUID is formatted into the endpoint URL on every call.
            ApiSZOVoucherObject result = await _apiInterface.PostJsonData<ApiSZOVoucherObject>(string.Format(GlobalSettings.JsonApiSZDVoucher, Guid.NewGuid().ToString()), jsonString, true);

            // A missing response or any status other than "SUCCESS" ends with the generic error
            // message.
            if (result == null || result.responseStatus != "SUCCESS")
            {
                ShowMessage(WordingExtension.Value(Str.LoadErrorDefaultContent));
                ExtendedChangeViewProgressState(false);
                return;
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(result.errorCode))
                {
                    // Only error code 11 from a MOBILE user is handled here: it asks for the
                    // account code and stops. Any other error code continues to the voucher save
                    // below.
                    if (result.errorCode == 11.ToString() && UserType == DataModel.UserLayer.UserType.MOBILE)
                    {
                        await ShowAccountCodeQuestion(true, LastUsedProduct.mSecondApiId, string.Empty);
                        ExtendedChangeViewProgressState(false);
                        return;
                    }
                }
                // The offer is stored before the voucher row that references its mId.
                if (!IsSaved)
                {
                    await _dataBase.SaveNewInTable(DetailObject);
                    IsSaved = true;
                }
                try
                {
                    AppObjectOfferVoucher voucher = new AppObjectOfferVoucher
                    {
                        VoucherValue = result.code,
                        EndDate = DateTime.ParseExact(result.validtyDate, "dd.MM.yyyy HH:mm", CultureInfo.InvariantCulture),
                        OfferLocalId = DetailObject.mId
                    };
                    await _dataBase.SaveNewInTable(voucher);

                    VoucherTile = CreateVoucherTile(voucher);
                    IsVoucherDownloaded = true;
                    // MOBILE users get a message that also mentions the offer being saved; other
                    // users get the voucher-only message.
                    if (UserType == UserType.MOBILE)
                    {
                        ShowMessage(WordingExtension.Value(Str.SZOOVoucherIsDownloadedAndOfferSaved));
                    }
                    else
                    {
                        ShowMessage(WordingExtension.Value(Str.SZOOVoucherIsDownloaded));
                    }
                }
                catch (Exception e)
                {
                    ShowMessage(WordingExtension.Value(Str.LoadErrorDefaultContent));
                    QuareLix.Utils.Log.e(this, "Error while parsing date", e);
                    IsVoucherDownloaded = false;
                }
            }
            ExtendedChangeViewProgressState(false);
        }

        /// <summary>
        /// Asks for confirmation with the rules URL in the text, and opens it only when the user
        /// chooses OK. A failure to open the link is logged, not rethrown.
        /// </summary>
        internal async void GoToLink()
        {
            string url = GlobalSettings.SZORulesUrl;

            await DisplayAlertTwoButtons(String.Format(WordingExtension.Value(Str.ODPGoToLink), url), WordingExtension.Value(Str.OK),
                WordingExtension.Value(Str.CANCEL), () =>
                {
                    try
                    {
                        Device.OpenUri(new Uri(url));
                    }
                    catch(Exception e)
                    {
                        Log.e(null, "Error while launching uri", e);
                    }
                });
        }

        /// <summary>
        /// Takes the first stored voucher linked to DetailObject. A voucher whose EndDate is
        /// earlier than DateTime.Now is deleted and null is returned. The method also returns null
        /// when no vouchers are linked.
        /// </summary>
        private async Task<VoucherTile> GetVoucher()
        {
            var voucherList = await _dataBase.ReadTable<AppObjectOfferVoucher>();
            if (voucherList != null)
            {
                voucherList = voucherList.Where(x => x.OfferLocalId == DetailObject.mId).ToList();
                if (voucherList != null && voucherList.Count > 0)
                {
                    var voucher = voucherList[0];
                    if (voucher.EndDate < DateTime.Now)
                    {
                        await _dataBase.Remove(voucher);
                        return null;
                    }
                    else
                    {
                        return CreateVoucherTile(voucher);
                    }
                }
            }
            return null;
        }

        private VoucherTile CreateVoucherTile(AppObjectOfferVoucher voucher)
        {
            var voucherTile = new VoucherTile();
            // The expiry is rendered with a comma between date and time inside the wording
            // template.
            voucherTile.VoucherDateDesc = String.Format(WordingExtension.Value(Str.SZOORabatCodeEndDate),
                voucher.EndDate.ToString("dd.MM.yyyy, HH:mm"));
            voucherTile.Value = voucher.VoucherValue;
            voucherTile.IsBarcode = true;
            return voucherTile;
        }

        /// <summary>
        /// Template for an offer not yet stored. OfferId is -1, and the banner is a bundled image
        /// name even though its type is "URL".
        /// </summary>
        private AppObjectOfferProduct GetNewSZOObject(string szoIdentifier)
        {
            return new AppObjectOfferProduct
            {
                mOfferBannerType = "URL",
                mOfferBanner = "SrodyZOrangeBanner.png",
                OfferInfo = WordingExtension.Value(Str.SZOODescription),
                OfferName = WordingExtension.Value(Str.SZOOTitle),
                mIsSrodaZOrange = true,
                mIsVoucher = true,
                mIsOrange = false,
                OfferId = -1,
                OfferDetails1 = WordingExtension.Value(Str.SZOODetails),
                SZOIdentifier = szoIdentifier
            };
        }

        /// <summary>
        /// Progress changes IsContentVisible's computed value, so its change is raised together
        /// with the progress state.
        /// </summary>
        private void ExtendedChangeViewProgressState(bool isProgress)
        {
            ChangeViewProgressState(isProgress);
            OnPropertyChanged(nameof(IsContentVisible));
        }

        /// <summary>
        /// Runs as async void: callers continue without waiting for the alert to close.
        /// </summary>
        private async void ShowMessage(string lMessage)
        {
            await DisplayAlert(lMessage);
        }
        #endregion
    }
}
