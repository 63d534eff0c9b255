/*
 * Shows a package group's details: label/value pairs taken from the navigation bundle, plus usage
 * sections fetched from the API for the group's api code. Prepare stores the group data. On a
 * fresh appearance OnAppearing copies its values and api code and calls RefreshData. RefreshData
 * builds a GetUsages request once, sends it, and calls ReloadData. ReloadData reads the stored
 * response, sorts the usage tables and builds one section per table. Each section shows at most
 * five entries and keeps the rest until "see all" is pressed. With contacts permission, entry
 * titles that look like phone numbers are replaced by matching contact names.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using System.Windows.Input;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Controls;
using QuareLix.Mvvm;
using QuareLix.Navigation;
using QuareLix.Navigation.Bundle;
using QuareLix.Tiles;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using QuareLix.View.CommonPages;
using QuareLix.View.Mob;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms;
using ImageSource = Xamarin.Forms.ImageSource;
using Permission = Plugin.Permissions.Abstractions.Permission;

namespace QuareLix.ViewModel.Mob
{
    public class PackageDetailsMobileViewModel : PermissionGuardedViewModel
    {
        /// <summary>
        /// Per-section limit: the first five entries added are shown, and the sixth onward go to
        /// HiddenEntries.
        /// </summary>
        public const int MaxVisibleAggregatedEntriesPerSection = 5;
        private string _title = string.Empty;
        private bool _isContentLoaded = false;
        /// <summary>
        /// Computed one month before construction time and never reassigned here; it is passed to
        /// GetUsages as the billing-cycle start.
        /// </summary>
        private DateTime _billingCycleStart = DateTime.Now.AddMonths(-1);

        /// <summary>
        /// Matches an optional leading plus followed only by digits and whitespace, e.g. "+48 600
        /// 100 200" or "600100200"; "Internet" and "" do not match.
        /// </summary>
        private static readonly Regex RegexIsPossiblyAPhoneNumber = new Regex(@"^\+?[0-9\s]+$");

        /// <summary>
        /// Derived from several flags and raised by no setter of its own, so ReloadData raises its
        /// change notification explicitly.
        /// </summary>
        public bool IsContentVisible => _isContentLoaded && !ProgressVisibility && !ErrorVisibility && !AutoLogAccountTileVisibility;

        private string _apiCode;
        private ObservableCollection<LabeledValueItem> _valueEntries = new ObservableCollection<LabeledValueItem>();
        private ObservableCollection<AggregatedDataSection> _aggregatedDataSource = new ObservableCollection<AggregatedDataSection>();
        private PackageGroupData _packageGroupData;

        public ObservableCollection<LabeledValueItem> bValueEntries
        {
            get => _valueEntries;
            set => SetProperty(ref _valueEntries, value);
        }
        
        public ObservableCollection<AggregatedDataSection> bAggregatedDataSource
        {
            get => _aggregatedDataSource;
            set => SetProperty(ref _aggregatedDataSource, value);
        }

        public string Title { get => _title;
            set => SetProperty(ref _title, value);
        }

        /// <summary>
        /// One usage table: visible entries are bound to the view, and overflow beyond the
        /// per-section limit waits in HiddenEntries.
        /// </summary>
        public class AggregatedDataSection : BindableBase
		{
			public ObservableCollection<AggregatedDataEntry> AggregatedDataEntries { get; set; } = new ObservableCollection<AggregatedDataEntry>();
			public string Title { get; set; }
            public bool SeeAllVisible { get; set; } = false;
            public ICommand BtnSeeAllCommand { get; set; }
            public PackageDetailsMobileViewModel Parent { get; set; }
			public List<AggregatedDataEntry> HiddenEntries { get; } = new List<AggregatedDataEntry>();

			public AggregatedDataSection()
            {
                BtnSeeAllCommand = new Command(ShowHiddenEntries);
            }

            /// <summary>
            /// Moves every hidden entry into the visible list and empties HiddenEntries.
            /// SeeAllVisible is a plain property, so its change is raised by hand.
            /// </summary>
            private void ShowHiddenEntries()
            {
                foreach (var entry in HiddenEntries)
                {
                    AggregatedDataEntries.Add(entry);
                }
                HiddenEntries.Clear();
                SeeAllVisible = false;
                OnPropertyChanged(nameof(SeeAllVisible));
                OnPropertyChanged(nameof(AggregatedDataEntries));
            }

            /// <summary>
            /// Example: adding seven entries leaves five visible and two hidden, with SeeAllVisible
            /// set to true at the sixth.
            /// </summary>
            public void AddDataElement(AggregatedDataEntry entry)
            {
                if (AggregatedDataEntries.Count < MaxVisibleAggregatedEntriesPerSection)
                {
                    AggregatedDataEntries.Add(entry);
                }
                else
                {
                    HiddenEntries.Add(entry);
                    SeeAllVisible = true;
                }
            }
		}

        public class AggregatedDataEntry
        {
            public ImageSource Image { get; set; }
            public string Title { get; set; }
            public ObservableCollection<AggregatedValue> AggregatedValues { get; set; } = new ObservableCollection<AggregatedValue>();
            public bool ShowImage { get; set; } = false;

            /// <summary>
            /// The first billing-box value supplies Title through its value field. Each later value
            /// adds a label and a converted value sharing Row = index - 1. For example, three
            /// values give a title and four AggregatedValues on rows 0 and 1. A null box, or one
            /// with no values, leaves the entry empty.
            /// </summary>
            public AggregatedDataEntry(billingBox rawData)
            {
                if (rawData == null || rawData.billingBoxValues.Length == 0) return;

                var row = -1;
                foreach (var entry in rawData.billingBoxValues)
                {
                    row++;
                    //label farther left, that is supposed to be used as a title
                    if (row == 0)
                    {
                        Title = entry.value;
                    }
                    else
                    {
                        AggregatedValues.Add(new AggregatedValue
                        {
                            Text = entry.valueName,
                            IsLabel = true,
                            Row = row - 1
                        });
                        AggregatedValues.Add(new AggregatedValue
                        {
                            Text = UsagesValueConverter(entry.value, entry.valueCurrency),
                            IsLabel = false,
                            Row = row - 1
                        });
                    }
                }
            }

            /// <summary>
            /// ShowImage becomes true before the lookup completes, and the picture is looked up by
            /// the current Title.
            /// </summary>
            public async Task SetImage()
            {
                ShowImage = true;
                Image = await Xamarin.Forms.DependencyService.Get<IPlatformUtils>().GetUserPictureAsync(Title);
            }

            /// <summary>
            /// Converts by unit code: "min" 2.5 becomes 150 seconds before formatting, and "S" is
            /// formatted as seconds. "K" 2 becomes 2048 bytes. "W" and "M" use the amount string,
            /// and "PLN" uses the currency string. Unknown or empty units return the raw value.
            /// Parse failures are logged, and the raw value is returned.
            /// </summary>
            public  string UsagesValueConverter(string value, string currency)
            {
                try
                {
                    if (string.IsNullOrEmpty(currency)) return value;
                    switch (currency)
                    {
                        case "min": return ValueConverter.HumanReadableSecondsCount(double.Parse(value, CultureInfo.InvariantCulture) * 60);
                        case "S": return ValueConverter.HumanReadableSecondsCount(double.Parse(value, CultureInfo.InvariantCulture));

                        case "W":
                        case "M": return Str.MiscAmount.Value(value);

                        case "K": return ValueConverter.HumanReadableByteCount(long.Parse(value, CultureInfo.InvariantCulture) * 1024);
                        case "PLN": return Str.MiscCurrency.Value(value);

                        default: return value;
                    }
                }
                catch
                {
                    Log.d(this, "Unable to convert value: " + value);
                    return value;
                }
            }
        }

        public class AggregatedValue : IRepeaterGridChild
        {
            public bool IsLabel { get; set; }
            public string Text { get; set; }
            public int Row { get; set; }

            /// <summary>
            /// Labels go in grid column 0, start-aligned in the secondary colour; values go in
            /// column 1, end-aligned in the primary colour, on the entry's Row.
            /// </summary>
            public DataTemplate Template()
            {
                return new DataTemplate(() =>
                {
                    var label = new Label()
                    {
                        Text = Text,
                        HorizontalOptions = IsLabel ? LayoutOptions.Start : LayoutOptions.End,
                        FontSize = 14
                    };
                    label.SetDynamicResourceFixed(Label.TextColorProperty, IsLabel ? "ColorThemeSecondary" : "ColorThemePrimary");
                    label.SetValue(Grid.ColumnProperty, IsLabel ? 0 : 1);
                    label.SetValue(Grid.RowProperty, Row);
                    return label;
                });
            }
        }

        /// <summary>
        /// Passes the Contacts permission to the base class. cgf starts empty and receives its
        /// request only once RefreshData knows the api code.
        /// </summary>
        public PackageDetailsMobileViewModel() : base(new Permission[] { Permission.Contacts })
        {
            cgf = new List<ApiBaseObject>();
            _defaultPageTag = GlobalSettings.ACCOUNT_TAG;
        }

        public override void Prepare(NavigationBundle bundle)
        {
            if (!(bundle is PackageGroupBundle packageGroupBundle)) return;

            _packageGroupData = packageGroupBundle.PackageGroupData;
        }

        public override async Task RefreshData(string authInfo = null)
        {
            ChangeViewProgressState(true);

            // The request is added only while cgf is empty, so repeated refreshes do not stack
            // duplicate GetUsages requests.
            if (_apiCode != null && cgf.Count == 0)
                cgf.Add(new GetUsages(LastUsedProduct.mSecondApiId, _apiCode, _billingCycleStart));

            // With no api code cgf stays empty, and then nothing is authorized.
            if (authInfo != null && cgf.Count > 0)
                cgf[0].Authorize(authInfo);

            // GetData is called even when cgf is empty because no api code is set.
            cgf = await _apiInterface.GetData(cgf);
            await ReloadData();
        }

        private GetUsages detailsHeader;

        public override async Task ReloadData()
        {
            detailsHeader = _apiInterface.LoadData(ApiDataTypes.M_GET_USAGES) as GetUsages;
            // Accepts either a clean response or cached data; a null header fails both tests.
            if (detailsHeader?.ApiDataError.ErrorCode == 0 || detailsHeader?.ApiDataError.CachedData == true)
            {
                //start loading
                if (_apiCode != null)
                {
                    // Tables are ordered by tableNumber. A null connections list becomes empty, so
                    // CreateAggregatedEntries clears the sections and adds none.
                    var sortedUsages = detailsHeader.mAggregatedConnections?.OrderBy(item => item.tableNumber).ToList();
                    sortedUsages = sortedUsages ?? new List<billingAggregatedData>();
                    await CreateAggregatedEntries(sortedUsages);
                }
            }
            // ShowError receives !IsBack as its second argument.
            ShowError(detailsHeader, !IsBack);

            // Set on every outcome, so visibility then depends only on the progress, error and
            // auto-log flags.
            _isContentLoaded = true;
            OnPropertyChanged(nameof(bAggregatedDataSource));
            ChangeViewProgressState(false);
            OnPropertyChanged(nameof(IsContentVisible));
        }

        private async Task CreateAggregatedEntries(List<billingAggregatedData> aggregatedDataList)
        {
            // The contact manager is obtained only when permission was granted; otherwise name
            // resolution is skipped for every entry.
            var contactManager = _isPermissionsGranted ? DependencyService.Get<IContactManager>() : null;
            _aggregatedDataSource.Clear();
            foreach (var data in aggregatedDataList)
            {
                var section = new AggregatedDataSection { Title = data.tableHeader,  Parent = this};
                // Tables whose apiCode is exactly "Internet" skip the picture lookup.
                var showImages = !data.apiCode.Equals("Internet"); // Do not show images for internet usages.
                var contactResolving = _isPermissionsGranted;
                foreach (var entry in data.billingBox)
                {
                    var agregatedTile = new AggregatedDataEntry(entry);
                    // Picture lookups are awaited one entry at a time. This runs before contact
                    // resolution, so the lookup uses the raw title.
                    if (showImages) await agregatedTile.SetImage();
                    
                    // The title is replaced only if it looks like a phone number and a contact is
                    // found; otherwise the raw title stays.
                    if (contactResolving && contactManager != null && IsResolvable(agregatedTile.Title))
                    {
                        var contact = await contactManager.GetContactNameByPhone(agregatedTile.Title);
                        if (contact != null)
                        {
                            agregatedTile.Title = contact.DisplayName;
                        }
                    }
                    section.AddDataElement(agregatedTile);
                }
                // Sections are added to the collection, which is cleared at the start of each
                // reload.
                _aggregatedDataSource.Add(section);
            }
        }

		/// <summary>
		/// Returns false for null, so entries without a title are never sent to the contact
		/// manager.
		/// </summary>
		private bool IsResolvable(string title) {
            return title != null && RegexIsPossiblyAPhoneNumber.IsMatch(title);
        }

        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);
            // On return from the account-code tile the flag is reset and nothing is reloaded.
            if (IsFromAccountCodeTile)
            {
                IsFromAccountCodeTile = false;
                return;
            }
            // Back navigation keeps the content already on screen and sends no request.
            if (IsBack) return;

            ChangeViewProgressState(true);

            Title = Str.vCPMDefaultTitle.Value();
            if (_packageGroupData != null)
            {
                _apiCode = _packageGroupData.mApiCode;
                foreach (var value in _packageGroupData.mValues)
                {
                    // Pairs with an empty or null key or value are skipped.
                    if (string.IsNullOrEmpty(value.Key) || string.IsNullOrEmpty(value.Value)) continue;
                    bValueEntries.Add(new LabeledValueItem(value.Key, value.Value));
                }
            }

            // Runs only after _apiCode is copied from the group data, since RefreshData builds its
            // request only when _apiCode is set.
            await RefreshData();
        }

        protected override bool HasFabInternal => false;
    }
}
