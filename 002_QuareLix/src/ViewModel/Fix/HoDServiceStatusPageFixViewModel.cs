/*
 * Shows the outcome of a service test and offers the next step. Prepare stores the test response
 * and test case from a HoDBundle. OnAppearing then calls RefreshData, which loads the
 * fault-service-type and symptom dictionaries for the customer's segment into a list of symptom
 * tiles. RefreshData finishes with ReloadData, which turns the response's testResultType into the
 * page title, the description and the buttons to show. The commands pass the test case on to the
 * report, re-test or offer pages, or close to the main screen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Collections.ObjectModel;
using System.Linq;

using QuareLix.Navigation.Bundle;
using QuareLix.ViewModel;
using QuareLix.Tiles;
using QuareLix.Utils;
using QuareLix.Services;
using QuareLix.View;
using QuareLix.View.Fix;
using QuareLix.View.CommonPages;
using QuareLix.Utils.Interfaces;
using Xamarin.Forms;
using QuareLix.DataModel.Api.ApiAppObjects.Fix;
using QuareLix.DataModel.Api.ApiJson;
using QuareLix.DataModel.Api;

namespace QuareLix.ViewModel.Fix
{
    public class HoDServiceStatusPageFixViewModel : BaseViewModel
    {
        /// <summary>
        /// Test response received through Prepare. ReloadData reads its result type, name,
        /// description and debugId, and LoadAssets reads its assets.
        /// </summary>
        private TestServiceResponseJson mTestServiceResponseJson;
        /// <summary>
        /// Test case received through Prepare. It supplies Title, Number and the product, and is
        /// passed on in every navigation bundle built here.
        /// </summary>
        private TileDamageService mTestCase;
        /// <summary>
        /// Symptom tiles built by RefreshData and handed to the report page by CreateCase. When the
        /// list is empty, ReloadData replaces the send button with the contact button.
        /// </summary>
        private List<TileBase> mSymptomItems = new List<TileBase>();

        #region Bindable variables

        /// <summary>
        /// Numbered measurement steps filled by LoadAssets from the response's assets.
        /// </summary>
        private ObservableCollection<TileDamageServiceMeasureStep> _MeasureStepsItems = new ObservableCollection<TileDamageServiceMeasureStep>();
        public ObservableCollection<TileDamageServiceMeasureStep> bMeasureStepsItems
        {
            get { return _MeasureStepsItems; }
            set { SetProperty(ref _MeasureStepsItems, value, "bMeasureStepsItems"); }
        }

        private string _Title = string.Empty;
        public string Title
        {
            get
            {
                return _Title;
            }
            set
            {
                SetProperty(ref _Title, value, "Title");
            }
        }

        private string _Number = string.Empty;
        public string Number
        {
            get
            {
                return _Number;
            }
            set
            {
                SetProperty(ref _Number, value, "Number");
            }
        }

        /// <summary>
        /// True when LoadAssets produced at least one step.
        /// </summary>
        private bool _StatusMeasureSteps = false;
        public bool bStatusMeasureSteps
        {
            get
            {
                return _StatusMeasureSteps;
            }
            set
            {
                SetProperty(ref _StatusMeasureSteps, value, "bStatusMeasureSteps");
            }
        }

        private string _DamageTitle = string.Empty;
        public string bDamageTitle
        {
            get
            {
                return _DamageTitle;
            }
            set
            {
                SetProperty(ref _DamageTitle, value, "bDamageTitle");
            }
        }

        private string _DamageDescription = string.Empty;
        public string bDamageDescription
        {
            get
            {
                return _DamageDescription;
            }
            set
            {
                SetProperty(ref _DamageDescription, value, "bDamageDescription");
            }
        }

        /// <summary>
        /// Second description paragraph, set only for result type 4.
        /// </summary>
        private string _DamageDescription4_2 = string.Empty;
        public string bDamageDescription4_2
        {
            get
            {
                return _DamageDescription4_2;
            }
            set
            {
                SetProperty(ref _DamageDescription4_2, value, "bDamageDescription4_2");
            }
        }

        /// <summary>
        /// Button visibility flags. ReloadData sets them according to the result type.
        /// </summary>
        private bool _ButtonClose = false;
        public bool bButtonClose
        {
            get
            {
                return _ButtonClose;
            }
            set
            {
                SetProperty(ref _ButtonClose, value, "bButtonClose");
            }
        }

        private bool _ButtonReTest = false;
        public bool bButtonReTest
        {
            get
            {
                return _ButtonReTest;
            }
            set
            {
                SetProperty(ref _ButtonReTest, value, "bButtonReTest");
            }
        }

        private bool _ButtonResolved = false;
        public bool bButtonResolved
        {
            get
            {
                return _ButtonResolved;
            }
            set
            {
                SetProperty(ref _ButtonResolved, value, "bButtonResolved");
            }
        }

        private bool _ButtonUnResolved = false;
        public bool bButtonUnResolved
        {
            get
            {
                return _ButtonUnResolved;
            }
            set
            {
                SetProperty(ref _ButtonUnResolved, value, "bButtonUnResolved");
            }
        }

        private bool _ButtonSend = false;
        public bool bButtonSend
        {
            get
            {
                return _ButtonSend;
            }
            set
            {
                SetProperty(ref _ButtonSend, value, "bButtonSend");
            }
        }

        private bool _ButtonContact = false;
        public bool bButtonContact
        {
            get
            {
                return _ButtonContact;
            }
            set
            {
                SetProperty(ref _ButtonContact, value, "bButtonContact");
            }
        }

        /// <summary>
        /// Derived from ProgressVisibility and has no setter. RefreshData and ReloadData therefore
        /// raise its change notification by hand after each ChangeViewProgressState call.
        /// </summary>
        public bool bIsContent
        {
            get { return !ProgressVisibility; }
        }

        #endregion

        #region Bindable commands

        public ICommand bHoDServiceStatusResolvedCommand { get; protected set; }
        public ICommand bHoDServiceStatusUnresolvedCommand { get; protected set; }
        public ICommand HoDServiceContactCommand { get; protected set; }
        public ICommand bHoDServiceStatusSendCommand { get; protected set; }
        public ICommand bHoDServiceStatusCloseCommand { get; protected set; }
        public ICommand bHoDServiceStatusRedoTestCommand { get; protected set; }

        #endregion

        /// <summary>
        /// Seeds cgf with the cached product data and wires the commands. Both the unresolved
        /// command and the redo-test command go through RedoTest and differ only by its flag.
        /// </summary>
        public HoDServiceStatusPageFixViewModel()
        {
            cgf = new List<ApiBaseObject>();
            cgf.Add(_apiInterface.LoadData(ApiDataTypes.F_GET_PRODUCT_DATA));
            _defaultPageTag = GlobalSettings.HOD_TAG_FIX;

            bHoDServiceStatusResolvedCommand = new Command(async () => await ProblemResolved());
            bHoDServiceStatusUnresolvedCommand = new Command(async () => await RedoTest(true));
            HoDServiceContactCommand = new Command(async () => await NavigationService.NavigateAsync<ContactToPage>(new FabBundle(false), false, true));
            bHoDServiceStatusSendCommand = new Command(async () => await CreateCase());
            bHoDServiceStatusCloseCommand = new Command(() => Close());
            bHoDServiceStatusRedoTestCommand = new Command(async () => await RedoTest(false));
        }

        #region Lifecycle methods

        /// <summary>
        /// A bundle that is not a HoDBundle leaves both fields as they were. RefreshData and
        /// ReloadData dereference mTestCase and mTestServiceResponseJson, so Prepare has to supply
        /// them before the page appears.
        /// </summary>
        public override void Prepare(NavigationBundle bundle)
        {
            HoDBundle testCaseBundle = bundle as HoDBundle;
            if (testCaseBundle == null)
                return;

            mTestServiceResponseJson = testCaseBundle.ResponseJson;
            mTestCase = testCaseBundle.TestCase;
        }

        /// <summary>
        /// Coming back from the account code tile clears that flag and skips the refresh. Returning
        /// with IsBack set also skips it, so the page keeps the result it already shows.
        /// </summary>
        internal async override Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);

            if (IsFromAccountCodeTile)
            {
                IsFromAccountCodeTile = false;
                return;
            }

            if (IsBack == false)
            {
                await RefreshData();
            }
        }

        #endregion

        #region Download data methods

        /// <summary>
        /// Shows progress, then loads the dictionaries that build mSymptomItems, and always ends in
        /// ReloadData to fill the page and hide progress.
        /// </summary>
        public async override Task RefreshData(string authInfo = null)
        {
            ChangeViewProgressState(true);
            OnPropertyChanged("bIsContent");

            // Detects the segment with the report page's helper, so this page and the report page
            // classify the customer in the same way.
            Segment lClientSegment = HoDServiceReportPageFixViewModel.DetectCustomerType(_apiInterface);

            string lCustType = String.Empty;
            List<ApiBaseObject> lRequestList = new List<ApiBaseObject>();

            // The fault service types are fetched first. If this fails or returns null, the
            // symptom list is neither cleared nor rebuilt and the code goes straight to
            // ReloadData.
            GetDictionary lDicApiResponse = await _apiInterface.GetData(new GetDictionary(Dictionary.caseFaultServiceType.ToString())) as GetDictionary;
            if (lDicApiResponse != null && lDicApiResponse.ApiDataError.ErrorCode == 0)
            {
                // An individual customer (or one of unknown segment) gets the individual symptoms,
                // a business customer the business ones.
                switch (lClientSegment)
                {
                    case Segment.Ind:
                    case Segment.Unknown:
                        lRequestList.Add(new GetDictionary(Dictionary.caseFaultSymptomIndividual.ToString()));
                        lCustType = "individual";
                        break;
                    case Segment.Biz:
                        lRequestList.Add(new GetDictionary(Dictionary.caseFaultSymptomBusiness.ToString()));
                        lCustType = "business";
                        break;
                }

                // Finds the full product for the test case's mSecondApiId in the cached product
                // data. Its mProductId selects the service types, which are then kept only when
                // mCustomerType equals lCustType and are ordered by mSequence. A segment value not
                // listed in the switch adds no request and leaves lCustType empty, so no type
                // matches.
                FixFullProduct lFixFullProductItem = (_apiInterface.LoadData(ApiDataTypes.F_GET_PRODUCT_DATA) as GetProductData).GetFullProduct(mTestCase.UserProductItem.mSecondApiId);
                // This query is lazy and is evaluated only when the loop below enumerates it.
                IOrderedEnumerable<DictionaryFaultServiceTypeItem> lDicTypes = lDicApiResponse.GetDictionaryFaultServiceTypeByProduct(lFixFullProductItem.mProductId).Where(x => x.mCustomerType != null && x.mCustomerType == lCustType).OrderBy(o => o.mSequence);
                // The symptom response is not taken from this call's return value. It is read back
                // from the cache through LoadData just below.
                await _apiInterface.GetData(lRequestList);

                // Cleared only after the type lookup succeeded, so the previous tiles are not kept
                // alongside the new ones.
                mSymptomItems.Clear();
                GetDictionary lDicApiResponseSymptoms = _apiInterface.LoadData(ApiDataTypes.F_GET_DICTIONARY) as GetDictionary;
                if (lDicApiResponseSymptoms != null && lDicApiResponseSymptoms.ApiDataError.ErrorCode == 0)
                {
                    foreach (DictionaryFaultServiceTypeItem lType in lDicTypes)
                    {
                        // Symptoms are grouped under their parent type by matching mParentLabel to
                        // the type's mLabel, and each group is sorted by its own mSequence. For
                        // example, type A (sequence 1) with symptoms x (sequence 2) and y
                        // (sequence 1), followed by type B with z, yields y, x, z.
                        IOrderedEnumerable<DictionarySymptomItem> lSymptiomItems = lDicApiResponseSymptoms.DictionarySymptomItems.Where(x => x.mParentLabel != null && x.mParentLabel == lType.mLabel).OrderBy(o => o.mSequence);
                        foreach (DictionarySymptomItem lItem in lSymptiomItems)
                        {
                            // The tile takes the label with its first letter capitalised as its
                            // text and the symptom id as a string as its second value.
                            TileBase lTile = new TileBase(StringUtil.FirstLetterToUpper(lItem.mLabel), lItem.mId.ToString(), String.Empty);
                            // Skips a tile equal, by TileBase's equality, to one already added.
                            if (!mSymptomItems.Contains(lTile))
                            {
                                mSymptomItems.Add(lTile);
                            }
                        }
                    }
                }
            }

            // Runs whether or not the dictionaries loaded, so the result always reaches the
            // screen.
            await ReloadData();
        }

        /// <summary>
        /// Maps the stored test response onto the bindable title, description and button flags,
        /// then hides the progress indicator.
        /// </summary>
        public override async Task ReloadData()
        {
            // Awaits an already completed task, so the method has no real asynchronous step.
            await Task.FromResult(false);

            Title = mTestCase.Title;
            Number = mTestCase.Number;
            // Replaces the two-character sequence backslash-n with a real line break. The response
            // object itself is changed, so a later call finds nothing left to replace.
            if (!String.IsNullOrEmpty(mTestServiceResponseJson.testResultDesc))
            {
                mTestServiceResponseJson.testResultDesc = mTestServiceResponseJson.testResultDesc.Replace("\\n", Environment.NewLine);
            }

            // Types 1 to 5 each pick a title, a description and buttons. Type 1 shows the server's
            // name and description with Close. Types 2 and 3 offer Send. Type 4 offers Resolved
            // and Unresolved. Type 5 offers Send and Re-test. Any other value shows the contact
            // option.
            switch (mTestServiceResponseJson.testResultType)
            {
                case 1:
                    {
                        _analyticsService.TrackView(string.Format("uszkodzenie.wynik pomiaru {0}", mTestServiceResponseJson.testResultType));
                        bDamageTitle = mTestServiceResponseJson.testResultName;
                        // A blank server name falls back to the localised title.
                        if (String.IsNullOrWhiteSpace(bDamageTitle))
                        {
                            bDamageTitle = Str.HODSSPFFailureMass.Value();
                        }
                        bDamageDescription = mTestServiceResponseJson.testResultDesc;
                        bButtonClose = true;
                        break;
                    }
                case 2:
                    {
                        _analyticsService.TrackView(string.Format("uszkodzenie.wynik pomiaru {0}", mTestServiceResponseJson.testResultType));
                        bDamageTitle = Str.HODSSPFFailureOrange.Value();
                        bDamageDescription = Str.HoDServiceTestResult2.Value();
                        bButtonSend = true;
                        break;
                    }
                case 3:
                    {
                        _analyticsService.TrackView(string.Format("uszkodzenie.wynik pomiaru {0}", mTestServiceResponseJson.testResultType));
                        bDamageTitle = Str.HODSSPFFailureClient.Value();
                        // The server description is inserted into the localised type-3 template,
                        // whereas type 1 shows it as is.
                        bDamageDescription = String.Format(Str.HoDServiceTestResult3.Value(), mTestServiceResponseJson.testResultDesc);
                        bButtonSend = true;
                        break;
                    }
                case 4:
                    {
                        _analyticsService.TrackView(string.Format("uszkodzenie.wynik pomiaru {0}", mTestServiceResponseJson.testResultType));
                        bDamageTitle = Str.HODSSPFFailureClientOrOrange.Value();
                        bDamageDescription = Str.HoDServiceTestResult4.Value();
                        // For type 4 the server description goes into the second paragraph, below
                        // the fixed localised text.
                        bDamageDescription4_2 = String.Format(Str.HoDServiceTestResult4_2.Value(), mTestServiceResponseJson.testResultDesc);
                        bButtonResolved = true;
                        bButtonUnResolved = true;
                        break;
                    }
                case 5:
                    {
                        _analyticsService.TrackView(string.Format("uszkodzenie.wynik pomiaru {0}", mTestServiceResponseJson.testResultType));
                        bButtonSend = true;
                        bButtonReTest = true;
                        bDamageDescription = Str.HoDServiceTestResult5.Value();
                        bDamageTitle = Str.HODSSPFFailureMeasure.Value();
                        break;
                    }
                default:
                    {
                        _analyticsService.TrackView(string.Format("uszkodzenie.wynik pomiaru {0}", "default"));
                        bDamageTitle = Str.HODSSPFImpossibleMeasure.Value();
                        bDamageDescription = Str.HoDServiceTestResult6.Value();
                        bButtonContact = true;
                        break;
                    }
            }

            // In developer mode the debugId is prefixed to the description. For example, debugId
            // "42" and description "X" give "[42] X".
            if (GlobalSettings.DeveloperMode && !String.IsNullOrEmpty(mTestServiceResponseJson.debugId))
            {
                bDamageDescription = String.Format("[{0}] {1}", mTestServiceResponseJson.debugId, bDamageDescription);
            }

            // Send becomes Contact when there are no symptoms to report with. For video or VoIP
            // products, Contact is turned on whatever the result type and whether or not Send was
            // shown.
            if (((mSymptomItems.Count == 0) && bButtonSend) || (mTestCase.FixFullProductItem != null && (mTestCase.FixFullProductItem.IsVIDEO() || mTestCase.FixFullProductItem.IsVOIP())))
            {
                bButtonSend = false;
                bButtonContact = true;
            }

            // Hides progress last, after all bindable values are in place.
            ChangeViewProgressState(false);
            OnPropertyChanged("bIsContent");
        }

        #endregion

        #region Member methods

        /// <summary>
        /// Numbers the assets from 1 as "1.", "2.", … and wraps each description in parentheses.
        /// Null assets give an empty list, and bStatusMeasureSteps is then false.
        /// </summary>
        private void LoadAssets()
        {
            bMeasureStepsItems.Clear();
            if (mTestServiceResponseJson.testResultAssets != null)
            {
                int lCounter = 1;
                foreach (var testResultAsset in mTestServiceResponseJson.testResultAssets)
                {
                    bMeasureStepsItems.Add(new TileDamageServiceMeasureStep()
                    {
                        Id = String.Format("{0}.", lCounter),
                        Name = testResultAsset.testAssetName,
                        Description = "(" + testResultAsset.testAssetDesc + ")"
                    });
                    lCounter++;
                }
            }
            bStatusMeasureSteps = bMeasureStepsItems.Count > 0;
        }

        /// <summary>
        /// Leaves the flow by making the main fix page the main screen.
        /// </summary>
        public void Close()
        {
            App.ShowMainScreen<HoDPageFix>();
        }

        /// <summary>
        /// For NEO and IDSL products, Resolved leads on to the offer page with the test case and
        /// records no analytics. Every other case, including a missing test case or product,
        /// records the click and closes.
        /// </summary>
        public async Task ProblemResolved()
        {
            if (mTestCase != null && mTestCase.FixFullProductItem != null)
            {
                if (mTestCase.FixFullProductItem.IsNEO() || mTestCase.FixFullProductItem.IsIDSL())
                {
                    await NavigationService.NavigateAsync<HoDServiceOfferPageFix>(new HoDBundle(mTestCase), false, true);
                    return;
                }
            }
            _analyticsService.TrackAction("Click", "Uszkodzenie", "uszkodzenie.wynik pomiaru 4.problem rozwiązany", null);
            Close();
        }

        /// <summary>
        /// Records the click with the result type in its label, then opens the report page with the
        /// test case, the response and the symptom tiles gathered by RefreshData.
        /// </summary>
        public async Task CreateCase()
        {
            _analyticsService.TrackAction("Click", "Uszkodzenie", String.Format("uszkodzenie.wynik pomiaru {0}.zgłoś uszkodzenie", mTestServiceResponseJson.testResultType), null);
            await NavigationService.NavigateAsync<HoDServiceReportPageFix>(new HoDBundle(mTestCase, mTestServiceResponseJson, mSymptomItems), false, true);
        }

        /// <summary>
        /// Both branches reopen the test page with the test case and record a different analytics
        /// label. The unresolved path also puts true in the bundle.
        /// </summary>
        public async Task RedoTest(Boolean isNotResolved)
        {
            if (!isNotResolved)
            {
                _analyticsService.TrackAction("Click", "Uszkodzenie", "uszkodzenie.wynik pomiaru 5.ponów pomiar", null);
                await NavigationService.NavigateAsync<HoDServiceTestPageFix>(new HoDBundle(mTestCase), false, true);
            }
            else
            {
                _analyticsService.TrackAction("Click", "Uszkodzenie", "uszkodzenie.wynik pomiaru 4.problem nierozwiązany", null);
                await NavigationService.NavigateAsync<HoDServiceTestPageFix>(new HoDBundle(mTestCase, true), false, true);
            }
        }

        /// <summary>
        /// Starts the paid-call dialog only when no IPermissionManager is registered. Otherwise it
        /// shows the permission message as a snackbar on the current page, if that page is a
        /// BaseContentPage.
        /// </summary>
        public async Task Contact()
        {
            if (DependencyService.Get<IPermissionManager>() == null)
            {
                await CallInternal();
            }
            else
            {
                var lCurrentPageModel = App.RootPage?.Detail?.CurrentPage as BaseContentPage;
                lCurrentPageModel?.ShowSnackBar(Str.MiscErrorPermissionCall.Value());
            }
        }

        /// <summary>
        /// Asks for confirmation before the paid call. Only the Continue callback closes the page
        /// and dials.
        /// </summary>
        private async Task CallInternal()
        {
            await DisplayAlertTwoButtons(
                    Str.PaidCallWarning.Value(), 
                    Str.CONTINUE.Value(), 
                    Str.CANCEL.Value(), 
                    () =>
                    {
                        Close();
                        // The segment comes from the last used product's extra data. Biz customers
                        // get the B2B number, and every other segment gets the B2C number.
                        var lClientSegment = FixProduct.GetSegmentFromExtraData(LastUsedProduct.mExtraData);
                        string lPhoneNumber = String.Empty;
                        switch (lClientSegment)
                        {
                            case Segment.Unknown:
                                lPhoneNumber = Str.PAGE_HODSERVICESTATUS_B2C_NUMBER.Value();
                                break;
                            case Segment.Biz:
                                lPhoneNumber = Str.PAGE_HODSERVICESTATUS_B2B_NUMBER.Value();
                                break;
                            default:
                                lPhoneNumber = Str.PAGE_HODSERVICESTATUS_B2C_NUMBER.Value();
                                break;
                        }

                        DependencyService.Get<IDialer>().Dial(lPhoneNumber);
                    });
        }

        #endregion
    }
}
