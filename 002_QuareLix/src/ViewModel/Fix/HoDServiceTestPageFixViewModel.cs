/*
 * Runs a line test for one damaged-service tile and hands the outcome to the status page. Prepare
 * takes the tile and a retest flag from a HoDBundle, and RefreshData with ReloadData copies the
 * tile's title and number while toggling progress. StartTest first posts to the line-status
 * endpoint. If that reports one of four error types, the result is built locally; otherwise the
 * test-service endpoint is called. The result type is then normalised and the status page opened,
 * with each request running under its own timed mCts that StopTest cancels.
 */
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Fix;
using QuareLix.DataModel.Api.ApiJson;
using QuareLix.Navigation.Bundle;
using QuareLix.Services;
using QuareLix.Tiles;
using QuareLix.Utils;
using QuareLix.View.Fix;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace QuareLix.ViewModel.Fix
{
    public class HoDServiceTestPageFixViewModel : BaseViewModel
    {
        public static string KEY_SERVICE = "service";

        public static string KEY_TEST_RESPONSE = "response";

        public static string KEY_SYMPTOMS = "symptoms";

        private string _Title = string.Empty;

        private TileDamageService mTestCase = null;

        private CancellationTokenSource mCts;

        public ICommand bHoDServiceTestStartCommand { get; protected set; }

        public ICommand bHoDServiceTestStopCommand { get; protected set; }

        /// <summary>
        /// This property has no setter, so RefreshData and ReloadData raise its change by name each
        /// time the progress state flips.
        /// </summary>
        public bool bIsContent => !ProgressVisibility;

        private string _Number = string.Empty;

        /// <summary>
        /// Comes from the bundle; when true, StartTest turns a defectiveLineManual result into
        /// report.
        /// </summary>
        private bool mIsRetesting = false;
        private bool _IsTestingService = false;

        public bool bIsTestingService
        {
            get => _IsTestingService;
            set => SetProperty(ref _IsTestingService, value);
        }

        public string Title
        {
            get => _Title;
            set => SetProperty(ref _Title, value);
        }

        public string Number
        {
            get => _Number;
            set => SetProperty(ref _Number, value);
        }

        public HoDServiceTestPageFixViewModel()
        {
            cgf = new global::System.Collections.Generic.List<DataModel.Api.ApiBaseObject>();

            // Registers the currently loaded customer auth data and product data objects in cgf.
            cgf.Add(_apiInterface.LoadData(ApiDataTypes.F_GET_CUSTOMER_AUTH_DATA));
            cgf.Add(_apiInterface.LoadData(ApiDataTypes.F_GET_PRODUCT_DATA));

            _defaultPageTag = GlobalSettings.HOD_TAG_FIX;

            bHoDServiceTestStartCommand = new Command(async () =>
                await StartTest());

            bHoDServiceTestStopCommand = new Command(() => StopTest());
        }

        public override void Prepare(NavigationBundle bundle)
        {
            var navB = (bundle as HoDBundle);
            if (navB == null) return;

            mTestCase = navB.TestCase;
            mIsRetesting = navB.IsRetesting;
        }

        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);

            await RefreshData();
        }

        public override async Task RefreshData(string authInfo = null)
        {
            ChangeViewProgressState(true);
            OnPropertyChanged("bIsContent");

            await ReloadData();
        }

        public override async Task ReloadData()
        {
            await Task.FromResult(false);

            // A page reached without a HoDBundle keeps an empty title and number.
            if (mTestCase != null)
            {
                Title = mTestCase.Title;
                Number = mTestCase.Number;
            }

            ChangeViewProgressState(false);
            OnPropertyChanged("bIsContent");
        }

        /// <summary>
        /// Maps a line status error code to its message; any code not listed gets the default load
        /// error title.
        /// </summary>
        private string GetErrorTitle(int lLineStatusError)
        {
            switch (lLineStatusError)
            {
                case (int)TestServiceViewModel.TestResultsTypes.findings:
                    return Str.DPILockVindication.Value();

                case (int)TestServiceViewModel.TestResultsTypes.findingsResult:
                    return Str.DPIFailureMassive.Value();

                case (int)TestServiceViewModel.TestResultsTypes.findingsWork:
                    return Str.DPIPlanWork.Value();

                case (int)TestServiceViewModel.TestResultsTypes.findingsWorkFoundResult:
                    return Str.DPIPlanWorkOrFailureMassive.Value();

                case (int)TestServiceViewModel.TestResultsTypes.findingsMalfunctionNotFound:
                    return Str.DPINoAnswerFromLockVindication.Value();

                case (int)TestServiceViewModel.TestResultsTypes.findingsWorkMalfunctionNoAnswer:
                    return Str.DPINoAnswerFromFailureOrWork.Value();
            }

            return Str.LoadErrorDefaultTitle.Value();
        }

        private bool CheckCancellationTokenSource(CancellationTokenSource lCts)
        {
            if (mCts != null && mCts.IsCancellationRequested)
            {
                bIsTestingService = false;
                mCts = null;

                return false;
            }

            return true;
        }

        public async Task StartTest()
        {
            bIsTestingService = true;

            _analyticsService.TrackAction("Click", "Uszkodzenie", "uszkodzenie.rozpocznij test");

            //Get selected product
            _apiInterface.LoadData(ApiDataTypes.F_GET_CUSTOMER_AUTH_DATA);
            var lGetProductData =  _apiInterface.LoadData(ApiDataTypes.F_GET_PRODUCT_DATA) as GetProductData;

            var lProduct = mTestCase.UserProductItem;
            // The full product is looked up by the user product's second API id, and its product
            // id goes into both request bodies.
            var lFullProd = lGetProductData.GetFullProduct(lProduct.mSecondApiId);

            //Test via CheckLineStatus
            var lJsonBody = JsonConvert.SerializeObject(new CheckLineStatusPostJson()
            {
                appVersion = GlobalSettings.AppVersionForApi,
                accountId = LastUsedProduct.mMainApiId,
                productNumber = lProduct.mLabel,
                productId = lFullProd.mProductId
            });

            // Each request gets a new timed source. On a timeout or StopTest, the check below ends
            // StartTest without navigating.
            mCts = new CancellationTokenSource(GlobalSettings.ExtendedTimeOut);
            CheckLineStatusResponseJson lCheckLineResponse = await _apiInterface.PostJsonData<CheckLineStatusResponseJson>(GlobalSettings.JsonApiCheckLineStatus,
                lJsonBody, true, mCts);

            if (CheckCancellationTokenSource(mCts) == false)
                return;

            string lTestServiceTitle = string.Empty;
            bool lUseTestService = true;

            TestServiceResponseJson lTestResponse = new TestServiceResponseJson();

            //Check response in terms of DPI
            if (lCheckLineResponse != null && lCheckLineResponse.lineStatusOk == false && lCheckLineResponse.lineStatusError != null &&
                string.IsNullOrWhiteSpace(lCheckLineResponse.lineStatusDesc) == false)
            {
                // The branch is taken only with a response, lineStatusOk false, a non-null error
                // array and a non-blank description. The response's own name is preferred, and
                // GetErrorTitle is used only when it is blank.
                lTestServiceTitle = lCheckLineResponse.lineStatusName;

                // Finds the first code that is one of the four types. For example, [a,
                // findingsWork], where a is none of them, gives lIndex 1 and, with a blank name,
                // the DPIPlanWork title.
                int lIndex = global::System.Array.FindIndex(lCheckLineResponse.lineStatusError,
                    x => x == (int)TestServiceViewModel.TestResultsTypes.findings ||
                        x == (int)TestServiceViewModel.TestResultsTypes.findingsResult ||
                        x == (int)TestServiceViewModel.TestResultsTypes.findingsWork ||
                        x == (int)TestServiceViewModel.TestResultsTypes.findingsWorkFoundResult);

                if (lIndex != -1)
                {
                    if (string.IsNullOrWhiteSpace(lTestServiceTitle) == true)
                        lTestServiceTitle = GetErrorTitle(lCheckLineResponse.lineStatusError[lIndex]);

                    lTestResponse.testResultName = lTestServiceTitle;
                    lTestResponse.testResultDesc = lCheckLineResponse.lineStatusDesc;

                    // Whichever of the four codes matched, the local result is Success with type
                    // findings. It keeps the line status debug id, and no second request is sent.
                    lTestResponse.status = ResultStatus.Success;
                    lTestResponse.testResultType = (int)TestServiceViewModel.TestResultsTypes.findings;
                    lTestResponse.debugId = lCheckLineResponse.debugId;

                    lUseTestService = false;
                }
            }

            //Check problems only if there is no DPI error found
            if (lUseTestService == true)
            {
                //Test via TestService
                var lBody = new TestServicePostJson()
                {
                    appVersion = GlobalSettings.AppVersionForApi,
                    accountId = LastUsedProduct.mMainApiId,
                    productNumber = lProduct.mLabel,
                    productId = lFullProd.mProductId
                };

                // The type comes from the first matching child product, checked in the order
                // NEOINETACADSL, NEOINETACFTTH, NEOINETACVDSL. If none matches, productType stays
                // unset.
                if (lFullProd.IsNEO())
                {
                    if (lGetProductData.CheckChildProducts(lProduct.mSecondApiId,
                        FixFullProduct.NeoType.NEOINETACADSL.ToString()))
                    {
                        lBody.productType = FixFullProduct.NeoType.NEOINETACADSL.ToString();
                    }
                    else if (lGetProductData.CheckChildProducts(lProduct.mSecondApiId,
                       FixFullProduct.NeoType.NEOINETACFTTH.ToString()))
                    {
                        lBody.productType = FixFullProduct.NeoType.NEOINETACFTTH.ToString();
                    }
                    else if (lGetProductData.CheckChildProducts(lProduct.mSecondApiId,
                       FixFullProduct.NeoType.NEOINETACVDSL.ToString()))
                    {
                        lBody.productType = FixFullProduct.NeoType.NEOINETACVDSL.ToString();
                    }
                }

                var lJsonBodyTest = JsonConvert.SerializeObject(lBody);

                // This replaces the line-status source, so from here on StopTest cancels the
                // test-service request.
                mCts = new CancellationTokenSource(GlobalSettings.ExtendedTimeOut);
                lTestResponse = await _apiInterface.PostJsonData<TestServiceResponseJson>(GlobalSettings.JsonApiTestService,
                    lJsonBodyTest, true, mCts);

                if (CheckCancellationTokenSource(mCts) == false)
                    return;
            }

            // A missing response or one with status Uknown is shown as problems, the same as an
            // error status.
            if (lTestResponse != null && lTestResponse.status != ResultStatus.Uknown)
            {
                // An Error status becomes problems whatever type the service returned.
                if (lTestResponse.status == ResultStatus.Error)
                    lTestResponse.testResultType = (int)TestServiceViewModel.TestResultsTypes.problems;
                else if (mIsRetesting == true)
                {
                    // Only on a retest, and only for defectiveLineManual; other types pass through
                    // unchanged.
                    if (lTestResponse.testResultType == (int)TestServiceViewModel.TestResultsTypes.defectiveLineManual)
                        lTestResponse.testResultType = (int)TestServiceViewModel.TestResultsTypes.report;
                }
            }
            else
            {
                if (lTestResponse == null)
                    lTestResponse = new TestServiceResponseJson();

                lTestResponse.testResultType = (int)TestServiceViewModel.TestResultsTypes.problems;
            }

            // Cleared here only on the navigating path; cancelled paths were already cleared by
            // CheckCancellationTokenSource.
            bIsTestingService = false;

            // The status page gets the original tile and the normalised response, with null as the
            // third argument.
            await NavigationService.NavigateAsync<HoDServiceStatusPageFix>(new HoDBundle(mTestCase, lTestResponse, (global::System.Collections.Generic.List<QuareLix.Tiles.TileBase>)null));            
        }

        public void StopTest()
        {
            // Clears the busy flag at once; the awaiting StartTest then sees the cancelled mCts
            // and returns.
            bIsTestingService = false;
            mCts?.Cancel(true);
        }
    }
}
