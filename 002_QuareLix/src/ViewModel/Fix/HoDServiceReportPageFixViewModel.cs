/*
 * Drives a form for reporting a fault on a service. It shows the product title and number, lets
 * the user pick a symptom and a contact time window from popup lists, prefills contact details
 * from profile data, and sends a create-case request. Prepare must receive a HoDBundle before the
 * page appears, because OnAppearing and ReloadData read the test case it supplies. OnAppearing
 * loads product data and calls RefreshData, which fetches missing profile data and fills the form
 * through ReloadData and FillData. The two time lists constrain each other, and SendForm
 * validates, builds Case and Contact objects, and reads the create-case result; every request goes
 * through the shared cgf batch, which is cleared and refilled before each GetData call.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Input;
using QuareLix.Controls;
using QuareLix.Controls.ListPopUp;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Fix;
using QuareLix.DataModel.Api.ApiJson;
using QuareLix.Navigation;
using QuareLix.Navigation.Bundle;
using QuareLix.Tiles;
using QuareLix.Utils;
using QuareLix.View.Fix;
using Xamarin.Forms;

namespace QuareLix.ViewModel.Fix
{
    /// <summary>
    /// Fix's HoD service report page's view model.
    /// </summary>
    public class HoDServiceReportPageFixViewModel : BaseViewModel
    {
        /// <summary>
        /// Phone number regex
        /// </summary>
        private readonly string _phoneNumerReg = @"^[\+]{0,1}\d{9,19}";

        /// <summary>
        /// Test service response json.
        /// </summary>
        private TestServiceResponseJson mTestServiceResponseJson;

        /// <summary>
        /// Testcase.
        /// </summary>
        private TileDamageService mTestCase;

        /// <summary>
        /// Full product.
        /// </summary>
        private FixFullProduct mFullProd;

        /// <summary>
        /// Symptom items.
        /// </summary>
        private List<TileBase> mSymptomItems = new List<TileBase>();

        /// <summary>
        /// Title
        /// </summary>
        private string _Title = string.Empty;
        /// <summary>
        /// Number
        /// </summary>
        private string _Number = string.Empty;

        /// <summary>
        /// Fault description
        /// </summary>
        private string _CaseFaultDescription = string.Empty;

        /// <summary>
        /// Phone number
        /// </summary>
        private string _PhoneNumber = string.Empty;

        /// <summary>
        /// Contact name
        /// </summary>
        private string _CaseContactName = string.Empty;

        /// <summary>
        /// Time from index
        /// </summary>
        private int _CaseTimeFromIndex = -1;
        /// <summary>
        /// List od time from item
        /// </summary>
        public ObservableCollection<TileBase> mFromItemList = new ObservableCollection<TileBase>();

        /// <summary>
        /// Time to item index
        /// </summary>
        private int _CaseTimeToIndex = -1;
        /// <summary>
        /// List of time to item
        /// </summary>
        public ObservableCollection<TileBase> mToItemList = new ObservableCollection<TileBase>();

        /// <summary>
        /// Contact email
        /// </summary>
        private string _CaseContactEmail = string.Empty;

        /// <summary>
        /// Dropdown symptoms
        /// </summary>
        private FakeDropdownBindingContext mFakeDropdownCtxSymptoms;
        /// <summary>
        /// Dropdown time from
        /// </summary>
        private FakeDropdownBindingContext mFakeDropdownCtxTimeFrom;
        /// <summary>
        /// Dropdown time to
        /// </summary>
        private FakeDropdownBindingContext mFakeDropdownCtxTimeTo;

        #region Properties

        /// <summary>
        /// Title
        /// </summary>
        public string Title
        {
            get { return _Title; }
            // Each setter passes its own property name to SetProperty, which raises the change
            // notification under that string, so the string must match the property name for
            // bindings to update.
            set { SetProperty(ref _Title, value, "Title"); }
        }

        /// <summary>
        /// Number
        /// </summary>
        public string Number
        {
            get { return _Number; }
            set { SetProperty(ref _Number, value, "Number"); }
        }

        /// <summary>
        /// Set to true only in SendForm, together with bCaseNumber, after the create-case result
        /// comes back with error code zero.
        /// </summary>
        private bool _IsCaseSend = false;
        /// <summary>
        /// Is case send?
        /// </summary>
        public bool bIsCaseSend
        {
            get { return _IsCaseSend; }
            set { SetProperty(ref _IsCaseSend, value, "bIsCaseSend"); }
        }

        /// <summary>
        /// Case fault description
        /// </summary>
        public string bCaseFaultDescription
        {
            get { return _CaseFaultDescription; }
            set { SetProperty(ref _CaseFaultDescription, value, "bCaseFaultDescription"); }
        }

        /// <summary>
        /// Phone number
        /// </summary>
        public string bPhoneNumber
        {
            get { return _PhoneNumber; }
            set { SetProperty(ref _PhoneNumber, value, "bPhoneNumber"); }
        }

        /// <summary>
        /// Contact name
        /// </summary>
        public string bCaseContactName
        {
            get { return _CaseContactName; }
            set { SetProperty(ref _CaseContactName, value, "bCaseContactName"); }
        }

        /// <summary>
        /// Time from index
        /// </summary>
        public int bCaseTimeFromIndex {
            get {
                return _CaseTimeFromIndex;
            }
            set {
                SetProperty(ref _CaseTimeFromIndex, value, "bCaseTimeFromIndex");
                // An index outside mFromItemList, such as the -1 set when a rebuilt start list no
                // longer holds the previous hour, is still stored, but the dropdown keeps showing
                // its last text.
                if (value >= 0 && value < mFromItemList.Count) {
                    UpdateFakeDropdownContent(bFakeDropdownCtxTimeFrom, mFromItemList[value].Label);
                }
            }
        }

        /// <summary>
        /// Time to item index
        /// </summary>
        public int bCaseTimeToIndex {
            get {
                return _CaseTimeToIndex;
            }
            set {
                SetProperty(ref _CaseTimeToIndex, value, "bCaseTimeToIndex");
                // Same rule as the start index: an out-of-range value, including -1 from
                // TimeFromItemPicked, updates only the stored index and leaves the end dropdown
                // text unchanged.
                if (value >= 0 && value < mToItemList.Count) {
                    UpdateFakeDropdownContent(bFakeDropdownCtxTimeTo, mToItemList[value].Label);
                }
            }
        }

        /// <summary>
        /// Case contact email
        /// </summary>
        public string bCaseContactEmail
        {
            get { return _CaseContactEmail; }
            set { SetProperty(ref _CaseContactEmail, value, "bCaseContactEmail"); }
        }

        /// <summary>
        /// Each of the three dropdown contexts is created once in the constructor and bound to the
        /// command that opens its popup; UpdateFakeDropdownContent later edits its text and colour
        /// in place.
        /// </summary>
        public FakeDropdownBindingContext bFakeDropdownCtxSymptoms {
            get { return mFakeDropdownCtxSymptoms; }
            set { SetProperty (ref mFakeDropdownCtxSymptoms, value, "bFakeDropdownCtxSymptoms"); }
        }

        public FakeDropdownBindingContext bFakeDropdownCtxTimeFrom {
            get { return mFakeDropdownCtxTimeFrom; }
            set { SetProperty (ref mFakeDropdownCtxTimeFrom, value, "bFakeDropdownCtxTimeFrom"); }
        }

        public FakeDropdownBindingContext bFakeDropdownCtxTimeTo {
            get { return mFakeDropdownCtxTimeTo; }
            set { SetProperty (ref mFakeDropdownCtxTimeTo, value, "bFakeDropdownCtxTimeTo"); }
        }

        /// <summary>
        /// Is content?
        /// </summary>
        public bool bIsContent
        {
            // Computed from ProgressVisibility with no setter of its own, so RefreshData and
            // ReloadData raise its change by name after switching the progress state.
            get { return !ProgressVisibility; }
        }

        /// <summary>
        /// Symptom items
        /// </summary>
        public ObservableCollection<string> _SymptomItems = new ObservableCollection<string>();
        /// <summary>
        /// FillData rebuilds this from the mSymptomItems labels and pads it with empty strings to
        /// at least six entries, so its count can be larger than mSymptomItems.
        /// </summary>
        public ObservableCollection<string> bSymptomItems
        {
            get { return _SymptomItems; }
            set { SetProperty(ref _SymptomItems, value, "bSymptomItems"); }
        }

        /// <summary>
        /// Time from items
        /// </summary>
        public ObservableCollection<string> _FromItems = new ObservableCollection<string>();
        /// <summary>
        /// PopulateTimers assigns a whole new collection here rather than editing this one; in its
        /// narrowing branch the new collection is padded with empty strings to six entries, while
        /// mFromItemList holds only the real hours.
        /// </summary>
        public ObservableCollection<string> bFromItems
        {
            get { return _FromItems; }
            set { SetProperty(ref _FromItems, value, "bFromItems"); }
        }

        /// <summary>
        /// Time to items
        /// </summary>
        public ObservableCollection<string> _ToItems = new ObservableCollection<string>();
        /// <summary>
        /// Same pattern as bFromItems: the narrowing branch pads it to six entries, so its count
        /// can exceed mToItemList.
        /// </summary>
        public ObservableCollection<string> bToItems
        {
            get { return _ToItems; }
            set { SetProperty(ref _ToItems, value, "bToItems"); }
        }

        /// <summary>
        /// Hidden while data loads or a case is being sent; ReloadData shows it again, and so does
        /// SendForm when validation fails, product data is missing or the case is rejected.
        /// </summary>
        private bool _IsFormVisible = false;
        /// <summary>
        /// Is form visible?
        /// </summary>
        public bool bIsFormVisible
        {
            get { return _IsFormVisible; }
            set { SetProperty(ref _IsFormVisible, value, "bIsFormVisible"); }
        }

        /// <summary>
        /// Case symptom index
        /// </summary>
        public int bCaseSymptomIndex {
            get {
                return _CaseSymptomIndex;
            }
            set {
                SetProperty(ref _CaseSymptomIndex, value, "bCaseSymptomIndex");
                // A value in range updates both the bound symptom name and the dropdown text from
                // the display list, while an out-of-range value only stores the index.
                if (value >= 0 && value < bSymptomItems.Count) {
                    bCaseSymptomName = bSymptomItems[value];
                    UpdateFakeDropdownContent(bFakeDropdownCtxSymptoms, bSymptomItems[value]);
                }
            }
        }

        /// <summary>
        /// -1 means no symptom has been chosen; in that case SendForm sends a single empty string
        /// as the symptom.
        /// </summary>
        private int _CaseSymptomIndex = -1;
        private string _CaseNumber = string.Empty;
        /// <summary>
        /// Case number
        /// </summary>
        public string bCaseNumber
        {
            get { return _CaseNumber; }
            set { SetProperty(ref _CaseNumber, value, "bCaseNumber"); }
        }

        /// <summary>
        /// Holds the label of the chosen symptom and is set only through the bCaseSymptomIndex
        /// setter.
        /// </summary>
        private string mCaseSymptomName;
        public string bCaseSymptomName {
            get { return mCaseSymptomName; }
            set { SetProperty (ref mCaseSymptomName, value, "bCaseSymptomName"); }
        }
        #endregion

        #region Commands

        /// <summary>
        /// The return command calls Close without sending anything, and the send command runs
        /// SendForm.
        /// </summary>
        public ICommand bHoDServiceFormReturnCommand { get; protected set; }

        public ICommand bHoDServiceFormSendCommand { get; protected set; }

        /// <summary>
        /// Each spinner command opens a ListPopUp over its tile list. A symptom pick sets
        /// bCaseSymptomIndex directly, while the time commands go through handlers that also
        /// rebuild the opposite list.
        /// </summary>
        public ICommand bSpinnerSymptomsPressed { get; protected set; }

        public ICommand bSpinnerTimeFromPressed { get; protected set; }

        public ICommand bSpinnerTimeToPressed { get; protected set; }

        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        public HoDServiceReportPageFixViewModel()
            : base()
        {
            // cgf is the request batch handed to _apiInterface.GetData. It starts with the object
            // LoadData returns for product data, and RefreshData clears it before its first
            // request.
            cgf = new List<ApiBaseObject>();
            cgf.Add(_apiInterface.LoadData(ApiDataTypes.F_GET_PRODUCT_DATA));

            _defaultPageTag = GlobalSettings.HOD_TAG_FIX;

            bHoDServiceFormReturnCommand = new Command(() => { Close(); });
            bHoDServiceFormSendCommand = new Command(async () => { await SendForm(); });

            // The popup shows the labels from mSymptomItems, and the chosen index goes through the
            // bCaseSymptomIndex setter, which also updates the symptom name and the dropdown text.
            bSpinnerSymptomsPressed = new Command (async () => {
                ListPopUp listPopUp = new ListPopUp ();
                listPopUp.Init (
                    WordingExtension.Value(Str.PageHodFormChooseSymptom),
                    mSymptomItems,
                    (v) => {
                        return v.Label;
                    },
                    (i,v) => {
                        bCaseSymptomIndex = i;
                    },
                    this);

                await NavigationService.PushPopupAsync (listPopUp);
            });

            // The chosen start index goes to OnFromItemSpinnerValueChosen, which then narrows the
            // end list to later hours.
            bSpinnerTimeFromPressed = new Command (async () => {
                ListPopUp listPopUp = new ListPopUp ();
                listPopUp.Init (
                    WordingExtension.Value(Str.PageHodFormChooseStartTime),
                    mFromItemList,
                    (v) => {
                        return v.Label;
                    },
                    (i,v) => {
                        OnFromItemSpinnerValueChosen(i);
                    },
                    this);

                await NavigationService.PushPopupAsync (listPopUp);
            });

            // The chosen end index goes to OnToItemSpinnerValueChosen, which then narrows the
            // start list to earlier hours.
            bSpinnerTimeToPressed = new Command (async () => {
                ListPopUp listPopUp = new ListPopUp ();
                listPopUp.Init (
                    WordingExtension.Value(Str.PageHodFormChooseEndTime),
                    mToItemList,
                    (v) => {
                        return v.Label;
                    },
                    (i,v) => {
                        OnToItemSpinnerValueChosen(i);
                    },
                    this);

                await NavigationService.PushPopupAsync (listPopUp);
            });

            // Only the symptom dropdown gets placeholder text in the secondary theme colour here.
            // The time dropdowns get their text when PopulateTimers sets the default indexes, and
            // that also switches them to the primary colour.
            bFakeDropdownCtxSymptoms = new FakeDropdownBindingContext () {
                Text = WordingExtension.Value(Str.PageHodFormChooseSymptom), 
                TextColor = Common.GetResources<Color>("ColorThemeSecondary"),
                FakeDropCommand = bSpinnerSymptomsPressed,
                DisplayBottomLine = true
            };

            bFakeDropdownCtxTimeFrom = new FakeDropdownBindingContext () {
                FakeDropCommand = bSpinnerTimeFromPressed
            };

            bFakeDropdownCtxTimeTo = new FakeDropdownBindingContext () {
                FakeDropCommand = bSpinnerTimeToPressed
            };
        }

        /// <summary>
        /// Inject.
        /// </summary>
        /// <param name="bundle">Bundle.</param>
        public override void Prepare(NavigationBundle bundle)
        {
            // Any bundle that is not a HoDBundle leaves the response, test case and symptoms as
            // they were.
            HoDBundle hodBundle = bundle as HoDBundle;
            if (hodBundle == null)
            {
                return;
            }

            mTestServiceResponseJson = hodBundle.ResponseJson;
            mTestCase = hodBundle.TestCase;
            // The bundle's list replaces the default empty list; FillData copies its labels for
            // display, and SendForm reads the Value of the chosen entry.
            mSymptomItems = hodBundle.Symptoms;
        }

        /// <summary>
        /// This method is invoked when the page appears.
        /// </summary>
        /// <param name="navigationInParams">Navigation in parameters.</param>
        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);
            // Returning from the account code tile skips all reloading once and clears the flag,
            // so the next appearance reloads normally.
            if (IsFromAccountCodeTile)
            {
                IsFromAccountCodeTile = false;
                return;
            }

            // Cleared on each appearance; SendForm reads this flag after its request to decide
            // whether to process the create-case result.
            mBackMeasueClicked = false;

            // When the page is reached by navigating back, nothing is reloaded and the form keeps
            // the values already entered.
            if (!IsBack) {
                var GetProductDataResult = _apiInterface.LoadData (ApiDataTypes.F_GET_PRODUCT_DATA) as GetProductData;
                if (GetProductDataResult != null && GetProductDataResult.ApiDataError.ErrorCode == 0) {
                    // mFullProd stays null when product data failed to load, and SendForm then
                    // shows the form again without sending.
                    mFullProd = GetProductDataResult.GetFullProduct (mTestCase.UserProductItem.mSecondApiId);
                }

                // Runs even when product data failed to load, so the form still appears and only
                // sending is held back.
                await this.RefreshData ();
            }
        }


        /// <summary>
        /// Refresh data.
        /// </summary>
        public override async Task RefreshData(string authInfo = null)
        {
            // Hides the form and shows the progress indicator before any request is made.
            bIsFormVisible = false;
            /* Show progress indicator and hid content. */
            ChangeViewProgressState(true);
            OnPropertyChanged("bIsContent");

            /* Prepare the data for HTTP requests. */
            cgf.Clear();

            // Profile data is requested only when no earlier load succeeded; otherwise cgf stays
            // empty and GetData gets nothing to fetch.
            var GetProfileDataStatus = _apiInterface.LoadData (ApiDataTypes.F_GET_PROFILE_DATA) as GetProfileData;
            if (GetProfileDataStatus == null || GetProfileDataStatus.ApiDataError.ErrorCode != 0) {
                cgf.Add (new GetProfileData ());
            }

            /* Refresh the data. */
            await _apiInterface.GetData(cgf);

            /* Populate table cells */
            await ReloadData();
        }

        public override async Task ReloadData()
        {
            // Awaits an already finished task, so the method runs synchronously to its end while
            // keeping the async signature of the override.
            await Task.FromResult (false);

            // Reads mTestCase, so Prepare must already have stored a test case from a HoDBundle.
            Title = mTestCase.Title;
            Number = mTestCase.Number;

            // FillData resets both time lists and their defaults and refills the symptom and
            // contact fields before the form becomes visible.
            FillData ();

            bIsFormVisible = true;
            /* Hide progress indicator and show content. */
            ChangeViewProgressState(false);
            OnPropertyChanged("bIsContent");
        }

        /// <summary>
        /// Writing a value switches the dropdown from the secondary-colour placeholder look to the
        /// primary theme colour.
        /// </summary>
        private void UpdateFakeDropdownContent(FakeDropdownBindingContext ctx, string value) {
            ctx.Text = value;
            ctx.TextColor = Common.GetResources<Color>("ColorThemePrimary");
        }

        /// <summary>
        /// The index is stored first so the end dropdown shows the picked hour; after that the
        /// start list is rebuilt to hours before it.
        /// </summary>
        private void OnToItemSpinnerValueChosen (int i) {
            bCaseTimeToIndex = i;
            TimeToItemPicked (i);
        }

        /// <summary>
        /// The index is stored first so the start dropdown shows the picked hour; after that the
        /// end list is rebuilt to hours after it.
        /// </summary>
        private void OnFromItemSpinnerValueChosen (int i) {
            bCaseTimeFromIndex = i;
            TimeFromItemPicked (i);
        }

        /// <summary>
        /// Populate timers.
        /// </summary>
        /// <param name="l_from">From</param>
        /// <param name="l_to">To</param>
        private void PopulateTimers(int l_from, int l_to)
        {
            // With both arguments negative, both lists are reset to their full ranges: start hours
            // 08:00 to 18:00 and end hours 10:00 to 20:00, six two-hour steps each.
            if (l_from < 0 && l_to < 0)
            {
                mFromItemList.Clear();
                mToItemList.Clear();
                ObservableCollection<String> fromlist = new ObservableCollection<String>();
                ObservableCollection<String> tolist = new ObservableCollection<String>();

                // The loop stops before 20, which gives 8, 10, 12, 14, 16 and 18. Each tile's
                // label is the zero-padded hour, such as 08:00, and its value is the bare hour,
                // which the pick handlers parse back with Convert.ToInt32.
                for (int i = 8; i < 20; i += 2)
                {
                    TileBase item = new TileBase(string.Format("{0:00}:00", i), i.ToString(), "");

                    this.mFromItemList.Add(item);
                    fromlist.Add (item.Label);
                }

                // The bound is inclusive and gives 10 through 20, so the latest start hour, 18,
                // still has 20:00 after it.
                for (int i = 10; i <= 20; i += 2)
                {
                    TileBase item = new TileBase(string.Format("{0:00}:00", i), i.ToString(), "");

                    this.mToItemList.Add(item);
                    tolist.Add (item.Label);
                }

                // New collections are assigned instead of clearing the bound ones, so the setters
                // raise property changes for the views.
                bFromItems = new ObservableCollection<string> (fromlist);
                bToItems = new ObservableCollection<string> (tolist);

                // Index 0 is 08:00 and Count - 1 is 20:00. Both are set through the property
                // setters, which update the dropdown text without running the narrowing handlers.
                bCaseTimeFromIndex = 0;

                bCaseTimeToIndex = mToItemList.Count - 1;

                return;
            }

            // When only a start hour is given, the end list is rebuilt to the hours after it; for
            // example, start 14 gives 16:00, 18:00 and 20:00.
            if (l_to < 0)
            {
                mToItemList.Clear ();
                ObservableCollection<String> tolist = new ObservableCollection<String> ();

                for (int i = l_from + 2; i <= 20; i += 2)
                {
                    TileBase item = new TileBase(string.Format("{0:00}:00", i), i.ToString(), "");

                    this.mToItemList.Add(item);
                    tolist.Add (item.Label);
                }

                // The display list is padded with empty strings to six entries, so in the start-14
                // example three blanks follow 20:00 in bToItems, while mToItemList holds three
                // tiles.
                if (tolist.Count < 6) {
                    for (int i = tolist.Count; i < 6; i++) {
                        tolist.Add ("");
                    }
                }

                bToItems = new ObservableCollection<string> (tolist);
            }
            else if (l_from < 0)
            {
                // When only an end hour is given, the start list becomes the hours from 08 up to
                // but excluding it; for example, end 12 gives 08:00 and 10:00, followed by four
                // blanks for display.
                mFromItemList.Clear ();
                ObservableCollection<String> fromlist = new ObservableCollection<String> ();

                for (int i = 8; i < l_to; i += 2)
                {
                    TileBase item = new TileBase(string.Format("{0:00}:00", i), i.ToString(), "");

                    this.mFromItemList.Add(item);
                    fromlist.Add (item.Label);
                }

                if (fromlist.Count < 6) {
                    for (int i = fromlist.Count; i < 6; i++) {
                        fromlist.Add ("");
                    }
                }

                bFromItems = new ObservableCollection<string> (fromlist);
            }
        }

        /// <summary>
        /// Fill the data.
        /// </summary>
        private void FillData() {
            // Resets both time lists to their full ranges and the default 08:00 to 20:00 window on
            // every fill, so a reload discards any earlier time choice.
            PopulateTimers(-1, -1);

            // Two symptoms, for example, produce their two labels followed by four empty strings.
            bSymptomItems.Clear ();
            foreach (var t in mSymptomItems) {
                bSymptomItems.Add (t.Label);
            }

            if (bSymptomItems.Count < 6) {
                for (int i = bSymptomItems.Count; i < 6; i++) {
                    bSymptomItems.Add ("");
                }
            }

            // Profile data is used when it loaded without error or is flagged as cached. Phone and
            // email are written only when non-empty, so a present value replaces whatever the user
            // typed.
            var GetProfileDataResult = _apiInterface.LoadData(ApiDataTypes.F_GET_PROFILE_DATA) as GetProfileData;
            if (GetProfileDataResult != null)
            {
                if (GetProfileDataResult.ApiDataError.ErrorCode == 0 || GetProfileDataResult.ApiDataError.CachedData) {
                    if (GetProfileDataResult.Contact != null && GetProfileDataResult.Contact.phoneNumber != null && GetProfileDataResult.Contact.phoneNumber.Length > 0)
                    {
                        bPhoneNumber = GetProfileDataResult.Contact.phoneNumber;
                    }

                    if (GetProfileDataResult.Contact != null && GetProfileDataResult.Contact.emailAddress != null && GetProfileDataResult.Contact.emailAddress.Length > 0) {
                        bCaseContactEmail = GetProfileDataResult.Contact.emailAddress;
                    }

                    // The name is the first name, a space and the last name, or just the last name
                    // when the first name is null or empty.
                    if (GetProfileDataResult.Party != null && GetProfileDataResult.Party.individual != null)
                    {
                        var name = "";
                        if (string.IsNullOrEmpty(GetProfileDataResult.Party.individual.firstName))
                        {
                            name = GetProfileDataResult.Party.individual.lastName;
                        }
                        else
                        {
                            name = GetProfileDataResult.Party.individual.firstName + " " + GetProfileDataResult.Party.individual.lastName;
                        }

                        bCaseContactName = name;
                    }
                }
            }
        }

        /// <summary>
        /// Time from item picked.
        /// </summary>
        /// <param name="index">Index</param>
        public void TimeFromItemPicked(int index)
        {
            // Remembers the current end hour by label, rebuilds the end list to hours after the
            // picked start, then reselects that label or clears the selection. For example, with
            // end 12:00 and start 14:00 picked, only 16:00 to 20:00 remain, so the end index
            // becomes -1 and the user must choose again.
            if (mFromItemList.Count > 0)
            {
                // The label is read before PopulateTimers replaces mToItemList, because the old
                // index no longer points at the same hour afterwards.
                string lastItem = bCaseTimeToIndex >= 0 && bCaseTimeToIndex < mToItemList.Count ? mToItemList[bCaseTimeToIndex].Label : null;

                PopulateTimers(Convert.ToInt32(mFromItemList[index].Value), -1);

                TileBase ts = mToItemList.FirstOrDefault(x => x.Label == lastItem);
                if (ts != null)
                {
                    bCaseTimeToIndex = mToItemList.IndexOf(ts);
                }
                else
                {
                    bCaseTimeToIndex = -1;
                }
            }
        }

        /// <summary>
        /// Time to item picked.
        /// </summary>
        /// <param name="index">Index</param>
        public void TimeToItemPicked(int index)
        {
            // Mirror of TimeFromItemPicked. With start 16:00 and end 20:00 picked, 16:00 is still
            // in the rebuilt 08:00 to 18:00 list and stays selected; with start 14:00 and end
            // 12:00 picked, it is gone and the start index becomes -1.
            if (mToItemList.Count > 0)
            {
                string lastItem = bCaseTimeFromIndex >= 0 && bCaseTimeFromIndex < mFromItemList.Count ? mFromItemList[bCaseTimeFromIndex].Label : null;

                PopulateTimers(-1, Convert.ToInt32(mToItemList[index].Value));

                TileBase ts = mFromItemList.FirstOrDefault(x => x.Label == lastItem);
                if (ts != null)
                {
                    bCaseTimeFromIndex = mFromItemList.IndexOf(ts);
                }
                else
                {
                    bCaseTimeFromIndex = -1;
                }
            }
        }

        /// <summary>
        /// Validate the form.
        /// </summary>
        private async Task<bool> ValidateForm()
        {
            // Required fields are checked before the phone format, so at most one alert appears
            // per attempt.
            if (IsNullOrEmptyObligatoryFields())
            {
                await DisplayAlert(WordingExtension.Value(Str.PAGE_HODSERVICEREPORT_FIELD_IS_NULL_OR_EMPTY), string.Empty, WordingExtension.Value(Str.OK), null);
                return false;
            }

            // Spaces are removed and written back to the bound field. For example, "+12 345 678
            // 901" becomes "+12345678901", a plus followed by eleven digits, which passes the
            // pattern.
            bPhoneNumber = bPhoneNumber.Replace (" ", string.Empty).Trim ();
            // The pattern is anchored only at the start: it requires an optional plus followed by
            // at least nine digits, and with no end anchor any later characters are not examined.
            if (!Regex.IsMatch (bPhoneNumber, _phoneNumerReg)) {
                await DisplayAlert(WordingExtension.Value(Str.PAGE_HODSERVICEREPORT_WRONG_NUMBER), string.Empty, WordingExtension.Value(Str.OK), null);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Close.
        /// </summary>
        public void Close() {
            // Returns to the main HoDPageFix screen without sending anything.
            App.ShowMainScreen<HoDPageFix> ();
        }

        /// <summary>
        /// Send form.
        /// </summary>
        private async Task SendForm()
        {
            // Shows progress and hides the form for the whole attempt; every path reaches
            // ChangeViewProgressState(false) at the end.
            ChangeViewProgressState(true);
            bIsFormVisible = false;

            // Because of the && order, ValidateForm runs first, so an alert for missing fields
            // still appears when product data is absent. A failed check or missing product only
            // brings the form back.
            if (await ValidateForm() && mFullProd != null)
            {
                _analyticsService.TrackAction ("Click", "Uszkodzenie", "uszkodzenie.zgłoś uszkodzenie.wyślij zgłoszenie");

                // May be null when no dictionary entry fits, and it is passed to Case as it is.
                string actualSubtype = await GetCaseSubtype();
                string description = bCaseFaultDescription.Trim();
                // The symptom's tile Value is sent, not its label; with no choice, a single empty
                // string is sent.
                string symptom = bCaseSymptomIndex < 0 ? string.Empty : mSymptomItems[bCaseSymptomIndex].Value;

                Case lCreatedCase = new Case(mFullProd.mProductNumber, actualSubtype, new List<string>() { symptom }, description);

                // The phone number is normalised again the same way ValidateForm did.
                Contact lContact = CreateContact(bPhoneNumber.Replace(" ", string.Empty).Trim());

                lCreatedCase.mContact = lContact;

                await SendCreateCaseRequest(lCreatedCase);

                // While the back flag is set, the create-case result is neither read nor shown,
                // and bIsFormVisible stays false.
                if (!mBackMeasueClicked)
                {
                    var CreateCaseStatus = _apiInterface.LoadData(ApiDataTypes.F_CREATE_CASE) as CreateCase;

                    // Success stores the returned case number and marks the case as sent. Any
                    // other outcome, including a missing result object, shows the form again.
                    if (CreateCaseStatus != null && CreateCaseStatus.ApiDataError.ErrorCode == 0)
                    {
                        bCaseNumber = CreateCaseStatus.CreatedCaseNumer;
                        bIsCaseSend = true;
                    }
                    else
                    {
                        bIsFormVisible = true;
                    }

                    /* Show error message. */
                    ShowError(CreateCaseStatus,false);
                }
            }
            else
            {
                bIsFormVisible = true;
            }

            ChangeViewProgressState(false);
        }

        /// <summary>
        /// Send create case request.
        /// </summary>
        /// <param name="lCreatedCase">Case</param>
        private async Task SendCreateCaseRequest(Case lCreatedCase) {
            // A null case returns without changing cgf or sending anything.
            if (lCreatedCase == null) {
                return;
            }

            cgf.Clear ();
            // Replaces the batch with one create-case request keyed by LastUsedProduct's main id
            // rather than mFullProd. SendForm reads its outcome afterwards through LoadData.
            cgf.Add (new CreateCase (LastUsedProduct.mMainApiId, lCreatedCase));

            await _apiInterface.GetData (cgf);
        }

        /// <summary>
        /// Create contact.
        /// </summary>
        /// <returns>The contact.</returns>
        /// <param name="lPhoneNumber">L phone number.</param>
        private Contact CreateContact(string lPhoneNumber) {
            // Indexes both time lists directly, so it relies on ValidateForm having already
            // confirmed that both indexes are non-negative and both labels non-empty.
            string lContactName = bCaseContactName.Trim ();
            string lTimeFrom = mFromItemList[bCaseTimeFromIndex].Label.Trim();
            string lTimeTo = mToItemList[bCaseTimeToIndex].Label.Trim();
            string lEmail = bCaseContactEmail.Trim ();

            return new Contact(lContactName, lPhoneNumber, lTimeFrom, lTimeTo, lEmail);
        }

        /// <summary>
        /// Get case subtype.
        /// </summary>
        private async Task<string> GetCaseSubtype() {
            // Fetches the fault service type dictionary, then reads it back with the customer
            // segment so entries can be filtered for that segment.
            cgf.Clear ();
            cgf.Add (new GetDictionary (Dictionary.caseFaultServiceType.ToString ()));

            await _apiInterface.GetData (cgf);

            Segment customerType = DetectCustomerType (_apiInterface);
            var GetDictionaryResult = _apiInterface.LoadData (ApiDataTypes.F_GET_DICTIONARY) as GetDictionary;
            if (GetDictionaryResult != null && GetDictionaryResult.ApiDataError.ErrorCode == 0) {
                List<DictionaryFaultServiceItem> filtered = GetDictionaryResult.GetDictionaryFaultServiceForSegment (customerType);
                if (filtered != null) {
                    foreach (var item in filtered) {
                        // First pass: the first entry whose productId equals the product's id,
                        // compared case-insensitively, is used.
                        if (mFullProd.mProductId.ToLower().Equals(item.productId.ToLower())) {
                            return item.mCrmId;
                        }
                    }
                    // Second pass, reached only when no id matched. For a product that is neither
                    // PSTN nor ISDN, the first entry whose lowercased label lacks "linia" is used;
                    // a PSTN or ISDN product gets null.
                    foreach (var item in filtered) {
                        if (mFullProd.mProductId.ToLower().Equals(item.productId.ToLower())) {
                            return item.mCrmId;
                        } else {
                            if (!mFullProd.IsPSTN() && !mFullProd.IsISDN() && !item.mLabel.ToLower().Contains("Linia".ToLower())) {
                                return item.mCrmId;
                            }
                        }
                    }
                }
            }

            // Also reached when the dictionary request failed or the segment filter returned null.
            return null;
        }

        /// <summary>
        /// Is null or empty obligatory fields.
        /// </summary>
        /// <returns>true or false</returns>
        private bool IsNullOrEmptyObligatoryFields ()
        {
            // The || chain short-circuits, and the two index checks come before the label lookups,
            // so mFromItemList and mToItemList are indexed only with non-negative values.
            return  string.IsNullOrEmpty (bCaseFaultDescription) ||
            string.IsNullOrEmpty (bCaseContactName) ||
            bCaseTimeFromIndex < 0 ||
            bCaseTimeToIndex < 0 ||
            string.IsNullOrEmpty (mFromItemList[bCaseTimeFromIndex].Label) ||
            string.IsNullOrEmpty (mToItemList [bCaseTimeToIndex].Label) ||
            string.IsNullOrEmpty (bPhoneNumber);
        }

        /// <summary>
        /// Backs the measure clicked.
        /// </summary>
        private bool mBackMeasueClicked = false;

        /// <summary>
        /// Detects the type of the customer.
        /// </summary>
        /// <returns>The customer type.</returns>
        /// <param name="apiInterface">Api interface.</param>
        public static Segment DetectCustomerType(IApiInterface apiInterface)
        {
            // Reads the customer auth data already held by the api interface, falling back to
            // Unknown when no object is there or it carries a non-zero error code.
            var data = apiInterface.LoadData (ApiDataTypes.F_GET_CUSTOMER_AUTH_DATA) as GetCustomerAuthData;

            if (data != null && data.ApiDataError.ErrorCode == 0)
            {
                return data.Segment;
            }

            return Segment.Unknown;
        }
    }

    /// <summary>
    /// Dataset changed event arguments.
    /// </summary>
    public class DatasetChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Dataset.
        /// </summary>
        public Collection<String> Dataset { get; set; }
    }
}
