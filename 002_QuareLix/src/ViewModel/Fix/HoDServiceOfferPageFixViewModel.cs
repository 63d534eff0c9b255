/*
 * Requests a service offer for one damaged-service tile and forwards the result. Prepare takes the
 * TileDamageService from a HoDBundle, and OnAppearing copies its title and number into bound
 * properties on first display. The try-again and test commands both run TestConnection, which
 * posts product and customer fields from that tile to the prequalification endpoint under a timed,
 * cancellable source. It then shows an error or opens the offer result page with the returned
 * offers. StopTest and CheckCancellationTokenSource share mCts, so a cancelled request ends
 * without further UI changes.
 */
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiJson;
using QuareLix.Navigation.Bundle;
using QuareLix.Tiles;
using QuareLix.Utils;
using QuareLix.View.Fix;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace QuareLix.ViewModel.Fix
{
    public class HoDServiceOfferPageFixViewModel : BaseViewModel
    {
        private string _Title = string.Empty;

        public string Title
        {
            get => _Title;
            set => SetProperty(ref _Title, value);
        }

        private string _Number = string.Empty;

        public string Number
        {
            get => _Number;
            set => SetProperty(ref _Number, value);
        }
        
        private bool _IsConnectionTesting = false;

        /// <summary>
        /// True only while a TestConnection request is in flight; it is cleared when the request
        /// completes, by StopTest, and when a cancelled request is detected.
        /// </summary>
        public bool bIsConnectionTesting
        {
            get => _IsConnectionTesting;
            set => SetProperty(ref _IsConnectionTesting, value);
        }

        public ICommand bHoDServiceOfferTryAgainCommand { get; protected set; }

        public ICommand bHoDServiceOfferTestCommand { get; protected set; }

        public ICommand bHoDServiceOfferNextTimeCommand { get; protected set; }

        /// <summary>
        /// Tile chosen on the previous page; only Prepare sets it, and both the header text and the
        /// request body read from it.
        /// </summary>
        TileDamageService mTestCase = null;

        /// <summary>
        /// Replaced on each TestConnection, so StopTest cancels the latest request.
        /// </summary>
        private CancellationTokenSource mCts;

        public HoDServiceOfferPageFixViewModel()
        {
            cgf = new global::System.Collections.Generic.List<DataModel.Api.ApiBaseObject>();

            _defaultPageTag = GlobalSettings.HOD_TAG_FIX;

            // Both commands run the same request, so a retry after an error behaves like the first
            // test.
            bHoDServiceOfferTryAgainCommand = new Command(async () =>
                await TestConnection());

            bHoDServiceOfferTestCommand = new Command(async () =>
                await TestConnection());

            bHoDServiceOfferNextTimeCommand = new Command(() => Close());
        }

        public override void Prepare(NavigationBundle bundle)
        {
            // A bundle of any other type is ignored and leaves mTestCase as it was.
            var navB = (bundle as HoDBundle);
            if (navB == null) return;

            mTestCase = navB.TestCase;
        }

        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);

            // After back navigation the values already shown are kept instead of being read from
            // the tile again.
            if (IsBack == false)
            {
                // Without a tile there is nothing to show, so only the progress indicator is
                // turned off.
                if (mTestCase == null)
                {
                    ChangeViewProgressState(false);

                    return;
                }

                Title = mTestCase.Title;
                Number = mTestCase.Number;
                
                await RefreshData();
            }            
        }

        public override async Task RefreshData(string authInfo = null)
        {
            ChangeViewProgressState(true);
            await ReloadData();
        }

        public override async Task ReloadData()
        {
            // Nothing is fetched; this step only hides the progress that RefreshData turned on.
            await Task.FromResult(false);
            ChangeViewProgressState(false);
        }
        
        private void Close()
        {
            App.ShowMainScreen<HoDPageFix>();
        }

        public async Task TestConnection()
        {
            if (ErrorVisibility == true)
                HideError();

            bIsConnectionTesting = true;

            var lBody = new HoDOfferPostJson()
            {
                appVersion = GlobalSettings.AppVersionForApi,
                accountId = LastUsedProduct.mMainApiId,
                productNumber = mTestCase.UserProductItem.mLabel,
                productId = mTestCase.FixFullProductItem.mProductId,
                relatedServices = mTestCase.ProductData.GetNeoRelatedProducts(),
                customerId = mTestCase.CustomerAuthData.CustomerId
            };

            // When the timeout elapses, the source is marked cancelled, just as StopTest does, so
            // the check below handles both cases.
            mCts = new CancellationTokenSource(GlobalSettings.ExtendedTimeOut);
            HoDOfferResponseJson lData = await _apiInterface.PostJsonData<HoDOfferResponseJson>(GlobalSettings.JsonApiPrequalification,
                JsonConvert.SerializeObject(lBody), true, mCts);
            
            // A cancelled source, by StopTest or by the timeout, ends the method with no error and
            // no navigation; the check has already reset the busy flag and mCts.
            if (CheckCancellationTokenSource(mCts) == false)
                return;

            bIsConnectionTesting = false;

            // A null response shows the default error text; a non-null response that is not
            // Success shows its own Description.
            if (lData == null || lData.status != ResultStatus.Success)
            {
                ShowError(lData != null ? lData.Description : Str.LoadErrorDefaultContent.Value());
            }
            else
            {
                await NavigationService.NavigateAsync<HoDServiceOfferResultPageFix>(new HoDOfferBundle(lData.offers));
            }
        }

        public void StopTest()
        {
            bIsConnectionTesting = false;
            mCts?.Cancel(true);
        }
        
        /// <summary>
        /// Returns false after clearing the busy flag and dropping mCts once cancellation was
        /// requested; true means the caller may use the response.
        /// </summary>
        private bool CheckCancellationTokenSource(CancellationTokenSource lCts)
        {
            if (mCts != null && mCts.IsCancellationRequested)
            {
                bIsConnectionTesting = false;
                mCts = null;

                return false;
            }

            return true;
        }
    }
}
